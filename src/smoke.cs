/*
 * Animates a pooled puff of smoke. Each enable fades it in, sets a random starting scale and drift
 * speed, and schedules removeIt, which fades it out and later hands it back to ObjectPool. Big
 * puffs grow larger and drift faster. FixedUpdate applies the drift every step and also scrolls
 * the puff with the ground unless ground movement is stopped.
 */
using UnityEngine;

public class smoke : MonoBehaviour {
	Transform myTransform;
	public bool isBig;
	float speedX;
	float speedY;
	// Use this for initialization
	void Start () {
	
	}

	void OnEnable(){
		if (isBig){
			myTransform = transform;
			lorravelTools.fadeAlpha(gameObject,0,0.77f,0);
			lorravelTools.fadeAlpha(gameObject,1.2f,1f,0.1f);

			// A big puff tweens to 2.5 times its random start scale; a start of 0.3 grows to 0.75.
			float finalScale = lorravelTools.randomDecimal(0.23f,0.33f);
			lorravelTools.setScaleXY(gameObject,finalScale,finalScale);
			lorravelTools.tweenScale(gameObject,lorravelTools.randomDecimal(1.2f,2f),finalScale * 2.5f,finalScale * 2.5f,0,"elastic",true,"none");
			speedX = lorravelTools.randomDecimal(-0.025f,0.025f);
			speedY = lorravelTools.randomDecimal(-0.0055f,0.015f);
			CancelInvoke("removeIt");
			Invoke("removeIt",1f);
		} else {
			myTransform = transform;
			lorravelTools.fadeAlpha(gameObject,0,0.77f,0);
			lorravelTools.fadeAlpha(gameObject,1.2f,0.7f,0.1f);
			lorravelTools.setScaleXY(gameObject,0.12f,0.12f);
			lorravelTools.tweenScale(gameObject,lorravelTools.randomDecimal(0.77f,1.2f),0.55f,0.75f,0,"elastic",true,"none");
			speedX = lorravelTools.randomDecimal(-0.0015f,0.0015f);
			speedY = lorravelTools.randomDecimal(-0.0077f,0.0077f);
			// Cancelling first keeps a removeIt left over from an earlier enable from cutting
			// short the new life.
			CancelInvoke("removeIt");
			Invoke("removeIt",1.2f);
		}


	}

	void OnDisable(){
		CancelInvoke("removeIt");

	}

	/// <summary>
	/// A big puff lasts about 2.2s in all (1 + 1.2) and a small one about 1.97s (1.2 + 0.77) before
	/// it returns to the pool.
	/// </summary>
	void removeIt(){
		if (isBig){
			lorravelTools.fadeAlpha(gameObject,1,0,0.1f);
			Invoke("poolIt",1.2f);
		} else {
			lorravelTools.fadeAlpha(gameObject,0.77f,0,0.1f);
			Invoke("poolIt",0.77f);
		}
	}

	void poolIt(){
		ObjectPool.instance.PoolObject(gameObject);
	}

	void FixedUpdate(){
		lorravelTools.moveGameObjectX(gameObject,speedX);
		lorravelTools.moveGameObjectY(gameObject,speedY);
		if (GameVars.instance.stopGroundSpeed){
			return;
		}
		GameVars.instance.globalMoveX(myTransform,-0.33f,false);
	}
}
