using UnityEngine;

/// <summary>
/// Pump-action pellet moved by its transform. Each pellet damages an enemy and then returns to the
/// pool.
/// </summary>
public class bulletHitShotgun : MonoBehaviour {

    Transform myTransform;
    // pump action shotgun

    public int bulletKind; // 1 == mga pallet bullet sa taas, 2 == mga bullet sa gitna 3. mga sa ilalim...

    public void Start(){
        myTransform = transform;
    }
 
  

    void OnTriggerEnter2D(Collider2D collision)
     {

        if(collision.gameObject.tag == "atomicBomb"){

            GameVars.instance.genExplotionAtomicBomb();
            // This returns without pooling, so the pellet keeps flying after setting off the
            // atomic bomb.
            return;
        }

      if(collision.gameObject.tag == "enemy" ){
           Enemy tempEnemy  = (Enemy)collision.gameObject.GetComponent("Enemy"); 

       tempEnemy.minusLife(gameObject,false, false,false,false,false);

       // The pellet is pooled right after its first enemy hit.
       balikSaPool();
      

      }
  
    }   
        


        void FixedUpdate()
        {

            lorravelTools.moveGameObjectX(gameObject , 0.88f); // <-------------------------- move ang mga bullets using X only forward..

           // Kinds 1 and 3 drift by the same 0.15 per step in opposite Y directions, which fans
           // the pellets out. Any other value flies straight like kind 2.
           switch(bulletKind)
            {

            case 1: lorravelTools.moveGameObjectY(gameObject , -0.15f); break; // down...
            case 2: break; // mid...
            case 3: lorravelTools.moveGameObjectY(gameObject , 0.15f); break; // up...

            }


            // ginawa kong >= 8.4 para ichech ang X position na mga bullets at mga bagay na inspawn sa itaas ng screen...

            if(transform.position.x  >= 8.4f ) // kung hinuli na ang camera or nag search na para di tuloy tuloy ang physics...
             {

                  // The same cutoff at x 8.4 that bulletHit uses.
                  balikSaPool();
              }

        }

    public void balikSaPool(){

        ObjectPool.instance.PoolObject(gameObject);
    }
}
