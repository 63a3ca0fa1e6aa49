using UnityEngine;

/// <summary>
/// Shot counter; counted must be reset elsewhere between shots or only the first shot is counted.
/// </summary>
public class MyShootCalculator : MonoBehaviour {
	public static bool counted = false;
	public static int shootcount;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other ){
		if(!counted){
			shootcount += 1;
			counted = true;
		}
	}
}
