/*
 * Controls the main menu scene: Start seeds the coin preferences on first launch, keeps the screen
 * awake, restores the sound icon and either opens level selection at once or shows a loading
 * screen with an ad after 1 second and the menu after 3 seconds. Play and backbutton swap between
 * menu and level selection behind a 2-second loading overlay, and sound_on toggles music while
 * saving the choice to the Sound preference.
 */
using UnityEngine;
using System.Collections;

public class mainUI : MonoBehaviour
{
	public static string banner;
	public static string inter;
	public GameObject mainMenu;
	public GameObject levelSelection;
	public GameObject loading;
	public GameObject quitPannel;
	public GameObject soundOn;
	public GameObject soundOff;
	/// <summary>
	/// Static so it survives scene loads; when set, the next Start skips the loading screen and ad,
	/// goes straight to level selection and clears the flag.
	/// </summary>
	public static bool isNotShowAdd;

	string body = "Download and The most thrilling 3D game with realistic effect. It contains Beautiful  HD environment with Easy and smooth controls of differnet kind of gun and shoot the enemy https://play.google.com/store/apps/developer?id=Quaratix";
	/// <summary>
	/// 0 means music on and 1 means off; sound_on flips it on each press.
	/// </summary>
	int soundVal ;
	/// <summary>
	/// Static, so it is false only for the first Start after launch; that Start forces sound on and
	/// saves Sound as 1 instead of reading the saved value.
	/// </summary>
	public static bool is_music ;
	// Use this for initialization
	void Start ()
	{
		AudioListener.pause = false;
		if (PlayerPrefs.GetInt ("StartCoin") == 0) {
			PlayerPrefs.SetInt ("StartCoin", 1);
			PlayerPrefs.SetInt ("TotalCoins", 0);
		}
	
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
			soundVal = 0;
		soundOn.SetActive (true);
		soundOff.SetActive (false);

		quitPannel.SetActive (false);
		// Time.timeScale is global and trigger sets it to 0.1 on fail or complete, so it is reset
		// here; the Invoke delays below run on scaled time.
		Time.timeScale=1;
		mainMenu.SetActive (false);
		if (isNotShowAdd) {
			isNotShowAdd = false;
			levelSelection.SetActive (true);
			loading.SetActive (false);
		} else {
			Invoke ("showAdd", 1);
			loading.SetActive (true);
			print ("phli loadin");
			levelSelection.SetActive (false);
			Invoke ("showMenu", 3f);
		
		}
		if (!is_music) {
			
			is_music = true;
			PlayerPrefs.SetInt ("Sound", 1);
		} else {

			if (PlayerPrefs.GetInt ("Sound") == 0) {
				soundOff.SetActive (true);
				soundOn.SetActive (false);
				soundVal = 1;
			} else {
				soundOff.SetActive (false);
				soundOn.SetActive (true);
				soundVal = 0;
			}
		}
	}

	void showAdd(){
		AndroidUnity.Instance.ShowAd ();
	}

  



	void showMenu()
	{
		loading.SetActive (false);
		mainMenu.SetActive (true);
		AudioListener.volume = 1;
	}



	// Update is called once per frame
	void Update ()
	{
	
		
	
	}

	// for play butoon for level selection

	public void Play ()
	{
		Time.timeScale = 1;
		clickSound ();
		mainMenu.SetActive (false);
		loading.SetActive (true);
		StartCoroutine (playwait ());
		AudioListener.pause = true;
	}

	IEnumerator playwait()
	{
		yield return new WaitForSeconds (2f);

		loading.SetActive (false);
		levelSelection.SetActive (true);
	}

	//for back button from level selction


	public void backbutton()
	{
		loading.SetActive (true);
		Invoke ("mainmenushow", 2);
		AudioListener.pause = false;
	}

	public void mainmenushow(){
		levelSelection.SetActive (false);
		mainMenu.SetActive (true);
		loading.SetActive (false);
	}

	//rate button

	public void rate_us ()
	{
		clickSound ();
		Application.OpenURL ("http://gamedistribution.com/games?company=Example%20Games");


	}


	//more games button

	public void more_games ()
	{
		clickSound ();
		Application.OpenURL ("http://gamedistribution.com/games?company=Example%20Games");
	}


	//sound button

	public void sound_on ()
	{
		clickSound ();
		// Each press saves the matching Sound value and sets the bg_music source volume, which
		// needs an object named bg_music in the scene.
		if (soundVal == 0) {
			PlayerPrefs.SetInt ("Sound", 0);
			soundVal = 1;
			soundOff.SetActive (true);
			soundOn.SetActive (false);
			GameObject.Find ("bg_music").GetComponent<AudioSource> ().volume = 0;
		
		} else {
			PlayerPrefs.SetInt ("Sound",1);
			soundVal = 0;
			soundOff.SetActive (false);
			soundOn.SetActive (true);
			GameObject.Find ("bg_music").GetComponent<AudioSource> ().volume = 1;
			
		}
	}

	// back from animal button	

	public void backFromAnimalSel ()
	{
		mainMenu.SetActive (true);
	}

	void loadNext ()
	{
		Application.LoadLevel (1);
	}


	// for quit pannel

	public void quit ()
	{
		clickSound ();
		quitPannel.SetActive (true);
	}

	// for yes button of quit pannel


	public void yes () 
	{
		clickSound ();
		Application.Quit (); 
	}

	// for no button of quit pannel

	public void no ()
	{
		clickSound ();
		quitPannel.SetActive (false);
	}

	void clickSound ()
	{
		
	}




}
