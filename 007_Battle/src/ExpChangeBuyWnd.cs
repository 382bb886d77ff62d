/*
 * Runs a quantity picker popup for buying one exp-shop entry. Init must run first: it fills the
 * labels from the Exchange record and the item table, keeps the parent ExpChangeWndComponent and
 * pushes a back-key callback, which onClickClose later pops. The four step buttons move buyCount
 * between 1 and allCount and then call updateCountButton, which enables or disables the step
 * buttons and colours the total cost red when it is more than the parent's myExpCount. onClickBuy
 * repeats that cost check, then stores the quantity on the parent and sends the purchase request.
 */
using UnityEngine;
using SanGuo.DB;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using SanGuo;

public class ExpChangeBuyWnd : MonoBehaviour {

    public GameObject m_close;
    public GameObject m_add;
    public GameObject m_subtract;
    public GameObject m_addTen;
    public GameObject m_subtractTen;
    public GameObject m_sureBuy;
    public UILabel m_name;
    public GameObject m_icon;
    public UILabel m_myHave;
    public UILabel m_shopHave;
    public UILabel m_useExp;
    public UILabel m_buyCount;
    public UILabel m_des;

    /// <summary>
    /// Quantity being bought. Each Init resets it to 1, and the step handlers keep it between 1 and
    /// allCount.
    /// </summary>
    int buyCount = 1;
    /// <summary>
    /// Stock left in the shop for this entry, copied from Exchange.Count in Init; it is the upper
    /// limit for buyCount.
    /// </summary>
    int allCount;
    Exchange expData;
    /// <summary>
    /// Parent list window: its myExpCount decides whether the purchase is affordable, and it
    /// receives the chosen buyCount when the player buys.
    /// </summary>
    ExpChangeWndComponent expComp;
	// Use this for initialization
	void Start () {
        UIEventListener.Get(m_subtract).onClick = onClickSubstract;
        UIEventListener.Get(m_add).onClick = onClickAdd;
        UIEventListener.Get(m_addTen).onClick = onClickAddTen;
        UIEventListener.Get(m_subtractTen).onClick = onClickSubtractTen;
        UIEventListener.Get(m_sureBuy).onClick = onClickBuy;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Init(Exchange data, ExpChangeWndComponent expcomp) {
        // The close handler and the back-key callback are set on every Init; onClickClose pops one
        // callback, so each opening is matched by one close.
        UIEventListener.Get(m_close).onClick = onClickClose;
        Game.Instance ().PushKeyPressedCallBack (delegate {
            onClickClose(null);
        });
        expData = data;
        expComp = expcomp;
        allCount = data.Count;
        // If the item is not in the table, the name, description, icon and owned-amount labels
        // keep whatever an earlier opening put there.
        Item item = DBStore.instance.getItem(data.ShopItemID);
        if(item != null)
        {
            m_name.text = "[b]" + Game.GetLanguageByKey(item.ItemName);
            m_des.text = Game.GetLanguageByKey(item.ItemDes);
            ShowIcon(m_icon, item.ItemID, IconType.ItemIcon,0);
            int have = 0;
            m_myHave.text = string.Empty;
            // Only currency items (ItemPropType 2) show an owned amount. ItemPropValue is cast to
            // a CoinType to choose the balance field; for example GOLD reads the silver field. A
            // coin type with no case shows 0.
            if (item.ItemPropType == 2)//货币
            {
                PlayerProxy proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                switch((PlayerProxy.CoinType)item.ItemPropValue)
                {
                    case PlayerProxy.CoinType.DIAMOND:
                        have = proxy.playerBaseInfo.diamond;
                        break;
                    case PlayerProxy.CoinType.GOLD:
                        have = proxy.playerBaseInfo.silver;
                        break;
                    case PlayerProxy.CoinType.AP:
                        have = proxy.playerBaseInfo.power;
                        break;
                    case PlayerProxy.CoinType.STAMINA:
                        have = proxy.playerBaseInfo.stamina;
                        break;
                    case PlayerProxy.CoinType.EXPLOIT:
                        have = proxy.playerBaseInfo.exploit;
                        break;
                    case PlayerProxy.CoinType.HONOUR:
                        have = proxy.playerBaseInfo.honour;
                        break;
                    case PlayerProxy.CoinType.MAINHEROEXP:
                        have = proxy.playerBaseInfo.curLevelExp;
                        break;
                    case PlayerProxy.CoinType.JADE:
                        have = proxy.playerBaseInfo.jade;
                        break;
                    case PlayerProxy.CoinType.SOUL:
                        have = proxy.playerBaseInfo.soul;
                        break;
                    case PlayerProxy.CoinType.NATION_CONTRIBUTE:
                        have = proxy.playerBaseInfo.nationContribute;
                        break;
                    case PlayerProxy.CoinType.GONG:
                        have = proxy.playerBaseInfo.gong;
                        break;
                    case PlayerProxy.CoinType.VIP_EXP:
                        have = proxy.playerBaseInfo.vipExp;
                        break;
                    case PlayerProxy.CoinType.HEROMOENY:
                        have = proxy.playerBaseInfo.dwHeroCoin;
                        break;
                    default:
                        break;
                }
                m_myHave.text =  Game.GetLanguageByKey("BagUIName00000013") + " " + have;
            }
        }
        // The quantity restarts at 1 on every opening; updateCountButton then writes the cost line
        // and the button states for it.
        buyCount = 1;
        m_shopHave.text = Game.GetLanguageByKey("Code1000019") + allCount;
        m_buyCount.text = "[b]" + buyCount.ToString();
        updateCountButton();
    }

    void updateCountButton()
    {
		// The click sound plays on every call, including the first one from Init.
		Game.GetAudioManager().PlayUIAudio(1001);
		
        // A zero quantity disables all four step buttons and returns before the cost label is
        // written.
        if (buyCount == 0)
        {
            RecyclingProxy.SetAddAndAppBtn(m_subtract, false);
            RecyclingProxy.SetAddAndAppBtn(m_add, false);
            RecyclingProxy.SetAddAndAppBtn(m_addTen, false);
            RecyclingProxy.SetAddAndAppBtn(m_subtractTen, false);
            return;
        }
        else
        {
            // At the minimum quantity of 1, both decrement buttons are disabled.
            if (buyCount == 1)
            {
                RecyclingProxy.SetAddAndAppBtn(m_subtract, false);
                RecyclingProxy.SetAddAndAppBtn(m_subtractTen, false);
            }
            else
            {
                RecyclingProxy.SetAddAndAppBtn(m_subtract, true);
                RecyclingProxy.SetAddAndAppBtn(m_subtractTen, true);
            }

            // At or above the stock, both increment buttons are disabled. With allCount 0 or 1,
            // every step button is off while buyCount stays 1.
            if (buyCount >= allCount)
            {
                RecyclingProxy.SetAddAndAppBtn(m_add, false);
                RecyclingProxy.SetAddAndAppBtn(m_addTen, false);
            }
            else
            {
                RecyclingProxy.SetAddAndAppBtn(m_add, true);
                RecyclingProxy.SetAddAndAppBtn(m_addTen, true);
            }
        }

        // Total cost is buyCount × CostValue. For example, 3 × 50 = 150 is shown red when the
        // parent holds 120 exp and pale otherwise; the prefixes are NGUI bold and colour markup.
        if (buyCount * expData.CostValue > expComp.myExpCount)
        {
            m_useExp.text = "[b][ff0000]" + buyCount * expData.CostValue;
        }
        else
        {
            m_useExp.text = "[b][f0fbd3]" + buyCount * expData.CostValue;
        }
    }

    /// <summary>
    /// The guard keeps buyCount at 1 or more. updateCountButton runs even when nothing changed, so
    /// the sound and button states still refresh.
    /// </summary>
    void onClickSubstract(GameObject obj)
    {
        if (buyCount > 1)
        {
            buyCount--;
            m_buyCount.text = buyCount.ToString();
        }
        updateCountButton();
    }

    void onClickAdd(GameObject obj)
    {
        if (buyCount < allCount)
        {
            buyCount++;
            m_buyCount.text = buyCount.ToString();
        }
        updateCountButton();
    }

    /// <summary>
    /// Adds ten and then clamps to the stock. With 7 of 12, the sum 17 becomes 12.
    /// </summary>
    void onClickAddTen(GameObject obj)
    {
        if (buyCount < allCount)
        {
            buyCount += 10;
            if (buyCount > allCount)
            {
                buyCount = allCount;
            }
            m_buyCount.text = buyCount.ToString();
        }
        updateCountButton();
    }

    /// <summary>
    /// Subtracts ten with a floor of 1. From 15 it gives 5; from 8 the result -2 becomes 1.
    /// </summary>
    void onClickSubtractTen(GameObject obj)
    {
        if (buyCount > 1)
        {
            buyCount -= 10;
            if (buyCount <= 0)
            {
                buyCount = 1;
            }
            m_buyCount.text = buyCount.ToString();
        }
        updateCountButton();
    }

    /// <summary>
    /// Affordability is checked again here because a cost that is too high only turns the label red
    /// and does not disable this button. When exp is short, a localized error notification is sent
    /// and nothing else happens.
    /// </summary>
    void onClickBuy(GameObject obj)
    {
		Game.GetAudioManager().PlayUIAudio(1001);
		
		if (buyCount * expData.CostValue > expComp.myExpCount)
        {
            Facade.Instance.SendNotification(NotifyTypes.ERROR_CODE_5, Game.GetLanguageByKey("Exchange003"));
            return;
        }
        else
        {
            // The quantity is stored on the parent before the request because BuySucceed and
            // PlayEndCallBack read expComp.buyCount for the animation and the deduction.
            expComp.buyCount = buyCount;
            SnowManProxy.SendReqExpShoping((uint)expData.ShopItemID, (uint)buyCount);
        }
    }
    /// <summary>
    /// Pops the back-key callback pushed in Init, plays the close sound and only hides the window,
    /// so the next Init reuses the same labels.
    /// </summary>
    void onClickClose(GameObject obj)
    {
        Game.Instance().PopKeyPressedCallBack();

        //点击关闭的音效
        Game.GetAudioManager().PlayUIAudio(700007);
        gameObject.SetActive(false);
    }
    /// <summary>
    /// 显示图标
    /// <param name="iconPar">图标父容器</param>
    /// <param name="heroId">英雄,道具id</param>
    /// <param name="iconType">图标类型</param>
    /// </summary>
    void ShowIcon(GameObject iconPar, int heroId, IconType iconType, int count)
    {
        GameObject icon = null;
        Transform parenttra = iconPar.transform;
        bool have = false;
        // Looks for an earlier icon child named "IconPrefab(Clone)" and passes it to GetIconByKey;
        // if there is none, it asks for a new icon with null. If several children match, the last
        // result is kept.
        for (int i = 0; i < parenttra.childCount; i++)
        {
            GameObject obj = (parenttra.GetChild(i)).gameObject;
            if (obj.name == "IconPrefab(Clone)")
            {
                icon = Game.GetResourceManager().GetIconByKey(obj, heroId, iconType, 20, IconSize.Fine);
                have = true;
            }
        }
        if (!have)
        {
            icon = Game.GetResourceManager().GetIconByKey(null, heroId, iconType, 20, IconSize.Fine);
        }
        if (icon != null)
        {
            // The icon's BoxCollider, if it has one, is enabled so NGUI can route clicks to it.
            BoxCollider bc = icon.GetComponent<BoxCollider>();
            if (bc != null)
            {
                bc.enabled = true;
            }
            Transform gotran = icon.transform;
            // The icon is reparented and reset to the container's origin, with no rotation and
            // unit scale.
            gotran.parent = iconPar.transform;
            gotran.localPosition = Vector3.zero;
            gotran.localRotation = Quaternion.identity;
            gotran.localScale = new Vector3(1f, 1f, 1f);
            // The fixed name lets the lookup loop above find and reuse this icon the next time.
            icon.name = "IconPrefab(Clone)";
        }
    }
}
