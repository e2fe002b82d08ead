// Stand-in for the engine's API (UnityEngine, 4.x era), not the engine: no rendering, physics,
// audio, scene files or frame loop. It holds the members that src/ calls and the few that the
// engine's side (a test, the example) needs to set a scene up, and keeps all state in memory so
// that every effect of a script can be read back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		bool destroyed;

		static readonly List<KeyValuePair<Object, float>> due = new List<KeyValuePair<Object, float>>();

		// As in the engine, a destroyed object tests false.
		public static implicit operator bool(Object o) => o is not null && !o.destroyed;

		/// <summary>
		/// Destroys at once here: a component leaves its object's list, and a GameObject with its
		/// children is marked dead. Unity delays destruction until after the current Update loop.
		/// Other kinds of Object, such as a Material, are left as they are in this stub.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else if (obj is GameObject g)
			{
				foreach (GameObject o in g.WithChildren())
				{
					o.destroyed = true;
					o.components.ForEach(k => k.destroyed = true);
				}
			}
		}

		public static void Destroy(Object obj, float t) => due.Add(new KeyValuePair<Object, float>(obj, Time.time + t));

		internal static void DestroyDue()
		{
			foreach (KeyValuePair<Object, float> d in due.Where(d => d.Value <= Time.time).ToArray())
			{
				due.Remove(d);
				Destroy(d.Key);
			}
		}

		internal static void ClearDue() => due.Clear();

		// Clones the original's object with its components; references to the original's own object
		// and components point at the clone's. Awake runs on the clone, as in the engine.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			// The clone is always active and gets no copies of the original's children. Unity
			// keeps the original's active state and clones its whole hierarchy.
			GameObject go = new GameObject(src.name + "(Clone)") { tag = src.tag };
			Dictionary<Object, Object> map = new Dictionary<Object, Object> { [src] = go };
			go.components.Clear();
			foreach (Component c in src.components)
			{
				Component k = (Component)c.MemberwiseClone();
				go.components.Add(k);
				map[c] = k;
			}
			foreach (Component k in go.components)
				for (Type t = k.GetType(); t != null; t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(k) is Object o && map.TryGetValue(o, out Object to))
							f.SetValue(k, to);
			go.transform.parent = null;
			go.transform.position = position;
			go.transform.rotation = rotation;
			go.SendMessage("Awake");
			return map[original];
		}

		// The components of that type on live, active objects.
		public static Object[] FindObjectsOfType(Type type) =>
			GameObject.all.Where(g => g && g.activeSelf).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();

		internal readonly List<Component> components = new List<Component>();

		public string tag = "Untagged";

		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
			AddComponent<Transform>();
		}

		public static GameObject Find(string name) => all.Find(g => g && g.activeSelf && g.name == name);

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

		// By type name, the project's own classes included.
		public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

		public Transform transform => GetComponent<Transform>();
		public Renderer renderer => GetComponent<Renderer>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Animation animation => GetComponent<Animation>();
		public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Camera camera => GetComponent<Camera>();

		public bool CompareTag(string tag) => this.tag == tag;

		public void SetActiveRecursively(bool state)
		{
			foreach (GameObject g in WithChildren())
				g.activeSelf = state;
		}

		// This object and every object below it.
		internal GameObject[] WithChildren() => all.Where(g => g.transform.IsChildOf(transform)).ToArray();

		// Calls the method of that name on each of the object's behaviours that has it.
		public void SendMessage(string methodName, object value = null)
		{
			// An object with no behaviour having the method gets nothing and raises no error here.
			// Unity's default SendMessage logs an error when no receiver is found.
			foreach (Component c in components.OfType<MonoBehaviour>().ToArray())
			{
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Renderer renderer => gameObject.renderer;
		public Camera camera => gameObject.camera;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Component GetComponent(string type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		Transform parentTransform;

		public Vector3 localPosition;

		public Quaternion localRotation = Quaternion.identity;

		public Vector3 localScale = Vector3.one;

		// Setting a parent keeps the world position and rotation; null detaches.
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform = value;
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * Vector3.Scale(parent.lossyScale, localPosition);
			set
			{
				if (parent == null)
				{
					localPosition = value;
					return;
				}
				Vector3 d = Quaternion.Inverse(parent.rotation) * (value - parent.position);
				Vector3 s = parent.lossyScale;
				localPosition = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
			}
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);

		public Vector3 forward
		{
			get => rotation * Vector3.forward;
			set => rotation = Quaternion.LookRotation(value);
		}

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

		// Along the object's own axes.
		public void Translate(Vector3 translation) => position += TransformDirection(translation);

		public bool IsChildOf(Transform ancestor)
		{
			for (Transform t = this; t != null; t = t.parent)
				if (t == ancestor)
					return true;
			return false;
		}
	}

	public class Renderer : Component
	{
		Material shown;

		public bool enabled { get; set; } = true;

		public Material material
		{
			get => shown ??= new Material();
			set => shown = value;
		}
	}

	public class TrailRenderer : Renderer
	{
	}

	public class Material : Object
	{
		public Color color = new Color(1f, 1f, 1f, 1f);

		public Texture mainTexture;

		public Vector2 mainTextureOffset;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Camera : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		/// <summary>
		/// isPlaying stays true from then on in this stub, while in Unity it turns false when the
		/// clip ends.
		/// </summary>
		public void Play() => isPlaying = true;
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class TextMesh : Component
	{
		public string text { get; set; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		// One step of the engine's default 0.02 s fixed time on a mass of 1.
		public void AddForce(Vector3 force) => velocity += force * 0.02f;
	}

	public enum PlayMode
	{
		StopSameLayer,
		StopAll
	}

	public class AnimationClip : Object
	{
	}

	public class AnimationState
	{
		public AnimationClip clip;

		public float speed = 1f;

		public bool enabled;
	}

	// Holds named clips; playing one makes it the one that plays.
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationClip clip;

		public AnimationState this[string name] => states.TryGetValue(name, out AnimationState s) ? s : null;

		public void AddClip(AnimationClip clip, string newName) => states[newName] = new AnimationState { clip = clip };

		public bool Play() => Play(states.FirstOrDefault(s => s.Value.clip == clip).Key);

		public bool Play(string animation) => Play(animation, PlayMode.StopSameLayer);

		public bool Play(string animation, PlayMode mode)
		{
			AnimationState played = animation == null ? null : this[animation];
			if (played == null)
				return false;
			foreach (AnimationState s in states.Values)
				s.enabled = s == played;
			return true;
		}

		/// <summary>
		/// Switches clips at once, while Unity fades between them over time.
		/// </summary>
		public void CrossFade(string animation) => Play(animation);
	}

	public struct Vector2
	{
		public float x;

		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero => new Vector2(0f, 0f);
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 one => new Vector3(1f, 1f, 1f);
		public static Vector3 forward => new Vector3(0f, 0f, 1f);

		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;

		public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);

		public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
	}

	public struct Quaternion
	{
		public float x;

		public float y;

		public float z;

		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		// Turns the vector: v + 2w(u x v) + 2u x (u x v).
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2f;
			return v + t * q.w + Vector3.Cross(u, t);
		}

		public static Quaternion Inverse(Quaternion q)
		{
			float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
			return new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n);
		}

		// Faces the direction with the world's up kept up: a turn about y, then a tilt about x.
		public static Quaternion LookRotation(Vector3 forward)
		{
			float yaw = MathF.Atan2(forward.x, forward.z) / 2f;
			float pitch = -MathF.Asin(forward.y / forward.magnitude) / 2f;
			return new Quaternion(0f, MathF.Sin(yaw), 0f, MathF.Cos(yaw)) * new Quaternion(MathF.Sin(pitch), 0f, 0f, MathF.Cos(pitch));
		}
	}

	public struct Color
	{
		public float r;

		public float g;

		public float b;

		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Rect
	{
		public float x;

		public float y;

		public float width;

		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public enum KeyCode
	{
		Escape = 27
	}

	// The engine's side moves time on: it sets deltaTime and time each frame.
	public static class Time
	{
		static float now;

		public static float deltaTime;

		public static float timeScale = 1f;

		// Moving time on destroys what Destroy(obj, t) asked for by then.
		public static float time
		{
			get => now;
			set
			{
				now = value;
				Object.DestroyDue();
			}
		}
	}

	// The engine's side says what is held, released this frame (buttons) and pressed this frame (keys).
	public static class Input
	{
		public static readonly HashSet<string> held = new HashSet<string>();

		public static readonly HashSet<string> released = new HashSet<string>();

		public static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

		public static bool GetButton(string buttonName) => held.Contains(buttonName);

		public static bool GetButtonUp(string buttonName) => released.Contains(buttonName);

		public static bool GetKey(string name) => held.Contains(name);

		public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
	}

	public static class Screen
	{
		public static int width;

		public static int height;
	}

	public static class GUI
	{
		// What was drawn, and where.
		public static readonly List<KeyValuePair<Rect, Texture>> drawn = new List<KeyValuePair<Rect, Texture>>();

		public static void DrawTexture(Rect position, Texture image) => drawn.Add(new KeyValuePair<Rect, Texture>(position, image));
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static bool quitAsked { get; internal set; }

		/// <summary>
		/// Only records the index, and the scene and its objects stay, while Unity replaces the
		/// loaded scene.
		/// </summary>
		public static void LoadLevel(int index) => loadedLevel = index;

		public static void Quit() => quitAsked = true;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;

		public static void SetInt(string key, int value) => ints[key] = value;

		public static bool HasKey(string key) => ints.ContainsKey(key);

		public static void DeleteAll() => ints.Clear();
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		/// <summary>
		/// Never returns max, while Unity's float Range can return it.
		/// </summary>
		public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
	}

	// Stand-in only: what a new run of the game starts from, an empty scene with time at 0.
	public static class Engine
	{
		public static void Reset()
		{
			GameObject.all.Clear();
			Object.ClearDue();
			Time.time = 0f;
			Time.deltaTime = 0f;
			Time.timeScale = 1f;
			Input.held.Clear();
			Input.released.Clear();
			Input.pressed.Clear();
			GUI.drawn.Clear();
			Application.loadedLevel = 0;
			Application.quitAsked = false;
			PlayerPrefs.DeleteAll();
		}
	}
}
