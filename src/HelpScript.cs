using UnityEngine;

/// <summary>
/// Runs the flow help page 1, then help page 2, then play with the P button, then the pause menu.
/// Each handler enables only the canvases and buttons of the next stage.
/// </summary>
public class HelpScript : MonoBehaviour
{
    public Canvas Help1;
    public Canvas Help2;
    public Canvas Controller;
    public UnityEngine.UI.Button Next1;
    public UnityEngine.UI.Button Next2;

    public Canvas PauseMenu; // main canvas for the pause controls
    public UnityEngine.UI.Button Continue;
    public UnityEngine.UI.Button Restart;
    public UnityEngine.UI.Button Exit;
    public UnityEngine.UI.Button P;

    public AudioClip ButtonSound; //buttons sound
    private AudioSource source;

    void Start()
    {
        PauseMenu = PauseMenu.GetComponent<Canvas>();
        Controller = Controller.GetComponent<Canvas>();
        
        Continue = Continue.GetComponent<UnityEngine.UI.Button>();
        Restart = Restart.GetComponent<UnityEngine.UI.Button>();
        Exit = Exit.GetComponent<UnityEngine.UI.Button>();
        P = P.GetComponent<UnityEngine.UI.Button>();
        Help1 = Help1.GetComponent<Canvas>();
        Help2 = Help2.GetComponent<Canvas>();
        Next1 = Next1.GetComponent<UnityEngine.UI.Button>();
        Next2 = Next2.GetComponent<UnityEngine.UI.Button>();

        // An AudioSource is required on this GameObject, because every button handler plays its
        // sound through it.
        source = GetComponent<AudioSource>(); //init the audio vomponent
        // The controls stay hidden until both help pages have been passed.
        Controller.enabled = false;
        Help2.enabled = false;
        Next1.enabled = true;
        Next2.enabled = false;
        P.enabled = false;
        Continue.enabled = false;
        Restart.enabled = false;
        Exit.enabled = false;
        PauseMenu.enabled = false;
        
		//this part handles the help section at the first scene, it contains the tour trough the controls and the pause menu
		
	    Time.timeScale = 1;// restore the timescale after a level
       
        Help1.enabled = true;
    }
    public void Next1Pressed() // next buttom for the help desciption 1
    {
       
        source.PlayOneShot(ButtonSound, 1);
        Help1.enabled = false;
        Next1.enabled = false;
        Help2.enabled = true;
        Next2.enabled = true;

    }
    public void Next2Pressed() // next buttom for the help desciption 2
    {
        source.PlayOneShot(ButtonSound, 1);
        Help2.enabled = false;
        Next2.enabled = false;
       P.enabled = true;
           Controller.enabled = true;


    }
    /// <summary>
    /// This can only be reached after Next2Pressed has enabled P.
    /// </summary>
    public void PausePress() // the pause menu  when pressing the P
    {
        source.PlayOneShot(ButtonSound, 1);
        P.enabled = false;
        Continue.enabled = true;
        Restart.enabled = true;
        Exit.enabled = true;
      
        PauseMenu.enabled = true;
        Controller.enabled = false;
        // A zero timeScale freezes scaled time and physics, but UI buttons still respond, so the
        // pause menu keeps working.
        Time.timeScale= 0;
        
    }
    public void ContinuePress() // continue playing the scene
    {
        source.PlayOneShot(ButtonSound, 1);
        Time.timeScale = 1; // resume the timescale
        P.enabled = true;
        Continue.enabled = false;
        Restart.enabled = false;
        Exit.enabled = false;
        
        PauseMenu.enabled = false;
        Controller.enabled = true;
        Time.timeScale = 1;
        
        
    }
    public void RestartPress() // restart the game with the timescala initialized
    {
        source.PlayOneShot(ButtonSound, 1);
        // timeScale carries over across scene loads, so it is reset here; otherwise the reloaded
        // scene would start frozen after a pause.
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevel);


    }
    public void ExitPress() // exit to the primary menu
    {
        source.PlayOneShot(ButtonSound, 1);
        // Same reason as in RestartPress: the menu scene must not start with time stopped.
        Time.timeScale = 1;
        Application.LoadLevel(0);
    }


}
