using UnityEngine;

public class VungleAds : MonoBehaviour {

	public static VungleAds instance;
void Start(){

	instance = FindObjectOfType(typeof(VungleAds)) as VungleAds;

	// Setup is deferred 0.5 s. If the device is offline or ads are off at that moment, Vungle is
	// never initialized during this run.
	Invoke("INITIALIZE" , 0.5f);

}

void INITIALIZE(){

	if(!lorravelTools.checkInternet() || !Manager.instance.GAME_HAS_ADS) // bawal walang internet or kung pina off ang ads... (kontra konra lng) 
	return;


	Vungle.init("YOUR_VUNGLE_APP_ID", "Test_iOS" , "vungleTest"); // test ones...


}


public void showVungleAds(){

	if(!lorravelTools.checkInternet() || !Manager.instance.GAME_HAS_ADS) // bawal walang internet or kung pina off ang ads... (kontra konra lng) 
	return;


	// Uses the same guard as INITIALIZE before playing.
	Vungle.playAd(false, string.Empty, 6);

	print("SHOW VUNGLE ADS...");

}



	void Update () {}
}
