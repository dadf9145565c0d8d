/*
 * Creates every object the level scripts expect in one synchronous pass when the engine loads the
 * level scene, and keeps the parts the host later reads through the static Current. Register must
 * run before any load, because Engine turns scene names into indices by the order of its AddScene
 * calls. Build wires the player's Controller with texts, windows, clips, effect assets and
 * per-level tables, then sets up the walker with its car and a resizing panel. AddComponent runs
 * Awake at once while Start waits for the first frame, so code in Start sees every field that
 * Build sets.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the level scene as the inspector sets it up, with blank placeholders for clips and effect
/// prefabs, and keeps the pieces that the host reads and feeds.
/// </summary>
public class LevelScene
{
    /// <summary>
    /// The one name both registers the built scene and lets Program tell, by comparing it with
    /// Application.loadedLevelName, whether the level is loaded.
    /// </summary>
    public const string Name = "Level";
    /// <summary>
    /// Replaced on every Build, so after a reload it holds the new scene's objects; loading an
    /// empty scene leaves it on the old level's objects.
    /// </summary>
    public static LevelScene Current;

    public Controller controller;
    public allAds ads;
    public MoveTowrds walker;
    public Transform car;
    public RectTransform panel;
    /// <summary>
    /// The objects the player has run into, in order.
    /// </summary>
    public List<GameObject> props = new List<GameObject>();

    // Score targets of levels 1 to 25. The missions of levels 2, 3, 5, 12, 17, 21 and 24 name theirs.
    static readonly int[] targets = { 60, 90, 100, 100, 120, 110, 110, 120, 120, 120, 130, 135, 140, 140, 150, 150, 180, 160, 160, 160, 200, 180, 200, 220, 240 };

    /// <summary>
    /// Registers the game's scenes in build order. Only the level is part of this project, so the
    /// main menu and the level selection load empty.
    /// </summary>
    public static void Register()
    {
        // The order gives MainMenu index 0, LevelSelection 1 and Level 2, the indices
        // Application.LoadLevel(int) uses; a null loader leaves the scene empty once Engine.Load
        // has cleared it.
        Engine.AddScene("MainMenu", null);
        Engine.AddScene("LevelSelection", null);
        Engine.AddScene(Name, Build);
    }

    public static void Build()
    {
        LevelScene scene = Current = new LevelScene();
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        new GameObject("LevelManger").AddComponent<LevelManger>();
        scene.ads = new GameObject("Ads").AddComponent<allAds>();

        GameObject player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<PlayerInputControllerC>();
        player.AddComponent<CharacterMotorC>();
        player.AddComponent<Animator>();
        // AddComponent calls Controller's Awake here, before any field below is set; its Start
        // waits for the first Engine.Frame, after Build has returned.
        Controller c = scene.controller = player.AddComponent<Controller>();
        c.player = player.transform;
        c.Pos_Gen = new GameObject("Pos_Gen").transform;
        c.Pos_LevelUp = new GameObject("Pos_LevelUp").transform;
        AudioClip blank = new AudioClip();
        c.treeAudio = c.hydrantAudio = c.mailBoxAudio = c.signBoard = c.explosiveAudio = blank;
        c.sound = c.Sound_Touch = c.Level_Up = c.Level_Failed = blank;
        c.txt_totalscore = NewText("txt_totalscore");
        c.txt_failLevelScore = NewText("txt_failLevelScore");
        c.Time_Count = NewText("Time_Count");
        c.Total_Target = NewText("Total_Target");
        c.Level_Target = NewText("Level_Target");
        c.trigShow = NewText("trigShow");
        c.Mission = NewText("Mission");
        // Six slots: Program prints tasks 0 to 2, each followed by task i + 3 when that one is
        // active.
        c.tasks = new Text[6];
        for (int i = 0; i < c.tasks.Length; i++)
        {
            c.tasks[i] = NewText("task " + i);
        }
        c.showText = new GameObject("showText");
        c.SuccessWind1 = new GameObject("SuccessWind1");
        c.FailWind = new GameObject("FailWind");
        c.PauseWin = new GameObject("PauseWin");
        c.TaskWin = new GameObject("TaskWin");
        c.StartTask = new GameObject("StartTask");
        c.Cfpp = new GameObject("Cfpp");
        // Engine.Asset keeps these outside the scene, so they never update; Object.Instantiate
        // puts a componentless clone such as "Effect 0(Clone)" into the scene.
        c.Particle_Generate = new GameObject[7];
        for (int i = 0; i < c.Particle_Generate.Length; i++)
        {
            c.Particle_Generate[i] = Engine.Asset("Effect " + i);
        }
        c.MainPlayers = new GameObject("MainPlayers");
        c.MainPlayers.AddComponent<AudioSource>();
        // The static array itself is assigned, not a copy, so a write through TargetScore2 also
        // changes the targets of every later build.
        c.TargetScore2 = targets;
        c.interval2 = new float[targets.Length];
        c.positions = new GameObject[targets.Length];
        // Entry i belongs to level i + 1: 180 in interval2 and a start at x = 10 * (i + 1), so
        // level 1 starts at (10, 0, 5) and level 25 at (250, 0, 5).
        for (int i = 0; i < targets.Length; i++)
        {
            c.interval2[i] = 180;
            c.positions[i] = new GameObject("Start " + (i + 1));
            c.positions[i].transform.position = new Vector3(10 * (i + 1), 0, 5);
        }

        GameObject walker = new GameObject("Walker");
        walker.AddComponent<Animator>();
        scene.walker = walker.AddComponent<MoveTowrds>();
        scene.walker.target = Place("Walk target", new Vector3(0, 0, 20));
        scene.car = scene.walker.car1 = Place("Car", new Vector3(5, 0, 0));
        scene.walker.targetCar = Place("Car target", new Vector3(5, 0, 30));
        scene.walker.speed = 2;
        scene.walker.speed1 = 6;

        GameObject panel = new GameObject("Panel");
        // Adding a RectTransform replaces the object's Transform, and its rect is just sizeDelta,
        // so Program prints 300 x 100 as built.
        scene.panel = panel.AddComponent<RectTransform>();
        scene.panel.sizeDelta = new Vector2(300, 100);
        RectTransform child = new GameObject("Panel child").AddComponent<RectTransform>();
        child.sizeDelta = new Vector2(400, 60);
        panel.AddComponent<ContainerWiddth>().Child = child;
    }

    static Text NewText(string name)
    {
        return new GameObject(name).AddComponent<Text>();
    }

    /// <summary>
    /// Only the position is set; the transform keeps the identity rotation.
    /// </summary>
    static Transform Place(string name, Vector3 position)
    {
        Transform place = new GameObject(name).transform;
        place.position = position;
        return place;
    }
}
