// Stand-in for the Unity engine: the level is a plain list of GameObjects, and a frame calls the
// scripts' methods by name, as the Unity player does. Nothing is drawn or played and there is no
// physics: the host delivers input, trigger and mouse events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The player's loop, which the host and the tests drive.
	/// </summary>
	public static class Engine
	{
		public static readonly List<GameObject> level = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Action> answers = new List<Action>();
		static string next;
		static int frame;

		class Routine
		{
			public IEnumerator steps;
			public int frame;
			public float at;
		}

		/// <summary>
		/// Replaces the whole level with the registered level of that name.
		/// </summary>
		public static void Load(string name)
		{
			level.Clear();
			routines.Clear();
			answers.Clear();
			next = null;
			Application.loadedLevelName = name;
			Application.levels[name]();
		}

		internal static void LoadAtEnd(string name)
		{
			next = name;
		}

		/// <summary>
		/// Runs action at the start of the next frame, as a server's answer arrives.
		/// </summary>
		public static void Later(Action action)
		{
			answers.Add(action);
		}

		internal static void StartCoroutine(IEnumerator steps)
		{
			Step(new Routine { steps = steps });
		}

		static void Step(Routine routine)
		{
			routines.Remove(routine);
			if (routine.steps.MoveNext())
			{
				WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
				routine.frame = frame;
				routine.at = Time.time + (wait == null ? 0 : wait.seconds);
				routines.Add(routine);
			}
		}

		public static void Frame(float deltaTime)
		{
			frame++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Action[] arrived = answers.ToArray();
			answers.Clear();
			foreach (Action answer in arrived)
			{
				answer();
			}
			foreach (MonoBehaviour script in Scripts().Where(s => !s.started))
			{
				script.started = true;
				script.Call("Start");
			}
			foreach (MonoBehaviour script in Scripts())
			{
				script.Call("Update");
			}
			foreach (Routine routine in routines.Where(r => r.frame < frame && Time.time >= r.at).ToArray())
			{
				Step(routine);
			}
			GUI.texts.Clear();
			foreach (MonoBehaviour script in Scripts())
			{
				script.Call("OnGUI");
			}
			GUI.clicked = null;
			Input.EndFrame();
			if (next != null)
			{
				Load(next);
			}
		}

		static MonoBehaviour[] Scripts()
		{
			return level.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(s => s.enabled).ToArray();
		}
	}

	public class GameObject
	{
		public string name;
		public bool activeSelf = true;
		public readonly Transform transform;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.level.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public static GameObject Find(string name)
		{
			return Engine.level.FirstOrDefault(o => o.activeSelf && o.name == name);
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
			{
				script.Call(methodName, value);
			}
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(routine);
		}

		internal void Call(string methodName, object value = null)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
			{
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;

		public Quaternion rotation
		{
			get { return Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z); }
			set { eulerAngles = value.eulerAngles; }
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	/// <summary>
	/// A turn, kept as the Euler angles it was made from.
	/// </summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	/// <summary>
	/// Where a GUI element would be drawn; nothing is drawn.
	/// </summary>
	public struct Rect
	{
		public Rect(float x, float y, float width, float height)
		{
		}
	}

	public class Camera : Behaviour
	{
	}

	public class FlareLayer : Behaviour
	{
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
	}

	public class AudioSource : Behaviour
	{
		public int plays;

		public void Play()
		{
			plays++;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class CharacterController : Collider
	{
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SkinnedMeshRenderer : Renderer
	{
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public enum KeyCode
	{
		Alpha0, Alpha1, Alpha2, Alpha3, Keypad0, Keypad1, Keypad2, Keypad3
	}

	/// <summary>
	/// The host says which keys go down or up in the next frame; mouse button N is named "mouseN".
	/// </summary>
	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>();
		static readonly HashSet<string> down = new HashSet<string>();
		static readonly HashSet<string> up = new HashSet<string>();

		public static void Down(string name)
		{
			down.Add(name);
			held.Add(name);
		}

		public static void Up(string name)
		{
			up.Add(name);
		}

		internal static void EndFrame()
		{
			held.ExceptWith(up);
			down.Clear();
			up.Clear();
		}

		public static bool GetKey(string name)
		{
			return held.Contains(name);
		}

		public static bool GetKeyDown(string name)
		{
			return down.Contains(name);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key.ToString());
		}

		public static bool GetMouseButtonDown(int button)
		{
			return down.Contains("mouse" + button);
		}

		public static bool GetMouseButtonUp(int button)
		{
			return up.Contains("mouse" + button);
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
	}

	/// <summary>
	/// Keeps the texts drawn in the last frame; a button is true in the frame the host clicks its text.
	/// </summary>
	public static class GUI
	{
		public static readonly List<string> texts = new List<string>();
		public static string clicked;

		public static void Box(Rect position, string text)
		{
			texts.Add(text);
		}

		public static bool Button(Rect position, string text)
		{
			texts.Add(text);
			return text == clicked;
		}
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 600;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// levels is the build's level list, which the host registers by name.
	/// </summary>
	public static class Application
	{
		public static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
		public static string loadedLevelName;
		public static bool quit;

		public static void Quit()
		{
			quit = true;
		}

		public static void LoadLevel(string name)
		{
			if (levels.ContainsKey(name))
			{
				Engine.LoadAtEnd(name);
			}
			else
			{
				Debug.Log("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			}
		}
	}
}
