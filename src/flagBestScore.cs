/*
 * A marker that appears once the current run's score passes the saved highscore. Every 1.55
 * seconds it recomputes the score. When the score exceeds a positive highscore it sets canMove,
 * and FixedUpdate scrolls it left until x = -14. It also sets isDone, which stops further checks.
 * reset clears both flags and puts it back at x = 12.
 */
using UnityEngine;

public class flagBestScore : MonoBehaviour {

	private Transform myTransform; 

	public static flagBestScore instance;
	
	public int score;

	private bool canMove;

	public bool isDone;

	// Use this for initialization
	void Start () {
		instance = FindObjectOfType(typeof(flagBestScore)) as flagBestScore;
		myTransform = transform;

		InvokeRepeating ("checkIfNaHighscore", 1.55f, 1.55f);
	}


	void checkIfNaHighscore()
	{

		if (isDone) 
			return;
		// With no saved highscore above zero, the flag never shows.
		if (GameVars.instance.highscore <= 0)
			return;
		 
		// Multiplication binds first, so 10 kills at level 3 give 10 * 3 - 5 = 25.
		score = GameVars.instance.kills * GameVars.instance.BIG_BOSS_LEVEL - 5;

		if (score > GameVars.instance.highscore)
		{
			startShow();
			isDone = true;
		}
	}

	public void startShow()
	{
		canMove = true;
	}

	public void reset()
	{
		isDone = false;
		canMove = false;

		lorravelTools.setGameObjectX (gameObject, 12f);
	}


	// Update is called once per frame
	void Update () {

	
	}

	void FixedUpdate()
	{
		if(GameVars.instance.stopGroundSpeed)
			return;
		
		if (!canMove)
			return; 

		if (myTransform.position.x <= -14)
		{
			
			
			return;
		}



		GameVars.instance.globalMoveX(myTransform, -0.33f);
		
	}
}
