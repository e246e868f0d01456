/*
 * Picks which weapon a pooled bonus pickup shows and hands that weapon to the player when
 * collected. OnEnable starts from the unlocked-list entry at ShopManager's bonusWeaponCounter.
 * Random rolls and flags in GameVars and ShopManager can then override it, and it rerolls until
 * the pick passes the exclusion rules before showing the matching child in weapons. equipWeapon
 * applies chosenWeapon, pools the object and advances the shared counter. FixedUpdate scrolls the
 * item left and removes it off-screen.
 */
using UnityEngine;

public class BonusItem : MonoBehaviour {

	private Transform myTransform;
	public float mainSpeed;
	public GameObject[] weapons;
	/// <summary>
	/// Weapon id; it indexes ShopManager.guns directly but weapons with a -1 offset, so id 1 shows
	/// weapons[0].
	/// </summary>
	public int chosenWeapon;

	private bool isDone;
	private int testInt = 1;
	// Use this for initialization
	void Start () {
		myTransform   = transform;
	}
	public void OnEnable(){
		lorravelTools.setGameObjectXY(gameObject,12,-1.5f,false);
		// Counted before any override; the last-buy and bomb branches need at least 4 unlocked,
		// the early close-combat branch 3 or fewer.
		int howManyWeaponsAreUnlocked = ShopManager.instance.unlockedWeaponsShownOnGame.Count;
		chosenWeapon = ShopManager.instance.unlockedWeaponsShownOnGame[ShopManager.instance.bonusWeaponCounter];
	    print("bonusWeaponCounter"+ShopManager.instance.bonusWeaponCounter);
		// Hides every child so a reused pooled item shows only the final pick.
		for (int i = 0; i <= weapons.Length-1; i++){
			weapons[i].SetActive(false);
		}
		//++++++++++++++++++++++++++++ last buy ups
		if(ShopManager.instance.isDoneLastBuy == false && ShopManager.instance.nakalitawNaNg3BesesAngLastBuy == 0 && howManyWeaponsAreUnlocked >= 4){ //last buy na wala pa sa top3
			if (ShopManager.instance.lastBuyCnt == 2 && lorravelTools.randomInt(0,100) > 50){
				chosenWeapon = ShopManager.instance.lastBuy;
				ShopManager.instance.isDoneLastBuy = true;
				ShopManager.instance.ilangBesesLumitawUngLastBuy++;
				print("nasunod ang 1st buy sa 2nd try..");
			}
			if (ShopManager.instance.lastBuyCnt == 1){
				chosenWeapon = ShopManager.instance.lastBuy;
				ShopManager.instance.isDoneLastBuy = true;
				ShopManager.instance.ilangBesesLumitawUngLastBuy++;
			}
		}else{

			// The empty branch keeps the default pick; any failed condition moves on to the bomb
			// substitution.
			if (lorravelTools.randomInt(1,100) > 25 && GameVars.instance.top3DoneNa < 3 && howManyWeaponsAreUnlocked >= 4){
			}else{
				int[] bombs; //bomb weapons id
				bool hasBombUnlocked = false;
				// A locked bomb slot falls back to 12, so the shuffled array always holds three
				// ids.
				int bomb1 = 12;
				int bomb2 = 12;
				int bomb3 = 12;
				
				if (ShopManager.instance.guns[12].isUnlocked){
					bomb1 = 12;
					hasBombUnlocked = true;
				}
				if (ShopManager.instance.guns[13].isUnlocked){
					bomb2 = 13;
					hasBombUnlocked = true;
				}
				if (ShopManager.instance.guns[21].isUnlocked){
					bomb3 = 21;
					hasBombUnlocked = true;
				}
				
				bombs = new[]{bomb1,bomb2,bomb3};
				lorravelTools.RandomizeIntArray(bombs);
				
				// Only a gun-type pick can be swapped, and only on a roll of 1; a second roll can
				// give id 2 instead, outside boss fights and once overAllBigBossBest is at least
				// 3.
				if(lorravelTools.randomInt(1,4) == 1  &&hasBombUnlocked == true  && ShopManager.instance.guns[chosenWeapon].isGunType){
						if (lorravelTools.randomInt(1,5) == 1 && !GameVars.instance.BIG_BOSS_IS_ON && GameVars.instance.overAllBigBossBest >= 3){
								chosenWeapon = 2; //close combat lagi
						}else{
								chosenWeapon = bombs[lorravelTools.randomInt(0,bombs.Length-1)];
							print("bomb selected on bonus...");
						}
					
				}
			}
		}
		//------------------------------ last buy ups

		if (lorravelTools.randomInt(1,15) == 1 && !GameVars.instance.BIG_BOSS_IS_ON && ShopManager.instance.guns[chosenWeapon].isGunType){
			chosenWeapon = 2;// 1 chance lang na magkakaroon randomly ng chainsaw
		}

		// Resetting top3DoneNa to 0 reopens the keep-default branch for later bonuses.
		if (lorravelTools.randomInt(1,7) == 1){
			GameVars.instance.top3DoneNa = 0;
		}
		if(howManyWeaponsAreUnlocked <= 3 && GameVars.instance.BIG_BOSS_IS_ON){ //kapag umpisa lang kung ganun
			int[] closeCombatWeapons = {1,5}; //close combat lagi yan
			chosenWeapon = closeCombatWeapons[lorravelTools.randomInt(0,1)];
		}
				bool gumamit = GameVars.instance.BIG_BOSS_ON_FIRE;
		// Rerolls uniformly from the unlocked list while the pick is excluded by BIG_BOSS_ON_FIRE,
		// the boss or Rashomon flags, a disabled gun, or ids 22 and 15 outright; the loop ends
		// only if the list holds an allowed id.
		while(chosenWeapon == 26 && gumamit == true || chosenWeapon == 13 && gumamit == true || chosenWeapon == 21 && gumamit == true || chosenWeapon == 22 || chosenWeapon == 15 || chosenWeapon == 2 && GameVars.instance.BIG_BOSS_IS_ON || chosenWeapon == 27 && GameVars.instance.BIG_BOSS_IS_ON || ShopManager.instance.guns[chosenWeapon].isEnable == false || chosenWeapon == 2 && GameVars.instance.kakagamitLngNgChainsaw || chosenWeapon == 2 && GameVars.instance.currentlyOnRashomon){
			//pag bigboss on at chainsaw, rifle reload,ka-on fire na bacbacpow power up
			chosenWeapon  = ShopManager.instance.unlockedWeaponsShownOnGame[lorravelTools.randomInt(0,ShopManager.instance.unlockedWeaponsShownOnGame.Count-1)]; //reroll a new one
		}
		print("chosenWeapon"+chosenWeapon);
		//para sa atomic bomb
		if (GameVars.instance.kakalitawLngNgAtomicBomb && chosenWeapon == 28){
			if (lorravelTools.randomInt(1,4) == 1 && !GameVars.instance.BIG_BOSS_IS_ON && !GameVars.instance.currentlyOnRashomon){
				chosenWeapon = 2;
			}else{
				showDifferentBombKinds();
				
			}
		}
		// The first id 28 sets kakalitawLngNgAtomicBomb, so later ones take the branch above.
		if (chosenWeapon == 28 && !GameVars.instance.kakalitawLngNgAtomicBomb){
			GameVars.instance.CooldownAtomicBombOver();
			GameVars.instance.kakalitawLngNgAtomicBomb = true;
		}
		// Id 0 has no child at weapons[-1]; a first try with no game over and no boss gets id 2.
		if (chosenWeapon == 0){
			if(Manager.instance.isFirstTry == "yes" && GameVars.gameOverCount == 0 && GameVars.instance.BIG_BOSS_IS_ON == false){
				chosenWeapon = 2;
			}else{
				chosenWeapon = ShopManager.instance.unlockedWeaponsShownOnGame[ShopManager.instance.bonusWeaponCounter];
			}
		}
		
		print("bonusWeaponCounter"+ShopManager.instance.bonusWeaponCounter);
		// Overrides every earlier choice once, then clears itself.
		if (GameVars.instance.firstShowChainsawWeapon){
			chosenWeapon = 2;
			GameVars.instance.firstShowChainsawWeapon = false;
		}
		weapons[chosenWeapon-1].SetActive(true);
		print("isGunType:"+ShopManager.instance.guns[chosenWeapon].isGunType);
	}
	/// <summary>
	/// Same bomb pick as in OnEnable but with no roll or gun-type check; if none of 12, 13 or 21 is
	/// unlocked, chosenWeapon stays unchanged.
	/// </summary>
	public void showDifferentBombKinds(){
		int[] bombs; //bomb weapons id
		bool hasBombUnlocked = false;
		int bomb1 = 12;
		int bomb2 = 12;
		int bomb3 = 12;
		
		if (ShopManager.instance.guns[12].isUnlocked){
			bomb1 = 12;
			hasBombUnlocked = true;
		}
		if (ShopManager.instance.guns[13].isUnlocked){
			bomb2 = 13;
			hasBombUnlocked = true;
		}
		if (ShopManager.instance.guns[21].isUnlocked){
			bomb3 = 21;
			hasBombUnlocked = true;
		}
		
		bombs = new[]{bomb1,bomb2,bomb3};
		lorravelTools.RandomizeIntArray(bombs);
		
		if(hasBombUnlocked == true){
					chosenWeapon = bombs[lorravelTools.randomInt(0,bombs.Length-1)];
				print("bomb selected on bonus...");
			
		}
	}
	/// <summary>
	/// Wrapping the counter to 0 once it reaches the list count keeps the index used in OnEnable in
	/// range; an id 2 taken during the boss asks Manager for another bonus.
	/// </summary>
	public void equipWeapon(){
		GameVars.instance.duterte.setWeaponPropertiesAndEquipWpn(chosenWeapon);
		GameVars.instance.duterte.playWalkAnimation();
		SoundSystem.instance.playAudioClip(SoundSystem.instance.getWeapon,1f,false);
		balikSaPool();
		ShopManager.instance.bonusWeaponCounter++;
		if (chosenWeapon == 2 && GameVars.instance.BIG_BOSS_IS_ON){
			Manager.instance.genAnotherBonusWeapon();
		}
		if (ShopManager.instance.bonusWeaponCounter >= ShopManager.instance.unlockedWeaponsShownOnGame.Count){
			ShopManager.instance.bonusWeaponCounter = 0;
		}
	}
	void FixedUpdate(){
		if (GameVars.instance.BIG_BOSS_IS_ON == true || GameVars.instance.currentlyOnRashomon){
			lorravelTools.moveGameObjectX(gameObject,-0.33f);
		}
		if (myTransform.position.x <= -10){
			balikSaPool();
		}
		// The off-screen check runs before this return, so the item is still pooled while the
		// ground is stopped.
		if (GameVars.instance.stopGroundSpeed){return;}
		GameVars.instance.globalMoveX(myTransform,mainSpeed*1.55f,false);
	}
	
	public void balikSaPool(){
		gameObject.SetActive(false);
	}
}
