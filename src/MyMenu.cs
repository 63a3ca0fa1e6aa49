/*
 * Drives the main menu. Start shows an interstitial, finds the sound icons by tag and, on the
 * first menu load in the process only, forces sound on. The sound buttons pause or resume
 * AudioListener and save SoundOn and SoundOff. Escape raises the animator's "exit" flag to open
 * the exit prompt, where yes quits and no closes it. Other buttons open external pages, and Play
 * shows a splash ad and loads scene 2.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MyMenu : MonoBehaviour {
	
	private Animator anim;
	private bool ispress;
	public static bool playad = true;
	public static bool playbool;
	public RectTransform Panel2;
	GameObject offIcon, onIcon;
	public static int i = 1;

	void Awake () {
		// Panel2 must be assigned and carry an Animator, or the Escape handler and no() will fail.
		anim = Panel2.GetComponent<Animator> ();
	}

	public void soundon(){
		// Despite the name, this mutes the game and saves the sound-off values.
		AudioListener.pause = true;
		PlayerPrefs.SetInt("SoundOn",0);
		PlayerPrefs.SetInt("SoundOff",1);
		onIcon.SetActive(false);
		offIcon.SetActive(true);
	}



	/// <summary>
	/// Despite the name this unmutes, and saves the same values as Start does for sound on.
	/// </summary>
	public void soundoff(){
		AudioListener.pause = false;
		PlayerPrefs.SetInt("SoundOn",1);
		PlayerPrefs.SetInt("SoundOff",0);

		onIcon.SetActive(true);

		offIcon.SetActive(false);
	}






	public void ad1(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.citycar.washpoint");
	}
	public void ad2(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.valet.carparking.drivesimulator");
	}
	public void ad3(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bus.wash.simulator");


	}

	public void Play(){

		ADManager.ShowStartappSplash ();
		Application.LoadLevel (2);

	}
	public void Rate(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.soccer.penalty.football.championship2017&hl=en");
	}
	public void More(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
	}
	public void yes(){
		
				Application.Quit ();
		
	}
	public void no(){
		ispress = false;
		anim.SetBool("exit", false);
	}
	public void fb(){
		Application.OpenURL("https://www.facebook.com/ExampleStudio/");
	}
	public void twitter(){
		Application.OpenURL("https://twitter.com/ExampleStudio");
	}
	/// <summary>
	/// The sound icons are looked up by tag here, so soundon/soundoff must not be called before Start.
	/// </summary>
	void Start () {
		ADManager.ShowInterstitial();
		StartCoroutine(ad());
		onIcon = GameObject.FindGameObjectWithTag("on");
		offIcon = GameObject.FindGameObjectWithTag("offf");
		// i is static, so it survives scene reloads. Only the first menu load forces sound on and
		// sets i to 2, and later loads skip this block.
		if(i==1){
			offIcon.SetActive(false);
			print ("s1 is false");
			onIcon.SetActive(true);
			PlayerPrefs.SetInt("SoundOn",1);
			PlayerPrefs.SetInt("SoundOff",0);
			AudioListener.pause = false;
			i = 2;
		}
	}
	/// <summary>
	/// playad is cleared 5 seconds after the first menu load. Being static, it stays false for
	/// later loads.
	/// </summary>
	IEnumerator ad(){
		yield return new WaitForSeconds(5);
		if(playad){
			playad = false;
		}
	}
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			print ("hey");
			anim.SetBool("exit", true);

		}
	}
}
