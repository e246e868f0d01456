/*
 * Scrolls the object through GameVars' shared mover unless ground movement is stopped. It wraps
 * the object to goBacktoX after it passes below maximumX, and pins its Y to the starting value.
 */
using UnityEngine;

public class sideScrollGameObj : MonoBehaviour {

	public float maximumX; //if reaches this amount that means its out of screen
	public float goBacktoX;

	public float mainSpeed;


	private Transform myTransform;
	private float origYPos;
	/// <summary>
	/// Caches the transform and the starting Y that Update restores.
	/// </summary>
	void Start(){
		myTransform = transform;
		origYPos = transform.localPosition.y;

	}
	void FixedUpdate () {
		if(GameVars.instance.stopGroundSpeed){
			return;
		}
		GameVars.instance.globalMoveX(myTransform, mainSpeed, false);

		if(myTransform.localPosition.x <maximumX){
			lorravelTools.setGameObjectX(gameObject, goBacktoX, true);
		}
	}
	void Update(){
		if(myTransform.localPosition.y != origYPos){
			lorravelTools.setGameObjectY(gameObject,origYPos, true);

		}
	}
}
