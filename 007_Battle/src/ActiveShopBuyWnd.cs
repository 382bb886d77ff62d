/*
 * Purchase confirmation panel for one activity shop entry. Init fills the name, price,
 * description, icon and owned count from the item table and the player's bag. It then sets the buy
 * button to an enabled or greyed-out state based on stock, VIP level and the personal purchase
 * limit. The sure-buy click checks diamonds again before sending a request for one unit, and the
 * close click only hides this GameObject. Init must run before any buy click, since onClickBuy
 * reads the entry Init stored.
 */
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;
public class ActiveShopBuyWnd : MonoBehaviour 
{
	public GameObject m_close;
	public GameObject m_sureBuy;
	public UILabel m_name;
	public GameObject m_icon;
    public UILabel m_myHave;
	public UILabel m_useExp;
	public UILabel m_des;
	private uint allCount;
	/// <summary>
	/// Entry passed to the last Init call; onClickBuy reads its price and item ID from here.
	/// </summary>
	private NGTActiveShop expData;
	/// <summary>
	/// Wires both buttons once, so Init can run many times without rebinding handlers.
	/// </summary>
	void Start () 
	{
		UIEventListener.Get(m_sureBuy).onClick = onClickBuy;
		UIEventListener.Get(m_close).onClick = onClickClose;
	}


	public void Init(NGTActiveShop data)
	{
        expData = data;
        allCount = data.servernum;
         
        // The labels, description and owned count are filled only when the item ID resolves in the
        // item table. Otherwise the previous values stay on screen, while the button state below
        // is still recalculated.
        Item e = DBStore.instance.getItem((int)data.itemID);
        if (e != null)
		{ 
            m_useExp.text = "[b]" + data.pricenow;

            m_name.text = "[b]" + Game.GetLanguageByKey(e.ItemName);
            m_name.color = IconManager.IconTypeBack(e.ItemColor).hue;


            m_des.text = Game.GetLanguageByKey(e.ItemDes);
            // The description is chosen by item type. Hero fragments format a key with the
            // fragment count and the resulting hero's name. Gems and mounts insert their property
            // name and bonus into the item's own description. All other items insert
            // ItemEffectValue.
            if (e.ItemType == ItemType.HERO_FRAGMENT)//武将碎片
            {
                m_des.text = string.Format("[b]" + Game.GetLanguageByKey("BagUIName00000018"), e.CombineCount, Game.GetLanguageByKey(DBStore.instance.getHero(e.CombineResult).NameID));
            }
            else if(e.ItemType == ItemType.GEM_TYPE)
            {
                Gem gem = DBStore.instance.getGem(e.ItemID);
                if (gem != null)
                {
                    string propName = CommonDefine.PropertyType(gem.PropID).name;
                    m_des.text = string.Format(Game.GetLanguageByKey(e.ItemDes), Game.GetLanguageByKey(propName) + " +" + gem.PropValue);
                }
            }
            else if(e.ItemType == ItemType.MOUNTS_TYPE)
            {
                MountsEquip mountsEquip = DBStore.instance.getMountsEquip(e.ItemID);
                if (mountsEquip != null)
                {
                    MountsEquip mountsEquip1 = DBStore.instance.getMountsEquip(e.ItemID);
                    // A mount with an empty Prop list keeps the plain description set above.
                    if (mountsEquip1 != null && mountsEquip1.Prop.Count > 0)
                    {
                        string propName = CommonDefine.PropertyType(mountsEquip1.Prop[0].id).name;
                        m_des.text = string.Format(Game.GetLanguageByKey(e.ItemDes), Game.GetLanguageByKey(propName) + " +" + mountsEquip1.Prop[0].count);
                    }
                }
            }
            else
            {
                m_des.text = string.Format("[b]" + Game.GetLanguageByKey(e.ItemDes), e.ItemEffectValue);
            }

            // For these three item IDs, a second description is appended after a blank line.
            if (data.itemID == 40000009 ||
                data.itemID == 40000010 || data.itemID == 40000011)
            {
                m_des.text = string.Format("{0}{1}{2}", m_des.text, "\n\n", Game.GetLanguageByKey(e.ItemDes1));
            }

			ShowIcon(m_icon, e.ItemID,IconType.ItemIcon, 0);


            // The owned count defaults to 0. The ordinary bag is searched first, then the hero
            // fragment list, so a match in the fragment list overwrites a match found in the bag.
            uint count = 0;
            PlayerBagProxy playerBagProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
            foreach (PlayerBagProxy.PackItem it in playerBagProxy.packItems.Values)
            {
                if (it.serverInfo.tid == data.itemID)
                {
                    count = it.serverInfo.count;
                    break;
                }
            }

            foreach (PlayerBagProxy.HeroPackItem it in playerBagProxy.heroFragmentItems.Values)
            {
                if (it.serverInfo.tid == data.itemID)
                {
                    count = it.serverInfo.count;
                    break;
                }
            }
            m_myHave.text = Game.GetLanguageByKey("BagUIName00000013") + " " + count;
		}

        // Reset to the enabled look first, because the same panel is reused for different entries
        // and an earlier Init may have disabled it.
        m_sureBuy.GetComponentInChildren<UISprite>().color = new Color(1, 1, 1);
        m_sureBuy.GetComponentInChildren<UILabel>().effectColor = new Color(171.0f / 255.0f, 100.0f / 255.0f, 46.0f / 255.0f);
        m_sureBuy.GetComponent<BoxCollider>().enabled = true;
        m_sureBuy.GetComponentInChildren<UILabel>().text = Game.GetLanguageByKey("ActivityShop00005");

        PlayerProxy playerProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // Disabled states are checked in this order: server stock exhausted, then VIP below
        // viplimit, then personal limit reached. With serverstore 0 the stock check is skipped,
        // and with perlimitnum 0 the limit check is skipped. For example, perlimitnum 3 with
        // personhadbuy 3 shows the ActivityShop00011 text, while a larger bought count keeps the
        // remaining-count text.
        if (data.serverstore != 0 && data.servernum <= 0)
        {
            m_sureBuy.GetComponentInChildren<UILabel>().text = Game.GetLanguageByKey("ActivityShop00004");
            m_sureBuy.GetComponentInChildren<UISprite>().color = new Color(0, 0, 0);
            m_sureBuy.GetComponentInChildren<UILabel>().effectColor = new Color(123.0f / 255.0f, 123.0f / 255.0f, 123.0f / 255.0f);
            m_sureBuy.GetComponent<BoxCollider>().enabled = false;
        }
        else
        {
            if (playerProxy.vipLevel < data.viplimit)
            {
                m_sureBuy.GetComponentInChildren<UILabel>().text = string.Format(Game.GetLanguageByKey("ActivityShop00002"), data.viplimit);
                m_sureBuy.GetComponentInChildren<UISprite>().color = new Color(0, 0, 0);
                m_sureBuy.GetComponentInChildren<UILabel>().effectColor = new Color(123.0f / 255.0f, 123.0f / 255.0f, 123.0f / 255.0f);
                m_sureBuy.GetComponent<BoxCollider>().enabled = false;
            }
            else if (data.perlimitnum != 0 && data.perlimitnum <= data.personhadbuy)
            {
                m_sureBuy.GetComponentInChildren<UILabel>().text = string.Format(Game.GetLanguageByKey("ActivityShop00009"), data.perlimitnum - data.personhadbuy);
                if (data.personhadbuy == data.perlimitnum)
                {
                    m_sureBuy.GetComponentInChildren<UILabel>().text = Game.GetLanguageByKey("ActivityShop00011");
                }
                m_sureBuy.GetComponentInChildren<UISprite>().color = new Color(0, 0, 0);
                m_sureBuy.GetComponentInChildren<UILabel>().effectColor = new Color(123.0f / 255.0f, 123.0f / 255.0f, 123.0f / 255.0f);
                m_sureBuy.GetComponent<BoxCollider>().enabled = false;
            }
        }

        // Uses NGUI color markup to show the price in red when the player's diamonds are below it.
        // The button stays enabled, and onClickBuy repeats this check.
        if (playerProxy.playerBaseInfo.diamond < data.pricenow)
        {
            m_useExp.text = "[-][b][ff0000]" + data.pricenow;
        }
		
	}

    private void onClickBuy(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        PlayerProxy playerProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // If diamonds are short, a notification carrying the localized error text is sent instead
        // of a request. Otherwise, a purchase request for quantity 1 of the stored item goes out.
        if (expData.pricenow > playerProxy.playerBaseInfo.diamond)
        {
            //不足提示
            CALNEREN.Patterns.Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("ErrorDes1"));
        }
        else
        {
            ActiveShopProxy.SendReqShoping(expData.itemID, 1);
        }
    }

    private void onClickClose(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(700007);
		// Only hides the panel; the stored entry remains until the next Init.
		this.gameObject.SetActive(false);
    }

	/// <summary>
	/// Reuses an existing child named IconPrefab(Clone) by handing it to GetIconByKey, or passes
	/// null to get a new icon when none exists. The result is reparented under iconPar, reset to
	/// local origin at unit scale, and renamed so the next call finds it. If several children carry
	/// that name, the last one processed supplies go. Here heroId receives an item ID.
	/// </summary>
	private void ShowIcon(GameObject iconPar, int heroId, IconType iconType, int count)
	{
		GameObject go = null;
		Transform transPar = iconPar.transform;
		
		bool existPrefab = false;
		for (int i = 0; i < transPar.childCount; i++)
		{
			GameObject obj = transPar.GetChild(i).gameObject;
			if (obj.name == "IconPrefab(Clone)")
			{
				go = Game.GetResourceManager().GetIconByKey(obj, heroId, iconType, 20, IconSize.Fine);
				existPrefab = true;	
			}
		}
		
		if (!existPrefab)
		{
			go = Game.GetResourceManager().GetIconByKey(null, heroId, iconType, 20, IconSize.Fine);
			
		}
		
		if (go != null)
		{
			BoxCollider boxCollider = go.GetComponent<BoxCollider>();
			if (boxCollider != null)
			{
				boxCollider.enabled = true;
			}
			Transform iconPrefab = go.transform;
			iconPrefab.parent = iconPar.transform;
            iconPrefab.localPosition = Vector3.zero;
			iconPrefab.localRotation = Quaternion.identity;
			iconPrefab.localScale = new Vector3(1f, 1f, 1f);
			go.name = "IconPrefab(Clone)";
		}
	}
}
