// Stand-in for the Unity engine (UnityEngine): the immediate-mode GUI. Nothing is drawn: each control is recorded with its tint (GUI.color)
// in Host.Drawn, and a button returns true when the host's click lies in its rect.
namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's immediate-mode GUI controls. Each call builds a record in Host.Drawn
	/// through Record, and buttons ask Hit about the pending click. A successful Hit clears the
	/// click, so within one pass only the first enabled control drawn under it returns true.
	/// GUIStyle and GUISkin only hold names, a font size and an alignment, and no drawing or layout
	/// reads them.
	/// </summary>
	public class GUIStyle
	{
		public string name = string.Empty;
		public int fontSize;
		public TextAnchor alignment;
	}

	public class GUISkin : Object
	{
		public GUIStyle box = new GUIStyle { name = "box" }, button = new GUIStyle { name = "button" }, label = new GUIStyle { name = "label" };
		public GUIStyle[] customStyles = NewStyles();
		public Font font;

		static GUIStyle[] NewStyles()
		{
			GUIStyle[] s = new GUIStyle[32];
			for (int i = 0; i < s.Length; i++)
				s[i] = new GUIStyle { name = "custom" + i };
			return s;
		}
	}

	public class GUIContent
	{
		public Texture image;
		public string text;

		public GUIContent(Texture image, string text)
		{
			this.image = image;
			this.text = text;
		}
	}

	public static class GUI
	{
		static GUISkin defaultSkin = new GUISkin();
		public static GUISkin skin = defaultSkin;
		public static Color color = Color.white, backgroundColor = Color.white;
		public static int depth;
		public static bool enabled = true;

		internal static void ResetState()
		{
			skin = defaultSkin;
			color = backgroundColor = Color.white;
			enabled = true;
		}

		static GUIControl Record(string kind, Rect r, string text, string style)
		{
			GUIControl c = new GUIControl { kind = kind, rect = r, text = text ?? string.Empty, style = style, color = color };
			Host.Drawn.Add(c);
			return c;
		}

		static string Name(Texture t)
		{
			return t == null ? string.Empty : t.name;
		}

		static bool Hit(Rect r)
		{
			if (!enabled || Host.click == null || !r.Contains(Host.click.Value))
				return false;
			Host.click = null;
			return true;
		}

		public static void Box(Rect r, string text) { Record("Box", r, text, "box"); }
		public static void Box(Rect r, string text, string style) { Record("Box", r, text, style); }
		public static void Box(Rect r, Texture image) { Record("Box", r, Name(image), "box"); }
		public static void Label(Rect r, string text) { Record("Label", r, text, "label"); }
		public static void Label(Rect r, string text, string style) { Record("Label", r, text, style); }
		public static void Label(Rect r, Texture image) { Record("Label", r, Name(image), "label"); }
		public static void Label(Rect r, GUIContent content) { Record("Label", r, content.text != null && content.text.Length > 0 ? content.text : Name(content.image), "label"); }
		public static void DrawTexture(Rect r, Texture image) { Record("Texture", r, Name(image), null); }
		public static void DrawTexture(Rect r, Texture image, ScaleMode mode, bool alphaBlend) { Record("Texture", r, Name(image), null); }

		public static bool Button(Rect r, string text)
		{
			Record("Button", r, text, "button");
			return Hit(r);
		}

		public static bool Button(Rect r, string text, string style)
		{
			Record("Button", r, text, style);
			return Hit(r);
		}

		public static bool Button(Rect r, Texture image)
		{
			Record("Button", r, Name(image), "button");
			return Hit(r);
		}

		public static bool RepeatButton(Rect r, string text)
		{
			Record("RepeatButton", r, text, "button");
			// true on every pass while the left mouse button is held over it (GUI y runs down from the top)
			return Hit(r) || (enabled && Input.GetMouseButton(0) && r.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)));
		}

		// Returns the text the host typed (Host.TypedText) for this pass, else the text given.
		public static string TextField(Rect r, string text, int maxLength)
		{
			if (Host.TypedText != null)
				text = Host.TypedText.Length > maxLength ? Host.TypedText.Substring(0, maxLength) : Host.TypedText;
			Record("TextField", r, text, "textfield");
			return text;
		}
	}
}
