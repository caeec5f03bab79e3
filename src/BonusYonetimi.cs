using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;      // Listeden eleman çıkartmak için 

/// <summary>
/// Runs the bonus stage: touch input, kill counter, music and the end-of-stage panel.
/// </summary>
public class BonusYonetimi : MonoBehaviour
{

    public static BonusYonetimi Ornek { get; private set; }

    public Text oldurulenBocekGosterge;
    public int cikanboceksay { get; set; }
    public int oldurulenBocekSayisi { get; set; }
    public List<GameObject> OldurulenBocekListesi { get; set; }

    public GameObject LevelPaneli;
    public Text levelYazi;
    bool oyunbitti;

    GameObject Hersey;

    public AudioClip OyunMuzik;
    public AudioClip OyunBittiMuzik;
    AudioSource OyunSesKaynak;
    AudioSource DigerSesKaynak;

    public int KacBocekCikacak = 50;


    void Awake()
    {
        // Set in Awake so spawners and enemies can reach Ornek from their own Start.
        Ornek = this;     // Bu scripgtin örneği için 

        OyunSesKaynak = Camera.main.GetComponent<AudioSource>();       //Oyun müzik sesini kameranın üzerindeki Audiosourcedan alıyorum özel ses oynatıcısı
        DigerSesKaynak = GetComponent<AudioSource>();                  //Diğer sesleri can yanma kazanma gibi bu scriptin bulunduğu yerdeki Audio Souce üzerine alıyorum

        OldurulenBocekListesi = new List<GameObject>();                 //Oldurulen boceklerin listesini oluşturuoyurm


        // Created here rather than found, so spawners calling Find("Hersey") in Start get this
        // object.
        Hersey = new GameObject();                      //HierarcydeHersey diye oluşturulan boş gameobjesini oluştuyorum
        Hersey.name = "Hersey";

        // The kill count carries over from saved play and is written back in OyunBitti.
        oldurulenBocekSayisi = PlayerPrefs.GetInt("score_tutucu");          //Önceden öldürülen bocek sayisini oyun daha açılmadan PlayerPrefs ten alıyorum

        // Resets any pause left from a previous stage ending, since OyunBitti sets the scale to 0.
        Time.timeScale = 1;      // Süreyi başlangıçta 1 yapıyorum

        levelYazi.text = "Next Level : " + PlayerPrefs.GetInt("bolumno_tutucu").ToString();   //Yeni bölüm sayısını PlayerPrefs ten alıp bitt screendede gösteriyorum
        LevelPaneli.SetActive(false);                       //Bitt screeni oyun açılırken kapalı olsun
    }

    void Start()
    {
        OyunMuzikBaslat();         //oyunun arkaplan müziğünü oyun çalışırken çalıştırıyorum
    }


    void Update()
    {
        // After the stage ends, taps are ignored and the counter text stops updating.
        if (oyunbitti) return;   //eğer oyun bittiyse güncellemedse bu fonksiyonun geri kalanını çalıştırma böğle oyunu bitirtorum

        for (int i = 0; i < Input.touchCount; i++)       //(5) Kadar olan dokunmaları dönen bir döngü oluşturuyorum
        {
            if (Input.GetTouch(i).phase == TouchPhase.Began)   // Eğer dokunma evresi başladıysa if in içindeki kodları çalıştırıyorum
            {
                RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position), Vector2.zero);   //Ray ekranmızda bir noktaya doğru oluşturulduğunda çarptığı cismin bilgilerini alıyorum

                // A touch on a "Diger" object ends this frame's input handling, so later touches
                // in the same frame are dropped too.
                if (hit.collider != null && hit.collider.gameObject.tag == "Diger")
                    return;
                
                // Each tag is tested separately; a zero-direction ray returns the collider under
                // the touch point.
                if (hit.collider != null && hit.collider.gameObject.tag == "Dusman")  //eğer üstü boş değilse ve oraya çarpan objenin etiketi düşman ise düşmanın scriptindeki tıklandı fonksiyonuna gidip onu çalıştırıyorum böylelikle düşman ölüyor              
                    BocekOldu(hit.collider.gameObject);
                
                if (hit.collider != null && hit.collider.gameObject.tag == "Dost")
                {
                    hit.collider.gameObject.GetComponent<DostKontrol>().Tiklandi();   //arkadaş scriptini alıp onun tikla fonksiyonunu çalıştırıyorum
                }
                    
                if (hit.collider != null && hit.collider.gameObject.tag == "Bonus")
                {
                    hit.collider.gameObject.GetComponent<BonusKontrol>().Tiklandi();   //Bonus scriptini alıp onun tikla fonksiyonunu çalıştırıyorum
                }
            }
        }
        oldurulenBocekGosterge.text = oldurulenBocekSayisi.ToString("0");   //toplam öldürülen bocek sayısını ekrana bastırıyorum
    }

    //Ses çalmalıman için öğe bir obje oluşturup daha sonra bu fonksiyonu çalıştırıyorum
    public void SesCal(AudioClip ses)
    {
        DigerSesKaynak.clip = ses;
        // The clip is replaced on every call, so overlapping sounds share this source.
        DigerSesKaynak.PlayOneShot(DigerSesKaynak.clip);
    }

    //Oyun müziğinin herzaman çalması için is sesK kanalını yerleştirip 0.1 ses değeri ile  çalıştırıyorum
    public void OyunMuzikBaslat()
    {
        // Music settings are applied even when sound is off, so only Play is skipped.
        OyunSesKaynak.clip = OyunMuzik;
        OyunSesKaynak.volume = 0.1f;
        OyunSesKaynak.loop = true;
        if (PlayerPrefs.GetInt("ses_tutucu") == 1)       //Oyun müziğini kullanıcı sesleri kapatmamış ise çalıştırıyorum
        {
            OyunSesKaynak.Play();         //bu satırda çalıştırıyorum
        }
    }

    //yeni level e geçince çalışan buton
    public void Devam()
    {
        Application.LoadLevel("Oyun");   //oyun sahnesine geçiyorum
    }

    //Oyun bittiğinde çağırıyoruz
    public void OyunBitti()
    {
        PlayerPrefs.SetInt("score_tutucu", oldurulenBocekSayisi);    //Öldürülen böceği PlayerPrefs kütüphanesine yazıyorum

        LevelPaneli.SetActive(true);             //Bitt screenin ön gözükmesini sağlıyorm
        oyunbitti = true;                        // böylelikle olm true olduğunda bitt screen çalışacak
        // Time scale 0 freezes physics and Invoke timers; Devam reloads the scene to continue.
        Time.timeScale = 0;                     //Oyunu durduruyorum

        OyunSesKaynak.Stop();                            //Arkaplannn müziğini kesiyorum
        DigerSesKaynak.Stop();                         // Oyun sesi çalıyorsa onu kesiorum

        if (PlayerPrefs.GetInt("ses_tutucu") == 1)    //oyun müziğini eğer kullanıcı kapatmamış ise çalıştırıyorum
        {
            DigerSesKaynak.clip = OyunBittiMuzik;           //Oyun biiytigi müziğini Diğer ses kanalına veriyorum
            DigerSesKaynak.PlayOneShot(DigerSesKaynak.clip); //Ve ses kanalında çalıştırıyorum
        }

    }


    /// <summary>
    /// Expects every "Dusman"-tagged object here to carry BonusDusmanKontrol.
    /// </summary>
    private void BocekOldu(GameObject bck)
    {
        //böceğin scriptini alıyorum
        bck.GetComponent<BonusDusmanKontrol>().Tiklandi();
    }
}
