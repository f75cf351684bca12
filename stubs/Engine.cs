// Stand-in for the Unity engine (UnityEngine): game objects, components and their life cycle, as
// the game's scripts use them, plus Engine, a small driving surface for the start and the tests
// (register and load scenes, run frames, press a key, list objects, read the GUI labels drawn).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
			Engine.Sync(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			Engine.Sync(this);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : class
		{
			return components.OfType<T>().ToArray();
		}

		// Finds an active object by name, as Unity does.
		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		// This object and its descendants, parents first.
		internal IEnumerable<GameObject> Tree()
		{
			return new[] { gameObject }.Concat(children.SelectMany(c => c.Tree()));
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				isEnabled = value;
				Engine.Sync(gameObject);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, live, started;

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Pending { target = this, method = methodName, due = Engine.time + time });
		}
	}

	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				return Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
					.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
			}
		}

		// Orthographic: world x, y around the camera's position, orthographicSize world units
		// from the centre to the top of the screen.
		public Vector3 WorldToScreenPoint(Vector3 world)
		{
			float pixels = Screen.height / (2 * orthographicSize);
			Vector3 eye = transform.position;
			return new Vector3(Screen.width / 2f + (world.x - eye.x) * pixels,
				Screen.height / 2f + (world.y - eye.y) * pixels, world.z - eye.z);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public static class Engine
	{
		internal class Pending
		{
			public MonoBehaviour target;
			public string method;
			public double due;
		}

		public const float Step = 0.05f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static readonly List<Action> nextFrame = new List<Action>();
		internal static double time, levelTime;
		internal static KeyCode? pressed, down;
		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static bool building;
		static int pending = -1;

		public static string Scene { get; private set; }
		public static IReadOnlyList<GameObject> Objects { get { return objects; } }

		// The GUI labels drawn in the last frame's Repaint.
		public static readonly List<string> Labels = new List<string>();

		// The build's scenes, in build order; each builder creates its scene's objects.
		public static void SetScenes(params KeyValuePair<string, Action>[] build)
		{
			scenes.Clear();
			scenes.AddRange(build);
		}

		public static void Load(int index)
		{
			pending = index;
			Settle();
		}

		public static void PressKey(KeyCode key)
		{
			pressed = key;
		}

		// Runs frames of Step seconds for that much time; paced, at the speed of a clock.
		public static void Run(float seconds, bool paced = false)
		{
			var clock = System.Diagnostics.Stopwatch.StartNew();
			int frames = (int)Math.Round(seconds / Step);
			for (int i = 1; i <= frames; i++)
			{
				Frame(Step);
				Settle();
				int ahead = (int)(i * Step * 1000 - clock.ElapsedMilliseconds);
				if (paced && ahead > 0) System.Threading.Thread.Sleep(ahead);
			}
		}

		// Carries out a scene load asked for during the last command or frame.
		public static void Settle()
		{
			while (pending >= 0)
			{
				int index = pending;
				pending = -1;
				foreach (MonoBehaviour b in Behaviours().Where(b => b.live).ToList())
				{
					b.live = false;
					Call(b, "OnDisable");
				}
				objects.Clear();
				invokes.Clear();
				levelTime = 0;
				Scene = scenes[index].Key;
				building = true;
				scenes[index].Value();
				building = false;
				foreach (GameObject o in objects.ToList()) Sync(o);
				Frame(0);
			}
		}

		internal static void Request(int index)
		{
			if (index < 0 || index >= scenes.Count) Debug.LogError("Scene " + index + " is not in the build");
			else pending = index;
		}

		internal static void Request(string name)
		{
			Request(scenes.FindIndex(s => s.Key == name));
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return objects.SelectMany(o => o.components.OfType<MonoBehaviour>());
		}

		// Gives each behaviour under root its Awake and OnEnable, or its OnDisable, as it became
		// active or inactive in the hierarchy.
		internal static void Sync(GameObject root)
		{
			if (building) return;
			foreach (GameObject o in root.transform.Tree().ToList())
				foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList())
				{
					bool wanted = b.enabled && o.activeInHierarchy;
					if (wanted && !b.live)
					{
						b.live = true;
						if (!b.awoken) Call(b, "Awake");
						b.awoken = true;
						Call(b, "OnEnable");
					}
					else if (!wanted && b.live)
					{
						b.live = false;
						Call(b, "OnDisable");
					}
				}
		}

		static void Frame(float step)
		{
			double scaled = step * Time.timeScale;
			time += scaled;
			levelTime += scaled;
			down = pressed;
			pressed = null;
			List<Action> calls = nextFrame.ToList();
			nextFrame.Clear();
			foreach (Action call in calls) call();
			List<MonoBehaviour> fresh;
			while ((fresh = Behaviours().Where(b => b.live && !b.started).ToList()).Count > 0)
				foreach (MonoBehaviour b in fresh)
				{
					b.started = true;
					Call(b, "Start");
				}
			Message("Update");
			foreach (Pending due in invokes.Where(i => i.due <= time + 1e-6).ToList())
			{
				invokes.Remove(due);
				Call(due.target, due.method);
			}
			Message("LateUpdate");
			Labels.Clear();
			Event.current.type = EventType.Layout;
			Message("OnGUI");
			Event.current.type = EventType.Repaint;
			Message("OnGUI");
			down = null;
		}

		static void Message(string method)
		{
			foreach (MonoBehaviour b in Behaviours().ToList())
				if (b.live && b.started) Call(b, method);
		}

		// Calls a method of the script by name, private too, as Unity sends its messages; an
		// exception is logged and the frame goes on.
		internal static void Call(object target, string method)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				MethodInfo info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public
					| BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (info == null) continue;
				try
				{
					info.Invoke(target, null);
				}
				catch (TargetInvocationException e)
				{
					Debug.LogError(e.InnerException);
				}
				return;
			}
		}
	}
}
