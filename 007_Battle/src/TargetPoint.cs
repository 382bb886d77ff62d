/*
 * Draws a red wire sphere of radius 0.4 at this object's position in the editor.
 */
using UnityEngine;

public class TargetPoint : MonoBehaviour
{
	void OnDrawGizmos()
	{
		Gizmos.color = Color.red;
		Gizmos.DrawWireSphere(transform.position, 0.4f);
	}
}
