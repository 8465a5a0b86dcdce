/*
 * Adds ScoreAdd to GameManager's score and kill count only when the killer has a PlayerManager,
 * then runs base death handling.
 */
using UnityEngine;

public class EnemyDead : FlightOnDead {

	public int ScoreAdd=250;
		
	// Use this for initialization
	void Start () {
	
	}
	public override void OnDead(GameObject killer){
		
		if(killer && killer.gameObject.GetComponent<PlayerManager>()){
			
			GameManager manage=(GameManager)FindObjectOfType(typeof(GameManager));
			manage.AddScore(ScoreAdd);
		}
		
		base.OnDead(killer);
	}
}
