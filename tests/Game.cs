using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the example does, on a fresh engine, a fresh save folder and cleared statics.
public static class Game
{
    public static void start(string scene, bool demo = false)
    {
        Engine.reset();
        UnityEngine.Random.InitState(7);
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString());
        restart();
        AppModel.isPC = true;
        AppModel.isDEMO = demo;
        Scenes.register();
        if (scene == null) return;
        UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(scene);
        Engine.runFrame();
    }

    // Clears AppModel's statics, as a new run of the program would.
    public static void restart()
    {
        typeof(AppModel).GetField("state", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        AppModel.language = null;
    }

    public static string run(string commands)
    {
        string output = "";
        foreach (string line in commands.Split('\n')) output += Program.command(line.Trim());
        return output;
    }

    public static T find<T>(string path) { return GameObject.Find(path).GetComponent<T>(); }

    public static string text(string path) { return find<UnityEngine.UI.Text>(path).text; }
}
