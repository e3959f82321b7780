/*
 * Holds two hard-coded vehicle lists: Resources paths of traffic prefabs, and the
 * player-selectable cars, each described by a NameValueCollection of string fields. The
 * constructor fills both lists, while the prefab objects themselves are loaded only when
 * warmUpVehicles is called, into a third list whose indices match the path list. Lookups are by
 * index into these lists, so the order of the Add calls defines each vehicle's index.
 */
using UnityEngine;
using System.Collections.Specialized;
using System.Collections.Generic;

/// <summary>
/// Коллекция игровых машин.
/// </summary>
public class VehicleCollection
{
    /// <summary>
    /// One entry per selectable car with keys id, name, view, model, speed and strength; every
    /// value is a string, so speed and strength must be parsed before any arithmetic.
    /// </summary>
    private List<NameValueCollection> vehiclesPlayer;
    private List<string> vehicles;
    /// <summary>
    /// Null until warmUpVehicles runs; after that, entry i is the object loaded from vehicles[i].
    /// </summary>
    private List<GameObject> vehiclesModel;

    public VehicleCollection() {
        bindVehicles();
        bindPlayerVehicles();
    }
    /// <summary>
    /// Получить машину игрока по индексу i.
    /// </summary>
    /// <returns>The player vehicle by i.</returns>
    /// <param name="i">The index.</param>
    public NameValueCollection getPlayerVehicleByI(int i){
        // Index i comes straight from the caller; a value below 0 or above
        // getLastPlayerVehicleIndex() throws ArgumentOutOfRangeException from the List indexer.
        // The returned collection is the stored one, so edits to it persist.
        return this.vehiclesPlayer[i];
    }
    public int getLastPlayerVehicleIndex(){
        // With 16 player cars it returns 15, so loops must use <=.
        return this.vehiclesPlayer.Count-1;
    }
    /// <summary>
    /// Получить имя машины по индексу i.
    /// </summary>
    /// <returns>The vehicle by i.</returns>
    /// <param name="i">The index.</param>
    public string getVehicleByI(int i){
        // Returns a Resources path string, not a loaded object; getVehicleModelByI with the same
        // index gives the prefab.
        return this.vehicles[i];
    }
    /// <summary>
    /// Получить модель машины по индексу i.
    /// </summary>
    /// <returns>The vehicle model by i.</returns>
    /// <param name="i">The index.</param>
    public GameObject getVehicleModelByI(int i){
        // Throws NullReferenceException if warmUpVehicles has not run yet, because vehiclesModel
        // is still null. An entry is null when Resources.Load found no GameObject at that path,
        // since the as cast then yields null.
        return this.vehiclesModel[i];
    }
    public int getLastVehicleIndex(){
        // With 41 traffic prefabs it returns 40.
        return this.vehicles.Count-1;
    }
    /// <summary>
    /// Builds a new list on every call, so a second call loads all prefabs again and drops the
    /// previous list. Loading in the order of vehicles keeps index i of both lists on the same
    /// prefab.
    /// </summary>
    public void warmUpVehicles(){
        vehiclesModel = new List<GameObject>();
        for(int i = 0; i < vehicles.Count; i++){
            vehiclesModel.Add(Resources.Load(vehicles[i], typeof(GameObject)) as GameObject);
        }
    }
    /// <summary>
    /// Привязка всей моделей машин к игре.
    /// </summary>
    private void bindVehicles(){
        // Paths are relative to a Resources folder and carry no file extension, as Resources.Load
        // expects.
        this.vehicles = new List<string>();
        vehicles.Add("prefabs/vehicles/cargo_1");
        vehicles.Add("prefabs/vehicles/cargo_2");
        vehicles.Add("prefabs/vehicles/cargo_3");
        vehicles.Add("prefabs/vehicles/cargo_4");
        vehicles.Add("prefabs/vehicles/cargo_5");
        vehicles.Add("prefabs/vehicles/cargo_6");
        vehicles.Add("prefabs/vehicles/coupe_1");
        vehicles.Add("prefabs/vehicles/coupe_2");
        vehicles.Add("prefabs/vehicles/coupe_3");
        vehicles.Add("prefabs/vehicles/hatch5D_1");
        vehicles.Add("prefabs/vehicles/hatch5D_2");
        vehicles.Add("prefabs/vehicles/hatch5D_3");
        vehicles.Add("prefabs/vehicles/micro_1");
        vehicles.Add("prefabs/vehicles/micro_2");
        vehicles.Add("prefabs/vehicles/micro_3");
        vehicles.Add("prefabs/vehicles/minibus_1");
        vehicles.Add("prefabs/vehicles/minibus_2");
        vehicles.Add("prefabs/vehicles/minibus_3");
        vehicles.Add("prefabs/vehicles/muscle_2");
        vehicles.Add("prefabs/vehicles/muscle_3");
        vehicles.Add("prefabs/vehicles/muscle_long_1");
        vehicles.Add("prefabs/vehicles/muscle_long_2");
        vehicles.Add("prefabs/vehicles/muscle_long_3");
        vehicles.Add("prefabs/vehicles/offroad_1");
        vehicles.Add("prefabs/vehicles/offroad_2");
        vehicles.Add("prefabs/vehicles/offroad_3");
        vehicles.Add("prefabs/vehicles/older_1");
        vehicles.Add("prefabs/vehicles/older_2");
        vehicles.Add("prefabs/vehicles/older_3");
        vehicles.Add("prefabs/vehicles/sedan_1");
        vehicles.Add("prefabs/vehicles/sedan_2");
        vehicles.Add("prefabs/vehicles/sedan_3");
        vehicles.Add("prefabs/vehicles/sedan_long_1");
        vehicles.Add("prefabs/vehicles/sedan_long_2");
        vehicles.Add("prefabs/vehicles/sedan_long_3");
        vehicles.Add("prefabs/vehicles/sedan_sport_1");
        vehicles.Add("prefabs/vehicles/sedan_sport_2");
        vehicles.Add("prefabs/vehicles/sedan_sport_3");
        vehicles.Add("prefabs/vehicles/sport_1");
        vehicles.Add("prefabs/vehicles/sport_2");
        vehicles.Add("prefabs/vehicles/sport_3");
    }
    /// <summary>
    /// Привязка машин, доступных для игрока.
    /// </summary>
    private void bindPlayerVehicles() {
        // Each car gets its own new NameValueCollection: the list stores references, so refilling
        // one shared object would make every entry show the last car. Cars are ordered by
        // non-decreasing speed, from 35 up to 85, while strength does not follow that order. The
        // model value uses the same path format as the entries of the vehicles list.
        this.vehiclesPlayer = new List<NameValueCollection>();
        NameValueCollection tmp = new NameValueCollection();

        // id matches the form of the ids kept in SavedState's unlocked list, while name is the
        // text shown to the player.
        tmp["id"] = "MICRO_brown";
        tmp["name"] = "Micro";
        tmp["view"]  = "models/vehicles/MICRO/brown";
        tmp["model"] = "prefabs/vehicles/micro_3";
        tmp["speed"] = "35";
        tmp["strength"] = "70";
        vehiclesPlayer.Add(tmp);

        tmp = new NameValueCollection();
        tmp["id"] = "MICRO_black";
        tmp["name"] = "Micro V6";
        tmp["view"]  = "models/vehicles/MICRO/black";
        tmp["model"] = "prefabs/vehicles/micro_1";
        tmp["speed"] = "38";
        tmp["strength"] = "75";
        vehiclesPlayer.Add(tmp);

        tmp = new NameValueCollection();
        tmp["id"] = "SEDAN_D_silver";
        tmp["name"] = "Sedan";
        tmp["view"]  = "models/vehicles/SEDAN_D/silver";
        tmp["model"] = "prefabs/vehicles/sedan_2";
        tmp["speed"] = "40";
        tmp["strength"] = "100";
        vehiclesPlayer.Add(tmp);

        tmp = new NameValueCollection();
        tmp["id"] = "SEDAN_D_black";
        tmp["name"] = "Sedan 2.5L";
        tmp["view"]  = "models/vehicles/SEDAN_D/black";
        tmp["model"] = "prefabs/vehicles/sedan_1";
        tmp["speed"] = "45";
        tmp["strength"] = "110";
        vehiclesPlayer.Add(tmp);

        tmp = new NameValueCollection();
        tmp["id"] = "HATCH_5D_green";
        tmp["name"] = "HatchBack";
        tmp["view"]  = "models/vehicles/HATCH_5D/green";
        tmp["model"] = "prefabs/vehicles/hatch5D_2";
        tmp["speed"] = "50";
        tmp["strength"] = "80";
        vehiclesPlayer.Add(tmp);

        tmp = new NameValueCollection();
        tmp["id"] = "HATCH_5D_orange";
        tmp["name"] = "HatchBack turbo";
        tmp["view"]  = "models/vehicles/HATCH_5D/orange";
        tmp["model"] = "prefabs/vehicles/hatch5D_3";
        tmp["speed"] = "55";
        tmp["strength"] = "80";
        vehiclesPlayer.Add(tmp);

        tmp = new NameValueCollection();
        tmp["id"] = "MUSCLE_LONG_orange";
        tmp["name"] = "Muscle sedan";
        tmp["view"]  = "models/vehicles/MUSCLE_LONG/orange";
        tmp["model"] = "prefabs/vehicles/muscle_long_2";
        tmp["speed"] = "55";
        tmp["strength"] = "120";
        vehiclesPlayer.Add(tmp);

        tmp = new NameValueCollection();
        tmp["id"] = "COUPE_SPORT_brown";
        tmp["name"] = "Coupe V6";
        tmp["view"]  = "models/vehicles/COUPE_SPORT/brown";
        tmp["model"] = "prefabs/vehicles/coupe_1";
        tmp["speed"] = "60";
        tmp["strength"] = "90";
        vehiclesPlayer.Add(tmp);

        tmp = new NameValueCollection();
        tmp["id"] = "COUPE_SPORT_sky";
        tmp["name"] = "Coupe Sport";
        tmp["view"]  = "models/vehicles/COUPE_SPORT/sky";
        tmp["model"] = "prefabs/vehicles/coupe_3";
        tmp["speed"] = "65";
        tmp["strength"] = "100";
        vehiclesPlayer.Add(tmp);

        tmp = new NameValueCollection();
        tmp["id"] = "SEDAN_SPORT_blue";
        tmp["name"] = "Sedan Sport";
        tmp["view"]  = "models/vehicles/SEDAN_SPORT/blue";
        tmp["model"] = "prefabs/vehicles/sedan_sport_1";
        tmp["speed"] = "70";
        tmp["strength"] = "100";
        vehiclesPlayer.Add(tmp);

        tmp = new NameValueCollection();
        tmp["id"] = "SEDAN_SPORT_red";
        tmp["name"] = "Sedan Sport V8";
        tmp["view"]  = "models/vehicles/SEDAN_SPORT/red";
        tmp["model"] = "prefabs/vehicles/sedan_sport_2";
        tmp["speed"] = "72";
        tmp["strength"] = "120";
        vehiclesPlayer.Add(tmp);

        tmp = new NameValueCollection();
        tmp["id"] = "SPORT_blue";
        tmp["name"] = "Sportcar";
        tmp["view"]  = "models/vehicles/SPORT/blue";
        tmp["model"] = "prefabs/vehicles/sport_1";
        tmp["speed"] = "75";
        tmp["strength"] = "110";
        vehiclesPlayer.Add(tmp);

        tmp = new NameValueCollection();
        tmp["id"] = "SPORT_black";
        tmp["name"] = "Sportcar TwinTurbo";
        tmp["view"]  = "models/vehicles/SPORT/black";
        tmp["model"] = "prefabs/vehicles/sport_2";
        tmp["speed"] = "78";
        tmp["strength"] = "120";
        vehiclesPlayer.Add(tmp);

        tmp = new NameValueCollection();
        tmp["id"] = "MUSCLE_1975_silver";
        tmp["name"] = "Muscle 1975";
        tmp["view"]  = "models/vehicles/MUSCLE_1975/silver";
        tmp["model"] = "prefabs/vehicles/muscle_3";
        tmp["speed"] = "80";
        tmp["strength"] = "120";
        vehiclesPlayer.Add(tmp);

        tmp = new NameValueCollection();
        tmp["id"] = "MUSCLE_1975_orange";
        tmp["name"] = "Muscle 1975 SE";
        tmp["view"]  = "models/vehicles/MUSCLE_1975/orange";
        tmp["model"] = "prefabs/vehicles/muscle_2";
        tmp["speed"] = "82";
        tmp["strength"] = "130";
        vehiclesPlayer.Add(tmp);

        tmp = new NameValueCollection();
        tmp["id"] = "MUSCLE_1975_black";
        tmp["name"] = "Muscle 1975 BigBlock";
        tmp["view"]  = "models/vehicles/MUSCLE_1975/black";
        tmp["model"] = "prefabs/vehicles/muscle_1";
        tmp["speed"] = "85";
        tmp["strength"] = "140";
        vehiclesPlayer.Add(tmp);
    }
}
