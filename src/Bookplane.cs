using UnityEngine;
using UnityEngine.UI;
using System.Collections;

class Bookplane : MonoBehaviour
{
	Book book;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	/// <summary>
	/// Runs as a coroutine when SendMessage calls it; Unity starts IEnumerator message handlers as
	/// coroutines.
	/// </summary>
	IEnumerator LoadBook(Book book)
	{
		this.book = book;
		
		// instantiate a 500x617 Texture2D to load into
		Texture2D texture = new Texture2D(500,617);
		
		// make a new www request
		WWW www = new WWW(book.image);
		// wait until it is completed
		yield return www;
		
		// Use this instead of www.texture which will create it in memory for us
		// www.texture is highly discouraged! not efficient
		www.LoadImageIntoTexture(texture);
		
		// assign the loaded texture to the RawImage
		GetComponent<RawImage>().texture = texture;
		
		// The logo is shown only when the entry's id is 1; any other id keeps it hidden.
		if(book.id == 1){
			GetComponent<RawImage>().enabled = true;
		}else{
			GetComponent<RawImage>().enabled = false;
		}
		
	}
	public void Tiklandi(){
		System.Uri adres;
		// Only absolute http or https addresses are opened; a missing book or any other scheme
		// does nothing.
		if(book != null && System.Uri.TryCreate(book.title, System.UriKind.Absolute, out adres) &&
		   (adres.Scheme == System.Uri.UriSchemeHttp || adres.Scheme == System.Uri.UriSchemeHttps)){
			Application.OpenURL(book.title);
		}
	}
}
