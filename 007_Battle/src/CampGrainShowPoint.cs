/*
 * Draws a blue wire sphere of radius 0.2 at this object's position in the editor scene view.
 */
using UnityEngine;
using SanGuo.DB;

public class CampGrainShowPoint : MonoBehaviour {

    void OnDrawGizmos()
    {
        Gizmos.color = Color.blue;
        Gizmos.DrawWireSphere(this.transform.position, 0.2f);
    }
}
