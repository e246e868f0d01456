/*
 * Each physics step shifts the object on X through GameVars unless stopGroundSpeed is set; getIt
 * counts it, plays a sound, moves it on Y, and hands it to ObjectPool after 1.55 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class dragonball : MonoBehaviour {
	private Transform myTransform;

	public bool isGeted;

	// Use this for initialization
	void Start () {
		myTransform = transform;
	}
	void FixedUpdate () {
		if (isGeted) {
			lorravelTools.moveTransformY(myTransform,1.33f);
		}
		if(GameVars.instance.stopGroundSpeed) return;
		GameVars.instance.globalMoveX(myTransform,-0.41250002F,false);
	}
	public void OnEnable () {
		// Reset on each enable so a reused object starts uncollected.
		isGeted=false;
	}
	public void getIt(){
		GameVars.instance.dragonballCount++;
		SoundSystem.instance.playAudioClip(SoundSystem.instance.dragunBul);
		isGeted=true;
		Invoke("poolIt",1.55F);
	}
	public void poolIt(){
		ObjectPool.instance.PoolObject(gameObject);
	}
}
