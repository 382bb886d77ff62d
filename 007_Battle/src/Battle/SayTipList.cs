/*
 * Pools SayTip instances under this object's transform and keeps at most one active tip per
 * integer id. Init clones stdSayTip initCount times into a stack of unused tips. Show gives an id
 * either the tip it already holds or one popped from that stack. Hide, HideAll or the tip's own
 * finish callback moves tips back to the stack. Restore destroys every child except the template
 * and then refills the pool, so initCount caps how many ids can show a tip at once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Battle
{
    public class SayTipList : MonoBehaviour
    {
        public SayTip stdSayTip;
        public int initCount;

        /// <summary>
        /// Maps each id to the tip it is currently showing. A tip leaves this map when it is pushed
        /// back onto mUnusedSayTipStack, and Init clears both collections together.
        /// </summary>
        private Dictionary<int, SayTip> mActiveSayTipDic = new Dictionary<int, SayTip>();
        private Stack<SayTip> mUnusedSayTipStack = new Stack<SayTip>();

        public void Init()
        {
            Transform transform = this.transform;
            this.mActiveSayTipDic.Clear();
            this.mUnusedSayTipStack.Clear();
            {
                GameObject gameObj;
                SayTip sayTip;
                for (int i = 0; i < this.initCount; ++i)
                {
                    gameObj = Object.Instantiate(this.stdSayTip.gameObject) as GameObject;
                    gameObj.transform.parent = transform;
                    // Assigning transform.parent keeps the world transform, so the local scale is
                    // set again after reparenting.
                    gameObj.transform.localScale = Util.oneVec3;

                    sayTip = gameObj.GetComponent<SayTip>();
                    sayTip.Init();
                    sayTip.Hide(false);
                    this.mUnusedSayTipStack.Push(sayTip);
                }
            }
            // The template is initialised and hidden as well, but it is never pushed into the
            // pool.
            this.stdSayTip.Init();
            this.stdSayTip.Hide(false);
        }

        public void Restore()
        {
            // RemoveAllSayTip destroys the old clones and empties both collections before Init
            // builds new ones.
            this.RemoveAllSayTip();
            this.Init();
        }

        private void RemoveAllSayTip()
        {
            Stack<GameObject> gameObjStack = new Stack<GameObject>();
            Transform transform = this.transform;
            {
                Transform child;
                int count = transform.childCount;
                // Children are collected before DetachChildren changes childCount. The template is
                // skipped so that it is never destroyed.
                for (int i = 0; i < count; ++i)
                {
                    child = transform.GetChild(i);
                    if (child != this.stdSayTip.transform)
                    {
                        gameObjStack.Push(child.gameObject);
                    }
                }
            }
            transform.DetachChildren();
            this.mActiveSayTipDic.Clear();
            this.mUnusedSayTipStack.Clear();
            while (gameObjStack.Count > 0)
            {
                Object.Destroy(gameObjStack.Pop());
            }
        }

        /// <summary>
        /// Runs when a tip's display ends. userData is the two-element array built in Show, holding
        /// the id and then the caller's delegate. The tip goes back to the pool through Hide before
        /// the caller's delegate is called with null.
        /// </summary>
        private void onShowFinish(object userData)
        {
            object[] param = userData as object[];
            int id = (int)param[0];
            this.Hide(id, false);

            SayTip.ShowFinishDelegate del = param[1] as SayTip.ShowFinishDelegate;
            if (del != null)
            {
                del(null);
            }
        }

        public void Show(int id, string text, float timeSpan, Camera cam, Transform followTrans,
            Vector2 offset, SayTip.ShowFinishDelegate del)
        {
            SayTip sayTip;
            // A repeat Show for an id that is already active reuses that id's tip. For example,
            // Show(5, ...) twice re-shows the same tip instead of taking a second one from the
            // pool.
            if (!this.mActiveSayTipDic.TryGetValue(id, out sayTip))
            {
                if (this.mUnusedSayTipStack.Count > 0)
                {
                    sayTip = this.mUnusedSayTipStack.Pop();
                }
                else
                {
                    // Reached when more distinct ids are active than initCount clones exist.
                    throw new UnityException("wrong!");
                }
            }
            this.mActiveSayTipDic.Remove(id);

            // The id and the caller's delegate are boxed together so that onShowFinish can tell
            // which id finished and forward the call.
            object[] param = new object[2];
            param[0] = id;
            param[1] = del;

            sayTip.Show(text, timeSpan, cam, followTrans, offset, this.onShowFinish, param);
            this.mActiveSayTipDic[id] = sayTip;
        }

        public void Hide(int id, bool callDelegate)
        {
            SayTip sayTip;
            if (this.mActiveSayTipDic.TryGetValue(id, out sayTip))
            {
                // The tip is removed and pooled before SayTip.Hide runs. If that call ends up back
                // in Hide for the same id, the lookup finds nothing and the call does nothing.
                this.mActiveSayTipDic.Remove(id);
                this.mUnusedSayTipStack.Push(sayTip);
                sayTip.Hide(callDelegate);
            }
        }

        /// <summary>
        /// The loop runs over a copy and the dictionary is cleared before it, because removing
        /// entries while enumerating would throw.
        /// </summary>
        public void HideAll(bool callDelegate)
        {
            SayTip sayTip;
            List<KeyValuePair<int, SayTip>> activeList = new List<KeyValuePair<int, SayTip>>(this.mActiveSayTipDic);
            this.mActiveSayTipDic.Clear();
            foreach (KeyValuePair<int, SayTip> kvp in activeList)
            {
                sayTip = kvp.Value;
                sayTip.Hide(callDelegate);
                this.mUnusedSayTipStack.Push(sayTip);
            }
        }
    }
}
