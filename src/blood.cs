/*
 * A pooled blood particle that shows one randomly chosen sprite variant when enabled. It starts
 * shrunk and tweens back to its original scale, and physics throws it up and sideways, further
 * right while the chainsaw is in use. Once it falls below y = -3.3 it returns to the pool and may
 * leave a floor stain.
 */
using UnityEngine;

public class blood : MonoBehaviour
{

	public GameObject[] mySprite;

	private Rigidbody2D rigidBody;

	private Transform myTransform;


	
	private Vector2 origScale;

	// Use this for initialization
	void Start()
	{
		myTransform = transform;
	}

	void Awake()
	{
		// The scale is captured once in Awake, before any enable shrinks the object, so each reuse
		// tweens back to the prefab's own scale rather than a shrunken one.
		origScale.x = gameObject.transform.localScale.x;
		origScale.y = gameObject.transform.localScale.y;
	}


	void OnEnable()
	{
		

		for(int a = 0; a<= mySprite.Length-1; a++)
		{
			mySprite[a].SetActive(false);
			
		}

		mySprite[lorravelTools.randomInt(0, mySprite.Length-1)].SetActive(true);

		rigidBody = GetComponent<Rigidbody2D>();

		// Velocity is zeroed so a reused particle does not add its leftover motion to the new
		// launch forces.
		rigidBody.velocity = new Vector2(0f, 0f);

		float newScale = lorravelTools.randomDecimal (0.23f, 0.5f);
		lorravelTools.setScaleXY (gameObject, origScale.x * newScale, origScale.x * newScale);


		lorravelTools.tweenScale (gameObject, lorravelTools.randomDecimal (0.05f, 1f), origScale.x, origScale.y);


		if(GameVars.instance.isUsingChainsaw)
		{
			rigidBody.AddForce(Vector2.up * lorravelTools.randomDecimal(200f, 250f));
			rigidBody.AddForce(Vector2.right * lorravelTools.randomDecimal(330f, 600f));
		}else
		{
			rigidBody.AddForce(Vector2.up * lorravelTools.randomDecimal(150f, 330f));
			rigidBody.AddForce(Vector2.right * lorravelTools.randomDecimal(-110f, 500f));
		}
		
	}

	void removeMe()
	{
		ObjectPool.instance.PoolObject(gameObject);
		
		if(lorravelTools.randomInt(1, 3) == 1)
		{
			GameObject[] bloodFloors = GameObject.FindGameObjectsWithTag("bloodFloor");
			
			

			// A stain is spawned only while fewer than five active bloodFloor-tagged objects are
			// found, which caps how many stains can exist at once.
			if(bloodFloors.Length < 5)
				ObjectPool.instance.GetObjectForType("bloodFloor", true,new Vector2( gameObject.transform.position.x, gameObject.transform.position.y));
		}
	}

	// Update is called once per frame
	void Update()
	{

		if(myTransform.position.y < -3.3f)
		{
			removeMe();
		}

	}
}
