/*
 * Drives the in-game HUD and several meta features from one singleton MonoBehaviour. Each frame it
 * refreshes the ammo, kill, level and star text, drains the cooldown meters for the
 * special-ability clock and the help-call buttons, and schedules a bonus weapon once the magazine
 * is empty. Other scripts reach it through the static instance set in Awake. It in turn reads and
 * writes GameVars.instance, ShopManager.instance and SoundSystem.instance. Praise-kill ranking
 * takes two steps: CHECK_FOR_PRAISEKILL snapshots the kill count, and checkPraiseKillRank compares
 * against that snapshot 1.77 seconds later.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class Manager : MonoBehaviour {

	/// <summary>
	/// Badge balance that UNLOCK_RAMBO spends and that addBadge and watchAdsReward add to; it is
	/// loaded in Start and compared against shop prices in the notification checks.
	/// </summary>
	public int 			TATAY_BADGE;
	public bool IS_IOS;
	public bool IS_IPAD;
	public bool isAndroid;

	/// <summary>
	/// Holds the tutorial-finished pref read in Start; while it is 0, a first help-call cooldown
	/// drains at 50 times cooldownSpeed instead of 7.
	/// </summary>
	public int taposNaAngTutorial;
	/// <summary>
	/// Chooses the multiplier for later help-call cooldowns in Update: 1 gives 1, 2 gives 0.70, 3
	/// gives 0.5525, and any other value keeps the default of 1.
	/// </summary>
	public int HOW_MANY_USED_HELPCALL;

	public bool 		hasInternetConnection;
	public GameObject 	INAPP_SCREEN;

	public PraiseKill 	praisKill;
	[Serializable]
	public class PraiseKill {
		public GameObject 	container;
		public GameObject 	wordsContainer;
		public GameObject 	bg;

		public Image 		savage;
		public Image 		unstapable;
		public Image 		godlike;
		public Image 		megaKill;

		public AudioClip 	sound1;
		public AudioClip 	sound2;
		public AudioClip 	sound3;
	}

	public HelpCallButtonProperties[] helpCallButtonUI;
	[Serializable]
	public class HelpCallButtonProperties{
		public string 		name;
		public Image 		clockMeter;
		public GameObject 	container;
		public GameObject 	sendMessageGmObj;
		public string 		sendMessageName;
		public GameObject 	check;
		public bool 		onCooldown;
		public bool 		isFirstCooldown;
		/// <summary>
		/// With this default of 0.001, a first cooldown at factor 7 drains 0.007 per frame and
		/// empties in about 143 frames; at factor 50 it empties in 20.
		/// </summary>
		public float 		cooldownSpeed = 0.001f;
		public float 		meterValue = 1f;
	}



	public Text 		ammoCountTxt;
	public Text		 	killsCountTxt;

	public Text 		currentInGameLevel;
	public GameObject	commercialBreak;

	public GameObject 	bonusWeapon;
	public GameObject 	bonusMiriam;
	public GameObject 	bonusBato;
	public GameObject 	bonusCayatano;
	public GameObject 	bigBoss;

	public Text			versionText;
	public Text			metersTxt;

	public static bool isMute;
	public bool gameIsPaused;

	public Text 		starText;
	public bool hasGameplayStar;

	public GameObject 	zombieGameOver;

	[Serializable]
	public class UIWaeponCounter{
		public GameObject 	littleBullet;
		public GameObject 	rifleBullet;
		public GameObject 	shotgunBullet;
		public GameObject 	bazookaRocket;
		public GameObject 	grenade;
		public GameObject 	iceBomb;
		public GameObject 	fireBomb;
		public GameObject 	ghost;
	}
	public UIWaeponCounter uiweaponCounter;

	public GameObject 	uiChestBox;
	public Text 		uiChestBoxTextVal;
	public GameObject   uiChestBoxContainer;

	[Serializable]
	public class BigBossSettings{
		public GameObject 	bigBossStats;
		public GameObject 	bigBossNameTxt;
		public Text 		bigbossLevelTxt;
		public GameObject	bigbossUILine;
		public Image 		healthBarFill;
		public GameObject 	healthBar;
	}
	public BigBossSettings bigBossSettings;

	public bool MIRIAM_IS_ON;
	public bool BATO_IS_ON;
	public bool CAYATANO_IS_ON;

	public GameObject 	uiBato;
	public GameObject 	uiMiriam;
	public GameObject 	uiCayatano;

	public GameObject 	helpCallScreenGameObj;
	public GameObject 	exitGameScreen;
	public GameObject 	achievementScreen;

	[Serializable]
	public class DragonBallStat{
		public GameObject[] 	balls;
		public GameObject 		container;
		public GameObject 		uiMeter;
	}
	public DragonBallStat dragonBallStats;

	[Serializable]
	public class UIRashomon{
		public Image 		clock;
		public GameObject 	check;
		public GameObject 	container;
		public int 			usage;
		public float 		valClock = 1f;
		public bool 		isFirstCooldown = true;
	}
	public UIRashomon uiRashomon;

	[Serializable]
	public class AllNotifications{
		public GameObject 	notifyShopGun;
		public GameObject 	notifyShopBomb;
		public GameObject 	notifyShopSpecial;
		public GameObject 	notifyGameOverShop;
		public GameObject 	notifyMainMenuShop;
	}
	public AllNotifications notificationsAll;

	[HideInInspector]
	public bool GAME_HAS_ADS = true;

	private int praiseKillKind;

	public Image 		myFadeBlack;
	public Text 		meterTxt;

	public GameObject cayatanoLockScreen;

	public GameObject 	warningDefeatBakulaw;

	private bool	isAtFirst;
	public string 	isFirstTry = "yes";

	/// <summary>
	/// Lets only one praise-kill rank check be pending at a time; checkPraiseKillRank and reset
	/// clear it.
	/// </summary>
	private bool	alreadyCheckedPraiseKill;
	/// <summary>
	/// Kill count captured when a rank check is scheduled; the rank comes from the kills gained
	/// since then.
	/// </summary>
	private int praiseKillTemp;

	public GameObject noInternetScreen;

	public static Manager 	instance = null;

	/// <summary>
	/// SecurePrefs.keys is filled here so that it is ready before Start reads the badge balance
	/// through SecurePrefs.GetInt.
	/// </summary>
	void Awake(){
		instance = GameObject.FindObjectOfType(typeof(Manager)) as Manager ;

		SecurePrefs.keys = new string[5];
		SecurePrefs.keys[0] = "KEY_PLACEHOLDER_1";
		SecurePrefs.keys[1] = "KEY_PLACEHOLDER_2";
		SecurePrefs.keys[2] = "KEY_PLACEHOLDER_3";
		SecurePrefs.keys[3] = "KEY_PLACEHOLDER_4";
		SecurePrefs.keys[4] = "KEY_PLACEHOLDER_5";
	}

	/// <summary>
	/// Hides every ball, then shows the first dragonballCount of them, so dragonballCount must not
	/// exceed balls.Length.
	/// </summary>
	public void updateDragonBallStat(){
		dragonBallStats.container.SetActive(true);

		for(int i = 0; i <= dragonBallStats.balls.Length - 1; i++){
			dragonBallStats.balls[i].SetActive(false);
		}

		for(int i = 0; i <= GameVars.instance.dragonballCount -1; i++){
			dragonBallStats.balls[i].SetActive(true);
		}
	}

	/// <summary>
	/// A zero-second fade snaps the overlay to transparent before it fades to opaque over sec;
	/// blkTrue runs 0.1 s after the fade ends and keeps the overlay active.
	/// </summary>
	public void FADE_IN_BLACK(float sec){
		myFadeBlack.gameObject.SetActive(true);
		myFadeBlack.CrossFadeAlpha(0f, 0f, false);
		myFadeBlack.CrossFadeAlpha(1f, sec, false);
		Invoke("blkTrue", sec + 0.1f);
	}

	/// <summary>
	/// Fades from the current alpha to transparent, then blkfalse turns the overlay off 0.1 s after
	/// the fade; with sec = 1 it is switched off at 1.1 s.
	/// </summary>
	public void FADE_OUT_BLACK(float sec){
		myFadeBlack.gameObject.SetActive(true);
		myFadeBlack.CrossFadeAlpha(0f, sec, false);
		Invoke("blkfalse", sec + 0.1f);
	}

	void blkfalse(){
		myFadeBlack.gameObject.SetActive(false);
	}

	void blkTrue(){
		myFadeBlack.gameObject.SetActive(true);
	}

	//the kind means if mega kill, unstopble, so on..
	public void showPraiseKill(int kind){

		// All four images are hidden first, so at most one shows. Kind 1 shows mega kill with
		// sound1, 2 unstoppable with sound2, 3 savage also with sound2, and 4 godlike with sound3
		// and adds to st_godlike; any other kind shows only the background and the words
		// container.
		praisKill.unstapable.gameObject.SetActive(false);
		praisKill.savage.gameObject.SetActive(false);
		praisKill.godlike.gameObject.SetActive(false);
		praisKill.megaKill.gameObject.SetActive(false);

		praiseKillKind = kind;

		// Turning these off and on again re-enables them, so components that react to being
		// enabled run again on every call.
		praisKill.bg.SetActive(false);
		praisKill.bg.SetActive(true);

		praisKill.wordsContainer.SetActive(false);
		praisKill.wordsContainer.SetActive(true);

		switch(praiseKillKind){
		case 1:
			praisKill.megaKill.gameObject.SetActive(true);
			SoundSystem.instance.playAudioClip(praisKill.sound1, 1f,false);
			break;
		case 2:
			praisKill.unstapable.gameObject.SetActive(true);
			SoundSystem.instance.playAudioClip(praisKill.sound2, 1f,false);
			break;
		case 3:
			praisKill.savage.gameObject.SetActive(true);
			SoundSystem.instance.playAudioClip(praisKill.sound2, 1f,false);
			break;
		case 4:
			praisKill.godlike.gameObject.SetActive(true);
			SoundSystem.instance.playAudioClip(praisKill.sound3, 1f,false);

			GameVars.instance.st_godlike ++;
			break;
		}
	}
	void fadePraiseKillWords(){
	}

	void closePraiseKill(){
	}

	/// <summary>
	/// Loads saved state: badges from SecurePrefs, the tutorial and no-ads flags from PlayerPrefs,
	/// and an online flag from the reachability check, which only reports whether a network route
	/// exists.
	/// </summary>
	void Start () {
		TATAY_BADGE = SecurePrefs.GetInt(GameVars.instance.saveFileName +"tataybadge");
        print("tataybadge "+ TATAY_BADGE);

		if(Application.internetReachability != NetworkReachability.NotReachable){
			hasInternetConnection = true;
			Debug.Log("Has Internet Connection...");
		}

		taposNaAngTutorial = PlayerPrefs.GetInt("tutotialFinish" + GameVars.instance.saveFileName);

		if (PlayerPrefs.GetInt("SAVE_DATA_NO_ADS") == 1){
			GAME_HAS_ADS = false;
		}

		versionText.text = "v" + Application.version;

		instance.IS_IOS = false;
		if(instance.IS_IOS && SystemInfo.deviceModel.Contains("iPad")){
			IS_IPAD = true;
		}
	}

	/// <summary>
	/// Costs 100 badges; with fewer, it shows the not-enough notice and changes nothing. On success
	/// it saves the reduced balance, sets the cayatanoUnlocked pref, then adds 40 to the in-memory
	/// balance and calls helpCallScreen.BUY_BATO_DELAROSA. Example: 130 badges saves 30, then
	/// leaves 70 in memory.
	/// </summary>
	public void UNLOCK_RAMBO(){
		if(TATAY_BADGE < 100){
			GameVars.instance.showNotEnoughBadgeNotify();
			return;
		}

		TATAY_BADGE -= 100;
		GameVars.instance.saved_tatayBadge();
		PlayerPrefs.SetInt(GameVars.instance.saveFileName + "cayatanoUnlocked", 1);

		TATAY_BADGE += 40;
		helpCallScreen.instance.BUY_BATO_DELAROSA();

		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_buyShop,1f,false);
		cayatanoLockScreen.SetActive(false);
	}

	public void showHelpCallScreen(){
		helpCallScreenGameObj.SetActive(true);
	}

	public void skipHelpCallScreen(){
		GameVars.instance.startNow(true);
		helpCallScreenGameObj.SetActive(false);
	}


	/// <summary>
	/// Escape opens the exit screen even while paused; everything below the pause check runs only
	/// when the game is not paused.
	/// </summary>
	void Update () {

		if (Input.GetKeyDown(KeyCode.Escape)){
			exitGameScreen.SetActive(true);
		}

		if (gameIsPaused){
			return;
		}

		//show ammount of magazine
		string ammoTxt;
		if (GameVars.instance.isInfiniteMagazine){
			ammoTxt = "∞";
		}else{
			ammoTxt = GameVars.instance.magazine.ToString();
		}

		ammoCountTxt.text = ammoTxt;
		currentInGameLevel.text = string.Empty + GameVars.instance.BIG_BOSS_LEVEL;

		// The chainsaw blanks the ammo text, overriding the count set just above.
		if (GameVars.instance.IS_CHAIN_SAW){
			ammoCountTxt.text = string.Empty;
		}

		killsCountTxt.text = string.Empty + GameVars.instance.kills;
		starText.text = string.Empty + GameVars.instance.starCount;

		if(GameVars.instance.rashomonOnCooldown){
			// Drain per frame is 0.00007 minus 0.000015 per past use, and the first cooldown uses
			// ten times that. Usage 0 on the first cooldown drains 0.0007 per frame, about 1429
			// frames; usage 2 later drains 0.00004.
			float cooldownSpeed =  0.00007f - (uiRashomon.usage * 0.000015f);
			if(uiRashomon.isFirstCooldown){
				uiRashomon.valClock -= (cooldownSpeed * 10f);
			}else{
				uiRashomon.valClock -= cooldownSpeed;
			}

			if(uiRashomon.valClock <= 0){
				// When the clock empties it hides, the check shows, usage grows and the GameVars
				// flag clears, so this block stops running until the flag is set again.
				uiRashomon.isFirstCooldown = false;
				uiRashomon.usage ++;

				uiRashomon.clock.gameObject.SetActive(false);
				uiRashomon.check.SetActive(true);
				GameVars.instance.rashomonOnCooldown = false;
			}
			uiRashomon.clock.fillAmount = uiRashomon.valClock;
		}



		// Each button on cooldown drains on its own; the drain is per frame and not scaled by
		// Time.deltaTime, so how long a meter lasts depends on the frame rate.
		for(int i = 0; i <= helpCallButtonUI.Length -1; i++){
			if(helpCallButtonUI[i].onCooldown){
				if(helpCallButtonUI[i].isFirstCooldown){
					if(instance.taposNaAngTutorial == 0){
						helpCallButtonUI[i].meterValue -= helpCallButtonUI[i].cooldownSpeed * 50f;
					}else{
						helpCallButtonUI[i].meterValue -= helpCallButtonUI[i].cooldownSpeed * 7f;
					}
				}else{
					// Later cooldowns scale by HOW_MANY_USED_HELPCALL and then by
					// overAllBigBossBest. The three checks stack: a best of 3 multiplies by 1.245,
					// a best of 2 by about 1.93, and a best of 1 by 1.245 × 1.55 × 2 ≈ 3.86.
					float speed = 1f;
					switch(HOW_MANY_USED_HELPCALL){
					case 1:
						speed = 1f;
						break;
					case 2:
						speed = 0.70f;
						break;
					case 3:
						speed = 0.5525f;
						break;
					}


					if(GameVars.instance.overAllBigBossBest <= 3){
						speed *= 1.245f;
					}

					if(GameVars.instance.overAllBigBossBest <= 2){
						speed *= 1.55f;
					}

					if(GameVars.instance.overAllBigBossBest <= 1){
						speed *= 2f;
					}

					helpCallButtonUI[i].meterValue -=  ( helpCallButtonUI[i].cooldownSpeed * speed );
				}

				// Completion notifies the configured target through SendMessage, resets the meter
				// to 1 for the next use, and leaves first-cooldown mode for good.
				if (helpCallButtonUI[i].meterValue <= 0){
					helpCallButtonUI[i].check.SetActive(true);
					helpCallButtonUI[i].sendMessageGmObj.SendMessage(helpCallButtonUI[i].sendMessageName);
					helpCallButtonUI[i].onCooldown = false;
					helpCallButtonUI[i].clockMeter.gameObject.SetActive(false);
					helpCallButtonUI[i].meterValue = 1f;
					helpCallButtonUI[i].container.SetActive(true);

					if(helpCallButtonUI[i].isFirstCooldown){
						helpCallButtonUI[i].isFirstCooldown = false;
					}
				}
				helpCallButtonUI[i].clockMeter.fillAmount =  helpCallButtonUI[i].meterValue;
			}
		}

		//if ammo out, wait until to give
		if(GameVars.instance.magazine <= 0 && !GameVars.instance.isInfiniteMagazine){
			// During a boss fight or the special ability, the bonus weapon is generated at once;
			// otherwise a delay is worked out from the current gun's magazine size.
			if (GameVars.instance.BIG_BOSS_IS_ON || GameVars.instance.currentlyOnRashomon){
				genAnotherBonusWeapon();
			}else{
				// The base delay is magazine × 0.33 from 100 rounds and × 0.25 below that; 120 or
				// more forces 70. The checks after that run in order, and the last one that
				// matches wins. Automatic-rifle or one-shot weapons, or meters ≥ 45, set a floor
				// of 10, and meters ≥ 250 a floor of 12. Fixed values then apply: ice gun 12,
				// secondary handgun 0, bomb 10, bazooka 15, sniper 25. Example: a 30-round gun
				// gives 7.5, raised to 10 at 45 meters.
				float delay;

				if (ShopManager.instance.guns[GameVars.instance.weaponKind].magazine >= 100){
					delay = ShopManager.instance.guns[GameVars.instance.weaponKind].magazine * .33f;
				}else{
					delay = ShopManager.instance.guns[GameVars.instance.weaponKind].magazine * .25f;
				}

				if(ShopManager.instance.guns[GameVars.instance.weaponKind].magazine >= 120){
					delay = 70;
				}

				if(GameVars.instance.isAutomaticRifle  ||  GameVars.instance.isOneShoot){
					if(delay < 10){
						delay = 10f;
					}
				}

				if(GameVars.instance.meters >= 45 && delay < 10){
					delay = 10f;
				}

				if(GameVars.instance.meters >= 250 && delay < 12){
					delay = 12f;
				}

				if(GameVars.instance.isIceGun){
					delay = 12f;
				}

				if(!GameVars.instance.isUsingMainHandgun && GameVars.instance.isHandgun){
					delay = 0f;
				}

				if(GameVars.instance.isWeaponBomb){
					delay = 10;
				}

				if(GameVars.instance.isBazooka){
					delay = 15;
				}

				if(GameVars.instance.isSniper){
					delay = 25;
				}

				// Any pending call is dropped before scheduling, so at most one is queued; Invoke
				// gets delay − 1, so a 10 s delay fires after 9 s.
				cancelGenBonusWeapon();
				Invoke("genAnotherBonusWeapon",delay - 1f);
			}
			// Runs on every frame that the magazine is empty, in both branches.
			GameVars.instance.duterte.equipedHandGun();
		}
	}

	public void exitApp(){
		Application.Quit();
		print("app exit...");
	}

	public void hideExitScreen(){
		exitGameScreen.SetActive(false);
	}

	public void cancelGenBonusWeapon(){
		CancelInvoke("genAnotherBonusWeapon");
	}

	public void genAnotherBonusWeapon(){
		GameVars.instance.genAnotherBonusWeapon();
		print("genAnotherBonusWeapon: from Manager");
	}

	public void reset(){

		// Drops any pending bonus-weapon call, clears the praise-kill guard and snapshot, and
		// hides all praise images.
		CancelInvoke("genAnotherBonusWeapon");
		alreadyCheckedPraiseKill = false;
		praiseKillTemp = 0;

		praisKill.bg.gameObject.SetActive(false);
		praisKill.unstapable.gameObject.SetActive(false);
		praisKill.megaKill.gameObject.SetActive(false);
		praisKill.savage.gameObject.SetActive(false);
		praisKill.godlike.gameObject.SetActive(false);
	}

	/// <summary>
	/// Schedules one rank check 1.77 s ahead and snapshots kills; calls made before that check runs
	/// are ignored.
	/// </summary>
	public void CHECK_FOR_PRAISEKILL(){
		if(alreadyCheckedPraiseKill){
			return;
		}

		Invoke("checkPraiseKillRank", 1.77f);
		alreadyCheckedPraiseKill = true;
		praiseKillTemp = GameVars.instance.kills;
	}

	void checkPraiseKillRank(){
		// Thresholds are tested in ascending order, so the highest one met wins: 8–14 new kills
		// gives 1, 15–24 gives 2, 25–30 gives 3, 31 or more gives 4, and under 8 shows nothing.
		// Example: 20 kills in the window shows kind 2.
		int kind = 0;

		int val = GameVars.instance.kills - praiseKillTemp;

		if(val >= 8){
			kind = 1;
		}

		if(val >= 15){
			kind = 2;
		}

		if(val >= 25){
			kind = 3;
		}

		if(val >= 31){
			kind = 4;
		}

		if(kind >= 1){
			showPraiseKill(kind);
		}

		alreadyCheckedPraiseKill = false;

	}

	public void cayatanoHelpCallReady(){
		// Plays the bonus sound and also calls CayatanoHulk.cayatanoApear.
		CayatanoHulk.instance.cayatanoApear();
		SoundSystem.instance.playAudioClip(SoundSystem.instance.soundBonusGet, 1f, false);
	}

	public void b2BomberHelpCallReady(){
		SoundSystem.instance.playAudioClip(SoundSystem.instance.soundBonusGet, 1f, false);
	}
	public void duterteHelpCallReady(){
		SoundSystem.instance.playAudioClip(SoundSystem.instance.soundBonusGet, 1f, false);
	}

	public void startCooldownHelpCall(int index){
		// Puts the button into cooldown for Update to drain; meterValue is not set here, because
		// Update resets it to 1 when the previous cooldown finished.
		helpCallButtonUI[index].onCooldown = true;
		helpCallButtonUI[index].clockMeter.gameObject.SetActive(true);
		helpCallButtonUI[index].clockMeter.fillAmount = 1f;
		helpCallButtonUI[index].check.SetActive(false);

		print("kalabw:" + index);
	}

	public void deactivateBtnHelpCall(int index){
		// Has the same effect as startCooldownHelpCall.
		startCooldownHelpCall(index);
	}

	public void gotoProVersion(){
		Application.OpenURL("http://play.google.com/store/apps/details?id=com.example.shooteradfree");
	}

	public void openTatayPage(){
		Application.OpenURL("https://studio.example/");
	}

	public void hideBannerAds(){
		print("bannerAdHide");
	}

	public void moregames(){
		if(isAndroid){
			Application.OpenURL("http://play.google.com/store/apps/details?id=com.example.traingame&hl=en");
		}else{
			Application.OpenURL("https://studio.example/more-games");
		}
	}

	public void watchAdsReward(){
		// Adds 3 badges in memory only; unlike addBadge, it does not call saved_tatayBadge.
		instance.TATAY_BADGE += 3;
	}

	public void gotoTrainToGensan(){
		Application.OpenURL("http://play.google.com/store/apps/details?id=com.example.traingame");
		// Records in PlayerPrefs, keyed by the save file name, that the link was opened.
		PlayerPrefs.SetInt(GameVars.instance.saveFileName +"napindutNaAdsTTG", 1);
	}

	public void addBadge(int val){
		TATAY_BADGE += val;
		GameVars.instance.saved_tatayBadge();
	}

	public void showInAppScreen(){
		// Opening hides banner ads; closeInAppScreen reruns the main-menu or game-over
		// affordability check.
		INAPP_SCREEN.SetActive(true);
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_buyShop, 1f, false);
		GameVars.instance.adMob.hideBannerAds();
	}

	public void closeInAppScreen(){
		INAPP_SCREEN.SetActive(false);
		CHECK_NOTIFICATION_Mainmenu_gameOver();
	}

	public void showNoInternet(){
		noInternetScreen.SetActive(true);
	}

	public void showAchievementScreen(){
		// Show and close are paired: showing hides the banner, and closing restores it and
		// rechecks mission notifications.
		achievementScreen.SetActive(true);
		Missions.instance.OnShowMission();
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_uiTab2, 2f, false);
		GameVars.instance.adMob.hideBannerAds();
	}

	public void closeAchievementScreen(){
		achievementScreen.SetActive(false);
		Missions.instance.CHECK_FOR_NOTIFICATION();
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_uiTab2, 2f, false);
		GameVars.instance.adMob.showBannerAds();
	}

	public void CHECK_NOTIFICATION_SHOP(){
		// The scan starts at index 3, so the first three guns never raise a badge. Each locked
		// item whose price text, parsed as an int, is within the balance counts in every category
		// it is flagged for. int.Parse throws if the price text is not a plain integer.
		int notBuyGuns = 0;
		int notBuyBombs = 0;
		int notBuySpecial = 0;

		for(int i = 3; i <= ShopManager.instance.guns.Length -1;i++){
			if(!ShopManager.instance.guns[i].isUnlocked){
				int gunPrice = int.Parse(ShopManager.instance.guns[i].price.text);

				if(ShopManager.instance.guns[i].isGunType && gunPrice <= instance.TATAY_BADGE){
					notBuyGuns ++;
				}

				if(ShopManager.instance.guns[i].isBomb && gunPrice <= instance.TATAY_BADGE){
					notBuyBombs ++;
				}

				if(ShopManager.instance.guns[i].isSpecial && gunPrice <= instance.TATAY_BADGE){
					notBuySpecial ++;
				}
			}
		}

		if (notBuyGuns != 0){
			notificationsAll.notifyShopGun.SetActive(true);
		}else{
			notificationsAll.notifyShopGun.SetActive(false);
		}

		if (notBuyBombs != 0){
			notificationsAll.notifyShopBomb.SetActive(true);
		}else{
			notificationsAll.notifyShopBomb.SetActive(false);
		}

		if (notBuySpecial != 0){
			notificationsAll.notifyShopSpecial.SetActive(true);
		}else{
			notificationsAll.notifyShopSpecial.SetActive(false);
		}
	}

	public void	CHECK_NOTIFICATION_Mainmenu_gameOver(){
		// Runs the same affordability scan over all categories; the result sets the game-over
		// badge when notOnMainMenu is true and the main-menu badge otherwise, leaving the other
		// badge as it was.
		int notBuy = 0;
		for(int i = 3; i <= ShopManager.instance.guns.Length -1;i++){
			if(!ShopManager.instance.guns[i].isUnlocked){
				int gunPrice = int.Parse(ShopManager.instance.guns[i].price.text);

				if(gunPrice <= instance.TATAY_BADGE){
					notBuy ++;
				}
			}
		}


		if(notBuy != 0){
			if(GameVars.instance.notOnMainMenu){
				notificationsAll.notifyGameOverShop.SetActive(true);
			}else{
				notificationsAll.notifyMainMenuShop.SetActive(true);
			}
		}else{
			if(GameVars.instance.notOnMainMenu){
				notificationsAll.notifyGameOverShop.SetActive(false);
			}else{
				notificationsAll.notifyMainMenuShop.SetActive(false);
			}
		}
	}
}
