// Stand-in for the Unity engine (not the engine itself): the immediate-mode GUI, recorded instead
// of rendered. A button fires on the frame the pointer is released inside it, when the press also
// began there and GUI.enabled is true; one click fires one button.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public enum TextClipping { Overflow, Clip }

	public class RectOffset
	{
		public int left, right, top, bottom;
	}

	public class GUIStyleState
	{
		public Color textColor = Color.white;
		public Texture2D background;
	}

	public class GUIStyle
	{
		public Font font;
		public GUIStyleState normal = new GUIStyleState(), active = new GUIStyleState();
		public RectOffset border = new RectOffset(), padding = new RectOffset();
		public TextAnchor alignment;
		public bool wordWrap;
		public TextClipping clipping;

		/// <summary>Lines of the text times a line height of 24.</summary>
		public float CalcHeight(GUIContent content, float width) => (content.text ?? "").Split('\n').Length * 24f;
	}

	public class GUIContent
	{
		public string text;
		public GUIContent(string text) { this.text = text; }
	}

	/// <summary>One drawn control: its kind, its text (or texture name), where it landed on screen.</summary>
	public class GuiControl
	{
		public string Kind, Text;
		public Rect Rect;
		public bool Disabled;
		public Color TextColor = Color.white;
		public float Alpha = 1f;

		public override string ToString()
		{
			string text = Text == null ? "" : " \"" + Text.Replace("\n", "\\n") + "\"";
			string color = TextColor.r == 1 && TextColor.g == 1 && TextColor.b == 1 ? "" : " color " + TextColor;
			string alpha = Alpha < 1 ? $" alpha {Alpha:0.##}" : "";
			return $"{Kind}{text} @ {Rect}{color}{alpha}{(Disabled ? " disabled" : "")}";
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			GUI.matrix = Matrix4x4.TRS(pivotPoint, Quaternion.identity, Vector3.one)
				* Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0, 0, angle), Vector3.one)
				* Matrix4x4.TRS(-(Vector3)pivotPoint, Quaternion.identity, Vector3.one) * GUI.matrix;
		}
	}

	public static class GUI
	{
		internal static readonly List<GuiControl> record = new List<GuiControl>();
		internal static Vector2? pressedAt;
		internal static bool clickUsed;
		static readonly Stack<(Vector2 offset, Rect clip)> groups = new Stack<(Vector2, Rect)>();

		public static Color color { get; set; } = Color.white;
		public static bool enabled { get; set; } = true;
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

		internal static void BeginFrame()
		{
			record.Clear();
			groups.Clear();
			clickUsed = false;
			color = Color.white;
			enabled = true;
			matrix = Matrix4x4.identity;
		}

		static Vector2 Offset => groups.Count > 0 ? groups.Peek().offset : Vector2.zero;
		static Rect Clip => groups.Count > 0 ? groups.Peek().clip : new Rect(0, 0, Screen.width, Screen.height);

		/// <summary>The rectangle on screen, in pixels from the top left.</summary>
		static Rect ToScreen(Rect r)
		{
			Vector2 o = Offset;
			Vector3 a = matrix.MultiplyPoint(new Vector3(r.x + o.x, r.y + o.y, 0));
			Vector3 b = matrix.MultiplyPoint(new Vector3(r.xMax + o.x, r.yMax + o.y, 0));
			return new Rect(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Abs(b.x - a.x), Math.Abs(b.y - a.y));
		}

		static Rect Intersect(Rect a, Rect b)
		{
			float x = Math.Max(a.x, b.x), y = Math.Max(a.y, b.y);
			return new Rect(x, y, Math.Max(0, Math.Min(a.xMax, b.xMax) - x), Math.Max(0, Math.Min(a.yMax, b.yMax) - y));
		}

		/// <summary>Records the control when any of it shows; returns the visible part on screen.</summary>
		static Rect? Add(string kind, Rect r, string text, GUIStyle style = null)
		{
			Rect screen = ToScreen(r), visible = Intersect(screen, Clip);
			if (visible.width <= 0 || visible.height <= 0) return null;
			if (string.IsNullOrEmpty(text) && style?.normal.background != null) text = "[" + style.normal.background.name + "]";
			record.Add(new GuiControl { Kind = kind, Text = text, Rect = screen, Disabled = !enabled, TextColor = style?.normal.textColor ?? Color.white, Alpha = color.a });
			return visible;
		}

		static Vector2 PointerOnScreen => new Vector2(Input.pointer.x, Screen.height - Input.pointer.y);

		public static void Label(Rect position, string text) => Add("Label", position, text);
		public static void Label(Rect position, string text, GUIStyle style) => Add("Label", position, text, style);
		public static void Box(Rect position, string text, GUIStyle style) => Add("Box", position, text, style);
		public static void DrawTexture(Rect position, Texture image) => Add("Texture", position, image?.name);
		/// <summary>
		/// Unity draws this overload with the skin's button style; this stub passes no style, so
		/// the control is recorded with white text.
		/// </summary>
		public static bool Button(Rect position, string text) => Button(position, text, null);

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Rect? visible = Add("Button", position, text, style);
			if (visible == null || !enabled || clickUsed || !Input.mouseUp || pressedAt == null) return false;
			if (!visible.Value.Contains(pressedAt.Value) || !visible.Value.Contains(PointerOnScreen)) return false;
			clickUsed = true;
			return true;
		}

		/// <summary>While a press that began on the slider is held, the value follows the pointer.</summary>
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			Rect screen = ToScreen(position);
			if (enabled && (Input.mouseHeld || Input.mouseUp) && pressedAt != null && screen.Contains(pressedAt.Value))
			{
				float t = Mathf.Clamp((PointerOnScreen.x - screen.x) / screen.width, 0f, 1f);
				value = leftValue + t * (rightValue - leftValue);
			}
			Add("Slider", position, value.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture));
			return value;
		}

		public static void BeginGroup(Rect position)
		{
			Vector2 o = Offset;
			Rect screen = ToScreen(position);
			groups.Push((new Vector2(position.x + o.x, position.y + o.y), Intersect(screen, Clip)));
		}

		public static void EndGroup()
		{
			if (groups.Count > 0) groups.Pop();
		}

		internal static IEnumerable<GuiControl> Controls => record.ToList();
	}
}
