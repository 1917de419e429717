using UnityEngine;

public class stayenim : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Makes the Player-tagged Rigidbody non-kinematic so physics moves it again.
	/// </summary>
	public void OnTriggerStay(Collider other){
		GameObject.FindGameObjectWithTag ("Player").GetComponent<Rigidbody> ().isKinematic = false;
	}
}
