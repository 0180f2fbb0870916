// Stand-in for Unity's Input and immediate-mode GUI on a 1280x800 screen: one OnGUI pass for each input event of
// the frame, then a Repaint pass whose draws are recorded as the screen the host prints.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		None = 0,
		Backspace = 8,
		Escape = 27,
	}

	public static class Input
	{
		internal static Vector2 pointer;
		internal static bool held, down, up;
		internal static readonly HashSet<KeyCode> keys_down = new HashSet<KeyCode>(), keys_up = new HashSet<KeyCode>();
		internal static readonly List<Event> events = new List<Event>();

		// Origin at the bottom left, as in Unity.
		public static Vector3 mousePosition => new Vector3(pointer.x, Screen.height - pointer.y, 0);

		/// <summary>
		/// Only button 0 is tracked here; Unity also reports the right and middle buttons for 1 and
		/// 2.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && down;
		public static bool GetMouseButton(int button) => button == 0 && held;
		public static bool GetKeyDown(KeyCode key) => keys_down.Contains(key);
		public static bool GetKeyUp(KeyCode key) => keys_up.Contains(key);

		internal static void EndFrame()
		{
			down = up = false;
			keys_down.Clear();
			keys_up.Clear();
			events.Clear();
		}
	}

	public static partial class Engine
	{
		// Host input, in the layout's coordinates with the origin at the top left; each holds for the next frame.
		public static void Pointer(float x, float y) => Input.pointer = new Vector2(x, y);

		public static void Press()
		{
			Input.held = Input.down = true;
			GUI.press_point = Input.pointer;
			Input.events.Add(new Event { type = EventType.MouseDown, mousePosition = Input.pointer });
		}

		public static void Release()
		{
			Input.held = false;
			Input.up = true;
			Input.events.Add(new Event { type = EventType.MouseUp, mousePosition = Input.pointer });
		}

		public static void Key(KeyCode key, bool down)
		{
			(down ? Input.keys_down : Input.keys_up).Add(key);
			Input.events.Add(new Event { type = down ? EventType.KeyDown : EventType.KeyUp, keyCode = key });
		}

		public static void Type(string text) => Input.events.Add(new Event { type = EventType.KeyDown, text = text });

		// What the last Repaint pass drew.
		public static IReadOnlyList<string> Screen => GUI.shown;
	}

	public enum EventType
	{
		MouseDown,
		MouseUp,
		KeyDown,
		KeyUp,
		Repaint,
		Used,
	}

	public class Event
	{
		public EventType type;
		internal Vector2 mousePosition;
		internal KeyCode keyCode;
		internal string text = "";

		public static Event current;

		internal void Use() => type = EventType.Used;
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		static readonly Matrix4x4 identity = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
		public static Matrix4x4 matrix = identity;
		static readonly Stack<Vector2> groups = new Stack<Vector2>();
		static Vector2 offset;
		internal static Vector2 press_point;
		static List<string> drawing = new List<string>();
		internal static List<string> shown = new List<string>();

		internal static void Frame(List<MonoBehaviour> scripts)
		{
			var passes = new List<Event>(Input.events) { new Event { type = EventType.Repaint, mousePosition = Input.pointer } };
			foreach (var e in passes)
			{
				Event.current = e;
				if (e.type == EventType.Repaint) drawing = new List<string>();
				foreach (var s in scripts)
				{
					matrix = identity;
					offset = new Vector2(0, 0);
					groups.Clear();
					if (!s.destroyed) Engine.Call(s, "OnGUI");
				}
			}
			shown = drawing;
		}

		static Rect ToScreen(Rect r) => new Rect(
			(r.x + offset.x) * matrix.scale.x + matrix.position.x, (r.y + offset.y) * matrix.scale.y + matrix.position.y,
			r.width * matrix.scale.x, r.height * matrix.scale.y);

		static void Draw(string what, Rect r)
		{
			if (Event.current.type == EventType.Repaint) drawing.Add($"{what} {ToScreen(r)}");
		}

		public static void Label(Rect position, string text, GUIStyle style) => Draw($"Label \"{text}\" ({style?.name})", position);

		public static void DrawTexture(Rect position, Texture image) => Draw($"Texture {image?.name}", position);

		static string Named(GUIStyle style) => style?.name + (style?.normal.background != null ? " on " + style.normal.background.name : "");

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("Button " + Named(style), position);
			var r = ToScreen(position);
			if (Event.current.type != EventType.MouseUp || !r.Contains(Event.current.mousePosition) || !r.Contains(press_point))
				return false;
			Event.current.Use();
			return true;
		}

		public static bool RepeatButton(Rect position, string text, GUIStyle style)
		{
			Draw("RepeatButton " + Named(style), position);
			var r = ToScreen(position);
			return Event.current.type == EventType.Repaint && Input.held && r.Contains(Input.pointer) && r.Contains(press_point);
		}

		public static string TextField(Rect position, string text, GUIStyle style)
		{
			// Every KeyDown edits every TextField drawn in that pass, with no keyboard focus as
			// Unity requires. A Backspace on empty text still appends the event's empty text and
			// uses the event.
			if (Event.current.type == EventType.KeyDown)
			{
				if (Event.current.keyCode == KeyCode.Backspace && text.Length > 0) text = text.Substring(0, text.Length - 1);
				else text += Event.current.text;
				Event.current.Use();
			}
			Draw($"TextField \"{text}\" ({style?.name})", position);
			return text;
		}

		public static void BeginGroup(Rect position)
		{
			groups.Push(offset);
			offset = new Vector2(offset.x + position.x, offset.y + position.y);
		}

		public static void EndGroup() => offset = groups.Pop();
	}
}
