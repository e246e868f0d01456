/*
 * Initializes Unity Ads and shows its video or rewarded placements on request, falling back to
 * other ad networks when a placement is not ready. Start publishes the instance and, 2.33 s later,
 * decides whether the AdMob interstitial should be preloaded.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAds : MonoBehaviour
{
    public static UnityAds instance;
    ShowOptions options = new ShowOptions();
    public bool CAN_UNITY_ADS;

    void Start()
    {
        instance = FindObjectOfType(typeof(UnityAds)) as UnityAds;
    
        // The second argument is test mode, so false requests live ads.
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID" , false);
        options.resultCallback = HandleShowResult;



    Invoke("checkIfCanUnityAds" , 2.33f);

    }

    public void checkIfCanUnityAds(){

        // Preloads an AdMob interstitial when Unity Ads is not ready yet or the Manager marks a
        // first try.
        if (!Advertisement.IsReady() || Manager.instance.isFirstTry == "yes"){
            
            GameVars.instance.adMob.requestInterAds();         

        }    
    }


public bool adsIsReady(){

    return Advertisement.IsReady();
}








 public void showRewardVideoAds(){
             if (Advertisement.IsReady("rewardedVideo")){

            // Passing options sends the outcome to HandleShowResult. The plain video placement
            // below is shown without them, so its result is not handled.
            Advertisement.Show("rewardedVideo" , options);

        }

            print("show reward ads...");

    }
   
    
       public void showUnityAds(){
           
            if (!Manager.instance.GAME_HAS_ADS)
    return;

            if (Advertisement.IsReady("video")){

            Advertisement.Show("video");

        }else{

            VungleAds.instance.showVungleAds();  
        }

    }

    // Implement a function for acting on the value returned from the advertisement:
    void HandleShowResult (ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished: 

            Debug.Log ("Video completed. User rewarded  credits."); 
            ShopManager.instance.showplusBadge(); 
           

              
            break;
            
            case ShowResult.Skipped: Debug.LogWarning ("Video was skipped.");   break;
            case ShowResult.Failed: 
            Debug.LogError ("Video failed to show."); 

            break;
        }
    }




    void Update() {



    }

}
