using UnityEngine;

public class fireBall : MonoBehaviour {

    // Use this for initialization
    void Start () {
        
        }

 void OnEnable(){

    // Scale is reset to 0.1 so that every reuse replays the grow tween.
    lorravelTools.setScaleXY(gameObject , 0.1f , 0.1f);
    lorravelTools.tweenScale(gameObject , 2.5f,1.7f,1.77f,0.1f , "expo",true, "none");

}   

    void Update () {}
    


void FixedUpdate()
    {


    lorravelTools.moveGameObjectX(gameObject , 0.09f); // <-------------------------- move ang mga bullets using X only forward..


    // The cutoff is further out than the bullets' 8.4.
    if(transform.position.x  >= 9.25f  ) // kung hinuli na ang camera or nag search na para di tuloy tuloy ang physics...
     {

          balikSaPool();
      }

}

public void balikSaPool(){
        ObjectPool.instance.PoolObject(gameObject);
    }





}
