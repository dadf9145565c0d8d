/*
 * Drives the level without a screen: checks the level given on the command line, registers the
 * scenes, loads the level and prints what is shown, then reads standard input until it ends. Each
 * non-empty line is echoed and split into a command and at most one argument, with later words
 * ignored. Run either returns an error line, which is printed in place of the screen, or runs the
 * command and lets frames pass before Print. Commands reach the scripts the way the engine would:
 * Controller's public methods, SendMessage for collisions and triggers, and reflection for ad
 * methods and kill counters.
 */
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of the game: loads the level given on the command line, then reads one command
/// a line, runs it, lets frames pass and prints what the screen shows.
/// </summary>
public static class Program
{
    /// <summary>
    /// Fixed frame length in host seconds; wait turns seconds into frames with it, so "wait 1.5"
    /// runs 75 frames and "wait 0.01" rounds 0.5 to even and runs none.
    /// </summary>
    const float FrameLength = 0.02f;
    /// <summary>
    /// Names of public int fields on Controller; kill accepts only these and raises the named one
    /// by one.
    /// </summary>
    static readonly string[] Counters = { "humanCount", "kRobotCount", "carCount", "mechRobotCount", "fRoboCount", "dinoRobot", "armyCount" };

    public static int Main(string[] args)
    {
        int level;
        if (args.Length != 1 || !TryLevel(args[0], out level))
        {
            Console.WriteLine("usage: dotnet run --project example -- N   (N: the level, 1 to 25)");
            // Exit code 2 marks a bad invocation; 0 is returned only when input ends.
            return 2;
        }
        LevelScene.Register();
        LoadLevel(level);
        Print();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            // The echo is rebuilt from the words, so runs of spaces collapse to one.
            Console.WriteLine("> " + string.Join(" ", words));
            // A missing argument becomes the empty string, which every command that needs one
            // rejects with its own error.
            string error = Run(words[0], words.Length > 1 ? words[1] : "");
            if (error != null)
            {
                Console.WriteLine(error);
                // An error is printed instead of the screen, and no frame passes.
                continue;
            }
            Print();
        }
        return 0;
    }

    /// <summary>
    /// Runs one command and lets its frames pass. Returns what was wrong with it, or null.
    /// </summary>
    public static string Run(string command, string argument)
    {
        if (command == "wait")
        {
            float seconds;
            if (!float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds < 0)
            {
                return "bad number of seconds: " + argument;
            }
            // Engine multiplies each frame by Time.timeScale, so while it is 0 the frames still
            // run Update but no positive WaitForSeconds comes due.
            Frames((int)Math.Round(seconds / FrameLength));
            return null;
        }
        if (command == "level")
        {
            int level;
            if (!TryLevel(argument, out level))
            {
                return "bad level: " + argument + " (1 to 25)";
            }
            LoadLevel(level);
            return null;
        }
        // Checked by name because LevelScene.Current still holds the old level after an empty
        // scene loads.
        bool inLevel = Application.loadedLevelName == LevelScene.Name;
        LevelScene scene = LevelScene.Current;
        if (command == "ad")
        {
            // The static helpers serve every screen; ShowAd and LoadAdsInterstitial need the level's
            // allAds object.
            MethodInfo method = typeof(allAds).GetMethod(argument, BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (method == null)
            {
                return "unknown ad method: " + argument;
            }
            if (!method.IsStatic && !inLevel)
            {
                return "no level is loaded";
            }
            // Each parameter gets its declared default, so the method runs as if called with no
            // arguments; one frame then runs Start, Update and any due coroutine once.
            object[] defaults = Array.ConvertAll(method.GetParameters(), parameter => parameter.DefaultValue);
            method.Invoke(method.IsStatic ? null : scene.ads, defaults);
            Frames(1);
            return null;
        }
        // The name is checked before the scene, so a misspelt command reads as unknown even
        // outside the level.
        if (Array.IndexOf(new[] { "ok", "pause", "resume", "restart", "home", "next", "rate", "hit", "kill", "touch" }, command) < 0)
        {
            return "unknown command: " + command;
        }
        if (!inLevel)
        {
            return "no level is loaded";
        }
        Controller c = scene.controller;
        switch (command)
        {
            case "ok": c.Ok(); break;
            case "pause": c.Pause(); break;
            case "resume": c.Resume(); break;
            case "restart": c.Restart(); break;
            case "home": c.Home(); break;
            case "next": c.NextLevel(); break;
            case "rate": c.Rate(); break;
            case "hit":
                if (argument == "")
                {
                    return "hit needs a tag";
                }
                // Named and tagged as given and kinematic at the player's position; every script
                // on the player with OnControllerColliderHit receives it, and Print reports it
                // standing, knocked away once isKinematic is cleared, or gone once destroyed.
                GameObject prop = new GameObject(argument) { tag = argument };
                prop.AddComponent<Rigidbody>().isKinematic = true;
                prop.transform.position = c.player.position;
                // Kept in props even after it is destroyed, so Print can still list it as gone.
                scene.props.Add(prop);
                c.gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit(prop));
                break;
            case "kill":
                // Stands in for the game's other scripts, which raise these counters on a kill.
                if (Array.IndexOf(Counters, argument) < 0)
                {
                    return "unknown counter: " + argument + " (" + string.Join(", ", Counters) + ")";
                }
                FieldInfo counter = typeof(Controller).GetField(argument);
                // Read and written as int: kill humanCount when it holds 4 leaves 5.
                counter.SetValue(c, (int)counter.GetValue(c) + 1);
                break;
            case "touch":
                if (argument == "")
                {
                    return "touch needs a tag";
                }
                // Unlike a hit, the touched object is not listed in props; only the walker's
                // scripts receive it, through OnTriggerEnter.
                Collider other = new GameObject(argument) { tag = argument }.AddComponent<Collider>();
                scene.walker.gameObject.SendMessage("OnTriggerEnter", other);
                break;
        }
        Frames(1);
        return null;
    }

    static bool TryLevel(string text, out int level)
    {
        // NumberStyles.None accepts plain digits only, so "+3", " 3" and "3.0" fail; the range 1
        // to 25 matches the 25 score targets.
        return int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out level) && level >= 1 && level <= 25;
    }

    /// <summary>
    /// The level selection's part: stores the level and loads the level scene.
    /// </summary>
    public static void LoadLevel(int level)
    {
        // Set before the load, so any script of the new scene that reads it while being built or
        // in its first frame sees this level.
        PlayerPrefs.SetInt("CurrentLevel", level);
        Application.LoadLevel(LevelScene.Name);
        // Engine.Load builds the scene at once; this frame runs Start and the first Update of its
        // behaviours.
        Frames(1);
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame(FrameLength);
        }
    }

    static void Print()
    {
        string name = Application.loadedLevelName;
        if (name != LevelScene.Name)
        {
            Console.WriteLine("scene: " + name + " (not part of this project, so it is empty here)");
            // Only LevelSelection shows progress: the stars of the current level and whether the
            // next is unlocked; keys never set read 0, shown as 0 stars and locked.
            if (name == "LevelSelection")
            {
                int level = PlayerPrefs.GetInt("CurrentLevel");
                Console.WriteLine("level " + level + ": " + PlayerPrefs.GetInt("Level" + level + "Stars") + " stars; level " + (level + 1)
                    + (PlayerPrefs.GetInt("Level" + (level + 1) + "Unlocked") == 1 ? " unlocked" : " locked"));
            }
            return;
        }
        LevelScene scene = LevelScene.Current;
        Controller c = scene.controller;
        Console.WriteLine("scene: " + name + " " + PlayerPrefs.GetInt("CurrentLevel"));
        Show("mission", c.StartTask, c.Mission.text);
        Show("time", c.Cfpp, c.Time_Count.text + "  score: " + c.Level_Target.text + " " + c.Total_Target.text);
        for (int i = 0; i < 3; i++)
        {
            // While TaskWin is hidden it is the holder and nothing prints; once it is shown, each
            // of tasks 0 to 2 prints if its own object is active, with task i + 3 appended when
            // active, as in "task: A B".
            Show("task", c.TaskWin.activeSelf ? c.tasks[i].gameObject : c.TaskWin, c.tasks[i].text + (c.tasks[i + 3].gameObject.activeSelf ? " " + c.tasks[i + 3].text : ""));
        }
        Show("popup", c.showText, c.trigShow.text.Trim());
        Show("total", c.SuccessWind1, c.txt_totalscore.text);
        Show("level score", c.FailWind, c.txt_failLevelScore.text);
        string windows = "";
        foreach (GameObject window in new[] { c.StartTask, c.Cfpp, c.TaskWin, c.PauseWin, c.SuccessWind1, c.FailWind })
        {
            // Windows are listed in this fixed order, whatever order they were opened in.
            windows += window.activeSelf ? " " + window.name : "";
        }
        Console.WriteLine("windows:" + windows);
        // TrimEnd drops the trailing space left when the Animator has played no state.
        Console.WriteLine(("player: " + c.player.position + " " + c.GetComponent<Animator>().state).TrimEnd());
        Console.WriteLine("walker: " + scene.walker.transform.position + " " + scene.walker.GetComponent<Animator>().state + "; car: " + scene.car.position);
        Console.WriteLine("panel: " + scene.panel.rect.width + " x " + scene.panel.rect.height);
        string props = "";
        foreach (GameObject prop in scene.props)
        {
            // InScene turns false at the end of the frame in which the prop was destroyed; a prop
            // still in the scene reads standing while its Rigidbody is kinematic.
            props += " " + prop.name + (Engine.InScene(prop) ? " (" + (prop.GetComponent<Rigidbody>().isKinematic ? "standing" : "knocked away") + ")" : " (gone)");
        }
        if (props != "")
        {
            Console.WriteLine("props:" + props);
        }
    }

    // Prints the text when the object that holds it is shown.
    static void Show(string label, GameObject holder, string text)
    {
        if (holder.activeSelf)
        {
            Console.WriteLine(label + ": " + text);
        }
    }
}
