/*
 * Runs the level picker: Start locks the buttons above the saved highest level, each levelN
 * handler stores its number and opens a confirmation dialog with an ad, and Sure saves the choice
 * and, if that level is unlocked, hides the picker, shows a loading overlay and loads scene index
 * 2 after a delay. The pick travels through num from a levelN call to Sure, so Sure must follow
 * one.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class level_selection : MonoBehaviour
{


	public GameObject loading;
	public GameObject level_sel;
	public static int levelselected;
	public GameObject[] button;
	public GameObject[] button2;
	public GameObject Please_Window;
	public GameObject Areyousure;
	public Transform[] Tbutton;
	public int num;
	private int highestLevel;
	private int hlA2;
	private int hlA3;
	private int hlA4;
	private int hlA5;
	private int hlA6;

	void Start ()
	{
		// Reset all 24 slots to unlocked before the locking loop runs; both button arrays need at
		// least 24 elements.
		for (int i = 0; i < 24; i++) {
			button [i].GetComponent<Button> ().interactable = true;
			button2 [i].SetActive (false);
		}

		// GetInt returns 0 for a missing key, so on a fresh install all 24 buttons are locked,
		// while a saved value of 24 or more locks none.
		highestLevel=PlayerPrefs.GetInt ("HighestLevel");
		// Index i is level i+1: with HighestLevel 3, levels 1 to 3 stay usable, while levels 4 to
		// 24 are disabled, show their button2 overlay and keep their first child button clickable.
		for (int i = highestLevel; i < 24; i++) {
			
			button [i].GetComponent<Button> ().interactable = false;
			button2 [i].SetActive (true);
			button [i].transform.GetChild (0).GetComponent<Button> ().interactable = true;
		}
	
	
		setBtn ();
	}



	void Update ()
	{
		
	}

	public void setBtn(){
	
	}


	public void ShowPlease(){
		Please_Window.SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	public void ShowAreYouSure(){
		Areyousure.SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	public void ClosePlease(){
		Please_Window.SetActive (false);
	}
	public void CloseSure(){
		Areyousure.SetActive (false);
		loading.SetActive (false); 
	}


	public void Sure(){
		Areyousure.SetActive (false);
		PlayerPrefs.SetInt ("SelectLevel",num);
		highestLevel=PlayerPrefs.GetInt ("HighestLevel");
	

		// Set before the unlock check, so levelselected and the SelectLevel preference change even
		// when the level stays locked.
		levelselected = num;
		// With highestLevel 3, num 4 passes since 3 >= 3, but num 5 fails and nothing loads once
		// the dialog has closed.
		if (highestLevel >= num-1) {
			common ();
		}

	}


	public void level1(){
		num = 1;
		Areyousure .SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	public void level2(){
		num = 2;
		Areyousure .SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	public void level3(){
		num = 3;
		Areyousure .SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	public void level4(){
		num = 4;
		Areyousure .SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	public void level5(){
		num = 5;
		Areyousure .SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	public void level6(){
		num = 6;
		Areyousure .SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	public void level7(){
		num = 7;
		Areyousure .SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	public void level8(){
		num = 8;
		Areyousure .SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	public void level9(){
		num = 9;
		Areyousure .SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	public void level10(){
		num = 10;
		Areyousure .SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	public void level11(){
		num = 11;
		Areyousure .SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	public void level12(){
		num = 12;
		Areyousure .SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	public void level13(){
		num = 13;
		Areyousure .SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	public void level14(){
		num = 14;
		Areyousure .SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	public void level15(){
		num = 15;
		Areyousure .SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	public void level16(){
		num = 16;
		Areyousure .SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	public void level17(){
		num = 17;
		Areyousure .SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	public void level18(){
		num = 18;
		Areyousure .SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	public void level19(){
		num = 19;
		Areyousure .SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	public void level20(){
		num = 20;
		Areyousure .SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}



	public void level21(){
		num = 21;
		Areyousure .SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	public void level22(){
		num = 22;
		Areyousure .SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	public void level23(){
		num = 23;
		Areyousure .SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	public void level24(){
		num = 24;
		Areyousure .SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	public void level25(){
		num = 25;
		Areyousure .SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}

	void common()
	{
		
		Debug.Log ("play");
		level_sel.SetActive (false);
		loading.SetActive (true);
		StartCoroutine (loadNextAfterWait ());
	}

	void loadNext(){
		
		PlayerPrefs.GetInt ("SelectLevel");
		// The level choice reaches scene 2 only through the SelectLevel preference and the static
		// levelselected.
		Application.LoadLevel (2);
	}
	IEnumerator loadNextAfterWait()
	{
		// Two 2-second waits give 4 seconds of scaled time before the load.
		yield return new WaitForSeconds (2f);

		yield return new WaitForSeconds (2f);

		loadNext ();

	}

}
