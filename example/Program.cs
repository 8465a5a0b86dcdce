/*
 * Registers "GamePlay1", loads it and plays it for at most 3000 frames of 0.02 s, which is 60 s of
 * game time. Each frame sets the mouse position and button to imitate touches, runs one engine
 * frame, and then has Report print every watched value that changed. The loop stops early once
 * Pause reports that the mission is complete or the game is over, and the result is then printed
 * from Pause's labels.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// The start: plays the engine's part for one mission. It loads "GamePlay1", then plays it as a
// player would (holds the forward button, taps fire, then the missile button now and then) until
// the mission is complete or the player is dead, printing each change it sees.
public class Program {

	/// <summary>
	/// Holds the last printed value for each watched name; a name with no entry yet prints its
	/// value without an arrow.
	/// </summary>
	static readonly Dictionary<string, string> seen = new Dictionary<string, string>();

	static void Main () {
		Engine.AddLevel("GamePlay1", MissionScene.Build);
		Application.LoadLevel("GamePlay1");
		// LoadLevel only takes effect at the end of a frame, so this frame runs the build; the
		// scripts' Start calls come in the next frame.
		Engine.Frame();
		Console.WriteLine("Mission " + Application.loadedLevelName + " loaded; cash " + PlayerPrefs.GetInt("cash", 0));

		// Button centres in screen pixels (y from the bottom), where the scripts draw them.
		Vector3 forward = new Vector3(Screen.width * 0.01f + 40, Screen.height * 0.19f, 0);
		// The positions are measured with y from the bottom; TouchHandler flips y into GUI space.
		Vector3 fire = new Vector3(Screen.width * 0.88f + 40, Screen.height * 0.45f, 0);
		Vector3 missile = new Vector3(Screen.width * 0.65f + 40, Screen.height * 0.06f, 0);
		for (int frame = 0; frame < 3000 && !Pause.MissionComplete && !Pause.Gameover; frame++) {
			float t = frame * 0.02f;
			// The mouse is held on forward for the first second, gives a tap of about 0.1 s on
			// fire, and after 2 s presses for two frames out of every 30 on the missile button.
			bool press = t < 1 || (t >= 1.2f && t < 1.3f) || (t >= 2 && frame % 30 < 2);
			Input.mousePosition = t < 1 ? forward : t < 2 ? fire : missile;
			Input.SetMouseButton(0, press);
			Engine.Frame();
			// Engine.Frame has already advanced time by 0.02 s, so the report is stamped with the
			// time at the end of the frame.
			Report(t + 0.02f);
		}

		Pause sheet = GameObject.Find("Plane").GetComponent<Pause>();
		if (Pause.MissionComplete) {
			Console.WriteLine("MISSION COMPLETE");
			Console.WriteLine("  previous cash:  " + sheet.PreviousCashText.text);
			Console.WriteLine("  destruction:    " + sheet.DestructionCashText.text);
			Console.WriteLine("  ammo used:      " + sheet.AmmoUsedText.text);
			Console.WriteLine("  mission reward: " + sheet.MissionRewardText.text);
			Console.WriteLine("  total:          " + sheet.TotalCashText.text);
			Console.WriteLine("Missions unlocked: " + PlayerPrefs.GetInt("Unlockedmissions"));
		} else if (Pause.Gameover) {
			Console.WriteLine("GAME OVER  " + sheet.gameOverTip.text);
		} else {
			Console.WriteLine("Out of time");
		}
	}

	static void Report (float t) {
		// Integer division rounds z down to a step of 5, for example 47.3 becomes 47 and then 45,
		// so small moves print nothing.
		Watch(t, "helicopter z", Read("Gunship", g => ((int)g.transform.position.z / 5 * 5).ToString()));
		Watch(t, "player HP", Read("Gunship", g => g.GetComponent<DamageManager>().HP.ToString()));
		Watch(t, "Tents HP", Read("Tents", g => g.GetComponent<DamageManager>().HP.ToString()));
		Watch(t, "turret HP", Read("turretsmisile", g => g.GetComponent<DamageManager>().HP.ToString()));
		// Only the copies in the scene are counted, because lookups never find the prefabs.
		Watch(t, "shots in the air", GameObject.FindGameObjectsWithTag("arms").Length.ToString());
		Watch(t, "missiles left", Read("Gunship", g => g.GetComponentInChildren<WeaponLauncher>().Ammo.ToString()));
		Watch(t, "ammo cost", Read("Gunship", g => g.GetComponent<AmmoUsedCost>().AmmoUsedPrice.ToString()));
		Watch(t, "targets", GameObject.Find("Targetcounter").GetComponent<Text>().text);
		Watch(t, "score", GameObject.Find("Plane").GetComponent<GameManager>().Score.ToString());
		Watch(t, "cash", PlayerPrefs.GetInt("cash", 0).ToString());
	}

	/// <summary>
	/// Read gives "destroyed" whenever no active object with that name is found.
	/// </summary>
	static string Read (string name, Func<GameObject, string> read) {
		GameObject g = GameObject.Find(name);
		return g ? read(g) : "destroyed";
	}

	static void Watch (float t, string what, string value) {
		string before;
		if (!seen.TryGetValue(what, out before) || before != value) {
			// For example, it prints "  1.00s  player HP: 600 -> 540"; the first sighting of a
			// value prints it alone.
			Console.WriteLine(string.Format("{0,6:F2}s  {1}: {2}", t, what, before == null ? value : before + " -> " + value));
			seen[what] = value;
		}
	}
}
