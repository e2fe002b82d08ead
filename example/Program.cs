// The start: plays the engine's part for one small level (its objects, the inspector's fields,
// Start, frames and trigger messages) and prints what the scripts did.
using System.Linq;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Creates a named object, which the stub gives a Transform at once, and adds one component per
	/// listed type, in order. Several objects below are wired to no field, so only their names link
	/// them to the scripts.
	/// </summary>
	static GameObject Obj(string name, params System.Type[] components)
	{
		GameObject go = new GameObject(name);
		foreach (System.Type type in components)
			go.AddComponent(type);
		return go;
	}

	/// <summary>
	/// Lists the behaviours on live, active objects at the moment of the call. Objects created
	/// later, such as clones, appear only in a later call.
	/// </summary>
	static MonoBehaviour[] Behaviours() => Object.FindObjectsOfType(typeof(MonoBehaviour)).Cast<MonoBehaviour>().ToArray();

	/// <summary>
	/// Looks the method up by name among public methods and invokes it with no arguments. A
	/// behaviour without that method is passed over silently, so Awake, Start and Update stay
	/// optional.
	/// </summary>
	static void Call(MonoBehaviour b, string method) => b.GetType().GetMethod(method)?.Invoke(b, null);

	// Frames of 0.1 s: Update on each behaviour enabled when the frame starts and at its turn.
	static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
		{
			// deltaTime follows timeScale: with timeScale 0 a frame has deltaTime 0 and Time.time
			// stands still. At timeScale 1, ten frames move time on by 1 s.
			Time.deltaTime = 0.1f * Time.timeScale;
			// Setting Time.time first runs the stub's delayed destroys that are now due, so an
			// object due by then is gone before any Update of the frame.
			Time.time += Time.deltaTime;
			// The list is taken once, before the frame's updates. A behaviour enabled during the
			// frame waits for the next frame, and the second enabled check skips one disabled
			// earlier in this frame.
			foreach (MonoBehaviour b in Behaviours().Where(b => b.enabled).ToArray())
				if (b.enabled)
					Call(b, "Update");
		}
	}

	static void Main()
	{
		// The player's collider is what every touch below passes to OnTriggerEnter.
		GameObject player = Obj("Woodle", typeof(BoxCollider));
		player.tag = "Player";
		Collider touch = player.GetComponent<Collider>();
		Obj("Zainetto").transform.parent = player.transform;
		Obj("ZainettoMoveTo").transform.position = new Vector3(0f, 2f, 0f);
		Obj("ZainettoParticles", typeof(ParticleEmitter));
		TextMesh score = Obj("Punteggio").AddComponent<TextMesh>(), shadow = Obj("PunteggioOmbra").AddComponent<TextMesh>();
		score.text = shadow.text = "0";
		GameObject burst = Obj("PunteggioParticles", typeof(ParticleEmitter), typeof(PunteggioParticles));
		burst.GetComponent<PunteggioParticles>().particlespunteggio = burst;
		Obj("SoundBacca", typeof(AudioSource));
		Obj("SoundBacca2", typeof(AudioSource));
		// Builds two berries, at x = 3 and x = 6, each with its own particle object and sharing
		// the score texts, burst and sounds. Select is lazy, so the closing ToArray is what builds
		// them.
		GameObject[] berries = Enumerable.Range(1, 2).Select(i =>
		{
			GameObject berry = Obj("Bacca" + i, typeof(BoxCollider), typeof(SmoothMoveToPoints), typeof(Berry));
			berry.transform.position = new Vector3(i * 3f, 0f, 0f);
			berry.GetComponent<SmoothMoveToPoints>().enabled = false;
			Berry script = berry.GetComponent<Berry>();
			script.berry = berry;
			script.berryparticle = Obj("BaccaParticles" + i, typeof(ParticleEmitter));
			script.punteggioscritta = score.gameObject;
			script.punteggioscrittaombra = shadow.gameObject;
			script.punteggioparticles = burst;
			return berry;
		}).ToArray();

		// These three arrays are filled inside the next Select, and only when its ToArray runs, so
		// the altar's tuple assignments below must come after it.
		GameObject[] followers = new GameObject[3], placed = new GameObject[3], altarParticles = new GameObject[3];
		GameObject[] drops = Enumerable.Range(0, 3).Select(i =>
		{
			followers[i] = Obj("GocciaFollow" + i, typeof(Renderer));
			followers[i].renderer.enabled = false;
			placed[i] = Obj("GocciaAltarino" + i, typeof(Renderer));
			placed[i].renderer.enabled = false;
			altarParticles[i] = Obj("ParticlesAltarino" + i, typeof(ParticleEmitter));
			GameObject drop = Obj("Goccia" + i, typeof(BoxCollider), typeof(WaterDrop));
			WaterDrop script = drop.GetComponent<WaterDrop>();
			script.waterdrop = drop;
			script.waterdropfollow = followers[i];
			script.soundwaterdrop = Obj("SoundGoccia" + i, typeof(AudioSource));
			script.particles = Obj("ParticlesGoccia" + i, typeof(ParticleEmitter));
			script.particleswaterdropfollow = Obj("ParticlesGocciaFollow" + i, typeof(ParticleEmitter));
			return drop;
		}).ToArray();

		Obj("DialogoYouMustCollect", typeof(Renderer));
		GameObject overlay = Obj("Assolvenza", typeof(Renderer), typeof(BiancoAssolvenza));
		// The overlay's renderer and its fade start off, at alpha 0. BiancoAssolvenza adds 0.01 to
		// the alpha in each Update while it is enabled.
		overlay.renderer.enabled = overlay.GetComponent<BiancoAssolvenza>().enabled = false;
		overlay.renderer.material.color = new Color(1f, 1f, 1f, 0f);
		GameObject altar = Obj("Altarino", typeof(BoxCollider), typeof(AudioSource), typeof(Altarino));
		Altarino altarino = altar.GetComponent<Altarino>();
		altarino.altarino = altar;
		altarino.assolvenza = overlay;
		(altarino.goccia1, altarino.goccia2, altarino.goccia3) = (placed[0], placed[1], placed[2]);
		(altarino.gocciafollow1, altarino.gocciafollow2, altarino.gocciafollow3) = (followers[0], followers[1], followers[2]);
		(altarino.particles1, altarino.particles2, altarino.particles3) = (altarParticles[0], altarParticles[1], altarParticles[2]);
		altarino.numerolivello = 2;

		// Awake goes to every behaviour in the snapshot, enabled or not, but Start goes only to
		// enabled ones. The disabled SmoothMoveToPoints and BiancoAssolvenza therefore get no
		// Start here.
		MonoBehaviour[] all = Behaviours();
		foreach (MonoBehaviour b in all)
			Call(b, "Awake");
		foreach (MonoBehaviour b in all.Where(b => b.enabled))
			Call(b, "Start");
		Frames(1);
		// Each touch sends the player's collider as a trigger entry and then runs ten frames (1 s
		// at timeScale 1) for the effects to play out.
		void Touch(GameObject touched)
		{
			touched.SendMessage("OnTriggerEnter", touch);
			Frames(10);
		}
		foreach (GameObject berry in berries)
			Touch(berry);
		System.Console.WriteLine("Score after the berries: " + score.text);
		foreach (GameObject drop in drops)
			Touch(drop);
		Touch(altar);
		Frames(30);
		// The stub's LoadLevel only records the index and never replaces the scene, so this prints
		// 0 if the altar never loaded a level.
		System.Console.WriteLine("The altar loads level " + Application.loadedLevel + " (numerolivello " + altarino.numerolivello + ")");
	}
}
