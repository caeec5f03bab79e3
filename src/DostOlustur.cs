/*
 * Spawns friendly objects on a random timer between MinUmuretimZamani and MaxUmuretimZamani at
 * random x within the camera width, under Hersey, at z -5.
 */
using UnityEngine;

public class DostOlustur : MonoBehaviour
{
    public GameObject Nesne;

    GameObject hersey;

    Camera Kamera;
    public GameObject DogmaNoktasi;
    Vector3 Pozisyon;
    public float MinUmuretimZamani = 0.75f;
    public float MaxUmuretimZamani = 2f;
    public int KacinciBolumdeCikacak = 1;

    int zpoz = -5;

    void Start()
    {
        Kamera = Camera.main;
        hersey = GameObject.Find("Hersey");
        Invoke("Uret", MinUmuretimZamani);
    }

    void Uret()
    {
        Invoke("Uret", Random.Range(MinUmuretimZamani, MaxUmuretimZamani));

        if (OyunYonetimi.Ornek.bolumno < KacinciBolumdeCikacak)
        {
            return;
        }

        // Half the visible width minus a one-unit margin: aspect 0.5625 and size 5 give 1.8125, so
        // x falls in -1.8125 to 1.8125.
        float yatay = Kamera.aspect * Kamera.orthographicSize - 1f;


        Pozisyon = new Vector3(Random.Range(-yatay, yatay), DogmaNoktasi.transform.position.y + 0.5f, zpoz);

        GameObject dost = Instantiate(Nesne, Pozisyon, Quaternion.identity) as GameObject;
        dost.transform.parent = hersey.transform;
    }

}
