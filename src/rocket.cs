/*
 * A pooled rocket that accelerates to the right and spawns smoke every 0.025 seconds while
 * enabled. A triple-RPG rocket also drifts vertically at a random rate fixed at enable. It returns
 * to the pool after hitting a live enemy with an explosion, or on reaching x >= 8.4, y >= 5.56 or
 * y <= -5.55.
 */
using UnityEngine;

public class rocket : MonoBehaviour {

	private Transform myTransform;

	public bool isTripleRPG;

	private float speed;
	private float randYSpeed;
	// Use this for initialization
	void Start () {
	
	}

	void OnEnable()
	{

		myTransform = transform;

		transform.rotation = Quaternion.Euler(new Vector2(0, 0));


		// Speed restarts at zero on each use and grows by 0.015 per physics step. After 10 steps
		// the rocket moves 0.15 per step and has covered 0.825 in total.
		speed = 0f;

		// Cancelling before InvokeRepeating avoids stacking a second smoke timer. OnDisable also
		// cancels it when the rocket is pooled.
		CancelInvoke ("genSmk");
		InvokeRepeating ("genSmk", 0.025f, 0.025f);


		if (isTripleRPG)
			randYSpeed = lorravelTools.randomDecimal (-2f, 2f);
	}
	void OnDisable()
	{
		CancelInvoke ("genSmk");
	}

	void genSmk()
	{
		
		ObjectPool.instance.GetObjectForType("smoke", true,new Vector2( transform.position.x, transform.position.y));
	}
	
	void OnTriggerEnter2D(Collider2D collision)
	{


		if(collision.gameObject.tag == "enemy")
		{

			Enemy enemy = (Enemy)collision.gameObject.GetComponent("Enemy");
			// Rockets pass through dead enemies without exploding.
			if(!enemy.isDead)
			{
				SoundSystem.instance.playAudioClip(SoundSystem.instance.explotion, 1f);
				
				
				// The explosion is placed 1.5 units ahead of the rocket.
				ObjectPool.instance.GetObjectForType("explotion", true, new Vector2(myTransform.position.x + 1.5f, myTransform.position.y));
				
				balikSaPool();
			}
		}
		
	}

	public void balikSaPool()
	{
		ObjectPool.instance.PoolObject(gameObject);
	}

	void FixedUpdate()
	{
		
		if(transform.position.x >= 8.4f)
		{
			balikSaPool();
		}
		

		if(transform.position.y >= 5.56f)
		{
			balikSaPool();
		}
		

		if(transform.position.y <= -5.55f)
		{
			balikSaPool();
		}
		

		speed += 0.015f;
		lorravelTools.moveGameObjectX (gameObject, speed);

		if (isTripleRPG)
			lorravelTools.moveGameObjectY (gameObject, randYSpeed*0.012f);

	}
	
	// Update is called once per frame
	void Update () {
		

	}
}
