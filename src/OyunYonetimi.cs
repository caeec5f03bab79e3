using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Scene-wide game state: reached by other scripts through Ornek, which the latest Awake sets.
/// </summary>
public class OyunYonetimi : MonoBehaviour {

	public static OyunYonetimi Ornek{ get ; private set ; }
	// Burasa kısa bir şekilde Ornek olarak tanımlıyoruz altarda kullanırken direk OyunYonetimi. yazmayacağız bunun yerine
	// OyunYonetime.Ornek yazacağız  !
	
	public int oldurulenBocekSayisi{get ; set ; }
	// Bölüm değiştiğinden dolayı öldürülen böcek sayısı sıfırlanmalı. Oyunumdaki şart buydu..
	
	public int boceksayac{get ; set ; }
	// Böcek sayısı kaç adet olduktan sonra bölüm değiştirsin ona yarayan değişken

	public List<GameObject> OldurulenBocekListesi { get ; set ; }
	//Öldürülen böcek sayısına göre bölüm sonunda toplu olarak öldürülecek
	// (öldürülmesi gereken böcek sayısı ile aynı sayı.)
	//List daha sade ve kullanışlı..
	
	public Text oldurulenBocekGosterge;
	// Canvas'da böcek sayısını gösteren ekran => Text..
	
	public int kacBocekteOlenlerKaybolsun= 6; // kaç böcek olunce sahneden silinsin ..
	/// <summary>
	/// This must be a multiple of kacBocekteOlenlerKaybolsun, per the original note; with 50 and 6
	/// it is not.
	/// </summary>
	public int kacBocekteBolumAtlasin= 50; // kaç böcek olunce Level ataylsın.. Aslında bu rakam kacBocekteOlenlerKaybolsun ile bölünebilmeli..
	public int kacBolumdeBirBonusLevelCiksin=5;
	/// <summary>
	/// Counts levels since the last bonus level; Devam uses a zero value to mean a bonus level is
	/// due.
	/// </summary>
	private int bolsayac= 0;
	
	public int bolumno{get ; set ; }
	// Bölüm numarası

	public int puan{get ; set ; }
	// Oyuncunun puanı

	public bool yavasla{get ; set ; }
	// Yavaşlama aktif mi

	public bool menudurum{get ; set ; }
	// Menünün açık olup olmadığı
	
	public int can = 3;
	// Oyuncunun canı
	
	public GameObject hakGosterge;
	// Oyuncunun canınıda gösteren bir şekli oldu.. Bunu Text olarak gösterebILİrsiniz.. ben grafikli
	
	public Sprite[] kalpGrafikler;
	// Can ı gösteren grafikleri aşağıda Sabit olarak (Magic Number) girmek yerine bu şekilde sırası ile yakalıyoruz.
	// Editörden ekleme mümkün..
	
	public GameObject bombaGosterge;
	// Bomba hakkını gösteren nesne
	public Sprite bombaBittiGrafik;// Bomba bittiğinde gösterge buna değiştiriliyor.
	
	public GameObject yavaslamaGosterge; // 3lük bomba'yı izlemim gibi.. bu da 3lük yavaşlama
	public Sprite yavaslamaBittiGrafik;// Artık kullanılamıyorsa onu buna değiştiriyokm.
	
	public GameObject MenuDugmesi;
	// Oyunun sağ en üstünde yer alan menü butonu
	public GameObject Menuler;//Menuler
	
	public GameObject sesDugme;
	// Sesi açıp kapattığı buton !
	
	public GameObject pauseDugme;
	// Oyunu Durdurma butonu
	
	float ys;// Yavaşlamanın kalan süresi
	private float yavaslasure= 10;// Yavaşlamanın süresi
	public float yavaslamaHizi= 0.3f;// Burada ise yavaşlamayı gösteriyor..
	
	private bool oyunbitti;// oyunu bitirmek için bir de durdurmak için bnu kullanıyoruz..
	private bool oyundurdu;
	
	public GameObject OyunBittiPaneli;
	// Oyun bitince açılan panel
	
	public GameObject LevelPaneli;
	// Eğer bölüm atladıysa onu (Gell Level, Next Level 3 vs.) göstermek için!
	
	public GameObject Koruyucu2; // Bu da bonus Level geçişlerde Öldürülmesi gerekn Böceklerin öldürülmemesi için
	public Text levelYazi;
	
	public Text skorYazi; // Canvas ===>  Skorun yer aldığı Puanyazi
	public Text bestSkorYazi=null; // En Yüksek yani Rekor SKorumuzu gösterecek.
	
	private GameObject Hersey; // Hierarchy de yer alan nesneleri buna child(çocuk) olarak ekliyorum.
	
	private AudioSource OyunSesKaynak; //Oyuna Komple verilen AudioSource
	
	private AudioSource DigerSesKaynak; // Ara Sesler bu sessin InGame tabiriyle
	
	public AudioClip OyunMuzik; //Oyun müziği
	public AudioClip OyunBittiMuzik;// Oyunu bittiğindeki ses
	public AudioClip BombaSes;// Bombadnığındaki ses
	
	private int bombasayac= 3; // Bu üçlüğümüz için toplam 3 adet hakkı olsun dedim. eğer artırmak istersen pref den yap!
	private int yavaslamasayac= 3;// Bu üçlüğümüz için toplam 3 adet hakkı olsun dedim. eğer artırmak istersen pref den yap!
	
	public float arttirimHizi= 0.1f; //Yazılan rakamla kaç birim puan(Skor) artışı olsun örnek girilen rakam 0.1


//*********************************************************************************************************
	void Awake () {
		// Set in Awake so other scripts can use Ornek in their Start.
		Ornek = this;// Burasa kısa bir şekilde Ornek olarak tanımlıyoruz altarda kullanırken direk OyunYonetimi. yazmayacağız bunun yerine
		//OyunYonetime.Ornek yazacağız  !
		
		OyunSesKaynak = Camera.main.GetComponent<AudioSource>();
		DigerSesKaynak = GetComponent<AudioSource>();
		OldurulenBocekListesi = new List<GameObject>();
	
		// Every spawned bug is parented here, and the bomb, slow-motion and restore loops walk
		// only its children.
		Hersey = new GameObject();
		Hersey.name = "Hersey";
		
		ys= yavaslasure;
		
		yavasla= false;
		menudurum= false;
		oldurulenBocekSayisi= 0;
		Time.timeScale = 1;//Oyunu başlatırken Zaman akışı Normal.. Onu 1 ile ayarlıyorum..
		bolsayac = 0;
		OyunBittiPaneli.SetActive(false);
		LevelPaneli.SetActive(false);
		Menuler.SetActive(false);
		Koruyucu2.SetActive(false);

		if(!PlayerPrefs.HasKey("bestscore_tutucu"))// Eğer öyle bir değişken prefste yoksa yaratma kodu
		{
			PlayerPrefs.SetInt("bestscore_tutucu",0);// Best Skor sıfır ile başlıyor.
		}
		// A saved level of 1, or none at all on the very first launch, means a fresh game, so
		// lives, bombs and slows are reset and saved. Any other value resumes from the saved values.
		if(PlayerPrefs.GetInt("bolumno_tutucu", 1) == 1) // Prefsteki bölüm numarası 1 ise yeni oyun başlıyor
		{
			PlayerPrefs.SetInt("can_tutucu",can);// Can değeri prefe kaydediliyor
			PlayerPrefs.SetInt("bomba_tutucu",bombasayac);//Bombayı sayacaktan aldığınz kadar kurduk.
			PlayerPrefs.SetInt("yavasla_tutucu",yavaslamasayac); // Yavaşlatma hakkı kaydediliyor
			bolumno = 1;//Bölüm bir ile ayarlanıyor
			puan = 0;// Puanınızı da sıfır ile ayarlamışız
			boceksayac = 0; // boceksayacı sıfır ile ayarla dostum...
		}
		else  // (Eğer öyle olmasaydı)
		{
			bolumno = PlayerPrefs.GetInt("bolumno_tutucu");// bolum sayınız pref sisteminden çekiliyor
			can = PlayerPrefs.GetInt("can_tutucu"); // Can sayanız pref sisteminden çekike
			bombasayac = PlayerPrefs.GetInt("bomba_tutucu"); // Bomba::::::::::::::::::::::::::::
			puan = PlayerPrefs.GetInt("score_tutucu"); // Puanlama::::::::::::::::::::::::::::::
			yavaslamasayac = PlayerPrefs.GetInt("yavasla_tutucu");//  Yavaşlatma:::::::::::::::
			boceksayac = 0; // yine sıfırdan başlıyoruz..
		}
		// EĞER Sesiniz Açıksa ses düğmesi aktif görünsün
		if(PlayerPrefs.GetInt("ses_tutucu")==1)
		{
			sesDugme.GetComponent<SpriteDegistir>().Degistir(sesDugme.GetComponent<SpriteDegistir>().Aktif);
		}
		else // yok yok !
		{
			sesDugme.GetComponent<SpriteDegistir>().Degistir(sesDugme.GetComponent<SpriteDegistir>().Pasif);
		}
		
		// The saved score is cleared after reading, so it carries over only into the next scene
		// load.
		PlayerPrefs.SetInt("score_tutucu", 0); // Kaydedilen skor sıfırlanıyor.
		if(yavaslamasayac<=0)// Yavaşlama kaç adet ise
		{
			yavaslamaGosterge.GetComponent<Image>().sprite= yavaslamaBittiGrafik;
		}
		if(bombasayac<=0)// Bombalama kaç adet ise yine sprite şekliyle oyuana gösteriliyor..
		{
			bombaGosterge.GetComponent<Image>().sprite= bombaBittiGrafik;
		}
	}
	
	void Start () {
		Start_App.Instance.TamEkranReklamGoster();

		OyunMuzikBaslat();
	}
	// OYunu durdurduğunda Sesi Durdurma Fonksiyonu!
	public void OyunuDurdurBaslat(){ 
		
		if(!oyundurdu)
		{
			oyundurdu = true;
			// timeScale 0 freezes physics and Invoke-based spawning until resumed.
			Time.timeScale = 0;
			OyunSesKaynak.Pause();
			DigerSesKaynak.Stop();
			pauseDugme.GetComponent<SpriteDegistir>().Degistir(pauseDugme.GetComponent<SpriteDegistir>().Pasif);
			
		}else{
			oyundurdu = false;
			Time.timeScale= 1;
			// Music resumes only if sound is on.
			if(PlayerPrefs.GetInt("ses_tutucu")==1)
			{
				OyunSesKaynak.Play();
				DigerSesKaynak.Stop();
			}
			pauseDugme.GetComponent<SpriteDegistir>().Degistir(pauseDugme.GetComponent<SpriteDegistir>().Aktif);
			
		}
	}
	//Ara Ses için fonksiyon
	public void SesCal(AudioClip ses)  
	{ 
		DigerSesKaynak.clip= ses;  // Verilen sesi çalan bir ara ses fonksiyonu..
		DigerSesKaynak.PlayOneShot(DigerSesKaynak.clip);// Burada tek çalma olayı var....
	} 
	//Oyun Müziği Baslatma
	
	public void OyunMuzikBaslat(){ 
		OyunSesKaynak.clip= OyunMuzik; // Burada oyun müziği çalıyor ses sınıfından OyunMuzik Clibi gerer çalar..
		OyunSesKaynak.volume= 0.1f;// Müzik düşük ses seviyesinde çalıyor
		OyunSesKaynak.loop = true;
		if(PlayerPrefs.GetInt("ses_tutucu")==1)
		{
			OyunSesKaynak.Play();// Burada Sesim açıksa Çal.  Komutu var
		}
	} 
	// Sesi Kapat ve ya Açma
	public void SesAcKapa(){ 
		// The sound flag is kept in PlayerPrefs, so it persists across scenes and restarts.
		if(PlayerPrefs.GetInt("ses_tutucu")==1)
		{
			OyunSesKaynak.Pause();
			PlayerPrefs.SetInt("ses_tutucu", 0);
			sesDugme.GetComponent<SpriteDegistir>().Degistir(sesDugme.GetComponent<SpriteDegistir>().Pasif);
		}
		else
		{
			OyunSesKaynak.Play();
			PlayerPrefs.SetInt("ses_tutucu", 1);
			sesDugme.GetComponent<SpriteDegistir>().Degistir(sesDugme.GetComponent<SpriteDegistir>().Aktif);
		}
	} 

	void Update () {
		if(oyunbitti)
		{
			return;
		}
		if(oyundurdu)
		{
			return;
		}
		// Aşağıda çok Dokunma işlemleri var.. 
		// Kurduğunuz bu sistem çoklu dokunuşlara (Mutliple) imkan tanıyor....
		for(int iii = 0; iii< Input.touchCount; iii++)
		{
			Touch myTouch = Input.GetTouch(iii);
			if(myTouch.phase == TouchPhase.Began)
			{
				RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.GetTouch(iii).position),Vector2.zero);

				if(hit.collider != null && hit.collider.gameObject.tag == "Diger")
				{
					// A touch on a "Diger" object ends this frame's touch handling, so later
					// touches in the same frame are skipped.
					return;
				}
				if(hit.collider != null && hit.collider.gameObject.tag == "Dusman")
				{
					hit.collider.gameObject.GetComponent<DusmanKontrol>().Tiklandi();
					BocekOldu(hit.collider.gameObject);
				}
				if(hit.collider != null && hit.collider.gameObject.tag == "Dost")
				{
					hit.collider.gameObject.GetComponent<DostKontrol>().Tiklandi();
				}
				if(hit.collider != null && hit.collider.gameObject.tag == "Bonus")
				{
					hit.collider.gameObject.GetComponent<BonusKontrol>().Tiklandi();
				}
			}
		}
		// skorlamayı hakları gösterme falan filan gibi fonksiyonlar
		hakGosterge.GetComponent<Image>().sprite=kalpGrafikler[can];
		oldurulenBocekGosterge.text = puan.ToString("0");
		// Canı 0 ise oyun Bitsin..
		if(can<=0)
		{
			OyunBitti();
		}
		// Yavaşlatmış böceği ya da dsotu or bonusu 
		if(yavasla)
		{
			// Time.deltaTime scales with timeScale, so slow-motion time does not pass while
			// paused.
			ys-=Time.deltaTime;
			
			if(ys<=0)
			{
				ys=yavaslasure;
				yavasla=false;
				// When slow-motion ends, each live bug gets back its own speed as both fall
				// velocity and animation speed.
				for(int iii = 0; iii<Hersey.transform.childCount; iii++)
				{
					if(Hersey.transform.GetChild(iii).gameObject.tag == "Dusman" && !Hersey.transform.GetChild(iii).gameObject.GetComponent<DusmanKontrol>().oldu)
					{
						Hersey.transform.GetChild(iii).gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -1 * Hersey.transform.GetChild(iii).gameObject.GetComponent<DusmanKontrol>().hiz);
						Hersey.transform.GetChild(iii).gameObject.GetComponent<Animator>().speed= Hersey.transform.GetChild(iii).gameObject.GetComponent<DusmanKontrol>().hiz;
					}
					
					if(Hersey.transform.GetChild(iii).gameObject.tag == "Dost" && !Hersey.transform.GetChild(iii).gameObject.GetComponent<DostKontrol>().oldu)
					{
						Hersey.transform.GetChild(iii).gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -1 * Hersey.transform.GetChild(iii).gameObject.GetComponent<DostKontrol>().hiz);
						Hersey.transform.GetChild(iii).gameObject.GetComponent<Animator>().speed= Hersey.transform.GetChild(iii).gameObject.GetComponent<DostKontrol>().hiz;
					}
					if(Hersey.transform.GetChild(iii).gameObject.tag == "Bonus" && !Hersey.transform.GetChild(iii).gameObject.GetComponent<BonusKontrol>().oldu)
					{
						Hersey.transform.GetChild(iii).gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -1 * Hersey.transform.GetChild(iii).gameObject.GetComponent<BonusKontrol>().hiz);
						Hersey.transform.GetChild(iii).gameObject.GetComponent<Animator>().speed= Hersey.transform.GetChild(iii).gameObject.GetComponent<BonusKontrol>().hiz;
					}
				}
			}
			
		}
	}
	
	void BocekOldu(GameObject bck) {
		// A bug flagged to skip the level ends the level at once when it dies, without waiting for
		// the kill count.
		if(bck.GetComponent<DusmanKontrol>().oldu && bck.GetComponent<DusmanKontrol>().olunceBolumAtlanacakMi)
		{
			boceksayac=0;
			bolumno+=1;
			bolsayac+=1;
			
			Koruyucu2.SetActive(true);
			// Every kacBolumdeBirBonusLevelCiksin levels the counter returns to 0; the score and
			// level are saved so the bonus scene can continue the run.
			if(bolsayac==kacBolumdeBirBonusLevelCiksin)
			{
				bolsayac=0;
				levelYazi.text ="Next Level : BONUS LEVEL";
				PlayerPrefs.SetInt("score_tutucu", puan);
				PlayerPrefs.SetInt("bolumno_tutucu", bolumno);
				Time.timeScale = 0;
				LevelPaneli.SetActive(true);
			}
			else{
				levelYazi.text ="Next Level : "+bolumno.ToString();
				Time.timeScale = 0;
				LevelPaneli.SetActive(true);
			}
			Admob.Instance.TamEkranReklamGoster(); // Oyun Bölüm atlarken Reklam çıksın
			
		}else if(bck.GetComponent<DusmanKontrol>().oldu)// Böcek ölürde bir yere ulaşmaz ise bu fonksiyonu kullanıyoruz!
		{
			// Dead bugs are cleared only when the count equals the limit exactly, so a count that
			// goes past the limit without matching is not cleared here.
			if(oldurulenBocekSayisi == kacBocekteOlenlerKaybolsun)
			{
				Temizle();
			}
			
			if(boceksayac>=kacBocekteBolumAtlasin)// Bölüm atlayan yere ise
			{
				boceksayac=0;
				bolumno+=1;//bölüum sayısını attırıyoruz.
				bolsayac+=1;
				Koruyucu2.SetActive(true);
				if(bolsayac==kacBolumdeBirBonusLevelCiksin)
				{
					bolsayac=0;
					levelYazi.text ="Next Level : BONUS LEVEL";
					PlayerPrefs.SetInt("score_tutucu", puan);
					PlayerPrefs.SetInt("bolumno_tutucu", bolumno);
					Time.timeScale = 0;
					LevelPaneli.SetActive(true);
				}
				else{
					levelYazi.text ="Next Level : "+bolumno.ToString();
					Time.timeScale = 0;
					LevelPaneli.SetActive(true);
				}
				Admob.Instance.TamEkranReklamGoster();
			}
			
		}
	}
	
	void Temizle(){
		for(int iii = 0; iii<OldurulenBocekListesi.Count;iii++)
		{
			Destroy(OldurulenBocekListesi[iii]);
		}
		OldurulenBocekListesi.Clear();// SİL KOMUTU
		oldurulenBocekSayisi= 0;
	}
	
	public void HerseyiYokEt(){// Bomba Kullandığınızda patlatmak için yazılan fonksiyon
		if(oyunbitti)
		{
			return;
		}
		if(oyundurdu)
		{
			return;
		}
		// The count is decremented and saved before the negative check, so pressing with none left
		// keeps lowering the saved value.
		bombasayac--;
		PlayerPrefs.SetInt("bomba_tutucu", bombasayac);
		if(bombasayac==0)
		{
			bombaGosterge.GetComponent<Image>().sprite= bombaBittiGrafik;
		}
		if(bombasayac<0){return;} // Eksi olursa bomba kullanılamaz
		// Bomba sesi
		if(PlayerPrefs.GetInt("ses_tutucu")==1)
		{
			DigerSesKaynak.clip=BombaSes;
			DigerSesKaynak.PlayOneShot(DigerSesKaynak.clip);
		}

		// Dost children are destroyed during this loop, but Destroy takes effect only at the end
		// of the frame, so the indexes stay valid.
		for(int iii = 0; iii<Hersey.transform.childCount; iii++)
		{
			if(Hersey.transform.GetChild(iii).gameObject.tag == "Dusman" && !Hersey.transform.GetChild(iii).gameObject.GetComponent<DusmanKontrol>().oldu)
			{
				Hersey.transform.GetChild(iii).gameObject.GetComponent<DusmanKontrol>().BombaPatladi();
				BocekOldu(Hersey.transform.GetChild(iii).gameObject);
			}
			if(Hersey.transform.GetChild(iii).gameObject.tag == "Bonus" && !Hersey.transform.GetChild(iii).gameObject.GetComponent<BonusKontrol>().oldu)
			{
				Hersey.transform.GetChild(iii).gameObject.GetComponent<BonusKontrol>().BombaPatladi();
			}
			if(Hersey.transform.GetChild(iii).gameObject.tag == "Dost" && !Hersey.transform.GetChild(iii).gameObject.GetComponent<DostKontrol>().oldu)
			{
				Destroy(Hersey.transform.GetChild(iii).gameObject);
			}
		}
		
	}

	
	//Yavaşlatıcının kodu
	public void HerseyiYavaslat(){
		if(oyunbitti)
		{
			return;
		}
		if(oyundurdu)
		{
			return;
		}
		// A second slow-motion press during an active one is ignored and costs nothing.
		if(yavasla)
		{
			return;
		}
		
		// As with bombs, the decrement is saved before the negative check.
		yavaslamasayac--;
		PlayerPrefs.SetInt("yavasla_tutucu", yavaslamasayac);
		if(yavaslamasayac==0)
		{
			yavaslamaGosterge.GetComponent<Image>().sprite= yavaslamaBittiGrafik;
		}
		if(yavaslamasayac<0){return;} // bombadaki gibi, hak kalmadıysa yavaşlatma yok
		yavasla=true;
		for(int iii = 0; iii<Hersey.transform.childCount; iii++)
		{
			if(Hersey.transform.GetChild(iii).gameObject.tag == "Dusman" && !Hersey.transform.GetChild(iii).gameObject.GetComponent<DusmanKontrol>().oldu)
			{
				Hersey.transform.GetChild(iii).gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -1 * yavaslamaHizi);
			}
			
			if(Hersey.transform.GetChild(iii).gameObject.tag == "Dost" && !Hersey.transform.GetChild(iii).gameObject.GetComponent<DostKontrol>().oldu)
			{
				Hersey.transform.GetChild(iii).gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -1 * yavaslamaHizi);
			}
			if(Hersey.transform.GetChild(iii).gameObject.tag == "Bonus" && !Hersey.transform.GetChild(iii).gameObject.GetComponent<BonusKontrol>().oldu)
			{
				Hersey.transform.GetChild(iii).gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -1 * yavaslamaHizi);
			}
			// This applies to every child, including dead ones, unlike the velocity changes above.
			Hersey.transform.GetChild(iii).gameObject.GetComponent<Animator>().speed= yavaslamaHizi; // Burada yavaşlamayı bu kod sağlıyor..
		}
	}
	
	// Oyun bittiğinde çalışan fonksiyon
	public void OyunBitti()
	{
		OyunBittiPaneli.SetActive(true);
		Koruyucu2.SetActive(true);
		oyunbitti=true;

		Time.timeScale = 0;
		
		OyunSesKaynak.Stop(); // Oyun müziği durdurulup Oyun Bitti Müziği çalınıyor
		DigerSesKaynak.Stop();
		
		if(PlayerPrefs.GetInt("ses_tutucu")==1) // Ses Açıksa Sesi çal
		{
			DigerSesKaynak.clip=OyunBittiMuzik;
			DigerSesKaynak.PlayOneShot(DigerSesKaynak.clip);
		}
		
		// Best score updates only when beaten; ties leave it as is.
		if(PlayerPrefs.GetInt("bestscore_tutucu")<puan) // Son skor en iyi skordan yüksekse
		{
			PlayerPrefs.SetInt("bestscore_tutucu", puan); // En iyi skor kaydediliyor
		}
		bestSkorYazi.text="Best Score : "+PlayerPrefs.GetInt("bestscore_tutucu").ToString();
		skorYazi.text="Score : "+puan.ToString("0");
	}
	
	public void YenidenOyna(){ // Panelde Böyle bir senaryo olduğu için hatta bu kodu koydurum ..
		// Setting the level to 1 makes the reloaded scene's Awake start a fresh game.
		PlayerPrefs.SetInt("bolumno_tutucu", 1);
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public void Devam(){// Panelde Böyle bir senaryo olduğu için hatta bu kodu koydurum ..
		// A nonzero bolsayac means a normal level change, so play resumes here; zero means a bonus
		// level was just reached and the Bonus scene loads.
		if(bolsayac!=0){ // Böyle bir kod yaparak, bölüm atlamakta olan yapıyı kullanarak..
			Temizle();
			
			Time.timeScale = 1;
			LevelPaneli.SetActive(false);
			Koruyucu2.SetActive(false);
		}else{
			Application.LoadLevel("Bonus");// Bonus Levele gidilir
		}
	}
	
	public void MenuAcKapa(){// Menüyü açıp kapatır
		Menuler.SetActive(!menudurum);
		menudurum=!menudurum;
	}

}
