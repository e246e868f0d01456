using UnityEngine;

public class DontDestroyOnLoadLorravel : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Keeps this object through later scene loads, such as the level load from the splash
		// screen.
		DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
