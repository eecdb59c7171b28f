// The engine's stand-in, not the engine: objects, scripts, the frame loop, coroutines, input, the log
// and scene loads, with only the members the game's scripts call. The start (example/) drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The frame loop, with a fixed step of game time per frame, and the scene the start sets up.
	/// </summary>
	public static class Engine
	{
		public const float step = 0.02f;
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<string> log = new List<string>();
		/// <summary>Mouse messages (OnMouseUp, OnMouseEnter, OnMouseExit) for the next frame.</summary>
		public static readonly List<(GameObject target, string message)> mouse = new List<(GameObject, string)>();
		/// <summary>The start's part: sets up scene i.</summary>
		public static Action<int> setUpLevel;
		public static bool quit;
		internal static int level = -1;
		internal static double time;
		static int frame;
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();

		/// <summary>The scene's objects go and scene i is set up; statics survive.</summary>
		public static void Load(int index)
		{
			objects.Clear();
			coroutines.Clear();
			Physics.contacts.Clear();
			level = -1;
			setUpLevel(index);
		}

		/// <summary>
		/// One frame: Start, the mouse, the physics step, Update, coroutines, OnGUI. Keys are held, and
		/// go down when fresh. Returns true when a scene was loaded at its end.
		/// </summary>
		public static bool Frame(string[] keys, bool fresh)
		{
			Input.held = keys;
			Input.down = fresh ? keys : new string[0];
			time = ++frame * step;
			foreach (MonoBehaviour script in Scripts(false).Where(Live))
			{
				script.started = true;
				Call(script, "Start");
			}
			foreach ((GameObject target, string message) in mouse.ToArray())
				Send(target, message);
			mouse.Clear();
			Physics.Step();
			foreach (MonoBehaviour script in Scripts(true))
				Call(script, "Update");
			foreach (Coroutine routine in coroutines.ToArray())
				if (!routine.done && Live(routine.owner) && time >= routine.until - 1e-6 && (routine.waitFor == null || routine.waitFor.done))
					routine.Step();
			coroutines.RemoveAll(routine => routine.done);
			GUI.drawn.Clear();
			foreach (MonoBehaviour script in Scripts(true))
				Call(script, "OnGUI");
			if (level < 0)
				return false;
			Load(level);
			return true;
		}

		static IEnumerable<MonoBehaviour> Scripts(bool started) =>
			objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray()).Where(s => s.started == started);

		static bool Live(MonoBehaviour script) => script.enabled && script.gameObject.activeInHierarchy;

		internal static void SendAll(string message, params object[] args)
		{
			foreach (GameObject target in objects.ToArray())
				Send(target, message, args);
		}

		internal static void Send(GameObject target, string message, params object[] args)
		{
			foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToArray())
				Call(script, message, args);
		}

		/// <summary>Calls a message by name, private too; one that returns IEnumerator runs as a coroutine.</summary>
		internal static void Call(MonoBehaviour script, string message, params object[] args)
		{
			MethodInfo method = Method(script, message);
			if (method == null || !Live(script))
				return;
			try
			{
				if (method.Invoke(script, method.GetParameters().Length == 0 ? null : args) is IEnumerator routine)
					script.StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
			}
		}

		internal static MethodInfo Method(MonoBehaviour script, string name) =>
			script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

		/// <summary>A script's exception is logged and the frame goes on.</summary>
		internal static void Report(Exception e) => log.Add(e.GetType().Name + ": " + e.Message);
	}

	public class Object
	{
		public string name;

		/// <summary>An object stands for true where it exists.</summary>
		public static implicit operator bool(Object exists) => exists != null;

		/// <summary>Clones an object, or a component's object, with its scripts and children into the scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = (original as GameObject ?? ((Component)original).gameObject).Clone(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return original is Component ? copy.GetComponent(original.GetType()) : copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public bool active = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>Adds what [RequireComponent] asks for first; an object holds one renderer at most.</summary>
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(required.type) == null)
					AddComponent(required.type);
			if (typeof(Renderer).IsAssignableFrom(type) && GetComponent(typeof(Renderer)) != null)
				return null;
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour script)
				Engine.Call(script, "Awake");
			return component;
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, layer = layer, active = active };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			foreach (Component component in components.Skip(1))
			{
				Component clone = component.Copy();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			foreach (MonoBehaviour script in copy.components.OfType<MonoBehaviour>())
				Engine.Call(script, "Awake");
			foreach (GameObject child in Engine.objects.Where(o => o.transform.parent == transform).ToArray())
				child.Clone(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;
		public Renderer renderer => GetComponent(typeof(Renderer)) as Renderer;
		public Collider collider => GetComponent(typeof(Collider)) as Collider;
		public AudioSource audio => GetComponent(typeof(AudioSource)) as AudioSource;

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		public bool CompareTag(string tag) => gameObject.tag == tag;

		internal virtual Component Copy() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the routine at once to its first yield.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { routine = routine, owner = this };
			Engine.coroutines.Add(coroutine);
			coroutine.Step();
			return coroutine;
		}

		public Coroutine StartCoroutine(string methodName) =>
			StartCoroutine((IEnumerator)Engine.Method(this, methodName).Invoke(this, null));

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.started = false;
			return copy;
		}
	}

	/// <summary>A running routine: it waits a frame (null), game time (WaitForSeconds) or another routine's end.</summary>
	public class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal Coroutine waitFor;
		internal double until;
		internal bool done;

		internal void Step()
		{
			try
			{
				done = !routine.MoveNext();
			}
			catch (Exception e)
			{
				done = true;
				Engine.Report(e);
			}
			if (done)
				return;
			waitFor = routine.Current as Coroutine;
			until = Engine.time + (routine.Current is WaitForSeconds wait ? wait.seconds : routine.Current == null ? Engine.step / 2 : 0);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : parent.rotation.Inverse() * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : parent.rotation.Inverse() * value;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
	}

	/// <summary>Keys held this frame; an axis comes from its pair of keys in the game's settings.</summary>
	public static class Input
	{
		/// <summary>The game's axis settings: name to { negative key, positive key }, set by the start.</summary>
		public static readonly Dictionary<string, string[]> axes = new Dictionary<string, string[]>();
		internal static string[] held = new string[0], down = new string[0];

		public static bool GetKeyDown(string name) => down.Contains(name);

		public static float GetAxis(string axisName) => (held.Contains(axes[axisName][1]) ? 1 : 0) - (held.Contains(axes[axisName][0]) ? 1 : 0);
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.log.Add(message.ToString());

		/// <summary>Drawn in the engine's editor only, so nothing here.</summary>
		public static void DrawLine(Vector3 start, Vector3 end) { }
	}

	public static class Application
	{
		/// <summary>The scene changes at the end of the frame.</summary>
		public static void LoadLevel(int index) => Engine.level = index;

		public static void Quit() => Engine.quit = true;
	}

	public class RequireComponent : Attribute
	{
		internal Type type;

		public RequireComponent(Type requiredComponent)
		{
			type = requiredComponent;
		}
	}

	public class HideInInspector : Attribute { }
}
