// Stand-in for Unity's object model (UnityEngine namespace): Object, GameObject, Component, Transform,
// Behaviour and MonoBehaviour, with Unity's null for destroyed objects and Instantiate's deep clone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other && this == other; }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>Clones the whole hierarchy with its components and their serialized field values;
		/// references inside the original point at their clones. The clone is named NAME(Clone).</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be passed here: in this stub a component throws
			// InvalidCastException at this cast, unlike Unity, which clones the component's whole
			// GameObject and returns the matching component.
			var source = (GameObject)original;
			var map = new Dictionary<Object, Object>();
			var clone = CloneTree(source, map);
			foreach (var pair in map)
				if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
			clone.name = source.name + "(Clone)";
			clone.transform.localPosition = position;
			clone.transform.localEulerAngles = rotation.euler;
			Engine.Register(clone);
			return clone;
		}

		static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
		{
			var go = new GameObject(source.name, false) { activeSelf = source.activeSelf };
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localScale = source.transform.localScale;
			go.transform.localEulerAngles = source.transform.localEulerAngles;
			foreach (var c in source.components)
			{
				if (c is Transform) continue;
				var copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.gameObject = go;
				go.components.Add(copy);
				map[c] = copy;
			}
			foreach (var child in source.transform.children)
				CloneTree(child.gameObject, map).transform.SetParent(go.transform);
			return go;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			bool script = from is MonoBehaviour;
			for (var t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Only public fields without NonSerialized are copied into a script's clone,
					// so a private field marked SerializeField keeps its default in this stub,
					// unlike Unity, which copies it.
					if (script && (!f.IsPublic || f.IsNotSerialized)) continue;
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o && map.TryGetValue(o, out var clone)) return clone;
			if (value is Material m) return new Material { color = m.color };
			if (value is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
			{
				var copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
				return copy;
			}
			return value;
		}

		/// <summary>Takes the object and its children out at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			// A component passed here is ignored in this stub, unlike Unity, which removes that
			// component from its GameObject.
			if (obj is GameObject go) Engine.destroyQueue.Add(go);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool inScene;
		public Transform transform { get; }

		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool register)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			if (register) Engine.Register(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool active { get { return activeSelf; } set { activeSelf = value; } }
		internal bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			if (typeof(T) == typeof(TextMesh) && GetComponent<Renderer>() == null) AddComponent<MeshRenderer>();
			var c = new T { gameObject = this };
			components.Add(c);
			if (inScene && c is MonoBehaviour b) Engine.behaviours.Add(b);
			return c;
		}

		public Component GetComponent(Type type) { return components.Find(c => type.IsInstanceOfType(c)); }
		public Component GetComponent(string type) { return components.Find(c => c.GetType().Name == type); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name && !o.destroyed && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		public ParticleSystem particleSystem { get { return gameObject.GetComponent<ParticleSystem>(); } }
		public Animation animation { get { return gameObject.GetComponent<Animation>(); } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	/// <summary>position is the world position through the parents (translation only);
	/// setting parent keeps the world position, as in Unity.</summary>
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localEulerAngles;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
			set { var world = position; SetParent(value); position = world; }
		}

		internal void SetParent(Transform value)
		{
			parentTransform?.children.Remove(this);
			parentTransform = value;
			value?.children.Add(this);
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public void Rotate(float x, float y, float z)
		{
			// Each Euler angle is added on its own and wrapped into 0 to 360 (350 + 20 gives 10),
			// unlike Unity, which applies the turn as a rotation in local space.
			localEulerAngles = new Vector3(Wrap(localEulerAngles.x + x), Wrap(localEulerAngles.y + y), Wrap(localEulerAngles.z + z));
		}

		static float Wrap(float angle)
		{
			angle %= 360;
			return angle < 0 ? angle + 360 : angle;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int readyFrame;
		internal float readyTime;
		internal WWW www;
		internal bool done;
	}

	/// <summary>Start (void or IEnumerator), Update and OnGUI are found by name and called by the frame loop.</summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal Action update, onGUI;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
		public static void print(object message) { Debug.Log(message); }
	}
}
