using UnityEngine;

/// <summary>
/// Defender wall: the wall object is shown while iswall is true.
/// </summary>
public class DemoShoot : MonoBehaviour {
	public static bool iswall;
	public GameObject wall;

	void Update () {
		wall.SetActive(iswall);
	}
}
