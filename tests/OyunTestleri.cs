/*
 * Plays the main scene as a player would, tapping live bugs, friends and bonuses and pressing the
 * manager's handlers. It then checks score, lives, levels, power-ups, sound and pause through the
 * manager's fields, icon sprite names, saved PlayerPrefs and the two audio sources. Each test
 * starts from the base class's fresh first launch, where sound is off, so several tests press
 * SesAcKapa first to hear effects. Canlilar and the base class's waiting helpers pick only
 * parented, not-dead objects, and DostlaraDokunarakBitir spends lives on friends to reach game
 * over.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OyunTestleri : OyunTesti
{
	/// <summary>
	/// Music plays from the camera's AudioSource, while one-shot effects come from the manager's
	/// own AudioSource and are read through lastOneShot.
	/// </summary>
	static AudioSource Muzik => Camera.main.GetComponent<AudioSource>();
	static AudioSource AraSes => Yonetici.GetComponent<AudioSource>();
	static string Grafik(GameObject nesne) => nesne.GetComponent<Image>().sprite.name;
	/// <summary>
	/// An object counts as live when it has a parent, as spawned ones sit under Hersey, and its
	/// DusmanKontrol, or failing that its DostKontrol, isn't dead; an object with neither component
	/// counts as live.
	/// </summary>
	static GameObject[] Canlilar(string etiket) => Host.Objects.Where(o => o.tag == etiket && o.transform.parent != null
		&& !(o.GetComponent<DusmanKontrol>()?.oldu ?? o.GetComponent<DostKontrol>()?.oldu ?? false)).ToArray();

	/// <summary>
	/// Each friend tap costs a life, so the loop ends once lives reach zero and the game-over panel
	/// shows.
	/// </summary>
	static void DostlaraDokunarakBitir()
	{
		while (!Yonetici.OyunBittiPaneli.activeSelf) Dokun(Bekleyen("Dost", o => !o.GetComponent<DostKontrol>().oldu));
	}

	[Fact]
	public void DokunulanBocekOlurVePuanBirOlur()
	{
		var bocek = Bekleyen("Dusman", SadeBocek);
		Dokun(bocek);
		Assert.True(bocek.GetComponent<DusmanKontrol>().oldu);
		Assert.Equal(1, Yonetici.puan);
		Assert.Equal("1", Yonetici.oldurulenBocekGosterge.text);
		Assert.Equal("bocek_olu", bocek.GetComponent<SpriteRenderer>().sprite.name);
		// A dead bug stops falling and moves to z -1.
		Assert.Equal(0f, bocek.GetComponent<Rigidbody2D>().velocity.y);
		Assert.Equal(-1f, bocek.transform.position.z);
	}

	[Fact]
	public void IlkAcilistaYeniOyunBaslar()
	{
		Bekle(0.1f);
		// First launch: level 1, score 0, three lives, and the life, bomb and slowdown holders all
		// saved as 3.
		Assert.Equal((1, 0, 3), (Yonetici.bolumno, Yonetici.puan, Yonetici.can));
		Assert.Equal("kalp3", Grafik(Yonetici.hakGosterge));
		Assert.Equal(new[] { 3, 3, 3 }, new[] { "can_tutucu", "bomba_tutucu", "yavasla_tutucu" }.Select(k => PlayerPrefs.GetInt(k)));
		Assert.False(Yonetici.OyunBittiPaneli.activeSelf || Yonetici.LevelPaneli.activeSelf || Yonetici.Menuler.activeSelf);
		Assert.Contains("StartApp: full-screen ad would show", Cikti.ToString());
		Assert.False(Muzik.isPlaying);
	}

	[Fact]
	public void BocekDogmaNoktasindaEkranIcindeVeBolumAraligindaDoger()
	{
		Bekle(4);
		Assert.Equal(5f, Bul("DogmaNoktasi").transform.position.y);
		var bocekler = Canlilar("Dusman");
		Assert.NotEmpty(bocekler);
		Bekle(0.1f);
		Assert.All(bocekler, b =>
		{
			Assert.Same(Bul("Hersey").transform, b.transform.parent);
			Assert.InRange(b.transform.position.x, -2f, 2f);
			// Bugs fall at 1.1 per second, so after at most about 4.1 s of falling from at most
			// 5.5, a bug is no lower than 5.5 - 1.1*4.1 = 0.99.
			Assert.InRange(b.transform.position.y, 5.5f - 1.1f * 4.1f, 5.5f);
			Assert.Equal(-1.1f, b.GetComponent<Rigidbody2D>().velocity.y, 3);
		});
		Assert.DoesNotContain(bocekler, b => b.name.StartsWith("IriBocek"));
	}

	[Fact]
	public void OlenBocekSesCikarirVeHerBesOlumdeTemizlenir()
	{
		Komut("press OyunYonetimi.SesAcKapa");
		// Four bodies stay in the scene; the fifth death clears them, and the score still counts
		// all five.
		var olenler = Enumerable.Range(0, 4).Select(_ => { var b = Bekleyen("Dusman", SadeBocek); Dokun(b); return b; }).ToList();
		Assert.Equal("bocek_olum", AraSes.lastOneShot.name);
		Assert.All(olenler, b => Assert.Contains(b, Host.Objects));
		Dokun(Bekleyen("Dusman", SadeBocek));
		Assert.All(olenler, b => Assert.DoesNotContain(b, Host.Objects));
		Assert.Equal(5, Yonetici.puan);
	}

	[Fact]
	public void DostaDokunmakCanGotururSifirdaOyunBiter()
	{
		Komut("press OyunYonetimi.SesAcKapa");
		Dokun(Bekleyen("Dost"));
		// One friend tap drops lives to 2 and saves that count.
		Assert.Equal(2, Yonetici.can);
		Assert.Equal(2, PlayerPrefs.GetInt("can_tutucu"));
		Assert.Equal("kalp2", Grafik(Yonetici.hakGosterge));
		Dokun(Bekleyen("Dusman", SadeBocek));
		DostlaraDokunarakBitir();
		Assert.Equal("kalp0", Grafik(Yonetici.hakGosterge));
		// The game ends with score 1, best score 1, music stopped, the game-over sound and time
		// scale 0.
		Assert.Equal("Score : 1", Yonetici.skorYazi.text);
		Assert.Equal("Best Score : 1", Yonetici.bestSkorYazi.text);
		Assert.False(Muzik.isPlaying);
		Assert.Equal("OyunBittiMuzik", AraSes.lastOneShot.name);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void YenidenOynaYeniOyunBaslatirEnIyiSkorYalnizcaGecilinceDegisir()
	{
		Dokun(Bekleyen("Dusman", SadeBocek));
		Dokun(Bekleyen("Dusman", SadeBocek));
		DostlaraDokunarakBitir();
		Assert.Equal("Best Score : 2", Yonetici.bestSkorYazi.text);
		Komut("press OyunYonetimi.YenidenOyna");
		Assert.Equal((1, 0, 3, 1f), (Yonetici.bolumno, Yonetici.puan, Yonetici.can, Time.timeScale));
		Assert.False(Yonetici.OyunBittiPaneli.activeSelf);
		Dokun(Bekleyen("Dusman", SadeBocek));
		DostlaraDokunarakBitir();
		Assert.Equal("Score : 1", Yonetici.skorYazi.text);
		// A later game scoring 1 must leave the best score of 2 untouched.
		Assert.Equal("Best Score : 2", Yonetici.bestSkorYazi.text);
	}

	[Fact]
	public void OnOlumdeBolumAtlanirKoruyucuDokunuslariAlir()
	{
		// Nine kills keep level 1; the tenth shows the level panel, pauses time and shows an ad.
		for (int i = 0; i < 9; i++) Dokun(Bekleyen("Dusman", SadeBocek));
		Assert.False(Yonetici.LevelPaneli.activeSelf);
		Dokun(Bekleyen("Dusman", SadeBocek));
		Assert.True(Yonetici.LevelPaneli.activeSelf);
		Assert.Equal("Next Level : 2", Yonetici.levelYazi.text);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("AdMob: full-screen ad would show", Cikti.ToString());
		// A tap on a bug while the panel is up must not score.
		Dokun(Canlilar("Dusman").First().transform.position);
		Assert.Equal(10, Yonetici.puan);
		Komut("press OyunYonetimi.Devam");
		Assert.False(Yonetici.LevelPaneli.activeSelf || Yonetici.Koruyucu2.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.Empty(Yonetici.OldurulenBocekListesi);
		var yeni = Bekleyen("Dusman", o => SadeBocek(o) && o.transform.position.y > 5);
		Bekle(0.1f);
		// Level 2 bugs fall at 1.2, which is 0.1 faster than level 1's 1.1.
		Assert.Equal(-1.2f, yeni.GetComponent<Rigidbody2D>().velocity.y, 3);
	}

	[Fact]
	public void IsaretliBocekOlunceBolumAtlanirIriBocekUcDokunustaOlur()
	{
		// A marked bug skips to level 2 at once; on that level a big bug is pushed right by a tap,
		// returns within about 0.25 s, and dies only on the third tap.
		Dokun(Bekleyen("Dusman", o => o.GetComponent<DusmanKontrol>().olunceBolumAtlanacakMi));
		Assert.True(Yonetici.LevelPaneli.activeSelf);
		Assert.Equal("Next Level : 2", Yonetici.levelYazi.text);
		Komut("press OyunYonetimi.Devam");
		var iri = Bekleyen("Dusman", o => o.name.StartsWith("IriBocek"));
		var x = iri.transform.position.x;
		Dokun(iri);
		Bekle(0.15f);
		Assert.True(iri.transform.position.x > x);
		Bekle(0.1f);
		Assert.Equal(x, iri.transform.position.x, 3);
		Assert.False(iri.GetComponent<DusmanKontrol>().oldu);
		Dokun(iri);
		Dokun(iri);
		Assert.True(iri.GetComponent<DusmanKontrol>().oldu);
	}

	[Fact]
	public void BonusIkinciBolumdenSonraCikarDokununcaVeBombaylaDegeriEklenir()
	{
		// No bonus appears during six seconds of level 1; after level 2 starts, a tapped bonus
		// adds 10.
		Bekle(6);
		Assert.DoesNotContain(Host.Objects, o => o.tag == "Bonus");
		BolumuBitir();
		Komut("press OyunYonetimi.Devam");
		var puan = Yonetici.puan;
		Dokun(Bekleyen("Bonus"));
		Assert.Equal(puan + 10, Yonetici.puan);
		Bekleyen("Bonus");
		var altinlar = Host.Objects.Where(o => o.tag == "Bonus").ToArray();
		var bocekler = Canlilar("Dusman");
		puan = Yonetici.puan;
		Komut("press OyunYonetimi.HerseyiYokEt");
		Assert.DoesNotContain(Host.Objects, altinlar.Contains);
		// The bomb removes bonuses and adds 1 per live bug plus 10 per bonus, e.g. 3 bugs and 2
		// bonuses add 23.
		Assert.Equal(puan + bocekler.Length + 10 * altinlar.Length, Yonetici.puan);
	}

	[Fact]
	public void BonusBolumuGidisDonus()
	{
		// Bomb and slowdown are each used once and one life is lost before two levels are
		// finished, so the saved score and level 3 are written before the bonus scene loads.
		Komut("press OyunYonetimi.SesAcKapa");
		Komut("press OyunYonetimi.HerseyiYokEt");
		Komut("press OyunYonetimi.HerseyiYavaslat");
		Dokun(Bekleyen("Dost"));
		BolumuBitir();
		Assert.Equal("Next Level : 2", Yonetici.levelYazi.text);
		Komut("press OyunYonetimi.Devam");
		BolumuBitir();
		var puan = Yonetici.puan;
		Assert.Equal((puan, 3), (PlayerPrefs.GetInt("score_tutucu"), PlayerPrefs.GetInt("bolumno_tutucu")));
		Komut("press OyunYonetimi.Devam");

		Assert.Equal("Bonus", Application.loadedLevelName);
		var bonus = BonusYonetimi.Ornek;
		Assert.Equal("Next Level : 3", bonus.levelYazi.text);
		Bekle(0.1f);
		Assert.True(Muzik.isPlaying);
		// A bonus bug survives two taps and dies on the third, adding 1 to the carried-over score.
		var bocek = Bekleyen("Dusman", o => !o.GetComponent<BonusDusmanKontrol>().oldu);
		Dokun(bocek);
		Dokun(bocek);
		Assert.False(bocek.GetComponent<BonusDusmanKontrol>().oldu);
		Dokun(bocek);
		Assert.Equal((puan + 1).ToString(), bonus.oldurulenBocekGosterge.text);
		// The bonus level ends by itself, showing its panel with 5 spawned bugs counted and time
		// paused.
		for (int i = 0; i < 600 && !bonus.LevelPaneli.activeSelf; i++) Bekle(0.1f);
		Assert.True(bonus.LevelPaneli.activeSelf);
		Assert.Equal(5, bonus.cikanboceksay);
		Assert.Equal(0, Time.timeScale);

		// Returning keeps level 3, the bonus point and 2 lives, and the icons and holders show two
		// bombs and two slowdowns left.
		Komut("press BonusYonetimi.Devam");
		Assert.Equal("Oyun", Application.loadedLevelName);
		Assert.Equal((3, puan + 1, 2), (Yonetici.bolumno, Yonetici.puan, Yonetici.can));
		Bekle(0.1f);
		Assert.Equal(new[] { "kalp2", "bomba", "yavaslama" }, new[] { Yonetici.hakGosterge, Yonetici.bombaGosterge, Yonetici.yavaslamaGosterge }.Select(Grafik));
		Assert.Equal((2, 2), (PlayerPrefs.GetInt("bomba_tutucu"), PlayerPrefs.GetInt("yavasla_tutucu")));
	}

	[Fact]
	public void BombaHerCanliyiAlirUcKezKullanilir()
	{
		Komut("press OyunYonetimi.SesAcKapa");
		Bekle(4);
		var bocekler = Canlilar("Dusman");
		var dostlar = Canlilar("Dost");
		Assert.NotEmpty(dostlar);
		Komut("press OyunYonetimi.HerseyiYokEt");
		// The bomb kills every live bug, scoring one each, and removes every friend.
		Assert.All(bocekler, b => Assert.True(b.GetComponent<DusmanKontrol>().oldu));
		Assert.Equal(bocekler.Length, Yonetici.puan);
		Assert.DoesNotContain(Host.Objects, o => dostlar.Contains(o));
		Assert.Equal("BombaSes", AraSes.lastOneShot.name);
		Assert.Equal("bomba", Grafik(Yonetici.bombaGosterge));
		Komut("press OyunYonetimi.HerseyiYokEt");
		Komut("press OyunYonetimi.HerseyiYokEt");
		// After three uses the icon turns empty, the holder reaches 0, and a fourth press kills
		// nothing.
		Assert.Equal("bomba_yok", Grafik(Yonetici.bombaGosterge));
		Assert.Equal(0, PlayerPrefs.GetInt("bomba_tutucu"));
		var canli = Bekleyen("Dusman", SadeBocek);
		Komut("press OyunYonetimi.HerseyiYokEt");
		Assert.False(canli.GetComponent<DusmanKontrol>().oldu);
	}

	[Fact]
	public void YavaslatmaOnSaniyeSurerUcKezKullanilir()
	{
		Bekle(3);
		Komut("press OyunYonetimi.HerseyiYavaslat");
		Bekle(3);
		var dusenler = Canlilar("Dusman").Concat(Canlilar("Dost")).ToArray();
		Bekle(0.1f);
		// During slowdown every falling object moves at 0.3, and some are above y 5, so objects
		// spawned after the press are slowed too.
		Assert.All(dusenler, o => Assert.Equal(-0.3f, o.GetComponent<Rigidbody2D>().velocity.y, 3));
		Assert.Contains(dusenler, o => o.transform.position.y > 5);
		Bekle(7.5f);
		// About 10.6 s after the press, the falling speed is back to 1.
		Assert.All(dusenler, o => Assert.Equal(-1f, o.GetComponent<Rigidbody2D>().velocity.y, 3));
		Komut("press OyunYonetimi.HerseyiYavaslat");
		Assert.Equal("yavaslama", Grafik(Yonetici.yavaslamaGosterge));
		Bekle(10.5f);
		Komut("press OyunYonetimi.HerseyiYavaslat");
		// The third press empties both the icon and the holder.
		Assert.Equal("yavaslama_yok", Grafik(Yonetici.yavaslamaGosterge));
		Assert.Equal(0, PlayerPrefs.GetInt("yavasla_tutucu"));
	}

	[Fact]
	public void DurdurmaZamaniMuzigiVeDokunuslariDurdurur()
	{
		Komut("press OyunYonetimi.SesAcKapa");
		var bocek = Bekleyen("Dusman", SadeBocek);
		Komut("press OyunYonetimi.OyunuDurdurBaslat");
		// Pausing sets time scale 0, stops the music and swaps the button to devam; taps and the
		// bomb do nothing, and the bug doesn't move.
		Assert.Equal(0, Time.timeScale);
		Assert.False(Muzik.isPlaying);
		Assert.Equal("devam", Grafik(Yonetici.pauseDugme));
		var y = bocek.transform.position.y;
		Dokun(bocek);
		Komut("press OyunYonetimi.HerseyiYokEt");
		Bekle(1);
		Assert.False(bocek.GetComponent<DusmanKontrol>().oldu);
		Assert.Equal(y, bocek.transform.position.y);
		Assert.Equal(3, PlayerPrefs.GetInt("bomba_tutucu"));
		Komut("press OyunYonetimi.OyunuDurdurBaslat");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Muzik.isPlaying);
		Assert.Equal("durdur", Grafik(Yonetici.pauseDugme));
	}

	[Fact]
	public void SesAyariSahneYuklenseDeKalir()
	{
		Bekle(0.1f);
		Assert.Equal("ses_kapali", Grafik(Yonetici.sesDugme));
		Komut("press OyunYonetimi.SesAcKapa");
		// The sound choice is saved in ses_tutucu, so after YenidenOyna reloads the scene the
		// music still plays and the icon stays on.
		Assert.Equal(1, PlayerPrefs.GetInt("ses_tutucu"));
		Assert.True(Muzik.isPlaying);
		Komut("press OyunYonetimi.YenidenOyna");
		Bekle(0.1f);
		Assert.True(Muzik.isPlaying);
		Assert.Equal("ses_acik", Grafik(Yonetici.sesDugme));
		Komut("press OyunYonetimi.SesAcKapa");
		Assert.False(Muzik.isPlaying);
		Assert.Equal("ses_kapali", Grafik(Yonetici.sesDugme));
	}

	[Fact]
	public void MenuAcilipKapanir()
	{
		Komut("press OyunYonetimi.MenuAcKapa");
		Assert.True(Yonetici.Menuler.activeSelf);
		Komut("press OyunYonetimi.MenuAcKapa");
		Assert.False(Yonetici.Menuler.activeSelf);
	}
}
