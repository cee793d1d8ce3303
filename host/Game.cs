// The typed commands of the host: tap NAME [N], key escape, wait SECONDS, show, show NAME [N], quit.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Game
{
	/// <summary>A fresh engine on the PlayerPrefs file given, then the first scene and its first frame.</summary>
	public static void Start(string scene, string prefsFile)
	{
		Engine.Reset(prefsFile);
		Engine.SceneBuilder = Scenes.Build;
		Engine.LoadScene(scene);
		Engine.Frame();
	}

	/// <summary>Carries out one command and returns what it prints.</summary>
	public static string Command(string line)
	{
		// Runs of spaces and tabs count as one separator, so a blank or all-space line gives no
		// words and prints nothing.
		var words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return "";
		switch (words[0])
		{
			case "tap":
				// A bare tap, like a wrong key or wait, breaks out to the unknown-command message.
				if (words.Length < 2) break;
				var target = Nth(words);
				if (target == null) return "no active object named " + words[1] + "\n";
				Engine.Tap(Camera.main.WorldToScreenPoint(target.transform.position));
				return "";
			case "key":
				if (words.Length == 2 && words[1] == "escape") { Engine.Key(KeyCode.Escape); return ""; }
				break;
			case "wait":
				// Invariant culture, so "0.5" reads as half a second on any machine locale.
				if (words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
				{
					Engine.Run(seconds);
					return "";
				}
				break;
			case "show":
				return words.Length == 1 ? Screen() : Tree(words);
			case "quit":
				Application.Quit();
				return "";
		}
		return "unknown command: " + line + " (tap NAME [N], key escape, wait SECONDS, show, show NAME [N], quit)\n";
	}

	static GameObject Nth(string[] words)
	{
		// N counts from 1 in Engine.Objects order. A missing or non-numeric N means 1, and 0 or
		// less gives the first too, since Skip ignores a negative count.
		int n = words.Length > 2 && int.TryParse(words[2], out var i) ? i : 1;
		return Engine.Objects.Where(o => o.name == words[1]).Skip(n - 1).FirstOrDefault();
	}

	/// <summary>The HUD labels of the last frame, then the texts and the buttons on screen.</summary>
	static string Screen()
	{
		var text = new StringBuilder("HUD: " + string.Join(" | ", Engine.Labels) + "\n");
		var camera = Camera.main;
		var onScreen = Engine.Objects.Where(o =>
		{
			var p = camera.WorldToScreenPoint(o.transform.position);
			// Edges count as on screen; depth is not checked.
			return p.x >= 0 && p.x <= UnityEngine.Screen.width && p.y >= 0 && p.y <= UnityEngine.Screen.height;
		}).ToList();
		foreach (var o in onScreen)
			if (o.GetComponent<TextMesh>() is TextMesh mesh && !string.IsNullOrEmpty(mesh.text)) text.Append(o.name + ": " + mesh.text + "\n");
		text.Append("buttons: " + string.Join(" ", onScreen.Where(o => o.GetComponent<BoxCollider>() != null).Select(o => o.name)) + "\n");
		return text.ToString();
	}

	/// <summary>The texts and sprite names of the object and all under it.</summary>
	static string Tree(string[] words)
	{
		var root = Nth(words);
		if (root == null) return "no active object named " + words[1] + "\n";
		var text = new StringBuilder();
		Walk(root.transform, root.name, text);
		return text.ToString();
	}

	static void Walk(Transform t, string path, StringBuilder text)
	{
		var go = t.gameObject;
		if (go.GetComponent<TextMesh>() is TextMesh mesh && !string.IsNullOrEmpty(mesh.text)) text.Append(path + ": " + mesh.text + "\n");
		if (go.GetComponent<SpriteRenderer>() is SpriteRenderer sr && sr.sprite != null) text.Append(path + ": [" + sr.sprite.name + "]\n");
		// Children are found by scanning all objects for this parent, so the output follows
		// Engine.Objects order; paths read like root/child/grandchild.
		foreach (var child in Engine.Objects.Where(o => o.transform.parent == t)) Walk(child.transform, path + "/" + child.name, text);
	}
}
