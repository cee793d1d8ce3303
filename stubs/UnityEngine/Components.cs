// Stand-in for Unity's built-in components and assets (UnityEngine namespace). Rendering, sound and
// animation are devices here: the components keep their state, and audio writes each clip that starts to the log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Sprite : Object { }

	public class Renderer : Component
	{
		Material own;
		public Material material { get { return own ?? (own = new Material()); } set { own = value; } }
	}

	public class MeshRenderer : Renderer { }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public enum TextAnchor { MiddleCenter }

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = new Color(1, 1, 1, 1);
		public TextAnchor anchor;
	}

	public abstract class Collider : Component { }

	/// <summary>A tap hits it when the point is inside size (world units, x and y) around the object's position.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 0);
	}

	/// <summary>An orthographic camera looking along +z at a 720x1280 screen.</summary>
	public class Camera : Component
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				// Unity returns the first enabled camera tagged MainCamera; this stub takes the
				// first live, active object with any Camera, tag unchecked.
				foreach (var o in Engine.objects)
					if (!o.destroyed && o.activeInHierarchy && o.GetComponent<Camera>() is Camera c) return c;
				return null;
			}
		}

		float HalfWidth { get { return orthographicSize * Screen.width / Screen.height; } }

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			var c = transform.position;
			return new Vector3((p.x - c.x) / HalfWidth * Screen.width / 2 + Screen.width / 2,
				(p.y - c.y) / orthographicSize * Screen.height / 2 + Screen.height / 2, p.z - c.z);
		}

		public Ray ScreenPointToRay(Vector3 s)
		{
			var c = transform.position;
			return new Ray { origin = new Vector3(c.x + (s.x - Screen.width / 2) / (Screen.width / 2) * HalfWidth,
				c.y + (s.y - Screen.height / 2) / (Screen.height / 2) * orthographicSize, c.z) };
		}
	}

	public class AudioClip : Object { }

	/// <summary>Keeps clip, playing, volume and time; a clip plays until it is stopped, its time running with game time.</summary>
	public class AudioSource : Behaviour
	{
		AudioClip current;
		/// <summary>A new clip starts from its beginning: it takes the time back to 0.</summary>
		public AudioClip clip { get { return current; } set { current = value; time = 0; } }
		public float volume = 1;
		float timeAt, startedAt;
		public float time
		{
			get { return isPlaying ? timeAt + Time.time - startedAt : timeAt; }
			set { timeAt = value; startedAt = Time.time; }
		}
		public bool isPlaying { get; private set; }

		public void Play()
		{
			startedAt = Time.time;
			isPlaying = true;
			Debug.Log("[audio] " + gameObject.name + " plays " + clip?.name + " volume " + volume + " from " + timeAt.ToString("0.0") + " s");
		}

		public void Stop() { isPlaying = false; timeAt = 0; }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			Debug.Log("[audio] sfx " + clip?.name + " volume " + volume);
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetInteger(string name, int value) { parameters[name] = value; }
	}

	public class AnimationClip : Object
	{
		public float length = 1;
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip;
		/// <summary>
		/// Does nothing here, while Unity's Play starts the clip.
		/// </summary>
		public void Play() { }
	}

	/// <summary>Counts the particles it is asked to emit.</summary>
	public class ParticleSystem : Component
	{
		public int emitted;
		public void Emit(int count) { emitted += count; }
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	/// <summary>Keeps the labels of the frame for the host's <c>show</c>.</summary>
	public static class GUI
	{
		public static void Label(Rect position, string text, GUIStyle style) { Engine.labels.Add(text); }

		public static string TextField(Rect position, string text, GUIStyle style)
		{
			Engine.labels.Add(text);
			return text;
		}
	}
}
