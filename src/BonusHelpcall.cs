/*
 * Runs a pooled pickup that is placed at x 12, y -1.5 on each enable, drifts left with the shared
 * ground scroll (faster while the boss flag is set) and deactivates itself past x -10.
 */
using UnityEngine;
using UnityEngine.UI;

public class BonusHelpcall : MonoBehaviour {

	private Transform myTransform;
	public float mainSpeed;

	// Use this for initialization
	void Start () {
		myTransform   = transform;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void OnEnable(){
		lorravelTools.setGameObjectXY(gameObject,12,-1.5f,false);
	}
	void FixedUpdate(){
		if (GameVars.instance.BIG_BOSS_IS_ON == true){
			lorravelTools.moveGameObjectX(gameObject,-0.12f);
		}
		if (myTransform.position.x <= -10){
			balikSaPool();
		}	if (GameVars.instance.stopGroundSpeed){return;}
		GameVars.instance.globalMoveX(myTransform,mainSpeed*1.25f,false);
	}
	
	public void balikSaPool(){
		gameObject.SetActive(false);
	}
}
