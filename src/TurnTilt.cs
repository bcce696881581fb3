/*
 * Combines yaw and lean: each arrow key both turns the object about y and leans it about z. The
 * stored Euler angles carry the accumulated heading, and z is replaced by fTilt each frame before
 * the angles are written to the transform.
 */
using UnityEngine;

public class TurnTilt : MonoBehaviour
{
    public int iTurnForce, iTiltAngle;
    private bool bTurnRight, bTurnLeft, bTiltRight, bTiltLeft;
    private float fTilt;
    private Vector3 currentEulerAngles;

    public TurnTilt()
    {
        iTurnForce = 10;
        bTurnRight = false;
        bTurnLeft = false;
        iTiltAngle = 30;
        fTilt = 0.0f;
    }
    // Start is called before the first frame update
    void Start()
    {
        currentEulerAngles = transform.eulerAngles; //current rotation
    }

    // Update is called once per frame
    void Update()
    {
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
            currentEulerAngles += new Vector3(0, (iTurnForce * Time.deltaTime), 0);
        }

        if (bTurnLeft)
        {
            currentEulerAngles -= new Vector3(0, (iTurnForce * Time.deltaTime), 0);
        }

        // Left raises fTilt while right lowers it. With both keys held, both steps run and cancel
        // while fTilt is inside both bounds.
        if (bTiltLeft || bTiltRight)
        {
            if (bTiltLeft)
            {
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
            // With no key held, each frame moves fTilt the fraction deltaTime of the way to zero.
            // At 60 frames per second about one sixtieth of the remaining lean goes each frame, so
            // it settles gradually.
            fTilt = Mathf.Lerp(fTilt, 0, Time.deltaTime);
        }

        currentEulerAngles.z = fTilt;
        transform.eulerAngles = currentEulerAngles;
    }
}
