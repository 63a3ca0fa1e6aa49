/*
 * Title menu: the first button loads ModeScene, and Escape switches OnGUI to an exit panel drawn
 * over the backdrop until that panel clears the flag.
 */
using UnityEngine;

public class StartScene : MonoBehaviour
{

	public GUISkin skin;
	bool exit = false;
	/// <summary>
	/// Static, so it survives scene loads. The sound prefs are forced on only in the first
	/// StartScene of each app run, and later visits leave them as they are.
	/// </summary>
	static public int i=1;

	// Use this for initialization
	void Start ()
	{
		if(i==1)
		{
			PlayerPrefs.SetInt("SoundOn",1);
			PlayerPrefs.SetInt("SoundOff",0);
			i=2;	
		}
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			exit = true;
		}

	}

	void OnGUI()
	{
		GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "", skin.customStyles[0]);
		if (!exit)
		{
			
			if (GUI.Button(new Rect(Screen.width * 0.75f, Screen.height * 0.5f, Screen.width * 0.2f, Screen.height * 0.1f), "", skin.customStyles[1]))
			{
				Application.LoadLevel("ModeScene");
			}
			if (GUI.Button(new Rect(Screen.width * 0.75f, Screen.height * 0.65f, Screen.width * 0.2f, Screen.height * 0.1f), "", skin.customStyles[2]))
			{
				
			}
			if (GUI.Button(new Rect(Screen.width * 0.75f, Screen.height * 0.8f, Screen.width * 0.2f, Screen.height * 0.1f), "", skin.customStyles[3]))
			{
				
			}
		}
		else
		{
			// Exit panel: the style 23 button keeps it open by setting exit again, and the style
			// 24 button returns to the menu.
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "", skin.customStyles[4]);
			GUI.Box(new Rect(Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.7f), "", skin.customStyles[25]);
			if (GUI.Button(new Rect(Screen.width * 0.18f, Screen.height * 0.25f, Screen.width * 0.25f, Screen.height * 0.1f), "", skin.customStyles[23]))
			{
				exit = true;
			}
			if (GUI.Button(new Rect(Screen.width * 0.18f, Screen.height * 0.38f, Screen.width * 0.25f, Screen.height * 0.1f), "", skin.customStyles[24]))
			{
				exit = false;
			}
			if (GUI.Button(new Rect(Screen.width * 0.18f, Screen.height *0.5f, Screen.width * 0.25f, Screen.height * 0.1f), "", skin.customStyles[2]))
			{
				
			}

		}





	

		
	}
}
