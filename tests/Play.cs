using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example's scenes through its own commands, as a player would, each test as a new run
/// of the game with a PlayerPrefs file of its own, which goes with the test's scene.</summary>
public abstract class Play : IDisposable {
	static readonly string[] Spawners = { "smallCloudFactory", "blackCloud1Factory", "blackCloud2Factory", "fogCloudFactory", "giftfactory" };

	protected Play () {
		Scenes.Register();
		PlayerPrefs.path = Path.GetTempFileName();
		MusicManager.MusicONOFF = true;
		Time.timeScale = 1;
		Input.keys.Clear();
	}

	public void Dispose () {
		Application.LoadLevel("menu");
		Engine.Frame();
		File.Delete(PlayerPrefs.path);
	}

	/// <summary>Loads a scene and runs its first frame; in the game the spawners not named stay off, so that
	/// no cloud or present comes by chance.</summary>
	protected static void Load (string scene, params string[] spawners) {
		Application.LoadLevel(scene);
		Engine.Frame();
		foreach (string spawner in Spawners.Except(spawners))
			Find(spawner)?.SetActive(false);
		Engine.Frame();
	}

	protected static void Run (params string[] commands) {
		foreach (string command in commands)
			Host.Run(command);
	}

	/// <summary>A press away from the buttons starts the flight.</summary>
	protected static void Fly () => Run("mouse 100 320", "down", "frames 1", "up");

	protected static void Drop () => Run("click DropButton", "frames 60");

	protected static void Hover (string name) {
		Vector3 p = Camera.main.WorldToScreenPoint(Find(name).transform.position);
		Run($"mouse {p.x} {p.y}");
	}

	/// <summary>Runs frames until what is looked for shows, and gives it.</summary>
	protected static GameObject Until (Func<GameObject> find) {
		for (int i = 0; i < 3000 && find() == null; i++)
			Engine.Frame();
		Assert.NotNull(find());
		return find();
	}

	protected static GameObject Find (string name) => GameObject.Find(name);

	protected static T Script<T> () where T : Component => Engine.objects.Select(o => o.GetComponent<T>()).First(c => c != null);

	protected static GameObject Spawn (GameObject prefab, Vector3 at) {
		GameObject copy = (GameObject)UnityEngine.Object.Instantiate(prefab);
		copy.transform.position = at;
		return copy;
	}

	protected static Vector3 PlayerPos () => Find("Player").transform.position;

	protected static AudioSource Sound (string clip) => MusicManager.Instance.myaudio.FirstOrDefault(a => a.isPlaying && a.clip.name == clip);
}
