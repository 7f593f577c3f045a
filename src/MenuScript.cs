/*
 * Runs a Unity main menu by turning canvases on and off to switch screens (main menu, quit
 * confirmation, options and two pages of level buttons) and turning Button components on and off
 * so only the current screen's buttons take clicks. Start sets the opening state, and the public
 * methods are button handlers that mostly play ButtonSound through the AudioSource on this
 * GameObject and then flip a fixed set of flags. Level unlocking rests on the integer stored under
 * "LevelSave" in PlayerPrefs: Update makes the buttons above that value non-interactable, and each
 * level handler loads its scene only when the value is high enough. The options screen sets the
 * engine quality preset and can reset the saved value to 0.
 */
using UnityEngine; 
using UnityEngine.UI;
public class MenuScript : MonoBehaviour 
{ 
	/// <summary>
	/// Enabled by ExitPress and disabled again by NoPress; like every reference below it must be
	/// assigned in the scene, since Start calls GetComponent on it and fails on an empty field.
	/// </summary>
	public Canvas quitMenu; 
	public Canvas startMenu;
    /// <summary>
    /// First level page, holding Level1 to Level9; LevelsMenu2 is the second page with Level10 to
    /// Level16, and LevelsNext and LevelsBack swap between them.
    /// </summary>
    public Canvas levelsMenu;
    public Canvas Options;
    public Canvas LevelsMenu2;

    public Button LevelsNext;

    public Button LevelsBack;
	public Button startText; 
	public Button exitText;
	public Button BackButton;
    /// <summary>
    /// Level1 is never checked against LevelSave, so it stays playable on any save value.
    /// </summary>
    public Button Level1;
    public Button Level2;
    public Button Level3;
    public Button Level4;
    public Button Level5;
    public Button Level6;
    public Button Level7;
    public Button Level8;
    public Button Level9;
    public Button Level10;
    public Button Level11;
    public Button Level12;
    public Button Level13;
    public Button Level14;
    public Button Level15;
    public Button Level16;
    public Button Low;
    public Button Medium;
    public Button High;

    public Button ResetProgress;
    public Button BackButton2;
    public Button SettingsText;
    
	/// <summary>
	/// Played at full volume (1f) by the handlers.
	/// </summary>
	public AudioClip ButtonSound; 
	
	/// <summary>
	/// Found on this GameObject in Start; without an AudioSource there, every handler that plays a
	/// sound fails before changing the menu.
	/// </summary>
	private AudioSource source; 

	void Start() 
	{// the menu objects are set to their corresponding variable. 
		// Each field is replaced with the first component of its own type on the GameObject it
		// already points to.
		quitMenu = quitMenu.GetComponent<Canvas>();
        levelsMenu = levelsMenu.GetComponent<Canvas>();
		startMenu = startMenu.GetComponent<Canvas>();
		startText = startText.GetComponent<Button>(); 
		exitText = exitText.GetComponent<Button>();
		BackButton = BackButton.GetComponent<Button>(); 
        LevelsBack = LevelsBack.GetComponent<Button>(); 
        LevelsNext = LevelsNext.GetComponent<Button>(); 
        LevelsMenu2 = LevelsMenu2.GetComponent<Canvas>(); 

		ResetProgress = ResetProgress.GetComponent<Button>(); 
		Level1 = Level1.GetComponent<Button>();
        Level2 = Level2.GetComponent<Button>();
        Level3 = Level3.GetComponent<Button>();
        Level4 = Level4.GetComponent<Button>();
        Level5 = Level5.GetComponent<Button>();
        Level6 = Level6.GetComponent<Button>();
        Level7 = Level7.GetComponent<Button>();
        Level8 = Level8.GetComponent<Button>();
        Level9 = Level9.GetComponent<Button>();
        Level10 = Level10.GetComponent<Button>();
        Level11 = Level11.GetComponent<Button>();
        Level12 = Level12.GetComponent<Button>();
        Level13 = Level13.GetComponent<Button>();
        Level14 = Level14.GetComponent<Button>();
        Level15 = Level15.GetComponent<Button>();
        Level16 = Level16.GetComponent<Button>();
        
	    Options = Options.GetComponent<Canvas>();
		Low = Low.GetComponent<Button>();
		Medium = Medium.GetComponent<Button>();
		High = High.GetComponent<Button>();
		BackButton2 = BackButton2.GetComponent<Button>(); 
        SettingsText = SettingsText.GetComponent<Button>();

        source = GetComponent<AudioSource>();

        // Disabling a Button stops it handling clicks, while disabling a Canvas stops it drawing;
        // the level buttons stay off until StartLevel turns on the first nine.
        Level1.enabled = false;//all the new menus that appear during certain interations are disabled. 
        Level2.enabled = false;
        Level3.enabled = false;
        Level4.enabled = false;
        Level5.enabled = false;
        Level6.enabled = false;
        Level7.enabled = false;
        Level8.enabled = false;
        Level9.enabled = false;
		Level10.enabled = false;
		Level11.enabled = false;
		Level12.enabled = false;
		Level13.enabled = false;
		Level14.enabled = false;
		Level15.enabled = false;
		Level16.enabled = false;

        // startText and exitText are not set here, so they keep whatever state the scene gives
        // them.
        startMenu.enabled = true;//The main menu being enabled on start.
		LevelsMenu2.enabled = false;
        LevelsNext.enabled = false;
        LevelsBack.enabled = false;
        SettingsText.enabled = true;
    	ResetProgress.enabled = false;
    	Low.enabled = false;
		Medium.enabled = false;
		High.enabled = false;
       	BackButton2.enabled = false;
        Options.enabled = false;
		quitMenu.enabled = false;
		levelsMenu.enabled = false;
		BackButton.enabled = false;
	} 
	
	/// <summary>
	/// Hides the main menu and opens the quit confirmation; NoPress undoes this.
	/// </summary>
	public void ExitPress() 
	{ 
		source.PlayOneShot(ButtonSound, 1f);

		startMenu.enabled = false; 
        SettingsText.enabled = false;
		quitMenu.enabled = true; 
		startText.enabled = false;
		exitText.enabled = false; 
		BackButton.enabled = false; 
		Level1.enabled = false; 
		
	} 

    /// <summary>
    /// Opens the options canvas and turns on the reset, quality and BackButton2 buttons; BackPress2
    /// closes it.
    /// </summary>
    public void SettingsPress()
    { 
        source.PlayOneShot(ButtonSound, 1f);


  		ResetProgress.enabled = true;
    	SettingsText.enabled = false;
        startMenu.enabled = false; 
        Options.enabled = true; 
        startText.enabled = false;
        exitText.enabled = false; 
        BackButton2.enabled = true; 
        Low.enabled = true; 
        Medium.enabled = true; 
        High.enabled = true; 
    } 
    public void ResetPress()
    {   
		source.PlayOneShot(ButtonSound, 1f);
		// GetInt returns 0 when the key is missing, so this logs 0 on a fresh install.
		print(PlayerPrefs.GetInt ("LevelSave"));
		// From the next frame Update makes Level2 to Level16 non-interactable; for example a saved
		// value of 5 locks Level2 to Level5 again.
		PlayerPrefs.SetInt ("LevelSave", 0);
    }
  	public void LowPress()
    {
	   
		source.PlayOneShot(ButtonSound, 1f);
		// Sets the global quality preset for the running game; MediumPress and HighPress use Good
		// and Fantastic.
		QualitySettings.currentLevel = QualityLevel.Fastest;
		       
    }
    public void MediumPress()
    {
		source.PlayOneShot(ButtonSound, 1f);
		QualitySettings.currentLevel = QualityLevel.Good;
        
    }
    public void HighPress()
    {
		source.PlayOneShot(ButtonSound, 1f);
		QualitySettings.currentLevel = QualityLevel.Fantastic;
			 
    }
	public void NoPress() 
	{ 
		source.PlayOneShot(ButtonSound, 1f);

		startMenu.enabled = true; 
		quitMenu.enabled = false; 
		startText.enabled = true; 
		exitText.enabled = true; 
        SettingsText.enabled = true;
	} 
	
    /// <summary>
    /// Swaps the main menu for the first level page, enabling Level1 to Level9, LevelsNext and
    /// BackButton.
    /// </summary>
    public void StartLevel()
    { 
		source.PlayOneShot(ButtonSound, 1f);

         SettingsText.enabled = false;
        Level1.enabled = true;
        Level2.enabled = true;  
        Level3.enabled = true;  
        Level4.enabled = true;  
        Level5.enabled = true;  
        Level6.enabled = true;  
        Level7.enabled = true;  
        Level8.enabled = true; 
        Level9.enabled = true;  
		LevelsNext.enabled = true;
        startMenu.enabled = false; 
        startText.enabled = false;
        exitText.enabled = false; 
        levelsMenu.enabled = true; 
        BackButton.enabled = true;
    } 

    /// <summary>
    /// Swaps to the second page: Level1 to Level9 off, Level10 to Level16 on; LevelsNext and
    /// BackButton keep their state.
    /// </summary>
    public void LevelsNextPressed()    //enables button
    {
        source.PlayOneShot(ButtonSound, 1f);
		levelsMenu.enabled = false; 
		LevelsMenu2.enabled = true; 
		LevelsBack.enabled = true;
        Level1.enabled = false;
        Level2.enabled = false;  
        Level3.enabled = false;  
        Level4.enabled = false;  
        Level5.enabled = false;  
        Level6.enabled = false;  
        Level7.enabled = false;  
        Level8.enabled = false; 
        Level9.enabled = false;  
		Level10.enabled = true;
		Level11.enabled = true;
		Level12.enabled = true;
		Level13.enabled = true;
		Level14.enabled = true;
		Level15.enabled = true;
		Level16.enabled = true;
    } 
	/// <summary>
	/// Reverses LevelsNextPressed; LevelsBack is left enabled.
	/// </summary>
	public void LevelsBackPressed()    //enables button
	{  
		source.PlayOneShot(ButtonSound, 1f);
		LevelsNext.enabled = true;
		LevelsMenu2.enabled = false; 
		levelsMenu.enabled = true;
		BackButton.enabled = true;
		Level10.enabled = false;
		Level11.enabled = false;
		Level12.enabled = false;
		Level13.enabled = false;
		Level14.enabled = false;
		Level15.enabled = false;
		Level16.enabled = false;
		Level1.enabled = true;
		Level2.enabled = true;  
		Level3.enabled = true;  
		Level4.enabled = true;  
		Level5.enabled = true;  
		Level6.enabled = true;  
		Level7.enabled = true;  
		Level8.enabled = true; 
		Level9.enabled = true;  
	} 
	//the following is self explanatory for level1---->16
	public void Level1Start() 
	{ 
		// The number is the scene's build index, so the scene order in the build settings must
		// match the level numbers.
		source.PlayOneShot(ButtonSound, 1f);
		Application.LoadLevel (1); 
	} 

	public void Level2Start() 
	{ 
		// Scene N loads only when the saved value is at least N, otherwise nothing happens, not
		// even the sound; with LevelSave 3, Level2Start and Level3Start load but Level4Start does
		// nothing. Every handler down to Level16Start repeats this pattern.
		if (PlayerPrefs.GetInt ("LevelSave") >= 2) 
		{ 
						source.PlayOneShot (ButtonSound, 1f); 
						Application.LoadLevel (2); 
		}
	} 
	
	public void Level3Start()
	{ 
		if (PlayerPrefs.GetInt ("LevelSave") >= 3)
		{
						source.PlayOneShot (ButtonSound, 1f); 
						Application.LoadLevel (3); 
		}
	} 

	public void Level4Start() 
	{ 
		if (PlayerPrefs.GetInt ("LevelSave") >= 4)
		{
						source.PlayOneShot (ButtonSound, 1f); 
						Application.LoadLevel (4); 
		}
	} 

	public void Level5Start()
	{ 
		if (PlayerPrefs.GetInt ("LevelSave") >= 5)
		{
						source.PlayOneShot (ButtonSound, 1f); 
						Application.LoadLevel (5); 
		}
	} 

	public void Level6Start() 
	{ 
		if (PlayerPrefs.GetInt ("LevelSave") >= 6)
		{
						source.PlayOneShot (ButtonSound, 1f); 
						Application.LoadLevel (6); 
		}
	} 

	public void Level7Start() 
	{ 
		if (PlayerPrefs.GetInt ("LevelSave") >= 7)
		{
						source.PlayOneShot (ButtonSound, 1f); 
						Application.LoadLevel (7); 
		}
	} 
	
	public void Level8Start() 
	{ 
		if (PlayerPrefs.GetInt ("LevelSave") >= 8)
		{
						source.PlayOneShot (ButtonSound, 1f); 
						Application.LoadLevel (8); 
		}
	} 
	
	public void Level9Start() 
	{ 
		if (PlayerPrefs.GetInt ("LevelSave") >= 9)
		{
						source.PlayOneShot (ButtonSound, 1f); 
						Application.LoadLevel (9); 
		}
	} 
	
	public void Level10Start()
	{ 
		if (PlayerPrefs.GetInt ("LevelSave") >= 10)
		{
						source.PlayOneShot (ButtonSound, 1f); 
						Application.LoadLevel (10); 
		}
	} 
	
	public void Level11Start() 
	{ 
		if (PlayerPrefs.GetInt ("LevelSave") >= 11)
		{
						source.PlayOneShot (ButtonSound, 1f); 
						Application.LoadLevel (11); 
		}
	} 

	public void Level12Start()
	{ 
		if (PlayerPrefs.GetInt ("LevelSave") >= 12)
		{
						source.PlayOneShot (ButtonSound, 1f); 
						Application.LoadLevel (12); 
		}
	} 
	
	public void Level13Start()
	{ 
		if (PlayerPrefs.GetInt ("LevelSave") >= 13) 
		{
						source.PlayOneShot (ButtonSound, 1f); 
						Application.LoadLevel (13); 
		}
	} 
	public void Level14Start()
	{ 
		if (PlayerPrefs.GetInt ("LevelSave") >= 14)
		{
						source.PlayOneShot (ButtonSound, 1f); 
						Application.LoadLevel (14); 
		}
	} 
	
	public void Level15Start() 
	{ 
		if (PlayerPrefs.GetInt ("LevelSave") >= 15)
		{
						source.PlayOneShot (ButtonSound, 1f); 
						Application.LoadLevel (15); 
		}
	} 
	
	public void Level16Start() 
	{ 
		// Needs the highest value the checks use, 16.
		if (PlayerPrefs.GetInt ("LevelSave") >= 16)
		{
						source.PlayOneShot (ButtonSound, 1f); 
						Application.LoadLevel (16); 
		}
	} 

	void Update() 
	{// the following checks the btns that are enabled by certain level saves
		// Runs every frame and reads PlayerPrefs for each check. It only ever sets interactable to
		// false, so a button locked here stays locked for the rest of the scene even if LevelSave
		// rises. With no saved key (0) Level2 to Level16 are all locked; with 16 none is touched.
		if (PlayerPrefs.GetInt ("LevelSave") < 2)
						Level2.interactable = false; 
		if (PlayerPrefs.GetInt ("LevelSave") < 3)
						Level3.interactable = false; 
		if (PlayerPrefs.GetInt ("LevelSave") < 4)
						Level4.interactable = false; 
		if (PlayerPrefs.GetInt ("LevelSave") < 5)
						Level5.interactable = false; 
		if (PlayerPrefs.GetInt ("LevelSave") < 6)
						Level6.interactable = false; 
		if (PlayerPrefs.GetInt ("LevelSave") < 7)
						Level7.interactable = false; 
		if (PlayerPrefs.GetInt ("LevelSave") < 8)
						Level8.interactable = false; 
		if (PlayerPrefs.GetInt ("LevelSave") < 9)
						Level9.interactable = false; 
		if (PlayerPrefs.GetInt ("LevelSave") < 10)
						Level10.interactable = false; 
		if (PlayerPrefs.GetInt ("LevelSave") < 11)
						Level11.interactable = false; 
		if (PlayerPrefs.GetInt ("LevelSave") < 12)
						Level12.interactable = false; 
		if (PlayerPrefs.GetInt ("LevelSave") < 13)
						Level13.interactable = false; 
		if (PlayerPrefs.GetInt ("LevelSave") < 14)
						Level14.interactable = false; 
		if (PlayerPrefs.GetInt ("LevelSave") < 15)
						Level15.interactable = false; 
		if (PlayerPrefs.GetInt ("LevelSave") < 16)
						Level16.interactable = false;
	}
    
    /// <summary>
    /// Returns from the first level page to the main menu, hiding levelsMenu and BackButton.
    /// </summary>
    public void BackPress() 
	{ 
		source.PlayOneShot(ButtonSound, 1f); 
        Level4.enabled = false;
        Level3.enabled = false;
        SettingsText.enabled = true;
        levelsMenu.enabled = false; 
		startMenu.enabled = true; 
		startText.enabled = true; 
		exitText.enabled = true; 
		BackButton.enabled = false; 
		Level1.enabled = false; 
		Level5.enabled = false; 

	} 

	/// <summary>
	/// Returns from options to the main menu, turning off the quality buttons.
	/// </summary>
	public void BackPress2() 
	{ 
	
		source.PlayOneShot(ButtonSound, 1f); 
        SettingsText.enabled = true;
		startMenu.enabled = true;
        Options.enabled = false; 
		startText.enabled = true; 
		SettingsText.enabled = true; 
		exitText.enabled = true; 
		BackButton.enabled = false; 
		Level1.enabled = false; 
		Low.enabled = false; 
		Medium.enabled = false; 
		High.enabled = false; 
	} 


    public void ExitGame()
    {
		// Application.Quit has no effect in the editor, only in a built player.
		source.PlayOneShot(ButtonSound, 1f);
        Application.Quit();
    } 

}
