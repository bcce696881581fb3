using UnityEngine;

public class PushPlayer : MonoBehaviour
{
    public float fInclination;
    public int iPushForce;
    private Vector3 currentEulerAngles;
    private Rigidbody rb;

    public PushPlayer()
    {
        fInclination = 0.0f;
        iPushForce = 1;
    }

    // Start is called before the first frame update
    void Start()
    {
        // Caches the starting rotation.
        currentEulerAngles = transform.eulerAngles; //current rotation
        rb = GetComponent<Rigidbody>(); //rigidbody
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            // Fires once per key press, not while the key is held. It pushes along world forward,
            // not the vehicle's facing.
            rb.AddForce(Vector3.forward * iPushForce);
        }

    }
}
