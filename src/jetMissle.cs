/*
 * A missile fired from the jet. On enable it is tilted 16.5 degrees, faces the way the jet is
 * heading and starts with a trigger collider. A trigger hit on a land-tagged object, or any
 * physical collision, schedules explode 0.33 seconds later, which pools the missile, plays a sound
 * and spawns an explosion.
 */
using UnityEngine;

public class jetMissle : MonoBehaviour
{

	private bool isHit;

	private Rigidbody2D rigidBody2d;

	// Use this for initialization
	void Start()
	{
		rigidBody2d = gameObject.GetComponent<Rigidbody2D> ();
	}
	void OnEnable()
	{

		isHit = false;

		GetComponent<BoxCollider2D> ().isTrigger = true;

		lorravelTools.rotate2d (16.5f, gameObject);

		if (GameVars.instance.jet.GetComponent<Jet> ().pabalikNa) {
			// Taking Mathf.Abs before setting the sign ties the facing to pabalikNa alone, even if
			// an earlier use left the scale negative.
			lorravelTools.setScaleX (gameObject, Mathf.Abs (gameObject.transform.localScale.x) * -1);
		} else {
			lorravelTools.setScaleX (gameObject, Mathf.Abs (gameObject.transform.localScale.x));
		}

	}



	void OnTriggerEnter2D(Collider2D collision)
	{

		if (isHit)
			return;
		
		if(collision.gameObject.tag == "land")
		{
			// Turning the collider solid lets the missile rest on the land during the delay before
			// it explodes.
			GetComponent<BoxCollider2D> ().isTrigger = false;

			Invoke("explode", 0.33f);

			// isHit makes the first qualifying contact the only one that schedules explode.
			isHit = true;
		}

	}

	void OnCollisionEnter2D(Collision2D col)
	{
		if (isHit)
			return;
		
		Invoke("explode", 0.33f);

		isHit = true;
	}


	void explode()
	{
		ObjectPool.instance.PoolObject(gameObject);
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_missleExplotion, 1f);
		ObjectPool.instance.GetObjectForType("MissleExplotion", true,new Vector2( gameObject.transform.position.x, gameObject.transform.position.y));
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
}
