using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// The server stand-in, started on a free port of this machine with a copy of the bundled feeds.
/// </summary>
public sealed class Server : IDisposable
{
	readonly Process process;
	public readonly string Address;

	Server(Process process, string address)
	{
		this.process = process;
		Address = address;
	}

	/// <summary>
	/// Starts the server on a copy of Resources that the test may change first.
	/// </summary>
	public static Server Start(Action<string> changeFeeds = null)
	{
		string feeds = Directory.CreateTempSubdirectory("feeds-").FullName;
		foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources")))
		{
			File.Copy(file, Path.Combine(feeds, Path.GetFileName(file)));
		}
		changeFeeds?.Invoke(feeds);
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Server.dll") + "\" " + port + " \"" + feeds + "\"")
		{
			RedirectStandardOutput = true,
			UseShellExecute = false,
		};
		Process process = Process.Start(start);
		process.BeginOutputReadLine();
		using HttpClient client = new HttpClient();
		for (int tries = 0; tries < 100; tries++)
		{
			try
			{
				client.GetStringAsync("http://127.0.0.1:" + port + "/games/init").Wait();
				break;
			}
			catch (AggregateException)
			{
				Thread.Sleep(100);
			}
		}
		return new Server(process, "http://127.0.0.1:" + port);
	}

	/// <summary>
	/// Replaces the first count places of a text in one feed file.
	/// </summary>
	public static void Replace(string feeds, string file, string text, string with, int count)
	{
		string path = Path.Combine(feeds, file);
		string content = File.ReadAllText(path);
		for (int at = content.IndexOf(text); at >= 0 && count-- > 0; at = content.IndexOf(text, at + with.Length))
		{
			content = content.Substring(0, at) + with + content.Substring(at + text.Length);
		}
		File.WriteAllText(path, content);
	}

	public void Dispose()
	{
		process.Kill();
		process.WaitForExit();
	}
}
