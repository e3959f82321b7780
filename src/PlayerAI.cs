/*
 * Drives the player's vehicle from input. Escape pauses through the UI. Steering comes from the
 * keyboard axes on PC, and from device tilt when the saved state enables it. A timed coroutine
 * gates the accelerator boost. All control is ignored while the VehicleController reports
 * unAvailable.
 */
using UnityEngine;
using System.Collections;

public class PlayerAI : MonoBehaviour {
	
	private VehicleController vehicleController;
	private bool isReadyAccelerator = false;
	private float timer;
	private UIController ui;
	private bool isAccelerometer = true;
	
	void Start() {
		vehicleController = GetComponent<VehicleController>();
		ui = GameObject.Find("UI").GetComponent<UIController>();
		
		isAccelerometer = AppModel.getSavedState().isAccelerometerUsed();

		StartCoroutine(acceleratorControl());
	}

	void Update() {

		// Pause is skipped while time is already stopped, so Escape does not re-pause a paused
		// game. Key presses last one frame, so they are read here and not in FixedUpdate.
		if(Input.GetKeyDown(KeyCode.Escape)
		   && Time.timeScale != 0){
			ui.setPause();
		}
	}

	void FixedUpdate() {
		
		if(vehicleController.unAvailable){
			return;
		}
		
		if(AppModel.isPC){
			handleViaPC();
		}
		
		if(isAccelerometer){
			handleViaAccelerometer();
		}
		
	}
	
	void handleViaPC() {
		float hAxis = Input.GetAxis("Horizontal");
		float vAxis = Input.GetAxis("Vertical");
		
		if(vAxis > 0){
			injectAccelerator();
		}
		
		handleControl(hAxis);

	}
	
	void handleViaAccelerometer(){
		// Scaling by 3 means a tilt reading of about 0.33 already reaches the full clamped steer
		// of 1.
		float hAxis = Input.acceleration.x * 3;
		
		handleControl(hAxis);
	}
	
	public void injectAccelerator(){
		
		if(vehicleController.unAvailable){
			return;
		}
		
		if(isReadyAccelerator){
			isReadyAccelerator = false;
			ui.changeAcceleratorStatus(false);
			vehicleController.setAccelaratorControlled(1f);
			StartCoroutine(acceleratorControl());
		}
	}
	
	public void handleControl(float _val){
		
		if(vehicleController.unAvailable){
			return;
		}
		
		if(_val < -1f){
			_val = -1f;
		}
		
		if(_val > 1f){
			_val = 1f;
		}
		
		transform.Rotate(0, 0,  -0.8f * _val * vehicleController.getHandleDifficult());
	}
	
	/// <summary>
	/// Boost cycle: the accelerator stays at 1 for 4 seconds, is set to 0, and is ready again 13
	/// seconds later. Start also runs this cycle, so the first boost becomes available 17 seconds
	/// in.
	/// </summary>
	IEnumerator acceleratorControl(){
		yield return new WaitForSeconds(4f);
		vehicleController.setAccelaratorControlled(0f);
		yield return new WaitForSeconds(13f);
		ui.changeAcceleratorStatus(true);
		isReadyAccelerator = true;
	}
}
