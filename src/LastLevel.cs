/*
 * Finish trigger for the last level, without a next-level button or progress save: entering it
 * pauses time, shows the finish canvas and exit button, hides the controller canvas and plays a
 * sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class LastLevel : MonoBehaviour {
	// Скрипт для последнего уровня, не былло необходимости открыват ьничего кроме канваса и кнопки выхода
	public Canvas Finish;
	public Button Exit;
	public Collider finishline; 
	public Canvas Controller;
	public AudioClip FinishSound;
	AudioSource source;

	void Start(){
		Finish = Finish.GetComponent<Canvas> ();
		Controller = Controller.GetComponent<Canvas> ();
		Exit = Exit.GetComponent<Button> ();
		source = GetComponent<AudioSource> ();
		Exit.enabled = false;
		Finish.enabled = false;
	}
	public void OnTriggerEnter(Collider other){
		Finish.enabled = true;
		Time.timeScale = 0f;
		Controller.enabled = false;
		Exit.enabled = true;
		source.PlayOneShot (FinishSound, 1f);
	}
	public void ExitPressed(){
		// Time scale is reset before loading scene 0 so the menu does not start paused.
		Time.timeScale = 1f;
		Controller.enabled = true;
		Exit.enabled = false;
		Application.LoadLevel (0);
	}

}
