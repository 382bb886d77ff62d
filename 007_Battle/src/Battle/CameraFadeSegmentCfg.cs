/*
 * Fade settings that CameraCfg copies into a MakeCameraFadeAction: direction flag and duration.
 */
using UnityEngine;

namespace Battle
{
    public class CameraFadeSegmentCfg : CameraSegmentCfg
    {
        public bool fadeToDark;
        public float fadeTime;
    }
}
