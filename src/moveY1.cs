/*
 * Moves the object along Y by speed each physics step, sending it to -90 once local Y reaches
 * 1080.
 */
using UnityEngine;
public class moveY1 : MonoBehaviour {

	public float speed;
	void OnEnable(){
		lorravelTools.setGameObjectY(gameObject,171.7f ,true);

	}
	void Start () {
	
	}
	
	void FixedUpdate () {
		lorravelTools.moveGameObjectY(gameObject,speed);
		if(transform.localPosition.y >= 1080f){
			lorravelTools.setGameObjectY(gameObject,-90 ,true);
		}


	}
}
