using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's state (PlayerPrefs, Time, the singletons) is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the program does and drives it with the player's typed lines.</summary>
static class Play
{
    /// <summary>A first run with levels 0 to open unlocked: the menu, after its first frame.</summary>
    public static void Menu(int open)
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("OL", open);
        Time.timeScale = 1;
        Scenes.Register();
        SceneManager.LoadScene(0);
        Host.Line("wait 0.1");
    }

    /// <summary>The level chosen in the menu, its gameplay scene started.</summary>
    public static void Level(int level, int open = -1)
    {
        Menu(open < 0 ? level : open);
        Host.Line("Menu LevelSelction " + level);
    }

    public static void Lines(params string[] lines)
    {
        foreach (var line in lines)
            Host.Line(line);
    }

    public static GameObject Obj(string name)
    {
        return Engine.objects.FirstOrDefault(o => o.name == name);
    }

    public static bool Shown(string name)
    {
        return Obj(name).activeSelf;
    }

    public static string Text(string name)
    {
        return Obj(name).GetComponent<Text>().text;
    }

    /// <summary>The way the arrow would face when pointing at that object.</summary>
    public static Vector3 Towards(string name)
    {
        return (Obj(name).transform.position - Obj("Arrow").transform.position).normalized;
    }

    public static string Output(Action run)
    {
        var before = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            run();
        }
        finally
        {
            Console.SetOut(before);
        }
        return output.ToString();
    }
}
