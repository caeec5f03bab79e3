/*
 * Spawns bonus-round enemies on a self-rescheduling timer at random x positions, parenting each to
 * Hersey and counting them on BonusYonetimi until KacBocekCikacak is reached.
 */
using UnityEngine;

public class BonusDusmanOlustur : MonoBehaviour
{
    public float MinUmuretimZamani = 0.75f;
    public float MaxUmuretimZamani = 2f;

    public GameObject Nesne;

    GameObject hersey;

    Camera Kamera;
    public GameObject DogmaNoktasi;
    Vector3 Pozisyon;

    int zpoz = -3;


    void Start()
    {
        Kamera = Camera.main;
        hersey = GameObject.Find("Hersey");
        Invoke("Uret", MinUmuretimZamani);
    }

    void Uret()
    {
        // Returning before the next Invoke stops the timer; with a limit of 50, the call after the
        // 50th spawn ends the round.
        if (BonusYonetimi.Ornek.cikanboceksay >= BonusYonetimi.Ornek.KacBocekCikacak)
        {
            BonusYonetimi.Ornek.OyunBitti();
            return;
        }
        Invoke("Uret", Random.Range(MinUmuretimZamani, MaxUmuretimZamani));

        float yatay = Kamera.aspect * Kamera.orthographicSize - 1f;


        Pozisyon = new Vector3(Random.Range(-yatay, yatay), DogmaNoktasi.transform.position.y + 0.5f, zpoz);

        GameObject dusman = Instantiate(Nesne, Pozisyon, Quaternion.identity) as GameObject;
        dusman.transform.parent = hersey.transform;

        BonusYonetimi.Ornek.cikanboceksay++;
    }
}
