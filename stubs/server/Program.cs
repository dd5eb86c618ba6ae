// Stands in for the game's web server: init, feeds, score and e-mail submit, leaderboard, promo images.
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Web;

int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
string resources = Path.GetFullPath(args.Length > 1 ? args[1] : "Resources");
var scores = new Dictionary<string, (string name, int played, int won, int points)>();
byte[] png = {
	0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0x00, 0x00, 0x00, 0x0D, 0x49, 0x48, 0x44, 0x52, 0x00, 0x00, 0x00, 0x01,
	0x00, 0x00, 0x00, 0x01, 0x08, 0x06, 0x00, 0x00, 0x00, 0x1F, 0x15, 0xC4, 0x89, 0x00, 0x00, 0x00, 0x0B, 0x49, 0x44, 0x41,
	0x54, 0x78, 0xDA, 0x63, 0x60, 0x00, 0x02, 0x00, 0x00, 0x05, 0x00, 0x01, 0xE9, 0xFA, 0xDC, 0xD8, 0x00, 0x00, 0x00, 0x00,
	0x49, 0x45, 0x4E, 0x44, 0xAE, 0x42, 0x60, 0x82 };

var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{port}/");
listener.Start();
Console.WriteLine($"Server stand-in on http://127.0.0.1:{port}/, feeds from {resources}");

while (true)
{
	var ctx = listener.GetContext();
	var req = ctx.Request;
	string path = req.Url.AbsolutePath;
	int status = 200;
	string type = "application/json";
	byte[] body;
	try
	{
		body = Handle(req, path, ref status, ref type);
	}
	catch (Exception e)
	{
		status = 500;
		type = "text/plain";
		body = Encoding.UTF8.GetBytes(e.Message);
	}
	Console.WriteLine($"{req.HttpMethod} {req.Url.PathAndQuery} -> {status}");
	ctx.Response.StatusCode = status;
	ctx.Response.ContentType = type;
	ctx.Response.OutputStream.Write(body);
	ctx.Response.Close();
}

byte[] Handle(HttpListenerRequest req, string path, ref int status, ref string type)
{
	string self = "http://" + req.UserHostName;
	if (req.HttpMethod == "GET" && path == "/games/init")
		return Encoding.UTF8.GetBytes(Init(self).ToJsonString());
	if (req.HttpMethod == "GET" && path.StartsWith("/feeds/") && File.Exists(Path.Combine(resources, Path.GetFileName(path))))
		return File.ReadAllBytes(Path.Combine(resources, Path.GetFileName(path)));
	if (req.HttpMethod == "GET" && path.StartsWith("/promo/") && path.EndsWith(".png"))
	{
		type = "image/png";
		return png;
	}
	if (req.HttpMethod == "GET" && path.StartsWith("/contesting/current_leaders/"))
		return Encoding.UTF8.GetBytes(Leaders(path.Substring(path.LastIndexOf('/') + 1)));
	if (req.HttpMethod == "POST" && path == "/submit")
	{
		var form = HttpUtility.ParseQueryString(new StreamReader(req.InputStream).ReadToEnd());
		if (form["contestMode"] == "submit")
		{
			int score = int.Parse(form["score"]);
			scores.TryGetValue(form["googleId"], out var s);
			scores[form["googleId"]] = (form["googleName"], s.played + 1, s.won + (score > 0 ? 1 : 0), s.points + score);
		}
		type = "text/plain";
		return Encoding.UTF8.GetBytes("ok");
	}
	status = 404;
	type = "text/plain";
	return Encoding.UTF8.GetBytes("not found");
}

JsonObject Init(string self)
{
	var extras = new JsonObject();
	foreach (var key in new[] { "gc_dynamic_miscvalues", "gc_dynamic_opponent_targets", "gc_dynamic_playernames", "gc_dynamic_store_values",
		"gc_dynamic_teamnames", "gc_dynamic_tournament_economy", "gc_dynamic_daily_challenges", "tournament_unlock_coins", "tournament_match_target_ranges" })
		extras[key] = $"{self}/feeds/{(key.StartsWith("gc_") ? key : "gc_" + key)}.json";
	extras["latest_version"] = 1.8;
	var games = new JsonObject();
	foreach (var n in new[] { "one", "two", "three", "four" })
		games[n] = new JsonObject { ["click_url"] = $"{self}/promo/{n}", ["image_url"] = $"{self}/promo/{n}.png", ["campaign"] = "promo_" + n };
	return new JsonObject { ["result"] = new JsonObject {
		["extras"] = extras,
		["prizes"] = JsonNode.Parse(File.ReadAllText(Path.Combine(resources, "gc_daily_rewards.json"))),
		["more_games"] = games,
		["interstitial_freq"] = 3,
		["interstitial_timer"] = 55 } };
}

string Leaders(string playerId)
{
	var ranked = scores.OrderByDescending(p => p.Value.points).ThenByDescending(p => p.Value.won).ToList();
	var rows = ranked.Select((p, i) => new[] { (i + 1).ToString(), p.Key, p.Value.name, p.Value.played.ToString(), p.Value.won.ToString(), p.Value.points.ToString() })
		.Where((r, i) => i < 10 || r[1] == playerId);
	return JsonSerializer.Serialize(rows);
}
