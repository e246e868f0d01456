/*
 * Runs the weapon shop, where weapons are bought with the badge total held in
 * Manager.instance.TATAY_BADGE. An unlock is stored in SecurePrefs under the weapon's shop slot
 * name, and an enabled flag is stored in PlayerPrefs under its index in guns. Start rebuilds
 * unlock and enable state from those keys and lists unlocked indexes in
 * unlockedWeaponsShownOnGame; showShopScreen re-reads them to refresh sold markers and check
 * boxes, and BUY_WEAPON writes them. Each purchase also enters a three-slot ring of recent buys,
 * saved with cntBuy and lastBuy. The check-box toggle refuses to switch off a weapon once four or
 * fewer gun-type weapons are enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ShopManager : MonoBehaviour {
	
	public static ShopManager instance;

	/// <summary>
	/// Together with GameVars.instance.saveFileName, this prefixes only the save_isEnable and
	/// first-run keys; other keys in this class use the GameVars name alone.
	/// </summary>
	public string saveFileName = "lorravel";

	[System.Serializable]
	public class GunShop{
		public string name;
		public bool isLock;
		public int damage = 1;
		public int magazine = 40;
	}

	public enum KindOfUseWeapon{
		handgun,
		rifleLow,
		rifleHigh,
		oneShoot,
		bomb,
		standOnly,
		chainsaw,
		jet,
		ghost,
		jutsu,
		remote
	}
	public enum UiWeaponCounter{
		littleBullet,
		rifleBullet,
		shotgunBullet,
		bazookaRocket,
		grenade,
		iceBomb,
		fireBomb,
		jutsu,
		ghost,
		chainsaw,
		airstrike
	}
	public enum accuracyChoices{
		great,
		good,
		average,
		low
	}
	/// <summary>
	/// Describes one shop entry. Its index in guns is the number used in save_isEnable keys and
	/// passed to BUY_WEAPON and ENABLE_DISABLE_CHECK_BUTTON, while its unlock key uses the name of
	/// shopSlot's GameObject.
	/// </summary>
	[System.Serializable]
	public class GunSpecs{
		public GameObject shopSlot;
		public string name;
		public bool isMainHandgun;
		public bool isBomb;
		public bool IS_SUPER_SAYAN;
		public GameObject bombPrefab;
		public bool isAutomaticRifle;
		public bool isHandgun;
		public bool isInfinitMagazing;
		public AudioClip weaponSounds;
		public GameObject wpnPntGen;
		public GameObject wpnPntCap;
		public bool isShotgunShell;
		/// <summary>
		/// BUY_WEAPON and checkNotify parse this text with int.Parse as the price.
		/// </summary>
		public Text price;
		public GameObject sold;
		public GameObject unlockedButton;
		public GameObject notify;
		public bool isUnlocked;


		public GameObject weaponUseSprite;
		public GameObject wpnWalkSprite;
		public bool isOneShoot;
		public KindOfUseWeapon kindOfUseWeapon;
		public float damage = 1;
		public int magazine = 40;
		public accuracyChoices accuracy;
		public float blowBackBulletStrength = 1;
		public bool isBazooka;
		public bool isTripleRPG;
		public bool isSniper;
		public bool isIceGun;
		public bool isFireWeapon;
		public bool isChainsaw;
		public bool isAirstrike;
		public bool isRashomon;
		public bool isGhost;
		public bool isAtomicBomb;
		public UiWeaponCounter uiWeaponCounter;
		public bool needsFewEnemies;
		public bool needsHugeEnemies;
		public int index = 1;
		public int explosiveNessDamage;
		public bool isEnable;
		/// <summary>
		/// Only gun-type entries show this; updateCheckedGuns skips entries where it is unassigned.
		/// </summary>
		public GameObject checkBox;
		public bool isGunType;
		public bool isSpecial;

	}
	
	public GameObject shopScreen;
	
	public GameObject warningNotEnoughBadge;
	public GameObject plusBadge;
	public Text TATAY_BADGE;
	public GameObject shopNotify;
	public GameObject shopNotifyGameOver;
	public GameObject buttonPlusBadge;
	public GameObject buttonInApp;
	public GameObject SPECIAL_TAB;
	public GameObject GUN_TAB;
	public GameObject BOMB_TAB;
	public GunSpecs[] guns;
	public GameObject backButton;
	public string[] gunNames = new string[20];

	public UnityEngine.UI.Image harangFlash;

	/// <summary>
	/// Lists indexes of weapons available in play. Start always seeds it with 2 before adding
	/// unlocked ones, and reset shuffles it.
	/// </summary>
	public List<int> unlockedWeaponsShownOnGame = new List<int>();
	public GameObject warningLessThanGuns;
	public int bonusWeaponCounter = 0;

	/// <summary>
	/// Captured in Start so showShopScreen can slide these buttons back to their placed positions.
	/// </summary>
	private Vector2 origPosStoreButton;
	private Vector2 origPosWatchVidButton;

	public GameObject tutorialCheckEnableDisable;
	public GameObject tutorialarrowRashomon;
	public GameObject tutorialarrow2Rashomon;

	public int ilangBesesLumitawUngLastBuy =0;public bool isDoneLastBuy = false;
	/// <summary>
	/// Next write slot in top3NewWeapons, kept within 0..2 by BUY_WEAPON.
	/// </summary>
	public int cntBuy = 0;

	public int top3cnt = 0;
	public int[] top3NewWeapons = new int[3];

	public int lastBuy = 0;
	/// <summary>
	/// Zeroed by each purchase and raised by one on each reset.
	/// </summary>
	public int lastBuyCnt = 0;

	/// <summary>
	/// Becomes 1 once the stop flag has been saved; it is reloaded in loadTop3weapons and cleared
	/// by each purchase.
	/// </summary>
	public int nakalitawNaNg3BesesAngLastBuy = 0;
	public GameObject containerGunsTab;
	
	void Start(){
		instance = FindObjectOfType(typeof(ShopManager)) as ShopManager;
		plusBadge.SetActive(false);
		warningNotEnoughBadge.SetActive(false);

		unlockedWeaponsShownOnGame.Add(2); //shotgun lang daan ang makikita
		

		// First-run step for this save: indexes 1 and 5 are enabled once, then the flag is set so
		// later starts keep the player's own choices.
		if(PlayerPrefs.GetInt(saveFileName + GameVars.instance.saveFileName + "save_glock_at_uzi") == 0){
			PlayerPrefs.SetInt(saveFileName + GameVars.instance.saveFileName + "save_isEnable"+1, 1);
			PlayerPrefs.SetInt(saveFileName + GameVars.instance.saveFileName + "save_isEnable"+5, 1);
			PlayerPrefs.SetInt(saveFileName + GameVars.instance.saveFileName + "save_glock_at_uzi",1);
		}
		origPosStoreButton.x = buttonInApp.transform.localPosition.x;
		origPosStoreButton.y = buttonInApp.transform.localPosition.y;
		
		origPosWatchVidButton.x = buttonPlusBadge.transform.localPosition.x;
		origPosWatchVidButton.y = buttonPlusBadge.transform.localPosition.y;
		
		// Index 0 is skipped. Entries without a shopSlot keep their inspector values and are never
		// added to the unlocked list.
		for(var a = 1; a <= guns.Length-1; a++){
			if(guns[a].shopSlot){
				if(SecurePrefs.GetInt(GameVars.instance.saveFileName + "slot"+guns[a].shopSlot.name) == 1){
					guns[a].isUnlocked = true;
					if(guns[a].isRashomon){GameVars.instance.IS_RASHOMON_ON = true;}
					if(guns[a].isAirstrike){GameVars.instance.IS_B2BOMBER_BOUGHT = true;}
				}
				// A missing key reads as 0, so a weapon never enabled starts disabled.
				if(PlayerPrefs.GetInt(saveFileName + GameVars.instance.saveFileName + "save_isEnable"+a) == 1){
					guns[a].isEnable = true;
				} else {
					guns[a].isEnable = false;
				}
				if(guns[a].isUnlocked){
					unlockedWeaponsShownOnGame.Add(a);
				}
				if(!guns[a].isEnable){
					print("hulikabalbon:" +guns[a].name);
				}
			}
		}

		loadTop3weapons();
	}
	public void showTutorialCheckEnDis(){
		tutorialCheckEnableDisable.SetActive(true);
		if(tutorialCheckEnableDisable.activeSelf){
			lorravelTools.tweenPosition(containerGunsTab, 1, containerGunsTab.transform.localPosition.x, -208.2f, 0f, "circ", true, true, "none");
		}
	}
	public void checkIfHasNEWonShop(){

	}



	/// <summary>
	/// Prepares for a new run: shuffles the in-game weapon list and the recent buys, clears per-run
	/// counters and counts one more reset since the last purchase.
	/// </summary>
	public void reset(){
		lorravelTools.RandomizeIntArrayList(unlockedWeaponsShownOnGame);
		lorravelTools.RandomizeIntArray(top3NewWeapons);
		bonusWeaponCounter = 0;top3cnt = 0;isDoneLastBuy = false; lastBuyCnt += 1;
	}
	
	/// <summary>
	/// Flash sequence: the image goes to full alpha at once, fades to zero over 0.12 s after 0.1 s,
	/// and is deactivated 0.15 s after that, about 0.25 s in all.
	/// </summary>
	public void flashNow(){
		harangFlash.gameObject.SetActive(true);
		harangFlash.CrossFadeAlpha(1,0,false);
		Invoke("alphaToZero",0.1f);
	}
	void alphaToZero(){
		harangFlash.CrossFadeAlpha(0,0.12f,false);
		Invoke("disableFlash",0.15f);
	}
	void disableFlash(){
		harangFlash.gameObject.SetActive(false);
	}
	
	public void getRandomWeaponForBonusItem(){
		
		
	}
	
	
	public void closeShopScreen(){	
		// Only the main menu path restarts menu music and clears stopGroundSpeed, which
		// showShopScreen sets.
		if(!GameVars.instance.notOnMainMenu){ // if in main menu
			SoundSystem.instance.StopAllSounds();
			SoundSystem.instance.playMainMenuMusic();
			GameVars.instance.stopGroundSpeed = false;	
		}else {		
		}
		shopScreen.SetActive(false);
		Manager.instance.CHECK_NOTIFICATION_Mainmenu_gameOver();
		GameVars.instance.adMob.showBannerAds();
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_uiWood,1,false);
		
	}

	/// <summary>
	/// Keys are built as name, then slot, then save name; loadTop3weapons must use the same order.
	/// </summary>
	public void saveTop3weapons(){
		for(var a = 0; a <= 2; a++){
			PlayerPrefs.SetInt("top3weapons"+a+GameVars.instance.saveFileName,top3NewWeapons[a]);
		}
		PlayerPrefs.SetInt("cntBuy" + GameVars.instance.saveFileName, cntBuy);
		PlayerPrefs.SetInt("lastBuy" + GameVars.instance.saveFileName, lastBuy);
	}

	public void checkIf3TimesNaLumitawAngLastBuy(){
		// Once the stop flag is set, this does nothing until a purchase clears it. At a count of 2
		// or more, the flag is saved and set.
		if(nakalitawNaNg3BesesAngLastBuy == 1)return;

		if(ilangBesesLumitawUngLastBuy >= 2){
			PlayerPrefs.SetInt("itigilNaAngLitawPagLastBuy" + GameVars.instance.saveFileName, 1);
			nakalitawNaNg3BesesAngLastBuy = 1;
		}
	}


	public void loadTop3weapons(){
		for(var a = 0; a <= 2; a++){
			top3NewWeapons[a] = PlayerPrefs.GetInt("top3weapons"+a+GameVars.instance.saveFileName);
		}
		cntBuy = PlayerPrefs.GetInt("cntBuy" + GameVars.instance.saveFileName);
		lastBuy = PlayerPrefs.GetInt("lastBuy" + GameVars.instance.saveFileName);

		// Restoring the stop flag keeps checkIf3TimesNaLumitawAngLastBuy idle across sessions once
		// it has fired.
		nakalitawNaNg3BesesAngLastBuy = PlayerPrefs.GetInt("itigilNaAngLitawPagLastBuy" + GameVars.instance.saveFileName);
	}
	
	public void BUY_WEAPON(int index){
		int currentPrice = int.Parse(guns[index].price.text);
		// With too few badges nothing changes; the warning is shown and the in-app screen opens
		// shortly after.
		if(Manager.instance.TATAY_BADGE < currentPrice){
			print("walang pera... " + currentPrice);
			showWarning();
			return;
		}
		Manager.instance.TATAY_BADGE -= currentPrice;
		TATAY_BADGE.text = ""+Manager.instance.TATAY_BADGE;
		GameVars.instance.saved_tatayBadge();
		guns[index].sold.SetActive(true);
		guns[index].isUnlocked = true;
		guns[index].isEnable = true;
		guns[index].unlockedButton.SetActive(false);
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_buyShop,1,false);
		if(guns[index].isRashomon){GameVars.instance.IS_RASHOMON_ON = true;}
		if(guns[index].isAirstrike){GameVars.instance.IS_B2BOMBER_BOUGHT = true;}
		unlockedWeaponsShownOnGame.Add(index);

		GameVars.instance.top3DoneNa = 0;
		// Ring of the last three purchases: with cntBuy 2, buying index 9 stores 9 in slot 2 and
		// cntBuy wraps to 0, so the next buy overwrites slot 0.
		top3NewWeapons[cntBuy] = index; lastBuy = index; lastBuyCnt = 0;
		cntBuy += 1; 

		PlayerPrefs.SetInt("itigilNaAngLitawPagLastBuy" + GameVars.instance.saveFileName, 0);
		nakalitawNaNg3BesesAngLastBuy = 0;
		// The wrap happens before saving, so the saved cntBuy is always 0, 1 or 2.
		if(cntBuy >= 3){cntBuy = 0;}
		saveTop3weapons();





		// Any weapon sold here needs shopSlot assigned, since its name forms the unlock key that
		// Start and showShopScreen read.
		SecurePrefs.SetInt(GameVars.instance.saveFileName + "slot"+guns[index].shopSlot.name,1);
		PlayerPrefs.SetInt(saveFileName + GameVars.instance.saveFileName + "save_isEnable"+index,1);
		if(guns[index].isGunType){
			guns[index].checkBox.gameObject.transform.parent.gameObject.SetActive(true);
			guns[index].checkBox.gameObject.SetActive(true);
		}

		Manager.instance.CHECK_NOTIFICATION_SHOP();

		// The tutorial appears only when this purchase is a gun-type weapon that brings the
		// unlocked gun-type count to exactly seven, for example six owned plus this one.
		var cntGuns = 0;
		for(var t = 0; t <= guns.Length-1; t++){
			if(guns[t].isGunType && guns[t].isUnlocked){
				cntGuns++;
			}
		}
		if(cntGuns == 7 && guns[index].isGunType ){
			showTutorialCheckEnDis();
		}




		checkNotify();
	}
	
	public void showShopScreen(){
		harangFlash.gameObject.SetActive(false);
		
		shopScreen.SetActive(true);
		
		// Each element is placed away from its final spot and then tweened in: the back button to
		// x -424.3, the shop screen to y -163 and the store button to its saved position.
		lorravelTools.setGameObjectX(backButton, -650, false);
		lorravelTools.tweenPosition(backButton, 0.33f, -424.3f, backButton.transform.localPosition.y, 0.45f, "expo", true, true, "none");
				
		lorravelTools.setGameObjectY(shopScreen, -800, true);
		lorravelTools.tweenPosition(shopScreen, 0.33f, shopScreen.transform.localPosition.x,-163f, 0f, "expo", true, true, "none");
		
		lorravelTools.setGameObjectX(buttonInApp, 740, true);
		lorravelTools.tweenPosition(buttonInApp, 0.33f, origPosStoreButton.x, origPosStoreButton.y, 0.85f, "expo", true, true, "none");
		
		TATAY_BADGE.text = ""+Manager.instance.TATAY_BADGE;	
		
		GameVars.instance.stopGroundSpeed = true;
		
		// Refreshes from saved state on every opening, so unlocks and enable flags changed
		// elsewhere appear here.
		for(var a = 1; a <= guns.Length-1; a++){
			if(guns[a].shopSlot){
				if(SecurePrefs.GetInt(GameVars.instance.saveFileName + "slot"+guns[a].shopSlot.name) == 1){
					guns[a].sold.SetActive(true);
					guns[a].unlockedButton.SetActive(false);
				}
			}
			if(guns[a].isGunType){
				if(!guns[a].isUnlocked){
					guns[a].checkBox.gameObject.transform.parent.gameObject.SetActive(false);
				} else {
					guns[a].checkBox.gameObject.transform.parent.gameObject.SetActive(true);
				}
				
				if(guns[a].isUnlocked){

					if(PlayerPrefs.GetInt(saveFileName + GameVars.instance.saveFileName + "save_isEnable"+a) == 1){
						guns[a].isEnable = true;
					} else {
						guns[a].isEnable = false;
					}
					if(guns[a].isEnable){
						guns[a].checkBox.SetActive(true);
					} else {
						guns[a].checkBox.SetActive(false);
					}
				}
			}
		}
		
		// The extra-badge button needs a ready ad. It is also hidden when the game has no ads and
		// the player already holds 20 or more badges.
		if(!UnityAds.instance.adsIsReady()){
			buttonPlusBadge.SetActive(false);
		}else {
			buttonPlusBadge.SetActive(true);
		}
		if(!Manager.instance.GAME_HAS_ADS && Manager.instance.TATAY_BADGE >= 20){
			buttonPlusBadge.SetActive(false);
		}
		// Only a visible button is placed at x 730 and slid back to its saved position.
		if(buttonPlusBadge.activeSelf){
			lorravelTools.setGameObjectX(buttonPlusBadge, 730, true);
			lorravelTools.tweenPosition(buttonPlusBadge, 0.33f, origPosWatchVidButton.x, origPosWatchVidButton.y, 0.7f, "expo", true, true, "none");
		}
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_uiTab2,2,false);
		checkNotify();
		shopNotify.SetActive(false);shopNotifyGameOver.SetActive(false);
		Manager.instance.CHECK_NOTIFICATION_SHOP();
		GameVars.instance.adMob.hideBannerAds();
		// Both tutorial arrows are shown at 500 badges or more; nothing here hides them.
		if(Manager.instance.TATAY_BADGE >= 500){
			tutorialarrow2Rashomon.SetActive(true);
			tutorialarrowRashomon.SetActive(true);
		}
	}
	private void checkNotify(){
		// Starts at index 3, so entries 0 to 2 never get a marker here. A locked weapon priced 300
		// shows the marker with 350 badges and hides it with 250; an unlocked weapon always hides
		// it.
		for(var a = 3; a <= guns.Length-1;a++){
			var price = int.Parse(guns[a].price.text);
			if(price <= Manager.instance.TATAY_BADGE){
				guns[a].notify.SetActive(true);
			}else {
				guns[a].notify.SetActive(false);
			}
			if(guns[a].isUnlocked){
				guns[a].notify.SetActive(false);
			}
		}
	}
	
	void Update(){
		
	}
	
	public void showNoMoneyFromHelpcall(){
		// The warning hides itself after 1.33 s.
		warningNotEnoughBadge.SetActive(true);
		Invoke("disableNotEnoghBadge",1.33f);
	}
	
	public void showWarning(){
		// Cancels any pending auto-hide so this warning stays visible, then opens the in-app
		// screen after 0.55 s.
		CancelInvoke("disableNotEnoghBadge");
		warningNotEnoughBadge.SetActive(true);
		Invoke("showInapp",0.55f);
	}
	void showInapp(){
		Manager.instance.showInAppScreen();	
	}
	
	
	public void showplusBadge(){
		// Each call restarts the animation from the beginning, hides the badge after 2.552 s and
		// adds 100 badges, saving the new total at once.
		plusBadge.SetActive(true);
		plusBadge.GetComponent<Animator>().Play("plusBadgeAnim",-1,0f);
		Invoke("disableplusBadge",2.552f);
		Manager.instance.TATAY_BADGE += 100;
		GameVars.instance.saved_tatayBadge();
		TATAY_BADGE.text = ""+Manager.instance.TATAY_BADGE;
		// The help call price check is rerun only while that screen is open.
		if(Manager.instance.helpCallScreenGameObj.activeSelf){
			helpCallScreen.instance.checkIfPriceIsRed();
		}
	}
	void disableNotEnoghBadge(){
		warningNotEnoughBadge.SetActive(false);
	}
	void disableplusBadge(){
		plusBadge.SetActive(false);
	}
	
	public void hideAllTabs(){
		GUN_TAB.SetActive(false);
		SPECIAL_TAB.SetActive(false);
		BOMB_TAB.SetActive(false);
		// Every tab switch goes through here, so each one triggers the flash.
		flashNow();
	}
	public void showGunTab(){
		hideAllTabs();
		GUN_TAB.SetActive(true);
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_uiTab,1,false);
	}
	public void showSpecialTab(){
		hideAllTabs();
		SPECIAL_TAB.SetActive(true);
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_uiTab,1,false);
	}
	public void showBombsTab(){
		hideAllTabs();
		
		BOMB_TAB.SetActive(true);
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_uiTab,1,false);
	}
	
	

	public void ENABLE_DISABLE_CHECK_BUTTON(int slotNumber){
		// Enabling is always allowed. Disabling counts enabled, unlocked gun-type weapons and is
		// refused when that count is 4 or less: with five enabled, one can be switched off to
		// leave four; with four, the warning shows and nothing changes.
		if(!guns[slotNumber].isEnable){
			
			guns[slotNumber].isEnable = true;
			print("PAKBETgg:" + slotNumber);
			updateCheckedGuns();
			SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_enableDisableWeaponClick,1,false);
		} else {
			SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_enableDisableWeaponClick,1,false);
			var activeCntGuns = 0;
			for(var a = 0; a <= guns.Length-1;a++){
				if(guns[a].isEnable && guns[a].isUnlocked && guns[a].isGunType){
					activeCntGuns++;
				}
			}
			
			if(activeCntGuns <= 4){
				warningLessThan3Weps();
			} else {	
				guns[slotNumber].isEnable = false;	
				updateCheckedGuns();
			}
		}
	}
	
	public void warningLessThan3Weps(){
		print("CRUSH KO SI MARISOL");
		warningLessThanGuns.SetActive(true);
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_lock,1,false);
	}
	
	private void updateCheckedGuns(){
		// Writes the enable flag for every index from 1, not only the one changed, and syncs each
		// assigned check box.
		for(var a = 1; a <= guns.Length-1; a++){
			if(guns[a].isEnable){
				PlayerPrefs.SetInt(saveFileName + GameVars.instance.saveFileName + "save_isEnable"+a,1);
			} else {
				PlayerPrefs.SetInt(saveFileName + GameVars.instance.saveFileName + "save_isEnable"+a,0);
			}
			
			if(guns[a].checkBox){
				if(guns[a].isEnable){
					guns[a].checkBox.SetActive(true);
				} else {
					guns[a].checkBox.SetActive(false);
				}
			}
		}
	}
	public void updateTatayBadgeTextOnShop(){
		// Skips the label while the shop is hidden; showShopScreen sets it again on opening.
		if(!shopScreen.activeSelf)return;
		TATAY_BADGE.text = ""+Manager.instance.TATAY_BADGE;
	}
}
