// The example: loads "Oyun" and reads the host's commands from standard input, one a line:
// wait S, tap X Y, press Type.Method, answer RESULT, show, quit.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	const float Kare = 1f / 60;

	static void Main()
	{
		Sahneler.Baslat();
		string satir;
		while (!Host.Quitted && (satir = Console.ReadLine()) != null && satir.Trim() != "quit")
		{
			try { Komut(satir); }
			catch (Exception e) { Console.WriteLine("error: " + e.GetBaseException().Message); }
		}
	}

	public static void Komut(string satir)
	{
		var p = satir.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (p.FirstOrDefault())
		{
			case null: break;
			case "wait":
				for (int i = (int)Math.Round(Sayi(p[1]) * 60); i > 0 && !Host.Quitted; i--) Host.Frame(Kare);
				break;
			case "tap":
				Host.Frame(Kare, null, Camera.main.WorldToScreenPoint(new Vector3(Sayi(p[1]), Sayi(p[2]), 0)));
				break;
			case "press":
				var ad = p[1].Split('.');
				var hedef = Host.Objects.SelectMany(o => o.GetComponents<Component>()).FirstOrDefault(c => c.GetType().Name == ad[0]);
				if (hedef == null) throw new ArgumentException("no " + ad[0] + " in the scene");
				Host.Frame(Kare, () => hedef.GetType().GetMethod(ad[1]).Invoke(hedef, null));
				break;
			case "answer":
				var cevap = Enum.Parse<AndroidDialogResult>(p[1]);
				Host.Frame(Kare, () => AndroidDialog.Open?.Answer(cevap));
				break;
			case "show":
				Goster();
				break;
			default:
				Console.WriteLine("commands: wait S, tap X Y, press Type.Method, answer RESULT, show, quit");
				break;
		}
	}

	static float Sayi(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	static void Goster()
	{
		Console.WriteLine(FormattableString.Invariant($"scene {Application.loadedLevelName} ({Application.loadedLevel}), timeScale {Time.timeScale}"));
		foreach (var o in Host.Objects)
			Console.WriteLine($"  {o.name} [{o.tag}] {(o.activeInHierarchy ? "active" : "inactive")} {o.transform.position}"
				+ string.Concat(o.GetComponents<Component>().Select(Tarif)));
		Console.WriteLine("  PlayerPrefs: " + string.Join(", ", Host.Prefs.Select(kv => kv.Key + "=" + kv.Value)));
	}

	static string Tarif(Component c) => c switch
	{
		Transform => "",
		Text t => $" Text \"{t.text}\"",
		Image i => $" Image {i.sprite?.name}",
		RawImage r => $" RawImage enabled={r.enabled} texture={(r.texture as Texture2D)?.GetRawTextureData().Length} bytes",
		SpriteRenderer s => $" Sprite {s.sprite?.name}",
		Rigidbody2D b => $" velocity {b.velocity}",
		Animator a => FormattableString.Invariant($" Animator speed {a.speed}"),
		AudioSource a => FormattableString.Invariant($" Audio {a.clip?.name} volume {a.volume} loop {a.loop} playing {a.isPlaying} oneShot {a.lastOneShot?.name}"),
		_ => " " + c.GetType().Name,
	};
}
