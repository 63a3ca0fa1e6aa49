// Stands in for the Unity engine: objects, components and the player loop that sends their
// messages. Nothing is rendered; visible results are printed on standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The player loop: the build's scenes, the loaded scene's objects, and the frames with their
	/// one-frame input, which the host sets before it runs a frame.
	/// </summary>
	public static class Engine
	{
		public static readonly List<(string name, Action build)> scenes = new List<(string name, Action build)>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>The IMGUI controls drawn by the last frame.</summary>
		public static readonly List<(string kind, Rect rect, string text, GUIStyle style)> drawn = new List<(string kind, Rect rect, string text, GUIStyle style)>();
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static bool mouseDown, mouseUp, quit;
		public static Vector3 mousePosition;
		/// <summary>The IMGUI click of this frame, in pixels from the top left; the first button under it takes it.</summary>
		public static Vector3? click;
		public static int loaded = -1, frame;
		/// <summary>The frame count when the last scene loaded: equal to frame when the frame just run loaded one.</summary>
		public static int loadedAt = -1;
		static int next = -1;
		static readonly List<(MonoBehaviour owner, IEnumerator routine, int resume)> routines = new List<(MonoBehaviour owner, IEnumerator routine, int resume)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Asks for a scene, loaded at the end of the current frame.</summary>
		public static void Load(int index) { next = index; }
		public static void Load(string name) { next = scenes.FindIndex(s => s.name == name); }

		/// <summary>
		/// Runs one frame: Start to new behaviours, then the frame's events (the host's physics and
		/// uGUI input), Update, coroutines and OnGUI; then it clears the input and loads a scene
		/// asked for.
		/// </summary>
		public static void Frame(Action events = null)
		{
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started && b.gameObject.activeSelf) { b.started = true; Send(b, "Start"); }
			events?.Invoke();
			SendAll("Update");
			foreach (var r in routines.Where(r => r.resume <= frame).ToList())
				if (routines.Remove(r)) Run(r.owner, r.routine);
			drawn.Clear();
			SendAll("OnGUI");
			keys.Clear();
			mouseDown = mouseUp = false;
			click = null;
			frame++;
			if (next < 0) return;
			SendAll("OnDisable");
			objects.Clear();
			routines.Clear();
			loaded = next;
			loadedAt = frame;
			next = -1;
			Console.WriteLine("scene " + loaded + " " + scenes[loaded].name);
			scenes[loaded].build();
			SendAll("Awake");
		}

		/// <summary>Sends a message to the behaviours of an active object, as physics does with OnTriggerEnter.</summary>
		public static void Send(GameObject target, string message, params object[] args)
		{
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
				if (target.activeSelf) Send(b, message, args);
		}

		internal static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo m))
				methods[(type, name)] = m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m;
		}

		/// <summary>Runs a coroutine to its next yield, as the engine does when it starts or resumes one.</summary>
		internal static void Run(MonoBehaviour owner, IEnumerator routine)
		{
			if (!routine.MoveNext()) return;
			int wait = routine.Current is WaitForSeconds w ? (int)Math.Round(w.seconds / Time.deltaTime) : 1;
			routines.Add((owner, routine, frame + Math.Max(wait, 1)));
		}

		internal static void Deactivated(GameObject target)
		{
			routines.RemoveAll(r => r.owner.gameObject == target);
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>()) Send(b, "OnDisable");
		}

		static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static void SendAll(string message)
		{
			foreach (MonoBehaviour b in Behaviours())
				if (b.gameObject.activeSelf) Send(b, message);
		}

		/// <summary>A script's exception is logged and the frame goes on, as in the engine.</summary>
		static void Send(MonoBehaviour b, string message, params object[] args)
		{
			try { Method(b.GetType(), message)?.Invoke(b, args); }
			catch (TargetInvocationException e) { Debug.Log(e.InnerException); }
		}
	}

	public class Object
	{
		public string name;
		public static implicit operator bool(Object o) => o is not null;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			bool was = activeSelf;
			activeSelf = value;
			if (was && !value) Engine.Deactivated(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public static GameObject Find(string name) => Engine.objects.Find(o => o.activeSelf && o.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.Find(o => o.activeSelf && o.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public static void print(object message) => Debug.Log(message);
		public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);
		public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Method(GetType(), methodName).Invoke(this, null));
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
