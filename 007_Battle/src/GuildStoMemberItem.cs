/*
 * Fills one row of the guild member list from a rank entry. The row shows the head icon, level,
 * name, camp flag, office title and the rank value. It also stores the row index and the member's
 * uid so the list can find the entry later. The background has two states: Init sets the normal
 * sprite, and isSelectState switches the row to the highlighted one.
 */
using UnityEngine;
using SanGuo.DB;

public class GuildStoMemberItem : MonoBehaviour
{
    public UISprite m_background;
    public GameObject m_icon;
    public UILabel m_level;
    public UILabel m_name;
    public UISprite m_camp;
    public UILabel m_office;
    public UILabel m_contribution;

    private int m_index;
    private uint m_roleID;

    public int Index
    {
        get { return m_index; }
    }

    public uint RoleID
    {
        get { return m_roleID; }
    }

    public void Init(LeagueFightProxy.RankMemberInfo data, int index)
    {
        m_index = index;
        // The uid read from the server info is what RoleID exposes.
        m_roleID = data.memberData.serverInfo.uid;

        // The background is reset on every Init, so a row that was highlighted by isSelectState
        // goes back to normal when it is filled again.
        m_background.spriteName = "SG_UI_BARMY_bar3";
        showIcon(m_icon, (int)data.memberData.serverInfo.iconID, IconType.HeroIcon, 1);
        m_level.text = "[b]" + data.memberData.serverInfo.level.ToString();
        m_name.text = "[b]" + data.memberData.serverInfo.name.ToString();

        // Only the four known camps change the flag; any other campid leaves the sprite the row
        // had before.
        switch (data.memberData.serverInfo.campid)
        {
            case (uint)CommonDefine.HeroCountry.WEI:
                m_camp.spriteName = "SG_UI_BCAMP_Flag_wei";
                break;
             
            case (uint)CommonDefine.HeroCountry.SHU:
                m_camp.spriteName = "SG_UI_BCAMP_Flag_shu";
                break;
             
            case (uint)CommonDefine.HeroCountry.WU:
                m_camp.spriteName = "SG_UI_BCAMP_Flag_wu";
                break;
               
            case (uint)CommonDefine.HeroCountry.QUN:
                m_camp.spriteName = "SG_UI_BCAMP_Flag_qun";
                break;

            default:
                break;
        }
        // The office title is looked up by the member's position value.
        GuildMember leaderTitle = DBStore.instance.getGuildMember((int)data.memberData.serverInfo.oposition);

        // If the lookup finds no row, the office label keeps its previous text.
        if (leaderTitle != null)
        {
            m_office.text = "[b]" + Game.GetLanguageByKey(leaderTitle.PositionName);
        }
        
        // The label named for contribution shows the entry's Rank value.
        m_contribution.text = "[b]" + data.Rank.ToString();
    }

    public void isSelectState()
    {
        // Nothing in this class turns the highlight back off; only the next Init does that.
        m_background.spriteName = "SG_UI_BRANK_db1";
    }

    private void showIcon(GameObject iconPar, int heroId, IconType iconType, int count)
    {
        GameObject icon = null;
        Transform tf = iconPar.transform;
        bool hasInit = false;
        // This reuses the child named IconPrefab(Clone) and destroys any other child, so the icon
        // slot holds one icon at most.
        for (int i = 0; i < tf.childCount; i++)
        {
            GameObject t = tf.GetChild(i).gameObject;
            if (t.name == "IconPrefab(Clone)")
            {
                icon = Game.GetResourceManager().GetIconByKey(t, heroId, iconType, UIMessageDef.UI_MESSAGE_GOODS_TIP, IconSize.Fine);
                hasInit = true;
            }
            else
            {
                NGUITools.Destroy(t);
            }
        }

        if (!hasInit)
        {
            icon = Game.GetResourceManager().GetIconByKey(null, heroId, iconType, UIMessageDef.UI_MESSAGE_GOODS_TIP, IconSize.Fine);
        }

        if (icon != null)
        {
            BoxCollider coll = icon.GetComponent<BoxCollider>();
            if (coll != null)
            {
                // The collider is disabled, so the small head icon takes no clicks.
                coll.enabled = false;
            }

            Transform itemTran = icon.transform;
            itemTran.parent = iconPar.transform;
            itemTran.localPosition = Vector3.zero;
            itemTran.localRotation = Quaternion.identity;
            // The fixed 0.55 scale shrinks the standard Fine-size icon to fit the row.
            itemTran.localScale = new Vector3(0.55f, 0.55f, 0.55f);
            icon.name = "IconPrefab(Clone)";
        }
    }
}
