/*
 * Checks the game's outward-facing jobs by sending it text commands and reading its captured
 * console lines, saved PlayerPrefs and scene objects. Each test starts from the base class's fresh
 * first launch. Satirlar narrows the captured output to one prefix, so opened addresses, dialogs
 * and errors can be compared exactly and in order.
 */
using System;
using System.IO;
using System.Linq;
using FB;
using Facebook;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The jobs that reach outside the game: the logo feed, exit, store pages, screen, Facebook.</summary>
public class DisTestleri : OyunTesti
{
	/// <summary>
	/// Expected store page address: the rate dialog's line must end with it, and the opened address
	/// must equal it after "OpenURL: ".
	/// </summary>
	const string MagazaAdresi = "https://play.google.com/store/apps/details?id=com.example.bocekavi";

	static RawImage Logo => Bul("Logo_Image").GetComponent<RawImage>();
	/// <summary>
	/// TrimEnd drops any carriage return left by the newline split, so exact string comparisons
	/// hold.
	/// </summary>
	string[] Satirlar(string baslangic) => Cikti.ToString().Split('\n').Select(s => s.TrimEnd()).Where(s => s.StartsWith(baslangic)).ToArray();

	[Fact]
	public void LogoSunucudanYuklenirDokununcaAdresiAcilir()
	{
		using (new LogoSunucu(LogoPortu))
		{
			// One frame in, the feed hasn't been applied yet, so the logo is still hidden; 0.1 s
			// later its ID, address and image must be saved and shown.
			Bekle(1 / 60f);
			Assert.False(Logo.enabled);
			Bekle(0.1f);
			Assert.Equal((1, "https://logo-server.example/oyunlar", "http://logo-server.example/logo.png"),
				(PlayerPrefs.GetInt("ID"), PlayerPrefs.GetString("Adres"), PlayerPrefs.GetString("Logo")));
			Assert.True(Logo.enabled);
			// The shown texture's raw data must equal the bytes of logo.png beside the test
			// binaries.
			Assert.Equal(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "logo.png")), ((Texture2D)Logo.texture).GetRawTextureData());
			Komut("press Bookplane.Tiklandi");
			Assert.Equal(new[] { "OpenURL: https://logo-server.example/oyunlar" }, Satirlar("OpenURL"));

			// A second book with a non-HTTP title must hide the logo and make a tap open nothing,
			// leaving only the first OpenURL line.
			Bul("Logo_Image").SendMessage("LoadBook", new Book { id = 2, title = "ftp://logo-server.example/", image = "http://logo-server.example/logo.png" });
			Bekle(0.1f);
			Komut("press Bookplane.Tiklandi");
			Assert.False(Logo.enabled);
			Assert.Single(Satirlar("OpenURL"));

			// First launch, with LoadJSON's request done before LogoYukleyicisi's
			PlayerPrefs.DeleteAll();
			Sahneler.Baslat();
			// Disabling the loader right after the restart leaves the other request as the only
			// one able to show the logo.
			Bul("LogoYukleyicisi").GetComponent<LogoYukleyicisi>().enabled = false;
			Bekle(0.1f);
			Assert.True(Logo.enabled);
		}
	}

	[Fact]
	public void LogoSunucusuYokkenHataYazilirLogoGizliKalir()
	{
		Bekle(0.1f);
		// With no server started, the proxied requests fail: exactly two error lines, a hidden
		// logo and nothing saved.
		Assert.Equal(2, Satirlar("ERROR: ").Length);
		Assert.False(Logo.enabled);
		Assert.False(PlayerPrefs.HasKey("ID"));
	}

	[Fact]
	public void CikisSorulurHayirDevamEderEvetPuanlamaIster()
	{
		Bekle(0.1f);
		// Asking to exit pauses time and shows an ad and the confirm dialog; NO or CLOSED must
		// restore time scale 1.
		Komut("press OyundanCik.Cikis");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(new[] { "AdMob: full-screen ad would show" }, Satirlar("AdMob"));
		Assert.Equal(new[] { "Dialog: Are You Sure - Do you want to exit?" }, Satirlar("Dialog"));
		Komut("answer NO");
		Assert.Equal(1, Time.timeScale);
		Komut("press OyundanCik.Cikis");
		Komut("answer CLOSED");
		Assert.Equal(1, Time.timeScale);
		Komut("press OyundanCik.Cikis");
		// YES only opens the rate dialog; the game quits after that dialog's answer, and only
		// RATED opens the store page.
		Komut("answer YES");
		Assert.EndsWith(MagazaAdresi, Satirlar("Dialog: Rate Us").Single());
		Assert.False(Host.Quitted);
		Komut("answer RATED");
		Assert.Equal(new[] { "OpenURL: " + MagazaAdresi }, Satirlar("OpenURL"));
		Assert.True(Host.Quitted);

		foreach (var cevap in new[] { "REMIND", "DECLINED", "CLOSED" })
		{
			Sahneler.Baslat();
			Komut("press OyundanCik.Cikis");
			Komut("answer YES");
			Komut("answer " + cevap);
			Assert.True(Host.Quitted);
		}
		Assert.Single(Satirlar("OpenURL"));
	}

	[Fact]
	public void DigerOyunlarVeMagazaSayfasiAcilir()
	{
		// With OzelAdres cleared, the expected order is the component's Adres, then the store
		// page, then Adres again from the exit panel's button.
		DigerOyunlaraGit.OzelAdres = null;
		Komut("press DigerOyunlaraGit.OzelAdreseGit");
		Komut("press DigerOyunlaraGit.OzelAdreseGit");
		Komut("press OyundanCik.OyunlaraGit");
		var gelistirici = "OpenURL: " + Bul("DigerOyunlaraGit").GetComponent<DigerOyunlaraGit>().Adres;
		Assert.Equal(new[] { gelistirici, "OpenURL: " + MagazaAdresi, gelistirici }, Satirlar("OpenURL"));
	}

	[Fact]
	public void EkranAyarlanirNesnelerKenaraYerlesir()
	{
		// The requested 100x100 becomes 480x800, aspect 480/800 = 0.6; the placements imply edges
		// at x ±3 and y -5: right 3 + xOffset -0.5 = 2.5, left -3 - 0.5 = -3.5, bottom -5 +
		// yOffset 1 = -4.
		Screen.SetResolution(100, 100, true);
		Sahneler.Baslat();
		Assert.Equal((480, 800), (Screen.width, Screen.height));
		Assert.Equal(0.6f, Camera.main.aspect, 3);
		var yerler = new[] { NesneKonumlandirma.Pozisyonlar.Sag, NesneKonumlandirma.Pozisyonlar.Sol, NesneKonumlandirma.Pozisyonlar.Alt }
			.Select(p => { var n = new GameObject(p.ToString()).AddComponent<NesneKonumlandirma>(); n.Pozisyon = p; n.xOffset = -0.5f; n.yOffset = 1; return n; })
			.ToArray();
		Bekle(0.1f);
		Assert.Equal("(0, 5, 0)", Bul("DogmaNoktasi").transform.position.ToString());
		Assert.Equal(new[] { "(2.5, 1, 0)", "(-3.5, 1, 0)", "(-0.5, -4, 0)" }, yerler.Select(n => n.transform.position.ToString()));
	}

	[Fact]
	public void FacebookYukleyicisiIOSBileseniniVerir()
	{
		Bekle(0.1f);
		var fb = Assert.IsType<IOSFacebook>(CompiledFacebookLoader.Loaded);
		Assert.Contains(fb.gameObject, Host.Objects);
		// A second loader must leave the first loaded instance in place.
		new GameObject("IkinciYukleyici").AddComponent<IOSFacebookLoader>();
		Bekle(0.1f);
		Assert.Same(fb, CompiledFacebookLoader.Loaded);
	}
}
