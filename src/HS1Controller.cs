/*
 * Runs an in-game online high-score panel. Player creation, login and score posting are sent as
 * form posts to fixed server URLs inside coroutines, and each coroutine writes its progress and
 * result into myText, which the score box shows. Shared state lives in the VarBufferScr held by
 * bfcar1. OnGUI reads its finishtrig, DisplayHiscores and LogedIn fields to choose which controls
 * to draw, and a successful login or player creation sets LogedIn and playerName1 there. Login
 * state is also saved to PlayerPrefs under "Login" and "playerName", and Start reads it back, so
 * the player stays logged in after a restart.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class HS1Controller : MonoBehaviour
{
	public VarBufferScr bfcar1;
	
	private string secretKey;
	
	private string GETScoreUrl;
	
	private string highscoreUrl;
	
	private string ClearScoreUrl;
	
	private string addplayerUrl;
	
	private string loginUrl;
	
	private int score1;
	
	private string playName;
	
	private string myText;
	
	private string nameInput;
	
	private string passwordInput;
	
	public HS1Controller()
	{
		secretKey = "YOUR_SECRET_KEY";
		GETScoreUrl = "https://scores.example/unity/GETscore.php";
		highscoreUrl = "https://scores.example/unity/score.php";
		ClearScoreUrl = "https://scores.example/unity/Clear.php";
		addplayerUrl = "https://scores.example/unity/addplayer.php";
		loginUrl = "https://scores.example/unity/login.php";
		score1 = 5;
		playName = string.Empty;
		myText = string.Empty;
		// These placeholder texts are also the starting contents of the text fields, so pressing
		// Add Player or Login without editing them sends these exact strings.
		nameInput = "Enter Name";
		passwordInput = "Enter Password";
	}
	
	public virtual void Start()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so the login is restored only when a 1
		// has been stored.
		if (PlayerPrefs.GetInt("Login") == 1)
		{
			bfcar1.LogedIn = true;
			bfcar1.playerName1 = PlayerPrefs.GetString("playerName");
			return;
		}
	}
	
	public virtual IEnumerator addplayer(string name, string password)
	{
		WWWForm playerForm = new WWWForm();
		playerForm.AddField("playerName", name);
		playerForm.AddField("password", password);
		// Passing a form makes WWW send a POST, and yielding the request resumes this coroutine
		// once the response has arrived.
		WWW request = new WWW(addplayerUrl, playerForm);
		myText = "NewPlayer";
		yield return request;
		// Only the exact reply "OK" counts as success, and any other reply without a transport
		// error is reported as an existing player.
		if (request.text == "OK")
		{
			bfcar1.LogedIn = true;
			bfcar1.playerName1 = name;
			myText = "New Player " + name + " has been created!";
			// The started coroutine runs up to its first yield at once, so myText changes to
			// "Loading Scores" before the success message can be drawn.
			StartCoroutine_Auto(getScores());
			PlayerPrefs.SetString("playerName", name);
			PlayerPrefs.SetInt("Login", 1);
		}
		else if (!string.IsNullOrEmpty(request.error))
		{
			myText = request.error;
		}
		else
		{
			myText = "Player already created";
		}
	}
	
	public virtual IEnumerator login(string name, string password)
	{
		WWWForm loginForm = new WWWForm();
		loginForm.AddField("playerName", name);
		loginForm.AddField("password", password);
		WWW request = new WWW(loginUrl, loginForm);
		myText = "Try to Login";
		yield return request;
		// The reply is checked against three fixed tokens in separate ifs. A reply that matches
		// none of them, including a network error, leaves myText at "Try to Login".
		if (request.text == "keyx1")
		{
			bfcar1.LogedIn = true;
			bfcar1.playerName1 = name;
			myText = "You Logged In, " + name + "!";
			StartCoroutine_Auto(getScores());
			PlayerPrefs.SetString("playerName", name);
			PlayerPrefs.SetInt("Login", 1);
		}
		if (request.text == "keyy2")
		{
			myText = "password incorrect!";
		}
		if (request.text == "keyz3")
		{
			myText = "Player not exist";
		}
	}
	
	public virtual IEnumerator postScore(string name, string difficulty, int score)
	{
		WWWForm scoreForm = new WWWForm();
		scoreForm.AddField("playerName", name);
		scoreForm.AddField("difficulty", difficulty);
		scoreForm.AddField("score", score);
		WWW request = new WWW(highscoreUrl, scoreForm);
		myText = "Send Scores";
		yield return request;
		// On a transport error the message is shown and the list is not reloaded. On success the
		// reload replaces "ok" with "Loading Scores" right away.
		if (!string.IsNullOrEmpty(request.error))
		{
			myText = request.error;
			yield break;
		}
		myText = "ok";
		StartCoroutine_Auto(getScores());
	}
	
	public virtual IEnumerator getScores()
	{
		myText = "Loading Scores";
		WWW hs_get = new WWW(GETScoreUrl);
		yield return hs_get;
		// The raw response body is shown as the score list, with no parsing.
		myText = string.IsNullOrEmpty(hs_get.error) ? hs_get.text : hs_get.error;
	}
	
	public virtual IEnumerator ClearScores()
	{
		gameObject.guiText.text = "Clearing Scores";
		WWW hs_get = new WWW(ClearScoreUrl);
		yield return hs_get;
		gameObject.guiText.text = string.IsNullOrEmpty(hs_get.error) ? "ok" : hs_get.error;
	}
	
	public virtual void OnGUI()
	{
		// The ONLINE HISCORES button appears only while finishtrig is 1 and the panel is closed,
		// and pressing it opens the panel and starts loading scores.
		if (bfcar1.finishtrig == 1)
		{
			if (!bfcar1.DisplayHiscores)
			{
				if (GUI.Button(new Rect(Screen.width * 0.5f - 75, 250, 150, 100), "ONLINE HISCORES"))
				{
					bfcar1.DisplayHiscores = true;
					StartCoroutine_Auto(getScores());
				}
			}
		}
		if (bfcar1.DisplayHiscores)
		{
			// Positions are offsets from the screen centre. On a 1280x720 screen this box starts
			// at x 540 and y 216.
			GUI.Box(new Rect(Screen.width * 0.5f - 100, Screen.height * 0.3f, 800, 400), myText);
			if (GUI.Button(new Rect(Screen.width * 0.5f + 100 + 25, Screen.height * 0.1f, 150, 50), "PUBLISH MY SCORE"))
			{
				if (bfcar1.LogedIn)
				{
					// This posts the name, difficulty label and score currently held in bfcar1.
					StartCoroutine_Auto(postScore(bfcar1.playerName1, bfcar1.difficulty2, bfcar1.scorex1));
				}
				else
				{
					myText = "Please, Log In.";
				}
			}
			if (!bfcar1.LogedIn)
			{
				if (GUI.Button(new Rect(Screen.width * 0.5f + 100 + 25, Screen.height * 0.25f, 100, 40), "Add Player"))
				{
					StartCoroutine_Auto(addplayer(nameInput, passwordInput));
				}
				if (GUI.Button(new Rect(Screen.width * 0.5f + 100 + 125, Screen.height * 0.25f, 100, 40), "Login"))
				{
					StartCoroutine_Auto(login(nameInput, passwordInput));
				}
				// Each field is capped at 16 characters, and the returned string is stored back so
				// edits persist between OnGUI calls.
				nameInput = GUI.TextField(new Rect(Screen.width * 0.5f + 100 + 25, Screen.height * 0.16f, 250, 30), nameInput, 16);
				passwordInput = GUI.TextField(new Rect(Screen.width * 0.5f + 100 + 25, Screen.height * 0.2f, 250, 30), passwordInput, 16);
			}
			if (bfcar1.LogedIn)
			{
				if (GUI.Button(new Rect(Screen.width * 0.5f + 100 + 285, Screen.height * 0.16f, 100, 40), "Log Out"))
				{
					// Logging out clears both the shared flag and the saved prefs, so Start will
					// not restore the login. playerName1 itself is left unchanged.
					bfcar1.LogedIn = false;
					PlayerPrefs.SetString("playerName", string.Empty);
					PlayerPrefs.SetInt("Login", 0);
				}
				// The alignment is changed on the shared skin for this one box and set back to
				// UpperCenter afterwards, so the score list box keeps top alignment.
				GUI.skin.box.alignment = TextAnchor.MiddleCenter;
				GUI.Box(new Rect(Screen.width * 0.5f + 100 + 25, Screen.height * 0.16f, 250, 40), "You Logged As " + bfcar1.playerName1 + ".");
				GUI.skin.box.alignment = TextAnchor.UpperCenter;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
