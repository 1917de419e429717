/*
 * Handles the level-select buttons: each levelN method records level N in two places and starts
 * loading the gameplay scene. levelnum is a static property with no storage of its own, so writing
 * it sets level_selection.levelselected, which Gameply_Menu reads in Start to build the level. The
 * same number goes into the PlayerPrefs integer "level", which Controlmanager.Next later reads to
 * unlock the following level and advance. PanelActive and Back only toggle which menu objects are
 * shown.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
public class Levels : MonoBehaviour {

    public static bool Levelpanelactive;
    public GameObject Levelpanel;
    public GameObject load;

    /// <summary>
    /// Reads and writes go straight to level_selection.levelselected, so levelnum = 5 makes
    /// Gameply_Menu show Level[4].
    /// </summary>
    public static int levelnum { get => level_selection.levelselected; set => level_selection.levelselected = value; }

    /// <summary>
    /// switchPanel is static, so it keeps its value across the scene change. Only level1, level2
    /// and level16 to level25 set it to true, and this class never clears it.
    /// </summary>
    public static bool switchPanel;
    public GameObject home, levelspanel;

    /// <summary>
    /// Shows Levelpanel without hiding anything else.
    /// </summary>
    public void PanelActive()
    {
        
        Levelpanel.SetActive(true);

       
    }

    public void level1()
    {

        switchPanel = true;

        // Set before the load starts, so Start in the gameplay scene already sees the new level.
        levelnum = 1;

        
        // The load object is shown in the current scene and stays until the asynchronous load
        // replaces that scene.
        load.SetActive(true);
        // timeScale is global, so a paused 0.1 could otherwise carry into gameplay.
        Time.timeScale = 1;
        // Stored for Controlmanager.Next, which reads "level" to choose the next key to unlock.
        PlayerPrefs.SetInt("level",1);
        // The call returns at once and loads the scene named "gameplay" in the background,
        // replacing this scene when it is ready.
        SceneManager.LoadSceneAsync("gameplay");
    }


    public void level2()
    {
        switchPanel = true;

        levelnum = 2;
        
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 2);
        SceneManager.LoadSceneAsync("gameplay");
    }


    /// <summary>
    /// level3 to level15 take the same steps as level1 but leave switchPanel untouched, so it keeps
    /// whatever value it already had.
    /// </summary>
    public void level3()
    {
        
        levelnum = 3;
        
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 3);
        SceneManager.LoadSceneAsync("gameplay");
    }


    public void level4()
    {
        
        levelnum = 4;
        
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 4);
        SceneManager.LoadSceneAsync("gameplay");
    }

    public void level5()
    {
        
        levelnum = 5;
        
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 5);
        SceneManager.LoadSceneAsync("gameplay");
    }

    public void level6()
    {
        
        levelnum = 6;
        
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 6);
        SceneManager.LoadSceneAsync("gameplay");
    }
    public void level7()
    {
        
        levelnum = 7;
        
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 7);
        SceneManager.LoadSceneAsync("gameplay");
    }
    public void level8()
    {
        
        levelnum = 8;
        
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 8);
        SceneManager.LoadSceneAsync("gameplay");
    }
    public void level9()
    {
        
        levelnum = 9;
        
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 9);
        SceneManager.LoadSceneAsync("gameplay");
    }
    public void level10()
    {
       
        levelnum = 10;
        
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 10);
        SceneManager.LoadSceneAsync("gameplay");
    }
    public void level11()
    {
       
        levelnum = 11;
        
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 11);
        SceneManager.LoadSceneAsync("gameplay");
    }
    public void level12()
    {
        levelnum = 12;
        
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 12);
        SceneManager.LoadSceneAsync("gameplay");
    }
    public void level13()
    {
        levelnum = 13;
        
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 13);
        SceneManager.LoadSceneAsync("gameplay");
    }
    public void level14()
    {
        levelnum = 14;
        
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 14);
        SceneManager.LoadSceneAsync("gameplay");
    }
    public void level15()
    {
       
        levelnum = 15;
        
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 15);
        SceneManager.LoadSceneAsync("gameplay");
    }
    /// <summary>
    /// From level16 on, switchPanel is set again, as in level1 and level2.
    /// </summary>
    public void level16()
    {
        switchPanel = true;

        levelnum = 16;
        
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 16);
        SceneManager.LoadSceneAsync("gameplay");
    }
    public void level17()
    {
        switchPanel = true;

        levelnum = 17;
        
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 17);
        SceneManager.LoadSceneAsync("gameplay");
    }

    public void level18()
    {
        switchPanel = true;

        levelnum = 18;
        
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 18);
        SceneManager.LoadSceneAsync("gameplay");
    }
    public void level19()
    {
        switchPanel = true;

        levelnum = 19;
        
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 19);
        SceneManager.LoadSceneAsync("gameplay");
    }
    public void level20()
    {
        switchPanel = true;

        levelnum = 20;
        
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 20);
        SceneManager.LoadSceneAsync("gameplay");
    }
    public void level21()
    {
        switchPanel = true;

        levelnum = 21;
        
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 21);
        SceneManager.LoadSceneAsync("gameplay");
    }
    public void level22()
    {
        switchPanel = true;

        levelnum = 22;
        
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 22);
        SceneManager.LoadSceneAsync("gameplay");
    }
    public void level23()
    {
        switchPanel = true;

        levelnum = 23;
        
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 23);
        SceneManager.LoadSceneAsync("gameplay");
    }
    public void level24()
    {
        switchPanel = true;

        levelnum = 24;
        
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 24);
        SceneManager.LoadSceneAsync("gameplay");
    }
    /// <summary>
    /// 25 is the highest number these buttons store, and Controlmanager.Next writes unlock keys
    /// only up to level25.
    /// </summary>
    public void level25()
    {
        switchPanel = true;

        levelnum = 25;
        
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 25);
        SceneManager.LoadSceneAsync("gameplay");
    }
   
    
    
    /// <summary>
    /// Returns to the home object and hides levelspanel. Levelpanel, which PanelActive opens, is a
    /// separate field and is not changed here.
    /// </summary>
    public void Back()
    {
        home.SetActive(true);
        levelspanel.SetActive(false);
    }

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
