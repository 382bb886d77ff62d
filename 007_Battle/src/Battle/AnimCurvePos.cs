/*
 * Holds one sample: a float time paired with a Vector3 position.
 */
using UnityEngine;

namespace Battle
{
	public class AnimCurvePos
	{
		public float time;
		public Vector3 pos;
	}
}
