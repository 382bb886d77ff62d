/*
 * Focus entity and angle settings; CameraCfg builds no action for this segment type.
 */
using UnityEngine;

namespace Battle
{
    public class CameraRotateSegmentCfg : CameraSegmentCfg
    {
        public bool isInstant;
        public float changeTime;
        public CameraFocusEntity focusEnt;
        public float angle;
    }
}
