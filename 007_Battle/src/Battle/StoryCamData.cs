/*
 * Drives one scripted camera move made of the iTweenEvent components on a child object named
 * "Camera". Init stops each tween and points its oncomplete at onOneItweenEventComplete on this
 * object. Play resets the completion count, activates the object and starts every tween. The
 * stored finish delegate runs once the number of completions reaches the number of tweens. Init
 * has to run first, because Play and Stop use the list and the object it caches.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Battle
{
    public class StoryCamData : MonoBehaviour
    {
        public delegate void BeforePlayStartDelegate(StoryCamData storyCamData);
        public delegate void PlayFinishDelegate();
        private PlayFinishDelegate mPlayFinishDel;

        public GameObject cachedGameObj;

        private Transform mCachedTrans;
        private Camera mCam;

        private List<iTweenEvent> mItweenEvtList;
        private int mCompleteCount;

        public event BeforePlayStartDelegate beforePlayStartEvent = null;

        public void Init()
        {
            this.cachedGameObj = this.gameObject;
            this.mCachedTrans = this.transform;

            Dictionary<string, object> dic;
            GameObject goCacheCam = this.transform.FindChild("Camera").gameObject;
            this.mCam = goCacheCam.camera;
            this.mItweenEvtList = new List<iTweenEvent>();
            this.mItweenEvtList.AddRange(goCacheCam.GetComponents<iTweenEvent>());
            foreach (iTweenEvent itweenEvt in this.mItweenEvtList)
            {
                itweenEvt.Stop();

                dic = itweenEvt.Values;
                // iTween calls oncomplete by method name on oncompletetarget, so this string must
                // match the method below.
                dic["oncomplete"] = "onOneItweenEventComplete";
                dic["oncompletetarget"] = this.cachedGameObj;
            }
            this.mCompleteCount = 0;
        }

        public Camera GetCamera()
        {
            return this.mCam;
        }

        void onOneItweenEventComplete()
        {
            ++this.mCompleteCount;
            // With three tweens, the delegate runs on the third completion. With no tweens this
            // method is never called, so the delegate never runs.
            if (this.mCompleteCount >= this.mItweenEvtList.Count && this.mPlayFinishDel != null)
            {
                this.mPlayFinishDel();
            }
        }

        public void Play(PlayFinishDelegate del)
        {
            // Subscribers run before the counter is reset and before the object is activated.
            if (this.beforePlayStartEvent != null)
            {
                this.beforePlayStartEvent(this);
            }

            this.mCompleteCount = 0;
            this.mPlayFinishDel = del;
            if (!this.cachedGameObj.activeSelf)
            {
                this.cachedGameObj.SetActive(true);
            }
            foreach (iTweenEvent itweenEvt in this.mItweenEvtList)
            {
                itweenEvt.Play();
            }
        }

        public void Stop()
        {
            // When the object is already inactive, Stop returns without touching the tweens.
            if (this.cachedGameObj.activeSelf)
            {
                foreach (iTweenEvent itweenEvt in this.mItweenEvtList)
                {
                    itweenEvt.Stop();
                }
                this.cachedGameObj.SetActive(false);
            }
        }
    }
}
