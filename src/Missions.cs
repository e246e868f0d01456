/*
 * Tracks mission progress for the current save: counters such as kills and headshots are loaded
 * from PlayerPrefs in Start and compared against each mission's goal in CHECK_FOR_ACHIEVEMENT. A
 * mission that reaches its goal is marked complete, saved and announced with a popup.
 * OnShowMission turns each mission's complete and claimed flags into claim button, check mark and
 * reward label visibility, and CLAIM_REWARD pays the reward as badges through Manager. Every key
 * is prefixed with GameVars.instance.saveFileName, so GameVars must exist before Start runs.
 * Completion and claim flags are written the moment they change, while counters are written only
 * by saveIncrementedProperties.
 */
using UnityEngine;
using UnityEngine.UI;

public class Missions : MonoBehaviour {
	
	/// <summary>
	/// Holds one mission's inspector data; its position in missionSet is the index used in saved
	/// keys and in CHECK_FOR_ACHIEVEMENT, so reordering the array moves saved progress onto other
	/// missions.
	/// </summary>
	[System.Serializable]	
	public class MissionProperties {
		public string nameOfAchievement;
		/// <summary>
		/// CLAIM_REWARD parses this text as the reward amount, so it must hold a plain integer.
		/// </summary>
		public Text missionRewardValue;
		/// <summary>
		/// Compared with &gt;=, so a goal of 0 completes on the first check.
		/// </summary>
		public int mission_maxGoalVal;
		public bool isCompleteMission;
		public GameObject checkDone;
		public GameObject claimButton;
		public bool isClaimedReward;
	}
	/// <summary>
	/// These running totals are raised by gameplay code; they survive a restart only after
	/// saveIncrementedProperties runs.
	/// </summary>
	public int mission_bakulawlTakeDown;
	public int mission_flameDeaths;
	public int mission_rashomonTrap;
	public int mission_atomicDeath;
	public int mission_bittenByZombie;
	public int mission_smashByBakulaw;
	public int mission_chainsawKills;
	public int mission_soulGet;
	public int mission_kills;
	public int mission_headshots;

	
	
	public AudioClip soundAchievement;
	public GameObject notificationGameOver;
	public GameObject notificationMainmenu;
	public MissionProperties[] missionSet;
	

	public GameObject containerInMask;
	public GameObject achievementPopup;
	public UnityEngine.UI.Text popupText;
	
	/// <summary>
	/// Set in Start by scene search, so it is still null for callers that run before this Start.
	/// </summary>
	public static Missions instance;
	
	void Start(){
		instance = FindObjectOfType(typeof(Missions)) as Missions;


		// Restores both flags for each mission; a missing key reads as 0, so a fresh save starts
		// with every mission incomplete and unclaimed.
		for(var a = 0; a <= missionSet.Length-1; a++){
			if(PlayerPrefs.GetInt(GameVars.instance.saveFileName+"mission_isClaimedReward"+a) == 1)
			{
				missionSet[a].isClaimedReward = true;
			} else {
				missionSet[a].isClaimedReward = false;
			}
			if(PlayerPrefs.GetInt(GameVars.instance.saveFileName+"mission_isCompleteMission"+a) == 1)
			{
				missionSet[a].isCompleteMission = true;
			} else {
				missionSet[a].isCompleteMission = false;
			}
		}

		loadIncrementedProperties();
	}

	public void showAchievementPopup(string message){
		// Switching the popup off and then on re-enables it, so a popup that is already showing
		// restarts rather than staying as it was.
		achievementPopup.SetActive(false);achievementPopup.SetActive(true);
		popupText.text = message.ToUpper();
		SoundSystem.instance.playAudioClip(soundAchievement, 1, false);
	}

	public void OnShowMission(){
		// Completion sets claim button visibility first, then the claimed branch overrides it. A
		// complete, claimed mission shows the check and hides both the button and the reward
		// label; a complete, unclaimed one keeps the button and shows the reward label.
		for(var a = 0; a<= missionSet.Length-1;a++){
			if(missionSet[a].isCompleteMission){
				missionSet[a].claimButton.SetActive(true);
			} else {
				missionSet[a].claimButton.SetActive(false);
			}
			if(missionSet[a].isClaimedReward){
				missionSet[a].checkDone.SetActive(true);
				missionSet[a].missionRewardValue.gameObject.SetActive(false);
				missionSet[a].claimButton.SetActive(false);
			} else {
				missionSet[a].checkDone.SetActive(false);
				missionSet[a].missionRewardValue.gameObject.SetActive(true);
			}
		}

		// Runs once per save: the list is placed at y 194 and tweened to -195, then the flag is
		// set so later openings skip this.
		if(PlayerPrefs.GetInt(GameVars.instance.saveFileName+"missionSwipeUp") == 0){
			lorravelTools.setGameObjectY(containerInMask, 194, true);
			lorravelTools.tweenPosition(containerInMask, 1, containerInMask.transform.localPosition.x, -195, 0.1f, "circ", true,true,"none");

			PlayerPrefs.SetInt(GameVars.instance.saveFileName + "missionSwipeUp",1);
		}
	}

	// V O I D   N O T I F I C A T I O N
	public void CHECK_FOR_NOTIFICATION(){
		bool hasNotify = false;
		// True if at least one mission is complete but not yet claimed.
		for(var a = 0; a<= missionSet.Length-1;a++){
			if(missionSet[a].isCompleteMission && !missionSet[a].isClaimedReward){
				hasNotify = true;
			}
		}

		// Both notification markers are cleared first, so at most one ends up shown, chosen by
		// whether play is away from the main menu.
		notificationMainmenu.SetActive(false);notificationGameOver.SetActive(false);
		if(hasNotify){
			if(GameVars.instance.notOnMainMenu){
				notificationGameOver.SetActive(true);
			} else {
				notificationMainmenu.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Does not check isCompleteMission or isClaimedReward itself; int.Parse throws on reward text
	/// that is not a plain integer, before any badge is added.
	/// </summary>
	public void CLAIM_REWARD(int index){
		int rewardValue = int.Parse(missionSet[index].missionRewardValue.text);
		Manager.instance.addBadge(rewardValue) ;
		missionSet[index].isClaimedReward = true;
		missionSet[index].checkDone.SetActive(true);
		missionSet[index].missionRewardValue.gameObject.SetActive(false);
		missionSet[index].claimButton.gameObject.SetActive(false);
		PlayerPrefs.SetInt(GameVars.instance.saveFileName + "mission_isClaimedReward"+index,1);
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_buyShop,1,false);
	}
	
	// V O I D   M I S S I O N S   //
	public void CHECK_FOR_ACHIEVEMENT(){
		int incrementalValue_Kills = mission_kills;
		int incrementalValue_Headshots = mission_headshots;

		// Indexes 0 to 20 are fixed, so missionSet needs at least 21 entries; several missions
		// share one counter and differ only in goal. With 250 kills and goals of 20, 200 and 650
		// at indexes 0, 5 and 7, missions 0 and 5 complete in this pass and the second popup's
		// text replaces the first.
		checkForUnlockedMission(incrementalValue_Kills,0, "Kill 20 zombies");
		// Level missions read GameVars BIG_BOSS_LEVEL rather than a counter of this class.
		checkForUnlockedMission(GameVars.instance.BIG_BOSS_LEVEL,1, "reach level 2");
		checkForUnlockedMission(mission_bakulawlTakeDown,2, "take down 7 bakulaw");
		checkForUnlockedMission(mission_chainsawKills,3, "100 CHAINSAW SLAIN");
		checkForUnlockedMission(incrementalValue_Headshots,4, "headshot 50 zombies");
		checkForUnlockedMission(incrementalValue_Kills,5, "kill 200 zombies");
		checkForUnlockedMission(GameVars.instance.BIG_BOSS_LEVEL,6,"THE LEVEL 8");
		checkForUnlockedMission(incrementalValue_Kills,7,"kill 650 zombies");
		checkForUnlockedMission(GameVars.instance.BIG_BOSS_LEVEL,8,"level 5 reached");
		checkForUnlockedMission(incrementalValue_Kills,9,"1000 zombies down");
		checkForUnlockedMission(mission_bakulawlTakeDown,10,"50 bakulaw down");
		checkForUnlockedMission(incrementalValue_Kills,11,"kill 2500 zombies");
		checkForUnlockedMission(mission_flameDeaths,12,"100th deaths of flame ");
		checkForUnlockedMission(mission_rashomonTrap,13, "DEFENSIVE TRAP");
		checkForUnlockedMission(mission_atomicDeath,14, "ATOMIC CASUALTIES");
		checkForUnlockedMission(incrementalValue_Kills,15, "KILLED 5,000 zombies");
		checkForUnlockedMission(mission_soulGet,16, "200 SOULS");
		checkForUnlockedMission(incrementalValue_Headshots,17,"350 headshots");
		checkForUnlockedMission(mission_smashByBakulaw,18, "hit by bakulaw 10x");
		checkForUnlockedMission(mission_bittenByZombie,19, "bitten by zombies 500x");
		checkForUnlockedMission(incrementalValue_Kills,20,"kill 20,000 zombies");

	}
	private void checkForUnlockedMission(int incrementalValue,int index,string popupMessage){
		// The flag check lets each mission complete at most once, so an already complete mission
		// is not saved again and shows no popup.
		if(!missionSet[index].isCompleteMission && incrementalValue >= missionSet[index].mission_maxGoalVal){
			missionSet[index].isCompleteMission = true;
			PlayerPrefs.SetInt(GameVars.instance.saveFileName + "mission_isCompleteMission"+index,1);
			showAchievementPopup(popupMessage);
		}
	}

	public void loadIncrementedProperties(){
		// GetInt returns 0 for a key never saved, so a new save starts every counter at 0.
		mission_bakulawlTakeDown = PlayerPrefs.GetInt(GameVars.instance.saveFileName + "mission_bakulawlTakeDown");
		mission_flameDeaths = PlayerPrefs.GetInt(GameVars.instance.saveFileName + "mission_flameDeaths");
		mission_rashomonTrap = PlayerPrefs.GetInt(GameVars.instance.saveFileName + "mission_rashomonTrap");
		mission_atomicDeath = PlayerPrefs.GetInt(GameVars.instance.saveFileName + "mission_atomicDeath");
		mission_bittenByZombie = PlayerPrefs.GetInt(GameVars.instance.saveFileName + "mission_bittenByZombie");
		mission_smashByBakulaw = PlayerPrefs.GetInt(GameVars.instance.saveFileName + "mission_smashByBakulaw");
		mission_chainsawKills = PlayerPrefs.GetInt(GameVars.instance.saveFileName + "mission_chainsawKills");
		mission_soulGet = PlayerPrefs.GetInt(GameVars.instance.saveFileName + "mission_soulGet");
		mission_kills = PlayerPrefs.GetInt(GameVars.instance.saveFileName + "mission_kills");
		mission_headshots 	= PlayerPrefs.GetInt(GameVars.instance.saveFileName + "mission_headshots");
	}
	public void saveIncrementedProperties(){
		// These key strings must match those in loadIncrementedProperties exactly, or the saved
		// totals will not be read back.
		PlayerPrefs.SetInt(GameVars.instance.saveFileName + "mission_bakulawlTakeDown",mission_bakulawlTakeDown);
		PlayerPrefs.SetInt(GameVars.instance.saveFileName + "mission_flameDeaths",mission_flameDeaths);
		PlayerPrefs.SetInt(GameVars.instance.saveFileName + "mission_rashomonTrap",mission_rashomonTrap);
		PlayerPrefs.SetInt(GameVars.instance.saveFileName + "mission_atomicDeath",mission_atomicDeath);
		PlayerPrefs.SetInt(GameVars.instance.saveFileName + "mission_bittenByZombie",mission_bittenByZombie);
		PlayerPrefs.SetInt(GameVars.instance.saveFileName + "mission_smashByBakulaw",mission_smashByBakulaw);
		PlayerPrefs.SetInt(GameVars.instance.saveFileName + "mission_chainsawKills",mission_chainsawKills);
		PlayerPrefs.SetInt(GameVars.instance.saveFileName + "mission_soulGet",mission_soulGet);
		PlayerPrefs.SetInt(GameVars.instance.saveFileName + "mission_kills",mission_kills);
		PlayerPrefs.SetInt(GameVars.instance.saveFileName + "mission_headshots",mission_headshots);
	}
	void Update(){
	}
}
