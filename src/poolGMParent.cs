/*
 * Returns this object's parent to the pool when poolObjectParent is called, which requires the
 * object to have a parent.
 */
using UnityEngine;

public class poolGMParent : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{

	}


	public void poolObjectParent()
	{
		ObjectPool.instance.PoolObject(gameObject.transform.parent.gameObject);

	}

	void Update()
	{

		
	}
}
