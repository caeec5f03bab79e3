// The host's part: the scenes "Oyun" (index 0) and "Bonus" (index 1) as the Unity editor would
// have them (objects, components, tags, prefabs and inspector values, with blank named sprites
// and clips), registered with the engine stand-in in build order.
using System;
using Facebook;
using UnityEngine;
using UnityEngine.UI;

public static class Sahneler
{
	static Sahneler()
	{
		Application.bundleIdentifier = "com.example.bocekavi";
		Host.RegisterScene("Oyun", Oyun);
		Host.RegisterScene("Bonus", Bonus);
	}

	/// <summary>Loads "Oyun", as the game starts.</summary>
	public static void Baslat() => Host.LoadScene("Oyun");

	static void Oyun()
	{
		Kamera();
		var dogma = DogmaNoktasi();
		var koruyucu = new GameObject("Koruyucu2") { tag = "Diger" };
		koruyucu.transform.position = new Vector3(0, 0, -9);
		koruyucu.AddComponent<BoxCollider2D>().size = new Vector2(100, 100);

		var y = Ekle<OyunYonetimi>("OyunYonetimi");
		y.gameObject.AddComponent<AudioSource>();
		y.kacBocekteOlenlerKaybolsun = 5;
		y.kacBocekteBolumAtlasin = 10;
		y.kacBolumdeBirBonusLevelCiksin = 2;
		y.oldurulenBocekGosterge = Ekle<Text>("Puan");
		y.hakGosterge = Ekle<Image>("Kalpler").gameObject;
		y.kalpGrafikler = new[] { Grafik("kalp0"), Grafik("kalp1"), Grafik("kalp2"), Grafik("kalp3") };
		y.bombaGosterge = Gosterge("Bomba", "bomba");
		y.bombaBittiGrafik = Grafik("bomba_yok");
		y.yavaslamaGosterge = Gosterge("Yavaslama", "yavaslama");
		y.yavaslamaBittiGrafik = Grafik("yavaslama_yok");
		y.MenuDugmesi = new GameObject("MenuDugmesi");
		y.Menuler = new GameObject("Menuler");
		y.sesDugme = Dugme("SesDugme", "ses_acik", "ses_kapali");
		y.pauseDugme = Dugme("PauseDugme", "durdur", "devam");
		y.OyunBittiPaneli = new GameObject("OyunBittiPaneli");
		y.skorYazi = Ekle<Text>("Skor", y.OyunBittiPaneli);
		y.bestSkorYazi = Ekle<Text>("BestSkor", y.OyunBittiPaneli);
		y.LevelPaneli = new GameObject("LevelPaneli");
		y.levelYazi = Ekle<Text>("LevelYazi", y.LevelPaneli);
		y.Koruyucu2 = koruyucu;
		y.OyunMuzik = Ses("OyunMuzik");
		y.OyunBittiMuzik = Ses("OyunBittiMuzik");
		y.BombaSes = Ses("BombaSes");

		var bocek = Ekle<DusmanOlustur>("BocekOlustur");
		bocek.Nesne = Prefab<DusmanKontrol>("Bocek", "Dusman", d => { d.oluHali = Grafik("bocek_olu"); d.olumSesi = Ses("bocek_olum"); });
		bocek.DogmaNoktasi = dogma;
		bocek.KacinciBolumdenSonraCikmayacak = 100;
		var iri = Ekle<DusmanOlustur>("IriBocekOlustur");
		iri.Nesne = Prefab<DusmanKontrol>("IriBocek", "Dusman", d => { d.can = 3; d.oluHali = Grafik("iri_bocek_olu"); d.olumSesi = Ses("bocek_olum"); });
		iri.DogmaNoktasi = dogma;
		iri.KacinciBolumdeCikacak = 2;
		iri.KacinciBolumdenSonraCikmayacak = 100;
		var kral = Ekle<DusmanOlustur>("KralBocekOlustur");
		kral.Nesne = Prefab<DusmanKontrol>("KralBocek", "Dusman", d => { d.olunceBolumAtlanacakMi = true; d.oluHali = Grafik("kral_bocek_olu"); d.olumSesi = Ses("bocek_olum"); });
		kral.DogmaNoktasi = dogma;
		kral.birKezCalistir = true;
		kral.MinUmuretimZamani = 5;
		kral.KacinciBolumdenSonraCikmayacak = 100;
		var dost = Ekle<DostOlustur>("DostOlustur");
		dost.Nesne = Prefab<DostKontrol>("Ugur", "Dost", d => { d.oluHali = Grafik("ugur_olu"); d.olumSesi = Ses("ugur_olum"); });
		dost.DogmaNoktasi = dogma;
		dost.MinUmuretimZamani = 2;
		dost.MaxUmuretimZamani = 4;
		var bonus = Ekle<BonusOlustur>("BonusOlustur");
		bonus.Nesne = Prefab<BonusKontrol>("Altin", "Bonus", b => b.olumSesi = Ses("altin"));
		bonus.DogmaNoktasi = dogma;
		bonus.KacinciBolumdeCikacak = 2;

		Ekle<OyundanCik>("OyundanCik");
		Ekle<DigerOyunlaraGit>("DigerOyunlaraGit");
		Ekle<LogoYukleyicisi>("LogoYukleyicisi");
		Ekle<LoadJSON>("LoadJSON");
		Ekle<RawImage>("Logo_Image").gameObject.AddComponent<Bookplane>();
		Ekle<IOSFacebookLoader>("FacebookLoader");
	}

	static void Bonus()
	{
		Kamera();
		var dogma = DogmaNoktasi();
		var y = Ekle<BonusYonetimi>("BonusYonetimi");
		y.gameObject.AddComponent<AudioSource>();
		y.oldurulenBocekGosterge = Ekle<Text>("Puan");
		y.LevelPaneli = new GameObject("LevelPaneli");
		y.levelYazi = Ekle<Text>("LevelYazi", y.LevelPaneli);
		y.OyunMuzik = Ses("BonusMuzik");
		y.OyunBittiMuzik = Ses("BonusBittiMuzik");
		y.KacBocekCikacak = 5;
		var bocek = Ekle<BonusDusmanOlustur>("BonusBocekOlustur");
		bocek.Nesne = Prefab<BonusDusmanKontrol>("BonusBocek", "Dusman", d => { d.can = 3; d.oluHali = Grafik("bocek_olu"); d.olumSesi = Ses("bocek_olum"); });
		bocek.DogmaNoktasi = dogma;
	}

	static void Kamera()
	{
		var kamera = new GameObject("Main Camera") { tag = "MainCamera" };
		kamera.transform.position = new Vector3(0, 0, -10);
		kamera.AddComponent<Camera>();
		kamera.AddComponent<AudioSource>();
		var ekran = kamera.AddComponent<FullEkran>();
		ekran.ArkaplanGenislik = 480;
		ekran.ArkaplanYukseklik = 800;
	}

	static GameObject DogmaNoktasi()
	{
		var dogma = Ekle<NesneKonumlandirma>("DogmaNoktasi");
		dogma.Pozisyon = NesneKonumlandirma.Pozisyonlar.Ust;
		return dogma.gameObject;
	}

	static T Ekle<T>(string ad, GameObject ust = null) where T : Component, new()
	{
		var nesne = new GameObject(ad);
		nesne.transform.parent = ust?.transform;
		return nesne.AddComponent<T>();
	}

	static GameObject Dugme(string ad, string aktif, string pasif)
	{
		var degistir = Gosterge(ad, aktif).AddComponent<SpriteDegistir>();
		degistir.Aktif = Grafik(aktif);
		degistir.Pasif = Grafik(pasif);
		return degistir.gameObject;
	}

	static GameObject Gosterge(string ad, string grafik)
	{
		var resim = Ekle<Image>(ad);
		resim.sprite = Grafik(grafik);
		return resim.gameObject;
	}

	static GameObject Prefab<T>(string ad, string etiket, Action<T> ayar) where T : MonoBehaviour, new()
	{
		var prefab = Host.Prefab(ad);
		prefab.tag = etiket;
		prefab.AddComponent<SpriteRenderer>().sprite = Grafik(ad);
		prefab.AddComponent<Animator>();
		prefab.AddComponent<Rigidbody2D>();
		prefab.AddComponent<BoxCollider2D>();
		ayar(prefab.AddComponent<T>());
		return prefab;
	}

	static Sprite Grafik(string ad) => new Sprite { name = ad };
	static AudioClip Ses(string ad) => new AudioClip { name = ad };
}
