/*
 * Spawns throttled impact effects where a vehicle or the player touches this object: one effect on
 * first contact and, while contact lasts, more as long as the touching vehicle moves forward. Both
 * callbacks share nextEffectGenFX, so effects come at most once per AppModel.objectCollisionFXStep
 * seconds.
 */
using UnityEngine;

public class BoundCollision : MonoBehaviour
{
    public GameObject[] collisionFXEffects;

    float nextEffectGenFX = 0.01f;

    string detectObjects = "|vehicle|Player|";

    void OnCollisionEnter2D(Collision2D collision)
    {
        // A substring test on the pipe-separated list, so the tags vehicle and Player pass.
        if(detectObjects.Contains(collision.gameObject.tag)){
            if(Time.time > nextEffectGenFX){

                nextEffectGenFX = Time.time + AppModel.objectCollisionFXStep;

                // The break keeps only the first contact point, so each throttled hit gives one
                // effect at a random index of collisionFXEffects.
                foreach (ContactPoint2D contact in collision.contacts){
                    Instantiate(collisionFXEffects[Random.Range(0,collisionFXEffects.Length)], contact.point, collision.transform.rotation);
                    break;
                }
            }
        }
    }

    void OnCollisionStay2D(Collision2D collision)
    {
        if(detectObjects.Contains(collision.gameObject.tag)){

            VehicleController _vc = collision.gameObject.GetComponent<VehicleController>();
            if(_vc.currentSpeed > 0 && Time.time > nextEffectGenFX){

                nextEffectGenFX = Time.time + AppModel.objectCollisionFXStep;

                foreach (ContactPoint2D contact in collision.contacts){
                    Instantiate(collisionFXEffects[Random.Range(0,collisionFXEffects.Length)], contact.point, collision.transform.rotation);
                    break;
                }
            }
        }
    }
}
