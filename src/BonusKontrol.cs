/*
 * Drives a clickable falling bonus that, when tapped or hit by a bomb, adds deger to
 * OyunYonetimi's score and removes itself.
 */
using UnityEngine;

public class BonusKontrol : MonoBehaviour
{
    public AudioClip olumSesi;
    public float hiz = 1;       // Düşmanın hızı

    public int deger = 10;

    private Animator animator;


    public bool oldu
    {
        get;
        set;
    }

    void Start()
    {
        animator = GetComponent<Animator>();

        // While the game-wide slowdown is on, yavaslamaHizi replaces hiz for both fall speed and
        // animation speed.
        if (OyunYonetimi.Ornek.yavasla)
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(0, -1 * OyunYonetimi.Ornek.yavaslamaHizi);
            animator.speed = OyunYonetimi.Ornek.yavaslamaHizi;
        }
        else
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(0, -1 * hiz);
            animator.speed = hiz;
        }
        oldu = false;
    }

    void Update()
    {

    }


    public void Tiklandi()
    {
        if (oldu)      //düşman daha öldü ise gerisini çalıştırma 
        {
            return;
        }
        // Set before scoring so a second tap in the same frame, before the deferred Destroy, adds
        // nothing.
        oldu = true;

        OyunYonetimi.Ornek.puan += deger;

        GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        animator.speed = 0;

        Destroy(this.gameObject);

        // Destroy waits until the frame ends, so this sound still plays afterwards.
        if (PlayerPrefs.GetInt("ses_tutucu") == 1)
        {
            OyunYonetimi.Ornek.SesCal(olumSesi);
        }
    }


    public void BombaPatladi()
    {     
            oldu = true;

            OyunYonetimi.Ornek.puan += deger;

            GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
            animator.speed = 0;
            Destroy(this.gameObject);
        
    }



}
