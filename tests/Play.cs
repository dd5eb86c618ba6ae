using System.Diagnostics;
using System.IO;
using System.Text.Json;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as a player would, with the host's commands on standard input, and reads what it printed.
/// </summary>
public static class Play
{
	public static string NewDataFolder()
	{
		return Directory.CreateTempSubdirectory("game-data-").FullName;
	}

	public static string Run(string data, string commands, string server = null)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + typeof(GameHost).Assembly.Location + "\"")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			RedirectStandardError = true,
			UseShellExecute = false,
		};
		start.Environment["PERSISTENT_DATA_PATH"] = data;
		start.Environment.Remove("GAME_SERVER");
		if (server != null)
		{
			start.Environment["GAME_SERVER"] = server;
		}
		using Process game = Process.Start(start);
		var errors = game.StandardError.ReadToEndAsync();
		game.StandardInput.Write(commands + "\nquit\n");
		game.StandardInput.Close();
		string output = game.StandardOutput.ReadToEnd();
		game.WaitForExit();
		return output + errors.Result;
	}

	/// <summary>
	/// A value the game saved in its prefs file.
	/// </summary>
	public static string Pref(string data, string key)
	{
		using JsonDocument prefs = JsonDocument.Parse(File.ReadAllText(Path.Combine(data, "prefs.json")));
		return prefs.RootElement.TryGetProperty(key, out JsonElement value) ? value.ToString() : null;
	}
}
