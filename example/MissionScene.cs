/*
 * Builds one mission level: each root is created inactive, its components and fields are set, and
 * only then are the four roots switched on together. Build is meant to be the build action of a
 * registered level, so it runs inside the engine's level load. The projectile templates come from
 * Engine.NewPrefab, so they stay out of the scene and only their copies fly. The UI labels and
 * hidden dialogs are free objects that the Plane's scripts hold by reference.
 */
using UnityEngine;
using UnityEngine.UI;

// Builds the level "GamePlay1" in code, as its scene would hold it: the "Plane" with the mission's
// scripts and UI, the player's helicopter with its gun and missiles, and two targets ahead, the
// second a missile turret hidden behind the first.
public class MissionScene {

	public static void Build () {
		GameObject plane = Root("Plane", Vector3.zero);
		Pause pause = plane.AddComponent<Pause>();
		pause.TopBar = new GameObject("TopBar");
		// The dialogs start inactive, so their objects get no messages until a script switches
		// them on.
		pause.PauseMenu = Hidden("PauseMenu");
		pause.GameOverDialog = Hidden("GameOverDialog");
		pause.MissionCompdialog = Hidden("MissionCompdialog");
		pause.PauseTip = Label("PauseTip");
		pause.gameOverTip = Label("gameOverTip");
		pause.PreviousCashText = Label("PreviousCashText");
		pause.DestructionCashText = Label("DestructionCashText");
		pause.AmmoUsedText = Label("AmmoUsedText");
		pause.MissionRewardText = Label("MissionRewardText");
		pause.TotalCashText = Label("TotalCashText");
		// Program later looks up the same label by the name "Targetcounter", so renaming it breaks
		// that lookup.
		plane.AddComponent<MissionCompleteController>().Targetcounter = Label("Targetcounter");
		plane.AddComponent<GameManager>();
		plane.AddComponent<GameUI>();

		GameObject heli = Root("Gunship", new Vector3(0, 20, 0));
		heli.tag = "Player";
		// Gravity is off, so physics alone never pulls the helicopter down from its starting
		// height of 20.
		heli.AddComponent<Rigidbody>().useGravity = false;
		heli.AddComponent<SphereCollider>().radius = 2;
		heli.AddComponent<AudioSource>();
		HeliController control = heli.AddComponent<HeliController>();
		control.speedmin = 20;
		control.speedmax = 40;
		control.LowerY = 5;
		control.UpperY = 60;
		// Program reports this value as "player HP" and prints its changes.
		heli.AddComponent<DamageManager>().HP = 600;
		heli.AddComponent<AmmoUsedCost>();
		heli.AddComponent<PlayerManager>();
		// The camera sits 4 up and 12 behind the helicopter; its MainCamera tag is what the stub's
		// Camera.main searches for.
		GameObject cam = Child(heli, "Main Camera", new Vector3(0, 4, -12));
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();

		// The crosshair sits 40 units ahead of the helicopter, turned 180 degrees about y.
		GameObject crosshair = Child(heli, "Crosshair", new Vector3(0, 0, 40));
		crosshair.transform.localRotation = Quaternion.Euler(0, 180, 0);
		crosshair.AddComponent<Renderer>();
		GameObject gun = Child(heli, "Gun", new Vector3(0, -1, 3));
		gun.AddComponent<AudioSource>();
		FireControllerASM fire = gun.AddComponent<FireControllerASM>();
		fire.Crosshair = crosshair.transform;
		fire.Leftlauncher = Child(gun, "Leftlauncher", new Vector3(-1, 0, 0)).transform;
		fire.Rightlauncher = Child(gun, "Rightlauncher", new Vector3(1, 0, 0)).transform;
		fire.FireForce = 100;
		fire.guiSkin = new GUISkin();
		// Shot gives the bullet a price of 10 and the missile a price of 200, each charged for
		// every copy fired.
		GameObject bullet = Shot("Bullet", 10);
		bullet.AddComponent<Bullet>().miniExplosion = Engine.NewPrefab("Spark");
		fire.bullet = bullet;
		GameObject missile = Shot("Missile", 200);
		MoverBullet mover = missile.AddComponent<MoverBullet>();
		mover.Damage = 50;
		mover.Lifetime = 5;
		mover.SpeedMult = 40;
		mover.SpeedMax = 120;
		// The helicopter gets 8 missiles, fired from 1.5 below and 5 ahead; Launcher limits firing
		// to one every 0.5 s.
		fire.mesileLauncher = Launcher(heli, missile, 8, new Vector3(0, -1.5f, 5));

		// Both targets are at height 20 on the z axis, 150 and 260 ahead, so from the start the
		// tents stand between the helicopter and the turret.
		GameObject tents = Target("Tents", new Vector3(0, 20, 150));
		GameObject turret = Target("turretsmisile", new Vector3(0, 20, 260));
		Turretfire turretfire = turret.AddComponent<Turretfire>();
		turretfire.Range = 250;
		turretfire.delay = 1.5f;
		// A price of 0 means Shot adds no ammocontroller, so the turret's rockets cost the player
		// nothing.
		GameObject rocket = Shot("Rocket", 0);
		rocket.AddComponent<MoverBullet>().Damage = 60;
		rocket.GetComponent<MoverBullet>().Lifetime = 6;
		turretfire.weapon = Launcher(turret, rocket, 20, new Vector3(0, 1.5f, 5));

		// Child objects follow their root's activity, and the labels were made active, so these
		// four calls wake everything except the hidden dialogs and the prefabs.
		foreach (GameObject root in new[] { plane, heli, tents, turret }) {
			root.SetActive(true);
		}
	}

	// Roots are built inactive, so that their scripts wake with their fields set.
	static GameObject Root (string name, Vector3 position) {
		GameObject g = new GameObject(name);
		g.transform.position = position;
		g.SetActive(false);
		return g;
	}

	/// <summary>
	/// The rotation is reset so that a child faces the same way as its parent.
	/// </summary>
	static GameObject Child (GameObject parent, string name, Vector3 local) {
		GameObject g = new GameObject(name);
		g.transform.parent = parent.transform;
		g.transform.localPosition = local;
		g.transform.localRotation = Quaternion.identity;
		return g;
	}

	static GameObject Hidden (string name) {
		GameObject g = new GameObject(name);
		g.SetActive(false);
		return g;
	}

	static Text Label (string name) {
		return new GameObject(name).AddComponent<Text>();
	}

	/// <summary>
	/// Every target is tagged "cub", gets a sphere of radius 4 and keeps its DamageManager's
	/// default HP.
	/// </summary>
	static GameObject Target (string name, Vector3 position) {
		GameObject g = Root(name, position);
		g.tag = "cub";
		g.AddComponent<SphereCollider>().radius = 4;
		g.AddComponent<DamageManager>();
		g.AddComponent<EnemyDead>();
		return g;
	}

	// A projectile prefab; a price above 0 charges the player for each one fired.
	static GameObject Shot (string name, int price) {
		GameObject g = Engine.NewPrefab(name);
		g.tag = "arms";
		g.AddComponent<Rigidbody>().useGravity = false;
		g.AddComponent<SphereCollider>().radius = 0.3f;
		// Any price of 0 or less adds no ammocontroller.
		if (price > 0) {
			g.AddComponent<ammocontroller>().ammoPrice = price;
		}
		return g;
	}

	static WeaponLauncher Launcher (GameObject owner, GameObject projectile, int ammo, Vector3 local) {
		// Every launcher is named "Launcher"; callers tell them apart by their owner.
		WeaponLauncher launcher = Child(owner, "Launcher", local).AddComponent<WeaponLauncher>();
		launcher.Missile = projectile;
		launcher.Ammo = ammo;
		launcher.FireRate = 0.5f;
		return launcher;
	}
}
