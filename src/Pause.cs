/*
 * Runs in-level pause, game-over and mission-complete flow. The three static flags hold state, and
 * Start resets them on each scene load because statics outlive scenes. Pausing sets timeScale to
 * 0, pauses audio and disables the player's RadarSystem, and unpausing reverses this. Both are
 * skipped once either end state is set. GameOver and Missioncomplete show their dialogs, lock
 * Escape and try to show an ad. Missioncomplete also settles the level's cash into PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using Heyzap;
using UnityEngine.Advertisements;
using System;

public class Pause : MonoBehaviour {
	public static bool paused;
	public static bool Gameover;
	public static bool MissionComplete;
	public GameObject TopBar;
	public GameObject PauseMenu;
	public GameObject GameOverDialog;
	public GameObject MissionCompdialog;
	public AudioClip click;
	public Text PauseTip;
	public Text gameOverTip;
	/// <summary>
	/// Whatever is assigned in the inspector is replaced by the six tips set in Start.
	/// </summary>
	public String[] Tips;
	//----------
	public Text PreviousCashText;
	public Text DestructionCashText;
	public Text AmmoUsedText;
	public Text MissionRewardText;
	public Text TotalCashText;
	/// <summary>
	/// Cash held when the scene woke, the baseline for the mission summary.
	/// </summary>
	public int PreviousCash;
	public int DestructionCash;
	public int AmmoUsedCash;
	public int MissionRewardCash;
	public int TotalCash;
	
	private bool isEscapeLocked = false;

	void Awake(){
		// Read in Awake, so the baseline comes before any cash earned during play.
		PreviousCash = PlayerPrefs.GetInt ("cash", 0);
		AdsManager.SharedObject ().HideBanner ();
		AdsManager.SharedObject ().HideAdmobInterstitial ();
		AdsManager.SharedObject ().HideLeadboltInterstitial ();
		AdsManager.SharedObject ().HideHeyzapInterstitial ();
		if (PlayerPrefs.GetInt ("sound", 1) == 0) {
			// Only mutes; the listener volume is not raised back here when sound is on.
			AudioListener.volume = 0;
		}
	}
	//---------
	void Start () {
		paused = false;
		Gameover = false;
		MissionComplete = false;
		Tips = new string[6];
		Tips [0] = "TIP : Calliberate for better control";
		Tips [1] = "TIP : Use Guided missiles when required";
		Tips [2] = "TIP : Upgrade heli for deadly missions";
		Tips [3] = "TIP : Use ammo efficiently";
		Tips [4] = "TIP : Be aware of missile turrets.";
		Tips [5] = "TIP : Destroy turrets from safe distance";
	}
	void Update(){

		// Locked after game over or mission complete, so Escape cannot reopen the pause menu over
		// the result dialog.
		if (Input.GetKeyDown (KeyCode.Escape) && !isEscapeLocked) {
			if (paused) {
				unpause ();
			} else if (!paused) {
				pause ();
			}
		}
	}
	//------------------------------------
	public void pause(){
		// The banner and ad show even when the end-state check below skips the actual pause.
		AdsManager.SharedObject ().ShowBanner ();
		forHeyzappAndUnityAds ();
		if (PlayerPrefs.GetInt ("sound", 1) == 1) {
			AudioSource.PlayClipAtPoint(click, Vector3.zero);
		}
		if (!Gameover && !MissionComplete) {
			Time.timeScale = 0;
			paused = true;
			GameObject.FindGameObjectWithTag ("Player").GetComponent<RadarSystem> ().enabled = false;
			AudioListener.pause = true;
			PauseMenu.SetActive(true);
			TopBar.SetActive (false);
			PauseTip.text = Tips [UnityEngine.Random.Range (0, Tips.Length)];
		}
	}
	public void unpause(){
		AdsManager.SharedObject ().HideBanner ();
		if (!Gameover && !MissionComplete) {
			Time.timeScale = 1;
			GameObject.FindGameObjectWithTag("Player").GetComponent<RadarSystem>().enabled = true;
			AudioListener.pause = false;
			paused = false;
			PauseMenu.SetActive(false);
			TopBar.SetActive(true);
		}
	}
	public void Resume(){
		if (PlayerPrefs.GetInt ("sound", 1) == 1) {
			AudioSource.PlayClipAtPoint(click, Vector3.zero);
		}
		unpause ();
	}
	public void Menu(){
		if (PlayerPrefs.GetInt ("sound", 1) == 1) {
			AudioSource.PlayClipAtPoint(click, Vector3.zero);
		}
		// unpause runs first so timeScale is back to 1 before the load, since timeScale carries
		// over into the next scene.
		unpause ();
		Application.LoadLevel ("storeScene2");
	}
	public void Restart(){
		if (PlayerPrefs.GetInt ("sound", 1) == 1) {
			AudioSource.PlayClipAtPoint(click, Vector3.zero);
		}
		unpause ();
		Application.LoadLevel (Application.loadedLevel);
	}
	
	
	public void next(){
		// Advances along GamePlay1 → scene4 → scene2 → scene3 → GamePlay3. From GamePlay3 or any
		// other scene it does nothing.
		if (Application.loadedLevelName == "GamePlay1") {
			Application.LoadLevel ("scene4");
		} else if (Application.loadedLevelName == "scene4") {
			Application.LoadLevel ("scene2");
		} else if (Application.loadedLevelName == "scene2") {
			Application.LoadLevel ("scene3");
		} else if (Application.loadedLevelName == "scene3") {
			Application.LoadLevel ("GamePlay3");
		}
	}
	//------------------------------------------------
	public void GameOver(){
		isEscapeLocked = true;
		TopBar.SetActive (false);
		GameOverDialog.SetActive (true);
		Gameover = true;
		gameOverTip.text = Tips [UnityEngine.Random.Range (0, Tips.Length)];
		AdsManager.SharedObject ().ShowBanner ();
		forHeyzappAndUnityAds ();
	}
	//-----------------------------------------------
	public void Missioncomplete(){
		isEscapeLocked = true;
		AdsManager.SharedObject ().ShowBanner ();
		forHeyzappAndUnityAds ();
		TopBar.SetActive (false);
		MissionCompdialog.SetActive (true);
		MissionComplete = true;
		PreviousCashText.text = PreviousCash.ToString() + " $";
		// Any rise in saved cash since Awake is counted as destruction earnings. For example, 1000
		// at start and 3500 now gives 2500.
		DestructionCash = PlayerPrefs.GetInt ("cash", 0) - PreviousCash;
		DestructionCashText.text = DestructionCash.ToString () + " $";
		AmmoUsedCash = GameObject.FindGameObjectWithTag ("Player").GetComponent<AmmoUsedCost> ().AmmoUsedPrice;
		AmmoUsedText.text = AmmoUsedCash.ToString () + " $";
		// The integer Range excludes its upper bound, so the reward is 6000 to 7999.
		MissionRewardCash = UnityEngine.Random.Range (6000, 8000);
		MissionRewardText.text = MissionRewardCash.ToString () + " $";
		// Continuing the example with 400 ammo cost and a 7000 reward: 1000 + 2500 − 400 + 7000 =
		// 10100 is saved.
		TotalCash = PreviousCash + DestructionCash - AmmoUsedCash + MissionRewardCash;
		// The saved cash is clamped at 0, but the label below still shows the unclamped total,
		// which may be negative.
		if (TotalCash <= 0) {
			PlayerPrefs.SetInt("cash",0);
		}
		else {
			PlayerPrefs.SetInt("cash",TotalCash);
		}
		
		TotalCashText.text = TotalCash.ToString () + " $";
		
		// Marks the game paused without touching timeScale.
		paused = true;
	}
	
	public void forHeyzappAndUnityAds() {
		// Unity Ads is preferred; the Heyzap video is the fallback, and nothing shows if neither
		// is ready. The null placement uses the default one.
		if (Advertisement.isReady ()) {
			var options = new ShowOptions(); 
			options.resultCallback = result => {
				SALogger.Log(result.ToString());
			};
			Advertisement.Show (null, options);
		} else if (HZVideoAd.IsAvailable()) {
		Heyzap.HZVideoAd.Show();
		}
	}
}
