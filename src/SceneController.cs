/*
 * Builds and runs one driving event. Start reads the chosen event, vehicle and location from
 * AppModel, picks the mode and music, pauses the game, and lays out three track tiles, the player,
 * an optional finish object and the mode's opponents. It then starts the traffic coroutine and
 * hands over to the UI. Update ticks once per AppModel.phisicsStep of scaled game time: it counts
 * down the time limit, scores free mode and ends the event through UIController. Pursuit opponents
 * are kept in pOpponents so that Update can tell when all of them are unavailable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SceneController : MonoBehaviour
{
    /// <summary>
    /// Remaining time in seconds of game time. It holds AppModel.emptyFloat when the event has no
    /// time limit, which Update and preloadPursuitOpponents both test for.
    /// </summary>
    public float sceneTime;
    public string sceneType = "time_attack";
    public int dificult;
    /// <summary>
    /// Accumulated free mode score, grown by Update in proportion to the player's speed.
    /// </summary>
    public float scoreFreeMode;
    private UIController uc;
    private VehicleCollection _vehicleCollection;
    /// <summary>
    /// Next Time.time at which Update's tick runs; each tick moves it one AppModel.phisicsStep
    /// ahead.
    /// </summary>
    private float timer = 0.001f;
    /// <summary>
    /// Shortest wait in seconds between traffic spawns; each wait is drawn between this value and
    /// three seconds more.
    /// </summary>
    private float timerGenTrafficStep = 0.001f;
    private Quaternion defaultRotation;
    private GameObject playerVehicle;
    /// <summary>
    /// Pursuit opponents by slot. Only preloadPursuitOpponents fills it, and a filled slot 0 is
    /// what turns on the success check in Update.
    /// </summary>
    private GameObject[] pOpponents;

    void Start () {
        _vehicleCollection = new VehicleCollection();
        _vehicleCollection.warmUpVehicles();
        dificult = int.Parse(AppModel.selectedEvent["dificult"]);

        // Each test overrides the one before, so an id holding both "race" and "free_mode" ends as
        // free mode, and an id with none of them keeps time_attack.
        if (AppModel.selectedEvent["id"].Contains("race"))
            sceneType = "race";

        if (AppModel.selectedEvent["id"].Contains("pursuit"))
            sceneType = "pursuit";

        if (AppModel.selectedEvent["id"].Contains("free_mode"))
            sceneType = "free_mode";

        string[] track = new string[] { "sound/race", "sound/pursuit", "sound/time_attack" };

        if (AppModel.getSavedState().isSoundMusicUsed()) { 
            if (sceneType.Equals("race")) {
                GameObject.Find("audio").GetComponent<AudioSource>().clip = Resources.Load(track[0]) as AudioClip;
            }
            if (sceneType.Equals("pursuit")) {
                GameObject.Find("audio").GetComponent<AudioSource>().clip = Resources.Load(track[1]) as AudioClip;
            }
            if (sceneType.Equals("time_attack")) {
                GameObject.Find("audio").GetComponent<AudioSource>().clip = Resources.Load(track[2]) as AudioClip;
            }

            if (sceneType.Equals("free_mode")) {
                // Free mode plays one of the three tracks at random; Range(int, int) excludes its
                // upper bound, so the index stays inside the array.
                GameObject.Find("audio").GetComponent<AudioSource>().clip = Resources.Load(track[UnityEngine.Random.Range(0, track.Length)]) as AudioClip;
            }
        }
        else {
            // With music off the audio object is deactivated. pause and unPause check the same
            // setting first, because GameObject.Find does not return inactive objects.
            GameObject.Find("audio").SetActive(false);
        }
        

        uc = GameObject.Find("UI").GetComponent<UIController>();
        // The scene starts frozen with timeScale 0 and runs again only when unPause is called.
        pause();

        pOpponents = new GameObject[3];

        // Time is optional in the event; without it the sentinel marks an untimed run.
        if (AppModel.selectedEvent["time"] == null) this.sceneTime = AppModel.emptyFloat;
        else this.sceneTime = int.Parse(AppModel.selectedEvent["time"]);

        this.defaultRotation = this.transform.rotation;

        // Three copies of the location are stacked 200 units apart along y, at 0, 200 and 400.
        Vector2 objectPosition = new Vector2(0, 0);
        Instantiate(AppModel.selectedLocation, objectPosition, this.defaultRotation);

        objectPosition = new Vector2(0, 200);
        Instantiate(AppModel.selectedLocation, objectPosition, this.defaultRotation);

        objectPosition = new Vector2(0, 400);
        Instantiate(AppModel.selectedLocation, objectPosition, this.defaultRotation);


        float[] posArr = AppModel.selectedLocation.GetComponent<LocationOptions>().availableGenX;
        // The player starts in the last spawn lane at y 0, and race opponents are placed around
        // this spot.
        objectPosition = new Vector2(posArr[posArr.Length-1], 0);
        playerVehicle = Instantiate(AppModel.selectedVehicle, objectPosition, this.defaultRotation);
        playerVehicle.tag = "Player";
        playerVehicle.GetComponent<VehicleController>().currentSpeed = 0;
        playerVehicle.GetComponent<VehicleController>().maxSpeed = int.Parse(AppModel.selectedVehicleOptions["speed"]);
        playerVehicle.GetComponent<VehicleController>().health = int.Parse(AppModel.selectedVehicleOptions["strength"]);
        playerVehicle.AddComponent<PlayerAI>();

        // Opponent setup must follow the player setup, because preloadPursuitOpponents reads the
        // player's maxSpeed set just above.
        if (AppModel.selectedEvent["endModel"] != null) this.preloadEndPoint();
        if (sceneType.Equals("race")) this.preloadRaceOpponents();
        if (sceneType.Equals("pursuit")) this.preloadPursuitOpponents();

        // Both operands are ints, so the division truncates: difficulty 3 gives 6 seconds and 7
        // gives 2, so higher difficulty means denser traffic.
        timerGenTrafficStep = 20 / dificult;
        StartCoroutine(generateTraffic());

        uc.beforeStart();
    }
    
    void Update () {
        // Time.time is scaled time, so this block stops running while the scene is paused.
        if (Time.time > timer) {
            if (this.sceneTime <= 0) {
                // This is called again on every tick while the time stays at or below zero.
                uc.overByTime();
            }

            // Only pursuit fills this slot. The event is won once every opponent still present is
            // unavailable.
            if (pOpponents[0] != null) {
                bool open = true;
                foreach(GameObject pOp in pOpponents) {
                    if (pOp != null && !pOp.GetComponent<VehicleController>().unAvailable) {
                        open = false;
                    }
                }
                
                if (open) uc.overBySuccess();
            }
            if (sceneType.Equals("free_mode")) {
                if (!playerVehicle.GetComponent<VehicleController>().unAvailable) {
                    // Example: a step of 0.02, difficulty 2 and speed 50 add 0.02 * 3 * 50 = 3
                    // points per tick.
                    scoreFreeMode = scoreFreeMode + AppModel.phisicsStep * (dificult+1) *  playerVehicle.GetComponent<VehicleController>().currentSpeed;
                }
            }

            // The untimed sentinel is never counted down.
            if (this.sceneTime != AppModel.emptyFloat) this.sceneTime -= AppModel.phisicsStep;


            timer = Time.time + AppModel.phisicsStep;
        }
    }

    /// <summary>
    /// Freezes game time, which also halts Update's tick and the traffic coroutine's
    /// WaitForSeconds, and stops the music.
    /// </summary>
    public void pause(){ 
        Time.timeScale = 0;

        if (AppModel.getSavedState().isSoundMusicUsed()) GameObject.Find("audio").GetComponent<AudioSource>().Stop();
    }

    public void unPause(){ 
        Time.timeScale = 1;

        if (AppModel.getSavedState().isSoundMusicUsed()) GameObject.Find("audio").GetComponent<AudioSource>().Play();
    }

    public void returnToMenu(){
        LoadingScreen ls = GameObject.Find("LoadingScreen").GetComponent<LoadingScreen>();
        ls.loadScene("ui");
    }

    public void reStart(){
        LoadingScreen ls = GameObject.Find("LoadingScreen").GetComponent<LoadingScreen>();
        // Reloads the current event's scene, as named by AppModel.
        ls.loadScene(AppModel.getSelectedScene());
    }

    /// <summary>
    /// Places the finish object at y = timeStart * maxSpeed, where timeStart is 100 if the event
    /// has no time. Example: speed 100, accelarator 5, time 60 and difficulty 5 give 60 - 100/5 =
    /// 40. Taking off (15 - 5)% leaves 36, so the finish sits at y 3600.
    /// </summary>
    private void preloadEndPoint(){
        float maxSpeed = int.Parse(AppModel.selectedVehicleOptions["speed"]);
        float timeStart = 100;
        if (AppModel.selectedEvent["time"] != null) timeStart = int.Parse(AppModel.selectedEvent["time"]);

        timeStart = timeStart - (maxSpeed / AppModel.selectedVehicle.GetComponent<VehicleController>().accelarator);
        // Higher difficulty trims less here, which puts the finish further away; difficulty 15
        // leaves timeStart unchanged.
        timeStart = timeStart - (timeStart * ((15 - dificult) / 100f));

        float endPoint = timeStart * maxSpeed;
        GameObject endModel = Resources.Load(AppModel.selectedEvent["endModel"], typeof(GameObject)) as GameObject;
        Vector2 objectPosition = new Vector2(0, endPoint);
        Instantiate(endModel, objectPosition, this.defaultRotation);
    }

    /// <summary>
    /// Race opponents get raceAI and are not stored in pOpponents, so they never trigger Update's
    /// success check. If one of them touches the end point, VehicleController ends the event as
    /// lost.
    /// </summary>
    private void preloadRaceOpponents(){

        float[] posArr = AppModel.selectedLocation.GetComponent<LocationOptions>().availableGenX;
        Vector2 objectPosition;
        GameObject pOp;

        if (AppModel.selectedEvent["opponent_1"] != null) {
            GameObject OppFirst = Resources.Load(AppModel.selectedEvent["opponent_1"], typeof(GameObject)) as GameObject;
            // Slots are the first lane 15 ahead, the player's lane 15 ahead, and the first lane
            // level with the player.
            objectPosition = new Vector2(posArr[0], 15);
            pOp = Instantiate(OppFirst, objectPosition, this.defaultRotation);
            pOp.AddComponent<raceAI>();
        }
        if (AppModel.selectedEvent["opponent_2"] != null) {
            GameObject OppSecond = Resources.Load(AppModel.selectedEvent["opponent_2"], typeof(GameObject)) as GameObject;
            objectPosition = new Vector2(posArr[posArr.Length-1], 15);
            pOp = Instantiate(OppSecond, objectPosition, this.defaultRotation);
            pOp.AddComponent<raceAI>();
        }
        if (AppModel.selectedEvent["opponent_3"] != null) {
            GameObject OppThird = Resources.Load(AppModel.selectedEvent["opponent_3"], typeof(GameObject)) as GameObject;
            objectPosition = new Vector2(posArr[0], 0);
            pOp = Instantiate(OppThird, objectPosition, this.defaultRotation);
            pOp.AddComponent<raceAI>();
        }
    }

    private void preloadPursuitOpponents(){
        float[] posArr = AppModel.selectedLocation.GetComponent<LocationOptions>().availableGenX;
        Vector2 objectPosition;

        float distance = 50;
        // Untimed pursuits scale the head start with player speed and difficulty. For example,
        // maxSpeed 80 at difficulty 3 puts the opponents at y 240, 228 and 215.
        if (this.sceneTime == AppModel.emptyFloat) distance = playerVehicle.GetComponent<VehicleController>().maxSpeed * dificult;

        GameObject arrow = Resources.Load("prefabs/oppArrow", typeof(GameObject)) as GameObject;
        if (AppModel.selectedEvent["opponent_1"] != null) {
            GameObject OppFirst = Resources.Load(AppModel.selectedEvent["opponent_1"], typeof(GameObject)) as GameObject;
            objectPosition = new Vector2(posArr[0], distance);
            pOpponents[0] = Instantiate(OppFirst, objectPosition, this.defaultRotation);
            pOpponents[0].AddComponent<crashAI>();
            // The arrow is parented to the opponent so that it moves with it.
            GameObject pOpA1 = Instantiate(arrow, objectPosition, this.defaultRotation);
            pOpA1.transform.parent = pOpponents[0].transform;
        }
        if (AppModel.selectedEvent["opponent_2"] != null) {
            GameObject OppSecond = Resources.Load(AppModel.selectedEvent["opponent_2"], typeof(GameObject)) as GameObject;
            objectPosition = new Vector2(posArr[posArr.Length-1], distance-12);
            pOpponents[1] = Instantiate(OppSecond, objectPosition, this.defaultRotation);
            pOpponents[1].AddComponent<crashAI>();
            GameObject pOpA2 = Instantiate(arrow, objectPosition, this.defaultRotation);
            pOpA2.transform.parent = pOpponents[1].transform;
        }
        if (AppModel.selectedEvent["opponent_3"] != null) {
            GameObject OppThird = Resources.Load(AppModel.selectedEvent["opponent_3"], typeof(GameObject)) as GameObject;
            objectPosition = new Vector2(posArr[0], distance-25);
            pOpponents[2] = Instantiate(OppThird, objectPosition, this.defaultRotation);
            pOpponents[2].AddComponent<crashAI>();
            GameObject pOpA3 = Instantiate(arrow, objectPosition, this.defaultRotation);
            pOpA3.transform.parent = pOpponents[2].transform;
        }
    }

    /// <summary>
    /// Runs for the whole scene. Each pass picks a random traffic model and gives it AISpeedProcent
    /// times the player vehicle's listed speed. The model is spawned only if the player is
    /// currently faster, 100 units ahead of the player in a random lane. WaitForSeconds uses scaled
    /// time, so no traffic appears while the scene is paused.
    /// </summary>
    IEnumerator generateTraffic (){
        yield return new WaitForSeconds(UnityEngine.Random.Range(timerGenTrafficStep, timerGenTrafficStep + 3));

        while (true)
        { 
            // The upper bound of Range(int, int) is excluded, so the last index can be drawn too.
            GameObject vehicle = _vehicleCollection.getVehicleModelByI(UnityEngine.Random.Range(0, _vehicleCollection.getLastVehicleIndex() + 1));
            float maxSpeed = vehicle.GetComponent<VehicleController>().AISpeedProcent * int.Parse(AppModel.selectedVehicleOptions["speed"]);
            if (playerVehicle.GetComponent<VehicleController>().currentSpeed <= maxSpeed) {
                yield return new WaitForSeconds(UnityEngine.Random.Range(timerGenTrafficStep, timerGenTrafficStep + 3));
                continue;
            }

            float[] posArr = AppModel.selectedLocation.GetComponent<LocationOptions>().availableGenX;
            // The lane index uses the int Range, whose upper bound is excluded.
            Vector2 spawnPosition = new Vector2(posArr[UnityEngine.Random.Range(0, posArr.Length)], playerVehicle.transform.position.y+100);
            GameObject created = Instantiate(vehicle, spawnPosition, this.defaultRotation);
            created.AddComponent<TrafficAI>();
            created.GetComponent<VehicleController>().maxSpeed = maxSpeed;
            created.GetComponent<VehicleController>().currentSpeed = maxSpeed;
            yield return new WaitForSeconds(UnityEngine.Random.Range(timerGenTrafficStep, timerGenTrafficStep + 3));
        }
    }
}
