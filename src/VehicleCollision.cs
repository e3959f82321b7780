/*
 * Handles a vehicle's reaction to hits. A bound hit while not skidding wrecks it; hits from
 * vehicles or loose objects add speed and damage through its VehicleController, and enough damage
 * also wrecks it. criticalCollision turns the current speed into kineticSpeed, which Update decays
 * into the controller's speed and FixedUpdate uses to slide and spin the vehicle. Impact effects
 * are throttled by nextEffectGenFX, which is also pushed onto the other vehicle so that a hit
 * between two vehicles spawns one effect.
 */
using UnityEngine;

public class VehicleCollision : MonoBehaviour
{
    public GameObject[] collisionFXEffects;
    public GameObject[] crashedFXEffects;

    //standart movement
    private float kineticSpeed;
    /// <summary>
    /// Sideways push from a vehicle hit, applied in FixedUpdate for one step.
    /// </summary>
    private float kineticSideSpeed;
    /// <summary>
    /// Spin factor captured when the vehicle is wrecked.
    /// </summary>
    private float kineticAug;

    //controller
    private VehicleController vc;

    private float timer;

    float nextEffectGenFX = 0.01f;

    string detectObjects = "|vehicle|Player|";

    public void updateNextEffectGenFX(float _val){
        nextEffectGenFX = _val;
    }

    void Start(){
        vc = GetComponent<VehicleController>();
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        // kineticSpeed stays 0 until a wreck with nonzero speed sets it, so a vehicle already
        // skidding takes the other branch.
        if(collision.gameObject.tag == "bound" && kineticSpeed == 0){
            vc.addDamage(vc.health);
            criticalCollision();
            vc.updateDamagedState();
        }else{
            float _force = 0f;

            VehicleController _vc = collision.gameObject.GetComponent<VehicleController>();
            ObjectCollision _oc = collision.gameObject.GetComponent<ObjectCollision>();

            if(_oc != null){
                vc.addCollisionSpeed(_oc.force);
                _force = _oc.force;
            }

            if(_vc != null){
                // E.g. own speed 50 and other 30 give -20, clamped to -5; own 30 and other 50 give
                // 20, clamped to 10. Damage uses the unclamped value.
                float collisionForce = getCollisionForce(vc, _vc);
                float preparedForce = prepareCollisionForce(collisionForce);

                kineticSideSpeed = preparedForce;
                // The sign of the other vehicle's rotation z sets which side the push goes to.
                if(collision.transform.rotation.z > 0) kineticSideSpeed *= -1;

                vc.addCollisionSpeed(preparedForce);

                _force = collisionForce;
            }

            vc.addDamage(_force);
            if(vc.health < vc.damage){
                criticalCollision();
            }

            vc.updateDamagedState();
        }

        VehicleCollision collisionVC = collision.gameObject.GetComponent<VehicleCollision>();
        if(Time.time > nextEffectGenFX){

            nextEffectGenFX = Time.time + AppModel.vehicleCollisionFXStep;

            if(collisionVC != null){
                // Both vehicles get OnCollisionEnter2D in the same step with the same Time.time,
                // so whichever runs second finds its time not yet passed and spawns no second
                // effect.
                collisionVC.updateNextEffectGenFX(nextEffectGenFX);
            }

            foreach (ContactPoint2D contact in collision.contacts){
                Instantiate(collisionFXEffects[Random.Range(0,collisionFXEffects.Length)], contact.point, collision.transform.rotation);
                break;
            }
        }
    }

    void OnCollisionStay2D(Collision2D collision)
    {
        if(detectObjects.Contains(collision.gameObject.tag)){
            if(Time.time > nextEffectGenFX){
                VehicleCollision collisionVC = collision.gameObject.GetComponent<VehicleCollision>();

                nextEffectGenFX = Time.time + AppModel.vehicleCollisionFXStep;
                collisionVC.updateNextEffectGenFX(nextEffectGenFX);

                foreach (ContactPoint2D contact in collision.contacts){
                    Instantiate(collisionFXEffects[Random.Range(0,collisionFXEffects.Length)], contact.point, collision.transform.rotation);
                    break;
                }
            }
        }
    }

    void Update(){

        // kineticSpeed is nonzero only after criticalCollision.
        if(kineticSpeed == 0) return;

        if(Time.time > timer){
            kineticSpeed = MathH.valueToValue(kineticSpeed, 0, 15);
            // While skidding, the decayed speed overwrites the controller's speed once per
            // AppModel.phisicsStep.
            vc.currentSpeed = kineticSpeed;
            timer = Time.time + AppModel.phisicsStep;
        }
    }

    void FixedUpdate(){

        transform.Translate(Vector2.left * kineticSideSpeed * Time.deltaTime);
        // With t = 1, SmoothStep returns the target, so the side knock is cleared once it has
        // moved the vehicle and lasts for only one FixedUpdate.
        kineticSideSpeed = Mathf.SmoothStep(kineticSideSpeed, 0, 1f);

        // A wrecked vehicle keeps emitting the first crash effect at its position, throttled by
        // the same timer as impact effects.
        if(vc.unAvailable && Time.time > nextEffectGenFX){
            nextEffectGenFX = Time.time + AppModel.vehicleCollisionFXStep;
            
            Instantiate(crashedFXEffects[0], transform.position, transform.rotation);
        }

        if(kineticSpeed == 0) return;
        
        // Slides along world up, unlike Translate, which uses local axes.
        transform.position += Vector3.up * kineticSpeed * Time.deltaTime;

        float skidSpeed = kineticSpeed;
        // Capped at 30, so each step spins by at most kineticAug times 15; e.g. speed 50 becomes
        // 30, giving 15.
        if(skidSpeed > 30f) skidSpeed = 30f;

        transform.Rotate(0f, 0f, kineticAug * (skidSpeed/2));

    }

    /// <summary>
    /// Public, so other scripts can wreck the vehicle; it keeps the current speed and rotation z as
    /// skid speed and spin factor.
    /// </summary>
    public void criticalCollision(){
        vc.unAvailable = true;
        kineticSpeed = vc.currentSpeed;
        kineticAug = transform.rotation.z;
    }

    private float getCollisionForce(VehicleController _vc, VehicleController _vcCollision){

        float collisionForce = 0f;

        if(_vc.currentSpeed > _vcCollision.currentSpeed){
            collisionForce = (_vc.currentSpeed - _vcCollision.currentSpeed) * -1;
        }else{
            collisionForce = _vcCollision.currentSpeed - _vc.currentSpeed;
        }

        return collisionForce;

    }

    private float prepareCollisionForce(float force){

        if(force > 10) force = 10f;
        if(force < -5) force = -5f;

        return force;
    }
}
