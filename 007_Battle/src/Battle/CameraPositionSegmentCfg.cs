/*
 * One camera move; CameraCfg chains consecutive non-instant segments into one curve list.
 */
using UnityEngine;

namespace Battle
{
    public class CameraPositionSegmentCfg : CameraSegmentCfg
    {
        public bool isInstant;
        public float changeTime;

        public Vector3 position;
        public CoordinateSystem coordinatSys;
        public bool willZoom;
    }
}
