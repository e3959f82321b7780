using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The race scene: its set-up, the four kinds of event and the controls.
public class RaceTests
{
    [Fact]
    public void raceSceneIsSetUpFrozenBehindTheBriefing()
    {
        Game.start(null, false, "02_race");
        AppModel.setSelectedEventId(1);
        UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("ui");
        Game.run("wait 0.02\nclick tabEvents\nclick startEvent");
        Assert.Equal("First race", Game.text("briefTitle"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("race", Game.scene.sceneType);
        Assert.Equal("race", Game.find<AudioSource>("audio").clip.name);
        Assert.Equal(new[] { 0f, 200f, 400f }, Game.all<LocationOptions>().Select(l => l.transform.position.y).ToArray());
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
        Game.scene.sceneTime = 1;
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
        Assert.Equal("pursuit", Game.scene.sceneType);
        Game.run("wait 1");
        Assert.Null(GameObject.Find("box/status"));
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
        float score = Game.scene.scoreFreeMode;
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

        GameObject flame = car.Cast<Transform>().First(t => t.name == "FX").gameObject;
        Game.run("click accelerator");
        Assert.False(flame.activeSelf);
        Game.run("wait 17");
        Assert.Equal("#FFFFFFFF", Game.find<Image>("accelerator").color.ToString());
        Game.run("axis Vertical 1\nwait 0.1\naxis Vertical 0");
        Assert.True(flame.activeSelf);
        Assert.Equal("#FFFFFF43", Game.find<Image>("accelerator").color.ToString());
        Game.run("wait 4.1");
        Assert.False(flame.activeSelf);
    }
}

// Driving, the track, traffic, camera, effects, HUD, pause and the quick free ride.
public class DrivingTests
{
    static GameObject car(string path, float x, float y, float speed)
    {
        GameObject go = Object.Instantiate(Resources.Load<GameObject>(path), new Vector3(x, y, 0), Quaternion.Euler(0, 0, 0));
        go.GetComponent<VehicleController>().currentSpeed = speed;
        go.GetComponent<VehicleController>().maxSpeed = speed;
        return go;
    }

    [Fact]
    public void carSpeedsUpSkidsTakesDamageAndIsWrecked()
    {
        Game.race(0);
        VehicleController player = Game.player;
        Game.run("wait 0.6");
        Assert.Equal(12, player.currentSpeed);
        Game.run("wait 12");
        Assert.Equal(35, player.currentSpeed);
        player.transform.Rotate(0, 0, 30);
        Game.run("wait 0.1");
        Assert.True(player.transform.rotation.z > Quaternion.Euler(0, 0, 30).z);
        Assert.True(player.isCriticalState());
        player.transform.Rotate(0, 0, -player.transform.eulerAngles.z);

        Vector3 p = player.transform.position;
        car("prefabs/vehicles/cargo_1", p.x, p.y + 3, 15);
        Game.run("wait 0.1");
        Assert.Equal(6, player.damage, 3);
        player.health = 10;
        car("prefabs/vehicles/cargo_1", p.x, player.transform.position.y + 3, 15);
        Game.run("wait 0.1");
        Assert.True(player.unAvailable);
        Assert.Equal("damage_3", player.GetComponent<SpriteRenderer>().sprite.name);
        Game.run("wait 5");
        Assert.Equal(AppModel.getLanguage()["end_by_damage"], Game.text("statusText"));
    }

    [Fact]
    public void propsArePushedAndBoundsWreck()
    {
        Game.race(0);
        VehicleController player = Game.player;
        player.transform.position = new Vector3(-1.5f, 100, 0);
        Transform prop = Game.all<ObjectCollision>().First(o => o.transform.position.y < 200).transform;
        Game.run("wait 3");
        Assert.True(prop.position.y > 120.1f);
        Assert.True(player.damage > 0);
        Assert.False(player.unAvailable);

        player.transform.position = new Vector3(6, player.transform.position.y, 0);
        Game.run("wait 0.1");
        Assert.True(player.unAvailable);
        Assert.Equal(2, Game.all<EffectsController>().Count(e => e.name == "spark(Clone)"));
    }

    [Fact]
    public void dirtIsSlowerAndLooserWithDust()
    {
        Game.start("ui", false, "freeMode");
        Game.run("click tabRoute\nclick locationDirt\nclick startFreeMode\nwait 0.02\nclick start\nwait 20");
        Assert.Equal(2.5f, Game.player.getHandleDifficult());
        Assert.Equal(34, Game.player.currentSpeed);
        Assert.Contains(Game.all<EffectsController>(), e => e.name == "dust(Clone)");
    }

    [Fact]
    public void trackGoesOnAndPassedPiecesAreRemoved()
    {
        Game.race(0);
        Game.run("wait 25");
        float[] placed = Game.all<LocationOptions>().Select(l => l.transform.position.y).ToArray();
        Assert.Contains(600f, placed);
        Assert.Contains(800f, placed);
        string[] road = { "standart_", "standartTonoMarkers_", "standartToCity_" };
        Assert.All(Game.all<LocationOptions>().Where(l => l.transform.position.y == 600), l => Assert.Contains(road, r => l.name.StartsWith(r)));
        Transform first = Game.all<LocationOptions>().First(l => l.transform.position.y == 0).transform;
        Assert.Empty(first.Cast<Transform>());
    }

    [Fact]
    public void trafficAppearsDetoursAndIsCleanedUp()
    {
        Game.start("ui", false, "freeMode");
        Game.run("click tabRoute\nclick startFreeMode\nwait 0.02\nclick start\nwait 30");
        Assert.NotEmpty(Game.all<TrafficAI>());
        float cameraY = GameObject.Find("Camera").transform.position.y;
        Assert.All(Game.all<TrafficAI>(), t => Assert.InRange(t.transform.position.y, cameraY - 100, cameraY + 150));

        Transform prop = Game.all<ObjectCollision>().Last().transform;
        GameObject traffic = car("prefabs/vehicles/cargo_1", prop.position.x, prop.position.y - 10, 0);
        traffic.AddComponent<TrafficAI>();
        Game.run("wait 0.2");
        Assert.True(traffic.transform.rotation.z != 0);
        GameObject behind = car("prefabs/vehicles/cargo_1", 0, GameObject.Find("pastLine").transform.position.y, 0);
        GameObject ahead = car("prefabs/vehicles/cargo_1", 0, GameObject.Find("fastLine").transform.position.y, 0);
        Game.run("wait 0.04");
        Assert.True(behind == null);
        Assert.True(ahead == null);
    }

    [Fact]
    public void cameraFollowsThePlayer()
    {
        Game.race(0);
        Game.run("wait 3");
        Vector3 p = Game.player.transform.position;
        Vector3 c = GameObject.Find("Camera").transform.position;
        Assert.Equal(new[] { p.x, -25 }, new[] { c.x, c.z });
        Assert.InRange(c.y, p.y - 6, p.y - 5);
    }

    [Fact]
    public void effectsExpire()
    {
        Game.race(0);
        GameObject spark = Object.Instantiate(Resources.Load<GameObject>("prefabs/effects/spark"), new Vector3(100, 0, 0), Quaternion.Euler(0, 0, 0));
        Game.run("wait 0.4");
        Assert.True(spark != null);
        Game.run("wait 0.2");
        Assert.True(spark == null);
    }

    [Fact]
    public void hudShowsNeedleTimerAndScore()
    {
        Game.race(0);
        Game.run("wait 13");
        Assert.Equal(30, GameObject.Find("speedArrow").transform.eulerAngles.z, 3);
        Assert.Equal("01 : 17", Game.text("Timer"));
        Assert.Null(GameObject.Find("score"));

        Game.race(1, "02_race");
        Game.run("wait 1");
        Assert.Null(GameObject.Find("Timer"));
    }

    [Fact]
    public void pauseResumeRestartAndMenu()
    {
        Game.race(0);
        Game.run("wait 1\nkey Escape");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("Pause", Game.text("pauseText"));
        Assert.False(Game.find<AudioSource>("audio").isPlaying);
        Game.run("click resume");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Game.find<AudioSource>("audio").isPlaying);
        Game.scene.sceneTime = 0;
        Game.run("wait 1\nclick restart\nwait 0.02");
        Assert.Equal("Hurry to race", Game.text("briefTitle"));
        Game.run("click start\nkey Escape\nclick toMenu\nwait 0.02");
        Assert.Equal("Micro", Game.text("PLV_name"));
    }

    [Fact]
    public void quickFreeRideStartsFromTheDemoScene()
    {
        Game.start("_demo");
        Game.run("click launch\nwait 0.02");
        Assert.Equal("Free ride", Game.text("briefTitle"));
        Assert.Equal("free_mode", Game.scene.sceneType);
        Assert.Equal(11, Game.scene.dificult);
    }
}
