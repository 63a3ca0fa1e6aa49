using UnityEngine;

public class MissedCount : MonoBehaviour {
	public AudioClip clip_two;
	public static AudioSource ss;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	protected	void OnCollisionEnter(Collision other){
	}
	/// <summary>
	/// Plays the miss sound on every trigger entry; ss is static and must be assigned before any
	/// collision.
	/// </summary>
	private  void OnTriggerEnter(Collider other){
		if(!Shoot.isgoal){
		}
		ss.PlayOneShot(clip_two);
	}
}
