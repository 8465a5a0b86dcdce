using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Heyzap;

public class Missions : MonoBehaviour {
	private AsyncOperation asyncvar;
	//----------------------
	public Text Loadingtext;
	public Image LoadingBar;
	//----------------------
	public GameObject Lock2;
	public GameObject Lock2a;
	public GameObject Lock3;
	public GameObject Lock4;

	public AudioClip click;

	public bool check;
	//--------------
	void Start(){
		check = false;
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
			if (name == "scene4" && PlayerPrefs.GetInt ("Unlockedmissions", 0) >= 2) {
				asyncvar = Application.LoadLevelAsync (name);
				Load ();
				
			} else if (name == "scene2" && PlayerPrefs.GetInt ("Unlockedmissions", 0) >= 3) {
				asyncvar = Application.LoadLevelAsync (name);
				Load ();
			}  
			else if (name == "scene3" && PlayerPrefs.GetInt ("Unlockedmissions", 0) >= 4) {
				asyncvar = Application.LoadLevelAsync (name);
				Load ();
			}
			else if (name == "GamePlay3" && PlayerPrefs.GetInt ("Unlockedmissions", 0) >= 5) {
				asyncvar = Application.LoadLevelAsync (name);
				Load ();
			} else if (name == "GamePlay1") {
				asyncvar = Application.LoadLevelAsync (name);
				Load ();
			}
			check = asyncvar != null;
		}
	}
	IEnumerator Load()
	{
		yield return asyncvar;
	}
	//------------------------------------------------
	void OnGUI(){
		if (asyncvar != null) {
			double temp = asyncvar.progress * 100;
			temp = (int)temp;
			Loadingtext.text = temp + "%";
			LoadingBar.rectTransform.localScale = new Vector3((float)(temp)/100, LoadingBar.rectTransform.localScale.y, LoadingBar.rectTransform.localScale.y);
		}
	}
}
