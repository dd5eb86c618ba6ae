using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as a player would, with the host's commands on standard input, and reads what it printed.
/// </summary>
public static class Play
{
	/// <summary>
	/// From boot through the intro's play button to the menu.
	/// </summary>
	public const string ToMenu = "wait 1\ntap IntroScript.playBtnFunction\nwait 1\n";

	/// <summary>
	/// What each `show` printed, in order.
	/// </summary>
	public static string[] Shows(string log)
	{
		return Regex.Split(log, "^> show\n", RegexOptions.Multiline).Skip(1).Select(s => Regex.Split(s, "^> ", RegexOptions.Multiline)[0]).ToArray();
	}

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
		start.Environment["RANDOM_SEED"] = "1";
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
		foreach (JsonProperty kind in prefs.RootElement.EnumerateObject())
		{
			if (kind.Value.TryGetProperty(key, out JsonElement value))
			{
				return value.ToString();
			}
		}
		return null;
	}

	public static string[] PrefArray(string data, string key)
	{
		return JsonSerializer.Deserialize<string[]>(Pref(data, key));
	}

	/// <summary>
	/// Sets a value in the prefs file, an int unless another kind is named, before the game starts, as a player's earlier progress would.
	/// </summary>
	public static void SetPref(string data, string key, JsonNode value, string kind = "ints")
	{
		string path = Path.Combine(data, "prefs.json");
		JsonNode prefs = File.Exists(path) ? JsonNode.Parse(File.ReadAllText(path)) : JsonNode.Parse("{\"ints\":{},\"floats\":{},\"strings\":{}}");
		prefs[kind][key] = value;
		File.WriteAllText(path, prefs.ToJsonString());
	}
}
