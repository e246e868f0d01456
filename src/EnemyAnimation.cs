/*
 * Plays enemy sound clips through the shared SoundSystem instance, hides an optional stone object
 * each time the component is enabled, and hands the enemy back to its pool through enemy.poolMe.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyAnimation : MonoBehaviour
{
    public Enemy enemy;
    public GameObject matobatoStone;

    void Start ()
    {

    }
    public void reset()
    {
        // Requires the enemy field to be assigned in the inspector, or this call throws.
        enemy.poolMe();
    }
    public void knifeSound()
    {
        SoundSystem.instance.playAudioClip(SoundSystem.instance.soundKnife, 1.0f, false);
    }
    public void haloblaksSound()
    {
        SoundSystem.instance.playAudioClip(SoundSystem.instance.soundHaloBlaks, 1.0f, false);
    }
    public void punch()
    {
        SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_punch, 1.0f, false);
    }
    public void throwSound()
    {

    }
    public void zombieFastAttackSound()
    {
        SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_zombieEatingSound, 1.0f, false);
    }
    public void zombieEatingSound()
    {
    }

    public void OnEnable()
    {
        // Unity's null check skips enemies without a stone, and running it on every enable hides a
        // stone left visible from earlier use.
        if (matobatoStone)
        {
            matobatoStone.SetActive(false);
        }
            
    }
    public void throwStone()
    {
    }
    public void callGameOver()
    {
    }

	void Update () {
	
	}
}
