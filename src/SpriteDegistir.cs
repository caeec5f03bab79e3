using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A two-state button (sound, pause): Degistir puts the given sprite on the button's Image.
/// </summary>
public class SpriteDegistir : MonoBehaviour {

	public Sprite Aktif; // Açık hali
	public Sprite Pasif; // Kapalı hali

	public void Degistir(Sprite grafik){
		GetComponent<Image>().sprite = grafik;
	}
}
