/*
 * Drives the main menu. On Start it loads the saved state, fills in defaults, finds the UI objects
 * by name and renders the selected vehicle and event; UI callbacks then switch tabs, step through
 * vehicles and events, and change settings. The selected vehicle and event indices live in
 * AppModel's saved state, and every step writes there first and then re-renders from it.
 * launchEvent and launchFreeMode put the chosen location prefab, event data and vehicle in static
 * AppModel fields and ask the LoadingScreen object to load the pursuit scene.
 */
using System;
using System.Collections.Specialized;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuController : MonoBehaviour {

	VehicleCollection _vehicleCollection;
	EventsCollection _eventsCollection;

	GameObject popup;

	public GameObject vehicleTab;
	GameObject prevVeh;
	GameObject nextVeh;

	public GameObject opponentsTab;
	GameObject prevEvent;
	GameObject nextEvent;
    GameObject startEvent;
	
	public GameObject routeTab;
	GameObject routeTabContent;
	GameObject routeTabContentUnavailble;
    GameObject routeTabContentDemo;
	public GameObject settingsTab;
	public GameObject audio;

	/// <summary>
	/// Index of the free-ride location, 0 to 5, matching the buttons colored in
	/// selectFreeModeLocation and the paths in launchFreeMode.
	/// </summary>
	int freeModeLocation;
	/// <summary>
	/// Free-ride difficulty, 1-based: the dropdown index plus one.
	/// </summary>
	int difficult = 5;

	void Start(){

		// Must run first, since every later step reads the saved state.
		AppModel.loadState();

		_vehicleCollection = new VehicleCollection();
		_eventsCollection = new EventsCollection();

		// -1 marks no saved selection, so the first vehicle and event are used instead.
		if(AppModel.getSavedState().getSelectedVehicleId() == -1){
			AppModel.setSelectedVehicleId(0);
		}

		if(AppModel.getSavedState().getSelectedEventId() == -1){
			AppModel.setSelectedEventId(0);
		}

		// GameObject.Find returns only active objects, so the popup and the route panels are
		// looked up here while still active, before popup is hidden below and showVehicleTab hides
		// the route tab.
		popup = GameObject.Find("popup");
		
		prevVeh = GameObject.Find("prevVeh");
		nextVeh = GameObject.Find("nextVeh");

		prevEvent = GameObject.Find("prevEvent");
		nextEvent = GameObject.Find("nextEvent");

		startEvent = GameObject.Find("startEvent");

		routeTabContent = GameObject.Find("tabRT");
		routeTabContentUnavailble = GameObject.Find("tabRTclosed");
        routeTabContentDemo = GameObject.Find("tabRTdemo");

        // Replaces the inspector value of audio with the scene object named audio.
        audio = GameObject.Find("audio");

        freeModeLocation = AppModel.getSavedState().getSelectedFreeModeLocation();
        // Colors the location buttons for the saved location.
        selectFreeModeLocation(freeModeLocation);

		prepareDifficultValues();
		prepareSettings();

		// With music off in the save, the audio object starts disabled.
		if(!AppModel.getSavedState().isSoundMusicUsed()){
			audio.SetActive(false);
		}
	
		NameValueCollection player = _vehicleCollection.getPlayerVehicleByI(AppModel.getSavedState().getSelectedVehicleId());
		renderPlayerVehicle(player);

		NameValueCollection _event = _eventsCollection.getEventByI(AppModel.getSavedState().getSelectedEventId());
		renderEvent(_event);
		
		// Hidden only after the lookups above, which need it active.
		popup.SetActive(false);
			
		showVehicleTab();
	}
	
	public void Close(){
		Application.Quit();
    }
	public void showVehicleTab(){
		vehicleTab.SetActive(true);
	
		opponentsTab.SetActive(false);
		routeTab.SetActive(false);
		settingsTab.SetActive(false);
	}

	public void showOpponentsTab(){
		// In the demo, once DEMOEND is unlocked, the popup shows over the opponents tab; the tab
		// still opens.
		if(AppModel.isDEMO && AppModel.getSavedState().getUnloackedContent().Contains("DEMOEND")){
            showADV();
        }

		vehicleTab.SetActive(false);
	
		opponentsTab.SetActive(true);
		routeTab.SetActive(false);
		settingsTab.SetActive(false);
	}

	public void showRouteTab(){
		// Exactly one of the three route panels is shown: the demo panel in the demo, else the
		// free-ride panel if freeMode is unlocked, else the locked panel.
		if(AppModel.isDEMO){
            routeTabContentDemo.SetActive(true);
            routeTabContent.SetActive(false);
		    routeTabContentUnavailble.SetActive(false);
        }else{
            if(AppModel.getSavedState().getUnloackedContent().Contains("freeMode")) {
                routeTabContent.SetActive(true);
                routeTabContentUnavailble.SetActive(false);
                routeTabContentDemo.SetActive(false);
            }else {
                routeTabContent.SetActive(false);
                routeTabContentUnavailble.SetActive(true);
                routeTabContentDemo.SetActive(false);
            }
        }

		vehicleTab.SetActive(false);
		opponentsTab.SetActive(false);
	
		routeTab.SetActive(true);
		settingsTab.SetActive(false);
	}

	public void showSettingsTab(){
		vehicleTab.SetActive(false);
		opponentsTab.SetActive(false);
		routeTab.SetActive(false);
	
		settingsTab.SetActive(true);
	}

	public void launchEvent(){
		NameValueCollection _event = _eventsCollection.getEventByI(AppModel.getSavedState().getSelectedEventId());

		// The event's location value is a Resources path; the as cast yields null when nothing of
		// type GameObject loads there.
		GameObject level = Resources.Load(_event["location"], typeof(GameObject)) as GameObject;

		AppModel.selectedLocation = level;
		AppModel.selectedEvent = _event;
		
		// check if vehicle opened
		NameValueCollection vehicle;
		// With "freeMode" unlocked an unlocked selected vehicle is used as it is. Otherwise the scan
		// below picks the highest index whose id is unlocked, and this overwrites the saved selection.
		if(AppModel.getSavedState().getUnloackedContent().Contains("freeMode") && AppModel.getSavedState().getUnloackedContent().Contains(_vehicleCollection.getPlayerVehicleByI(AppModel.getSavedState().getSelectedVehicleId())["id"])) {
			vehicle = _vehicleCollection.getPlayerVehicleByI(AppModel.getSavedState().getSelectedVehicleId());
		}else{
			// The scan starts at the last index, so every vehicle is checked.
			for (int i = _vehicleCollection.getLastPlayerVehicleIndex(); i >= 0; i--) {
				if(AppModel.getSavedState().getUnloackedContent().Contains(_vehicleCollection.getPlayerVehicleByI(i)["id"])){
					AppModel.setSelectedVehicleId(i);		
					break;
				}
			}
			vehicle = _vehicleCollection.getPlayerVehicleByI(AppModel.getSavedState().getSelectedVehicleId());
		}
		// The vehicle's model value is a Resources path to its prefab.
		GameObject vehicleModel = Resources.Load(vehicle["model"], typeof(GameObject)) as GameObject;
		
		// These static fields carry the choice into the next scene.
		AppModel.selectedVehicleOptions = vehicle;
		AppModel.selectedVehicle = vehicleModel;

		// The loading screen is found by name, so an active object named LoadingScreen must be in
		// the scene.
		GameObject loadingScreen = GameObject.Find ("LoadingScreen");
		LoadingScreen loadingScreenScript = loadingScreen.GetComponent<LoadingScreen> ();
		loadingScreenScript.loadScene ("pursuit");
	}

	public void launchFreeMode(){
		// Free ride is not offered in the demo build, so the call does nothing there.
		if(AppModel.isDEMO) return;

        // Passes the chosen location and difficulty to AppModel before the event data is built.
        AppModel.setFreeModeState(freeModeLocation, difficult);

        NameValueCollection _event = new NameValueCollection();
				
		//id
		_event["id"] = "00_free_mode";

		// Location indices 0 to 5 map to prefab paths in the same order as the buttons in
		// selectFreeModeLocation.
		if(freeModeLocation == 0){
			_event["location"] = "prefabs/locations/roadX10/standart_001";
		}

		if(freeModeLocation == 1){
			_event["location"] = "prefabs/locations/roadX10/noMarkers_001";
		}

		if(freeModeLocation == 2){
			_event["location"] = "prefabs/locations/roadX10/rev_001";
		}

		if(freeModeLocation == 3){
			_event["location"] = "prefabs/locations/roadX10/city_001";
		}

		if(freeModeLocation == 4){
			_event["location"] = "prefabs/locations/dirt/dirt_001";
		}

		if(freeModeLocation == 5){
			_event["location"] = "prefabs/locations/sand/sand_001";
		}
		
		//dificult
		_event["dificult"] = "" + difficult;
		// Every name key gets the localized free-ride label, so the name shows whatever the
		// language code is.
		_event["name_ru"] = AppModel.getLanguage()["free_mode"];
		_event["name_en"] = AppModel.getLanguage()["free_mode"];
		_event["name_ch"] = AppModel.getLanguage()["free_mode"];

		// - STUBS, for right load event level
		_event["time"] = null;
		_event["opponent_1"] = null;
		_event["opponent_2"] = null;
		_event["opponent_3"] = null;
		_event["strength_1"] = "0";
		_event["strength_2"] = "0";
		_event["strength_3"] = "0";
		_event["reward"] = null;
		// - STUBS

		GameObject level = Resources.Load(_event["location"], typeof(GameObject)) as GameObject;

		AppModel.selectedLocation = level;
		AppModel.selectedEvent = _event;

		// check vehicle open
		NameValueCollection vehicle = _vehicleCollection.getPlayerVehicleByI(AppModel.getSavedState().getSelectedVehicleId());

        // Only a locked selection is replaced; the scan picks the highest unlocked index.
        if(!AppModel.getSavedState().getUnloackedContent().Contains(vehicle["id"])){
            for (int i = _vehicleCollection.getLastPlayerVehicleIndex(); i >= 0; i--) {
                if(AppModel.getSavedState().getUnloackedContent().Contains(_vehicleCollection.getPlayerVehicleByI(i)["id"])){
                    AppModel.setSelectedVehicleId(i);		
                    break;
                }
            }
            vehicle = _vehicleCollection.getPlayerVehicleByI(AppModel.getSavedState().getSelectedVehicleId());
        }
		
		GameObject vehicleModel = Resources.Load(vehicle["model"], typeof(GameObject)) as GameObject;
		
		AppModel.selectedVehicleOptions = vehicle;
		AppModel.selectedVehicle = vehicleModel;

		// Same hand-off as launchEvent: the pursuit scene reads the AppModel fields set above.
		GameObject loadingScreen = GameObject.Find ("LoadingScreen");
		LoadingScreen loadingScreenScript = loadingScreen.GetComponent<LoadingScreen> ();
		loadingScreenScript.loadScene ("pursuit");
	}

	public void showNextVehicle(){
		// No bounds check here: renderPlayerVehicle hides the next arrow at the last index and the
		// previous arrow at 0, which keeps the index in range.
		AppModel.setSelectedVehicleId(AppModel.getSavedState().getSelectedVehicleId() + 1);

		NameValueCollection _vehicle = _vehicleCollection.getPlayerVehicleByI(AppModel.getSavedState().getSelectedVehicleId());
		
		renderPlayerVehicle(_vehicle);
	}

	public void showPrevVehicle(){
		AppModel.setSelectedVehicleId(AppModel.getSavedState().getSelectedVehicleId() - 1);

		NameValueCollection _vehicle = _vehicleCollection.getPlayerVehicleByI(AppModel.getSavedState().getSelectedVehicleId());

		renderPlayerVehicle(_vehicle);
	}

	public void showNextEvent(){
		// As with vehicles, renderEvent hides the arrows at either end of the event list, which
		// keeps this index in range.
		AppModel.setSelectedEventId(AppModel.getSavedState().getSelectedEventId() + 1);

		NameValueCollection _event = _eventsCollection.getEventByI(AppModel.getSavedState().getSelectedEventId());

		renderEvent(_event);
	}

	public void showPrevEvent(){
		AppModel.setSelectedEventId(AppModel.getSavedState().getSelectedEventId() - 1);

		NameValueCollection _event = _eventsCollection.getEventByI(AppModel.getSavedState().getSelectedEventId());

		renderEvent(_event);
	}

	public void showADV(){
		popup.SetActive(true);
	}

	public void hideADV(){
		popup.SetActive(false);
	}

	public void onClickADV(){
		// Opens the fixed store page in the system's default handler.
		Application.OpenURL("https://play.google.com/store/apps/details?id=ru.valdelin.racetime");
	}

	/// <summary>
	/// Stores the location; each button is found by name and gets the active color only when its
	/// index matches, and the other five get the inactive color.
	/// </summary>
	public void selectFreeModeLocation(int location){
		freeModeLocation = location;

        Color colorActive;
		ColorUtility.TryParseHtmlString("#C4EAC6FF", out colorActive);
        
		Color colorUnactive;
		ColorUtility.TryParseHtmlString("#EAEAEAFF", out colorUnactive);

		GameObject.Find("locationRoadX").GetComponent<Image>().color = (location == 0) ? colorActive : colorUnactive;
		GameObject.Find("locationRoadNoMarkers").GetComponent<Image>().color = (location == 1) ? colorActive : colorUnactive;
		GameObject.Find("locationRoadReverse").GetComponent<Image>().color = (location == 2) ? colorActive : colorUnactive;
		GameObject.Find("locationCity").GetComponent<Image>().color = (location == 3) ? colorActive : colorUnactive;
		GameObject.Find("locationDirt").GetComponent<Image>().color = (location == 4) ? colorActive : colorUnactive;
		GameObject.Find("locationSand").GetComponent<Image>().color = (location == 5) ? colorActive : colorUnactive;
	}

	public void selectDificult(Dropdown _difficult){
		// Dropdown value is 0-based; e.g. the fifth option, value 4, gives difficulty 5.
		difficult = _difficult.value + 1;
	}

	public void switchSoundMusic(){
		// The toggle state is written to the save, applied to the audio object and then persisted
		// with AppModel.saveState.
		AppModel.getSavedState().setSoundMusicUsed(GameObject.Find("isSound").GetComponent<Toggle>().isOn);

		if(AppModel.getSavedState().isSoundMusicUsed()){
			audio.SetActive(true);
		}else{
			audio.SetActive(false);
		}
		AppModel.saveState();
	}

	public void switchAccelerometer(){
		AppModel.getSavedState().setAccelerometerUsed(GameObject.Find("isAccelerometer").GetComponent<Toggle>().isOn);
		AppModel.saveState();
	}

	private void prepareDifficultValues(){
        // The scene object named Dropdown gets its options rebuilt from 11 localized labels, so
        // difficulty ranges 1 to 11.
        Dropdown difficultSelect = GameObject.Find("Dropdown").GetComponent<Dropdown>();

		difficultSelect.options.Clear();
		difficultSelect.options.Add(new Dropdown.OptionData(){text = AppModel.getLanguage()["dificult_0"]});
		difficultSelect.options.Add(new Dropdown.OptionData(){text = AppModel.getLanguage()["dificult_1"]});
		difficultSelect.options.Add(new Dropdown.OptionData(){text = AppModel.getLanguage()["dificult_2"]});
		difficultSelect.options.Add(new Dropdown.OptionData(){text = AppModel.getLanguage()["dificult_3"]});
		difficultSelect.options.Add(new Dropdown.OptionData(){text = AppModel.getLanguage()["dificult_4"]});
		difficultSelect.options.Add(new Dropdown.OptionData(){text = AppModel.getLanguage()["dificult_5"]});
		difficultSelect.options.Add(new Dropdown.OptionData(){text = AppModel.getLanguage()["dificult_6"]});
		difficultSelect.options.Add(new Dropdown.OptionData(){text = AppModel.getLanguage()["dificult_7"]});
		difficultSelect.options.Add(new Dropdown.OptionData(){text = AppModel.getLanguage()["dificult_8"]});
		difficultSelect.options.Add(new Dropdown.OptionData(){text = AppModel.getLanguage()["dificult_9"]});
		difficultSelect.options.Add(new Dropdown.OptionData(){text = AppModel.getLanguage()["dificult_10"]});

		// The listener is added before value is set, so a restored value that differs from the
		// current index also calls selectDificult.
		difficultSelect.onValueChanged.AddListener(delegate{
			selectDificult(difficultSelect);
		});

        // The saved difficulty, 1-based, becomes a 0-based dropdown index. A value equal to the
        // current index fires no change, so difficult is set from the shown index here as well.
        difficultSelect.value = AppModel.getSavedState().getSelectedDifficult() - 1;
        selectDificult(difficultSelect);
	}

	private void prepareSettings(){
		// Shows the saved sound and accelerometer choices on the toggles.
		GameObject.Find("isSound").GetComponent<Toggle>().isOn = AppModel.getSavedState().isSoundMusicUsed();
		GameObject.Find("isAccelerometer").GetComponent<Toggle>().isOn = AppModel.getSavedState().isAccelerometerUsed();
		
	}

	/// <summary>
	/// Locked vehicles, whose id is not in the unlocked content, show their name passed through
	/// HideTextUtil.decode and a shared locked sprite instead of their own.
	/// </summary>
	private void renderPlayerVehicle(NameValueCollection vehicle){
		Text PLV_name = GameObject.Find("PLV_name").GetComponent<Text>();
        if(AppModel.getSavedState().getUnloackedContent().Contains(vehicle["id"])){
            PLV_name.text = vehicle["name"];
        }else{
            PLV_name.text = HideTextUtil.decode(vehicle["name"]);
        }
		
		Image PLV_view = GameObject.Find("PLV_view").GetComponent<Image>();
		if(AppModel.getSavedState().getUnloackedContent().Contains(vehicle["id"])){
            PLV_view.sprite = Resources.Load<Sprite>(vehicle["view"]);
        }else{
            PLV_view.sprite = Resources.Load<Sprite>("models/vehicles/locked");
        }
		// Sizes the image to the loaded sprite.
		PLV_view.SetNativeSize();

		GameObject PLV_speed = GameObject.Find("PLV_speed");
		// Speed and strength are whole-number strings used as bar widths; e.g. speed 120 gives a
		// 120 by 22 bar. int.Parse throws on a non-numeric value.
		PLV_speed.GetComponent<RectTransform>().sizeDelta = new Vector2(int.Parse(vehicle["speed"]), 22);

		GameObject PLV_strength = GameObject.Find("PLV_strength");
		PLV_strength.GetComponent<RectTransform>().sizeDelta = new Vector2(int.Parse(vehicle["strength"]), 22);
		
		// controls
		if(AppModel.getSavedState().getSelectedVehicleId() == 0){
			prevVeh.SetActive(false);
		}else{
			prevVeh.SetActive(true);
		}

		// The next arrow is hidden at the last index.
		if(AppModel.getSavedState().getSelectedVehicleId() == _vehicleCollection.getLastPlayerVehicleIndex()){
			nextVeh.SetActive(false);
		}else{
			nextVeh.SetActive(true);
		}
	}
	
	private void renderEvent(NameValueCollection _event){
		// Icon sheet slices by index: 0 for other unlocked events, 1 for pursuit, 2 for race, 3
		// for locked.
		Sprite[] eventTypes =  Resources.LoadAll<Sprite>("models/UI/ui_events_icons");

		if(AppModel.getSavedState().getUnloackedContent().Contains(_event["id"])){
			Text OT_name = GameObject.Find("OT_name").GetComponent<Text>();
			// Text keys carry the language code as a suffix, e.g. name_ followed by the code.
			OT_name.text = _event["name_" + Language.getCode()];

			Text OT_descrition = GameObject.Find("OT_descrition").GetComponent<Text>();
			OT_descrition.text = _event["description_" + Language.getCode()];
			
			Image OT_view = GameObject.Find("OT_view").GetComponent<Image>();

			int eventTypeIndex = 0;
			if(_event["id"].Contains("race")) eventTypeIndex = 2;
			// Checked after race, so an id containing both words gets the pursuit icon.
			if(_event["id"].Contains("pursuit")) eventTypeIndex = 1;

			OT_view.sprite = eventTypes[eventTypeIndex];

			// Only unlocked events can be started.
			startEvent.SetActive(true);
		}else{
			Text OT_name = GameObject.Find("OT_name").GetComponent<Text>();
			OT_name.text = HideTextUtil.decode(_event["name_" + Language.getCode()]);

			Text OT_descrition = GameObject.Find("OT_descrition").GetComponent<Text>();
			OT_descrition.text = HideTextUtil.decode(_event["description_" + Language.getCode()]);
			
			Image OT_view = GameObject.Find("OT_view").GetComponent<Image>();
			OT_view.sprite = eventTypes[3];

			startEvent.SetActive(false);
		}

		// controlls
		if(AppModel.getSavedState().getSelectedEventId() == 0){
			prevEvent.SetActive(false);
		}else{
			prevEvent.SetActive(true);
		}

		if(AppModel.getSavedState().getSelectedEventId() == _eventsCollection.getLastEventIndex()){
			nextEvent.SetActive(false);
		}else{
			nextEvent.SetActive(true);
		}	
	}

	void Update() 
	{
		// Escape quits the application from the menu.
		if (Input.GetKeyDown (KeyCode.Escape)) { 
			Application.Quit();
		}
	}
}
