/*
 * Trigger worth 50 points. Each collider that enters flashes 50 and adds it to ArcadeMode or
 * TimeAttackMode according to pref "ar", then again to OnlyTimeAttack or DontMissTimer if that
 * mode's scene is loaded.
 */
using UnityEngine;
using UnityEngine.UI;
public class Score50 : MonoBehaviour
{


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
    {		
		ScoreFlash.Push(50);
      if (PlayerPrefs.GetInt("ar") == 1)
        {
            ArcadeMode.yourscore += 50;
        }
        else
        {
            TimeAttackMode.yourscore += 50;

        }
        if (Application.loadedLevelName == "1.Shoot _timer")
        {
            OnlyTimeAttack.yourscore += 50;
        }
        if (Application.loadedLevelName == "1.Shoot _dontmiss")
        {
            DontMissTimer.yourscore += 50;

        }

    }
}
