/*
 * Runs the first-run tutorial. After a 12-second delay it shows a hint arrow for 3.3 seconds, then
 * marks the tutorial finished in Manager and PlayerPrefs. Until then it can also spawn extra
 * pooled enemies. While taposNaAngTutorial is 1, scheduling and spawning do nothing.
 */
using UnityEngine;

public class tutorial1st : MonoBehaviour {
	public GameObject tutorialArrow;
	public static tutorial1st instance;
	int cnt=0;
	void Start(){
		// Set only in Start, so calls through instance before Start has run find it null.
		instance = FindObjectOfType(typeof(tutorial1st)) as tutorial1st;
	}

	public void checkIf1stTutorial () {
		if(Manager.instance.taposNaAngTutorial == 1){
			return;
		}
		Invoke("setActiveTutorialArrow", 12);

	}

	public void cancelInvokeChuchay(){
		CancelInvoke("setActiveTutorialArrow");
	}

	public void setActiveTutorialArrow(){

		// Checked again when the timer fires, since the tutorial may have ended or the game been
		// paused during the delay; a skipped arrow is not rescheduled.
		if(Manager.instance.taposNaAngTutorial == 1 || Manager.instance.gameIsPaused){
			return;
		}
		tutorialArrow.SetActive(true);
		Invoke("deactiveTutorialArrow",3.3f);
	}

	void deactiveTutorialArrow(){
		saveTUTORIAL_IS_DONE ();
		tutorialArrow.SetActive(false);

	}


	//para sa bato


	//para hindi laging manalo ang player
	public void addAddtionalEnemiesForBatoForTutorial(){
		if(Manager.instance.taposNaAngTutorial == 1){
			return;
		}

		// Caps extra spawns at 20 for this component and skips them while the big boss is on; a
		// call spawns one enemy only when randomInt(1,3) returns 1.
		if(cnt>=20 || GameVars.instance.BIG_BOSS_IS_ON){return;}
		if(lorravelTools.randomInt(1,3) ==1){
			cnt++;
			switch(lorravelTools.randomInt(1,3)){
			case 1:
				ObjectPool.instance.GetObjectForType ("enemyThief", true, Vector2.zero, 1, true, false); 
				break;

			case 2:
				ObjectPool.instance.GetObjectForType ("enemyAdict", true, Vector2.zero, 1, true, false); 
				break;

			case 3:
				ObjectPool.instance.GetObjectForType ("enemyKiller", true, Vector2.zero, 1, true, false); 
				break;
			}
		}
	}

	public void addAddtionalEnemiesForMiriamForTutorial(){
		if(Manager.instance.taposNaAngTutorial == 1){
			return;
		}

		// Spawns 15 enemies in one call, each type picked by randomInt(1,3), with no counter.
		for(int i=1;i<=15; i++){
			switch(lorravelTools.randomInt(1,3)){
			case 1:
				ObjectPool.instance.GetObjectForType ("enemyThief", true, Vector2.zero, 1, true, false); 
				break;

			case 2:
				ObjectPool.instance.GetObjectForType ("enemyAdict", true, Vector2.zero, 1, true, false); 
				break;

			case 3:
				ObjectPool.instance.GetObjectForType ("enemyKiller", true, Vector2.zero, 1, true, false); 
				break;
			}
		}
	}
	public void saveTUTORIAL_IS_DONE(){
		
		if(Manager.instance.taposNaAngTutorial == 0){
			Manager.instance.taposNaAngTutorial = 1;
		}

		PlayerPrefs.SetInt("tutotialFinish" + GameVars.instance.saveFileName,1);

	}
	void Update(){
	}
}
