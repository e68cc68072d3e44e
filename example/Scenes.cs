using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's scenes in build order, built in code with the game's own classes. Art is a blank
/// placeholder: a sprite or a sound is only a name. Buttons are sprites with box colliders, seen by
/// an orthographic UI camera placed away from the 3D world.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Engine.SetScenes(("menu", MenuScene), ("levelselect", LevelSelectScene), ("levels", LevelsScene),
			("level1", () => LevelScene(1)), ("level2", () => LevelScene(2)), ("level3", () => LevelScene(3)));
	}

	static GameObject Obj(string name, float x, float y, float z, Transform parent = null, string tag = "Untagged")
	{
		GameObject go = new GameObject(name) { tag = tag };
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static BoxCollider Box(GameObject go, float x, float y, float z)
	{
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = new Vector3(x, y, z);
		return box;
	}

	// A sprite 10 units in front of its parent; a button also has a box collider.
	static GameObject Picture(string name, float x, float y, Transform parent, Sprite sprite = null, bool button = true, bool active = true)
	{
		GameObject go = Obj(name, x, y, 10, parent);
		go.AddComponent<SpriteRenderer>().sprite = sprite ?? new Sprite { name = name };
		if (button) Box(go, 2, 1, 0.1f);
		go.SetActive(active);
		return go;
	}

	static TextMesh Text(string name, float x, float y, Transform parent, string text)
	{
		TextMesh mesh = Obj(name, x, y, 10, parent).AddComponent<TextMesh>();
		mesh.text = text;
		return mesh;
	}

	// Each sprite and sound field of a script gets a placeholder named as the field.
	static T Art<T>(T script) where T : Component
	{
		foreach (FieldInfo field in typeof(T).GetFields())
			if (field.FieldType == typeof(Sprite) || field.FieldType == typeof(AudioClip))
			{
				Object art = (Object)System.Activator.CreateInstance(field.FieldType);
				art.name = field.Name;
				field.SetValue(script, art);
			}
		return script;
	}

	// Shown for an ad; its adController makes the AdMob interstitial.
	static GameObject UnityAd()
	{
		GameObject ad = Obj("unityAd", 0, 0, 0);
		ad.AddComponent<adController>();
		ad.SetActive(false);
		return ad;
	}

	static void MenuScene()
	{
		Camera camera = Obj("camera", 0, 0, 0, null, "MainCamera").AddComponent<Camera>();
		camera.gameObject.AddComponent<AudioSource>().Play();
		Transform ui = camera.transform;
		MainMenuButtonScript menu = Art(Obj("menu", 0, 0, 0).AddComponent<MainMenuButtonScript>());
		menu.gameObject.AddComponent<AudioSource>();
		menu.cam = menu.maincamera = camera;
		menu.playButton = Picture("play", 0, 1, ui, menu.initPlay);
		menu.moreButton = Picture("more", -6, -3, ui, menu.initMore);
		menu.shareButton = Picture("share", -3, -3, ui, menu.initShare);
		menu.rateButton = Picture("rate", 0, -3, ui, menu.initRate);
		menu.videoButton = Picture("video", 3, -3, ui, menu.initVideo);
		menu.musicButton = Picture("music", 6, -3, ui, menu.music1);
		menu.soundButton = Picture("sound", 6, 3, ui, menu.sound1);
		hoverButton best = Art(Picture("myBest", -6, 3, ui).AddComponent<hoverButton>());
		best.GetComponent<SpriteRenderer>().sprite = best.pressed;
		menu.myBest = best.gameObject;
		menu.score = Text("score", -6, 2, ui, "");
		menu.dia_Exit = Picture("exitDialog", 0, 0, ui, null, false, false);
		menu.yesButton = Picture("yes", -2, -1, menu.dia_Exit.transform);
		menu.noButton = Picture("no", 2, -1, menu.dia_Exit.transform);
		menu.unityAd = UnityAd();
		animation dinos = Obj("animation", 0, 0, 0).AddComponent<animation>();
		dinos.dino = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			dinos.dino[i] = Obj("dino" + (i + 1), 4 * i - 4, -1, 20);
			dinos.dino[i].AddComponent<Animation>();
		}
		Obj("unityAds", 0, 0, 0).AddComponent<UnityAdsExample>();
	}

	static void LevelSelectScene()
	{
		Transform ui = Obj("camera", 0, 0, 0, null, "MainCamera").AddComponent<Camera>().transform;
		LevelSelectionSceneScript select = Art(Obj("levelSelect", 0, 0, 0).AddComponent<LevelSelectionSceneScript>());
		select.gameObject.AddComponent<AudioSource>();
		select.LevelPictures = new GameObject[3];
		select.Locks = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			select.LevelPictures[i] = Picture("picture" + (i + 1), 5 * i - 5, 0, ui);
			select.Locks[i] = Picture("lock" + (i + 1), 5 * i - 5, 0, ui, null, false, false);
		}
		select.levelLockedDialogue = Picture("lockDialog", 0, 0, ui, null, false, false);
		Picture("ok", 0, -3, select.levelLockedDialogue.transform);
		select.Backbutton = Picture("back", -7, 4, ui);
		select.loading = Picture("loading", 0, 3, ui, null, false, false);
	}

	static void LevelsScene()
	{
		Levels levels = Obj("levels", 0, 0, 0).AddComponent<Levels>();
		levels.cam = Obj("camera", 0, 0, 0).AddComponent<Camera>();
		levels.levels = new GameObject[3];
		levels.locked = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			levels.levels[i] = Picture("level" + (i + 1), 5 * i - 5, 0, levels.cam.transform);
			levels.levels[i].GetComponent<BoxCollider>().enabled = false;
			levels.locked[i] = Picture("locked" + (i + 1), 5 * i - 5, 0, levels.cam.transform, null, false);
		}
	}

	// A dino of the given kind: 1 Enemy2, 2 StillEnemy, 3 EnemyMovement, 4 EnemyMovement2.
	static GameObject Dino(string name, float x, float z, int kind, Transform parent = null)
	{
		GameObject dino = Obj(name, x, 0.5f, z, parent, "Enemy");
		dino.AddComponent<Animation>();
		dino.AddComponent<AudioSource>();
		Box(dino, 3, 4, 3);
		dino.AddComponent<CollisionDetection>();
		if (kind == 1)
		{
			Enemy2 enemy = Art(dino.AddComponent<Enemy2>());
			enemy.Myself = dino.transform;
			enemy.farDist = 4;
			enemy.animationPlay = "Walk";
			enemy.animationName = "Fire";
		}
		if (kind == 2)
		{
			StillEnemy enemy = Art(dino.AddComponent<StillEnemy>());
			enemy.Myself = dino.transform;
			enemy.farDist = 4;
			enemy.animationPlay = "Walk";
		}
		if (kind == 3) dino.AddComponent<EnemyMovement>();
		if (kind == 4)
		{
			EnemyMovement2 enemy = dino.AddComponent<EnemyMovement2>();
			enemy.minRange = 3;
			enemy.maxRange = 15;
		}
		return dino;
	}

	// Levels 1 to 3 (scenes 3 to 5): the player faces +z from the origin; the UI camera stands at x 1000.
	static void LevelScene(int n)
	{
		GameObject uiCamera = Obj("uiCamera", 1000, 0, 0);
		Camera cam = uiCamera.AddComponent<Camera>();
		uiCamera.AddComponent<AudioSource>();
		Transform ui = uiCamera.transform;
		GamePlayButtons buttons = Art(uiCamera.AddComponent<GamePlayButtons>());
		buttons.pauseButton = Picture("pause", 7, 4, ui, buttons.initPause, true, false);
		buttons.dia_pause = Picture("pauseDialog", 0, 0, ui, null, false, false);
		buttons.button_res = Picture("resume", -4, -1, ui, buttons.initResume, true, false);
		buttons.button_rest = Picture("restart", 0, -1, ui, buttons.initRes, true, false);
		buttons.button_main = Picture("main", 4, -1, ui, buttons.initMain, true, false);
		buttons.unityAd = UnityAd();
		Box(Obj("ground", 0, -0.5f, 0, null, "scene"), 400, 1, 400);

		GameObject bullet = Obj("bullet", 0, 0, 0, null, "Bullet");
		bullet.AddComponent<Rigidbody>();
		Box(bullet, 0.5f, 0.5f, 0.5f);
		bullet.AddComponent<AS_Bullet>();
		bullet.AddComponent<destroy>();
		Engine.MakePrefab(bullet);

		GameObject spawner = Obj("spawner", 0, 0, 0);
		Spawner spawn = spawner.AddComponent<Spawner>();
		spawn.enabled = false;
		spawn.interval = 5;
		spawn.enemy = Dino("dino", 0, 0, n).transform;
		Engine.MakePrefab(spawn.enemy.gameObject);
		float z = new float[] { 30, 12, 8 }[n - 1];
		spawn.spawnPoints = new Transform[3];
		for (int i = 0; i < 3; i++) spawn.spawnPoints[i] = Obj("spawnPoint" + (i + 1), i - 1, 0.5f, z, spawner.transform).transform;

		// The player, until the helicopter lands without control.
		GameObject player = Obj("player", 0, 1, 0, null, "Player");
		player.AddComponent<FPSInputController>().enabled = false;
		Box(player, 1, 2, 1);
		player.AddComponent<AudioSource>();
		Obj("playerCamera", 0, 0.5f, 0, player.transform, "MainCamera").AddComponent<Camera>();
		EnemybulletShooter shooter = player.AddComponent<EnemybulletShooter>();
		shooter.spawner = Obj("muzzle", 0, 0, 1.5f, player.transform).transform;
		shooter.bullet = bullet.transform;
		buttons.player = player;
		BulletHit hit = Art(player.AddComponent<BulletHit>());
		hit.scoreCal = Text("score", -6, 4, ui, "Score : 0");
		hit.levelSelect = (BulletHit.LevelSelect)(n - 1);
		hit.dia_missionComplete = Picture("missionComplete", 0, 0, ui, null, false, false);
		hit.button_level = Picture("levelButton", 0, -2, ui, hit.initLevel, true, false);
		hit.paused = buttons.pauseButton;
		hit.spwnr = spawner;
		hit.Cam = cam;
		PlayerHealthScript health = Art(player.AddComponent<PlayerHealthScript>());
		health.blood = new Transform[3];
		for (int i = 0; i < 3; i++) health.blood[i] = Picture("blood" + (i + 1), 4 * i - 4, 0, ui, null, false, false).transform;
		health.unityAd = buttons.unityAd;
		health.health = Picture("health", -6, 3, ui, null, false);
		health.paused = buttons.pauseButton;
		health.dia_missionFailed = Picture("missionFailed", 0, 0, ui, null, false, false);
		health.button_rest = Picture("failedRestart", -3, -3, ui, health.initRes, true, false);
		health.button_main = Picture("failedMain", 3, -3, ui, health.initMain, true, false);
		health.spnr = spawner;
		health.Cam = cam;
		player.SetActive(false);

		MessageText briefing = Art(Obj("briefing", 0, 0, 0).AddComponent<MessageText>());
		briefing.TM = Text("briefingText", 0, 2.5f, ui, "Mission " + n + ": shoot the dinos before they reach you");
		briefing.mission = Picture("mission", 0, 1, ui, null, false);
		briefing.button_next = Picture("next", 0, -3, ui, briefing.initNext);
		briefing.cam = Obj("briefingCamera", 0, 20, -20);
		briefing.cam.AddComponent<Camera>();
		briefing.cam.SetActive(false);
		briefing.CamHit = cam;
		briefing.spw = spawner;
		briefing.player = player;
		briefing.pause = buttons.pauseButton;

		Obj("attackOn", 0, 0, 3, null, "attackOn");
		if (n == 1)
		{
			GameObject empty = Obj("empty", 0, 1, 25, null, "empty");
			Box(empty, 12, 4, 1).isTrigger = true;
			empty.AddComponent<Rigidbody>().isKinematic = true;
		}
		if (n == 2)
		{
			Obj("dumyTarget", 0, 0, 20, null, "dumyTarget");
			GameObject dont = Obj("dontShoot", 6, 0.5f, 20);
			dont.AddComponent<Animation>();
			dont.AddComponent<AudioSource>();
			Box(dont, 3, 4, 3);
			dontShoot walker = dont.AddComponent<dontShoot>();
			walker.Myself = dont.transform;
			walker.animationPlay = "Walk";
			walker.farDist = 1;
			dont.AddComponent<dinoDie>();
		}
		// In level 1 the wall stands in the line of fire.
		GameObject wall = Obj("wall", n == 1 ? 0 : 30, 1, 36);
		wall.AddComponent<destroyObject>();
		Box(wall, 10, 10, 1);
		Obj("scoreCalculator", 0, 0, 0).AddComponent<ScoreCalculator>().HeadShotScore = Picture("headShot", 0, -1, ui, null, false, false);
		Obj("newBehaviour", 0, 0, 0).AddComponent<NewBehaviourScript1>();
		Obj("gamePlay", 0, 0, 0).AddComponent<GamePlayScript>();

		// The helicopter lands on the pad about 7 s after the level loads and shows its dinos; it
		// comes first, so that it hides them before they start.
		GameObject pad = Obj("pad", -20, 0.5f, 20);
		Box(pad, 6, 1, 6);
		GameObject heli = Obj("helicopter", -20, 10, 60);
		heli.AddComponent<Rigidbody>();
		Box(heli, 4, 2, 4);
		AudioSource engine = heli.AddComponent<AudioSource>();
		engine.Play();
		GameObject rotor = Obj("rotor", 0, 1.5f, 0, heli.transform);
		rotor.AddComponent<HelliRotor>().rotationsPerMinute = 15;
		rotor.AddComponent<HelliEffect>();
		HelliTarget flight = heli.AddComponent<HelliTarget>();
		flight.target = pad.transform;
		flight.speed = 5;
		flight.hellisound = engine;
		flight.hellicopter = heli.transform;
		HelliFollow landing = heli.AddComponent<HelliFollow>();
		landing.target = player.transform;
		landing.target2 = rotor.transform;
		GameObject group = Obj("dinoGroup", 0, 0, 0);
		GameObject first = Dino("groupDino1", -8, 6, n == 3 ? 4 : n, group.transform);
		Dino("groupDino2", -28, 20, n == 3 ? 4 : n, group.transform);
		Obj("dot", 0, 50, 0).AddComponent<EnemyDot>().enemyDot = first.transform;
		flight.enmeies = landing.enemy = group.transform;
	}
}
