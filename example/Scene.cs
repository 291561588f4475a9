/*
 * Creates each object with Make, under an optional parent and at a given position, adds engine
 * components and scripts to it, and then writes the objects, clips and other scripts that each
 * script field is given, so every reference exists before it is assigned. Helpers such as Named,
 * Render, Animate and Body supply placeholder assets, tinted renderers, clip sets and gravity-free
 * colliding bodies, and Prefab hands finished objects to EngineHost.MakePrefab. Build makes the
 * game scene and ends its world setup by calling BuildSky with the terrain it made, while
 * BuildLevels fills a scene of its own. Many objects, such as the towers, panels and the gameplay
 * canvas, start inactive. A few instances are shared: one hoMove, one AudioSource and one
 * level-button array each reach several scripts.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds in code the scenes that the engine would load: the game's, with every other script of both
/// parts, and the old level select's; each script on an object shaped the way its code expects.
/// Art is blank: clips, sprites and textures are named placeholders.
/// </summary>
public static class Scene
{
	/// <summary>
	/// Parents first and then writes transform.position, so in Unity's terms the x, y and z are
	/// world coordinates even for a child. For example, Gun at (0, 0, 1) under Player at the origin
	/// sits at (0, 0, 1). SetActive comes last, so callers add components to an object that may
	/// already be inactive, and in Unity such an object gets no Awake until it is activated.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.position = new Vector3(x, y, z);
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// Each call makes a new asset object, so two calls with the same name give two distinct
	/// objects that share only their name. T needs a parameterless constructor.
	/// </summary>
	static T Named<T>(string name) where T : Object, new()
	{
		return new T { name = name };
	}

	static Text MakeText(string name, GameObject parent, string text = "")
	{
		Text t = Make(name, parent).AddComponent<Text>();
		t.text = text;
		return t;
	}

	/// <summary>
	/// Every button gets an Image on the same object, added before the Button. Callers use either
	/// the returned Button or its gameObject.
	/// </summary>
	static Button MakeButton(string name, GameObject parent, bool active = true)
	{
		GameObject go = Make(name, parent, active);
		go.AddComponent<Image>();
		return go.AddComponent<Button>();
	}

	/// <summary>
	/// Only the _TintColor property is set, and each call makes a new material.
	/// </summary>
	static Material Tint(Color color)
	{
		Material m = new Material();
		m.SetColor("_TintColor", color);
		return m;
	}

	/// <summary>
	/// Each renderer gets its own fresh Tint material, so changing one renderer's tint later does
	/// not touch another's.
	/// </summary>
	static MeshRenderer Render(GameObject go, Color tint)
	{
		MeshRenderer r = go.AddComponent<MeshRenderer>();
		r.material = Tint(tint);
		return r;
	}

	/// <summary>
	/// Registers each clip under its own name and then plays the one named playing. Every caller in
	/// this file names a clip that is in clips; for example, ProtoCrow flying04 plays fly from
	/// idle1 and fly. The bool returned by Play is dropped, so a name missing from clips would
	/// leave nothing playing and give no notice.
	/// </summary>
	static Animation Animate(GameObject go, string playing, params string[] clips)
	{
		Animation a = go.AddComponent<Animation>();
		foreach (string clip in clips) a.AddClip(Named<AnimationClip>(clip), clip);
		a.Play(playing);
		return a;
	}

	/// <summary>
	/// Gravity is turned off and a BoxCollider is added, so every body made here stays where it is
	/// placed and can collide.
	/// </summary>
	static Rigidbody Body(GameObject go)
	{
		Rigidbody body = go.AddComponent<Rigidbody>();
		body.useGravity = false;
		go.AddComponent<BoxCollider>();
		return body;
	}

	/// <summary>
	/// These six clip names are shared by every crow Crow builds. The same array goes to each
	/// Animate call, which only reads it.
	/// </summary>
	static readonly string[] crowClips = { "idle1", "idle2", "idle3", "fly", "inAirDeathGoToFall", "groundedDeath" };

	/// Odd crows sit and cycle their idle clips; even ones patrol; crow 3 patrols and moves when first hit.
	static void Crow(string name, GameObject root, int k, float x)
	{
		// Traced through k: 1 sits, 2 patrols, 3 patrols and moves when hit, 4 patrols, 5 sits, 6
		// patrols, 7 sits and 8 patrols. The crow stands at (x, 8, 40). Its patrol points are
		// siblings under root at (x - 5, 10, 40) and (x + 5, 12, 45), named after the crow so that
		// each crow's points differ within one root. The idle clips given to changeAnim are new
		// objects from Named, not the ones the Animation holds; they match those only by name.
		GameObject crow = Make(name, root, true, x, 8, 40);
		crow.tag = "CROW";
		bool flying = k % 2 == 0 || k == 3;
		Animate(crow, flying ? "fly" : "idle1", crowClips);
		Body(crow);
		DummyTarget target = crow.AddComponent<DummyTarget>();
		target.Target = crow;
		target.flyBird = flying;
		target.MoveWhenHit = k == 3;
		if (flying)
		{
			PatrolBehavior patrol = crow.AddComponent<PatrolBehavior>();
			patrol.points = new[] { Make(name + "_PointA", root, true, x - 5, 10, 40).transform, Make(name + "_PointB", root, true, x + 5, 12, 45).transform };
		}
		else
		{
			changeAnim idle = crow.AddComponent<changeAnim>();
			idle.anims = new[] { Named<AnimationClip>("idle1"), Named<AnimationClip>("idle2"), Named<AnimationClip>("idle3") };
		}
	}

	/// <summary>
	/// Returns its argument so the call can sit inside an assignment, as it does for FireExplosion
	/// and the bullet.
	/// </summary>
	static GameObject Prefab(GameObject go)
	{
		EngineHost.MakePrefab(go);
		return go;
	}

	/// <summary>
	/// Unlike Crow, these objects sit at the scene root at (x, 5, 20), are never passed to Prefab,
	/// and their script T gets no field set.
	/// </summary>
	static GameObject ProtoCrow<T>(string name, float x, string playing, params string[] clips) where T : MonoBehaviour
	{
		GameObject crow = Make(name, null, true, x, 5, 20);
		Animate(crow, playing, clips);
		Body(crow);
		crow.AddComponent<T>();
		return crow;
	}

	/// <summary>
	/// Each object is made before the field that takes it. BuildSky runs after the menu controller
	/// is wired and receives the terrain made here.
	/// </summary>
	public static void Build()
	{
		Make("StaticGameValue").AddComponent<staticGameValue>();
		Make("AdsManager").AddComponent<AdsManager>();
		Make("RewardedVideo").AddComponent<rewardedVideo>();

		GameObject sound = Make("Sound");
		// This single AudioSource on Sound is later handed to GameController as audioSource.
		// PlaySound's clips are placeholders from Named.
		AudioSource music = sound.AddComponent<AudioSource>();
		PlaySound playSound = sound.AddComponent<PlaySound>();
		playSound.buttonClickSound = Named<AudioClip>("ButtonClick");
		playSound.AirplaneSound = Named<AudioClip>("AirplaneSound");
		playSound.ExplosionSound = Named<AudioClip>("ExplosionSound");
		playSound.deathSound = new[] { Named<AudioClip>("CrowDeath1"), Named<AudioClip>("CrowDeath2") };
		playSound.crowSound = new[] { Named<AudioClip>("CrowCaw1"), Named<AudioClip>("CrowCaw2") };

		// The world.
		GameObject[] towers = new GameObject[6];
		// Builds six towers, all inactive. The count of six recurs in the player positions, level
		// buttons, LevelsTime and the level crow roots.
		for (int i = 0; i < 6; i++) towers[i] = Make("Tower" + (i + 1), null, false);
		GameObject camera1 = Make("Camera1", null, false);
		camera1.AddComponent<Camera>();
		GameObject env3 = Make("Env_3");
		GameObject env3Camera = Make("Env_3_Camera", env3);
		env3Camera.AddComponent<Camera>();
		GameObject environment = Make("Environment");
		GameObject storeCam = Make("StoreCamera", null, false);
		storeCam.AddComponent<Camera>();
		GameObject storeModels = Make("StoreModels", null, false);

		GameObject terrainObject = Make("Terrain");
		terrainObject.tag = "terrain";
		terrainObject.AddComponent<BoxCollider>();
		Terrain terrain = terrainObject.AddComponent<Terrain>();
		terrain.terrainData = new TerrainData { detailPrototypes = new DetailPrototype[5], splatPrototypes = new[] { new SplatPrototype(), new SplatPrototype() }, treePrototypes = new[] { new TreePrototype() } };
		// new DetailPrototype[5] holds five nulls, so this loop fills each slot. The splat and
		// tree arrays are built already filled.
		for (int i = 0; i < 5; i++) terrain.terrainData.detailPrototypes[i] = new DetailPrototype();

		// The plane lands along its waypoints; a crow or a bullet on it fails the level.
		GameObject airplane = Make("Airplane", null, true, 0, 30, 100);
		airplane.tag = "AIRPLANE";
		airplane.AddComponent<BoxCollider>();
		hoMove move = airplane.AddComponent<hoMove>();
		// Three waypoints descend from (0, 20, 60) through (0, 5, 20) to (0, 0, -40), ahead of the
		// plane's start at (0, 30, 100). This hoMove instance is the same one later given to
		// GamePlayBtnHandler, GameController and MenuController.
		move.waypoints = new[] { Make("Waypoint1", null, true, 0, 20, 60).transform, Make("Waypoint2", null, true, 0, 5, 20).transform, Make("Waypoint3", null, true, 0, 0, -40).transform };
		PlaneCollider planeCollider = airplane.AddComponent<PlaneCollider>();
		planeCollider.FireExplosion = Prefab(Make("FireExplosion"));
		planeCollider.Airplane = airplane;
		planeCollider.plane = airplane.transform;
		planeCollider.camera1 = camera1;
		// camera1 is the inactive Camera1 object and camera2 is the camera under Env_3.
		// GamePlayBtnHandler later gets the same pair as cam1 and cam2.
		planeCollider.camera2 = env3Camera;

		// The player, its gun and the weapon models.
		GameObject player = Make("Player");
		FPSController fps = player.AddComponent<FPSController>();
		GameObject gun = Make("Gun", player, true, 0, 0, 1);
		e fire = gun.AddComponent<e>();
		// The bullet is built at the scene root with a gravity-free Body, registered with Prefab,
		// and then passed as its Transform.
		GameObject bullet = Make("AS_Bullet");
		Body(bullet);
		fire.bullet = Prefab(bullet).transform;
		fire.gun = gun.transform;
		GameObject[] weapons = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// Only Weapon0 starts active; the other three are inactive children of Player.
			weapons[i] = Make("Weapon" + i, player, i == 0);
			weapons[i].AddComponent<MeshRenderer>();
		}
		Transform[] positions = new Transform[6], lookAts = new Transform[6];
		for (int i = 0; i < 6; i++)
		{
			// Position i is at (10i, 20, 0) and its look-at point is at (10i, 15, 50). For i = 2,
			// (20, 20, 0) faces (20, 15, 50), a point 50 ahead and 5 lower.
			positions[i] = Make("PlayerPosition" + (i + 1), null, true, 10 * i, 20, 0).transform;
			lookAts[i] = Make("PlayerLookAt" + (i + 1), null, true, 10 * i, 15, 50).transform;
		}

		// The menu canvas: menu, level list, dialogs, store and loading panels.
		GameObject canvasMenu = Make("Canvas_Menu");
		GameObject panelMenu = Make("Panel_Menu", canvasMenu);
		Text cash = MakeText("CashText", panelMenu);
		GameObject removeAds = MakeButton("RemoveAdsBtn", panelMenu).gameObject;
		// The changeBtnAnim goes on the PlayBtn's own object, and its clip_1 is a fresh pulse
		// placeholder.
		MakeButton("PlayBtn", panelMenu).gameObject.AddComponent<changeBtnAnim>().clip_1 = Named<AnimationClip>("pulse");

		GameObject panelLevel = Make("Panel_Level", canvasMenu, false);
		MakeText("LevelTitle", panelLevel, "Select Level");
		MakeButton("BackBtn", panelLevel);
		GameObject next = MakeButton("NextBtn", panelLevel, false).gameObject;
		GameObject page1 = Make("Page1", panelLevel);
		GameObject page2 = Make("Page2", panelLevel, false);
		Button[] levelButtons = new Button[6];
		GameObject[] locks = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			// Buttons 1 to 3 go on Page1, which starts active, and buttons 4 to 6 go on the
			// inactive Page2.
			levelButtons[i] = MakeButton("LevelBtn" + (i + 1), i < 3 ? page1 : page2);
			// Lock1 is inactive and Locks 2 to 6 are active, so at build only the first level's
			// button shows no lock.
			locks[i] = Make("Lock" + (i + 1), levelButtons[i].gameObject, i > 0);
			locks[i].AddComponent<Image>();
		}
		lockUnlockLevels unlock = panelLevel.AddComponent<lockUnlockLevels>();
		unlock.Next = next;
		// The same array is later given to MenuController.levelBtns, so a change to its slots is
		// seen by both scripts.
		unlock.buttons = levelButtons;
		unlock.lockSprite = locks;
		// Six null slots, since no unlocked graphic is built.
		unlock.unlockSprite = new GameObject[6];

		GameObject quitDialog = Make("QuitDialog", canvasMenu, false);
		GameObject settingDialog = Make("SettingDialog", canvasMenu, false);
		// The on and off toggles for sound and music are all active children of the inactive
		// SettingDialog.
		GameObject soundOn = Make("SoundOn", settingDialog), soundOff = Make("SoundOff", settingDialog);
		GameObject musicOn = Make("MusicOn", settingDialog), musicOff = Make("MusicOff", settingDialog);
		GameObject storePanel = Make("StorePanel", canvasMenu, false);
		GameObject recommended = Make("RecommendedWeaponDlg", canvasMenu, false);
		GameObject tempLoading = Make("TempLoading", canvasMenu, false);
		GameObject loading = Make("LoadingPanel", canvasMenu, false);
		loading.AddComponent<LoadLevel_splashScript>();
		GameObject rewardedPanel = Make("RewardedPanel", canvasMenu, false);
		// The panel's script is pointed at the very object that carries it.
		rewardedPanel.AddComponent<RewardwedPanelEnable>().RewardedPanel = rewardedPanel;

		// The gameplay canvas.
		GameObject canvasPlay = Make("Canvas_GamePlay", null, false);
		// The canvas starts inactive while its Panel_GamePlay child is active, so the panel shows
		// as soon as the canvas is activated.
		GameObject panelPlay = Make("Panel_GamePlay", canvasPlay);
		Text killed = MakeText("Text_killed", panelPlay);
		Text timeText = MakeText("TimeText", panelPlay);
		GameObject zoom = MakeButton("ZoomBtn", panelPlay).gameObject;
		GameObject panelPause = Make("Panel_Pause", canvasPlay, false);
		GameObject panelFail = Make("Panel_Fail", canvasPlay, false);
		GameObject panelComplete = Make("Panel_Complete", canvasPlay, false);
		GameObject panelLast = Make("Panel_CompleteLast", canvasPlay, false);
		GamePlayBtnHandler play = canvasPlay.AddComponent<GamePlayBtnHandler>();
		play.FailedReasonText = MakeText("FailedReasonText", panelFail);
		// The three failure-reason objects start inactive under the fail panel.
		play.FailedDueToTimeOut = Make("FailedDueToTimeOut", panelFail, false);
		play.FailedDueToCrowHit = Make("FailedDueToCrowHit", panelFail, false);
		play.FailedDueToPlaneCrash = Make("FailedDueToPlaneCrash", panelFail, false);
		play.missionScoretxt = MakeText("ScoreText", panelComplete);
		play.banner1 = Named<Sprite>("Banner1");
		play.banner2 = Named<Sprite>("Banner2");
		play.pauseBanner = MakeButton("PauseBanner", panelPause);
		play.failBanner = MakeButton("FailBanner", panelFail);
		play.completeBanner = MakeButton("CompleteBanner", panelComplete);
		play.completeBannerLast = MakeButton("CompleteBannerLast", panelLast);
		play.timeText = timeText;
		// The chained assignment puts the same airplane in both fields; cam1 and camera1 below are
		// filled the same way.
		play.airplane = play.Airplane1 = airplane;
		play.cam1 = play.camera1 = camera1;
		play.cam2 = env3Camera;
		play.gamePlayPanel = panelPlay;
		play.pausePanel = panelPause;
		play.failPanel = panelFail;
		play.completePanel = panelComplete;
		play.completePanelLast = panelLast;
		play.move = move;

		// Crows: one on the menu, and a prefab for each level with DummyTarget.TotalNoOfCrow crows.
		GameObject menuCrows = Make("MenuCrows");
		Crow("MenuCrow", menuCrows, 1, 0);
		// Level i + 1 gets crowsPerLevel[i] crows, with crow k at x = 6k. Level 5, for example,
		// has seven crows at x = 6 to 42; by the rule in Crow, crows 2, 3, 4 and 6 patrol and
		// crows 1, 5 and 7 sit.
		int[] crowsPerLevel = { 2, 3, 4, 5, 7, 8 };
		GameObject[] levelCrows = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			levelCrows[i] = Make("LevelCrows" + (i + 1));
			for (int k = 1; k <= crowsPerLevel[i]; k++) Crow("Crow" + k, levelCrows[i], k, 6 * k);
			// Each level root is registered with Prefab only after all its crows are added, and it
			// stays active in the scene.
			Prefab(levelCrows[i]);
		}

		GameObject manager = Make("GameManager");
		GameController game = manager.AddComponent<GameController>();
		game.tower1 = towers[0];
		game.tower2 = towers[1];
		game.tower3 = towers[2];
		game.tower4 = towers[3];
		game.tower5 = towers[4];
		game.tower6 = towers[5];
		game.camera1 = camera1;
		// menuCrows, holding its single sitting crow at x = 0, is registered with Prefab here,
		// after it has been filled.
		game.Menu_Crow_Prefab = new[] { Prefab(menuCrows) };
		game.Airplane = game.Airpalne = airplane;
		game.move = move;
		game.player = player;
		game.env_3 = env3;
		game.env_3_camera = env3Camera;
		game.canvas_menu = canvasMenu;
		game.canvas_gamePlay = canvasPlay;
		game.panel_menu = panelMenu;
		game.panel_level = panelLevel;
		game.panel_GamePlay = panelPlay;
		game.panel_fail = panelFail;
		game.panel_complete = panelComplete;
		game.panel_complete_last = panelLast;
		game.panel_gamePause = panelPause;
		game.menuSound = Named<AudioClip>("MenuMusic");
		game.gamePlaySound = Named<AudioClip>("GamePlayMusic");
		game.audioSource = music;
		game.playerPosition = positions;
		game.playerLookAt = lookAts;
		// Six times, one per level slot, rising by 10 up to 100 and then by 20 to 120.
		game.LevelsTime = new[] { 60, 70, 80, 90, 100, 120 };
		game.level_CrowPrefeb = levelCrows;
		game.fpsController = fps;
		// An empty skybox array, not null.
		game.skyBox = new Material[0];
		game.loading_panel = loading;
		game.weaponsModel = weapons;
		game.zoomBtn = zoom;

		MenuController menu = canvasMenu.AddComponent<MenuController>();
		menu.Next = next;
		menu.Airplane = airplane;
		menu.tower1 = towers[0];
		menu.move = move;
		menu.TempLoading = tempLoading;
		menu.remove_ad_btn = removeAds;
		// menuCanvas and levelCanvas take the panels, not the Canvas_Menu object itself.
		menu.menuCanvas = panelMenu;
		menu.levelCanvas = panelLevel;
		menu.quitDialog = quitDialog;
		menu.settingDialog = settingDialog;
		menu.loading_level = loading;
		menu.storePanel = storePanel;
		menu.storeCam = storeCam;
		menu.storeModels = storeModels;
		menu.recommendedWeaponDlg = recommended;
		menu.levelBtns = levelButtons;
		menu.soundOn = soundOn;
		menu.soundOff = soundOff;
		menu.musicOn = musicOn;
		menu.musicOff = musicOff;
		menu.env = environment;
		menu.cashTxt = cash;

		BuildSky(terrain);

		// The early scripts of the first part, each on an object of its own.
		ProtoCrow<flying01>("flying01", 40, "idle3", "idle3", "fly");
		ProtoCrow<flying02>("flying02", 44, "idle1", "idle1", "fly");
		ProtoCrow<flying03>("flying03", 48, "idle1", "idle1", "fly");
		ProtoCrow<flying04>("flying04", 48, "fly", "idle1", "fly");
		ProtoCrow<alwaysflying>("alwaysflying", 30, "idle1", "idle1", "fly");
		ProtoCrow<collision>("collision", 34, "fly", "fly", "inAirDeathHitTheFloor");
		Make("TouchPan").AddComponent<touchevent>();
		Make("CollisionDetect").AddComponent<collisionDetect>();
		GameObject enemies = Make("ActivateEnemies");
		// C# evaluates the left side first, so ActivateEnemies is added before the BoxCollider it
		// is given, and both sit on the same object.
		enemies.AddComponent<ActivateEnemies>().boxCollider = enemies.AddComponent<BoxCollider>();
	}

	/// The level select of the older game, which had a scene per level; it stands in a scene of its own.
	public static void BuildLevels()
	{
		// Eight level textures plus the Locked and LevelText placeholders, against the six levels
		// that Build makes.
		levels old = Make("OldLevelSelect").AddComponent<levels>();
		old.level1 = Named<Texture>("Level1");
		old.level2 = Named<Texture>("Level2");
		old.level3 = Named<Texture>("Level3");
		old.level4 = Named<Texture>("Level4");
		old.level5 = Named<Texture>("Level5");
		old.level6 = Named<Texture>("Level6");
		old.level7 = Named<Texture>("Level7");
		old.level8 = Named<Texture>("Level8");
		old.locked = Named<Texture>("Locked");
		old.levelText = Named<Texture>("LevelText");
	}

	/// <summary>
	/// Under SkySphere it builds Sun &amp; Moon, then SunLight at x = -100 with Sun and SunHorizon
	/// beneath it, an inactive Moon, Clouds and Rain. MoonHalo and Billboard are added at the root.
	/// It then adds SkyProject to the sphere and fills its settings. Most blend times are 5, and
	/// the seasons and times of day reuse four colors: dawn, noon, dusk and dark.
	/// </summary>
	static void BuildSky(Terrain terrain)
	{
		RenderSettings.fog = true;
		Camera mainCamera = Make("MainCamera").AddComponent<Camera>();
		GameObject sphere = Make("SkySphere");
		// The mesh gets only a name and three UV points.
		sphere.AddComponent<MeshFilter>().sharedMesh = new Mesh { name = "SkyMesh", uv = new[] { new Vector2(0, 0), new Vector2(0, 0.5f), new Vector2(1, 1) } };
		GameObject sunAndMoon = Make("Sun & Moon", sphere);
		GameObject sunLight = Make("SunLight", sunAndMoon, true, -100, 0, 0);
		sunLight.AddComponent<Light>();
		GameObject sun = Make("Sun", sunLight);
		Render(sun, new Color(1, 0.9f, 0.6f, 0.8f));
		Render(Make("SunHorizon", sun), new Color(1, 0.5f, 0.2f, 0.6f));
		GameObject moon = Make("Moon", sunAndMoon, false);
		Render(moon, Color.white);
		GameObject clouds = Make("Clouds", sphere);
		Render(clouds, Color.white);
		GameObject rain = Make("Rain", sphere);
		rain.AddComponent<ParticleSystem>();
		GameObject halo = Make("MoonHalo");
		Render(halo, Color.white);
		halo.AddComponent<RenderHaloBehindMoon>();
		Make("Billboard").AddComponent<Billboard>();

		SkyProject sky = sphere.AddComponent<SkyProject>();
		// generalSettings must create its Helpers object itself, because the next line writes into
		// Helpers without creating it.
		sky.GeneralSettings = new generalSettings { mainCamera = mainCamera, skyProjectLayer = 8, terrainvar = terrain };
		// The sunrise and sunset helpers mirror each other at x = -100 and x = 100, and the
		// sunrise one matches SunLight's x.
		sky.GeneralSettings.Helpers.sunrise = Make("SunriseHelper", sphere, true, -100, 0, 30).transform;
		sky.GeneralSettings.Helpers.sunset = Make("SunsetHelper", sphere, true, 100, 0, 30).transform;

		Color dawn = new Color(0.9f, 0.5f, 0.3f), noon = new Color(0.4f, 0.6f, 1), dusk = new Color(0.8f, 0.3f, 0.2f), dark = new Color(0.02f, 0.02f, 0.1f);
		sky.ColorsOfTheDay = new colorsDay { blendTimeColor = 5 };
		sky.ColorsOfTheDay.SunRiseColors.sunRiseColorTop = dawn;
		sky.ColorsOfTheDay.SunRiseColors.sunRiseColorBottom = Color.white;
		sky.ColorsOfTheDay.DayColors.dayColorTop = noon;
		sky.ColorsOfTheDay.DayColors.dayColorBottom = Color.white;
		sky.ColorsOfTheDay.SunSetColors.sunSetColorTop = dusk;
		sky.ColorsOfTheDay.SunSetColors.sunSetColorBottom = dawn;
		sky.ColorsOfTheDay.NightColors.nightColorTop = dark;
		sky.ColorsOfTheDay.NightColors.nightColorBottom = Color.black;

		sky.LightSettings = new lightSettings { Sun = sunLight, Moon = moon, dinamicLight = true, dinamicAmbientLight = true, moonInGame = true };
		// Writes through these locals reach sky.LightSettings only if the nested types are
		// classes; a struct would be copied into the local and the writes would be lost. The
		// foreach loops further down already require classes, since C# forbids assigning a member
		// of a struct foreach variable.
		lightSettings.lightColors light = sky.LightSettings.LightColors;
		light.SunRiseLight = dawn;
		light.DayLight = Color.white;
		light.SunSetLight = dusk;
		light.NightLight = dark;
		light.blendTimeColorLight = 5;
		lightSettings.intensities intensity = sky.LightSettings.Intensities;
		intensity.sunRiseIntensity = 0.6f;
		intensity.dayIntensity = 1;
		intensity.sunSetIntensity = 0.5f;
		intensity.nightIntensity = 0.1f;
		intensity.blendTimeIntensity = 5;
		lightSettings.lightAmbientColors ambient = sky.LightSettings.LightAmbientColors;
		ambient.SunRiseAmbientColor = dawn;
		ambient.DayAmbientColor = noon;
		ambient.SunSetAmbientColor = dusk;
		ambient.NightAmbientColor = dark;
		ambient.blendTimeAmbientColor = 5;

		// Linear fog runs from 50 to 400, and a density is set as well.
		sky.FogSettings = new fogSettings { ModeOfTheFog = modeOfTheFog.Linear, dinamicFog = true, startDistance = 50, endDistance = 400, density = 0.01f };
		sky.FogSettings.ColorsFog.SunRiseFog = dawn;
		sky.FogSettings.ColorsFog.DayFog = Color.white;
		sky.FogSettings.ColorsFog.SunSetFog = dusk;
		sky.FogSettings.ColorsFog.NightFog = dark;
		sky.FogSettings.ColorsFog.blendFog = 5;

		sky.CloudSettings = new cloudSettings { clouds = clouds, cloudsInGame = true, blendTimeClouds = 5 };
		sky.CloudSettings.CloudsColors.SunRiseCloudsColor = dawn;
		sky.CloudSettings.CloudsColors.DayCloudsColor = Color.white;
		sky.CloudSettings.CloudsColors.SunSetCloudsColor = dusk;
		sky.CloudSettings.CloudsColors.NightCloudsColor = dark;

		sky.Seasons = new seasons { seasonsInGame = true };
		seasons.spring spring = sky.Seasons.Spring;
		spring.springMonth = 3;
		spring.springDay = 21;
		spring.grassColorHealthySpring = new Color(0.3f, 0.8f, 0.2f);
		spring.grassColorDrySpring = new Color(0.6f, 0.7f, 0.3f);
		// Each season gets one ground texture and one tree prefab, while the terrain holds two
		// splat prototypes and one tree prototype.
		spring.springTexturesSeason.texturesSpring = new[] { Named<Texture2D>("SpringGround") };
		spring.springTrees.treesSpring = new[] { Prefab(Make("SpringTree")) };
		seasons.summer summer = sky.Seasons.Summer;
		summer.summerMonth = 6;
		summer.summerDay = 21;
		summer.grassColorHealthySummer = new Color(0.4f, 0.7f, 0.1f);
		summer.grassColorDrySummer = new Color(0.7f, 0.6f, 0.2f);
		summer.summerTexturesSeason.texturesSummer = new[] { Named<Texture2D>("SummerGround") };
		summer.summerTrees.treesSummer = new[] { Prefab(Make("SummerTree")) };
		seasons.auttum auttum = sky.Seasons.Auttum;
		auttum.auttumMonth = 9;
		auttum.auttumDay = 23;
		auttum.grassColorHealthyAuttum = new Color(0.7f, 0.5f, 0.1f);
		auttum.grassColorDryAuttum = new Color(0.6f, 0.3f, 0.1f);
		auttum.auttumTexturesSeason.texturesAuttum = new[] { Named<Texture2D>("AuttumGround") };
		auttum.auttumTrees.treesAuttum = new[] { Prefab(Make("AuttumTree")) };
		seasons.winter winter = sky.Seasons.Winter;
		winter.winterMonth = 12;
		winter.winterDay = 21;
		winter.grassColorHealthyWinter = new Color(0.9f, 0.9f, 0.95f);
		winter.grassColorDryWinter = new Color(0.8f, 0.8f, 0.85f);
		winter.winterTexturesSeason.texturesWinter = new[] { Named<Texture2D>("WinterGround") };
		winter.winterTrees.treesWinter = new[] { Prefab(Make("WinterTree")) };

		sky.SplashScreens = new splashScreen { SplashScreensInGame = true, fadeInTime = 2, fadeOutTime = 2, waitTime = 1 };
		splashScreen.splashTextures splash = sky.SplashScreens.SplashTextures;
		splash.springSplash = Make("SpringSplash");
		splash.summerSplash = Make("SummerSplash");
		splash.auttumSplash = Make("AuttumSplash");
		splash.winterSplash = Make("WinterSplash");
		// All four splash objects get a GUITexture that starts disabled.
		foreach (GameObject s in new[] { splash.springSplash, splash.summerSplash, splash.auttumSplash, splash.winterSplash })
			s.AddComponent<GUITexture>().enabled = false;

		sky.Temperature = new temperature();
		// Within a season all four times of day get the same range; for example, every spring
		// phase is 8 to 18 and every winter phase is -8 to 4.
		foreach (temperature.rangeSpring r in new[] { sky.Temperature.SpringTemperature.SunRiseTemperatureSpring, sky.Temperature.SpringTemperature.DayTemperatureSpring, sky.Temperature.SpringTemperature.SunSetTemperatureSpring, sky.Temperature.SpringTemperature.NightTemperatureSpring })
		{
			r.minimumSpring = 8;
			r.maximumSpring = 18;
		}
		foreach (temperature.rangeSummer r in new[] { sky.Temperature.SummerTemperature.SunRiseTemperatureSummer, sky.Temperature.SummerTemperature.DayTemperatureSummer, sky.Temperature.SummerTemperature.SunSetTemperatureSummer, sky.Temperature.SummerTemperature.NightTemperatureSummer })
		{
			r.minimumSummer = 18;
			r.maximumSummer = 32;
		}
		foreach (temperature.rangeAuttum r in new[] { sky.Temperature.AuttumTemperature.SunRiseTemperatureAuttum, sky.Temperature.AuttumTemperature.DayTemperatureAuttum, sky.Temperature.AuttumTemperature.SunSetTemperatureAuttum, sky.Temperature.AuttumTemperature.NightTemperatureAuttum })
		{
			r.minimumAuttum = 5;
			r.maximumAuttum = 15;
		}
		foreach (temperature.rangeWinter r in new[] { sky.Temperature.WinterTemperature.SunRiseTemperatureWinter, sky.Temperature.WinterTemperature.DayTemperatureWinter, sky.Temperature.WinterTemperature.SunSetTemperatureWinter, sky.Temperature.WinterTemperature.NightTemperatureWinter })
		{
			r.minimumWinter = -8;
			r.maximumWinter = 4;
		}

		sky.Weather = new weather { weatherInGame = true };
		weather.rainSettings rainSettings = sky.Weather.RainSettings;
		rainSettings.rainInGame = true;
		rainSettings.rain = rain;
		// The chained assignment sets both blend times to 5.
		rainSettings.blendTimeLightRain = rainSettings.blendTimeHeavyRain = 5;
		rainSettings.blendRain = 1;
		// All four seasons share the same rain setup: percentages of 30 and 50, and for light and
		// heavy rain alike a temperature window of -10 to 40, a fade of 5 and one grey palette for
		// all four times of day.
		foreach (weather.seasonRain season in new[] { rainSettings.SpringRain, rainSettings.SummerRain, rainSettings.AuttumRain, rainSettings.WinterRain })
		{
			season.rainPercentage = 30;
			season.rainTypePercentage = 50;
			foreach (weather.rainKind kind in new[] { season.LightRain, season.HeavyRain })
			{
				kind.minimumTemperature = -10;
				kind.maximumTemperature = 40;
				kind.rainFade = 5;
				foreach (weather.colorsRain colors in new[] { kind.SunRiseColorsRain, kind.DayColorsRain, kind.SunSetColorsRain, kind.NightColorsRain })
				{
					colors.topColor = new Color(0.4f, 0.4f, 0.45f);
					colors.bottomColor = new Color(0.6f, 0.6f, 0.65f);
					colors.ambientColor = new Color(0.3f, 0.3f, 0.35f);
				}
			}
		}

		sky.ActualTimeGame = new timeGame { timeSpeed = 60, year = 2024 };
	}
}
