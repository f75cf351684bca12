// Stand-in for Unity's immediate-mode GUI (UnityEngine): nothing is drawn; a label given during
// Repaint is recorded in Engine.Labels as drawn in this frame.
namespace UnityEngine
{
	public class Event
	{
		/// <summary>
		/// A single event always exists in this stub, whereas Unity's Event.current is null outside
		/// OnGUI.
		/// </summary>
		public static readonly Event current = new Event();
		public EventType type = EventType.Layout;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
		public static readonly GUISkin skin = new GUISkin();
	}

	public class GUISkin
	{
		public GUIStyle textArea = new GUIStyle();
	}

	public class RectOffset
	{
		public int left, right;
	}

	public class GUIContent
	{
		public string text;

		public GUIContent(string text)
		{
			this.text = text;
		}
	}

	public class GUIStyle
	{
		public const int CharacterWidth = 8, LineHeight = 20;
		public RectOffset padding = new RectOffset();
		public TextAnchor alignment;
		public bool wordWrap;

		public GUIStyle()
		{
		}

		public GUIStyle(GUIStyle other)
		{
			padding = new RectOffset { left = other.padding.left, right = other.padding.right };
			alignment = other.alignment;
			wordWrap = other.wordWrap;
		}

		// A fixed width per character, plus the padding.
		public Vector2 CalcSize(GUIContent content)
		{
			return new Vector2(content.text.Length * CharacterWidth + padding.left + padding.right, LineHeight);
		}
	}

	public class GUILayoutOption
	{
		public float width;
	}

	public static class GUILayout
	{
		/// <summary>
		/// These do nothing in this stub, whereas Unity groups and places the controls drawn
		/// between them.
		/// </summary>
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void FlexibleSpace() { }
		public static GUILayoutOption Width(float width) { return new GUILayoutOption { width = width }; }

		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options)
		{
			if (Event.current.type == EventType.Repaint) Engine.Labels.Add(text);
		}
	}
}
