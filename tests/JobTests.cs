/*
 * Runs the game headless through the Play helper: each test starts on a fresh or reused save,
 * drives it with text commands such as "tap Object method", "key", "online" and "off", advances
 * game time with Run or Fight, and then checks game state, UI text, saved prefs and printed
 * output. The string Play.Start returns is passed back to Play.Start to begin again on the same
 * saved data, which several tests use to check what survives a restart. Every test ends by
 * asserting that Host.exceptions is still 0.
 */
using System.Linq;
using Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of the game, driven as the example drives it.</summary>
public class JobTests
{
	static string Text(Text text) { return text.text; }

	[Fact]
	public void IntroFadesIntoTheGameSceneAndKeepsItsObject()
	{
		Play.Start();
		Scenes.Start();
		Play.Do("tap tatayIntroInside showItBaby");
		// Two seconds into the intro the game scene has not loaded, so no Manager exists yet; by
		// four seconds it has, the menu shows, the object kept across loads is still there and the
		// intro's object is gone.
		Play.Run(2);
		Assert.Null(GameObject.Find("Manager"));
		Play.Run(2);
		Assert.NotNull(GameObject.Find("Manager"));
		Assert.True(GameObject.Find("mainMenuGameObject").activeSelf);
		Assert.NotNull(GameObject.Find("DontDestroyOnLoadLorravel"));
		Assert.Null(GameObject.Find("tatayIntroInside"));
		Assert.Equal(0, Host.exceptions);
	}

	[Fact]
	public void MainMenuShootsMenuBulletsSetsNotificationsAndShowsTheBanner()
	{
		string save = Play.Start();
		Manager.instance.addBadge(50);
		Missions.instance.missionSet[0].isCompleteMission = true;
		// The flag is written to prefs too, under the save-prefixed key, so a restart on the same
		// save sees mission 0 as complete.
		PlayerPrefs.SetInt(GameVars.instance.saveFileName + "mission_isCompleteMission0", 1);
		Play.Start(save);
		Play.Run(2);
		Assert.NotEmpty(Play.Active("bulletCapMenu"));
		Assert.True(Manager.instance.notificationsAll.notifyMainMenuShop.activeSelf);
		Assert.True(Missions.instance.notificationMainmenu.activeSelf);
		Assert.Contains("ad: banner", Play.Printed);
		Assert.Equal(0, Host.exceptions);
	}

	[Fact]
	public void StartingARunUpdatesTheHudRaisesMetersAndSendsEnemiesAndStars()
	{
		Play.Start();
		// With only 2 badges set before starting, the help-call screen still opens and is then
		// skipped by hand.
		Manager.instance.TATAY_BADGE = 2;
		Play.Do("tap GameVars startNow");
		Assert.True(Manager.instance.helpCallScreenGameObj.activeSelf);
		Play.Do("tap Manager skipHelpCallScreen");
		Assert.False(Manager.instance.helpCallScreenGameObj.activeSelf);
		Play.Fight(8);
		// Eight seconds of fighting are expected to show exactly 8 meters, so the meter advances
		// one per second here.
		Assert.Equal("meters: 8", Text(Manager.instance.meterTxt));
		Assert.Equal("1", Text(Manager.instance.currentInGameLevel));
		Assert.Equal("" + GameVars.instance.kills, Text(Manager.instance.killsCountTxt));
		Assert.NotEqual("", Text(Manager.instance.ammoCountTxt));
		// Counts killed and still-living enemies together, so the check holds whether the shots
		// have cleared them or not.
		Assert.True(GameVars.instance.kills + GameObject.FindGameObjectsWithTag("enemy").Length > 0);
		Assert.NotEmpty(Play.Active("star"));
		Assert.Equal(0, Host.exceptions);
	}

	[Fact]
	public void TheHeroMovesWithinItsBoundsAndTheGroundScrollsForward()
	{
		Play.Start();
		Play.StartRun();
		float start = GameVars.instance.duterte.transform.position.x;
		Play.Do("tap Duterte moveForward");
		Play.Run(0.5f);
		Assert.True(GameVars.instance.duterte.transform.position.x > start);
		Assert.True(GameVars.instance.canMoveGround);
		Play.Run(4);
		// After 4.5 s of moving forward the hero is expected to stop at exactly x 4.5 while
		// canMoveGround stays on.
		Assert.Equal(4.5f, GameVars.instance.duterte.transform.position.x);
		Play.Do("tap Duterte gotoStop");
		Play.Do("tap Duterte moveBackward");
		Play.Run(0.5f);
		// Moving backward turns ground scrolling off.
		Assert.False(GameVars.instance.canMoveGround);
		Assert.True(GameVars.instance.duterte.transform.position.x < 4.5f);
		Play.Run(4);
		// After 4 more seconds backward the hero rests at MAX_LESSTHAN_X, its lowest x, and
		// stopping leaves it there.
		Assert.Equal(GameVars.instance.duterte.MAX_LESSTHAN_X, GameVars.instance.duterte.transform.position.x);
		Play.Do("tap Duterte gotoStop");
		Play.Run(0.5f);
		Assert.Equal(GameVars.instance.duterte.MAX_LESSTHAN_X, GameVars.instance.duterte.transform.position.x);
		Assert.Equal(0, Host.exceptions);
	}

	[Fact]
	public void ShootingKillsEnemiesAndAnEmptyMagazineBringsBackTheHandgun()
	{
		Play.Start();
		Play.StartRun();
		Play.Fight(10);
		Assert.True(GameVars.instance.kills > 0);
		Assert.Equal("" + GameVars.instance.kills, Text(Manager.instance.killsCountTxt));
		// By 10 s a bonus weapon has replaced the starting gun, kind 0.
		Assert.NotEqual(0, GameVars.instance.weaponKind);
		int magazine = GameVars.instance.magazine;
		// A quarter second of fighting is expected to fire exactly one round.
		Play.Fight(0.25f);
		Assert.Equal(magazine - 1, GameVars.instance.magazine);
		// With one round left the next shot empties the magazine, and the hero falls back to
		// weapon kind 0, the main handgun.
		GameVars.instance.magazine = 1;
		Play.Fight(0.25f);
		Assert.Equal(0, GameVars.instance.weaponKind);
		Assert.True(GameVars.instance.isUsingMainHandgun);

		// A gun of 120 rounds or more that runs dry brings the next bonus weapon after 70 s.
		GameVars.instance.REMOVE_INGAME_OBJECTS();
		// Clearing the in-game objects and cancelling the three spawners keeps enemies from
		// interfering while the 70 s wait is timed.
		foreach (string spawner in new[] { "generateEnemies", "generateBigBoss", "generateEnemyKiller" }) GameVars.instance.CancelInvoke(spawner);
		GameVars.instance.duterte.setWeaponPropertiesAndEquipWpn(17);
		GameVars.instance.magazine = 0;
		Play.Run(0.1f);
		// Split gives one more piece than there are occurrences, so comparing lengths counts new
		// "from Manager" lines: none by 60.1 s after the magazine emptied, one by 70.1 s.
		int bonuses = Play.Printed.Split("from Manager").Length;
		Play.Run(60);
		Assert.Equal(bonuses, Play.Printed.Split("from Manager").Length);
		Play.Run(10);
		Assert.Equal(bonuses + 1, Play.Printed.Split("from Manager").Length);
		Assert.Equal(0, Host.exceptions);
	}

	[Fact]
	public void TheBonusWeaponReachesTheHeroAndIsEquipped()
	{
		Play.Start();
		Play.StartRun();
		// Seven seconds let the bonus item reach the hero; the equipped kind must be the one it
		// chose, one the shop has unlocked, with that gun's full magazine, and the item is then
		// hidden.
		Play.Run(7);
		int kind = GameVars.instance.weaponKind;
		Assert.Equal(Manager.instance.bonusWeapon.GetComponent<BonusItem>().chosenWeapon, kind);
		Assert.NotEqual(0, kind);
		Assert.Contains(kind, ShopManager.instance.unlockedWeaponsShownOnGame);
		Assert.Equal(ShopManager.instance.guns[kind].magazine, GameVars.instance.magazine);
		Assert.False(Manager.instance.bonusWeapon.activeSelf);
		Assert.Equal(0, Host.exceptions);
	}

	[Fact]
	public void StarsReachingTheHeroAddCoinsAndBadges()
	{
		Play.Start();
		Play.StartRun();
		Play.Fight(13);
		Assert.True(GameVars.instance.starCount >= 1);
		// A fresh save starts with no badges, so each collected star is expected to add exactly
		// one badge, keeping the two counts equal.
		Assert.Equal(GameVars.instance.starCount, Manager.instance.TATAY_BADGE);
		int coins = GameVars.instance.starCount;
		// At 900 meters a single star from genStar is expected to be worth 7 coins.
		GameVars.instance.meters = 900;
		GameVars.instance.genStar();
		Play.Fight(5);
		Assert.Equal(coins + 7, GameVars.instance.starCount);
		Assert.Equal(0, Host.exceptions);
	}

	[Fact]
	public void AnEnemyReachingTheHeroEndsTheRunWithATallyAndSavedStats()
	{
		string save = Play.Start();
		Play.StartRun();
		Play.Fight(6);
		int kills = GameVars.instance.kills;
		Assert.True(kills > 0);
		// Twenty more seconds of Run, with no Fight, are expected to let an enemy reach the hero
		// and end the run.
		Play.Run(20);
		Assert.True(GameVars.instance.duterte.isDead);
		Assert.True(GameVars.instance.isGameOver);
		Assert.True(GameVars.instance.gameOverUIscreen.activeSelf);
		// The score is kills times the boss level: 5 kills at level 1 give 5. Kills and score are
		// also saved under keys ending in the save name.
		Assert.Equal(kills * GameVars.instance.BIG_BOSS_LEVEL, GameVars.instance.score);
		Assert.Equal("" + GameVars.instance.score, Text(GameVars.instance.gameOverProprt.score));
		Assert.Equal("" + kills, Text(GameVars.instance.gameOverProprt.kills));
		Assert.Equal(kills, PlayerPrefs.GetInt("ov_kills" + GameVars.instance.saveFileName));
		Assert.Equal(GameVars.instance.score, PlayerPrefs.GetInt("highScore" + GameVars.instance.saveFileName));
		Play.Do("tap GameVars restartGame");
		Assert.True(GameVars.instance.mainMenuGameObject.activeSelf);
		Assert.False(GameVars.instance.gameOverUIscreen.activeSelf);
		Assert.Equal(0, Host.exceptions);
	}

	[Fact]
	public void TheBossComesItsLifeBarDropsAndItsDeathRestoresTheRun()
	{
		Play.Start();
		Play.StartRun();
		// Twenty-four seconds of fighting bring the boss on.
		Play.Fight(24);
		Assert.True(GameVars.instance.BIG_BOSS_IS_ON);
		Enemy boss = Manager.instance.bigBoss.GetComponent<Enemy>();
		Play.Fight(5);
		// The x scale of the boss meter fill must be partly, not fully, drained after 5 s of
		// fighting.
		Assert.InRange(boss.bigBossMeterFill.transform.localScale.x, 0.01f, 0.99f);
		Play.Fight(8, 0.05f);
		Assert.True(boss.isDead);
		Assert.False(GameVars.instance.BIG_BOSS_IS_ON);
		// The boss's death brings the ground speed back to 0.1 and shows the bonus chest; ten more
		// seconds then yield at least 50 stars.
		Assert.Equal(0.1f, GameVars.instance.groundSpeed);
		Assert.True(GameVars.instance.bonustChestBox.activeSelf);
		Play.Fight(10);
		Assert.True(GameVars.instance.starCount >= 50);
		Play.Do("tap GameVars generateBigBoss");
		// Generating the next boss is expected to raise BIG_BOSS_LEVEL from 1 to 2.
		Assert.Equal(2, GameVars.instance.BIG_BOSS_LEVEL);
		Assert.Equal(0, Host.exceptions);
	}

	[Fact]
	public void HelpersAttackAndKillEnemiesThenTheRunWalksOn()
	{
		Play.Start();
		Play.StartRun();
		Play.Run(1);
		// One second into the run the Cayatano helper is on screen.
		Assert.True(CayatanoHulk.instance.cayatanoParent.activeSelf);
		int kills = GameVars.instance.kills;
		Play.Do("tap CayatanoHulk transforToHulk");
		Play.Run(5);
		// Within 5 s of transforming he kills at least one enemy and then leaves both the hulk and
		// the attacking state.
		Assert.True(GameVars.instance.kills > kills);
		Assert.False(CayatanoHulk.instance.cayatanoIsHulk || CayatanoHulk.instance.isAttacking);

		// Play.Enemy places an enemy of the named kind at the given x and returns it; the thief at
		// 7 gives Miriam a target.
		Play.Enemy("enemyThief", 7);
		kills = GameVars.instance.kills;
		Play.Do("tap MiriamFireball summon");
		Assert.True(GameVars.instance.HELP_CALL_IS_ATTACKING);
		// Miriam's attack is over within 5.5 s, after which the ground speed is back to 0.1.
		Play.Run(5.5f);
		Assert.True(GameVars.instance.kills > kills);
		Assert.False(GameVars.instance.HELP_CALL_IS_ATTACKING);
		Assert.Equal(0.1f, GameVars.instance.groundSpeed);

		Play.Do("tap ronaldBato attackNow");
		Play.Run(1.5f);
		Assert.True(ronaldBato.instance.batoIsAttacking);
		// Enemies at x 1.5 and 1 each fall to one Bato shot; the second gets 0.1 s before the shot
		// and is checked right after the tap, so that shot kills at once.
		Enemy near = Play.Enemy("enemyThief", 1.5f);
		Play.Do("tap ronaldBato shootBato");
		Play.Run(0.1f);
		Assert.True(near.isDead);
		Enemy motor = Play.Enemy("enemyMato", 1);
		Play.Run(0.1f);
		Play.Do("tap ronaldBato shootBato");
		Assert.True(motor.isDead);
		// Bato's clip shoots on until he leaves, once fewer than four enemies are left.
		for (int shot = 0; shot < 60 && ronaldBato.instance.batoIsAttacking; shot++)
		{
			// At most 60 shots 0.3 s apart, 18 s in all, bound the wait, so a Bato who never
			// leaves fails the assertion instead of looping forever.
			Play.Do("tap ronaldBato shootBato");
			Play.Run(0.3f);
		}
		Assert.False(ronaldBato.instance.batoIsAttacking);
		Assert.False(GameVars.instance.HELP_CALL_IS_ATTACKING);

		// A game over while Bato waits for fewer than four enemies drops his retreat and its bomb;
		// back at the menu, none comes.
		Play.Do("tap ronaldBato attackNow");
		Play.Run(1.5f);
		// Four enemies at x 12 keep the count at four, so Bato is still waiting when stopped.
		for (int i = 0; i < 4; i++) Play.Enemy("enemyKiller", 12);
		Play.Do("tap ronaldBato stopBato");
		// Bombs are counted before the game over, so the check after the restart sees whether a
		// new one came.
		int bombs = Play.Active("timeBomb").Length;
		Play.Do("tap GameVars callGameOver");
		Play.Run(4);
		Play.Do("tap GameVars restartGame");
		Play.Run(1);
		Assert.Equal(bombs, Play.Active("timeBomb").Length);
		// A new run is started for the B2 bomber check.
		Play.StartRun();

		Play.Enemy("enemyKiller", 6);
		kills = GameVars.instance.kills;
		Play.Do("tap GameVars USE_B2BOMBER");
		Play.Fight(5);
		Assert.True(GameVars.instance.kills > kills);
		Assert.Equal(0, Host.exceptions);
	}

	[Fact]
	public void HelpCallScreenPurchasesSpendAndSaveBadgesAndStartTheRunAfterTwoPicks()
	{
		string save = Play.Start();
		Manager.instance.TATAY_BADGE = 100;
		Play.Do("tap GameVars startNow");
		// With 100 badges Miriam costs 7 (100 to 93) and Bato 40 (93 to 53); the second pick
		// closes the screen and starts the run.
		Play.Do("tap helpCallScreen BUY_MIRIAM_JUTSU");
		Assert.Equal(93, Manager.instance.TATAY_BADGE);
		Assert.True(Manager.instance.helpCallScreenGameObj.activeSelf);
		Play.Do("tap helpCallScreen BUY_BATO_DELAROSA");
		Assert.Equal(53, Manager.instance.TATAY_BADGE);
		Assert.False(Manager.instance.helpCallScreenGameObj.activeSelf);
		Assert.True(GameVars.instance.notOnMainMenu);
		// Each helper's use and the badge total are saved through SecurePrefs under keys holding
		// the save name.
		Assert.Equal(1, SecurePrefs.GetInt("miriamUsed" + GameVars.instance.saveFileName));
		Assert.Equal(1, SecurePrefs.GetInt("batoUsed" + GameVars.instance.saveFileName));
		Assert.Equal(53, SecurePrefs.GetInt(GameVars.instance.saveFileName + "tataybadge"));

		Play.Start(save);
		Manager.instance.TATAY_BADGE = 20;
		Play.Do("tap GameVars startNow");
		Play.Do("tap helpCallScreen BUY_CAYATANO_LASER");
		// 20 badges are not enough for Cayatano: the count stays and the not-enough warning shows;
		// the Rambo unlock likewise spends nothing and, after 1 s, the in-app screen is open.
		Assert.Equal(20, Manager.instance.TATAY_BADGE);
		Assert.True(ShopManager.instance.warningNotEnoughBadge.activeSelf);
		Play.Do("tap Manager UNLOCK_RAMBO");
		Assert.Equal(20, Manager.instance.TATAY_BADGE);
		Play.Run(1);
		Assert.True(Manager.instance.INAPP_SCREEN.activeSelf);

		// A pick leaves the screen open while another helper is still affordable, and a Miriam
		// bought for an earlier run counts as one of the two picks.
		Play.Start(save);
		// Each tuple is a pick, the badges before it and whether Miriam counts as already used.
		// Bato at 47 leaves 7, enough for Miriam at 7, so the screen stays; with Miriam used, the
		// Bato pick is the second and closes it.
		foreach ((string pick, int badges, int miriamUsed) in new[] { ("BUY_MIRIAM_JUTSU", 40, 0), ("BUY_BATO_DELAROSA", 47, 0), ("BUY_CAYATANO_LASER", 40, 0), ("BUY_BATO_DELAROSA", 100, 1) })
		{
			// Each case starts from a closed screen, cleared helper flags and its own badge count,
			// so nothing carries over between cases.
			Play.Do("off helpCallScreen");
			SecurePrefs.SetInt("batoUsed" + GameVars.instance.saveFileName, 0);
			SecurePrefs.SetInt("cayatanoUsed" + GameVars.instance.saveFileName, 0);
			SecurePrefs.SetInt("miriamUsed" + GameVars.instance.saveFileName, miriamUsed);
			Manager.instance.TATAY_BADGE = badges;
			Play.Do("tap GameVars startNow");
			Play.Do("tap helpCallScreen " + pick);
			Assert.Equal(miriamUsed == 0, Manager.instance.helpCallScreenGameObj.activeSelf);
		}
		Assert.Equal(0, Host.exceptions);
	}

	[Fact]
	public void SpecialWeaponsDamageOrKillEnemiesAsTheirCodeSays()
	{
		Play.Start();
		Play.StartRun();
		// The boss would take every hit, and other enemies would keep the chainsaw on; this test is
		// about the weapons and the enemies it places.
		GameVars.instance.CancelInvoke("generateBigBoss");
		GameVars.instance.CancelInvoke("generateEnemies");
		Duterte hero = GameVars.instance.duterte;
		hero.cancelGenBonusWeapon();
		int kills = GameVars.instance.kills;
		// Equips a gun, places thieves at the given x, taps its events, then waits up to 5 s in
		// 0.5 s steps for a kill; kills is captured, so each call measures only its own kills. It
		// ends by tapping fireGunUp and setWalkTrue and running 1 s.
		void fire(int gun, float[] at, params string[] events)
		{
			hero.setWeaponPropertiesAndEquipWpn(gun);
			foreach (float x in at) Play.Enemy("enemyThief", x);
			foreach (string e in events) Play.Do("tap Duterte " + e);
			for (int wait = 0; wait < 10 && GameVars.instance.kills == kills; wait++) Play.Run(0.5f);
			Assert.True(GameVars.instance.kills > kills, "gun " + gun);
			kills = GameVars.instance.kills;
			Play.Do("tap Duterte fireGunUp");
			Play.Do("tap Duterte setWalkTrue");
			Play.Run(1);
		}
		// near is one enemy at x 4; landing puts three at 6, 7.5 and 9.
		float[] near = { 4 }, landing = { 6, 7.5f, 9 };
		// Gun 2 with an enemy at x 0.5: after the kill IS_CHAIN_SAW is off and a bonus weapon is
		// on screen.
		fire(2, new[] { 0.5f });
		Assert.False(GameVars.instance.IS_CHAIN_SAW);
		Assert.True(Manager.instance.bonusWeapon.activeSelf);
		// Guns 4, 7, 8, 14 and 11 are fired with fireGunDown and FIRE_WEAPON_GUN; gun 16 with
		// fireGunDown alone.
		foreach (int gun in new[] { 4, 7, 8, 14, 11 }) fire(gun, near, "fireGunDown", "FIRE_WEAPON_GUN");
		fire(16, near, "fireGunDown");
		// A bomb's blast, fire or ice stays where it lands; enemies are placed in it.
		foreach ((int bomb, string blast) in new[] { (12, "explotion"), (13, "fireWave"), (21, "iceWave") })
		{
			hero.setWeaponPropertiesAndEquipWpn(bomb);
			Play.Do("tap Duterte fireGunDown");
			Play.Do("tap Duterte THROW_BOMB");
			// Waits up to 5 s in 0.1 s steps for the blast to appear, then places the target at
			// its x.
			for (int wait = 0; wait < 50 && Play.Active(blast).Length == 0; wait++) Play.Run(0.1f);
			fire(bomb, new[] { Play.Active(blast)[0].transform.position.x });
		}
		fire(23, landing, "fireGunDown");
		fire(27, landing, "fireGunDown", "KAME_HAME_WAVE");
		// Gun 28 is not passed to fire: 2 s after fireGunDown the atomic bomb is on; switching to
		// gun 1 and fighting 1 s brings the radiation, which kills an enemy as far as x 12 within
		// 0.5 s.
		hero.setWeaponPropertiesAndEquipWpn(28);
		Play.Do("tap Duterte fireGunDown");
		Play.Run(2);
		Assert.True(GameVars.instance.atomicBomb.activeSelf);
		hero.setWeaponPropertiesAndEquipWpn(1);
		Enemy far = Play.Enemy("enemyAdict", 12);
		Play.Fight(1);
		Assert.True(GameVars.instance.atomicBombRadiaton.activeSelf);
		Play.Run(0.5f);
		Assert.True(far.isDead);

		Play.Run(7);
		// After 7 s the Rashomon flags are forced on and its cooldown off, so walking toward a
		// thief at x 3 traps it within 2 s.
		GameVars.instance.IS_RASHOMON_ON = true;
		GameVars.instance.rashomonOnCooldown = false;
		Play.Do("tap Duterte setWalkTrue");
		Enemy trapped = Play.Enemy("enemyThief", 3);
		Play.Run(2);
		Assert.True(GameVars.instance.currentlyOnRashomon);
		Assert.True(trapped.isHitByRashomon);
		Assert.Equal(0, Host.exceptions);
	}

	[Fact]
	public void PauseStopsTimeMuteSilencesAndExitEndsTheProgram()
	{
		Play.Start();
		Play.StartRun();
		Play.Do("tap GameVars showPauseMenu");
		int meters = GameVars.instance.meters;
		Play.Run(3);
		// Three seconds of Run while the pause menu shows leave meters unchanged.
		Assert.Equal(meters, GameVars.instance.meters);
		Assert.True(GameVars.instance.pauseMenu.activeSelf);
		Play.Do("tap GameVars gotoNo");
		Play.Run(2);
		Assert.True(GameVars.instance.meters > meters);
		Play.Do("tap GameVars pauseNow");
		Assert.Equal(0f, Time.timeScale);
		Play.Do("tap GameVars unPauseNow");
		// Unpausing sets the time scale to 1.09, not 1.
		Assert.Equal(1.09f, Time.timeScale);
		Play.Do("tap GameVars toggleMute");
		Assert.True(SoundSystem.instance.musicSource.mute);
		Play.Do("tap GameVars toggleMute");
		Assert.False(SoundSystem.instance.musicSource.mute);
		// The Escape key opens the exit screen, and exitApp sets Host.quit, the flag
		// Application.Quit sets.
		Play.Do("key Escape");
		Assert.True(Manager.instance.exitGameScreen.activeSelf);
		Play.Do("tap Manager exitApp");
		Assert.True(Host.quit);
		Assert.Equal(0, Host.exceptions);
	}

	[Fact]
	public void TheShopShowsBadgesSellsGunsAndKeepsFourEnabled()
	{
		string save = Play.Start();
		Manager.instance.TATAY_BADGE = 100;
		Play.Do("tap GameVars showShopScreen");
		Assert.Equal("100", Text(ShopManager.instance.TATAY_BADGE));
		Play.Do("tap ShopManager showGunTab");
		// Weapon 3 costs 30 (100 to 70), saved at once, marked sold and added to the in-game
		// weapon list; weapon 9 costs more than 70, so it sells nothing, warns and after 1 s the
		// in-app screen is open.
		Play.Do("tap ShopManager BUY_WEAPON 3");
		Assert.Equal(70, Manager.instance.TATAY_BADGE);
		Assert.Equal(70, SecurePrefs.GetInt(GameVars.instance.saveFileName + "tataybadge"));
		Assert.True(ShopManager.instance.guns[3].isUnlocked && ShopManager.instance.guns[3].sold.activeSelf);
		Assert.Contains(3, ShopManager.instance.unlockedWeaponsShownOnGame);
		Play.Do("tap ShopManager BUY_WEAPON 9");
		Assert.Equal(70, Manager.instance.TATAY_BADGE);
		Assert.True(ShopManager.instance.warningNotEnoughBadge.activeSelf);
		Play.Run(1);
		Assert.True(Manager.instance.INAPP_SCREEN.activeSelf);
		Play.Do("tap ShopManager ENABLE_DISABLE_CHECK_BUTTON 3");
		Assert.True(ShopManager.instance.guns[3].isEnable);
		// Enabling gun 3 turns it on and shows the fewer-guns warning.
		Assert.True(ShopManager.instance.warningLessThanGuns.activeSelf);
		Play.Do("tap ShopManager closeShopScreen");
		Assert.False(ShopManager.instance.shopScreen.activeSelf);
		Assert.Equal(0, Host.exceptions);
	}

	[Fact]
	public void AMetGoalPopsUpAndItsRewardIsClaimedOnce()
	{
		Play.Start();
		// Starting one kill short of 20 lets the run's first kills complete mission 0 and show its
		// popup text.
		Missions.instance.mission_kills = 19;
		Play.StartRun();
		Play.Fight(10);
		Assert.True(Missions.instance.missionSet[0].isCompleteMission);
		Assert.Equal("KILL 20 ZOMBIES", Text(Missions.instance.popupText));
		Play.Do("tap Manager showAchievementScreen");
		Assert.True(Missions.instance.missionSet[0].claimButton.activeSelf);
		int badges = Manager.instance.TATAY_BADGE;
		Play.Do("tap Missions CLAIM_REWARD 0");
		// Claiming pays 5 badges, hides the claim button and saves the claim as 1, so it cannot be
		// claimed again.
		Assert.Equal(badges + 5, Manager.instance.TATAY_BADGE);
		Assert.False(Missions.instance.missionSet[0].claimButton.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt(GameVars.instance.saveFileName + "mission_isClaimedReward0"));
		Assert.Equal(0, Host.exceptions);
	}

	[Fact]
	public void TheStatsScreenShowsLifetimeTotals()
	{
		Play.Start();
		// The stats screen shows lifetime totals from prefs, so the values written here appear as
		// 42 and 77.
		PlayerPrefs.SetInt("ov_kills" + GameVars.instance.saveFileName, 42);
		PlayerPrefs.SetInt("highScore" + GameVars.instance.saveFileName, 77);
		Play.Do("tap GameVars showStatsScreen");
		Assert.True(GameVars.instance.statscreen.activeSelf);
		Assert.Equal("42", Text(GameVars.instance.statsScreenText.zombieKilledTxt));
		Assert.Equal("77", Text(GameVars.instance.statsScreenText.bestScoreTxt));
		Assert.Equal(0, Host.exceptions);
	}

	[Fact]
	public void InAppPurchaseAnswersUnpaidAndNeedsTheNetwork()
	{
		Play.Start();
		// The purchase is answered unpaid: the loading screen is gone within 1 s, no badges are
		// added and ads stay on.
		Play.Do("tap InAppPurchase Purchase buy_set_1");
		GameObject loading = GameObject.Find("InAppPurchase").GetComponent<InAppPurchase>().loadingScreen;
		Assert.True(loading.activeSelf);
		Play.Run(1);
		Assert.False(loading.activeSelf);
		Assert.Equal(0, Manager.instance.TATAY_BADGE);
		Assert.True(Manager.instance.GAME_HAS_ADS);
		Play.Do("tap InAppPurchase Refresh");
		Play.Do("tap InAppPurchase Restore");
		Play.Run(1);
		// Refresh and Restore print a product line and the restore callback within 1 s.
		Assert.Contains("Product: buy_set_3", Play.Printed);
		Assert.Contains("onRestoreComplete", Play.Printed);
		// online false cuts the network, so the next purchase shows the no-internet screen
		// instead.
		Play.Do("online false");
		Play.Do("tap InAppPurchase Purchase buy_set_1");
		Assert.True(Manager.instance.noInternetScreen.activeSelf);
		Assert.Equal(0, Host.exceptions);
	}

	[Fact]
	public void GameOversShowInterstitialUnityOrVungleAdsAndARewardVideoGivesBadges()
	{
		Play.Start();
		Play.Run(1);
		Assert.Contains("ad: banner", Play.Printed);
		// gameOverCount picks the ad: 3 gives a Unity video, the next game over an interstitial,
		// and 15 a Vungle ad.
		GameVars.gameOverCount = 3;
		Play.Do("tap GameVars callGameOver");
		Assert.Contains("ad: unity video", Play.Printed);
		Play.Do("tap GameVars restartGame");
		Play.StartRun();
		Play.Do("tap GameVars callGameOver");
		Assert.Contains("ad: interstitial", Play.Printed);
		GameVars.gameOverCount = 15;
		Play.Do("tap GameVars restartGame");
		Play.StartRun();
		Play.Do("tap GameVars callGameOver");
		Assert.Contains("ad: vungle", Play.Printed);
		Play.Do("tap UnityAds showRewardVideoAds");
		// A reward video gives 100 badges to a save that had none.
		Assert.Equal(100, Manager.instance.TATAY_BADGE);
		Assert.Equal(0, Host.exceptions);
	}

	[Fact]
	public void LinksOpenTheirPagesWithTheScore()
	{
		Play.Start();
		GameVars.instance.score = 321;
		foreach (string link in new[] { "GameVars FacebookPost", "GameVars TwitterPost", "GameVars gotoAppSite", "Manager moregames", "Manager gotoProVersion", "Manager openTatayPage", "Manager gotoTrainToGensan" })
			Play.Do("tap " + link);
		// Each link prints one OpenURL line; the first two, the Facebook and Twitter posts, carry
		// the score 321.
		string[] opened = Play.Printed.Split('\n').Where(l => l.StartsWith("OpenURL ")).ToArray();
		Assert.Equal(7, opened.Length);
		Assert.Contains("321", opened[0]);
		Assert.Contains("321", opened[1]);
		Assert.Equal(0, Host.exceptions);
	}

	[Fact]
	public void CreditsOpenAndClose()
	{
		Play.Start();
		Play.Do("tap GameVars showCredits");
		Assert.True(GameVars.instance.creditsScreen.activeSelf);
		Play.Do("tap GameVars disableCreditsScreen");
		Assert.False(GameVars.instance.creditsScreen.activeSelf);
		Assert.Equal(0, Host.exceptions);
	}

	[Fact]
	public void ASecondStartWithTheSameSaveBringsEverythingBack()
	{
		string save = Play.Start();
		Manager.instance.TATAY_BADGE = 200;
		// Buying weapon 12 from 200 badges, starting one kill short of 20 and dying leaves a save
		// whose badges, best score, kills, mission and gun must all come back.
		Play.Do("tap ShopManager BUY_WEAPON 12");
		Missions.instance.mission_kills = 19;
		Play.StartRun();
		Play.Fight(6);
		Play.Run(20);
		Assert.True(GameVars.instance.isGameOver);
		int kills = GameVars.instance.kills, badges = Manager.instance.TATAY_BADGE, best = GameVars.instance.highscore;
		Play.Start(save);
		Play.Run(1);
		Assert.Equal(badges, Manager.instance.TATAY_BADGE);
		Assert.Equal(best, GameVars.instance.highscore);
		Assert.Equal(kills, GameVars.instance.overAllKills);
		// Mission kills add the run's kills to the 19 set before it.
		Assert.Equal(19 + kills, Missions.instance.mission_kills);
		Assert.True(Missions.instance.missionSet[0].isCompleteMission);
		Assert.True(ShopManager.instance.guns[12].isUnlocked && ShopManager.instance.guns[12].isEnable);
		Assert.Equal(0, Host.exceptions);
	}

	[Fact]
	public void TheFirstRunShowsTheTutorialArrowThenSavesItDone()
	{
		Play.Start();
		Play.StartRun();
		// The tutorial arrow shows 12.5 s into the first run and is gone by 16 s, when
		// "tutotialFinish" is saved as 1.
		Play.Fight(12.5f);
		Assert.True(tutorial1st.instance.tutorialArrow.activeSelf);
		Play.Fight(3.5f);
		Assert.False(tutorial1st.instance.tutorialArrow.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("tutotialFinish" + GameVars.instance.saveFileName));
		Assert.Equal(0, Host.exceptions);
	}
}
