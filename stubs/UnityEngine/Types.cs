// Stands in for the Unity engine: the value types, components and services that the scripts call.
// No physics, rendering or audio output.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float distance = Distance(current, target);
			return distance <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / distance);
		}

		/// <summary>
		/// Trailing zeros are dropped, so a position prints as (0, 0, 10), where Unity prints a
		/// fixed number of decimals.
		/// </summary>
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public static class Mathf
	{
		public const float PI = MathF.PI;
		public static float Sin(float f) => MathF.Sin(f);
		public static float Cos(float f) => MathF.Cos(f);
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class RectTransform : Transform { }
	public class Collider : Component { }
	public class Collision { }
	public class Texture : Object { }
	public class AudioClip : Object { }

	/// <summary>Nothing moves: AddForce only adds to the velocity.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		/// <summary>
		/// Unity's default force mode scales the force by the fixed time step and divides it by
		/// mass; here the whole force becomes velocity at once.
		/// </summary>
		public void AddForce(Vector3 force) { velocity = velocity + force; }
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			if (clip && !AudioListener.pause) Console.WriteLine("sound " + clip.name);
		}
	}

	public class Animator : Behaviour
	{
		public readonly SortedDictionary<string, bool> bools = new SortedDictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
	}

	public class LineRenderer : Component
	{
		Vector3[] positions = new Vector3[0];
		public int positionCount { get => positions.Length; set => Array.Resize(ref positions, value); }
		public void SetVertexCount(int count) { positionCount = count; }
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
		public Vector3 GetPosition(int index) => positions[index];
	}

	public static class Time
	{
		/// <summary>
		/// This is fixed here, where Unity measures each frame, so a wait of 1 s is exactly 50
		/// frames.
		/// </summary>
		public const float deltaTime = 0.02f;
	}

	public static class Screen
	{
		/// <summary>
		/// These are fixed, where Unity reports the actual window size.
		/// </summary>
		public const int width = 1280, height = 720;
	}

	public enum KeyCode { Escape }

	/// <summary>The mouse position is in pixels from the bottom left, as in the engine.</summary>
	public static class Input
	{
		public static Vector3 mousePosition => Engine.mousePosition;
		public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key);
		public static bool GetMouseButtonDown(int button) => button == 0 && Engine.mouseDown;
		public static bool GetMouseButtonUp(int button) => button == 0 && Engine.mouseUp;
	}

	/// <summary>Kept in memory for the life of the process.</summary>
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>(StringComparer.Ordinal);
		public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;
		public static void SetInt(string key, int value) { values[key] = value; }
	}

	public static class Resources
	{
		/// <summary>An AudioClip when Resources/path.wav lies beside the program, else null.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			bool found = systemTypeInstance == typeof(AudioClip) && File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".wav"));
			return found ? new AudioClip { name = Path.GetFileName(path) } : null;
		}
	}

	/// <summary>The engine's log, on standard error.</summary>
	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public static class Application
	{
		public static int loadedLevel => Engine.loaded;
		public static string loadedLevelName => Engine.scenes[Engine.loaded].name;
		public static void LoadLevel(int index) { Engine.Load(index); }
		public static void LoadLevel(string name) { Engine.Load(name); }
		public static void OpenURL(string url) { Console.WriteLine("url " + url); }
		public static void Quit() { Console.WriteLine("quit"); Engine.quit = true; }
	}
}
