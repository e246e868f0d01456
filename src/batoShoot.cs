/*
 * Fires the stone shot: it damages nearby motorcycle enemies, then plays the muzzle spark, the hit
 * effect and the gun sound, and spawns an ejected shell from the pool.
 */
using UnityEngine;

public class batoShoot : MonoBehaviour {
 public Animator gunSparkAnimator; 
 public GameObject pinPoint;
 public AudioClip gunSound;
 public GameObject bulletCapGenPnt;


    void Start () {
    
    }

    public void shootBato(){

      GameObject[] enemies;
      enemies = GameObject.FindGameObjectsWithTag("enemy");
      for (int i = 0; i <= enemies.Length-1; i ++){

          Enemy currentEnemy = enemies[i].GetComponent<Enemy>();
          
          // The x limit is drawn again for each enemy, so an enemy at x = 2.0 may be hit by one
          // call and missed by the next. Frozen enemies are skipped.
          if(currentEnemy.transform.position.x <= lorravelTools.randomDecimal(1.55f,2.25f) &&  currentEnemy.isMotorCycle  &&  currentEnemy.isOnIce == false)
          currentEnemy.minusLife(gameObject, false, false , false , true ,false  );
      }           


//for tutorial only...
tutorial1st.instance.addAddtionalEnemiesForBatoForTutorial();


// Layer -1 and time 0 restart the spark from its first frame even if it is still playing.
gunSparkAnimator.Play("gunSpark"  , -1 , 0);
ObjectPool.instance.GetObjectForType("bulletHitBato", true, new Vector2(pinPoint.transform.position.x , pinPoint.transform.position.y ) , 1 , false, false);

SoundSystem.instance.playAudioClip(gunSound, 1.00f, false); // para mas malapit ang sound sa bola kps skin launch...

ObjectPool.instance.GetObjectForType("bulletHelpcall", true, new Vector2(bulletCapGenPnt.transform.position.x , bulletCapGenPnt.transform.position.y ) , 1 , false, false);


    }

    void Update () {}
}
