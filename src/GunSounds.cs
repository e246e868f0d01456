/*
 * Carries out weapon actions for the player, firing the current weapon, spawning casings, muzzle
 * sparks and hit effects, counting down ammo, and switching animation and handgun state. Every
 * method works through shared singletons. GameVars holds the active weapon flags, spawn points and
 * animator, ObjectPool spawns effects by prefab name, and SoundSystem plays audio. FIRE_WEAPON_GUN
 * is the main entry point and hands off to a special-weapon method or the generic bullet path.
 * Every firing path ends in minusMagazine.
 */
using UnityEngine;

public class GunSounds : MonoBehaviour
{
    public GameObject gunSpark;
    public Animator gunSparkAnimator;

    public bool canShootHandgun;

    void Start()
    {

    }

    /// <summary>
    /// Returns at once while paused. The flags are checked in a fixed order, bazooka, then triple
    /// RPG, then ice gun, so if several are set only the first one fires.
    /// </summary>
    public void FIRE_WEAPON_GUN()
    {
        if (Manager.instance.gameIsPaused)
        {
            return;
        }
        if (GameVars.instance.isBazooka)
        {
            SHOOT_BAZOOKA();
            return;

        }
        if (GameVars.instance.isTripleRPG)
        {
            SHOOT_TRIPLERPG();
            return;

        }
        if (GameVars.instance.isIceGun)
        {
            SHOOT_ICE_GUN();
            return;

        }
        // Generic bullet path: plays the weapon sound, ejects a casing, spawns a hit effect with a
        // spark at weaponPointGen, then spends one round.
        SoundSystem.instance.playAudioClip(GameVars.instance.weaponSounds, 1, false);
        genBulletCup();
        genBulletHit(GameVars.instance.weaponPointGen);

        minusMagazine();


    }



    public void playHandgun()
    {
        if (!GameVars.instance.weaponAnimator)
        {
            return;
        }


    }

    public void forAutoShotgun()
    {
        if (GameVars.instance.isOneShoot && GameVars.instance.isAutomaticRifle)
        {

            // Layer -1 with normalized time 0 restarts the shot animation from its first frame,
            // even if it is already playing.
            GameVars.instance.weaponAnimator.Play(GameVars.instance.weaponAnimatorName, -1, 0.0f);
            GameVars.instance.duterte.playShootFrame1Animation();

        }

    }


    public void THROW_BOMB()
    {

        // The bomb prefab is found in the pool by its name and spawned at the weapon spawn point.
        ObjectPool.instance.GetObjectForType(GameVars.instance.bombPrefab.name, true, new Vector2(GameVars.instance.weaponPointGen.transform.position.x, GameVars.instance.weaponPointGen.transform.position.y), 1, false);
        minusMagazine();

    }
    public void SHOOT_ICE_GUN()
    {
        ObjectPool.instance.GetObjectForType("iceBullet", true, new Vector2(GameVars.instance.weaponPointGen.transform.position.x, GameVars.instance.weaponPointGen.transform.position.y), 1, false);
        SoundSystem.instance.playAudioClip(GameVars.instance.weaponSounds, 1, false);
        minusMagazine();
    }
    public void SHOOT_BAZOOKA()
    {
        ObjectPool.instance.GetObjectForType("rocket", true, new Vector2(GameVars.instance.weaponPointGen.transform.position.x, GameVars.instance.weaponPointGen.transform.position.y), 1, false);
        SoundSystem.instance.playAudioClip(GameVars.instance.weaponSounds, 1, false);
        lorravelTools.setGameObjectXY(gunSpark, GameVars.instance.weaponPointGen.transform.position.x, GameVars.instance.weaponPointGen.transform.position.y, false);
        gunSparkAnimator.Play("gunSpark", -1, 0);
        minusMagazine();
    }
    public void SHOOT_TRIPLERPG()
    {
        shootRpgMissle();
        // The first missile fires now and the next two follow at 0.25 s and 0.6 s. Each one reads
        // weaponPointGen when it fires, so a moving player launches them from different points.
        Invoke("shootRpgMissle", 0.25f);
        Invoke("shootRpgMissle", 0.6f);

        // The spark and the ammo cost happen once per volley, so three missiles use one round.
        lorravelTools.setGameObjectXY(gunSpark, GameVars.instance.weaponPointGen.transform.position.x, GameVars.instance.weaponPointGen.transform.position.y, false);
        gunSparkAnimator.Play("gunSpark", -1, 0);
        minusMagazine();

    }

    void shootRpgMissle()
    {
        SoundSystem.instance.playAudioClip(SoundSystem.instance.soundRPG, 1, false);
        ObjectPool.instance.GetObjectForType("rocketRpg", true, new Vector2(GameVars.instance.weaponPointGen.transform.position.x, GameVars.instance.weaponPointGen.transform.position.y), 1, false);
    }

    /// <summary>
    /// Hides the weapon animator object and shows the walking weapon sprite in its place. Does
    /// nothing when no weapon animator is set.
    /// </summary>
    public void backToWalk()
    {
        if (!GameVars.instance.weaponAnimator)
        {
            return;
        }
        GameVars.instance.weaponAnimator.gameObject.SetActive(false);
        GameVars.instance.wpnWalkSprite.gameObject.SetActive(true);
        GameVars.instance.duterte.playWalkAnimation();
    }

    public void handGunCanShootSetFalse()
    {
        GameVars.instance.duterte.canShootHandgun = false;
    }

    public void handGunCanShootSetTrue()
    {
        GameVars.instance.duterte.canShootHandgun = true;
    }

    public void backToWalkHandgun()
    {
        if (!GameVars.instance.weaponAnimator)
        {
            return;
        }
        GameVars.instance.weaponAnimator.gameObject.SetActive(false);
        GameVars.instance.wpnWalkSprite.gameObject.SetActive(true);
        GameVars.instance.duterte.playWalkAnimation();
    }

    /// <summary>
    /// The walk sprite is shown only for a handgun that has an animator, but the player is always
    /// flagged as walking.
    /// </summary>
    public void setWalkTrue()
    {
        if (GameVars.instance.isHandgun && GameVars.instance.weaponAnimator)
        {
            GameVars.instance.wpnWalkSprite.gameObject.SetActive(true);
        }
        GameVars.instance.duterte.isWalking = true;

    }
    public void minusMagazine()
    {
        // With IS_SUPER_SAYAN or isInfiniteMagazine set, no ammo is spent. Otherwise each call
        // takes exactly one round.
        if (GameVars.instance.IS_SUPER_SAYAN)
        {
            return;
        }
        if (!GameVars.instance.isInfiniteMagazine)
        {
            GameVars.instance.magazine--;
        }
    }
    public void genBulletCup()
    {
        // Shotgun weapons eject a shell, and every other weapon ejects a bullet casing.
        string bulletOrShellPrefName;
        if (GameVars.instance.isShotgunShell){
            bulletOrShellPrefName = "shotgunShell";
        } else
        {
            bulletOrShellPrefName = "bullet";
        }

        // Casings spawn only if the current shop gun entry has a wpnPntCap object assigned. Guns
        // without one eject nothing.
        if (ShopManager.instance.guns[GameVars.instance.weaponKind].wpnPntCap)
        {
                ObjectPool.instance.GetObjectForType(bulletOrShellPrefName, true, ShopManager.instance.guns[GameVars.instance.weaponKind].wpnPntCap.transform.position, 1, false);
            
        }

        
    }

    public void genBulletCupUzi(){

        // The spawn point is looked up by tag on every call, not cached.
        GameObject pinPoint = GameObject.FindGameObjectWithTag("bulletPinPointUzi");
        ObjectPool.instance.GetObjectForType("bullet", true, new Vector2(pinPoint.transform.position.x, pinPoint.transform.position.y), 1, false);
    }

    public void genBulletHit(GameObject pinPoint)
    {


        // Shotgun wins over sniper if both flags are set. A shotgun spawns three hit effects at
        // the same point.
        if (GameVars.instance.isShotgunShell)
        {
            ObjectPool.instance.GetObjectForType("bulletHitShotgun1", true, new Vector2(pinPoint.transform.position.x, pinPoint.transform.position.y), 1, false);
            ObjectPool.instance.GetObjectForType("bulletHitShotgun2", true, new Vector2(pinPoint.transform.position.x, pinPoint.transform.position.y), 1, false);
            ObjectPool.instance.GetObjectForType("bulletHitShotgun3", true, new Vector2(pinPoint.transform.position.x, pinPoint.transform.position.y), 1, false);
        } else if (GameVars.instance.isSniper)
        {
            // The sniper hit effect is offset 5 units to the left of the pin point, for example a
            // pin at x = 2 puts it at x = -3.
            ObjectPool.instance.GetObjectForType("bulletHit2", true, new Vector2(pinPoint.transform.position.x - 5, pinPoint.transform.position.y), 1, false);
        } else
        {
            ObjectPool.instance.GetObjectForType("bulletHit", true, new Vector2(pinPoint.transform.position.x, pinPoint.transform.position.y), 1, false);
        }

        // The muzzle spark is moved to the pin point and restarted for every kind of shot on this
        // path.
        lorravelTools.setGameObjectXY(gunSpark, pinPoint.transform.position.x, pinPoint.transform.position.y, false);
        gunSparkAnimator.Play("gunSpark", -1, 0);
        
        
    }

    public void setTrueShootHandGOrigIs1stFrame(){
        // Changes the flag only while the main handgun is in use. It is paired with
        // setFalseShootHandGOrigIs1stFrame below.
        if (GameVars.instance.isUsingMainHandgun){

            GameVars.instance.duterte.shootingHandgunOrigIsOnTheFirstFrame = true;
        }
    }
    public void setFalseShootHandGOrigIs1stFrame()
    {
        if (GameVars.instance.isUsingMainHandgun)
        {

            GameVars.instance.duterte.shootingHandgunOrigIsOnTheFirstFrame = false;
        }
    }
    void Update()
    {

    }

}
