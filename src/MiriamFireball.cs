/*
 * Runs a timed summon sequence driven by Invoke. summon shows and scales a seal, alerts active
 * enemies outside boss fights, and sets the GameVars help-call flags. One second later smoke
 * spawns, the character appears at 0.33 s, the voice plays at 1 s and the fireball fires at 1.55
 * s. stopJutsu runs 2.5 s after the fireball: it hides the character, clears the attacking flag
 * and holds katataposLngNgHelpCall true for 6.3 s.
 */
using UnityEngine;

public class MiriamFireball : MonoBehaviour {

	public GameObject seal;
	public AudioClip sound;
	public AudioClip milagro;
	public AudioClip smoke;
	public AudioClip fireBallSound;
	public Animator miriam;
	// Use this for initialization
	void Start () {
	
	}

	public void summon(){

		// Another summon does nothing until stopJutsu clears HELP_CALL_IS_ATTACKING, and also
		// while Cayatano is on.
		if (GameVars.instance.HELP_CALL_IS_ATTACKING || Manager.instance.CAYATANO_IS_ON){
			return;
		}

		SecurePrefs.SetInt("miriamUsed" + GameVars.instance.saveFileName,0);


		seal.SetActive(true);
		lorravelTools.fadeAlpha(seal, 0f, 1f, 0f);
		lorravelTools.setScaleXY(seal, 0f, 0f);
		lorravelTools.tweenScale(seal, 0.33f, 1.9f, 1.55f, 0.12f, "circ", true, "none");
		SoundSystem.instance.playAudioClip(sound, 1f, false);
		if(!GameVars.instance.BIG_BOSS_IS_ON){
			GameObject[] BRYAN = GameObject.FindGameObjectsWithTag("enemy");

			for(int i = 0; i <= BRYAN.Length -1; i++){
				if(BRYAN[i].activeSelf){
					BRYAN[i].GetComponent<Enemy>().activateAlertForDelayFireJutsu();
				}
			}
		}

		Invoke("summonWithSmoke", 1f);
		GameVars.instance.HELP_CALL_IS_ATTACKING = true;
		GameVars.instance.groundSpeed = 0.00055f;
		GameVars.instance.duterte.playStandingIdleAnim();
		GameVars.instance.katataposLngNgHelpCall = false;
	}

	public void katatapusLngFalse(){
		GameVars.instance.katataposLngNgHelpCall = false;
	}

	void summonWithSmoke(){
		SoundSystem.instance.playAudioClip(smoke, 1f, false);
		// Sixteen puffs (i from 0 to 15) are queued a millisecond apart, so they appear within the
		// next frames; stopJutsu queues eleven.
		for(int i = 0; i <= 15; i++){
			Invoke("genSmk", i * 0.001f);
		}
		Invoke("litawMiriam", .33f);
		Invoke("buga",1.55f);
		Invoke("milagroNatoVoice",1f);
	}

	void milagroNatoVoice(){
		SoundSystem.instance.playAudioClip(milagro,1f,false);
	}

	void litawMiriam(){
		miriam.gameObject.transform.parent.gameObject.SetActive(true);
	}

	void buga(){
		generateFireBall();
		miriam.Play("miriamFireball");
		SoundSystem.instance.playAudioClip(fireBallSound,1f,false);
		Invoke("stopJutsu",2.5f);
	}

	public void stopJutsu(){
		
		for(int i = 0; i <= 10; i++){
			Invoke("genSmk", i * 0.001f);
		}

		miriam.gameObject.transform.parent.gameObject.SetActive(false);
		SoundSystem.instance.playAudioClip(smoke,1f,false);
		lorravelTools.fadeAlpha(seal, 1f, 0f, 0f);

		GameVars.instance.HELP_CALL_IS_ATTACKING = false;
		GameVars.instance.getBackToWalkDuterte();
		GameVars.instance.katataposLngNgHelpCall = true;
		Invoke("katatapusLngFalse", 6.3f);
	}

	public void generateFireBall(){
		// The pooled fireball appears 0.9 to the right of and 1.33 above this object.
		ObjectPool.instance.GetObjectForType("fireBall", true,  new Vector2(transform.position.x + .9f, transform.position.y + 1.33f));
	}

	void genSmk(){
		ObjectPool.instance.GetObjectForType("smokeWhite", true, new Vector2(transform.position.x + .9f + lorravelTools.randomDecimal(-1f ,1f), transform.position.y + .55f + lorravelTools.randomDecimal(-1.72f, 2.33f)));
	}

	// Update is called once per frame
	void Update () {
	
	}
}
