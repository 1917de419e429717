using UnityEngine;

public class Mainmenu : MonoBehaviour {

    public GameObject mainmenu,levelsel;
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Swaps the main menu panel for the level selection panel inside the same scene. Nothing is
    /// loaded.
    /// </summary>
    public void play()
    {
        mainmenu.SetActive(false);
        levelsel.SetActive(true);
    }
}
