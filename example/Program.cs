// The start: plays the engine's part for the game's scripts. It holds the five scenes, runs the
// frame loop and turns typed lines into a player's touches and the physics' messages.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Start("playerprefs.txt");
        string line;
        // The loop ends once a frame has called Application.Quit, or when standard input runs out.
        while (!Application.hasQuit && (line = Console.ReadLine()) != null)
            Do(line);
    }

    /// <summary>Loads Menu and runs its first frame, with PlayerPrefs kept in the given file.</summary>
    public static void Start(string prefsFile)
    {
        PlayerPrefs.path = prefsFile;
        // The order sets each scene's build index, from Menu at 0 to Level2 at 4, which
        // LoadScene(int) depends on.
        SceneManager.buildList = new[] { "Menu", "car selection", "ModeSelection", "Level1", "Level2" };
        SceneManager.builder = Build;
        // LoadScene only records the scene as pending. The frame that follows clears the objects,
        // calls Build, and runs Start on the new scripts; without it the scene would stay empty.
        SceneManager.LoadScene("Menu");
        Engine.Frame();
    }

    /// <summary>Runs one typed command; a touch, key or physics message is followed by one frame.</summary>
    public static void Do(string line)
    {
        // The line splits at its first space only: "click Menu.play" gives the command "click" and
        // the argument "Menu.play". A bare command gets an empty argument.
        var words = line.Trim().Split(' ', 2);
        var argument = words.Length > 1 ? words[1] : "";
        // Only the level scenes add a collisio, so in the other scenes car is null and enter, exit
        // and hit fall through to "unknown command".
        var car = Engine.objects.FirstOrDefault(o => o.GetComponent<collisio>() != null);
        switch (words[0])
        {
            case "click":
                var name = argument.Split('.');
                // The component is matched by its exact type name, and the first object in
                // creation order wins. An inactive object counts, so the Menu script on the
                // inactive mainscript can still be clicked.
                var script = Engine.objects.Select(o => o.GetComponent(name[0])).FirstOrDefault(c => c != null);
                // An argument with no dot or with more than one dot gives no method. Only a public
                // instance method with no parameters is found.
                var method = name.Length == 2 ? script?.GetType().GetMethod(name[1], Type.EmptyTypes) : null;
                if (method == null)
                {
                    Console.WriteLine("no script or method " + argument + " in this scene");
                    return;
                }
                method.Invoke(script, null);
                break;
            case "key" when Enum.TryParse(argument, out KeyCode key):
                Input.Press(key);
                break;
            // The when clause covers all three words, not just "hit".
            case "enter" or "exit" or "hit" when car != null:
                // An object with the tag is reused, otherwise one is made with that name and tag.
                // The new object joins the scene's objects, so a second "enter scoreex" hits the
                // same object.
                var other = Engine.objects.FirstOrDefault(o => o.tag == argument) ?? new GameObject(argument) { tag = argument };
                var collider = other.GetComponent<Collider>() ?? other.AddComponent<Collider>();
                if (words[0] == "hit")
                    car.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
                else
                    car.SendMessage(words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", collider);
                break;
            // The frame count comes from real time, so timeScale doesn't change it: 0.9 seconds is
            // 0.9 / (1/60) = 54 frames, and 0.2 is 12. A low timeScale only shortens each frame's
            // game time. The loop stops early once the game has quit.
            case "wait" when double.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
                for (var frames = Math.Round(seconds / Engine.FrameLength); frames > 0 && !Application.hasQuit; frames--)
                    Engine.Frame();
                return;
            case "show":
                Show();
                return;
            default:
                Console.WriteLine("unknown command: " + line);
                return;
        }
        // Only click, key, enter, exit and hit reach this extra frame. A key pressed just before
        // is seen by this frame's Update and cleared when the frame ends.
        Engine.Frame();
    }

    static void Show()
    {
        Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
        foreach (var o in Engine.objects)
        {
            var text = o.GetComponent<Text>();
            var button = o.GetComponent<Button>();
            var angles = o.transform.eulerAngles;
            // Rotation is printed only when at least one angle is not zero.
            Console.WriteLine("  " + o.name + (o.activeSelf ? " active" : " inactive")
                + (text != null ? " text=" + text.text : "")
                + (button != null ? " interactable=" + button.interactable : "")
                + (angles.Equals(default(Vector3)) ? "" : " eulerAngles=" + angles));
        }
        Console.WriteLine("timeScale=" + Time.timeScale + " audio paused=" + AudioListener.pause
            + " accelerometer steering=" + RCC_Settings.Instance.useAccelerometerForSteering
            + " steering wheel=" + RCC_Settings.Instance.useSteeringWheelForSteering);
    }

    /// <summary>
    /// Making the object adds it to the current scene's objects, so creation order here is the
    /// lookup order for clicks and for the tests' Find.
    /// </summary>
    static GameObject Object(string name, bool active = true)
    {
        var o = new GameObject(name);
        o.SetActive(active);
        return o;
    }

    static T Add<T>(string name, bool active = true) where T : Component, new() => Object(name, active).AddComponent<T>();

    static GameObject Label(string name)
    {
        var text = Add<Text>(name);
        text.text = "0";
        return text.gameObject;
    }

    /// <summary>The points total: score on the Text that it shows.</summary>
    static void Points()
    {
        // The ShowCr field of the score component points at the label's own Text, which starts at
        // "0".
        var points = Label("ShowCr");
        points.AddComponent<score>().ShowCr = points.GetComponent<Text>();
    }

    /// <summary>Makes a scene's objects: one for each field that a script names, called after the field.</summary>
    static void Build(string scene)
    {
        // SceneManager calls this after clearing the old objects. Each case fills the scripts'
        // fields with objects named after those fields.
        switch (scene)
        {
            case "Menu":
                var panel = Add<PanelScript>("PanelScript");
                panel.startPanel = Object("startPanel");
                // mainscript starts inactive, so the Menu and Settings scripts on it get no Start
                // or Update until something activates it.
                panel.mainscript = Object("mainscript", false);
                var menu = panel.mainscript.AddComponent<Menu>();
                menu.gameexit = Object("gameexit", false);
                menu.paneloff = Object("paneloff");
                var settings = panel.mainscript.AddComponent<Settings>();
                settings.settingpanle = Object("settingpanle", false);
                settings.HEyzappanel = Object("HEyzappanel", false);
                settings.sb1 = Object("sb1");
                settings.sb2 = Object("sb2", false);
                break;
            case "car selection":
                var select = Add<CarSelect>("CarSelect");
                select.WhiteBmw = Object("WhiteBmw");
                select.SportsCar = Object("SportsCar");
                select.Bugati = Object("Bugati");
                select.lock1 = Object("lock1");
                select.lock2 = Object("lock2");
                select.msg = Object("msg", false);
                select.selelctbu = Add<Button>("selelctbu");
                Points();
                break;
            case "ModeSelection":
                var mode = Add<ModeSelection>("ModeSelection");
                mode.loading = Object("loading", false);
                mode.music = Object("music");
                Add<changecontroll>("changecontroll");
                break;
            // Level1, Level2 and any other name in the build list get the race objects.
            default:
                var player = Add<collisio>("car");
                player.gameObject.AddComponent<AudioSource>();
                player.score = Label("score");
                player.score12 = Label("score12");
                player.youlose = Object("youlose", false);
                player.youwon = Object("youwon", false);
                // The timer is built inactive, so its script runs only after it is activated. It
                // shares the youlose object with the car.
                var timer = Add<LapTimeManager>("timer", false);
                timer.Youlose = player.youlose;
                player.timer = timer.gameObject;
                var cars = Add<GlobalCar>("GlobalCar");
                cars.WhiteBmw = Object("WhiteBmw");
                cars.SportsCar = Object("SportsCar");
                cars.Bugati = Object("Bugati");
                var level = Add<levelmaneger>("levelmaneger");
                level.GameExit = Object("GameExit", false);
                level.GamePause = Object("GamePause", false);
                Points();
                Add<Rotate>("Rotate");
                break;
        }
    }
}
