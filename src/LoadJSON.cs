using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using LitJson;

public class LoadJSON : MonoBehaviour {
	private GameObject lg;
	// Use this for initialization
	IEnumerator Start () 
	{
		// Throws if no object named Logo_Image exists in the scene.
		lg = GameObject.Find("Logo_Image");

		// The logo stays hidden unless a loaded Book later enables it.
		lg.GetComponent<RawImage>().enabled = false;
		string url = "http://logo-server.example/logo.json" ; 
		WWW www = new WWW(url);
		yield return www;
		
		if (www.error == null)
		{
			Debug.Log("Loaded following JSON string" + www.data);
			ProcessBooks(www.data);
		}
		else
		{
			Debug.Log("ERROR: " + www.error);
		}
	}
	
	private void ProcessBooks(string jsonString)
	{
		//parse json and list Books
		JsonData jd = JsonMapper.ToObject(jsonString);
		Book book;
		// The feed only sets how many times to load; each pass uses the values already in
		// PlayerPrefs, not this response, so a first run sees the defaults.
		for (int iii = 0; iii < jd["logo"].Count; iii++)
		{
			book = new Book();
			
			book.id = PlayerPrefs.GetInt("ID");
			book.title = PlayerPrefs.GetString("Adres");
			book.image = PlayerPrefs.GetString("Logo");
			
			
			LoadBook(book);
		}
	}
	
	private void LoadBook(Book book)
	{
		// Handled by a LoadBook method on the logo object, such as the one in Bookplane.
		lg.SendMessage("LoadBook",book);
	}
}
