/*
 * Launches a pooled bullet cap high into the air and plays one shell sound on its first collision.
 * Outside the main menu it returns to the pool on impact; otherwise it returns after a 12 s
 * timeout.
 */
using UnityEngine;

public class bulletCap : MonoBehaviour {
    Rigidbody2D rigidBody; 
    Transform myTransform;
    bool isDone;
    void OnEnable()
    {
        rigidBody = GetComponent<Rigidbody2D>();
        myTransform = transform;
 
        rigidBody.AddForce(Vector2.up * lorravelTools.randomDecimal(1200f,2500f));
        // The sideways bounds span both signs, so a cap may fly left or right.
        rigidBody.AddForce(Vector2.left    * lorravelTools.randomDecimal(-1200f,1200f));
        // Caps that never hit anything return to the pool after 12 s; a timer left from an earlier
        // flight is dropped first.
        CancelInvoke("balikSaPool");
        Invoke("balikSaPool" , 12f  );

        isDone = false;
    }

    public void balikSaPool(){

        ObjectPool.instance.PoolObject(gameObject);
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        // On the main menu the cap is kept after landing and can bounce around.
        if(GameVars.instance.notOnMainMenu)
        ObjectPool.instance.PoolObject(gameObject); // bawal to sa menu... 

        if(!isDone){

            // Only the values 1 to 3 pick a clip, and any other result plays nothing.
            switch(lorravelTools.randomInt(1, 5)){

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

            isDone = true;
        }
        

    }
    void Start () {}

    
    void Update () {}
}
