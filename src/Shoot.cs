using UnityEngine;
using System.Collections;

/// <summary>
/// The ball: a swipe kicks it, and resetTime seconds later the shot ends, one chance is used and
/// the ball is back on its spot for the next swipe.
/// </summary>
public class Shoot : MonoBehaviour {
	public static int playerchances = 10;
	public static int goolscored;
	public static bool isgoal;
	public static bool isscored;
	public float resetTime = 3f;
	public float power = 0.05f;
	Rigidbody rb;
	Vector3 spot;
	Vector3 swipeStart;
	bool shooting;

	void Start () {
		rb = GetComponent<Rigidbody>();
		spot = transform.position;
	}

	void Update () {
		if(shooting){
			return;
		}
		if(Input.GetMouseButtonDown(0)){
			swipeStart = Input.mousePosition;
		}
		if(Input.GetMouseButtonUp(0)){
			Vector3 swipe = Input.mousePosition - swipeStart;
			shooting = true;
			isscored = false;
			isgoal = false;
			MyShootCalculator.counted = false;
			rb.AddForce(new Vector3(swipe.x, swipe.y, swipe.magnitude) * power);
			StartCoroutine(EndShot());
		}
	}

	IEnumerator EndShot(){
		yield return new WaitForSeconds(resetTime);
		playerchances--;
		// In the don't-miss round a shot that scored no goal ends the game.
		if(Application.loadedLevelName == "1.Shoot _dontmiss" && !isgoal){
			DontMissTimer.GameEnd = true;
		}
		rb.velocity = Vector3.zero;
		transform.position = spot;
		shooting = false;
	}
}
