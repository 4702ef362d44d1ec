/*
 * Plain stand-in of Unity's immediate-mode GUI: nothing is drawn. Each Button, Label and
 * DrawTexture of the last OnGUI pass is kept as a GUILine for the host, and a Button gives true
 * in the pass of the frame that holds a click inside its Rect; the first one drawn there takes it.
 */
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI {
		public static int depth;

		public static bool Button (Rect position, string text) {
			return Draw("Button", position, text, "button");
		}

		public static bool Button (Rect position, string text, GUIStyle style) {
			return Draw("Button", position, text, style.name);
		}

		public static bool Button (Rect position, Texture image, GUIStyle style) {
			return Draw("Button", position, Name(image), style.name);
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			Draw("Label", position, text, style.name);
		}

		public static void Label (Rect position, Texture image, GUIStyle style) {
			Draw("Label", position, Name(image), style.name);
		}

		public static void DrawTexture (Rect position, Texture image) {
			Draw("DrawTexture", position, Name(image), "");
		}

		static string Name (Texture image) {
			return image == null ? "" : image.name;
		}

		static bool Draw (string kind, Rect r, string text, string style) {
			Player.gui.Add(new GUILine { kind = kind, rect = r, text = text, style = style });
			if (kind != "Button" || Player.click == null)
				return false;
			Vector2 c = Player.click.Value;
			if (c.x < r.x || c.y < r.y || c.x >= r.x + r.width || c.y >= r.y + r.height)
				return false;
			Player.click = null;
			return true;
		}
	}

	public class GUIStyle {
		public static GUIStyle none = new GUIStyle { name = "none" };
		public string name = "";
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
	}

	public class GUIStyleState {
		public Color textColor;
		public Texture2D background;
	}

	public class GUIContent {}

	/// <summary>One drawn control of the last OnGUI pass (host side, not a Unity API).</summary>
	public class GUILine {
		public string kind;
		public Rect rect;
		public string text;
		public string style;

		public override string ToString () {
			return kind + " (" + rect.x + ", " + rect.y + ", " + rect.width + ", " + rect.height + ") \"" + text + "\" " + style;
		}
	}
}
