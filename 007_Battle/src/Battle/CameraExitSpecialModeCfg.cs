/*
 * Field-less segment from which CameraCfg builds an EnterOrExitCameraSpecialModeAction with enter
 * set to false.
 */
using UnityEngine;

namespace Battle
{
    public class CameraExitSpecialModeCfg : CameraSegmentCfg
    {
    }
}
