// Stand-in for the Unity 4 engine (UnityEngine), which cannot be had here. It holds only the members
// that the game's scripts and the example's host call, and runs for the scripts what the engine runs:
// Awake when a script is added, Start once before a behaviour's first Update, Update each frame on
// active objects, Invoke after its delay, and messages sent by name to private methods; an inactive
// object gets none. Nothing is drawn or played. No art ships, so Resources.Load gives a blank
// placeholder texture named by the path asked for.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode
	{
		None,
		Escape
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public static Vector3 one
		{
			get
			{
				return new Vector3 { x = 1f, y = 1f, z = 1f };
			}
		}
	}

	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// The stand-in holds nothing outside the object itself, so there is nothing to free.
		/// </summary>
		public static void Destroy(Object obj)
		{
		}
	}

	public class GameObject : Object
	{
		private readonly List<Component> components = new List<Component>();

		private bool active = true;

		/// <summary>
		/// A new object goes into the loaded scene, at its root until its transform gets a parent.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			this.transform = this.AddComponent<Transform>();
			EngineLoop.objects.Add(this);
		}

		public Transform transform { get; private set; }

		public bool activeSelf
		{
			get
			{
				return this.active;
			}
		}

		public bool activeInHierarchy
		{
			get
			{
				return this.active && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy);
			}
		}

		public Renderer renderer
		{
			get
			{
				return this.GetComponent<Renderer>();
			}
		}

		public Collider collider
		{
			get
			{
				return this.GetComponent<Collider>();
			}
		}

		public AudioSource audio
		{
			get
			{
				return this.GetComponent<AudioSource>();
			}
		}

		public ParticleEmitter particleEmitter
		{
			get
			{
				return this.GetComponent<ParticleEmitter>();
			}
		}

		public void SetActive(bool value)
		{
			this.active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			if (component is MonoBehaviour)
			{
				EngineLoop.Call(component as MonoBehaviour, "Awake");
			}
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			return this.components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : class
		{
			return this.components.OfType<T>().ToArray();
		}

		/// <summary>
		/// Calls the named method, private ones too, on each script of this object while it is active.
		/// A value is passed to a method that takes one; without a value, a method that takes none.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (this.activeInHierarchy)
			{
				foreach (MonoBehaviour behaviour in this.GetComponents<MonoBehaviour>())
				{
					EngineLoop.Call(behaviour, methodName, value == null ? new object[0] : new object[] { value });
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name
		{
			get
			{
				return this.gameObject.name;
			}
			set
			{
				this.gameObject.name = value;
			}
		}

		public Transform transform
		{
			get
			{
				return this.gameObject.transform;
			}
		}

		public Renderer renderer
		{
			get
			{
				return this.gameObject.renderer;
			}
		}

		public Collider collider
		{
			get
			{
				return this.gameObject.collider;
			}
		}

		public AudioSource audio
		{
			get
			{
				return this.gameObject.audio;
			}
		}

		public ParticleEmitter particleEmitter
		{
			get
			{
				return this.gameObject.particleEmitter;
			}
		}

		public T GetComponent<T>() where T : class
		{
			return this.gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			EngineLoop.invokes.Add(Tuple.Create(EngineLoop.time + time, this, methodName));
		}
	}

	public class Transform : Component
	{
		public Transform parent;

		public Vector3 localScale = Vector3.one;
	}

	public class Collider : Behaviour
	{
	}

	public class Texture : Object
	{
	}

	public class Material : Object
	{
		public int renderQueue;

		public Material()
		{
		}

		public Material(Material source)
		{
			this.name = source.name;
			this.renderQueue = source.renderQueue;
		}
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;

		/// <summary>
		/// Setting it gives this renderer the material, so later copies start from it.
		/// </summary>
		public Material material
		{
			get
			{
				return this.sharedMaterial;
			}
			set
			{
				this.sharedMaterial = value;
			}
		}
	}

	public class ParticleSystem : Component
	{
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		/// <summary>
		/// Seconds played since the clip last started; the frame loop moves it on.
		/// </summary>
		public float time;

		public void Play()
		{
			this.isPlaying = true;
			this.time = 0f;
		}

		public void Stop()
		{
			this.isPlaying = false;
		}
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			return new Texture { name = path };
		}
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return key != KeyCode.None && key == EngineLoop.keyDown;
		}
	}

	public static class Application
	{
		/// <summary>
		/// Set once the game has asked to quit, for the host to end its run.
		/// </summary>
		public static bool quitRequested { get; internal set; }

		public static void Quit()
		{
			Console.WriteLine("the game quits");
			Application.quitRequested = true;
		}
	}

	/// <summary>
	/// The host's side of the engine: the loaded scene's objects and the frame loop.
	/// </summary>
	public static class EngineLoop
	{
		public static readonly List<GameObject> objects = new List<GameObject>();

		internal static readonly List<Tuple<float, MonoBehaviour, string>> invokes = new List<Tuple<float, MonoBehaviour, string>>();

		internal static float time;

		internal static KeyCode keyDown;

		/// <summary>
		/// Drops the loaded scene, as loading another one does.
		/// </summary>
		public static void Unload()
		{
			EngineLoop.objects.Clear();
			EngineLoop.invokes.Clear();
			Application.quitRequested = false;
		}

		/// <summary>
		/// Runs one frame, 0.02 seconds long, with the given key down: Start where it is due, Update,
		/// then each Invoke whose time has come; the sounds that play move on.
		/// </summary>
		public static void Frame(KeyCode key = KeyCode.None)
		{
			EngineLoop.keyDown = key;
			List<MonoBehaviour> live = EngineLoop.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(b => b.enabled).ToList();
			foreach (MonoBehaviour behaviour in live.Where(b => !b.started))
			{
				behaviour.started = true;
				EngineLoop.Call(behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in live)
			{
				EngineLoop.Call(behaviour, "Update");
			}
			foreach (Tuple<float, MonoBehaviour, string> due in EngineLoop.invokes.Where(i => i.Item1 <= EngineLoop.time).ToList())
			{
				EngineLoop.invokes.Remove(due);
				EngineLoop.Call(due.Item2, due.Item3);
			}
			foreach (AudioSource source in EngineLoop.objects.Select(o => o.audio).Where(a => a != null && a.isPlaying))
			{
				source.time += 0.02f;
			}
			EngineLoop.time += 0.02f;
			EngineLoop.keyDown = KeyCode.None;
		}

		internal static void Call(MonoBehaviour target, string methodName, params object[] args)
		{
			MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null && method.GetParameters().Length == args.Length)
			{
				method.Invoke(target, args);
			}
		}
	}
}
