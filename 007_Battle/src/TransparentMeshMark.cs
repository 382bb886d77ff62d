/*
 * Component that only tags its GameObject with an integer markId.
 */
using UnityEngine;

public class TransparentMeshMark : MonoBehaviour {
	public int markId;
}
