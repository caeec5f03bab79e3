using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Bonus-stage enemy: falls at a fixed speed and counts toward the bonus kill total when its health
/// reaches zero.
/// </summary>
public class BonusDusmanKontrol : MonoBehaviour
{
    public Sprite oluHali;
    public AudioClip olumSesi;
    public float hiz = 1;     //düşmanın hızını belirliyorum
    public int can = 1;       //düşmanın caynı

    private Animator animator;
 
    public bool oldu
    {
        get;
        set;
    }

   
    void Start()
    {
        animator = GetComponent<Animator>();            //düşmanın animator bileşenini alıyorum
        GetComponent<Rigidbody2D>().velocity = new Vector2(0, -1 * hiz); //hız vektörünü y yönüne doğru ayarlıyorum
        animator.speed = hiz;                                            //animatorun oynatılma hızını belirliyorum
        oldu = false;                                                          //öldü değişkenini false yapıyorum
    }

    void Update()
    {

    }

    //Tıklandığında çağırılan fonksiyon 
    public void Tiklandi()
    {
        // A dead enemy ignores further taps so the kill is counted once.
        if (oldu)      //düşman daha öldü ise gerisini çalıştırma 
        {
            return;
        }

        can--;

        // Only the exact tap that brings health to zero kills; with can at 3, the third tap kills.
        if (can == 0)
        {
            //Düşmanın skor ve ses bilgilerini değiştiriyorum
            oldu = true;
            GetComponent<SpriteRenderer>().sprite = oluHali;           // spriteı için oluHali sprite ile değiştiriyorum
            BonusYonetimi.Ornek.oldurulenBocekSayisi++;                // Oldurülen boyek sayisini 1 arttiriyorum
            
            // Stopping the body and animator freezes the dead sprite in place until it is
            // destroyed.
            GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);  // düşmanın hızını sıfırlıyorum
            animator.speed = 0;                                        // animatorın hızını 0 yapıp durduruyorum

            if (PlayerPrefs.GetInt("ses_tutucu") == 1)                // Eğer ses tuşu açılmış ise ses çalsın fonksiyonunu çağırıyorum
            {
                BonusYonetimi.Ornek.SesCal(olumSesi);
            }

            // The 0.2 second delay keeps the dead sprite visible before removal.
            Destroy(this.gameObject, 0.2f);                     //böceği 0.2 saniye sonra oyundan siliyorum bu süre patlama için gerekli
        }
    }
}
