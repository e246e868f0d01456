/*
 * A floor stain that plays one of two animations at random and grows from unit scale. It scrolls
 * left with the ground unless ground movement is stopped, and returns itself to the pool 1.55
 * seconds after each enable.
 */
using UnityEngine;

public class bloodFloor : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{


	}

	void OnEnable()
	{
		

		if(lorravelTools.randomInt(1, 2) == 1)
			GetComponent<Animator> ().Play ("bloodFloorAnim");
		else
			GetComponent<Animator> ().Play ("bloodFloorAnim2");


		lorravelTools.setScaleXY (gameObject, 1f, 1f);
		lorravelTools.tweenScale(gameObject, 1.2f, 2.33f, 2.33f, 0f, "circ");

		// Cancelling first stops a return still pending from an earlier use from pooling this
		// reuse early.
		CancelInvoke ("poolMe");

		Invoke ("poolMe", 1.55f);


	}

	void poolMe()
	{
		ObjectPool.instance.PoolObject(gameObject);
	}

	void FixedUpdate()
	{
		if(GameVars.instance.stopGroundSpeed)
			return;
		
		GameVars.instance.globalMoveX(transform, -0.4125f);

	}


	// Update is called once per frame
	void Update()
	{
		


	}
}
