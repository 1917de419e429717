/*
 * Runs the in-level pause menu and its confirm windows. Pause slows time, silences audio and calls
 * AndroidUnity.Instance.ShowAd, and Resume undoes that. The restart, home and next paths show the
 * loading object and load a scene by build index after a delay. The static r is set true before a
 * restart and false on Home, and nextload sets mainUI.isNotShowAdd before it leaves.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CanvasScript : MonoBehaviour {

    public GameObject pause;
    public GameObject Pausepanel;
    public GameObject restart;
    public GameObject home;
    public GameObject next;
    public GameObject resume;
    public GameObject loading;

    public static bool r;



    public GameObject Restart_Window;
    public GameObject BackMain_Window;

    void Start()
    {
        // Time scale and the listener pause are global and survive a scene load, so Start undoes a
        // pause carried over from the previous scene.
        Time.timeScale = 1;
        AudioListener.pause = false;
    }
    public void Pause()
    {
        Time.timeScale = 0.1f;
        AudioListener.volume = 0;
        Pausepanel.SetActive(true);

              AndroidUnity.Instance.ShowAd();
        AudioListener.pause = true;
    }

    public void Resume()
    {
        Time.timeScale = 1;
        AudioListener.volume = 1;
        AudioListener.pause = false;
        pause.SetActive(true);
        Pausepanel.SetActive(false);
        print(
            "resumebannerclose");
    }

    public void ShowRestartWindow()
    {

        Restart_Window.SetActive(true);
              AndroidUnity.Instance.ShowAd();
    }
    
    public void CloseRestart(){

        Restart_Window.SetActive(false);
    }

    public void ShowBackMainWindow(){
        
        BackMain_Window.SetActive(true);
             AndroidUnity.Instance.ShowAd();
    }

    public void CloseBackMain(){
        BackMain_Window.SetActive(false);
    }
    public void restartload()
    {

        r = true;
        Application.LoadLevelAsync(2);
        Time.timeScale = 1;

        print(
            "restratbanner");

    }
    public void Restart()
    {
        Restart_Window.SetActive(false);
        Time.timeScale = 1;

        // Invoke counts scaled time, which is set back to 1 just above, so restartload runs about
        // 12 seconds later and loads build index 2.
        Invoke("restartload", 12);
        loading.SetActive(true);
        AudioListener.pause = true;
    }
    public void Home()
    {
        BackMain_Window.SetActive(false);
        r = false;
        loading.SetActive(true);
        Time.timeScale = 1;
        // homead loads build index 1 after half a second and restores the volume that Pause set to
        // 0.
        Invoke("homead", 0.5f);

        print(
            "homebanner");

    }
    public void homead()
    {
        Application.LoadLevel(1);
        AudioListener.volume = 1;

              
    }
    public void nextload()
    {
        mainUI.isNotShowAdd = true;
        Application.LoadLevel(1);
        AudioListener.volume = 1;

        print(
            "nextbanner");

             
    }
    public void Next()
    {

        Time.timeScale = 1;
        // nextload runs after the same 12-second wait as Restart.
        Invoke("nextload", 12);
        loading.SetActive(true);
        AudioListener.pause = true;


    }

    // Update is called once per frame
    void Update()
    {

    }
}
