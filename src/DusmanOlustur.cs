using UnityEngine;

public class DusmanOlustur : MonoBehaviour {

	public GameObject  Nesne; // böcek nesnesi
	private Camera Kamera; // Ekranı referans almak için
	public GameObject DogmaNoktasi; // Bu nesneyi yaratmak için
	private Vector3 Pozisyon; // Ekranda oluşacak nesnenin konumu
	private GameObject hersey; // Nesneler buna çocuk olsun diye
	public bool birKezCalistir; // Birkez Çalıştırmak için
	private bool calisti;
	public float MinUmuretimZamani = 0.75f; // dahada minimuma gelemem sonra lag sebebi oluyor
	public float MaxUmuretimZamani = 2f; // Böceğin max dogma zamanı
	public int KacinciBolumdeCikacak = 1; // kaçıncı bölümde çıkacağı => Örnek 3 => Var olan bölümden sonar 3. bölümde çıkacak
	public int KacinciBolumdenSonraCikmayacak = 1; // kaçıncı bölümde sonra ÇIKMAYACAĞI
	private int zpoz = -3; // z pozisyonu => 2 hiç oluşturma sebebim vardı oyunun puanlamasına tesir etmesin diye ama -2 ve -3 yaparsak zorluk olsun diye.
	
	void Start (){
		Kamera = Camera.main;
		hersey = GameObject.Find("Hersey");
		Invoke("Uret",MinUmuretimZamani);
	}
	
	void Uret (){
		// The next spawn is scheduled before the level checks, so the timer keeps running even in
		// levels where this bug is not allowed; it starts spawning as soon as the level enters the
		// range.
		Invoke ("Uret",Random.Range(MinUmuretimZamani,MaxUmuretimZamani));

		// The bug appears only while KacinciBolumdeCikacak <= bolumno <
		// KacinciBolumdenSonraCikmayacak; with both at the default 1 that range is empty and
		// nothing spawns.
		if(OyunYonetimi.Ornek.bolumno < KacinciBolumdeCikacak)
			return;

		if(OyunYonetimi.Ornek.bolumno >= KacinciBolumdenSonraCikmayacak)
			return;
		
		// With birKezCalistir set, at most one bug is created over the life of this component, but
		// the Invoke loop keeps going.
		if(birKezCalistir){
			if(calisti)
				return;
			
			// Half the visible width minus one unit, so the spawn x stays one unit inside each
			// side edge. Example: aspect 0.5, size 5 gives x in [-1.5, 1.5].
			float yatay = Kamera.aspect*Kamera.orthographicSize-1;
			
			Pozisyon = new Vector3(Random.Range(-yatay,yatay),DogmaNoktasi.transform.position.y+ 0.5f,zpoz);
			
			GameObject bck = Instantiate(Nesne, Pozisyon, Quaternion.identity) as GameObject;
			
			bck.transform.parent = hersey.transform;
			
			calisti = true;
			
		}else{
			
			float yatay = Kamera.aspect*Kamera.orthographicSize-1;
			
			Pozisyon = new Vector3(Random.Range(-yatay,yatay),DogmaNoktasi.transform.position.y+ 0.5f,zpoz);
			
			GameObject bck = Instantiate(Nesne, Pozisyon, Quaternion.identity) as GameObject;
			
			bck.transform.parent = hersey.transform;
		}
	}

	/// <summary>
	/// Spawns a single bug with the same level checks, without scheduling another call.
	/// </summary>
	void TekUret (){
		print ("Tek");
		
		if(OyunYonetimi.Ornek.bolumno < KacinciBolumdeCikacak)
			return;
		
		if(OyunYonetimi.Ornek.bolumno >= KacinciBolumdenSonraCikmayacak)
			return;

		print ("Çalıştı");
		float yatay = Kamera.aspect*Kamera.orthographicSize-1;
		
		Pozisyon = new Vector3(Random.Range(-yatay,yatay),DogmaNoktasi.transform.position.y+ 0.5f,zpoz);
		
		GameObject bck = Instantiate(Nesne, Pozisyon, Quaternion.identity) as GameObject;
		
		bck.transform.parent = hersey.transform;
	}
}
