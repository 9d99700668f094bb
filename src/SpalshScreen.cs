/*
 * Connects game services and fades the logo in. It loads scene 1 after two seconds, or at once on
 * a click; Escape quits.
 */
using UnityEngine;

public class SpalshScreen : MonoBehaviour{
	public GameObject logo;
	// Use this for initialization
	void Start () {
		//logo intro
		SA_Singleton<UM_GameServiceManager>.instance.Connect();
		Invoke("loadMenuLevel",2);
		
		iTween.FadeTo(logo,1,0.5f);
		// Keeps the screen awake for the session.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	void loadMenuLevel(){
		Application.LoadLevel(1);
	}

    void Update()
    {
        if (Input.GetKey(KeyCode.Mouse0))
        {
            loadMenuLevel();
        }  
        if (Input.GetKey(KeyCode.Escape))
            {
                Application.Quit();
            }
    }
}
