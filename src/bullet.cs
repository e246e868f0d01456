using UnityEngine;

/// <summary>
/// Pooled ejected shell. It returns to the pool on a timer, not on impact.
/// </summary>
public class bullet : MonoBehaviour {

    // Use this for initialization
    void Start () {
        
    }

    Rigidbody2D rigidBody; 
    Transform myTransform;
    public bool isShotgunShell;
    bool isDone;

 void OnEnable()
    {
        rigidBody = GetComponent<Rigidbody2D>();
        myTransform = transform;
 


        //ang shell po ng bullet sa legio sg sa ground lumalabas kaya iba ang lakas nya..

        rigidBody.AddForce(Vector2.up * lorravelTools.randomDecimal( 100.00f * GameVars.instance.blowBackBulletStrength , 500.00f * GameVars.instance.blowBackBulletStrength  ));
        // Both force bounds scale with blowBackBulletStrength. A strength of 2 gives bounds of 200
        // and 1000 upward, and 50 and 300 leftward.
        rigidBody.AddForce(Vector2.left    * lorravelTools.randomDecimal(25.00f * GameVars.instance.blowBackBulletStrength ,150.00f * GameVars.instance.blowBackBulletStrength));

        // Reset on every enable because the object is pooled. Only the first collision after
        // enabling plays a sound.
        isDone = false;
        // The shell returns to the pool 5 s after enabling, whether or not it collides.
        Invoke("balikSaPool" , 5f  );
    }




    void OnCollisionEnter2D(Collision2D collision)
    {


        // Shotgun shells stay silent, but they still move and return to the pool as usual.
        if(isShotgunShell) // bawal mag sound ng mga pump action shotgun na shell sa bg and shell...
        return;

        if(!isDone){

         // Only results 1 to 3 play a clip. Any other value plays nothing.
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

        // Moves with the ground scroll so shells drift left along with the background.
        GameVars.instance.globalMoveX(myTransform, -0.33f , false); // <-------- pullin lahat ng bullets pa left sa bg...

        }

}
