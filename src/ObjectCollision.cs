/*
 * Moves a loose object that vehicles can push. A hit from a vehicle or another such object sets a
 * kinetic speed of half the hitter's speed; Update decays it and adds it to staticSpeed, and
 * FixedUpdate moves and spins the object by the result. Hitting a bound stops it. Impact effects
 * are throttled by nextEffectGenFX.
 */
using UnityEngine;

public class ObjectCollision : MonoBehaviour
{
    public GameObject[] collisionFXEffects;

    public float staticSpeed;
    /// <summary>
    /// Read by VehicleCollision, which adds it to the hitting vehicle's speed and damage.
    /// </summary>
    public float force;

    private float currentSpeed;
    private float kineticSpeed;
    private float fromAug;
    
    private float timer;

    float nextEffectGenFX = 0.01f;

    string detectObjects = "|vehicle|Player|";

    public void updateNextEffectGenFX(float _val){
        nextEffectGenFX = _val;
    }

    public float getCurrentSpeed(){
        return currentSpeed;
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        // A bound zeroes both speeds, so the object stops.
        if(collision.gameObject.tag == "bound"){
            kineticSpeed = 0;
            staticSpeed = 0;
        }else{
            VehicleController _vc = collision.gameObject.GetComponent<VehicleController>();
            ObjectCollision _oc = collision.gameObject.GetComponent<ObjectCollision>();

            if(_vc != null){
                staticSpeed = 0;
                // E.g. a vehicle at speed 40 gives kineticSpeed 20; if the other object has both
                // components, the ObjectCollision value set next wins.
                kineticSpeed = _vc.currentSpeed/2;
            }
            if(_oc != null){
                staticSpeed = 0;
                kineticSpeed = _oc.currentSpeed/2;
            }

            // rotation.z is the quaternion's z component, used as the spin factor in FixedUpdate.
            fromAug = transform.rotation.z;
        }

        if(detectObjects.Contains(collision.gameObject.tag)){
            if(Time.time > nextEffectGenFX){

                nextEffectGenFX = Time.time + AppModel.objectCollisionFXStep;

                foreach (ContactPoint2D contact in collision.contacts){
                    Instantiate(collisionFXEffects[Random.Range(0,collisionFXEffects.Length)], contact.point, collision.transform.rotation);
                    break;
                }
            }
        }
    }

    void OnCollisionExit2D(Collision2D collision)
    {
        fromAug = transform.rotation.z;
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

    void Update(){
        currentSpeed = staticSpeed + kineticSpeed;

        if(Time.time > timer){
            // Runs once per AppModel.phisicsStep seconds, not every frame.
            kineticSpeed = MathH.valueToValue(kineticSpeed, 0, 5);
            timer = Time.time + AppModel.phisicsStep;
        }
    }

    void FixedUpdate(){
        if(currentSpeed != 0) {
            // Translate moves along the object's own up axis.
            transform.Translate(Vector2.up * currentSpeed * Time.deltaTime);
        }

        if(kineticSpeed != 0){
            transform.Rotate(0f, 0f, fromAug * kineticSpeed);
        }
    }
    
}
