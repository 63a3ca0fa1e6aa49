/*
 * Dismisses the tutorial hint. m_disable picks a save key and a mode class from the active scene
 * name, stores 1 so that mode's Start hides the hint on later runs, and sets that mode's letdo to
 * false so its score panel shows.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DisableObject : MonoBehaviour
{
    GameObject hint;
    // Use this for initialization
    void Start()
    {
        hint = GameObject.FindGameObjectWithTag("p1");
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void m_disable()
    {
       
        if (SceneManager.GetActiveScene().name == "1.Shoot")
        {
            PlayerPrefs.SetInt("s", 1);
            TimeAttackMode.letdo = false;
        }
        else if (SceneManager.GetActiveScene().name == "1.Shoot arcade")
        {
            PlayerPrefs.SetInt("s1", 1);
            ArcadeMode.letdo = false;
        }
        else if (SceneManager.GetActiveScene().name == "1.Shoot _dontmiss")
        {
            PlayerPrefs.SetInt("s2", 1);
            DontMissTimer.letdo = false;
        }
        else if (SceneManager.GetActiveScene().name == "1.Shoot _timer")
        {
            PlayerPrefs.SetInt("s3", 1);
            OnlyTimeAttack.letdo = false;
        }
        // Runs for every scene, including names that match no branch. hint is looked up only in
        // Start, so the hint must have been active at that point.
        hint.SetActive(false);
    }
}
