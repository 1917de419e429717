/*
 * Switches the lt object on whenever a collider tagged Player hits this object; nothing here turns
 * it off.
 */
using UnityEngine;

public class Lights : MonoBehaviour {

    public GameObject lt;
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Player") {

            lt.SetActive(true);

            
        }
    }
}
