// The start: plays Unity's part for the game's scripts. It holds the build list, builds the three
// scenes in code (only the objects that the scripts look up or bind) and turns typed commands into
// a player's taps and the car's contacts. See README.md for the commands.
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// The loop ends at end of input or once a command has set Engine.Quitting; a Quit inside a
    /// command still lets that command and its frame finish.
    /// </summary>
    public static void Main()
    {
        Boot();
        string line;
        while (!Engine.Quitting && (line = Console.ReadLine()) != null) Command(line);
    }

    /// <summary>Starts at scene 0: its first frame loads Main, the second starts Main.</summary>
    public static void Boot()
    {
        // The order fixes the scene indexes (0 Splash, 1 Main, 2 gameplay) that LoadedScene, Show
        // and the tests use.
        Engine.Boot(("Splash", BuildSplash), ("Main", BuildMain), ("gameplay", BuildGameplay));
        // Engine.Frame applies a requested load only after the scripts have run, so Main's
        // behaviours get Awake and Start only on the second frame.
        Engine.Frame();
        Engine.Frame();
    }

    /// <summary>Runs one typed command; a tap or a contact is followed by one frame.</summary>
    public static void Command(string line)
    {
        // The count of 2 keeps everything after the first word as one argument, so an object name
        // containing spaces reaches Meet whole; a blank line gives no words and returns at case
        // null.
        var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        var arg = words.Length > 1 ? words[1].Trim() : "";
        switch (words.FirstOrDefault())
        {
            case null: return;
            case "click": Click(arg); break;
            case "enter": Meet(arg, "OnTriggerEnter"); break;
            case "stay": Meet(arg, "OnTriggerStay"); break;
            case "hit": Meet(arg, "OnCollisionEnter"); break;
            case "wait":
                // The number of frames is seconds / 0.02, rounded: "wait 4.1" is 205 frames.
                // Timers move by Step × timeScale per frame, so at timeScale 0.1 one second of
                // waiting moves them 0.1 s. A number that does not parse throws.
                for (var i = Math.Round(double.Parse(arg, CultureInfo.InvariantCulture) / Engine.Step); i > 0 && !Engine.Quitting; i--) Engine.Frame();
                return;
            case "show": Show(); return;
            // Unknown commands, show and wait return here, so the extra frame below follows only a
            // click or a contact.
            default: Console.WriteLine("commands: click TYPE.METHOD, enter NAME, stay NAME, hit NAME, wait SECONDS, show"); return;
        }
        Engine.Frame();
    }

    static void Click(string target)
    {
        // Splits at the last dot, e.g. "level_selection.level5" gives the type name
        // "level_selection" and the method "level5"; with no dot, the component is null and
        // nothing is clicked.
        var dot = target.LastIndexOf('.');
        // Takes the first active object, in creation order, that has a component with that exact
        // type name.
        var component = dot < 0 ? null : Engine.Objects.Where(o => o.activeInHierarchy)
            .Select(o => o.GetComponent(target[..dot])).FirstOrDefault(c => c != null);
        // GetMethod sees only public methods, so a private method cannot be clicked even though
        // Engine.Call could reach it.
        if (component?.GetType().GetMethod(target[(dot + 1)..]) == null) Console.WriteLine("nothing to click: " + target);
        else Engine.Call(component, target[(dot + 1)..]);
    }

    static void Meet(string name, string message)
    {
        // The car is the first active object tagged Player; the other object must be active and
        // match the name exactly. Contact may still do nothing if either has no enabled collider,
        // and a frame follows either way.
        var car = GameObject.FindGameObjectWithTag("Player");
        var other = GameObject.Find(name);
        if (car == null || other == null) Console.WriteLine("nothing to meet: " + name);
        else Engine.Contact(car, other, message);
    }

    static void Show()
    {
        Console.WriteLine($"scene {Engine.LoadedScene} {Engine.BuildList[Engine.LoadedScene].name}; timeScale {Time.timeScale}; " +
                          $"volume {AudioListener.volume}; pause {AudioListener.pause}");
        Console.WriteLine("active: " + string.Join(" ", Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.name)));
        var car = GameObject.FindGameObjectWithTag("Player");
        if (car != null) Console.WriteLine($"car {car.transform.position} angles {car.transform.eulerAngles}");
    }

    /// <summary>
    /// The GameObject constructor registers the object in Engine.Objects, so objects made inactive
    /// here stay listed there; GameObject.Find skips them until they are activated.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.parent = parent?.transform;
        o.SetActive(active);
        return o;
    }

    static void BuildSplash() => Obj("Splash").AddComponent<Splash>();

    static void BuildMain()
    {
        Obj("bg_music").AddComponent<AudioSource>();
        var canvas = Obj("Canvas");
        // Panels in Main start active unless told otherwise; gameplay's Panel, below, starts them
        // inactive.
        GameObject Panel(string name, bool active = true) => Obj(name, canvas, active);
        var menu = Panel("MainMenu");
        var selection = Panel("LevelSelection");
        var loading = Panel("Loading");

        // mainUI, Mainmenu, level_selection and Levels all sit on this one Canvas and get the same
        // menu, selection and loading objects, so each script shows and hides shared panels.
        var ui = canvas.AddComponent<mainUI>();
        ui.mainMenu = menu;
        ui.levelSelection = selection;
        ui.loading = loading;
        ui.quitPannel = Panel("QuitPanel");
        ui.soundOn = Panel("SoundOn");
        ui.soundOff = Panel("SoundOff");

        var mainmenu = canvas.AddComponent<Mainmenu>();
        mainmenu.mainmenu = menu;
        mainmenu.levelsel = selection;

        var picker = canvas.AddComponent<level_selection>();
        picker.loading = loading;
        picker.level_sel = selection;
        picker.Please_Window = Panel("PleaseWindow", false);
        picker.Areyousure = Panel("AreYouSure", false);
        // button[0] is level 2: level 1 is always open.
        picker.button = new GameObject[24];
        picker.button2 = new GameObject[24];
        for (var i = 0; i < 24; i++)
        {
            picker.button[i] = Obj("Level" + (i + 2), selection);
            picker.button[i].AddComponent<Button>();
            Obj("Play", picker.button[i]).AddComponent<Button>();
            picker.button2[i] = Obj("Lock" + (i + 2), selection);
        }

        var levels = canvas.AddComponent<Levels>();
        levels.Levelpanel = levels.levelspanel = selection;
        levels.home = menu;
        levels.load = loading;
    }

    static void BuildGameplay()
    {
        // Tagged Player so that Meet and Show find it. Contact uses the first enabled collider,
        // which is the BoxCollider until that is disabled.
        var car = Obj("Car", tag: "Player");
        car.AddComponent<Rigidbody>();
        car.AddComponent<BoxCollider>();
        car.AddComponent<CapsuleCollider>();
        car.AddComponent<RCC_CarControllerV3>();
        var carTrigger = car.AddComponent<trigger>();

        // Level[i] is level i + 1, e.g. Level[8] is Level9; all 25 start active at the root.
        var level = new GameObject[25];
        for (var i = 0; i < 25; i++) level[i] = Obj("Level" + (i + 1));
        var env1 = Obj("Env1", active: false);
        var env2 = Obj("Env2", active: false);
        var pln = Obj("Pln", active: false);

        // Each target gets a BoxCollider, without which Contact would drop the meeting; the tag is
        // all that sets Wall, Finish and Gate apart.
        Obj("Wall", tag: "block").AddComponent<BoxCollider>();
        Obj("Finish", tag: "complete").AddComponent<BoxCollider>();
        Obj("Gate", tag: "collide").AddComponent<BoxCollider>();
        var trig = Obj("Trig");
        trig.AddComponent<Animator>();
        var cub3 = Obj("Cub3");
        // Starts disabled, so that a gate contact can be seen turning it on.
        cub3.AddComponent<Animator>().enabled = false;
        var barrier = Obj("Barrier");
        barrier.AddComponent<BoxCollider>();
        barrier.AddComponent<Lights>().lt = Obj("Light", active: false);
        var zone = Obj("Zone");
        zone.AddComponent<BoxCollider>();
        zone.AddComponent<stayenim>();

        var canvas = Obj("Canvas");
        GameObject Panel(string name, bool active = false) => Obj(name, canvas, active);
        var pausePanel = Panel("PausePanel");
        var loading = Panel("Loading");

        var canvasScript = canvas.AddComponent<CanvasScript>();
        canvasScript.pause = Panel("Pause", true);
        canvasScript.Pausepanel = pausePanel;
        canvasScript.loading = loading;
        canvasScript.Restart_Window = Panel("RestartWindow");
        canvasScript.BackMain_Window = Panel("BackMainWindow");

        var controls = canvas.AddComponent<Controlmanager>();
        controls.Pausepanel = pausePanel;
        controls.loding = loading;
        canvas.AddComponent<ChangeControl>();

        var menu = canvas.AddComponent<Gameply_Menu>();
        menu.Level = level;
        menu.player = car;
        menu.pln = pln;
        menu.env1 = env1;
        menu.env2 = env2;

        // Inactive, so LevelUnlock gets Awake and Start only on the first frame after this panel
        // is shown.
        carTrigger.levelcomplete = Panel("LevelComplete");
        carTrigger.levelcomplete.AddComponent<LevelUnlock>();
        carTrigger.levelfail = Panel("LevelFail");
        carTrigger.loading = loading;
        carTrigger.trig = trig;
        carTrigger.Cub3 = cub3;
        carTrigger.pln = pln;
        // The gear display objects D, R, Btn1 and Btn2 start active, unlike the other gameplay
        // panels.
        carTrigger.D = Panel("D", true);
        carTrigger.R = Panel("R", true);
        carTrigger.Btn1 = Panel("Btn1", true);
        carTrigger.Btn2 = Panel("Btn2", true);
    }
}
