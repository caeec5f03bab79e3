using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using LitJson;

public class LoadJSON : MonoBehaviour {
	private GameObject logo;
	// Use this for initialization
	IEnumerator Start () 
	{
		// Throws if no object named Logo_Image exists in the scene.
		logo = GameObject.Find("Logo_Image");

		// The logo stays hidden unless a loaded Book later enables it.
		logo.GetComponent<RawImage>().enabled = false;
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
		// Each entry of this response is loaded in turn, read as LogoYukleyicisi reads it.
		for (int iii = 0; iii < jd["logo"].Count; iii++)
		{
			book = new Book();
			
			book.id = System.Convert.ToInt16(jd["logo"][iii]["id"].ToString());
			book.title = jd["logo"][iii]["title"].ToString();
			book.image = jd["logo"][iii]["image"].ToString();
			
			
			LoadBook(book);
		}
	}
	
	private void LoadBook(Book book)
	{
		// Handled by a LoadBook method on the logo object, such as the one in Bookplane.
		logo.SendMessage("LoadBook",book);
	}
}
