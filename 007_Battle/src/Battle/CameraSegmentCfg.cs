/*
 * Base component for every camera segment: the event it starts on, its delay after that event, the
 * events fired when it ends, and a flag marking it as already built.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Battle
{
    public class CameraSegmentCfg : MonoBehaviour
    {
        [Serializable]
        public class EventInfo
        {
            public EventMode eventMode;

            public GlobalEvent globalEvent;
            public string userDefineEvent;

            public EventInfo Clone()
            {
                return new EventInfo() {
                    eventMode = eventMode,
                    globalEvent = globalEvent,
                    userDefineEvent = userDefineEvent
                };
            }
        }

        public EventInfo startEvtInfo;
        /// <summary>
        /// Offset after the start event; for an empty segment it is instead the length of the wait.
        /// </summary>
        public float reletiveStartTime;
        public List<EventInfo> triggerEvtInfoList;
        /// <summary>
        /// Cleared by CameraCfg.CollectData and set once the segment has been turned into an
        /// action, so it is built at most once per template.
        /// </summary>
        public bool isLinked;
    }
}
