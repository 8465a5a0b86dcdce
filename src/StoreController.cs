/*
 * Runs the helicopter store. It starts from the object tagged "Player", and ChangeHeli swaps which
 * model is active and updates the price label. BuyHeli checks the shown model's name against its
 * saved ownership flag and the saved cash, then deducts the price. Each message is cleared three
 * seconds later by DisableText.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreController : MonoBehaviour {

	private GameObject CurrentHeli;
	public Text text;
	public Text DollarText;
	public Text Price;
	/// <summary>
	/// The label's starting text, saved once so each price is appended to it rather than to an
	/// earlier price.
	/// </summary>
	private string pricePrefix;
	// Use this for initialization
	void Start () {
		CurrentHeli = GameObject.FindWithTag ("Player");
		DollarText.text = PlayerPrefs.GetInt("cash",0).ToString() + " $";
		pricePrefix = Price.text;
		Price.text = pricePrefix + "400000$";
	}

	// Update is called once per frame
	void Update () {
	
	}
	public void back(){
		Application.LoadLevel ("mainmenu");
	}
	/// <summary>
	/// Heli must be non-null; the previous model is hidden first, and any message is cleared at
	/// once.
	/// </summary>
	public void ChangeHeli(GameObject Heli){
		CurrentHeli.SetActive (false);
		Heli.SetActive (true);
		CurrentHeli = Heli;
		DisableText ();
		if (CurrentHeli.name == "Tiger") {
			Price.text = pricePrefix + "22000$";
		} else if (CurrentHeli.name == "Gunship") {
			Price.text = pricePrefix + "40000$";
		} else if (CurrentHeli.name == "Cobra") {
			Price.text = pricePrefix + "300000$";
		} else {
			Price.text = pricePrefix + "100000+ $";
		}
	}
	public void BuyHeli(){
		// Gunship is treated as already owned. Only Tiger and Cobra can be bought, and any other
		// name gets the beginner-level message.
		if (CurrentHeli.name == "Gunship") {
			text.text = "You already have this helicopter";
			Invoke ("DisableText", 3);
		} else
		if (CurrentHeli.name == "Tiger") {
			if (PlayerPrefs.GetInt ("tigerstat", 0) == 1) {
				
				text.text = "You already have this helicopter";
				Invoke ("DisableText", 3);
			}
			else if (PlayerPrefs.GetInt ("cash", 0) > 22000) {
				text.text = "You get a new helicopter";
				PlayerPrefs.SetInt ("tigerstat", 1);
				Invoke ("DisableText", 3);
				// Deducts 22000 from a fresh read of cash; for example, 30000 leaves 8000.
				PlayerPrefs.SetInt ("cash", (PlayerPrefs.GetInt ("cash", 0) - 22000));
				DollarText.text = PlayerPrefs.GetInt ("cash", 0).ToString () + " $";
			}
			else{
				text.text = "You dont have enough money";
				Invoke ("DisableText", 3);
			}
		} 
		else if (CurrentHeli.name == "Cobra") {
			if(PlayerPrefs.GetInt("Cobrastat",0)==1){
				text.text = "You already have this helicopter";
				Invoke ("DisableText", 3);
			}
			else if (PlayerPrefs.GetInt ("cash", 0) > 300000) {
				text.text = "You get a new helicopter";
				PlayerPrefs.SetInt ("Cobrastat", 1);
				Invoke ("DisableText", 3);
				PlayerPrefs.SetInt ("cash", (PlayerPrefs.GetInt ("cash", 0) - 300000));
				DollarText.text = PlayerPrefs.GetInt ("cash", 0).ToString () + " $";
			}
			else{
				text.text = "You dont have enough money";
				Invoke ("DisableText", 3);
			}
			
		}
		else{
			text.text ="cant get this in beginner level";
			Invoke ("DisableText", 3);
		}
	}
	private void DisableText(){
		text.text = string.Empty;
	}
}
