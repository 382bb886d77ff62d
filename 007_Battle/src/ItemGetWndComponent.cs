/*
 * Shows where an item or coin can be obtained: its owned count, its icon and name, and a
 * scrollable grid with one entry per source. ShowItemGetInfo and ShowGetCoinInfo store the record,
 * hook the close button and a key-press callback, fill the header, then pass the record's
 * ItemProduce list to HandleGoModlue. HandleGoModlue clears the grid and sends each list entry to
 * a Handle method chosen by the entry's id. Each Handle method clones gridItem, sets its text and
 * icon, and either attaches a jump on click or marks the entry as locked. OnRefresh recomputes the
 * count from the stored record, and OnClickClose pops the key callback that the show methods
 * pushed.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemGetWndComponent : MonoBehaviour {
   
	/// <summary>
	/// nameLabel gets the localized record name, tinted to match the icon. countLabel gets the
	/// owned amount and is rewritten by OnRefresh.
	/// </summary>
	public UILabel nameLabel,countLabel;

	/// <summary>
	/// Holds one cloned gridItem per obtain source. HandleGoModlue empties it before every rebuild,
	/// so entries never pile up across shows.
	/// </summary>
	public UIGrid grid;

	/// <summary>
	/// Template row cloned with NGUITools.AddChild. The Handle methods look up the children
	/// "content", "openState", "Sprite" and "Background" by name, so a clone without one of them
	/// throws when that child is accessed.
	/// </summary>
	public UIButton gridItem;

	/// <summary>
	/// Anchor for the spawned icon. The icon takes this object's position, scale and layer, so it
	/// renders with the window.
	/// </summary>
	public GameObject iconAttachObj;

	public UIButton closeBtn;

	/// <summary>
	/// Kept only so OnRefresh can recount later. Neither show method clears the other field, so
	/// both can be set, and then OnRefresh writes the coin text last.
	/// </summary>
	private SanGuo.DB.Item mItem;
	
	private SanGuo.DB.Coin mCoin;

	public UIScrollView scrollView;

    /// <summary>
    /// Recomputes only the count label from the live proxies. The icon, name and grid stay as they
    /// were built by the last show call.
    /// </summary>
    public void OnRefresh()
    {

        if (null != mItem)
        {
            PlayerBagProxy _proxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
            uint itemCount = 0;
            // Lookup order is bag items first, then hero fragments, with 0 when the id is in
            // neither. For example, an id found only in heroFragmentItems with a server count of 7
            // produces 7.
            if (_proxy.packItems.ContainsKey((uint)mItem.ItemID))
            {
                itemCount = _proxy.packItems[(uint)mItem.ItemID].serverInfo.count;
            }
            else if (_proxy.heroFragmentItems.ContainsKey((uint)mItem.ItemID))
            {
                itemCount = _proxy.heroFragmentItems[(uint)mItem.ItemID].serverInfo.count;
            }

            // NGUI markup: [b] turns on bold and [4f392b] sets a brown text colour before the
            // localized prefix and again before the number.
            countLabel.text = "[b][4f392b]" + Game.GetLanguageByKey("BagUIName00000013") + " [4f392b]" + itemCount.ToString();
        }
        if (null != mCoin)
        {
            PlayerProxy _proxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            // The coin's ID doubles as the role-attribute key, so the returned attribute value is
            // shown as the owned amount.
            int coinCount = _proxy.RoleAttr(mCoin.ID);
            countLabel.text = "[b][4f392b]" + Game.GetLanguageByKey("BagUIName00000013") + " [4f392b]" + coinCount.ToString();
        }
    }

    /// <summary>
    /// 显示item详细信息
    /// </summary>
    public void ShowItemGetInfo(SanGuo.DB.Item item)
    {
        mItem = item;
        if (closeBtn != null)
        {
            // Assigning onClick replaces any earlier handler on the button rather than adding
            // another, so repeated shows do not stack close handlers.
            UIEventListener.Get(closeBtn.gameObject).onClick = OnClickClose;
            // Pushed only when a close button exists. OnClickClose pops one callback, so each show
            // that reaches this point should be paired with exactly one close to keep the
            // key-callback stack balanced.
            Game.Instance().PushKeyPressedCallBack(() =>
            {
                OnClickClose(null);
            });
        }        
        // Same two-dictionary count lookup as OnRefresh, done here because mItem was just
        // replaced.
        PlayerBagProxy _proxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        uint itemCount = 0;
        if (_proxy.packItems.ContainsKey((uint)item.ItemID))
        {
          
            itemCount = _proxy.packItems[(uint)item.ItemID].serverInfo.count;
           
        }
        else if (_proxy.heroFragmentItems.ContainsKey((uint)item.ItemID))
        {
            
            itemCount = _proxy.heroFragmentItems[(uint)item.ItemID].serverInfo.count;
          
        }

        countLabel.text = "[b][4f392b]" + Game.GetLanguageByKey("BagUIName00000013") + " [4f392b]" + itemCount.ToString();

		// The icon is created without a parent and then reparented under iconAttachObj. Unlike the
		// coin path, the result is used without a null check.
		GameObject itemObj = IconManager.GetInstance().GetIconByKey(null,item.ItemID, IconType.ItemIcon,10);
		// After reparenting, the local position, rotation and scale are reset so the icon sits
		// exactly on the anchor at unit scale, whatever transform it was created with.
		itemObj.transform.parent = iconAttachObj.transform;
		itemObj.transform.localPosition = Vector3.zero;
		itemObj.transform.localRotation = Quaternion.identity;
		itemObj.transform.localScale = Vector3.one;
		itemObj.layer = iconAttachObj.layer;

		nameLabel.text = "[b]" + Game.GetLanguageByKey(item.ItemName);
		// Copies the colour the icon prefab uses for its own name label, so the header name
		// matches the icon's styling.
		nameLabel.color = itemObj.GetComponent<UIIconManager>().iconName.color;
        #region 资源显示    
        List<SanGuo.DB.IDCount> ItemProduce = item.ItemProduce;
        HandleGoModlue(ItemProduce);
        #endregion
        // Reposition has to run after HandleGoModlue has added the new rows. ResetPosition then
        // scrolls the view back to its start for the new content.
        grid.Reposition();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }
    }
    /// <summary>
    /// 显示fragment详细信息
    /// </summary>
    /// <param name="item"></param>
    public void ShowHeroFragmentWndInfo(SanGuo.DB.Item item)
    {
        #region 资源显示     
        // Only rebuilds the source grid. It leaves mItem, the count, the icon, the name label and
        // the close wiring untouched, so those keep whatever an earlier show call set.
        List<SanGuo.DB.IDCount> ItemProduce = item.ItemProduce;
        HandleGoModlue(ItemProduce);
        #endregion
        grid.Reposition();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }
    }
    public void ShowGetCoinInfo(SanGuo.DB.Coin coin)
    {
        // Mirrors ShowItemGetInfo for a coin record. The count comes from PlayerProxy.RoleAttr
        // instead of the bag dictionaries.
        mCoin = coin;
        if (closeBtn != null)
        {
            UIEventListener.Get(closeBtn.gameObject).onClick = OnClickClose;
            Game.Instance().PushKeyPressedCallBack(() =>
            {
                OnClickClose(null);
            });
        }         
        PlayerProxy _proxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        int coinCount = _proxy.RoleAttr(coin.ID);
        countLabel.text = "[b][4f392b]" + Game.GetLanguageByKey("BagUIName00000013") + " [4f392b]" + coinCount.ToString();

		GameObject coinObj = IconManager.GetInstance().GetIconByKey(null,coin.ID, IconType.CoinIcon ,10);
		// If no icon exists for this coin, both the icon placement and the name label are skipped.
		// The count and the grid are still filled in.
		if(coinObj!=null)
    	{
		    coinObj.transform.parent = iconAttachObj.transform;
    		coinObj.transform.localPosition = Vector3.zero;
    		coinObj.transform.localRotation = Quaternion.identity;
    		coinObj.transform.localScale = Vector3.one;
			coinObj.layer = iconAttachObj.layer;
				
			// The header name is localized from the coin's ErrorDes field.
			nameLabel.text = "[b]" + Game.GetLanguageByKey(coin.ErrorDes);
			nameLabel.color = coinObj.GetComponent<UIIconManager>().iconName.color;
    	}
		
		
        #region 资源显示
        List<SanGuo.DB.IDCount> ItemProduce = coin.ItemProduce;
        HandleGoModlue(ItemProduce);        
       
        #endregion
        grid.Reposition();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }
    }


    /// <summary>
    /// 处理获取物品或货币的跳转模块
    /// </summary>
    /// <param name="ItemProduce"></param>
    private void HandleGoModlue(List<SanGuo.DB.IDCount> ItemProduce)
    {
        // Each old row is detached before Destroy because Unity destroys objects only at the end
        // of the frame. Without the detach, the grid.Reposition call later in the same frame would
        // still lay out the dying rows.
        BetterList<Transform> list = grid.GetChildList();
        foreach (Transform trans in list)
        {
            trans.parent = null;
            GameObject.Destroy(trans.gameObject);
        }
        
        // Each entry's id picks a handler, and ids that match no branch add nothing. The entry's
        // count is passed on and means something different per handler: a scene id, a league or
        // shop type, or a VIP level. Duplicate ids produce duplicate rows, in list order.
        if (ItemProduce.Count > 0)
        {
            for (int i = 0; i < ItemProduce.Count; i++)
            {
                if (ItemProduce[i].id == 45826)
                {
                    HandlePVEScene(ItemProduce[i].count);
                }
                else if (ItemProduce[i].id == 48896)
                {
                    HandleTrials();
                }
                else if (ItemProduce[i].id == 48640)
                {
                    HandleArena();
                }
                else if (ItemProduce[i].id == 51968)
                {
                    HandleLeague(ItemProduce[i].count);
                }
                else if (ItemProduce[i].id == 48384)
                {
                    HandleShop(ItemProduce[i].count);
                } //扭蛋
                else if (ItemProduce[i].id == 51712)
                {
                    HandleRecruit();
                }//限时扭蛋
                else if (ItemProduce[i].id == 51713)
                {
                    HandleRecruit(true);
                } //开启天赋
                else if (ItemProduce[i].id == 56833)
                {
                    HandleTalentChoose();
                } //VIP特权礼包
                else if (ItemProduce[i].id == 49666)
                {
                    HandleVipPay(ItemProduce[i].count);
                }//每日充值豪礼
                else if (ItemProduce[i].id == 53761)
                {
                    HandleDayPayGift();
                }//行会战
                else if (ItemProduce[i].id == 51971)
                {
                    HandleLeagueBattle();
                }
            }
        }
        else
        {
            // With no sources listed, a single placeholder row is shown with the ErrorCode0001
            // text and a black background, and no click handler.
            GameObject go = NGUITools.AddChild(grid.gameObject, gridItem.gameObject);
            NGUITools.SetActive(go, true);
            Transform tr = go.transform.Find("content");
            if (tr.GetComponent<UILabel>() != null)
            {
                tr.GetComponent<UILabel>().text = Game.GetLanguageByKey("ErrorCode0001");
            }
            var bg = go.transform.Find("Background").gameObject;
            UISprite bgSprite = bg.GetComponent<UISprite>();
            bgSprite.color = new Color32(0, 0, 0, 255);
        }
    }
    /// <summary>
    /// 处理每日充值豪礼
    /// </summary>
    private void HandleDayPayGift()
    {
        // Builds the daily-pay-gift row. Its click result is decided when the row is tapped, not
        // when it is built.
        GameObject go = NGUITools.AddChild(grid.gameObject, gridItem.gameObject);
        NGUITools.SetActive(go, true);
        Transform tr = go.transform.Find("content");
        UILabel lab = tr.GetComponent<UILabel>();
        Transform trs = go.transform.Find("openState");
        UILabel labs = trs.GetComponent<UILabel>();
        
        var icon = go.transform.Find("Sprite").gameObject;
        var iconSprite = icon.GetComponent<UISprite>();
        iconSprite.atlas = Game.GetResourceManager().GetIconAtlasByKey("TaskIcon10302");
        iconSprite.spriteName = "TaskIcon10302";
        if (lab != null)
        {
            lab.text = Game.GetLanguageByKey("ErrorCode0044");
            NGUITools.SetActive(labs.gameObject, false);
            UIEventListener.Get(go).onClick = (UnityEngine.GameObject obj) =>
            {
                VIPProxy _proxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
                // The VIP proxy flag is read at click time. A flag of zero or more jumps to the
                // gift module, and a negative flag sends a notification carrying the
                // already-claimed text instead.
                int flag =_proxy. mIsFirst2;
                if(flag >=0)
                {
                    Game.GetModuleJumpManager().JumpToModule(ModuleJumpManager.MODULE.ID_DAY_PAY_GIFT); 
                }
                else
                {
                    ((CALNEREN.Interfaces.INotifier)CALNEREN.Patterns.Facade.Instance).SendNotification(1114117, Game.GetLanguageByKey("DailyPayAlreadyGet"));
                }
            };        
        }
    }
	/// <summary>
    /// 处理武将天赋
    /// </summary>
    private void HandleTalentChoose()
    {
        // Builds the talent row. It is unlocked by player level, not by a proxy IsOpen check.
        GameObject go = NGUITools.AddChild(grid.gameObject, gridItem.gameObject);
        NGUITools.SetActive(go, true);
        Transform tr = go.transform.Find("content");
        UILabel lab = tr.GetComponent<UILabel>();
        Transform trs = go.transform.Find("openState");
        UILabel labs = trs.GetComponent<UILabel>();
        
        var icon = go.transform.Find("Sprite").gameObject;
        var iconSprite = icon.GetComponent<UISprite>();
        iconSprite.atlas = Game.GetResourceManager().GetIconAtlasByKey("DrillGround");
        iconSprite.spriteName = "DrillGround";
                  
            if (lab != null)
            {
                lab.text = string.Format("[321800]{0}",Game.GetLanguageByKey("AwakeSource"));
            }            
            // The unlock level is Value1 of talent base record 1. For example, with Value1 of 30,
            // a level-30 player gets a clickable row, while a level-29 player gets the locked row
            // with the ErrorCode0002 hint.
            SanGuo.DB.TalentBase talentBase = SanGuo.DB.DBStore.instance.getTalentBase(1);
            PlayerProxy _proxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            int level = _proxy.playerBaseInfo.level;
            if (level >= talentBase.Value1)
            {
                NGUITools.SetActive(labs.gameObject, false);
                UIEventListener.Get(go).onClick = (UnityEngine.GameObject obj) =>
                {
                    Game.GetModuleJumpManager().JumpToModule(ModuleJumpManager.MODULE.ID_MODULE_GET_TALENTCHOOSE);
                };
            }
            else
            {
                NGUITools.SetActive(labs.gameObject, true);
                labs.text = Game.GetLanguageByKey("ErrorCode0002");
                var bg = go.transform.Find("Background").gameObject;
                UISprite bgSprite = bg.GetComponent<UISprite>();
                // This background tint, a white icon and a visible openState label form the "not
                // open" look shared by the talent, scene, trials, arena, league and shop rows.
                bgSprite.color = new Color32(255, 215, 208, 255); 
                iconSprite.color = new Color32(255, 255, 255, 255); 
            }       
        
    }
    /// <summary>
    /// 处理Vip礼包
    /// </summary>
    private void HandleVipPay(int vipLevel)
    {
        // The VIP level from the source entry is used both as the format argument of the
        // ErrorCode0045 text and as the jump argument, so the row opens that level's gift.
        GameObject go = NGUITools.AddChild(grid.gameObject, gridItem.gameObject);
        NGUITools.SetActive(go, true);
        Transform tr = go.transform.Find("content");
        UILabel lab = tr.GetComponent<UILabel>();
        Transform trs = go.transform.Find("openState");
        UILabel labs = trs.GetComponent<UILabel>();

        var icon = go.transform.Find("Sprite").gameObject;
        var iconSprite = icon.GetComponent<UISprite>();
        iconSprite.atlas = Game.GetResourceManager().GetIconAtlasByKey("TaskIcon10302");
        iconSprite.spriteName = "TaskIcon10302";
        if (lab != null)
        {
            lab.text = Game.GetLanguageByKey("ErrorCode0045", vipLevel);
            NGUITools.SetActive(labs.gameObject, false);
            UIEventListener.Get(go).onClick = (UnityEngine.GameObject obj) =>
            {
                Game.GetModuleJumpManager().JumpToModule(ModuleJumpManager.MODULE.ID_VIP_GIFT, vipLevel); 
            };
        }
    }

    /// <summary>
    /// 处理扭蛋
    /// </summary>
    private void HandleRecruit(bool isLimitTime =false)
    {
        // A single template serves both recruit rows. The regular one always gets a click jump,
        // while the limited-time one is gated by VIP level.
        GameObject go = NGUITools.AddChild(grid.gameObject, gridItem.gameObject);
        NGUITools.SetActive(go, true);
        Transform tr = go.transform.Find("content");
        UILabel lab = tr.GetComponent<UILabel>();
        Transform trs = go.transform.Find("openState");
        UILabel labs = trs.GetComponent<UILabel>();

        var icon = go.transform.Find("Sprite").gameObject;
        var iconSprite = icon.GetComponent<UISprite>();
        iconSprite.atlas = Game.GetResourceManager().GetIconAtlasByKey("TaskIcon10204");
        iconSprite.spriteName = "TaskIcon10204";
        if (lab != null)
        {
            if (isLimitTime)
            {
                lab.text = Game.GetLanguageByKey("ErrorCode0033");
            }
            else
            {
                lab.text = Game.GetLanguageByKey("ErrorCode0041");
            }
            if (!isLimitTime)
            {
                 NGUITools.SetActive(labs.gameObject, false);
                 UIEventListener.Get(go).onClick = (UnityEngine.GameObject obj) =>
                 {
                     Game.GetModuleJumpManager().JumpToModule(ModuleJumpManager.MODULE.ID_MODULE_RECRUIT);
                 };
            }
            else
            {
               PlayerProxy _proxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                // The required VIP level is parsed from the Value text of recruit base record 19,
                // and the player's vipLevel must be at least that to get the click jump.
                SanGuo.DB.RecruitBase rBase = SanGuo.DB.DBStore.instance.getRecruitBase(19);
                int level = 5;
                int.TryParse(rBase.Value, out level);
                if (_proxy.vipLevel >= level)
                {
                    NGUITools.SetActive(labs.gameObject, false);
                    labs.text = Game.GetLanguageByKey("ErrorCode0046");
                    UIEventListener.Get(go).onClick = (UnityEngine.GameObject obj) =>
                    {
                        Game.GetModuleJumpManager().JumpToModule(ModuleJumpManager.MODULE.ID_MODULE_RECRUIT);
                    };
                }
                else
                {
                    NGUITools.SetActive(labs.gameObject, true);
                    labs.text = Game.GetLanguageByKey("ErrorCode0046");
                    var bg = go.transform.Find("Background").gameObject;
                    UISprite bgSprite = bg.GetComponent<UISprite>();
                    // Below the required VIP level, the row is faded instead of tinted: the
                    // background at alpha 80 and the icon at 128. No click handler is attached.
                    bgSprite.color = new Color32(255, 255, 255, 80);
                    iconSprite.color = new Color32(255, 255, 255, 128); 
                }
            }
        }
    }
    /// <summary>
    /// 处理关卡
    /// </summary>
    /// <param name="sceneID"></param>

    private void HandlePVEScene(int sceneID)
    {
        // A scene id of 0 produces a faded row with the ErrorCode0043 text. A non-zero id whose
        // scene the PVE proxy cannot resolve adds no row at all.
        if (sceneID != 0)
        {
            PVEProxy _proxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
            PVEProxy.ChapterScene cs = _proxy.GetSceneBySceneID(sceneID);
            if (cs != null && cs.scene != null)
            {
                GameObject go = NGUITools.AddChild(grid.gameObject, gridItem.gameObject);
                NGUITools.SetActive(go, true);
                // The scene id is stored in the row's name because OnClickGoPVEScene receives only
                // the GameObject and parses its name back into the id.
                go.name = sceneID.ToString();
                Transform tr = go.transform.Find("content");
                UILabel lab = tr.GetComponent<UILabel>();
                Transform trs = go.transform.Find("openState");
                UILabel labs = trs.GetComponent<UILabel>();
                var icon = go.transform.Find("Sprite").gameObject;
                var iconSprite = icon.GetComponent<UISprite>();
                iconSprite.atlas = Game.GetResourceManager().GetIconAtlasByKey("TaskIcon10101");
                iconSprite.spriteName = "TaskIcon10101"; 
                // Any open state other than CLOSE makes the row clickable. The CLOSE state keeps
                // the scene name but adds the locked look and the ErrorCode0002 hint.
                if (cs.openSate != PVEProxy.ChapterScene.OpenSate.CLOSE)
                {
                    UIEventListener.Get(go).onClick = OnClickGoPVEScene;
                    if (lab != null)
                    {
                        lab.text = Game.GetLanguageByKey(cs.scene.CarbonName);
                    }
                    NGUITools.SetActive(labs.gameObject, false);
                }
                else
                {
                    if (lab != null)
                    {
                        lab.text = Game.GetLanguageByKey(cs.scene.CarbonName);
                    }
                    NGUITools.SetActive(labs.gameObject, true);
                    labs.text = Game.GetLanguageByKey("ErrorCode0002");
                    var bg = go.transform.Find("Background").gameObject;
                    UISprite bgSprite = bg.GetComponent<UISprite>();
                    bgSprite.color = new Color32(255, 215, 208, 255); 
                    iconSprite.color = new Color32(255, 255, 255, 255); 
                }
            }
        }
        else
        {
            // The zero-id row uses the faded style, like the under-level limited recruit row, with
            // openState hidden and no click handler.
            GameObject go = NGUITools.AddChild(grid.gameObject, gridItem.gameObject);
            NGUITools.SetActive(go, true);
            Transform tr = go.transform.Find("content");
            UILabel lab = tr.GetComponent<UILabel>();
            Transform trs = go.transform.Find("openState");
            UILabel labs = trs.GetComponent<UILabel>();
            labs.gameObject.SetActive(false);
            lab.text = Game.GetLanguageByKey("ErrorCode0043");
            var icon = go.transform.Find("Sprite").gameObject;
            var iconSprite = icon.GetComponent<UISprite>();
            iconSprite.atlas = Game.GetResourceManager().GetIconAtlasByKey("TaskIcon10101");
            iconSprite.spriteName = "TaskIcon10101";
                var bg = go.transform.Find("Background").gameObject;
                UISprite bgSprite = bg.GetComponent<UISprite>();
            bgSprite.color = new Color32(255, 255, 255, 80);
                iconSprite.color = new Color32(255, 255, 255, 128); 
        }
    }

    /// <summary>
    /// 处理试炼场
    /// </summary>
    private void HandleTrials()
    {
        // Sets the trials label and, when HeroTrialProxy.IsOpen returns false, the locked look. No
        // click handler is attached in this method.
        GameObject go = NGUITools.AddChild(grid.gameObject, gridItem.gameObject);
        NGUITools.SetActive(go, true);
        Transform tr = go.transform.Find("content");
        UILabel lab = tr.GetComponent<UILabel>();
        Transform trs = go.transform.Find("openState");
        UILabel labs = trs.GetComponent<UILabel>();
        
        if (lab != null)
        {   
          
            lab.text = Game.GetLanguageByKey("ErrorCode0003");
            HeroTrialProxy _proxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(HeroTrialProxy.NAME) as HeroTrialProxy;
            if (_proxy.IsOpen() == false)
            {
                NGUITools.SetActive(labs.gameObject, true);
                labs.text = Game.GetLanguageByKey("ErrorCode0002");
                var bg = go.transform.Find("Background").gameObject;
                var icon = go.transform.Find("Sprite").gameObject;
                UISprite bgSprite = bg.GetComponent<UISprite>();
                UISprite iconSprite = icon.GetComponent<UISprite>();

                bgSprite.color = new Color32(255, 215, 208, 255);
                iconSprite.color = new Color32(255, 255, 255, 255);
            }
            
        }
    }
    /// <summary>
    /// Closes this window with the same false flag as OnClickClose, but skips its sound, callback
    /// pop and RefreshWnds, then jumps to the trials module.
    /// </summary>
    public void GoToTrials(GameObject go)
    {
        Game.GetUIManager().CloseWnd(ItemCoinGetWnd.NAME, false);
        Game.GetModuleJumpManager().JumpToModule(ModuleJumpManager.MODULE.ID_MODULE_TRIALS);
    }
    /// <summary>
    /// 处理竞技场
    /// </summary>
    private void HandleArena()
    {
        // Same pattern as HandleTrials, but gated by ArenaProxy.IsOpen.
        GameObject go = NGUITools.AddChild(grid.gameObject, gridItem.gameObject);
        NGUITools.SetActive(go, true);
        Transform tr = go.transform.Find("content");
        UILabel lab = tr.GetComponent<UILabel>();
        Transform trs = go.transform.Find("openState");
        UILabel labs = trs.GetComponent<UILabel>();
        if (lab != null)
        {
            lab.text = Game.GetLanguageByKey("ErrorCode0004");
            ArenaProxy _proxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(ArenaProxy.NAME) as ArenaProxy;
            if (_proxy.IsOpen() == false)
            {
                NGUITools.SetActive(labs.gameObject, true);
                labs.text = Game.GetLanguageByKey("ErrorCode0002");

                var bg = go.transform.Find("Background").gameObject;
                var icon = go.transform.Find("Sprite").gameObject;
                UISprite bgSprite = bg.GetComponent<UISprite>();
                UISprite iconSprite = icon.GetComponent<UISprite>();

                bgSprite.color = new Color32(255, 215, 208, 255);
                iconSprite.color = new Color32(255, 255, 255, 255);
            }
        }
    }
    /// <summary>
    /// Closes this window, then jumps to the arena module.
    /// </summary>
    public void GoToArena(GameObject go)
    {
        Game.GetUIManager().CloseWnd(ItemCoinGetWnd.NAME, false);
        Game.GetModuleJumpManager().JumpToModule(ModuleJumpManager.MODULE.ID_MODULE_ARENA);
    }
    /// <summary>
    /// 处理行会
    /// </summary>
    private void HandleLeague(int type)
    {
        // A type of 1 or 2 selects the label. Any other type leaves the template's label text.
        GameObject go = NGUITools.AddChild(grid.gameObject, gridItem.gameObject);
        NGUITools.SetActive(go, true);
        Transform tr = go.transform.Find("content");
        UILabel lab = tr.GetComponent<UILabel>();
        Transform trs = go.transform.Find("openState");
        UILabel labs = trs.GetComponent<UILabel>();
        if (lab != null)
        {
            if (type == 1)
            {
                lab.text = Game.GetLanguageByKey("ErrorCode0005");
            }
            else if (type == 2)
            {
                lab.text = Game.GetLanguageByKey("ErrorCode0006");
            }
            ArmyMainProxy _proxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(ArmyMainProxy.NAME) as ArmyMainProxy;
            // ArmyMainProxy.IsOpen returns a state: 2 is treated as open, 1 and 0 pick different
            // lock hints, and any other value shows openState with the template text.
            int state = _proxy.IsOpen();
            if (state == 2)
            {
                // The open row is named "League1" or "League2" because GoToLeague reads that name
                // to choose its target. No click handler is attached in this method.
                go.name = "League" + type.ToString();
            }
            else
            {
                NGUITools.SetActive(labs.gameObject, true);
                if (state == 1)
                {
                    labs.text = Game.GetLanguageByKey("ErrorCode0007");
                }
                else if (state == 0)
                {
                    labs.text = Game.GetLanguageByKey("ErrorCode0002");
                }
               
                var bg = go.transform.Find("Background").gameObject;
                var icon = go.transform.Find("Sprite").gameObject;
                UISprite bgSprite = bg.GetComponent<UISprite>();
                UISprite iconSprite = icon.GetComponent<UISprite>();

                bgSprite.color = new Color32(255, 215, 208, 255);
                iconSprite.color = new Color32(255, 255, 255, 255);
            }
        }
    }
    /// <summary>
    /// 处理行会战
    /// </summary>
    private void HandleLeagueBattle()
    {
        // Uses the same ArmyMainProxy.IsOpen states as HandleLeague, but the open case attaches
        // its click jump directly.
        GameObject go = NGUITools.AddChild(grid.gameObject, gridItem.gameObject);
        NGUITools.SetActive(go, true);
        Transform tr = go.transform.Find("content");
        UILabel lab = tr.GetComponent<UILabel>();
        Transform trs = go.transform.Find("openState");
        UILabel labs = trs.GetComponent<UILabel>();
        if (lab != null)
        { 
            lab.text = Game.GetLanguageByKey("GuildBattleTitle00054");
            labs.gameObject.SetActive(false);
            var bg = go.transform.Find("Background").gameObject;
            var icon = go.transform.Find("Sprite").gameObject;
            UISprite bgSprite = bg.GetComponent<UISprite>();
            UISprite iconSprite = icon.GetComponent<UISprite>();
            iconSprite.atlas = Game.GetResourceManager().GetIconAtlasByKey("TaskIcon10302");
            iconSprite.spriteName = "TaskIcon10403";

            ArmyMainProxy _proxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(ArmyMainProxy.NAME) as ArmyMainProxy;
            int state = _proxy.IsOpen();
            if (state == 2)
            {
                UIEventListener.Get(go).onClick = (gameobj) =>
                {
                    // Before jumping, every window except the four listed ones is closed. This
                    // also removes this window without going through OnClickClose.
                    Game.GetUIManager().CloseAllWndExcept(ErrorCodeWnd.NAME, GuideWnd.NAME, TopLoadingWnd.NAME, MainSceneWnd.NAME);
                    Game.GetModuleJumpManager().JumpToModule(ModuleJumpManager.MODULE.ID_MODULE_LEAGUE);
                };
            }
            else
            {
                NGUITools.SetActive(labs.gameObject, true);
                if (state == 1)
                {
                    labs.text = Game.GetLanguageByKey("GuildBattleTitle00057");
                }
                else if (state == 0)
                {
                    labs.text = Game.GetLanguageByKey("GuildBattleTitle00056");
                }
                bgSprite.color = new Color32(255, 215, 208, 255);
                iconSprite.color = new Color32(255, 255, 255, 255);
            }           
        }
    }

    /// <summary>
    /// The target comes from the row name set by HandleLeague. A name other than "League1" or
    /// "League2" still closes the window but jumps nowhere.
    /// </summary>
    public void GoToLeague(GameObject go)
    {
        Game.GetUIManager().CloseWnd(ItemCoinGetWnd.NAME, false);
        if (go.name == "League1")
        {
            Game.GetModuleJumpManager().JumpToModule(ModuleJumpManager.MODULE.ID_MODULE_LEAGUE_CARBON);
        }
        else if (go.name == "League2")
        {
            Game.GetModuleJumpManager().JumpToModule(ModuleJumpManager.MODULE.ID_MODULE_LEAGUE_MONSTER);
        }
    }
    /// <summary>
    /// 处理商店
    /// </summary>
    private void HandleShop(int type)
    {
        GameObject go = NGUITools.AddChild(grid.gameObject, gridItem.gameObject);
        NGUITools.SetActive(go, true);
        Transform tr = go.transform.Find("content");
        UILabel lab = tr.GetComponent<UILabel>();
        Transform trs = go.transform.Find("openState");
        UILabel labs = trs.GetComponent<UILabel>();
        if (lab != null)
        {
            // The label key is built from the shop type padded to two digits. For example, type 3
            // gives "ShopName0003" and type 12 gives "ShopName0012".
            lab.text = Game.GetLanguageByKey(string.Format("ShopName00{0:00}", type));            
            
            var icon = go.transform.Find("Sprite").gameObject;
            var iconSprite = icon.GetComponent<UISprite>();
            iconSprite.atlas = Game.GetResourceManager().GetIconAtlasByKey("TaskIcon10302");
            iconSprite.spriteName = "TaskIcon10302";
            MallProxy _proxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
            // Only shops that MallProxy reports open get a name and click handler. A closed shop
            // gets the locked look and stays unnamed.
            if (_proxy.IsOpenThisShopType(type))
            {
                go.name = "Shop"+type.ToString();
                UIEventListener.Get(go).onClick = GoToShop;
                labs.gameObject.SetActive(false);
            }
            else
            {
                NGUITools.SetActive(labs.gameObject, true);
                labs.text = Game.GetLanguageByKey("ErrorCode0002");
                var bg = go.transform.Find("Background").gameObject;
                UISprite bgSprite = bg.GetComponent<UISprite>();

                bgSprite.color = new Color32(255, 215, 208, 255);
                iconSprite.color = new Color32(255, 255, 255, 255);
            }
        }
    }
    public void GoToShop(GameObject go)
    {
        if (go.name.StartsWith("Shop"))
        {
            // Strips the four-character "Shop" prefix, so a row named "Shop12" yields "12", which
            // is parsed to 12 and passed as the jump argument.
            string tmpStr = go.name.Substring(4,go.name.Length-4);
            int shopType = 1;
            int.TryParse(tmpStr, out shopType);
            Game.GetModuleJumpManager().JumpToModule(ModuleJumpManager.MODULE.ID_MODULE_SHOP, shopType);
        }
    }
    /// <summary>
    /// The row name set by HandlePVEScene is parsed to an int and then turned back into a string
    /// for ModuleJumpManager.HandleGoPVEScene. A non-numeric name arrives there as "0".
    /// </summary>
    public void OnClickGoPVEScene(GameObject obj)
    {
        int sceneID = 0;
        int.TryParse(obj.name, out sceneID);
        ModuleJumpManager.HandleGoPVEScene(sceneID.ToString());
    }

    /// <summary>
    /// Pops the key callback pushed by the show method, plays the close sound, closes this window,
    /// then refreshes the remaining windows so they can redraw after it is gone.
    /// </summary>
    public void OnClickClose(GameObject obj)
    {
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(EAudioUIType.Close);
        Game.GetUIManager().CloseWnd(ItemCoinGetWnd.NAME, false);
        Game.GetUIManager().RefreshWnds();
    }
}
