using UnityEngine;

/// <summary>
/// Finds the "gk" object at Start so m_disable can hide it later.
/// </summary>
public class activegoalkeepr : MonoBehaviour {
	GameObject keeper ;
	// Use this for initialization
	void Start () {
		keeper=GameObject.FindGameObjectWithTag("gk");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Can only be used after Start has run, since it relies on the object found there.
	/// </summary>
	public void m_disable()
	{
		keeper.SetActive(false);
	}
}
