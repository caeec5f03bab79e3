using UnityEngine;

public class OyundanCik : MonoBehaviour {
	public static OyundanCik Ornek { get; set; }
	// Bunu diğer sınıflardan erişmek için static başlatma..
	void Awake(){
		Ornek = this;
	}
   // Admobu diğer bölümlerde bu şekilde ayarlamıştık..
	public void Cikis(){
		
		// The game stays paused until the player answers No.
		Time.timeScale = 0; // Oyunu durdurur..
		Admob.Instance.TamEkranReklamGoster();
		exit (); // Bu komutu kullanır..
	}

	//Klasik digerOyunaGit Fonksiyonu
	public void OyunlaraGit(){ 
		DigerOyunlaraGit.Ornek.GenelAdreseGit();
	} 

	void exit()
	{
		AndroidDialog dialog = AndroidDialog.Create ("Are You Sure", "Do you want to exit?");
		// A dialog closed without a choice counts as NO.
		dialog.ActionComplete += OnDialogClose;
	}
	
	public void OnDialogClose(AndroidDialogResult result)
	{
		switch(result) {
		case AndroidDialogResult.YES:
			AndroidRateUsPopUp popUp = AndroidRateUsPopUp.Create("Rate Us", "If you enjoy, please take a moment to rate it. Thanks.", DigerOyunlaraGit.OzelAdres);
			popUp.ActionComplete += OnRatePopUpClose;
			
			break;
		case AndroidDialogResult.NO:
		case AndroidDialogResult.CLOSED:
			Time.timeScale=1;
			break;
		}
		
	}
	
	public void OnRatePopUpClose(AndroidDialogResult result)
	{
		
		switch(result) {
		case AndroidDialogResult.RATED:
			// Every rate-prompt choice ends by quitting the app.
			AndroidNativeUtility.OpenAppRatingPage (DigerOyunlaraGit.OzelAdres);
			Application.Quit();
			break;
		case AndroidDialogResult.REMIND:
			Application.Quit();
			break;
		case AndroidDialogResult.DECLINED:
		case AndroidDialogResult.CLOSED:
			Application.Quit();
			break;
		}
		
	}

}
