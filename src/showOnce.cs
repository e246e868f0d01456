/*
 * Shows the object only on its first enable. A PlayerPrefs flag keyed by save file name plus
 * save_key hides it on later enables.
 */
using UnityEngine;

public class showOnce : MonoBehaviour {
	public string save_key;

	void Start(){

	}
	public void OnEnable () {

		if(PlayerPrefs.GetInt(GameVars.instance.saveFileName + save_key) ==1){
			gameObject.SetActive(false);
			return;
		}
		PlayerPrefs.SetInt(GameVars.instance.saveFileName + save_key,1);


	}
	void Update(){
	}
}
