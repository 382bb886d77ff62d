/*
 * Holds the scale CameraCfg puts into a ChangeTimeScaleAction in UseTimeScale mode.
 */
using UnityEngine;

namespace Battle
{
    public class CameraScaleTimeSegmentCfg : CameraSegmentCfg
    {
        public float timeScale;
    }
}
