/*
 * Checks the first-start request to the ranking server without a network. A loopback listener on a
 * free port becomes HttpClient's default proxy, so the game's POST reaches it, and the test
 * answers "42" and expects that id saved as ID_BD.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

/// <summary>top_php's posts reach the ranking server, here a loopback listener that the proxy setting points at.</summary>
public class RankingTests
{
	[Fact]
	public void ANewPlayerGetsItsIdFromTheRankingServer()
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		var proxy = HttpClient.DefaultProxy;
		// Through a proxy the request line carries the absolute address, which is what the
		// StartsWith check below relies on.
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
		try
		{
			// The accept is started before the game runs, so the request is not missed.
			var request = Answer(listener, "42");
			Play.English();
			// Polls at most 20 times, 10 seconds of game time, until the id is stored.
			for (int i = 0; i < 20 && PlayerPrefs.GetInt("ID_BD") == 0; i++) Play.Do("wait 0.5");
			Assert.StartsWith("POST http://ranking.example/newuser.php", request.Result);
			Assert.Equal(42, PlayerPrefs.GetInt("ID_BD"));
		}
		finally
		{
			HttpClient.DefaultProxy = proxy;
			listener.Stop();
		}
	}

	/// <summary>Answers one HTTP request with the text given and returns its request line.</summary>
	static async Task<string> Answer(TcpListener listener, string text)
	{
		using (var client = await listener.AcceptTcpClientAsync())
		using (var stream = client.GetStream())
		{
			var reader = new StreamReader(stream, Encoding.ASCII);
			var first = await reader.ReadLineAsync();
			// Skips the headers up to the blank line that ends them.
			while (!string.IsNullOrEmpty(await reader.ReadLineAsync())) { }
			// Content-Length uses text.Length, which equals the byte count only because the text
			// is ASCII.
			var answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + text.Length + "\r\nConnection: close\r\n\r\n" + text);
			await stream.WriteAsync(answer, 0, answer.Length);
			return first;
		}
	}
}
