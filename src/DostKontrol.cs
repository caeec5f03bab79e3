/*
 * Moves a friendly falling object whose tap costs the player a life, saved to PlayerPrefs, and
 * sends it falling fast with its dead sprite.
 */
using UnityEngine;

public class DostKontrol : MonoBehaviour
{

    public Sprite oluHali;
    public AudioClip olumSesi;
    public float hiz = 1;       // Düşmanın hızı

    private Animator animator;

    public bool oldu
    {
        get;
        set;
    }

    void Start()
    {
        animator = GetComponent<Animator>();

            if (OyunYonetimi.Ornek.yavasla)
            {
                GetComponent<Rigidbody2D>().velocity = new Vector2(0, -1 * OyunYonetimi.Ornek.yavaslamaHizi);
                animator.speed = OyunYonetimi.Ornek.yavaslamaHizi;
            }
            else
            {
                // Fall speed grows with level: hiz 1, bolumno 2 and arttirimHizi 0.5 give a
                // velocity of -2, while animator speed stays at hiz.
                GetComponent<Rigidbody2D>().velocity = new Vector2(0, (-1 * hiz) + (-OyunYonetimi.Ornek.bolumno * OyunYonetimi.Ornek.arttirimHizi));
                animator.speed = hiz;
            }

            oldu = false;
    }

	void Update () { 
	
     }


    public void Tiklandi()
    {
        if (oldu)      //düşman daha öldü ise gerisini çalıştırma 
        {
            return;
        }
        oldu = true;
        GetComponent<SpriteRenderer>().sprite = oluHali;
        OyunYonetimi.Ornek.can--;
        PlayerPrefs.SetInt("can_tutucu", OyunYonetimi.Ornek.can);

        // Not destroyed here; it is left falling at fifteen times hiz, e.g. -15 units per second
        // for hiz 1.
        GetComponent<Rigidbody2D>().velocity = new Vector2(0, -15 * hiz);

        if (PlayerPrefs.GetInt("ses_tutucu") == 1)
        {
            OyunYonetimi.Ornek.SesCal(olumSesi);
        }
    }

}
