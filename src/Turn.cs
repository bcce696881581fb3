/*
 * Yaws the object while an arrow key is held, keeping its own copy of the Euler angles taken in
 * Start and writing that copy back to the transform every frame.
 */
using UnityEngine;

public class Turn : MonoBehaviour
{
    public int iTurnForce;
    private bool bTurnRight, bTurnLeft;
    private Vector3 currentEulerAngles;

    public Turn()
    {
        iTurnForce = 10;
        bTurnRight = false;
        bTurnLeft = false;
    }
    // Start is called before the first frame update
    void Start()
    {
          currentEulerAngles = transform.eulerAngles;

    }

    // Update is called once per frame
    void Update()
    {
        //Turn Right
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            bTurnRight = true;
        }

        if (Input.GetKeyUp(KeyCode.RightArrow))
        {
            bTurnRight = false;
        }

        //Turn Left
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            bTurnLeft = true;
        }

        if (Input.GetKeyUp(KeyCode.LeftArrow))
        {
            bTurnLeft = false;
        }

        // iTurnForce is degrees per second: at 10 with a 0.02 s frame, y grows by 0.2. Holding
        // both keys runs both branches, and they cancel.
        if (bTurnRight)
        {
            currentEulerAngles += new Vector3(0, (iTurnForce * Time.deltaTime), 0);
        }

        if (bTurnLeft)
        {
            currentEulerAngles -= new Vector3(0, (iTurnForce * Time.deltaTime), 0);
        }

        transform.eulerAngles = currentEulerAngles;
    }
}
