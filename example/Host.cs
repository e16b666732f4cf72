// The engine player's part: loads the menu, then runs the commands read from standard input and prints
// the scene loads, what the scripts throw and, on "show", the screen.
using System;
using System.Linq;
using UnityEngine;

public static class Host {
	public static void Main () {
		Scenes.Register();
		Application.LoadLevel("menu");
		Engine.Frame();
		string line;
		while ((line = Console.ReadLine()) != null) {
			try {
				Run(line.Trim());
			} catch (Exception e) {
				Console.WriteLine($"{line}: {e.Message}");
			}
		}
	}

	/// <summary>frames N · click NAME · mouse X Y · down · up · key W down · key W up · type TEXT · show</summary>
	public static void Run (string command) {
		string[] words = command.Split(' ');
		string rest = command.Substring(words[0].Length).Trim();
		switch (words[0]) {
		case "frames":
			for (int i = int.Parse(rest); i > 0; i--)
				Engine.Frame();
			break;
		case "click":
			Input.mousePosition = Camera.main.WorldToScreenPoint(GameObject.Find(rest).transform.position);
			Input.mouseHeld = true;
			Engine.Frame();
			Input.mouseHeld = false;
			break;
		case "mouse":
			Input.mousePosition = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
			break;
		case "down":
		case "up":
			Input.mouseHeld = words[0] == "down";
			break;
		case "key":
			KeyCode key = Enum.Parse<KeyCode>(words[1]);
			if (words[2] == "down")
				Input.keys.Add(key);
			else
				Input.keys.Remove(key);
			break;
		case "type":
			Input.inputString = rest.Replace("\\b", "\b");
			break;
		case "":
			break;
		case "show":
			foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy))
				Console.WriteLine($"{o.name} {o.transform.position.x:0.##} {o.transform.position.y:0.##}" + string.Concat(o.GetComponents<Component>().Select(Shows)));
			break;
		default:
			throw new ArgumentException("unknown command");
		}
	}

	static string Shows (Component c) => c switch {
		tk2dTextMesh t => " text " + t.text,
		tk2dSlicedSprite s => " sprite " + s.spriteId,
		tk2dSprite s => $" scale {s.scale.x:0.##} {s.scale.y:0.##}",
		tk2dClippedSprite s => $" clip {s.ClipRect.width:0.##}",
		tk2dSpriteAnimator { Playing: true } => " animation",
		ParticleSystem { isPlaying: true } => " particles",
		AudioSource { isPlaying: true } a => $" sound {a.clip.name} {a.volume:0.##}",
		_ => ""
	};
}
