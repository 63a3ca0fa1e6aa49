/*
 * Runs a timed shooting round, 60 seconds by default. Start resets the shared statics: goals,
 * shots, score and goalkeeper level 0. It also clears g1 to g6 so MyGoalKeeprLevel shows each band
 * notice again. Update counts down unless paused and sets GameEnd at zero. Once the round ends it
 * computes accuracy one time and plays one ad. It also sets DemoShoot.iswall once the score passes
 * 12000. OnGUI draws the score and time, the end panel with stats and the saved best score, and
 * the pause panel.
 */
using UnityEngine;

public class OnlyTimeAttack : MonoBehaviour {
	public GUISkin skin;
	public float timeLeft = 60.0f;
	int targetscore;
	public static int yourscore = 0;
	public static int level;
	public static string MyStatus;
	int time;
	bool GameEnd;
	bool level_cleared;
	bool level_failed;
	int y ;
	bool pause;
	public static bool letdo;
	int count;
	float percent;
	bool unityplay ;
	string accuracy;
	int adCount;
	// Use this for initialization
	void Start () {
		GoalKeeperLevel.share.setLevel(0);
		PlayerPrefs.SetInt("s3",0);
		Shoot.goolscored = 0;
		MyShootCalculator.shootcount = 0;
		yourscore = 0;
		time = (int) timeLeft;
		PlayerPrefs.SetInt("g1",0);
		PlayerPrefs.SetInt("g2",0);
		PlayerPrefs.SetInt("g3",0);
		PlayerPrefs.SetInt("g4",0);
		PlayerPrefs.SetInt("g5",0);
		PlayerPrefs.SetInt("g6",0);
	}
	// Update is called once per frame
	void Update () {


		if(Input.GetKeyDown(KeyCode.Escape)){
			// Escape only sets pause. The pause panel is drawn only before GameEnd, so Escape on
			// the end screen shows nothing new.
			pause = true;
		}
		
		// While paused, both the countdown and the GameEnd check are skipped. Once time truncates
		// to 0, when timeLeft is below 1, the next unpaused frame ends the game.
		if (time > 0 && !pause) {
			timeLeft -= Time.deltaTime;
			time = (int)timeLeft;
		}
		else if(!pause){
			GameEnd = true;
		}
		
		
		if(GameEnd && count<1){
			// Example: 8 goals from 10 shots gives 80 and "80%". With no shots the division is
			// skipped and the text is "0%".
			percent = MyShootCalculator.shootcount > 0 ? (float)Shoot.goolscored/MyShootCalculator.shootcount*100f : 0f;
			accuracy = ((int)percent).ToString()+"%";
			count ++;
		}
		if(yourscore>12000){
			DemoShoot.iswall = true;
		}
		if(GameEnd && adCount<1){
			ADManager.GameplayAd();
			adCount++;
		}
	}
	void OnGUI(){
		if(!letdo){
			if(GUI.Button(new Rect(0,Screen.height * 0.3f,Screen.width * 0.2f, Screen.height * 0.1f), ""+string.Empty+yourscore+string.Empty ,skin.customStyles[9])){
			}
			if(GUI.Button(new Rect(0,Screen.height * 0.4f,Screen.width * 0.2f, Screen.height * 0.1f), "      "+time,skin.customStyles[10])){
				
			}
			
			
			
		}
		if(GameEnd){
			// OnGUI can run several times a frame, so these lines repeat. highTime is only written
			// when the current score is higher than the saved one.
			MyGoalKeeprLevel.noticeDone =0;
			if(PlayerPrefs.GetInt("highTime")<yourscore){
				PlayerPrefs.SetInt("highTime",yourscore);
			}
			GUI.Box(new Rect(0,0,Screen.width,Screen.height),"", skin.customStyles[4]);
			GUI.Box(new Rect(Screen.width * 0.1f,Screen.height*0.1f,Screen.width*0.8f,Screen.height*0.8f),"",skin.customStyles[27]);
			GUI.Label(new Rect(Screen.width* 0.45f, Screen.height* 0.28f,Screen.width* 0.2f,Screen.height* 0.09f),"  "+MyShootCalculator.shootcount,skin.customStyles[15]);
			GUI.Label(new Rect(Screen.width* 0.45f, Screen.height* 0.37f,Screen.width* 0.2f,Screen.height* 0.09f),"  "+Shoot.goolscored,skin.customStyles[15]);
			GUI.Label(new Rect(Screen.width* 0.45f, Screen.height* 0.47f,Screen.width* 0.2f,Screen.height* 0.09f),""+accuracy,skin.customStyles[15]);
			GUI.Label(new Rect(Screen.width* 0.45f, Screen.height* 0.57f,Screen.width* 0.2f,Screen.height* 0.09f)," "+yourscore,skin.customStyles[15]);
			GUI.Label(new Rect(Screen.width* 0.45f, Screen.height* 0.68f,Screen.width* 0.2f,Screen.height* 0.09f)," "+PlayerPrefs.GetInt("highTime"),skin.customStyles[15]);
			
			
			if(GUI.Button(new Rect(Screen.width*0.5f,Screen.height*0.83f,Screen.width* 0.2f,Screen.height*0.12f),"",skin.customStyles[29])){
				MyGoalKeeprLevel.noticeDone =0;
				MyShootCalculator.shootcount =0;
				Application.LoadLevel(0);
			}
			// Replay clears the shared counters before reloading the timer scene, so the HUD does
			// not show old values before Start runs again.
			if(GUI.Button(new Rect(Screen.width*0.25f,Screen.height*0.83f,Screen.width* 0.2f,Screen.height*0.12f),"",skin.customStyles[30])){
				MyGoalKeeprLevel.noticeDone =0;
				Shoot.goolscored = 0;
				MyShootCalculator.shootcount =0;
				yourscore = 0;
				Application.LoadLevel("1.Shoot _timer");
			}
		}
		if(pause && !GameEnd){
			GUI.Box(new Rect(0,0,Screen.width,Screen.height),"", skin.customStyles[4]);
			GUI.Box(new Rect(Screen.width * 0.1f,Screen.height*0.1f,Screen.width*0.8f,Screen.height*0.8f),"",skin.customStyles[19]);
			if(GUI.Button(new Rect(Screen.width*0.375f,Screen.height*0.325f,Screen.width*0.25f,Screen.height*0.13f),"",skin.customStyles[20])){
				pause = false;
			}
			// Restart clears GameEnd and the counters, then reloads the timer scene.
			if(GUI.Button(new Rect(Screen.width*0.375f,Screen.height*0.525f,Screen.width*0.25f,Screen.height*0.13f),"",skin.customStyles[22])){
				Shoot.goolscored = 0;
				MyShootCalculator.shootcount =0;
				yourscore = 0;
				GameEnd = false;
				Application.LoadLevel("1.Shoot _timer");
			}
			if(GUI.Button(new Rect(Screen.width*0.375f,Screen.height*0.725f,Screen.width*0.25f,Screen.height*0.13f),"",skin.customStyles[21])){
				GameEnd = false;
				Application.LoadLevel(0);
			}
		}
	}
}
