/*
 * Reacts to the player vehicle's trigger contacts: touching a block object shows the fail panel,
 * touching a complete object shows the level-complete panel, and in both cases sound is muted, the
 * car controller is disabled, time is slowed to 0.1 and a loading overlay is shown for a while.
 * OnTriggerStay and falseanim also gate two animators that decide whether the Player rigidbody is
 * made non-kinematic.
 */
using UnityEngine;
using UnityEngine.UI;


public class trigger : MonoBehaviour
{
	
	public Rigidbody rb;
	public GameObject levelcomplete;
	public GameObject levelfail;
	public GameObject cantrol;
	public GameObject crash;
	public AudioSource celebration;
	public AudioSource crashh;
	public Text score;
	public GameObject message;
	public Text fwtext;
	public static bool r1;

	public Text hittext;
	public Text cubetext;
	public GameObject Cub3;
	private int chek=2;
	public GameObject Btn1;
	public GameObject Btn2;
	public GameObject trig;
	public static bool ab;
	public GameObject D;
	public GameObject R;
	public GameObject pln;
	public GameObject loading;
	// Use this for initialization
	void Start ()
	{
		if (Levels.levelnum == 1) {
			pln.SetActive (true);
		}
		AudioListener.volume = 1;
		ab = true;

	}

	/// <summary>
	/// Shows D and Btn1 while the static ab is true, and R and Btn2 otherwise; Start sets ab to
	/// true.
	/// </summary>
	public void Ab(){
		if (!ab) {
			R.SetActive (true);
			D.SetActive (false);
			Btn1.SetActive (false);
			Btn2.SetActive (true);
		} else if (ab) {
			R.SetActive (false);
			D.SetActive (true);
			Btn1.SetActive (true);
			Btn2.SetActive (false);
		}
	}

	// Update is called once per frame
	void Update ()
	{
		
	}
 
	void OnTriggerStay(Collider other)
	{

		
		if (other.gameObject.tag == "collide") {

			// Only while trig's animator is enabled is the Player rigidbody made non-kinematic;
			// falseanim disables it to stop this.
			if (trig.GetComponent<Animator> ().enabled == true) {
				GameObject.FindGameObjectWithTag ("Player").GetComponent<Rigidbody> ().isKinematic = false;
			}
			Cub3.GetComponent<Animator> ().enabled = true;
		}




	}

	void OnTriggerEnter(Collider other)
	{
		// these are the function which we have to call when we hit the wall

		if (other.gameObject.tag == "block") {

			levelfail.SetActive (true);
			AudioListener.volume = 0;
			print ("failbanner");
			gameObject.GetComponent<Rigidbody> ().isKinematic = true;
			gameObject.GetComponent<BoxCollider> ().enabled=false;
			gameObject.GetComponent<CapsuleCollider> ().enabled=false;
			gameObject.GetComponent<CapsuleCollider> ().enabled=false;
			gameObject.GetComponent<CapsuleCollider> ().enabled=false;
			gameObject.GetComponent<RCC_CarControllerV3> ().enabled = false;
			loading.SetActive(true);
			// Invoke runs on scaled time and timeScale drops to 0.1 next, so this 2-second delay
			// lasts about 20 real seconds, and the 3-second one on completion about 30.
			Invoke ("waitloadingoff", 2);
			Time.timeScale = 0.1f;
		}

		// these are the function which we have to call when we reached at the end of the game

		if (other.gameObject.tag == "complete") {

			// here we have the pannel of level complete
			levelcomplete.SetActive (true);
			AudioListener.volume = 0;
			Time.timeScale = 0.1f;
			print ("completebanner");
			gameObject.GetComponent<RCC_CarControllerV3> ().enabled = false;
			loading.SetActive(true);
			Invoke ("waitloadingoff", 3);
		
		}
	}
	public void waitloadingoff(){
		loading.SetActive (false);
	}

	public void falseanim()
	{
		trig.GetComponent<Animator> ().enabled = false;
		Cub3.GetComponent<Animator> ().enabled = false;
	}
}
