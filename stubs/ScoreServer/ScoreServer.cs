// Stand-in for the game's online scores server (not the real one): players and scores are kept
// in memory while it runs. Reached through http_proxy, it answers the game's absolute URLs.
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

public static class ScoreServer
{
	public static void Main(string[] args)
	{
		Create(args).Run();
	}

	public static WebApplication Create(string[] args)
	{
		Dictionary<string, string> passwords = new Dictionary<string, string>();
		List<(string name, string difficulty, int score)> scores = new List<(string, string, int)>();
		WebApplication app = WebApplication.Create(args);
		app.MapPost("/unity/addplayer.php", (HttpRequest request) =>
		{
			lock (passwords)
			{
				return passwords.TryAdd(request.Form["playerName"], request.Form["password"]) ? "OK" : "EXISTS";
			}
		});
		app.MapPost("/unity/login.php", (HttpRequest request) =>
		{
			lock (passwords)
			{
				if (!passwords.TryGetValue(request.Form["playerName"], out string password))
				{
					return "keyz3";
				}
				return password == request.Form["password"] ? "keyx1" : "keyy2";
			}
		});
		app.MapPost("/unity/score.php", (HttpRequest request) =>
		{
			lock (scores)
			{
				scores.Add((request.Form["playerName"], request.Form["difficulty"], int.Parse(request.Form["score"])));
			}
			return "OK";
		});
		app.MapGet("/unity/GETscore.php", () =>
		{
			lock (scores)
			{
				return string.Concat(scores.OrderByDescending(s => s.score).Select(s => $"{s.name} {s.difficulty} {s.score}\n"));
			}
		});
		app.MapGet("/unity/Clear.php", () =>
		{
			lock (scores)
			{
				scores.Clear();
			}
			return "OK";
		});
		return app;
	}
}
