/*
 * Runs the example's Main in process with each menu and a click given in pixels, then checks the
 * captured console text and the static PlayerPrefs store. PlayerPrefs, Time, GUI and Application
 * are static and shared across tests, so each test sets the keys it relies on first. The
 * constructor resets MusicOn to True because xUnit builds a new instance for every test.
 */
using UnityEngine;
using Xunit;

// Each test runs the example's Main as a user does and reads what it prints and PlayerPrefs.
public class MenuTests {
	public MenuTests() {
		PlayerPrefs.SetString("MusicOn", "True");
	}

	static string Run(params string[] args) {
		StringWriter output = new StringWriter();
		// This redirects Console for the whole process, so Main's output and the stubs' prints
		// land in this writer.
		Console.SetOut(output);
		Program.Main(args);
		return output.ToString();
	}

	[Theory]
	[InlineData("Menu")]
	[InlineData("Menu11")]
	public void StartSavesMusicOnAndDrawsTheMenu(string menu) {
		// An unrecognized value and a zero time scale let the test check that starting rewrites
		// MusicOn to True, saves it to the file and resets the time scale to 1.
		PlayerPrefs.SetString("MusicOn", "unknown");
		Time.timeScale = 0f;
		// The click at 600 700 is inside the 1280 by 720 screen but, by the last assertion, hits
		// no button.
		string output = Run(menu, "600", "700");
		Assert.Contains("MusicOn=True", File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt")));
		Assert.Contains("Music on", output);
		Assert.Equal(1f, Time.timeScale);
		foreach (string drawn in new[] { "Texture background 0 0 1280 720", "Texture title", "Button music on", "Button play", "Button more games", "Button quit" })
			Assert.Contains(drawn, output);
		// This is a regular expression, so none of the five alternatives may appear.
		Assert.DoesNotMatch("Sound|Load|Open|Quit|Music off", output);

		PlayerPrefs.SetString("MusicOn", "False");
		output = Run(menu);
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.Contains("Music off", output);
		Assert.DoesNotContain("Music on", output);
	}

	[Theory]
	[InlineData("Menu", "990", "520")]
	[InlineData("Menu11", "1180", "70")]
	public void MusicButtonTogglesMusic(string menu, string x, string y) {
		string output = Run(menu, x, y);
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.Contains("Music off", output);
		Assert.Contains("Button music off", output);
		Assert.DoesNotContain("Sound", output);

		// The same click again turns music back on, and this time the click sound is expected.
		output = Run(menu, x, y);
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Contains("Sound click x2", output);
		Assert.Contains("Music on", output);
	}

	[Fact]
	public void PlayStartsTheIndicatorAndLoadsLevelOne() {
		PlayerPrefs.SetString("SoundOn", "False");
		string output = Run("Menu", "1100", "210");
		Assert.Contains("Sound click x2\nActivity indicator Large\nLoad level 1", output);

		output = Run("Menu11", "1100", "230");
		Assert.Contains("Activity indicator Large\nLoad level 1", output);
		Assert.DoesNotContain("Sound", output);

		PlayerPrefs.SetString("SoundOn", "True");
		Assert.Contains("Sound click x2\nActivity indicator Large", Run("Menu11", "1100", "230"));
	}

	[Fact]
	public void MoreGamesOpensTheStorePageOutsideTheEditor() {
		PlayerPrefs.SetString("SoundOn", "True");
		Assert.Contains("Open https://play.google.com/store/apps/developer?id=ExampleDeveloper", Run("Menu", "1100", "280"));
		Assert.Contains("Sound click x2\nOpen http://www.amazon.com/", Run("Menu11", "1100", "380"));

		Application.platform = RuntimePlatform.WindowsEditor;
		try {
			Assert.DoesNotContain("Open", Run("Menu", "1100", "280"));
		} finally {
			Application.platform = RuntimePlatform.Android;
		}
	}

	[Fact]
	public void QuitQuits() {
		PlayerPrefs.SetString("SoundOn", "True");
		Assert.Contains("Sound click x2\nQuit", Run("Menu", "1100", "360"));
		string output = Run("Menu11", "1100", "520");
		Assert.Contains("Quit", output);
		Assert.DoesNotContain("Sound", output);
	}
}
