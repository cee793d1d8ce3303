// Not a Unity type: the handle through which host/ does the engine's part. It keeps the scene's objects,
// runs frames at a fixed game-time step (Start, Update, coroutines, OnGUI, then destroys and LoadLevel),
// and takes taps and the back key.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 1f / 30;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
		internal static readonly List<string> labels = new List<string>();
		internal static string levelToLoad;
		static int frame;

		/// <summary>Builds the scene of that name; called at the end of the frame that LoadLevel asked for it.</summary>
		public static Action<string> SceneBuilder;
		/// <summary>The file that PlayerPrefs are kept in (null: in memory only).</summary>
		public static string PrefsFile;
		public static bool Quit;
		/// <summary>The GUI labels of the last frame.</summary>
		public static IReadOnlyList<string> Labels { get { return labels; } }
		/// <summary>Active scene objects, in the order they were made.</summary>
		public static IEnumerable<GameObject> Objects
		{
			get { foreach (var o in objects.ToArray()) if (!o.destroyed && o.activeInHierarchy) yield return o; }
		}

		/// <summary>A fresh engine: no scene, time 0, PlayerPrefs read again from PrefsFile.</summary>
		public static void Reset(string prefsFile)
		{
			objects.Clear(); behaviours.Clear(); coroutines.Clear(); destroyQueue.Clear(); labels.Clear();
			levelToLoad = null; frame = 0; Time.time = 0; Quit = false; PrefsFile = prefsFile;
			Input.tapped = false; Input.key = KeyCode.None;
			PlayerPrefs.Forget();
		}

		public static void LoadScene(string name)
		{
			levelToLoad = name;
			EndFrame();
		}

		/// <summary>When the game quits or the input ends: lets the requests still out finish (5 s at most),
		/// then writes PlayerPrefs to their file, as Unity does.</summary>
		public static void Close()
		{
			System.Threading.Tasks.Task.WaitAll(WWW.pending.ToArray(), TimeSpan.FromSeconds(5));
			WWW.pending.Clear();
			PlayerPrefs.Save();
		}

		/// <summary>Takes the object out of the scene: it and its children are a prefab until instantiated.</summary>
		public static void MakePrefab(GameObject go)
		{
			foreach (var o in Tree(go))
			{
				o.inScene = false;
				objects.Remove(o);
				foreach (var c in o.components) if (c is MonoBehaviour b) behaviours.Remove(b);
			}
		}

		internal static void Register(GameObject go)
		{
			foreach (var o in Tree(go))
			{
				o.inScene = true;
				objects.Add(o);
				foreach (var c in o.components) if (c is MonoBehaviour b) behaviours.Add(b);
			}
		}

		static List<GameObject> Tree(GameObject go)
		{
			var all = new List<GameObject> { go };
			for (int i = 0; i < all.Count; i++)
				foreach (var child in all[i].transform.children) all.Add(child.gameObject);
			return all;
		}

		/// <summary>A tap at a screen point for one frame, then that frame.</summary>
		public static void Tap(Vector3 screenPoint)
		{
			Input.tapped = true;
			Input.mousePosition = screenPoint;
			Frame();
		}

		public static void Key(KeyCode key)
		{
			Input.key = key;
			Frame();
		}

		public static void Run(float seconds)
		{
			for (int n = (int)Math.Round(seconds / Step); n > 0 && !Quit; n--) Frame();
		}

		public static void Frame()
		{
			frame++;
			Time.time = frame * Step;
			var now = behaviours.ToArray();
			foreach (var b in now)
				if (Live(b) && !b.started)
				{
					b.started = true;
					var start = Find(b, "Start");
					if (start != null) Call(() => { if (start.Invoke(b, null) is IEnumerator e) StartCoroutine(b, e); });
				}
			foreach (var b in now)
				if (Live(b) && b.started) Call(b.update ?? (b.update = Bind(b, "Update")));
			foreach (var r in coroutines.ToArray())
				if (!r.done && Live(r.owner) && Ready(r)) Advance(r);
			coroutines.RemoveAll(r => r.done || r.owner.destroyed);
			labels.Clear();
			foreach (var b in now)
				if (Live(b) && b.started) Call(b.onGUI ?? (b.onGUI = Bind(b, "OnGUI")));
			Input.tapped = false;
			Input.key = KeyCode.None;
			EndFrame();
		}

		static void EndFrame()
		{
			foreach (var go in destroyQueue.ToArray()) Remove(go);
			destroyQueue.Clear();
			if (levelToLoad == null) return;
			var level = levelToLoad;
			levelToLoad = null;
			foreach (var go in objects.ToArray()) Remove(go);
			coroutines.Clear();
			SceneBuilder(level);
		}

		static void Remove(GameObject go)
		{
			go.transform.SetParent(null);
			foreach (var o in Tree(go))
			{
				o.destroyed = true;
				objects.Remove(o);
				foreach (var c in o.components)
				{
					c.destroyed = true;
					if (c is MonoBehaviour b) behaviours.Remove(b);
				}
			}
		}

		static bool Live(MonoBehaviour b) { return !b.destroyed && b.gameObject.activeInHierarchy; }

		static MethodInfo Find(MonoBehaviour b, string name)
		{
			return b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
		}

		static Action Bind(MonoBehaviour b, string name)
		{
			var m = Find(b, name);
			return m == null || m.ReturnType != typeof(void) ? () => { } : (Action)Delegate.CreateDelegate(typeof(Action), b, m);
		}

		/// <summary>An exception in a script is logged and the frame goes on, as in Unity.</summary>
		static void Call(Action action)
		{
			try { action(); }
			catch (Exception e) { Debug.Log("Exception: " + (e is TargetInvocationException t ? t.InnerException : e)); }
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var r = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(r);
			Advance(r);
			return r;
		}

		static bool Ready(Coroutine r)
		{
			if (r.www != null) return r.www.Wait(Step);
			return frame >= r.readyFrame && Time.time >= r.readyTime - 1e-4f;
		}

		static void Advance(Coroutine r)
		{
			bool more = false;
			Call(() => more = r.routine.MoveNext());
			if (!more) { r.done = true; return; }
			var current = r.routine.Current;
			r.www = current as WWW;
			r.readyFrame = frame + 1;
			r.readyTime = current is WaitForSeconds w ? Time.time + w.seconds : 0;
		}
	}
}
