/*
 * Each effect call plays a one-shot on the object's own AudioSource, while music replaces the clip
 * on musicSource and loops it. The random sets pick one of three clips through
 * lorravelTools.randomInt. StopAllSounds, muteAll and unMuteAll act on both sources, so music and
 * effects stop or go silent together. Every music call, StopAllSounds and the mute pair read
 * musicSource, so it must be assigned first.
 */
using UnityEngine;

/// <summary>
/// Plays the game's sounds: one clip per effect through this object's AudioSource, and the music
/// on a looping source of its own. Scripts reach it through the static instance.
/// </summary>
public class SoundSystem : MonoBehaviour {

	/// <summary>
	/// Set in Awake, so the last SoundSystem to wake is the one every caller reaches.
	/// </summary>
	public static SoundSystem instance;

	public AudioSource musicSource;
	/// <summary>
	/// reset turns this object off.
	/// </summary>
	public GameObject chainsawGmObj;
	/// <summary>
	/// Only playRandomDuterteSound writes this flag, and only to true. While it is true, the bully
	/// request falls through to the random voices.
	/// </summary>
	public bool nasabiNaAngBUlly;

	#region music
	public AudioClip music_mainMenu;
	public AudioClip music_gameplay;
	public AudioClip music_bigBoss;
	public AudioClip music_shop;
	public AudioClip music_hulingMeryXmas;
	#endregion

	#region random sets
	public AudioClip duterteVoice1;
	public AudioClip duterteVoice2;
	public AudioClip duterteVoice3;
	public AudioClip duterteBully;
	public AudioClip hit1;
	public AudioClip hit2;
	public AudioClip hit3;
	public AudioClip die1;
	public AudioClip die2;
	public AudioClip die3;
	public AudioClip fireWave;
	#endregion

	#region effects
	public AudioClip sound_buyShop;
	public AudioClip sound_uiTab2;
	public AudioClip sound_uiTab;
	public AudioClip soundBonusGet;
	public AudioClip getWeapon;
	public AudioClip bulletShell1;
	public AudioClip bulletShell2;
	public AudioClip bulletShell3;
	public AudioClip sound_zombieEatingSound;
	public AudioClip sound_zombieEating2;
	public AudioClip sound_punch;
	public AudioClip sound_missleExplotion;
	public AudioClip sound_enemyNotice;
	public AudioClip sound_enableDisableWeaponClick;
	public AudioClip soundFireIgnite;
	public AudioClip explotion;
	public AudioClip hugeExplotion;
	public AudioClip zombieFastDead;
	public AudioClip timeBomb;
	public AudioClip sound_wreckFloor;
	public AudioClip sound_uiWood;
	public AudioClip sound_thiefAngry;
	public AudioClip sound_thiefAngry2;
	public AudioClip sound_killerAngry;
	public AudioClip sound_killerAngry2;
	public AudioClip sound_adictAngry;
	public AudioClip sound_adictAngry2;
	public AudioClip sound_killerDead;
	public AudioClip sound_silverCoin;
	public AudioClip soundBadge;
	public AudioClip sound_chestBox;
	public AudioClip sound_rogerFire;
	public AudioClip sound_rogerCall;
	public AudioClip sound_b2Fly;
	public AudioClip sound_missleb2Entrance;
	public AudioClip sound_rashomon;
	public AudioClip smokeJutsu;
	public AudioClip sound_lock;
	public AudioClip sound_atomicDrop;
	public AudioClip sound_atomicBomb;
	public AudioClip soundSummonGhost;
	public AudioClip soundGhost;
	public AudioClip soundRPG;
	public AudioClip soundNumbers;
	public AudioClip soundKnife;
	public AudioClip soundHaloBlaks;
	public AudioClip soundIceBomb;
	public AudioClip setOnIce;
	public AudioClip soundHeadshot;
	public AudioClip soundGokuTransform;
	public AudioClip gokuAngry;
	public AudioClip dragunBul;
	public AudioClip soundDropBomb;
	public AudioClip soundBigBossEat;
	public AudioClip soundAttack;
	public AudioClip bigbossDead;
	public AudioClip bigBossApear;
	public AudioClip motorCycle;
	public AudioClip bounceGrenade;
	#endregion

	void Awake(){
		instance = this;
	}

	/// <summary>
	/// volume scales this one shot only. PlayOneShot does not replace the source's clip, so
	/// overlapping effects can sound at once.
	/// </summary>
	public void playAudioClip(AudioClip aClip, float volume = 1, bool isLoop = false){
		GetComponent<AudioSource>().loop = isLoop;
		GetComponent<AudioSource>().PlayOneShot(aClip, volume);
	}

	/// <summary>
	/// Assigning the clip and calling Play restarts the track from its start, even when the same
	/// music is already playing.
	/// </summary>
	void playMusic(AudioClip music){
		musicSource.clip = music;
		musicSource.loop = true;
		musicSource.Play();
	}

	public void playMainMenuMusic(){
		playMusic(music_mainMenu);
	}

	public void playGameplayMusic(){
		playMusic(music_gameplay);
	}

	public void playBigBossMusic(){
		playMusic(music_bigBoss);
	}

	public void playShopMusicSound(){
		playMusic(music_shop);
	}

	public void playHulingMeryXmas(){
		playMusic(music_hulingMeryXmas);
	}

	public void StopAllSounds(){
		musicSource.Stop();
		// Stopping the effects source also cuts one-shots that are still playing.
		GetComponent<AudioSource>().Stop();
	}

	// The bully line is said once a run; every other call picks one of the three voices.
	public void playRandomDuterteSound(bool isBully){
		if(isBully && !nasabiNaAngBUlly){
			nasabiNaAngBUlly = true;
			playAudioClip(duterteBully);
			return;
		}
		// randomInt includes both ends, so 1 to 3 reaches each of the three cases with equal
		// chance.
		switch(lorravelTools.randomInt(1, 3)){
		case 1: playAudioClip(duterteVoice1); break;
		case 2: playAudioClip(duterteVoice2); break;
		case 3: playAudioClip(duterteVoice3); break;
		}
	}

	public void playRandomHit(){
		switch(lorravelTools.randomInt(1, 3)){
		case 1: playAudioClip(hit1); break;
		case 2: playAudioClip(hit2); break;
		case 3: playAudioClip(hit3); break;
		}
	}

	public void playSoundDie(){
		switch(lorravelTools.randomInt(1, 3)){
		case 1: playAudioClip(die1); break;
		case 2: playAudioClip(die2); break;
		case 3: playAudioClip(die3); break;
		}
	}

	public void playFireWave(){
		playAudioClip(fireWave);
	}

	// A new run starts with the chainsaw sound off.
	public void reset(){
		chainsawGmObj.SetActive(false);
	}

	/// <summary>
	/// Muted sources keep playing silently, so unMuteAll brings them back at their current point
	/// and not from the start.
	/// </summary>
	public void muteAll(){
		musicSource.mute = true;
		GetComponent<AudioSource>().mute = true;
	}

	public void unMuteAll(){
		musicSource.mute = false;
		GetComponent<AudioSource>().mute = false;
	}
}
