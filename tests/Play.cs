using System;
using System.IO;
using System.Linq;
using Example;
using UnityEngine;

/// <summary>Starts the game the way the example does, on a save file of the test's own, and drives it.</summary>
static class Play
{
	static StringWriter output;

	public static string Printed { get { return output.ToString(); } }

	/// <summary>A new start on the given save file (a new one when none), through the intro to the menu.</summary>
	public static string Start(string save = null)
	{
		save = save ?? Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", save);
		output = new StringWriter();
		Console.SetOut(output);
		Scenes.Start();
		UnityEngine.Random.InitState(3);
		Do("tap sponsor gotoGame");
		Host.Run(3);
		return save;
	}

	public static void Do(string command) { Program.Command(command); }

	public static void Run(float seconds) { Host.Run(seconds); }

	/// <summary>
	/// Shoots every quarter second as a player keeping enemies off would: press, the clip's fire
	/// event, release, and the clip's event that walks on.
	/// </summary>
	public static void Fight(float seconds, float every = 0.25f)
	{
		for (float t = 0; t < seconds; t += every)
		{
			Do("tap Duterte fireGunDown");
			Do("tap Duterte FIRE_WEAPON_GUN");
			Do("tap Duterte fireGunUp");
			Do("tap Duterte setWalkTrue");
			Host.Run(every);
		}
	}

	/// <summary>An enemy from the pool, placed at x.</summary>
	public static Enemy Enemy(string name, float x)
	{
		GameObject go = ObjectPool.instance.GetObjectForType(name, true, Vector2.zero, 1, true, false);
		lorravelTools.setGameObjectX(go, x);
		return go.GetComponent<Enemy>();
	}

	/// <summary>Starts a run from the menu, past the help-call screen when it opens.</summary>
	public static void StartRun()
	{
		Do("tap GameVars startNow");
		if (Manager.instance.helpCallScreenGameObj.activeSelf) Do("tap Manager skipHelpCallScreen");
		Host.Run(0.2f);
	}

	public static GameObject[] Active(string name)
	{
		return Host.objects.Where(g => g.name == name && g.activeInHierarchy).ToArray();
	}
}
