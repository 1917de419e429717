using UnityEngine;

/// <summary>
/// Holds only inspector references to the player car and a spawn point. Start and Update do nothing
/// with them.
/// </summary>
public class Spawning : MonoBehaviour {

    public GameObject playercar;
    public GameObject spawningpoint;
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
