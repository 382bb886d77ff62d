/*
 * Fills one ranking row from an NGRoleScore: the rank badge and name colour, the bold name, score
 * text chosen by actID, and a background that marks the leader row. The avatar and league label
 * come from CampProxy's cached role show info. The icon is reused from a child named
 * "IconPrefab(Clone)" when one exists. Clicking the icon opens the player window and requests info
 * for the roleID stored by the last ShowItem call.
 */
using SanGuo.Protocol;
using UnityEngine;

public class CampRankItem : MonoBehaviour
{

    public UILabel m_rank;
    public UILabel m_name;
    public UILabel m_countent;
    public GameObject m_icon;
    public UILabel m_guildID;
    public UISprite m_rankspr;
    public GameObject m_hunyuobj;
    public GameObject m_jifenobj;
    public UISprite m_backspr;
    public UILabel m_norank;

    private uint roleID;

    // Use this for initialization
    void Start()
    {
        // Subscribes with +=, so any other click listeners on the icon are kept.
        UIEventListener.Get(m_icon).onClick += OnClickIcon;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ShowItem(int actID , NGRoleScore roleInfo ,int rank , bool isleader = false)
    {
        roleID = roleInfo.roleId;
        // Ranks 1 to 3 get a medal sprite and a matching name colour. Rank 0 and anything above 3
        // hide the sprite and use the default colour.
        if (rank <= 3 && rank > 0)
        {
            m_rankspr.gameObject.SetActive(true);
            switch (rank)
            {
                case 1:
                    m_rankspr.spriteName = "SG_UI_BPVP_1";
					m_name.color = new Color(1.0f,0.61f,0.01f);
                    break;
                case 2:
                    m_rankspr.spriteName = "SG_UI_BPVP_2";
					m_name.color = new Color(1.0f,0.31f,0.01f);
                    break;
                case 3:
                    m_rankspr.spriteName = "SG_UI_BPVP_3";
					m_name.color = new Color(0.66f,0.01f,0f);
                    break;
                default: break;
            }
        }
        else
        {
            m_rankspr.gameObject.SetActive(false);
			m_name.color = new Color(0.31f,0.21f,0.16f);
        }
        // Rank 0 means unranked: "--" goes to m_norank and m_rank is left as it was.
        if (rank == 0)
        {
            m_norank.text = "[b]--";
        }
        else
        {
            m_rank.text = rank.ToString();
        }
        m_name.text = "[b]"+ roleInfo.roleName;
        switch(actID)
        {
            case 3:
              m_countent.text = "[b]"+ roleInfo.score;
              m_jifenobj.SetActive(true);
            break;
            case 4:
              m_countent.text = "[b]"+ roleInfo.score;
              m_hunyuobj.SetActive(true);
            break;
            // actID 5 prefixes the score with a localized text. Any actID other than 3, 4 or 5
            // leaves the score label untouched.
            case 5:
              m_countent.text = "[b]"+ Game.GetLanguageByKey("CampWar00000014") + roleInfo.score;
            break;
            default:
            break;
        }
        if (isleader)
        {
            m_backspr.spriteName = "SG_UI_BRANK_db1";
        }
        else
        {
            m_backspr.spriteName = "SG_UI_BARMY_bar3";
        }
        CampProxy campProxy = (CampProxy)CALNEREN.Patterns.Facade.Instance.RetrieveProxy(CampProxy.NAME);
        // The dictionary key is roleId cast to int. Without an entry for this role, the icon and
        // league label keep whatever they showed before.
        if (campProxy.mNewRoleShowInfoDic.ContainsKey((int)roleInfo.roleId) && campProxy.mNewRoleShowInfoDic[(int)roleInfo.roleId]!=null)
        {
            RoleShowInfo showInfo = campProxy.mNewRoleShowInfoDic[(int)roleInfo.roleId];
            ShowIcon(m_icon, (int)showInfo.avatarId, IconType.HeroIcon, 1);
            uint leaguID = 0;
            leaguID = campProxy.mNewRoleShowInfoDic[(int)roleInfo.roleId].leagueId;
            // A leagueId of 0 means no league, so a localized fallback text is shown instead.
            if (leaguID != 0)
            {
                m_guildID.text = "[b]"+showInfo.leagueName;
            }
            else
            {
                m_guildID.text ="[b]"+Game.GetLanguageByKey("CampUI00000016");
            }
        }

    }
    private void ShowIcon(GameObject iconPar, int heroId, IconType iconType, int count)
    {
        GameObject go = null;
        Transform iconTrans = iconPar.transform;
        bool hasIconPrefab = false;
        // Every child other than the icon is destroyed, so the parent ends up holding only the
        // icon.
        for (int i = 0; i < iconTrans.childCount; i++)
        {
            GameObject childObj = iconTrans.GetChild(i).gameObject;
            if (childObj.name == "IconPrefab(Clone)")
            {
                go = Game.GetResourceManager().GetIconByKey(childObj, heroId, iconType, 10, IconSize.Fine);
                hasIconPrefab = true;
            }
            else
            {
                NGUITools.Destroy(childObj);
            }
        }
        // With no existing icon, GetIconByKey is given null, and the object it returns is parented
        // below.
        if (!hasIconPrefab)
        {
            go = Game.GetResourceManager().GetIconByKey(null, heroId, iconType, 10, IconSize.Fine);
        }
        if (go != null)
        {
            Transform t = go.transform;
            BoxCollider bc = go.GetComponent<BoxCollider>();
            if (bc != null)
            {
                bc.enabled = true;
            }
            t.parent = iconPar.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = new Vector3(0.55f, 0.55f, 0.55f);
            // Renaming the icon lets the next ShowIcon call find and reuse it.
            go.name = "IconPrefab(Clone)";
        }
    }

    private void OnClickIcon(GameObject obj)
    {
        Game.GetUIManager().OpenWnd(PlayerRPGWnd.NAME);
        ChatProxy chatproxy = (ChatProxy)CALNEREN.Patterns.Facade.Instance.RetrieveProxy(ChatProxy.NAME);
        chatproxy.SendReqChatInfo(roleID);
    }
}
