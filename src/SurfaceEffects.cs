/*
 * While this object's trigger overlaps a Surface-tagged collider, passes that surface's force and
 * handleDifficult values to the parent's VehicleController each time the overlap is reported. It
 * also spawns the surface's effect prefabs while the vehicle moves.
 */
using UnityEngine;

public class SurfaceEffects : MonoBehaviour
{
    float timer = 0f;
    float nextEffectGen = 0f;

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.tag == "Surface")
        {
            SurfaceOptions surfaceOptions = collision.transform.GetComponent<SurfaceOptions>();

            // Requires a parent carrying VehicleController; without one the calls below throw.
            VehicleController vehicleController = transform.parent.GetComponent<VehicleController>();
            vehicleController.addForce(surfaceOptions.force);
            vehicleController.setHandleDifficult(surfaceOptions.handleDifficult);

            // Both effects share one timer that moves one AppModel.surfaceFXStep ahead per spawn.
            // The critical effect also requires isCriticalState.
            if(Time.time > nextEffectGen && vehicleController.currentSpeed > 0f)
            {
                nextEffectGen = Time.time + AppModel.surfaceFXStep;

                if (surfaceOptions.surfaceEffect != null)
                {
                    Instantiate(surfaceOptions.surfaceEffect, transform.position, collision.transform.rotation);
                }

                if(surfaceOptions.surfaceCriticalEffect != null && vehicleController.isCriticalState() == true)
                {
                    Instantiate(surfaceOptions.surfaceCriticalEffect, transform.position, collision.transform.rotation);
                }
            }
        }
    }
}
