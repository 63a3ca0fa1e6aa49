/*
 * Turns the current score into a goalkeeper level and handles the unlock popup for the next game
 * mode. Update reads the score from whichever mode the scene runs, calls
 * GoalKeeperLevel.share.setLevel with 0 to 6 by score band, and shows the s2 notice once per band
 * above 3000, saving g1 to g6 so it is not shown again. When a mode's unlock key is unset and the
 * score reaches 16000, it raises missionSuccess and plays one ad. OnGUI then draws the unlock
 * panel, and its button saves the key that GameMode reads.
 */
using UnityEngine;

public class MyGoalKeeprLevel : MonoBehaviour {

	public GUISkin skin;
	int count;
	public float timeLeft = 5.0f;
	float noticeTime;
	public GameObject s2;
	int countergame;
	int playerscore;
	bool callOnce;
	public static int temp1;
	/// <summary>
	/// Static, so it is shared with other scripts; OnlyTimeAttack sets it to 0 at game end.
	/// </summary>
	public static int noticeDone;
	public static bool timeManaged = false;
	public static bool missionSuccess;
	int time;
	int counter;
	// Use this for initialization
	void Start () {
		// noticeDone keeps the starting countdown, so each band restarts its notice from the
		// inspector value.
		time = (int) timeLeft;
		noticeTime = timeLeft;
		if(Application.loadedLevelName == "1.Shoot"){
			playerscore = PlayerPrefs.GetInt("PScore");
			
			// Only the first branch can run: any score above 5000 is also above 3000, so noticeDone is
			// 1 for all scores over 3000.
			if(playerscore>3000){
				noticeDone =1;
			}
			else if(playerscore>5000){
				noticeDone =2;
			}
			
			else if(playerscore>7000){
				noticeDone =3;
			}
			else if(playerscore>10000){
				noticeDone =4;
			}
			else if(playerscore>14000){
				noticeDone =5;
			}
			else if(playerscore>16000){
				noticeDone =6;
			}
		}
		else{
			noticeDone =0;
		}
		
		s2.SetActive(false);
		missionSuccess = false;
	}
	void Awake(){
	}
	// Update is called once per frame
	void Update () {
		// Timer, arcade and don't-miss scenes each take the live score from their mode's static
		// field; any other scene uses the saved PScore.
		if(Application.loadedLevelName == "1.Shoot _timer"){
			playerscore = OnlyTimeAttack.yourscore;
		}
		else if(Application.loadedLevelName == "1.Shoot arcade"){
			playerscore = ArcadeMode.yourscore;
		}
		else if(Application.loadedLevelName == "1.Shoot _dontmiss"){
			playerscore = DontMissTimer.yourscore;
		}
		else{
			playerscore = PlayerPrefs.GetInt("PScore");
		}
		// The band limits overlap, and the order of the else-ifs settles the edges. 3000 gives
		// level 0, 5000 gives level 1 and 7000 gives level 2, while anything above 16000 falls to
		// level 6.
		if(playerscore <=3000){
			GoalKeeperLevel.share.setLevel(0);
		}
		else if(playerscore >=3000 && playerscore <= 5000){
			GoalKeeperLevel.share.setLevel(1);
			if(PlayerPrefs.GetInt("g1")!=1){
				// The countdown is shared across bands; it restarts when a band's notice ends, so
				// the next band shows it for as long.
				if (time > 0) {
					timeLeft -= Time.deltaTime;
					time = (int)timeLeft;
				}
				
				// noticeDone is reset to 0 every frame here.
				noticeDone=0;
				if(time>0){
					s2.SetActive(true);
				}
				else{
					// noticeDone guards the once-only save; with the reset above it stays below 1 on
					// each frame.
					if(noticeDone<1){
						PlayerPrefs.SetInt("g1",1);
						timeLeft = noticeTime;
						time = (int)timeLeft;
						s2.SetActive(false);
						noticeDone++;
					}
				}
			}
		}
		else if(playerscore >= 5000 && playerscore<=7000){
			// A saved g1 marks the previous notice as done, so noticeDone goes back to 0 and this
			// band's notice can reach its save.
			if(PlayerPrefs.GetInt("g1")==1){
				noticeDone=0;
			}
			GoalKeeperLevel.share.setLevel(2);
			if(PlayerPrefs.GetInt("g2")!=1){
				if (time > 0) {
					timeLeft -= Time.deltaTime;
					time = (int)timeLeft;
				}
				if(time>0){
					s2.SetActive(true);
				}
				else{
					if(noticeDone<1){
						PlayerPrefs.SetInt("g2",1);
						timeLeft = noticeTime;
						time = (int)timeLeft;
						s2.SetActive(false);
						noticeDone++;
					}
				}
			}
			// When g2 was already saved on entering this band, this hides s2 once and uses up
			// noticeDone.
			if(PlayerPrefs.GetInt("g2")==1 && noticeDone<1){
				s2.SetActive(false);
				noticeDone++;
			}
			
			print(PlayerPrefs.GetInt("g2")+"second"+noticeDone);
		}
		else if(playerscore >= 7000 && playerscore<=10000){
			if(PlayerPrefs.GetInt("g2")==1){
				noticeDone=0;
			}
			GoalKeeperLevel.share.setLevel(3);
			if(PlayerPrefs.GetInt("g3")!=1){
				if (time > 0) {
					timeLeft -= Time.deltaTime;
					time = (int)timeLeft;
				}
				if(time>0){
					s2.SetActive(true);
				}
				else{
					if(noticeDone<1){
						PlayerPrefs.SetInt("g3",1);
						timeLeft = noticeTime;
						time = (int)timeLeft;
						s2.SetActive(false);
						noticeDone++;
					}
				}
			}
		}
		else if(playerscore >= 10000 && playerscore<=14000){
			if(PlayerPrefs.GetInt("g3")==1){
				noticeDone=0;
			}
			GoalKeeperLevel.share.setLevel(4);
			if(PlayerPrefs.GetInt("g4")!=1){
				if (time > 0) {
					timeLeft -= Time.deltaTime;
					time = (int)timeLeft;
				}
				if(time>0){
					s2.SetActive(true);
				}
				else{
					if(noticeDone<1){
						PlayerPrefs.SetInt("g4",1);
						timeLeft = noticeTime;
						time = (int)timeLeft;
						s2.SetActive(false);
						noticeDone++;
					}
				}
			}
		}
		else if(playerscore >= 14000 && playerscore<=16000){
			if(PlayerPrefs.GetInt("g4")==1){
				noticeDone=0;
			}
			GoalKeeperLevel.share.setLevel(5);
			if(PlayerPrefs.GetInt("g5")!=1){
				if (time > 0) {
					timeLeft -= Time.deltaTime;
					time = (int)timeLeft;
				}
				if(time>0){
					s2.SetActive(true);
				}
				else{
					if(noticeDone<1){
						PlayerPrefs.SetInt("g5",1);
						timeLeft = noticeTime;
						time = (int)timeLeft;
						s2.SetActive(false);
						noticeDone++;
					}
				}
			}
		}
		else{
			if(PlayerPrefs.GetInt("g5")==1){
				noticeDone=0;
			}
			// The last band does not restart the countdown because no later band follows.
			if(PlayerPrefs.GetInt("g6")!=1){
				if (time > 0) {
					timeLeft -= Time.deltaTime;
					time = (int)timeLeft;
				}
				if(time>0){
					s2.SetActive(true);
				}
				else{
					if(noticeDone<1){
						PlayerPrefs.SetInt("g6",1);
						s2.SetActive(false);
						noticeDone++;
					}
				}
			}
			GoalKeeperLevel.share.setLevel(6);
		}

		// Each mode has its own unlock test. 1.Shoot needs araceunlock unset and 16000 points.
		// Arcade also needs Shoot.playerchances below 1. Don't-miss also needs
		// DontMissTimer.GameEnd, and it clears that flag.
		if(Application.loadedLevelName == "1.Shoot"){
			if(PlayerPrefs.GetInt("araceunlock")!=1){
			if(countergame<1){
				if(playerscore >= 16000){
						TimeAttackMode.level_cleared = false;
						missionSuccess = true;
						// counter starts at 0 and is only ever increased, so the ad runs at most
						// once for this component.
						if(counter == 0){
							ADManager.GameplayAd();
							counter ++;
						}
					}
				}
				
			}
		}
		else if(Application.loadedLevelName == "1.Shoot arcade"){
			if(PlayerPrefs.GetInt("dontmiss")!=1){
				if(countergame<1){
					if(playerscore >= 16000 && Shoot.playerchances<1){
						ArcadeMode.isEnd = false;
						missionSuccess= true;
						if(counter == 0){
							ADManager.GameplayAd();
							counter ++;
						}
					}
				}
			}
		}
		else if(Application.loadedLevelName == "1.Shoot _dontmiss"){
			print ("in condition");
			if(PlayerPrefs.GetInt("timergame")!=1){
				if(countergame<1){
					if(playerscore >= 16000 && DontMissTimer.GameEnd){
						DontMissTimer.GameEnd = false;
						missionSuccess= true;
						if(counter == 0){
							ADManager.GameplayAd();
							counter ++;
						}
					}
				}
			}
			else{
				
			}
		}
		else{
			
		}

	}
	void OnGUI(){
		
		if(missionSuccess){
			GUI.Box(new Rect(0,0,Screen.width,Screen.height),"", skin.customStyles[4]);
			GUI.Box(new Rect(Screen.width * 0.1f,Screen.height*0.1f,Screen.width*0.8f,Screen.height*0.8f),"",skin.customStyles[87]);
			
			if(Application.loadedLevelName == "1.Shoot"){
				GUI.Label(new Rect(Screen.width * 0.12f, Screen.height * 0.52f, Screen.width * 0.7f, Screen.height * 0.1f),"Round 2 Of Game Has been Unlocked", skin.customStyles[15]);
			}
			else if(Application.loadedLevelName == "1.Shoot arcade"){
				GUI.Label(new Rect(Screen.width * 0.12f, Screen.height * 0.52f, Screen.width * 0.7f, Screen.height * 0.1f),"Round 3 Of Game Has been Unlocked", skin.customStyles[15]);
			}
			else if(Application.loadedLevelName == "1.Shoot _dontmiss"){
			
				GUI.Label(new Rect(Screen.width * 0.12f, Screen.height * 0.52f, Screen.width * 0.7f, Screen.height * 0.1f),"Round 4 Of Game Has been Unlocked", skin.customStyles[15]);
			}
			else{
				
			}
			// Saving the key stops Update from raising missionSuccess again on the next frame,
			// because each mode's test first checks that key. In the arcade and don't-miss scenes
			// the mode's end flag is also set back to true.
			if(GUI.Button(new Rect(Screen.width * 0.75f,Screen.height*0.75f,Screen.width*0.12f,Screen.height*0.12f),"",skin.customStyles[83])){
				if(Application.loadedLevelName == "1.Shoot"){
					print(missionSuccess);
					PlayerPrefs.SetInt("araceunlock",1);
					
					
					missionSuccess = false;

				}
				if(Application.loadedLevelName == "1.Shoot arcade"){
					print(missionSuccess);
					ArcadeMode.isEnd = true;
					PlayerPrefs.SetInt("dontmiss",1);
					
					missionSuccess = false;
				}
				if(Application.loadedLevelName == "1.Shoot _dontmiss"){
					print(missionSuccess);
					DontMissTimer.GameEnd = true;
					PlayerPrefs.SetInt("timergame",1);
					
					
					missionSuccess = false;
				}
			}
			}
			
			
		}
}
