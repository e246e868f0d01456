/*
 * Spins the object about its Z axis by speed degrees every physics step.
 */
using UnityEngine;
public class rotateMe : MonoBehaviour {
	
	public float speed;
	void Start () {
	
	}
	
	void FixedUpdate () {
		transform.Rotate(Vector3.forward * speed);


	}
}
