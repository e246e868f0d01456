/*
 * Launches a pooled time bomb along a random arc and arms it on its first collision. After a delay
 * it plays an explosion sound, spawns a big explosion above itself, returns to the pool and
 * flashes the screen. OnEnable must run before any collision, since it resets isDone and picks the
 * delay.
 */
using UnityEngine;
    public class TimeBomb : MonoBehaviour 
    {
            Rigidbody2D rigidBody; 
            Transform myTransform;
            bool fastExplode,isDone;
            float explotionTime = 2.00f;
    void OnEnable()
    {
        rigidBody = GetComponent<Rigidbody2D>();
        myTransform = transform;
 
        // The up force is given negative bounds, so the bomb is pushed downward while the larger
        // rightward force carries it across.
        rigidBody.AddForce(Vector2.up * lorravelTools.randomDecimal(-25.00f, -60.00f));
        rigidBody.AddForce(Vector2.right    * lorravelTools.randomDecimal(350.00f,400.00f));
        rigidBody.AddTorque(lorravelTools.randomDecimal(-10.00f,10.00f));
        lorravelTools.rotate2d(lorravelTools.randomInt(-360,360), gameObject);

        isDone = false;

        // With this GameVars flag set, the fuse is 0.55 s instead of 2 s and the ticking sound is
        // skipped on impact.
        if(GameVars.instance.katataposLngNgHelpCall){

            explotionTime = 0.55f;
            fastExplode = true;

        }else{

            explotionTime = 2.00f;
            fastExplode = false;

        }

    }


    public void genExplotion(){ // annimation event call...

        SoundSystem.instance.playAudioClip( SoundSystem.instance.hugeExplotion , 3.00f, false);
        ObjectPool.instance.GetObjectForType("bigExplotion",true, new Vector2(myTransform.position.x, myTransform.position.y+2.33f)  , 1 , false, false);
        ObjectPool.instance.PoolObject(gameObject);
        GameVars.instance.whiteFlashNow();
    }


    void OnCollisionEnter2D(Collision2D collision)
    {
        if(!isDone){
            
            if(!fastExplode) // para mas mabilis ang sound sa katak attack strat...
            SoundSystem.instance.playAudioClip( SoundSystem.instance.timeBomb, 3.00f, false);


            // Only the first collision after enabling schedules the explosion, and isDone stops
            // later bounces from stacking extra calls.
            Invoke("genExplotion" , explotionTime);
            isDone = true;
        }
    }
        void Start()   {}
        void FixedUpdate()
        {
            if(GameVars.instance.stopGroundSpeed) // e stop ang mga bullets kung pause na o katapus na ang stage...
            return;

        GameVars.instance.globalMoveX(transform, -0.33f , false); // <-------- pullin lahat ng bullets pa left sa bg...

        }

    }
