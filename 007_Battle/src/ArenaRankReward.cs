/*
 * Shows a rank reward popup in up to two pages. Init shows the rank diamond reward and, when
 * promotionDiamond is above zero, sets Two so that OnClose shows the promotion reward through
 * ShowTwo instead of hiding; ShowTwo clears Two, so the next close hides the popup. Each page
 * destroys the previous icon and creates a new one.
 */
using UnityEngine;
using System;
using SanGuo.Protocol;
using SanGuo.DB;
public class ArenaRankReward : MonoBehaviour {
    public UILabel m_desc; //描述
    public UILabel m_Title;
    /// <summary>
    /// The m_icon.
    /// </summary>
    private GameObject m_icon;

    /// <summary>
    /// True while a promotion page is still pending for the stored notice mTr.
    /// </summary>
    private bool Two = false;
    NtyTopRankReward mTr;
    public void OnClose()
    {
        Game.GetAudioManager().PlayUIAudio(700007, 0);
        if (Two)
        {
            ShowTwo(mTr);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }
    public void Init(NtyTopRankReward tr)
    {
        mTr = tr;
        string tmp = Game.GetLanguageByKey(string.Format("ArenaName{0}",tr.zoneId));
        m_desc.text = string.Format(Game.GetLanguageByKey("ArenaTopReward0002"), tmp, tr.rank, tr.diamond);


        m_Title.text = Game.GetLanguageByKey("ArenaTopReward0001");
        // Removes the icon from an earlier page or call so icons do not stack.
        Destroy(m_icon);
        m_icon = Game.GetResourceManager().GetIconByKey(null, 40000207, IconType.ItemIcon, 10, IconSize.Fine);
        if (tr.promotionDiamond > 0)
        {
            Two = true;
        }
        else
        {
            Two = false;
        }
        if (m_icon != null)
        {
            Transform iconTransform = m_icon.transform;
            iconTransform.parent = gameObject.transform;
            // Placed 20 units below the center; ShowTwo centers its icon instead.
            iconTransform.localPosition = Vector3.zero + new Vector3(0, -20, 0); ;
            iconTransform.localRotation = Quaternion.identity;
            iconTransform.localScale = Vector3.one;
            // 设置物品数量
            m_icon.GetComponent<UIIconManager>().SetIconCount((int)tr.diamond);
        }
        
    }

    public void ShowTwo(NtyTopRankReward tr)
    {
        m_Title.text = Game.GetLanguageByKey("ArenaTopReward0003");

        // The description changes only when zoneId is above ArenaBase row 38; otherwise the text
        // from Init stays. Below ArenaBase row 24 it uses ArenaTopReward0004, else
        // ArenaTopReward0005.
        if(tr.zoneId > Int32.Parse(DBStore.instance.getArenaBase(38).Value))
        {
            if (tr.zoneId < Int32.Parse(DBStore.instance.getArenaBase(24).Value))
                m_desc.text = Game.GetLanguageByKey("ArenaTopReward0004", tr.promotionDiamond);
            else
                m_desc.text = Game.GetLanguageByKey("ArenaTopReward0005", tr.promotionDiamond);
        }
        Destroy(m_icon);
        m_icon = Game.GetResourceManager().GetIconByKey(null, 40000207, IconType.ItemIcon, 10, IconSize.Fine);
        Two = false;
        if (m_icon != null)
        {
            Transform iconTransform = m_icon.transform;
            iconTransform.parent = gameObject.transform;
            iconTransform.localPosition = Vector3.zero;
            iconTransform.localRotation = Quaternion.identity;
            iconTransform.localScale = Vector3.one;
            // 设置物品数量
            m_icon.GetComponent<UIIconManager>().SetIconCount((int)tr.promotionDiamond);
        }
    }
}
