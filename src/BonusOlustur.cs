/*
 * Spawns bonus pickups at random x positions under Hersey on a timer between MinUmuretimZamani and
 * MaxUmuretimZamani seconds, only from level KacinciBolumdeCikacak onward.
 */
using UnityEngine;

public class BonusOlustur : MonoBehaviour
{
    public float MinUmuretimZamani = 0.75f;
    public float MaxUmuretimZamani = 2f;

    public GameObject Nesne;

    GameObject hersey;

    Camera Kamera;
    public GameObject DogmaNoktasi;
    Vector3 Pozisyon;
    public int KacinciBolumdeCikacak = 1;

    int zpoz = -4;
    
    void Start()
    {
        Kamera = Camera.main;
        hersey = GameObject.Find("Hersey");
        Invoke("Uret", MinUmuretimZamani);
    }

    void Uret()
    {
        // Rescheduling comes before the level check, so with KacinciBolumdeCikacak 3 the timer
        // keeps running through levels 1 and 2 and spawning starts at level 3.
        Invoke("Uret", Random.Range(MinUmuretimZamani, MaxUmuretimZamani));

        if (OyunYonetimi.Ornek.bolumno < KacinciBolumdeCikacak)
        {
            return;
        }

        float yatay = Kamera.aspect * Kamera.orthographicSize - 1f;


        Pozisyon = new Vector3(Random.Range(-yatay, yatay), DogmaNoktasi.transform.position.y + 0.5f, zpoz);

        GameObject bonus = Instantiate(Nesne, Pozisyon, Quaternion.identity) as GameObject;
        bonus.transform.parent = hersey.transform;
    }

}
