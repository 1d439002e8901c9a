// Stand-in for the Unity engine: input set by the host for one frame, and the camera that maps
// screen pixels to the world.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal class Frame
		{
			public List<Touch> touches = new List<Touch>();
			public List<KeyCode> keys = new List<KeyCode>();
			public Vector3 mousePosition;
			public bool mouseDown, mouseUp;
		}

		internal static Frame pending = new Frame(), current = new Frame();
		static bool held;

		public static int touchCount => current.touches.Count;
		public static Vector3 mousePosition => current.mousePosition;
		/// <summary>
		/// Always zero in this stub, unlike Unity, which reads the device's accelerometer.
		/// </summary>
		public static Vector3 acceleration => Vector3.zero;

		public static Touch GetTouch(int index) => current.touches[index];
		/// <summary>
		/// Only button 0 ever reports in this stub, while Unity also reports the other mouse
		/// buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && current.mouseDown;
		public static bool GetMouseButtonUp(int button) => button == 0 && current.mouseUp;
		public static bool GetMouseButton(int button) => button == 0 && held;
		public static bool GetKeyDown(KeyCode key) => current.keys.Contains(key);

		internal static void Next()
		{
			current = pending;
			pending = new Frame { mousePosition = current.mousePosition };
			if (current.mouseDown) { held = true; }
			if (current.mouseUp) { held = false; }
		}

		internal static void Clear()
		{
			current = new Frame();
			held = false;
		}
	}

	public class Camera : Behaviour
	{
		public bool orthographic = true;
		public float orthographicSize = 5;

		/// <summary>The Camera on the object tagged "MainCamera".</summary>
		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float unit = 2 * orthographicSize / Screen.height;
			Vector3 c = transform.position;
			return new Vector3(c.x + (position.x - Screen.width / 2f) * unit, c.y + (position.y - Screen.height / 2f) * unit, c.z + position.z);
		}
	}
}
