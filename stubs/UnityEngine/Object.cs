// Stand-in for the Unity engine: objects, components and the scene they live in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity's Object, this class does not override == or the bool conversion, so a
	/// destroyed object still compares unequal to null; GetComponent here skips destroyed
	/// components by their flag instead.
	/// </summary>
	public class Object
	{
		string objName = "";
		internal bool destroyed;

		public virtual string name { get => objName; set => objName = value; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj != null) { Engine.destroys.Add(obj); }
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) { go.kept = true; }
		}

		/// <summary>The first live, active scene object that holds a T.</summary>
		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in Engine.Live()) {
				T c = go.GetComponent<T>();
				if (c != null) { return c; }
			}
			return null;
		}

		public static Object Instantiate(Object original) => Instantiate(original, null, null);

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
			=> (T)Instantiate(original, (Vector3?)position, rotation);

		/// <summary>Copies a template or scene object into the scene, with its components' public
		/// fields; references to the original's own parts point at the copy's.</summary>
		static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(src.name + "(Clone)", false) { tag = src.tag, active = src.active, template = false };
			Transform t = copy.transform;
			t.position = position ?? src.transform.position;
			t.rotation = rotation ?? src.transform.rotation;
			t.localScale = src.transform.localScale;
			var map = new Dictionary<object, object> { [src] = copy, [src.transform] = t };
			foreach (Component c in src.components.Skip(1)) {
				Component n = (Component)Activator.CreateInstance(c.GetType());
				n.gameObject = copy;
				copy.components.Add(n);
				map[c] = n;
			}
			foreach (Component c in src.components.Skip(1)) {
				for (Type ty = c.GetType(); ty != typeof(Component); ty = ty.BaseType) {
					foreach (FieldInfo f in ty.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)) {
						// Only public fields not marked NonSerialized are copied, and arrays are
						// cloned with their elements remapped, but any other reference, a List
						// included, is shared with the original; Unity also copies private
						// SerializeField fields and gives the copy its own serialized lists.
						if (!f.IsNotSerialized) { f.SetValue(map[c], Remap(f.GetValue(c), map)); }
					}
				}
			}
			Engine.objects.Add(copy);
			copy.AwakeAll();
			return (Object)map[original];
		}

		static object Remap(object v, Dictionary<object, object> map)
		{
			if (v is Array a) {
				Array n = (Array)a.Clone();
				for (int i = 0; i < n.Length; i++) { n.SetValue(Remap(n.GetValue(i), map), i); }
				return n;
			}
			return v != null && map.TryGetValue(v, out object m) ? m : v;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, kept, template;
		public string tag = "Untagged";

		/// <summary>A new object in the scene.</summary>
		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			if (inScene) { Engine.objects.Add(this); } else { template = true; }
		}

		public Transform transform => (Transform)components[0];
		public bool activeSelf => active;
		internal bool InScene => !template && !destroyed && Engine.objects.Contains(this);

		public void SetActive(bool value) => active = value;

		public T GetComponent<T>() where T : Object
			=> components.OfType<T>().FirstOrDefault(c => !((Object)c).destroyed);

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			// Only Awake runs here; Unity also calls OnEnable when an enabled behaviour is added
			// to an active object.
			if (active && InScene && c is MonoBehaviour m) { m.Call("Awake"); }
			return c;
		}

		internal void AwakeAll()
		{
			if (!active) { return; }
			foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToList()) { m.Call("Awake"); }
		}

		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Live().Where(g => g.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() where T : Object => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal object Call(string method, params object[] args)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m?.Invoke(this, m.GetParameters().Length == 0 ? null : args);
		}

		/// <summary>Runs the named IEnumerator method up to its first yield, then a step a frame.</summary>
		public void StartCoroutine(string methodName)
		{
			var c = new Engine.Coroutine { owner = this, name = methodName, body = (IEnumerator)Call(methodName) };
			if (Engine.Advance(c)) { Engine.coroutines.Add(c); }
		}

		public void StopCoroutine(string methodName)
			=> Engine.coroutines.RemoveAll(c => c.owner == this && c.name == methodName);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 localPosition { get => position; set => position = value; }
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 up => rotation * Vector3.up;

		public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers);
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
