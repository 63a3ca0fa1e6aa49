// Stands in for the Unity engine's uGUI and scene manager.
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	/// <summary>The host wires onClick, as the scene does, and calls it when the button is pressed.</summary>
	public class Button : Behaviour
	{
		public bool interactable = true;
		public Action onClick;
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		public static void LoadScene(int sceneBuildIndex) { Engine.Load(sceneBuildIndex); }
		public static void LoadScene(string sceneName) { Engine.Load(sceneName); }
		public static Scene GetActiveScene() => new Scene { name = Application.loadedLevelName };
	}
}
