/*
 * Runs the arcade shooting mode. Start clears six per-run PlayerPrefs flags, decides from saved
 * flags whether the tutorial hint stays up, and zeroes the static counters shared with Shoot and
 * MyShootCalculator. Update watches those counters: it ends the game once Shoot.playerchances
 * reaches zero, then saves a new best under "high", works out accuracy once and requests one ad.
 * OnGUI draws the in-game chances and score panel after the hint is gone, the results screen once
 * isEnd is set, and the pause menu opened with Escape. Its buttons either load build index 0 or
 * reload the arcade scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ArcadeMode : MonoBehaviour
{

    public GUISkin skin;
    bool pause;
    public static int yourscore;
    int count;
    private int highscore;
    /// <summary>
    /// Static and public, so other classes can read it and it outlives scene loads; Start sets it
    /// back to false.
    /// </summary>
    public static bool isEnd;

    bool unityplay;
    float percent;
    /// <summary>
    /// True while the tutorial hint is meant to be up. OnGUI hides the chances and score panel
    /// until this turns false, which DisableObject.m_disable also does when the hint is dismissed.
    /// </summary>
    public static bool letdo = true;
    GameObject hint;

    // Use this for initialization
    void Start()
    {
        PlayerPrefs.SetInt("g1", 0);
        PlayerPrefs.SetInt("g2", 0);
        PlayerPrefs.SetInt("g3", 0);
        PlayerPrefs.SetInt("g4", 0);
        PlayerPrefs.SetInt("g5", 0);
        PlayerPrefs.SetInt("g6", 0);

        // DisableObject.m_disable stores s1 as 1 in the arcade scene, so a dismissed hint is
        // hidden at once on later runs. FindGameObjectWithTag only finds active objects, so the
        // hint must be active when this runs.
        if (PlayerPrefs.GetInt("s1") == 1)
        {
            print(PlayerPrefs.GetInt("incindition"));
            hint = GameObject.FindGameObjectWithTag("p1");
            hint.SetActive(false);
            letdo = false;
        }
        else
        {
            print("out condition" + PlayerPrefs.GetInt("s1"));
            letdo = true;
        }

        // These statics survive scene loads, so every run resets them here.
        yourscore = 0;
        Shoot.playerchances = 10;
        MyGoalKeeprLevel.missionSuccess = false;
        Shoot.goolscored = 0;
        isEnd = false;
        MyShootCalculator.shootcount = 0;

        highscore = PlayerPrefs.GetInt("high");

        // This is checked after the s1 branch, so a saved s of 1 turns letdo back to true even
        // when s1 already hid the hint. DisableObject writes s in the scene named 1.Shoot.
        if (PlayerPrefs.GetInt("s") == 1)
        {
            letdo = true;
        }       
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            pause = true;
        }

        // Checked every frame, so once chances reach zero isEnd stays true until Start or a button
        // handler clears it.
        if (Shoot.playerchances <= 0)
        {
            print(Shoot.playerchances);
            isEnd = true;
        }

        if (isEnd == true)
        {
            // Runs every frame while ended but only ever raises the stored best, so a score of 900
            // against a saved 1200 leaves 1200.
            int high = PlayerPrefs.GetInt("high");
            if (yourscore > high)
            {
                PlayerPrefs.SetInt("high", yourscore);
            }
            // count lets accuracy be worked out once. For example, 7 goals from 10 shots gives 7 /
            // 10.0 * 100 = 70, shown as "70%", and 2 from 3 truncates 66.67 to "66%". The float
            // cast avoids integer division, which would give 0.
            if (count < 1)
            {
                percent = Shoot.goolscored / (float)MyShootCalculator.shootcount * 100;
                accuracy = ((int)percent + "%");                
                count++;
            }
        }

        // A score above 12000 sets DemoShoot.iswall, and nothing in this class clears it.
        if (yourscore > 12000)
        {
            DemoShoot.iswall = true;
        }

        
        // adCount is an instance field, so the ad is requested once per loaded scene and a reload starts
        // at 0 again.
        if(isEnd && adCount<1)
        {
            ADManager.GameplayAd();
            adCount++;
        }
    
    }
    string accuracy;
    int adCount;
    void OnGUI()
    {
       
        // Both buttons have empty handlers, so they act only as labels: chances in style 26 and
        // score in style 9.
        if (letdo==false && MyGoalKeeprLevel.missionSuccess==false)
        {
            if (GUI.Button(new Rect(0, Screen.height * 0.3f, Screen.width * 0.2f, Screen.height * 0.085f), string.Empty + Shoot.playerchances, skin.customStyles[26]))
            {

            }

            if (GUI.Button(new Rect(0, Screen.height * 0.4f, Screen.width * 0.2f, Screen.height * 0.085f), string.Empty + yourscore + string.Empty, skin.customStyles[9]))
            {

            }
        }

        if (isEnd == true)
        {

            // Reset on every OnGUI call while the results screen is up, and again in each exit
            // button.
            MyGoalKeeprLevel.noticeDone = 0;


            GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, skin.customStyles[4]);
            GUI.Box(new Rect(Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.8f), string.Empty, skin.customStyles[27]);

            // Results rows from top to bottom: shots taken, goals, accuracy, score, and the saved
            // best, which Update raises to this score if it is higher.
            GUI.Label(new Rect(Screen.width * 0.45f, Screen.height * 0.28f, Screen.width * 0.2f, Screen.height * 0.1f), "  " + MyShootCalculator.shootcount, skin.customStyles[15]);
            GUI.Label(new Rect(Screen.width * 0.45f, Screen.height * 0.37f, Screen.width * 0.2f, Screen.height * 0.1f), "  " + Shoot.goolscored, skin.customStyles[15]);
            GUI.Label(new Rect(Screen.width * 0.45f, Screen.height * 0.47f, Screen.width * 0.2f, Screen.height * 0.1f), accuracy, skin.customStyles[15]);
            GUI.Label(new Rect(Screen.width * 0.45f, Screen.height * 0.57f, Screen.width * 0.2f, Screen.height * 0.1f), " " + yourscore, skin.customStyles[15]);
            GUI.Label(new Rect(Screen.width * 0.45f, Screen.height * 0.68f, Screen.width * 0.2f, Screen.height * 0.1f), " " + PlayerPrefs.GetInt("high"), skin.customStyles[15]);

            
            if (GUI.Button(new Rect(Screen.width * 0.27f, Screen.height * 0.83f, Screen.width * 0.2f, Screen.height * 0.12f), string.Empty, skin.customStyles[29]))
            {
                MyGoalKeeprLevel.noticeDone = 0;
                letdo = false;
                // Loads the scene at build index 0.
                SceneManager.LoadScene(0);
            }
            if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.83f, Screen.width * 0.2f, Screen.height * 0.12f), string.Empty, skin.customStyles[30]))
            {
                MyGoalKeeprLevel.noticeDone = 0;
                letdo = false;
                Shoot.playerchances = 10;
                // This class writes ar only on this retry path; the pause-menu restart leaves it
                // unchanged.
                PlayerPrefs.SetInt("ar", 1);
                yourscore = 0;
                MyShootCalculator.shootcount = 0;
                Shoot.goolscored = 0;
                SceneManager.LoadScene("1.Shoot arcade");
            }
        }



        // Escape only sets pause, and the results screen takes precedence over this overlay.
        if (pause == true && isEnd == false)
        {
            GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, skin.customStyles[4]);            
            GUI.Box(new Rect(Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.8f), string.Empty, skin.customStyles[19]);

            // Resume clears both pause and letdo, so the score panel shows even if the hint was
            // still up.
            if (GUI.Button(new Rect(Screen.width * 0.375f, Screen.height * 0.325f, Screen.width * 0.25f, Screen.height * 0.13f), string.Empty, skin.customStyles[20]))
            {
                letdo = false;
                pause = false;
            }

            // Clears the shared counters before reloading the arcade scene, and Start zeroes them
            // again on load, including Shoot.playerchances.
            if (GUI.Button(new Rect(Screen.width * 0.375f, Screen.height * 0.525f, Screen.width * 0.25f, Screen.height * 0.13f), string.Empty, skin.customStyles[22]))
            {               
                Shoot.goolscored = 0;
                  letdo = false;
                MyShootCalculator.shootcount = 0;
                isEnd = false;
                yourscore = 0;
                MyShootCalculator.shootcount = 0;
                SceneManager.LoadScene("1.Shoot arcade");

            }
            
            // Leaving from pause loads build index 0.
            if (GUI.Button(new Rect(Screen.width * 0.375f, Screen.height * 0.725f, Screen.width * 0.25f, Screen.height * 0.13f), string.Empty, skin.customStyles[21]))
            {

                letdo = false;
                isEnd = false;
                MyShootCalculator.shootcount = 0;
                SceneManager.LoadScene(0);
            }


        }

    }
}
