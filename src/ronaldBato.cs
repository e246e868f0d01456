/*
 * Runs a timed help-call attack through chained Invoke calls. attackNow sets shared GameVars flags
 * and slows the ground. downRope plays the entrance, barilBato shows the attack sprites and pushes
 * enemies, and stopBato ends the attack about 15 seconds later and drops a time bomb.
 * HELP_CALL_IS_ATTACKING blocks a second attackNow until stopBato clears it, and resetBato cancels
 * the pending steps once the attack sprites are showing.
 */
using UnityEngine;

public class ronaldBato : MonoBehaviour {
	public Animator armSprite;
	public Animator bodySprite;
	public GameObject entrance;

	public GameObject BATO_GAMEOBJECT;

	public static ronaldBato instance;

	public GameObject grenadePnt;

	public MiriamFireball miriamFireBall;

	public int sec;
	public bool batoIsAttacking;

	bool isDone;
	// Use this for initialization
	void Start () {
		instance = FindObjectOfType(typeof(ronaldBato)) as ronaldBato;
	}

	public void attackNow(){
		if (GameVars.instance.HELP_CALL_IS_ATTACKING ){
			return;
		}

		if (GameVars.instance.duterte.isDead){
			return;
		}
		Invoke("playBatoLineVoice",1.55f);

		isDone = false;
		Manager.instance.deactivateBtnHelpCall(1);
		// Writes 0 under a key tied to the current save file as the call starts.
		SecurePrefs.SetInt("batoUsed"+GameVars.instance.saveFileName,0);
		GameVars.instance.HELP_CALL_IS_ATTACKING = true;
		GameVars.instance.groundSpeed = 0.0005f;
		GameVars.instance.duterte.playStandingIdleAnim();
		// sec counts the whole seconds since the attack began: addSec first fires after 1s, and
		// the CancelInvoke keeps two counters from running together.
		sec =0;
		entrance.SetActive(false);
		Invoke("downRope",0.77f);
		CancelInvoke("addSec");
		InvokeRepeating("addSec",1f,1f);

		GameVars.instance.katataposLngNgHelpCall = false;
	}

	public void katatapusLngFalse(){
		GameVars.instance.katataposLngNgHelpCall = false;
	}

	void playBatoLineVoice(){
	}

	void addSec(){
		sec++;
	}

	public void downRope(){
		
		bodySprite.gameObject.SetActive(false);
		armSprite.gameObject.SetActive(false);
		entrance.SetActive(true);
		entrance.GetComponent<Animator>().Play("entranceDuterteHelpcall");
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_wreckFloor,1);
		Invoke("barilBato",0.55f);
		// The stop timer starts only here, so stopBato first runs about 15.77s after attackNow
		// (0.77 + 15).
		Invoke("stopBato",15f);
		print ("BATOOOOOOOOOOO "+entrance.transform.localPosition.y);
	}

	public void unDone(){
		isDone = false;
		stopBato();
	}

	public void stopBato(){
		if (!(batoIsAttacking)){
			return;
		}

		// While 4 or more enemies remain, stopping is put off. unDone calls stopBato again after
		// 0.33s, and isDone keeps just one retry pending at a time.
		if (GameVars.instance.enemyCount >= 4){
			if (!(isDone)){
				Invoke("unDone",0.33f);
				isDone = true;
			}
			return;
		}
		batoIsAttacking = false;
		bodySprite.gameObject.SetActive(false);
		armSprite.gameObject.SetActive(false);
		entrance.SetActive(true);
		entrance.GetComponent<Animator>().Play("duterteBalik");
		Invoke("deactivateEntrance",1f);
		GameVars.instance.HELP_CALL_IS_ATTACKING = false;
		CancelInvoke("addSec");
		GameVars.instance.getBackToWalkDuterte();
		GameVars.instance.katataposLngNgHelpCall = true;
		// katataposLngNgHelpCall stays true for 7.7s after the attack ends.
		Invoke("katatapusLngFalse",7.7f);
		Invoke("generateGrenade",0.15f);
	}


	public void deactivateEntrance(){
		entrance.SetActive(false);
	}

	public void barilBato(){
		entrance.SetActive(false);
		bodySprite.gameObject.SetActive(true);
		armSprite.gameObject.SetActive(true);
		batoIsAttacking = true;
		GameObject[] enemys = GameObject.FindGameObjectsWithTag("enemy");
		for (int i = 0; i <= enemys.Length -1; i++) {
			Enemy en = enemys[i].GetComponent<Enemy>();
			if (!(GameVars.instance.BIG_BOSS_IS_ON)){
				en.activateAlertBato();
			}
			// Only enemies at x of 1.12 or less are moved, by a random 0.55 to 0.7 along x.
			if (en.transform.position.x <= 1.12f){
				lorravelTools.moveGameObjectX(en.gameObject,lorravelTools.randomDecimal(0.55f,0.7f));
			}
		}
	}

	public void resetBato(){

		// batoIsAttacking becomes true only in barilBato, so during the 0.77s rope descent and the
		// 0.55s before the sprites show, this returns without cancelling anything.
		if (!(batoIsAttacking)){
			return;
		}
		isDone = false;
		iTween.StopByName("bato");
		CancelInvoke("barilBato");
		CancelInvoke("stopBato");
		CancelInvoke("unDone");
		lorravelTools.setGameObjectY(entrance,15f,true);
		bodySprite.gameObject.SetActive(false);
		armSprite.gameObject.SetActive(false);

		entrance.SetActive(false);

		iTween.StopByName("bato");
	}

	public void generateGrenade(){
		// The bomb appears 4 units to the right of grenadePnt. Because onlyPooled is true, no bomb
		// appears when the pool is empty.
		ObjectPool.instance.GetObjectForType("timeBomb", true, new Vector2(grenadePnt.transform.position.x + 4,grenadePnt.transform.position.y));
	}

	void Update(){

	}
}
