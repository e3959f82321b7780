using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the example does, on a fresh engine, a fresh save folder and cleared statics.
public static class Game
{
    public static void start(string scene, bool demo = false, params string[] unlocked)
    {
        Engine.reset();
        UnityEngine.Random.InitState(7);
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString());
        restart();
        AppModel.isPC = true;
        AppModel.isDEMO = demo;
        Scenes.register();
        AppModel.loadState();
        foreach (string id in unlocked) AppModel.updateUnlockedContent(id);
        if (scene == null) return;
        SceneManager.LoadSceneAsync(scene);
        Engine.runFrame();
    }

    // Clears AppModel's statics, as a new run of the program would.
    public static void restart()
    {
        typeof(AppModel).GetField("state", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        AppModel.language = null;
    }

    // Opens story event i from the menu, starts it, and closes the briefing.
    public static void race(int i, params string[] unlocked)
    {
        start(null, false, unlocked);
        enter(i);
    }

    public static void enter(int i)
    {
        AppModel.setSelectedEventId(i);
        SceneManager.LoadSceneAsync("ui");
        run("wait 0.02\nclick tabEvents\nclick startEvent\nwait 0.02\nclick start");
    }

    public static string run(string commands)
    {
        string output = "";
        foreach (string line in commands.Split('\n')) output += Program.command(line.Trim());
        return output;
    }

    public static T find<T>(string path) { return GameObject.Find(path).GetComponent<T>(); }

    public static string text(string path) { return find<UnityEngine.UI.Text>(path).text; }

    public static List<T> all<T>() where T : Component
    {
        return Engine.sceneObjects.Select(o => o.GetComponent<T>()).Where(c => c != null).ToList();
    }

    public static SceneController scene { get { return find<SceneController>("SceneController"); } }

    public static VehicleController player { get { return GameObject.FindWithTag("Player").GetComponent<VehicleController>(); } }

    public static void withCulture(string name, Action action)
    {
        CultureInfo saved = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo(name);
        try { action(); } finally { CultureInfo.CurrentCulture = saved; }
    }
}
