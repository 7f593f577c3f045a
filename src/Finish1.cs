/*
 * Shows a finish screen when anything enters this trigger: it raises the saved "LevelSave" value
 * to UnlockLevel if that value is lower, pauses time, hides the controller canvas and plays a
 * sound. Both button handlers restore normal time before loading either the next scene by build
 * index or scene 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class Finish1 : MonoBehaviour {
	public Canvas Finish;
	public Button NextLevel;
	public Button Exit;
	public Collider finishline; 
	public Canvas Controller;
	public AudioClip FinishSound;	
	AudioSource source;
	public int UnlockLevel;
	void Start(){
		
		Finish = Finish.GetComponent<Canvas> ();
		Controller = Controller.GetComponent<Canvas> ();
		NextLevel = NextLevel.GetComponent<Button> ();
		Exit = Exit.GetComponent<Button> ();
		source = GetComponent<AudioSource> ();
		Exit.enabled = false;
		NextLevel.enabled = false;
		Finish.enabled = false;
	}
	public void OnTriggerEnter(Collider other){
		// If no value has been saved yet, GetInt returns 0, so any positive UnlockLevel is stored.
		if (PlayerPrefs.GetInt ("LevelSave") < UnlockLevel)
			PlayerPrefs.SetInt("LevelSave", UnlockLevel);
		Finish.enabled = true;
		Time.timeScale = 0f;
		Controller.enabled = false;
		NextLevel.enabled = true;
		Exit.enabled = true;
		source.PlayOneShot (FinishSound, 1f);

	}
	// По нажатии кнопки выполняет загрузку следующего уровня
	public void NextLevelPressed(){
		Time.timeScale = 1f;
		Controller.enabled = true;
		NextLevel.enabled = false;
		Exit.enabled = false;
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	// По нажатии кнопки выполняет возврат в главное меню
	public void ExitPressed(){
		Time.timeScale = 1f;
		Controller.enabled = true;
		NextLevel.enabled = false;
		Exit.enabled = false;
		Application.LoadLevel (0);
	}
}
