/*
 * Runs one air-strike pass each time the object is enabled. The jet flies in and grows, then drops
 * pooled missiles on a repeating timer until a stop flag is set. After that it flies back and
 * deactivates itself. The sequence is driven by Invoke timers and named iTween tweens, and
 * stopB2Bomber cancels all of them.
 */
using UnityEngine;

public class b2Bomber : MonoBehaviour 
{
	/// <summary>
	/// Set by the timed missleStopNow or by stopB2Bomber; bombsAway reads it on its next tick
	/// rather than being cancelled directly.
	/// </summary>
	private bool stopMissle;
	public int lengthOfBombarding= 15;

	void Start () {
	
	}

	public void OnDisable()
	{
		stopB2Bomber ();
	}

	public void stopB2Bomber(){
		CancelInvoke ("bombsAway");
		CancelInvoke ("missleStopNow");
		CancelInvoke ("deactivateMe");
		CancelInvoke ("soundRogeFire");
		// These names match the ones given to the tweens started in OnEnable and balikNa.
		iTween.StopByName("jetPos");
		iTween.StopByName("jetScale");
		iTween.StopByName ("jetPos2");
		stopMissle = true;
		gameObject.SetActive (false);
	}

	public void OnEnable()
	{
		stopMissle = false;
		lorravelTools.setGameObjectXY (gameObject,-10f, 3.5f,false);
		lorravelTools.setScaleXY (gameObject, 1.33f,1.33f);
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_rogerCall,1,false);
		float timeOfGo = 9f;
		GameVars.instance.isUsingAirStrike=true;
		lorravelTools.tweenPosition(gameObject,timeOfGo,4.8f,6f,0f,"none",true,false,"jetPos");
		lorravelTools.tweenScale(gameObject,timeOfGo,1.75f,1.75f,0f,"none",true,"jetScale");

		// With timeOfGo 9, bombing starts at 8.1 s and repeats every 0.33 s, and the stop flag is
		// set at 15 + 8.1 = 23.1 s, which gives about 46 drops.
		InvokeRepeating ("bombsAway", timeOfGo*0.9f, 0.33f);
		Invoke ("missleStopNow", lengthOfBombarding + (timeOfGo*0.9f));
		Invoke ("soundRogeFire", timeOfGo*0.65f);
	}

	public void soundRogeFire(){
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_rogerFire,1,false);
	}

	private void missleStopNow(){
		stopMissle = true;
	}

	public void balikNa()
	{
		GameVars.instance.isUsingAirStrike = false;
		// A negative x scale mirrors the jet for the return flight, which tweens toward (-15, 3)
		// over 12 s; deactivation follows 0.25 s after the tween ends.
		lorravelTools.setScaleXY (gameObject, -1.75f,1.75f);
		lorravelTools.setGameObjectXY (gameObject,0f, 5.5f,false);
		lorravelTools.tweenPosition(gameObject,12,-15f,3,0f,"none",true,false,"jetPos2");
		Invoke ("deactivateMe", 12.25f);
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_b2Fly,1,false);
	}
	private void deactivateMe(){
		gameObject.SetActive (false); 
	}

	private void bombsAway(){
		// The end of the run is handled on the first tick after the flag is set, so the return
		// flight starts from inside the repeating call.
		if(stopMissle){
			CancelInvoke("bombsAway");
			balikNa();
			return;
		}
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_missleb2Entrance,1,false);

		ObjectPool.instance.GetObjectForType("b2Missle",true,Vector2.zero,1,true,false);
	}

	void Update () {
	
	}
}
