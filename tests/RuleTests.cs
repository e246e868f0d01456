/*
 * Each test checks one game rule by setting fields on the singletons, calling the method under
 * test or tapping through Play, and asserting on the resulting objects, counters and saved prefs.
 * Tests that reload pass the path from the first start back to Play.Start, so only saved state
 * carries over.
 */
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules the jobs rest on, related cases together.</summary>
public class RuleTests
{
	[Fact]
	public void PraiseKillsRankByKillsInsideTheWindow()
	{
		Play.Start();
		Manager.PraiseKill praise = Manager.instance.praisKill;
		Image[] kinds = { praise.megaKill, praise.unstapable, praise.savage, praise.godlike };
		// Kind 0 expects no image and kind k expects only kinds[k-1], so 7 kills shows nothing, 8
		// the first image and 31 the fourth; only that last case adds to st_godlike.
		foreach ((int kills, int kind) in new[] { (7, 0), (8, 1), (15, 2), (25, 3), (31, 4) })
		{
			// Every case resets and arms the check before adding kills, then waits 1.8 seconds for
			// the result.
			Manager.instance.reset();
			Manager.instance.CHECK_FOR_PRAISEKILL();
			GameVars.instance.kills += kills;
			Play.Run(1.8f);
			for (int i = 0; i < kinds.Length; i++) Assert.Equal(i + 1 == kind, kinds[i].gameObject.activeSelf);
		}
		Assert.Equal(1, GameVars.instance.st_godlike);
	}

	[Fact]
	public void DisablingAGunIsAllowedOnlyAboveFourEnabled()
	{
		string save = Play.Start();
		Manager.instance.TATAY_BADGE = 1000;
		foreach (int gun in new[] { 3, 4, 6 }) Play.Do("tap ShopManager BUY_WEAPON " + gun);
		// Disabling gun 4 goes through, the following tap on gun 6 is refused and raises the
		// warning, and the reload shows both states were saved.
		Play.Do("tap ShopManager ENABLE_DISABLE_CHECK_BUTTON 4");
		Assert.False(ShopManager.instance.guns[4].isEnable);
		Assert.False(ShopManager.instance.warningLessThanGuns.activeSelf);
		Play.Do("tap ShopManager ENABLE_DISABLE_CHECK_BUTTON 6");
		Assert.True(ShopManager.instance.guns[6].isEnable);
		Assert.True(ShopManager.instance.warningLessThanGuns.activeSelf);
		Play.Start(save);
		Assert.False(ShopManager.instance.guns[4].isEnable);
		Assert.True(ShopManager.instance.guns[6].isEnable);
	}

	[Fact]
	public void AGoalCompletesAndPopsUpOnceAndItsClaimIsSaved()
	{
		string save = Play.Start();
		// Twenty kills complete the first goal; the popup is expected once and not again at 21,
		// and the count is saved by hand before the restart.
		Missions.instance.mission_kills = 20;
		Missions.instance.CHECK_FOR_ACHIEVEMENT();
		Assert.True(Missions.instance.achievementPopup.activeSelf);
		Missions.instance.achievementPopup.SetActive(false);
		Missions.instance.mission_kills = 21;
		Missions.instance.CHECK_FOR_ACHIEVEMENT();
		Assert.False(Missions.instance.achievementPopup.activeSelf);
		Missions.instance.saveIncrementedProperties();
		Play.Start(save);
		Play.Do("tap Manager showAchievementScreen");
		Assert.True(Missions.instance.missionSet[0].claimButton.activeSelf);
		Play.Do("tap Missions CLAIM_REWARD 0");
		Assert.Equal(5, Manager.instance.TATAY_BADGE);
		Play.Start(save);
		Play.Do("tap Manager showAchievementScreen");
		Assert.Equal(5, Manager.instance.TATAY_BADGE);
		Assert.False(Missions.instance.missionSet[0].claimButton.activeSelf);
		Assert.True(Missions.instance.missionSet[0].checkDone.activeSelf);
		Assert.Equal(21, Missions.instance.mission_kills);
	}

	[Fact]
	public void TheScoreIsKillsTimesLevelTheTallyEndsExactAndTheHighScoreOnlyRises()
	{
		Play.Start();
		Play.StartRun();
		// 151 kills at level 3 give 151 × 3 = 453, and six seconds let the tally finish on the
		// exact values.
		GameVars.instance.kills = 151;
		GameVars.instance.BIG_BOSS_LEVEL = 3;
		Play.Do("tap GameVars callGameOver");
		Assert.Equal(453, GameVars.instance.score);
		Play.Run(6);
		GameVars.GameOverProperties texts = GameVars.instance.gameOverProprt;
		Assert.Equal(new[] { "453", "453", "151", "3" }, new[] { texts.score.text, texts.bestScore.text, texts.kills.text, texts.bossLevel.text });
		Play.Do("tap GameVars restartGame");
		Play.StartRun();
		GameVars.instance.kills = 10;
		// A lower score of 10 leaves the high score and its prefs key at 453 and keeps the
		// new-best text hidden.
		Play.Do("tap GameVars callGameOver");
		Play.Run(6);
		Assert.Equal(453, GameVars.instance.highscore);
		Assert.Equal(453, PlayerPrefs.GetInt("highScore" + GameVars.instance.saveFileName));
		Assert.Equal("10", texts.score.text);
		Assert.False(GameVars.instance.newBestText.gameObject.activeSelf);
	}

	static int Count(string name) { return Play.Active(name).Length; }

	[Fact]
	public void EnemiesSpawnOnlyInPlayUnderTheCapAndAddictsKeepToTheirBand()
	{
		Play.Start();
		Play.StartRun();
		GameVars vars = GameVars.instance;
		// The boss timer is cancelled so the boss flag stays under the test's control.
		vars.CancelInvoke("generateBigBoss");
		int thieves = Count("enemyThief");
		// Pause, an active boss and currentlyOnRashomon are each set on their own, and none of
		// them may let a thief appear.
		Manager.instance.gameIsPaused = true;
		vars.generateEnemies();
		Play.Run(2);
		Manager.instance.gameIsPaused = false;
		vars.BIG_BOSS_IS_ON = true;
		vars.generateEnemies();
		Play.Run(2);
		vars.BIG_BOSS_IS_ON = false;
		vars.currentlyOnRashomon = true;
		vars.generateEnemies();
		Play.Run(2);
		Assert.Equal(thieves, Count("enemyThief"));
		vars.currentlyOnRashomon = false;

		vars.CancelInvoke("generateEnemies");
		vars.enemyCount = 33;
		vars.generateEnemyThief();
		vars.generateEnemyKiller();
		Assert.Equal(thieves, Count("enemyThief"));
		vars.enemyCount = 0;

		// An addict request yields the named enemy instead: at 30 meters with 3 addicts a thief,
		// at 450 with 6 a killer, and only at 600 with 20 an addict.
		foreach ((int meters, int addicts, string instead) in new[] { (30, 3, "enemyThief"), (450, 6, "enemyKiller"), (600, 20, "enemyAdict") })
		{
			vars.meters = meters;
			vars.adictOnGame = addicts;
			int before = Count(instead);
			vars.generateEnemyAdict();
			Assert.Equal(before + 1, Count(instead));
		}

		// On the motorcycle-only list, a motorcycle that cools down asks for the next spawn at once,
		// which may be itself again: the run goes on, one ask a frame.
		vars.meters = 30;
		vars.SET_ENEMY_ARRAY(0, 1, 0, 0);
		vars.generateEnemyMotorAtATime();
		vars.generateEnemyMotorAtATime();
		// The one-second run must end within ten real seconds, or the spawn loop is taken to hang.
		Assert.True(Task.Run(() => Play.Run(1)).Wait(10000));
		Assert.Equal(0, Host.exceptions);
	}

	[Fact]
	public void MinusLifeTakesWeaponOrExplosionDamageAndTheBossShowsItsLifeRatio()
	{
		Play.Start();
		Play.StartRun();
		GameVars vars = GameVars.instance;
		GameObject bullet = new GameObject("bulletPoint");
		lorravelTools.setGameObjectY(bullet, -3);
		Enemy killer = Play.Enemy("enemyKiller", 10);
		vars.weaponDamage = 2;
		// Weapon damage 2 takes the killer to 4, explosive damage 1 then takes it to 3, and the
		// fourth flag is expected to kill it outright.
		killer.minusLife(bullet);
		Assert.Equal(4, killer.life);
		vars.explosive_damage = 1;
		killer.minusLife(bullet, false, true);
		Assert.Equal(3, killer.life);
		killer.minusLife(bullet, false, true, true);
		Assert.True(killer.isDead);

		vars.BIG_BOSS_IS_ON = true;
		Enemy thief = Play.Enemy("enemyThief", 10);
		// While the boss is on, even 0.1 damage kills a thief.
		vars.weaponDamage = 0.1f;
		thief.minusLife(bullet);
		Assert.True(thief.isDead);

		lorravelTools.setGameObjectY(bullet, 0);
		for (int i = 0; i < 6; i++) Play.Enemy("enemyThief", 10).minusLife(bullet);
		Assert.True(vars.st_headShots > 0);
		Assert.Equal(vars.st_headShots, Missions.instance.mission_headshots);

		Manager.instance.bigBoss.SetActive(true);
		Enemy boss = Manager.instance.bigBoss.GetComponent<Enemy>();
		float full = boss.life;
		// Damage of a quarter of full life leaves 1 - 0.25 = 0.75 on the meter's x scale, checked
		// to three decimals.
		vars.weaponDamage = full / 4;
		boss.minusLife(bullet);
		Assert.Equal(0.75f, boss.bigBossMeterFill.transform.localScale.x, 3);
		Assert.False(boss.isDead);
		Assert.Equal(0, Host.exceptions);
	}

	[Fact]
	public void ASecondHelpCallWhileOneAttacksDoesNothing()
	{
		Play.Start();
		Play.StartRun();
		Play.Do("tap ronaldBato attackNow");
		Play.Run(2);
		Assert.True(ronaldBato.instance.batoIsAttacking);
		Play.Do("tap MiriamFireball summon");
		Assert.False(GameObject.Find("MiriamFireball").GetComponent<MiriamFireball>().seal.activeSelf);
		int sec = ronaldBato.instance.sec;
		// A second attack call during the first must not restart it: one second later sec has
		// grown by exactly one.
		Play.Do("tap ronaldBato attackNow");
		Play.Run(1);
		Assert.Equal(sec + 1, ronaldBato.instance.sec);
		Assert.Equal(0, Host.exceptions);
	}
}
