using UnityEngine;

public class bombHider : MonoBehaviour {

    // Use this for initialization
    void Start () {
        
    }

/// <summary>
/// Called from an animation event. The hand stays hidden until something reactivates it.
/// </summary>
public void hideThrowBombHand(){

    gameObject.SetActive(false); // anim event call...

}

    void Update () {
        
    }
}
