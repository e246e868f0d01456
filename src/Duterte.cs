/*
 * Drives the player character: input calls move, stop and fire it, choose its body animation and
 * show or hide weapon sprites, and FixedUpdate moves it along x within bounds. The current
 * weapon's settings live in GameVars.instance, which setWeaponPropertiesAndEquipWpn copies from
 * ShopManager.instance.guns[index]. The shooting and animation methods read those flags
 * (isHandgun, IS_CHAIN_SAW, IS_GHOST and others) to pick clips and effects. isMouseDown is set by
 * fireGunDown and cleared by fireGunUp. While it is set, movement is frozen, and moving or
 * stopping is refused during a boss or help-call attack. Bonus weapons are scheduled through
 * Invoke and CancelInvoke on genAnotherBonusWeapon, and a wave attack drains the magazine until
 * the meter empties and the handgun is re-equipped.
 */
using UnityEngine;
using UnityEngine.UI;

public class Duterte : MonoBehaviour {
	public Animator mySpriteAnimation;
	public float moveSpeed;
	public GameObject chainsawSpark;
	/// <summary>
	/// Set by moveForward and moveBackward, cleared by gotoStop and reset; FixedUpdate moves the
	/// object only while one is true and isMouseDown is false.
	/// </summary>
	public bool movingForward;
	public bool movingBackward;
	
	public bool isGrenade;
	public bool isDead;
	public bool isWalking;
	public GameObject hitTestChainsaw;

	//--------------------------------------- animators
	public Animator handgunAnimator;
	public Animator rifleLowAnimator;
	public Animator rifleHighAnimator;
	public Animator bombAnimator;
	public Animator oneShootAnimator;
	public Animator chainsawAnimator;
	public Animator jutsuAnimator;
	public Animator airstrikeAnimator;
	public Animator emptyAnimator;
	//---------------------------------------

	public GameObject lightningEffect;
	public Image sayanMeter;

	public AudioClip kamehameWaveSound;
	public int startingWpnIndex = 0;
	public GameObject chainsawBloodPnt;
	/// <summary>
	/// Left x bound that FixedUpdate clamps to; reset picks it per device, -0.15 when IS_IPAD and
	/// -1.577 otherwise.
	/// </summary>
	public float MAX_LESSTHAN_X;
	public bool canShootHandgun = false;




	public GameObject waveCirc;
	public GameObject waveLong;
	public GameObject waveHead;
	public GameObject waveContainer;

	public GameObject ghostGenPnt; //************************* ghostGenPnt
	/// <summary>
	/// True between fireGunDown and fireGunUp; also forced true by useChainSaw(true) and cleared by
	/// stopUsingChainsaw(false).
	/// </summary>
	private bool isMouseDown = false;

	/// <summary>
	/// Set by OnTriggerStay2D from the tag of the collider that was reported last.
	/// </summary>
	public bool mayEnemyNakadikit = false;
	/// <summary>
	/// Index into ShopManager.instance.guns of the equipped weapon, kept equal to
	/// GameVars.instance.weaponKind by setWeaponPropertiesAndEquipWpn.
	/// </summary>
	int kindIndex = 0;
	/// <summary>
	/// Gates whether playShootAnimation hides the walk sprite when the main handgun fires.
	/// </summary>
	public bool shootingHandgunOrigIsOnTheFirstFrame = true;
	/// <summary>
	/// Set for the length of a wave attack; it blocks a second wave and blocks moveForward and
	/// moveBackward until deactiavateWave clears it.
	/// </summary>
	public bool isHavingKameHameWave = false;

	void Start() {
		mySpriteAnimation.Play("shootHandgun");
	}

	/// <summary>
	/// Spawns between 7 and 12 pooled blood objects, each offset up to ±0.2 in x and ±0.4 in y from
	/// chainsawBloodPnt. It then shows the spark, which Update hides once isUsingChainsaw is false.
	/// </summary>
	public void genBloodFromChainsaw() {
		int random_number = lorravelTools.randomInt (7, 12);
		for (int i = 1; i <= random_number; i++) {
			float bloodXPos = chainsawBloodPnt.transform.position.x + lorravelTools.randomDecimal(-0.2f, 0.2f);
			float bloodYPos = chainsawBloodPnt.transform.position.y + lorravelTools.randomDecimal(-0.4f, 0.4f);

			ObjectPool.instance.GetObjectForType("bloodChainsaw", true, new Vector2(bloodXPos, bloodYPos), 1,false,false);
		}
		chainsawSpark.SetActive(true);
	}
	public void duterteVoice() {

		// No voice line while the game is paused.
		if(Manager.instance.gameIsPaused) {
			return;
		}
		SoundSystem.instance.playRandomDuterteSound(false);

	}
	/// <summary>
	/// Returns the character to a fresh-round state: not moving, not firing, on the ground line at
	/// y -1.82, with weapon index 0.
	/// </summary>
	public void reset() {
		movingForward = false;
		movingBackward = false;
		
		GameVars.instance.isUsingMainHandgun = true;
		GameVars.instance.isWeaponBomb = false; //**********************
		isDead = false;
		isWalking = true;
		isMouseDown = false;

		lorravelTools.setGameObjectY (gameObject, -1.82f);
		mayEnemyNakadikit = false;
		// The start x and left bound differ by device, so the character starts inside its clamp
		// range.
		if(Manager.instance.IS_IPAD) {
			MAX_LESSTHAN_X = -0.15f;
			lorravelTools.setGameObjectX(gameObject,0.25f);
		}else{
			MAX_LESSTHAN_X = -1.577f;
			lorravelTools.setGameObjectX(gameObject,-1f);
		}
		
		lightningEffect.SetActive(false);

		// Must come before playWalkDefaultAnim, which reads duterteWalkAnimationName and
		// wpnWalkSprite that this call sets.
		setWeaponPropertiesAndEquipWpn (0);
		
		// Cancelling first keeps repeated resets from stacking timers. After at least one game
		// over the first bonus weapon comes after a random 1 to 12 s; otherwise it comes after a
		// fixed 2 s.
		CancelInvoke ("genAnotherBonusWeapon");
		if (GameVars.gameOverCount >= 1) {
			Invoke ("genAnotherBonusWeapon", lorravelTools.randomDecimal (1f, 12f));
		}else {
			Invoke ("genAnotherBonusWeapon", 2f);
		}

		playWalkDefaultAnim ();


		// Drops any pending wave cleanup; the flag is cleared directly below instead.
		CancelInvoke("resetDpaTapsWave");
		

		isHavingKameHameWave = false;
	}
	
	public void cancelGenBonusWeapon() {
		CancelInvoke ("genAnotherBonusWeapon");
	}
	public void genAnotherBonusWeapon() {
		GameVars.instance.genAnotherBonusWeapon();
		print ("genAnotherBonusWeapon: from Duterte");
	}

	public void OnEnable () {
	}
	public void resetWalkAnimationForWeapon() {
		GameVars.instance.weaponAnimator.gameObject.SetActive(false);
	}
	/// <summary>
	/// Returns the body to its movement pose after firing. During a boss fight or help-call attack,
	/// standing still shows the idle pose instead of walking.
	/// </summary>
	public void playWalkAnimation() {
		if(isDead) {
			return;
		}
		resetWalkAnimationForWeapon();
		
		if(GameVars.instance.BIG_BOSS_IS_ON || GameVars.instance.HELP_CALL_IS_ATTACKING) {
			if(!movingForward && !movingBackward) {
				
				playStandingIdleAnim();
				
				canShootHandgun = true;
								
			}else {
				playWalkDefaultAnim();
			}
			
		}else{
			playWalkDefaultAnim();
		}

		if(!GameVars.instance.BIG_BOSS_IS_ON  || !GameVars.instance.HELP_CALL_IS_ATTACKING) {
			GameVars.instance.stopGroundSpeed = false;
			
		}
		isWalking = true;
	}

	/// <summary>
	/// Meter fill is the current magazine over the equipped gun's full magazine; for example 30 of
	/// 120 gives 0.25.
	/// </summary>
	public void updateSayanMeter() {
		float value;

		float magazine = GameVars.instance.magazine;
		float maxMagazine = ShopManager.instance.guns[kindIndex].magazine;


		value = magazine/maxMagazine;

		sayanMeter.fillAmount = value;

		// An empty meter ends the super mode.
		if(value <= 0) {
			SUPER_SAYAN_END();
		}
	}

	/// <summary>
	/// Hides the meter UI, calls generate3DragonBall(true) and clears IS_SUPER_SAYAN. It schedules
	/// the next bonus weapon 1 s later in a boss fight, or after a random 15 to 33 s otherwise.
	/// </summary>
	public void SUPER_SAYAN_END() {
		Manager.instance.dragonBallStats.uiMeter.SetActive(false);
		
		
		GameVars.instance.generate3DragonBall(true);

		if(GameVars.instance.BIG_BOSS_IS_ON) {
			Invoke ("genAnotherBonusWeapon", 1f);
		}else{
			Invoke ("genAnotherBonusWeapon", lorravelTools.randomDecimal (15f, 33f));
		}
		
		GameVars.instance.IS_SUPER_SAYAN = false;
	}
	public void playStandingIdleAnim() {

		if(isDead) {
			return;
		}
		// Holding fire with an automatic rifle shows only the plain idle clip and leaves the
		// weapon sprites as they are.
		if(isMouseDown && GameVars.instance.isAutomaticRifle) {
			mySpriteAnimation.Play("standingIdle");
			return;
		}
		if(GameVars.instance.IS_SUPER_SAYAN) {
			mySpriteAnimation.Play("idleGoku");
			lightningEffect.SetActive(true);
		}else{
			mySpriteAnimation.Play("standingIdle");
		}
		// While fire is held the gun's use sprite is shown; otherwise the walk sprite is shown, if
		// one is set.
		if(isMouseDown) {
			ShopManager.instance.guns[kindIndex].weaponUseSprite.SetActive(true);
		}else{
			if(GameVars.instance.wpnWalkSprite) {
				GameVars.instance.wpnWalkSprite.gameObject.SetActive(true);
			}

		}
	}
	/// <summary>
	/// Uses the walk clip name chosen at equip time. Unlike playStandingIdleAnim it does not
	/// null-check wpnWalkSprite, so a weapon must already be equipped.
	/// </summary>
	public void playWalkDefaultAnim() {
		mySpriteAnimation.Play(GameVars.instance.duterteWalkAnimationName);
		lightningEffect.SetActive(false);
		GameVars.instance.wpnWalkSprite.gameObject.SetActive(true);
	}
	/// <summary>
	/// Picks the fire clip by weapon type. The main handgun plays a fixed clip; other handguns
	/// restart both the body and weapon animators from normalized time 0, so rapid taps replay the
	/// shot from its start.
	/// </summary>
	public void playShootAnimation() {
		if(GameVars.instance.isHandgun) {
			if(GameVars.instance.isUsingMainHandgun) {
				mySpriteAnimation.Play("shootHandgunOrig");
				if(shootingHandgunOrigIsOnTheFirstFrame) {
					GameVars.instance.wpnWalkSprite.gameObject.SetActive(false);
				}
				
			}else{
				GameVars.instance.weaponAnimator.gameObject.SetActive(true);
				GameVars.instance.wpnWalkSprite.gameObject.SetActive(false);
				mySpriteAnimation.Play(GameVars.instance.duterteFireAnimationName,-1,0f);
				GameVars.instance.weaponAnimator.Play("handgunAnimation",-1,0f);
			}
			// setWeaponPropertiesAndEquipWpn skips damage for the main handgun, so the damage is
			// taken from the gun data here on each shot.
			if(GameVars.instance.isUsingMainHandgun) {
				GameVars.instance.weaponDamage = ShopManager.instance.guns[kindIndex].damage;
			}
			
		}else{
			mySpriteAnimation.Play(GameVars.instance.duterteFireAnimationName);
			GameVars.instance.wpnWalkSprite.gameObject.SetActive(false);
			// Each flag is checked on its own, so a gun with several special flags would trigger
			// each matching effect in the same shot.
			if(GameVars.instance.IS_CHAIN_SAW) {
				useChainSaw(false);
			}

			if(GameVars.instance.IS_GHOST) {
				useGhost();
			}

			if(GameVars.instance.IS_AIRSTRIKE) {
				useAirStrike();
			}
			if(GameVars.instance.IS_ATOMIC_BOMB) {
				useAtomicBomb();
			}
			
			GameVars.instance.weaponAnimator.gameObject.SetActive(true);
		}
		// Firing halts ground scrolling; in a boss fight it also cancels any held movement, so the
		// character stays put when fire is released.
		GameVars.instance.stopGroundSpeed = true;
		
		if(movingBackward && GameVars.instance.BIG_BOSS_IS_ON) {
			movingBackward = false;
		}
		if(movingForward && GameVars.instance.BIG_BOSS_IS_ON) {
			movingForward = false;
		}
		
	}

	public void useAtomicBomb() {
		GameVars.instance.atomicBomb.SetActive(true);
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_atomicDrop);
		

		// Ammo is taken 0.2 s after the drop through minusMagazine.
		Invoke("minusMagazine",0.2f);

	}

	public void useAirStrike() {
		GameVars.instance.jet.SetActive(true);
	}
	/// <summary>
	/// With isFromEnemy true and a chainsaw equipped, this repeats what fireGunDown and
	/// playShootAnimation would do, putting the character into its attack pose without input.
	/// </summary>
	public void useChainSaw(bool isFromEnemy = false) {

		if(isFromEnemy && GameVars.instance.IS_CHAIN_SAW) {

			mySpriteAnimation.Play(GameVars.instance.duterteFireAnimationName);
			GameVars.instance.wpnWalkSprite.gameObject.SetActive(false);
			GameVars.instance.weaponAnimator.gameObject.SetActive(true);
			
			GameVars.instance.stopGroundSpeed = true;
		
			//--------------------------------- part of calling fire gunDown
			isMouseDown = true;	
			isWalking = false;
		}

		
		GameVars.instance.isUsingChainsaw = true;
		
		SoundSystem.instance.chainsawGmObj.SetActive(true);
		GameObject[] gameObjs;
		// Each object tagged enemy is expected to carry an Enemy component. Outside boss fights,
		// every one of them is sent activateAlertBato.
		gameObjs = GameObject.FindGameObjectsWithTag("enemy");  
		
		for(int i=0; i <= gameObjs.Length-1; i++) {
			
			Enemy enemyScript =  gameObjs[i].GetComponent<Enemy>();    
			
			if(!GameVars.instance.BIG_BOSS_IS_ON) {
				enemyScript.activateAlertBato();
			}
			
		}
		
	}
	/// <summary>
	/// Once no enemies remain, the chainsaw is put away through the walk-reset path, a new bonus
	/// weapon is requested, and the chainsaw flag is cleared.
	/// </summary>
	public void removeChainsawIfNoEnemy() {
		if(GameVars.instance.IS_CHAIN_SAW && GameVars.instance.enemyCount <= 0) {
			stopUsingChainsaw(false);
			Manager.instance.genAnotherBonusWeapon();
			
			GameVars.instance.IS_CHAIN_SAW = false;
		}
	}

	/// <summary>
	/// Only one ghost at a time: if any object tagged ghost exists, nothing is spawned and no ammo
	/// is spent.
	/// </summary>
	public void useGhost() {
		GameObject ghost = GameObject.FindGameObjectWithTag("ghost");
		
		if(ghost) {
			return;
		}else{
			ObjectPool.instance.GetObjectForType("GhostJutsu", true,new Vector2(ghostGenPnt.transform.position.x, ghostGenPnt.transform.position.y), 1,false,false);
			SoundSystem.instance.playAudioClip(SoundSystem.instance.soundSummonGhost);

			Invoke("minusMagazine",0.2f);
		}
	}
	
	public void playShootFrame1Animation() {
		GameVars.instance.wpnWalkSprite.gameObject.SetActive(false);
		GameVars.instance.weaponAnimator.gameObject.SetActive(true);
		mySpriteAnimation.Play(GameVars.instance.duterteFireAnimationName,-1,0f);
		GameVars.instance.stopGroundSpeed = true;
	}
	
	/// <summary>
	/// stopUsingChainsaw with its default false clears isMouseDown when a chainsaw is equipped, so
	/// chainsaw users are never blocked by the checks below. During a boss or help-call attack,
	/// movement is refused while fire is held.
	/// </summary>
	public void moveForward() {
		if(isDead || isHavingKameHameWave) {
			return;
		}
		stopUsingChainsaw();
		if(GameVars.instance.BIG_BOSS_IS_ON && (isMouseDown)) {
			return;
		}
		if(GameVars.instance.HELP_CALL_IS_ATTACKING && (isMouseDown)) {
			return;
		}
		
		if((GameVars.instance.BIG_BOSS_IS_ON) || GameVars.instance.HELP_CALL_IS_ATTACKING) {
			
			playWalkDefaultAnim();
		}
		movingForward = true;
	}
	
	public void moveBackward() {
		
		if(isDead || isHavingKameHameWave) {
			return;
		}
		
		stopUsingChainsaw();
		//-----------------if bigboss is on attack mode/attack stance then don't move
		if(GameVars.instance.BIG_BOSS_IS_ON && isMouseDown) {
			return;
		}
		//helpcalls
		if(GameVars.instance.HELP_CALL_IS_ATTACKING && isMouseDown) {
			return;
		}
		
		if((GameVars.instance.BIG_BOSS_IS_ON && !isMouseDown) 
		   || (GameVars.instance.HELP_CALL_IS_ATTACKING && !isMouseDown)) {
			playWalkDefaultAnim();
		}
		
		movingBackward = true;
	}
	
	/// <summary>
	/// While fire is held during a boss or help-call attack, stopping is ignored so the attack
	/// stance holds.
	/// </summary>
	public void gotoStop() {
		if(GameVars.instance.BIG_BOSS_IS_ON && isMouseDown) {
			return;
		}
		//helpcalls
		if(GameVars.instance.HELP_CALL_IS_ATTACKING &&  isMouseDown) {
			return;
		}
		
		movingForward = false;
		movingBackward = false;
		
		if((GameVars.instance.BIG_BOSS_IS_ON) || GameVars.instance.HELP_CALL_IS_ATTACKING ) {	
			playStandingIdleAnim();
			
		}
		
	}
	/// <summary>
	/// Unlike gotoStop this ignores isMouseDown and only acts if the character was moving.
	/// </summary>
	public void gotoStopFromBigBossApearance() {
		
		if((movingBackward || movingForward )  ) {
			movingForward = false;
			movingBackward = false;
			
			if((GameVars.instance.BIG_BOSS_IS_ON) || GameVars.instance.HELP_CALL_IS_ATTACKING ) {	
				playStandingIdleAnim();
				
			}
		}
		
		
		
	}
	
	
	
	/// <summary>
	/// Does nothing if the main handgun is already equipped; otherwise it re-equips index 0 and
	/// plays the pickup sound.
	/// </summary>
	public void equipedHandGun() {
		if(GameVars.instance.isUsingMainHandgun) {
			return;
		}
		
		
		setWeaponPropertiesAndEquipWpn(0);
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.getWeapon);
		playWalkAnimation();
		
	}
	
	public void fireGunUp() {
		// Cleared before the death check so a release is recorded even while dead.
		isMouseDown = false;
		
		if(isDead) {
			return;
		}

		// An automatic one-shoot gun returns to walking 0.18 s later through
		// forAutoShougunButtonUp rather than right away.
		if(GameVars.instance.isAutomaticRifle && GameVars.instance.isOneShoot) {
			forAutoShougunButtonUp();
			return;
		}
		// Handguns, bombs and non-automatic one-shoot guns keep their current pose on release.
		if(GameVars.instance.isHandgun || GameVars.instance.isWeaponBomb || 
		   (GameVars.instance.isOneShoot && !GameVars.instance.isAutomaticRifle) ) {
			return;
		}

		
		
		// Passing true stops the chainsaw without its own walk call, so playWalkAnimation runs
		// only once here.
		stopUsingChainsaw(true);
		playWalkAnimation();

	}


	/// <summary>
	/// Acts only when a chainsaw is equipped. Callers other than a fire release pass false, which
	/// also clears isMouseDown and returns the body to walking.
	/// </summary>
	private void stopUsingChainsaw(bool isNotFromMouseUp = false) {
		if(GameVars.instance.IS_CHAIN_SAW) {
			GameVars.instance.isUsingChainsaw = false;
			SoundSystem.instance.chainsawGmObj.SetActive(false);
			SoundSystem.instance.playAudioClip(SoundSystem.instance.getWeapon);
			
			//kalabaw
			if(GameVars.instance.BIG_BOSS_IS_ON) {
				GameObject bigBossObj = GameObject.Find("BIGBOSS");
				if(Vector2.Distance(new Vector2(gameObject.transform.position.x - 3f, gameObject.transform.position.y), bigBossObj.transform.position) <= 3.3f) {
					print("kalabaw:" + Vector2.Distance(new Vector2(gameObject.transform.position.x - 3f, gameObject.transform.position.y), bigBossObj.transform.position));
					
				}
				
			}
			// if isNotFromMouseUp == false
			if(!isNotFromMouseUp) {
				isMouseDown = false;
				playWalkAnimation ();
			}
			
		}

	}
	/// <summary>
	/// Cancel then Invoke, so repeated releases leave a single pending walk call 0.18 s after the
	/// last one.
	/// </summary>
	public void forAutoShougunButtonUp() {
		CancelInvoke("playWalkAnimation");
		Invoke("playWalkAnimation",0.18f);
	}
	
	public void fireGunDown() {
		isMouseDown = true;
		if(isDead) {
			return;
		}
		isWalking = false;
		
		playShootAnimation();
	}

	/// <summary>
	/// Runs once; game over is called 1.2 s later, after the death clip starts.
	/// </summary>
	public void gotoAnimationDead() {
		if(isDead) {
			return;
		}
		isWalking = false;
		
		mySpriteAnimation.Play("duterteDead");
		GameVars.instance.stopGroundSpeed = true;
		
		isDead = true;
		ShopManager.instance.guns[kindIndex].weaponUseSprite.SetActive(false);
		ShopManager.instance.guns[kindIndex].wpnWalkSprite.SetActive(false);
		
		Invoke ("callGameOver", 1.2f);
		
	}
	
	void callGameOver() {

		GameVars.instance.callGameOver();
	}

	/// <summary>
	/// With several overlapping colliders the flag follows whichever one is reported last.
	/// </summary>
	void OnTriggerStay2D(Collider2D collision) {
		if(isDead) {
			return;
		}
		if (collision.gameObject.tag == "enemy") {
			mayEnemyNakadikit = true;
		}else{
			mayEnemyNakadikit = false;
		}
	}
	void OnTriggerEnter2D(Collider2D collision) {
		
		if(isDead) {
			return;
		}
		// These are separate checks rather than else-if, so one collider can match more than one
		// branch.
		if (collision.gameObject.tag == "bonusWeapon") {

			BonusItem bonusItemScript = (collision.gameObject.GetComponent ("BonusItem")) as BonusItem;
			bonusItemScript.equipWeapon();
	
		}
		
		if (collision.gameObject.tag == "star" || collision.gameObject.name == "BonusChest") {

			collision.gameObject.GetComponent<star>().getIt();
		}

		if (collision.gameObject.name == "dragonbull") {
			
			collision.gameObject.GetComponent<dragonball>().getIt();
			
			Manager.instance.updateDragonBallStat();
			
			// On the seventh ball the weapon at index 27 is equipped and the count returns to 0.
			if(GameVars.instance.dragonballCount == 7) {
				GameVars.instance.duterte.setWeaponPropertiesAndEquipWpn(27);
				GameVars.instance.duterte.playWalkAnimation();
				
				GameVars.instance.dragonballCount = 0;
				SoundSystem.instance.playAudioClip(SoundSystem.instance.soundGokuTransform);
			}
		}
	}

	/// <summary>
	/// Copies every setting of guns[weaponNumKind] into GameVars.instance; the index is not
	/// range-checked.
	/// </summary>
	public void setWeaponPropertiesAndEquipWpn(int weaponNumKind) {
		
		GameVars.instance.weaponKind = weaponNumKind;
		kindIndex = weaponNumKind;
		if(!ShopManager.instance.guns[kindIndex].isMainHandgun) {
			GameVars.instance.weaponDamage = ShopManager.instance.guns[kindIndex].damage;
		}
		

		GameVars.instance.magazine = ShopManager.instance.guns[kindIndex].magazine;
		
		GameVars.instance.blowBackBulletStrength = ShopManager.instance.guns[kindIndex].blowBackBulletStrength;

		GameVars.instance.isWeaponBomb = ShopManager.instance.guns[kindIndex].isBomb;
		
		GameVars.instance.isInfiniteMagazine = ShopManager.instance.guns[kindIndex].isInfinitMagazing;
		
		GameVars.instance.isUsingMainHandgun = ShopManager.instance.guns[kindIndex].isMainHandgun;
		
		GameVars.instance.weaponSounds = ShopManager.instance.guns[kindIndex].weaponSounds;

		GameVars.instance.bombPrefab = ShopManager.instance.guns[kindIndex].bombPrefab;
		
		GameVars.instance.weaponPointCap = ShopManager.instance.guns[kindIndex].wpnPntCap;
		
		GameVars.instance.weaponPointGen =	ShopManager.instance.guns[kindIndex].wpnPntGen;
		
		GameVars.instance.isAutomaticRifle =	ShopManager.instance.guns[kindIndex].isAutomaticRifle;

		GameVars.instance.isHandgun =	ShopManager.instance.guns[kindIndex].isHandgun;

		GameVars.instance.wpnWalkSprite =	ShopManager.instance.guns[kindIndex].wpnWalkSprite;
		
		GameVars.instance.isShotgunShell =	ShopManager.instance.guns[kindIndex].isShotgunShell;

		GameVars.instance.isOneShoot =	ShopManager.instance.guns[kindIndex].isOneShoot;

		GameVars.instance.isBazooka =	ShopManager.instance.guns[kindIndex].isBazooka;

		GameVars.instance.isTripleRPG =	ShopManager.instance.guns[kindIndex].isTripleRPG;
	

		GameVars.instance.isSniper =	ShopManager.instance.guns[kindIndex].isSniper;
		
		GameVars.instance.isIceGun =	ShopManager.instance.guns[kindIndex].isIceGun;
		
		GameVars.instance.needsFewEnemy =	ShopManager.instance.guns[kindIndex].needsFewEnemies;
		
		GameVars.instance.needHugeEnemy =	ShopManager.instance.guns[kindIndex].needsHugeEnemies;
		
		GameVars.instance.IS_SUPER_SAYAN =	ShopManager.instance.guns[kindIndex].IS_SUPER_SAYAN;
		
		GameVars.instance.IS_CHAIN_SAW = ShopManager.instance.guns[kindIndex].isChainsaw;

		GameVars.instance.IS_GHOST = ShopManager.instance.guns[kindIndex].isGhost;

		GameVars.instance.IS_AIRSTRIKE = ShopManager.instance.guns[kindIndex].isAirstrike;

		GameVars.instance.IS_ATOMIC_BOMB = ShopManager.instance.guns[kindIndex].isAtomicBomb;

		
		// A zero value keeps the previous weapon's explosive damage.
		if(ShopManager.instance.guns[kindIndex].explosiveNessDamage != 0) {
			GameVars.instance.explosive_damage = ShopManager.instance.guns[kindIndex].explosiveNessDamage;
		}
		

		GameVars.instance.isUsingChainsaw = false;

		//---------------------- bigBosshit
		if(GameVars.instance.BIG_BOSS_IS_ON) {
			if(GameVars.instance.isWeaponBomb || GameVars.instance.IS_GHOST) {
				GameVars.instance.magazine = 1;
			}
		}


		
		if(GameVars.instance.IS_CHAIN_SAW) {
			GameVars.instance.kakagamitLngNgChainsaw = true;
		}else{
			GameVars.instance.kakagamitLngNgChainsaw = false;
		}

		canShootHandgun = true;

		// Maps the accuracy label to accuracyStrength; an unmatched label keeps the previous
		// value.
		switch(ShopManager.instance.guns[kindIndex].accuracy.ToString()) {
			case "great":
				GameVars.instance.accuracyStrength = 40f;
				break;
			case "good":
				GameVars.instance.accuracyStrength = 185f;
				break;
			case "average":
				GameVars.instance.accuracyStrength = 360f;
				break;
			case "low":
				GameVars.instance.accuracyStrength = 610f;
				break;

		}
		// Hides all eight ammo icons and then shows the one named by the gun; an unmatched name
		// leaves all of them hidden.
		Manager.instance.uiweaponCounter.littleBullet.SetActive(false);
		Manager.instance.uiweaponCounter.rifleBullet.SetActive(false);
		Manager.instance.uiweaponCounter.shotgunBullet.SetActive(false);
		Manager.instance.uiweaponCounter.bazookaRocket.SetActive(false);
		Manager.instance.uiweaponCounter.grenade.SetActive(false);
		Manager.instance.uiweaponCounter.iceBomb.SetActive(false);
		Manager.instance.uiweaponCounter.fireBomb.SetActive(false);
		Manager.instance.uiweaponCounter.ghost.SetActive(false);
		switch(ShopManager.instance.guns[kindIndex].uiWeaponCounter.ToString()) {
			case "littleBullet":
				Manager.instance.uiweaponCounter.littleBullet.SetActive(true);
				break;
			case "rifleBullet":
				Manager.instance.uiweaponCounter.rifleBullet.SetActive(true);
				break;
			case "shotgunBullet":
				Manager.instance.uiweaponCounter.shotgunBullet.SetActive(true);
				break;
			case "bazookaRocket":
				Manager.instance.uiweaponCounter.bazookaRocket.SetActive(true);
				break;
			case "grenade":
				Manager.instance.uiweaponCounter.grenade.SetActive(true);
				break;
			case "iceBomb":
				Manager.instance.uiweaponCounter.iceBomb.SetActive(true);
				break;
			case "fireBomb":
				Manager.instance.uiweaponCounter.fireBomb.SetActive(true);
				break;
			case "ghost":
				Manager.instance.uiweaponCounter.ghost.SetActive(true);
				break;
		}
		
		//-------------------Animators and Animation names when attacking and walking
		handgunAnimator.gameObject.SetActive(false);
		rifleLowAnimator.gameObject.SetActive(false);
		oneShootAnimator.gameObject.SetActive(false);
		switch(ShopManager.instance.guns[kindIndex].kindOfUseWeapon.ToString()) {
			case "handgun":
			
				GameVars.instance.weaponAnimator = handgunAnimator;
				GameVars.instance.weaponAnimatorName = "onshotStyle";
				GameVars.instance.duterteFireAnimationName = "oneShoot";
				GameVars.instance.duterteWalkAnimationName = "walkUzi";
				break;
			case "rifleLow":
				GameVars.instance.weaponAnimator = rifleLowAnimator;
				GameVars.instance.weaponAnimatorName = "rifleBelow";
				GameVars.instance.duterteFireAnimationName = "shootRifle";
				GameVars.instance.duterteWalkAnimationName = "walkUzi";
				break;
			case "rifleHigh":
				GameVars.instance.weaponAnimator = rifleLowAnimator;
				GameVars.instance.weaponAnimatorName = "rifleBelow";
				GameVars.instance.duterteFireAnimationName = "shootRifle";
				GameVars.instance.duterteWalkAnimationName = "walkUzi";
				break;
			case "oneShoot":
				GameVars.instance.weaponAnimator = oneShootAnimator;
				GameVars.instance.weaponAnimatorName = "onshotStyle";
				GameVars.instance.duterteFireAnimationName = "oneShoot";
				GameVars.instance.duterteWalkAnimationName = "walkUzi";
				break;
			case "bomb":
				GameVars.instance.weaponAnimator = bombAnimator;
				GameVars.instance.weaponAnimatorName = "bombGrenadeThrow";
				GameVars.instance.duterteFireAnimationName = "throwGrenade";
				GameVars.instance.duterteWalkAnimationName = "walkUzi";
				break;
			case "chainsaw":
				GameVars.instance.weaponAnimator = chainsawAnimator;
				GameVars.instance.weaponAnimatorName = "chainSaw";
				GameVars.instance.duterteFireAnimationName = "batoIdleChainsaw";
				GameVars.instance.duterteWalkAnimationName = "walkUzi";
				break;
			case "ghost":
				GameVars.instance.weaponAnimator = jutsuAnimator;
				GameVars.instance.weaponAnimatorName = "jutsu";
				GameVars.instance.duterteFireAnimationName = "standAngry";
				GameVars.instance.duterteWalkAnimationName = "walkUzi";
				break;
			case "remote":
				GameVars.instance.weaponAnimator = airstrikeAnimator;
				GameVars.instance.weaponAnimatorName = "airstrikeUse";
				GameVars.instance.duterteFireAnimationName = "standAngry";
				GameVars.instance.duterteWalkAnimationName = "walkUzi";
				break;
		}
		

		//==============================================================Set posiiton and sprite;
		for(int i = 0;i <= ShopManager.instance.guns.Length-1;i++) {
			if(ShopManager.instance.guns[i].weaponUseSprite != null) {
				ShopManager.instance.guns[i].weaponUseSprite.gameObject.SetActive(false);
				ShopManager.instance.guns[i].wpnWalkSprite.SetActive(false);
			}
			
		}
		ShopManager.instance.guns[kindIndex].weaponUseSprite.SetActive(true);
		ShopManager.instance.guns[kindIndex].wpnWalkSprite.SetActive(true);


		
	}
	
	/// <summary>
	/// Runs one wave at a time. With time 0.7, the circle grows from 1.55 to 3.23 over 0.35 s, the
	/// beam stretches over 1.085 s, and the head moves to (22.1, -2.74) over 1.204 s. Cleanup
	/// follows at 1.55 s.
	/// </summary>
	public void KAME_HAME_WAVE() {

		if(isHavingKameHameWave) {
			return;
		}
		SoundSystem.instance.playAudioClip(SoundSystem.instance.gokuAngry);	

		isHavingKameHameWave = true;
		waveContainer.SetActive(true);

		float time = 0.7f;
		lorravelTools.fadeAlpha(waveCirc, 0, 0, 0);
		lorravelTools.setScaleXY(waveCirc, 1.55f, 1.55f);
		lorravelTools.tweenScale(waveCirc, time * 0.5f, 3.23f, 3.23f, 0f, "circ", true, "none");
		lorravelTools.fadeAlpha(waveCirc, time, 1, 0);
		lorravelTools.setScaleXY(waveLong, 0.33f, 1.2f);
		lorravelTools.tweenScale(waveLong, time * 1.55f, 2.63f, 1f,0f,"circ",true,"none");
		
		lorravelTools.setGameObjectX(waveHead, 6, true);
		lorravelTools.tweenPosition(waveHead, time * 1.72f, 22.1f, -2.74f,0f,"expo",true,true,"none");

		lightningEffect.SetActive(true);
		SoundSystem.instance.playAudioClip (kamehameWaveSound);

		Invoke("resetDpaTapsWave",1.55f);

	}

	/// <summary>
	/// Cancelling first leaves no second cleanup pending.
	/// </summary>
	void resetDpaTapsWave() {
		CancelInvoke("resetDpaTapsWave");
		deactiavateWave();

	}

	/// <summary>
	/// If the meter ran out during the wave, the main handgun is re-equipped.
	/// </summary>
	public void deactiavateWave() {
		waveContainer.SetActive(false);
		isHavingKameHameWave = false;

		if(sayanMeter.fillAmount <= 0) {
			GameVars.instance.duterte.equipedHandGun();
		}
	}

	/// <summary>
	/// Walking resumes ground scrolling each frame; the currentlyOnRashomon check runs after it, so
	/// it wins.
	/// </summary>
	void Update() {
		if(isWalking) {
			GameVars.instance.stopGroundSpeed = false;
		}
		if(GameVars.instance.currentlyOnRashomon) {
			GameVars.instance.stopGroundSpeed = true;
		}

		if(!GameVars.instance.isUsingChainsaw && chainsawSpark.activeSelf) {
			chainsawSpark.SetActive(false);
		}
	}

	/// <summary>
	/// Infinite-magazine weapons never lose ammo.
	/// </summary>
	public void minusMagazine() {
		if(!GameVars.instance.isInfiniteMagazine) {
			GameVars.instance.magazine -= 1;
		}
	}
	
	void FixedUpdate() {
		if(isDead) {
			return;
		}
		// Held fire freezes movement while the direction flags stay set, so movement resumes when
		// fire is released.
		if(movingForward && !isMouseDown) {
			lorravelTools.moveGameObjectX(gameObject, moveSpeed);
		}
		if(movingBackward && !isMouseDown) {
			lorravelTools.moveGameObjectX(gameObject, -moveSpeed);
		}
		
		//Boundries
		if(gameObject.transform.position.x >= 4.5f) {
			lorravelTools.setGameObjectX(gameObject, 4.5f);
		}
		if(gameObject.transform.position.x <= MAX_LESSTHAN_X) {

			lorravelTools.setGameObjectX(gameObject, MAX_LESSTHAN_X);
		}
		
		// Ground movement follows movingForward even while firing.
		if(movingForward) {
			GameVars.instance.canMoveGround = true;
		}else{
			GameVars.instance.canMoveGround = false;
		}

		// During a wave the super mode loses one magazine unit per physics step and the meter is
		// refreshed each time.
		if(GameVars.instance.IS_SUPER_SAYAN && isHavingKameHameWave) {
			GameVars.instance.magazine--;
			updateSayanMeter();
		}
	}
}
