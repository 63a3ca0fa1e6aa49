/*
 * Gates the mode-select buttons on saved unlock flags and sends each mode through a timed ad
 * screen to the "countryselect" scene. Awake finds the three buttons by object name. Start can set
 * every unlock key when "devtester" is 1. Update checks those keys on every frame and enables each
 * unlocked button and hides its lock image. Each button handler shows the loading panel, stores
 * the mode in static levelname for the next scene and starts a coroutine that runs the banner wait
 * and then loads the scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameMode : MonoBehaviour {
	private Button arcade,dontmisss,timeattack;
	public GameObject lock1,lock2,lock3;
	public static string levelname = string.Empty;
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel(0);
		}
		// The keys are checked on every frame, not once. A key written in Start, or anywhere while
		// this scene is open, unlocks its button on the next Update. A key that is missing reads
		// as 0 and changes nothing.
		if(PlayerPrefs.GetInt("araceunlock")==1){
			arcade.interactable = true;
			lock1.SetActive(false);
		}
		if(PlayerPrefs.GetInt("timergame")==1){
			timeattack.interactable = true;
			lock2.SetActive(false);
		}
		if(PlayerPrefs.GetInt("dontmiss")==1){
			dontmisss.interactable = true;
			lock3.SetActive(false);
		}
	}
	void Awake(){
		// Awake runs before Start and Update, so the buttons are found before Update uses them. If
		// a named object is absent, Find returns null and GetComponent throws here.
		arcade = GameObject.Find("ar").GetComponent<Button>();
		dontmisss = GameObject.Find("do").GetComponent<Button>();
		timeattack = GameObject.Find("tim").GetComponent<Button>();
	}
	void Start(){
		if(PlayerPrefs.GetInt("devtester")==1){
			PlayerPrefs.SetInt("araceunlock",1);
			PlayerPrefs.SetInt("timergame",1);
			PlayerPrefs.SetInt("dontmiss",1);
		}
	}
	public GameObject loading;
	public void Chanellenge(){
		loading.SetActive(true);
		levelname = "challange";
		// The coroutine is started by its method name as a string, so renaming the method means
		// changing this string too.
		StartCoroutine("challange");
	}
	public void Aracade(){
		loading.SetActive(true);
		levelname = "arcade";
		StartCoroutine("Aracade1");
	}
	public void donnotmiss(){
		loading.SetActive(true);
		levelname = "dontmiss";
		StartCoroutine("donnotmiss1");
	}
	public void timeattacke(){
		loading.SetActive(true);
		levelname = "Timer";
		StartCoroutine("timeattacke1");
	}
	/// <summary>
	/// The four coroutines run the same steps. They show two native banners, wait 7 seconds, hide
	/// both banners by the same name keys and load countryselect. The chosen mode reaches the next
	/// scene only through levelname.
	/// </summary>
	IEnumerator challange(){
		ADManager.ShowNativeBanner_Large(300,250,7,"gameplay");
		ADManager.ShowNativeBanner_Large2(300,250,9,"loading");
		yield return new WaitForSeconds(7f);
		ADManager.HideNativeBanner("gameplay");
		ADManager.HideNativeBanner("loading");
		Application.LoadLevel("countryselect");
	}
	IEnumerator Aracade1(){
		ADManager.ShowNativeBanner_Large(300,250,7,"gameplay");
		ADManager.ShowNativeBanner_Large2(300,250,9,"loading");
		yield return new WaitForSeconds(7f);
		ADManager.HideNativeBanner("gameplay");
		ADManager.HideNativeBanner("loading");
		Application.LoadLevel("countryselect");
	}
	IEnumerator donnotmiss1(){
		ADManager.ShowNativeBanner_Large(300,250,7,"gameplay");
		ADManager.ShowNativeBanner_Large2(300,250,9,"loading");
		yield return new WaitForSeconds(7f);
		ADManager.HideNativeBanner("gameplay");
		ADManager.HideNativeBanner("loading");
		Application.LoadLevel("countryselect");
	}
	IEnumerator timeattacke1(){
		ADManager.ShowNativeBanner_Large(300,250,7,"gameplay");
		ADManager.ShowNativeBanner_Large2(300,250,9,"loading");
		yield return new WaitForSeconds(7f);
		ADManager.HideNativeBanner("gameplay");
		ADManager.HideNativeBanner("loading");
		Application.LoadLevel("countryselect");
	}
}
