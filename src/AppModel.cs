/*
 * Holds app-wide static state: tuning constants, the current session's picks (vehicle, options,
 * location, event, scene), a lazily loaded language table, and a SavedState kept in memory and
 * mirrored to state.ss under Application.persistentDataPath. Reads go through getSavedState or
 * loadState, which fill the in-memory state once. Each set or update method then changes that
 * object and at once rewrites the whole file through saveState.
 */
using UnityEngine;
using System.Collections.Specialized;

using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

public class AppModel {

	//Physics update step
	public static float phisicsStep = 0.5f;
	public static float vehicleCollisionFXStep = 0.15f;
	public static float objectCollisionFXStep = 0.25f;
	public static float surfaceFXStep = 0.1f;
	
	/// <summary>
	/// Sentinel that the AI scripts and ObjectDetector use for "no detour set". It is compared with
	/// exact float equality, so it must be assigned from this field.
	/// </summary>
	public static float emptyFloat = 6666f;
	
	public static bool isPC = false;
	public static bool isDEMO = false;
	
	public static NameValueCollection language;
	
	private static SavedState state;
	
	public static GameObject selectedVehicle;
	public static NameValueCollection selectedVehicleOptions;
	public static GameObject selectedLocation;
	public static NameValueCollection selectedEvent;
	
	private static string selectedScene;

	public static void saveState() {
		if(state == null){
			state = new SavedState();
		}
		BinaryFormatter bf = new BinaryFormatter();
		FileStream file = File.Create (Application.persistentDataPath + "/state.ss");
		bf.Serialize(file, state);
		file.Close();
	}

	/// <summary>
	/// Loads at most once per run: a non-null state returns early, so later calls never reread the
	/// file. With no file a fresh SavedState is used. If deserializing throws, the finally still
	/// closes the stream and state stays null.
	/// </summary>
	public static void loadState() {
		
		if(state != null){
			return;
		}		

		if(File.Exists(Application.persistentDataPath + "/state.ss")) {
			BinaryFormatter bf = new BinaryFormatter();
			FileStream file = File.Open(Application.persistentDataPath + "/state.ss", FileMode.Open);
			try {
				state = (SavedState)bf.Deserialize(file);
			} finally {
				file.Close();
			}
		} else {
			state = new SavedState();
		}
	}
	
	public static SavedState getSavedState(){
		if(state == null){
			loadState();
		}
		return state;
	}
	
	/// <summary>
	/// state is used directly here, so it must already be loaded through loadState or
	/// getSavedState.
	/// </summary>
	public static void setSelectedVehicleId(int _id){
		state.updateSelectedVehicleId(_id);
		saveState();
	}
	
	public static void setSelectedEventId(int _id){
		state.updateSelectedEventId(_id);
		saveState();
	}
	
	public static void setBestScore(float val){
		state.updateBestScore(val);
		saveState();
	}
	
	public static void updateUnlockedContent(string _id){
		state.updateUnloackedContent(_id);
		saveState();
	}
	
	public static void setFreeModeState(int _loc, int _dif){
		state.updateSelectedFreeModeLocation(_loc);
		state.updateSelectedDifficult(_dif);
		saveState();
	}
	
	public static string getSelectedScene(){
		return selectedScene;
	}
	
	public static void setSelectedScene(string _scene){
		selectedScene = _scene;
	}
	
	public static NameValueCollection getLanguage(){
		if(language == null){
			Language loader = new Language();
			language = loader.get ();
		}
		return language;
	}
	
	public static bool isOnline () {
		if(Application.internetReachability != NetworkReachability.NotReachable){
			return true;
		}
		
		return false;
	}
}
