/*
 * Ejects a pooled shell up and to the left and plays one random shell sound on its first
 * collision. It then drifts left with the scrolling ground and returns to the pool 3 s after being
 * enabled.
 */
using UnityEngine;

public class bulletHelpCall : MonoBehaviour {

    // Use this for initialization
    void Start () {
        
    }

    Rigidbody2D rigidBody; 
    Transform myTransform;
    bool isDone;

 void OnEnable()
    {
        rigidBody = GetComponent<Rigidbody2D>();
        myTransform = transform;
 
        rigidBody.AddForce(Vector2.up * lorravelTools.randomDecimal(100.00f ,500.00f ));
        rigidBody.AddForce(Vector2.left    * lorravelTools.randomDecimal(25.00f ,150.00f));

        // isDone is reset here so a reused shell can play its sound again on its next flight.
        isDone = false;
        Invoke("balikSaPool" , 3f  );
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if(!isDone){

         switch(lorravelTools.randomInt(1, 3)){

            case 1: 
              SoundSystem.instance.playAudioClip(SoundSystem.instance.bulletShell1, 1.00f, false);  
              break;

            case 2: 
              SoundSystem.instance.playAudioClip(SoundSystem.instance.bulletShell2, 1.00f, false);  
              break;

            case 3: 
              SoundSystem.instance.playAudioClip(SoundSystem.instance.bulletShell3, 1.00f, false);  
              break;


            }


            // Setting the flag after the sound keeps later bounces silent.
            isDone = true;
        }
        
        
         
    }
    public void balikSaPool(){
        ObjectPool.instance.PoolObject(gameObject);

    }

        void FixedUpdate()
        {
            if(GameVars.instance.stopGroundSpeed) // e stop ang mga bullets kung pause na o katapus na ang stage...
            return;

        // The pull of -0.33 per physics step matches the bullet and TimeBomb drift, so shells stay
        // in step with the background.
        GameVars.instance.globalMoveX(myTransform, -0.33f , false); // <-------- pullin lahat ng bullets pa left sa bg...

        }



}
