using UnityEngine;

/// <summary>
/// Flashes "+points" for showTime seconds after a target is hit.
/// </summary>
public class ScoreFlash : MonoBehaviour {
	public GUISkin skin;
	public float showTime = 1f;
	static ScoreFlash instance;
	string text;
	float timeLeft;

	void Awake () {
		instance = this;
	}

	public static void Push (int points) {
		instance.text = "+" + points;
		instance.timeLeft = instance.showTime;
	}

	void Update () {
		timeLeft -= Time.deltaTime;
	}

	void OnGUI () {
		if(timeLeft > 0){
			GUI.Label(new Rect(Screen.width * 0.4f, Screen.height * 0.2f, Screen.width * 0.2f, Screen.height * 0.1f), text, skin.customStyles[15]);
		}
	}
}
