/*
 * Flies a pooled jet across the screen and back, dropping missiles from genPnt on a timer.
 * OnEnable resets position, direction and counters. FixedUpdate moves the jet by speed each
 * physics step, and Update turns it around at the left edge and deactivates it on the return pass.
 */
using UnityEngine;

public class Jet : MonoBehaviour
{
    public GameObject genPnt;
    public bool pabalikNa;
    public int missleDroped;
    float speed = -0.15f;
    int maxMissle = 6;

    // Use this for initialization
    void Start()
    {

    }
    public void OnEnable()
    {
        missleDroped = 0;
        // Cancelling first stops a reused jet from running two drop timers at once.
        CancelInvoke("dropBomb");
        InvokeRepeating("dropBomb", 0.25f, 0.33f);
        lorravelTools.setGameObjectX(this.gameObject, 12);
        speed = -0.15f;
        pabalikNa = false;
        maxMissle = 6;
        // Forces a positive x scale so each reuse starts facing the outgoing direction, undoing
        // the flip from the last run.
        lorravelTools.setScaleX(this.gameObject, Mathf.Abs(this.gameObject.transform.localScale.x));
    }

    void dropBomb()
    {
        // Drop attempts continue every 0.33 s but do nothing once the cap for the current pass is
        // reached.
        if (missleDroped >= maxMissle)
        {
            return;
        }
        ObjectPool.instance.GetObjectForType("jetMissle", true, new Vector2(genPnt.transform.position.x, genPnt.transform.position.y), 1, false);
        missleDroped++;
        SoundSystem.instance.playAudioClip(SoundSystem.instance.soundDropBomb,0.25f,false);
    }

    void FixedUpdate()
    {
        lorravelTools.moveGameObjectX(this.gameObject, speed);
    }

    void Update()
    {
        // Runs once, on the first frame past x = -12.5. The jet flips, reverses direction, resets
        // its count and raises the cap from 6 to 8 for the return pass.
        if (transform.position.x <= -12.5f && !pabalikNa)
        {

            lorravelTools.setScaleX(this.gameObject, Mathf.Abs(this.gameObject.transform.localScale.x) * -1);
            speed = 0.15f;
            pabalikNa = true;
            missleDroped = 0;
            maxMissle += 2; 
        }
        if (pabalikNa)
        {
            if (transform.position.x >= 10)
            {
                this.gameObject.SetActive(false);
            }

        }
    }
}
