/*
 * Downloads a JSON document when the component starts and, if the request has no error, stores
 * each "logo" entry's id, image and title in PlayerPrefs; on an error it only logs the message.
 */
using UnityEngine;
using System.Collections;
using LitJson;

public class LogoYukleyicisi : MonoBehaviour {
	
	IEnumerator Start () 
	{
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
		for (int iii = 0; iii < jd["logo"].Count; iii++)
		{
			book = new Book();
			
			book.id = System.Convert.ToInt16(jd["logo"][iii]["id"].ToString());
			book.title = jd["logo"][iii]["title"].ToString();
			book.image = jd["logo"][iii]["image"].ToString();
			

			// Every pass writes the same three keys, so only the last entry in the array stays
			// saved.
			PlayerPrefs.SetInt("ID",book.id);
			PlayerPrefs.SetString("Logo",book.image);
			PlayerPrefs.SetString("Adres",book.title);
		}
	}
}
