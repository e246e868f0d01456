/*
 * Handles a pickup that is a silver or gold coin or a chest box. Each enable resets its state and
 * launches a chest box by physics from a fixed point. getIt adds its worth to the counters, plays
 * a sound, and pools the pickup or hides it. A collected coin rises every physics step, and every
 * pickup scrolls left with the ground unless it is stopped. Gold is applied after enabling through
 * setToGold.
 */
using UnityEngine;

public class star : MonoBehaviour {
	Transform myTransform;
	public bool isGeted;

	public bool isBossStar;

	public bool isChestBox;

	Rigidbody2D rigidBody;

	public GameObject silver;
	public GameObject gold;

	public bool isGold;
	void Start () {
		myTransform = transform;
	}
	
	void FixedUpdate () {
		if (isGeted && !isChestBox){
			lorravelTools.moveTransformY(myTransform,1.25f);
		}
		if (GameVars.instance.stopGroundSpeed){
			return;
		}
		GameVars.instance.globalMoveX(myTransform,-0.4125f,false);
	}

	void Update(){
		// Keeps the pickup from going below y = -3.
		if (myTransform.position.y <= -3){
			lorravelTools.setTransformY(myTransform,-3);
		}
	}

	public void OnEnable(){
		isGeted = false;
		isGold = false;
		if (isChestBox){
			print ("kalabaw123");
			lorravelTools.setGameObjectXY(gameObject,2f,-1.7f,false);
			rigidBody = GetComponent<Rigidbody2D>();
			rigidBody.isKinematic = false;
			rigidBody.AddForce (new Vector2(lorravelTools.randomDecimal(200,330),lorravelTools.randomDecimal(550,800)));
		} else {
			if (isGold){
				silver.SetActive(false);
				gold.SetActive(true);
			} else {
				silver.SetActive(true);
				gold.SetActive(false);
			}
		}
	}

	public void setToGold(){
		isGold = true;
		silver.SetActive(false);
		gold.SetActive(true);
	}

	void OnCollisionEnter2D(Collision2D collision)
	{
		// rigidBody is set only on chest boxes, so only a chest box stops simulating when it lands
		// on a "land"-tagged object.
		if (collision.gameObject.tag == "land" && rigidBody){
			rigidBody.isKinematic = true;
		}
	}

	public void getIt(){
		if (!(isChestBox)){
			if (isGold){
				SoundSystem.instance.playAudioClip(SoundSystem.instance.soundBadge,1);
			} else {
			SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_silverCoin,1);
			}
		}
		// Worth is 1 for silver and 7 for gold; a chest box gives 50 times BIG_BOSS_LEVEL, so
		// level 3 gives 150.
		int per = 1;
		if ( isGold){
			per = 7;
		}

		if (isChestBox){

			SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_chestBox,1);
			per = 50 * GameVars.instance.BIG_BOSS_LEVEL;

			// These checks run in order, so a later match overwrites an earlier one. At player x 2
			// the panel ends at 115, at x -2 it ends at -100, and above 4.5 it does not move.
			if (GameVars.instance.duterte.transform.position.x <= 4.5f)
				lorravelTools.setGameObjectX(Manager.instance.uiChestBoxContainer,240);

			if (GameVars.instance.duterte.transform.position.x <= 3f)
				lorravelTools.setGameObjectX(Manager.instance.uiChestBoxContainer,115);

			if (GameVars.instance.duterte.transform.position.x <= 1.5f)
				lorravelTools.setGameObjectX(Manager.instance.uiChestBoxContainer,0);

			if (GameVars.instance.duterte.transform.position.x <= -1f)
				lorravelTools.setGameObjectX(Manager.instance.uiChestBoxContainer,-100);

			Manager.instance.uiChestBoxTextVal.text = "+"+per;


			Manager.instance.uiChestBox.SetActive(true);

			}


		GameVars.instance.starCount+=per;
		Manager.instance.TATAY_BADGE+=per;
		isGeted = true;
		if (!(isChestBox)){
		// A coin stays active for 1.55s so it can rise before pooling; a chest box is only
		// deactivated and never returned to the pool.
		Invoke("poolIt",1.55f);
		} else {
			gameObject.SetActive(false);
		}
	}

	public void poolIt(){
		ObjectPool.instance.PoolObject(gameObject);
	}
}
