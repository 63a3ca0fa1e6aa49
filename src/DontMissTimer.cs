/*
 * Runs the don't-miss shooting mode. Start clears six per-run flags, hides the hint if "s2" was
 * saved, and zeroes the shared goal and shot counters and the score. GameEnd is public and this
 * class never sets it true; once it is true, Update computes accuracy once and requests one ad,
 * and OnGUI saves a new best under "highDont" and draws the results screen. Escape opens a pause
 * menu, and the buttons either reload this scene or load build index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DontMissTimer : MonoBehaviour
{

    public GUISkin skin;
    private int targetscore;
    public static int yourscore;
    private bool pause;
    public static int level;
    int count;
    private int time;
    /// <summary>
    /// Static, so it outlives scene loads; Start and each exit button set it back to false.
    /// </summary>
    public static bool GameEnd;
    private bool level_cleared;
    private bool level_failed;
    int y;
    bool unityplay;
    float percent;
    /// <summary>
    /// True while the hint is up. The score panel stays hidden until DisableObject.m_disable or a
    /// menu button sets this to false.
    /// </summary>
    public static bool letdo=true ;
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

        // DisableObject.m_disable stores s2 as 1 in the scene named 1.Shoot _dontmiss.
        if (PlayerPrefs.GetInt("s2") == 1)
        {
            hint = GameObject.FindGameObjectWithTag("p1");
            hint.SetActive(false);
            letdo = false;
        }
        else
        {
            letdo = true;
        }
        // Shoot.playerchances is neither reset nor read in this class.
        Shoot.goolscored = 0;
        MyShootCalculator.shootcount = 0;
        GameEnd = false;
        yourscore = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            pause = true;
        }

        if(GameEnd==true)
        {
            // One-time accuracy: 9 goals from 12 shots gives 75, shown as "75%", and count stops
            // later frames from recomputing it.
            if (count < 1)
            {
                percent = Shoot.goolscored / (float)MyShootCalculator.shootcount * 100;
                accuracy = ((int)percent + "%");
                count++;
            }
        }

        // Uses the same 12000 threshold for DemoShoot.iswall as the arcade mode.
        if (yourscore > 12000)
        {
            DemoShoot.iswall = true;
        }




        // adCount is per scene instance, so one ad per played game.
        if (GameEnd && adCount < 1)
        {
            ADManager.GameplayAd();
            adCount++;
        }

    }
    string accuracy;
    int adCount;
    void OnGUI()
    {
        if (letdo == false && MyGoalKeeprLevel.missionSuccess == false)
        {
            // The handler is empty, so the button only shows the score; there is no chances panel
            // in this mode.
            if (GUI.Button(new Rect(0, Screen.height * 0.4f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty + yourscore + string.Empty, skin.customStyles[9]))
            {

            }
        }

        // Both the results screen and the best-score save are skipped while
        // MyGoalKeeprLevel.missionSuccess is true.
        if (GameEnd==true && MyGoalKeeprLevel.missionSuccess==false)
        {
            MyGoalKeeprLevel.noticeDone = 0;

            // This sits in OnGUI, which Unity can call several times per frame, but it only ever
            // raises "highDont".
            if(PlayerPrefs.GetInt("highDont")<yourscore)
            {
                PlayerPrefs.SetInt("highDont", yourscore);
            }
            GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, skin.customStyles[4]);
            GUI.Box(new Rect(Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.8f), string.Empty, skin.customStyles[27]);

            // Rows from top to bottom: shots, goals, accuracy, score and saved best.
            GUI.Label(new Rect(Screen.width * 0.45f, Screen.height * 0.28f, Screen.width * 0.2f, Screen.height * 0.09f), "  " + MyShootCalculator.shootcount, skin.customStyles[15]);
            GUI.Label(new Rect(Screen.width * 0.45f, Screen.height * 0.37f, Screen.width * 0.2f, Screen.height * 0.09f), "  " + Shoot.goolscored, skin.customStyles[15]);
            GUI.Label(new Rect(Screen.width * 0.45f, Screen.height * 0.47f, Screen.width * 0.2f, Screen.height * 0.09f), accuracy, skin.customStyles[15]);
            GUI.Label(new Rect(Screen.width * 0.45f, Screen.height * 0.57f, Screen.width * 0.2f, Screen.height * 0.09f), " " + yourscore, skin.customStyles[15]);
            GUI.Label(new Rect(Screen.width * 0.45f, Screen.height * 0.68f, Screen.width * 0.2f, Screen.height * 0.09f), " " + PlayerPrefs.GetInt("highDont"), skin.customStyles[15]);
            // Resets GameEnd and shootcount before loading build index 0.
            if (GUI.Button(new Rect(Screen.width * 0.25f, Screen.height * 0.83f, Screen.width * 0.2f, Screen.height * 0.12f), string.Empty, skin.customStyles[29]))
            {
                MyGoalKeeprLevel.noticeDone = 0;
                letdo = false;
                GameEnd = false;
                MyShootCalculator.shootcount = 0;
                SceneManager.LoadScene(0);
            }
            // Clears the flags and counters, then reloads this mode's scene.
            if (GUI.Button(new Rect(Screen.width * 0.55f, Screen.height * 0.83f, Screen.width * 0.2f, Screen.height * 0.12f), string.Empty, skin.customStyles[30]))
            {
                letdo = false;
                MyGoalKeeprLevel.noticeDone = 0;
                GameEnd = false;
                yourscore = 0;
                Shoot.goolscored = 0;
                MyShootCalculator.shootcount = 0;
                MyShootCalculator.shootcount = 0;
                SceneManager.LoadScene("1.Shoot _dontmiss");
             
            }
        }        

        // Pause overlay, drawn only while the game has not ended.
        if (pause == true && GameEnd == false)
        {
            GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, skin.customStyles[4]);
            GUI.Box(new Rect(Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.8f), string.Empty, skin.customStyles[19]);

            if (GUI.Button(new Rect(Screen.width * 0.375f, Screen.height * 0.325f, Screen.width * 0.25f, Screen.height * 0.13f), string.Empty, skin.customStyles[20]))
            {
                letdo = false;
                pause = false;
            }

            // This restart does not clear yourscore, but Start zeroes it when the scene reloads.
            if (GUI.Button(new Rect(Screen.width * 0.375f, Screen.height * 0.525f, Screen.width * 0.25f, Screen.height * 0.13f), string.Empty, skin.customStyles[22]))
            {
                letdo = false;
                Shoot.goolscored = 0;
                MyShootCalculator.shootcount = 0;
                GameEnd = false;
                SceneManager.LoadScene("1.Shoot _dontmiss");

            }
            
            // Unlike the results-screen exit, this leaves shootcount as it is; ArcadeMode and
            // DontMissTimer both reset it in Start.
            if (GUI.Button(new Rect(Screen.width * 0.375f, Screen.height * 0.725f, Screen.width * 0.25f, Screen.height * 0.13f), string.Empty, skin.customStyles[21]))
            {

                letdo = false;
                GameEnd = false;
                SceneManager.LoadScene(0);
            }


        }

    }
}
