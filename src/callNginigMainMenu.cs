using UnityEngine;

public class callNginigMainMenu : MonoBehaviour {

    public Animator bg;
    // Use this for initialization
    void Start () {
        
        }


public void callNginigGround(){

    // lang para sa menu background may naka gizmos kasing script muna to na nag tatrigger spawn ng mga enemie yan para sa tutorial...
    if(GameVars.instance.notOnMainMenu)
    return;
  


    // pang sunod na level para mag restart ang mga anim na elements...
    bg.gameObject.SetActive(false);
    // Deactivating and reactivating resets the Animator. Play then restarts bgMainMenu from its
    // beginning.
    bg.gameObject.SetActive(true);
    bg.Play ("bgMainMenu");


}

    // Update is called once per frame
    void Update () {
        
    }
}
