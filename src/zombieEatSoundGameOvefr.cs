using UnityEngine;

public class zombieEatSoundGameOvefr : MonoBehaviour {

	void Start(){

	}

	public void zombieKaen(){
		// The second argument is re-randomized between 0.15 and 1 on every call.
		SoundSystem.instance.playAudioClip (SoundSystem.instance.sound_zombieEatingSound,lorravelTools.randomDecimal(0.15f,1f),false);

	}
	// Update is called once per frame
	void Update () {
	}
}
