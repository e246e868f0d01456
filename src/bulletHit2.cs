using UnityEngine;

/// <summary>
/// Trigger bullet moved by its transform rather than physics. It is not pooled on hit, so it
/// damages every enemy it passes through.
/// </summary>
public class bulletHit2 : MonoBehaviour {
    Transform myTransform;


    //para mag fire effect sa enemy ang mga bullets as fire mode si pyabks kps (hindi sya naka rigidbody?)

    public void Start(){
        myTransform = transform;
    }
 
    public void OnEnable()
    {

     }

    public void balikSaPool(){
        ObjectPool.instance.PoolObject(gameObject);

    }

    void OnTriggerEnter2D(Collider2D collision)
     {

        // This returns without pooling, so the bullet keeps flying after setting off the atomic
        // bomb.
        if(collision.gameObject.tag == "atomicBomb"){

            GameVars.instance.genExplotionAtomicBomb();
            return;
        }

      if(collision.gameObject.tag == "enemy" ){
           Enemy tempEnemy  = (Enemy)collision.gameObject.GetComponent("Enemy"); 

       // Damage is applied once per enemy collider entered.
       tempEnemy.minusLife(gameObject,false, false,false,false,false);

      }
    }   
        


        void FixedUpdate()
        {

            // The position moves every fixed step regardless of pause or stage end.
            lorravelTools.moveGameObjectX(gameObject , 1.00f); // <-------------------------- move ang mga bullets using X only forward..


            // ginawa kong >= 8.4 para ichech ang X position na mga bullets at mga bagay na inspawn sa itaas ng screen...

            if(transform.position.x  >= 8.4f ) // kung hinuli na ang camera or nag search na para di tuloy tuloy ang physics...
             {

                  balikSaPool();
              }

        }



}
