/*
 * Builds the game's two scenes in code. Start resets the host and the static game state, passes
 * Intro and Game to the host as the builders of scenes 0 and 1, and loads scene 0. Each builder
 * creates objects through Obj and hands components their references by assigning their fields.
 * Game also collects pool prefabs through Prefab into the parallel lists prefabs and buffers,
 * copies both into ObjectPool and passes each prefab to Host.Template. The gun and mission tables
 * are parsed row by row into shop and mission data, and objects made through Screen are the ones
 * IsScreen reports.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	/// <summary>
	/// The game's two scenes as the host builds them: one object per game component, named after
	/// its class, wired the way the scripts read each other, with the pool's prefab templates and
	/// the scene's shop and mission data. Everything else comes from the engine's placeholders.
	/// </summary>
	public static class Scenes
	{
		/// <summary>
		/// Objects made through Screen. IsScreen counts them as screens whether or not the host
		/// treats them as placeholders.
		/// </summary>
		static readonly HashSet<GameObject> screens = new HashSet<GameObject>();
		/// <summary>
		/// prefabs and buffers stay index-aligned because Prefab appends to both at once, so
		/// buffers[i] is the pool count for prefabs[i].
		/// </summary>
		static readonly List<GameObject> prefabs = new List<GameObject>();
		static readonly List<int> buffers = new List<int>();

		/// <summary>A new start of the game: what a fresh process would hold, then scene 0.</summary>
		public static void Start()
		{
			Host.Reset();
			// After the host reset, these statics are put back by hand to a fresh start: not in
			// the sponsor splash, no game overs, sound not muted and tweens resumed.
			sponsor.isOnGame = false;
			GameVars.gameOverCount = 0;
			Manager.isMute = false;
			iTween.Resume();
			Host.Scene(0, Intro);
			Host.Scene(1, Game);
			Host.LoadLevel(0);
		}

		public static bool IsScreen(GameObject go)
		{
			// A placeholder counts as a screen only when its whole hierarchy, inactive parts
			// included, holds exactly one component other than iTween. A placeholder with only its
			// own Transform and no children counts; one that also has a Text, or has a child with
			// its own Transform, does not.
			return screens.Contains(go) || (Host.IsPlaceholder(go) && go.GetComponentsInChildren<Component>(true).Count(c => !(c is iTween)) == 1);
		}

		/// <summary>
		/// The parent is set before localPosition, so x and y are relative to that parent.
		/// SetActive comes last, so an object made inactive is still fully named, tagged and
		/// placed.
		/// </summary>
		static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, string tag = "Untagged", bool active = true)
		{
			GameObject go = new GameObject(name) { tag = tag };
			if (parent != null) go.transform.parent = parent.transform;
			go.transform.localPosition = new Vector3(x, y, 0);
			go.SetActive(active);
			return go;
		}

		static GameObject Screen(string name, bool active)
		{
			GameObject go = Obj(name, active: active);
			screens.Add(go);
			return go;
		}

		/// <summary>
		/// Labels are inactive unless asked, so Show does not print them while they stay off,
		/// unless the host treats them as placeholders.
		/// </summary>
		static Text Label(string name, string value, bool active = false)
		{
			Text text = Obj(name, active: active).AddComponent<Text>();
			text.text = value;
			return text;
		}

		static void Box(GameObject go, float width, float height, bool trigger)
		{
			BoxCollider2D box = go.AddComponent<BoxCollider2D>();
			box.size = new Vector2(width, height);
			box.isTrigger = trigger;
		}

		/// <summary>
		/// gravity defaults to 1. Bullets pass 0 so they are not pulled down, and bombs pass 2 so
		/// they fall faster.
		/// </summary>
		static Rigidbody2D Body(GameObject go, float gravity = 1)
		{
			Rigidbody2D body = go.AddComponent<Rigidbody2D>();
			body.gravityScale = gravity;
			return body;
		}

		/// <summary>
		/// Creates a child named sprite with a renderer and an Animator and returns the Animator,
		/// which enemies keep as mySpriteAnimation.
		/// </summary>
		static Animator Sprite(GameObject parent)
		{
			GameObject go = Obj("sprite", parent);
			go.AddComponent<SpriteRenderer>();
			return go.AddComponent<Animator>();
		}

		/// <summary>
		/// A prefab is an ordinary scene object made with Obj and recorded with its pool count. Its
		/// only position is y, and Game later passes it to Host.Template.
		/// </summary>
		static GameObject Prefab(string name, int buffer, string tag = "Untagged", float y = 0)
		{
			GameObject go = Obj(name, y: y, tag: tag);
			prefabs.Add(go);
			buffers.Add(buffer);
			return go;
		}

		static void Intro()
		{
			Obj("tatayIntro", x: 3).AddComponent<tatayIntro>();
			GameObject sponsorObj = Obj("sponsor");
			sponsor splash = sponsorObj.AddComponent<sponsor>();
			splash.spriteBlack = Obj("spriteBlack", active: false);
			splash.spriteBlack.AddComponent<Image>();
			GameObject inside = Obj("tatayIntroInside");
			inside.AddComponent<AudioSource>();
			tatayIntroInside intro = inside.AddComponent<tatayIntroInside>();
			intro.sendMessageContainer = sponsorObj;
			intro.functionName = "gotoGame";
			Obj("DontDestroyOnLoadLorravel").AddComponent<DontDestroyOnLoadLorravel>();
		}

		static void Game()
		{
			// The prefab lists are static, so they are emptied first. Otherwise a second load of
			// scene 1 would append duplicates and the pool arrays would no longer match the fresh
			// objects.
			prefabs.Clear();
			buffers.Clear();
			// Manager's Start reads the no-ads save before GameVars' Start asks for a banner.
			GameObject managerObj = Obj("Manager");
			Manager manager = managerObj.AddComponent<Manager>();
			GameVars vars = Obj("GameVars").AddComponent<GameVars>();
			ShopManager shop = Obj("ShopManager").AddComponent<ShopManager>();
			Missions missions = Obj("Missions").AddComponent<Missions>();
			GameObject soundObj = Obj("SoundSystem");
			soundObj.AddComponent<AudioSource>();
			soundObj.AddComponent<SoundSystem>();
			ObjectPool pool = Obj("ObjectPool").AddComponent<ObjectPool>();
			vars.adMob = Obj("GoogleMobileAdsDemoScript").AddComponent<GoogleMobileAdsDemoScript>();
			Obj("UnityAds").AddComponent<UnityAds>();
			Obj("VungleAds").AddComponent<VungleAds>();
			GameObject iapObj = Obj("InAppPurchase");
			// Three consumable products, each with its name after com.example.: buy_set_1 gets the
			// id com.example.buy_set_1.
			iapObj.AddComponent<Sdkbox.IAP>().products = new[] { "buy_set_1", "buy_set_2", "buy_set_3" }
				.Select(p => new Sdkbox.ProductDescription { name = p, id = "com.example." + p, consumable = true }).ToArray();
			InAppPurchase iap = iapObj.AddComponent<InAppPurchase>();
			// Both are made inactive with Screen, so Show lists them as on screen only after
			// something turns them on.
			iap.rewardNotifyContainer = Screen("rewardNotifyContainer", false);
			iap.rewardNotifyContainer.AddComponent<Animator>();
			iap.loadingScreen = Screen("iapLoadingScreen", false);

			// The hero, its gun points and the hit areas that follow it.
			GameObject hero = Obj("Duterte", x: -1, y: -100, active: false);
			// The hero object above starts inactive and at y -100, far below the ground at y -3.1.
			Duterte duterte = hero.AddComponent<Duterte>();
			hero.AddComponent<GunSounds>();
			duterte.moveSpeed = 0.08f;
			Box(hero, 1, 2.5f, true);
			// gunPoint and capPoint are not stored on the hero script. Guns copies them into every
			// gun row as wpnPntGen and wpnPntCap.
			GameObject gunPoint = Obj("gunPoint", hero, 1.2f, 0.3f);
			GameObject capPoint = Obj("capPoint", hero, 0, 0.3f);
			Obj("bulletPinPointUzi", hero, 0, 0.3f, "bulletPinPointUzi");
			duterte.ghostGenPnt = Obj("ghostGenPnt", hero, 1.2f, 0.3f);
			// Each hit area is a trigger box parented to the hero, so it moves with it. Its tag is
			// set separately from its name.
			duterte.hitTestChainsaw = Obj("hitTestChainsaw", hero, 1, 0, "chainsaw");
			Box(duterte.hitTestChainsaw, 1, 2, true);
			Box(Obj("hitTestRashomon", hero, 2.5f, 0, "hitTestRashomon"), 1, 2.5f, true);
			// The container starts off, so the 20 by 3 kameHameWave box, centred 10 units ahead,
			// does not act until the container is turned on.
			duterte.waveContainer = Obj("waveContainer", hero, active: false);
			Box(Obj("kameHameWave", duterte.waveContainer, 10, 0, "kameHameWave"), 20, 3, true);
			vars.duterte = duterte;

			GameObject ground = Obj("BACKGROUNDS", y: -3.1f, tag: "land");
			Box(ground, 60, 1, false);
			vars.background = ground;
			GameObject chest = Obj("BonusChest", active: false);
			// The chest reuses the star script with isChestBox set, and gets a gravity body and a
			// solid box, so it falls until it meets the 60-wide solid ground box.
			chest.AddComponent<star>().isChestBox = true;
			Body(chest);
			Box(chest, 1, 1, false);
			vars.bonustChestBox = chest;
			vars.atomicBomb = Obj("atomicBomb", tag: "atomicBomb", active: false);
			vars.atomicBomb.AddComponent<atomicBomb>();
			Box(vars.atomicBomb, 2, 4, false);
			vars.atomicBombRadiaton = Obj("atomicBombRadiaton", active: false);
			radiation rad = vars.atomicBombRadiaton.AddComponent<radiation>();
			rad.myCollider = Obj("radiationCollider", vars.atomicBombRadiaton, tag: "radiation");
			// The radiation area is a 40 by 10 trigger under the inactive radiation object, so it
			// acts only once that parent is turned on.
			Box(rad.myCollider, 40, 10, true);
			vars.rashomonDefense = Obj("rashomonDefense", y: -1.6f, active: false);
			Box(Obj("rashomonGate", vars.rashomonDefense, 4, 0, "rashomon"), 2, 3, true);
			// These three screens start active, so a fresh scene 1 shows the main menu, the
			// buttons and the loading screen together.
			vars.mainMenuGameObject = Screen("mainMenuGameObject", true);
			vars.fbAndCreditsButton = Screen("fbAndCreditsButton", true);
			vars.loadingScreen = Screen("loadingScreen", true);
			GameObject jet = Obj("jet", x: 12, y: 3.5f, active: false);
			jet.AddComponent<Jet>().genPnt = Obj("genPnt", jet, 0, -0.5f);
			vars.jet = jet;
			Obj("b2Bomber", active: false).AddComponent<b2Bomber>();

			// The meter label is active but empty, and Show skips labels with empty text.
			manager.meterTxt = Label("meterTxt", "", true);
			manager.bigBoss = Boss();
			manager.bonusWeapon = BonusWeapon();
			manager.bonusMiriam = HelperItem("bonusMiriam");
			manager.bonusBato = HelperItem("bonusBato");
			manager.bonusCayatano = HelperItem("bonusCayatano");
			manager.helpCallScreenGameObj = Screen("helpCallScreen", false);
			manager.helpCallScreenGameObj.AddComponent<helpCallScreen>();
			// All three buttons name the Manager object as their message target, each with its own
			// message name.
			manager.helpCallButtonUI = new[] { HelpCall("cayatano", managerObj, "cayatanoHelpCallReady"), HelpCall("bato", managerObj, "duterteHelpCallReady"), HelpCall("b2Bomber", managerObj, "b2BomberHelpCallReady") };
			// Seven inactive balls, dragonBall1 to dragonBall7.
			manager.dragonBallStats = new Manager.DragonBallStat { balls = Enumerable.Range(1, 7).Select(i => Obj("dragonBall" + i, active: false)).ToArray() };

			// The helpers.
			GameObject batoObj = Obj("ronaldBato", x: -2, y: -1.82f);
			ronaldBato bato = batoObj.AddComponent<ronaldBato>();
			batoShoot batoGun = batoObj.AddComponent<batoShoot>();
			// The helper's shooting and grenade points are children at the same offsets as the
			// hero's gun and cap points.
			batoGun.pinPoint = Obj("pinPoint", batoObj, 1.2f, 0.3f);
			batoGun.bulletCapGenPnt = Obj("bulletCapGenPnt", batoObj, 0, 0.3f);
			bato.grenadePnt = Obj("grenadePnt", batoObj, 0, 0.3f);
			bato.entrance = Obj("entrance", batoObj, active: false);
			bato.entrance.AddComponent<Animator>();
			MiriamFireball miriam = Obj("MiriamFireball", x: -1, y: -1.6f).AddComponent<MiriamFireball>();
			// The animated child sits under an inactive parent, so it stays hidden while that
			// parent is off, even though it is active itself. The fireball script keeps only its
			// Animator.
			miriam.miriam = Obj("miriam", Obj("miriamParent", active: false)).AddComponent<Animator>();
			bato.miriamFireBall = miriam;
			CayatanoHulk hulk = Obj("CayatanoHulk").AddComponent<CayatanoHulk>();
			// The hulk's parent starts inactive at x -13.5. Its child carries the hulk tag and a 2
			// by 4 trigger, and the follow point is a separate top-level object.
			hulk.cayatanoParent = Obj("cayatanoParent", x: -13.5f, y: 0.33f, active: false);
			GameObject cayatano = Obj("cayatano", hulk.cayatanoParent, tag: "hulk");
			cayatano.AddComponent<SpriteRenderer>();
			hulk.cayatano = cayatano.AddComponent<Animator>();
			Box(cayatano, 2, 4, true);
			hulk.pointToFollow = Obj("pointToFollow", x: -3, y: 0.33f);

			Obj("flagBestScore", x: 12, y: -1).AddComponent<flagBestScore>();
			Obj("tutorial1st").AddComponent<tutorial1st>();
			Obj("MainMenu").AddComponent<MainMenu>();
			BG bg = Obj("BG").AddComponent<BG>();
			// BG's only scrolling part is its ground child. BG records that child's local position
			// for reset.
			sideScrollGameObj scroller = Obj("ground", bg.gameObject).AddComponent<sideScrollGameObj>();
			scroller.maximumX = -20;
			scroller.goBacktoX = 20;
			scroller.mainSpeed = -0.5f;
			bg.scrollingParts = new[] { scroller.transform };
			Obj("callNginigMainMenu").AddComponent<callNginigMainMenu>();
			Obj("hulkAnimation").AddComponent<hulkAnimation>();
			Obj("zombieEatSoundGameOvefr").AddComponent<zombieEatSoundGameOvefr>();
			Obj("wife").AddComponent<wife>();
			// Scene dressing that only moves, turns, pulses or hides itself.
			Obj("MoveX").AddComponent<MoveX>();
			Obj("MoveY").AddComponent<MoveY>();
			Obj("moveY1").AddComponent<moveY1>();
			Obj("rotateMe").AddComponent<rotateMe>().speed = 1;
			Obj("wiggleAnim").AddComponent<wiggleAnim>();
			Obj("bombHider").AddComponent<bombHider>();
			// showOnce starts inactive, and its save key is the string showOnce.
			Obj("showOnce", active: false).AddComponent<showOnce>().save_key = "showOnce";
			Obj("DisableOnSeconds").AddComponent<DisableOnSeconds>().sec = 3;
			// poolGMParent is created as the child of a holder object of its own.
			Obj("poolGMParent", Obj("poolGMParentHolder")).AddComponent<poolGMParent>();

			shop.plusBadge = Screen("plusBadge", false);
			shop.plusBadge.AddComponent<Animator>();
			// The order matters. PoolPrefabs fills prefabs and buffers, Guns then looks bomb
			// prefabs up by name in prefabs, and only after both does amountToBuffer take buffers,
			// so the two pool arrays line up index for index.
			pool.objectPrefabs = PoolPrefabs().ToArray();
			shop.guns = Guns(gunPoint, capPoint);
			missions.missionSet = MissionSet();
			pool.amountToBuffer = buffers.ToArray();
			// Every prefab was also made as an active scene object, and each one is passed to the
			// host through Template.
			foreach (GameObject prefab in prefabs) Host.Template(prefab);
		}

		static Manager.HelpCallButtonProperties HelpCall(string name, GameObject target, string message)
		{
			return new Manager.HelpCallButtonProperties { name = name, sendMessageGmObj = target, sendMessageName = message };
		}

		static GameObject Boss()
		{
			// The boss has 100 life, moves by -0.01, ignores head shots, and has eight life-meter
			// parts plus a fill under an inactive meter.
			GameObject go = Obj("BIGBOSS", x: 12, y: -1.45f, tag: "enemy", active: false);
			Enemy boss = go.AddComponent<Enemy>();
			boss.isBoss = true;
			boss.noHeadShot = true;
			boss.life = 100;
			boss.speed = -0.01f;
			Box(go, 2, 3, false);
			boss.mySpriteAnimation = Sprite(go);
			boss.bigBossMeterFill = Obj("bigBossMeterFill", Obj("bigBossMeter", active: false));
			boss.bigBossLifeMeter = Enumerable.Range(1, 8).Select(i => Obj("bigBossLifeMeter" + i, active: false)).ToArray();
			return go;
		}

		static GameObject HelperItem(string name)
		{
			GameObject go = Obj(name, active: false);
			go.AddComponent<BonusHelpcall>().mainSpeed = -0.3f;
			return go;
		}

		static GameObject BonusWeapon()
		{
			GameObject go = Obj("bonusWeapon", tag: "bonusWeapon", active: false);
			BonusItem item = go.AddComponent<BonusItem>();
			item.mainSpeed = -0.3f;
			// 28 inactive children, bonusWeapon1 to bonusWeapon28.
			item.weapons = Enumerable.Range(1, 28).Select(i => Obj("bonusWeapon" + i, go, active: false)).ToArray();
			Box(go, 1, 1, true);
			return go;
		}

		/// <summary>
		/// The shop's guns, one row each: name | kind of use | weapon counter | magazine | damage |
		/// accuracy | price | explosive damage | bomb prefab | the flags that are set.
		/// </summary>
		static readonly string[] gunTable =
		{
			"mainHandgun  | handgun   | littleBullet  | 999 | 1   | good    | 0   | 0  | -        | isMainHandgun isHandgun isInfinitMagazing isUnlocked",
			"glock        | handgun   | littleBullet  | 40  | 1.5 | good    | 0   | 0  | -        | isHandgun isUnlocked isGunType",
			"chainsaw     | chainsaw  | chainsaw      | 1   | 2   | great   | 0   | 0  | -        | isChainsaw isUnlocked",
			"uzi          | rifleLow  | rifleBullet   | 60  | 1   | average | 30  | 0  | -        | isAutomaticRifle isGunType",
			"shotgun      | oneShoot  | shotgunBullet | 12  | 3   | low     | 45  | 0  | -        | isShotgunShell isOneShoot isGunType",
			"revolver     | handgun   | littleBullet  | 30  | 2   | good    | 0   | 0  | -        | isHandgun isUnlocked isGunType",
			"ak47         | rifleHigh | rifleBullet   | 80  | 1.5 | average | 60  | 0  | -        | isAutomaticRifle isGunType",
			"sniper       | oneShoot  | rifleBullet   | 10  | 10  | great   | 90  | 0  | -        | isSniper isOneShoot isGunType",
			"bazooka      | oneShoot  | bazookaRocket | 6   | 1   | good    | 120 | 10 | -        | isBazooka isOneShoot isGunType",
			"m16          | rifleLow  | rifleBullet   | 90  | 2   | good    | 150 | 0  | -        | isAutomaticRifle isGunType",
			"autoShotgun  | oneShoot  | shotgunBullet | 20  | 3   | low     | 180 | 0  | -        | isShotgunShell isAutomaticRifle isOneShoot isGunType",
			"iceGun       | oneShoot  | rifleBullet   | 15  | 1   | good    | 200 | 0  | -        | isIceGun isOneShoot isGunType",
			"grenade      | bomb      | grenade       | 5   | 1   | good    | 40  | 8  | grenade  | isBomb",
			"fireBomb     | bomb      | fireBomb      | 4   | 1   | good    | 60  | 0  | fireBomb | isBomb isFireWeapon",
			"tripleRPG    | oneShoot  | bazookaRocket | 5   | 1   | good    | 250 | 12 | -        | isTripleRPG isOneShoot isGunType",
			"rashomon     | standOnly | jutsu         | 1   | 1   | good    | 500 | 0  | -        | isRashomon isSpecial",
			"ghost        | ghost     | ghost         | 3   | 1   | good    | 150 | 0  | -        | isGhost needsFewEnemies isSpecial",
			"minigun      | rifleHigh | rifleBullet   | 150 | 1   | average | 300 | 0  | -        | isAutomaticRifle needsHugeEnemies isGunType",
			"goldenGun    | handgun   | littleBullet  | 20  | 5   | great   | 220 | 0  | -        | isHandgun isGunType",
			"doubleBarrel | oneShoot  | shotgunBullet | 8   | 5   | low     | 260 | 0  | -        | isShotgunShell isOneShoot isGunType",
			"barrett      | oneShoot  | rifleBullet   | 8   | 20  | great   | 400 | 0  | -        | isSniper isOneShoot isGunType",
			"iceBomb      | bomb      | iceBomb       | 4   | 1   | good    | 80  | 0  | iceBomb  | isBomb",
			"b2Bomber     | remote    | airstrike     | 1   | 1   | good    | 350 | 0  | -        | isAirstrike isSpecial",
			"airstrike    | remote    | airstrike     | 1   | 1   | good    | 330 | 40 | -        | isAirstrike needsFewEnemies isSpecial",
			"p90          | rifleLow  | rifleBullet   | 100 | 1.5 | average | 320 | 0  | -        | isAutomaticRifle isGunType",
			"magnum       | handgun   | littleBullet  | 12  | 6   | great   | 280 | 0  | -        | isHandgun isGunType",
			"fireDrum     | bomb      | fireBomb      | 3   | 1   | good    | 200 | 0  | fireDrum | isBomb isFireWeapon",
			"superSayan   | oneShoot  | jutsu         | 300 | 3   | great   | 777 | 0  | -        | IS_SUPER_SAYAN isSpecial",
			"atomicBomb   | remote    | airstrike     | 1   | 1   | good    | 999 | 0  | -        | isAtomicBomb isSpecial",
		};

		static ShopManager.GunSpecs[] Guns(GameObject gunPoint, GameObject capPoint)
		{
			// The row's position becomes the gun's index, so reordering gunTable renumbers the
			// guns.
			return gunTable.Select((row, i) =>
			{
				// Each cell is split on | and trimmed. For the shotgun row, c[3] gives magazine
				// 12, c[4] damage 3, c[6] a price label showing 45, and c[8] "-" means no bomb
				// prefab.
				string[] c = row.Split('|').Select(s => s.Trim()).ToArray();
				// The damage is parsed with the invariant culture, so "1.5" reads the same on any
				// device. bombPrefab is looked up by name in prefabs, so the grenade row finds the
				// grenade prefab, and a name with no prefab gives null.
				ShopManager.GunSpecs gun = new ShopManager.GunSpecs
				{
					name = c[0], index = i, shopSlot = Obj("slot_" + c[0], active: false), price = Label("price_" + c[0], c[6]),
					kindOfUseWeapon = Enum.Parse<ShopManager.KindOfUseWeapon>(c[1]), uiWeaponCounter = Enum.Parse<ShopManager.UiWeaponCounter>(c[2]),
					magazine = int.Parse(c[3]), damage = float.Parse(c[4], CultureInfo.InvariantCulture), accuracy = Enum.Parse<ShopManager.accuracyChoices>(c[5]),
					explosiveNessDamage = int.Parse(c[7]), bombPrefab = c[8] == "-" ? null : prefabs.FirstOrDefault(p => p.name == c[8]),
					wpnPntGen = gunPoint, wpnPntCap = capPoint,
				};
				// Each flag word sets the public field of exactly that name to true through
				// reflection, and fields not listed keep their defaults. Words must be separated
				// by single spaces, and a word matching no field makes GetField return null, so
				// SetValue throws.
				foreach (string flag in c[9].Split(' ')) typeof(ShopManager.GunSpecs).GetField(flag).SetValue(gun, true);
				// Only rows with isGunType get a check box under an inactive holder: glock does,
				// mainHandgun and grenade do not.
				if (gun.isGunType) gun.checkBox = Obj("checkBox_" + c[0], Obj("checkBoxHolder_" + c[0], active: false));
				return gun;
			}).ToArray();
		}

		/// <summary>The missions, one row each: what the popup says | goal | reward badges.</summary>
		static readonly string[] missionTable =
		{
			"Kill 20 zombies|20|5", "reach level 2|2|10", "take down 7 bakulaw|7|30", "100 chainsaw slain|100|30",
			"headshot 50 zombies|50|25", "kill 200 zombies|200|30", "the level 8|8|100", "kill 650 zombies|650|60",
			"level 5 reached|5|50", "1000 zombies down|1000|80", "50 bakulaw down|50|120", "kill 2500 zombies|2500|150",
			"100th deaths of flame|100|60", "defensive trap|30|50", "atomic casualties|100|70", "killed 5,000 zombies|5000|250",
			"200 souls|200|80", "350 headshots|350|120", "hit by bakulaw 10x|10|40", "bitten by zombies 500x|500|100",
			"kill 20,000 zombies|20000|500",
		};

		static Missions.MissionProperties[] MissionSet()
		{
			return missionTable.Select((row, i) =>
			{
				// The cells are split on | without trimming, so the popup text keeps its exact
				// spacing and may contain commas. "Kill 20 zombies|20|5" gives goal 20 and the
				// label reward0 showing 5.
				string[] c = row.Split('|');
				return new Missions.MissionProperties { nameOfAchievement = c[0], mission_maxGoalVal = int.Parse(c[1]), missionRewardValue = Label("reward" + i, c[2]) };
			}).ToArray();
		}

		/// <summary>Every prefab the pool is asked for by name, with the parts its script reads.</summary>
		static IEnumerable<GameObject> PoolPrefabs()
		{
			// The numbers are life and speed, followed by the death and ghost clip names. Every
			// enemy is pooled 20 times at y -1.6. enemyThief has life 3 and speed -0.05, and
			// enemyMato moves by -0.08.
			EnemyPrefab("enemyThief", 3, -0.05f, "thiefDead", "ghostZom1");
			EnemyPrefab("enemyAdict", 4, -0.05f, "adictDead", "ghostZomEat").isAdictEnemy = true;
			EnemyPrefab("enemyKiller", 6, -0.05f, "killerDead", "ghostZomBoxer");
			EnemyPrefab("enemyMato", 5, -0.08f, "matobatoDead", "ghostZomFast").isMotorCycle = true;
			// Each head prefab gets a gravity body before its head script, with a pool of 4.
			foreach (string head in new[] { "head_thief", "head_drug", "head_killer", "head_mato" })
				Body(Prefab(head, 4)).gameObject.AddComponent<head>();

			// star and bossStar share one setup, and only bossStar sets isBossStar. Each starts
			// with its silver child showing and its gold child hidden.
			foreach (string name in new[] { "star", "bossStar" })
			{
				GameObject coin = Prefab(name, 8, "star");
				star coinStar = coin.AddComponent<star>();
				coinStar.isBossStar = name == "bossStar";
				coinStar.silver = Obj("silver", coin);
				coinStar.gold = Obj("gold", coin, active: false);
				Box(coin, 1, 1, false);
			}
			GameObject ball = Prefab("dragonbull", 7, "dragonbull");
			ball.AddComponent<dragonball>();
			Box(ball, 1, 1, true);

			Shell("bullet", false);
			Shell("shotgunShell", true);
			GameObject menuBullet = Prefab("bulletCapMenu", 20, "menuBullet");
			menuBullet.AddComponent<bulletCap>();
			Body(menuBullet);
			Box(menuBullet, 0.2f, 0.2f, false);
			// The three bulletHit prefabs differ only by their flags, and all have gravity 0.
			Bullet("bulletHit").isBatoBullet = false;
			Bullet("iceBullet").isIceBullet = true;
			Bullet("bulletHitBato").isBatoBullet = true;
			GameObject sniper = Prefab("bulletHit2", 10);
			sniper.AddComponent<bulletHit2>();
			Box(sniper, 0.5f, 0.3f, true);
			// kind runs from 1 to 3, giving bulletHitShotgun1 to bulletHitShotgun3, each with
			// bulletKind equal to its suffix.
			for (int kind = 1; kind <= 3; kind++)
			{
				GameObject pellet = Prefab("bulletHitShotgun" + kind, 10);
				pellet.AddComponent<bulletHitShotgun>().bulletKind = kind;
				Box(pellet, 0.5f, 0.3f, true);
			}
			GameObject helpShell = Prefab("bulletHelpcall", 10);
			helpShell.AddComponent<bulletHelpCall>();
			Body(helpShell);

			foreach (string name in new[] { "rocket", "rocketRpg" })
			{
				GameObject rocketObj = Prefab(name, 6);
				// Only rocketRpg sets isTripleRPG.
				rocketObj.AddComponent<rocket>().isTripleRPG = name == "rocketRpg";
				Box(rocketObj, 1, 0.5f, true);
			}
			// Trigger sizes are 3 by 5, 6 by 7 and 2.5 by 4, and only the last is tagged
			// b2Explotion. iceWave uses the same setup with its own script.
			Effect("explotion", 3, 5, "Untagged").AddComponent<explotion>();
			Effect("bigExplotion", 6, 7, "Untagged").AddComponent<explotion>();
			Effect("MissleExplotion", 2.5f, 4, "b2Explotion").AddComponent<explotion>();
			Effect("iceWave", 4, 4, "Untagged").AddComponent<iceWave>();
			GameObject fireObj = Prefab("fireWave", 9, "fireWave");
			fireObj.AddComponent<fire>();
			Box(fireObj, 2, 3, true);
			GameObject ball2 = Prefab("fireBall", 2, "fireBall");
			ball2.AddComponent<fireBall>();
			Box(ball2, 3, 3, true);
			GameObject ghostObj = Prefab("GhostJutsu", 3, "ghost");
			ghostObj.AddComponent<ghost>();
			Box(ghostObj, 1.5f, 3, true);
			// Smoke is pooled 30 deep, and only smokeWhite sets isBig.
			Prefab("smoke", 30).AddComponent<smoke>();
			Prefab("smokeWhite", 30).AddComponent<smoke>().isBig = true;
			GameObject blood = Prefab("bloodChainsaw", 30);
			blood.AddComponent<blood>().mySprite = new[] { Obj("bloodSprite", blood) };
			Body(blood);
			GameObject stain = Prefab("bloodFloor", 5, "bloodFloor");
			stain.AddComponent<Animator>();
			stain.AddComponent<bloodFloor>();

			GameObject jetMissleObj = Prefab("jetMissle", 12);
			jetMissleObj.AddComponent<jetMissle>();
			Body(jetMissleObj);
			Box(jetMissleObj, 0.5f, 1, true);
			Prefab("b2Missle", 10).AddComponent<b2Missle>();
			// Every bomb gets gravity 2 and a 0.5 box. Guns finds grenade, fireBomb, fireDrum and
			// iceBomb here by name. fireDrum reuses the fireBomb script with isFireDrum set.
			Bomb("timeBomb").AddComponent<TimeBomb>();
			Bomb("grenade").AddComponent<Grenade>();
			Bomb("fireBomb").AddComponent<fireBomb>();
			Bomb("fireDrum").AddComponent<fireBomb>().isFireDrum = true;
			Bomb("iceBomb").AddComponent<iceBomb>();
			// Returns the live static list itself, and Game copies it with ToArray.
			return prefabs;
		}

		/// <summary>
		/// An enemy whose death and ghost clips end with the event that hands it back to the pool.
		/// The ghost clip outlasts Enemy.removeGhost, which pools the ghost at 1.33 s.
		/// </summary>
		static Enemy EnemyPrefab(string name, float life, float speed, string dead, string ghost)
		{
			GameObject go = Prefab(name, 20, "enemy", -1.6f);
			Enemy enemy = go.AddComponent<Enemy>();
			enemy.life = life;
			enemy.speed = speed;
			Box(go, 1.5f, 2.5f, false);
			enemy.mySpriteAnimation = Sprite(go);
			// The reset events fire at 1 s on the death clip and at 1.5 s on the ghost clip, 0.17
			// s after the 1.33 s pooling.
			enemy.mySpriteAnimation.clips = new[] { Clip(dead, 1, "reset"), Clip(ghost, 1.5f, "reset") };
			// EnemyAnimation goes on the sprite child, which holds the Animator, and is pointed
			// back at the enemy.
			enemy.mySpriteAnimation.gameObject.AddComponent<EnemyAnimation>().enemy = enemy;
			// The head point sits 0.8 above the enemy's origin.
			enemy.headPnt = Obj("headPnt", go, 0, 0.8f);
			return enemy;
		}

		static AnimationClip Clip(string name, float time, string functionName)
		{
			// Each clip carries exactly one event, at the given time.
			return new AnimationClip { name = name, events = new[] { new AnimationEvent { time = time, functionName = functionName } } };
		}

		static void Shell(string name, bool shotgun)
		{
			GameObject go = Prefab(name, 15);
			// Shells fall under gravity 1 with a solid 0.2 box.
			go.AddComponent<bullet>().isShotgunShell = shotgun;
			Body(go);
			Box(go, 0.2f, 0.2f, false);
		}

		static bulletHit Bullet(string name)
		{
			GameObject go = Prefab(name, 20, "bullet");
			// Returns the component, so the caller can set its flag on the same line.
			bulletHit hit = go.AddComponent<bulletHit>();
			Body(go, 0);
			Box(go, 0.3f, 0.1f, false);
			return hit;
		}

		// Explosions have no clip here to end them; they switch themselves off after a moment.
		static GameObject Effect(string name, float width, float height, string tag)
		{
			GameObject go = Prefab(name, 25, tag);
			Box(go, width, height, true);
			go.AddComponent<DisableOnSeconds>().sec = 1;
			return go;
		}

		static GameObject Bomb(string name)
		{
			GameObject go = Prefab(name, 6);
			Body(go, 2);
			Box(go, 0.5f, 0.5f, false);
			return go;
		}
	}
}
