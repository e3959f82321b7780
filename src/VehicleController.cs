/*
 * Drives one vehicle, either the player or an AI. Other scripts set its throttle, force, collision
 * speed and damage, and Update turns these into currentSpeed once per AppModel.phisicsStep.
 * FixedUpdate moves the vehicle forward and makes a strongly tilted vehicle slide and turn
 * further. Setting unAvailable stops both the speed updates and the forward movement. For the
 * player it also feeds the speed display and reports a loss by damage, and touching an end point
 * ends the event for the player or a race opponent.
 */
using UnityEngine;
using UnityEngine.UI;

public class VehicleController : MonoBehaviour
{
    private bool criticalState;
    private float handleDifficult = 1.5f;
    private float force = 0;
    private float collisionSpeed = 0;
    private float accelaratorControlled  = 0;
    private GameObject accelaratorFX;
    private Sprite currentSprite;
    private float timer = 0;
    private UIController ui;

    public Sprite[] states;
    public float currentSpeed;
    public float accelarator;
    public float maxSpeed;
    public float AI = 0.3f;
    public float AISpeedProcent = 1f;
    public float health = 100;
    public float damage;
    public bool unAvailable;

    public void setAccelaratorControlled(float _val){
        accelaratorControlled = _val;
    }

    public void setHandleDifficult(float _val){
        handleDifficult = _val;
    }

    public float getHandleDifficult(){
        return handleDifficult;
    }

    /// <summary>
    /// Negative values count at 30% of their size, so -10 adds 3 while 10 adds 10.
    /// </summary>
    public void addDamage(float _val){
        if (_val < 0) {
            _val = _val * 0.3f;
        }
        this.damage += Mathf.Abs(_val);
    }

    public void addForce(float _val){
        this.force = _val;
    }

    public float getForce(){
        return this.force;
    }

    /// <summary>
    /// Applied only once: Update clears it after the next speed tick, whereas force stays until it
    /// is replaced.
    /// </summary>
    public void addCollisionSpeed(float _val){
        this.collisionSpeed = _val;
    }

    public bool isCriticalState(){
        return criticalState;
    }

    void Start()  {
        ui = GameObject.Find("UI").GetComponent<UIController>();
        // If several children are named FX, the last one found is used.
        foreach (Transform child in transform) {
            if (child.gameObject.name == "FX") {
                accelaratorFX = child.gameObject;
            }
        }

        if (accelaratorFX != null) {
            accelaratorFX.SetActive(false);  
        }
        
        // Assumes that states holds at least one sprite.
        currentSprite = states[0];
    }

    void Update () {
        if (accelaratorFX != null) {
            if (accelaratorControlled <= 0 && accelaratorFX.activeSelf) accelaratorFX.SetActive(false);
            if (accelaratorControlled > 0 && !accelaratorFX.activeSelf) accelaratorFX.SetActive(true);
        }

        if (unAvailable) return;

        if (Time.time > timer) {
            // Example: maxSpeed 100, accelarator 2, full throttle 1 and no force give a cap of
            // 104. Speed then grows by 4 per tick and never drops below 10.
            float maxSpd = maxSpeed + accelarator * accelaratorControlled * 2 + force + collisionSpeed;
            currentSpeed = currentSpeed + accelarator * (1 + accelaratorControlled) + force + collisionSpeed;
            
            if (currentSpeed < 10) currentSpeed = 10;
            if (maxSpd < 10) maxSpd = 10;
            if (currentSpeed > maxSpd) currentSpeed = maxSpd;
            collisionSpeed = 0;

            timer = Time.time + AppModel.phisicsStep;
        }
    }

    private void FixedUpdate()
    {
        if (this.GetComponent<PlayerAI>() != null) {
            ui.updateSpeedUI(currentSpeed);

            if (unAvailable && currentSpeed == 0) {
                ui.overByDamage();
            }
        }

        if (!unAvailable) transform.Translate(Vector2.up * currentSpeed * Time.deltaTime);

        // This is the quaternion z component, not an angle; ±0.2 is about 23 degrees of tilt.
        float currentRotationZ = transform.rotation.z;
        
        // if not critical rotation 
        if (!(currentRotationZ > 0.2f || currentRotationZ < -0.2f)) {
            criticalState = false;
            return;
        }

        // Above speed 30 the tilt pushes the vehicle sideways and turns it further by the tilt
        // times handleDifficult, so the tilt grows each step.
        if (currentSpeed > 30) {
            transform.Translate(Vector2.right * (currentRotationZ * currentSpeed) * Time.deltaTime);
            transform.Rotate(0, 0, currentRotationZ * handleDifficult);
            criticalState = true;
            return;
        }
        criticalState = false;
    }

    public void updateDamagedState(){
        // Splits health into equal bands, one per sprite. Health 100 with 4 states and damage 60
        // gives 60 / 25 = 2.4, so sprite 2 is shown. While damage stays below health, the index
        // stays below states.Length.
        int currState = Mathf.FloorToInt(damage / (health / states.Length));

        if (health > damage && currentSprite != states[currState]) {
            SpriteRenderer spriteChanger = this.GetComponent<SpriteRenderer>();
            spriteChanger.sprite = states[currState];
            currentSprite = states[currState];
            return;
        } else if (health <= damage) {
            SpriteRenderer spriteChanger = this.GetComponent<SpriteRenderer>();
            spriteChanger.sprite = states[states.Length-1];
            return;
        }
    }

    void OnCollisionStay2D(Collision2D collision) {
        // This fires on every physics step of contact, so these UI calls repeat for as long as the
        // vehicle touches the end point.
        if (collision.gameObject.tag == "endPoint" && this.GetComponent<PlayerAI>() != null) {
            ui.overBySuccess();
        }
        if (collision.gameObject.tag == "endPoint" && this.GetComponent<raceAI>() != null) {
            ui.overByLose();
        }
    }
}
