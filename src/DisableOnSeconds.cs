using UnityEngine;

public class DisableOnSeconds : MonoBehaviour {
public float sec;
public bool onStart;
public bool onEnableGameObject = true;
	// Use this for initialization
	void Start () {
		// With onStart and onEnableGameObject both set, the first activation schedules disableMe
		// twice, because OnEnable runs before Start.
		if (onStart){
		Invoke("disableMe",sec);
		}
	}

	void OnEnable(){
		if (onEnableGameObject){
			Invoke("disableMe",sec);
		}
	}
	
	void disableMe () {
		gameObject.SetActive(false);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
