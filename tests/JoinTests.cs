/*
 * Each test starts the game on its own save file through Play, drives shop taps, runs and
 * purchases, and checks the game's singletons, restarting on the same save wherever a state must
 * outlast a start.
 */
using UnityEngine;
using Xunit;

/// <summary>Parts the code sets out that nothing joined, now joined.</summary>
public class JoinTests
{
	[Fact]
	public void DragonballsDropAfterGun27IsBoughtAndSevenGiveTheSuperMode()
	{
		Play.Start();
		Manager.instance.TATAY_BADGE = 1000;
		Play.Do("tap ShopManager BUY_WEAPON 27");
		Play.StartRun();
		// Sixteen seconds at the default quarter second is 64 rounds of press, fire, release and
		// walk.
		Play.Fight(16);
		Assert.All(Manager.instance.dragonBallStats.balls, ball => Assert.True(ball.activeSelf));
		Assert.Equal(27, GameVars.instance.weaponKind);
		Assert.True(GameVars.instance.IS_SUPER_SAYAN);
		Assert.Equal(0, Host.exceptions);
	}

	[Fact]
	public void NoDragonballDropsWhileGun27IsLocked()
	{
		Play.Start();
		Play.StartRun();
		Play.Fight(12);
		Assert.Empty(Play.Active("dragonbull"));
		Assert.Equal(0, GameVars.instance.dragonballCount);
	}

	[Fact]
	public void ABoughtGunIsStillEnabledAfterTheNextStart()
	{
		// The returned path lets Play.Start(save) reload the same prefs file.
		string save = Play.Start();
		Manager.instance.TATAY_BADGE = 100;
		Play.Do("tap ShopManager BUY_WEAPON 3");
		Play.Start(save);
		Assert.True(ShopManager.instance.guns[3].isUnlocked);
		Assert.True(ShopManager.instance.guns[3].isEnable);
	}

	[Fact]
	public void AStartWithAdsRemovedHidesNoMissingBanner()
	{
		string save = Play.Start();
		// Purchases are marked paid only around the two taps.
		Sdkbox.IAP.paid = true;
		Play.Do("tap InAppPurchase Purchase buy_set_1");
		Play.Do("tap InAppPurchase Purchase buy_set_3");
		Play.Run(2);
		Sdkbox.IAP.paid = false;
		// Both sets together are expected to leave 28000.
		Assert.Equal(28000, Manager.instance.TATAY_BADGE);
		Play.Start(save);
		Play.Do("tap GameVars showStatsScreen");
		Assert.False(Manager.instance.GAME_HAS_ADS);
		Assert.Equal(0, Host.exceptions);
	}
}
