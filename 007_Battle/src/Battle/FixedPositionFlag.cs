/*
 * Component that tags a GameObject with a FixedPosition value.
 */
using UnityEngine;

namespace Battle
{
    public class FixedPositionFlag : MonoBehaviour
    {
        public FixedPosition fixedPosition;
    }
}
