/*
 * Shows the details of one guild storage item and lets the user pick how many of it to allocate to
 * a member. Init fills the icon, name, description and stock text, then resets the picked count to
 * 1. The subtract, add and max handlers move that count within 1..allCount, and each one calls
 * updateCountButton to grey out the buttons that can no longer act. The allocation button sends a
 * league rank list request. InitMemberList later opens the member list with the item ID and the
 * picked count.
 */
using UnityEngine;
using CALNEREN.Patterns;
using static Protocol;
using SanGuo.DB;
using SanGuo.Protocol;

public class GuildStoDetails : MonoBehaviour
{
    public GameObject m_icon;
    public UILabel m_name;
    public UILabel m_num;
    public UILabel m_describe;
    public GameObject m_subtract;
    public GameObject m_add;
    public GameObject m_max;
    public GameObject m_allocation;
    public UILabel m_useCount;
    public GameObject m_memberList;
    /// <summary>
    /// Stock of the item as given to Init; this is the upper bound for useCount.
    /// </summary>
    private int allCount;
    /// <summary>
    /// Count the user has picked; it starts at 1 and is reset to 1 by every Init.
    /// </summary>
    private int useCount = 1;
    private uint itemID;
    /// <summary>
    /// Set by Init; decides whether the allocation button takes clicks and is drawn at full or half
    /// alpha.
    /// </summary>
    private bool canallcation;

    void Start()
    {
        UIEventListener.Get(m_subtract).onClick = onClickSubstract;
        UIEventListener.Get(m_add).onClick = onClickAdd;
        UIEventListener.Get(m_max).onClick = onClickMax;
        // Listeners and the allocation state are applied in Start. Init applies the allocation state
        // again each time it runs.
        updateCountButton();

        if (canallcation)
        {
            UIEventListener.Get(m_allocation).onClick = onClickAllocation;
            m_allocation.GetComponentInChildren<UISprite>().alpha = 1;
            m_allocation.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            m_allocation.GetComponent<BoxCollider>().enabled = false;
            m_allocation.GetComponentInChildren<UISprite>().alpha = 0.5f;
        }
    }

    /// <summary>
    /// Must run before InitMemberList, because it stores the itemID that InitMemberList passes on.
    /// </summary>
    public void Init(uint id,uint count,bool canAllocation)
    {
        canallcation = canAllocation;
        UIEventListener.Get(m_allocation).onClick = onClickAllocation;
        m_allocation.GetComponent<BoxCollider>().enabled = canallcation;
        m_allocation.GetComponentInChildren<UISprite>().alpha = canallcation ? 1f : 0.5f;
        allCount = (int)count;
        itemID = id;
        SanGuo.DB.Item itemData = DBStore.instance.getItem((int)id);
        ShowIcon(m_icon, (int)id, IconType.ItemIcon, (int)count);
        m_name.text = CommonDefine.NameColor(itemData.ItemColor, Game.GetLanguageByKey(itemData.ItemName));
        // Hero fragments get a formatted text built from the combine count and the item name; any
        // other item shows its own description key.
        if (itemData.ItemType == (int)PlayerBagProxy.BagItemType.HERO_FRAG)
        {
            Hero heroData = DBStore.instance.getHero((int)id);
            m_describe.text = string.Format("[b]" + Game.GetLanguageByKey("BagUIName00000018"), itemData.CombineCount, Game.GetLanguageByKey(itemData.ItemName));
        }
        else
        {
            m_describe.text = Game.GetLanguageByKey(itemData.ItemDes);
        }
        m_num.text = Game.GetLanguageByKey("BagUIName00000013") + count.ToString();
        useCount = 1;
        // The buttons are refreshed after allCount and useCount are both set, because
        // updateCountButton reads both values.
        updateCountButton();
        m_useCount.text = useCount.ToString();
    }

    /// <summary>
    /// Enables each button only if pressing it could change the count. With allCount 3 and useCount
    /// 1, subtract is off and add and max are on; at useCount 3, subtract is on and add and max are
    /// off.
    /// </summary>
    private void updateCountButton()
    {
        // A zero count, reached through onClickMax when allCount is 0, turns all three buttons off
        // and skips the checks below.
        if (useCount == 0)
        {
            RecyclingProxy.SetAddAndAppBtn(m_subtract, false);
            RecyclingProxy.SetAddAndAppBtn(m_add, false);
            RecyclingProxy.SetAddAndAppBtn(m_max, false);
            return;
        }
        else if (useCount == 1)
        {
            RecyclingProxy.SetAddAndAppBtn(m_subtract, false);
        }
        else
        {
            RecyclingProxy.SetAddAndAppBtn(m_subtract, true);
        }

        // Add and max are switched together, since at the cap neither of them can raise the count.
        if (useCount >= allCount)
        {
            RecyclingProxy.SetAddAndAppBtn(m_add, false);
            RecyclingProxy.SetAddAndAppBtn(m_max, false);
        }
        else
        {
            RecyclingProxy.SetAddAndAppBtn(m_add, true);
            RecyclingProxy.SetAddAndAppBtn(m_max, true);
        }
    }

    private void onClickSubstract(GameObject obj)
    {
        if (useCount > 1)
        {
            useCount--;
            m_useCount.text = useCount.ToString();
        }
        updateCountButton();
    }

    private void onClickAdd(GameObject obj)
    {
        if (useCount < allCount)
        {
            useCount++;
            m_useCount.text = useCount.ToString();
        }
        updateCountButton();
    }

    
    private void onClickMax(GameObject obj)
    {
        // Jumps straight to the stock; if allCount is 0 this sets useCount to 0.
        useCount = allCount;
        m_useCount.text = useCount.ToString();
        updateCountButton();
    }

    private void onClickAllocation(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // Only sends the request; the member list is opened later through InitMemberList, which
        // reads the rank data the proxy holds.
        LeagueFightProxy.SendReqLeagueFightRank(1, 0, LeagueFightProxy.SendListType.All);
    }

    public void InitMemberList()
    {
        LeagueFightProxy proxy = Facade.Instance.RetrieveProxy(LeagueFightProxy.NAME) as LeagueFightProxy;

        // With an empty rank list, the member list is not shown and stays in whatever state it had
        // before.
        if (proxy.allRankInfo.Count > 0)
        {
            m_memberList.SetActive(true);
            // Passes the count picked at the time of this call, so any change to the count after
            // this call is not carried into the list.
            m_memberList.GetComponentInChildren<GuildStoMemberList>().Init(proxy.allRankInfo, itemID, (uint)useCount);
        }
    }

    //图标
    private void ShowIcon(GameObject iconPar, int heroId, IconType iconType, int count)
    {
        // Keeps the child named IconPrefab(Clone) for reuse and destroys every other child. It
        // then takes a new icon only if no such child was found, and resets the icon's transform
        // under the parent.
        GameObject icon = null;
        Transform tf = iconPar.transform;
        bool hasInit = false;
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
                // The collider is enabled so the icon can be clicked, which goes with the goods
                // tip message passed to GetIconByKey.
                coll.enabled = true;   
            }
            
            Transform itemTran = icon.transform;
            itemTran.parent = iconPar.transform;
            itemTran.localPosition = Vector3.zero;
            itemTran.localRotation = Quaternion.identity;
            itemTran.localScale = new Vector3(1f, 1f, 1f);
            // The name is reset so the next call finds this same icon and reuses it.
            icon.name = "IconPrefab(Clone)";
        }
    }
}
