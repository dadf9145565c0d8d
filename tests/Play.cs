using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the level as the example does: its scene, its commands and the stand-in's frames.
/// </summary>
static class Play
{
    static Play()
    {
        LevelScene.Register();
    }

    /// <summary>
    /// Loads the level, with 300 points banked before it, and returns its scene.
    /// </summary>
    public static LevelScene Level(int level)
    {
        PlayerPrefs.SetInt("TotalScore", 300);
        Program.LoadLevel(level);
        return LevelScene.Current;
    }

    public static void Do(string command, string argument = "")
    {
        Assert.Null(Program.Run(command, argument));
    }

    public static void Wait(float seconds)
    {
        Do("wait", seconds.ToString(CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Runs the action and returns the ads it showed or failed and the addresses it opened, in order.
    /// </summary>
    public static string Shown(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        string[] lines = output.ToString().Split(Environment.NewLine);
        return string.Join("; ", lines.Where(line => line.StartsWith("Ad ") || line.StartsWith("Opening ")).Select(line => line.Replace("Ad shown: ", "")));
    }
}
