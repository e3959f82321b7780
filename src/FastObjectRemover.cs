/*
 * Destroys objects tagged vehicle that stay in this trigger, unless they carry raceAI or crashAI.
 */
using UnityEngine;

public class FastObjectRemover : MonoBehaviour {

	
	private void OnTriggerStay2D(Collider2D other)
	{
		if(other.gameObject.GetComponent<raceAI>() != null
		   || other.gameObject.GetComponent<crashAI>() != null){
			return;
		}
		
		if(other.tag == "vehicle"){
			Destroy(other.gameObject);
		}
	}

}
