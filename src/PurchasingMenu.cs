/*
 * Shows a country picker over a full-screen backdrop and starts the chosen game mode. Two
 * PlayerPrefs keys hold the choice: "country" is a position from 1 to 39, and "f_value" is the
 * skin style index of its flag, from 43 to 81. That normally makes flag_value equal to country
 * plus 42. Start restores both keys, the arrow buttons step them together, and countryName turns
 * flag_value into the caption. The play button resets counters and mode prefs by
 * GameMode.levelname, then loads that mode's scene.
 */
using UnityEngine;

public class PurchasingMenu : MonoBehaviour
{
	public GUISkin skin;
	public string countryname = "";
	/// <summary>
	/// Index into skin.customStyles for the flag drawn in OnGUI; countryName also switches on it.
	/// </summary>
	private int flag_value;

	// Use this for initialization
	void Start ()
	{
		// A missing key reads as 0, so a first run takes the else branch and seeds country 1 with
		// the Brazil flag at style 43. A stored 1 takes the same branch and gives the same result.
		int value=PlayerPrefs.GetInt("country");
		if(value>1)
		{
			flag_value=PlayerPrefs.GetInt("f_value");
			countryName();
		}
		else
		{
			PlayerPrefs.SetInt("country",1);
			countryname="Brazil";
			flag_value=43;
			PlayerPrefs.SetInt("f_value",flag_value);
		}
	}
	
	// Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape goes to the scene one build index below the current one.
            Application.LoadLevel(Application.loadedLevel - 1);
        }
    }

    void OnGUI()
    {
        GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "", skin.customStyles[4]);
        
        GUI.Box(new Rect(Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.8f), "", skin.customStyles[88]);
        
        GUI.Label(new Rect(Screen.width * 0.25f, Screen.height * 0.275f, Screen.width * 0.5f, Screen.height * 0.5f), "", skin.customStyles[flag_value]);
        
        GUI.Label(new Rect(Screen.width * 0.25f, Screen.height * 0.75f, Screen.width * 0.5f, Screen.height * 0.2f), countryname,skin.customStyles[82]);
        
        // Play clears "s" and DemoShoot.iswall before branching, so every mode starts with them
        // off. A levelname that matches no branch loads nothing.
        if (GUI.Button(new Rect(Screen.width * 0.76f, Screen.height * 0.8f, Screen.width * 0.12f, Screen.height * 0.08f), "", skin.customStyles[83]))
        {
           	PlayerPrefs.SetInt("s",0);
			DemoShoot.iswall=false;
            if (GameMode.levelname == "Timer")
            {
                Application.LoadLevel("1.Shoot _timer");
            }
            else if (GameMode.levelname == "challange")
            {
				PlayerPrefs.SetInt("s",0);
				Shoot.goolscored=0;
				MyShootCalculator.shootcount=0;
				// "ar" 0 makes the Score trigger scripts credit TimeAttackMode instead of
				// ArcadeMode.
				PlayerPrefs.SetInt("ar",0);
                // A Level of 0, as on a first challenge, seeds level 1 with a target of 150;
                // otherwise the saved level and target carry on.
                if (PlayerPrefs.GetInt("Level") == 0)
                {
                    PlayerPrefs.SetInt("Level", 1);
                    PlayerPrefs.SetInt("TargetScore", 150);
                   
                }

                Application.LoadLevel("1.Shoot");
            }
            else if (GameMode.levelname == "arcade")
            {
				Shoot.goolscored=0;
				MyShootCalculator.shootcount=0;
                // Arcade starts with 10 chances and a zeroed saved score, and "ar" 1 routes
                // trigger points to ArcadeMode.
                Shoot.playerchances = 10;
				PlayerPrefs.SetInt("ar",1);
				PlayerPrefs.SetInt("currentscore",0);
                Application.LoadLevel("1.Shoot arcade");
            }
            else if (GameMode.levelname == "dontmiss")
            {
				Shoot.goolscored=0;
				PlayerPrefs.SetInt("s",0);
				PlayerPrefs.SetInt("s2",0);
				MyShootCalculator.shootcount=0;
                 Application.LoadLevel("1.Shoot _dontmiss");
            }
            else
            {
            }
        }
		
	// Left arrow moves back one country unless it is already at 1. flag_value only steps down
	// while above 43, which keeps the style index at or above the first flag. Example: country 5
	// with flag 47 (Argentina) becomes country 4 with flag 46 (Bosnia & Herzegovina).
	if (GUI.Button(new Rect(Screen.width * 0.14f, Screen.height * 0.45f, Screen.width * 0.04f, Screen.height * 0.15f), "", skin.customStyles[40])) 
	{
		int value=PlayerPrefs.GetInt("country");
		print(flag_value + "," + value);
		if(value>1)
		{
			if(flag_value>43)
			{
				flag_value--;					
			}
			value--;	
			PlayerPrefs.SetInt("country",value);			
			PlayerPrefs.SetInt("f_value",flag_value);
		}	
		countryName();
		// This label is drawn only in the event pass where the click registered; the flag shown
		// every frame comes from the label near the top of OnGUI.
		GUI.Label(new Rect(Screen.width * 0.23f, Screen.height * 0.25f, Screen.width * 0.55f, Screen.height * 0.5f), "", skin.customStyles[flag_value]);		
	}
	// Right arrow mirrors the left one, capped at country 39 and flag 81 (USA). f_value is written
	// only when the flag actually moved.
	if (GUI.Button(new Rect(Screen.width * 0.82f, Screen.height * 0.45f, Screen.width * 0.04f, Screen.height * 0.15f), "", skin.customStyles[41])) {
			print(flag_value);						
			print("ok");	
			int value=PlayerPrefs.GetInt("country");
			if(value<39)
			{
				value++;
				if(flag_value<81)
				{
					flag_value++;
					PlayerPrefs.SetInt("f_value",flag_value);
				}
				PlayerPrefs.SetInt("country",value);
			}
			countryName();
			GUI.Label(new Rect(Screen.width * 0.23f, Screen.height * 0.25f, Screen.width * 0.55f, Screen.height * 0.5f), "", skin.customStyles[flag_value]);
		
		}		
	}
	
	/// <summary>
	/// Maps flag_value 43 to 81 onto a caption through a chain of equality tests. Any other value,
	/// such as an out-of-range stored f_value, shows "NOT FOUND".
	/// </summary>
	void countryName()
	{
		if(flag_value==43)
		{
			countryname="Brazil";
		}
		else if(flag_value==44)
		{
			countryname="Austria";
		}
		else if(flag_value==45)
		{
			countryname="Belgium";
		}
		else if(flag_value==46)
		{
			countryname="Bosnia & Herzegovina";
		}
		else if(flag_value==47)
		{
			countryname="Argentina";
		}
		else if(flag_value==48)
		{
			countryname="Chile";
		}
		else if(flag_value==49)
		{
			countryname="Colombia";
		}
		else if(flag_value==50)
		{
			countryname="Costa Rica state";
		}
		else if(flag_value==51)
		{
			countryname="Côte d'Ivoire";
		}
		else if(flag_value==52)
		{
			countryname="Croatia";
		}
		else if(flag_value==53)
		{
			countryname="Czech Republic";
		}
		else if(flag_value==54)
		{
			countryname="Denmark";
		}
		else if(flag_value==55)
		{
			countryname="Ecuador";
		}
		else if(flag_value==56)
		{
			countryname="England";
		}
		else if(flag_value==57)
		{
			countryname="France";
		}
		else if(flag_value==58)
		{
			countryname="Germany";
		}
		else if(flag_value==59)
		{
			countryname="Ghana";
		}
		else if(flag_value==60)
		{
			countryname="Greece";
		}
		else if(flag_value==61)
		{
			countryname="Guinea";
		}
		else if(flag_value==62)
		{
			countryname="Hungary";
		}
		else if(flag_value==63)
		{
			countryname="Iran";
		}
		else if(flag_value==64)
		{
			countryname="Iraq";
		}
		else if(flag_value==65)
		{
			countryname="Italy";
		}
		else if(flag_value==66)
		{
			countryname="Mexico";
		}
		else if(flag_value==67)
		{
			countryname="Netherlands";
		}
		else if(flag_value==68)
		{
			countryname="Paraguay";
		}
		else if(flag_value==69)
		{
			countryname="Poland";
		}
		else if(flag_value==70)
		{
			countryname="Portugal";
		}
		else if(flag_value==71)
		{
			countryname="Romania";
		}
		else if(flag_value==72)
		{
			countryname="Russia";
		}
		else if(flag_value==73)
		{
			countryname="Senegal";
		}
		else if(flag_value==74)
		{
			countryname="Slovakia";
		}
		else if(flag_value==75)
		{
			countryname="Spain";
		}
		else if(flag_value==76)
		{
			countryname="Sweden";
		}
		else if(flag_value==77)
		{
			countryname="Switzerland";
		}
		else if(flag_value==78)
		{
			countryname="Turkey";
		}
		else if(flag_value==79)
		{
			countryname="Ukraine";
		}
		else if(flag_value==80)
		{
			countryname="Uruguay";
		}
		else if(flag_value==81)
		{
			countryname="USA";
		}
		else
		{
			countryname="NOT FOUND";
		}
	}
}
