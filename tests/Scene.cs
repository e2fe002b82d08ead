using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, as the engine's own is: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the engine's part: each test starts from a fresh scene, builds its objects, and moves
// frames on.
public abstract class Scene
{
	protected Scene() => Engine.Reset();

	protected static GameObject Obj(string name, params System.Type[] components)
	{
		GameObject go = new GameObject(name);
		foreach (System.Type type in components)
			go.AddComponent(type);
		return go;
	}

	// The collider that a trigger message hands on, on an object of that tag.
	protected static Collider Toucher(string tag)
	{
		GameObject go = Obj(tag, typeof(BoxCollider));
		go.tag = tag;
		return go.GetComponent<Collider>();
	}

	protected static Animation Clips(GameObject go, params string[] names)
	{
		Animation animation = go.AddComponent<Animation>();
		foreach (string name in names)
			animation.AddClip(new AnimationClip { name = name }, name);
		return animation;
	}

	protected static void SetAlpha(GameObject go, float alpha) => go.renderer.material.color = new Color(1f, 1f, 1f, alpha);

	protected static float Alpha(GameObject go) => go.renderer.material.color.a;

	// Awake on every behaviour of the live, active objects, then Start on the enabled ones.
	protected static void Start()
	{
		MonoBehaviour[] behaviours = Object.FindObjectsOfType(typeof(MonoBehaviour)).Cast<MonoBehaviour>().ToArray();
		foreach (MonoBehaviour b in behaviours)
			Call(b, "Awake");
		foreach (MonoBehaviour b in behaviours.Where(b => b.enabled))
			Call(b, "Start");
	}

	// n frames: time moves on by dt (scaled), then Update runs on each behaviour that is enabled
	// when the frame starts and still when its turn comes.
	protected static void Frames(int n, float dt = 0.25f)
	{
		for (int i = 0; i < n; i++)
		{
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Object.FindObjectsOfType(typeof(MonoBehaviour)).Cast<MonoBehaviour>().Where(b => b.enabled).ToArray())
				if (b.enabled)
					Call(b, "Update");
		}
	}

	static void Call(MonoBehaviour b, string method) => b.GetType().GetMethod(method)?.Invoke(b, null);
}
