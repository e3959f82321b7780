// Example host: builds the game's scenes in code, with just the objects that the scripts find or bind,
// wired as the Unity scenes would wire them.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes
{
    public static void register()
    {
        Engine.registerScene("launcher", launcher);
        Engine.registerScene("ui", menu);
        Engine.registerScene("pursuit", race);
        Engine.registerScene("_demo", demo);
    }

    static GameObject obj(string name, GameObject parent)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        return go;
    }

    static GameObject text(string name, GameObject parent)
    {
        GameObject go = obj(name, parent);
        go.AddComponent<Text>();
        return go;
    }

    static GameObject button(string name, GameObject parent, UnityAction onClick, bool label = false)
    {
        GameObject go = obj(name, parent);
        go.AddComponent<Button>().onClick.AddListener(onClick);
        if (label) text("Text", go);
        return go;
    }

    static GameObject image(string name, GameObject parent)
    {
        GameObject go = obj(name, parent);
        go.AddComponent<Image>();
        return go;
    }

    static void loadingScreen()
    {
        GameObject go = obj("LoadingScreen", null);
        LoadingScreen ls = go.AddComponent<LoadingScreen>();
        ls.loadingBackground = image("background", go);
        ls.loadingText = obj("loadingText", go);
        ls.loadingText.AddComponent<GUIText>();
    }

    static void launcher()
    {
        GameObject canvas = obj("Canvas", null);
        obj("launcher", null).AddComponent<ViewLauncher>();
        text("tapText", canvas);
        text("appName", canvas);
        text("appNameAdditional", canvas);
        text("demo", canvas).GetComponent<Text>().text = "DEMO";
        loadingScreen();
        button("tap", canvas, () => GameObject.Find("LoadingScreen").GetComponent<LoadingScreen>().loadScene("ui"));
    }

    static void menu()
    {
        GameObject host = obj("menu", null);
        host.AddComponent<ViewUI>();
        MenuController mc = host.AddComponent<MenuController>();
        GameObject canvas = obj("Canvas", null);
        button("tabVehicle", canvas, mc.showVehicleTab);
        button("tabEvents", canvas, mc.showOpponentsTab);
        button("tabRoute", canvas, mc.showRouteTab);
        button("tabSettings", canvas, mc.showSettingsTab);
        button("close", canvas, mc.Close);

        GameObject tab = mc.vehicleTab = obj("vehicleTab", canvas);
        text("VT_title", tab);
        text("PLV_name", tab);
        image("PLV_view", tab);
        text("VT_speed", tab);
        obj("PLV_speed", tab).AddComponent<RectTransform>();
        text("VY_strength", tab);
        obj("PLV_strength", tab).AddComponent<RectTransform>();
        button("prevVeh", tab, mc.showPrevVehicle);
        button("nextVeh", tab, mc.showNextVehicle);
        button("next", tab, mc.showOpponentsTab, true);

        tab = mc.opponentsTab = obj("opponentsTab", canvas);
        text("OT_title", tab);
        text("OT_name", tab);
        image("OT_view", tab);
        text("OT_descrition", tab);
        button("prevEvent", tab, mc.showPrevEvent);
        button("nextEvent", tab, mc.showNextEvent);
        button("startEvent", tab, mc.launchEvent, true);

        tab = mc.routeTab = obj("routeTab", canvas);
        GameObject panel = obj("tabRT", tab);
        text("RT_title", panel);
        text("RT_score", panel);
        text("RT_title_location", panel);
        string[] locations = { "locationRoadX", "locationRoadNoMarkers", "locationRoadReverse", "locationCity", "locationDirt", "locationSand" };
        for (int i = 0; i < locations.Length; i++)
        {
            int location = i;
            GameObject choice = button(locations[i], panel, () => mc.selectFreeModeLocation(location));
            choice.AddComponent<Image>();
            text("name", choice);
        }
        text("RT_title_dificult", panel);
        obj("Dropdown", panel).AddComponent<Dropdown>();
        button("startFreeMode", panel, mc.launchFreeMode, true);
        panel = obj("tabRTclosed", tab);
        text("RT2_title", panel);
        text("RT2_title_unavailble", panel);
        panel = obj("tabRTdemo", tab);
        text("RT3_title", panel);
        text("RT3_title_unavailble", panel);
        button("FullVersion", panel, mc.onClickADV, true);

        tab = mc.settingsTab = obj("settingsTab", canvas);
        text("ST_title", tab);
        text("ST_sound", tab);
        obj("isSound", tab).AddComponent<Toggle>().onValueChanged.AddListener(on => mc.switchSoundMusic());
        text("ST_accelerometer", tab);
        obj("isAccelerometer", tab).AddComponent<Toggle>().onValueChanged.AddListener(on => mc.switchAccelerometer());

        GameObject popup = obj("popup", canvas);
        text("adv_title", popup);
        text("adv_text", popup);
        button("BuyFullVersion", popup, mc.onClickADV, true);
        button("BuyFullVersionLater", popup, mc.hideADV, true);

        obj("audio", null).AddComponent<AudioSource>();
        loadingScreen();
    }

    static void race()
    {
        UIController ui = obj("UI", null).AddComponent<UIController>();
        SceneController sc = obj("SceneController", null).AddComponent<SceneController>();
        obj("audio", null).AddComponent<AudioSource>();
        loadingScreen();

        GameObject canvas = obj("Canvas", null);
        GameObject hud = obj("inGameUI", canvas);
        text("Timer", hud);
        text("score", hud);
        obj("speedArrow", hud);
        button("accelerator", hud, ui.onAcceleratorClick).AddComponent<Image>();
        button("handleLeft", hud, ui.onLeftHandleClick).AddComponent<ButtonRepeater>();
        button("handleRight", hud, ui.onRightHandleClick).AddComponent<ButtonRepeater>();
        button("pause", hud, ui.setPause);

        GameObject box = obj("box", obj("popupStart", canvas));
        text("briefTitle", box);
        text("briefText", box);
        button("start", box, ui.readyToStart, true);

        box = obj("box", obj("popup", canvas));
        image("status", box);
        text("statusText", box);
        text("rewardText", box);
        text("rewardTextFreeMode", box);
        button("restart", box, sc.reStart, true);
        button("menu", box, sc.returnToMenu, true);

        box = obj("box", obj("popupPause", canvas));
        text("pauseText", box);
        button("toMenu", box, sc.returnToMenu, true);
        button("resume", box, ui.setUnPause, true);

        // The camera carries the clean-up lines: the track's line behind, the past-objects line just
        // ahead of it, and the fast-objects line ahead, past where traffic appears.
        GameObject camera = obj("Camera", null);
        camera.AddComponent<CameraController>();
        line("locationLine", camera, -100).AddComponent<LocationController>();
        line("pastLine", camera, -95).AddComponent<PastObjectsRemover>();
        line("fastLine", camera, 150).AddComponent<FastObjectRemover>();
    }

    static GameObject line(string name, GameObject camera, float y)
    {
        GameObject go = obj(name, camera);
        go.transform.localPosition = new Vector3(0, y, 0);
        BoxCollider2D box = go.AddComponent<BoxCollider2D>();
        box.size = new Vector2(40, 1);
        box.isTrigger = true;
        return go;
    }

    static void demo()
    {
        _demo d = obj("demo", null).AddComponent<_demo>();
        GameObject canvas = obj("Canvas", null);
        button("launch", canvas, d.launchEvent);
        loadingScreen();
    }
}
