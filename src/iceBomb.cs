/*
 * A thrown ice bomb that is launched up and right with random force on each enable. On its first
 * collision with the object named BACKGROUNDS it waits 0.15 seconds, then plays a sound, spawns an
 * iceWave at its position and returns to the pool.
 */
using UnityEngine;

public class iceBomb : MonoBehaviour
{

	private Rigidbody2D rigidBody;
	
	private Transform myTransform;
	
	private bool isFirstTym;
	private bool isDone;

	// Use this for initialization
	void Start()
	{
		
	}
	void OnEnable()
	{
		
		rigidBody = GetComponent<Rigidbody2D>();
		
		myTransform = transform;
		
		
		rigidBody.AddForce(Vector2.up * lorravelTools.randomDecimal(360f, 450f));
		
		rigidBody.AddForce(Vector2.right * lorravelTools.randomDecimal(390f, 420f));

		isFirstTym = false;
		isDone = false;

	}
	
	
	public void genExplotion ()
	{
		SoundSystem.instance.playAudioClip (SoundSystem.instance.soundIceBomb, 2f);
		ObjectPool.instance.GetObjectForType("iceWave", true, new Vector2(myTransform.position.x, myTransform.position.y));


		ObjectPool.instance.PoolObject(gameObject);

	}
	
	void OnCollisionEnter2D(Collision2D collision)
	{
		
		
		if((isDone == false) && collision.gameObject.name == "BACKGROUNDS" )
		{

			Invoke("genExplotion", 0.15f);
			
			// isDone stops later collisions during the delay from scheduling a second explosion.
			isDone = true;
			
			
		}
		
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
}
