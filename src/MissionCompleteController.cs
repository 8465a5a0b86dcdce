/*
 * Counts the objects tagged cub, shows a remaining/total counter, and when none remain ends the
 * mission once and raises the saved mission unlock for the current scene.
 */
using UnityEngine;
using UnityEngine.UI;
public class MissionCompleteController : MonoBehaviour {

	public GameObject[] Enemies;
	public int TotalEnemies,CurrentEnemies; 
	public Text Targetcounter;
	bool completed;

	public static bool PlayRateChk = false;
	
	void Start () {

		PlayRateChk = true;
		
		
		Enemies = GameObject.FindGameObjectsWithTag("cub");
		TotalEnemies = Enemies.Length;
		
	}
	
	void Update () {

		// Recounted every frame; TotalEnemies grows if more spawn, so the counter never shows more
		// remaining than total.
		Enemies = GameObject.FindGameObjectsWithTag("cub");
		CurrentEnemies = Enemies.Length;
		
		if(CurrentEnemies>TotalEnemies)
		{
			TotalEnemies = CurrentEnemies;
		}
			 
		Targetcounter.text = CurrentEnemies+"/"+TotalEnemies; 
		// completed lets this block run only once; a scene with no cub objects completes on its
		// first frame.
		if(CurrentEnemies == 0 && completed==false)
		{
			this.gameObject.GetComponent<Pause> ().Missioncomplete ();
			
			GameObject.FindGameObjectWithTag("Player").GetComponent<RadarSystem>().enabled = false;
			
			
			// The unlock only ever rises: finishing scene4 with 2 stored saves 3, while 4 stored
			// stays 4.
			if(Application.loadedLevelName == "GamePlay1" && PlayerPrefs.GetInt ("Unlockedmissions") < 2)
			{
				PlayerPrefs.SetInt ("Unlockedmissions",2);
				
			}
			else if(Application.loadedLevelName == "scene4" && PlayerPrefs.GetInt ("Unlockedmissions") < 3)
			{
				PlayerPrefs.SetInt ("Unlockedmissions",3);
			}
			else if(Application.loadedLevelName == "scene2" && PlayerPrefs.GetInt ("Unlockedmissions") < 4)
			{
				PlayerPrefs.SetInt ("Unlockedmissions",4);
			}
			else if(Application.loadedLevelName == "scene3" && PlayerPrefs.GetInt ("Unlockedmissions") < 5)
			{
				PlayerPrefs.SetInt ("Unlockedmissions",5);
			}
			completed = true;
		}
		
		
		
	}
}
