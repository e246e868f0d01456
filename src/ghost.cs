/*
 * Pops in with an elastic scale tween each time it is enabled. It then drifts right by 0.12 per
 * physics step and returns to the pool at x = 10.
 */
using UnityEngine;

public class ghost : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{


	}
	public void OnEnable()
	{

		lorravelTools.setScaleXY (gameObject, 0f, 0f);
		lorravelTools.tweenScale (gameObject, 1f, 1.12f, 1.12f, 0f, "elastic");


	}




	void FixedUpdate()
	{

		lorravelTools.moveGameObjectX (gameObject, 0.12f);
		if (transform.position.x >= 10f)
			ObjectPool.instance.PoolObject (gameObject);
	}
}
