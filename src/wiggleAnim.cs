/*
 * Pulses the object's scale between its starting size and max_size times that, stepping both axes
 * by wiggleSpeed and reversing at either bound.
 */
using UnityEngine;

public class wiggleAnim : MonoBehaviour {
	

	public float wiggleSpeed = 0.0033f;
	public float max_size = 1.2f;

	float maxSize;

	Vector2 origScale;
	Vector2 changingScale;

	void Start () {
		origScale.x = gameObject.transform.localScale.x;
		origScale.y = gameObject.transform.localScale.y;
		changingScale = origScale;
		// For example, a start scale of 1 with max_size 1.2 gives a bound of 1.2; only X is
		// tested.
		maxSize = origScale.x* max_size;
	}
	void OnEnable(){
	}
	void FixedUpdate () {
		changingScale.x += wiggleSpeed;
		changingScale.y += wiggleSpeed;
	
		if(changingScale.x >= maxSize){
			wiggleSpeed *= -1;
		}
		if(changingScale.x < origScale.x){
			wiggleSpeed *= -1;
		}
		lorravelTools.setScaleXY(gameObject,changingScale.x ,changingScale.y );

	}
}
