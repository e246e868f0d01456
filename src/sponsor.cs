/*
 * Drives the opening screen. Start records in a static flag whether the device reports any network
 * route. gotoGame fades in a black overlay, shows a loading object after 0.2s and loads scene
 * index 1 after 1.2s.
 */
using UnityEngine;

public class sponsor : MonoBehaviour {
	public GameObject spriteBlack;
	public GameObject nagloloadPa;
	public static bool isOnGame;
	public static sponsor instance;
	public static bool hasInternetConnection;

	public GameObject nointernetTXT;

	// Use this for initialization
	void Start () {
		instance = FindObjectOfType(typeof(sponsor)) as sponsor;

		// Reachability only shows that a network route exists, not that any server can be reached.
		if (Application.internetReachability != NetworkReachability.NotReachable){
			hasInternetConnection = true;
			Debug.Log ("Has Internet Connection...");
		}
	}

	void loadIntertial(){
		if (hasInternetConnection){
		}
	}

	void litawLod(){
		if (!(hasInternetConnection)){
			nointernetTXT.SetActive(true);
		}
	}

	public void gotoGame(){
		spriteBlack.SetActive(true);

		lorravelTools.fadeAlphaImage(spriteBlack,0,0);
		lorravelTools.fadeAlphaImage(spriteBlack,0.2f,1f);
		Invoke("litawMaghin",0.2f);
		CancelInvoke("gotoGame");
		CancelInvoke("finalGo");
		Invoke("finalGo",1.2f);
	}

	void litawMaghin(){
		nagloloadPa.SetActive(true);
	}

	/// <summary>
	/// isOnGame is static and nothing here clears it, so repeated gotoGame calls load the scene at
	/// most once.
	/// </summary>
	void finalGo(){
		if (isOnGame){
			return;
		}
		isOnGame = true;
		Application.LoadLevel(1);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
