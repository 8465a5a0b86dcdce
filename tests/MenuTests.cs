/*
 * Drives the main menu, the two store screens, the splash screen and the mission picker through
 * their public handlers, then checks the saved PlayerPrefs, the UI texts and sprites, which
 * helicopters are active and which level ends up loaded. The Helis table gives the expected data
 * for five helicopters in menu order. MainMenu and Store2 build a controller, give its five
 * helicopter objects the table names and the Player tag, hide its dialogs and run one frame before
 * a test uses it. Shown, Area, Walk and Bought reduce visible state to short strings, so one
 * assertion compares a whole line.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Ads = UnityEngine.Advertisements.Advertisement;

public class MenuTests : SceneTest {

	// name, pref prefix, owned flag, price, default Life, speed, Missiles
	static readonly string[][] Helis = {
		new[] { "Gunship", "Appche", "", "", "600", "60", "8" },
		new[] { "Tiger", "Tiger", "tigerstat", "22000$", "700", "65", "8" },
		new[] { "Cobra", "Cobra", "Cobrastat", "40000$", "700", "70", "8" },
		new[] { "havoc", "Havoc", "Havocstat", "60000$", "1000", "80", "14" },
		new[] { "mi17showcase", "Mi17", "Mi17stat", "100000$", "600", "40", "16" } };

	/// <summary>
	/// The five helicopter objects of the controller last passed to Name, in Helis order, so tests
	/// can index them next to the table rows.
	/// </summary>
	GameObject[] helis;

	/// <summary>
	/// Runs a frame after the level request, before the test builds that scene's objects.
	/// </summary>
	static void Go (string level) {
		Application.LoadLevel(level);
		Engine.Frame();
	}

	static int Pref (string key) {
		return PlayerPrefs.GetInt(key);
	}

	// Message, owned flag, cash.
	static string Bought (Text text, string flag) {
		// Joined with commas: for example "You got a new helicopter, 1, 500" for the message,
		// owned flag 1 and 500 cash left.
		return text.text + ", " + Pref(flag) + ", " + Pref("cash");
	}

	/// <summary>
	/// Starts at row 1 because row 0, the Gunship, has an empty flag key. Own(4) therefore marks
	/// Tiger, Cobra, havoc and mi17showcase as owned.
	/// </summary>
	static void Own (int count) {
		for (int i = 1; i <= count; i++) {
			PlayerPrefs.SetInt(Helis[i][2], 1);
		}
	}

	/// <summary>
	/// Needs exactly five objects in Helis order. Each gets the table name, the Player tag that
	/// Shown searches for, and a playing AudioSource; only index 0 is left active.
	/// </summary>
	void Name (params GameObject[] h) {
		helis = h;
		for (int i = 0; i < 5; i++) {
			h[i].name = Helis[i][0];
			h[i].tag = "Player";
			h[i].AddComponent<AudioSource>().Play();
			h[i].SetActive(i == 0);
		}
	}

	static void Off (params GameObject[] all) {
		foreach (GameObject g in all) {
			g.SetActive(false);
		}
	}

	/// <summary>
	/// Audio is started on FighterAI, Mi24 and Main Camera, and the camera is tagged MainCamera,
	/// before the controller is made. The sound test can then see the controller switch those
	/// sources.
	/// </summary>
	MainMenuController MainMenu () {
		foreach (string n in new[] { "FighterAI", "Mi24", "Main Camera" }) {
			Part<AudioSource>(n).Play();
		}
		GameObject.Find("Main Camera").AddComponent<Camera>().tag = "MainCamera";
		MainMenuController m = Make<MainMenuController>();
		Name(m.Appache, m.Tiger, m.Cobra, m.Havoc, m.Mi17);
		Off(m.SettingDialauge, m.quitdialog, m.Videodialog);
		Engine.Frame();
		return m;
	}

	/// <summary>
	/// Appache is hidden here along with the dialogs, and the price text is preset to "Price: ".
	/// The helicopter shown and the price line after the frame therefore come from the controller.
	/// </summary>
	StoreController2 Store2 () {
		StoreController2 s = Make<StoreController2>();
		Name(s.Appache, s.Tiger, s.Cobra, s.Havoc, s.Mi17);
		Off(s.Appache, s.RateUs, s.Videodialog, s.errorPanel, s.CommingSoon);
		s.Price.text = "Price: ";
		Engine.Frame();
		return s;
	}

	static string Shown () {
		// Names of the objects tagged Player, joined with '+'. Name tags all five helicopters, yet
		// the tests expect a single name such as "Tiger" when one is showing.
		return string.Join("+", System.Array.ConvertAll(GameObject.FindGameObjectsWithTag("Player"), g => g.name));
	}

	// Buy button (play/buy sprite), price tag, Upgrade, coming soon.
	static string Area (StoreController2 s) {
		// Gives, for example, "play tag upgrade" for an owned helicopter with a price tag, "buy
		// tag" for one not yet bought, "-" when the buy button is hidden and "- soon" for a
		// coming-soon model.
		return (s.purchse.gameObject.activeSelf ? s.purchse.image.sprite == s.play ? "play" : "buy" : "-")
			+ (s.PriceTag.activeSelf ? " tag" : "") + (s.Upgrade.gameObject.activeSelf ? " upgrade" : "") + (s.CommingSoon.activeSelf ? " soon" : "");
	}

	/// <summary>
	/// Calls step n+1 times and records Shown after each call, separated by spaces. With n owned
	/// helicopters besides the Gunship, the last step comes back round to it: owning rows 1 and 3
	/// gives "Tiger havoc Gunship" on Next.
	/// </summary>
	static string Walk (System.Action step, int n) {
		string seen = "";
		for (int i = 0; i <= n; i++) {
			step();
			seen += (i > 0 ? " " : "") + Shown();
		}
		return seen;
	}

	static void Shows (StoreController2 s, string[] r, bool prefs) {
		// With prefs the test has saved the stats as 1, 2 and 3; otherwise the table defaults
		// apply. For Tiger this gives "Price: 22000$ Life = 700 speed = 65% Missiles = 8".
		string stats = prefs ? "Life = 1 speed = 2% Missiles = 3" : $"Life = {r[4]} speed = {r[5]}% Missiles = {r[6]}";
		Assert.Equal($"Price: {r[3]} {stats}", string.Join(" ", s.Price.text, s.Life.text, s.Speed.text, s.MissileCpacity.text));
	}

	static void Quitting (MainMenuController m, bool on) {
		// The quit dialog and the menu bar must be in opposite states.
		Assert.True(m.quitdialog.activeSelf == on && m.MenuBar.activeSelf != on);
	}

	static void Playing (bool on, params string[] names) {
		foreach (string n in names) {
			Assert.Equal(on, GameObject.Find(n).audio.isPlaying);
		}
	}

	[Fact]
	public void SplashLoadsLevelOne () {
		// timeScale starts at 0. The bar is still expected to go from offsetMin 0.1 up by 0.2 per
		// frame and stop at 0.5 once mainmenu loads; the frame after that must restore timeScale
		// to 1.
		Time.timeScale = 0;
		SplashManager s = Make<SplashManager>("splash");
		s.offsetMin = 0.1f;
		s.loadingSlider.transform.parent = s.transform;
		float[] bar = new float[4];
		for (int i = 0; i < 4; i++) {
			Engine.Frame();
			bar[i] = s.loadingSlider.value;
		}
		Assert.Equal(new[] { 0.1f, 0.3f, 0.5f, 0.5f }, bar);
		Assert.Equal("mainmenu", Application.loadedLevelName);
		Engine.Frame();
		Assert.Equal(1, Time.timeScale);
		// Uses UnityEngine.Object equality, which compares equal to null once the object has been
		// destroyed.
		Assert.True(s == null);
	}

	[Fact]
	public void SoundTogglesPrefSpriteAndAudio () {
		// Sound starts off with the listener volume at 0. The final checks expect volume 1 even
		// though the second toggle turned sound off, and exactly one clip played at a point over
		// both toggles.
		PlayerPrefs.SetInt("sound", 0);
		AudioListener.volume = 0;
		MainMenuController m = MainMenu();
		Assert.Same(m.S_off, m.soundButton.image.sprite);
		Playing(false, "FighterAI", "Mi24");
		foreach (int on in new[] { 1, 0 }) {
			m.sound();
			Assert.Equal(on, Pref("sound"));
			Assert.Same(on == 1 ? m.S_on : m.S_off, m.soundButton.image.sprite);
			Playing(on == 1, "FighterAI", "Mi24", "Gunship", "Main Camera");
		}
		Assert.Equal(1, AudioListener.volume);
		Assert.Single(AudioSource.playedAtPoint);
	}

	[Fact]
	public void CalliberationTogglesManualCalib () {
		// Starting from manualcalib 1, the button shows S_off. Each call flips the pref, and the
		// sprite is S_on when the pref is 0, the reverse of the sound button.
		PlayerPrefs.SetInt("manualcalib", 1);
		MainMenuController m = Make<MainMenuController>();
		Assert.Same(m.S_off, m.calliberationButton.image.sprite);
		foreach (int on in new[] { 0, 1 }) {
			m.Calliberation();
			Assert.Equal(on, Pref("manualcalib"));
			Assert.Same(on == 0 ? m.S_on : m.S_off, m.calliberationButton.image.sprite);
		}
	}

	[Fact]
	public void NextPreviousStepThroughOwnedHelis () {
		// Each owned set is walked forward and then back from the Gunship, and helicopters without
		// an owned flag are skipped. DeleteAll clears the previous round's flags before the new
		// ones are written.
		foreach (int[] owned in new[] { new int[0], new[] { 1, 3 }, new[] { 2, 4 }, new[] { 1, 2, 3, 4 } }) {
			Go("mainmenu");
			PlayerPrefs.DeleteAll();
			string next = "", back = "";
			foreach (int i in owned) {
				PlayerPrefs.SetInt(Helis[i][2], 1);
				next += Helis[i][0] + " ";
				back = Helis[i][0] + " " + back;
			}
			MainMenuController m = MainMenu();
			Assert.Equal(next + "Gunship", Walk(m.Next, owned.Length));
			Assert.Equal(back + "Gunship", Walk(m.Previous, owned.Length));
		}
	}

	[Fact]
	public void PlayAndStoreSetHeliNumAndLoadStore () {
		Own(4);
		foreach (bool play in new[] { true, false }) {
			Go("mainmenu");
			MainMenuController menu = MainMenu();
			// i is the 1-based position of the helicopter shown, and Next advances after each
			// check. The HeliNum saved by play or Store is therefore that position, from 1 to 5.
			for (int i = 1; i <= 5; i++, menu.Next()) {
				if (play) { menu.play(); } else { menu.Store(); }
				Assert.Equal(i, Pref("HeliNum"));
			}
			// Both play and Store are expected to end in storeScene2.
			Frames(4);
			Assert.Equal("storeScene2", Application.loadedLevelName);
		}
	}

	[Fact]
	public void UpgradeFromMenuAndStore () {
		Own(4);
		MainMenuController menu = MainMenu();
		for (int i = 1; i <= 5; i++, menu.Next()) {
			menu.Upgrade();
			Assert.Equal(i, Pref("HeliNum"));
		}
		// The menu records MainMenu as the previous scene; later in this test the store records
		// store2.
		Assert.Equal("MainMenu", MainMenuController.PreviousScene);
		Frames(4);
		Assert.Equal("upgradescene", Application.loadedLevelName);
		Go("storeScene2");
		StoreController2 s = Store2();
		for (int i = 0; i < 5; i++) {
			s.ChangeHeli(helis[i]);
			s.Upgrde();
			Assert.Equal(i + 1, Pref("HeliNum"));
		}
		Assert.Equal("store2", MainMenuController.PreviousScene);
		Engine.Frame();
		Assert.Equal("upgradescene", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeQuitDialogAndQuitApp () {
		MainMenuController m = MainMenu();
		// The ad counters are static, so the checks compare increments from these starting values.
		int ads = Ads.shown, videos = Heyzap.HZVideoAd.shown;
		Press(KeyCode.Escape);
		Quitting(m, true);
		Assert.Equal(ads + 1, Ads.shown);
		Press(KeyCode.Escape);
		Quitting(m, false);
		// With a Heyzap video available, the third Escape shows that video instead of another
		// Unity ad.
		Heyzap.HZVideoAd.available = true;
		Press(KeyCode.Escape);
		Assert.Equal(videos + 1, Heyzap.HZVideoAd.shown);
		Assert.Equal(ads + 1, Ads.shown);
		m.Dissmissquit();
		Quitting(m, false);
		// While the settings dialog is open, Escape must not open the quit dialog.
		m.SettingDialauge.SetActive(true);
		Press(KeyCode.Escape);
		Quitting(m, false);
		Off(m.SettingDialauge);
		Press(KeyCode.Escape);
		Quitting(m, true);
		m.QuitApp();
		Assert.Equal("ShowHeyzapInterstitial", AdsManager.SharedObject().lastRequest);
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void SettingsLinksShareVideoAndCash () {
		MainMenuController m = MainMenu();
		m.settings();
		Assert.True(m.SettingDialauge.activeSelf);
		m.back();
		Assert.False(m.SettingDialauge.activeSelf);
		m.more();
		Assert.Contains("/developer?id=", Application.openedURL);
		m.Rate();
		Assert.Contains("/details?id=", Application.openedURL);
		// Cleared first so the equality below cannot pass on a value left from earlier.
		SocialNetworks.sharedURL = null;
		m.share();
		Assert.Equal(Application.openedURL, SocialNetworks.sharedURL);
		m.ShowVideoDialog();
		Assert.True(m.Videodialog.activeSelf);
		// Cleared so the check sees only the request made by CloseVideoDialog.
		AdsManager.SharedObject().lastRequest = null;
		m.CloseVideoDialog();
		Assert.Equal("ShowUnityADS", AdsManager.SharedObject().lastRequest);
		// Cash is changed after the menu has started; the dollars text is expected to follow on
		// the next frame.
		PlayerPrefs.SetInt("cash", 4321);
		Engine.Frame();
		Assert.Equal("4321", m.dollars.text);
	}

	[Fact]
	public void StoreShowsSavedHeli () {
		PlayerPrefs.SetInt("cash", 100);
		// For heli i, HeliNum i+1 selects it. In the second pass the inner loop body runs, writing
		// for example TigerHP 1, TigerTopSpeed 2 and TigerMissleCapacity 3, and those values must
		// replace the table's defaults.
		foreach (bool prefs in new[] { false, true }) {
			for (int i = 0; i < 5; i++) {
				Go("storeScene2");
				string[] r = Helis[i];
				PlayerPrefs.SetInt("HeliNum", i + 1);
				string[] keys = { "HP", "TopSpeed", "MissleCapacity" };
				for (int k = 0; k < 3 && prefs; k++) {
					PlayerPrefs.SetInt(r[1] + keys[k], k + 1);
				}
				StoreController2 s = Store2();
				Assert.Equal(r[0], Shown());
				Shows(s, r, prefs);
				Assert.Equal("100", s.DollarText.text);
				// The regex allows an optional price tag between play and upgrade.
				Assert.Matches("^play.* upgrade$", Area(s));
			}
		}
	}

	[Fact]
	public void ChangeHeliShowsPriceStatsAndState () {
		PlayerPrefs.SetInt("tigerstat", 1);
		StoreController2 s = Store2();
		s.ChangeHeli(s.Tiger);
		Assert.Equal("Tiger", Shown());
		Assert.Equal("play tag upgrade", Area(s));
		// A name that matches no helicopter, here "Text", is expected to blank all four texts and
		// hide the buy button.
		s.ChangeHeli(new GameObject("Text"));
		Assert.Equal("", s.Price.text + s.Life.text + s.Speed.text + s.MissileCpacity.text);
		Assert.Equal("-", Area(s));
		// Mi28 gets a price and n/a stats, with the coming-soon panel shown instead of the buy
		// button.
		s.ChangeHeli(new GameObject("Mi28"));
		Assert.Equal("Price: 500000$+ Life = n/a", s.Price.text + " " + s.Life.text);
		Assert.Equal("- soon", Area(s));
		s.ChangeHeli(s.Appache);
		Assert.Equal("Gunship", Shown());
		Shows(s, Helis[0], false);
		Assert.Equal("play upgrade", Area(s));
	}

	[Fact]
	public void BuyHeliMessagesAndClear () {
		StoreController2 s = Store2();
		s.BuyHeli();
		Assert.Equal("You already have this helicopter", s.text.text);
		// The message must still be there after 2.9 seconds and gone by 3.1.
		Engine.Run(2.9f);
		Assert.NotEmpty(s.text.text);
		Engine.Run(0.2f);
		Assert.Empty(s.text.text);
		s.ChangeHeli(new GameObject("Mi28"));
		s.BuyHeli();
		Assert.Equal("cant get this in beginner level", s.text.text);
	}

	[Fact]
	public void EnterBuysOrLaunchesMissions () {
		// Cobra costs 40000, so 50000 cash leaves 10000, and a purchase made through enter does
		// not open Missions.
		PlayerPrefs.SetInt("cash", 50000);
		StoreController2 s = Store2();
		s.ChangeHeli(s.Cobra);
		s.enter();
		Engine.Frame();
		Assert.Equal("You got a new helicopter, 1, 10000", Bought(s.text, "Cobrastat"));
		Assert.NotEqual("Missions", Application.loadedLevelName);
		Own(4);
		for (int i = 0; i < 5; i++) {
			s.ChangeHeli(helis[i]);
			s.enter();
			Assert.Equal(i + 1, Pref("HeliNum"));
		}
		Engine.Frame();
		Assert.Equal("Missions", Application.loadedLevelName);
	}

	[Fact]
	public void RewardedVideoDialogsRateAndBack () {
		PlayerPrefs.SetInt("cash", 500);
		StoreController2 s = Store2();
		// With an ad ready, this sequence pays 1000, taking cash from 500 to 1500. With none
		// ready, ShowVideoAd opens the error panel instead.
		s.ShowVideoAd();
		s.ShowUnityADS();
		Engine.Frame();
		Assert.Equal("1500", s.DollarText.text);
		Ads.adReady = false;
		s.ShowVideoAd();
		Assert.True(s.errorPanel.activeSelf);
		s.closeErrorPanel();
		Assert.False(s.errorPanel.activeSelf);
		// No reward is left pending: a later ad pays nothing.
		Ads.adReady = true;
		s.ShowUnityADS();
		Engine.Frame();
		Assert.Equal("1500", s.DollarText.text);
		s.ShowVideoDialog();
		Assert.True(s.Videodialog.activeSelf);
		s.CloseVideoDialog();
		Assert.False(s.Videodialog.activeSelf);
		s.RateUs.SetActive(true);
		s.rate();
		Assert.False(s.RateUs.activeSelf);
		Assert.NotNull(Application.openedURL);
		// Escape loads mainmenu without waiting for a frame, while back() below is only checked
		// after one.
		Press(KeyCode.Escape);
		Assert.Equal("mainmenu", Application.loadedLevelName);
		Go("storeScene2");
		Store2().back();
		Engine.Frame();
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}

	StoreController FirstStore () {
		// The Player-tagged Gunship is created before the controller.
		new GameObject("Gunship") { tag = "Player" };
		StoreController s = Make<StoreController>();
		s.Price.text = "Price: ";
		Engine.Frame();
		return s;
	}

	[Fact]
	public void FirstStoreStartChangeBack () {
		PlayerPrefs.SetInt("cash", 300);
		StoreController s = FirstStore();
		Assert.Equal("300 $", s.DollarText.text);
		Assert.Equal("Price: 400000$", s.Price.text);
		GameObject tiger = new GameObject("Tiger");
		Off(tiger);
		s.ChangeHeli(tiger);
		// The new helicopter is activated, and GameObject.Find, which only returns active objects,
		// no longer finds the Gunship.
		Assert.True(tiger.activeSelf && !GameObject.Find("Gunship"));
		s.back();
		Engine.Frame();
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void MissionLoadsOnceWithProgressAndBack () {
		PlayerPrefs.SetInt("Unlockedmissions", 3);
		Missions m = Make<Missions>();
		Engine.Frame();
		// With three missions open, scene3 (fourth in mission order) is refused, scene2 starts
		// loading, and the later GamePlay1 call has no effect, so scene2 is the one that loads.
		m.LoadLevel("scene3");
		m.LoadLevel("scene2");
		m.LoadLevel("GamePlay1");
		Frames(2);
		Assert.Equal("30%", m.Loadingtext.text);
		// The bar's x scale matches the 30% text to three decimal places.
		Assert.Equal(0.3f, m.LoadingBar.rectTransform.localScale.x, 3);
		Frames(2);
		Assert.Equal("scene2", Application.loadedLevelName);
		Go("Missions");
		Make<Missions>().back();
		Engine.Frame();
		Assert.Equal("storeScene2", Application.loadedLevelName);
		Go("Missions");
		Make<Missions>();
		Press(KeyCode.Escape);
		Assert.Equal("storeScene2", Application.loadedLevelName);
	}

	[Fact]
	public void StoreController2_PricesOwnedFlagsAndMoneyAcrossHelis () {
		StoreController2 s = Store2();
		// For rows 1 to 4: cash one short of the price buys nothing; price plus 500 buys the
		// helicopter, sets its flag and leaves 500; a third try reports it owned. Switching away
		// and back must keep the play state.
		for (int i = 1; i < 5; i++) {
			string[] r = Helis[i];
			// "22000$" parses to 22000.
			int price = int.Parse(r[3].TrimEnd('$'));
			PlayerPrefs.SetInt("cash", price - 1);
			s.ChangeHeli(helis[i]);
			Shows(s, r, false);
			Assert.Equal("buy tag", Area(s));
			s.BuyHeli();
			Assert.Equal("You dont have enough money, 0, " + (price - 1), Bought(s.text, r[2]));
			PlayerPrefs.SetInt("cash", price + 500);
			s.BuyHeli();
			Assert.Equal("You got a new helicopter, 1, 500", Bought(s.text, r[2]));
			Assert.Equal("500 play tag upgrade", s.DollarText.text + " " + Area(s));
			s.BuyHeli();
			Assert.Equal("You already have this helicopter, 1, 500", Bought(s.text, r[2]));
			s.ChangeHeli(helis[0]);
			s.ChangeHeli(helis[i]);
			Assert.Equal("play tag upgrade", Area(s));
		}
	}

	[Fact]
	public void Missions_LocksAndWhichMissionsLoad () {
		// Mission order. Index k may load when k < max(Unlockedmissions, 1).
		string[] levels = { "GamePlay1", "scene4", "scene2", "scene3", "GamePlay3" };
		for (int u = 0; u <= 5; u++) {
			int open = System.Math.Max(u, 1);
			// u = 0 runs first and never writes the pref, which covers a missing key: only
			// GamePlay1 is open.
			if (u > 0) {
				PlayerPrefs.SetInt("Unlockedmissions", u);
			}
			for (int k = 0; k < 5; k++) {
				Go("Missions");
				Missions m = Make<Missions>();
				Engine.Frame();
				GameObject[] locks = { m.Lock2a, m.Lock2, m.Lock3, m.Lock4 };
				for (int l = 0; l < 4; l++) {
					// Lock l is shown when l+1 >= open. For example, open 3 shows Lock3 and Lock4
					// and hides Lock2a and Lock2.
					Assert.Equal(l + 1 >= open, locks[l].activeSelf);
				}
				m.LoadLevel(levels[k]);
				Frames(4);
				// A refused load leaves the Missions scene loaded.
				Assert.Equal(k < open ? levels[k] : "Missions", Application.loadedLevelName);
			}
		}
	}

	[Fact]
	public void StoreController_FirstStoreBranches () {
		StoreController s = FirstStore();
		string have = "You already have this helicopter", poor = "You dont have enough money", got = "You get a new helicopter";
		// name, owned, cash, price; then message, owned, cash
		foreach (string[] r in new[] {
			new[] { "Gunship", "0", "9999", "40000$", have + ", 0, 9999" },
			new[] { "Tiger", "1", "9999", "22000$", have + ", 1, 9999" },
			new[] { "Tiger", "0", "21999", "22000$", poor + ", 0, 21999" },
			new[] { "Mi28", "0", "99999", "100000+ $", "cant get this in beginner level, 0, 99999" },
			new[] { "Cobra", "1", "9999", "300000$", have + ", 1, 9999" },
			new[] { "Cobra", "0", "299999", "300000$", poor + ", 0, 299999" },
			new[] { "Tiger", "0", "22500", "22000$", got + ", 1, 500" },
			new[] { "Cobra", "0", "300500", "300000$", got + ", 1, 500" } }) {
			// Both flags come from the same column, so the row's owned value applies whichever of
			// Tiger or Cobra is picked.
			PlayerPrefs.SetInt("tigerstat", int.Parse(r[1]));
			PlayerPrefs.SetInt("Cobrastat", int.Parse(r[1]));
			PlayerPrefs.SetInt("cash", int.Parse(r[2]));
			s.ChangeHeli(new GameObject(r[0]));
			Assert.Equal("Price: " + r[3], s.Price.text);
			s.BuyHeli();
			Assert.Equal(r[4], Bought(s.text, r[0] == "Cobra" ? "Cobrastat" : "tigerstat"));
			// Only a successful purchase leaves exactly 500, and only then must the cash text read
			// "500 $".
			Assert.Equal(r[4].EndsWith(" 500"), s.DollarText.text == "500 $");
		}
	}
}
