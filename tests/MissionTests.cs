/*
 * Builds small scenes of flight, weapon, damage and mission objects in code and runs game time to
 * check each mission component: firing and hits, damage and cash rewards, score, pause and game
 * over, mission completion and unlocking, and the smaller effects. Prefab makes a physics object
 * without gravity and with a 0.3 sphere collider. Launcher puts a WeaponLauncher that fires
 * MoverBullet rockets under an owner. Player makes the Player-tagged body with AmmoUsedCost and
 * PlayerManager, Plane the Pause object with GameManager and GameUI, and Target a cub-tagged body
 * with a DamageManager. The constructor clears the static Pause.paused, so a paused test cannot
 * carry over.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The mission jobs, one test each, then the rules they rest on.
public class MissionTests : SceneTest {

	public MissionTests () {
		Pause.paused = false;
	}

	static Vector3 V (float x, float y, float z) => new Vector3(x, y, z);

	/// <summary>
	/// The default is one step of the stub's fixedDeltaTime of 0.02 seconds.
	/// </summary>
	static void Run (float seconds = 0.02f) => Engine.Run(seconds);

	static GameObject[] All (string tag) => GameObject.FindGameObjectsWithTag(tag);

	/// <summary>
	/// Passes within 0.01 units, and prints both vectors when it fails.
	/// </summary>
	static void Near (Vector3 want, Vector3 got) => Assert.True(Vector3.Distance(want, got) < 0.01f, want + " != " + got);

	static GameObject Prefab (string name, string tag = "arms") {
		var g = Engine.NewPrefab(name);
		g.tag = tag;
		g.AddComponent<Rigidbody>().useGravity = false; g.AddComponent<SphereCollider>().radius = 0.3f;
		return g;
	}

	/// <summary>
	/// The rocket prefab has Speed and SpeedMax 50, Lifetime 5 and the given Damage. The launcher
	/// sits at the owner's origin with no local rotation and FireRate 0.
	/// </summary>
	static WeaponLauncher Launcher (GameObject owner, int damage, int ammo = 10) {
		var m = Prefab("Rocket").AddComponent<MoverBullet>();
		m.Damage = damage; m.Lifetime = 5; m.Speed = m.SpeedMax = 50;
		var l = new GameObject("Launcher").AddComponent<WeaponLauncher>();
		l.transform.parent = owner.transform;
		l.transform.localPosition = Vector3.zero; l.transform.localRotation = Quaternion.identity;
		l.Missile = m.gameObject; l.Ammo = ammo; l.FireRate = 0;
		return l;
	}

	/// <summary>
	/// Yaw 180 makes the gun face world -z.
	/// </summary>
	static WeaponLauncher Gun (string name, Vector3 at, float yaw, int damage) {
		var g = new GameObject(name);
		g.transform.position = at; g.transform.rotation = Quaternion.Euler(0, yaw, 0);
		return Launcher(g, damage);
	}

	static GameObject Player () {
		var p = Body("Gunship", "Player", Vector3.zero, 2);
		p.AddComponent<AmmoUsedCost>(); p.AddComponent<PlayerManager>();
		return p;
	}

	// The "Plane": Pause (dialogs hidden), GameManager, GameUI.
	static Pause Plane () {
		var p = Make<Pause>("Plane");
		p.PauseMenu.SetActive(false); p.GameOverDialog.SetActive(false); p.MissionCompdialog.SetActive(false);
		p.gameObject.AddComponent<GameManager>(); p.gameObject.AddComponent<GameUI>();
		return p;
	}

	/// <summary>
	/// Loads the level and runs one step, then makes the player and the Plane, in that order.
	/// </summary>
	static Pause Scene (string level) {
		Application.LoadLevel(level);
		Run();
		Player();
		return Plane();
	}

	static DamageManager Target (string name, Vector3 at, int hp) {
		var d = Body(name, "cub", at, 2).AddComponent<DamageManager>();
		d.HP = hp;
		return d;
	}

	/// <summary>
	/// One character per element: for example, the active flags of six objects give "001001".
	/// </summary>
	static string Bits<T> (T[] all, System.Func<T, bool> on) => string.Concat(System.Array.ConvertAll(all, x => on(x) ? "1" : "0"));

	// The health bar, I1..I10, "1" where a segment is empty.
	static string Bar (HealthController h) => Bits(new[] { h.I1, h.I2, h.I3, h.I4, h.I5, h.I6, h.I7, h.I8, h.I9, h.I10 }, i => i.sprite == h.Empty);

	[Fact]
	public void CurrentHeliActivation_ShowsSavedHeliWithSavedStats () {
		// HeliNum 3 selects Cobra (h[2]). Its saved TopSpeed and HP must replace speedmax and HP,
		// while Ammo stays at 8.
		PlayerPrefs.SetInt("HeliNum", 3); PlayerPrefs.SetInt("CobraTopSpeed", 90); PlayerPrefs.SetInt("CobraHP", 900);
		var h = new GameObject[6];
		for (int i = 0; i < 6; i++) {
			(h[i] = new GameObject("Heli" + i)).SetActive(false);
		}
		var hc = h[2].AddComponent<HeliController>();
		var dm = h[2].AddComponent<DamageManager>();
		var l = Launcher(h[2], 0, 8);
		var c = h[5].AddComponent<CurrentHeliActivation>();
		c.Appache = h[0]; c.Tiger = h[1]; c.Cobra = h[2]; c.Havoc = h[3]; c.Mi17 = h[4];
		h[5].SetActive(true);
		// Only Cobra and the activating object h[5] are expected active.
		Assert.Equal("001001", Bits(h, g => g.activeSelf));
		Assert.Equal((90f, 900, 8), (hc.speedmax, dm.HP, l.Ammo));
	}

	[Fact]
	public void HeliController_ButtonsTiltHeightLimitsAndBarrier () {
		var h = Make<HeliController>("Gunship");
		h.gameObject.AddComponent<Rigidbody>().useGravity = false; h.gameObject.AddComponent<SphereCollider>().radius = 2;
		h.speedmin = 20; h.speedmax = 40; h.LowerY = 5; h.UpperY = 60; h.transform.position = V(0, 20, 0);
		new GameObject("Cam") { tag = "MainCamera" }.AddComponent<Camera>();
		Run();
		// The touch at (50, 390) is expected to fly forward more than 3 units, and the one at
		// (170, 440) to move back by more than 2.
		Touch(50, 390, 10);
		float z = h.transform.position.z;
		Touch(170, 440, 10);
		Assert.True(z > 3 && h.transform.position.z < z - 2);
		// Horizontal input of 1 for ten frames is expected to yaw between 10 and 30 degrees.
		Input.SetAxis("Horizontal", 1);
		Frames(10);
		float y = h.transform.localEulerAngles.y;
		Assert.True(y > 10 && y < 30);
		// On Android, after calibrating at the current acceleration, a tilt to x = -1 must turn
		// back by more than 5 degrees.
		Application.platform = RuntimePlatform.Android;
		AccelerometerCalibrator.Calliberate();
		Input.acceleration = V(-1, 0, 0);
		Frames(5);
		Assert.True(h.transform.localEulerAngles.y < y - 5);
		// LowerY 5 and UpperY 60 hold the heli just inside: a height of 100 becomes 59.9 and 0
		// becomes 5.1.
		foreach ((float at, float kept) in new[] { (100f, 59.9f), (0f, 5.1f) }) {
			h.transform.position = V(0, at, 0);
			Run();
			Assert.Equal(kept, h.transform.position.y, 3);
		}
		// A Barrier-tagged wall 2 units ahead makes the Blockage texture draw; at 50 units away it
		// is no longer drawn.
		var wall = Body("Wall", "Barrier", V(0, 5, 2));
		Run();
		Assert.Contains(h.Blockage, GUI.drawn);
		wall.transform.position = V(0, 5, 50);
		Run();
		Assert.DoesNotContain(h.Blockage, GUI.drawn);
	}

	[Fact]
	public void AccelerometerCalibrator_ManualCalibrationSetsRest () {
		Player().AddComponent<DamageManager>();
		PlayerPrefs.SetInt("manualcalib", 1);
		// With manualcalib 1, the acceleration at start becomes the rest pose and calibrated input
		// reads zero. Calliberate then takes (0.5, 0.4, 0) as the new rest.
		Input.acceleration = V(0.2f, 0.4f, 0);
		var h = Make<HealthController>();
		Run();
		Assert.False(h.CalliberateButton.activeSelf);
		Near(Vector3.zero, AccelerometerCalibrator.CalliberatedInput);
		Input.acceleration = V(0.5f, 0.4f, 0);
		h.Calliberate();
		Near(Vector3.zero, AccelerometerCalibrator.CalliberatedInput);
	}

	/// <summary>
	/// The gun and the crosshair share one Heli parent. The crosshair starts 40 units ahead, turned
	/// 180 degrees, and tests move it to z = -40 to put it behind.
	/// </summary>
	static void Rig (MonoBehaviour gun, Transform cross) {
		gun.transform.parent = cross.parent = new GameObject("Heli").transform;
		cross.localPosition = V(0, 0, 40); cross.localRotation = Quaternion.Euler(0, 180, 0);
		cross.gameObject.AddComponent<Renderer>(); gun.gameObject.AddComponent<AudioSource>();
	}

	[Fact]
	public void FireControllerASM_AlternatesLaunchersAndFiresMissiles () {
		var f = Make<FireControllerASM>("Gun");
		Rig(f, f.Crosshair);
		f.Leftlauncher.parent = f.Rightlauncher.parent = f.transform;
		f.Leftlauncher.localPosition = V(-1, 0, 0); f.Rightlauncher.localPosition = V(1, 0, 0);
		f.bullet = Prefab("Bullet");
		f.mesileLauncher = Launcher(f.gameObject, 0, 8);
		Run(0.5f);
		Touch(750, 260, 25);
		// Two shots from alternating launchers: one lands left of x = 0 and one right.
		Assert.Equal("01", Bits(All("arms"), g => g.transform.position.x > 0));
		f.Crosshair.localPosition = V(0, 0, -40);
		Touch(750, 260, 25);
		// With the crosshair behind, nothing more fires and its renderer is turned off. The
		// missile button then leaves 7 of the 8 missiles, drawn on screen.
		Assert.True(All("arms").Length == 2 && !f.Crosshair.GetComponent<Renderer>().enabled);
		Touch(560, 440, 1);
		Assert.Contains("7", GUI.drawn);
	}

	[Fact]
	public void FireControllerBullet_HeldFireSpacedAndOnlyWhenAimed () {
		var f = Make<FireControllerBullet>("Gun");
		Rig(f, f.Crosshair);
		f.bullet = Prefab("Bullet");
		Run(0.5f);
		// Holding fire for 25 frames gives three bullets; with the crosshair behind, nothing more
		// fires.
		Touch(720, 400, 25);
		Assert.Equal(3, All("arms").Length);
		f.Crosshair.localPosition = V(0, 0, -40);
		Touch(720, 400, 25);
		Assert.Equal(3, All("arms").Length);
	}

	[Fact]
	public void Bullet_missile_DestroyTargetsAndExplode () {
		GameObject bullet = Prefab("Bullet"), missile = Prefab("Missile");
		bullet.AddComponent<Bullet>().miniExplosion = Prefab("Spark", "fx");
		missile.AddComponent<missile>().maxExplosion = Prefab("Boom", "fx");
		// Bullets at cub, arms, rock; missiles at rock (cubs 16, 36 off), cub, none.
		string[] tags = { "cub", "arms", "Untagged", "Untagged", "cub" };
		GameObject[] hit = new GameObject[5], shot = new GameObject[6];
		for (int i = 0; i < 6; i++) {
			if (i < 5) {
				hit[i] = Body("T", tags[i], V(i * 25, 0, 5));
			}
			// Shots 0 to 2 are bullets and 3 to 5 are missiles, each fired at its target's x,
			// except the last, at x = -50, where nothing lies ahead.
			shot[i] = (GameObject)Object.Instantiate(i < 3 ? bullet : missile, V(i < 5 ? i * 25 : -50, 0, 0), Quaternion.identity);
			shot[i].rigidbody.velocity = V(0, 0, 50);
		}
		GameObject near = Body("Near", "cub", V(75, 0, 20)), far = Body("Far", "cub", V(75, 0, 40));
		Run(0.2f);
		// The cubs at x = 0 and 100 are destroyed; the arms target and both rocks remain. The
		// shots that struck are gone, while bullet 1 and the stray missile are still there.
		Assert.Equal(("01110", "010001"), (Bits(hit, g => g), Bits(shot, g => g)));
		Assert.True(All("fx").Length == 4 && near && far);
		// The near cub is expected gone by 0.6 s and the far one kept; by 3.2 s the stray missile
		// is gone and a single effect remains.
		Run(0.4f);
		Assert.True(!near && far);
		Run(2.6f);
		Assert.True(!shot[5] && All("fx").Length == 1);
	}

	[Fact]
	public void WeaponLauncher_MoverBullet_WeaponBase_ShootSpeedUpAndDamage () {
		var own = Body("Heli", "Untagged", Vector3.zero, 2).AddComponent<DamageManager>();
		var l = Launcher(own.gameObject, 30, 2); l.FireRate = 0.3f;
		var m = l.Missile.GetComponent<MoverBullet>(); m.Speed = 10; m.SpeedMult = 50;
		var tent = Target("Tents", V(0, 0, 60), 100);
		// FireRate 0.3 spaces shots. Of two calls in a row only one fires; the call 0.4 s later
		// fires the second and last of Ammo 2, and the final call fires nothing.
		l.Shoot(); l.Shoot();
		var a = All("arms")[0].GetComponent<MoverBullet>();
		Run(0.4f);
		// Speed starts at 10 and is expected between 28 and 32 after 0.4 s.
		Assert.True(a.Owner == own.gameObject && a.Speed > 28 && a.Speed < 32);
		l.Shoot();
		Run(0.4f);
		l.Shoot();
		Assert.Equal(2, All("arms").Length);
		Run(1.5f);
		// Both damage-30 rockets hit the tent, taking it from 100 to 40, and the launching owner
		// keeps 100.
		Assert.Equal((false, 40, 100), ((bool)a, tent.HP, own.HP));
	}

	[Fact]
	public void Turretfire_TurnsAndFiresWithSightAndRange () {
		var player = Body("Gunship", "Player", V(0, 0, 50));
		var l = Gun("turretsmisile", Vector3.zero, 180, 0);
		var t = l.transform.parent.gameObject.AddComponent<Turretfire>();
		// The wall in between stops the turret firing even though it turns to face +z. Once the
		// wall is gone, 1.5 s with delay 1 spends 2 rounds, and beyond Range 100 it stops.
		t.Range = 100; t.delay = 1; t.weapon = l;
		var wall = Body("Wall", "Untagged", V(0, 0, 25), 3);
		Run(1.5f);
		Assert.True(t.transform.forward.z > 0.99f && t.weapon.Ammo == 10);
		Object.Destroy(wall);
		Run(1.5f);
		Assert.Equal(8, t.weapon.Ammo);
		player.transform.position = V(150, 0, 0);
		Run(1.5f);
		Assert.Equal(8, t.weapon.Ammo);
	}

	[Fact]
	public void DamageManager_HitFireBackDeathAndPay () {
		var gun = Launcher(Player(), 40);
		var mi = Target("Mi24", V(0, 0, 20), 60);
		mi.HitSound = new[] { new AudioClip() }; mi.Effect = Prefab("Fire", "fx"); mi.rigidbody.velocity = V(0, 0, 2);
		var back = Launcher(mi.gameObject, 0, 20);
		// A 40-damage hit takes HP from 60 to 20 and plays one hit sound. The target then fires
		// back 6 or 7 times in 4 s, and the second hit kills it, paying 800 for Mi24. The effect
		// spawned carries the target's velocity.
		gun.Shoot();
		Run(1);
		Assert.Equal((20, 1), (mi.HP, AudioSource.playedAtPoint.Count));
		Run(4);
		Assert.InRange(20 - back.Ammo, 6, 7);
		gun.Shoot();
		Run(1);
		Assert.True(!mi && PlayerPrefs.GetInt("cash") == 800);
		Near(V(0, 0, 2), All("fx")[0].rigidbody.velocity);
	}

	[Fact]
	public void EnemyDead_GameManager_ScoreOnlyForPlayerKills () {
		var gm = Plane().GetComponent<GameManager>();
		WeaponLauncher gun = Launcher(Player(), 100), turret = Gun("Turret", V(10, 0, 0), 0, 100);
		DamageManager a = Target("Tents", V(0, 0, 20), 50), b = Target("Tents", V(10, 0, 20), 50);
		a.gameObject.AddComponent<EnemyDead>(); b.gameObject.AddComponent<EnemyDead>();
		// A kill by the turret's shot scores nothing. The player's kill of Tents scores 250 and
		// counts one kill.
		turret.Shoot();
		Run(1);
		Assert.True(!b && gm.Score == 0);
		gun.Shoot();
		Run(1);
		Assert.Equal((false, 250, 1), ((bool)a, gm.Score, gm.Killed));
	}

	[Fact]
	public void PlayerDead_GameManager_GameOver () {
		var p = Plane();
		var player = Player();
		player.AddComponent<DamageManager>().HP = 50;
		// 60 damage from the gun ahead, facing -z, destroys the player with HP 50 and brings up
		// game over.
		Gun("Enemy", V(0, 0, 20), 180, 60).Shoot();
		Run(1);
		Assert.True(!player && p.GetComponent<GameUI>().Mode == 1 && Pause.Gameover && p.GameOverDialog.activeSelf && !p.TopBar.activeSelf);
		Assert.StartsWith("TIP", p.gameOverTip.text);
	}

	[Fact]
	public void HealthController_CashEmptyBarAndBack () {
		var d = Player().AddComponent<DamageManager>();
		var h = Make<HealthController>();
		PlayerPrefs.SetInt("cash", 1234);
		Run();
		Assert.Equal("1234", h.dollars.text);
		// Once the player is gone, all ten segments show empty.
		Object.Destroy(d.gameObject);
		Frames(2);
		Assert.Equal("1111111111", Bar(h));
		h.back();
		Run();
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void MissionCompleteController_CountsTargetsAndCompletes () {
		var p = Scene("GamePlay1");
		var m = p.gameObject.AddComponent<MissionCompleteController>();
		m.Targetcounter = Part<Text>("Targetcounter");
		GameObject a = Target("Tents", V(0, 0, 20), 10).gameObject, b = Target("APC", V(0, 0, 40), 10).gameObject;
		Run();
		// Two targets give "2/2"; destroying both gives "0/2", opens the completion dialog, turns
		// the radar off and unlocks mission 2 after GamePlay1.
		Assert.True(m.Targetcounter.text == "2/2" && !p.MissionCompdialog.activeSelf);
		Object.Destroy(a); Object.Destroy(b);
		Frames(2);
		Assert.True(m.Targetcounter.text == "0/2" && p.MissionCompdialog.activeSelf);
		Assert.False(All("Player")[0].GetComponent<RadarSystem>().enabled);
		Assert.Equal(2, PlayerPrefs.GetInt("Unlockedmissions"));
	}

	[Fact]
	public void Pause_PauseResumeRestartAndMenu () {
		var p = Scene("scene4");
		var radar = All("Player")[0].GetComponent<RadarSystem>();
		// Escape pauses and pauses audio; a second Escape resumes. Restart reloads the same level
		// with time running, and Menu goes to storeScene2.
		Press(KeyCode.Escape);
		Assert.True(Time.timeScale == 0 && AudioListener.pause && !radar.enabled && p.PauseMenu.activeSelf && !p.TopBar.activeSelf);
		Assert.StartsWith("TIP", p.PauseTip.text);
		Press(KeyCode.Escape);
		Assert.True(Time.timeScale == 1 && !AudioListener.pause && radar.enabled && !p.PauseMenu.activeSelf && p.TopBar.activeSelf);
		p.pause();
		p.Resume();
		Assert.True(Time.timeScale == 1 && !p.PauseMenu.activeSelf);
		p.pause();
		p.Restart();
		Run();
		Assert.True(Time.timeScale == 1 && !p && Application.loadedLevelName == "scene4");
		Player();
		Plane().Menu();
		Run();
		Assert.Equal("storeScene2", Application.loadedLevelName);
	}

	[Fact]
	public void ammocontroller_AmmoUsedCost_AddPricePerShot () {
		var player = Player();
		var l = Launcher(player, 0);
		l.Missile.AddComponent<ammocontroller>().ammoPrice = 200;
		l.Shoot();
		Run(0.1f);
		l.Shoot();
		Run(0.1f);
		// Each shot of a 200-priced missile adds 200, so two shots give 400.
		Assert.Equal(400, player.GetComponent<AmmoUsedCost>().AmmoUsedPrice);
	}

	[Fact]
	public void HeliActivation_EnablesFlightWhenPlayerNear () {
		var player = Body("Gunship", "Player", V(0, 0, 300));
		var e = new GameObject("FighterAI");
		var f = e.AddComponent<FlightSystem>();
		var h = e.AddComponent<FlightOnHit>(); var ai = e.AddComponent<AIController>();
		f.enabled = h.enabled = ai.enabled = false;
		e.AddComponent<HeliActivation>().ActivationDistance = 150;
		var l = Launcher(e, 0, 50);
		// At 300 units, beyond ActivationDistance 150, the AI stays off. At 100 units behind, it
		// is expected to turn on, fire and close within 60 units in 5 s.
		Run(0.5f);
		Assert.False(ai.enabled);
		// Dead astern: it turns back to the player.
		player.transform.position = V(0, 0, -100);
		Run(5);
		Assert.True(f.enabled && h.enabled && ai.enabled && l.Ammo < 50 && Vector3.Distance(e.transform.position, player.transform.position) < 60);
	}

	[Fact]
	public void PlayerController_PlayerManager_KeysFlyAndFire () {
		var view = Part<FlightView>("View");
		var p = new GameObject("Jet");
		var f = p.AddComponent<FlightSystem>();
		var cam = p.AddComponent<PlayerManager>().GetComponent<Indicator>().CockpitCamera = Part<Camera>("Cockpit");
		var gun = Launcher(p, 0, 5); Launcher(p, 0, 5);
		Run();
		Assert.Contains(cam, view.Cameras);
		Input.SetAxis("Mouse X", 1);
		Input.SetKey(KeyCode.D, true); Input.SetKey(KeyCode.W, true);
		Input.SetButton("Fire1", true);
		// Fire1 spends one of 5 rounds, R switches to weapon 1, W raises speed above 20, and D
		// with Mouse X rolls and yaws the jet.
		Press(KeyCode.R);
		Assert.True(gun.Ammo == 4 && f.WeaponControl.CurrentWeapon == 1 && f.Speed > 20);
		Assert.True(p.transform.eulerAngles.y > 0.5f && p.transform.eulerAngles.z > 358);
	}

	[Fact]
	public void jetsInstantiation_SpawnsUpToQuantity () {
		var j = Make<jetsInstantiation>();
		j.F16 = Prefab("F16", "jet"); j.Quantity = 2;
		// Cumulative times imply the first jet spawns between 1.9 and 2.1 s and the second between
		// 41.9 and 42.3 s; Quantity 2 caps the count after that.
		foreach ((float t, int n) in new[] { (1.9f, 0), (0.2f, 1), (39.8f, 1), (0.4f, 2), (80f, 2) }) {
			Run(t);
			Assert.Equal(n, All("jet").Length);
		}
	}

	[Fact]
	public void Explosion_PushesBodiesInRadius () {
		var x = Make<Explosion>();
		x.Radius = 10; x.Force = 100; x.Sounds = new[] { new AudioClip(), new AudioClip() };
		GameObject near = Body("Near", "Untagged", V(5, 0, 0)), far = Body("Far", "Untagged", V(20, 0, 0));
		// Within Radius 10, the body at x = 5 is pushed outward and the one at x = 20 is
		// untouched; one of the two sounds plays once.
		Run();
		Assert.True(near.rigidbody.velocity.x > 0 && far.rigidbody.velocity == Vector3.zero);
		Assert.Contains(Assert.Single(AudioSource.playedAtPoint), x.Sounds);
	}

	[Fact]
	public void ExplosionObject_SpawnsScaledPushedPieces () {
		var x = Make<ExplosionObject>();
		x.Prefab = Prefab("Piece", "fx"); x.Num = 5; x.RandomScale = true; x.Force = V(50, 50, 50); x.LifeTimeObject = 1;
		// All five pieces get a scale in [1, 20) and a nonzero velocity, and all are gone after
		// LifeTimeObject 1 plus margin.
		Run();
		Assert.Equal("11111", Bits(All("fx"), g => g.transform.localScale.x is >= 1 and < 20 && g.rigidbody.velocity != Vector3.zero));
		Run(1.1f);
		Assert.Empty(All("fx"));
	}

	[Fact]
	public void WaterCollision_SplashesOnlyOnWater () {
		var drop = Body("Drop", "Untagged", V(0, 10, 0));
		drop.AddComponent<WaterCollision>().Effect = Prefab("Splash", "fx");
		drop.rigidbody.velocity = V(0, -50, 0);
		Body("Rock", "Untagged", V(0, 5, 0));
		Body("Sea", "water", V(0, -5, 0));
		// Falling at 50 units/s from y = 10, the drop passes the untagged rock without splashing
		// and is removed at the water-tagged body, where the splash sits below y = -3.
		Run(0.32f);
		Assert.True(!drop && All("fx")[0].transform.position.y < -3);
	}

	[Fact]
	public void DeadTime_RemovesAfterLifeTime () {
		var d = Make<DeadTime>();
		d.LifeTime = 0.5f;
		// LifeTime 0.5: still present at 0.4 s, gone by 0.6 s.
		Run(0.4f);
		Assert.True(d);
		Run(0.2f);
		Assert.False(d);
	}

	[Fact]
	public void fuelControler_LoadsFirstLevelWhenTimeRunsOut () {
		Make<fuelControler>().t1 = 1;
		// t1 = 1: no level loaded at 0.9 s, splash loaded by 1.1 s.
		Run(0.9f);
		Assert.Null(Application.loadedLevelName);
		Run(0.2f);
		Assert.Equal("splash", Application.loadedLevelName);
	}

	[Fact]
	public void CamController_TiltsWithInput () {
		var c = Make<CamController>();
		Input.SetAxis("Horizontal", 1); Input.SetAxis("Vertical", 1);
		Frames(10);
		Vector3 e = c.transform.localEulerAngles;
		// Ten frames of full input must tilt all three axes within these bands.
		Assert.True(e.x > 5 && e.x < 45 && e.y > 5 && e.y < 70 && e.z > 5 && e.z < 50);
	}

	[Fact]
	public void SmoothFollowBB_BB1_FollowTheirTargets () {
		var t = Body("Helper", "Camhelper", V(0, 10, 0));
		var a = Make<SmoothFollowBB>();
		var b = Make<SmoothFollowBB1>();
		var u = Body("Heli", "Untagged", V(-40, 30, 100));
		u.transform.rotation = Quaternion.Euler(0, 180, 0);
		a.distance = 10; b.distance = 12; b.target = u.transform;
		Run();
		// a follows the Camhelper-tagged object at distance 10, ending at (0, 10, -10). b is
		// expected at (-40, 23, 88) from its target, and both remove themselves once their targets
		// are gone.
		Near(V(0, 10, -10), a.transform.position);
		Near(V(-40, 23, 88), b.transform.position);
		Object.Destroy(t); Object.Destroy(u);
		Frames(2);
		Assert.True(!a && !b);
	}

	[Fact]
	public void TigerRotorRotation_SpinsOnChosenAxis () {
		TigerRotorRotation[] r = { Make<TigerRotorRotation>(), Make<TigerRotorRotation>(), Make<TigerRotorRotation>() };
		r[0].z = r[0].x = r[1].x = r[2].y = true; r[0].speed = r[1].speed = r[2].speed = 100;
		Run();
		// Speed 100 over one 0.02 s step is 2 degrees. r[0], with both z and x set, is expected to
		// turn only about z.
		Near(V(0, 0, 2), r[0].transform.localEulerAngles);
		Near(V(2, 0, 0), r[1].transform.localEulerAngles);
		Near(V(0, 2, 0), r[2].transform.localEulerAngles);
	}

	[Fact]
	public void TextActivation_MirrorsActiveState () {
		var t = Make<TextActivation>();
		t.enabled = false;
		Assert.False(t.Description.activeSelf);
		t.enabled = true;
		Assert.True(t.Description.activeSelf);
	}

	[Fact]
	public void velocityMinimizer_KeepsSpeedAndPausesPhysics () {
		var v = Make<velocityMinimizer>();
		var r = v.gameObject.AddComponent<Rigidbody>();
		r.useGravity = false; r.velocity = V(0, 0, 8);
		Run();
		// The speed stays at 8. The off message makes the body kinematic, and it is released again
		// between 0.2 and 0.4 s later.
		Assert.Equal(8, r.velocity.magnitude, 3);
		v.Invoke("off", 0);
		Run(0.2f);
		Assert.True(r.isKinematic);
		Run(0.2f);
		Assert.False(r.isKinematic);
	}

	[Fact]
	public void MoveForward_MovesTenUnitsASecond () {
		var h = Make<MoveForward>();
		Run(1);
		// One second moves the object 10 units along z.
		Assert.Equal(10, h.transform.position.z, 2);
	}

	[Fact]
	public void LerpTest_PrintsLerpedX () {
		Make<LerpTest>();
		Run();
		// The only log line expected is "11".
		Assert.Equal("11", Assert.Single(Debug.log));
	}

	[Fact]
	public void Reset_BackButtonLoadsMainMenu () {
		Make<Reset>();
		// The touch at (150, 50) is the back button.
		Touch(150, 50, 1);
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void soundController_PlaysPerSoundSetting () {
		foreach (int on in new[] { 1, 0 }) {
			PlayerPrefs.SetInt("sound", on);
			var a = Part<AudioSource>("Music");
			a.Play();
			a.gameObject.AddComponent<soundController>();
			// soundController leaves the music playing when sound is 1 and stops it when it is 0.
			Assert.Equal(on == 1, a.isPlaying);
		}
	}

	[Fact]
	public void CallSelectedAd_EveryActionRunsQuietly () {
		foreach (CallSelectedAd.PerformThis a in System.Enum.GetValues(typeof(CallSelectedAd.PerformThis))) {
			var c = Make<CallSelectedAd>();
			// Toggling enabled runs the action; no action may write to the log.
			c.action = a; c.enabled = false; c.enabled = true;
		}
		Assert.Empty(Debug.log);
	}

	[Fact]
	public void DamageManager_CashByName () {
		// Names are matched exactly: "FighterAI(Clone)" pays 1000 but plain "FighterAI" pays
		// nothing.
		foreach ((string name, int pay) in new[] { ("FighterAI(Clone)", 1000), ("Mi24", 800), ("turretsmisile", 500), ("turretsrocket", 250), ("minijeep", 250), ("APC", 250),
			("AntiAircraftGun", 250), ("Tents", 100), ("OilTank", 100), ("VEHICLE_SUV", 100), ("WoodenWatchTower1", 100), ("FighterAI", 0) }) {
			PlayerPrefs.SetInt("cash", 50);
			Target(name, Vector3.zero, 10).ApplyDamage(10, null);
			Assert.Equal(50 + pay, PlayerPrefs.GetInt("cash"));
		}
	}

	[Fact]
	public void HealthController_Segments () {
		var d = Player().AddComponent<DamageManager>();
		var h = Make<HealthController>();
		Run();
		// HP 97 shows all ten segments; each later value empties one more, down to 5 with all
		// empty.
		int[] hp = { 97, 92, 85, 75, 65, 55, 45, 35, 25, 15, 5 };
		for (int i = 0; i < hp.Length; i++) {
			d.HP = hp[i];
			Run();
			Assert.Equal(new string('0', 10 - i) + new string('1', i), Bar(h));
		}
	}

	[Fact]
	public void Pause_CashSheetFloor0 () {
		foreach (int ammo in new[] { 300, 20000 }) {
			PlayerPrefs.SetInt("cash", 1000);
			var p = Scene("GamePlay1");
			All("Player")[0].GetComponent<AmmoUsedCost>().AmmoUsedPrice = ammo;
			PlayerPrefs.SetInt("cash", 1500);
			p.Missioncomplete();
			// Previous cash is the 1000 at scene start and destruction cash is the 1500 - 1000
			// earned since. The total is 1500 - ammo + reward and is saved floored at 0: for
			// example, 1500 - 20000 + 7000 gives -11500, which saves 0.
			int reward = p.MissionRewardCash, total = 1500 - ammo + reward;
			Assert.InRange(reward, 6000, 7999);
			Assert.Equal(new[] { "1000 $", "500 $", ammo + " $", reward + " $", total + " $" },
				new[] { p.PreviousCashText.text, p.DestructionCashText.text, p.AmmoUsedText.text, p.MissionRewardText.text, p.TotalCashText.text });
			Assert.Equal(System.Math.Max(total, 0), PlayerPrefs.GetInt("cash"));
		}
	}

	[Fact]
	public void Pause_RefusedWhenOver () {
		foreach (bool over in new[] { true, false }) {
			var p = Scene("GamePlay1");
			Run();
			(over ? (System.Action)p.GameOver : p.Missioncomplete)();
			// After game over or mission complete, neither Escape nor pause() may stop time or
			// open the menu.
			Press(KeyCode.Escape);
			p.pause();
			Assert.True(Time.timeScale == 1 && !p.PauseMenu.activeSelf);
		}
	}

	// Completing a mission unlocks the next (never lowers it); Pause.next() loads it.
	[Fact]
	public void MissionOrder_UnlockAndNext () {
		// The last row completes scene4 with 5 already unlocked and must keep 5.
		foreach ((string level, int from, int to, string next) in new[] { ("GamePlay1", 0, 2, "scene4"), ("scene4", 2, 3, "scene2"), ("scene2", 3, 4, "scene3"),
			("scene3", 4, 5, "GamePlay3"), ("scene4", 5, 5, "scene2") }) {
			PlayerPrefs.SetInt("Unlockedmissions", from);
			var p = Scene(level);
			p.gameObject.AddComponent<MissionCompleteController>().Targetcounter = Part<Text>("T");
			Run();
			p.next();
			Run();
			Assert.Equal((to, next), (PlayerPrefs.GetInt("Unlockedmissions"), Application.loadedLevelName));
		}
	}
}
