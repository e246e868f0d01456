using System;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Wraps AdMob banner, interstitial and reward video. The public request and show methods return
/// early when Manager.instance.GAME_HAS_ADS is false.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour
{

    private BannerView bannerView;
    private InterstitialAd interstitial;
    private RewardBasedVideoAd rewardBasedVideo;

    private float deltaTime;



    private static string outputMessage = string.Empty;

    public static string OutputMessage
    {
        set { outputMessage = value; }
    }


    /// <summary>
    /// Handlers are attached once here to the shared RewardBasedVideoAd instance. Attaching them
    /// again would make each handler fire twice.
    /// </summary>
    void Start()
    {

        // Get singleton reward based video ad reference.
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;

        // Called when an ad request has successfully loaded.
        rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
        // Called when an ad request failed to load.
        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        // Called when an ad is shown.
        rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
        // Called when the ad starts to play.
        rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
        // Called when the user should be rewarded for watching a video.
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        // Called when the ad is closed.
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        // Called when the ad click caused the user to leave the application.
        rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;

    }


    void Update()
    {
        // This is a smoothed frame time: each frame it moves 10% of the way toward the current
        // delta. For example, an average of 0.020 followed by a 0.030 frame gives 0.021.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
    }



public void showBannerAds(){

    if (!Manager.instance.GAME_HAS_ADS)
    return;

        // bannerView exists only after RequestBanner has run.
        bannerView.Show();
}

   public void hideBannerAds(){
        // Like showBannerAds, it returns when ads are off, since RequestBanner then made no
        // bannerView.
        if (!Manager.instance.GAME_HAS_ADS)
    return;
        bannerView.Hide();
    }


//BANNER ADS
   public  void RequestBanner()
    {

         // Each call destroys the previous BannerView and builds a new one. Show and Hide reach
         // only the newest banner.
         if (!Manager.instance.GAME_HAS_ADS)
    return;

        // IF TEST..
        string adUnitId = "YOUR_ADMOB_BANNER_AD_UNIT_ID";

        if (bannerView != null)
            bannerView.Destroy();
        // Create a smart banner at the bottom of the screen.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);

        // Called when an ad request has successfully loaded.
        bannerView.OnAdLoaded += HandleAdLoaded;
        // Called when an ad request failed to load.
        bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
        // Called when an ad is clicked.
        bannerView.OnAdOpening += HandleAdOpened;
        // Called when the user returned from the app after an ad click.
        bannerView.OnAdClosed += HandleAdClosed;
        
        // Called when the ad click caused the user to leave the application.
        bannerView.OnAdLeavingApplication += HandleAdLeftApplication;
        // Create an empty ad request.
        


// Load the banner with the request.
        bannerView.LoadAd(createAdRequest());


    }










//INTER ADS

    public void requestInterAds(){

         // Each call destroys the previous InterstitialAd and builds a new one. The handlers are
         // attached to the new instance only.
         if (!Manager.instance.GAME_HAS_ADS)
    return;

        // TEST..
        string adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";

      
        
        if (interstitial != null)
            interstitial.Destroy();
        // Initialize an InterstitialAd.
        interstitial = new InterstitialAd(adUnitId);
      
        // Called when an ad request has successfully loaded.
        interstitial.OnAdLoaded += HandleInterstitialLoaded;
        // Called when an ad request failed to load.
        interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
        // Called when an ad is shown.
        interstitial.OnAdOpening += HandleInterstitialOpened;

        // Closing the ad turns the commercialBreak overlay off.
        interstitial.OnAdClosed += HandleInterstitialClosed;
        // Called when the ad click caused the user to leave the application.
        interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;
        
        // Load the interstitial with the request.
        interstitial.LoadAd(createAdRequest());

    }



/// <summary>
/// This is a plain request with no extra targeting. Banner, interstitial and reward video all use
/// it.
/// </summary>
private AdRequest createAdRequest()
{
  
  return new AdRequest.Builder().Build();
}




// REWARD VIDEO ADS

    private void RequestRewardBasedVideo()
    {


        string adUnitId = "INSERT_ANDROID_REWARD_BASED_VIDEO_AD_UNIT_ID_HERE";


        // Load the rewarded video ad with the request.
        this.rewardBasedVideo.LoadAd(createAdRequest(),adUnitId );
    }

    public void showInterAds(){
     
             if (!Manager.instance.GAME_HAS_ADS)
    return;

        // The overlay goes up before readiness is checked. The interstitial handlers take it down
        // once the ad opens or closes.
        Manager.instance.commercialBreak.SetActive(true);

        // interstitial is null until requestInterAds has run.
        if (interstitial.IsLoaded()) {
            interstitial.Show();
        }
        else
        {
            print("Interstitial is not ready yet.");
            // When the interstitial is not loaded, the overlay is dropped at once and Vungle is
            // tried instead. Vungle applies its own internet and GAME_HAS_ADS checks.
            Manager.instance.commercialBreak.SetActive(false);
            VungleAds.instance.showVungleAds(); 
        }

    }

    private void ShowRewardBasedVideo()
    {
        if (this.rewardBasedVideo.IsLoaded())
        {
            this.rewardBasedVideo.Show();
        }
        else
        {
            print("Reward based video ad is not ready yet.");
        }
    }



#region BANNER callback handlers

    public void HandleAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received.");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: " + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    void HandleAdClosing(object sender, EventArgs args)
    {
        print("HandleAdClosing event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }

#endregion

#region Interstitial callback handlers

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        // Loaded, failed, opened and closed each turn commercialBreak off, so a failed load does
        // not leave the overlay showing.
        Manager.instance.commercialBreak.SetActive(false);
        print("HandleInterstitialLoaded event received.");
    }



    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        Manager.instance.commercialBreak.SetActive(false);
        print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        Manager.instance.commercialBreak.SetActive(false);
        print("HandleInterstitialOpened event received");
    }

    void HandleInterstitialClosing(object sender, EventArgs args)
    {
        print("HandleInterstitialClosing event received");
    }


    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        Manager.instance.commercialBreak.SetActive(false);
        print("HandleInterstitialClosed event received");
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
    }
    #endregion





    #region RewardBasedVideo callback handlers

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLoaded event received.");
    }



    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoClosed event received");
    }

    /// <summary>
    /// This handler only logs the reward type and amount. Nothing is granted here.
    /// </summary>
    public void HandleRewardBasedVideoRewarded(object sender, GoogleMobileAds.Api.Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        print(
            "HandleRewardBasedVideoRewarded event received for "
                        + amount.ToString() + " " + type);
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLeftApplication event received");
    }
    #endregion





}
