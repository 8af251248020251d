// Stand-in for the game's online scores server (not the real one): players and scores are kept
// in memory while it runs. Reached through https_proxy, it opens the tunnel itself and answers the
// game's https://scores.example URLs with a certificate made at each start, whose public part it
// writes to scores.example.pem for SSL_CERT_FILE. Plain requests are refused.
using System;
using System.Buffers;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipelines;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Connections;
using Microsoft.AspNetCore.Hosting;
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
		CertificateRequest certificateRequest = new CertificateRequest("CN=scores.example", ECDsa.Create(ECCurve.NamedCurves.nistP256), HashAlgorithmName.SHA256);
		SubjectAlternativeNameBuilder names = new SubjectAlternativeNameBuilder();
		names.AddDnsName("scores.example");
		certificateRequest.CertificateExtensions.Add(names.Build());
		X509Certificate2 certificate = certificateRequest.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
		File.WriteAllText("scores.example.pem", certificate.ExportCertificatePem());
		WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
		builder.WebHost.ConfigureKestrel(kestrel => kestrel.ConfigureEndpointDefaults(listen =>
		{
			listen.Use(next => connection => Tunnel(connection, next));
			listen.UseHttps(certificate);
		}));
		WebApplication app = builder.Build();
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

	// Reads the proxy request that opens each connection; only CONNECT is answered, and TLS follows.
	private static async Task Tunnel(ConnectionContext connection, ConnectionDelegate next)
	{
		PipeReader input = connection.Transport.Input;
		while (true)
		{
			ReadResult read = await input.ReadAsync();
			SequenceReader<byte> reader = new SequenceReader<byte>(read.Buffer);
			if (reader.TryReadTo(out ReadOnlySequence<byte> head, "\r\n\r\n"u8))
			{
				bool connect = head.FirstSpan.StartsWith("CONNECT "u8);
				input.AdvanceTo(reader.Position);
				if (!connect)
				{
					return;
				}
				break;
			}
			input.AdvanceTo(read.Buffer.Start, read.Buffer.End);
			if (read.IsCompleted)
			{
				return;
			}
		}
		await connection.Transport.Output.WriteAsync("HTTP/1.1 200 Connection Established\r\n\r\n"u8.ToArray());
		await next(connection);
	}
}
