/*
 * On death, tells the GameManager the game is over, then runs base death handling.
 */
using UnityEngine;

public class PlayerDead : FlightOnDead {
	
	// Use this for initialization
	void Start () {
	
	}
	public override void OnDead (GameObject killer){
		
		GameManager manage=(GameManager)FindObjectOfType(typeof(GameManager));
		manage.GameOver();
		base.OnDead(killer);
	}
	
}
