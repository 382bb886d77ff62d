/*
 * Per-cell raycast helper: both methods cast the ray against this object's own collider up to
 * 10000 units. isRayMe returns the cell Id or -1, and RayPoint returns the hit point or
 * Vector3.zero.
 */
using UnityEngine;

public class BattleSingleGrid : MonoBehaviour {

    int m_id;
    public int Id {
        get {
            return m_id;
        }
        set {
            m_id = value;
        }
    }

    //射线判断是否是我
	public int isRayMe(Ray ray) {
        RaycastHit hit;
        if (collider.Raycast(ray, out hit, 10000)) {
            return m_id;
        }
        return -1;
    }

    //射线判断实际坐标点
    public Vector3 RayPoint(Ray ray) {
        RaycastHit hit;
        if (collider.Raycast(ray, out hit, 10000)) {
            return hit.point;
        }
        return Vector3.zero;
    }
}
