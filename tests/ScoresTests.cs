/*
 * Drives the hiscores controller end to end against an in-process scores server. Each test
 * instance starts the server, points process-wide HTTP traffic at it, and stops it on dispose.
 * Tests feed game state through a shared buffer, type into and click the controller's GUI across
 * frames, and assert on what was drawn and on saved preferences.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using Microsoft.AspNetCore.Builder;
using UnityEngine;
using Xunit;

// The game's fixed URLs reach the stand-in scores server, started here on a loopback port, as a proxy,
// which answers as scores.example with the certificate it wrote.
public class ScoresTests : Scene
{
	/// <summary>
	/// Port 0 lets the system pick a free port; the bound address is read back from server.Urls
	/// once started.
	/// </summary>
	private WebApplication server = ScoreServer.Create(new[] { "--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning" });

	private VarBufferScr buffer = NewBuffer();

	public ScoresTests()
	{
		server.StartAsync().Wait();
		// DefaultProxy is static, so every HttpClient built without its own proxy now goes to this
		// server.
		HttpClient.DefaultProxy = new WebProxy(new Uri(server.Urls.First()).Authority);
		Environment.SetEnvironmentVariable("SSL_CERT_FILE", "scores.example.pem");
	}

	public override void Dispose()
	{
		base.Dispose();
		server.StopAsync().Wait();
	}

	private HS1Controller NewController()
	{
		// The GUIText sits on the same object, which is where ClearScores writes its result, read
		// back in the second test.
		HS1Controller controller = Add<HS1Controller>("hiscores");
		Add<GUIText>(controller);
		controller.bfcar1 = buffer;
		return controller;
	}

	// A frame first, so that what was typed is in the fields.
	private static void Click(string button)
	{
		Frames(1);
		GUI.Click(button);
		Frames(2);
	}

	[Fact]
	public void AfterTheFinishAPlayerIsAddedAndPublishesTheScore()
	{
		NewController();
		Frames(1);
		Assert.DoesNotContain("ONLINE HISCORES", GUI.drawn);
		// Setting finishtrig is what makes the hiscores button drawable, after the frame above
		// showed it absent.
		buffer.finishtrig = 1;
		buffer.difficulty2 = "12";
		buffer.scorex1 = 777;
		Click("ONLINE HISCORES");
		GUI.Type("Enter Name", "ann");
		GUI.Type("Enter Password", "pw");
		Click("Add Player");
		Assert.Contains("You Logged As ann.", GUI.drawn);
		Assert.Equal(1, PlayerPrefs.GetInt("Login"));
		Click("PUBLISH MY SCORE");
		// A published entry is drawn as name, difficulty and score separated by spaces.
		Assert.Contains("ann 12 777\n", GUI.drawn);
		Click("Log Out");
		Assert.False(buffer.LogedIn);
		Assert.Contains("Add Player", GUI.drawn);
	}

	[Fact]
	public void LoginErrorsSavedLoginAndClearingScores()
	{
		NewController();
		buffer.DisplayHiscores = true;
		Click("PUBLISH MY SCORE");
		Assert.Contains("Please, Log In.", GUI.drawn);
		GUI.Type("Enter Name", "ann");
		GUI.Type("Enter Password", "pw");
		Click("Add Player");
		Click("Log Out");
		Click("Add Player");
		Assert.Contains("Player already created", GUI.drawn);
		// A field is addressed by the text it currently shows, so after typing, its old contents
		// name it.
		GUI.Type("pw", "bad");
		Click("Login");
		Assert.Contains("password incorrect!", GUI.drawn);
		GUI.Type("ann", "bob");
		Click("Login");
		Assert.Contains("Player not exist", GUI.drawn);
		GUI.Type("bob", "ann");
		GUI.Type("bad", "pw");
		Click("Login");
		Assert.Contains("You Logged As ann.", GUI.drawn);
		Engine.LeaveScene();

		// A fresh buffer and controller must restore the login from preferences alone; the
		// buffer's score and difficulty are unset, hence "ann  0".
		buffer = NewBuffer();
		HS1Controller controller = NewController();
		buffer.DisplayHiscores = true;
		Frames(1);
		Assert.True(buffer.LogedIn);
		Assert.Equal("ann", buffer.playerName1);
		Click("PUBLISH MY SCORE");
		Assert.Equal("ann  0\n", GUI.drawn[0]);
		controller.StartCoroutine_Auto(controller.ClearScores());
		Assert.Equal("ok", controller.gameObject.guiText.text);
		controller.StartCoroutine_Auto(controller.getScores());
		Frames(1);
		// After clearing, a fresh fetch draws an empty list.
		Assert.Equal(string.Empty, GUI.drawn[0]);
	}
}
