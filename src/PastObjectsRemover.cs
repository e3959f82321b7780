/*
 * Destroys objects tagged locationObject, vehicle or effects that stay in this trigger, sparing
 * any object that has raceAI or crashAI.
 */
using UnityEngine;

public class PastObjectsRemover : MonoBehaviour {
	
	private string detectObjects = "|locationObject|vehicle|effects|";
	
	private void OnTriggerStay2D(Collider2D other)
	{
		if(other.gameObject.GetComponent<raceAI>() != null
		   || other.gameObject.GetComponent<crashAI>() != null){
			return;
		}
		
		if(detectObjects.Contains(other.tag)){
			Destroy(other.gameObject);
		}
	}

}
