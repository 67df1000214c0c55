// Stand-in for the engine's immediate GUI: it draws text, not pixels. Each control adds a line to the
// frame's screen, and the frame's input command (see Engine) clicks, types or slides it.
using System;
using System.Globalization;

namespace UnityEngine
{
	public enum TextAnchor { MiddleCenter }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public TextAnchor alignment;
	}

	public class GUISkin
	{
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI
	{
		public static bool enabled = true;
		public static Color color;
		public static GUISkin skin = new GUISkin();

		static void Show(string line)
		{
			Engine.screen.Add(enabled ? line : line + " (disabled)");
		}

		static string Given(string verb)
		{
			return enabled ? Engine.Given(verb) : null;
		}

		public static void Box(Rect position, string text)
		{
			Show("[box] " + text);
		}

		public static void Label(Rect position, string text)
		{
			Show("[label] " + text.Replace('\n', ' '));
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			// In this stub the style is ignored, so the line shows no colour or alignment, unlike
			// Unity, which draws the text with that style.
			Label(position, text);
		}

		public static bool Button(Rect position, string text)
		{
			Show("[button] " + text);
			return enabled && Engine.Clicked(text);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			// The style is dropped here too.
			return Button(position, text);
		}

		public static bool Button(Rect position, Texture image)
		{
			return Button(position, image.name);
		}

		public static bool Toggle(Rect position, bool value, string text)
		{
			if (enabled && Engine.Clicked(text))
				value = !value;
			Show("[toggle] " + text + ": " + (value ? "on" : "off"));
			return value;
		}

		public static string TextField(Rect position, string text)
		{
			return TextField(position, text, int.MaxValue);
		}

		public static string TextField(Rect position, string text, int maxLength)
		{
			text = Given("type") ?? text;
			if (text.Length > maxLength)
				text = text.Substring(0, maxLength);
			Show("[field] " + text);
			return text;
		}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			string slid = Given("slide " + ++Engine.sliders);
			if (slid != null)
				value = float.Parse(slid, CultureInfo.InvariantCulture);
			value = Math.Clamp(value, leftValue, rightValue);
			Show(string.Format(CultureInfo.InvariantCulture, "[slider] {0} ({1}..{2})", value, leftValue, rightValue));
			return value;
		}

		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords)
		{
			Show("[texture] " + image.name);
		}
	}
}
