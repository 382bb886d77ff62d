/*
 * Field-less segment that CameraCfg turns into a plain DelayAction wait.
 */
using UnityEngine;

namespace Battle
{
    public class CameraEmptySegmentCfg : CameraSegmentCfg
    {
    }
}
