/*
 * Leans the object about its z axis while the left or right arrow is held, building fTilt toward
 * plus or minus iTiltAngle degrees, and lets it ease back toward zero once neither key is held.
 */
using UnityEngine;

public class Tilt : MonoBehaviour
{
    public int iTiltAngle;
    private bool bTiltRight, bTiltLeft;
    private float fTilt;
    private Vector3 currentEulerAngles;

	public Tilt()
	{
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
            bTiltRight = true;
        }

        if (Input.GetKeyUp(KeyCode.RightArrow))
        {
            bTiltRight = false;
        }

        //Turn Left
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            bTiltLeft = true;
        }

        if (Input.GetKeyUp(KeyCode.LeftArrow))
        {
            bTiltLeft = false;
        }


        if (bTiltLeft || bTiltRight)
        {
            if (bTiltLeft)
            {
                // The bound is checked before the step, so fTilt can pass it by one frame's step:
                // at 29.9 with a 0.02 s frame it becomes 30.5.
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
            fTilt = Mathf.Lerp(fTilt, 0, Time.deltaTime);
        }
        // Building a new vector here sets the x and y rotation to zero every frame.
        currentEulerAngles = new Vector3(0, 0, fTilt);
        transform.eulerAngles = currentEulerAngles;
    }
}
