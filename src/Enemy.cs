/*
 * Runs one pooled enemy: its movement, alert and charge, damage from many weapon types, burning,
 * freezing, ghosting and death, and the shared GameVars and Missions counters these touch.
 * OnEnable calls reset, which restores life and speed, picks a spawn position and starts the 0.25
 * s fire-damage tick, while OnDisable cancels the repeating timers so a pooled object does not
 * carry them into its next use. An alert sets gatcha, flashes gulatGmObj and after 0.77 s calls
 * sugod, which turns the enemy and starts its charge. Damage ends in minusLife,
 * gotoAnimationGrenade or gotoAnimationDead, which set isDead and adjust the kill and enemy
 * counts; bosses also update their health meter and star drops. Per-type behaviour is picked by
 * comparing gameObject.name with fixed strings.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Enemy : MonoBehaviour
{
	public Animator mySpriteAnimation;

	/// <summary>
	/// Cached in Start; Update and FixedUpdate read it every frame.
	/// </summary>
	private Transform myTransform;

	/// <summary>
	/// Per-step movement used while charging or, for a boss, while walking; negative values move
	/// toward lower x, and fire or ice scale or zero it.
	/// </summary>
	public float speed;

	/// <summary>
	/// Speed restored by reset and unIce; reset picks it from the object name and progress, and
	/// setOrigSpeed later copies speed into it.
	/// </summary>
	public float origSpeed;

	public float life;

	public bool isGafAnimation;

	/// <summary>
	/// Life restored on each reset; Awake takes it from the Inspector value, and reset recomputes
	/// it for a boss.
	/// </summary>
	private float origLife;

	public bool noHeadShot;

	public bool isMotorCycle;

	public bool isAttacking;

	public GameObject nagranade;

	public string kindOfEnemy;

	/// <summary>
	/// Animator state names filled in by Start from the object name, and replaced for a boss.
	/// </summary>
	private string deadNameAnim;

	private string attackNameAnim;

	private string walkNameAnim;

	public bool isAdictEnemy;

	/// <summary>
	/// Set only for objects named "enemyKiller"; picks the death sound and clears
	/// GameVars.killerIsAlive on death.
	/// </summary>
	private bool isKiller;

	public GameObject gulatGmObj;

	public bool isDead;

	private Renderer myRender;

	/// <summary>
	/// Per-step scroll passed to GameVars.globalMoveX, drawn as a negative random value in reset
	/// and set to zero by setOnIce.
	/// </summary>
	private float speedOnTalikod;

	public GameObject fireSelf;

	public GameObject iceSelf;

	public bool isBoss;

	/// <summary>
	/// Number of hits counted by bigbossHitBadge; a star drops each time it reaches a multiple of
	/// that method's step.
	/// </summary>
	private int bigBossHit;

	public GameObject headPnt;

	private string headName;

	public Animator deadHeadAnim;

	public Enemy.MotorSprite motorSprite;

	public GameObject bossLaughContainer;

	public GameObject bulletXForHit;

	public GameObject bulletXForHitFront;

	public bool isGhost;

	public bool isHitByRashomon;

	public GameObject[] bigBossLifeMeter;

	public GameObject bigBossMeterFill;

	/// <summary>
	/// Current visibility of gulatGmObj during the flash that toggleGulat runs.
	/// </summary>
	private bool isGulat;

	/// <summary>
	/// Tick counter that ends the toggleGulat flash after two calls; reset sets it back to zero.
	/// </summary>
	private int cnt;

	/// <summary>
	/// Set once the enemy is alerted so activateAlert, activateAlertBato and the distance check in
	/// Update act only once per spawn; reset clears it.
	/// </summary>
	private bool gatcha;

	public bool sugodMgaKapatid;

	/// <summary>
	/// Guards the one-shot kills (explosion, radiation, laser, wave, hulk) so one enemy takes only
	/// the first of them; reset clears it.
	/// </summary>
	private bool isNaGranadaNa;

	private bool isOnFire;

	public bool isOnIce;

	/// <summary>
	/// Set by a fireBall hit: raises fire damage per tick near the player side and slows the enemy
	/// less than a fireWave does.
	/// </summary>
	private bool lakasFireDamageFireball;

	private bool isIdle;

	public string ghostName;

	public bool nakadikitAngChainsaw;

	/// <summary>
	/// Serializable so the Inspector can assign the four sprite renderers as one field on the
	/// enemy.
	/// </summary>
	[Serializable]
	public class MotorSprite
	{
		public SpriteRenderer body;

		public SpriteRenderer wheel1;

		public SpriteRenderer wheel2;

		public SpriteRenderer ice;
	}

	/// <summary>
	/// Maps the object's name to its walk, death and attack states, headshot pool key and ghost
	/// state; names not in the list leave them unset. isBoss then swaps in the tank states whatever
	/// the name.
	/// </summary>
	private void Start()
	{
		this.myTransform = base.transform;
		string name = base.gameObject.name;
		if (name != null)
		{
			if (!(name == "enemyKiller"))
			{
				if (!(name == "enemyThief"))
				{
					if (!(name == "enemyAdict"))
					{
						if (!(name == "enemyMato"))
						{
							if (name == "enemyMotor")
							{
								this.walkNameAnim = "manMotor";
								this.deadNameAnim = "motorDead";
								this.attackNameAnim = "motorAttack";
								this.headName = "none";
							}
						}
						else
						{
							this.walkNameAnim = "matobato";
							this.deadNameAnim = "matobatoDead";
							this.attackNameAnim = "matobatoAttack";
							this.headName = "head_mato";
							this.ghostName = "ghostZomFast";
						}
					}
					else
					{
						this.walkNameAnim = "adictWalk";
						this.deadNameAnim = "adictDead";
						this.attackNameAnim = "adictAttack";
						this.headName = "head_drug";
						this.ghostName = "ghostZomEat";
					}
				}
				else
				{
					this.walkNameAnim = "thiefWalk";
					this.deadNameAnim = "thiefDead";
					this.attackNameAnim = "thiefAttak";
					this.headName = "head_thief";
					this.ghostName = "ghostZom1";
				}
			}
			else
			{
				this.walkNameAnim = "killerWalk";
				this.deadNameAnim = "killerDead";
				this.attackNameAnim = "killerAttack";
				this.isKiller = true;
				this.headName = "head_killer";
				this.ghostName = "ghostZomBoxer";
			}
		}
		if (this.isBoss)
		{
			this.walkNameAnim = "tankWalk";
			this.deadNameAnim = "tankDead";
			this.attackNameAnim = "tankAttack";
		}
		if (this.isAdictEnemy)
		{
			this.gotoAnimationIdleAdict();
		}
		// The copy waits 0.1 s, so origSpeed takes whatever speed holds then, including any change
		// reset made on enable.
		base.Invoke("setOrigSpeed", 0.1f);
	}

	private void setOrigSpeed()
	{
		this.origSpeed = this.speed;
	}

	/// <summary>
	/// Stops the timers started by reset, checkIfBatoShooting and activateAlertForDelayFireJutsu so
	/// a pooled enemy holds no pending calls while inactive.
	/// </summary>
	public void OnDisable()
	{
		base.CancelInvoke("minusLifeFire");
		base.CancelInvoke("activateAlert");
		base.CancelInvoke("checkIfLessThanXBato");
		base.CancelInvoke("playZombieEatingSound");
	}

	/// <summary>
	/// Runs every 0.25 s from reset but does damage only while isOnFire. Per tick it takes 4 for a
	/// fireBall burn at x ≤ 6.3, 1.5 in a fire drum wave, otherwise 1, which is 16, 6 or 4 life per
	/// second. A boss with 275 life burning at 4 per tick dies after 69 ticks, about 17 s.
	/// </summary>
	private void minusLifeFire()
	{
		if (!this.isOnFire || !base.gameObject.activeSelf || this.life <= 0f || GameVars.instance.isGameOver)
		{
			return;
		}
		if (this.lakasFireDamageFireball && base.gameObject.transform.position.x <= 6.3f)
		{
			this.life -= 4f;
		}
		else if (GameVars.instance.isFireDrumWave)
		{
			this.life -= 1.5f;
		}
		else
		{
			this.life -= 1f;
		}
		// An enemy in its attack animation does not die from burning, even at zero life.
		if (this.life <= 0f && !this.isAttacking)
		{
			this.gotoAnimationDead(false);
			Missions.instance.mission_flameDeaths++;
			Missions.instance.CHECK_FOR_ACHIEVEMENT();
		}
		if (this.isBoss)
		{
			this.updateBigBossHealth();
		}
	}

	/// <summary>
	/// Awake runs before OnEnable, so origLife and origSpeed hold the Inspector values before the
	/// first reset reads them.
	/// </summary>
	private void Awake()
	{
		this.origLife = this.life;
		this.origSpeed = this.speed;
	}

	/// <summary>
	/// Plays alert sounds and starts the indicator flash; dead enemies and bosses get neither.
	/// During a help call each sound goes through its own random roll and delay, so alerts from
	/// several enemies do not play together.
	/// </summary>
	public void gulatNow()
	{
		if (this.isDead || this.isBoss)
		{
			return;
		}
		if (GameVars.instance.HELP_CALL_IS_ATTACKING)
		{
			if (lorravelTools.randomInt(1, 3) != 1)
			{
				base.Invoke("soundGulat", lorravelTools.randomDecimal(0.12f, 0.33f));
			}
			if (lorravelTools.randomInt(1, 3) != 1)
			{
				base.Invoke("angrySound", lorravelTools.randomDecimal(0.55f, 0.77f));
			}
		}
		else
		{
			base.Invoke("angrySound", 0.77f);
			SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_enemyNotice, 1f, false);
		}
		// Calls toggleGulat every 0.33 s; toggleGulat cancels this repeat itself.
		base.InvokeRepeating("toggleGulat", 0.33f, 0.33f);
	}

	private void soundGulat()
	{
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_enemyNotice, 1f, false);
	}

	/// <summary>
	/// Picks a random angry clip by object name. Only the killer, thief and adict names have clips,
	/// so other types stay silent, and a roll that is neither 1 nor 2 also plays nothing.
	/// </summary>
	public void angrySound()
	{
		if (this.isDead)
		{
			return;
		}
		string name = base.gameObject.name;
		if (name != null)
		{
			if (!(name == "enemyKiller"))
			{
				if (!(name == "enemyThief"))
				{
					if (name == "enemyAdict")
					{
						int pick = lorravelTools.randomInt(1, 3);
						if (pick != 1)
						{
							if (pick == 2)
							{
								SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_adictAngry2, 1f, false);
							}
						}
						else
						{
							SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_adictAngry, 1f, false);
						}
					}
				}
				else
				{
					int pick = lorravelTools.randomInt(1, 3);
					if (pick != 1)
					{
						if (pick == 2)
						{
							SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_thiefAngry2, 1f, false);
						}
					}
					else
					{
						SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_thiefAngry, 1f, false);
					}
				}
			}
			else
			{
				int pick = lorravelTools.randomInt(1, 2);
				if (pick != 1)
				{
					if (pick == 2)
					{
						SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_killerAngry2, 1f, false);
					}
				}
				else
				{
					SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_killerAngry, 1f, false);
				}
			}
		}
	}

	/// <summary>
	/// On a freshly reset enemy the first call (cnt 0) shows the indicator and sets cnt to 1. The
	/// second call hides it, sees cnt ≥ 1, clears cnt, cancels the repeat and then leaves cnt at 1,
	/// so the flash lasts from 0.33 s to 0.66 s. reset clears cnt again before the next spawn.
	/// </summary>
	public void toggleGulat()
	{
		if (this.isDead)
		{
			this.gulatGmObj.SetActive(false);
			return;
		}
		if (this.isGulat)
		{
			this.gulatGmObj.SetActive(false);
			this.isGulat = false;
		}
		else
		{
			this.gulatGmObj.SetActive(true);
			this.isGulat = true;
		}
		if (this.cnt >= 1)
		{
			this.cnt = 0;
			base.CancelInvoke("toggleGulat");
		}
		this.cnt++;
	}

	/// <summary>
	/// reset must run first so life, speed and flags are set before the bato check starts polling.
	/// </summary>
	private void OnEnable()
	{
		this.reset();
		this.checkIfBatoShooting();
	}

	/// <summary>
	/// While paused no poll starts, so this must be called again to start polling later.
	/// </summary>
	public void checkIfBatoShooting()
	{
		if (Manager.instance.gameIsPaused)
		{
			return;
		}
		base.InvokeRepeating("checkIfLessThanXBato", 0.25f, 0.25f);
	}

	/// <summary>
	/// Polls every 0.25 s. While the ronaldBato helper attacks, each enemy is alerted, and those at
	/// x ≤ 1.12 that are not bosses, frozen or facing a dead player are pushed back by a random
	/// 0.77–1.2.
	/// </summary>
	private void checkIfLessThanXBato()
	{
		if (ronaldBato.instance.batoIsAttacking)
		{
			this.activateAlertBato();
			if (base.transform.position.x <= 1.12f && !this.isBoss && !GameVars.instance.duterte.isDead && !this.isOnIce)
			{
				lorravelTools.moveGameObjectX(base.gameObject, lorravelTools.randomDecimal(0.77f, 1.2f));
			}
		}
	}

	/// <summary>
	/// Same as activateAlert, except that it does not check isDead and first pulls enemies at x ≥
	/// 11 into the 11–15.5 range, so far spawns join the charge.
	/// </summary>
	public void activateAlertBato()
	{
		if (this.isOnIce || this.isBoss || this.gatcha || this.isGhost)
		{
			return;
		}
		if (base.gameObject.transform.position.x >= 11f)
		{
			lorravelTools.setGameObjectX(base.gameObject, lorravelTools.randomDecimal(11f, 15.5f), false);
		}
		base.Invoke("sugod", 0.77f);
		this.gulatNow();
		this.gatcha = true;
	}

	/// <summary>
	/// Spawns the severed-head object from the pool key set in Start at headPnt, then rolls the
	/// star drops described below. Objects with noHeadShot get nothing.
	/// </summary>
	public void genHeadShot()
	{
		if (this.noHeadShot)
		{
			return;
		}
		ObjectPool.instance.GetObjectForType(this.headName, true, new Vector2(this.headPnt.transform.position.x, this.headPnt.transform.position.y), 1, false, false);
		SoundSystem.instance.playAudioClip(SoundSystem.instance.soundHeadshot, 1f, false);
		// Reward drops: a 1-in-12 star that turns gold past 200–233 meters, plus separate gold
		// rolls at 250, 500 and 650 meters. A deep run can drop several stars from one
		// headshot.
		if (lorravelTools.randomInt(1, 12) == 1)
		{
			if (GameVars.instance.meters <= lorravelTools.randomInt(200, 233))
			{
				ObjectPool.instance.GetObjectForType("bossStar", true, new Vector2(this.headPnt.transform.position.x, this.headPnt.transform.position.y), 1, false, false);
			}
			else
			{
				ObjectPool.instance.GetObjectForType("bossStar", true, new Vector2(this.headPnt.transform.position.x, this.headPnt.transform.position.y), 1, false, true);
			}
		}
		if (GameVars.instance.meters >= 250 && lorravelTools.randomInt(1, 9) == 1)
		{
			ObjectPool.instance.GetObjectForType("bossStar", true, new Vector2(this.headPnt.transform.position.x, this.headPnt.transform.position.y), 1, false, true);
		}
		if (GameVars.instance.meters >= 500 && lorravelTools.randomInt(1, 7) == 1)
		{
			ObjectPool.instance.GetObjectForType("bossStar", true, new Vector2(this.headPnt.transform.position.x, this.headPnt.transform.position.y), 1, false, true);
		}
		if (GameVars.instance.meters >= 650 && lorravelTools.randomInt(1, 5) == 1)
		{
			ObjectPool.instance.GetObjectForType("bossStar", true, new Vector2(this.headPnt.transform.position.x, this.headPnt.transform.position.y), 1, false, true);
		}
	}

	/// <summary>
	/// Runs in physics steps. A dead boss scrolls off at -0.33 per step and is pooled once x ≤ -16.
	/// A living boss walks by its own speed unless attacking or trapped. Other enemies may move in
	/// up to three ways in one step: a push back while the ground is stopped, a big boss is on or a
	/// help call runs; a charge by speed; and the world scroll.
	/// </summary>
	private void FixedUpdate()
	{
		if (this.isBoss && this.isDead && !GameVars.instance.stopGroundSpeed)
		{
			GameVars.instance.globalMoveX(this.myTransform, -0.33f, false);
			if (this.myTransform.position.x <= -16f)
			{
				this.poolMe();
				return;
			}
			return;
		}
		else
		{
			if (this.isBoss && !this.isDead && !this.isAttacking && !this.isHitByRashomon)
			{
				lorravelTools.moveGameObjectX(base.gameObject, this.speed);
				return;
			}
			if (GameVars.instance.stopGroundSpeed && !this.isAdictEnemy && !this.sugodMgaKapatid && !this.isDead || (GameVars.instance.BIG_BOSS_IS_ON && !this.isAdictEnemy && !this.sugodMgaKapatid && !this.isDead || (GameVars.instance.HELP_CALL_IS_ATTACKING && !this.isAdictEnemy && !this.sugodMgaKapatid && !this.isDead)))
			{
				// The push back is a tenth of the scroll magnitude, so speedOnTalikod of -0.2
				// gives +0.02 per step. Adict enemies, chargers and the dead are left out.
				lorravelTools.moveGameObjectX(base.gameObject, Mathf.Abs(this.speedOnTalikod * 0.1f));
			}
			if (this.sugodMgaKapatid && !this.isDead && !this.isAttacking && !this.isGhost && !this.isHitByRashomon)
			{
				lorravelTools.moveGameObjectX(base.gameObject, this.speed);
			}
			// Once the ground stops, attacking, ghost and trapped enemies keep their place
			// relative to the scroll.
			if (GameVars.instance.stopGroundSpeed || this.isAttacking || this.isGhost || this.isHitByRashomon)
			{
				return;
			}
			if (this.isOnIce)
			{
				// Frozen enemies ignore their own scroll speed (zeroed by setOnIce) and drift at a
				// fixed -0.33 so they leave the screen.
				GameVars.instance.globalMoveX(this.myTransform, -0.33f, false);
				return;
			}
			GameVars.instance.globalMoveX(this.myTransform, this.speedOnTalikod, false);
			return;
		}
	}

	/// <summary>
	/// Clamps x to 15 first, then to 12 from 300 meters on or 14 before, so enemies wait just off
	/// the right edge. Any enemy within 5.6 units of the player is alerted. Enemies at x ≤ -11
	/// return to the pool.
	/// </summary>
	private void Update()
	{
		if (this.myTransform.position.x >= 15f)
		{
			lorravelTools.setTransformX(this.myTransform, 15f);
		}
		if (!this.gatcha)
		{
			float distance = Vector3.Distance(GameVars.instance.duterte.gameObject.transform.position, base.gameObject.transform.position);
			if (distance <= 5.6f)
			{
				this.activateAlert();
			}
		}
		if (this.myTransform.position.x <= -11f)
		{
			ObjectPool.instance.PoolObject(base.gameObject);
		}
		if (GameVars.instance.meters >= 300)
		{
			if (this.myTransform.position.x >= 12f)
			{
				lorravelTools.setTransformX(this.myTransform, 12f);
				return;
			}
		}
		else if (this.myTransform.position.x >= 14f)
		{
			lorravelTools.setTransformX(this.myTransform, 14f);
			return;
		}
	}

	/// <summary>
	/// Pulls enemies at x ≥ 11 into the 11–14 range, then alerts them after a short random delay;
	/// motorcycles wait 1.2–1.75 s instead of up to 0.33 s.
	/// </summary>
	public void activateAlertForDelayFireJutsu()
	{
		if (base.gameObject.transform.position.x >= 11f)
		{
			lorravelTools.setGameObjectX(base.gameObject, lorravelTools.randomDecimal(11f, 14f), false);
		}
		if (this.isMotorCycle)
		{
			base.Invoke("activateAlert", lorravelTools.randomDecimal(1.2f, 1.75f));
		}
		else
		{
			base.Invoke("activateAlert", lorravelTools.randomDecimal(0f, 0.33f));
		}
	}

	/// <summary>
	/// Frozen, boss, dead, ghost and already-alerted enemies are skipped, so each spawn is alerted
	/// at most once. The charge starts 0.77 s later through sugod.
	/// </summary>
	public void activateAlert()
	{
		if (this.isOnIce || this.isBoss || this.gatcha || this.isDead || this.isGhost)
		{
			return;
		}
		base.Invoke("sugod", 0.77f);
		this.gulatNow();
		this.gatcha = true;
		if (this.isMotorCycle)
		{
			base.Invoke("playMotorCycleSound", 0.15f);
		}
	}

	private void playMotorCycleSound()
	{
		if (this.isDead)
		{
			return;
		}
		SoundSystem.instance.playAudioClip(SoundSystem.instance.motorCycle, 1f, false);
	}

	/// <summary>
	/// Turns the enemy around by negating its x scale and marks it as charging, which FixedUpdate
	/// uses to move it by speed; reset later restores a positive scale.
	/// </summary>
	private void sugod()
	{
		if (this.isDead || this.isOnIce || this.isGhost)
		{
			return;
		}
		float scaleX = base.gameObject.transform.localScale.x;
		lorravelTools.setScaleX(base.gameObject, scaleX * -1f);
		this.sugodMgaKapatid = true;
		this.gotoAnimationWalk();
	}

	/// <summary>
	/// The checks below are separate ifs rather than a chain, so one collider can match several of
	/// them. For example a b2Explotion tag first kills a non-boss through gotoAnimationGrenade, and
	/// the later minusLife call then returns at once because isDead is already set. Ghosts ignore
	/// all triggers.
	/// </summary>
	private void OnTriggerEnter2D(Collider2D collider)
	{
		if (this.isGhost)
		{
			return;
		}
		// Touching the collider named "Duterte" starts the attack, except when frozen or while the
		// chainsaw is in use.
		if (collider.gameObject.name == "Duterte" && !this.isOnIce && !GameVars.instance.isUsingChainsaw)
		{
			this.gotoAnimationAttack();
		}
		// Explosions only count once the enemy is on screen, at x < 14.
		if (this.myTransform.position.x < 14f)
		{
			if (collider.gameObject.tag == "b2Explotion" || collider.gameObject.name == "explotion" || collider.gameObject.name == "bigExplotion")
			{
				if (!this.isNaGranadaNa && !this.isBoss)
				{
					this.isNaGranadaNa = true;
					this.gotoAnimationGrenade();
				}
			}
		}
		// Radiation kills outright. A boss dies through gotoAnimationDead only if not attacking;
		// other enemies die through the grenade path, which also counts the atomic-death mission.
		if (collider.gameObject.tag == "radiation" && !this.isNaGranadaNa)
		{
			this.isNaGranadaNa = true;
			if (this.isBoss)
			{
				if (!this.isAttacking)
				{
					this.life = 0f;
					this.updateBigBossHealth();
					this.gotoAnimationDead(false);
				}
			}
			else
			{
				this.life = 0f;
				this.gotoAnimationGrenade();
				Missions.instance.mission_atomicDeath++;
				Missions.instance.CHECK_FOR_ACHIEVEMENT();
			}
		}
		// Lasers and kamehameha waves one-shot regular enemies once they pass x 10.55; a boss
		// instead takes normal damage through minusLife, which reads the laser tag for 25 damage.
		if (collider.gameObject.tag == "laser" && !this.isNaGranadaNa && this.myTransform.position.x < 10.55f)
		{
			if (this.isBoss)
			{
				this.minusLife(collider.gameObject, false, false, false, false, false);
			}
			else
			{
				this.isNaGranadaNa = true;
				this.gotoAnimationGrenade();
			}
		}
		if (collider.gameObject.tag == "kameHameWave" && !this.isNaGranadaNa && this.myTransform.position.x < 10.55f)
		{
			if (this.isBoss)
			{
				this.minusLife(collider.gameObject, false, false, false, false, false);
			}
			else
			{
				this.isNaGranadaNa = true;
				this.gotoAnimationGrenade();
			}
		}
		// Hulk contact only hurts while CayatanoHulk is attacking; minusLife then zeroes a regular
		// enemy's life or takes 35 from a boss.
		if (collider.gameObject.tag == "hulk" && !this.isNaGranadaNa && this.myTransform.position.x <= 14f)
		{
			if (CayatanoHulk.instance.isAttacking)
			{
				this.minusLife(collider.gameObject, false, false, false, false, true);
			}
		}
		// A trapped enemy stops moving in FixedUpdate and is pushed no further by OnTriggerStay2D.
		if (collider.gameObject.tag == "rashomon")
		{
			this.isHitByRashomon = true;
			Missions.instance.mission_rashomonTrap++;
			Missions.instance.CHECK_FOR_ACHIEVEMENT();
			print("hitBy rashomon");
		}
		if (collider.gameObject.tag == "hitTestRashomon")
		{
			GameVars.instance.SUMMON_RASHOMON_DEFENSE(base.gameObject);
		}
		// minusLife gets the enemy's own object here, so it reads the explosion flags rather than
		// the collider's tag. Plain "explotion" hits reach this only for a boss; regular enemies
		// were already handled above.
		if (collider.gameObject.tag == "b2Explotion" || (collider.gameObject.name == "explotion" && this.isBoss))
		{
			this.minusLife(base.gameObject, false, true, false, false, false);
			this.bigbossHitBadge();
		}
		if (collider.gameObject.name == "bigExplotion" && this.isBoss)
		{
			this.minusLife(base.gameObject, false, true, true, false, false);
			this.bigbossHitBadge();
		}
		if (collider.gameObject.tag == "fireWave" && !this.isOnFire)
		{
			this.setOnFire();
			this.bigbossHitBadge();
		}
		if (collider.gameObject.tag == "fireBall" && !this.isOnFire)
		{
			this.lakasFireDamageFireball = true;
			this.setOnFire();
			this.bigbossHitBadge();
		}
		if (collider.gameObject.name == "iceWave" && !this.isOnIce)
		{
			this.setOnIce();
			this.bigbossHitBadge();
		}
		// Turning into a ghost counts as a kill, updates the same counters that gotoAnimationDead
		// does, and removes the enemy after 1.33 s.
		if (collider.gameObject.tag == "ghost" && !this.isGhost && this.myTransform.position.x < 10.55f && !this.isBoss)
		{
			this.mySpriteAnimation.Play(this.ghostName);
			GameVars.instance.kills++;
			Manager.instance.CHECK_FOR_PRAISEKILL();
			GameVars.instance.enemyCount--;
			if (this.isAdictEnemy)
			{
				GameVars.instance.adictOnGame--;
			}
			this.isGhost = true;
			this.isDead = true;
			base.Invoke("removeGhost", 1.33f);
			Missions.instance.mission_soulGet++;
			Missions.instance.CHECK_FOR_ACHIEVEMENT();
			// Every object tagged "enemy" must carry an Enemy component, or GetComponent returns
			// null here. The ghost sound plays only while few ghosts are on screen, with a random
			// volume, so a wave of ghosts does not stack many sounds.
			GameObject[] enemies = GameObject.FindGameObjectsWithTag("enemy");
			int ghostCount = 0;
			foreach (GameObject enemyObj in enemies)
			{
				if (enemyObj.GetComponent<Enemy>().isGhost)
				{
					ghostCount++;
				}
			}
			if (ghostCount <= lorravelTools.randomInt(3, 5))
			{
				SoundSystem.instance.playAudioClip(SoundSystem.instance.soundGhost, lorravelTools.randomDecimal(0.2f, 1f), false);
			}
		}
	}

	/// <summary>
	/// Turning the animator object off and on, then playing idle or walk from time 0, rewinds the
	/// animator so the pooled enemy starts in its normal state on reuse; the sprite object is
	/// hidden until reset shows it again.
	/// </summary>
	private void removeGhost()
	{
		this.mySpriteAnimation.gameObject.SetActive(false);
		this.mySpriteAnimation.gameObject.SetActive(true);
		this.mySpriteAnimation.StopPlayback();
		if (this.isAdictEnemy)
		{
			this.mySpriteAnimation.Play("idle", -1, 0f);
		}
		else
		{
			this.mySpriteAnimation.Play(this.walkNameAnim, -1, 0f);
		}
		this.mySpriteAnimation.gameObject.SetActive(false);
		this.poolMe();
	}

	/// <summary>
	/// Star drops for boss hits. At 400 meters, for example, every 12th hit rolls randomInt(1, 10):
	/// a 1 spawns the star with its final flag set, anything else the plain star. Later meter
	/// checks overwrite earlier ones, so the last threshold reached sets bonusChance.
	/// </summary>
	public void bigbossHitBadge()
	{
		if (!this.isBoss)
		{
			return;
		}
		this.bigBossHit++;
		int hitsPerStar;
		if (GameVars.instance.meters <= 250)
		{
			hitsPerStar = 17;
		}
		else
		{
			hitsPerStar = 12;
		}
		int bonusChance = 22;
		if (GameVars.instance.meters <= 200)
		{
			bonusChance = 22;
		}
		if (GameVars.instance.meters >= 200)
		{
			bonusChance = 16;
		}
		if (GameVars.instance.meters >= 350)
		{
			bonusChance = 10;
		}
		if (GameVars.instance.meters >= 500)
		{
			bonusChance = 7;
		}
		if (GameVars.instance.meters >= 750)
		{
			bonusChance = 2;
		}
		if (this.bigBossHit % hitsPerStar == 0)
		{
			if (lorravelTools.randomInt(1, bonusChance) == 1)
			{
				ObjectPool.instance.GetObjectForType("bossStar", true, new Vector2(base.gameObject.transform.position.x, base.gameObject.transform.position.y), 1, false, true);
			}
			else
			{
				ObjectPool.instance.GetObjectForType("bossStar", true, new Vector2(base.gameObject.transform.position.x, base.gameObject.transform.position.y), 1, false, false);
			}
		}
	}

	/// <summary>
	/// A burning regular enemy keeps 55% of its speed after a fireBall and 5.5% after a fireWave;
	/// -0.058 becomes -0.0319 or -0.00319. A boss keeps its speed and only sets the global
	/// BIG_BOSS_ON_FIRE flag. isOnFire is what turns on damage in minusLifeFire.
	/// </summary>
	public void setOnFire()
	{
		this.fireSelf.SetActive(true);
		if (!this.isBoss)
		{
			if (this.lakasFireDamageFireball)
			{
				this.speed *= 0.55f;
			}
			else
			{
				this.speed *= 0.055f;
			}
		}
		if (this.isBoss)
		{
			GameVars.instance.BIG_BOSS_ON_FIRE = true;
		}
		SoundSystem.instance.playFireWave();
		if (!this.gatcha)
		{
			this.activateAlert();
		}
		this.isOnFire = true;
	}

	/// <summary>
	/// A boss hit by ice only takes one normal minusLife hit. A burning enemy cannot be frozen.
	/// </summary>
	public void setOnIce()
	{
		if (this.isBoss)
		{
			this.minusLife(base.gameObject, false, false, false, false, false);
			return;
		}
		if (this.isOnFire)
		{
			if (this.isBoss)
			{
				this.minusLife(base.gameObject, false, false, false, false, false);
			}
			return;
		}
		if (this.isOnIce && (GameVars.instance.isIceGun && this.isBoss))
		{
			this.minusLife(base.gameObject, false, false, false, false, false);
			return;
		}
		if (this.isOnIce)
		{
			return;
		}
		// A frozen regular enemy counts as a kill: its animator stops, colliders go off, it leaves
		// enemyCount and it drifts off-screen in FixedUpdate. It stays frozen until the next
		// reset.
		if (!this.isGafAnimation)
		{
			this.mySpriteAnimation.enabled = false;
		}
		this.iceSelf.SetActive(true);
		this.speed = 0f;
		this.speedOnTalikod = 0f;
		this.isOnIce = true;
		lorravelTools.disableEnableColliders2D(false, base.gameObject);
		if (!this.isBoss)
		{
			GameVars.instance.enemyCount--;
			if (this.isAdictEnemy)
			{
				GameVars.instance.adictOnGame--;
			}
		}
		if (!this.isGafAnimation)
		{
			this.mySpriteAnimation.GetComponent<SpriteRenderer>().sortingOrder = 5;
		}
		SoundSystem.instance.playAudioClip(SoundSystem.instance.setOnIce, 1f, false);
		if (this.isBoss)
		{
			this.minusLife(base.gameObject, false, false, false, false, false);
			lorravelTools.disableEnableColliders2D(true, base.gameObject);
			if (GameVars.instance.isIceGun)
			{
				base.Invoke("unIce", 20f);
			}
			else
			{
				base.Invoke("unIce", 3.3f);
			}
		}
		else
		{
			GameVars.instance.kills++;
			Missions.instance.mission_kills++;
			Manager.instance.CHECK_FOR_PRAISEKILL();
			Missions.instance.CHECK_FOR_ACHIEVEMENT();
		}
	}

	/// <summary>
	/// Undoes a freeze: restores speed from origSpeed, turns colliders and the animator back on,
	/// and sorts the sprite back in front at order 9. minusLife calls it before a frozen boss dies.
	/// </summary>
	public void unIce()
	{
		this.iceSelf.SetActive(false);
		if (!this.isGafAnimation)
		{
			this.mySpriteAnimation.enabled = true;
		}
		lorravelTools.disableEnableColliders2D(true, base.gameObject);
		this.speed = this.origSpeed;
		this.isOnIce = false;
		if (!this.isGafAnimation)
		{
			this.mySpriteAnimation.GetComponent<SpriteRenderer>().sortingOrder = 9;
		}
	}

	private void setScaleForBoss()
	{
	}

	/// <summary>
	/// Prepares an enemy for a new spawn and runs on every enable. It clears per-spawn flags,
	/// recomputes life and speed, places the enemy off the right edge, counts it back into the
	/// shared enemy totals and starts the fire tick. Any other caller must pair it with a disable,
	/// since each run starts another minusLifeFire repeat.
	/// </summary>
	public void reset()
	{
		this.isAttacking = false;
		this.isHitByRashomon = false;
		if (this.isBoss)
		{
			// Every boss spawn after the first in a game raises BIG_BOSS_LEVEL.
			if (GameVars.instance.firstLitawNgBakulawDone_InGame)
			{
				GameVars.instance.BIG_BOSS_LEVEL++;
			}
			// Boss life scales with level: level 2 gives 100 × 3.5 = 350, minus 75 for levels up
			// to 3, so 275; level 4 gives 700 with no reduction.
			this.origLife = 100f * (GameVars.instance.BIG_BOSS_LEVEL * 1.75f);
			if (this.isBoss)
			{
				this.bigBossMeterFill.transform.parent.gameObject.SetActive(true);
				this.bigBossMeterFill.SetActive(true);
			}
			if (GameVars.instance.BIG_BOSS_LEVEL <= 3)
			{
				this.origLife -= 75f;
			}
			for (int i = 0; i <= this.bigBossLifeMeter.Length - 1; i++)
			{
				this.bigBossLifeMeter[i].SetActive(false);
			}
			// BIG_BOSS_LEVEL must be at least 1 here, and bigBossLifeMeter needs min(level, 8)
			// entries. Level 1 shows entry 0, and level 8 or above always shows entry 7.
			int meterLevel = GameVars.instance.BIG_BOSS_LEVEL;
			if (meterLevel >= 8)
			{
				meterLevel = 8;
			}
			this.bigBossLifeMeter[meterLevel - 1].SetActive(true);
			lorravelTools.setScaleX(this.bigBossMeterFill, 1f);
			GameVars.instance.BIG_BOSS_ON_FIRE = false;
			if (!Manager.instance.gameIsPaused)
			{
				Missions.instance.CHECK_FOR_ACHIEVEMENT();
			}
			GameVars.instance.firstLitawNgBakulawDone_InGame = true;
		}
		// Later name checks overwrite earlier ones. With overAllBigBossBest ≥ 2 an adict at 200
		// meters first gets -0.058 (over 100), then -0.06 (at least 155), and keeps -0.06 because
		// it is below 777.
		if (GameVars.instance.overAllBigBossBest <= 1)
		{
			if (base.gameObject.name == "enemyAdict")
			{
				this.origSpeed = -0.0459f;
			}
			if (base.gameObject.name == "enemyKiller")
			{
				this.origSpeed = -0.05355f;
			}
			if (base.gameObject.name == "enemyThief")
			{
				this.origSpeed = -0.0493f;
			}
		}
		else
		{
			if (base.gameObject.name == "enemyKiller")
			{
				this.origSpeed = -0.063f;
			}
			if (base.gameObject.name == "enemyThief")
			{
				this.origSpeed = -0.058f;
			}
			if (base.gameObject.name == "enemyAdict")
			{
				if (GameVars.instance.meters <= 100)
				{
					this.origSpeed = -0.054f;
				}
				if (GameVars.instance.meters > 100)
				{
					this.origSpeed = -0.058f;
				}
				if (GameVars.instance.meters >= 155)
				{
					this.origSpeed = -0.06f;
				}
				if (GameVars.instance.meters >= 777)
				{
					this.origSpeed = -0.063f;
				}
			}
		}
		this.life = this.origLife;
		this.speed = this.origSpeed;
		this.isGhost = false;
		this.lakasFireDamageFireball = false;
		this.gulatGmObj.SetActive(false);
		this.isDead = false;
		if (this.isAdictEnemy)
		{
			this.gotoAnimationIdleAdict();
		}
		else
		{
			this.gotoAnimationWalk();
		}
		if (!this.noHeadShot)
		{
			this.deadHeadAnim.gameObject.SetActive(false);
		}
		this.bigBossHit = 0;
		// Scroll speed is a random value in a range that grows faster with progress; later checks
		// override earlier ones, and motorcycles and then adict enemies override all of them.
		if (!this.isBoss)
		{
			this.speedOnTalikod = lorravelTools.randomDecimal(-0.15f, -0.25f);
			if (GameVars.instance.overAllBigBossBest >= 2 || GameVars.gameOverCount >= 1)
			{
				this.speedOnTalikod = lorravelTools.randomDecimal(-0.17f, -0.3f);
			}
			if (GameVars.instance.BIG_BOSS_LEVEL >= 10)
			{
				this.speedOnTalikod = lorravelTools.randomDecimal(-0.233f, -0.3f);
			}
			if (this.isMotorCycle)
			{
				this.speedOnTalikod = lorravelTools.randomDecimal(-0.233f, -0.33f);
			}
		}
		if (this.isAdictEnemy)
		{
			this.speedOnTalikod = -0.33f;
		}
		base.CancelInvoke("toggleGulat");
		this.isOnFire = false;
		this.isOnIce = false;
		if (!this.isGafAnimation)
		{
			this.mySpriteAnimation.enabled = true;
		}
		lorravelTools.disableEnableColliders2D(true, base.gameObject);
		if (this.isBoss)
		{
			lorravelTools.setGameObjectX(base.gameObject, 12f, false);
			lorravelTools.tweenPosition(base.gameObject, 3.3f, 5.5f, -1.45f, 1f, "circ", true, false, "none");
			lorravelTools.setScaleXY(base.gameObject, 1f, 1f);
			if (GameVars.instance.notOnMainMenu)
			{
				this.bossLaughContainer.SetActive(true);
			}
		}
		else
		{
			lorravelTools.setGameObjectX(base.gameObject, lorravelTools.randomDecimal(12f, 18f), false);
		}
		this.cnt = 0;
		this.isGulat = false;
		this.nagranade.SetActive(false);
		if (!this.isGafAnimation)
		{
			this.mySpriteAnimation.gameObject.SetActive(true);
		}
		this.isNaGranadaNa = false;
		this.gatcha = false;
		this.sugodMgaKapatid = false;
		this.isIdle = false;
		lorravelTools.setScaleX(base.gameObject, Mathf.Abs(base.gameObject.transform.localScale.x));
		this.fireSelf.SetActive(false);
		this.iceSelf.SetActive(false);
		// These increments balance the decrements in gotoAnimationDead, gotoAnimationGrenade,
		// setOnIce and the ghost trigger; bosses are kept out of enemyCount.
		if (!this.isBoss)
		{
			GameVars.instance.enemyCount++;
		}
		if (this.isAdictEnemy)
		{
			GameVars.instance.adictOnGame++;
		}
		if (!this.isGafAnimation)
		{
			this.mySpriteAnimation.GetComponent<SpriteRenderer>().sortingOrder = 9;
		}
		// While radiation is active a fresh spawn is alerted at once.
		if (GameVars.instance.explotionRadiationIsOn)
		{
			this.activateAlert();
		}
		if (this.isAdictEnemy)
		{
			base.Invoke("playZombieEatingSound", 2.33f);
		}
		base.InvokeRepeating("minusLifeFire", 0.25f, 0.25f);
	}

	/// <summary>
	/// Shares a cooldown flag in GameVars across all enemies, so only one eating sound plays until
	/// setFalseCooldownZomEatSound clears it.
	/// </summary>
	public void playZombieEatingSound()
	{
		if (GameVars.instance.isOncoolDownZombieEatingSound || Manager.instance.gameIsPaused || this.isDead || this.isGhost || GameVars.instance.isGameOver)
		{
			return;
		}
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_zombieEating2, 1f, false);
		GameVars.instance.isOncoolDownZombieEatingSound = true;
		GameVars.instance.setFalseCooldownZomEatSound();
	}

	/// <summary>
	/// A boss is deactivated and flagged as off-scene rather than returned to the object pool.
	/// After either case the Rashomon and chainsaw checks run so they see the enemy is gone.
	/// </summary>
	public void poolMe()
	{
		if (this.isBoss)
		{
			GameVars.instance.bigBossNotOnScene = true;
			base.gameObject.SetActive(false);
		}
		else
		{
			ObjectPool.instance.PoolObject(base.gameObject);
		}
		GameVars.instance.checkIfNoEnemiesOnRashomon();
		GameVars.instance.duterte.removeChainsawIfNoEnemy();
	}

	/// <summary>
	/// Damage is picked in order: bato bullet, laser-tagged bulletPnt, explosion, otherwise the
	/// current weapon. A bato bullet takes 6 at x ≤ 5.55, 8 for a farther motorcycle, else 1, and
	/// always 6 from a boss. After that, a big boss fight, Rashomon with at least 4 enemies, a hulk
	/// hit or a motorcycle hit can force a regular enemy's life to 0.
	/// </summary>
	public void minusLife(GameObject bulletPnt, bool isBatoBullet = false, bool isExplotion = false, bool isBigExplotion = false, bool forMotorcycleHit = false, bool isHulk = false)
	{
		if (this.isDead || this.isGhost)
		{
			return;
		}
		bool isLaser = false;
		if (bulletPnt.gameObject.tag == "laser")
		{
			isLaser = true;
		}
		if (isBatoBullet)
		{
			if (!this.isBoss)
			{
				if (base.gameObject.transform.position.x <= 5.55f)
				{
					this.life -= 6f;
				}
				else if (this.isMotorCycle)
				{
					this.life -= 8f;
				}
				else
				{
					this.life -= 1f;
				}
			}
			else
			{
				this.life -= 6f;
			}
		}
		else if (isLaser)
		{
			this.life -= 25f;
			print("LASER MINUS LIFE");
		}
		else if (isExplotion)
		{
			if (isBigExplotion)
			{
				this.life -= 55f;
			}
			else if (GameVars.instance.isUsingAirStrike)
			{
				this.life -= 40f;
			}
			else
			{
				this.life -= GameVars.instance.explosive_damage;
			}
		}
		else if (!isHulk)
		{
			this.life -= GameVars.instance.weaponDamage;
		}
		if (GameVars.instance.BIG_BOSS_IS_ON && !this.isBoss)
		{
			this.life = 0f;
		}
		if (GameVars.instance.currentlyOnRashomon && !this.isBoss && GameVars.instance.enemyCount >= 4)
		{
			this.life = 0f;
		}
		if (isHulk)
		{
			if (!this.isBoss)
			{
				this.life = 0f;
			}
			else
			{
				this.life -= 35f;
			}
		}
		// Any damage also alerts the enemy, and a charging enemy that is not attacking is knocked
		// back by a random 0.12–0.33.
		if (!this.gatcha)
		{
			this.activateAlert();
		}
		if (!this.isAttacking && this.sugodMgaKapatid)
		{
			lorravelTools.moveGameObjectX(base.gameObject, lorravelTools.randomDecimal(0.12f, 0.33f));
		}
		SoundSystem.instance.playRandomHit();
		if (forMotorcycleHit)
		{
			this.life = 0f;
		}
		// A killing blow on a regular enemy can become a headshot when bulletPnt is at y ≥ -1.12
		// and the random roll hits; laser and hulk kills never do. A frozen boss is unfrozen first
		// so its death shows unfrozen.
		if (this.life <= 0f)
		{
			if (!this.isBoss)
			{
				if (bulletPnt.transform.position.y >= -1.12f && lorravelTools.randomInt(1, 3) == 1 && !isLaser && !isHulk)
				{
					this.genHeadShot();
					this.gotoAnimationDead(true);
				}
				else
				{
					this.gotoAnimationDead(false);
				}
			}
			else
			{
				if (this.isOnIce)
				{
					this.unIce();
				}
				this.gotoAnimationDead(false);
			}
		}
		// Counts toward boss star drops even on the killing blow; for a regular enemy it returns
		// at once.
		this.bigbossHitBadge();
		if (this.isDead)
		{
			return;
		}
		// A surviving hit flashes the sprite red, and resetColor restores white 0.072 s later.
		if (!this.isGafAnimation)
		{
			this.mySpriteAnimation.GetComponent<SpriteRenderer>().color = Color.white;
		}
		if (!this.isGafAnimation)
		{
			this.mySpriteAnimation.GetComponent<SpriteRenderer>().color = Color.red;
		}
		if (this.isBoss)
		{
			this.updateBigBossHealth();
		}
		base.Invoke("resetColor", 0.072f);
	}

	/// <summary>
	/// Scales the meter fill to life over origLife; 137.5 of 275 life gives an x scale of 0.5.
	/// Skipped while the boss is inactive.
	/// </summary>
	public void updateBigBossHealth()
	{
		if (!base.gameObject.activeSelf)
		{
			return;
		}
		float lifeRatio = this.life / this.origLife;
		lorravelTools.setScaleX(this.bigBossMeterFill, lifeRatio);
	}

	private void resetColor()
	{
		if (!this.isGafAnimation)
		{
			this.mySpriteAnimation.GetComponent<SpriteRenderer>().color = Color.white;
		}
	}

	private void gotoAnimationIdleAdict()
	{
		this.isIdle = true;
		this.mySpriteAnimation.Play("idle");
	}

	/// <summary>
	/// The explosion death: it counts a kill and a grenade stat, shows the nagranade object in
	/// place of the sprite and disables colliders. An attacking enemy is left untouched.
	/// </summary>
	private void gotoAnimationGrenade()
	{
		if (this.isAttacking)
		{
			return;
		}
		this.isDead = true;
		GameVars.instance.kills++;
		GameVars.instance.st_naGranada++;
		Manager.instance.CHECK_FOR_PRAISEKILL();
		if (!this.isBoss)
		{
			Missions.instance.mission_kills++;
			Missions.instance.CHECK_FOR_ACHIEVEMENT();
		}
		if (this.isKiller)
		{
			GameVars.instance.killerIsAlive = false;
		}
		if (this.isMotorCycle)
		{
			GameVars.instance.motorIsAlive = false;
		}
		SoundSystem.instance.playRandomDuterteSound(false);
		this.nagranade.SetActive(true);
		if (!this.isGafAnimation)
		{
			this.mySpriteAnimation.gameObject.SetActive(false);
		}
		lorravelTools.disableEnableColliders2D(false, base.gameObject);
		if (!this.isBoss)
		{
			GameVars.instance.enemyCount--;
			if (this.isAdictEnemy)
			{
				GameVars.instance.adictOnGame--;
			}
		}
	}

	/// <summary>
	/// The isDead guard keeps a death from being counted twice. An enemy killed while attacking
	/// only counts a kill: it keeps its counts in enemyCount and adictOnGame, plays no death
	/// animation and keeps its colliders.
	/// </summary>
	private void gotoAnimationDead(bool isHeadShot)
	{
		if (this.isDead)
		{
			return;
		}
		this.isDead = true;
		if (this.isAttacking)
		{
			GameVars.instance.kills++;
			Manager.instance.CHECK_FOR_PRAISEKILL();
			return;
		}
		if (!this.isBoss)
		{
			GameVars.instance.enemyCount--;
			if (this.isAdictEnemy)
			{
				GameVars.instance.adictOnGame--;
			}
		}
		if (this.isBoss)
		{
			this.bigBossMeterFill.SetActive(false);
			this.bigBossMeterFill.transform.parent.gameObject.SetActive(false);
			Missions.instance.mission_bakulawlTakeDown++;
			Missions.instance.CHECK_FOR_ACHIEVEMENT();
		}
		if (!this.isGafAnimation)
		{
			this.mySpriteAnimation.Play(this.deadNameAnim);
		}
		// Objects that do not die by headshot show the deadHeadAnim object; a headshot instead
		// spawns a random number, from randomInt(7, 12), of blood objects spread ±0.2 around
		// headPnt.
		if (!isHeadShot && !this.noHeadShot)
		{
			this.deadHeadAnim.gameObject.SetActive(true);
		}
		if (isHeadShot)
		{
			int bloodCount = lorravelTools.randomInt(7, 12);
			// Headshot stats are not counted while CayatanoHulk is in hulk form.
			if (!CayatanoHulk.instance.cayatanoIsHulk)
			{
				GameVars.instance.st_headShots++;
				Missions.instance.mission_headshots++;
				Missions.instance.CHECK_FOR_ACHIEVEMENT();
			}
			for (int i = 1; i <= bloodCount; i++)
			{
				float x = this.headPnt.transform.position.x + lorravelTools.randomDecimal(-0.2f, 0.2f);
				float y = this.headPnt.transform.position.y;
				ObjectPool.instance.GetObjectForType("bloodChainsaw", true, new Vector2(x, y), 1, false, false);
			}
		}
		if (this.isBoss)
		{
			GameVars.instance.bigBossDead();
			GameVars.instance.bonustChestBox.SetActive(true);
			this.bossLaughContainer.SetActive(false);
			SoundSystem.instance.playAudioClip(SoundSystem.instance.bigbossDead, 1f, false);
		}
		GameVars.instance.kills++;
		Manager.instance.CHECK_FOR_PRAISEKILL();
		if (!this.isBoss)
		{
			Missions.instance.mission_kills++;
		}
		Missions.instance.CHECK_FOR_ACHIEVEMENT();
		if (this.isKiller)
		{
			GameVars.instance.killerIsAlive = false;
		}
		if (this.isMotorCycle)
		{
			GameVars.instance.motorIsAlive = false;
		}
		if (!this.isKiller)
		{
			if (this.isMotorCycle)
			{
				SoundSystem.instance.playAudioClip(SoundSystem.instance.zombieFastDead, 1f, false);
			}
			else
			{
				SoundSystem.instance.playSoundDie();
			}
		}
		else
		{
			SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_killerDead, lorravelTools.randomDecimal(0.25f, 1f), false);
		}
		lorravelTools.disableEnableColliders2D(false, base.gameObject);
		if (this.isAdictEnemy)
		{
			if (lorravelTools.randomInt(1, 2) == 1)
			{
				SoundSystem.instance.playRandomDuterteSound(true);
			}
			else
			{
				SoundSystem.instance.playRandomDuterteSound(false);
			}
		}
		else
		{
			SoundSystem.instance.playRandomDuterteSound(false);
		}
	}

	private void genBossStar()
	{
		ObjectPool.instance.GetObjectForType("bossStar", true, new Vector2(0.33f, -1.5f), 1, false, false);
	}

	private void bigBossWalk()
	{
	}

	/// <summary>
	/// Dead enemies keep their death animation; Gaf-animated ones skip the Animator call.
	/// </summary>
	private void gotoAnimationWalk()
	{
		if (this.isDead)
		{
			return;
		}
		this.isIdle = false;
		if (!this.isGafAnimation)
		{
			this.mySpriteAnimation.Play(this.walkNameAnim);
		}
	}

	/// <summary>
	/// Attacking sets isAttacking, which stops movement in FixedUpdate and blocks deaths from fire,
	/// chainsaw and grenades. It counts a per-type stat chosen by object name, and if the player is
	/// still alive it starts the player's death and, after 0.88 s, stops the ground through
	/// stopGround.
	/// </summary>
	private void gotoAnimationAttack()
	{
		if (this.isDead)
		{
			return;
		}
		if (!this.isGafAnimation)
		{
			this.mySpriteAnimation.Play(this.attackNameAnim);
		}
		if (this.isBoss)
		{
			this.bossLaughContainer.SetActive(false);
			SoundSystem.instance.playAudioClip(SoundSystem.instance.soundBigBossEat, 1f, false);
		}
		else
		{
			SoundSystem.instance.playAudioClip(SoundSystem.instance.soundAttack, 1f, false);
		}
		this.isAttacking = true;
		string name = base.gameObject.name;
		if (name != null)
		{
			if (!(name == "enemyKiller"))
			{
				if (!(name == "enemyThief"))
				{
					if (!(name == "enemyAdict"))
					{
						if (!(name == "enemyMato"))
						{
							if (name == "enemyMotor")
							{
								GameVars.instance.st_nasagasaan++;
							}
						}
						else
						{
							GameVars.instance.st_nabato++;
						}
					}
					else
					{
						GameVars.instance.st_nasuntok++;
					}
				}
				else
				{
					GameVars.instance.st_nahaloblaks++;
				}
			}
			else
			{
				GameVars.instance.st_nasaksak++;
			}
		}
		if (this.isBoss)
		{
			Missions.instance.mission_smashByBakulaw++;
		}
		else if (base.gameObject.name != "enemyKiller")
		{
			Missions.instance.mission_bittenByZombie++;
		}
		Missions.instance.CHECK_FOR_ACHIEVEMENT();
		if (GameVars.instance.duterte.isDead)
		{
			return;
		}
		base.Invoke("stopGround", 0.88f);
		GameVars.instance.duterte.gotoAnimationDead();
	}

	/// <summary>
	/// Runs on every physics step while overlapping. A chainsaw overlap turns on the chainsaw if it
	/// is available, then each step pushes the enemy back and takes 2 life, or zeroes a regular
	/// enemy during a big boss fight. Standing in Rashomon pushes the enemy back by 0.2 until it is
	/// trapped.
	/// </summary>
	private void OnTriggerStay2D(Collider2D collider)
	{
		if (!base.gameObject.activeSelf || this.life <= 0f || GameVars.instance.isGameOver)
		{
			return;
		}
		if (collider.gameObject.tag == "chainsaw")
		{
			if (GameVars.instance.IS_CHAIN_SAW && !GameVars.instance.BIG_BOSS_IS_ON && !GameVars.instance.isUsingChainsaw)
			{
				GameVars.instance.duterte.useChainSaw(true);
			}
			if (GameVars.instance.isUsingChainsaw)
			{
				lorravelTools.moveGameObjectX(base.gameObject, lorravelTools.randomDecimal(0.33f, 0.77f));
				GameVars.instance.duterte.genBloodFromChainsaw();
				if (GameVars.instance.BIG_BOSS_IS_ON)
				{
					if (!this.isBoss)
					{
						this.life = 0f;
					}
				}
				else
				{
					this.life -= 2f;
				}
				if (this.life <= 0f && !this.isAttacking)
				{
					this.gotoAnimationDead(false);
					Missions.instance.mission_chainsawKills++;
					Missions.instance.CHECK_FOR_ACHIEVEMENT();
				}
				if (this.isBoss)
				{
					this.updateBigBossHealth();
				}
			}
		}
		if (collider.gameObject.tag == "rashomon" && !this.isHitByRashomon)
		{
			lorravelTools.moveGameObjectX(base.gameObject, 0.2f);
		}
	}

	private void setIsAttacking()
	{
	}

	/// <summary>
	/// Sets the global stopGroundSpeed that FixedUpdate reads to stop scrolling and to start the
	/// push back, and stops the player's animation playback.
	/// </summary>
	private void stopGround()
	{
		GameVars.instance.stopGroundSpeed = true;
		GameVars.instance.duterte.mySpriteAnimation.StopPlayback();
	}
}
