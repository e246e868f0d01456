using UnityEngine;

/// <summary>
/// Physics bullet fired to the right. It is returned to the pool on almost any hit or once it
/// passes x 8.4.
/// </summary>
public class bulletHit : MonoBehaviour {
    Rigidbody2D rigidBody; 
    Transform myTransform;

     public bool isBatoBullet;
     public bool isIceBullet;

    public  void Start(){}
 
    public void OnEnable()
    {
        rigidBody = GetComponent<Rigidbody2D>();
        myTransform = transform;
        // A pooled bullet keeps its last rotation and velocity. Leftover velocity would add to the
        // new force, so both are cleared first.
        transform.rotation = Quaternion.Euler(new Vector2(0f,0f)) ; 
        rigidBody.velocity = new Vector2(0,0); // for da ice bullets...

        // Vertical spread is random within plus or minus accuracyStrength.
        rigidBody.AddForce(Vector2.up * lorravelTools.randomDecimal(-GameVars.instance.accuracyStrength,GameVars.instance.accuracyStrength));

        if(isIceBullet) // para dini masyadong malaks na bullet sa iec...
        rigidBody.AddForce(Vector2.right * 1200);    
        else
        rigidBody.AddForce(Vector2.right * 3300);
    }

    public void balikSaPool(){
        ObjectPool.instance.PoolObject(gameObject);

    }

    void OnCollisionEnter2D(Collision2D collision)
     {

        // Ice bullets skip this branch. On an atomic bomb they fall through to the pool at the end
        // instead.
        if(collision.gameObject.tag == "atomicBomb" && !isIceBullet){

            GameVars.instance.genExplotionAtomicBomb();
            return;
        }





      if(collision.gameObject.tag == "enemy" ){
           // This assumes the "enemy" object has an Enemy component.
           Enemy tempEnemy  = (Enemy)collision.gameObject.GetComponent("Enemy"); 

        if(isIceBullet)
        tempEnemy.setOnIce();
        else
        tempEnemy.minusLife(gameObject , isBatoBullet , false , false , false , false );
        // Either way, the bullet is consumed by the enemy it hits.
        ObjectPool.instance.PoolObject(gameObject);


        return;
      }

      // Hitting a star leaves the bullet active; it is not pooled here.
      if(collision.gameObject.tag == "star" ){
          return;
      }
      
      balikSaPool();

    }   
        
// ginawa kong >= 8.4 para ichech ang X position na mga bullets at mga bagay na inspawn sa itaas ng screen...

       void FixedUpdate()
        {

            // This catches bullets that left the play area without hitting anything.
            if(transform.position.x  >= 8.4f ) // kung hinuli na ang camera or nag search na para di tuloy tuloy ang physics...
             {

                  balikSaPool();
              }

        }






}
