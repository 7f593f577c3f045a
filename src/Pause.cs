using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pauses gameplay by setting Time.timeScale to 0 and switching the pause canvas for the control
/// canvas.
/// </summary>
public class Pause : MonoBehaviour {

	public Canvas PauseMenu;
	public Canvas Controller;
	//Canvas's are like overlays (scenes) that show up on top of the main scene.
	//Its a good idea to use them if you have a complicate OR semicomplicated menu with buttons like mine to make it look uniform and in control.
	public Button Continue;	//referance the buttons. these buttons are names of the boxes that appear in the menu inside the editor.
	public Button Restart;
	public Button Exit;
	public Button P;
    public AudioClip ButtonSound;

	
	private AudioSource source;

	// Use this for initialization
	void Start () {
		PauseMenu = PauseMenu.GetComponent<Canvas>();//Obtain reference to the pause menu component.

		Controller = Controller.GetComponent<Canvas>();

		Continue = Continue.GetComponent<Button>();//set the buttons to itself plus the component needed.

		Restart = Restart.GetComponent<Button>();

		Exit = Exit.GetComponent<Button>();

		P = P.GetComponent<Button>();

		source = GetComponent<AudioSource> ();

		P.enabled = true;

		Continue.enabled = false;

		Restart.enabled = false;

		Exit.enabled = false;

		PauseMenu.enabled = false;

		// Time.timeScale carries over between scene loads, so setting it here stops a scene from
		// starting frozen.
		Time.timeScale = 1;
	}
	
	public void PausePress()
	{
		source.PlayOneShot (ButtonSound, 1f);

		P.enabled = false;

		Continue.enabled = true;
		
		Restart.enabled = true;
		
		Exit.enabled = true;
		
		PauseMenu.enabled = true;

		Controller.enabled = false;

		// Freezes physics and scaled time. The pause buttons and their sound keep working because
		// UI input and audio do not depend on timeScale.
		Time.timeScale = 0;
	}

	public void ContinuePress()
	{
		source.PlayOneShot (ButtonSound, 1f);

		Time.timeScale = 1;

		P.enabled = true;
		
		Continue.enabled = false;
		
		Restart.enabled = false;
		
		Exit.enabled = false;
		
		PauseMenu.enabled = false;

		Controller.enabled = true;
		
		Time.timeScale = 1;
	} 

	public void RestartPress()
	{
		source.PlayOneShot (ButtonSound, 1f);
		
		// Reset before loading, or the reloaded scene starts with time frozen.
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
	}

	public void ExitPress()
	{
		source.PlayOneShot (ButtonSound, 1f);

		Time.timeScale = 1;

		// Build index 0 is the main menu.
		Application.LoadLevel (0);
	} 
}
