using UnityEngine;

public class KeysDestroy : MonoBehaviour {



	// Ключ удаляется если прикоснулся к нему игрок
	public GameObject Me;
	void OnTriggerEnter(Collider other){
		if (GameObject.FindGameObjectWithTag ("Player") && other.CompareTag ("Player")) {
			// Removes the object assigned to Me, not necessarily this one.
			Destroy (Me);
		}
	}
}
