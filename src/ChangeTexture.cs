using UnityEngine;

public class ChangeTexture : MonoBehaviour {
    public GameObject target;
    public Texture t1, t2;
    // Use this for initialization
    void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {

    }

    /// <summary>
    /// Unity calls this only when a trigger collider and a Rigidbody are involved.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {

    }

}
