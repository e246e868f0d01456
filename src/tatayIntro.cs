using UnityEngine;

public class tatayIntro : MonoBehaviour {
	public Animator character;
	// Use this for initialization
	void Start () {
		float time = 2.0f;
		lorravelTools.tweenPosition(gameObject, time, -0.2f,gameObject.transform.position.y, 0.12f, "none", true, false, "none");
		// playAlong waits for the tween to finish, plus 0.33s.
		Invoke("playAlong",time + 0.33f);
		
		
	}

	void playAlong(){
		character.Play("playAlong");
	}



	// Update is called once per frame
	void Update () {
	
	}
}
