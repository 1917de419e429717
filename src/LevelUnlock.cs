using UnityEngine;

public class LevelUnlock : MonoBehaviour {
    // Use this for initialization
    void Start()
    {

        var selectLevel = PlayerPrefs.GetInt("SelectLevel");
        var highestLevel = PlayerPrefs.GetInt("HighestLevel");

        print("sl" + selectLevel);
        print("hl" + highestLevel);



        // HighestLevel only ever rises. SelectLevel 5 over HighestLevel 4 stores 5, while 3 over 4
        // leaves 4. Both default to 0 when unset.
        if (selectLevel >= highestLevel + 1)
        {

            PlayerPrefs.SetInt("HighestLevel", selectLevel);



        }



    }

	// Update is called once per frame
	void Update () {
		
	}
}
