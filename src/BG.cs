using UnityEngine;

/// <summary>
/// The scrolling background. reset puts its scrolling parts back where they stood when the scene
/// loaded, for a new run.
/// </summary>
public class BG : MonoBehaviour {

	public static BG instance;

	public Transform[] scrollingParts;
	private Vector3[] origPositions;

	void Awake(){
		instance = this;
		origPositions = new Vector3[scrollingParts.Length];
		for(int i = 0; i <= scrollingParts.Length - 1; i++){
			origPositions[i] = scrollingParts[i].localPosition;
		}
	}

	public void reset(){
		for(int i = 0; i <= scrollingParts.Length - 1; i++){
			scrollingParts[i].localPosition = origPositions[i];
		}
	}
}
