using UnityEngine;

public class MissedCount : MonoBehaviour {
	public AudioClip clip_two;
	public static AudioSource ss;

	// Use this for initialization
	void Start () {
		ss = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	protected	void OnCollisionEnter(Collision other){
	}
	/// <summary>
	/// Plays the miss sound on every trigger entry through the object's AudioSource, which Start
	/// assigns to ss.
	/// </summary>
	private  void OnTriggerEnter(Collider other){
		if(!Shoot.isgoal){
		}
		ss.PlayOneShot(clip_two);
	}
}
