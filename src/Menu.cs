/*
 * Runs a main menu drawn with immediate-mode GUI: a full-screen background, a title image, a music
 * toggle and three buttons stacked on the right. The "MusicOn" player preference is the shared
 * state: Start normalizes it, OnGUI flips it on clicks, and Update enables or disables the
 * attached AudioSource from it every frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menu : MonoBehaviour {
     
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
		// A square with sides of 0.256 of the screen height, placed in the bottom-left corner; on
		// a 1080-pixel-high screen it is about 276 pixels wide, starting near y 804.
		rectTryMe = new Rect(0,Screen.height-Screen.height*0.256f,Screen.height*0.256f,Screen.height*0.256f);
	}

    public virtual void Start () 
    {		
		Time.timeScale=1f;
		isSettingClick = false;
		// Any stored value other than "False", including an unset key, is rewritten as "True", so
		// the checks below only have to tell two values apart.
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
		// This is reapplied every frame, so a paused time scale cannot last while this menu runs.
		Time.timeScale=1f;
		// A toggle in OnGUI only writes the preference, so the AudioSource follows it on the next
		// Update.
		if(PlayerPrefs.GetString("MusicOn") =="True")
			GetComponent<AudioSource>().enabled=true;
		if(PlayerPrefs.GetString("MusicOn") =="False")
			GetComponent<AudioSource>().enabled=false;
    }
      
    public virtual void OnGUI () 
    {
		GUI.skin = mySkin;
				
		GUI.DrawTexture(new Rect(SW*0, SH*0, SW*1, SH*1),MainBackgroung);
		GUI.DrawTexture(new Rect(SW*0, SH*0, SW*0.4f, SH*0.68f),title);
				
		if(PlayerPrefs.GetString("MusicOn") =="True")
		{
			// Turning the music off plays no click, and the next Update disables the source.
			if(GUI.Button (new Rect(SW*0.7f,SH*0.65f,SW*0.15f,SH*0.15f),musicOnText,mySkin.customStyles[0]))
			{	
				PlayerPrefs.SetString("MusicOn" , "False");
				PlayerPrefs.Save();
			}
		}
		else
		{
			if(GUI.Button (new Rect(SW*0.7f,SH*0.65f,SW*0.15f,SH*0.15f),musicOffText,mySkin.customStyles[0]))
			{	
				// While the music is off, Update keeps the source disabled, so it is enabled here
				// before the click for the click to play.
				GetComponent<AudioSource>().enabled=true;
				GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
				PlayerPrefs.SetString("MusicOn","True");
				PlayerPrefs.Save();
			}
		}	
		//	Play Button
		if(GUI.Button (new Rect(SW*0.77f,SH*0.25f,SW*0.2f,SH*0.1f),"",mySkin.customStyles[1]))
		{
			GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
			// Load only shows an activity indicator, and the scene load is requested right after
			// it in the same click.
			StartCoroutine(Load());
			Application.LoadLevel(1);
		}
		
		//More Exciting Games
		if(GUI.Button (new Rect(SW*0.77f,SH*0.35f,SW*0.2f,SH*0.1f),"",mySkin.customStyles[2]))
		{
			if(Application.platform !=RuntimePlatform.WindowsEditor)
				Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleDeveloper");	
		}
		
		//	Quit Button
		if(GUI.Button (new Rect(SW*0.77f,SH*0.45f,SW*0.2f,SH*0.1f),"",mySkin.customStyles[3]))
		{
			GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
			Application.Quit();
		}
		
    }
	
	public virtual IEnumerator Load()
	{
		// On handhelds this shows the large system spinner, then waits zero seconds and ends; the
		// spinner is not stopped here.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	}
        
}
