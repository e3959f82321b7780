/*
 * Keeps the camera over the object tagged Player, cameraDistOffset below it on y and at z
 * cameraFieldView. It searches for the player each physics step until one exists.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {
	private GameObject player;
	
	public float cameraDistOffset = 5.0f;
	public float cameraFieldView = -25.0f;
	
	void FixedUpdate () {
		if(player == null){
			player = GameObject.FindGameObjectWithTag("Player");
		}
		
		if(player == null){
			return;
		}
		
		Vector2 playerPos = player.transform.position;
		transform.position = new Vector3(playerPos.x, playerPos.y - cameraDistOffset, cameraFieldView);
	}

}
