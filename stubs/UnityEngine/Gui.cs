// Stand-in for the Unity engine (not the engine itself): the immediate-mode GUI and the WWW requests.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;

namespace UnityEngine
{
	public struct Color
	{
		public float r;

		public float g;

		public float b;

		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color green => new Color(0, 1, 0, 1);

		public static Color white => new Color(1, 1, 1, 1);
	}

	public struct Rect
	{
		public float x;

		public float y;

		public float width;

		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public enum TextAnchor
	{
		UpperCenter,
		MiddleCenter
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
	}

	public class GUISkin
	{
		public GUIStyle box = new GUIStyle();
	}

	// Draws nothing: it lists the texts drawn this frame, takes clicks on a button by its text,
	// and typing into a text field by the text it shows.
	public static class GUI
	{
		public static Color color = Color.white;

		public static GUISkin skin = new GUISkin();

		public static List<string> drawn = new List<string>();

		internal static List<string> clicks = new List<string>();

		internal static Dictionary<string, string> typed = new Dictionary<string, string>();

		public static void Click(string buttonText)
		{
			clicks.Add(buttonText);
		}

		public static void Type(string shownText, string text)
		{
			typed[shownText] = text;
		}

		public static bool Button(Rect position, string text)
		{
			drawn.Add(text);
			return clicks.Remove(text);
		}

		public static void Box(Rect position, string text)
		{
			drawn.Add(text);
		}

		public static string TextField(Rect position, string text, int maxLength)
		{
			drawn.Add(text);
			if (typed.Remove(text, out string input))
			{
				return input.Length > maxLength ? input.Substring(0, maxLength) : input;
			}
			return text;
		}
	}

	public class WWWForm
	{
		internal List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value)
		{
			fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}

		public void AddField(string fieldName, int i)
		{
			AddField(fieldName, i.ToString());
		}
	}

	// The request is made at once, through HttpClient's default proxy handling (http_proxy, https_proxy).
	// Where SSL_CERT_FILE is set, its certificates are the only trusted roots, read at each request.
	public class WWW
	{
		public string text = string.Empty;

		// Null unless the request failed or the answer is an HTTP error.
		public string error;

		public WWW(string url) : this(url, null)
		{
		}

		public WWW(string url, WWWForm form)
		{
			try
			{
				SocketsHttpHandler handler = new SocketsHttpHandler();
				string roots = Environment.GetEnvironmentVariable("SSL_CERT_FILE");
				if (roots != null)
				{
					handler.SslOptions.CertificateChainPolicy = new X509ChainPolicy { TrustMode = X509ChainTrustMode.CustomRootTrust };
					handler.SslOptions.CertificateChainPolicy.CustomTrustStore.ImportFromPemFile(roots);
				}
				using HttpClient client = new HttpClient(handler);
				HttpResponseMessage answer = form == null ? client.GetAsync(url).Result : client.PostAsync(url, new FormUrlEncodedContent(form.fields)).Result;
				text = answer.Content.ReadAsStringAsync().Result;
				if (!answer.IsSuccessStatusCode)
				{
					error = (int)answer.StatusCode + " " + answer.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				// A request that cannot be made leaves text empty, as the engine does.
				error = e.GetBaseException().Message;
			}
		}
	}
}
