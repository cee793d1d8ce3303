// Stand-in for Unity's services (UnityEngine namespace): input, raycasts, PlayerPrefs, logging,
// Resources, Application, coroutine yields and WWW (a real HTTP POST through HttpClient).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum KeyCode { None, Escape }
	public enum TouchPhase { Began }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>A tap is, for one frame, a touch in phase Began and mouse button 0 down at one screen point.</summary>
	public static class Input
	{
		internal static bool tapped;
		internal static KeyCode key;
		public static Vector3 mousePosition { get; internal set; }
		public static int touchCount { get { return tapped ? 1 : 0; } }
		public static Touch GetTouch(int index) { return new Touch { position = new Vector2(mousePosition.x, mousePosition.y), phase = TouchPhase.Began }; }
		public static bool GetMouseButtonDown(int button) { return tapped && button == 0; }
		public static bool GetKeyDown(KeyCode code) { return key == code; }
	}

	public static class Physics
	{
		/// <summary>Hits the nearest active collider whose box holds the ray's point.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = default(RaycastHit);
			foreach (var o in Engine.objects)
			{
				if (o.destroyed || !o.activeInHierarchy || !(o.GetComponent<BoxCollider>() is BoxCollider box)) continue;
				var p = o.transform.position;
				if (Math.Abs(ray.origin.x - p.x) > box.size.x / 2 || Math.Abs(ray.origin.y - p.y) > box.size.y / 2) continue;
				if (hit.collider == null || p.z < hit.collider.transform.position.z) hit.collider = box;
			}
			return hit.collider != null;
		}
	}

	/// <summary>Int and float values, kept in the file that Engine.PrefsFile names (none: in memory only).</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (Engine.PrefsFile != null && File.Exists(Engine.PrefsFile))
					foreach (var line in File.ReadAllLines(Engine.PrefsFile))
					{
						var p = line.Split('\t');
						if (p.Length != 3) continue;
						values[p[0]] = p[1] == "float" ? (object)float.Parse(p[2], CultureInfo.InvariantCulture) : int.Parse(p[2], CultureInfo.InvariantCulture);
					}
				return values;
			}
		}

		internal static void Save()
		{
			if (Engine.PrefsFile == null || values == null) return;
			File.WriteAllLines(Engine.PrefsFile, values.Select(v => v.Key + "\t" + (v.Value is float ? "float" : "int") + "\t"
				+ Convert.ToString(v.Value, CultureInfo.InvariantCulture)));
		}

		internal static void Forget() { values = null; }

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteAll() { Values.Clear(); }
		public static int GetInt(string key) { return Values.TryGetValue(key, out var v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { return Values.TryGetValue(key, out var v) && v is float f ? f : 0; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
	}

	/// <summary>Writes to stderr, so that stdout stays readable.</summary>
	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public static class Resources
	{
		static readonly Dictionary<string, Sprite[]> loaded = new Dictionary<string, Sprite[]>();

		/// <summary>The PNGs in Resources/PATH beside the program, each a Sprite named by its file.</summary>
		public static T[] LoadAll<T>(string path) where T : Object
		{
			if (!loaded.TryGetValue(path, out var sprites))
			{
				var dir = Path.Combine(AppContext.BaseDirectory, "Resources", path);
				sprites = Directory.Exists(dir)
					? Directory.GetFiles(dir, "*.png").OrderBy(f => f, StringComparer.Ordinal).Select(f => new Sprite { name = Path.GetFileNameWithoutExtension(f) }).ToArray()
					: new Sprite[0];
				loaded[path] = sprites;
			}
			return sprites.Cast<T>().ToArray();
		}
	}

	public static class Application
	{
		/// <summary>At the end of the frame the scene's objects go and the host builds scene NAME.</summary>
		public static void LoadLevel(string name) { Engine.levelToLoad = name; }
		public static void OpenURL(string url) { Console.WriteLine(url); }
		public static void Quit() { Engine.Quit = true; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string name, string value) { fields.Add(new KeyValuePair<string, string>(name, value)); }
		public void AddField(string name, int value) { AddField(name, value.ToString(CultureInfo.InvariantCulture)); }
	}

	/// <summary>POSTs the form for real; a coroutine that yields it resumes when it is done.</summary>
	public class WWW : IDisposable
	{
		readonly Task task;
		public string text { get; private set; }
		public string error { get; private set; }
		internal static readonly List<Task> pending = new List<Task>();

		public WWW(string url, WWWForm form)
		{
			task = Post(url, form);
			pending.Add(task);
		}

		/// <summary>While a request is out, a frame lasts its real time, as on a device.</summary>
		internal bool Wait(float seconds) { return task.Wait(TimeSpan.FromSeconds(seconds)); }

		async Task Post(string url, WWWForm form)
		{
			try
			{
				using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) })
				using (var answer = await client.PostAsync(url, new FormUrlEncodedContent(form.fields)))
				{
					text = await answer.Content.ReadAsStringAsync();
					if (!answer.IsSuccessStatusCode) error = (int)answer.StatusCode + " " + answer.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}

		public void Dispose() { }
	}
}
