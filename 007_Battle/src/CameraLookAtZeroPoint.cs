/*
 * Each frame turns the main camera, found once in Start, to face the world origin. The inspector
 * fields x, y and z may first be written into its Euler angles, but LookAt then sets the final
 * rotation.
 */
using UnityEngine;

public class CameraLookAtZeroPoint : MonoBehaviour
{
    Camera goCamera;

    public float x;
    public float y;
    public float z;
    private float originalX;
    private float originalY;
    private float originalZ;

    // Use this for initialization
    void Start()
    {
        goCamera = Camera.mainCamera;
    }

    // Update is called once per frame
    void Update()
    {
        // If no main camera existed at Start, the component does nothing.
        if (goCamera != null)
        {
            if (Mathf.Abs(x - originalX) < 0.001f || Mathf.Abs(y - originalY) < 0.001f || Mathf.Abs(z - originalZ) < 0.001f)
            {
                goCamera.transform.eulerAngles = new Vector3(x, y, z);
                originalX = x;
                originalY = y;
                originalZ = z;
            }
            goCamera.transform.LookAt(Vector3.zero);
        }
    }
}
