using UnityEngine;

public class Follow : MonoBehaviour
{
    public GameObject objTarget;
    public Vector3 v3Pos;
    public int iSmooth;

    public Follow() => iSmooth = 1;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The offset runs along the target's forward axis but uses world up for height, so the
        // camera stays level when the target rolls.
        transform.position = objTarget.transform.position + v3Pos.z * objTarget.transform.forward + new Vector3(0, 1, 0) * v3Pos.y;
        // The blend factor is deltaTime times iSmooth. With iSmooth 1 at 60 fps, the camera closes
        // about 1.7% of the remaining rotation gap each frame.
        transform.rotation = Quaternion.Lerp(transform.rotation, objTarget.transform.rotation, Time.deltaTime * iSmooth);
    }
}
