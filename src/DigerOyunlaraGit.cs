using UnityEngine;


/// <summary>
/// Opens the developer page or this game's store page, falling back to the developer page.
/// </summary>
public class DigerOyunlaraGit : MonoBehaviour {

    private static DigerOyunlaraGit _instance;

    public static string GenelAdres;
    public string Adres = "https://play.google.com/store/apps/developer?id=Example+Developer";

    [HideInInspector]
    public static string OzelAdres;

    /// <summary>
    /// Creating a MonoBehaviour with new leaves it detached from any GameObject, so Awake never
    /// runs on this instance.
    /// </summary>
    public static DigerOyunlaraGit Ornek   // DigerOylunlara git fonksiyonunu sanki static bir dimş gibi çağırabilmek için örnek 
    {
        get
        {
            return _instance ?? (_instance = new DigerOyunlaraGit());   
        }
    }

    void Awake()
    {
        // Copied to a static field so the URL stays available from any instance.
        GenelAdres = Adres;  //Googleplayde bulunan reklamı yapılmak isten diğer ödyunların adresini alıyorum

        LoadAppInfo();      //Load fonksiyonunu çağırıyorum
    }

    void LoadAppInfo()
    {
        AndroidAppInfoLoader.ActionPacakgeInfoLoaded += OnPackageInfoLoaded;    //Bilgileri alıyorum
        SA_Singleton<AndroidAppInfoLoader>.instance.LoadPackageInfo();  //OnPackageInfoLoaded fonksiyonunu çağırıyorum
    }

    void OnPackageInfoLoaded(PackageAppInfo packageInfo)
    {
        AndroidAppInfoLoader.ActionPacakgeInfoLoaded -= OnPackageInfoLoaded;   // Bilgi geldi, olaydan çıkıyorum
        // Set only after the package info arrives; until then OzelAdreseGit uses GenelAdres.
        OzelAdres = "https://play.google.com/store/apps/details?id=" + packageInfo.packageName; //Oluşturuduğum kendi oyun adresimi OzelAdres statoc değişkenine atıyorum
    }

    public void GenelAdreseGit()   //Fonkisyonu çağırıyoruvm dieğr scriptlerden statik kullanarak
    {
        Application.OpenURL(GenelAdres);
    }

    public void OzelAdreseGit()
    {
        Application.OpenURL(string.IsNullOrEmpty(OzelAdres) ? GenelAdres : OzelAdres);
    }

}
