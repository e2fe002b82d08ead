/*
 * Runs the project's scripts on small hand-built scenes of the stub engine. Each test makes its
 * objects through Scene's helpers and sets the scripts' inspector fields itself. It then drives
 * the scripts with trigger messages (sent by SendMessage or by direct calls), with the Input sets
 * and with frames. It reads the effects back from the stub's state: renderer, emitter and collider
 * switches, isPlaying, material alpha, transforms, animation states, Application and PlayerPrefs.
 * Most tests first touch with a collider tagged Enemy or Bullet and check that nothing happens, so
 * the tag check is covered before the real touch.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One test a job.
public class JobTests : Scene
{
	[Fact]
	public void TitleScreenFadesThenLoadsLevelOne()
	{
		GameObject overlay = Obj("Overlay", typeof(Renderer));
		SetAlpha(overlay, 0f);
		SchermataIniziale title = Obj("Title").AddComponent<SchermataIniziale>();
		title.assolvenza = overlay;
		title.i = 2f;
		title.lifeTime = 1f;
		title.lifeTime2 = 1f;
		// With i = 2 and both lifeTimes 1, the alpha is still 0 after three frames and 0.06 after
		// six. Level 1 is loaded on the seventh frame and not before; loadedLevel reads 0 until
		// LoadLevel is called, since the stub only records the index.
		Frames(3);
		Assert.Equal(0f, Alpha(overlay));
		Frames(3);
		Assert.Equal(0.06f, Alpha(overlay), 4);
		Assert.Equal(0, Application.loadedLevel);
		Frames(1);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void StartPausesAndResumesAndQuitsOnlyWhilePaused()
	{
		GameObject camera = Obj("Main Camera", typeof(Camera), typeof(Pausa), typeof(PausaAttiva), typeof(PausaDisattiva));
		Pausa pausa = camera.GetComponent<Pausa>();
		PausaDisattiva disattiva = camera.GetComponent<PausaDisattiva>();
		PausaAttiva attiva = camera.GetComponent<PausaAttiva>();
		pausa.texture = new Texture();
		// The scene starts unpaused with only PausaAttiva enabled, so the Escape press in the
		// first frame must not quit.
		pausa.enabled = disattiva.enabled = false;
		Screen.width = 1920;
		Screen.height = 1080;
		Input.pressed.Add(KeyCode.Escape);
		Frames(1);
		Assert.False(Application.quitAsked);
		// The stub keeps the Input sets until the test clears them, so each press or release is
		// cleared after its frame. Left in, GetButtonUp would report the release again in the next
		// frame and toggle the pause back.
		Input.pressed.Clear();

		Input.released.Add("StartPad360");
		Frames(1);
		Input.released.Clear();
		// One release of StartPad360 pauses: Pausa and PausaDisattiva turn on, PausaAttiva turns
		// off and timeScale goes to 0.
		Assert.True(pausa.enabled && disattiva.enabled && !attiva.enabled);
		Assert.Equal(0f, Time.timeScale);
		// OnGUI is called by hand, since no frame calls it. The stub's GUI.drawn records each
		// DrawTexture, and the expected rect is the one for the 1920 by 1080 screen set above.
		pausa.OnGUI();
		Assert.Same(pausa.texture, GUI.drawn.Single().Value);
		Assert.Equal(28.8f, GUI.drawn[0].Key.x, 3);
		Assert.Equal(1293.32f, GUI.drawn[0].Key.width, 1);
		// A frame with no input leaves the game paused.
		Frames(1);
		Assert.Equal(0f, Time.timeScale);

		// StartTastiera also unpauses: it restores timeScale to 1 and swaps the three scripts
		// back.
		Input.released.Add("StartTastiera");
		Frames(1);
		Input.released.Clear();
		Assert.True(!pausa.enabled && !disattiva.enabled && attiva.enabled);
		Assert.Equal(1f, Time.timeScale);

		// Pausing again and then holding tab quits, while the earlier Escape, pressed while
		// unpaused, did not.
		Input.released.Add("StartTastiera");
		Frames(1);
		Input.released.Clear();
		Input.held.Add("tab");
		Frames(1);
		Assert.True(Application.quitAsked);
	}

	[Fact]
	public void BerriesRaiseTheScoreAndFlyIntoTheBackpack()
	{
		GameObject backpack = Obj("Zainetto");
		// The backpack starts at scale 0.0037 and z = 8; the asserts below check how each
		// collected berry changes its scale and position.
		backpack.transform.localScale = new Vector3(0.0037f, 0.0037f, 0.0037f);
		backpack.transform.position = new Vector3(0f, 0f, 8f);
		Obj("ZainettoMoveTo").transform.position = new Vector3(0f, 4f, 0f);
		GameObject backpackParticles = Obj("ZainettoParticles", typeof(ParticleEmitter));
		TextMesh score = Obj("Punteggio").AddComponent<TextMesh>(), shadow = Obj("PunteggioOmbra").AddComponent<TextMesh>();
		score.text = shadow.text = "0";
		GameObject burst = Obj("PunteggioParticles", typeof(ParticleEmitter), typeof(PunteggioParticles));
		burst.GetComponent<PunteggioParticles>().particlespunteggio = burst;
		GameObject sound = Obj("SoundBacca", typeof(AudioSource)), sound2 = Obj("SoundBacca2", typeof(AudioSource));
		GameObject[] berries = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			berries[i] = Obj("Bacca", typeof(BoxCollider), typeof(SmoothMoveToPoints));
			berries[i].GetComponent<SmoothMoveToPoints>().enabled = false;
			Berry script = berries[i].AddComponent<Berry>();
			script.berry = berries[i];
			script.berryparticle = Obj("BaccaParticles", typeof(ParticleEmitter));
			script.punteggioscritta = score.gameObject;
			script.punteggioscrittaombra = shadow.gameObject;
			script.punteggioparticles = burst;
		}
		Collider player = Toucher("Player");

		// A collider tagged Enemy changes nothing: the score, the mover and the backpack scale
		// stay as they were.
		berries[0].SendMessage("OnTriggerEnter", Toucher("Enemy"));
		Assert.Equal("0", score.text);
		Assert.False(berries[0].GetComponent<SmoothMoveToPoints>().enabled);
		Assert.Equal(0.0037f, backpack.transform.localScale.x);

		berries[0].SendMessage("OnTriggerEnter", player);
		Assert.Equal("1", score.text);
		Assert.Equal("1", shadow.text);
		// The two berry sounds are exclusive: exactly one of them plays per berry.
		Assert.True(sound.audio.isPlaying ^ sound2.audio.isPlaying);
		Assert.True(burst.particleEmitter.emit && berries[0].GetComponent<Berry>().berryparticle.particleEmitter.emit);
		Assert.True(berries[0].GetComponent<SmoothMoveToPoints>().enabled);
		// The berry's BoxCollider is gone at once, since the stub's Destroy removes a component
		// from its object's list immediately. The backpack grows from 0.0037 to 0.0039 and keeps z
		// = 8.
		Assert.Null(berries[0].GetComponent("BoxCollider"));
		Assert.Equal(0.0039f, backpack.transform.localScale.x, 6);
		Assert.Equal(8f, backpack.transform.position.z);
		// With 0.125 as the second argument of Frames, the berry is expected at y = 3 after one
		// frame, and at z = 6 with scale 0.96 after the second.
		Frames(1, 0.125f);
		Assert.Equal(3f, berries[0].transform.position.y, 4);
		Frames(1, 0.125f);
		Assert.Equal(6f, berries[0].transform.position.z, 4);
		Assert.Equal(0.96f, berries[0].transform.localScale.x, 4);
		// After four frames the score burst has stopped, and the berry still exists with the
		// backpack particles off. After six frames the berry is destroyed and those particles
		// emit.
		Frames(2, 0.125f);
		Assert.False(burst.particleEmitter.emit);
		Assert.True(berries[0] && !backpackParticles.particleEmitter.emit);
		Frames(2, 0.125f);
		Assert.False(berries[0]);
		Assert.True(backpackParticles.particleEmitter.emit);

		// The second berry raises both texts to 2, restarts the burst and moves the backpack's
		// world x to -0.00005. Six frames later it is gone too.
		berries[1].SendMessage("OnTriggerEnter", player);
		Assert.Equal("2", score.text);
		Assert.Equal("2", shadow.text);
		Assert.True(burst.particleEmitter.emit);
		Assert.Equal(-0.00005f, backpack.transform.position.x, 7);
		Frames(6, 0.125f);
		Assert.False(berries[1]);
	}

	[Fact]
	public void BackpackPickupShowsTheCarriedBackpack()
	{
		GameObject pickup = Obj("Zaino");
		GameObject carried = Obj("ZainoMesh", typeof(Renderer));
		carried.renderer.enabled = false;
		GameObject sound = Obj("SoundZaino", typeof(AudioSource));
		AttivaMeshZainetto script = pickup.AddComponent<AttivaMeshZainetto>();
		script.zainetto = pickup;
		script.zainettoattivamesh = carried;
		script.soundzainetto = sound;
		// A non-player touch leaves the pickup alive, the carried mesh hidden and the sound
		// silent. A GameObject tested as a bool reads false only after it is destroyed.
		pickup.SendMessage("OnTriggerEnter", Toucher("Enemy"));
		Assert.True(pickup && !carried.renderer.enabled && !sound.audio.isPlaying);
		pickup.SendMessage("OnTriggerEnter", Toucher("Player"));
		Assert.False(pickup);
		Assert.True(carried.renderer.enabled && sound.audio.isPlaying);
	}

	[Fact]
	public void LeafPickupArmsThePlayer()
	{
		GameObject leaf = Obj("FogliaArma");
		GameObject inHand = Obj("FogliaInMano", typeof(Renderer));
		inHand.renderer.enabled = false;
		GameObject attack = Obj("Attacco", typeof(Shoot));
		attack.GetComponent<Shoot>().enabled = false;
		GameObject sound = Obj("SoundFoglia", typeof(AudioSource));
		GameObject particles = Obj("FogliaParticles", typeof(ParticleEmitter));
		FogliaArmaPrendi script = leaf.AddComponent<FogliaArmaPrendi>();
		script.fogliaarma = leaf;
		script.fogliaarmainmano = inHand;
		script.attivaattacco = attack;
		script.fogliapresasuono = sound;
		script.fogliaparticles = particles;
		// Shoot stays disabled until the player picks the leaf up. The pickup then destroys the
		// leaf, shows the leaf in hand, enables Shoot and starts the sound and the particles.
		leaf.SendMessage("OnTriggerEnter", Toucher("Enemy"));
		Assert.True(leaf && !attack.GetComponent<Shoot>().enabled);
		leaf.SendMessage("OnTriggerEnter", Toucher("Player"));
		Assert.False(leaf);
		Assert.True(inHand.renderer.enabled && attack.GetComponent<Shoot>().enabled);
		Assert.True(sound.audio.isPlaying && particles.particleEmitter.emit);
	}

	[Fact]
	public void ShootFiresAlongForwardAtMostOncePerLifeTime()
	{
		GameObject woodle = Obj("Woodle");
		Animation animation = Clips(woodle, "Idle", "Attack");
		GameObject prefab = Obj("Proiettile", typeof(Rigidbody));
		// The prefab is made inactive so that FindObjectsOfType, which skips inactive objects,
		// counts only the shots; the stub's clones come out active.
		prefab.SetActiveRecursively(false);
		GameObject hand = Obj("Mano");
		hand.transform.position = new Vector3(1f, 2f, 3f);
		// This is a quarter turn about y, and the hand's forward works out to (1, 0, 0). A shot is
		// therefore expected to fly along x with velocity x = 8 and z = 0, starting at the hand's
		// z = 3.
		hand.transform.rotation = new Quaternion(0f, 0.70710677f, 0f, 0.70710677f);
		Shoot shoot = hand.AddComponent<Shoot>();
		shoot.projectile = prefab.rigidbody;
		shoot.destroybullet = 1f;
		shoot.woodle = woodle;
		Frames(1);
		Assert.Empty(Object.FindObjectsOfType(typeof(Rigidbody)));
		Assert.False(animation["Attack"].enabled);

		Input.held.Add("PadB");
		Frames(1);
		Rigidbody shot = (Rigidbody)Object.FindObjectsOfType(typeof(Rigidbody)).Single();
		Assert.Equal(3f, shot.transform.position.z, 4);
		Assert.Equal(8f, shot.velocity.x, 4);
		Assert.Equal(0f, shot.velocity.z, 4);
		Assert.True(animation["Attack"].enabled);
		Assert.Equal(2f, animation["Attack"].speed);
		// While PadB is held, the next frame makes no shot and the one after makes a second, so
		// shots come every second frame.
		Frames(1);
		Assert.Single(Object.FindObjectsOfType(typeof(Rigidbody)));
		Frames(1);
		Assert.Equal(2, Object.FindObjectsOfType(typeof(Rigidbody)).Length);

		// Two frames after the release, the first shot is destroyed while the second remains.
		Input.held.Clear();
		Frames(2);
		Assert.False(shot);
		Assert.Single(Object.FindObjectsOfType(typeof(Rigidbody)));
	}

	[Fact]
	public void WaterDropIsCollected()
	{
		GameObject drop = Obj("Goccia");
		GameObject follower = Obj("GocciaFollow", typeof(Renderer));
		follower.renderer.enabled = false;
		GameObject sound = Obj("SoundGoccia", typeof(AudioSource));
		GameObject particles = Obj("GocciaParticles", typeof(ParticleEmitter));
		GameObject followParticles = Obj("GocciaFollowParticles", typeof(ParticleEmitter));
		WaterDrop script = drop.AddComponent<WaterDrop>();
		script.waterdrop = drop;
		script.waterdropfollow = follower;
		script.soundwaterdrop = sound;
		script.particles = particles;
		script.particleswaterdropfollow = followParticles;
		// Only a Player touch collects the drop: the drop is destroyed, its follower shown, its
		// sound played, and both particle objects emit.
		drop.SendMessage("OnTriggerEnter", Toucher("Enemy"));
		Assert.True(drop && !follower.renderer.enabled);
		drop.SendMessage("OnTriggerEnter", Toucher("Player"));
		Assert.False(drop);
		Assert.True(follower.renderer.enabled && sound.audio.isPlaying);
		Assert.True(particles.particleEmitter.emit && followParticles.particleEmitter.emit);
	}

	[Fact]
	public void AltarPlacesTheDropsFadesToWhiteAndLoadsTheLevel()
	{
		GameObject altar = Obj("Altarino", typeof(AudioSource), typeof(BoxCollider));
		Altarino script = altar.AddComponent<Altarino>();
		GameObject[] drops = new GameObject[3], followers = new GameObject[3], particles = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			drops[i] = Obj("Goccia", typeof(Renderer));
			drops[i].renderer.enabled = false;
			followers[i] = Obj("GocciaFollow", typeof(Renderer));
			particles[i] = Obj("GocciaParticles", typeof(ParticleEmitter));
		}
		(script.goccia1, script.goccia2, script.goccia3) = (drops[0], drops[1], drops[2]);
		(script.gocciafollow1, script.gocciafollow2, script.gocciafollow3) = (followers[0], followers[1], followers[2]);
		(script.particles1, script.particles2, script.particles3) = (particles[0], particles[1], particles[2]);
		GameObject dialog = Obj("DialogoYouMustCollect", typeof(Renderer));
		GameObject overlay = Obj("Assolvenza", typeof(Renderer), typeof(BiancoAssolvenza));
		// The overlay's renderer and fade script start off, with alpha 0. The dialog's renderer
		// starts on, since the stub's Renderer defaults to enabled.
		overlay.renderer.enabled = overlay.GetComponent<BiancoAssolvenza>().enabled = false;
		SetAlpha(overlay, 0f);
		script.altarino = altar;
		script.assolvenza = overlay;
		script.numerolivello = 4;
		script.lifeTime = 1f;
		Collider player = Toucher("Player");

		// With the third follower hidden, the player's touch is expected to place nothing. The
		// follower is shown again before the Enemy touch so that only the tag stops that touch.
		followers[2].renderer.enabled = false;
		altar.SendMessage("OnTriggerEnter", player);
		followers[2].renderer.enabled = true;
		altar.SendMessage("OnTriggerEnter", Toucher("Enemy"));
		Frames(8);
		// After eight frames nothing is placed, no fade has run and no level is loaded. The dialog
		// check only proves that the dialog was not switched off.
		Assert.True(drops.All(d => !d.renderer.enabled) && dialog.renderer.enabled && !overlay.renderer.enabled);
		Assert.Equal(0f, Alpha(overlay));
		Assert.Equal(0, Application.loadedLevel);

		// With all three followers shown, the touch places the drops, hides the followers, starts
		// the particles and the sound, hides the dialog and shows the overlay.
		altar.SendMessage("OnTriggerEnter", player);
		Assert.True(drops.All(d => d.renderer.enabled) && followers.All(f => !f.renderer.enabled));
		Assert.True(particles.All(p => p.particleEmitter.emit) && altar.audio.isPlaying);
		Assert.True(!dialog.renderer.enabled && overlay.renderer.enabled);
		// BiancoAssolvenza adds 0.01 per frame, so 0.03 after three frames shows that the touch
		// enabled the fade. With lifeTime 1, level 4 loads on the fourth frame.
		Frames(3);
		Assert.Equal(0.03f, Alpha(overlay), 4);
		Assert.Equal(0, Application.loadedLevel);
		Frames(1);
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void AltarReminderFadesInHoldsFadesAndReplays()
	{
		GameObject dialog = Obj("DialogoYouMustCollect", typeof(Renderer));
		SetAlpha(dialog, 0f);
		GameObject altar = Obj("Altarino");
		AltarinoDialogoYouMust script = altar.AddComponent<AltarinoDialogoYouMust>();
		// An Enemy touch leaves the reminder's alpha at 0 after a frame.
		altar.SendMessage("OnTriggerEnter", Toucher("Enemy"));
		Frames(1, 0.125f);
		Assert.Equal(0f, Alpha(dialog));

		// After a Player touch the alpha rises 0.02 a frame (61 × 0.02 = 1.22), then holds for 43
		// frames. It then falls 0.02 a frame for three frames (1.22 − 0.06 = 1.16), clears
		// boolean1 and stays at 1.16.
		altar.SendMessage("OnTriggerEnter", Toucher("Player"));
		Frames(61, 0.125f);
		Assert.Equal(1.22f, Alpha(dialog), 3);
		Frames(43, 0.125f);
		Assert.Equal(1.22f, Alpha(dialog), 3);
		Frames(3, 0.125f);
		Assert.Equal(1.16f, Alpha(dialog), 3);
		Assert.False(script.boolean1);
		Frames(5, 0.125f);
		Assert.Equal(1.16f, Alpha(dialog), 3);

		// A new touch starts the fade-in again: one frame later the alpha is 1.16 + 0.02 = 1.18.
		altar.SendMessage("OnTriggerEnter", Toucher("Player"));
		Frames(1, 0.125f);
		Assert.Equal(1.18f, Alpha(dialog), 3);
	}

	[Fact]
	public void AltarUnlocksTheNextLevelOnceTheDropsArePlaced()
	{
		// The stub's Renderer starts enabled, so all three drops count as shown unless switched
		// off.
		GameObject[] drops = { Obj("Goccia1", typeof(Renderer)), Obj("Goccia2", typeof(Renderer)), Obj("Goccia3", typeof(Renderer)) };
		ActivateLevels levels = Obj("ScriptAttivaLevel").AddComponent<ActivateLevels>();
		GameObject altar = Obj("Altarino");
		AltarinoAttivaNextLevel script = altar.AddComponent<AltarinoAttivaNextLevel>();
		(script.goccia1, script.goccia2, script.goccia3) = (drops[0], drops[1], drops[2]);
		script.scriptattivalevel = levels.gameObject;
		Collider player = Toucher("Player");
		// Start is expected to create the attivalevel3.3 key with the value 0.
		Start();
		Assert.True(PlayerPrefs.HasKey("attivalevel3.3"));
		Assert.Equal(0, PlayerPrefs.GetInt("attivalevel3.3"));

		// With one drop hidden, the player's touch unlocks nothing, and neither does the Enemy
		// touch made with all three drops shown.
		drops[1].renderer.enabled = false;
		altar.SendMessage("OnTriggerEnter", player);
		drops[1].renderer.enabled = true;
		altar.SendMessage("OnTriggerEnter", Toucher("Enemy"));
		Assert.False(levels.level3activate);
		Assert.Equal(0, PlayerPrefs.GetInt("attivalevel3.3"));

		// The next Player touch sets level3activate on the ActivateLevels object and stores 1.
		// Calling Start again keeps the stored 1 rather than resetting it.
		altar.SendMessage("OnTriggerEnter", player);
		Assert.True(levels.level3activate);
		Assert.Equal(1, PlayerPrefs.GetInt("attivalevel3.3"));
		Start();
		Assert.Equal(1, PlayerPrefs.GetInt("attivalevel3.3"));
	}

	[Fact]
	public void BulletKillsEachEnemyKindAndOnlyTheLittleOneDiesOfThePlayer()
	{
		GameObject area = Obj("RockEnemyArea", typeof(BoxCollider));
		GameObject chaser = Obj("RockEnemy", typeof(SmoothAvvicinamento));
		System.Type[] kinds = { typeof(EnemyKilled), typeof(EnemyKilledMigliore), typeof(EnemyKilledRockEnemy), typeof(EnemyKilledWorm), typeof(EnemyLittleKilled) };
		var enemies = kinds.Select(kind =>
		{
			GameObject enemy = Obj(kind.Name, typeof(AudioSource), typeof(BoxCollider));
			// Each enemy starts walking, and Walk stays the only enabled state until the enemy
			// dies.
			Clips(enemy, "Walk", "Die", "WormDie").Play("Walk");
			GameObject particles = Obj("Particles", typeof(ParticleEmitter));
			GameObject particles2 = Obj("Particles2", typeof(ParticleEmitter));
			// The inspector shows each script's own fields only.
			Component script = enemy.AddComponent(kind);
			// GetField gives null for a field the kind lacks, so that field is skipped;
			// boxcolliderenemy gets the enemy object itself.
			foreach (var (field, value) in new (string, object)[] { ("enemy", enemy), ("particellarenemico", particles), ("particellarenemico2", particles2), ("boxcolliderenemy", enemy), ("rockenemyarea", area), ("rockenemyavvicinamento", chaser) })
				kind.GetField(field)?.SetValue(script, value);
			return (kind, enemy, particles, particles2, die: kind == typeof(EnemyKilledWorm) ? "WormDie" : "Die");
		}).ToArray();

		foreach (var e in enemies)
		{
			e.enemy.SendMessage("OnTriggerEnter", Toucher("Enemy"));
			// Every kind first takes an Enemy touch, and all but EnemyLittleKilled also take a
			// Player touch; none of these may kill. EnemyLittleKilled then dies of the player, and
			// the others die of a Bullet.
			if (e.kind != typeof(EnemyLittleKilled))
				e.enemy.SendMessage("OnTriggerEnter", Toucher("Player"));
			Assert.True(e.enemy.animation["Walk"].enabled && !e.particles.particleEmitter.emit && !e.enemy.audio.isPlaying);
			e.enemy.SendMessage("OnTriggerEnter", Toucher(e.kind == typeof(EnemyLittleKilled) ? "Player" : "Bullet"));
			// A kill plays the die clip (WormDie for the worm), starts the first particles and the
			// sound, and disables the enemy's collider, except for the worm's.
			Assert.True(e.enemy.animation[e.die].enabled && e.particles.particleEmitter.emit && e.enemy.audio.isPlaying);
			Assert.Equal(e.kind == typeof(EnemyKilledWorm), e.enemy.GetComponent<Collider>().enabled);
		}
		// After all the kills, the rock-enemy area's collider and the chaser are off.
		Assert.False(area.GetComponent<Collider>().enabled);
		Assert.False(chaser.GetComponent<SmoothAvvicinamento>().enabled);

		// All enemies outlive three frames with their second particles off; the fourth frame
		// destroys them and starts those particles.
		Frames(3);
		Assert.All(enemies, e => Assert.True(e.enemy && !e.particles2.particleEmitter.emit));
		Frames(1);
		Assert.All(enemies, e => Assert.True(!e.enemy && e.particles2.particleEmitter.emit));
	}

	[Fact]
	public void RockEnemyChasesInTheAreaAndIdlesInTheEndZone()
	{
		GameObject woodle = Obj("Woodle");
		woodle.transform.position = new Vector3(10f, 0f, 0f);
		Collider player = woodle.AddComponent<BoxCollider>();
		woodle.tag = "Player";
		GameObject rock = Obj("RockEnemy", typeof(SmoothAvvicinamento), typeof(SmoothLookAt));
		rock.transform.position = new Vector3(0f, 5f, 0f);
		rock.transform.rotation = new Quaternion(0.1f, 0.5f, 0.2f, 0.84f);
		GameObject body = Obj("RockEnemyBody");
		Animation animation = Clips(body, "Idle", "Run");
		SmoothAvvicinamento chase = rock.GetComponent<SmoothAvvicinamento>();
		SmoothLookAt look = rock.GetComponent<SmoothLookAt>();
		chase.woodle = woodle;
		chase.nemicoanimazcorsa = body;
		chase.ylock = 1f;
		// Chase and look start disabled, and the area's trigger turns them on for the player only.
		chase.enabled = look.enabled = false;
		GameObject area = Obj("Area", typeof(BoxCollider), typeof(RockEnemyArea));
		area.GetComponent<RockEnemyArea>().rockenemy = rock;
		area.GetComponent<RockEnemyArea>().rockenemyanimaz = body;
		GameObject end = Obj("AreaFine", typeof(BoxCollider), typeof(RockEnemyAreaFine));
		RockEnemyAreaFine fine = end.GetComponent<RockEnemyAreaFine>();
		fine.rockenemy = rock;
		fine.rockenemyanimaz = body;
		fine.enemyarea = area;

		area.SendMessage("OnTriggerEnter", Toucher("Enemy"));
		Assert.False(chase.enabled || look.enabled);
		area.SendMessage("OnTriggerEnter", player);
		Assert.True(chase.enabled && look.enabled);
		// One frame with 0.1 as the second argument of Frames moves the rock from x = 0 to x = 6.
		// It also pins the rock's y to ylock = 1 and zeroes the x and z of its rotation, with Run
		// playing.
		Frames(1, 0.1f);
		Assert.Equal(6f, rock.transform.position.x, 3);
		Assert.Equal(1f, rock.transform.position.y);
		Assert.True(rock.transform.rotation.x == 0f && rock.transform.rotation.z == 0f);
		Assert.True(animation["Run"].enabled);

		// Leaving the area stops both scripts and plays Idle, and a further frame leaves x at 6.
		area.SendMessage("OnTriggerExit", player);
		Assert.False(chase.enabled || look.enabled);
		Assert.True(animation["Idle"].enabled);
		Frames(1, 0.1f);
		Assert.Equal(6f, rock.transform.position.x, 3);

		// Staying in the end zone turns off the area's collider and both scripts, and plays Idle
		// over the Run started here. Leaving the zone turns the collider back on.
		area.SendMessage("OnTriggerEnter", player);
		animation.Play("Run");
		end.SendMessage("OnTriggerStay", player);
		Assert.False(area.GetComponent<Collider>().enabled || chase.enabled || look.enabled);
		Assert.True(animation["Idle"].enabled);
		end.SendMessage("OnTriggerExit", player);
		Assert.True(area.GetComponent<Collider>().enabled);
	}

	[Fact]
	public void SnowmanThrowsSnowballsWhileThePlayerIsInRange()
	{
		GameObject snowman = Obj("SnowMan", typeof(PallaDiNeve), typeof(SmoothLookAt));
		snowman.transform.rotation = new Quaternion(0f, 0.70710677f, 0f, 0.70710677f);
		Animation animation = Clips(snowman, "Idle", "Attack");
		// Setting the clip lets Animation.Play() with no name pick Idle, since the stub plays the
		// state whose clip matches.
		animation.clip = animation["Idle"].clip;
		GameObject snowman2 = Obj("SnowMan2");
		snowman2.transform.rotation = new Quaternion(0.3f, 0.1f, 0.2f, 0.93f);
		GameObject snowman3 = Obj("SnowMan3", typeof(Animation));
		GameObject snowman4 = Obj("SnowMan4", typeof(Animation));
		GameObject spawn = Obj("SpawnPoint");
		spawn.transform.position = new Vector3(0f, 1f, 2f);
		GameObject prefab = Obj("PallaDiNeve", typeof(Rigidbody), typeof(DistruggiPallaDiNeve));
		prefab.GetComponent<DistruggiPallaDiNeve>().palladineve = prefab;
		// The prefab is inactive so that FindObjectsOfType finds only thrown balls.
		prefab.SetActiveRecursively(false);
		PallaDiNeve thrower = snowman.GetComponent<PallaDiNeve>();
		thrower.bullet = prefab.transform;
		thrower.spawnpont = spawn;
		thrower.lifeTime = 2f;
		thrower.enabled = snowman.GetComponent<SmoothLookAt>().enabled = false;
		SnowManAttack attack = Obj("SnowManRange", typeof(BoxCollider)).AddComponent<SnowManAttack>();
		attack.snowman = snowman;
		attack.snowman2 = snowman2;
		attack.snowman3 = snowman3;
		attack.snowman4 = snowman4;
		Collider player = Toucher("Player");

		// OnTriggerStay and OnTriggerExit are called directly, and an Enemy touch enables nothing.
		attack.OnTriggerStay(Toucher("Enemy"));
		Assert.False(thrower.enabled || snowman.GetComponent<SmoothLookAt>().enabled);
		// Eight frames in range: the Attack clip is on from the seventh call onward. By the end
		// the look script is on, the snowman3 and snowman4 animations are off, and snowman2's tilt
		// is cleared.
		for (int frame = 1; frame <= 8; frame++)
		{
			attack.OnTriggerStay(player);
			Assert.Equal(frame > 6, animation["Attack"].enabled);
			Frames(1);
		}
		Assert.True(snowman.GetComponent<SmoothLookAt>().enabled && !snowman3.animation.enabled && !snowman4.animation.enabled);
		Assert.True(snowman2.transform.rotation.x == 0f && snowman2.transform.rotation.z == 0f);
		// Exactly one ball exists, at the spawn point's z = 2 with velocity x = 20, and the timer
		// reads 0.
		DistruggiPallaDiNeve ball = (DistruggiPallaDiNeve)Object.FindObjectsOfType(typeof(DistruggiPallaDiNeve)).Single();
		Assert.Equal(2f, ball.transform.position.z);
		Assert.Equal(20f, ball.transform.rigidbody.velocity.x, 3);
		Assert.Equal(0f, thrower.timer);
		// With lifeTime 2, the ball outlives three more frames and is destroyed on the fourth.
		Frames(3);
		Assert.True(ball.gameObject);
		Frames(1);
		Assert.False(ball.gameObject);

		// Leaving range disables the thrower and the look script, keeps the timer at 0, plays Idle
		// and turns the snowman3 and snowman4 animations back on.
		attack.OnTriggerExit(player);
		Assert.False(thrower.enabled || snowman.GetComponent<SmoothLookAt>().enabled);
		Assert.Equal(0f, thrower.timer);
		Assert.True(animation["Idle"].enabled && snowman3.animation.enabled && snowman4.animation.enabled);
	}

	[Fact]
	public void EnemyTouchKnocksThePlayerBackAndRespawnsThem()
	{
		GameObject woodle = Obj("Woodle", typeof(ThirdPersonController));
		Animation animation = Clips(woodle, "Idle", "DieWoodle");
		woodle.transform.position = new Vector3(5f, 0f, 5f);
		GameObject particles = Obj("WoodleParticles", typeof(ParticleEmitter), typeof(Renderer));
		particles.renderer.enabled = false;
		// ouchwoodle is wired to no field of WoodleHit, so the test relies on this name.
		GameObject ouch = Obj("ouchwoodle", typeof(AudioSource));
		GameObject overlay = Obj("Assolvenza", typeof(Renderer), typeof(BiancoAssolvenza));
		BiancoAssolvenza fade = overlay.GetComponent<BiancoAssolvenza>();
		overlay.renderer.enabled = fade.enabled = false;
		SetAlpha(overlay, 0f);
		WoodleHit hit = woodle.AddComponent<WoodleHit>();
		hit.woodle = woodle;
		hit.woodleparticles = particles;
		(hit.woodleposizionx, hit.woodleposiziony, hit.woodleposizionz) = (1f, 2f, 3f);
		ThirdPersonController control = woodle.GetComponent<ThirdPersonController>();

		// A Bullet touch does nothing: after a frame, control is on, the overlay is hidden, no
		// sound plays and z is still 5.
		woodle.SendMessage("OnTriggerEnter", Toucher("Bullet"));
		Frames(1);
		Assert.True(control.enabled && !overlay.renderer.enabled && !ouch.audio.isPlaying);
		Assert.Equal(5f, woodle.transform.position.z);

		// An Enemy touch plays the ouch sound, shows and starts the particles, and switches on the
		// overlay and its fade.
		woodle.SendMessage("OnTriggerEnter", Toucher("Enemy"));
		Assert.True(ouch.audio.isPlaying && particles.particleEmitter.emit && particles.renderer.enabled);
		Assert.True(overlay.renderer.enabled && fade.enabled);
		// After one frame the player plays DieWoodle with the controller off, and has been pushed
		// from z = 5 to 3.8 and up to y = 0.4. The fade has run once: 0 + 0.01.
		Frames(1);
		Assert.True(animation["DieWoodle"].enabled && !control.enabled);
		Assert.Equal(3.8f, woodle.transform.position.z, 4);
		Assert.Equal(0.4f, woodle.transform.position.y, 4);
		Assert.Equal(0.01f, Alpha(overlay), 4);
		// Three frames later the player is back at the woodleposizion values (1, 2, 3) with
		// control restored. The particles are off, and the overlay is off with its alpha reset to
		// 0.
		Frames(3);
		Assert.True(control.enabled && !particles.particleEmitter.emit && !particles.renderer.enabled);
		Assert.True(!overlay.renderer.enabled && !fade.enabled);
		Assert.Equal(0f, Alpha(overlay));
		Assert.Equal(new[] { 1f, 2f, 3f }, new[] { woodle.transform.position.x, woodle.transform.position.y, woodle.transform.position.z });
	}

	[Fact]
	public void BulletFadesTheHitTextInForLifeTime()
	{
		GameObject text = Obj("WhyHitting", typeof(Renderer));
		SetAlpha(text, 0f);
		GameObject cubboy = Obj("CubBoy");
		cubboy.AddComponent<CubBoyWhyHit>().whyhittingscritta = text;
		// A Player touch leaves the text at alpha 0. A Bullet touch fades it in at 0.01 a frame (8
		// × 0.01 = 0.08), and two more frames leave it at 0.08.
		cubboy.SendMessage("OnTriggerEnter", Toucher("Player"));
		Frames(1);
		Assert.Equal(0f, Alpha(text));
		cubboy.SendMessage("OnTriggerEnter", Toucher("Bullet"));
		Frames(8);
		Assert.Equal(0.08f, Alpha(text), 4);
		Frames(2);
		Assert.Equal(0.08f, Alpha(text), 4);
	}

	[Fact]
	public void OpeningDialogueHandsControlToThePlayer()
	{
		GameObject terra = Obj("TerraParticles", typeof(Renderer));
		terra.renderer.enabled = false;
		GameObject dialog = Obj("Dialogo2", typeof(Renderer));
		SetAlpha(dialog, 0f);
		GameObject camera1 = Obj("MainCamera1"), camera2 = Obj("MainCamera2");
		GameObject playable = Obj("WoodleComandabile"), scripted = Obj("WoodleNonComandabile"), drop = Obj("WaterDrop");
		// These three objects start inactive, so GameObject.Find, which skips inactive objects,
		// finds them only after the script activates them.
		camera2.SetActiveRecursively(false);
		playable.SetActiveRecursively(false);
		drop.SetActiveRecursively(false);
		DialogueFadeController script = Obj("Dialogo").AddComponent<DialogueFadeController>();
		script.terraparticles = terra;
		script.dialogo2 = dialog;
		script.maincamera1 = camera1;
		script.maincamera2 = camera2;
		script.woodlecomandabile = playable;
		script.woodlenoncomandabile = scripted;
		script.waterdrop = drop;
		script.lifeTime = 1f;
		script.lifeTime2 = 1f;
		// While the terra particles' renderer is off, the dialog doesn't fade in, even over eight
		// frames.
		Frames(8);
		Assert.Equal(0f, Alpha(dialog));

		// Once the renderer is on, three frames pass at 0, then 52 frames raise the alpha to 1.04
		// at 0.02 a frame. The dialog then fades out, and the swap happens only once the alpha is
		// at or below 0.08. At that point camera2, the playable player and the drop come on, and
		// camera1 and the scripted player can no longer be found.
		terra.renderer.enabled = true;
		Frames(3);
		Assert.Equal(0f, Alpha(dialog));
		Frames(52);
		Assert.Equal(1.04f, Alpha(dialog), 3);
		Frames(100);
		Assert.True(Alpha(dialog) > 0.08f);
		Assert.Null(GameObject.Find("MainCamera2"));
		Frames(20);
		Assert.True(Alpha(dialog) <= 0.08f);
		Assert.NotNull(GameObject.Find("MainCamera2"));
		Assert.NotNull(GameObject.Find("WoodleComandabile"));
		Assert.NotNull(GameObject.Find("WaterDrop"));
		Assert.Null(GameObject.Find("MainCamera1"));
		Assert.Null(GameObject.Find("WoodleNonComandabile"));
	}

	[Fact]
	public void CameraHeightGoesDownThenUpAndStops()
	{
		GameObject woodle = Obj("WoodlePrefab", typeof(ThirdPersonCamera));
		ThirdPersonCamera camera = woodle.GetComponent<ThirdPersonCamera>();
		camera.height = 5f;
		GameObject down = Obj("TriggerGiu");
		MainCameraChangeHeight lower = down.AddComponent<MainCameraChangeHeight>();
		lower.woodle = woodle;
		// The down trigger lowers the height by spostamento = 0.5 a frame (5 to 4.5) and stops at
		// altezza = 3 rather than passing it.
		lower.spostamento = 0.5f;
		lower.altezza = 3f;
		GameObject up = Obj("TriggerSu");
		up.AddComponent<MainCameraChangeHeight2>().altezza = 4f;

		down.SendMessage("OnTriggerEnter", Toucher("Enemy"));
		up.SendMessage("OnTriggerEnter", Toucher("Enemy"));
		Frames(1);
		Assert.Equal(5f, camera.height);
		down.SendMessage("OnTriggerEnter", Toucher("Player"));
		Frames(1);
		Assert.Equal(4.5f, camera.height);
		Frames(5);
		Assert.Equal(3f, camera.height);

		// The up trigger raises the height 0.05 a frame (3 to 3.05). After thirty frames it is
		// within 4 to 4.05, so it stops near altezza = 4.
		up.SendMessage("OnTriggerEnter", Toucher("Player"));
		Frames(1);
		Assert.Equal(3.05f, camera.height, 4);
		Frames(30);
		Assert.InRange(camera.height, 4f, 4.05f);
	}

	[Fact]
	public void DustAndSoundsFollowTheirClips()
	{
		GameObject woodle = Obj("Woodle", typeof(TrailRenderer));
		Animation animation = Clips(woodle, "Idle", "Run", "Jump", "Attack");
		GameObject runDust = Obj("PolvereRun", typeof(ParticleEmitter)), jumpDust = Obj("PolvereJump", typeof(ParticleEmitter)), attackDust = Obj("PolvereAttack", typeof(ParticleEmitter));
		GameObject runSound = Obj("SuonoRun", typeof(AudioSource)), jumpSound = Obj("SuonoJump", typeof(AudioSource)), jumpSound2 = Obj("SuonoJump2", typeof(AudioSource)), attackSound = Obj("SuonoAttack", typeof(AudioSource));
		GameObject trail = Obj("Scia", typeof(TrailRenderer));
		PolvereRun run = Obj("Run").AddComponent<PolvereRun>();
		run.woodle = woodle;
		run.polvere = runDust;
		run.suonorun = runSound;
		run.tipoanimazione = "Run";
		PolvereJump jump = Obj("Jump").AddComponent<PolvereJump>();
		jump.woodle = woodle;
		jump.polvere = jumpDust;
		jump.suonojump = jumpSound;
		jump.suonojump2 = jumpSound2;
		jump.tipoanimazione = "Jump";
		PolvereAttack attack = Obj("Attack").AddComponent<PolvereAttack>();
		attack.woodle = woodle;
		attack.polvere = attackDust;
		attack.scia = trail;
		attack.suonoattack = attackSound;
		attack.tipoanimazione = "Attack";
		// Emitters are judged by emit, sounds by AudioSource.enabled and the trail by enabled. The
		// stub's isPlaying never turns false, so enabled is what can show that a sound stopped.
		System.Func<GameObject, bool> on = go => go.particleEmitter?.emit ?? go.GetComponent<AudioSource>()?.enabled ?? go.GetComponent<TrailRenderer>().enabled;

		// AudioSources and TrailRenderers start enabled in the stub, so this Idle frame shows that
		// the scripts switch them off.
		animation.Play("Idle");
		Frames(1);
		Assert.DoesNotContain(new[] { runDust, jumpDust, attackDust, runSound, jumpSound, jumpSound2, attackSound, trail, woodle }, go => on(go));

		// The stub's Play enables only the named state, so each Play below changes the clip the
		// scripts see.
		animation.Play("Run");
		Frames(1, 0.02f);
		Assert.True(on(runDust) && on(runSound));
		animation.Play("Jump");
		Frames(1, 0.02f);
		Assert.True(!on(runDust) && !on(runSound));
		// Jumping stops the run effects and turns on the jump dust, the player's own trail and
		// exactly one of the two jump sounds. The next 25 frames, with 0.02 as the second argument
		// of Frames, end all of them.
		Assert.True(on(jumpDust) && on(woodle) && on(jumpSound) ^ on(jumpSound2));
		Frames(25, 0.02f);
		Assert.True(!on(jumpDust) && !on(woodle) && !on(jumpSound) && !on(jumpSound2));

		animation.Play("Attack");
		Frames(1);
		Assert.True(on(attackDust) && on(trail) && on(attackSound));
		// Two frames into Attack the dust and the sound are off, but the trail stays on while the
		// Attack state is enabled. Disabling that state clears the trail in the next frame.
		Frames(2);
		Assert.True(!on(attackDust) && on(trail) && !on(attackSound));
		animation["Attack"].enabled = false;
		Frames(1);
		Assert.False(on(trail));
	}

	[Fact]
	public void BushShakesOnThePlayersTouch()
	{
		GameObject bush = Obj("Cespuglio");
		Animation animation = Clips(bush, "Cespuglio");
		GameObject sound = Obj("SuonoCespuglio", typeof(AudioSource));
		GameObject particles = Obj("ParticlesCespuglio", typeof(ParticleEmitter), typeof(Renderer));
		particles.renderer.enabled = false;
		Cespuglio script = bush.AddComponent<Cespuglio>();
		script.cespuglio = bush;
		script.cespugliosuono = sound;
		script.particlescespuglio = particles;
		// Only the player shakes the bush: the clip and the sound start at once. The particles are
		// on by the third frame and off after the fourth.
		bush.SendMessage("OnTriggerEnter", Toucher("Enemy"));
		Assert.False(animation["Cespuglio"].enabled || sound.audio.isPlaying || particles.renderer.enabled);
		bush.SendMessage("OnTriggerEnter", Toucher("Player"));
		Assert.True(animation["Cespuglio"].enabled && sound.audio.isPlaying);
		Frames(3);
		Assert.True(particles.particleEmitter.emit && particles.renderer.enabled);
		Frames(1);
		Assert.False(particles.particleEmitter.emit || particles.renderer.enabled);
	}

	[Fact]
	public void TreeBlinks()
	{
		GameObject tree = Obj("WoodleTree", typeof(Renderer));
		OcchiChiusi script = tree.AddComponent<OcchiChiusi>();
		script.woodletree = tree;
		script.OcchiApertiTexture = new Texture2D();
		script.OcchiChiusiTexture = new Texture2D();
		// A new Renderer's material is created on first use with no mainTexture, which the loop
		// reads as C. With both lifeTimes 1, the expected sequence over twelve frames is
		// OOOOCCOOOOOC.
		script.lifeTime = 1f;
		script.lifeTime2 = 1f;
		string seen = "";
		for (int frame = 0; frame < 12; frame++)
		{
			Frames(1);
			seen += tree.renderer.material.mainTexture == script.OcchiApertiTexture ? "O" : "C";
		}
		Assert.Equal("OOOOCCOOOOOC", seen);
	}

	[Fact]
	public void ClipsRunAtTheirSpeedAndTheStartClipPlays()
	{
		GameObject enemy = Obj("Nemico");
		Animation animation = Clips(enemy, "Idle", "Walk", "Run");
		GameObject control = Obj("Controllo", typeof(AnimationSpeedUp), typeof(AnimationSpeedUp2), typeof(StartAnimation));
		AnimationSpeedUp speedUp = control.GetComponent<AnimationSpeedUp>();
		speedUp.nemico = enemy;
		speedUp.velocitaanimaz = 3;
		speedUp.tipoanimazione = "Walk";
		AnimationSpeedUp2 speedUp2 = control.GetComponent<AnimationSpeedUp2>();
		speedUp2.nemico = enemy;
		speedUp2.velocitaanimaz = 0.5f;
		speedUp2.tipoanimazione = "Run";
		control.GetComponent<StartAnimation>().objectanimaz = enemy;
		control.GetComponent<StartAnimation>().animazione = "Run";
		// Start plays Run, and the stub's Play disables Idle. One frame then sets Walk's speed to
		// 3 and Run's to 0.5, while Idle keeps the default speed of 1.
		Start();
		Assert.True(animation["Run"].enabled && !animation["Idle"].enabled);
		Frames(1);
		Assert.Equal(3f, animation["Walk"].speed);
		Assert.Equal(0.5f, animation["Run"].speed);
		Assert.Equal(1f, animation["Idle"].speed);
	}

	[Fact]
	public void CableCarCarriesWhateverEnters()
	{
		GameObject car = Obj("Funivia", typeof(BoxCollider), typeof(TriggerFunivia));
		car.transform.position = new Vector3(0f, 10f, 0f);
		// The rider's collider is Untagged, which checks that the car carries whatever enters,
		// whatever its tag.
		Collider rider = Toucher("Untagged");
		rider.transform.position = new Vector3(1f, 10f, 1f);
		// Entering parents the rider and keeps its world position, an offset of (1, 0, 1) from the
		// car. Moving the car to (5, 12, 0) therefore puts the rider at x = 6, y = 12. After
		// exiting, the rider has no parent and stays there when the car moves on.
		car.SendMessage("OnTriggerEnter", rider);
		car.transform.position = new Vector3(5f, 12f, 0f);
		Assert.Equal(6f, rider.transform.position.x);
		Assert.Equal(12f, rider.transform.position.y);
		car.SendMessage("OnTriggerExit", rider);
		car.transform.position = new Vector3(9f, 14f, 0f);
		Assert.Null(rider.transform.parent);
		Assert.Equal(6f, rider.transform.position.x);
		Assert.Equal(12f, rider.transform.position.y);
	}

	[Fact]
	public void TexturesScrollAlongYAndX()
	{
		GameObject water = Obj("Acqua", typeof(Renderer), typeof(UVAnimation));
		GameObject cloud = Obj("Nuvole", typeof(Renderer), typeof(UVAnimationX));
		cloud.GetComponent<UVAnimationX>().scrollSpeed = 2f;
		// The material's offset starts at zero. After four frames the water has scrolled to y =
		// -0.5 only, and the clouds, at scrollSpeed 2, to x = 2 only.
		Frames(4);
		Assert.Equal(0f, water.renderer.material.mainTextureOffset.x);
		Assert.Equal(-0.5f, water.renderer.material.mainTextureOffset.y);
		Assert.Equal(2f, cloud.renderer.material.mainTextureOffset.x);
		Assert.Equal(0f, cloud.renderer.material.mainTextureOffset.y);
	}

	[Fact]
	public void FollowerStandsAtItsTargetAndFacesItsWay()
	{
		GameObject target = Obj("Target");
		target.transform.position = new Vector3(1f, 2f, 3f);
		// The target's quarter turn about y makes its forward (1, 0, 0). The facing follower
		// copies that forward, while the plain one keeps its own forward (0, 0, 1); both take the
		// target's position.
		target.transform.rotation = new Quaternion(0f, 0.70710677f, 0f, 0.70710677f);
		FollowTransform facing = Obj("Follower", typeof(FollowTransform)).GetComponent<FollowTransform>();
		facing.targetTransform = target.transform;
		facing.faceForward = true;
		FollowTransform plain = Obj("Shadow", typeof(FollowTransform)).GetComponent<FollowTransform>();
		plain.targetTransform = target.transform;
		Start();
		Frames(1);
		Assert.Equal(2f, facing.transform.position.y);
		Assert.Equal(3f, plain.transform.position.z);
		Assert.Equal(1f, facing.transform.forward.x, 4);
		Assert.Equal(0f, facing.transform.forward.z, 4);
		Assert.Equal(1f, plain.transform.forward.z, 4);
	}
}
