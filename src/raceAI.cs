/*
 * Controls a racing opponent. Steering toward its spawn x or a detour matches TrafficAI, and a
 * coroutine sets its top speed relative to the player's depending on how far apart they are on y.
 * Start needs a Player-tagged object with a VehicleController and a SceneController object.
 */
using UnityEngine;
using System.Collections;

public class raceAI : MonoBehaviour {

	private VehicleController vehicleController;
	private VehicleController playerController;
	private SceneController sceneController;

	private float wantedPosition;
	private float detourPosition;
	
	void Start() {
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

	void FixedUpdate() {
		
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
	/// With player maxSpeed 20 and dificult 6, the speed starts at 23. If the player is ahead by
	/// more than 10 it picks 22 to 26, and by more than 30 a fixed 26. If this car is ahead by more
	/// than 15 it picks 17 to 22. From -15 to 10 nothing changes.
	/// </summary>
	IEnumerator updateAIParams(){
		vehicleController.maxSpeed = playerController.maxSpeed + sceneController.dificult/2;
		while(true){

			float distanceToPlayer = playerController.transform.position.y - vehicleController.transform.position.y;
			
			if(distanceToPlayer > 10){
				float minSpeed = playerController.maxSpeed+sceneController.dificult/3;
				float maxSpeed = playerController.maxSpeed+sceneController.dificult;
				vehicleController.maxSpeed = Random.Range(minSpeed, maxSpeed);
			}
			
			// This is checked after the >10 case, so it replaces that random pick rather than
			// being replaced by it.
			if(distanceToPlayer > 30){
				vehicleController.maxSpeed = playerController.maxSpeed+sceneController.dificult;
			}
			
			if(distanceToPlayer < -15){
				float minSpeed = playerController.maxSpeed-sceneController.dificult/2;
				float maxSpeed = playerController.maxSpeed+sceneController.dificult/3;
				vehicleController.maxSpeed = Random.Range(minSpeed, maxSpeed);
			}

			yield return new WaitForSeconds(Random.Range(4, 10));
		}
	}
}
