// Stand-in for the Unity engine, with only what the menus and the example call. It draws and
// plays nothing: it prints what a player would see or hear.
using System.Collections;

namespace UnityEngine;

public class GameObject {
	internal readonly List<Component> components = new List<Component>();

	public T AddComponent<T>() where T : Component, new() {
		Screen.constructing = true;
		try {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		} finally {
			Screen.constructing = false;
		}
	}
}

public class Component {
	internal GameObject gameObject;

	public T GetComponent<T>() where T : Component {
		return gameObject.components.OfType<T>().FirstOrDefault();
	}
}

public class MonoBehaviour : Component {
	// Runs the coroutine to its end at once.
	public void StartCoroutine(IEnumerator routine) {
		while (routine.MoveNext()) { }
	}
}

public class AudioSource : Component {
	bool? isEnabled;

	public bool enabled {
		set {
			if (isEnabled != value)
				Console.WriteLine(value ? "Music on" : "Music off");
			isEnabled = value;
		}
	}

	public void PlayOneShot(AudioClip clip, float volumeScale) {
		Console.WriteLine(isEnabled == false ? "Can not play a disabled audio source" : "Sound " + clip.name + " x" + volumeScale);
	}
}

public class AudioClip { public string name; }
public class Texture { public string name; }
public class GUIStyle { public string name; }
public class GUISkin { public GUIStyle[] customStyles; }

public struct Rect {
	public float x, y, width, height;

	public Rect(float x, float y, float width, float height) {
		this.x = x; this.y = y; this.width = width; this.height = height;
	}

	public override string ToString() {
		return x + " " + y + " " + width + " " + height;
	}
}

public static class GUI {
	public static GUISkin skin;
	// This frame's click in screen pixels from the top left, set by the host; null for none.
	public static (float x, float y)? click;

	public static void DrawTexture(Rect position, Texture image) {
		Console.WriteLine("Texture " + image.name + " " + position);
	}

	public static bool Button(Rect position, Texture image, GUIStyle style) {
		return Button(position, image.name, style);
	}

	public static bool Button(Rect position, string text, GUIStyle style) {
		Console.WriteLine("Button " + (text == "" ? style.name : text) + " " + position);
		return click is (float x, float y) && x >= position.x && x < position.x + position.width
			&& y >= position.y && y < position.y + position.height;
	}
}

// Like the engine, the screen can't be read while a component is being constructed.
public static class Screen {
	internal static bool constructing;
	public static int width => Size(1280);
	public static int height => Size(720);

	static int Size(int pixels) {
		return constructing ? throw new InvalidOperationException("Screen is read in a constructor; read it in Awake or Start") : pixels;
	}
}

public static class Time {
	public static float timeScale = 1f;
}

// Keys are kept in a plain file beside the running program, so they last from one run to the next.
public static class PlayerPrefs {
	static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
	static readonly Dictionary<string, string> keys = File.Exists(file)
		? File.ReadAllLines(file).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1])
		: new Dictionary<string, string>();

	public static string GetString(string key) {
		return keys.GetValueOrDefault(key, "");
	}

	public static void SetString(string key, string value) {
		keys[key] = value;
	}

	public static void Save() {
		File.WriteAllLines(file, keys.Select(pair => pair.Key + "=" + pair.Value));
	}
}

public enum RuntimePlatform { Android, WindowsEditor }

public static class Application {
	public static RuntimePlatform platform = RuntimePlatform.Android;

	public static void LoadLevel(int index) {
		Console.WriteLine("Load level " + index);
	}

	public static void OpenURL(string url) {
		Console.WriteLine("Open " + url);
	}

	public static void Quit() {
		Console.WriteLine("Quit");
	}
}

public enum AndroidActivityIndicatorStyle { Large }

public static class Handheld {
	static AndroidActivityIndicatorStyle style;

	public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle indicatorStyle) {
		style = indicatorStyle;
	}

	public static void StartActivityIndicator() {
		Console.WriteLine("Activity indicator " + style);
	}
}

public class WaitForSeconds {
	public WaitForSeconds(float seconds) { }
}
