/*
 * Drives the mission select screen. Start reads the saved "Unlockedmissions" count and hides lock
 * overlays to match it. LoadLevel checks a chosen scene against that count before starting an
 * async load. OnGUI then shows that load's progress as a percentage and a bar width. Escape or
 * back returns to "storeScene2".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Heyzap;

public class Missions : MonoBehaviour {
	/// <summary>
	/// Non-null only once a permitted mission has begun loading; OnGUI draws progress only then.
	/// </summary>
	private AsyncOperation loading;
	//----------------------
	public Text Loadingtext;
	public Image LoadingBar;
	//----------------------
	public GameObject Lock2;
	public GameObject Lock2a;
	public GameObject Lock3;
	public GameObject Lock4;

	public AudioClip click;

	/// <summary>
	/// Set once a load starts, so later taps on mission buttons are ignored.
	/// </summary>
	public bool check;
	//--------------
	void Start(){
		check = false;
		// The branches are cumulative: a count of 5 hides all four locks, 4 leaves Lock4, 3 leaves
		// Lock3 and Lock4, and 2 hides only Lock2a. A count of 1, or anything above 5, hides none.
		if (PlayerPrefs.GetInt ("Unlockedmissions", 1) == 5) {
			Lock2a.SetActive(false);
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
		}
		else if (PlayerPrefs.GetInt ("Unlockedmissions", 1) == 4) {
			Lock2a.SetActive(false);
			Lock2.SetActive(false);
			Lock3.SetActive(false);
		}
		else if (PlayerPrefs.GetInt ("Unlockedmissions", 1) == 3) {
			Lock2a.SetActive(false);
			Lock2.SetActive(false);
		}else if (PlayerPrefs.GetInt ("Unlockedmissions", 1) == 2) {
			Lock2a.SetActive(false);
		}
	}
	void Update(){
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (PlayerPrefs.GetInt ("sound",1) == 1) {
				AudioSource.PlayClipAtPoint(click, Vector3.zero);
			}
			Application.LoadLevel ("storeScene2");
		}
	}
	public void back(){
		if (PlayerPrefs.GetInt ("sound",1) == 1) {
			AudioSource.PlayClipAtPoint(click, Vector3.zero);
		}
		Application.LoadLevel ("storeScene2");
	}
	//--------------------------------------------------------------------------
	public void LoadLevel(string name)
	{
		if (!check) { 
			
			if (PlayerPrefs.GetInt ("sound",1) == 1) {
				AudioSource.PlayClipAtPoint(click, Vector3.zero);
			}
			// These gates read the count with a default of 0, while Start uses 1; "GamePlay1"
			// needs no unlock at all.
			if (name == "scene4" && PlayerPrefs.GetInt ("Unlockedmissions", 0) >= 2) {
				loading = Application.LoadLevelAsync (name);
				Load ();
				
			} else if (name == "scene2" && PlayerPrefs.GetInt ("Unlockedmissions", 0) >= 3) {
				loading = Application.LoadLevelAsync (name);
				Load ();
			}  
			else if (name == "scene3" && PlayerPrefs.GetInt ("Unlockedmissions", 0) >= 4) {
				loading = Application.LoadLevelAsync (name);
				Load ();
			}
			else if (name == "GamePlay3" && PlayerPrefs.GetInt ("Unlockedmissions", 0) >= 5) {
				loading = Application.LoadLevelAsync (name);
				Load ();
			} else if (name == "GamePlay1") {
				loading = Application.LoadLevelAsync (name);
				Load ();
			}
			// If the scene was locked, loading stays null and check stays false, so the player can
			// pick another mission.
			check = loading != null;
		}
	}
	IEnumerator Load()
	{
		yield return loading;
	}
	//------------------------------------------------
	void OnGUI(){
		if (loading != null) {
			// For example, progress 0.455 gives 45.5, truncated to 45, shown as "45%", with the
			// bar's x scale at 0.45.
			double percent = loading.progress * 100;
			percent = (int)percent;
			Loadingtext.text = percent + "%";
			LoadingBar.rectTransform.localScale = new Vector3((float)(percent)/100, LoadingBar.rectTransform.localScale.y, LoadingBar.rectTransform.localScale.y);
		}
	}
}
