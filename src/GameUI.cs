using UnityEngine;

public class GameUI : MonoBehaviour {
	
	// 0 while playing; GameManager.GameOver sets 1.
	public int Mode;
}
