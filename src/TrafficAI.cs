/*
 * Steers a traffic car toward the x it spawned at, or to a detour x while one is set. Each physics
 * step it turns in proportion to its sideways offset.
 */
using UnityEngine;

public class TrafficAI : MonoBehaviour {

	private VehicleController vehicleController;
	
	private float wantedPosition;
	private float detourPosition;
	
	void Start() {
		vehicleController = GetComponent<VehicleController>();
		wantedPosition = transform.position.x;
		detourPosition = AppModel.emptyFloat;
	}
	
	public void setDetourPosition(float position){
		detourPosition = position;
	}
	
	private void FixedUpdate() {
		
		if(vehicleController.unAvailable){
			return;
		}
		
		float calcPos = wantedPosition;
		if(detourPosition != AppModel.emptyFloat){
			calcPos = detourPosition;
		}
		
		float distance2Way = transform.position.x - calcPos;
		
		transform.Rotate(0, 0,  vehicleController.AI * vehicleController.getHandleDifficult() * distance2Way * Time.deltaTime);
		
		float lMin = calcPos -0.1f;
		float rMin = calcPos + 0.1f;
		
		// This applies only when heading for the lane. If the car is tilted past a quaternion z of
		// 0.01 while on the matching side of the lane's ±0.1 band, a turn of -2 times the first is
		// added, so the step's net turn flips sign.
		if(calcPos == wantedPosition){
			if((transform.position.x > lMin && transform.rotation.z > 0.01f)
			   || (transform.position.x < rMin && transform.rotation.z < -0.01f)){
				transform.Rotate(0, 0,  vehicleController.AI * vehicleController.getHandleDifficult() * distance2Way*-2 * Time.deltaTime);
			}
		}
	}
}
