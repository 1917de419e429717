/*
 * Drives the whole game through Program.Boot and Program.Command, then checks object activity,
 * PlayerPrefs, the Time and AudioListener statics and the console output. Engine, PlayerPrefs and
 * the game scripts' statics are shared by the whole process. For that reason the constructor
 * deletes the prefs file, resets those statics and captures the console before each test, and the
 * assembly attribute turns off parallel runs. Play stores just enough progress, boots and picks a
 * level through level selection to reach gameplay. Most timed checks bracket one timer, with one
 * wait just short of it and one just past it.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The jobs, played through the player's own build list, scenes and commands.</summary>
public class GameTests
{
    /// <summary>
    /// Collects every console write, including the "Ad shown" and "OpenURL" lines that the stubs
    /// print in place of real ads and links.
    /// </summary>
    readonly StringWriter output = new();

    public GameTests()
    {
        // Deleting a file that does not exist does not throw, so each test starts with no prefs
        // and every GetInt reads 0.
        File.Delete("PlayerPrefs.txt");
        // Engine.Boot resets only engine statics such as timeScale, volume and pause, so the game
        // scripts' own statics are cleared here or they would carry over from the last test.
        mainUI.is_music = mainUI.isNotShowAdd = false;
        level_selection.levelselected = 0;
        Console.SetOut(output);
    }

    static void Run(params string[] commands)
    {
        foreach (var command in commands) Program.Command(command);
    }

    /// <summary>
    /// Unlike GameObject.Find, this also finds inactive objects, and First throws when no object
    /// has the name; Active reads activeInHierarchy, so a panel under an inactive parent reads
    /// false.
    /// </summary>
    static GameObject Obj(string name) => Engine.Objects.First(o => o.name == name);
    static bool Active(string name) => Obj(name).activeInHierarchy;

    /// <summary>A fresh start, then the level picked in level selection with progress just enough to open it.</summary>
    static void Play(int level, int highest = -1)
    {
        // By default progress is one below the level, e.g. Play(4) stores 3, which the
        // level-button test shows is enough to open level 4.
        PlayerPrefs.SetInt("HighestLevel", highest < 0 ? level - 1 : highest);
        Program.Boot();
        // "wait 4.1" is 205 frames of 0.02 s at timeScale 1, just past the load that the
        // level-button test brackets at 3.9 and 4.1 seconds.
        Run($"click level_selection.level{level}", "click level_selection.Sure", "wait 4.1");
        Assert.Equal(2, Engine.LoadedScene);
    }

    [Fact]
    public void StartShowsLoadingThenTheMenuAndKeepsTheCoins()
    {
        Program.Boot();
        Assert.Equal(1, Engine.LoadedScene);
        Assert.True(Active("Loading"));
        // The waits add up to 0.9, 1.1, 2.9 and 3.1 seconds, so the ad comes between 0.9 and 1.1 s
        // and the menu between 2.9 and 3.1 s.
        Run("wait 0.9");
        Assert.DoesNotContain("Ad shown", output.ToString());
        Run("wait 0.2");
        Assert.Contains("Ad shown", output.ToString());
        Run("wait 1.8");
        Assert.False(Active("MainMenu"));
        Run("wait 0.2");
        Assert.True(Active("MainMenu"));
        Assert.False(Active("Loading"));
        Assert.Equal(1, PlayerPrefs.GetInt("StartCoin"));
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));

        // The second Boot runs the start-up again, and the stored coins must come through it
        // unchanged.
        PlayerPrefs.SetInt("TotalCoins", 40);
        Program.Boot();
        Assert.Equal(40, PlayerPrefs.GetInt("TotalCoins"));
    }

    [Fact]
    public void MainMenuSwapsToLevelSelectionAndBack()
    {
        Program.Boot();
        // "wait 3" lets the menu appear first; after Play, level selection shows between 1.9 and
        // 2.1 seconds later.
        Run("wait 3", "click mainUI.Play", "wait 1.9");
        Assert.False(Active("LevelSelection"));
        Run("wait 0.2");
        Assert.True(Active("LevelSelection"));
        Run("click mainUI.backbutton", "wait 2.1");
        Assert.True(Active("MainMenu"));
        Assert.False(Active("LevelSelection"));
        // No wait here: this swap happens within the single frame that follows a click.
        Run("click Mainmenu.play");
        Assert.True(Active("LevelSelection"));
        Assert.False(Active("MainMenu"));
        Run("click mainUI.backFromAnimalSel");
        Assert.True(Active("MainMenu"));
    }

    [Fact]
    public void SoundToggleIsSavedAndShownWhenMainLoadsAgain()
    {
        Program.Boot();
        Run("wait 3", "click mainUI.sound_on");
        Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
        Assert.True(Active("SoundOff"));
        Assert.False(Active("SoundOn"));
        Assert.Equal(0, Obj("bg_music").GetComponent<AudioSource>().volume);

        // Goes to gameplay and back with Home, so that Main's scripts start again and read the
        // stored sound setting.
        Run("click level_selection.level1", "click level_selection.Sure", "wait 4.1", "click Controlmanager.Home", "wait 0.1");
        Assert.Equal(1, Engine.LoadedScene);
        Assert.True(Active("SoundOff"));
        Run("click mainUI.sound_on");
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
        Assert.True(Active("SoundOn"));
        Assert.Equal(1, Obj("bg_music").GetComponent<AudioSource>().volume);
    }

    [Fact]
    public void LinksOpenTheirUrls()
    {
        Program.Boot();
        Run("click mainUI.rate_us", "click mainUI.more_games");
        Play(1);
        Run("click Controlmanager.rateus");
        // StartsWith still matches if lines end in "\r"; urls[0] comes from rate_us, urls[1] from
        // more_games and urls[2] from gameplay.
        var urls = output.ToString().Split('\n').Where(l => l.StartsWith("OpenURL")).ToArray();
        Assert.Equal(3, urls.Length);
        Assert.Contains("gamedistribution.com", urls[1]);
        Assert.Contains("play.example/details?id=com.example.parkinggame", urls[2]);
    }

    [Fact]
    public void QuitAsksAndYesEndsThePlayer()
    {
        Program.Boot();
        Run("wait 3", "click mainUI.quit");
        Assert.True(Active("QuitPanel"));
        Run("click mainUI.no");
        Assert.False(Active("QuitPanel"));

        // Main reads these lines in place of the keyboard. The yes click sets Quitting, and the
        // loop checks that flag before reading, so "show" never runs and "scene 1 Main" is never
        // printed.
        Console.SetIn(new StringReader("wait 3\nclick mainUI.quit\nclick mainUI.yes\nshow\n"));
        Program.Main();
        Assert.True(Engine.Quitting);
        Assert.DoesNotContain("scene 1 Main", output.ToString());
    }

    [Fact]
    public void LevelButtonsFollowProgressAndSureLoadsOnlyAnOpenLevel()
    {
        PlayerPrefs.SetInt("HighestLevel", 3);
        Program.Boot();
        // With HighestLevel 3, level 4 is open. Level 5 is locked: its button is not interactable
        // and Lock5 is shown, but its child Play button stays interactable.
        Assert.True(Obj("Level4").GetComponent<UnityEngine.UI.Button>().interactable);
        Assert.False(Obj("Lock4").activeSelf);
        var level5 = Obj("Level5");
        Assert.False(level5.GetComponent<UnityEngine.UI.Button>().interactable);
        Assert.True(level5.transform.GetChild(0).GetComponent<UnityEngine.UI.Button>().interactable);
        Assert.True(Obj("Lock5").activeSelf);

        // A locked level still opens the confirm dialog and an ad. Sure stores SelectLevel 5, yet
        // after 5 s the game is still in scene 1.
        Run("wait 3", "click level_selection.level5");
        Assert.True(Active("AreYouSure"));
        Assert.Contains("Ad shown", output.ToString());
        Run("click level_selection.Sure", "wait 5");
        Assert.Equal(5, PlayerPrefs.GetInt("SelectLevel"));
        Assert.False(Active("AreYouSure"));
        Assert.Equal(1, Engine.LoadedScene);

        // For the open level 4, the load comes between 3.9 and 4.1 seconds after Sure.
        Run("click level_selection.level4", "click level_selection.Sure", "wait 3.9");
        Assert.True(Active("Loading"));
        Assert.Equal(1, Engine.LoadedScene);
        Run("wait 0.2");
        Assert.Equal(2, Engine.LoadedScene);
        Assert.True(Active("Level4"));
    }

    [Fact]
    public void SelectionDialogsOpenAndClose()
    {
        Program.Boot();
        Run("click level_selection.ShowPlease");
        Assert.True(Active("PleaseWindow"));
        Run("click level_selection.ClosePlease", "click level_selection.ShowAreYouSure");
        Assert.False(Active("PleaseWindow"));
        Assert.True(Active("AreYouSure"));
        Run("click level_selection.CloseSure");
        Assert.False(Active("AreYouSure"));
        Assert.False(Active("Loading"));
    }

    static void AssertStart(int level, string env, string otherEnv, Vector3 position, float yaw)
    {
        // The "Level" prefix also matches the LevelComplete and LevelFail panels; they drop out
        // only because they are hidden under the Canvas at this point.
        Assert.Equal([$"Level{level}"], Engine.Objects.Where(o => o.name.StartsWith("Level") && o.activeInHierarchy).Select(o => o.name));
        Assert.True(Active(env));
        Assert.False(Active(otherEnv));
        // Positions are compared exactly, field by field, through the struct's default equality.
        Assert.Equal(position, Obj("Car").transform.position);
        Assert.Equal(new Vector3(0, yaw, 0), Obj("Car").transform.eulerAngles);
    }

    [Fact]
    public void GameplayShowsOnlyThePickedLevelWithItsEnvironmentAndPose()
    {
        Play(1);
        AssertStart(1, "Env1", "Env2", new Vector3(-71.35843f, 0.59494966f, -33.68f), 0);
        Assert.True(Active("Pln"));
        Play(9);
        AssertStart(9, "Env2", "Env1", new Vector3(-58.804f, 0.42f, 134.727f), -90);
        Assert.False(Active("Pln"));
    }

    [Fact]
    public void LevelsPanelPickReachesGameplay()
    {
        Program.Boot();
        // The Levels panel reaches gameplay within one second, with no confirm dialog.
        Run("click Levels.level5", "wait 1");
        AssertStart(5, "Env1", "Env2", new Vector3(11.59f, 0.536f, 4.186457f), -90);
    }

    [Fact]
    public void ControlmanagerNextUnlocksAndPlaysTheNextLevel()
    {
        Program.Boot();
        Run("click Levels.level7", "wait 1", "click Controlmanager.Next", "wait 1");
        // The raw file is read because the value is a string and the stub offers only GetInt for
        // reading.
        Assert.Contains("level8=unlocked", File.ReadAllLines("PlayerPrefs.txt"));
        Assert.Equal(8, PlayerPrefs.GetInt("level"));
        Assert.Equal(7, PlayerPrefs.GetInt("HighestLevel"));
        Assert.True(Active("Level8"));
        Assert.False(Active("Level7"));

        PlayerPrefs.SetInt("HighestLevel", 20);
        Run("click Controlmanager.Next", "wait 1");
        Assert.Equal(20, PlayerPrefs.GetInt("HighestLevel"));
    }

    [Fact]
    public void FinishCompletesTheLevelAndRaisesProgress()
    {
        Play(4);
        // From here timeScale is 0.1, so "wait 29.5" (1475 frames) advances timers by only 2.95
        // seconds.
        Run("enter Finish");
        Assert.True(Active("LevelComplete"));
        Assert.False(Obj("Car").GetComponent<RCC_CarControllerV3>().enabled);
        Assert.Equal(0.1f, Time.timeScale);
        Assert.Equal(4, PlayerPrefs.GetInt("HighestLevel"));
        Run("wait 29.5");
        Assert.True(Active("Loading"));
        Run("wait 1");
        Assert.False(Active("Loading"));
    }

    [Fact]
    public void FinishingAnEarlierLevelKeepsTheHigherProgress()
    {
        // Stored progress of 6 is above the finished level 3, so finishing must not lower it.
        Play(3, highest: 6);
        Run("enter Finish");
        Assert.Equal(6, PlayerPrefs.GetInt("HighestLevel"));
    }

    [Fact]
    public void WallFailsTheLevelAndStopsTheCar()
    {
        Play(1);
        Run("enter Wall");
        var car = Obj("Car");
        Assert.True(Active("LevelFail"));
        Assert.True(car.GetComponent<Rigidbody>().isKinematic);
        Assert.False(car.GetComponent<BoxCollider>().enabled);
        Assert.False(car.GetComponent<CapsuleCollider>().enabled);
        Assert.False(car.GetComponent<RCC_CarControllerV3>().enabled);
    }

    [Fact]
    public void GateStartsTheAnimatorsAndBarrierLightsUp()
    {
        Play(1);
        var body = Obj("Car").GetComponent<Rigidbody>();
        // Made kinematic first, so that the check below can show the gate contact clearing it.
        body.isKinematic = true;
        Run("stay Gate");
        Assert.True(Obj("Cub3").GetComponent<Animator>().enabled);
        Assert.False(body.isKinematic);
        Run("click trigger.falseanim");
        Assert.False(Obj("Trig").GetComponent<Animator>().enabled);
        Assert.False(Obj("Cub3").GetComponent<Animator>().enabled);
        // With Trig's animation stopped, the gate no longer frees the car.
        body.isKinematic = true;
        Run("stay Gate");
        Assert.False(Obj("Trig").GetComponent<Animator>().enabled);
        Assert.True(body.isKinematic);
        // "hit" sends OnCollisionEnter with a Collision holding the car, not a collider.
        Run("hit Barrier");
        Assert.True(Active("Light"));
    }

    [Fact]
    public void ZoneFreesAKinematicCar()
    {
        Play(1);
        var body = Obj("Car").GetComponent<Rigidbody>();
        body.isKinematic = true;
        Run("stay Zone");
        Assert.False(body.isKinematic);
    }

    /// <summary>
    /// Runs once for each of the two scripts that carry their own Pause and Resume.
    /// </summary>
    [Theory]
    [InlineData("CanvasScript")]
    [InlineData("Controlmanager")]
    public void PauseSlowsAndSilencesAndResumeUndoesIt(string type)
    {
        Play(1);
        Run($"click {type}.Pause");
        Assert.True(Active("PausePanel"));
        Assert.Equal(0.1f, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        Assert.True(AudioListener.pause);
        Run($"click {type}.Resume");
        Assert.False(Active("PausePanel"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void RestartWindowAndRestartReloadTheLevelAfterTwelveSeconds()
    {
        Play(2);
        Run("click CanvasScript.ShowRestartWindow");
        Assert.True(Active("RestartWindow"));
        Assert.Contains("Ad shown", output.ToString());
        Run("click CanvasScript.CloseRestart");
        Assert.False(Active("RestartWindow"));
        Run("click CanvasScript.Pause", "click CanvasScript.Restart", "wait 11.9");
        Assert.True(Active("Loading"));
        Run("wait 0.2");
        Assert.False(Active("Loading"));
        Assert.Equal(2, Engine.LoadedScene);
        Assert.True(Active("Level2"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void ControlmanagerRestartReloadsTheSameLevel()
    {
        Play(3);
        Run("click Controlmanager.Pause", "click Controlmanager.Restart", "wait 11.9");
        Assert.True(Active("Loading"));
        Run("wait 0.2");
        Assert.Equal(2, Engine.LoadedScene);
        Assert.False(Active("Loading"));
        Assert.True(Active("Level3"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void HomeWindowAndHomeReturnToMain()
    {
        Play(1);
        Run("click CanvasScript.ShowBackMainWindow");
        Assert.True(Active("BackMainWindow"));
        Run("click CanvasScript.CloseBackMain");
        Assert.False(Active("BackMainWindow"));
        // CanvasScript's Home leaves between 0.4 and 0.6 seconds; further down, Controlmanager's
        // Home has left after its single frame.
        Run("click CanvasScript.Pause", "click CanvasScript.Home", "wait 0.4");
        Assert.True(Active("Loading"));
        Assert.Equal(2, Engine.LoadedScene);
        Run("wait 0.2");
        Assert.Equal(1, Engine.LoadedScene);
        Assert.Equal(1, AudioListener.volume);

        Play(1);
        Run("click Controlmanager.Pause", "click Controlmanager.Home");
        Assert.Equal(1, Engine.LoadedScene);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void NextGoesToLevelSelectionAfterTwelveSeconds()
    {
        Play(1);
        Run("click CanvasScript.Pause", "click CanvasScript.Next", "wait 11.9");
        Assert.Equal(2, Engine.LoadedScene);
        Run("wait 0.2");
        Assert.Equal(1, Engine.LoadedScene);
        Assert.True(Active("LevelSelection"));
        Assert.False(Active("Loading"));
        Assert.False(Active("MainMenu"));
        Assert.Equal(1, AudioListener.volume);
        // Marks where the output stands, so that only lines written during the next wait are
        // checked for an ad.
        var before = output.ToString().Length;
        Run("wait 3");
        Assert.DoesNotContain("Ad shown", output.ToString()[before..]);
    }

    [Fact]
    public void SteeringModesSetTheControllerFlags()
    {
        Play(1);
        // Each steering mode sets its own number: tilt 2, right-left 3, steering wheel 1.
        Run("click ChangeControl.Tillt");
        Assert.True(RCC_Settings.Instance.useAccelerometerForSteering);
        Assert.False(RCC_Settings.Instance.useSteeringWheelForSteering);
        Assert.Equal(2, ChangeControl.steeringMode);
        Run("click ChangeControl.RightLeft");
        Assert.False(RCC_Settings.Instance.useAccelerometerForSteering);
        Assert.False(RCC_Settings.Instance.useSteeringWheelForSteering);
        Assert.Equal(3, ChangeControl.steeringMode);
        Run("click ChangeControl.Stering");
        Assert.True(RCC_Settings.Instance.useSteeringWheelForSteering);
        Assert.Equal(1, ChangeControl.steeringMode);
    }

    [Fact]
    public void GearDisplayShowsDrive()
    {
        Play(1);
        Run("click trigger.Ab");
        Assert.True(Active("D"));
        Assert.True(Active("Btn1"));
        Assert.False(Active("R"));
        Assert.False(Active("Btn2"));
    }
}
