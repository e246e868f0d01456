/*
 * A pooled head that resets its rotation and velocity on each enable. It is launched with a random
 * upward force, sideways force and spin, and returns to the pool 3.3 seconds later.
 */
using UnityEngine;

public class head : MonoBehaviour
{

	private Rigidbody2D rigidBody;
	
	private Transform myTransform;
	// Use this for initialization
	void Start()
	{
		
	}
	public void OnEnable()
	{
		rigidBody = GetComponent<Rigidbody2D>();
		myTransform = transform;
		
		transform.rotation = Quaternion.Euler(new Vector2(0, 0));
		
		
		
		
		// Zeroing velocity keeps a reused head from adding the launch to the motion it had when it
		// was pooled.
		rigidBody.velocity = new Vector2(0f, 0f);
		
		rigidBody.AddForce(Vector2.up * lorravelTools.randomDecimal(77, 330));
		rigidBody.AddForce(Vector2.right * lorravelTools.randomDecimal(-200, 200));
		
		rigidBody.AddTorque(lorravelTools.randomDecimal(-50f, 50f));
		
		Invoke("balikSaPool", 3.3f);

	}

	
	void OnCollisionEnter2D(Collision2D collision)
	{
		
	}
	
	public void balikSaPool()
	{
		ObjectPool.instance.PoolObject(gameObject);
	}

	// Update is called once per frame
	void Update()
	{
		
	}
}
