/*
 * Shows the finish screen when any collider enters this object's trigger: Start hides the finish
 * canvas and both buttons, OnTriggerEnter shows them and hides the controller canvas, and the
 * buttons load the next build index or index 0.
 */
using UnityEngine;
using UnityEngine.UI;


public class FinishScript1Level : MonoBehaviour {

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

        Exit.enabled = false;
        NextLevel.enabled = false;
        Finish.enabled = false;
    }

    public void OnTriggerEnter(Collider other) // lo que pasa cuando has finalizado
    {
        Finish.enabled = true;
        Controller.enabled = false;
        NextLevel.enabled = true;
        Exit.enabled = true;

    }
    public void NextLevelPressed()
    {
        // Scenes are loaded by build index, so from scene index 2 this loads index 3.
        Application.LoadLevel(Application.loadedLevel+1); //change to the next level
    }
    public void ExitPressed()
    {
        Application.LoadLevel(0); //change to the primary menu
    }
}
