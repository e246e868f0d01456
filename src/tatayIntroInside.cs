/*
 * Provides the sounds and reveal for an intro sequence. Each play_sound_ method plays one clip at
 * a fixed volume through this object's AudioSource. showItBaby scales up and fades in origPic,
 * then 1.77s later sends functionName as a message to sendMessageContainer. Start keeps origPic
 * active but hides it with zero scale and alpha.
 */
using UnityEngine;

public class tatayIntroInside : MonoBehaviour {
	public GameObject origPic;
	public GameObject sendMessageContainer;
	public string functionName; 

	public AudioClip soundFootsteps;
	public AudioClip soundStick;
	public AudioClip awBack;
	public AudioClip oldmanBack;
	public AudioClip soundPoink;
	public AudioClip soundHit;
	public AudioClip soundWoop;
	public AudioClip soundController;
	public AudioClip soundSit;
	public AudioClip soundChalk;

	// Use this for initialization
	void Start () {
		origPic.SetActive(true);
		lorravelTools.setScaleXY(origPic,0,0);
		lorravelTools.fadeAlpha(origPic,0,0,0);
		
		
	}

	public void play_sound_sit(){
		playAudioClip(soundSit,0.33f,false);
	}

	public void play_sound_chalk(){
		playAudioClip(soundChalk,0.09f,false);
	}

	public void play_sound_woop(){
		playAudioClip(soundWoop,1.2f,false);
	}

	public void play_sound_controller(){
		playAudioClip(soundController,0.7f,false);
	}

	/// <summary>
	/// Both clips start in the same frame and play over each other.
	/// </summary>
	public void play_sound_hitHead(){
		playAudioClip(soundPoink,1f,false);
		playAudioClip(soundHit,1f,false);
	}

	public void play_sound_oldmanBack(){
		playAudioClip(oldmanBack,0.12f,false);
	}

	public void play_sound_awBackScratch(){
		playAudioClip(awBack,0.7f,false);
	}

	public void play_sound_footsteps(){
		playAudioClip(soundFootsteps,1,false);
	}

	public void play_sound_stick(){
		playAudioClip(soundStick,0.55f,false);
	}

	/// <summary>
	/// PlayOneShot does not loop, so isLoop only affects later Play calls on the same source;
	/// overlapping one-shots mix instead of cutting each other off.
	/// </summary>
	public void playAudioClip(AudioClip aClip,float volume = 1, bool isLoop = false)
	{
		GetComponent<AudioSource>().loop = isLoop;
		GetComponent<AudioSource>().PlayOneShot(aClip,volume);
	}

	public void showItBaby(){
		origPic.SetActive(true);
		lorravelTools.setScaleXY(origPic,0.5974f,0.5974f);
		lorravelTools.fadeAlpha(origPic,1.7f,1f,0);
		Invoke("callBack",1.77f);
	}

	void callBack(){
		// SendMessage calls the method named functionName on every component of the target object;
		// with the default options Unity logs an error if none has it.
		sendMessageContainer.SendMessage(functionName);
	}

	// Update is called once per frame
	void Update () {
		
	}
}
