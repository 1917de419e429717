using UnityEngine;

public class Splash : MonoBehaviour {

    // Use this for initialization
    void Awake () {
        // Loads the scene at build index 1 as soon as this object wakes, with no delay.
        Application.LoadLevel(1);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
