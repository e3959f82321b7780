/*
 * Starts a free-ride run from code. It builds an event record, loads that event's location prefab
 * and a randomly chosen player vehicle through Resources, and stores them in AppModel. It then
 * asks the LoadingScreen object to load the pursuit scene.
 */
using UnityEngine;
using System.Collections.Specialized;

using System;
using System.Runtime.Serialization.Formatters.Binary;

public class _demo : MonoBehaviour {

	public void launchEvent(){
		AppModel.loadState();

		VehicleCollection vHolder = new VehicleCollection();

		NameValueCollection currentEvent = new NameValueCollection();
		
		currentEvent["id"]             = "00_free_mode";
		currentEvent["location"]       = "prefabs/locations/roadX10/standart_001";
		currentEvent["dificult"]       = "11";
		currentEvent["name_ru"]        = "Свободный режим";
		currentEvent["name_en"]        = "Free ride";
		// The best score is written into the text once, when the event is built, so it does not
		// follow later score changes.
		currentEvent["description_ru"] = "Лучший счет : "+AppModel.getSavedState().getBestScore();
		currentEvent["description_en"] = "Best score : "+AppModel.getSavedState().getBestScore();
		// Free ride sets no time, opponents or reward, and every opponent strength is 0.
		currentEvent["time"]           = null;
		
		currentEvent["opponent_1"]     = null;
		currentEvent["opponent_2"]     = null;
		currentEvent["opponent_3"]     = null;
		
		currentEvent["strength_1"]     = "0";
		currentEvent["strength_2"]     = "0";
		currentEvent["strength_3"]     = "0";
		
		currentEvent["reward"]         = null;
		
		GameObject loadLocation = Resources.Load(currentEvent["location"],  typeof(GameObject)) as GameObject;
		AppModel.selectedLocation = loadLocation;
		AppModel.selectedEvent = currentEvent;
		
		// Random.Range with int bounds excludes the max, so the index runs from 0 to the last index
		// inclusive.
		NameValueCollection pVehicle = vHolder.getPlayerVehicleByI(
		                                                           UnityEngine.Random.Range(0,(vHolder.getLastPlayerVehicleIndex()+1))
		                                                           );
		
		GameObject playerVehicle = Resources.Load(pVehicle["model"],  typeof(GameObject)) as GameObject;
		AppModel.selectedVehicle = playerVehicle;
		
		AppModel.selectedVehicleOptions = pVehicle;

		// A GameObject named LoadingScreen with a LoadingScreen component must exist in the
		// current scene.
		GameObject loadingScreen = GameObject.Find("LoadingScreen");
		LoadingScreen ls = loadingScreen.GetComponent<LoadingScreen>();
		ls.loadScene("pursuit");
	}

}
