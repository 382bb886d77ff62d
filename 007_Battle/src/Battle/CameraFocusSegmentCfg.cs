/*
 * Camera focus settings that CameraCfg copies field by field into a ChangeCameraFocusAction.
 */
using UnityEngine;

namespace Battle
{
    public class CameraFocusSegmentCfg : CameraSegmentCfg
    {
        public bool isInstant;
        public float changeTime;

        public BattleCameraChangeFocusMode changeMode;

        public CameraFocusEntity focusEnt;
        public FixedPosition dummyPoint;

        public float heightOffset;
    }
}
