/*
 * Provides methods, presumably called from animation events, that play a footstep clip and restart
 * the background Animator on its bgVibrate state to shake the background.
 */
using UnityEngine;

public class hulkAnimation : MonoBehaviour
{

	public AudioClip foot;

	public Animator bg;
	// Use this for initialization
	void Start()
	{


	}


	public void soundFootSteps()
	{

		SoundSystem.instance.playAudioClip (foot, 1f);
		vibrateBG ();
	}

	public void vibrateBG()
	{
		// Turning the object off and on resets the Animator, so the shake replays from the start
		// even if it was already playing.
		bg.gameObject.SetActive (false);
		bg.gameObject.SetActive (true);
		bg.Play ("bgVibrate");		
	}
	

	void Update()
	{


	}
}
