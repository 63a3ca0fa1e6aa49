// Stands in for the Unity engine's IMGUI: controls are recorded for the frame, not drawn.
namespace UnityEngine
{
	public class GUIStyle
	{
		public string name;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public static class GUI
	{
		public static void Box(Rect position, string text, GUIStyle style) { Engine.drawn.Add(("Box", position, text, style)); }
		public static void Label(Rect position, string text, GUIStyle style) { Engine.drawn.Add(("Label", position, text, style)); }

		/// <summary>True for the first button drawn under the frame's click.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Engine.drawn.Add(("Button", position, text, style));
			if (Engine.click is not Vector3 click || !position.Contains(click)) return false;
			Engine.click = null;
			return true;
		}
	}
}
