/*
 * Throws a pooled fire bomb or fire drum, which ignites 0.15 s after it first hits the object
 * named BACKGROUNDS. A bomb makes one ground flame and a drum makes three, then the thrower
 * returns itself to the pool. OnEnable also records the kind in GameVars.isFireDrumWave, which
 * fire reads to choose how long flames last.
 */
using UnityEngine;

public class fireBomb : MonoBehaviour {
    Rigidbody2D rigidBody; 
    Transform myTransform;
    bool isFirstTym;

    public bool isFireDrum;

    /// <summary>
    /// Flames spawn at this fixed height, not at the bomb's own y.
    /// </summary>
    private float fireYPosition = -3.1f;


    bool isDone;

    
    void Start () {}
    void OnEnable()
    {
        rigidBody = GetComponent<Rigidbody2D>();
        myTransform = transform;
 

        if(isFireDrum){

         GameVars.instance.isFireDrumWave = true;

         rigidBody.AddForce(Vector2.up * lorravelTools.randomDecimal(360.00f,450.00f));
         rigidBody.AddForce(Vector2.right    * lorravelTools.randomDecimal(450.00f ,520.00f));
        rigidBody.AddTorque(lorravelTools.randomDecimal(-20.00f,20.00f));

        }else{

            GameVars.instance.isFireDrumWave = false;

        rigidBody.AddForce(Vector2.up * lorravelTools.randomDecimal(400.00f,550.00f));
        rigidBody.AddForce(Vector2.right    * lorravelTools.randomDecimal(360.00f ,433.00f ));
        rigidBody.AddTorque(lorravelTools.randomDecimal(-2.00f,-2.00f));

        }
        

        isFirstTym = false;
        isDone = false;
    }


  public void genFireWave(){


        SoundSystem.instance.playAudioClip(SoundSystem.instance.soundFireIgnite , 2.00f ,false);
        createFire(new Vector2(myTransform.position.x , fireYPosition));
        ObjectPool.instance.PoolObject(gameObject); // balik sa pool...

    }

 public void genWildFireWave(){ // kung fire drum...


        SoundSystem.instance.playAudioClip(SoundSystem.instance.soundFireIgnite , 3.30f ,false);

        // For a drum landing at x = 1.0 this gives -1.0, 1.0 and 3.0, and the +0.77 below moves
        // them to -0.23, 1.77 and 3.77.
        float[] fireSpawnPositions = new float[]{myTransform.position.x - 2.00f , myTransform.position.x , myTransform.position.x + 2.00f}; // triple combo ang apoy ng fire drum...

        for(int i = 0 ; i <= 2 ; i++){


        createFire(new Vector2(fireSpawnPositions[i] + 0.77f ,fireYPosition));
        }
            ObjectPool.instance.PoolObject(gameObject); // balik sa pool...

    }

    void createFire(Vector2 pos){

       ObjectPool.instance.GetObjectForType("fireWave", true,pos , 1 , false, false);

    }





    void OnCollisionEnter2D(Collision2D collision){


        if(!isDone && collision.gameObject.name == "BACKGROUNDS"){// mga nasa ilalim nlng e trigger ang fire...


         if(isFireDrum)
         Invoke("genWildFireWave" , 0.15f);
         else
         Invoke("genFireWave" , 0.15f);

       // The flag is set at once so bounces during the 0.15 s delay cannot schedule a second
       // ignition.
       isDone = true;
        }
  
    }



    void Update () {}
}
