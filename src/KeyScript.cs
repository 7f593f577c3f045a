using UnityEngine;

public class KeyScript : MonoBehaviour {
	public GameObject Door;
	public GameObject Text;
	public float keys = 1;
	public float keysup;
	public AudioClip KeySound;
	AudioSource source;

	void Start(){
		source = GetComponent<AudioSource>();
	}
	// Достаточно собранных ключей - Дверь и Текст удаляются
	void Update () {
		// Exact equality: each pickup adds one, so the door opens only when keysup reaches keys
		// exactly.
		if (keysup == keys) {
			Destroy (Door);
			Destroy (Text);
		}
	}
	// При столкновении игрока с ключом - он подбирается - прибавлятся одно очко
	void OnTriggerEnter(Collider Other){
		if (GameObject.FindGameObjectWithTag ("KeyTag") && Other.CompareTag ("KeyTag")) {
			source.PlayOneShot (KeySound, 1f);
			keysup = keysup + 1;

		}
	}
}
