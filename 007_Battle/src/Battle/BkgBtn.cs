/*
 * Turns clicks on a background button, received through the attached UIEventListener, into the
 * bkgBtnClickEvt event. Init must run before any click is delivered, and Restore drops every
 * subscriber.
 */
using UnityEngine;

namespace Battle
{
    public class BkgBtn : MonoBehaviour
    {
        // 点击BkgBtn处理委托
        public delegate void BkgBtnClickDelegate();

        // 点击BkgBtn事件
        public event BkgBtnClickDelegate bkgBtnClickEvt;

        private UIEventListener mBkgBtnClickListener;

        public void Init()
        {
            mBkgBtnClickListener = GetComponent<UIEventListener>();
            mBkgBtnClickListener.onClick = onBtnClick;
        }

        public void Restore()
        {
            bkgBtnClickEvt = null;
        }

        private void onBtnClick(GameObject go)
        {
            // A click with no subscribers does nothing.
            if (bkgBtnClickEvt != null)
                bkgBtnClickEvt();
        }
    }

}
