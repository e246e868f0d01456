/*
 * Launches a pooled grenade with physics forces when it is enabled, then blows it up shortly after
 * its first collision. Enabling applies upward, sideways and spin impulses. The first contact
 * schedules genExplotion, and later bounces only play a sound. genExplotion spawns the blast and
 * hands the grenade back to ObjectPool, so the next enable starts the cycle again.
 */
using UnityEngine;

public class Grenade : MonoBehaviour
{
    Rigidbody2D rigidBody;
    Transform myTransform;
    bool isFirstTym;
    public bool fromBato;
    bool isDone;

    /// <summary>
    /// Runs on every reactivation from the pool, not only the first, so each reuse gets a fresh
    /// launch and a cleared isDone. The fromBato branch has a fixed upward push of 40 and a
    /// separate sideways range.
    /// </summary>
    void OnEnable()
    {

        rigidBody = GetComponent<Rigidbody2D>();
        myTransform = transform;
        if (fromBato)
        {
            rigidBody.AddForce(new Vector2(0, 1) * 40);
            rigidBody.AddForce(new Vector2(1, 0) * lorravelTools.randomDecimal(255, 377));
            rigidBody.AddTorque(lorravelTools.randomDecimal(-20, -20));
        }
        else
        {
            rigidBody.AddForce(new Vector2(0, 1) * lorravelTools.randomDecimal(440, 580));
            rigidBody.AddForce(new Vector2(1, 0) * lorravelTools.randomDecimal(295, 330));
            rigidBody.AddTorque(lorravelTools.randomDecimal(-20, -55));
        }
        isDone = false;
        isFirstTym = false;
    }

    public void genExplotion()
    {
        SoundSystem.instance.playAudioClip(SoundSystem.instance.explotion, 1, false);
        // The blast is placed 1.33 units above the grenade's centre.
        ObjectPool.instance.GetObjectForType("explotion", true, new Vector2(myTransform.position.x, myTransform.position.y + 1.33f));
        ObjectPool.instance.PoolObject(this.gameObject);
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        SoundSystem.instance.playAudioClip(SoundSystem.instance.bounceGrenade, 1, false);
        // isDone limits each throw to one scheduled explosion, however many times it bounces in
        // the 0.72 s before it blows up.
        if (!isDone)
        {
            Invoke("genExplotion", 0.72f);
            isDone = true;
        }


    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
