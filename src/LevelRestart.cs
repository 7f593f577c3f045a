using UnityEngine;

public class LevelRestart : MonoBehaviour {

	public Collider Trigger;
	// при входе в триггер происходит рестарт уровня
	public void OnTriggerEnter(Collider other){
		// Reloading rebuilds the scene, so collected keys and removed doors come back.
		Application.LoadLevel (Application.loadedLevel);			
	}
}
