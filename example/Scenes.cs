// The two scenes, built in code as their scene files would build them: the objects, the game's scripts on
// them with their fields wired, and the prefabs kept out of the scene.
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes {
	/// <summary>
	/// Registration order fixes the level numbers, so menu is level 0 and game is level 1. The host
	/// must call this before its first LoadLevel, because Load looks the name up among the
	/// builders.
	/// </summary>
	public static void Register () {
		Engine.AddScene("menu", Menu);
		Engine.AddScene("game", Game);
	}

	static void Menu () {
		System.Console.WriteLine("scene menu (level 0)");
		// With Screen.height 640, a size of 3.2 gives 3.2 × 2 / 640 = 0.01 world units per pixel,
		// so the 960 × 640 screen spans x from -4.8 to 4.8 and y from -3.2 to 3.2 around the
		// camera.
		Make("Main Camera", 0, 0, -10).AddComponent<Camera>().orthographicSize = 3.2f;
		GameObject music = AddMusicManager();
		GameObject player = Make("Player", -4, -1.5f, -1);
		player.AddComponent<Rigidbody>().useGravity = false;
		Make("deer", 0, 0, 0, player).AddComponent<tk2dSpriteAnimator>();
		Make("older", 0, 0, 0, player).AddComponent<tk2dSpriteAnimator>();
		GameObject title = Make("Title", 0, 1.5f, -1);
		GameObject titleDeer = Make("TitleDeer", 0, 0, 0, title);
		titleDeer.AddComponent<tk2dSprite>();
		titleDeer.AddComponent<TitleDeer>();
		GameObject guid = Make("Guid", 0, -2.5f, -1), menu = Make("menu", 0, 0, -2);
		GameObject startButton = Make("StartButton", 0, -0.5f, -2);
		Box(startButton, 2, 1);
		startGame start = startButton.AddComponent<startGame>();
		start.Player = player;
		start.Guid = guid;
		start.menu = menu;
		start.Title = title;
		start.MusicManager = music;
		// With no parent, the local position is the world position (4.2, 2.8), near the top-right
		// corner of that view.
		AddMusicButton(null, 4.2f, 2.8f, -2);
	}

	static void Game () {
		System.Console.WriteLine("scene game (level 1)");
		GameObject cam = Make("Main Camera", 0, 0, -10);
		cam.AddComponent<Camera>().orthographicSize = 3.2f;
		cam.AddComponent<CameraMove>();
		move flight = cam.AddComponent<move>();
		// The Player is a child of the camera at local x -3, so as CameraMove translates the
		// camera the Player's world x stays at camera x - 3. Local z 9 puts it at world z -1.
		flight.Player = Make("Player", -3, 0, 9, cam);
		flight.Player.tag = "Player";
		Box(flight.Player, 1.6f, 0.8f);
		flight.Player.AddComponent<Player>();
		flight.ice = Make("ice", 0, 0, 0, flight.Player);
		// ice starts switched off, so GameObject.Find, which skips inactive objects, returns null
		// for it until something switches it on.
		flight.ice.SetActive(false);
		AddMusicManager();

		GameObject mountains = Make("Mountains", 0, 0, 5);
		mountainsMove drift = mountains.AddComponent<mountainsMove>();
		drift.cameraPos = cam;
		drift.Mountains1 = Make("Mountains1", 0, 0, 0, mountains);
		drift.Mountains2 = Make("Mountains2", 22.6f, 0, 0, mountains);

		// Prefab takes these objects out of Engine.objects, so they get no frames or collisions
		// and cannot be found. Scripts copy them with Instantiate, and the copies keep these
		// names.
		GameObject deerDie1 = Prefab("deerDie1"), olderDie2 = Prefab("olderDie2");
		GameObject deerDie2 = Prefab("deerDie2"), olderDie1 = Prefab("olderDie1");
		GameObject houses = Make("Houses");
		houseMove leapfrog = houses.AddComponent<houseMove>();
		leapfrog.cameraPos = cam;
		leapfrog.House1 = AddHouse("House1", 8, houses, deerDie2, olderDie1);
		leapfrog.House2 = AddHouse("House2", 28, houses, deerDie2, olderDie1);
		GameObject chimney = Make("Chimney", 0.6f, -1.6f, 0, leapfrog.House1);
		Box(chimney, 0.6f, 0.6f);
		drop catcher = chimney.AddComponent<drop>();
		catcher.gift = Prefab("gift", "gift1");
		Box(catcher.gift, 0.4f, 0.4f);
		catcher.gift.AddComponent<MoveLine>();
		catcher.gift2 = Prefab("gift2", "gift2");
		Box(catcher.gift2, 0.6f, 0.6f);
		catcher.gift2.AddComponent<MoveLine>();
		catcher.Spurting = Prefab("Spurting");
		catcher.Spurting.AddComponent<ParticleSystem>();
		catcher.Eat = Make("Eat", 0, 0, 0, chimney);
		catcher.Eat.AddComponent<tk2dSpriteAnimator>();

		// Each cloud is a prefab with a 1.5 × 0.8 box; only its factory, which is in the scene,
		// holds the reference that copies are made from.
		GameObject small = Cloud("smallCloud");
		small.AddComponent<smallCloud>();
		Make("smallCloudFactory").AddComponent<smallCloudFactory>().smallCloud = small;
		blackCloud1 black1 = Cloud("blackCloud1").AddComponent<blackCloud1>();
		black1.deerDie1 = deerDie1;
		black1.olderDie2 = olderDie2;
		Make("blackCloud1Factory").AddComponent<blackCloud1Factory>().blackCloud1 = black1.gameObject;
		blackCloud2 black2 = Cloud("blackCloud2").AddComponent<blackCloud2>();
		black2.deerDie1 = deerDie1;
		black2.olderDie2 = olderDie2;
		Make("blackCloud2Factory").AddComponent<blackCloud2Factory>().blackCloud2 = black2.gameObject;
		fogCloud fog = Cloud("fogCloud").AddComponent<fogCloud>();
		fog.Fog = Prefab("Fog");
		fog.Guide = Prefab("Guide");
		Make("fogCloudFactory").AddComponent<fogCloudFactory>().fogCloud = fog.gameObject;
		GameObject present = Prefab("Present2");
		Box(present, 0.8f, 0.8f);
		present.AddComponent<giftfly>();
		Make("giftfactory").AddComponent<giftfactory>().Present2 = present;

		// A button under the camera at local z 1 ends up at world z -9, ahead of the world
		// objects, and Raycast picks the lowest z under the pointer.
		catcher.dropButton = Button("DropButton", 3.8f, -2.6f, 1, cam).AddComponent<tk2dUIItem>();
		// Paused is switched off once its RestartButton is built. While it is off, Find and
		// Raycast skip the panel and its button, so PauseManager reaches it through pausedScene.
		GameObject paused = Make("Paused", 0, 0, 0.5f, cam);
		Button("PauseButton", 4.2f, 2.8f, 1, cam).AddComponent<PauseManager>().pausedScene = paused;
		Button("RestartButton", 0, -0.5f, 0, paused).AddComponent<restartButton>();
		paused.SetActive(false);
		GameObject rank = Make("Rank", 0, 0, 0.5f, cam);
		// For i = 1, 2 and 3 the rows land at y 1, 0.5 and 0, with names at x -1 and scores at x
		// 1.
		for (int i = 1; i <= 3; i++) {
			Make("No" + i + "name", -1, 1.5f - i * 0.5f, 0, rank).AddComponent<tk2dTextMesh>();
			Make("No" + i + "score", 1, 1.5f - i * 0.5f, 0, rank).AddComponent<tk2dTextMesh>();
		}
		RankButtonManager ranking = Button("RankButton", 3.4f, 2.8f, 1, cam).AddComponent<RankButtonManager>();
		ranking.over = rank;
		ranking.nameGuide = Make("NameGuide", 0, -1.5f, 0, rank);
		// NameGuide and Commit are stored in fields before they and rank are switched off, because
		// Find cannot reach them afterwards.
		ranking.Commit = Button("Commit", 1.5f, -2, 0, rank);
		ranking.Commit.AddComponent<commitButton>().nameGuide = ranking.nameGuide;
		ranking.nameGuide.SetActive(false);
		ranking.Commit.SetActive(false);
		rank.SetActive(false);
		AddMusicButton(cam, 2.6f, 2.8f, 1);
		GameObject score = Make("Score", -4, 2.8f, 1, cam);
		score.AddComponent<tk2dTextMesh>();
		score.AddComponent<GetScore>();
		catcher.Clip = Make("Bar", -2, 2.8f, 1, cam);
		catcher.Clip.AddComponent<tk2dClippedSprite>();
	}

	/// <summary>
	/// The parent is set before localPosition, so x, y and z are relative to the parent. if
	/// (parent) uses Object's bool conversion, so a null parent leaves the object at the root.
	/// </summary>
	static GameObject Make (string name, float x = 0, float y = 0, float z = 0, GameObject parent = null) {
		GameObject go = new GameObject(name);
		if (parent)
			go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static void Box (GameObject go, float width, float height) => go.AddComponent<BoxCollider>().size = new Vector3(width, height, 0);

	static GameObject Button (string name, float x, float y, float z, GameObject parent) {
		GameObject go = Make(name, x, y, z, parent);
		go.tag = "button";
		Box(go, 0.8f, 0.8f);
		return go;
	}

	static GameObject Prefab (string name, string tag = "Untagged") => Engine.Prefab(new GameObject(name) { tag = tag });

	static GameObject Cloud (string name) {
		GameObject cloud = Prefab(name);
		Box(cloud, 1.5f, 0.8f);
		return cloud;
	}

	static GameObject AddMusicManager () {
		GameObject go = Make("MusicManager");
		MusicManager music = go.AddComponent<MusicManager>();
		// Each public AudioClip field of MusicManager gets a clip named after that field, so the
		// name that show prints for a sound is the field's name.
		foreach (FieldInfo field in typeof(MusicManager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			field.SetValue(music, new AudioClip { name = field.Name });
		return go;
	}

	static void AddMusicButton (GameObject parent, float x, float y, float z) {
		GameObject go = Button("MusicButton", x, y, z, parent);
		tk2dUIItem item = go.AddComponent<tk2dUIItem>();
		// The click item and MusicButton share one object, so a click's OnMouseDown reaches both.
		// The script gets the item through its field.
		go.AddComponent<MusicButton>().musicButton = item;
		Make("ButtonGraphic", 0, 0, 0, go).AddComponent<tk2dSlicedSprite>();
	}

	/// <summary>
	/// Each roof is a 2 × 1.2 box 2.6 below its house, and both houses pass the same two death
	/// prefabs to their triggers.
	/// </summary>
	static GameObject AddHouse (string name, float x, GameObject houses, GameObject deerDie2, GameObject olderDie1) {
		GameObject house = Make(name, x, 0, 0, houses);
		GameObject roof = Make("Roof", 0, -2.6f, 0, house);
		Box(roof, 2, 1.2f);
		houseTrigger trigger = roof.AddComponent<houseTrigger>();
		trigger.deerDie2 = deerDie2;
		trigger.olderDie1 = olderDie1;
		return house;
	}
}
