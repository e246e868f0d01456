/*
 * Tests the static helpers on their own: the random and shuffle checks need no scene, while the
 * tween and collider checks reset the host and load a scene built in place.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ToolsTests
{
	[Fact]
	public void RandomIntReachesBothEndsAndNeverLeavesThem()
	{
		// With seed 7, 2000 draws from randomInt(1, 4) must show exactly 1 to 4, so both bounds
		// are inclusive.
		Random.InitState(7);
		int[] seen = Enumerable.Range(0, 2000).Select(_ => lorravelTools.randomInt(1, 4)).ToArray();
		Assert.Equal(new[] { 1, 2, 3, 4 }, seen.Distinct().OrderBy(v => v));
	}

	[Fact]
	public void ShufflesKeepEveryItem()
	{
		int[] array = { 1, 2, 3, 4, 5, 6 };
		List<int> ints = new List<int>(array);
		List<string> names = new List<string> { "a", "b", "c", "d", "e" };
		// Each shuffle works in place, and sorting afterwards must give the input back, so items
		// are only reordered.
		lorravelTools.RandomizeIntArray(array);
		lorravelTools.RandomizeIntArrayList(ints);
		lorravelTools.RandomizeStringArrayList(names);
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, array.OrderBy(v => v));
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, ints.OrderBy(v => v));
		Assert.Equal(new[] { "a", "b", "c", "d", "e" }, names.OrderBy(v => v));
	}

	[Fact]
	public void TweensReachTheirTargetAfterDelayPlusTimeInGameTime()
	{
		Host.Reset();
		GameObject moved = null, scaled = null;
		Host.Scene(0, () => { moved = new GameObject("moved"); scaled = new GameObject("scaled"); });
		Host.LoadLevel(0);
		lorravelTools.tweenPosition(moved, 1f, 3f, -2f, 0.5f);
		lorravelTools.tweenScale(scaled, 1f, 2f, 4f, 0.5f);
		// At time scale 0, three seconds move nothing; at scale 1, 1.2 seconds fall short of the
		// 1.5 of time plus delay, and 1.6 reach the target.
		Time.timeScale = 0;
		Host.Run(3);
		Assert.Equal(0f, moved.transform.position.x);
		Time.timeScale = 1;
		Host.Run(1.2f);
		Assert.NotEqual(3f, moved.transform.position.x);
		Host.Run(0.4f);
		Assert.Equal(new Vector3(3, -2, 0), moved.transform.position);
		Assert.Equal(new Vector3(2, 4, 1), scaled.transform.localScale);
	}

	[Fact]
	public void CollidersOfTheObjectAndItsChildrenTurnOffAndOn()
	{
		Host.Reset();
		GameObject parent = null, child = null;
		Host.Scene(0, () =>
		{
			parent = new GameObject("parent");
			parent.AddComponent<BoxCollider2D>();
			child = new GameObject("child");
			child.transform.parent = parent.transform;
			child.AddComponent<BoxCollider2D>();
			// The child starts inactive, yet its collider is expected to switch along with the
			// parent's.
			child.SetActive(false);
		});
		Host.LoadLevel(0);
		lorravelTools.disableEnableColliders2D(false, parent);
		Assert.False(parent.GetComponent<BoxCollider2D>().enabled);
		Assert.False(child.GetComponent<BoxCollider2D>().enabled);
		lorravelTools.disableEnableColliders2D(true, parent);
		Assert.True(parent.GetComponent<BoxCollider2D>().enabled && child.GetComponent<BoxCollider2D>().enabled);
	}
}
