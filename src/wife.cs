using UnityEngine;

/// <summary>
/// Holds no state or logic; Start and Update are empty.
/// </summary>
public class wife : MonoBehaviour {

	void Start(){

	}
	// Update is called once per frame
	void Update () {
	}
}
