using UnityEngine;

/// <summary>
/// Goal trigger: Shoot.isscored makes each shot count at most one goal until something resets it.
/// </summary>
public class MyNewFootbalScript : MonoBehaviour {
	public AudioClip clip_one;
	public AudioSource ad;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	private void OnTriggerEnter(Collider other){
		if(!Shoot.isscored){
			ad.PlayOneShot(clip_one);
			Shoot.goolscored++;
			OnlyTimeAttack.MyStatus = "gool scored"+Shoot.goolscored;
			Shoot.isscored= true;
			Shoot.isgoal = true;
		}
	}
}
