using UnityEngine;
using UnityEngine.SceneManagement;

public class GameBackMenu : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Also fires on the Android Back button, which Unity maps to Escape.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene(0);
        }
    }
}
