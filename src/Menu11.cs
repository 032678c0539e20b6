/*
 * Runs a main menu drawn with immediate-mode GUI, keeping the music state in the "MusicOn" player
 * preference. Start normalizes that preference, the top-right toggle in OnGUI flips it, and Update
 * enables or disables the AudioSource to match it each frame. Clicks on the play and store buttons
 * make a sound only when a separate "SoundOn" preference reads "True", and this class never writes
 * that preference.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menu11 : MonoBehaviour {
     
	public bool isSettingClick;
	public Texture musicOnText,musicOffText,MainBackgroung,title;

	public GUISkin mySkin;
	private float SW,SH;
	bool soundSetting;
	[System.NonSerialized]
	public static bool isQuit;
	
	bool istexTryMe=true;
	public AudioClip buttonClick;
	public bool closeDialog=true;
	private Rect rectTryMe;
	
	
	public virtual void Awake ()
	{
		// Screen size is read once, in Awake, so every rect below stays scaled to that
		// size.
		SW = Screen.width;
		SH = Screen.height;
		// The bottom-left square has sides of 0.256 of the screen height, about 276 pixels on a
		// 1080-pixel-high screen.
		rectTryMe = new Rect(0,Screen.height-Screen.height*0.256f,Screen.height*0.256f,Screen.height*0.256f);
	}

    public virtual void Start () 
    {		
		Time.timeScale=1f;
		isSettingClick = false;
		// Any value except "False", including an unset key, becomes "True".
		if(PlayerPrefs.GetString("MusicOn")=="False")
		{
			PlayerPrefs.SetString("MusicOn" , "False");
			PlayerPrefs.Save();
		}
		else{
			PlayerPrefs.SetString("MusicOn" , "True");
			PlayerPrefs.Save();
		}
	}
		
    public virtual void Update () 
    {
		Time.timeScale=1f;
		if(PlayerPrefs.GetString("MusicOn") =="True")
			GetComponent<AudioSource>().enabled=true;
		if(PlayerPrefs.GetString("MusicOn") =="False")
			GetComponent<AudioSource>().enabled=false;
    }
      
    public virtual void OnGUI () 
    {
		GUI.skin = mySkin;
				
		GUI.DrawTexture(new Rect(SW*0, SH*0, SW*1, SH*1),MainBackgroung);
		// The negative origin pushes the title partly past the top-left edge; on a 1920x1080
		// screen it starts at about x -58 and y -130.
		GUI.DrawTexture(new Rect(SW*-0.03f, SH*-0.12f, SW*0.6f, SH*0.5f),title);
				
		if(PlayerPrefs.GetString("MusicOn") =="True")
		{
			// On a 1920x1080 screen the toggle covers 288x162 pixels from x 1632 and y 32, so it
			// reaches the right edge.
			if(GUI.Button (new Rect(SW*0.85f,SH*0.03f,SW*0.15f,SH*0.15f),musicOnText,mySkin.customStyles[0]))
			{	
				PlayerPrefs.SetString("MusicOn" , "False");
				PlayerPrefs.Save();
			}
		}
		else
		{
			if(GUI.Button (new Rect(SW*0.85f,SH*0.03f,SW*0.15f,SH*0.15f),musicOffText,mySkin.customStyles[0]))
			{	
				// The source is enabled first because Update disabled it while the music was off.
				GetComponent<AudioSource>().enabled=true;
				GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
				PlayerPrefs.SetString("MusicOn","True");
				PlayerPrefs.Save();
			}
		}	
		//	Play Button
		if(GUI.Button (new Rect(SW*0.74f,SH*0.26f,SW*0.23f,SH*0.13f),"",mySkin.customStyles[1]))
		{
			// The click sound depends on "SoundOn", not on the music state.
			if(PlayerPrefs.GetString("SoundOn") =="True")
				GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
			StartCoroutine(Load());
			// The three buttons are 0.13 of the height tall and 0.2 apart, which leaves gaps of
			// 0.07 between them.
			Application.LoadLevel(1);
		}
		
		//  More Exciting Games
		if(GUI.Button (new Rect(SW*0.74f,SH*0.46f,SW*0.23f,SH*0.13f),"",mySkin.customStyles[2]))
		{	
			if(PlayerPrefs.GetString("SoundOn") =="True")
				GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
			if(Application.platform !=RuntimePlatform.WindowsEditor)
				Application.OpenURL("http://www.amazon.com/s/ref=bl_sr_mobile-apps?_encoding=UTF8&field-brandtextbin=ExampleBrand&node=2350149011");	
		}
		
		//	Quit Button
		if(GUI.Button (new Rect(SW*0.74f,SH*0.66f,SW*0.23f,SH*0.13f),"",mySkin.customStyles[3]))
		{
			// Quitting plays no click.
			Application.Quit();
		}
		
    }
	
	public virtual IEnumerator Load()
	{
		// This shows the large handheld spinner and yields once, and the spinner is left running.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	}
        
}
