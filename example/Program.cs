// Does the engine's part: puts the menu named by the first argument (Menu11, else Menu) on a
// GameObject with blank placeholder art, wakes and starts it, then runs one frame for each click
// given as x y in screen pixels, and one last frame with none.
using UnityEngine;

public static class Program {
	public static void Main(string[] args) {
		GameObject menuObject = new GameObject();
		menuObject.AddComponent<AudioSource>();
		dynamic menu = args.FirstOrDefault() == "Menu11" ? menuObject.AddComponent<Menu11>() : menuObject.AddComponent<Menu>();
		menu.MainBackgroung = new Texture { name = "background" };
		menu.title = new Texture { name = "title" };
		menu.musicOnText = new Texture { name = "music on" };
		menu.musicOffText = new Texture { name = "music off" };
		menu.buttonClick = new AudioClip { name = "click" };
		menu.mySkin = new GUISkin { customStyles = new[] { "music", "play", "more games", "quit" }
			.Select(name => new GUIStyle { name = name }).ToArray() };
		menu.Awake();
		menu.Start();
		for (int i = 1; ; i += 2) {
			bool clicked = i + 1 < args.Length;
			GUI.click = clicked ? (float.Parse(args[i]), float.Parse(args[i + 1])) : null;
			Console.WriteLine(clicked ? "Frame, click at " + args[i] + " " + args[i + 1] : "Frame");
			menu.Update();
			menu.OnGUI();
			if (!clicked)
				break;
		}
	}
}
