/*
 * Controls an opponent car. Lane keeping and detours work as in TrafficAI, and a coroutine retunes
 * its top speed from the player's depending on who is ahead. Start needs a Player-tagged object
 * with a VehicleController and a SceneController object in the scene.
 */
using UnityEngine;
using System.Collections;

public class crashAI : MonoBehaviour {

	private VehicleController vehicleController;
	private VehicleController playerController;
	private SceneController sceneController;
	
	private float wantedPosition;
	private float detourPosition;
	
	private void Start() {
		vehicleController = GetComponent<VehicleController>();
		playerController = GameObject.FindGameObjectWithTag("Player").GetComponent<VehicleController>();
		sceneController = GameObject.Find("SceneController").GetComponent<SceneController>();
		
		wantedPosition = transform.position.x;
		detourPosition = AppModel.emptyFloat;
		
		StartCoroutine(updateAIParams());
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
		
		if(calcPos == wantedPosition){
			if((transform.position.x > lMin && transform.rotation.z > 0.01f)
			   || (transform.position.x < rMin && transform.rotation.z < -0.01f)){
				transform.Rotate(0, 0,  vehicleController.AI * vehicleController.getHandleDifficult() * distance2Way*-2 * Time.deltaTime);
			}
		}

	}
	
	/// <summary>
	/// With player maxSpeed 20 and dificult 6, the speed starts at 23. Whenever the player is ahead
	/// (positive y gap) it picks 26 to 32. When this car leads by more than 15 it picks 17 to 22.
	/// In between, the speed is left as it is.
	/// </summary>
	IEnumerator updateAIParams(){
		vehicleController.maxSpeed = playerController.maxSpeed + sceneController.dificult/2;
		while(true){
			
			float distanceToPlayer = playerController.transform.position.y - vehicleController.transform.position.y;
			
			if(distanceToPlayer > 0){
				float minSpeed = playerController.maxSpeed+sceneController.dificult;
				float maxSpeed = playerController.maxSpeed+sceneController.dificult*2;
				vehicleController.maxSpeed = Random.Range(minSpeed, maxSpeed);
			}
			
			if(distanceToPlayer < -15){
				float minSpeed = playerController.maxSpeed-sceneController.dificult/2;
				float maxSpeed = playerController.maxSpeed+sceneController.dificult/3;
				vehicleController.maxSpeed = Random.Range(minSpeed, maxSpeed);
			}
			
			// Both bounds are ints, so the wait is a whole 4 to 9 seconds.
			yield return new WaitForSeconds(Random.Range(4, 10));
		}
	}
}
