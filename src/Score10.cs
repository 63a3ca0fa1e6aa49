/*
 * Adds 10 points when any collider enters this trigger, flashing the value and playing the crowd
 * clip loaded from Resources in Start. Points go to ArcadeMode when pref "ar" is 1, otherwise to
 * TimeAttackMode. They also go to OnlyTimeAttack or DontMissTimer when that mode's scene is
 * loaded.
 */
using UnityEngine;
using UnityEngine.UI;
public class Score10 : MonoBehaviour
{
	

	AudioClip clip_one;
	AudioClip clip_two;
	public AudioSource ad;
	bool shown;
	int time;
	public float timeLeft=3;

	void Start()
	{
		clip_one =  Resources.Load("Sounds/crowd_goal", typeof(AudioClip)) as AudioClip;	
		clip_two =  Resources.Load("Sounds/crowd_out", typeof(AudioClip))as AudioClip;
	}
    void Update()
	{ 		
		timeLeft -= Time.deltaTime;
		time = (int)timeLeft;
	}
    void OnTriggerEnter(Collider other)
    {			
		ScoreFlash.Push(10);
		ad.PlayOneShot(clip_one);
     	if (PlayerPrefs.GetInt("ar") == 1)
        {
            ArcadeMode.yourscore += 10;
        }
        else
        {
            TimeAttackMode.yourscore += 10;

        }
        if (Application.loadedLevelName == "1.Shoot _timer")
        {
            OnlyTimeAttack.yourscore += 10;
        }
        if (Application.loadedLevelName == "1.Shoot _dontmiss")
        {
            DontMissTimer.yourscore += 10;

        }
    }
	void OnGUI()
	{
	}
}
