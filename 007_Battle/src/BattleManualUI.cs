/*
 * Manual skill bar in battle. Init binds the skill items to the prepared slot objects and hides
 * unused slots. Battle code then raises or lowers slots with SetSkillSelect, changes their colours
 * and masks through each slot's BattleManualSkillItem, and plays a release effect. Slot clicks
 * arrive through OnClickIdx and are passed to the callback given to Init. One select effect and
 * one release effect are shared between slots by reparenting them.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleManualUI : MonoBehaviour
{
    public Color m_commonColor;
    public Color m_warningColor;
    public Color m_noAngerColor;
    public GameObject m_selectEffect;
    public Transform m_selectEffectT;
    /// <summary>
    /// Offset of the select effect from the chosen slot, in that slot's local space.
    /// </summary>
    public Vector3 m_selectEffectLocalPos = new Vector3(0, 3, 0);
    public GameObject m_releaseEffect;
    public Transform m_releaseEffectT;
    public GameObject m_clickMask;
    public Transform m_clickMaskT;

    public GameObject[] m_skillObjsList;
    /// <summary>
    /// m_originPosY and m_selectPosY are a slot's local Y when at rest and when raised.
    /// </summary>
    public float m_originPosY = 59.5f;
    public float m_selectPosY = 80.0f;
    /// <summary>
    /// In Init, the slot row shifts horizontally by this amount for each slot left without an item.
    /// </summary>
    public float m_offset = 0;
    private Vector3 m_tempPos = Vector3.zero;

    private List<SkillItem> m_skillItemsList = new List<SkillItem>();
    private Queue<Oper> m_operQueue;

    public delegate void ManualSelectSkillDelegate(int skillIdx);
    private ManualSelectSkillDelegate m_manualSelectSkillCallBack;

    public enum SkillStatus
    {
        Normal,
        Die,
        NoAnger

    }

    private class Oper
    {
        public int skillIdx;
        public bool select;
        public bool showEffect;
    }

    /// <summary>
    /// Index of the slot last raised by a selection, or -1; it is lowered when a different slot is
    /// selected.
    /// </summary>
    private int mPreSelectSkillIdx;
    public class SkillItem
    {
        /// <summary>
        /// 怒气技能静态数据索引
        /// </summary>
        /// <param name="id"></param>
        /// <param name="angerValue"></param>
        public SkillItem(uint id, uint angerValue)
        {
            skillId = id;
            anger = angerValue;
        }
        public uint skillId;//技能静态数据的索引
        public uint anger;//消耗的怒气   
    }

    public void Init(List<SkillItem> skillItemsList, ManualSelectSkillDelegate callBack)
    {
        m_skillItemsList = skillItemsList;
        m_manualSelectSkillCallBack = callBack;
        m_selectEffect.SetActive(false);
        m_releaseEffect.SetActive(false);
        int skillObjsCount = m_skillObjsList.Length;
        for (int i = 0; i < skillObjsCount; ++i)
        {
            m_skillObjsList[i].SetActive(false);
        }
        int idx = 0;
        // Slots are filled in list order; more items than slots throws IndexOutOfRangeException.
        foreach (SkillItem skillItem in m_skillItemsList)
        {
            GameObject skillObj = m_skillObjsList[idx];
            skillObj.SetActive(true);
            BattleManualSkillItem skillItemBh = skillObj.GetComponent<BattleManualSkillItem>();
            skillItemBh.InitBySkillId(skillItem, idx++, this);
        }

        // Example: 5 slots, 3 items and m_offset 40 move the slot parent to x = 80. Only slot 0's
        // parent is moved, so all slots are expected to share that parent.
        m_skillObjsList[0].transform.parent.localPosition = new Vector3(m_offset * (m_skillObjsList.Length - m_skillItemsList.Count), 0, 0);
        mPreSelectSkillIdx = -1;
    }

    private void onSkillDown(System.Object userData)
    {

        // Runs after a delayed deselect. If the same slot was selected again in the meantime,
        // lastSelectState keeps it raised.
        int skillIdx = (int)userData;
        GameObject subSkillObj = m_skillObjsList[skillIdx];
        Transform subSkillTran = subSkillObj.transform;
        m_tempPos = subSkillTran.localPosition;
        m_tempPos.y = lastSelectState ? m_selectPosY : m_originPosY;
        subSkillTran.localPosition = m_tempPos;
        // Clearing lastShowEffectSkillIdx lets SetSkillSelect move this slot directly again.
        lastShowEffectSkillIdx = -1;
    }

    /// <summary>
    /// lastShowEffectSkillIdx is the slot waiting for the delayed onSkillDown, or -1.
    /// lastSelectState is the latest select value requested for that slot.
    /// </summary>
    private int lastShowEffectSkillIdx = -1;
    private bool lastSelectState = false;

    public void SetSkillSelect(int skillIdx, bool select, bool showEffect = false)
    {
        // While a delayed lowering is pending for this slot, calls only record the wanted state,
        // and onSkillDown applies it when it runs.
        if (skillIdx != -1 && lastShowEffectSkillIdx == skillIdx)
        {
            lastSelectState = select;
            return;
        }
        Transform skillTran = null;
        if (skillIdx != -1)
        {

            // With showEffect, selecting raises the slot at once, while deselecting defers the
            // lowering through Timer with a 2.0 delay.
            if (showEffect)
            {
                if (select)
                {
                    GameObject skillObj = m_skillObjsList[skillIdx];
                    skillTran = skillObj.transform;
                    m_tempPos = skillTran.localPosition;
                    m_tempPos.y = m_selectPosY;
                    skillTran.localPosition = m_tempPos;
                }
                else
                {
                    lastShowEffectSkillIdx = skillIdx;
                    lastSelectState = select;
                    Timer.Instance.StartDelay(2.0f, onSkillDown, skillIdx);
                }
            }
            else
            {
                GameObject skillObj = m_skillObjsList[skillIdx];
                skillTran = skillObj.transform;
                m_tempPos = skillTran.localPosition;
                m_tempPos.y = select ? m_selectPosY : m_originPosY;
                skillTran.localPosition = m_tempPos;
            }
        }
        // Selecting lowers the previously raised slot and moves the select effect onto the new
        // one, and skillIdx -1 clears the selection and hides the effect. Any deselect hides the
        // effect at once, even when the slot itself is lowered later.
        if (select)
        {
            if (mPreSelectSkillIdx != -1 && mPreSelectSkillIdx != skillIdx)
            {
                Transform preSelectTran = m_skillObjsList[mPreSelectSkillIdx].transform;
                m_tempPos = preSelectTran.localPosition;
                m_tempPos.y = m_originPosY;
                preSelectTran.localPosition = m_tempPos;
            }
            mPreSelectSkillIdx = skillIdx;
            if (skillIdx == -1)
            {
                m_selectEffect.SetActive(false);
            }
            else
            {
                m_selectEffect.SetActive(select);
                // The effect is reparented to the slot so it moves with the slot.
                m_selectEffectT.parent = skillTran;
                m_selectEffectT.localPosition = m_selectEffectLocalPos;
            }
        }
        else
        {
            m_selectEffect.SetActive(false);
        }
    }

    public void SetSkillAngerWarning(int skillIdx, bool isWarning)
    {
        GameObject skillObj = m_skillObjsList[skillIdx];
        BattleManualSkillItem skillItem = skillObj.GetComponent<BattleManualSkillItem>();
        skillItem.SetAngerValueColor(isWarning ? m_warningColor : m_commonColor);
    }

    public void SetSkillAngerActive(int skillIdx, bool active)
    {
        GameObject skillObj = m_skillObjsList[skillIdx];
        BattleManualSkillItem skillItem = skillObj.GetComponent<BattleManualSkillItem>();
        skillItem.SetAngerActive(active);
    }

    public void SetSkillStatus(int skillIdx, SkillStatus skillStatus)
    {
        GameObject skillObj = m_skillObjsList[skillIdx];
        BattleManualSkillItem skillItem = skillObj.GetComponent<BattleManualSkillItem>();
        // SetDie runs first and resets a living icon to white, so NoAnger then tints only the
        // icon, and Normal clears an earlier NoAnger tint.
        skillItem.SetDie(SkillStatus.Die == skillStatus);
        if (skillStatus == SkillStatus.NoAnger)
        {
            skillItem.SetAngerIconColor(m_noAngerColor);
        }
    }

    /// <summary>
    /// Applies to every slot, including slots that Init left hidden.
    /// </summary>
    public void SetAllSkillMaskEnable(bool enable)
    {
        {
            int skillObjsCount = m_skillObjsList.Length;
            for (int i = 0; i < skillObjsCount; ++i)
            {
                GameObject skillObj = m_skillObjsList[i];
                BattleManualSkillItem skillItem = skillObj.GetComponent<BattleManualSkillItem>();
                skillItem.SetCanNot(enable);
            }
        }
    }

    public void PlayEffect(int skillIdx)
    {
        // Cancels the pending hide from an earlier call, so each release restarts the 2-second
        // timer before setReleaseEffectEnable hides the effect.
        CancelInvoke();
        GameObject skillObj = m_skillObjsList[skillIdx];

        m_releaseEffect.SetActive(true);
        m_releaseEffectT.parent = skillObj.transform;
        m_releaseEffectT.localPosition = Vector3.zero;
        UISpriteAnimation uiSprAnimation = m_releaseEffect.GetComponent<UISpriteAnimation>();
        uiSprAnimation.PlayUIEff();

        Invoke("setReleaseEffectEnable", 2.0f);
    }

    private void setReleaseEffectEnable()
    {
        m_releaseEffect.SetActive(false);
    }

    public void OnClickIdx(int index)
    {

        // With no callback set, clicks are ignored and no sound plays.
        if (m_manualSelectSkillCallBack != null)
        {
            Game.GetAudioManager().PlayUIAudio(1001, 0);
            m_manualSelectSkillCallBack(index);
        }
    }

    public void SetActive(bool active)
    {
        GameObject go = gameObject;
        if (go.activeSelf != active)
            go.SetActive(active);
    }

    public Vector3 GetSkillIconPosition(int skillIdx)
    {
        // An index past the end of the slot array returns Util.FarPoint with z set to 0 instead of
        // throwing.
        if (skillIdx < m_skillObjsList.Length)
        {
            return m_skillObjsList[skillIdx].transform.position;
        }

        Vector3 posTemp = Util.FarPoint;
        posTemp.z = 0;
        return posTemp;
    }
}
