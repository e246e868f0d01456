/*
 * Returns the wave to the object pool whenever balikSaPool is called.
 */
using UnityEngine;

public class iceWave : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{

	}


	public void balikSaPool()
	{
		ObjectPool.instance.PoolObject(gameObject);
	}
	

	void Update()
	{

		
	}
}
