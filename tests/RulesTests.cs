/*
 * Pins the game's rules with xUnit facts that build Unity objects directly and check numbers,
 * names and loaded assets. The race and location facts first set up a scene with Game.race or
 * Game.start, then advance it with Engine.runFrame before asserting. Private LocationController
 * fields are reached through reflection, and the demo fact changes the static AppModel.isDEMO flag
 * and sets it back in a finally block.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The rules that the menu and the race rest on.
public class RulesTests
{
    [Fact]
    public void valueToValueStepsDownAndSnapsToTheEndValue()
    {
        // Each call moves from the first value toward the second by the step, or lands on the end
        // value when a step would pass it: 10 to 0 by 3 gives 7, while 2 to 0 gives 0 and 2 to 1
        // gives 1.
        Assert.Equal(7, MathH.valueToValue(10, 0, 3));
        Assert.Equal(0, MathH.valueToValue(2, 0, 3));
        Assert.Equal(5, MathH.valueToValue(6, 5, 3));
        Assert.Equal(1, MathH.valueToValue(2, 1, 3));
    }

    [Fact]
    public void damageCountsNegativeHitsAtThirtyPercentAndPicksTheSprite()
    {
        Game.race(0);
        VehicleController vc = Object.Instantiate(Resources.Load<GameObject>("prefabs/vehicles/cargo_1"), new Vector3(100, 0, 0), Quaternion.Euler(0, 0, 0)).GetComponent<VehicleController>();
        // A hit of -10 is counted as 3 damage.
        vc.addDamage(-10);
        Assert.Equal(3, vc.damage, 3);
        vc.addDamage(57);
        // The sprite only follows the damage total once updateDamagedState runs, so each check
        // comes after that call.
        vc.updateDamagedState();
        Assert.Equal("damage_2", vc.GetComponent<SpriteRenderer>().sprite.name);
        vc.addDamage(40);
        vc.updateDamagedState();
        Assert.Equal("damage_3", vc.GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void collisionForceIsTheSpeedGapCappedForTheKnock()
    {
        Game.race(0);
        GameObject prefab = Resources.Load<GameObject>("prefabs/vehicles/cargo_1");
        VehicleController fast = Object.Instantiate(prefab, new Vector3(100, 0, 0), Quaternion.Euler(0, 0, 0)).GetComponent<VehicleController>();
        // The second car sits 3 units above the first at the same x, so the two touch on the first
        // frame.
        VehicleController slow = Object.Instantiate(prefab, new Vector3(100, 3, 0), Quaternion.Euler(0, 0, 0)).GetComponent<VehicleController>();
        fast.currentSpeed = fast.maxSpeed = 50;
        slow.currentSpeed = slow.maxSpeed = 20;
        // The speed gap is 50 - 20 = 30: the slow car takes all 30 as damage and the fast one
        // takes 9, while the fast car drops to 45 and the slow one rises to 30.
        Engine.runFrame();
        Assert.Equal(9, fast.damage, 3);
        Assert.Equal(30, slow.damage, 3);
        Assert.Equal(45, fast.currentSpeed);
        Assert.Equal(30, slow.currentSpeed);
        // The second frame applies the knock, pushing the slow car back to 99.8 and the fast car
        // on to 100.1.
        Engine.runFrame();
        Assert.Equal(99.8f, slow.transform.position.x, 3);
        Assert.Equal(100.1f, fast.transform.position.x, 3);
    }

    [Fact]
    public void savedBestScoreIsRoundedAndOnlyGrowsAndUnlocksDoNotRepeat()
    {
        SavedState state = new SavedState();
        state.updateBestScore(119.6f);
        // 119.6 is stored rounded as 120, and the lower 100 leaves it unchanged.
        state.updateBestScore(100);
        Assert.Equal(120, state.getBestScore());
        state.updateUnloackedContent("freeMode");
        state.updateUnloackedContent("freeMode");
        state.updateUnloackedContent("MICRO_brown");
        // A new SavedState already holds 01_time_attack, each entry ends with '|', and the
        // repeated unlock is stored once.
        Assert.Equal("MICRO_brown|01_time_attack|freeMode|", state.getUnloackedContent());
    }

    [Fact]
    public void rollTableRangesAreInclusiveAndTheFirstMatchWins()
    {
        Game.start(null);
        LocationController lc = new GameObject("line").AddComponent<LocationController>();
        GameObject current = new GameObject("current");
        current.tag = "location";
        // Entries read as name:low:high. The fourth range overlaps the others, and only three
        // prefixes may ever appear, so it never wins.
        current.AddComponent<LocationOptions>().availableConnectLocations = new[] { "RR:0:0", "RC:1:99", "R:100:100", "RNM:0:100" };
        Engine.runFrame();
        FieldInfo currentLocation = typeof(LocationController).GetField("currentLocation", BindingFlags.NonPublic | BindingFlags.Instance);
        HashSet<string> picked = new HashSet<string>();
        for (int i = 0; i < 2000; i++)
        {
            // Both fields are cleared on each pass so every frame rolls a new location.
            currentLocation.SetValue(lc, null);
            lc.newLocation = null;
            Engine.runFrame();
            picked.Add(lc.newLocation.name.Substring(0, 3));
        }
        Assert.Equal(new[] { "cit", "rev", "sta" }, picked.OrderBy(p => p).ToArray());
    }

    [Fact]
    public void eventsChainByIndexAndRewardAndTheDemoEndsAtDemoEnd()
    {
        AppModel.isDEMO = false;
        EventsCollection events = new EventsCollection();
        for (int i = 0; i <= events.getLastEventIndex(); i++)
        {
            var e = events.getEventByI(i);
            // Event ids are numbered from 01, and each reward's first part names the next event's
            // id.
            Assert.StartsWith((i + 1).ToString("D2") + "_", e["id"]);
            if (i == events.getLastEventIndex()) break;
            Assert.Equal(events.getEventByI(i + 1)["id"], e["reward"].Split('|')[0]);
            Assert.Equal(e["reward"].Split('|').Length, e["rewardtext"].Split('|').Length);
        }
        AppModel.isDEMO = true;
        // With the demo flag set, the seventh event's reward becomes DEMOEND.
        try { Assert.Equal("DEMOEND", new EventsCollection().getEventByI(6)["reward"]); }
        finally { AppModel.isDEMO = false; }
    }

    [Fact]
    public void languageTablesHoldTheSameKeys()
    {
        string[][] keys = new string[3][];
        string[] cultures = { "ru-RU", "en-US", "zh-CN" };
        // Key lists are sorted so only the key sets are compared, not their order.
        for (int i = 0; i < 3; i++) Game.withCulture(cultures[i], () => keys[i] = new Language().get().AllKeys.OrderBy(k => k).ToArray());
        Assert.Equal(keys[0], keys[1]);
        Assert.Equal(keys[0], keys[2]);
    }

    [Fact]
    public void hiddenTextKeepsOnlyTheLength()
    {
        // Every character, the space included, becomes '-', so eight characters give eight dashes.
        Assert.Equal("--------", HideTextUtil.decode("Micro V6"));
        Assert.Equal("", HideTextUtil.decode(""));
    }

    [Fact]
    public void everyNamedAssetLoads()
    {
        Game.start(null);
        EventsCollection events = new EventsCollection();
        for (int i = 0; i <= events.getLastEventIndex(); i++)
            foreach (string key in new[] { "location", "endModel", "opponent_1", "opponent_2", "opponent_3" })
            {
                string path = events.getEventByI(i)[key];
                // A null path passes, since not every event sets every key.
                Assert.True(path == null || Resources.Load(path, typeof(GameObject)) != null, path);
            }
        VehicleCollection vehicles = new VehicleCollection();
        // Vehicle models are looked up only after warmUpVehicles.
        vehicles.warmUpVehicles();
        for (int i = 0; i <= vehicles.getLastVehicleIndex(); i++) Assert.NotNull(vehicles.getVehicleModelByI(i));
        for (int i = 0; i <= vehicles.getLastPlayerVehicleIndex(); i++)
        {
            Assert.NotNull(Resources.Load(vehicles.getPlayerVehicleByI(i)["model"], typeof(GameObject)));
            Assert.NotNull(Resources.Load<Sprite>(vehicles.getPlayerVehicleByI(i)["view"]));
        }
        LocationController lc = new GameObject("line").AddComponent<LocationController>();
        Engine.runFrame();
        // The variants table is read only after a frame has run on the new controller.
        var variants = (Dictionary<string, GameObject[]>)typeof(LocationController).GetField("locationVariants", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lc);
        Assert.All(variants.Values.SelectMany(v => v), Assert.NotNull);
        Assert.Equal(4, Resources.LoadAll<Sprite>("models/UI/ui_events_icons").Length);
        Assert.Equal(3, Resources.LoadAll<Sprite>("models/UI/ui_end_icons").Length);
    }
}
