/*
 * Runs a summoned helper. cayatanoApear puts the parent at x -13.5 and has it walk after
 * pointToFollow. transforToHulk sets CAYATANO_IS_ON, plays the clip and sound, clears the
 * help-call button and the saved use flag, and after 0.33 s hulkRUN sends it running right. Past x
 * 14, FixedUpdate resets and hides it and keeps katataposLngNgHelpCall true for 6.3 s.
 */
using UnityEngine;

public class CayatanoHulk : MonoBehaviour {

	public static CayatanoHulk instance;
	public AudioClip soundHulk;
	public Animator cayatano;
	public GameObject cayatanoParent; //para mahindi lng ni cayatano yng active nyang tignan pag hulk na
	public bool isCayatanoWalking;
	public bool cayatanoIsHulk;
	public bool cayatanoIsRunning;
	public GameObject pointToFollow;
	public bool isAttacking;
	
	// Use this for initialization
	void Start () {
		// Set in Start, so instance is null for callers that run before it.
		instance = FindObjectOfType(typeof(CayatanoHulk)) as CayatanoHulk;
	}
	public void reset(){
		isCayatanoWalking = true;
		cayatanoIsHulk = false;
		cayatanoIsRunning = false;
		// hulkRUN later moves the sprite to Default at order 6 unless on Rashomon; reset puts it
		// back here.
		cayatano.GetComponent<SpriteRenderer>().sortingOrder = 8;
		cayatano.GetComponent<SpriteRenderer>().sortingLayerName = "helpCallHeroes";
	}
	public void cayatanoApear(){
		cayatanoParent.SetActive(true);
		cayatano.gameObject.SetActive(true);
		reset();
		lorravelTools.setGameObjectX(cayatanoParent,-13.5f,true);
		isAttacking = false;
		cayatano.Play("cayatanoWalking"); //para malakad yng cacatano at maging si hulk na
		isCayatanoWalking = true;
		lorravelTools.setGameObjectY(cayatanoParent,0.33f,true);
	}
	public void OnDisable(){ //antimano mo lng na ina-auto deactivate
		isCayatanoWalking = false;
		lorravelTools.setGameObjectX(cayatanoParent,-13.5f,true);
		Manager.instance.CAYATANO_IS_ON = false;
		isAttacking = false;
	}
	public void transforToHulk(){
		Manager.instance.CAYATANO_IS_ON = true;
		isCayatanoWalking = false;
		cayatanoIsHulk = true;
		// Toggling the object restarts its Animator so the clip plays from time 0.
		cayatano.gameObject.SetActive(false);
		cayatano.gameObject.SetActive(true);
		cayatano.Play("transformToHulk",-1,0f);
		Invoke("hulkRUN",0.33f);
		SoundSystem.instance.playAudioClip(soundHulk,1f,false);
		Manager.instance.deactivateBtnHelpCall(0);
		isAttacking = true;
		tutorial1st.instance.addAddtionalEnemiesForMiriamForTutorial();
		// The key is per save file, built from saveFileName.
		SecurePrefs.SetInt("cayatanoUsed"+GameVars.instance.saveFileName,0);
		
	}
	void hulkRUN(){
		cayatano.gameObject.SetActive(false);
		cayatano.gameObject.SetActive(true);
		cayatano.Play("hulkRun",-1,0f);
		cayatanoIsRunning = true;
		
		if (GameVars.instance.currentlyOnRashomon == false){
			cayatano.GetComponent<SpriteRenderer>().sortingOrder = 6;
			cayatano.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
		}
	}
	
	
	
	void FixedUpdate () {
		// Nothing moves while the parent is hidden.
		if (cayatanoParent.activeSelf == false){
			return;
		}
		if (isCayatanoWalking){
			lorravelTools.followGameObject2d(cayatanoParent.transform,pointToFollow.transform,0.012f);
		}
		// Walking and running never combine, since transforToHulk clears isCayatanoWalking.
		if (cayatanoIsRunning){
			lorravelTools.moveGameObjectX(cayatanoParent,0.10f);
		}
		if (cayatanoParent.transform.position.x >= 14){ //balik na ang mga pesteng mga heros ko
			lorravelTools.setGameObjectX(cayatanoParent,-13.5f,true);
			Manager.instance.CAYATANO_IS_ON = false;
			isAttacking = false;
			cayatanoIsHulk = false;
			cayatanoParent.SetActive(false);
			GameVars.instance.katataposLngNgHelpCall = true;
			// Invoke calls by method name, so renaming katatapusLngFalse or hulkRUN breaks them
			// without a compile error.
			Invoke("katatapusLngFalse",6.3f);
		}
	}
	public void katatapusLngFalse(){
		GameVars.instance.katataposLngNgHelpCall = false;
	}
}
