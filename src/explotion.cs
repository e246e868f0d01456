using UnityEngine;

public class explotion : MonoBehaviour {

    void OnEnable()
    {




    }
    /// <summary>
    /// Nothing in this class calls this, so the explosion stays active until something else does.
    /// </summary>
    public void balikSaPool(){

        ObjectPool.instance.PoolObject(gameObject);
    }

    // Update is called once per frame
    void Update () {
        
    }
}
