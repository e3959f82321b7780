using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs 12 to 27: the race scene.
public class RaceTests
{
    static SceneController scene { get { return Game.find<SceneController>("SceneController"); } }

    [Fact]
    public void raceSceneIsSetUpFrozenBehindTheBriefing()
    {
        Game.start(null, false, "02_race");
        AppModel.setSelectedEventId(1);
        UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("ui");
        Game.run("wait 0.02\nclick tabEvents\nclick startEvent");
        Assert.Equal("First race", Game.text("briefTitle"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("race", scene.sceneType);
        Assert.Equal("race", Game.find<AudioSource>("audio").clip.name);
        Assert.Equal(new[] { 0f, 200f, 400f }, GameObject.FindWithTag("location") == null ? null : Game.all<LocationOptions>().Select(l => l.transform.position.y).ToArray());
        Assert.Equal(new Vector2(4.5f, 0), (Vector2)Game.player.transform.position);
        Assert.Single(Game.all<raceAI>());
        Game.run("click start");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Game.find<AudioSource>("audio").isPlaying);
        Assert.Null(GameObject.Find("popupStart"));
    }

    [Fact]
    public void timeAttackIsWonAtTheEndMarkerOrLostOnTime()
    {
        Game.race(0);
        Game.run("wait 90");
        Assert.Equal("Excellent. You did it.", Game.text("statusText"));
        Assert.Equal("0_success", Game.find<Image>("box/status").sprite.name);
        Assert.Contains("02_race|", AppModel.getSavedState().getUnloackedContent());
        Assert.Equal(1, AppModel.getSavedState().getSelectedEventId());

        Game.race(0);
        scene.sceneTime = 1;
        Game.run("wait 2");
        Assert.Equal("2_time_out", Game.find<Image>("box/status").sprite.name);
        Assert.DoesNotContain("02_race", AppModel.getSavedState().getUnloackedContent());
    }

    [Fact]
    public void raceIsLostWhenARivalReachesTheEnd()
    {
        Game.race(1, "02_race");
        GameObject end = GameObject.FindWithTag("endPoint");
        Game.all<raceAI>()[0].transform.position = end.transform.position + new Vector3(0, -4, 0);
        Game.run("wait 1");
        Assert.Equal("1_loss", Game.find<Image>("box/status").sprite.name);
        Assert.Equal(AppModel.getLanguage()["end_by_lose"], Game.text("statusText"));
    }

    [Fact]
    public void pursuitIsWonWhenEveryTargetIsWrecked()
    {
        Game.race(6, "07_pursuit");
        Assert.Equal("pursuit", scene.sceneType);
        Game.run("wait 1");
        Assert.NotNull(GameObject.Find("box/status") == null ? "hidden" : null);
        foreach (crashAI target in Game.all<crashAI>()) target.GetComponent<VehicleCollision>().criticalCollision();
        Game.run("wait 1");
        Assert.Equal("0_success", Game.find<Image>("box/status").sprite.name);
        Assert.Contains("08_time_attack|", AppModel.getSavedState().getUnloackedContent());
    }

    [Fact]
    public void freeRideCountsScoreAndSavesTheBest()
    {
        Game.start("ui", false, "freeMode");
        Game.run("click tabRoute\nclick startFreeMode\nwait 0.02");
        Assert.Equal("Best score : 0", Game.text("briefText"));
        Game.run("click start\nwait 10");
        Assert.Null(GameObject.Find("Timer"));
        float score = scene.scoreFreeMode;
        Assert.True(score > 0);
        Assert.Equal(Mathf.Round(score).ToString(), Game.text("score"));
        Game.player.GetComponent<VehicleCollision>().criticalCollision();
        Game.run("wait 4");
        Assert.Equal("0_success", Game.find<Image>("box/status").sprite.name);
        int shown = int.Parse(Game.text("rewardTextFreeMode"));
        Assert.True(shown >= score);
        Game.restart();
        Assert.Equal(shown, AppModel.getSavedState().getBestScore());
    }

    [Fact]
    public void controlsSteerAndBoostWithCooldown()
    {
        Game.race(0);
        Transform car = Game.player.transform;
        Game.run("axis Horizontal 1\nwait 0.1\naxis Horizontal 0");
        Assert.True(car.rotation.z < 0);
        Game.run("tilt -2\nwait 0.2\ntilt 0");
        Assert.True(car.rotation.z > 0);

        Game.start(null);
        AppModel.getSavedState().setAccelerometerUsed(false);
        Game.enter(0);
        car = Game.player.transform;
        Game.run("hold handleRight\nwait 0.1\nrelease handleRight");
        float turned = car.rotation.z;
        Assert.True(turned < 0);
        Game.run("wait 0.1");
        Assert.Equal(turned, car.rotation.z);
        Game.run("hold handleLeft\nwait 0.1\nrelease handleLeft");
        Assert.Equal(0, car.rotation.z, 3);

        Game.run("click accelerator");
        Assert.False(car.Cast<Transform>().First(t => t.name == "FX").gameObject.activeSelf);
        Game.run("wait 17");
        Assert.Equal("#FFFFFFFF", Game.find<Image>("accelerator").color.ToString());
        Game.run("axis Vertical 1\nwait 0.1\naxis Vertical 0");
        Assert.True(car.Cast<Transform>().First(t => t.name == "FX").gameObject.activeSelf);
        Assert.Equal("#FFFFFF43", Game.find<Image>("accelerator").color.ToString());
        Game.run("wait 4.1");
        Assert.False(car.Cast<Transform>().First(t => t.name == "FX").gameObject.activeSelf);
    }
}
