/*
 * Runs in-app purchases of coin packs through an Sdkbox IAP component found in the scene, and
 * turns the results into rewards and UI changes. Purchase starts a buy and shows a loading screen.
 * The result handlers hide that screen, and onSuccess schedules a grant method chosen by product
 * name. Each grant adds coins, saves a no-ads flag and shows a short reward banner that hides
 * itself.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class InAppPurchase : MonoBehaviour
{

    private Sdkbox.IAP _iap;
    public GameObject rewardNotifyContainer;
    public GameObject loadingScreen;
    public Text rewardText;



    static Dictionary<string, int> di;

    void Start()
    {

        // If no IAP component exists in the scene, _iap stays null and every store call below is
        // skipped.
        _iap = FindObjectOfType<Sdkbox.IAP>();

        if (_iap == null)
        {
            Debug.Log("Failed to find IAP instance");
        }
    }

    public void getProducts()
    {
        if (_iap != null)
        {
            Debug.Log("About to getProducts, will trigger onProductRequestSuccess event");
            _iap.getProducts();
        }
    }

    public void Purchase(string item)
    {
        // The internet check runs first. When it fails, the no-internet message is shown and
        // neither the purchase nor the loading screen starts.
        if (!lorravelTools.checkInternet()){
            Manager.instance.showNoInternet();
            return;
        }
        if (_iap != null)
        {
            Debug.Log("About to purchase " + item);
            _iap.purchase(item);
        }
        // The loading screen stays up until one of the result handlers below, or a grant method,
        // turns it off.
        loadingScreen.SetActive(true);
    }

    public void Refresh()
    {
        if (_iap != null)
        {
            Debug.Log("About to refresh");
            _iap.refresh();
        }
    }

    public void Restore()
    {
        if (_iap != null)
        {
            Debug.Log("About to restore");
            _iap.restore();
        }
    }

    public void onInitialized(bool status)
    {
        Debug.Log("PurchaseHandler.onInitialized " + status);
    }

    public void onSuccess(Sdkbox.Product product)
    {
        Debug.Log("PurchaseHandler.onSuccess: " + product.name);
        // Only these three product names grant anything. Any other name does nothing here, and the
        // loading screen is left as it is. Each grant runs 1.2 s later through Invoke by method
        // name, so renaming a grant method breaks this silently.
        switch (product.name)
        {
            case "buy_set_1":
                Invoke("succesOnBuyBadgeSet1", 1.2f);
                break;

            case "buy_set_2":
                Invoke("succesOnBuyBadgeSet2", 1.2f);
                break;

            case "buy_set_3":
                Invoke("succesOnBuyBadgeSet3", 1.2f);
                break;
        }
    }

    public void onFailure(Sdkbox.Product product, string message)
    {
        Debug.Log("PurchaseHandler.onFailure " + message);
        loadingScreen.SetActive(false);
    }

    public void onCanceled(Sdkbox.Product product)
    {
        Debug.Log("PurchaseHandler.onCanceled product: " + product.name);
        loadingScreen.SetActive(false);
    }

    public void onRestored(Sdkbox.Product product)
    {
        Debug.Log("PurchaseHandler.onRestored: " + product.name);
        loadingScreen.SetActive(false);
    }

    public void onProductRequestSuccess(Sdkbox.Product[] products)
    {
        foreach (Sdkbox.Product p in products)
        {
            Debug.Log("Product: " + p.name + " price: " + p.price);
        }
        loadingScreen.SetActive(false);
    }

    public void onProductRequestFailure(string message)
    {
        Debug.Log("PurchaseHandler.onProductRequestFailure: " + message);
        loadingScreen.SetActive(false);
    }

    public void onRestoreComplete(string message)
    {
        Debug.Log("PurchaseHandler.onRestoreComplete: " + message);
        loadingScreen.SetActive(false);
    }


    /// <summary>
    /// Adds 3000 coins, then clears the loading screen, turns off ads and refreshes the shop's coin
    /// text. Sets 2 and 3 follow the same steps with 10000 and 25000 coins.
    /// </summary>
    public void succesOnBuyBadgeSet1()
    {
        Manager.instance.addBadge(3000);
        showRewardNotification("+3000 COINS!");
        loadingScreen.SetActive(false);
        setToRemoveAds();
        ShopManager.instance.updateTatayBadgeTextOnShop();
    }
    public void succesOnBuyBadgeSet2()
    {
        Manager.instance.addBadge(10000);
        showRewardNotification("+10,000 COINS!");
        loadingScreen.SetActive(false);
        setToRemoveAds();
        ShopManager.instance.updateTatayBadgeTextOnShop();
    }
    public void succesOnBuyBadgeSet3()
    {
        Manager.instance.addBadge(25000);
        showRewardNotification("+25,000 COINS!");
        loadingScreen.SetActive(false);
        setToRemoveAds();
        ShopManager.instance.updateTatayBadgeTextOnShop();
    }
    public void setToRemoveAds()
    {
        // The flag is saved to PlayerPrefs so it lasts between sessions, and it is also cleared on
        // Manager so the current session stops showing ads at once.
        PlayerPrefs.SetInt("SAVE_DATA_NO_ADS", 1);
        Manager.instance.GAME_HAS_ADS = false;
    }
    public void failedToBuy()
    {

    }
    public void orderCanceled()
    {

    }
    public void showRewardNotification(string theText)
    {
        // Turning the container off and on again, then playing from time 0, restarts the banner
        // animation even while it is already showing.
        rewardNotifyContainer.SetActive(false);
        rewardNotifyContainer.SetActive(true);
        rewardNotifyContainer.GetComponent<Animator>().speed = 0.77f;
        rewardNotifyContainer.GetComponent<Animator>().Play("plusBadgeAnim", -1, 0f);
        rewardText.text = theText;

        // Cancelling first means repeated rewards reset the 1.5 s hide timer instead of stacking
        // hide calls.
        CancelInvoke("invisibleRewrd");
        Invoke("invisibleRewrd", 1.5f);
    }
    void invisibleRewrd()
    {
        rewardNotifyContainer.SetActive(false);
    }

    void Update()
    {

    }
}
