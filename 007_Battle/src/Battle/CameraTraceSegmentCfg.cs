/*
 * Trace settings that CameraCfg copies into a ChangeCameraTraceAction: the entity to trace and the
 * traceBip flag.
 */
using UnityEngine;

namespace Battle
{
    public class CameraTraceSegmentCfg : CameraSegmentCfg
    {
        public CameraTraceEntity traceEnt;
        public bool traceBip;
    }
}
