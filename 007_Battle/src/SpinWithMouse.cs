/*
 * Turns the target, or this object when no target is set, about its parent's vertical axis on each
 * drag, by -0.5 degrees per horizontal drag unit times speed.
 */
using UnityEngine;

public class SpinWithMouse : MonoBehaviour
{
	public Transform target;
	public float speed = 1f;
	Transform mTrans;
	
	void Start () { mTrans = transform; }
	
	void OnDrag (Vector2 delta)
	{
		if(target != null)
		{
			target.localRotation = Quaternion.Euler(0f, -0.5f * delta.x * speed, 0f) * target.localRotation;
		}
		else
		{
			mTrans.localRotation = Quaternion.Euler(0f, -0.5f * delta.x * speed, 0f) * mTrans.localRotation;
		}
	}
}
