using UnityEngine;

public class MoveX : MonoBehaviour {
	public float mainSpeed;
	private Transform myTransform;

	// Use this for initialization
	void Start () {
		myTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {

	}

	void FixedUpdate(){
		// The step scales with groundSpeed, so the object nearly stops when a help call sets
		// groundSpeed to 0.0005.
		myTransform.position = new Vector2(myTransform.position.x + mainSpeed*GameVars.instance.groundSpeed,myTransform.position.y);
	}
}
