/*
 * Runs a helicopter store screen. It shows one showcase model at a time, with its price and its
 * stats read from PlayerPrefs, and lets the player buy it, fly it or upgrade it. Start restores
 * the last chosen model from "HeliNum". ChangeHeli switches models and recognises each one by its
 * GameObject name, mapping Gunship, Tiger, Cobra, havoc and mi17showcase to numbers 1 to 5. The
 * purchase button's sprite also records ownership: the play sprite means owned, so enter() either
 * loads missions or calls BuyHeli. Cash is stored under "cash" in PlayerPrefs, and Update redraws
 * it every frame, which is how rewarded-ad payouts reach the label.
 */
using UnityEngine;
using TeamUtility;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System;

public class StoreController2 : MonoBehaviour {

	GameObject CurrentHeli;
	public Text text;
	public Text DollarText;
	public Text Price;
	string pricePrefix;
	public GameObject Appache;
	public GameObject Tiger;
	public GameObject Cobra;
	public GameObject Havoc;
	public GameObject Mi17;
	public Text Life;
	public Text Speed;
	public Text MissileCpacity;
	public Button purchse;
	public Sprite play;
	public Sprite Purchs;
	public Button Upgrade;
	public GameObject PriceTag;
	public GameObject CommingSoon;
	public AudioClip click;
	public GameObject RateUs;
	/// <summary>
	/// Static, so it survives scene reloads; the rate dialog opens at most once per run of the
	/// game.
	/// </summary>
	public static bool RateShown;
	public GameObject Videodialog;
	public GameObject errorPanel;
    /// <summary>
    /// Set only by ShowVideoAd. The ad callback pays out only while this is true and then clears
    /// it, so one finished ad pays once.
    /// </summary>
    public static bool rewardedVideoBool;
    /// <summary>
    /// Set in Awake, so the most recently loaded store replaces any earlier reference.
    /// </summary>
    public static StoreController2 instance;
    private static System.Action<ShowResult> ac;
	
	void Awake() {
        instance = this;
	}


	void Start () {
        rewardedVideoBool = false;
        AdsManager.SharedObject().ShowBanner();
        PlayerPrefs.SetInt("Rated",1);
        LoadVideoAd();
		if(PlayerPrefs.GetInt("Rated",0)==0 && MissionCompleteController.PlayRateChk  && !RateShown)
		{
			RateUs.SetActive(true);
			RateShown = true;
		}
		// A missing key defaults to 1, the starter model. The branch numbers match the ones
		// enter() and Upgrde() save.
		int hnum = PlayerPrefs.GetInt("HeliNum",1);
		if(hnum == 1){
			CurrentHeli =Appache;
			// Captures the label's text from the scene before any price is appended, so ChangeHeli
			// can rebuild it without stacking prices. Example: a prefix of "Price: " becomes
			// "Price: 22000$" for Tiger.
			pricePrefix = Price.text;
			Price.text = pricePrefix +"";
			Life.text = "Life = "+ PlayerPrefs.GetInt("AppcheHP",600).ToString();
			Speed.text = "speed = "+ PlayerPrefs.GetInt("AppcheTopSpeed",60).ToString()+"%";
			MissileCpacity.text ="Missiles = "+ PlayerPrefs.GetInt("AppcheMissleCapacity",8).ToString();
			// Only the starter model hides the price tag, because it is never sold.
			PriceTag.SetActive(false);
		}
		else if(hnum == 2){
			CurrentHeli = Tiger;
			pricePrefix = Price.text;
			Price.text =  pricePrefix + "22000$";
			Life.text = "Life = "+ PlayerPrefs.GetInt("TigerHP",700).ToString();
			Speed.text = "speed = "+ PlayerPrefs.GetInt("TigerTopSpeed",65).ToString()+"%";
			MissileCpacity.text ="Missiles = "+ PlayerPrefs.GetInt("TigerMissleCapacity",8).ToString();
		}
		else if(hnum == 3){
			CurrentHeli = Cobra;
			pricePrefix = Price.text;
			Price.text =  pricePrefix + "40000$";
			Life.text = "Life = "+ PlayerPrefs.GetInt("CobraHP",700).ToString();
			Speed.text = "speed = "+ PlayerPrefs.GetInt("CobraTopSpeed",70).ToString()+"%";
			MissileCpacity.text ="Missiles = "+ PlayerPrefs.GetInt("CobraMissleCapacity",8).ToString();
		}
		else if(hnum == 4){	
			CurrentHeli = Havoc;
			pricePrefix = Price.text;
			Price.text =  pricePrefix + "60000$";
			Life.text = "Life = "+ PlayerPrefs.GetInt("HavocHP",1000).ToString();
			Speed.text = "speed = "+ PlayerPrefs.GetInt("HavocTopSpeed",80).ToString()+"%";
			MissileCpacity.text ="Missiles = "+ PlayerPrefs.GetInt("HavocMissleCapacity",14).ToString();
		}
		else if(hnum == 5){
			CurrentHeli =Mi17;
			pricePrefix = Price.text;
			Price.text =  pricePrefix + "100000$";
			Life.text = "Life = "+ PlayerPrefs.GetInt("Mi17HP",600).ToString();
			Speed.text = "speed = "+ PlayerPrefs.GetInt("Mi17TopSpeed",40).ToString()+"%";
			MissileCpacity.text ="Missiles = "+ PlayerPrefs.GetInt("Mi17MissleCapacity",16).ToString();
		}
		// CurrentHeli now tracks the one visible model; ChangeHeli relies on it to hide the old
		// model before showing the new one.
		CurrentHeli.SetActive(true);
		DollarText.text =  PlayerPrefs.GetInt("cash",0).ToString();
		// A model restored from HeliNum is treated as owned, so it gets the play sprite that
		// enter() tests against.
		purchse.image.sprite =play;
		Upgrade.gameObject.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
		// The Escape key behaves the same as back().
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if(PlayerPrefs.GetInt("sound",1)==1)
			{
				AudioSource.PlayClipAtPoint(click,Vector3.zero);
			}
			Application.LoadLevel("mainmenu");
		}
		// Re-read every frame so cash written straight to PlayerPrefs, such as the ad reward,
		// appears without any other refresh call.
		DollarText.text =  PlayerPrefs.GetInt("cash",0).ToString();
	}


	public void back()
		{ 
		if(PlayerPrefs.GetInt("sound",1)==1)
		{
			AudioSource.PlayClipAtPoint(click,Vector3.zero);
		}
		Application.LoadLevel("mainmenu");

		}

	/// <summary>
	/// Resets the buttons to the unowned state (buy sprite, Upgrade hidden, price tag shown). Each
	/// name branch then restores the owned state from its "*stat" key. Example: Cobra with
	/// Cobrastat = 1 gets the play sprite and a visible Upgrade button. A showcase object whose
	/// name matches no branch falls through to the coming-soon branch.
	/// </summary>
	public void ChangeHeli(GameObject Heli)
	{
		if(PlayerPrefs.GetInt("sound",1)==1)
		{
			AudioSource.PlayClipAtPoint(click,Vector3.zero);
		}
		CurrentHeli.SetActive(false);
		Heli.SetActive(true);
		CurrentHeli = Heli;
		// Clears any message still waiting for its delayed clear.
		DisableText();
		purchse.image.sprite =Purchs;
		Upgrade.gameObject.SetActive(false);
		purchse.gameObject.SetActive(true);
		PriceTag.SetActive(true);
		if(CurrentHeli.name == "Tiger")
		{
			CommingSoon.SetActive(false);
			Price.text = pricePrefix+"22000$";
			Life.text = "Life = "+ PlayerPrefs.GetInt("TigerHP",700).ToString();
			Speed.text = "speed = "+ PlayerPrefs.GetInt("TigerTopSpeed",65).ToString()+"%";
			MissileCpacity.text ="Missiles = "+ PlayerPrefs.GetInt("TigerMissleCapacity",8).ToString();
			if(PlayerPrefs.GetInt("tigerstat",0)==1)
			{
				purchse.image.sprite =play;
				Upgrade.gameObject.SetActive(true);			
			}
		}
		else if(CurrentHeli.name == "Gunship")
		{
			CommingSoon.SetActive(false);
			Price.text = pricePrefix+"";
			purchse.image.sprite =play;
			Upgrade.gameObject.SetActive(true);
			Life.text = "Life = "+ PlayerPrefs.GetInt("AppcheHP",600).ToString();
			Speed.text = "speed = "+ PlayerPrefs.GetInt("AppcheTopSpeed",60).ToString()+"%";
			MissileCpacity.text ="Missiles = "+ PlayerPrefs.GetInt("AppcheMissleCapacity",8).ToString();
			PriceTag.SetActive(false);
		}
		else if(CurrentHeli.name == "Cobra")
		{
			CommingSoon.SetActive(false);
			Price.text = pricePrefix+"40000$";
			Life.text = "Life = "+ PlayerPrefs.GetInt("CobraHP",700).ToString();
			Speed.text = "speed = "+ PlayerPrefs.GetInt("CobraTopSpeed",70).ToString()+"%";
			MissileCpacity.text ="Missiles = "+ PlayerPrefs.GetInt("CobraMissleCapacity",8).ToString();
			if(PlayerPrefs.GetInt("Cobrastat",0)==1)
			{
				purchse.image.sprite =play;
				Upgrade.gameObject.SetActive(true);			
			}
		}
		else if(CurrentHeli.name == "havoc")
		{
			CommingSoon.SetActive(false);
			Price.text = pricePrefix+"60000$";
			Life.text = "Life = "+ PlayerPrefs.GetInt("HavocHP",1000).ToString();
			Speed.text = "speed = "+ PlayerPrefs.GetInt("HavocTopSpeed",80).ToString()+"%";
			MissileCpacity.text ="Missiles = "+ PlayerPrefs.GetInt("HavocMissleCapacity",14).ToString();
			if(PlayerPrefs.GetInt("Havocstat",0)==1)
			{
				purchse.image.sprite =play;
				Upgrade.gameObject.SetActive(true);
			
			}
		}
		else if(CurrentHeli.name == "mi17showcase")
		{
			CommingSoon.SetActive(false);
			Price.text = pricePrefix+"100000$";
			Life.text = "Life = "+ PlayerPrefs.GetInt("Mi17HP",600).ToString();
			Speed.text = "speed = "+ PlayerPrefs.GetInt("Mi17TopSpeed",40).ToString()+"%";
			MissileCpacity.text ="Missiles = "+ PlayerPrefs.GetInt("Mi17MissleCapacity",16).ToString();
			if(PlayerPrefs.GetInt("Mi17stat",0)==1)
			{
				purchse.image.sprite =play;
				Upgrade.gameObject.SetActive(true);
			}
		}

		else if(CurrentHeli.name=="Text")
		{
			Price.text =string.Empty;
			Life.text =string.Empty;
			Speed.text =string.Empty;
			MissileCpacity.text =string.Empty;
			Upgrade.gameObject.SetActive(false);
			purchse.gameObject.SetActive(false);
			PriceTag.SetActive(false);
		}

		else{
			Price.text = pricePrefix+"500000$+";
			Life.text = "Life = n/a";
			Speed.text = "speed = n/a";
			MissileCpacity.text ="Missiles = n/a";
			Upgrade.gameObject.SetActive(false);
			purchse.gameObject.SetActive(false);
			PriceTag.SetActive(false);
			CommingSoon.SetActive(true);
		}
	}
	
	/// <summary>
	/// For each sellable model it checks the ownership flag first, then requires cash strictly
	/// greater than the price. Example: Tiger with 22000 cash is refused; with 22001 it sells and
	/// leaves 1. Every message clears itself after 3 seconds through DisableText.
	/// </summary>
	public void BuyHeli()
	{

		if(PlayerPrefs.GetInt("sound",1)==1)
		{
			AudioSource.PlayClipAtPoint(click,Vector3.zero);
		}
		if(CurrentHeli.name == "Gunship")
		{
			text.text= "You already have this helicopter";
			Invoke("DisableText",3);
		}
		else if(CurrentHeli.name == "Tiger")
		{
			if(PlayerPrefs.GetInt("tigerstat",0) == 1)
			{
				text.text= "You already have this helicopter";
				Invoke("DisableText",3);
	
			}
			else if(PlayerPrefs.GetInt("cash",0)>22000)
			{
				text.text= "You got a new helicopter";
				PlayerPrefs.SetInt("tigerstat",1);
				Invoke("DisableText",3);
				// Re-reads the stored cash and subtracts the price, then redraws the label
				// straight away.
				PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash",0)-22000);
				DollarText.text =  PlayerPrefs.GetInt("cash",0).ToString();
				purchse.image.sprite =play;
				Upgrade.gameObject.SetActive(true);
			}
			else
			{
				text.text= "You dont have enough money";
				Invoke("DisableText",3);
			}
		}
		else if(CurrentHeli.name == "Cobra")
		{
			if(PlayerPrefs.GetInt("Cobrastat",0) == 1)
			{
				text.text= "You already have this helicopter";
				Invoke("DisableText",3);
			}
			else if(PlayerPrefs.GetInt("cash",0)>40000)
			{
				text.text= "You got a new helicopter";
				PlayerPrefs.SetInt("Cobrastat",1);
				Invoke("DisableText",3);
				PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash",0)-40000);
				DollarText.text =  PlayerPrefs.GetInt("cash",0).ToString();
				purchse.image.sprite =play;
				Upgrade.gameObject.SetActive(true);
			}
			else
			{
				text.text= "You dont have enough money";
				Invoke("DisableText",3);
			}
		}
		else if(CurrentHeli.name == "havoc")
		{
			if(PlayerPrefs.GetInt("Havocstat",0) ==1)
			{
				text.text= "You already have this helicopter";
				Invoke("DisableText",3);
			}
			else if(PlayerPrefs.GetInt("cash",0)>60000)
			{
				text.text= "You got a new helicopter";
				PlayerPrefs.SetInt("Havocstat",1);
				Invoke("DisableText",3);
				PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash",0)-60000);
				DollarText.text =  PlayerPrefs.GetInt("cash",0).ToString();
				purchse.image.sprite =play;
				Upgrade.gameObject.SetActive(true);
			}
			else
			{
				text.text= "You dont have enough money";
				Invoke("DisableText",3);
			}
		}
		else if(CurrentHeli.name == "mi17showcase")
		{
			if(PlayerPrefs.GetInt("Mi17stat",0) ==1)
			{
				text.text= "You already have this helicopter";
				Invoke("DisableText",3);
			}
			else if(PlayerPrefs.GetInt("cash",0)>100000)
			{
				text.text= "You got a new helicopter";
				PlayerPrefs.SetInt("Mi17stat",1);
				Invoke("DisableText",3);
				PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash",0)-100000);
				DollarText.text =  PlayerPrefs.GetInt("cash",0).ToString();
				purchse.image.sprite =play;
				Upgrade.gameObject.SetActive(true);
			}
			else
			{
				text.text= "You dont have enough money";
				Invoke("DisableText",3);
			}
		}


		else
		{
			// Reached for the starter-model-free names, such as "Text" or coming-soon models.
			text.text= "cant get this in beginner level";
			Invoke("DisableText",3);
				

		}
	}

	/// <summary>
	/// Called by name through Invoke, so renaming this method would silently stop the delayed
	/// clears.
	/// </summary>
	void DisableText()
	{
		text.text = string.Empty; 
	}

	public void enter()
	{
		if(PlayerPrefs.GetInt("sound",1)==1)
		{
			AudioSource.PlayClipAtPoint(click,Vector3.zero);
		}
		// Compares sprite references: only the play sprite assigned by Start, ChangeHeli or
		// BuyHeli counts as owned.
		if(purchse.image.sprite == play)
		{
			if(CurrentHeli.name == "Gunship")
			{
				PlayerPrefs.SetInt("HeliNum",1);
			}
			else if(CurrentHeli.name == "Tiger")
			{	
				PlayerPrefs.SetInt("HeliNum",2);
			}
			else if(CurrentHeli.name == "Cobra")
			{
				PlayerPrefs.SetInt("HeliNum",3);
			}
			else if(CurrentHeli.name == "havoc")
			{	
				PlayerPrefs.SetInt("HeliNum",4);
			}
			else if(CurrentHeli.name == "mi17showcase")
			{
				PlayerPrefs.SetInt("HeliNum",5);
			}

			Application.LoadLevel("Missions");
		}
		else 
		{
			BuyHeli();
		}
	}


	/// <summary>
	/// Saves the same HeliNum mapping as enter(), without an ownership check. The Upgrade button is
	/// only made visible for owned models.
	/// </summary>
	public void Upgrde()
	{
		if(PlayerPrefs.GetInt("sound",1)==1)
		{
			AudioSource.PlayClipAtPoint(click,Vector3.zero);
		}
		if(CurrentHeli.name == "Gunship")
			{
				PlayerPrefs.SetInt("HeliNum",1);
			}
			else if(CurrentHeli.name == "Tiger")
			{	
				PlayerPrefs.SetInt("HeliNum",2);
			}
			else if(CurrentHeli.name == "Cobra")
			{
				PlayerPrefs.SetInt("HeliNum",3);
			}
			else if(CurrentHeli.name == "havoc")
			{	
				PlayerPrefs.SetInt("HeliNum",4);
			}
			else if(CurrentHeli.name == "mi17showcase")
			{
				PlayerPrefs.SetInt("HeliNum",5);
			}
			// Records this store as the scene that opened the upgrade screen.
			MainMenuController.PreviousScene = "store2";
			Application.LoadLevel("upgradescene");
	}


	public void rate()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");
		// Marks the player as having rated the game before the dialog closes.
		PlayerPrefs.SetInt("Rated",1);
		DissmisRate();
	}

	public void DissmisRate()
	{
		RateUs.SetActive(false);
	}

	public void ShowVideoDialog()
	{
		Videodialog.SetActive(true);		
	}

	public void CloseVideoDialog()
	{
		Videodialog.SetActive(false);		
	}



	/// <summary>
	/// Called from Start, so the video module is cached before the player can ask for it.
	/// </summary>
	public void LoadVideoAd()
	{
		AppTrackerAndroid.loadModuleToCache("video");

	
	}
    /// <summary>
    /// Arms the reward flag before the ad shows, so the result callback knows the view earns cash.
    /// </summary>
    public void ShowVideoAd()
    {
        rewardedVideoBool = true;
        ShowUnityADS();

    }

	public void closeErrorPanel()
	{
		errorPanel.SetActive(false);
	}

    public void ShowUnityADS()
    {
        if (Advertisement.isReady(null))
        {
           
            ShowOptions options = new ShowOptions();
            // Runs when the ad ends. Only a Finished result with the flag still set adds 1000
            // cash. Example: 500 becomes 1500, and Update then shows the new total.
            options.resultCallback = result =>
            {
                SALogger.Log(result.ToString());
                if (result == ShowResult.Finished)
                {
                    if (rewardedVideoBool) { 
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + 1000);
                        rewardedVideoBool = false;
                    }
                }
                else
                {

                    Debug.Log("No award given. Result was :: " + result);

                }
            };
            Advertisement.Show(null, options);
        }
        else
        {
		// No ad is ready, so the error panel shows and the reward flag is disarmed.
		errorPanel.SetActive(true);
		rewardedVideoBool = false;
            SALogger.Log("UnityAD Failed to Fetch");
        }
    }



}
