using UnityEngine;

public class moveBot : MonoBehaviour
{
    public int speed;
    public float rotationSpeed = 5.0f;
    private int speedIncrease = 1;
    int maxSpeedTime = 15;

    private float currentRotation;
    private float currentRotationX;

    private float inputX;
    private float inputYR;
    private float inputZ;
    private float inputXR;
    private float inputUD;

    private Vector3 forwardVector;
    private Vector3 moveVectorX;
    private Vector3 moveVector;
    private Vector3 moveVectorZ;
    private Vector3 moveVectorY;

    private Quaternion rotationAngle;

    private float speedTime;



    // Use this for initialization
    void Start()
    {

    }


    void Update()
    {
        // Escape or Space always frees the cursor, even while paused.
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Space)) { Screen.lockCursor = false; }

        if (staticData.ACTIVE)
        {
            // A click locks the cursor again while play is active.
            if (Input.GetMouseButton(0)) { Screen.lockCursor = true; } //start on mouse click this is important because i didnt do it well with the Escape button and i dont want to make a bandaid

            //player movem,ent
            inputX = Input.GetAxisRaw("HorizontalStrafe");
            inputZ = Input.GetAxisRaw("VerticalMove");
            // Mouse deltas are clamped to ±1, so one frame turns at most rotationSpeed degrees.
            inputYR = Mathf.Clamp(Input.GetAxisRaw("Mouse Y"), -1, 1);
            inputXR = Mathf.Clamp(Input.GetAxisRaw("Mouse X"), -1, 1);
            inputUD = Input.GetAxisRaw("updown");

            if (Input.GetKeyDown(KeyCode.Q))
            {
                // Q flips the robot 180 degrees of yaw.
                currentRotation += 180;
            }

            moveVectorZ = transform.forward * inputZ;
            moveVectorX = transform.right * inputX;

            moveVectorY = transform.up * inputUD;
            // Normalised so diagonal input is no faster than straight input. No input gives a zero
            // vector.
            moveVector = (moveVectorX + moveVectorZ + moveVectorY).normalized;


            // Determine the next rotation based on the mouse deltas
            currentRotation = ClampAngle(currentRotation + (inputXR * rotationSpeed));
            currentRotationX = ClampAngle(currentRotationX + (inputYR * rotationSpeed));

            // Calculate the next rotation quaternion
            rotationAngle = Quaternion.Euler(currentRotationX, currentRotation, 0);

            // Applied every frame as an impulse scaled by deltaTime, so thrust does not vary with
            // frame rate.
            rigidbody.AddForce(moveVector * speed * speedIncrease * Time.deltaTime, ForceMode.Impulse);

            

            transform.rotation = rotationAngle;

            if (speedTime > 0.0f)
            {
                speedTime -= Time.deltaTime;
                if (speedTime <= 0)
                {
                    speedIncrease = 1;
                    speedTime = 0;
                }
            }
        }
    }

    /// <summary>
    /// The first pickup triples speed, and each further one adds 3: 1, 3, 6, 9. Each pickup resets
    /// the timer to 15 seconds.
    /// </summary>
    public void increaseSpeed()
    {
        speedTime = maxSpeedTime;
        if(speedIncrease == 1)
        {
            speedIncrease = 3;
        }
        else
            speedIncrease += 3;
    }


        /// <summary>
        /// Wraps by one turn only. For example, 365 becomes 5 and -361 becomes -1.
        /// </summary>
        private static float ClampAngle(float angle)
    {
        // If the angle is < -360 or > 360, subtract (-360, +360) as necessary
        if (angle < -360f) angle += 360f;
        else if (angle > 360f) angle -= 360f;

        // Return the new angle
        return angle;
    }
}
