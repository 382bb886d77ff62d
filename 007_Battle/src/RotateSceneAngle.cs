/*
 * Component that only stores a float angle.
 */
using UnityEngine;

public class RotateSceneAngle : MonoBehaviour {
    public float angle;    
}
