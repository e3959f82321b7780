/*
 * Drives the in-game overlay and the start, pause and end popups of a scene run by
 * SceneController. Start localizes popup labels, caches UI objects by name and hides the end and
 * pause popups. FixedUpdate then polls SceneController at a fixed interval to refresh the timer
 * and score texts. The public overBy* methods replace the overlay with the shared end popup, fill
 * its icon and texts, pause the scene and, on success, apply rewards through AppModel. Button
 * handlers forward steering and accelerator input to the object tagged Player.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

public class UIController : MonoBehaviour {
	/// <summary>
	/// Tints that changeAcceleratorStatus swaps on the accelerator image; both are parsed once in
	/// Start.
	/// </summary>
	Color disableColor;
	Color enableColor; 
	GameObject inGameUI, 
	acceleratorUI, 
	speedUI, 
	timerUI, 
	scoreUI, 
	dialog,
	dialogStart,
	dialogPause;
	SceneController _sceneController;
	/// <summary>
	/// Time.time after which FixedUpdate next refreshes the texts; it starts at zero, so the first
	/// FixedUpdate always refreshes.
	/// </summary>
	float timer;

	void Start(){
		GameObject.Find("popupStart/box/start/Text").GetComponent<Text>().text = AppModel.getLanguage()["start"];
		GameObject.Find("popup/box/restart/Text").GetComponent<Text>().text = AppModel.getLanguage()["restart"];
		GameObject.Find("popup/box/menu/Text").GetComponent<Text>().text = AppModel.getLanguage()["to_menu"];
		GameObject.Find("popupPause/box/pauseText").GetComponent<Text>().text = AppModel.getLanguage()["pause"];
		GameObject.Find("popupPause/box/toMenu/Text").GetComponent<Text>().text = AppModel.getLanguage()["return_to_menu"];
		GameObject.Find("popupPause/box/resume/Text").GetComponent<Text>().text = AppModel.getLanguage()["resume"];
		_sceneController = GameObject.Find("SceneController").GetComponent<SceneController> ();
		ColorUtility.TryParseHtmlString("#FFFFFF43", out disableColor);
		ColorUtility.TryParseHtmlString("#FFFFFFFF", out enableColor);
		// GameObject.Find sees only active objects, so each popup is looked up while still active
		// and only switched off afterwards; doing it the other way round would leave dialog or
		// dialogPause null.
		dialogStart = GameObject.Find ("popupStart");
		dialog = GameObject.Find ("popup");
		inGameUI = GameObject.Find ("inGameUI");
		timerUI = GameObject.Find ("Timer");
		scoreUI = GameObject.Find ("score");
		speedUI = GameObject.Find ("speedArrow");
		acceleratorUI = GameObject.Find ("accelerator");
		// The accelerator starts dimmed until changeAcceleratorStatus(true) is called.
		acceleratorUI.GetComponent<Image> ().color = disableColor;
		dialog.SetActive (false);
		dialogPause = GameObject.Find ("popupPause");
		dialogPause.SetActive (false);
		if (AppModel.getSavedState ().isAccelerometerUsed ()) {
			GameObject.Find ("handleLeft").SetActive (false);
			GameObject.Find ("handleRight").SetActive (false);
		} 
	}

	/// <summary>
	/// Rotates the speed arrow about z by 100 minus twice the speed: 0 gives 100 degrees, 20 gives
	/// 60, 50 gives 0. Skipped once inGameUI is hidden.
	/// </summary>
	public void updateSpeedUI(float _val){
		if (inGameUI.activeSelf) {
			speedUI.transform.eulerAngles = new Vector3 (0, 0, 100 - (_val * 2));
		}
	}

	/// <summary>
	/// Only the Minutes and Seconds parts are formatted, so 125 seconds shows "02 : 05", and 3725
	/// seconds also shows "02 : 05".
	/// </summary>
	public void updateTimerUI(float _val){
		TimeSpan t = TimeSpan.FromSeconds(_val);
		string answer = string.Format("{0:D2} : {1:D2}", t.Minutes, t.Seconds);
		if (inGameUI.activeSelf) {
			timerUI.GetComponent<Text>().text = answer;
		}
	}
		
	/// <summary>
	/// Mathf.Round sends halves to the even number, so 12.5 shows "12" and 12.6 shows "13".
	/// </summary>
	public void updateScoreUI(float _val){
		if (inGameUI.activeSelf) {
			scoreUI.GetComponent<Text>().text = Mathf.Round(_val).ToString();	
		}
	}

	public void showDialog(){
		dialog.SetActive (true);
		inGameUI.SetActive (false);
	}

	public void setPause(){
		dialogPause.SetActive (true);
		_sceneController.pause ();
	}

	public void setUnPause(){
		dialogPause.SetActive (false);
		_sceneController.unPause ();
	}

	/// <summary>
	/// Runs at most once per AppModel.phisicsStep seconds of game time. Each pass first hides
	/// widgets the scene mode does not use: the timer when sceneTime is AppModel.emptyFloat, and
	/// the score outside free_mode. The activeSelf checks mean each is switched off only once.
	/// </summary>
	void FixedUpdate(){
		if (Time.time > timer) {
			if (_sceneController.sceneTime == AppModel.emptyFloat && timerUI.activeSelf) {
				timerUI.SetActive (false);
			}
			if (!_sceneController.sceneType.Equals ("free_mode") && scoreUI.activeSelf) {
				scoreUI.SetActive (false);
			}

			if (_sceneController.sceneTime != AppModel.emptyFloat) {
				updateTimerUI (_sceneController.sceneTime);
			}
			if (_sceneController.sceneType.Equals ("free_mode")) {
				updateScoreUI (_sceneController.scoreFreeMode);
			}
			timer = Time.time + AppModel.phisicsStep;
		}
	}
		

	/// <summary>
	/// Icon 2 marks a time-out. The dialog is activated before the Find calls because Find skips
	/// inactive objects.
	/// </summary>
	public void overByTime(){
		Sprite[] endIcons = Resources.LoadAll<Sprite> ("models/UI/ui_end_icons");
		dialog.SetActive (true);
		inGameUI.SetActive (false);
		GameObject.Find("box/status").GetComponent<Image>().sprite = endIcons[2];
		GameObject.Find("box/statusText").GetComponent<Text>().text = AppModel.getLanguage()["end_by_time"];
		GameObject.Find("box/rewardText").GetComponent<Text>().text = String.Empty;
		GameObject.Find("box/rewardTextFreeMode").GetComponent<Text>().text = String.Empty;
		_sceneController.pause ();
	}

	/// <summary>
	/// Same steps as overByTime, but with icon 1 and the end_by_lose text.
	/// </summary>
	public void overByLose()
	{
		Sprite[] endIcons = Resources.LoadAll<Sprite>("models/UI/ui_end_icons");
		dialog.SetActive (true);
		inGameUI.SetActive (false);
		GameObject.Find("box/status").GetComponent<Image>().sprite = endIcons[1];
		GameObject.Find("box/statusText").GetComponent<Text>().text = AppModel.getLanguage()["end_by_lose"];
		GameObject.Find("box/rewardText").GetComponent<Text>().text = String.Empty;
		GameObject.Find("box/rewardTextFreeMode").GetComponent<Text>().text = String.Empty;
		_sceneController.pause ();
	}

	/// <summary>
	/// Each tag found in the event's rewardtext adds one line. For example, "event,vehicle" yields
	/// the new-event and new-vehicle lines and sets each matching selected id to the saved id plus
	/// one.
	/// </summary>
	public void overBySuccess(){
		Sprite[] endIcons = Resources.LoadAll<Sprite>("models/UI/ui_end_icons");
		dialog.SetActive (true);
		inGameUI.SetActive (false);
		GameObject.Find("box/status").GetComponent<Image>().sprite = endIcons[0];
		GameObject.Find("box/statusText").GetComponent<Text>().text = AppModel.getLanguage()["end_by_success"];
		string rewardText = String.Empty;

		if (AppModel.selectedEvent ["rewardtext"].Contains ("event")) {
			rewardText = rewardText + AppModel.getLanguage () ["unlocked_new_event"] + Environment.NewLine;
			AppModel.setSelectedEventId (AppModel.getSavedState ().getSelectedEventId () + 1);
		}
		if (AppModel.selectedEvent ["rewardtext"].Contains ("vehicle")) {
			rewardText = rewardText + AppModel.getLanguage () ["unlocked_new_vehicle"] + Environment.NewLine;
			AppModel.setSelectedVehicleId (AppModel.getSavedState ().getSelectedVehicleId () + 1);
		}
		if (AppModel.selectedEvent ["rewardtext"].Contains ("free_mode")) {
			rewardText = rewardText + AppModel.getLanguage () ["unlocked_free_mode"] + Environment.NewLine;
		}
			
		GameObject.Find("box/rewardText").GetComponent<Text>().text = rewardText;
		GameObject.Find("box/rewardTextFreeMode").GetComponent<Text>().text = String.Empty;
		_sceneController.pause ();
		// Unlocked content is applied only when the event defines a reward, and only after the
		// scene has been paused.
		if (AppModel.selectedEvent ["reward"] != null) {
			AppModel.updateUnlockedContent (AppModel.selectedEvent ["reward"]);
		}
	}

	/// <summary>
	/// Picks the free-mode ending when sceneType is free_mode and the damage ending otherwise.
	/// Either popup appears after three seconds.
	/// </summary>
	public void overByDamage(){
		if(!_sceneController.sceneType.Equals("free_mode")){
			StartCoroutine(delayedOnDamage());
		}else{
			StartCoroutine(delayedOnFreeMode());

		}

	}

	public void overBySuccessPursuit(){
		StartCoroutine(delayedOnSuccessPursuit());
	}

	/// <summary>
	/// The title comes from the event's name_ key for the current language code. The body shows the
	/// best score in free_mode and the event description otherwise.
	/// </summary>
	public void beforeStart(){
		GameObject.Find ("popupStart/box/briefTitle").GetComponent<Text>().text = AppModel.selectedEvent ["name_" + Language.getCode ()];
		if (_sceneController.sceneType.Equals ("free_mode")) {
			GameObject.Find ("popupStart/box/briefText").GetComponent<Text>().text = AppModel.getLanguage() ["best_score"] + AppModel.getSavedState().getBestScore();
		} else {
			GameObject.Find ("popupStart/box/briefText").GetComponent<Text>().text = AppModel.selectedEvent ["description_" + Language.getCode ()];
		}
	}

	public void readyToStart(){
		dialogStart.SetActive (false);
		_sceneController.unPause ();	
	}

	public void onAcceleratorClick(){
		GameObject o = GameObject.FindGameObjectWithTag ("Player");
		if (o != null) {
			o.GetComponent<PlayerAI> ().injectAccelerator ();
		}
	}

	/// <summary>
	/// The handles send a fixed steering value to PlayerAI.handleControl: -0.7 for left and 0.7 for
	/// right.
	/// </summary>
	public void onLeftHandleClick(){
		GameObject o = GameObject.FindGameObjectWithTag ("Player");
		if (o != null) {
			o.GetComponent<PlayerAI> ().handleControl (-0.7f);
		}

	}

	public void onRightHandleClick(){
		GameObject o = GameObject.FindGameObjectWithTag ("Player");
		if (o != null) {
			o.GetComponent<PlayerAI> ().handleControl (0.7f);
		}
	}

	public void changeAcceleratorStatus(bool isReady){
		if (isReady) {
			acceleratorUI.GetComponent<Image> ().color = enableColor;
		} else {
			acceleratorUI.GetComponent<Image> ().color = disableColor;
		}
	}


	/// <summary>
	/// The coroutine runs on this component, so destroying it or deactivating its GameObject before
	/// the wait ends cancels the popup.
	/// </summary>
	IEnumerator delayedOnDamage(){
		yield return new WaitForSeconds(3);
		Sprite[] endIcons = Resources.LoadAll<Sprite>("models/UI/ui_end_icons");
		dialog.SetActive (true);
		inGameUI.SetActive (false);
		GameObject.Find("box/status").GetComponent<Image>().sprite = endIcons[1];
		GameObject.Find("box/statusText").GetComponent<Text>().text = AppModel.getLanguage()["end_by_damage"];
		GameObject.Find("box/rewardText").GetComponent<Text>().text = String.Empty;
		GameObject.Find("box/rewardTextFreeMode").GetComponent<Text>().text = String.Empty;
		_sceneController.pause ();
	}

	/// <summary>
	/// The score is read and handed to AppModel.setBestScore before the wait. The popup therefore
	/// shows the value from when overByDamage ran, even if scoreFreeMode changes during the three
	/// seconds.
	/// </summary>
	IEnumerator delayedOnFreeMode(){
		float _score = _sceneController.scoreFreeMode;
		AppModel.setBestScore (_score);
		yield return new WaitForSeconds(3);
		Sprite[] endIcons = Resources.LoadAll<Sprite>("models/UI/ui_end_icons");
		dialog.SetActive (true);
		inGameUI.SetActive (false);
		GameObject.Find("box/status").GetComponent<Image>().sprite = endIcons[0];
		GameObject.Find("box/statusText").GetComponent<Text>().text = AppModel.getLanguage()["end_by_success"];
		GameObject.Find("box/rewardText").GetComponent<Text>().text = String.Empty;
		GameObject.Find("box/rewardTextFreeMode").GetComponent<Text>().text = Mathf.Round(_score).ToString();
		_sceneController.pause();
	}

	/// <summary>
	/// Builds the same reward lines as overBySuccess after a three-second wait, but leaves the
	/// selected event and vehicle ids unchanged.
	/// </summary>
	IEnumerator delayedOnSuccessPursuit(){
		yield return new WaitForSeconds(3);
		Sprite[] endIcons = Resources.LoadAll<Sprite>("models/UI/ui_end_icons");
		dialog.SetActive (true);
		inGameUI.SetActive (false);
		GameObject.Find("box/status").GetComponent<Image>().sprite = endIcons[0];
		GameObject.Find("box/statusText").GetComponent<Text>().text = AppModel.getLanguage()["end_by_success"];
		string rewardText = String.Empty;
		if (AppModel.selectedEvent ["rewardtext"].Contains ("event")) {
			rewardText = rewardText + AppModel.getLanguage () ["unlocked_new_event"] + Environment.NewLine;
		}
		if (AppModel.selectedEvent ["rewardtext"].Contains ("vehicle")) {
			rewardText = rewardText + AppModel.getLanguage () ["unlocked_new_vehicle"] + Environment.NewLine;
		}
		if (AppModel.selectedEvent ["rewardtext"].Contains ("free_mode")) {
			rewardText = rewardText + AppModel.getLanguage () ["unlocked_free_mode"] + Environment.NewLine;
		}
		GameObject.Find("box/rewardText").GetComponent<Text>().text = rewardText;
		_sceneController.pause();
		if (AppModel.selectedEvent ["reward"] != null) {
			AppModel.updateUnlockedContent (AppModel.selectedEvent ["reward"]);
		}
	}
}
