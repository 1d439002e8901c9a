// Stand-in for the Unity engine: the player loop. The host (the example, a test) builds the
// scene's objects, sets the input for the coming frame and calls Engine.Step once a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Coroutine
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			public float wait;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> destroys = new List<Object>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
		static string pendingScene;

		/// <summary>Raised after a requested scene load has emptied the scene; the host builds
		/// the named scene's objects.</summary>
		public static event Action<string> SceneLoaded;

		/// <summary>The scene's objects, in the order they were made.</summary>
		public static IReadOnlyList<GameObject> Objects => objects;

		/// <summary>Set by Application.Quit.</summary>
		public static bool Quit { get; internal set; }

		/// <summary>Frames stepped since the last Reset.</summary>
		public static int FrameCount { get; private set; }

		/// <summary>Empties the scene and the input, and names the active scene.</summary>
		public static void Reset(string scene = "")
		{
			objects.Clear();
			destroys.Clear();
			coroutines.Clear();
			contacts.Clear();
			Input.Clear();
			Input.pending = new Input.Frame();
			SceneLoaded = null;
			pendingScene = null;
			Quit = false;
			FrameCount = 0;
			Application.loadedLevelName = scene;
			Random.rng = new System.Random(1);
		}

		/// <summary>A template object, outside the scene: it gets no calls and Find* does not see
		/// it, but Instantiate copies it into the scene.</summary>
		public static GameObject Prefab(string name) => new GameObject(name, false);

		/// <summary>A touch in screen pixels for the coming frame.</summary>
		public static void Touch(Vector2 position, TouchPhase phase = TouchPhase.Began)
			=> Input.pending.touches.Add(new Touch { position = position, phase = phase });

		/// <summary>The mouse at a screen position for the coming frame, its button going down,
		/// going up, or neither.</summary>
		public static void Mouse(Vector2 position, bool? down = null)
		{
			Input.pending.mousePosition = position;
			Input.pending.mouseDown = down == true;
			Input.pending.mouseUp = down == false;
		}

		public static void Key(KeyCode key) => Input.pending.keys.Add(key);

		internal static IEnumerable<GameObject> Live() => objects.Where(g => g.active && !g.destroyed).ToList();

		static IEnumerable<MonoBehaviour> Behaviours()
			=> Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled && !b.destroyed).ToList();

		/// <summary>Steps one frame: Start, FixedUpdate, the physics step, Update, coroutines,
		/// then destroys and a requested scene load.</summary>
		public static void Step()
		{
			Input.Next();
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started)) {
				b.started = true;
				b.Call("Start");
			}
			foreach (MonoBehaviour b in Behaviours().Where(b => b.started)) { b.Call("FixedUpdate"); }
			Physics2D.Step(contacts);
			foreach (MonoBehaviour b in Behaviours().Where(b => b.started)) { b.Call("Update"); }
			foreach (Coroutine c in coroutines.ToList()) {
				if (c.owner.destroyed || !c.owner.gameObject.active) { coroutines.Remove(c); }
				else if ((c.wait -= Time.deltaTime) <= 1e-4f && !Advance(c)) { coroutines.Remove(c); }
			}
			EndOfFrame();
			FrameCount++;
		}

		internal static bool Advance(Coroutine c)
		{
			if (!c.body.MoveNext()) { return false; }
			c.wait = c.body.Current is WaitForSeconds w ? w.seconds : 0;
			return true;
		}

		static void EndOfFrame()
		{
			foreach (Object o in destroys.ToList()) {
				o.destroyed = true;
				if (o is GameObject g) {
					objects.Remove(g);
					g.components.ForEach(c => c.destroyed = true);
				} else if (o is Component c) {
					c.gameObject.components.Remove(c);
				}
			}
			destroys.Clear();
			if (pendingScene == null) { return; }
			foreach (GameObject g in objects.Where(g => !g.kept).ToList()) {
				g.destroyed = true;
				g.components.ForEach(c => c.destroyed = true);
				objects.Remove(g);
			}
			coroutines.RemoveAll(c => c.owner.destroyed);
			Application.loadedLevelName = pendingScene;
			pendingScene = null;
			SceneLoaded?.Invoke(Application.loadedLevelName);
		}

		internal static void Load(string scene) => pendingScene = scene;
	}

	public static class Time
	{
		/// <summary>One fixed frame time.</summary>
		public static float deltaTime => 1f / 60;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>Follows the process's UI culture.</summary>
		public static SystemLanguage systemLanguage
			=> System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName switch {
				"ko" => SystemLanguage.Korean,
				"ja" => SystemLanguage.Japanese,
				_ => SystemLanguage.English,
			};

		/// <summary>Ends the run: the host stops stepping once Engine.Quit is set.</summary>
		public static void Quit() => Engine.Quit = true;
	}

	public enum SystemLanguage { English, Japanese, Korean }

	public static class Resources
	{
		/// <summary>A blank template object named after the asset.</summary>
		public static Object Load(string path, Type systemTypeInstance) => Engine.Prefab(path);
	}

	public static class Debug
	{
		/// <summary>There is no editor console here; the message is dropped.</summary>
		public static void Log(object message) { }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadScene(string sceneName) => Engine.Load(sceneName);
	}
}

namespace UnityEngine.UI
{
	// The scripts name this namespace but use none of its types; a namespace needs a type to exist.
	internal static class Namespace { }
}
