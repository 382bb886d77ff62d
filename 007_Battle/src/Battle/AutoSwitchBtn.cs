/*
 * Toggle button that shows whether battle skills are chosen manually or automatically, and raises
 * autoSwitchEvent when it is clicked. Init wires the click listener, so it must run before clicks
 * are handled. Set swaps the two labels, the lock overlay and the rotation component to match a
 * BattleManualLogic.SelectSkillMode. Restore returns the button to the replay look and hides it.
 */
using UnityEngine;
using SanGuo.DB;

namespace Battle
{
    public class AutoSwitchBtn : MonoBehaviour
    {

        public delegate void AutoSwitchDelegate();
        public event AutoSwitchDelegate autoSwitchEvent;

        public UIEventListener autoSwitchBtnEvtListener;
        public UILabel Manuallabel;	// 手动
        public UILabel Autolabel;	// 自动
        public GameObject locker;
        public BattleUIRotate battleUIRotate;
        public UISprite bgground;
        public void Init()
        {
            // The listener is assigned, not added, so calling Init again still routes each click
            // to a single handler.
            autoSwitchBtnEvtListener.onClick = onAutoSwitchBtnClick;
            locker.SetActive(false);
        }

        public void Restore()
        {
            // Replay shows the lock over the auto label, and then the whole button is hidden.
            Set(BattleManualLogic.SelectSkillMode.Replay);
            SetActive(false);
        }

        public void Set(BattleManualLogic.SelectSkillMode selectSkillMode)
        {
            // Play and Replay share one branch, which shows the lock over the auto label so the
            // button looks automatic but locked. Of the handled modes, only Manual turns the
            // rotation component off.
            switch (selectSkillMode)
            {
                case BattleManualLogic.SelectSkillMode.Auto:
                    locker.SetActive(false);
                    NGUITools.SetActive(Manuallabel.cachedGameObject, false);
                    NGUITools.SetActive(Autolabel.cachedGameObject, true);
                    battleUIRotate.enabled = true;
                    break;
                case BattleManualLogic.SelectSkillMode.Manual:
                    locker.SetActive(false);
                    NGUITools.SetActive(Manuallabel.cachedGameObject, true);
                    NGUITools.SetActive(Autolabel.cachedGameObject, false);
                    battleUIRotate.enabled = false;
                    break;
                case BattleManualLogic.SelectSkillMode.Play:
                case BattleManualLogic.SelectSkillMode.Replay:
                    locker.SetActive(true);
                    NGUITools.SetActive(Manuallabel.cachedGameObject, false);
                    NGUITools.SetActive(Autolabel.cachedGameObject, true);
                    battleUIRotate.enabled = true;
                    break;
            }
        }

        private void onAutoSwitchBtnClick(GameObject go)
        {
            // The click sound plays even when nothing is subscribed to autoSwitchEvent.
            Game.GetAudioManager().PlayUIAudio(1001, 0);
            if (autoSwitchEvent != null)
            {
                autoSwitchEvent();
            }
        }

        public void SetActive(bool active)
        {
            gameObject.SetActive(active);
        }
    }
}
