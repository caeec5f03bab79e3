using UnityEngine;

/// <summary>
/// Main-game enemy with several hit points; a hit that does not kill makes it shake.
/// </summary>
public class DusmanKontrol : MonoBehaviour
{
    public bool olunceBolumAtlanacakMi;

    public Sprite oluHali;
    public AudioClip olumSesi;
        
    private Animator animator;
  
    private float titremeSuresi;
    public float hiz = 1;     //düşmanın hızını belirliyorum
    public int can = 1;       //düşmanın caynı

    public bool oldu
    {
        get;
        set;
    }

    public bool TitriyorMu
    {
        get;
        set;
    }

    void Start()
    {
        animator = GetComponent<Animator>();            //düşmanın animator bileşenini alıyorum

        if (OyunYonetimi.Ornek.yavasla)
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(0, -1 * OyunYonetimi.Ornek.yavaslamaHizi);
            animator.speed = OyunYonetimi.Ornek.yavaslamaHizi;
        }
        else
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(0, (-1 * hiz) + (-OyunYonetimi.Ornek.bolumno * OyunYonetimi.Ornek.arttirimHizi)); //hız vektörünü y yönüne doğru ayarlıyorum

            animator.speed = hiz;                                            //animatorun oynatılma hızını belirliyorum
        }
        oldu = false;                                                          //öldü değişkenini false yapıyorum
    }

    void Update()
    {
        // Shake: the enemy moves right 0.1 units once at 0.08 s, then back once after 0.2 s.
        if (TitriyorMu)
        {
            titremeSuresi += Time.deltaTime;

            if (titremeSuresi < 0.2f)
            {

                if (titremeSuresi > 0.08f && titremeSuresi - Time.deltaTime <= 0.08f)
                {
                    transform.position = new Vector3(transform.position.x + 0.1f, transform.position.y, transform.position.z);
                }

            }
            else
            {
                // Moves back the 0.1 units of the one right step.
                transform.position = new Vector3(transform.position.x - 0.1f, transform.position.y, transform.position.z);

                TitriyorMu = false;
                titremeSuresi = 0f;
            }
        }

    }

    //Tıklandığında çağırılan fonksiyon 
    public void Tiklandi()
    {
        if (oldu)      //düşman daha öldü ise gerisini çalıştırma 
        {
            return;
        }

        can--;

        // Health counts down; with can at 1, the first tap kills.
        if (can == 0)
        {
            //Düşmanın skor ve ses bilgilerini değiştiriyorum
            oldu = true;
            // Moving the dead enemy to z -1 changes its depth relative to the spawn layers.
            gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y,-1);
            GetComponent<SpriteRenderer>().sprite = oluHali;           // spriteı için oluHali sprite ile değiştiriyorum
            OyunYonetimi.Ornek.oldurulenBocekSayisi++;                // Oldurülen boyek sayisini 1 arttiriyorum
            OyunYonetimi.Ornek.boceksayac++;                          // stageyi tamamlamak için boceği öldürdüm sayacını 1 arttırıyorum 
            OyunYonetimi.Ornek.puan++;                                // oyundaki puanı 1 arttırıyorum

            // Dead enemies are listed rather than destroyed, so OyunYonetimi can deal with them
            // later.
            OyunYonetimi.Ornek.OldurulenBocekListesi.Add(this.gameObject);   //Öldürülen bocekleri yok edip eski hallerine getirecem bölümü ekliyorum

            GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);  // düşmanın hızını sıfırlıyorum
            animator.speed = 0;                                        // animatorın hızını 0 yapıp durduruyorum

            if (PlayerPrefs.GetInt("ses_tutucu") == 1)                // Eğer ses tuşu açılmış ise ses çalsın fonksiyonunu çağırıyorum
            {
                OyunYonetimi.Ornek.SesCal(olumSesi);
            }
        }
        else
        {
            TitriyorMu = true;
        }

    }

    /// <summary>
    /// A bomb kills outright, ignoring health and oldu, so an enemy already dead can be counted
    /// twice.
    /// </summary>
    public void BombaPatladi()
    {
        //Düşmanın skor ve ses bilgilerini değiştiriyorum
        oldu = true;
        gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -1);
        GetComponent<SpriteRenderer>().sprite = oluHali;           // spriteı için oluHali sprite ile değiştiriyorum
        OyunYonetimi.Ornek.oldurulenBocekSayisi++;                // Oldurülen boyek sayisini 1 arttiriyorum
        OyunYonetimi.Ornek.boceksayac++;                          // stageyi tamamlamak için boceği öldürdüm sayacını 1 arttırıyorum 
        OyunYonetimi.Ornek.puan++;                                // oyundaki puanı 1 arttırıyorum

        OyunYonetimi.Ornek.OldurulenBocekListesi.Add(this.gameObject);

        GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);  // düşmanın hızını sıfırlıyorum
        animator.speed = 0;                                        // animatorın hızını 0 yapıp durduruyorum

        // The 0.5 second delay leaves time for the blast before removal; the list entry then
        // points to a destroyed object.
        Destroy(this.gameObject, 0.5f);                     //böceği 0.5 saniye sonra oyundan siliyorum bu süre patlama için gerekli
    }







}
