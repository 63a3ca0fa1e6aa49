using UnityEngine;

public class MissedCount : MonoBehaviour {
	public AudioClip clip_two;
	public static AudioSource source;

	// Use this for initialization
	void Start () {
		source = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	protected	void OnCollisionEnter(Collision other){
	}
	/// <summary>
	/// Plays the miss sound on every trigger entry through the object's AudioSource, which Start
	/// assigns to source.
	/// </summary>
	private  void OnTriggerEnter(Collider other){
		if(!Shoot.isgoal){
		}
		source.PlayOneShot(clip_two);
	}
}
