/*
 * Localizes the fixed labels of the selection screens in one pass at start. Each string is read
 * from AppModel's language table and written into a Text found by object name. Labels are grouped
 * by panel: vehicle choice, events, free mode and its locations, settings, and the demo and
 * full-version prompts.
 */
using UnityEngine;
using UnityEngine.UI;

public class ViewUI : MonoBehaviour {

		/// <summary>
		/// GameObject.Find returns only active objects, so every named object must be active when
		/// Start runs. A missing or inactive one makes that line throw and leaves the labels after
		/// it untranslated.
		/// </summary>
		void Start () {
		GameObject.Find ("VT_title").GetComponent<Text> ().text = AppModel.getLanguage () ["select_vehicle"];
		GameObject.Find ("VT_speed").GetComponent<Text> ().text = AppModel.getLanguage () ["speed"];
		GameObject.Find ("VY_strength").GetComponent<Text> ().text = AppModel.getLanguage () ["strength"];
		GameObject.Find ("next/Text").GetComponent<Text> ().text = AppModel.getLanguage () ["next"];

		GameObject.Find ("OT_title").GetComponent<Text> ().text = AppModel.getLanguage () ["events"];
		GameObject.Find ("startEvent/Text").GetComponent<Text> ().text = AppModel.getLanguage () ["start_game"];

		// Free-mode panel: titles, six location buttons and the start button. RT2 and RT3 reuse
		// the free_mode title for the variant shown before events are done and the demo variant.
		GameObject.Find ("RT_title").GetComponent<Text> ().text = AppModel.getLanguage () ["free_mode"];
		GameObject.Find ("RT_title_location").GetComponent<Text> ().text = AppModel.getLanguage () ["start_location"];
		GameObject.Find ("RT_title_dificult").GetComponent<Text> ().text = AppModel.getLanguage () ["dificult"];
		GameObject.Find ("locationRoadX/name").GetComponent<Text> ().text = AppModel.getLanguage () ["single_route"];
		GameObject.Find ("locationRoadNoMarkers/name").GetComponent<Text> ().text = AppModel.getLanguage () ["no_markers_road"];
		GameObject.Find ("locationRoadReverse/name").GetComponent<Text> ().text = AppModel.getLanguage () ["highway"];
		GameObject.Find ("locationCity/name").GetComponent<Text> ().text = AppModel.getLanguage () ["city"];
		GameObject.Find ("locationDirt/name").GetComponent<Text> ().text = AppModel.getLanguage () ["village"];
		GameObject.Find ("locationSand/name").GetComponent<Text> ().text = AppModel.getLanguage () ["desert"];
		GameObject.Find ("startFreeMode/Text").GetComponent<Text> ().text = AppModel.getLanguage () ["start_game"];
		GameObject.Find ("RT2_title").GetComponent<Text> ().text = AppModel.getLanguage () ["free_mode"];
		GameObject.Find ("RT2_title_unavailble").GetComponent<Text> ().text = AppModel.getLanguage () ["unavailble_before_events"];
		// The best score is read once here, so the label keeps this value until Start runs again.
		GameObject.Find ("RT_score").GetComponent<Text> ().text = AppModel.getLanguage () ["best_score"] + AppModel.getSavedState ().getBestScore ();

		GameObject.Find ("ST_title").GetComponent<Text> ().text = AppModel.getLanguage () ["settings"];
		GameObject.Find ("ST_sound").GetComponent<Text> ().text = AppModel.getLanguage () ["sound_music"];
		GameObject.Find ("ST_accelerometer").GetComponent<Text> ().text = AppModel.getLanguage () ["use_accelerometer"];

		GameObject.Find ("RT3_title").GetComponent<Text> ().text = AppModel.getLanguage () ["free_mode"];
		GameObject.Find ("RT3_title_unavailble").GetComponent<Text> ().text = AppModel.getLanguage () ["demo_unavailable"];
		GameObject.Find ("FullVersion/Text").GetComponent<Text> ().text = AppModel.getLanguage () ["checkout_full_version"];

		// Texts for the demo-over prompt and its buy and decline buttons.
		GameObject.Find ("adv_title").GetComponent<Text> ().text = AppModel.getLanguage () ["demo_over"];
		GameObject.Find ("adv_text").GetComponent<Text> ().text = AppModel.getLanguage () ["in_fulll_version"];
		GameObject.Find ("BuyFullVersion/Text").GetComponent<Text> ().text = AppModel.getLanguage () ["get_full_version"];
		GameObject.Find ("BuyFullVersionLater/Text").GetComponent<Text> ().text = AppModel.getLanguage () ["no"];

	}
}
