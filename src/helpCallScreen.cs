/*
 * A pre-run shop where the player spends badges on up to two of three helpers. OnEnable rebuilds
 * the slots from per-save flags and counts the saved picks in selectedInt. Each BUY method checks
 * the price, saves its flag, deducts and saves badges, and bumps the count. It leaves through
 * Manager.skipHelpCallScreen once two helpers are picked, or once the remaining badges cover
 * neither other helper. checkIfPriceIsRed colours unaffordable prices and decides whether the
 * video ads button shows.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class helpCallScreen : MonoBehaviour
{
	public GameObject harangSlot1;
	public GameObject harangSlot2;
	public GameObject harangSlot3;
	public GameObject usedbox1;
	public GameObject usedbox3;   

	/// <summary>
	/// Counts helpers picked for this run: saved picks counted in OnEnable plus purchases made
	/// since. A count of two or more closes the screen.
	/// </summary>
	public int selectedInt;

	public static helpCallScreen instance;

	public GameObject buttonVideoAds;


	public Text priceBuyHulk;
	public Text priceBuyMachineGun;


	/// <summary>
	/// Badge prices. The machine-gun price text goes with bato and the hulk price text with
	/// cayatano, as OnEnable and checkIfPriceIsRed pair them.
	/// </summary>
	private int batoPrice = 40;
	
	private int cayatanoPrice = 30;
	private int miriamPrice = 7;

	public enum UsedHelpCallCharacter
	{
		miramBato,
		cayatanoMiriam,
		batoCayatano
	}

	public UsedHelpCallCharacter helpCallCharacterUsed;
	
	
	void Start ()
	{
		instance = FindObjectOfType(typeof(helpCallScreen)) as helpCallScreen;
	}


	public void OnEnable()
	{
		

		selectedInt = 0;

		// The lock overlay is read from PlayerPrefs, while the helper flags use SecurePrefs; every
		// key includes saveFileName, so each save file keeps its own state.
		if(PlayerPrefs.GetInt(GameVars.instance.saveFileName + "cayatanoUnlocked") == 1)
		{
			Manager.instance.cayatanoLockScreen.SetActive(false);
		}else
		{
			Manager.instance.cayatanoLockScreen.SetActive(true);
		}




		if(SecurePrefs.GetInt("batoUsed"+ GameVars.instance.saveFileName) == 1)
		{
			harangSlot1.SetActive(true);
			usedbox1.SetActive(true);
			priceBuyMachineGun.gameObject.SetActive(false);
			selectedInt ++;

		}else
		{
			priceBuyMachineGun.gameObject.SetActive(true);
			harangSlot1.SetActive(false);
			usedbox1.SetActive(false);
		}

		
		//cayatano laser
		if(SecurePrefs.GetInt("cayatanoUsed"+ GameVars.instance.saveFileName) == 1)
		{
			harangSlot3.SetActive(true);
			usedbox3.SetActive(true);
			priceBuyHulk.gameObject.SetActive(false);
			selectedInt ++;

		}else
		{
			priceBuyHulk.gameObject.SetActive(true);
			harangSlot3.SetActive(false);
			usedbox3.SetActive(false);
		}

		// Miriam has no used box, but a saved pick still counts toward the two.
		if(SecurePrefs.GetInt("miriamUsed"+ GameVars.instance.saveFileName) == 1)
		{
			selectedInt ++;
		}
		
		
		
		
		
		
		
		// With fewer than 2 badges the screen hides right after the slots and counts are set,
		// before the price check is scheduled.
		if(Manager.instance.TATAY_BADGE < 2)
		{
			
			
			gameObject.SetActive(false);
			return;
		}
		

		Invoke ("checkIfPriceIsRed", 0.01f);


		// && binds tighter than ||, so this is true when any two of the three flags are set. For
		// example, bato and miriam saved without cayatano hides the screen and calls
		// startNow(true).
		if(SecurePrefs.GetInt("batoUsed"+ GameVars.instance.saveFileName) == 1 && SecurePrefs.GetInt("miriamUsed"+ GameVars.instance.saveFileName) == 1 || 
		   SecurePrefs.GetInt("cayatanoUsed"+ GameVars.instance.saveFileName) == 1 && SecurePrefs.GetInt("miriamUsed"+ GameVars.instance.saveFileName) == 1 || 
		   SecurePrefs.GetInt("cayatanoUsed"+ GameVars.instance.saveFileName) == 1 && SecurePrefs.GetInt("batoUsed" + GameVars.instance.saveFileName) == 1)
		{
			gameObject.SetActive(false);
			GameVars.instance.startNow(true);

			print ("set 1");
			return;
		}

	}


	/// <summary>
	/// Each price above the current badges turns red and shows the video ads button. The ads button
	/// is then hidden again when there is no internet connection or no ad is ready, so that last
	/// check wins. Miriam's price is not coloured here.
	/// </summary>
	public void checkIfPriceIsRed()
	{

		
		if(cayatanoPrice > Manager.instance.TATAY_BADGE)
		{
			buttonVideoAds.SetActive(true);
			priceBuyHulk.color = Color.red;

		}else
		{
				priceBuyHulk.color = Color.white;
		}
		
		
		if(batoPrice > Manager.instance.TATAY_BADGE)
		{
			buttonVideoAds.SetActive(true);
			priceBuyMachineGun.color = Color.red;
			
		}else
		{
			priceBuyMachineGun.color = Color.white;
		}


		if (!Manager.instance.hasInternetConnection || UnityAds.instance.adsIsReady () == false) 
		{
			buttonVideoAds.SetActive (false);
		}

	
	}
	

	
	/// <summary>
	/// Miriam has only slot 2 to show; there is no used box or price text for her.
	/// </summary>
	public void BUY_MIRIAM_JUTSU()
	{
		
		if(Manager.instance.TATAY_BADGE < miriamPrice)
		{
			GameVars.instance.showNotEnoughBadgeNotify();
			
			return;
		}
		
		
		SecurePrefs.SetInt("miriamUsed"+ GameVars.instance.saveFileName,1);
		
		harangSlot2.SetActive(true);
		
		Manager.instance.TATAY_BADGE -= miriamPrice;
		GameVars.instance.saved_tatayBadge();
		
		
		selectedInt ++;
		
		print ("buy miriam");

		// checkIfNeedToClose may already skip the screen, and the badge check below can call
		// skipHelpCallScreen again in the same purchase.
		checkIfNeedToClose ();
		
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_buyShop, 1f);


		// If the remaining badges cover neither of the other helpers, the screen is skipped.
		if(Manager.instance.TATAY_BADGE <  batoPrice && Manager.instance.TATAY_BADGE < cayatanoPrice)
			Manager.instance.skipHelpCallScreen();
		
	}


	
	public void BUY_BATO_DELAROSA()
	{
		
		if(Manager.instance.TATAY_BADGE < batoPrice)
		{
			ShopManager.instance.showNoMoneyFromHelpcall ();
			
			return;
		}
		
		// Only the bato purchase sets a GameVars flag, kakabiliLngNiBato.
		GameVars.instance.kakabiliLngNiBato = true;

		SecurePrefs.SetInt("batoUsed"+ GameVars.instance.saveFileName,1);
		
		harangSlot1.SetActive(true);
		usedbox1.SetActive(true);
		
		Manager.instance.TATAY_BADGE -= batoPrice;
		GameVars.instance.saved_tatayBadge();
		

		selectedInt ++;

		print ("buy bato");

		checkIfNeedToClose ();

		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_buyShop, 1f);

		// Example: with 45 badges, buying bato leaves 5, which is below both 7 and 30, so the
		// screen is skipped with only one pick.
		if(Manager.instance.TATAY_BADGE <  miriamPrice && Manager.instance.TATAY_BADGE < cayatanoPrice)
			Manager.instance.skipHelpCallScreen();
		
	}



	
	
	public void BUY_CAYATANO_LASER()
	{
		
		if(Manager.instance.TATAY_BADGE < cayatanoPrice)
		{
			ShopManager.instance.showNoMoneyFromHelpcall ();
			
			return;
		}

		SecurePrefs.SetInt("cayatanoUsed"+ GameVars.instance.saveFileName,1);
	
		
		harangSlot3.SetActive(true);
		usedbox3.SetActive(true);
		Manager.instance.TATAY_BADGE -= cayatanoPrice;
		GameVars.instance.saved_tatayBadge();
		

		selectedInt ++;
		
		print ("buy cayatano laser");

		checkIfNeedToClose ();
		
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_buyShop, 1f);


		if(Manager.instance.TATAY_BADGE <  batoPrice && Manager.instance.TATAY_BADGE < miriamPrice)
			Manager.instance.skipHelpCallScreen();
		
	}



	/// <summary>
	/// Called after each purchase. Two picks is the most allowed per run.
	/// </summary>
	public void checkIfNeedToClose()
	{
		if(selectedInt >= 2)
		{
			Manager.instance.skipHelpCallScreen();
		}
	}
	
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
