/*
 * Drops the object from a fixed start point each time it is enabled. On landing it shows its wreck
 * and shakes the background once. It then scrolls left with the ground until it passes x = -15 and
 * disables itself.
 */
using UnityEngine;

public class atomicBomb : MonoBehaviour
{


	public GameObject wreck;

	private bool isOnGround;
	// Use this for initialization
	void Start()
	{


	}

	void OnEnable()
	{

		isOnGround = false;
		wreck.SetActive(false);
		lorravelTools.setGameObjectY (gameObject, 9.3f);
		lorravelTools.setGameObjectX (gameObject, 6f);

	}
	

	
	void FixedUpdate()
	{

		if (!isOnGround) {
			lorravelTools.moveGameObjectY (gameObject, -0.928f);
		}


		if (transform.position.y <= -0.11f)
		{
			lorravelTools.setGameObjectY (gameObject, -0.11f);
			wreck.SetActive(true);

			// isOnGround is still false only on the first landing step, so the background shakes
			// once per drop.
			if(!isOnGround)
				GameVars.instance.vibrateBG();
			
			isOnGround = true;
		}


		

		if(transform.position.x <= -15)
		{
			
			gameObject.SetActive(false);
		}
		
		
		if(isOnGround && !GameVars.instance.stopGroundSpeed)
			GameVars.instance.globalMoveX(transform, -0.125f);

	}
}
