using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The title screen, the loading screen and the menu.
public class MenuTests
{
    [Fact]
    public void titleShowsLabelsAndTapOpensTheMenu()
    {
        Game.start("launcher");
        Assert.Equal("Tap to continue", Game.text("tapText"));
        Assert.Equal(AppModel.getLanguage()["appname"], Game.text("appName"));
        Assert.Null(GameObject.Find("demo"));
        Game.run("click tap");
        Assert.Equal("Micro", Game.text("PLV_name"));

        Game.start("launcher", true);
        Assert.Equal("DEMO", Game.text("demo"));
    }

    [Fact]
    public void loadingScreenShowsWhileTheNextSceneLoads()
    {
        Game.start("launcher");
        Assert.Null(GameObject.Find("LoadingScreen/loadingText"));
        Game.find<Button>("tap").onClick.Invoke();
        Assert.Equal("LOADING", Game.find<GUIText>("LoadingScreen/loadingText").text);
        Assert.Null(GameObject.Find("tapText"));
        Engine.runFrame();
        Assert.Equal("ui", AppModel.getSelectedScene());
        Assert.NotNull(GameObject.Find("vehicleTab"));
    }

    [Fact]
    public void menuLabelsFollowTheLanguageWithTheBestScore()
    {
        Game.start(null, false, "freeMode");
        AppModel.setBestScore(120);
        string[][] expected = {
            new[] { "ru-RU", "ВЫБЕРИТЕ АВТО", "Лучший счет : 120" },
            new[] { "en-US", "Select vehicle", "Best score : 120" },
            new[] { "zh-CN", "选择车辆", "最佳分数：120" } };
        foreach (string[] e in expected)
            Game.withCulture(e[0], () => {
                Game.restart();
                UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("ui");
                Engine.runFrame();
                Assert.Equal(e[1], Game.text("VT_title"));
                Game.run("click tabRoute");
                Assert.Equal(e[2], Game.text("RT_score"));
            });
    }

    [Fact]
    public void carBrowsingHidesLockedCarsAndShowsStats()
    {
        Game.start("ui", false, "MICRO_black");
        Assert.Null(GameObject.Find("prevVeh"));
        Assert.Equal(35, Game.find<RectTransform>("PLV_speed").sizeDelta.x);
        Game.run("click nextVeh");
        Assert.Equal("Micro V6", Game.text("PLV_name"));
        Assert.Equal("black", Game.find<Image>("PLV_view").sprite.name);
        Game.run("click nextVeh");
        Assert.Equal("-----", Game.text("PLV_name"));
        Assert.Equal("locked", Game.find<Image>("PLV_view").sprite.name);
        Assert.Equal(100, Game.find<RectTransform>("PLV_strength").sizeDelta.x);
        for (int i = 0; i < 13; i++) Game.run("click nextVeh");
        Assert.Null(GameObject.Find("nextVeh"));
        Assert.NotNull(GameObject.Find("prevVeh"));
    }

    [Fact]
    public void eventBrowsingHidesLockedEventsAndTheirStart()
    {
        Game.start("ui", false, "02_race");
        Game.run("click tabEvents");
        Assert.Equal("Hurry to race", Game.text("OT_name"));
        Assert.Equal("0_default", Game.find<Image>("OT_view").sprite.name);
        Assert.Null(GameObject.Find("prevEvent"));
        Game.run("click nextEvent");
        Assert.Equal("2_race", Game.find<Image>("OT_view").sprite.name);
        Assert.NotNull(GameObject.Find("startEvent"));
        Game.run("click nextEvent");
        Assert.Equal(new string('-', "Meeting with the curator".Length), Game.text("OT_name"));
        Assert.Equal("3_locked", Game.find<Image>("OT_view").sprite.name);
        Assert.Null(GameObject.Find("startEvent"));
    }

    [Fact]
    public void storyEventStartsWithTheBestUnlockedCar()
    {
        Game.race(0, "MICRO_black");
        Assert.Equal(1, AppModel.getSavedState().getSelectedVehicleId());
        Assert.Equal("pursuit", AppModel.getSelectedScene());
        Assert.Equal("01_time_attack", AppModel.selectedEvent["id"]);
        Assert.Equal(38, Game.player.maxSpeed);
    }

    [Fact]
    public void freeRideIsLockedUntilEarnedThenLaunchesTheChosenTrack()
    {
        Game.start("ui");
        Game.run("click tabRoute");
        Assert.NotNull(GameObject.Find("tabRTclosed"));
        Assert.Null(GameObject.Find("tabRT"));

        Game.withCulture("zh-CN", () => {
            Game.start("ui", false, "freeMode");
            Game.run("click tabRoute\nclick locationDirt\nchoose Dropdown 2");
            Assert.Equal("#C4EAC6FF", Game.find<Image>("locationDirt").color.ToString());
            Assert.Equal("#EAEAEAFF", Game.find<Image>("locationRoadX").color.ToString());
            Game.run("click startFreeMode\nwait 0.02");
            Assert.Equal("自由模式", Game.text("briefTitle"));
        });
        Assert.Equal(4, AppModel.getSavedState().getSelectedFreeModeLocation());
        Assert.Equal(3, AppModel.getSavedState().getSelectedDifficult());
        Assert.Equal("dirt_001", AppModel.selectedLocation.name);
        Assert.Equal(3, Game.scene.dificult);

        AppModel.setFreeModeState(4, 1);
        UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("ui");
        Game.run("wait 0.02\nclick tabRoute\nclick startFreeMode\nwait 0.02");
        Assert.Equal(1, Game.scene.dificult);
    }

    [Fact]
    public void settingsSwitchMusicAndTiltAndAreKept()
    {
        Game.start("ui");
        Game.run("click tabSettings\ntoggle isSound\ntoggle isAccelerometer");
        Assert.Null(GameObject.Find("audio"));
        Game.restart();
        UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("ui");
        Game.run("wait 0.02\nclick tabSettings");
        Assert.Null(GameObject.Find("audio"));
        Assert.False(Game.find<Toggle>("isSound").isOn);
        Assert.False(Game.find<Toggle>("isAccelerometer").isOn);
    }

    [Fact]
    public void demoBuildEndsWithThePopupAndKeepsFreeRideClosed()
    {
        Game.start("ui", true, "DEMOEND", "freeMode");
        Game.run("click tabEvents");
        Assert.NotNull(GameObject.Find("popup"));
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try { Game.run("click BuyFullVersion"); } finally { Console.SetOut(console); }
        Assert.StartsWith("open URL: https://play.google.com/store/apps/details?id=", output.ToString());
        Game.run("click BuyFullVersionLater\nclick tabRoute");
        Assert.Null(GameObject.Find("popup"));
        Assert.NotNull(GameObject.Find("tabRTdemo"));
        Assert.Null(GameObject.Find("tabRT"));
        Game.find<MenuController>("menu").launchFreeMode();
        Engine.runFrame();
        Assert.Null(GameObject.Find("SceneController"));
    }

    [Fact]
    public void escapeOrCloseQuitsTheMenu()
    {
        Game.start("ui");
        Game.run("key Escape");
        Assert.True(Engine.quit);
        Game.start("ui");
        Game.run("click close");
        Assert.True(Engine.quit);
    }
}
