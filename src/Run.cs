using UnityEngine;

public class Run : MonoBehaviour
{
    public int iPushForce, iTurnForce, iTiltAngle;
    private bool bForward, bTurnRight, bTurnLeft, bTiltRight, bTiltLeft;
    private float fTilt;
    private Vector3 currentEulerAngles;
    private Rigidbody rb;

	public Run()
	{
        iPushForce = 10;
        bForward = false;
        iTurnForce = 10;
        bTurnRight = false;
        bTurnLeft = false;
        iTiltAngle = 30;
        fTilt = 0.0f;
    }

	// Start is called before the first frame update
	void Start()
    {
        // Rotation is built up in this cached copy and written back every frame, so it replaces
        // any rotation the rigidbody produces.
        currentEulerAngles = transform.eulerAngles; //current rotation
        rb = GetComponent<Rigidbody>(); //rigidbody
    }

    // Update is called once per frame
    void Update()
    {
        //Push down
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            bForward = true;
        }

        // Key state is held in flags between the down and up events, so a held key keeps acting
        // each frame.
        if (Input.GetKeyUp(KeyCode.UpArrow))
        {
            bForward = false;
        }

        //Push forward
        if (bForward)
        {
            // Each frame while Up is held pushes for that frame's time, so the speed gained does not
            // grow with the frame rate. The push follows the vehicle's own facing.
            rb.AddForce(transform.forward * iPushForce * Time.deltaTime, ForceMode.Impulse);

        }

        //Turn Right
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            bTurnRight = true;
            bTiltRight = true;
        }

        if (Input.GetKeyUp(KeyCode.RightArrow))
        {
            bTurnRight = false;
            bTiltRight = false;
        }

        //Turn Left
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            bTurnLeft = true;
            bTiltLeft = true;
        }

        if (Input.GetKeyUp(KeyCode.LeftArrow))
        {
            bTurnLeft = false;
            bTiltLeft = false;
        }

        if (bTurnRight)
        {
            // At 10 degrees per second, a 0.02 s frame turns 0.2 degrees. If both arrows are held,
            // the two turns cancel.
            currentEulerAngles += new Vector3(0, (iTurnForce * Time.deltaTime), 0);
        }

        if (bTurnLeft)
        {
            currentEulerAngles -= new Vector3(0, (iTurnForce * Time.deltaTime), 0);
        }

        if (bTiltLeft || bTiltRight)
        {
            if (bTiltLeft)
            {
                // The limit is checked before stepping, so the tilt can pass 30 by up to one
                // frame's step.
                if (fTilt <= iTiltAngle)
                    fTilt += iTiltAngle * Time.deltaTime;
            }

            if (bTiltRight)
            {
                if (fTilt >= -1 * iTiltAngle)
                    fTilt -= iTiltAngle * Time.deltaTime;
            }
        }
        else
        {
            // With no turn key held, the tilt eases back toward upright by a deltaTime fraction
            // each frame.
            fTilt = Mathf.Lerp(fTilt, 0, Time.deltaTime);
        }

        // Roll comes only from fTilt. Any z rotation carried in the cached angles is overwritten.
        currentEulerAngles.z = fTilt;
        transform.eulerAngles = currentEulerAngles; 
    }
}
