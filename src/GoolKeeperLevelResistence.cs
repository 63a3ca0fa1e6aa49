/*
 * Shows a fixed full-screen panel with a message about goalkeeper strength, picked once in Start
 * from the saved "gklevel" value; its button does nothing when clicked.
 */
using UnityEngine;

public class GoolKeeperLevelResistence : MonoBehaviour {

	public GUISkin skin;
	public static string str = "waiting";
	int level;
	string message;
	string strv = "5";
	// Use this for initialization
	void Start () {
		level = PlayerPrefs.GetInt("gklevel");
		// Example: 0 or 1 gives Normal and 3 gives Medium. A negative value fails both range
		// tests, so it falls to "full".
		if(level>=0 && level<2){
			message = "Goal Keeper Resistence is Normal";
		}
		else if(level>=2 && level<=4){
			message = "Goal Keeper Resistence is Medium";
		}
		else{
			message = "Goal Keeper Resistence is full";
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI () {
		GUI.Box (new Rect (0, 0, Screen.width, Screen.height), "", skin.customStyles [4]);
		GUI.Box(new Rect(Screen.width* 0.13f, Screen.height* 0.16f, Screen.width * 0.75f, Screen.height * 0.8f), "", skin.customStyles[85]);
		if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height * 0.81f, Screen.width * 0.12f, Screen.height * 0.12f), "", skin.customStyles[83])) {
		
		}

		GUI.Label(new Rect(Screen.width* 0.35f, Screen.height* 0.28f, Screen.width * 0.55f, Screen.height * 0.5f), message, skin.customStyles[86]);
		
		
	}
}
