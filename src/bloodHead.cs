/*
 * A pooled head piece that picks a random sprite and a random size from 0.55 to 1.12. It starts at
 * a random tilt with spin and is launched upward with a random sideways push. Below y = -2.75 it
 * returns to the pool, and a large enough head may leave a floor stain.
 */
using UnityEngine;

public class bloodHead : MonoBehaviour
{
	public GameObject[] mySprite;
	
	private Rigidbody2D rigidBody;
	
	private Transform myTransform;
	
	private float size  = 1f;

	// Use this for initialization
	void Start()
	{
		myTransform = transform;
	}


	void OnEnable()
	{
		

		for(int a = 0; a<= mySprite.Length-1; a++)
		{
			mySprite[a].SetActive(false);
			
		}

		size = lorravelTools.randomDecimal (0.55f, 1.12f);
		lorravelTools.setScaleXY (gameObject, size, size);


		mySprite[lorravelTools.randomInt(0, mySprite.Length-1)].SetActive(true);
		
		rigidBody = GetComponent<Rigidbody2D>();


		lorravelTools.rotate2d (lorravelTools.randomDecimal (-90, 90), gameObject);

		rigidBody.AddTorque (lorravelTools.randomDecimal (-20f, 20f));
		rigidBody.velocity = new Vector2(0f, 0f);
		rigidBody.AddForce(Vector2.up * lorravelTools.randomDecimal(140f, 400f));

		// The range spans zero, so the push can go either left or right.
		rigidBody.AddForce(Vector2.left * lorravelTools.randomDecimal(-110f, 110f));
		
	}
	
	void removeMe()
	{
		ObjectPool.instance.PoolObject(gameObject);

		GameObject[] bloodFloors = GameObject.FindGameObjectsWithTag("bloodFloor");

		// Stains are capped at five active bloodFloor objects, the same limit blood uses.
		if(bloodFloors.Length >= 5)
			return;

		// Only heads sized 0.77 or more can leave a stain, so size is kept in a field from
		// OnEnable for this check.
		if(lorravelTools.randomInt(1, 2) == 1 && size >= 0.77f)
			ObjectPool.instance.GetObjectForType("bloodFloor", true,new Vector2( gameObject.transform.position.x, gameObject.transform.position.y));
	}
	
	// Update is called once per frame
	void Update()
	{
		
		if(myTransform.position.y < -2.75f)
		{
			removeMe();
		}
		
	}
}
