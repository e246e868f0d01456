/*
 * Moves the object up or down by mainSpeed every physics step and skips moving while the game is
 * paused.
 */
using UnityEngine;

public class MoveY : MonoBehaviour {

	public float mainSpeed;
	private Transform myTransform;
	
	public bool isLocal;
	// Use this for initialization
	void Start () {
		myTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {

	}

	void FixedUpdate(){
		if (Manager.instance.gameIsPaused){
			return;

	}
		// With isLocal the step is applied in the parent's space through localPosition; otherwise
		// it is applied in world space.
		if (isLocal){
			myTransform.localPosition = new Vector2(myTransform.localPosition.x,myTransform.localPosition.y + mainSpeed);
			
		} else {
			myTransform.position = new Vector2(myTransform.position.x,myTransform.position.y + mainSpeed);
			
		}
	}
	
}
