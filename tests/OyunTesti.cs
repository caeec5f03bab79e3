using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as on a first launch: nothing saved, "Oyun" loaded through the
/// example's scenes, and played through the example's commands.
/// </summary>
public abstract class OyunTesti
{
	/// <summary>The logo server's port: HTTP_PROXY points the game's feed address here.</summary>
	protected static readonly int LogoPortu = BosPort();

	[ModuleInitializer]
	internal static void ProxyAyarla() => Environment.SetEnvironmentVariable("HTTP_PROXY", "http://127.0.0.1:" + LogoPortu);

	protected readonly StringWriter Cikti = new StringWriter();

	protected OyunTesti()
	{
		Console.SetOut(Cikti);
		PlayerPrefs.DeleteAll();
		Sahneler.Baslat();
	}

	protected static OyunYonetimi Yonetici => OyunYonetimi.Ornek;

	protected static void Komut(string satir) => Program.Komut(satir);

	protected static void Bekle(float saniye) => Komut(FormattableString.Invariant($"wait {saniye}"));

	/// <summary>Taps the object where it shows, as a player would: a point of it that nothing covers.</summary>
	protected static void Dokun(GameObject nesne)
	{
		var nokta = Gorunen(nesne);
		for (int i = 0; i < 600 && nokta == null; i++, nokta = Gorunen(nesne)) Bekle(0.1f);
		Dokun(nokta.Value);
	}

	protected static void Dokun(Vector2 nokta) => Komut(FormattableString.Invariant($"tap {nokta.x} {nokta.y}"));

	static readonly float[] Adimlar = { 0f, -0.25f, 0.25f, -0.45f, 0.45f };

	static Vector2? Gorunen(GameObject nesne) =>
		(from dx in Adimlar from dy in Adimlar
		 let nokta = new Vector2(nesne.transform.position.x + dx, nesne.transform.position.y + dy)
		 where Physics2D.Raycast(nokta, Vector2.zero).collider?.gameObject == nesne
		 select (Vector2?)nokta).FirstOrDefault();

	protected static GameObject Bul(string ad) => Host.Objects.First(o => o.name == ad);

	/// <summary>Waits, a little at a time, until a live falling object of the tag can be tapped.</summary>
	protected static GameObject Bekleyen(string etiket, Func<GameObject, bool> kosul = null)
	{
		for (int i = 0; i < 600; i++)
		{
			var bulunan = Host.Objects.FirstOrDefault(o => o.tag == etiket && o.transform.parent != null
				&& (kosul?.Invoke(o) ?? true) && Gorunen(o) != null);
			if (bulunan != null) return bulunan;
			Bekle(0.1f);
		}
		throw new Exception("no " + etiket + " to tap");
	}

	protected static bool SadeBocek(GameObject o)
	{
		var d = o.GetComponent<DusmanKontrol>();
		return !d.oldu && d.can == 1 && !d.olunceBolumAtlanacakMi;
	}

	/// <summary>Taps plain bugs until the level panel shows.</summary>
	protected static void BolumuBitir()
	{
		while (!Yonetici.LevelPaneli.activeSelf) Dokun(Bekleyen("Dusman", SadeBocek));
	}

	static int BosPort()
	{
		var dinleyici = new TcpListener(IPAddress.Loopback, 0);
		dinleyici.Start();
		var port = ((IPEndPoint)dinleyici.LocalEndpoint).Port;
		dinleyici.Stop();
		return port;
	}
}
