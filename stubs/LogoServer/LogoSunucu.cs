// Stand-in for the logo feed server that the game names (http://logo-server.example/logo.json),
// which can't be had here: serves the files of its own folder (logo.json and a blank placeholder
// logo.png) on 127.0.0.1 only, at the port of the setting LOGO_PORT. The game's address stays as
// it is: HTTP_PROXY=http://127.0.0.1:PORT points it here, so requests come in proxy form and are
// answered by their path.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

public sealed class LogoSunucu : IDisposable
{
	readonly TcpListener dinleyici;

	public LogoSunucu(int port)
	{
		dinleyici = new TcpListener(IPAddress.Loopback, port);
		dinleyici.Start();
		Task.Run(Dinle);
	}

	async Task Dinle()
	{
		try
		{
			while (true)
			{
				var istemci = await dinleyici.AcceptTcpClientAsync();
				_ = Task.Run(() => Yanitla(istemci));
			}
		}
		catch (ObjectDisposedException) { }
		catch (SocketException) { }
	}

	static void Yanitla(TcpClient istemci)
	{
		using (istemci)
		{
			var akis = istemci.GetStream();
			var okuyucu = new StreamReader(akis, Encoding.ASCII);
			var istek = (okuyucu.ReadLine() ?? "").Split(' ');
			while (!string.IsNullOrEmpty(okuyucu.ReadLine())) { }
			// "GET http://logo-server.example/logo.json HTTP/1.1" or "GET /logo.json HTTP/1.1"
			var yol = istek.Length > 1 ? new Uri(new Uri("http://localhost"), istek[1]).AbsolutePath : "";
			var dosya = Path.Combine(AppContext.BaseDirectory, Path.GetFileName(yol));
			var govde = File.Exists(dosya) ? File.ReadAllBytes(dosya) : Encoding.ASCII.GetBytes("not found");
			var tur = dosya.EndsWith(".json") ? "application/json" : "image/png";
			var baslik = (File.Exists(dosya) ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found")
				+ $"\r\nContent-Type: {tur}\r\nContent-Length: {govde.Length}\r\nConnection: close\r\n\r\n";
			akis.Write(Encoding.ASCII.GetBytes(baslik));
			akis.Write(govde);
		}
	}

	public void Dispose() => dinleyici.Stop();

	static void Main()
	{
		var port = int.Parse(Environment.GetEnvironmentVariable("LOGO_PORT") ?? "8765");
		using var sunucu = new LogoSunucu(port);
		Console.WriteLine($"logo server on http://127.0.0.1:{port}/");
		Thread.Sleep(Timeout.Infinite);
	}
}
