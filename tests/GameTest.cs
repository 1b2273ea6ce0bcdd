using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in's scene, clock and save folder are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test as the example starts the game: a fresh save folder, the scenes registered,
/// "Menu" loaded. Tests then type the example's commands.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        Scenes.Register();
        SceneManager.LoadScene("Menu");
        Run("wait 0");
    }

    protected static void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            Commands.Run(command);
        }
    }

    /// <summary>
    /// What the commands print.
    /// </summary>
    protected static string Printed(params string[] commands)
    {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            Run(commands);
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    protected static string Scene => SceneManager.GetActiveScene().name;

    protected static GameObject[] SceneObjects() => SceneManager.GetActiveScene().GetRootGameObjects();

    protected static GameObject[] Shown(string name)
    {
        return SceneObjects().Where(g => g.activeSelf && g.name == name).ToArray();
    }

    protected static T Script<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    /// <summary>
    /// Runs a treasure level from its button to past the finish, tapping chests as they come on
    /// screen until that many are taken.
    /// </summary>
    protected static void PlayTreasure(string button, int chests)
    {
        Run("press TreasureSelectMenu", "press " + button);
        int taken = 0;
        for (int i = 0; i < 120 && Shown("ResultPanel").Length == 0; i++)
        {
            int before = Shown("Treasure").Length;
            if (taken < chests)
            {
                Run("tap Treasure");
            }
            taken += before - Shown("Treasure").Length;
            Run("wait 0.5");
        }
        Assert.Equal(chests, taken);
    }

    /// <summary>
    /// The stars of one row of the treasure menu that are shown, as their numbers.
    /// </summary>
    protected static int[] StarsShown(int first)
    {
        return Enumerable.Range(first, 5).Where(i => Shown("starL" + i).Length > 0).ToArray();
    }
}
