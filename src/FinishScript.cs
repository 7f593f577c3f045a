using UnityEngine;
using UnityEngine.UI;


public class FinishScript : MonoBehaviour {

    public Canvas Finish;
    public UnityEngine.UI.Button NextLevel;
    public UnityEngine.UI.Button Exit;
    public Collider finishline;
    public Canvas Controller;
		// Use this for initialization
    void Start()
    {
        Finish = Finish.GetComponent<Canvas>();
        Controller = Controller.GetComponent<Canvas>();
       
        NextLevel = NextLevel.GetComponent<UnityEngine.UI.Button>();
        Exit = Exit.GetComponent<UnityEngine.UI.Button>();

        // The panel and its buttons stay hidden until the trigger fires.
        Exit.enabled = false;
        NextLevel.enabled = false;
        Finish.enabled = false;
    }

    /// <summary>
    /// Fires for any collider that enters this trigger, whatever it is.
    /// </summary>
    public void OnTriggerEnter(Collider other) // lo que pasa cuando has finalizado
        // the event when the player finishes
    {
        Finish.enabled = true;
        Controller.enabled = false;
        NextLevel.enabled = true;
        Exit.enabled = true;

    }
    public void NextLevelPressed()   // change to the next level (the next scene)
    {
        // Loads the scene at the next build index, e.g. index 2 loads index 3.
        Application.LoadLevel(Application.loadedLevel + 1);

    }
    public void ExitPressed()
    {
        Application.LoadLevel(0); //change to the primary menu
    }
}
