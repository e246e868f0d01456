/*
 * Each enabled missile starts at a random x from 4 to 11 at height 4.5, with a random leftward
 * drift, and falls 0.55 per physics step. At y = -3 it returns to the pool, plays an explosion
 * sound, spawns an explosion at its spot and shakes the background.
 */
using UnityEngine;

public class b2Missle : MonoBehaviour
{
	private float missleSpeedX;

	// Use this for initialization
	void Start()
	{


	}
	public void OnEnable()
	{

		lorravelTools.setGameObjectXY(gameObject, lorravelTools.randomDecimal(4f, 11f), 4.5f);

		missleSpeedX = lorravelTools.randomDecimal(-0.525f, -0.4f);



	}
	void FixedUpdate()
	{

		lorravelTools.moveGameObjectX(gameObject, missleSpeedX);
		lorravelTools.moveGameObjectY(gameObject, -0.55f);


		if(gameObject.transform.position.y <= -3)
		{
			ObjectPool.instance.PoolObject(gameObject);
			SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_missleExplotion, 1f);
			
			ObjectPool.instance.GetObjectForType("MissleExplotion", true,new Vector2( gameObject.transform.position.x, gameObject.transform.position.y));

			GameVars.instance.vibrateBG();
		}

		
		


		


	}
}
