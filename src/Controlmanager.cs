/*
 * Drives the gameplay pause menu and the level-end buttons. Pause slows time and silences audio,
 * Resume restores both, and restart, home and next leave the scene. Progress lives in PlayerPrefs:
 * Next reads the integer "level", writes an "unlocked" string for the following level and raises
 * "HighestLevel". It then increments "level" and copies it into level_selection.levelselected
 * before loading "gameplay". The static flag r is set true by restartload and Next and false by
 * Home, so after a load it records which of these paths ran last.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Controlmanager : MonoBehaviour {

    public GameObject Pausepanel;


    public GameObject pause;
    public GameObject restart;
    public GameObject home;
    public GameObject next;
    public GameObject resume;
    public GameObject loding;

    public static bool r;

    public void rateus()
    {
        // Hands the address to the platform to open; gameplay is neither paused nor left.
        Application.OpenURL("https://play.example/details?id=com.example.parkinggame");
    }
    public void Pause()
    {
        // A scale of 0.1 slows physics and animation to a tenth instead of stopping them, and
        // Resume sets it back to 1.
        Time.timeScale = 0.1f;
        Pausepanel.SetActive(true);
        AudioListener.volume = 0;
        AudioListener.pause = true;


    }
    public void Resume()
    {
        Time.timeScale = 1;
        AudioListener.volume = 1;
        AudioListener.pause = false;
        Pausepanel.SetActive(false);


    }
    public void restartload()
    {

        r = true;
        Application.LoadLevel(2);
        Time.timeScale = 1;
        AudioListener.volume = 1;
    }
    public void Restart()
    {
        Time.timeScale = 1;
        // Invoke uses scaled time, which is set back to 1 just above, so restartload fires about
        // 12 seconds later. The loding object covers the wait, and restartload then sets r, loads
        // build index 2 and restores the volume.
        Invoke("restartload", 12f);
        loding.SetActive(true);
        AudioListener.pause = true;

    }
    public void Home()
    {
        r = false;
        // Time scale and volume are global, so resetting them after the load call still carries
        // into the Main scene.
        Application.LoadLevel("Main");
        Time.timeScale = 1;
        AudioListener.volume = 1;
    }
    /// <summary>
    /// Unlocks the level after the current one, then advances the counter and reloads gameplay.
    /// Example: "level" is 7, so "level8" is set to "unlocked", HighestLevel rises to 7 if it was
    /// lower, and "level" becomes 8.
    /// </summary>
    public void Next()
    {
        r = true;
        // Every if compares the same stored value, so at most one key is written. A "level" of 0,
        // or of 25 and above, matches no branch, yet the counter is still raised below.
        if (PlayerPrefs.GetInt("level") == 1)
        {
            PlayerPrefs.SetString("level2", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 2)
        {
            PlayerPrefs.SetString("level3", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 3)
        {
            PlayerPrefs.SetString("level4", "unlocked");
        }

        if (PlayerPrefs.GetInt("level") == 4)
        {
            PlayerPrefs.SetString("level5", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 5)
        {
            PlayerPrefs.SetString("level6", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 6)
        {
            PlayerPrefs.SetString("level7", "unlocked");
        }

        if (PlayerPrefs.GetInt("level") == 7)
        {
            PlayerPrefs.SetString("level8", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 8)
        {
            PlayerPrefs.SetString("level9", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 9)
        {
            PlayerPrefs.SetString("level10", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 10)
        {
            PlayerPrefs.SetString("level11", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 11)
        {
            PlayerPrefs.SetString("level12", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 12)
        {
            PlayerPrefs.SetString("level13", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 13)
        {
            PlayerPrefs.SetString("level14", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 14)
        {
            PlayerPrefs.SetString("level15", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 15)
        {
            PlayerPrefs.SetString("level16", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 16)
        {
            PlayerPrefs.SetString("level17", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 17)
        {
            PlayerPrefs.SetString("level18", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 18)
        {
            PlayerPrefs.SetString("level19", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 19)
        {
            PlayerPrefs.SetString("level20", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 20)
        {
            PlayerPrefs.SetString("level21", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 21)
        {
            PlayerPrefs.SetString("level22", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 22)
        {
            PlayerPrefs.SetString("level23", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 23)
        {
            PlayerPrefs.SetString("level24", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 24)
        {
            PlayerPrefs.SetString("level25", "unlocked");
        }
        // level_selection locks by HighestLevel, which only rises, as in LevelUnlock.
        if (PlayerPrefs.GetInt("level") > PlayerPrefs.GetInt("HighestLevel"))
        {
            PlayerPrefs.SetInt("HighestLevel", PlayerPrefs.GetInt("level"));
        }
        loding.SetActive(true);
        // "level" is read back after it is raised, so the selection Gameply_Menu sees in the new
        // scene equals the stored value.
        PlayerPrefs.SetInt("level", PlayerPrefs.GetInt("level") + 1);
        level_selection.levelselected = PlayerPrefs.GetInt("level");
        Time.timeScale = 1;
        AudioListener.volume = 1;
        // The load is asynchronous, so this scene and the loding object stay on screen until
        // gameplay is ready.
        SceneManager.LoadSceneAsync("gameplay");

        

    }
    void Start () {
		
	}
    // Update is called once per frame
    void Update () {
		
	}
}
