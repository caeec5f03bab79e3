using UnityEngine;

public class NesneKonumlandirma : MonoBehaviour {
	// Nesneyi ekranın kenarlarına göre konumlandırmak için bu bileşen kullanılıyor

	public enum Pozisyonlar{
		Sol, // Left
		Sag, // Right
		Ust, // Top
		Alt  // Bottom
	}

	public Pozisyonlar Pozisyon; // Nesnenin Alacağı Pozisyon

	public float yOffset; // Y kendi ekseninde hareket edebilen reel Sayı -- Increment or Decrement on Y Axis

	public float xOffset; // X kendi ekseninde hareket edebilen reel Sayı -- Increment or Decrement on X Axis

	void Start (){
		Vector3 Konum = transform.position;
		Camera Kamera = Camera.main;
			// x runs from -aspect*size to +aspect*size and y from -size to +size for an
			// orthographic camera. Example: size 5, aspect 0.5 puts Sag at x = 2.5 + xOffset.
			switch (Pozisyon){
			case Pozisyonlar.Sag:
				Konum.x = Kamera.aspect*Kamera.orthographicSize+xOffset;
				Konum.y = yOffset;
				break;
					
			case Pozisyonlar.Ust:
				Konum.y = Kamera.orthographicSize + yOffset;
				Konum.x = xOffset;
				break;
					
			case Pozisyonlar.Sol:
				Konum.x = -Kamera.aspect*Kamera.orthographicSize+xOffset;
				Konum.y = yOffset;
				break;
					
			case Pozisyonlar.Alt:
				Konum.y = -Kamera.orthographicSize+yOffset;
				Konum.x = xOffset;
				break;
				
			}
		transform.position = Konum;
	}
}
