// Stands in for Unity 4's Input and Screen: state the host sets (key-ups last one frame until Input.EndFrame; no mouse).
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { None = 0, Escape = 27 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

		public static Vector3 acceleration { get; set; }
		public static Vector3 mousePosition { get; set; }
		public static bool multiTouchEnabled { get; set; }
		public static Touch[] touches { get; set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static float GetAxis(string axisName) { return 0f; }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
		public static bool GetMouseButton(int button) { return false; }
		public static bool GetMouseButtonUp(int button) { return false; }

		// Host side: a key released this frame.
		public static void KeyUp(KeyCode key) { keysUp.Add(key); }
		// Host side: a finger put down at a screen point (Began, then Stationary) or lifted (Ended for one frame).
		public static void SetTouch(int fingerId, Vector2 position, bool down)
		{
			var list = new List<Touch>(touches);
			int i = list.FindIndex(x => x.fingerId == fingerId);
			if (down && i < 0) list.Add(new Touch { fingerId = fingerId, position = position, phase = TouchPhase.Began });
			else if (!down && i >= 0) list[i] = new Touch { fingerId = fingerId, position = list[i].position, phase = TouchPhase.Ended };
			touches = list.ToArray();
		}
		// Called by the host at the end of each frame: one-frame events are over.
		public static void EndFrame()
		{
			touches = System.Array.ConvertAll(System.Array.FindAll(touches, x => x.phase != TouchPhase.Ended), x => { x.phase = TouchPhase.Stationary; return x; });
			keysUp.Clear();
		}
	}

	public static class Screen
	{
		public static int width { get; set; } = 800;
		public static int height { get; set; } = 480;
		public static int sleepTimeout { get; set; } = -2;
	}
}
