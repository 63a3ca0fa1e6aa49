/*
 * Runs one timed challenge round against a target score kept in PlayerPrefs. Start loads the
 * level, the target and the running total "PScore" into yourscore, which the Score trigger scripts
 * raise through the static field. timemanage sizes the round time from "PScore". Update counts
 * down and at zero sets level_cleared or level_failed. OnGUI draws the HUD or the matching panel,
 * whose buttons write "Level", "PScore" and, through calculateScore, the next target before
 * loading a scene.
 */
using UnityEngine;
 

public class TimeAttackMode : MonoBehaviour
{
	public GUISkin skin;
	int targetscore;
	/// <summary>
	/// Cumulative across levels: Start loads it from "PScore", so a target is met by the running
	/// total, not by this round's points alone.
	/// </summary>
	public static int yourscore;
	public static int level;
	public static int time;
	bool GameEnd;
	bool unityplay=false;
	/// <summary>
	/// Static, so it carries over scene loads; Awake reads it before Start recomputes it through
	/// timemanage.
	/// </summary>
	public static float timeLeft = 30;
	public static bool level_cleared;
	public static bool level_failed;
	int newTarget;
	int adCount=0;
	GameObject hint;
	GameObject s2;
	bool pause=false;
	/// <summary>
	/// While true, the countdown, end check, Escape handling and HUD are all skipped. Being static,
	/// it keeps its value across loads until Start sets it from pref "s".
	/// </summary>
	public static bool letdo=true;
	public bool counter=false;
	
	void Start ()
	{
		level_cleared = false;
		level_failed = false;
		// With "s" at 1 the object tagged "p1" is hidden and the round runs; otherwise letdo holds
		// the round idle.
		if(PlayerPrefs.GetInt("s")==1)
        {
			hint=GameObject.FindGameObjectWithTag("p1");
			hint.SetActive(false);
			letdo=false;
		}
		else
		{
			letdo=true;
		}
		Shoot.goolscored=0;
		MyShootCalculator.shootcount=0;
		targetscore = PlayerPrefs.GetInt("TargetScore");
        level = PlayerPrefs.GetInt("Level");
        yourscore = PlayerPrefs.GetInt("PScore");
		time=(int)timeLeft;
		timemanage();
	}
	void Awake()
	{
	    GameEnd = false;	
		time=(int)timeLeft;	
		if(MyGoalKeeprLevel.timeManaged)
		{
			time=(int)timeLeft;
		}
		else
		{
			time=(int)timeLeft;
		}				        
        MyGoalKeeprLevel.missionSuccess = false;
	}
	
    void Update()
    {
		if(!letdo)
		{
	        // The int cast truncates, so time reads 0 once timeLeft drops below 1. From 25 seconds
	        // the round therefore ends after about 24 seconds. Pausing freezes the clock without
	        // ending the round.
	        if (time>0 && !pause)
	        {
				timeLeft -= Time.deltaTime;
				time=(int)timeLeft;                       

	        }
	        else if(!pause) 
	        {
	            GameEnd = true;           
	        }
		}		
        if (!letdo)
        {
			
			if (GameEnd)
			{
				// GameEnd stays true, so this verdict is recomputed every frame; only a pass saves
				// the total to "PScore".
				if (yourscore>= targetscore)
				{
					PlayerPrefs.SetInt("PScore", yourscore);
					level_cleared = true;
					level_failed = false;		
				}
				else 
				{
					print("outcondition"+time);
					level_failed = true;
					level_cleared = false;
				}
				
			}
		}
        if (!letdo )
        {

            if (Input.GetKeyDown(KeyCode.Escape))
            {
				print(MyGoalKeeprLevel.missionSuccess +"," +level_cleared + "," + level_failed);
                pause = true;
            }
        }
        // Past a total of 12000, DemoShoot.iswall is set and stays set here; the country menu's
        // play button clears it.
        if (yourscore > 12000)
        {
            DemoShoot.iswall = true;
        }
         // adCount allows one ad per scene load, even though the cleared/failed flags stay set on later
         // frames.
         if (level_cleared && adCount<1)
		{
			ADManager.GameplayAd();
			adCount++;
		}
		if(level_failed  && adCount<1)
		{
			ADManager.GameplayAd();
			adCount++;
		}
    }
    void OnGUI()
    {		
        if (!letdo && !MyGoalKeeprLevel.missionSuccess && !level_cleared && !level_failed)
        {
			
            GUI.Label(new Rect(0, Screen.height * 0.25f, Screen.width * 0.2f, Screen.height * 0.085f),string.Empty + targetscore,skin.customStyles[93]);
			GUI.Label(new Rect(0, Screen.height * 0.35f, Screen.width * 0.2f, Screen.height * 0.085f),string.Empty + yourscore,skin.customStyles[9]);
			GUI.Label(new Rect(0, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.085f), "    "+time,skin.customStyles[10]);
        }
        // Cleared panel. The Target and Score buttons carry no action and only lay out the two
        // values.
        if (level_cleared && !MyGoalKeeprLevel.missionSuccess && !level_failed)
        {
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "", skin.customStyles[4]);
            GUI.Box(new Rect(Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.8f), "", skin.customStyles[13]);
            
			if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.33f, Screen.width * 0.25f, Screen.height * 0.13f), "Target", skin.customStyles[15]))
            {

            }
			if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.52f, Screen.width * 0.25f, Screen.height * 0.13f), "Score", skin.customStyles[15]))
            {

            }
			if (GUI.Button(new Rect(Screen.width * 0.55f, Screen.height * 0.33f, Screen.width * 0.25f, Screen.height * 0.13f), " " + PlayerPrefs.GetInt("TargetScore"), skin.customStyles[15]))
			{
				
			}
			if (GUI.Button(new Rect(Screen.width * 0.55f, Screen.height * 0.52f, Screen.width * 0.25f, Screen.height * 0.13f),  " " + yourscore, skin.customStyles[15]))
			{
				
			}
			// "PScore" is written before calculateScore because that method reads it to build the
			// new target. Example: target 150 and total 180 give 150 % 3 == 0, so the next target
			// is 180 + 300 = 480.
			if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.71f, Screen.width * 0.25f, Screen.height * 0.13f), "", skin.customStyles[12]))
			{
				letdo=false;
				level_cleared=false;
				
                int level = PlayerPrefs.GetInt("Level");
                PlayerPrefs.SetInt("Level", level + 1);
				GameEnd=false;
				MyGoalKeeprLevel.noticeDone = 0;
				PlayerPrefs.SetInt("PScore",yourscore);
				calculateScore();
				Application.LoadLevel(0);

			}
			// Continues into the next round. Saving "PScore" first matters twice, since
			// calculateScore and timemanage both read it: a total of 3200 yields 30 seconds here.
			if (GUI.Button(new Rect(Screen.width * 0.55f, Screen.height * 0.71f, Screen.width * 0.25f, Screen.height * 0.13f), "", skin.customStyles[11]))
			{
				letdo=false;
		        MyGoalKeeprLevel.noticeDone = 0;

				PlayerPrefs.SetInt("PScore",yourscore);
				calculateScore();
				GameEnd=false;
                timemanage();
                level_cleared = false;
                int level = PlayerPrefs.GetInt("Level");
                PlayerPrefs.SetInt("Level", level + 1);
				Application.LoadLevel("1.Shoot");
			}     
        }
		
        // The fail screen needs time at 0; like the cleared screen it stays up over a pause, whose
        // menu is not drawn once the round is over.
        if (time<=0  && level_failed && !level_cleared && !MyGoalKeeprLevel.missionSuccess)
        {
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "", skin.customStyles[4]);
        
			GUI.Box(new Rect(Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.8f), "", skin.customStyles[90]);
			if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.33f, Screen.width * 0.25f, Screen.height * 0.13f), "Target", skin.customStyles[15]))
            {

            }
            if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.52f, Screen.width * 0.25f, Screen.height * 0.13f), "Score", skin.customStyles[15]))
            {

            }
            GUI.Label(new Rect(Screen.width*0.55f, Screen.height*0.33f, Screen.width * 0.25f, Screen.height * 0.13f), " "+PlayerPrefs.GetInt("TargetScore"),skin.customStyles[15]);
            GUI.Label(new Rect(Screen.width * 0.55f, Screen.height * 0.52f, Screen.width * 0.25f, Screen.height * 0.13f), " "+yourscore,skin.customStyles[15]);
            // Back to menu after a fail: the round's total is saved to "PScore", but the level is
            // not advanced.
            if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.71f, Screen.width * 0.25f, Screen.height * 0.125f), "", skin.customStyles[12]))
            {
                level_cleared = false;
                 
				level_failed =false;
				letdo=false;
                GameEnd = false;
                 
               
                level_failed = false;
                PlayerPrefs.SetInt("PScore", yourscore);
                Application.LoadLevel(0);

            }
            // Retry leaves "Level", "TargetScore" and "PScore" untouched. The reloaded round
            // therefore starts from the old saved total and the same target, dropping this round's
            // points.
            if (GUI.Button(new Rect(Screen.width * 0.55f, Screen.height * 0.71f, Screen.width * 0.25f, Screen.height * 0.125f), "", skin.customStyles[18]))
            {
				letdo=false;
				timemanage();
				Shoot.goolscored=0;
				timemanage();
                level_failed = false;
                
                MyShootCalculator.shootcount = 0;
                GameEnd = false;

                Application.LoadLevel("1.Shoot");

            }

        }
		// Pause panel: resume clears pause so the countdown continues. Restart reloads the round
		// without saving the total, and the last button returns to scene 0.
		if(pause && !level_cleared && !level_failed)
		{
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "", skin.customStyles[4]);
        
			GUI.Box(new Rect(Screen.width * 0.1f, Screen.height * 0.2f, Screen.width * 0.8f, Screen.height * 0.6f), "", skin.customStyles[19]);

			if (GUI.Button(new Rect(Screen.width * 0.375f, Screen.height * 0.375f, Screen.width * 0.25f, Screen.height * 0.1f), "", skin.customStyles[20]))
			{
				letdo=false;
				pause=false;
				
			}
			if (GUI.Button(new Rect(Screen.width * 0.375f, Screen.height * 0.5f, Screen.width * 0.25f, Screen.height * 0.1f), "", skin.customStyles[22]))
			{
				letdo=false;
				GameEnd=false;				
				Shoot.goolscored=0;
				timemanage();
                MyShootCalculator.shootcount = 0;
				Application.LoadLevel("1.Shoot");
				
			}
			if (GUI.Button(new Rect(Screen.width * 0.375f, Screen.height * 0.625f, Screen.width * 0.25f, Screen.height * 0.1f), "", skin.customStyles[21]))
			{
				letdo=false;
				GameEnd=false;
				level_cleared=false;
				level_failed=false;				
				Application.LoadLevel(0);				
			}
		}
    }
	/// <summary>
	/// Sets the next "TargetScore" from the current target and the saved total. Above 3, a multiple
	/// of 3 gives total + 300; a multiple of 5 gives total + 500 and sets timeLeft to 30; anything
	/// else gives target + 1000 with timeLeft 50. Example: target 500 and total 620 give 1120.
	/// Targets 1 and 2 grow by 150 and 200, and 0, 3 or negatives become 150.
	/// </summary>
	void calculateScore()
	{
		int targetScore=PlayerPrefs.GetInt("TargetScore");
		int pScore=PlayerPrefs.GetInt("PScore");
		if(targetScore>3)
		{
			if(targetScore%3==0)
			{
				newTarget=pScore+ 300;
			}
			else if(targetScore%5==0)
			{
				timeLeft=30;
				newTarget=pScore + 500;
			}
			else if(targetScore%5==0)
			{
				timeLeft=40;
				newTarget=pScore + 800;
			}
			else
			{
				timeLeft=50;
				newTarget=targetScore + 1000;
			}
		}
		else if(targetScore==2)
		{
			print("in condition 1"+5);
			newTarget = targetScore + 200;
		}
		else if(targetScore==1)
		{
			print("in condition 1"+6);
			newTarget = targetScore + 150;
		}
		else
		{
			newTarget =  150;
		}
        PlayerPrefs.SetInt("TargetScore",newTarget);
    }
    /// <summary>
    /// Sets timeLeft and time from the saved "PScore" by score bands, from 25 up to 140 seconds,
    /// and flags MyGoalKeeprLevel.timeManaged. The band bounds overlap and the first match wins, so
    /// 3000 gets 25 seconds and 3001 gets 30.
    /// </summary>
    public static void timemanage()
    {
		MyGoalKeeprLevel.timeManaged = true;
		int score = PlayerPrefs.GetInt("PScore");
		if(score <= 3000)
		{
			timeLeft = 25;
			time=(int)timeLeft;
		}
		else if(score >= 3000 && score <= 5000)
		{
			timeLeft = 30;
			time=(int)timeLeft;
		}
		else if(score >= 5000 && score <= 7000)
		{
			timeLeft = 40;
			time=(int)timeLeft;
		}
		else if(score >= 7000 && score <= 9000)
		{
			timeLeft = 50;
			time=(int)timeLeft;
		}
		else if(score >= 9000 && score <= 12000)
		{
			timeLeft = 60;
			time=(int)timeLeft;
		}
		else if(score >= 12000 && score <= 13000)
		{
			timeLeft = 70;
			time=(int)timeLeft;
		}
		else if(score >= 13000 && score <= 15000)
		{
			timeLeft= 80;
			time=(int)timeLeft;
		}
		else if(score>=15000 && score<=17000)
		{
			
				// This band covers 15001 to 17000, since 15000 falls in the band before it.
				// Besides its 90 seconds, it sets the goalkeeper to level 7 through
				// GoalKeeperLevel.share.
				GoalKeeperLevel.share.setLevel (7);
				timeLeft = 90;
				time=(int)timeLeft;

		}
	
		else if(score >= 17000 && score <= 19000)
		{
			timeLeft = 100;
			time=(int)timeLeft;
		}
		else if(score >= 19000 && score <= 21000)
		{
			timeLeft = 110;
			time=(int)timeLeft;
		}
		else if(score >= 21000 && score <= 23000)
		{
			timeLeft = 120;
			time=(int)timeLeft;
		}
		else if(score >= 23000 && score <= 25000)
		{
			timeLeft = 130;
			time=(int)timeLeft;
		}
		else if(score >= 25000)
		{
			// 25000 itself matched the previous band, so 140 seconds starts at 25001.
			timeLeft=140;
			time=(int)timeLeft;
		}
		else if(score >= 22000 )
		{
			timeLeft = 150;
			time=(int)timeLeft;
		}
		else  if(score == 25000)
		{
			timeLeft = 160;
			time=(int)timeLeft;
		}
		else
		{
			timeLeft = 170;
			time=(int)timeLeft;
		}
    }
}
