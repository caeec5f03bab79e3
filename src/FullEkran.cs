using UnityEngine;

public class FullEkran : MonoBehaviour {
	// Özellikle iPad'lerde bu kod Arka planı arttık cihazlara uydurabiliyor
	
	public int ArkaplanGenislik; //Pixel cinsinden istenen Arkaplan Genişliği
	public int ArkaplanYukseklik;// Pixel cinsinden istenen Arkaplan Yüksekliği
	
	void Awake (){
		// Runs in Awake so the resolution is set before any Start runs; the last argument requests
		// full screen.
		Screen.SetResolution(ArkaplanGenislik,ArkaplanYukseklik,true);
	}
}
