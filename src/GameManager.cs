using UnityEngine;

public class GameManager : MonoBehaviour {
	
	public int Score;
	public int Killed;
	
	// Use this for initialization
	void Start () {
		
		Score=0;
		Killed=0;
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Every call also counts one kill alongside the score.
	/// </summary>
	public  void AddScore(int score){
		Score+=score;
		Killed+=1;
	}
	
	void OnGUI(){
		
		
		
	}
	public void GameOver(){
		
		GameUI gui=(GameUI)FindObjectOfType(typeof(GameUI));
		// Does nothing if the scene has no GameUI.
		if(gui){
			gui.Mode=1;
		}
		
	}
}
