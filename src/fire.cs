/*
 * Grows a pooled flame with an elastic tween and shrinks it after 12 s during a fire-drum wave, or
 * after 5.5 s otherwise. It then pools the flame 2.25 s later.
 */
using UnityEngine;

public class fire : MonoBehaviour {

    public void Start(){
        



    }


public void OnEnable(){

    lorravelTools.setScaleXY(gameObject , 0 , 0);
    lorravelTools.tweenScale(gameObject , 1.33f,1.33f,1.33f,0 , "elastic",true, "none");

    if(GameVars.instance.isFireDrumWave)
    Invoke("fadeNow" , 12.00f);
    else
    Invoke("fadeNow" , 5.50f);

}
 




    public void OnDisable(){

        // Only fadeNow is cancelled here, and the activeSelf checks guard a pending pool call.
        CancelInvoke("fadeNow");

    }

public void fadeNow(){

    if(!gameObject.activeSelf)
    return;

    lorravelTools.tweenScale(gameObject , 2.25f,0.5f,0.50f,0 , "expo",false, "none");
    Invoke("pool" , 2.25f);


}

public void pool(){

    if(!gameObject.activeSelf)
    return;
    
    ObjectPool.instance.PoolObject(gameObject);

}

        void FixedUpdate()
        {


        }


}
