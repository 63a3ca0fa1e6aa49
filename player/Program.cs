// The host, which plays the part of the engine's player: it loads the build's scenes, runs frames
// and passes in the player's input, read as commands from standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Starts the game at scene 0 and runs one command a line until the input ends or the game quits.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Run("load", "0", null);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			try
			{
				Run(words[0], line.Substring(words[0].Length).Trim(), words.Skip(1).ToArray());
			}
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
			{
				Console.WriteLine("error: " + line + ": " + e.Message);
			}
		}
	}

	static void Run(string command, string rest, string[] args)
	{
		switch (command)
		{
			case "load": Load(rest); break;
			case "wait":
				for (int n = (int)Math.Round(Number(rest) / Time.deltaTime); n > 0 && !Engine.quit; n--) Engine.Frame();
				break;
			case "key":
				Engine.keys.Add(Enum.Parse<KeyCode>(rest));
				Engine.Frame();
				break;
			case "click":
				Engine.click = new Vector3(Number(args[0]) * Screen.width, Number(args[1]) * Screen.height, 0);
				Engine.Frame();
				break;
			case "press":
				Button button = GameObject.Find(rest)?.GetComponent<Button>();
				if (!button) throw new ArgumentException("no active button " + rest);
				Engine.Frame(() => { if (button.interactable) button.onClick(); });
				break;
			case "swipe":
				Engine.mousePosition = Touch(args[0], args[1]);
				Engine.mouseDown = true;
				Engine.Frame();
				Engine.mousePosition = Touch(args[2], args[3]);
				Engine.mouseUp = true;
				Engine.Frame();
				break;
			case "hit":
				GameObject[] targets = args.Select(GameObject.Find).ToArray();
				if (targets.Contains(null)) throw new ArgumentException("no active object among " + rest);
				Collider ball = GameObject.Find("ball").GetComponent<Collider>();
				Engine.Frame(() => { foreach (GameObject target in targets) Engine.Send(target, "OnTriggerEnter", ball); });
				break;
			case "look": Look(); break;
			case "pref": PlayerPrefs.SetInt(args[0], int.Parse(args[1])); break;
			case "prefs":
				foreach (var pref in PlayerPrefs.values) Console.WriteLine("pref " + pref.Key + " " + pref.Value);
				break;
			default: throw new ArgumentException("unknown command");
		}
		// Whoever asked for a scene, its first frame runs before the next command.
		while (Engine.loadedAt == Engine.frame) Engine.Frame();
	}

	/// <summary>Asks for the scene by index or name; it loads at the end of one frame.</summary>
	static void Load(string scene)
	{
		if (int.TryParse(scene, out int index) && index >= 0 && index < Engine.scenes.Count) Engine.Load(index);
		else if (Engine.scenes.Any(s => s.name == scene)) Engine.Load(scene);
		else throw new ArgumentException("no scene " + scene);
		Engine.Frame();
	}

	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	/// <summary>A touch at fractions of the screen from the top left, as the engine's mouse position (pixels from the bottom left).</summary>
	static Vector3 Touch(string x, string y) => new Vector3(Number(x) * Screen.width, (1 - Number(y)) * Screen.height, 0);

	static string Fraction(float pixels, int of) => (pixels / of).ToString("0.###", CultureInfo.InvariantCulture);

	/// <summary>Prints the scene, the last frame's IMGUI controls and the active objects.</summary>
	static void Look()
	{
		Console.WriteLine("look: scene " + Engine.loaded + " " + Application.loadedLevelName);
		foreach (var c in Engine.drawn)
			Console.WriteLine($"{c.kind} {c.style?.name} \"{c.text}\" at {Fraction(c.rect.x, Screen.width)} {Fraction(c.rect.y, Screen.height)} size {Fraction(c.rect.width, Screen.width)} {Fraction(c.rect.height, Screen.height)}");
		foreach (GameObject o in Engine.objects.Where(o => o.activeSelf))
		{
			string line = "object " + o.name + " " + o.transform.position;
			Text text = o.GetComponent<Text>();
			if (text) line += " text \"" + text.text + "\"";
			Button button = o.GetComponent<Button>();
			if (button) line += button.interactable ? " button" : " button locked";
			Animator animator = o.GetComponent<Animator>();
			if (animator) line += string.Concat(animator.bools.Select(b => " " + b.Key + "=" + b.Value));
			LineRenderer ring = o.GetComponent<LineRenderer>();
			if (ring && ring.positionCount > 0) line += " line of " + ring.positionCount + " from " + ring.GetPosition(0) + " to " + ring.GetPosition(ring.positionCount - 1);
			Console.WriteLine(line);
		}
	}
}
