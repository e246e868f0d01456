/*
 * Runs a whole endless run from one singleton. startNow resets the run and starts repeating timers
 * for enemy waves, coins and a once-a-second meter counter. callGameOver cancels those timers,
 * adds the run's counts to lifetime totals stored in PlayerPrefs under keys that include
 * saveFileName, then plays ads and a counting score screen. Most scheduling uses Unity's
 * string-based Invoke, including ENEMY_ARRAY, a list of spawner method names that the genEnemySet
 * timers refill as the run goes on. Manager.instance.gameIsPaused and Time.timeScale gate many
 * spawners. Boss mode and the Rashomon defense slow the ground through groundSpeed and flags that
 * globalMoveX reads.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public class GameVars : MonoBehaviour
{
    /// <summary>
    /// Set in Awake with FindObjectOfType, so the scene is expected to hold a single GameVars. The
    /// methods here read shared flags through it as well as through this.
    /// </summary>
    public static GameVars instance = null; 
    #region in/out/extra admob/unity
    public GoogleMobileAdsDemoScript adMob;
    /// <summary>
    /// Not raised anywhere in this class. Every direct spawner refuses to spawn once it reaches 33,
    /// and resetEnemyCount zeroes it 0.1 s after a run starts or ends.
    /// </summary>
    public int enemyCount;
    /// <summary>
    /// generateEnemyAdict compares this against distance bands to turn surplus adict spawns into
    /// thieves or killers. resetEnemyCount zeroes it.
    /// </summary>
    public int adictOnGame; 
    public GameObject canvas; 
    
    public Text newBestText;
    public Text bestText; 
    /// <summary>
    /// Computed only at game over, as kills times BIG_BOSS_LEVEL; reset sets it back to 0.
    /// highscore is loaded in Awake and raised in callGameOver.
    /// </summary>
    public int score;
    public int highscore;
    public int kills;
    public bool isGameOver;
    public GameObject bonustChestBox;
    public GameObject gameOverUIscreen;
    public GameObject gameOverScreen;
    public GameObject adsTrainToGen;
    public bool stopGroundSpeed; 
    public GameObject whiteFlash; 
    public GameObject dimBoss;
    /// <summary>
    /// Added to every stored key in this class. It goes after the key for PlayerPrefs and in front
    /// of most SecurePrefs keys, so a different value reads and writes a separate set of saved
    /// stats.
    /// </summary>
    public string saveFileName = "save1";
    #endregion

    //GAMEPLAY MOVE
    public int BIG_BOSS_LEVEL = 1;             
    /// <summary>
    /// Raised by one per addMeters tick. Spawn counts, coin rolls, adict diversion and the
    /// one-at-a-time spawners all choose their bands from it.
    /// </summary>
    public int meters;
    /// <summary>
    /// Scroll factor read by globalMoveX. It is 0.1 while walking and 0.00055 while the boss is on,
    /// which all but halts ground movement until getBackToWalkDuterte restores 0.1.
    /// </summary>
    public float groundSpeed;
    public bool canMoveGround;
    public Duterte duterte;
    public bool BIG_BOSS_ON_FIRE;
    public bool katataposLngNgHelpCall;
    public bool kakagamitLngNgChainsaw;
    public int top3DoneNa;
    public bool isFireDrumWave;
    public Animator bg;
    public GameObject jet;
    public GameObject atomicBomb;
    public GameObject atomicBombRadiaton;
    public GameObject rashomonDefense;
    public bool currentlyOnRashomon;
    public bool rashomonOnCooldown;
    public bool canDuterteVoice = true;
    public bool bigBossNotOnScene = true;
    #region weapondata

    //weapon stats
    public bool isInfiniteMagazine;
    public bool isUsingMainHandgun;
    public bool isHandgun; 
    public float accuracyStrength;
    public int weaponKind = 1;
    public float weaponDamage = 1;
    public int magazine = 1;
    public bool isWeaponBomb;
    public float blowBackBulletStrength  = 1;
    public string duterteFireAnimationName;
    public string duterteWalkAnimationName;             
    public AudioClip weaponSounds;
    public GameObject weaponPointGen;
    public GameObject weaponPointCap;
    public GameObject bombPrefab;
    public bool isAutomaticRifle;
    public Animator weaponAnimator;
    public GameObject wpnWalkSprite;
    public string weaponAnimatorName;
    public bool isShotgunShell;
    public bool isOneShoot;
    public bool isBazooka;
    public bool isTripleRPG;
    public bool isSniper;
    public bool isIceGun;
    public string uiWeaponCounter;
    public bool isFireWeapon; 
   
    #endregion

    //STATS STUFF
    #region stats and in game movement variables 
    public bool needsFewEnemy;
    public bool needHugeEnemy;
    public bool IS_SUPER_SAYAN;
   
    #endregion


    //BOOLEAN IF BONUS WEAPON OR POWER IS ON 
    public bool IS_CHAIN_SAW;
    public bool isUsingChainsaw;
    public bool IS_GHOST;
    public bool IS_AIRSTRIKE;
    public bool IS_RASHOMON_ON;
    public bool IS_B2BOMBER_BOUGHT;
    public bool IS_ATOMIC_BOMB; 
    public bool isUsingAirStrike;
    public int explosive_damage;
    //badge ui
    public GameObject badgeUi;


    //Main menu gameojects
    public GameObject mainMenuGameObject;
    public GameObject gameStatGameObject;
    public GameObject controlsGameObject;
    public GameObject fbAndCreditsButton;
    public GameObject background;
    public int enemyActive;
    public int starCount;
    public int GameBadgeCnt;
    public bool notOnMainMenu;
    #region overall
    public int dragonballCount;
    public GameObject rateUsScreen;
    public GameObject sponsorMoreGamesButton;
    public GameObject duterteMainMenu;

    /// <summary>
    /// Cleared at game over. While it is set, startNow skips the random voice line.
    /// </summary>
    public bool kakabiliLngNiBato;

    //variables overall:

    public int overAllKills;
    public int overAllHeadshots;
    public int overAllCoins;
    public int overAllBadges;
    public int overAllNasaksak;
    public int overAllNasuntok;
    public int overAllNahaloblaks;
    public int overAllNasagasaan;
    public int overAllNabato;
    public int overallGodlike;
    public int overAllBestScore;
    public int overAllBigBossBest;

    #endregion
    #region game count stats
    public int st_headShots;
    public int st_naGranada;
    public int st_nasaksak;
    public int st_nasuntok;
    public int st_nahaloblaks;
    public int st_nasagasaan;
    public int st_nabato;
    public int st_godlike;
    #endregion

    #region checkers
    public bool kakalitawLngNgAtomicBomb;
    public bool HELP_CALL_IS_ATTACKING;
    #endregion

    #region first time framework
    public bool firstShowChainsawWeapon;
    public bool isOncoolDownZombieEatingSound;
   
    public bool firstLitawNgBakulawDone_InGame;
    public bool dontShowBannerInMainMenu;
    #endregion

    public GameObject pauseScreen;

    public bool BIG_BOSS_IS_ON;
    public Image sideBlackUp;
    public Image sideBlackDown;

    #region slow died motorcycle
    /// <summary>
    /// Set when the one-at-a-time spawners create their enemy, and cleared in this class only by
    /// reset. While set, they block another killer below 40 m or another motorcycle below 200 m.
    /// </summary>
    public bool killerIsAlive;
    public bool motorIsAlive;
    /// <summary>
    /// Spawn gates for the one-at-a-time killer and motorcycle. Each spawn closes its gate, and a
    /// timed setCanKillerTrue or setCanMotorTrue reopens it. callGameOver cancels those timers, and
    /// reset reopens both gates directly.
    /// </summary>
    private bool canKiller = true;
    private bool canMotor = true;
    #endregion

    #region in-game ui texts
    [System.Serializable]
    public class StatsScreeText
    {
        public Text bestScoreTxt;
        public Text bestLevelTxt;
        public Text zombieKilledTxt;
        public Text headshotsTxt;
        public Text killedByExplosionTxt;
        public Text collectedCoinsTxt;
        public Text godlikesTxt; 
    }
    public StatsScreeText statsScreenText;
    public GameObject statscreen;
    public Text scoreText; 
    #endregion


    /// <summary>
    /// Static, so it survives restarts for as long as the app runs. It steers the ad cadence, the
    /// opening enemy mix, boss and motorcycle timing, dragon-ball forcing and the rate-us prompt.
    /// </summary>
    public static int gameOverCount;

    [System.Serializable]
    public class GameOverProperties
    {
        public Text score; 
        public Text bestScore; 
        public Text kills; 
        public Text bossLevel; 
        public Text datung; 
        public Text petsa; 
    }
    public GameOverProperties  gameOverProprt; 
    /// <summary>
    /// Stage flags for rattleNumberStats, which counts score, best, kills, level and coins up in
    /// that order. Each stage starts only after the one before it is marked done.
    /// </summary>
    bool isDoneComputeScore;
    bool isDoneComputeBest;
    bool isDoneComputeKills;
    bool isDoneComputeLevel;
    bool isDoneComputeCoins;

    /// <summary>
    /// Values the count-up currently shows; callGameOver zeroes them before the count-up starts.
    /// </summary>
    int tempScore;
    int tempBest;
    int tempKills;
    int tempLevel;
    int tempCoins;
    /// <summary>
    /// When false, rattleNumberStats writes the best score at once instead of counting it up.
    /// callGameOver clears it.
    /// </summary>
    bool isNewBestScore;
    bool isDoneCallingNewHighScore;

    public GameObject loadingScreen;
    private bool isOnce;
    void Awake()
    {
        instance = FindObjectOfType(typeof(GameVars)) as GameVars;
        // A time scale of 1.092 makes every Invoke delay here, which runs on scaled time, fire
        // sooner in real time. A 10 s delay takes about 9.16 real seconds.
        Application.targetFrameRate = 55;
        Time.timeScale = 1.092f; 
        
        // GetInt returns 0 for a missing key, so a fresh save keeps whatever highscore the
        // inspector set.
        if (PlayerPrefs.GetInt("highScore" + saveFileName) > 0)
        {
            highscore = PlayerPrefs.GetInt("highScore" + saveFileName);
        }

        // Startup is staged by delay: the boss object turns on at 0.1 s, the first-try check runs
        // at 0.25 s, the boss turns off at 2 s and the loading screen hides at 3.3 s.
        Invoke("checkIfFirstTry", 0.25f);
        Invoke("disableLoadingScreen", 3.3f); 
        Invoke("enableBossAtFirst", 0.1f);
        Invoke("disableBossAtFirst", 2f);
    }

    private void disableBossAtFirst()
    {
        Manager.instance.bigBoss.SetActive(false); 
    }
    public void enableBossAtFirst()
    {
        Manager.instance.bigBoss.SetActive(true);
    }
    private void hulingXmas()
    {
        SoundSystem.instance.playHulingMeryXmas();
    }
     
    private void disableLoadingScreen()
    {
        loadingScreen.SetActive(false); 
    }
    public void checkIfFirstTry()
    {
        // A stored "no" overrides the starting value of Manager.instance.isFirstTry. The read
        // comes before the write below, so the session that first writes "no" still counts as a
        // first try.
        if (PlayerPrefs.GetString("isFirstTry" + saveFileName) == "no")
        {
            Manager.instance.isFirstTry = "no";
        }

        if (Manager.instance.isFirstTry == "yes")
        {
            PlayerPrefs.SetString("isFirstTry" + saveFileName, "no");
        }

        // First-try sessions hide the main-menu banner and mark the chainsaw for its first
        // showing.
        if (Manager.instance.isFirstTry == "yes")
        {
            dontShowBannerInMainMenu = true;
            firstShowChainsawWeapon = true;
        }

        adMob.hideBannerAds();

        Manager.instance.CHECK_NOTIFICATION_Mainmenu_gameOver(); 
        Missions.instance.CHECK_FOR_NOTIFICATION();

    }

    void Start()
    {
        // Without gameplay stars, the star counter text and the badge UI are hidden when the scene
        // starts.
        if (!Manager.instance.hasGameplayStar)
        {
            Manager.instance.starText.gameObject.SetActive(false);
            badgeUi.gameObject.SetActive(false);
        }

        // A zero-duration CrossFadeAlpha makes both side images invisible at once. generateBigBoss
        // fades them in over 1 s and bigBossDead fades them out.
        sideBlackUp.CrossFadeAlpha(0, 0, false);
        sideBlackDown.CrossFadeAlpha(0, 0, false);


        // Lifetime totals must be in memory before the first game over adds this run's counts to
        // them and saves.
        loadAllStats();

        adMob.requestInterAds();
        adMob.RequestBanner();
    }
    /// <summary>
    /// Reads every lifetime total from PlayerPrefs; missing keys read as 0. overAllBestScore shares
    /// the highScore key with highscore, so both report the same stored value.
    /// </summary>
    public void loadAllStats()
    {
        overAllKills = PlayerPrefs.GetInt("ov_kills" + saveFileName);
        overAllBadges = PlayerPrefs.GetInt("ov_badges" + saveFileName);   
        overAllNasaksak = PlayerPrefs.GetInt("ov_nasaksak" + saveFileName);   
        overAllNasuntok = PlayerPrefs.GetInt("ov_nasuntok" + saveFileName);   
        overAllNahaloblaks = PlayerPrefs.GetInt("ov_nahaloblaks" + saveFileName);   
        overAllNasagasaan = PlayerPrefs.GetInt("ov_nasagasaan" + saveFileName);   
        overAllNabato = PlayerPrefs.GetInt("ov_nabato" + saveFileName);   
        overAllBigBossBest = PlayerPrefs.GetInt("ov_bigBossBest" + saveFileName);   
        overAllBestScore = PlayerPrefs.GetInt("highScore" + saveFileName);  
        overAllCoins = PlayerPrefs.GetInt("ov_coins" + saveFileName);
        overAllHeadshots = PlayerPrefs.GetInt("ov_headshots" + saveFileName);
        overallGodlike = PlayerPrefs.GetInt("ov_godlike" + saveFileName);
    }
    /// <summary>
    /// Writes back every total that loadAllStats reads except the best score. callGameOver and
    /// apearGameOver write that one directly under the highScore key.
    /// </summary>
    public void saveAllStats()
    {
        PlayerPrefs.SetInt("ov_kills" + saveFileName, overAllKills);
        PlayerPrefs.SetInt("ov_badges" + saveFileName, overAllBadges);
        PlayerPrefs.SetInt("ov_nasaksak" + saveFileName, overAllNasaksak);
        PlayerPrefs.SetInt("ov_nasuntok" + saveFileName, overAllNasuntok);
        PlayerPrefs.SetInt("ov_nahaloblaks" + saveFileName, overAllNahaloblaks);
        PlayerPrefs.SetInt("ov_nasagasaan" + saveFileName, overAllNasagasaan);
        PlayerPrefs.SetInt("ov_nabato" + saveFileName, overAllNabato);
        PlayerPrefs.SetInt("ov_bigBossBest" + saveFileName, overAllBigBossBest);
        PlayerPrefs.SetInt("ov_coins" + saveFileName, overAllCoins); 
        PlayerPrefs.SetInt("ov_headshots" + saveFileName, overAllHeadshots);
        PlayerPrefs.SetInt("ov_godlike" + saveFileName, overallGodlike);
    }

    /// <summary>
    /// Decides whether the next pooled star is a gold coin; the chance rises with distance. Later
    /// checks only ever set the flag true, so each band adds another roll.
    /// </summary>
    public void genStar()
    {
        if (Manager.instance.gameIsPaused)
        {
            return;
        }

        bool isGoldCoin = false;
       
        // The bands stack rather than replace each other. At 400 m the 90, 180 and 360 m bands
        // each roll and one hit is enough; from 900 m every star is gold.
        if (meters >= 90)
        {
            if (lorravelTools.randomInt(1, 7) == 1)
            {
                isGoldCoin = true;
            }
           
        }
        if (meters >= 180)
        {
            if (lorravelTools.randomInt(1, 5) == 1)
            {
                isGoldCoin = true;
            }
             
        }
        if (meters >= 360)
        {
            if (lorravelTools.randomInt(1, 2) == 1)
            {
                isGoldCoin = true;
            } 
        }
        if (meters >= 680)
        {
            // This band tests != 1, so it succeeds on every roll except one value, unlike the == 1
            // tests above.
            if (lorravelTools.randomInt(1, 5) != 1)
            {
                isGoldCoin = true;
            } 

        }
        if (meters >= 900)
        {
            isGoldCoin = true;  
        }

        if (isGoldCoin)
        {
            // The two calls differ only in the last argument, which carries isGoldCoin; both spawn
            // at x 12, y -1.5.
            ObjectPool.instance.GetObjectForType("star", true, new Vector2(12, -1.5f), 1, false, true);
        }else{
            ObjectPool.instance.GetObjectForType("star", true, new Vector2(12, -1.5f), 1, false, false);
        }

    }

    void Update()
    {
    }



    public void StartGame()
    {
    }
    /// <summary>
    /// Zero time scale also freezes every pending Invoke and InvokeRepeating in this class.
    /// unPauseNow resumes at 1.09, while gotoNo and gotoYes use 1.
    /// </summary>
    public void pauseNow()
    {
        Time.timeScale = 0;
        this.pauseScreen.gameObject.SetActive(true);
        Manager.instance.gameIsPaused = true; 
        SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_punch, 1, false); 
    }
    public void unPauseNow()
    {
        Time.timeScale = 1.09f;
        Manager.instance.gameIsPaused = false;
        this.pauseScreen.gameObject.SetActive(false);
    }
    public void cancelGenAnotherBonusWepon()
    {
        this.CancelInvoke("genAnotherBonusWeapon");
    }

    /// <summary>
    /// Reached directly from generateBigBoss and by a delayed Invoke from the Rashomon defense. It
    /// does nothing while paused, so a delayed call that lands during a pause is dropped, not
    /// retried.
    /// </summary>
    public void genAnotherBonusWeapon()
    {
        if (Manager.instance.gameIsPaused)
        { 
            return;
        }
        Manager.instance.bonusWeapon.SetActive(true);

        print("genAnotherBonusWeapon: from GameVars");
    }

    /// <summary>
    /// Switches the run into boss mode. startNow schedules it and bigBossDead schedules it again.
    /// It stops the ground, shows the boss banner and stats, records the best boss level and may
    /// offer a bonus weapon for the fight.
    /// </summary>
    public void generateBigBoss()
    {
        SoundSystem.instance.StopAllSounds();
        SoundSystem.instance.playBigBossMusic();
        instance.duterte.playStandingIdleAnim();

         
        dimBoss.SetActive(true);
        Manager.instance.bigBossSettings.bigBossStats.SetActive(true);
        sideBlackUp.CrossFadeAlpha(1, 1, false);
        sideBlackDown.CrossFadeAlpha(1, 1, false);
        // The banner line and name get a zero Y scale first, so the tweens that follow grow them
        // from flat.
        lorravelTools.setScaleY(Manager.instance.bigBossSettings.bigbossUILine, 0);
        lorravelTools.setScaleY(Manager.instance.bigBossSettings.bigBossNameTxt.gameObject, 0);
        lorravelTools.tweenScale(Manager.instance.bigBossSettings.bigbossUILine, 2, 1, 1.2f, 0, "elastic", true);
        lorravelTools.tweenScale(Manager.instance.bigBossSettings.bigBossNameTxt.gameObject, 2, 1, 1.2f, 0.33f, "elastic", true);

        lorravelTools.tweenScale(Manager.instance.bigBossSettings.bigbossUILine, 1, 1, 0f, 2.33f, "expo");
        lorravelTools.tweenScale(Manager.instance.bigBossSettings.bigBossNameTxt.gameObject, 1, 1, 0f, 2f, "expo");

        // The LEVEL text is made fully opaque now, and fadeBigBossLevelWord fades it out 2.5 s
        // later.
        Manager.instance.bigBossSettings.bigbossLevelTxt.CrossFadeAlpha(1, 0, false);
        Invoke("fadeBigBossLevelWord", 2.5f); 

        // 0.00055 against the walking 0.1 is about 0.5% of the walking speed in globalMoveX, so
        // the scene almost stops for the fight.
        groundSpeed = 0.00055f;
         

        SoundSystem.instance.playAudioClip(SoundSystem.instance.bigBossApear, 1f, false);
        Manager.instance.bigBoss.SetActive(true);

        Manager.instance.bigBossSettings.bigbossLevelTxt.text = "LEVEL " + instance.BIG_BOSS_LEVEL;
        BIG_BOSS_IS_ON = true;
        bigBossNotOnScene = false;

        // Bonus-weapon timers here, on the duterte object and in Manager are all cancelled, so
        // none of them lands mid-fight. The check below may still spawn one at once.
        cancelAllBonusWeaponGen();

        // The best boss level is stored when the boss appears, not when it is beaten, so reaching
        // level 4 counts even if that boss wins.
        if (BIG_BOSS_LEVEL > PlayerPrefs.GetInt("ov_bigBossBest" + saveFileName))
        {
            PlayerPrefs.SetInt("ov_bigBossBest" + saveFileName, BIG_BOSS_LEVEL);
            overAllBigBossBest = PlayerPrefs.GetInt("ov_bigBossBest" + saveFileName);
        }

        GameVars.instance.duterte.gotoStopFromBigBossApearance(); 

        // Under the chainsaw, a bonus weapon is offered only when no enemy stands at or left of x
        // = 0. With the main handgun or ghost it is offered regardless. It is never offered while
        // a bonusWeapon-tagged object exists.
        bool enemyBehind = false;
        if (GameVars.instance.IS_CHAIN_SAW)
        {
            GameObject[] chEnemies = GameObject.FindGameObjectsWithTag("enemy");
            for (int i = 0; i <= chEnemies.Length - 1; i++)
            {
                if (chEnemies[i].transform.position.x <= 0f)
                {
                    enemyBehind = true;
                }
            }
        }
        if (GameVars.instance.isUsingMainHandgun || GameVars.instance.IS_GHOST || (GameVars.instance.IS_CHAIN_SAW && !enemyBehind))
        {
            GameObject[] bonusWeapons = GameObject.FindGameObjectsWithTag("bonusWeapon");
            if (bonusWeapons.Length <= 0)
            {
                genAnotherBonusWeapon();
            }
        }
    }
    #region big boss level word animation
    void fadeBigBossLevelWord()
    {
        Manager.instance.bigBossSettings.bigbossLevelTxt.CrossFadeAlpha(0f, 1, false);
    }
    #endregion
    #region big boss dies
    /// <summary>
    /// Called at boss start. It clears every pending bonus-weapon spawn known to this class, to the
    /// duterte object and to Manager.
    /// </summary>
    public void cancelAllBonusWeaponGen()
    {
        this.CancelInvoke("genAnotherBonusWeapon");
        GameVars.instance.duterte.cancelGenBonusWeapon();
        Manager.instance.cancelGenBonusWeapon();
    }
    /// <summary>
    /// Leaves boss mode and schedules the next boss with randomInt(112, 125) seconds of delay.
    /// Bosses keep returning until callGameOver cancels generateBigBoss.
    /// </summary>
    public void bigBossDead()
    {
        GameVars.instance.BIG_BOSS_IS_ON = false;
        dimBoss.SetActive(false);

        SoundSystem.instance.StopAllSounds();
        SoundSystem.instance.playGameplayMusic();

        // While a help call is attacking, walking is left to the help call's own end, such as
        // stopRashomonDefense, which calls getBackToWalkDuterte itself.
        if (!GameVars.instance.HELP_CALL_IS_ATTACKING)
        {
            getBackToWalkDuterte();
        }


        sideBlackUp.CrossFadeAlpha(0, 1, false);
        sideBlackDown.CrossFadeAlpha(0, 1, false);

        Manager.instance.bigBossSettings.bigBossStats.SetActive(false);

        Invoke("generateBigBoss", lorravelTools.randomInt(112, 125));

    }

    /// <summary>
    /// Any of boss mode, an attacking help call or a dead duterte keeps the ground stopped. Callers
    /// can call it freely, and only the last one to clear its flag restarts walking at groundSpeed
    /// 0.1.
    /// </summary>
    public void getBackToWalkDuterte()
    {
        if (GameVars.instance.BIG_BOSS_IS_ON || HELP_CALL_IS_ATTACKING || GameVars.instance.duterte.isDead)
        {
            return;
        }
        GameVars.instance.groundSpeed = 0.1f;
        GameVars.instance.duterte.playWalkAnimation();
    }
    #endregion

    #region check for rashomon enemies if zero restart cooldown
    /// <summary>
    /// Ends the Rashomon defense early once no enemy-tagged object remains. The pending
    /// stopRashomonDefense is cancelled first so the stop does not run a second time later.
    /// </summary>
    public void checkIfNoEnemiesOnRashomon()
    {
        if (currentlyOnRashomon)
        {
            if (GameObject.FindGameObjectsWithTag("enemy").Length <= 0)
            {
                this.CancelInvoke("stopRashomonDefense");
                stopRashomonDefense();
            }
        }
    }
    #endregion

    #region enemies genrate
    /// <summary>
    /// Runs every 3.3 s from startNow. It first applies guards that skip the wave entirely, then
    /// picks the largest wave size for the distance, then schedules picks from ENEMY_ARRAY plus any
    /// huge or few extras.
    /// </summary>
    public void generateEnemies()
    {
        // No regular waves while paused, during boss mode or while the Rashomon defense is up.
        if (Manager.instance.gameIsPaused || BIG_BOSS_IS_ON || currentlyOnRashomon)
        {
            return;
        }

        // With the chainsaw, a new wave starts only after enemyCount drops back to 0.
        if (GameVars.instance.IS_CHAIN_SAW)
        {
            if (enemyCount != 0)
            {
                return;
            }
        }

        int randomEnemies = 1;

        int enemiesOnScreen = GameObject.FindGameObjectsWithTag("enemy").Length;
        // Right after a help call, waves wait until fewer than 3 enemies are on screen.
        if (katataposLngNgHelpCall)
        {
            if (enemiesOnScreen >= 3)
            {
                return;
            }
        }

        // The first 8 m allow a wave only on an empty screen, and under 60 m the screen caps at 4
        // before any new wave.
        if (meters < 8)
        {
            if (enemiesOnScreen >= 1)
            {
                return;
            }
        }

        if (meters < 60)
        {
            if (enemiesOnScreen >= 4)
            {
                return;
            }
        }
 
        // Each band overwrites the one before, so the last band met wins. At 5 m the value ends at
        // 2, at 35 m it stays at the starting 1, and at 100 m it ends at 6.
        if (meters <= 7f)
        {
            randomEnemies = 1;
        }
        if (meters <= 30f)
        {
            randomEnemies = 2;
        }
        if (meters >= 40f)
        {
            randomEnemies = 4;
            if (GameVars.instance.overAllBigBossBest >= 5)
            {
                randomEnemies = 5;
            }
        }
        if (meters >= 77f)
        {
            randomEnemies = 6;
        }
        if (meters >= 120f)
        {
            randomEnemies = 7;
            if (GameVars.instance.overAllBigBossBest <= 2)
            {
                randomEnemies = 6;
            }
        }
        // At 150 m with overAllBigBossBest 2, the 120 m band gives 6, then this band sets 9,
        // because only a best of 1 or less holds it at 7.
        if (meters >= 145f)
        {
            randomEnemies = 9;
            if (GameVars.instance.overAllBigBossBest <= 1)
            {
                randomEnemies = 7;
            }
        }
        if (meters >= 180f)
        {
            randomEnemies = 12;
            if (GameVars.instance.overAllBigBossBest <= 2)
            {
                randomEnemies = 9;
            }
        }
        if (meters >= 300)
        {
            randomEnemies = 15; 
        }
        if (meters >= 450)
        {
            randomEnemies = 20; 
        }
        if (meters >= 700)
        {
            randomEnemies = 25; 
        }

        if (meters < 7)
        {
            if (enemiesOnScreen >= 2)
            {
                if (Manager.instance.taposNaAngTutorial == 0)
                {
                    return;
                }
            }
        }

        // The count is rolled once, uniform between 1 and randomEnemies.
        int howManyEnemies = lorravelTools.randomInt(1, randomEnemies);
        for (int i = 1; i <= howManyEnemies; i++)
        {
            // Each ENEMY_ARRAY entry is a method name on this class. Every pick gets its own
            // random delay of up to 1.55 s, so a wave trickles in instead of landing at once.
            Invoke(ENEMY_ARRAY[lorravelTools.randomInt(0, ENEMY_ARRAY.Count - 1)], lorravelTools.randomDecimal(0, 1.55f));
        }

        // The huge and few extras are skipped while a help call is attacking.
        if (!HELP_CALL_IS_ATTACKING)
        {
            if (needHugeEnemy)
            {
                // Each of the seven passes schedules one weighted pick and also spawns one enemy
                // straight away from a chain of rolls. Only past 77 m can that chain produce a
                // motorcycle.
                for (int a = 1; a <= 7; a++)
                {
                    Invoke(ENEMY_ARRAY[lorravelTools.randomInt(0, ENEMY_ARRAY.Count - 1)], lorravelTools.randomDecimal(0, 1.55f));
                    if (lorravelTools.randomInt(1, 5) == 1)
                    {
                        //sa ibang area lng meron. 
                        if (meters <= 77f)
                        {
                            generateEnemyThief();
                        }
                        else
                        {
                            if (lorravelTools.randomInt(1, 3) == 1)
                            {
                                generateMotorCycle();
                            }
                            else
                            {
                                generateEnemyThief();
                            }
                        }

                    }
                    else if (lorravelTools.randomInt(1, 4) == 1)
                    {
                        generateEnemyKiller();
                    }
                    else if (lorravelTools.randomInt(1, 12) == 1)
                    {
                        generateEnemyAdict();
                    }
                    else
                    {
                        if (lorravelTools.randomInt(1, 5) != 1)
                        {
                            generateEnemyThief();
                        }
                        else
                        {
                            generateEnemyAdict();
                        }

                    }
                }
            }
            if (needsFewEnemy || isUsingAirStrike)
            {
                // Two or three extra picks, all at zero delay, on top of the normal wave.
                int randomEnemy = lorravelTools.randomInt(2, 3);
                for (int e = 1; e <= randomEnemy; e++)
                {
                    Invoke(ENEMY_ARRAY[lorravelTools.randomInt(0, ENEMY_ARRAY.Count - 1)], 0);
                }
            }
        }
    }
    public void randomThiefAdict()
    {
    }
    public void randomThiefAdictKiller()
    {
    }
    /// <summary>
    /// The direct spawners share two guards: nothing after game over, and nothing once enemyCount
    /// reaches 33.
    /// </summary>
    public void generateEnemyThief()
    {
        if (isGameOver)
        {
            return;
        }

        if (enemyCount >= 33)
        {
            return;
        }
        ObjectPool.instance.GetObjectForType("enemyThief", true, Vector2.zero, 1, true, false);
    }
    #region enemyAdict
    /// <summary>
    /// When too many adicts are already out for the current band, it spawns a thief or killer
    /// instead and returns. Bands are checked from nearest to farthest, and the first match
    /// decides. At 100 m with 4 adicts the 90 m band is skipped, and the 120 m band rolls between a
    /// killer and a thief.
    /// </summary>
    public void generateEnemyAdict()
    {
        if (isGameOver)
        {
            return;
        }
        #region more complicated code lulz
        if (meters <= 40)
        {
            if (adictOnGame >= lorravelTools.randomInt(2, 3))
            {
                generateEnemyThief();

                return;
            }
        }

        if (meters <= 90)
        {
            if (adictOnGame >= 3)
            { //90 adict on game 
                if (overAllBigBossBest >= 3)
                {
                    generateEnemyThief();
                }
                else
                {
                    generateEnemyThief();
                }
                return;
            }
        }
        if (meters <= 120)
        { //120
            if (adictOnGame >= 4)
            {
                // randKiller is the roll's upper bound. A best boss level of 2 or less widens the
                // roll to 7, so only one value in the wider roll gives a killer.
                int randKiller = 4;

                if (overAllBigBossBest <= 2)
                {
                    randKiller = 7;
                }

                if (lorravelTools.randomInt(1, randKiller) == 1)
                {
                    generateEnemyKiller();
                }
                else
                {
                    generateEnemyThief();

                }
                return;
            }
        }
        if (meters <= 190)
        { // 190
            if (adictOnGame >= 5)
            {
                int randKiller = 3;

                if (overAllBigBossBest < 2)
                {
                    randKiller = 6;
                }

                if (lorravelTools.randomInt(1, randKiller) == 1)
                {
                    generateEnemyKiller();
                }
                else
                {
                    generateEnemyThief();

                }
                return;
            }
        }
        if (meters <= 330)
        {
            if (adictOnGame >= 6)
            { // 330
                if (lorravelTools.randomInt(1, 3) == 1)
                {
                    generateEnemyKiller();
                }
                else
                {
                    generateEnemyThief();
                }
                return;
            }
        }

        // From 331 to 530 m, a surplus adict always becomes a killer. Past 530 m no band applies
        // and only the 33-enemy cap limits adicts.
        if (meters <= 450)
        {
            if (adictOnGame >= 6)
            {   // 450
                generateEnemyKiller();
                return;
            }
        }
        if (meters <= 500)
        {
            if (adictOnGame >= 7)
            { // 500
                generateEnemyKiller();
                return;
            }
        }
        if (meters <= 530)
        {
            if (adictOnGame >= 8)
            {  // 530
                generateEnemyKiller();
                return;
            }
        }
        #endregion
        if (enemyCount >= 33)
        {
            return;
        }
        ObjectPool.instance.GetObjectForType("enemyAdict", true, Vector2.zero, 1, true, false);
    }
    #endregion
    public void generateEnemyKiller()
    {
        if (isGameOver)
        {
            return;
        }
        if (enemyCount >= 33)
        {
            return;
        }
        ObjectPool.instance.GetObjectForType("enemyKiller", true, Vector2.zero, 1, true, false);
    }
    public void generateMotorCycle()
    {
        if (isGameOver)
        {
            return;
        }

        if (enemyCount >= 33)
        {
            return;
        }
        ObjectPool.instance.GetObjectForType("enemyMato", true, Vector2.zero, 1, true, false);
    }
    /// <summary>
    /// Reached through ENEMY_ARRAY. While the gate is closed and meters is under 177, it passes the
    /// turn to another random entry at zero delay, which may be this method again. From 177 m on, a
    /// closed gate is ignored.
    /// </summary>
    public void generateEnemyKillerOneAtATime()
    {
        if (Manager.instance.gameIsPaused || BIG_BOSS_IS_ON)
        {
            return;
        }

        if (!canKiller)
        {
            if (meters < 177)
            {
                Invoke(ENEMY_ARRAY[lorravelTools.randomInt(0, ENEMY_ARRAY.Count - 1)], 0);
                return;
            }
        }

        if (killerIsAlive)
        {
            if (meters < 40)
            {
                return;
            }
        }

        if (enemyCount >= 33)
        {
            return;
        }
        // The gate closes before the spawn and setCanKillerTrue reopens it 6.3 s later, so killers
        // from this path come at most one per 6.3 s below 177 m.
        killerIsAlive = true;
        canKiller = false;
        ObjectPool.instance.GetObjectForType("enemyKiller", true, Vector2.zero, 1, true, false);
        Invoke("setCanKillerTrue", 6.3f);
    }
    void setCanKillerTrue()
    {
        canKiller = true;
    }
    /// <summary>
    /// Same pattern as the killer path, with thresholds of 420 m for the closed gate and 200 m for
    /// a live motorcycle.
    /// </summary>
    public void generateEnemyMotorAtATime()
    {
        print(canMotor + "  " + motorIsAlive + "   GENE MOTOR!!!");
        if (Manager.instance.gameIsPaused || BIG_BOSS_IS_ON)
        {
            return;
        }

        if (!canMotor)
        {
            if (meters < 420)
            {
                Invoke(ENEMY_ARRAY[lorravelTools.randomInt(0, ENEMY_ARRAY.Count - 1)], 0);
                return;
            }
        }

        if (motorIsAlive)
        {
            if (meters < 200)
            {
                return;
            }
        }
        if (enemyCount >= 33)
        {
            return;
        }
        motorIsAlive = true;
        canMotor = false;
        ObjectPool.instance.GetObjectForType("enemyMato", true, Vector2.zero, 1, true, false);

        // The gate reopens after 25 s up to 180 m, 10 s from 181 to 419 m, and 7 s from 420 m.
        if (meters >= 420)
        {
            Invoke("setCanMotorTrue", 7f);
        }
        else if (meters <= 180)
        {
            Invoke("setCanMotorTrue", 25f);
        }else{
            Invoke("setCanMotorTrue", 10f);
        }
    }
    void setCanMotorTrue()
    {
        canMotor = true;
    }
    #endregion

    #region 4 reset
    /// <summary>
    /// Puts run state back to a fresh start. startNow calls it only after clearing gameIsPaused,
    /// which SET_ENEMY_ARRAY needs. It then queues the genEnemySet timeline that callGameOver
    /// cancels.
    /// </summary>
    public void reset()
    {
        dragonballCount = 0;
        rashomonOnCooldown = false;
        currentlyOnRashomon = false;
        isUsingAirStrike = false;
        explotionRadiationIsOn = false;
        kakagamitLngNgChainsaw = false;
        SoundSystem.instance.nasabiNaAngBUlly = false;

        // Owning Rashomon shows its button with usage zeroed. startCoolDownRashomon then starts it
        // on cooldown and sets valClock back to 1.
        if (IS_RASHOMON_ON)
        {
            Manager.instance.uiRashomon.container.SetActive(true);
            Manager.instance.uiRashomon.check.SetActive(true);
            Manager.instance.uiRashomon.clock.gameObject.SetActive(false);
            Manager.instance.uiRashomon.valClock = 0;
            Manager.instance.uiRashomon.isFirstCooldown = true;
            Manager.instance.uiRashomon.usage = 0;
            startCoolDownRashomon();

        }
        else
        {
            Manager.instance.uiRashomon.container.SetActive(false);
        }
        kakalitawLngNgAtomicBomb = false;
        Manager.instance.dragonBallStats.container.SetActive(false);
        BIG_BOSS_LEVEL = 1;
        BIG_BOSS_ON_FIRE = false;
        bigBossNotOnScene = true;
        IS_SUPER_SAYAN = false;
        canMotor = true;
        canKiller = true;
        killerIsAlive = false;
        motorIsAlive = false;
        score = 0;
        firstLitawNgBakulawDone_InGame = false;
        kills = 0;
        st_naGranada = 0;
        st_nasaksak = 0;
        st_nasuntok = 0;
        st_nahaloblaks = 0;
        st_nasagasaan = 0;
        st_godlike = 0;
        st_nabato = 0;
        st_headShots = 0;
        isOncoolDownZombieEatingSound = false;
        // The flag is cleared directly, and its pending timed clear is cancelled so it cannot fire
        // into the new run.
        this.CancelInvoke("setFalseCooldwnZomEatSnd");
        groundSpeed = 0.1f;
        BIG_BOSS_IS_ON = false;
        HELP_CALL_IS_ATTACKING = false;
        Manager.instance.CAYATANO_IS_ON = false;
        meters = 0;
        starCount = 0;
        isGameOver = false;
        SoundSystem.instance.StopAllSounds();
        SoundSystem.instance.playGameplayMusic();
        magazine = 0;
        Manager.instance.bigBossSettings.bigBossStats.SetActive(false);
        // Dragon-ball drops still pending from the last run are cancelled here, before startNow
        // schedules new ones.
        CancelInvoke("generateDragonBull");


        // The first three runs of the session, with a count of 0 to 2, open with 2 thief and 1
        // adict entries. Later runs open with either one motorcycle entry or four adict entries,
        // chosen by a roll.
        if (gameOverCount <= 2)
        {
            SET_ENEMY_ARRAY(2, 0, 1, 0);
        }
        else
        {
            if (lorravelTools.randomInt(1, 5) == 1)
            {
                SET_ENEMY_ARRAY(0, 1, 0, 0);
            }
            else
            {
                SET_ENEMY_ARRAY(0, 0, 4, 0);
            }

        }
        // Mix changes at 7, 40, 72, 150, 200, 330, 450, 550 and 700 seconds of scaled time. With
        // meters rising once a second, these sit close to the same distances.
        Invoke("genEnemySet0", 7f);
        Invoke("genEnemySet1", 40f);
        Invoke("genEnemySet2", 72f);
        Invoke("genEnemySet2b", 150f);
        Invoke("genEnemySet3", 200f);
        Invoke("genEnemySet4", 330f);
        Invoke("genEnemySet5", 450f);
        Invoke("genEnemySet6", 550f);
        Invoke("genEnemySet7", 700f);
    }
    #endregion

    #region enemyset on distance
    /// <summary>
    /// Each set replaces the whole list. The arguments give thief, motorcycle, adict and killer
    /// weights in that order, following how SET_ENEMY_ARRAY maps its parameters.
    /// </summary>
    public void genEnemySet0()
    {
        SET_ENEMY_ARRAY(4, 0, 2, 0);
    }
    public void genEnemySet1()
    {
        // Thieves drop from 7 to 6 only when the roll is 1, overAllBigBossBest is above 2, and the
        // session is neither a first try within its first two game-overs nor a first run with a
        // best of 3.
        if (lorravelTools.randomInt(1, 3) != 1 || GameVars.instance.overAllBigBossBest <= 2)
        {
            SET_ENEMY_ARRAY(7, 0, 3, 7);
        }
        else
        {
            if (Manager.instance.isFirstTry == "yes" && gameOverCount <= 1)
            {
                SET_ENEMY_ARRAY(7, 0, 3, 7);
            }
            else
            {
                if (gameOverCount < 1 && GameVars.instance.overAllBigBossBest <= 3)
                {
                    SET_ENEMY_ARRAY(7, 0, 3, 7);
                }
                else
                {
                    SET_ENEMY_ARRAY(6, 0, 3, 7);
                }
            }
        }
    }
    public void genEnemySet2()
    {
        SET_ENEMY_ARRAY(4, 0, 3, 9);
    }
    public void genEnemySet2b()
    {
        // Buying the bomber or reaching a best boss level of 4 swaps one thief weight for a
        // motorcycle.
        if (GameVars.instance.IS_B2BOMBER_BOUGHT || GameVars.instance.overAllBigBossBest >= 4)
        {
            SET_ENEMY_ARRAY(3, 1, 3, 9);
        }
        else
        {
            SET_ENEMY_ARRAY(4, 0, 3, 9);
        }
    }
    public void genEnemySet3()
    {

        // A best boss level of 5 or more trades a thief for a motorcycle and moves a weight from
        // killers to adicts, giving 3, 3, 3, 7.
        if (GameVars.instance.overAllBigBossBest >= 5)
        {
            SET_ENEMY_ARRAY(3, 3, 3, 7);
        }
        else
        {
            SET_ENEMY_ARRAY(4, 2, 2, 7);

        }
    }
    public void genEnemySet4()
    {
        SET_ENEMY_ARRAY(1, 2, 5, 9);
    }
    public void genEnemySet5()
    {
        SET_ENEMY_ARRAY(0, 4, 8, 9);
    }
    public void genEnemySet6()
    {
        SET_ENEMY_ARRAY(0, 4, 10, 10);
    }
    public void genEnemySet7()
    {
        SET_ENEMY_ARRAY(0, 3, 15, 9);
    }
    #endregion

    #region dragon ball generator
    /// <summary>
    /// Rolls distances for seven drops offset by 20–45 m, or 185–195 m on the second call, and
    /// forces 1–10 m on a first-game lucky roll or right after buying gun 27, then schedules a drop
    /// at each. Returns early if gun 27 is locked.
    /// </summary>
    public void generate3DragonBall(bool isSecond)
    {
        if (!ShopManager.instance.guns[27].isUnlocked)
        {
            return;
        }
        int perDistance = 0;
        if (isSecond)
        {
            perDistance = lorravelTools.randomInt(185, 195);
        }
        else
        {
            perDistance = lorravelTools.randomInt(20, 45);
        }

        // With perDistance 30, the drops fall at about 42–44, 45–47, 48–107, 110–113, 130–132,
        // 133–135 and 145–180.
        int dragonBull1 = lorravelTools.randomInt(12, 14) + perDistance;
        int dragonBull2 = lorravelTools.randomInt(15, 17) + perDistance;
        int dragonBull3 = lorravelTools.randomInt(18, 77) + perDistance;
        int dragonBull4 = lorravelTools.randomInt(80, 83) + perDistance;
        int dragonBull5 = lorravelTools.randomInt(100, 102) + perDistance;
        int dragonBull6 = lorravelTools.randomInt(103, 105) + perDistance;
        int dragonBull7 = lorravelTools.randomInt(115, 150) + perDistance;

        // Both forced paths also need meters of 10 or less, which holds when startNow calls this
        // right after reset zeroes meters.
        if (((gameOverCount == 0 && lorravelTools.randomInt(1, 4) == 1) && meters <= 10f)
        || (ShopManager.instance.lastBuy == 27 && meters <= 10f && ShopManager.instance.nakalitawNaNg3BesesAngLastBuy == 0))
        {
            dragonBull1 = 1;
            dragonBull2 = 3;
            dragonBull3 = 5;
            dragonBull4 = 6;
            dragonBull5 = 8;
            dragonBull6 = 9;
            dragonBull7 = 10;
        }
        // Meters rise one a second, so each distance is the delay in seconds.
        int[] dragonBulls = { dragonBull1, dragonBull2, dragonBull3, dragonBull4, dragonBull5, dragonBull6, dragonBull7 };
        for (int i = 0; i <= dragonBulls.Length - 1; i++)
        {
            Invoke("generateDragonBull", dragonBulls[i]);
        }
    }

   
    /// <summary>
    /// Spawns one pooled dragon ball at x 9.81, y -1.52; callGameOver returns any left in play.
    /// </summary>
    public void generateDragonBull()
    { 
        ObjectPool.instance.GetObjectForType("dragonbull", true, new Vector2(9.81f, -1.52f), 1, false, false);
    }
    #endregion

    /// <summary>
    /// Skips while paused. meterTxt is updated only while it is active, but meters keeps counting
    /// either way.
    /// </summary>
    public void addMeters()
    {
        if (Manager.instance.gameIsPaused)
        {
            return;
        }

        meters += 1;
        if (Manager.instance.meterTxt.gameObject.activeSelf)
        {
            Manager.instance.meterTxt.text = "meters: " + meters;
        }
    }

    /// <summary>
    /// Hides the stats screen and brings the banner back.
    /// </summary>
    public void closeStatsScreen()
    {
        statscreen.SetActive(false);
        GameVars.instance.adMob.showBannerAds();
    }
    /// <summary>
    /// Reloads totals from PlayerPrefs first, so it shows the last saved values. The explosion row
    /// shows overAllBadges, which callGameOver adds to from st_naGranada.
    /// </summary>
    public void showStatsScreen()
    {
        statscreen.SetActive(true);

        loadAllStats();


        statsScreenText.bestScoreTxt.text = string.Empty + overAllBestScore;
        statsScreenText.bestLevelTxt.text = string.Empty + overAllBigBossBest;
        statsScreenText.zombieKilledTxt.text = string.Empty + overAllKills;
        statsScreenText.headshotsTxt.text = string.Empty + overAllHeadshots;
        statsScreenText.killedByExplosionTxt.text = string.Empty + overAllBadges;
        statsScreenText.collectedCoinsTxt.text = string.Empty + overAllCoins;
        statsScreenText.godlikesTxt.text = string.Empty + overallGodlike;

        SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_uiTab2, 2f, false);
        GameVars.instance.adMob.hideBannerAds();
    }
    /// <summary>
    /// The isGameOver guard means a second trigger in the same run does nothing. isGameOver is set
    /// only further down, so code between here and that point runs once per run.
    /// </summary>
    public void callGameOver()
    {

        if (instance.isGameOver)
        { 
            return;
        } 

        #region setupScores
        // Count-up state must be zeroed before rattleNumberStats starts repeating 4 s from now.
        isDoneComputeScore = false;
        isDoneComputeBest = false;
        isDoneComputeKills = false;
        isDoneComputeLevel = false;
        isDoneComputeCoins = false;

        tempScore = 0;
        tempBest = 0;
        tempKills = 0;
        tempLevel = 0;
        tempCoins = 0;

        isNewBestScore = false;
        #endregion
        sideBlackUp.CrossFadeAlpha(0, 1, false);
        sideBlackDown.CrossFadeAlpha(0, 1, false);

        kakabiliLngNiBato = false;
        CancelInvoke("genAnotherBonusWeapon");
        this.CancelInvoke("generateBigBoss");
        
        jet.SetActive(false);
        
        #region stop invokes
        // Cancels the run's pending timers so none fires on the game-over or menu screens.
        this.CancelInvoke("setCanMotorTrue");
        this.CancelInvoke("setCanKillerTrue");
        this.CancelInvoke("genEnemySet0");
        this.CancelInvoke("genEnemySet1");
        this.CancelInvoke("genEnemySet2");
        this.CancelInvoke("genEnemySet2b");
        this.CancelInvoke("genEnemySet3");
        this.CancelInvoke("genEnemySet4");
        this.CancelInvoke("genEnemySet5");
        this.CancelInvoke("genEnemySet6");
        this.CancelInvoke("genEnemySet7");
        this.CancelInvoke("CooldownAtomicBomb");
        #endregion  
        // Incremented before the ad cadence below reads it, so the session's first game over sees
        // 1.
        gameOverCount += 1; 
        CancelInvoke("generateDragonBull"); 
        // Pausing makes the still-scheduled generateEnemies, addMeters and genStar return at once.
        // startNow cancels them before the next run schedules them again.
        Manager.instance.gameIsPaused = true;
        isGameOver = true;
        controlsGameObject.SetActive(false);
        gameStatGameObject.SetActive(false);
        CancelInvoke("stopRashomonDefense");
        rashomonDefense.SetActive(false);
        // Timeline from here: fade to black at 1 s, game-over screen at 3.3 s, and the count-up
        // from 4 s.
        Invoke("apearGameOver", 3.3f);

        #region score
        // Adds the run's counters to the lifetime totals, and saveAllStats below writes them out.
        overAllKills += kills;
        overAllBadges += st_naGranada;
        overAllNasuntok += st_nasuntok;
        overAllNasaksak += st_nasaksak;
        overAllNahaloblaks += st_nahaloblaks;
        overAllNabato += st_nabato;
        overAllNasagasaan += st_nasagasaan;
        overAllCoins += starCount;
        overAllHeadshots += st_headShots;
        overallGodlike += st_godlike;
        instance.atomicBomb.SetActive(false);
        #endregion

        // 40 kills at boss level 3 gives 120. That is below 150, so the count-up ticks every 0.025
        // s.
        score = kills * BIG_BOSS_LEVEL; 
        newBestText.gameObject.SetActive(false);
        // The high score is stored now and overAllBestScore follows it, so the stats screen and
        // the count-up see the new best.
        if (score > highscore)
        {
            highscore = score;
            newBestText.gameObject.SetActive(true);
            PlayerPrefs.SetInt("highScore" + saveFileName, highscore);
            overAllBestScore = highscore;
        }


        //for stats purpose.
        gameOverProprt.score.text = string.Empty + 0;
        gameOverProprt.bestScore.text = string.Empty + 0;
        gameOverProprt.kills.text = string.Empty + 0;
        gameOverProprt.bossLevel.text = string.Empty + 0;
        gameOverProprt.datung.text = string.Empty + 0;
        // The date label is built from lorravelTools.getMonth plus today's day and year.
        gameOverProprt.petsa.text = string.Empty + lorravelTools.getMonth() + " " + System.DateTime.Now.Day.ToString() + ", " + System.DateTime.Now.Year.ToString();

        this.CancelInvoke("rattleNumberStats");
        this.CancelInvoke("rattleNumberSounds");

        // Bigger scores count faster: 0.025 s per tick below 150, then 0.020, 0.010 and 0.0025,
        // and 0.0001 s from 500.
        float spd = 0.025f;
        if (score >= 150)
        {
            spd = 0.020f;
        }
        if (score >= 250)
        {
            spd = 0.010f;
        }
        if (score >= 350)
        {
            spd = 0.0025f;
        }
        if (score >= 500)
        {
            spd = 0.0001f;
        }

        // While the tutorial is unfinished, its pending timers are cancelled so they do not run
        // over the game-over screen.
        if (Manager.instance.taposNaAngTutorial == 0)
        {
            tutorial1st.instance.cancelInvokeChuchay();
        }

         
        // rattleNumberStats keeps repeating until restartGame or the next callGameOver cancels it.
        // The tick sound repeats only when coins were collected, and the coin stage stops it when
        // it finishes.
        InvokeRepeating("rattleNumberStats", 4f, spd);
        if (starCount != 0)
        {
            InvokeRepeating("rattleNumberSounds", 4f, 0.07f);
        }

        wpnWalkSprite.SetActive(false);
        Invoke("apearFadeToBlack", 1);

        // Shop checks and the stat saves happen now, before the game-over screen appears.
        ShopManager.instance.checkIf3TimesNaLumitawAngLastBuy();
         SoundSystem.instance.StopAllSounds();
        ShopManager.instance.checkIfHasNEWonShop();
        saveAllStats();
        saved_tatayBadge();
        //ADSSECTION
        if (Manager.instance.GAME_HAS_ADS)
        {
            // (gameOverCount + 2) % 2 equals gameOverCount % 2. Even counts from 4 to 15 show
            // UnityAds.instance and those above 15 show VungleAds.instance. Every even count
            // requests the next AdMob interstitial, and every odd count shows one.
            if ((gameOverCount +2) % 2 == 0)
            {
                if (gameOverCount >= 4)
                {
                    if (gameOverCount <= 15)
                    {
                        UnityAds.instance.showUnityAds();
                    }
                    else
                    {
                        VungleAds.instance.showVungleAds();
                    }


                }
            }
            if ((gameOverCount +2) % 2 == 0)
            {

                adMob.requestInterAds();
            }
            if ((gameOverCount +1)% 2 == 0)
            {
                print("show admob inter ads");
                adMob.showInterAds();
            }

        }


        SoundSystem.instance.chainsawGmObj.SetActive(false);
        CayatanoHulk.instance.cayatanoParent.SetActive(false);
        // Dragon balls still in play go back to the pool so the next run starts without them.
        GameObject[] dragonBalls = GameObject.FindGameObjectsWithTag("dragonbull");
        for (int i = 0; i <= dragonBalls.Length - 1; i++)
        {
            dragonBalls[i].GetComponent<dragonball>().poolIt();
        }
        Missions.instance.saveIncrementedProperties();
        adMob.showBannerAds();
    }

    void rattleNumberSounds()
    {
        SoundSystem.instance.playAudioClip(SoundSystem.instance.soundNumbers, 1f, false);
    }
    /// <summary>
    /// One tick of the count-up. A score of 120 climbs by 1 per tick. A score of 435 climbs by 10,
    /// and at 440 the &gt;= test stops it and writes the exact 435.
    /// </summary>
    void rattleNumberStats()
    {


        if (!isDoneComputeScore)
        {
            // A score of 0 marks the stage done at once so the later stages can begin.
            if (score > tempScore)
            {
                if (score >= 400)
                {
                    tempScore += 10;
                    gameOverProprt.score.text = string.Empty + tempScore;
                    if (tempScore >= score)
                    {
                        gameOverProprt.score.text = string.Empty + score;
                        isDoneComputeScore = true;
                    }
                }
                else
                {
                    tempScore += 1;
                    gameOverProprt.score.text = string.Empty + tempScore;
                    if (tempScore == score)
                    {
                        gameOverProprt.score.text = string.Empty + score;
                        isDoneComputeScore = true;
                    }
                }

            }
            else
            {
                isDoneComputeScore = true;
            }
        }

        if (!isDoneComputeBest)
        {

            // The best-score stage waits for the score stage.
            if (isDoneComputeScore)
            {
                if (isNewBestScore)
                {
                    if (overAllBestScore > tempBest)
                    {
                        tempBest += 1;
                        gameOverProprt.bestScore.text = string.Empty + tempBest;
                        if (tempBest == overAllBestScore)
                        {
                            isDoneComputeBest = true;
                        }
                    }
                }
                else
                {
                    gameOverProprt.bestScore.text = string.Empty + overAllBestScore;
                    isDoneComputeBest = true;
                }
            }
        }

        if (!isDoneComputeKills)
        {
            if (isDoneComputeBest)
            {
                if (kills > tempKills)
                {
                    tempKills += 1;
                    gameOverProprt.kills.text = string.Empty + tempKills;
                    if (tempKills == kills)
                    {
                        isDoneComputeKills = true;
                    }
                }
                else
                {
                    isDoneComputeKills = true;
                }
            }
        }
        if (!isDoneComputeLevel)
        {
            if (isDoneComputeKills)
            {
                // Level counts from 1 up to BIG_BOSS_LEVEL, for example 1, 2, 3 for a run that
                // reached level 3.
                if (BIG_BOSS_LEVEL > tempLevel)
                {
                    tempLevel += 1;
                    gameOverProprt.bossLevel.text = string.Empty + tempLevel;
                    if (tempLevel == BIG_BOSS_LEVEL)
                    {
                        isDoneComputeLevel = true;
                    }
                }
            }
        }
        if (!isDoneComputeCoins)
        {
            if (isDoneComputeLevel)
            {
                if (starCount > tempCoins)
                {
                    tempCoins += 1;
                    gameOverProprt.datung.text = string.Empty + tempCoins;
                    if (tempCoins == starCount)
                    {
                        this.CancelInvoke("rattleNumberSounds");
                        isDoneComputeCoins = true;

                    }
                }
            }
        }
    }
    void apearFadeToBlack()
    { 
        Manager.instance.FADE_IN_BLACK(0.70f);
    }
    /// <summary>
    /// Stored through SecurePrefs rather than PlayerPrefs, with saveFileName in front of the key.
    /// </summary>
    public void saved_tatayBadge()
    {
        SecurePrefs.SetInt(instance.saveFileName + "tataybadge", Manager.instance.TATAY_BADGE);
    }
    void showUNityAds()
    {
        UnityAds.instance.showUnityAds();
    }
    void deactivateMainMenuObjects()
    {
        mainMenuGameObject.SetActive(false);
        fbAndCreditsButton.SetActive(false);
    }
    void activateMainMenuObjects()
    {
        mainMenuGameObject.SetActive(true);
        fbAndCreditsButton.SetActive(true);
    }
    /// <summary>
    /// Runs 3.3 s into game over. It lifts the fade, shows the game-over screen and notifications,
    /// resets the help-call bato, and returns enemies, fire waves and stars to their pools.
    /// </summary>
    void apearGameOver()
    {
        Manager.instance.FADE_OUT_BLACK(0.33f);

        if (score > highscore)
        {
            highscore = score;
            newBestText.gameObject.SetActive(true);
            PlayerPrefs.SetInt("highScore" + saveFileName, highscore);
        }
        gameOverUIscreen.SetActive(true);
        Manager.instance.zombieGameOver.SetActive(true);
        Manager.instance.CHECK_NOTIFICATION_Mainmenu_gameOver();
        Missions.instance.CHECK_FOR_NOTIFICATION();

        ronaldBato.instance.resetBato(); 
        REMOVE_INGAME_OBJECTS();
    }
    /// <summary>
    /// The ad offer tweens in only when it was never pressed on this save, the internet check
    /// passes, at least two game-overs have happened and the session is not a first try.
    /// </summary>
    private void showTranToGenAds()
    {

        if (PlayerPrefs.GetInt(saveFileName + "napindutNaAdsTTG") == 1 || (!lorravelTools.checkInternet()))
        {
            return;
        }

        if (gameOverCount <= 1)
        {
            return;
        }

        if (Manager.instance.isFirstTry == "yes")
        {
            return;
        }
        lorravelTools.tweenScale(adsTrainToGen, 0.70f, 1, 1, 0, "expo", true);
    }
    public void hideLoadingScreen()
    {

        loadingScreen.SetActive(false);
    }
    /// <summary>
    /// Returns to the main menu without reloading the scene. The duterte object is moved to y -100,
    /// background colliders are switched off, the count-up timers stop and a leftover bonus weapon
    /// goes back to its pool.
    /// </summary>
    public void restartGame()
    {


        SoundSystem.instance.StopAllSounds();
        SoundSystem.instance.playMainMenuMusic();
        mainMenuGameObject.SetActive(true);
        gameOverUIscreen.SetActive(false);
        Manager.instance.gameIsPaused = true;
        notOnMainMenu = false;
        lorravelTools.setGameObjectY(duterte.gameObject, -100f);
        instance.stopGroundSpeed = false;
        dimBoss.SetActive(false);
        this.CancelInvoke("rattleNumberStats");
        this.CancelInvoke("rattleNumberSounds");
        lorravelTools.disableEnableColliders2D(false, background);
        GameObject bonusWeapon = GameObject.FindGameObjectWithTag("bonusWeapon");
        if (bonusWeapon)
        {
            bonusWeapon.GetComponent<BonusItem>().balikSaPool();
        }


        //APP RATING
        if (Manager.instance.isFirstTry == "no")
        {
            // Rate-us is offered once per app version, on the third game over of the session, and
            // never on a first try. The key includes Application.version, so a new version can ask
            // again.
            if (PlayerPrefs.GetInt("isRateus_" + Application.version + saveFileName) == 0)
            {
                if (gameOverCount == 3)
                {
                    showRateUs();
                    PlayerPrefs.SetInt("isRateus_" + Application.version + saveFileName, 1);
                }
            }
        }
        // Counters are zeroed 0.1 s later, not in this call.
        Invoke("resetEnemyCount", 0.1f);
        Manager.instance.CHECK_NOTIFICATION_Mainmenu_gameOver();
        Missions.instance.CHECK_FOR_NOTIFICATION();

        adMob.showBannerAds();
    }
    /// <summary>
    /// FindGameObjectsWithTag returns only active objects, so enemies, fires and stars that are
    /// already pooled are skipped.
    /// </summary>
    public void REMOVE_INGAME_OBJECTS()
    {
        GameObject[] cheEnemy = GameObject.FindGameObjectsWithTag("enemy");
        for (int i = 0; i <= cheEnemy.Length - 1; i++)
        {
            cheEnemy[i].GetComponent<Enemy>().poolMe();
        }
        GameObject[] chFIRE = GameObject.FindGameObjectsWithTag("fireWave");
        for (int i = 0; i <= chFIRE.Length - 1; i++)
        {
            chFIRE[i].GetComponent<fire>().pool();
        }
        GameObject[] chstar = GameObject.FindGameObjectsWithTag("star");
        for (int i = 0; i <= chstar.Length - 1; i++)
        {
            chstar[i].GetComponent<star>().poolIt();
        }
    }
    private void resetEnemyCount()
    {
        instance.enemyCount = 0;
        instance.adictOnGame = 0;
    }
    #region turo arrow level 2
    /// <summary>
    /// Stores the upgrade flag in SecurePrefs. FindGameObjectWithTag finds only an active object,
    /// so an arrow that is already hidden is left as it is.
    /// </summary>
    public void saveArrowTuroUpgrade()
    {
        SecurePrefs.SetInt(saveFileName + "turoArrow2", 1);
        GameObject turoLv2 = GameObject.FindGameObjectWithTag("arrowLiet2");
            if (turoLv2)
            {
                turoLv2.SetActive(false);
            }
    }
    public int getSaveArrowTuroUpgrade()
    {
        return SecurePrefs.GetInt(saveFileName + "turoArrow2");
    }
    #endregion

    #region ROSHOMON
    /// <summary>
    /// Needs Rashomon owned, not already running and off cooldown. It shifts the triggering zombie
    /// with moveGameObjectX, places the defense 2 units left of the duterte object, alerts every
    /// enemy unless the boss is on, and sets HELP_CALL_IS_ATTACKING so walking stays stopped.
    /// </summary>
    public void SUMMON_RASHOMON_DEFENSE(GameObject zombie)
    {
        if(!GameVars.instance.IS_RASHOMON_ON)
        {
            return;
        }
        if(currentlyOnRashomon)
        {
            return;
        }
        if(rashomonOnCooldown)
        {
            return;
        }
         
        lorravelTools.moveGameObjectX(zombie, 2.3f);

      

          SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_rashomon, 1f, false);
        rashomonDefense.SetActive(true);
        currentlyOnRashomon = true;
       
        lorravelTools.setGameObjectX(rashomonDefense, duterte.gameObject.transform.position.x - 2f);
        duterte.playStandingIdleAnim();
        GameVars.instance.HELP_CALL_IS_ATTACKING = true;
        

        GameObject[] chEne = GameObject.FindGameObjectsWithTag("enemy");
        for (int i = 0; i <= chEne.Length - 1; i++)
        {
            Enemy c = chEne[i].GetComponent<Enemy>();
            if (!instance.BIG_BOSS_IS_ON)
            {
                c.activateAlertBato();
            }

        }

        // Turning the object off and on resets its Animator, so bgVibrate plays from its first
        // frame even when it is already running.
        bg.gameObject.SetActive(false);
        bg.gameObject.SetActive(true);

        bg.Play("bgVibrate");
             // Duration follows the enemy count: 3.3 s for 0–1, 5 s for 2–4, 7.2 s for 5–9, 8.7 s
             // for 10–14 and 10.25 s for 15 or more.
             float rashomonDuration = 5f;
        if (chEne.Length <= 1)
        {
            rashomonDuration = 3.3f;
        }
        if (chEne.Length >= 5)
        {
            rashomonDuration = 7.2f;
        }
        if (chEne.Length >= 10)
        {
                        rashomonDuration = 8.7f;
        }
        if (chEne.Length >= 15)
        {
            rashomonDuration = 10.25f;
        }
        // Cooldown begins when the defense starts, not when it ends.
        startCoolDownRashomon();
        Invoke("stopRashomonDefense", rashomonDuration);

        // With only the main handgun, no bonus weapon out and no chainsaw in use, a bonus weapon
        // is offered 0.55 to 1.2 s in.
        if (isUsingMainHandgun)
        {
            if (!Manager.instance.bonusWeapon.activeSelf)
            {
                if (!instance.isUsingChainsaw)
                {
                    Invoke("genAnotherBonusWeapon", lorravelTools.randomDecimal(0.55f, 1.2f));
                }
            }
        }
    }

    /// <summary>
    /// Each puff lands at a random offset around a point 0.9 to the right of and 5.55 above the
    /// defense.
    /// </summary>
    void genSmoke()
    {
        ObjectPool.instance.GetObjectForType("smokeWhite", true, new Vector2(
           rashomonDefense.transform.position.x + 0.9f + lorravelTools.randomDecimal(-2.2f, 2.2f),
            rashomonDefense.transform.position.y + 5.55f + lorravelTools.randomDecimal(-4.72f, 1)), 1, false, false);
    }

    /// <summary>
    /// HELP_CALL_IS_ATTACKING is left set while bato is still attacking, so walking resumes only
    /// when that attack ends. Enemies lose isHitByRashomon, and eleven smoke puffs, i from 0 to 10,
    /// fire 0.0015 s apart.
    /// </summary>
    public void stopRashomonDefense()
    {

        if (!ronaldBato.instance.batoIsAttacking)
        {
            GameVars.instance.HELP_CALL_IS_ATTACKING = false;
            getBackToWalkDuterte();
        }
       
        currentlyOnRashomon = false;
        
        SoundSystem.instance.playAudioClip(SoundSystem.instance.smokeJutsu, 1f, false);
        rashomonDefense.SetActive(false);
        
        GameObject[] chEne = GameObject.FindGameObjectsWithTag("enemy");
        for (int i = 0; i <= chEne.Length - 1; i++)
        {
            Enemy c = chEne[i].GetComponent<Enemy>();
            c.isHitByRashomon = false;
        }
        
        for (int i = 0; i <= 10; i++)
        {
            Invoke("genSmoke", i * 0.0015f);
        }

        
    }
    /// <summary>
    /// Fills the clock and raises rashomonOnCooldown, which blocks SUMMON_RASHOMON_DEFENSE. In this
    /// class only the top of reset lowers it.
    /// </summary>
    public void startCoolDownRashomon()
    {
        Manager.instance.uiRashomon.clock.gameObject.SetActive(true);
        Manager.instance.uiRashomon.check.SetActive(false);
        Manager.instance.uiRashomon.valClock = 1; 
        Manager.instance.uiRashomon.clock.fillAmount = 1;
        rashomonOnCooldown = true;

    }

    #endregion
    #region tataskuller
    /// <summary>
    /// The step grows with the duterte object's x. At x 0 the factor is 1.5, so mainSpeed 1 at
    /// groundSpeed 0.1 moves 0.15 per call. At x 5.5 the divider is 0.924, the factor is 2.424 and
    /// the step is about 0.242.
    /// </summary>
    public void globalMoveX(Transform myTransform, float mainSpeed, bool isLocal = false)
    {
        float globalHeadDivider = (instance.duterte.gameObject.transform.position.x / 5.5f) * 1.2f * 0.77f;
        if (isLocal)
        {
            myTransform.localPosition = new Vector2(myTransform.localPosition.x + (mainSpeed * instance.groundSpeed) * (globalHeadDivider + 1.5f), myTransform.localPosition.y);
        }
        else
        {
            myTransform.position = new Vector2(myTransform.position.x + (mainSpeed * instance.groundSpeed) * (globalHeadDivider + 1.5f), myTransform.position.y);
        }
    }
    /// <summary>
    /// During boss mode or a help call, this variant uses a fixed 0.1 in place of groundSpeed, so
    /// these enemies keep their walking pace while the ground is almost stopped.
    /// </summary>
    public void globalMoveXForWalkTalikodEnemy(Transform myTransform, float mainSpeed)
    {
        float globalHeadDivider = (instance.duterte.gameObject.transform.position.x / 5.5f) * 1.2f * 0.77f;
        if (instance.BIG_BOSS_IS_ON || instance.HELP_CALL_IS_ATTACKING)
        {
            myTransform.position = new Vector2(myTransform.position.x + (mainSpeed * 0.1f) * (globalHeadDivider + 1.5f), myTransform.position.y);
        }
        else
        {
            myTransform.position = new Vector2(myTransform.position.x + (mainSpeed * instance.groundSpeed) * (globalHeadDivider + 1.5f), myTransform.position.y);
        }
    }
    #endregion

    #region social button
    private string AppURL;
    private string AppName = "Duterte Fighting Crime";
    private string AppID = "YOUR_FACEBOOK_APP_ID";
    private string ImageFB = "http://i.imgur.com/placeholder.png";
    private string freeAppLink = "http://itunes.apple.com/us/app/duterte-fighting-crime/idYOUR_APP_STORE_ID?ls=1&mt=8";
    public GameObject mainMenuScreen;
    public GameObject creditsScreen;
    public GameObject shareScreen;

    void GooglePlusPost()
    {
        Application.OpenURL("https://plus.google.com/000000000000000000000/posts");
    }

    public void FacebookPost()
    {
        Debug.Log("FacebookPost");
        AppURL = freeAppLink;
        string textToDisplay = "Tulungan naten si Duterte puksain ang masasamang loob!";
        string descriptionForPost = "Duterte game! My score is " + instance.score + "!";
        string messageForTopPost = "DuterteTheGame";
        Application.OpenURL("http://facebook.com/dialog/feed?app_id=" + AppID + "&link=" + AppURL + "&picture=" + ImageFB + "&name=" + WWW.EscapeURL(AppName) + "&caption=" + WWW.EscapeURL(textToDisplay) + "&description=" + WWW.EscapeURL(descriptionForPost) + "&message=" + WWW.EscapeURL(messageForTopPost) + "&redirect_uri=" + AppURL + "&display=touch");
    }

    /// <summary>
    /// Posts the current run's score, not the stored high score.
    /// </summary>
    public void TwitterPost()
    {
        string messageForTwitter = "LOL #DuterteGame! \n My highscore is " + Mathf.Round(score) + "!  you can download it here " + freeAppLink;
        Application.OpenURL("https://twitter.com/intent/tweet?text=" + WWW.EscapeURL(messageForTwitter));
    }


    public void showCredits()
    {
        creditsScreen.SetActive(true);

        SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_uiTab2, 2f, false);

        GameVars.instance.adMob.hideBannerAds();
    }

    public void closeCredits()
    {
    }
    /// <summary>
    /// The banner returns only after at least one game over and outside a first try.
    /// </summary>
    public void disableCreditsScreen()
    {
        creditsScreen.SetActive(false);

        if (GameVars.gameOverCount > 0)
        {
            if (Manager.instance.isFirstTry == "no")
            {
                GameVars.instance.adMob.showBannerAds();
            }
        }
    }

    /// <summary>
    /// The share screen starts at local y 460 and tweens to 0. closeShareScreen tweens it back and
    /// disables it after 0.33 s, the same length as that tween.
    /// </summary>
    void showShareScreen()
    {
        shareScreen.SetActive(true);
        lorravelTools.setGameObjectY(shareScreen, 460, true);
        lorravelTools.tweenPosition(shareScreen, 0.72f, creditsScreen.transform.localPosition.x, 0, 0, "circ", true, true);
    }
    void closeShareScreen()
    {
        lorravelTools.tweenPosition(shareScreen, 0.33f, shareScreen.transform.localPosition.x, 460, 0, "circ", false, true);

        Invoke("disableShareScreen", 0.33f);
    }



    void disableShareScreen()
    {
        shareScreen.SetActive(false);
    }

    #endregion
    #region enemyArray Generator
    /// <summary>
    /// Weighted list of spawner method names, where duplicates act as weights. Each pick is one
    /// Invoke by name, so renaming a listed method breaks spawning without a compile error.
    /// </summary>
    public List<string> ENEMY_ARRAY;
    /// <summary>
    /// Returns while paused, so a genEnemySet timer that fires during a pause leaves the old mix in
    /// place. For (4, 0, 2, 0) the list gets 4 thief and 2 adict entries; the second argument adds
    /// motorcycle entries and the fourth adds killer entries.
    /// </summary>
    public void SET_ENEMY_ARRAY(int perZom1, int perZomFast, int perZomEat, int perZomBoxer)
    {
        if (Manager.instance.gameIsPaused)
        {
            return;
        }

        ENEMY_ARRAY.Clear();
        ENEMY_ARRAY = new List<string>();
        for (int i = 0; i < perZom1; i++)
        {
            ENEMY_ARRAY.Add("generateEnemyThief");

        }
        for (int i = 0; i < perZomEat; i++)
        {
            ENEMY_ARRAY.Add("generateEnemyAdict");

        }

        for (int i = 0; i < perZomBoxer; i++)
        {
            ENEMY_ARRAY.Add("generateEnemyKillerOneAtATime");
        }

        for (int i = 0; i < perZomFast; i++)
        {
            ENEMY_ARRAY.Add("generateEnemyMotorAtATime");

        }



        lorravelTools.RandomizeStringArrayList(ENEMY_ARRAY);
    }
    #endregion 
    public GameObject pauseMenu;
    public void gotoYes()
    {
        Time.timeScale = 1;
    }
    /// <summary>
    /// Closes the pause menu and resumes at time scale 1.
    /// </summary>
    public void gotoNo()
    {
        pauseMenu.SetActive(false);
        Manager.instance.gameIsPaused = false;
        Time.timeScale = 1;
    }
    /// <summary>
    /// Refuses when already paused, which also covers game over and the main menu, since both set
    /// gameIsPaused.
    /// </summary>
    public void showPauseMenu()
    {
        if (Manager.instance.gameIsPaused)
        {
            return;
        }
        pauseMenu.SetActive(true);
        Manager.instance.gameIsPaused = true;
        Time.timeScale = 0;

    }
    public void toggleMute()
    {
        if (Manager.isMute)
        {
            SoundSystem.instance.unMuteAll();
            Manager.isMute = false;
        }
        else
        {
            SoundSystem.instance.muteAll();
            Manager.isMute = true;
        }
    }

    /// <summary>
    /// Without isSkip, the help-call screen is shown first. With TATAY_BADGE at 2 or more, it
    /// returns there, and the run starts from a later call, presumably with isSkip true. Otherwise
    /// the run starts right away behind the screen.
    /// </summary>
    public void startNow(bool isSkip = false)
    {
        if (!isSkip)
        {
            if (Manager.instance.TATAY_BADGE >= 2)
            {
                Manager.instance.showHelpCallScreen();
                SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_uiTab2, 2f, false);
                return;
            }
            Manager.instance.showHelpCallScreen();
        }

        bonustChestBox.SetActive(false);
        katataposLngNgHelpCall = false;
        ronaldBato.instance.batoIsAttacking = false;
        Manager.instance.dragonBallStats.uiMeter.SetActive(false);

        Manager.instance.HOW_MANY_USED_HELPCALL = 0;
        // Every help-call button starts hidden and idle.
        for (int i = 0; i <= Manager.instance.helpCallButtonUI.Length - 1; i++)
        {
            Manager.instance.helpCallButtonUI[i].check.SetActive(false);
            Manager.instance.helpCallButtonUI[i].onCooldown = false;
            Manager.instance.helpCallButtonUI[i].container.SetActive(false);
            Manager.instance.helpCallButtonUI[i].clockMeter.fillAmount = 0;
            Manager.instance.helpCallButtonUI[i].clockMeter.gameObject.SetActive(false);
            Manager.instance.helpCallButtonUI[i].meterValue = 1f;
            Manager.instance.helpCallButtonUI[i].isFirstCooldown = true;
        }

        // Each help call already owned gets its button back on cooldown with a full clock, and
        // each one adds to HOW_MANY_USED_HELPCALL. Index 0 also shows during the unfinished
        // tutorial.
        if (SecurePrefs.GetInt("cayatanoUsed" + GameVars.instance.saveFileName) == 1 || Manager.instance.taposNaAngTutorial == 0)
        {
            Manager.instance.helpCallButtonUI[0].container.SetActive(true);
            Manager.instance.helpCallButtonUI[0].clockMeter.fillAmount = 1;
            Manager.instance.helpCallButtonUI[0].onCooldown = true;
            Manager.instance.helpCallButtonUI[0].clockMeter.gameObject.SetActive(true);
            Manager.instance.HOW_MANY_USED_HELPCALL += 1;
        }
        if (SecurePrefs.GetInt("batoUsed" + GameVars.instance.saveFileName) == 1)
        {
            Manager.instance.helpCallButtonUI[1].container.SetActive(true);
            Manager.instance.helpCallButtonUI[1].clockMeter.fillAmount = 1;
            Manager.instance.helpCallButtonUI[1].onCooldown = true;
            Manager.instance.helpCallButtonUI[1].clockMeter.gameObject.SetActive(true);
            Manager.instance.HOW_MANY_USED_HELPCALL += 1;
        }
        if (GameVars.instance.IS_B2BOMBER_BOUGHT)
        {
            Manager.instance.helpCallButtonUI[2].container.SetActive(true);
            Manager.instance.helpCallButtonUI[2].clockMeter.fillAmount = 1;
            Manager.instance.helpCallButtonUI[2].onCooldown = true;
            Manager.instance.helpCallButtonUI[2].clockMeter.gameObject.SetActive(true);
            Manager.instance.HOW_MANY_USED_HELPCALL += 1;
        }

        explosive_damage = 0;
        GameBadgeCnt = 0;
        this.CancelInvoke("generateBigBoss");
        // First boss after 23 s in the unfinished tutorial, 25 s on the session's first run, and
        // randomInt(33, 45) seconds after any earlier game over.
        if (Manager.instance.taposNaAngTutorial == 0)
        {
            Invoke("generateBigBoss", 23f);
        }
        else
        {
            if (gameOverCount >= 1)
            {
                Invoke("generateBigBoss", lorravelTools.randomInt(33, 45));
            }
            else
            {
                Invoke("generateBigBoss", 25f);


            }
        }

        Missions.instance.achievementPopup.SetActive(false);

        flagBestScore.instance.reset();
        duterte.reset();
        Manager.instance.reset();
        // gameIsPaused must be false before reset below, or SET_ENEMY_ARRAY would return and leave
        // the old enemy list.
        Manager.instance.gameIsPaused = false;
        duterte.gameObject.SetActive(true);
        notOnMainMenu = true;

        CayatanoHulk.instance.cayatanoParent.SetActive(false);

        reset();
        // Comes after reset, which cancels pending drops and zeroes meters, so the new drops
        // survive and the 10 m forcing check can pass.
        generate3DragonBall(false);

        deactivateMainMenuObjects();
        lorravelTools.disableEnableColliders2D(true, background);
        SoundSystem.instance.reset();
        canDuterteVoice = true;
        if (!kakabiliLngNiBato)
        {
            SoundSystem.instance.playRandomDuterteSound(false);
        }

        // Repeating timers are cancelled before being started again. Without this, each startNow
        // would stack another copy of the same schedule.
        CancelInvoke("generateMotorCycle");
        CancelInvoke("generateEnemies");
        CancelInvoke("addMeters");
        CancelInvoke("genStar");

        // Stars every 20 s from 7 s, and enemy waves every 3.3 s and meters every second, both
        // from 1 s. A single killer comes between 30 and 40 s.
        InvokeRepeating("genStar", 7, 20);
        InvokeRepeating("generateEnemies", 1f, 3.3f);
        InvokeRepeating("addMeters", 1f, 1f);
        Invoke("generateEnemyKiller", lorravelTools.randomDecimal(30f, 40f));


        // First motorcycle timing: 55–70 s on a first-try first run, 175–180 s on other first
        // runs, 33–40 s on a first-try third run, and otherwise 90–177 s about half the time.
        if (gameOverCount == 0)
        {
            if (Manager.instance.isFirstTry == "yes")
            {
                Invoke("generateMotorCycle", lorravelTools.randomInt(55, 70));
            }
            else
            {
                Invoke("generateMotorCycle", lorravelTools.randomInt(175, 180));
            }



        }
        else if (gameOverCount == 2 && Manager.instance.isFirstTry == "yes")
        {
            Invoke("generateMotorCycle", lorravelTools.randomInt(33, 40));
        }
        else
        {
            if (lorravelTools.randomInt(1, 2) == 1)
            {
                Invoke("generateMotorCycle", lorravelTools.randomInt(90, 177));
            }

        }
        ShopManager.instance.reset();
        gameStatGameObject.SetActive(true);
        controlsGameObject.SetActive(true);
        Invoke("resetEnemyCount", 0.1f);

        tutorial1st.instance.checkIf1stTutorial();

        clearBulletMenu();
        BG.instance.reset();
        adMob.hideBannerAds();

        print("START_NOW!!!");
    }
     
    public void showShopScreen()
    {
        ShopManager.instance.showShopScreen();
        Manager.instance.zombieGameOver.SetActive(false);
        SoundSystem.instance.playShopMusicSound();
    }
    /// <summary>
    /// Returns every active menuBullet-tagged object to its pool.
    /// </summary>
    void clearBulletMenu()
    {
        GameObject[] alBullet = GameObject.FindGameObjectsWithTag("menuBullet");
        foreach (GameObject eachBullet in alBullet)
        {
            if (eachBullet)
            {
                eachBullet.GetComponent<bulletCap>().balikSaPool();
            }
        }
    }
    public void addSpeedDifficulty()
    {
        if (Manager.instance.gameIsPaused)
        {
            return;
        }
    }

    #region static stupid ass pause function
    /// <summary>
    /// Only the flag and iTween are paused here; Time.timeScale is left alone, unlike pauseNow.
    /// </summary>
    public static void unPauseGame()
    {
        Manager.instance.gameIsPaused = false;
        iTween.Resume();
    }

    public static void pauseGame()
    {
        Manager.instance.gameIsPaused = true;
        iTween.Pause();
    }
    #endregion
    public void showRateUs()
    {
        rateUsScreen.SetActive(true);
    }
    public void closeRateUs()
    {
        rateUsScreen.SetActive(false);
    }
    /// <summary>
    /// Picks the store link by Manager.instance.isAndroid and closes the prompt either way.
    /// </summary>
    public void gotoAppSite()
    {
        if (Manager.instance.isAndroid)
        {
            Application.OpenURL("http://play.google.com/store/apps/details?id=com.example.copVsZombie");
        }
        else
        {
            Application.OpenURL("itms://us/app/duterte-fighting-crime/idYOUR_APP_STORE_ID?ls=1&mt=8");
        }

        rateUsScreen.SetActive(false);
    }

    public void showPlusBadgeNotify()
    {
        ShopManager.instance.showplusBadge();
    }
    public void showNotEnoughBadgeNotify()
    {
        ShopManager.instance.showWarning();
    }

    /// <summary>
    /// The flash object is shown, faded with two fadeAlpha calls and switched off after 1 s.
    /// </summary>
    public void whiteFlashNow()
    {
        whiteFlash.SetActive(true);
        lorravelTools.fadeAlpha(whiteFlash, 0, 1, 0);
        lorravelTools.fadeAlpha(whiteFlash, 1f, 0f, 0.12f);
        Invoke("disableWhiteFlash", 1.0f);
    }

    private void disableWhiteFlash()
    {
        whiteFlash.SetActive(false);
    }

    /// <summary>
    /// Same Animator restart as the Rashomon defense, so repeated calls replay bgVibrate from the
    /// start.
    /// </summary>
    public void vibrateBG()
    {
        bg.gameObject.SetActive(false);
        bg.gameObject.SetActive(true);
        bg.Play("bgVibrate");
    }
    #region ATOMIC BOMBSSSSSSSSSSSSSSSSSSSSSSSS
    /// <summary>
    /// Does nothing once the duterte object is dead or the game is over. Otherwise it spawns the
    /// big explosion, flashes the screen, turns on radiation through a zero-delay Invoke and sets
    /// explotionRadiationIsOn, which reset clears.
    /// </summary>
    public void genExplotionAtomicBomb()
    {
        if (GameVars.instance.duterte.isDead || GameVars.instance.isGameOver)
        {
            return;
        }
        SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_atomicBomb, 3f, false);
        ObjectPool.instance.GetObjectForType("bigExplotion", true, new Vector2(0, -0.55f), 1, false, false);
        ObjectPool.instance.PoolObject(this.gameObject);
        this.atomicBomb.SetActive(false);
        whiteFlashNow();
        Invoke("activateRad", 0);
        explotionRadiationIsOn = true;
    }
    public bool explotionRadiationIsOn;
    void activateRad()
    {
        atomicBombRadiaton.SetActive(true);
    }
    #endregion
    #region helpCall
    public void USE_B2BOMBER()
    {
        jet.SetActive(true); 
        Manager.instance.deactivateBtnHelpCall(2);
    }
    /// <summary>
    /// kakalitawLngNgAtomicBomb clears 90 s later, unless callGameOver cancels the timer first.
    /// </summary>
    public void CooldownAtomicBombOver()
    {
        Invoke("CooldownAtomicBomb", 90);
    }
    void CooldownAtomicBomb()
    {
        GameVars.instance.kakalitawLngNgAtomicBomb = false;
    }
    #endregion

    /// <summary>
    /// Clears the zombie-eating sound cooldown 4.5 s later; reset cancels this pending clear and
    /// clears the flag itself.
    /// </summary>
    public void setFalseCooldownZomEatSound()
    {
        Invoke("setFalseCooldwnZomEatSnd", 4.5f);
    }
    private void setFalseCooldwnZomEatSnd()
    {
        isOncoolDownZombieEatingSound = false;
    }
}
