/*
 * Trigger sensor that steers its vehicle around obstacles. While a locationObject or vehicle stays
 * inside it, it computes a detour x and passes it to whichever of TrafficAI, raceAI or crashAI
 * sits on this object or a parent. On exit it resets them to AppModel.emptyFloat, so they return
 * to their own lane.
 */
using UnityEngine;

public class ObjectDetector : MonoBehaviour
{
	private TrafficAI _trafficAI;
	private raceAI _raceAI;
	private crashAI _crashAI;
	private string detectObjects = "|locationObject|vehicle|";
	
	void Start(){
		if(GetComponentInParent<TrafficAI>() != null){
			_trafficAI = GetComponentInParent<TrafficAI>();
		}
		if(GetComponentInParent<raceAI>() != null){
			_raceAI = GetComponentInParent<raceAI>();
		}
		if(GetComponentInParent<crashAI>() != null){
			_crashAI = GetComponentInParent<crashAI>();
		}
	}
	
	void OnTriggerStay2D(Collider2D collision)
	{
		if(detectObjects.Contains(collision.tag)){
			
			float detourPosition;
			float detourDistance = 3f;
			
			if(collision.tag == "vehicle"){
				detourDistance = 6.5f;
			}
			
			// The detour points away from the obstacle: at x 2 with an object at x 1 the target is
			// 5 (2 + 3), or 8.5 for a vehicle; at x 0 with it at x 1 the target is -3.
			if( transform.position.x > collision.transform.position.x ){
				detourPosition = transform.position.x + detourDistance;
			} else {
				detourPosition = transform.position.x - detourDistance;
			}
			
			if(_trafficAI != null){
				_trafficAI.setDetourPosition(detourPosition);
			}
			
			if(_raceAI != null){
				_raceAI.setDetourPosition(detourPosition);
			}
			
			if(_crashAI != null){
				_crashAI.setDetourPosition(detourPosition);
			}
		}
		
	}
	
	void OnTriggerExit2D(Collider2D collision)
	{
		if(detectObjects.Contains(collision.tag)){
			
			if(_trafficAI != null){
				_trafficAI.setDetourPosition(AppModel.emptyFloat);
			}
			
			if(_raceAI != null){
				_raceAI.setDetourPosition(AppModel.emptyFloat);
			}
			
			if(_crashAI != null){
				_crashAI.setDetourPosition(AppModel.emptyFloat);
			}
		}
	}
}
