/*
 * Drives a hero panel with two independent parts: breakthrough (raising the grade) and star-up.
 * SetHeroExceedInfo chooses between an open layout and a locked layout, depending on whether the
 * gift row has a NextID. OpenUI fills the open layout with stat deltas, the silver cost, the
 * required items and the next gift prop to unlock. OpenUI then calls ExceedHero, which sets lvbl,
 * itembl, starBl and copperBl and the combined satisfy flag that MSGHeroExceed reads when the
 * button is clicked. SetHeroStar separately fills the star-up cost, material icon and progress
 * bar, sets StarBl for MSGHeroStar, and at max star may switch to the hero soul view built by
 * SetHeroSoul.
 */
using System;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using CALNEREN.Views;
using SanGuo.DB;
using UnityEngine;

/// <summary>
/// Fields are assigned in the Unity inspector; only heroFragTransComp and transBtn are null-checked
/// before use, so every other reference must be set on the prefab.
/// </summary>
public class UI_HeroExceed : MonoBehaviour
{
    public UILabel grade;
    public UILabel addGrade;
    public UILabel hpBase;
    public UILabel addHpBase;
    public UILabel patkBase;
    public UILabel addpatkBase;
    public UILabel pdefBase;
    public UILabel addPdefBase;
    public UILabel matkBase;
    public UILabel addMatkBase;
    public UILabel mdefBase;
    public UILabel addMdefBase;
    public UILabel astrictLv;
    public GameObject exceedBtn;
    public UI_SkillUpgrade skill1;
    public UI_SkillUpgrade skill2;
    /// <summary>
    /// Slots for required breakthrough items. OpenUI fills the first GiftItem.Count of them and
    /// hides the rest, and SetItemPos indexes up to three, so a gift row with three items needs at
    /// least three slots.
    /// </summary>
    public UI_ExceedItem[] exceedItem;
    public UI_EmbattleErr err;

    public UISprite openSkillSp;
    public UILabel openSkillLabel;
    public UILabel openSkillType;
    public GameObject openWnd;

    public GameObject closeWnd;
    public UILabel closeHpBase;
    public UILabel closePatkBase;
    public UILabel closePdefBase;
    public UILabel closeMdefBase;
    public UILabel closeMatkBase;
    public UI_SkillUpgrade closeSkill1;
    public UI_SkillUpgrade closeSkill2;
    public UI_SkillUpgrade closeSkill3;
    public UI_HeroSkillDetailed skillDetailed;
    public UISpriteAnimation eff1;
    public UISpriteAnimation eff2;

    public GameObject starCopper;
    public GameObject copper;

    /// <summary>
    /// Unique id of the hero from the last SetHeroExceedInfo call. Both the breakup and star-up
    /// requests send it, so SetHeroExceedInfo must run before either button is used.
    /// </summary>
    private ulong uid;
    /// <summary>
    /// Current breakthrough grade, set in OpenUI and passed with the clicked gift prop id to the
    /// skill detail popup.
    /// </summary>
    private int gride;
    public GameObject iconPar;
    public UILabel starUpSlider;
    public GameObject addStarUp;
    public GameObject starUpBtn;
    public UISlider starSlider;
    public GameObject openSkill;
    public GameObject openLabel;
    public GameObject openLabel1;
    public GameObject closeLabel;
    /// <summary>
    /// Silver cost of the current star-up, taken from HeroStar.Cost[0]. MSGHeroStar passes it to
    /// the gold check; it keeps its previous value when the star row has no cost.
    /// </summary>
    private int starCopperNum = 0;
    /// <summary>
    /// Silver cost of the next breakthrough, from HeroGift.Cost[0], which MSGHeroExceed passes to
    /// the same gold check.
    /// </summary>
    private int grideCopperNum;

    public UIButton transBtn;
    public HeroFragTransComponent heroFragTransComp;
    public GameObject heroStarWnd;
    public GameObject heroSoulWnd;
    /// <summary>
    /// Icon object shown in the soul window. SetHeroSoul hands it back to GetIconByKey on every
    /// call, so one object is reused across refreshes.
    /// </summary>
    private GameObject heroSoulObj;

    // 是否满足突破
    private bool satisfy = true;
    /// <summary>
    /// Results of the last ExceedHero run: level at the gift's limit, all required items owned,
    /// star high enough, and enough silver for the first cost entry. MSGHeroExceed reads only lvbl
    /// and itembl to pick its message.
    /// </summary>
    private bool lvbl;
    private bool itembl;
    private bool starBl;
    private bool copperBl;
    /// <summary>
    /// Item id of the first star-up material, recorded by SetHeroStar. While it is zero,
    /// MSGStarStock returns without doing anything.
    /// </summary>
    private int starTid;
    // 是否满足升星1
    private bool costBl;


    /// <summary>
    /// Star-up readiness from info.HeroStarUpgrade; it is a separate field from the lowercase
    /// starBl used for breakthrough. MSGHeroStar sends a request only when it is true.
    /// </summary>
    private bool StarBl;

    void Start()
    {
        // Only the breakthrough button is wired here; the star-up and stock buttons are wired
        // again each time SetHeroStar runs.
        UIEventListener.Get(exceedBtn).onClick = MSGHeroExceed;
    }

    void Update()
    {
    }

	/// <summary>
	/// Starts both effects together, and only when neither is already playing, so repeated calls do
	/// not restart an effect mid-play.
	/// </summary>
	void playUIEff()
	{
		if (!eff1.isPlaying && !eff2.isPlaying )
		{
			eff1.PlayUIEff();
			eff2.PlayUIEff();
		}
	}

    /// <summary>
    /// Fills the locked layout with the hero's base stats and the three skill ids of the gift row.
    /// Each skill object opens the detail popup, which parses the clicked object's name as the prop
    /// id.
    /// </summary>
    private void CloseUI(heroExceedData exceedData)
    {
        closeHpBase.text = String.Format("[b]{0}[-]", exceedData.hpBase);
        closePatkBase.text = String.Format("[b]{0}[-]", exceedData.patkBase);
        closeMatkBase.text = String.Format("[b]{0}[-]", exceedData.matkBase);
        closeMdefBase.text = String.Format("[b]{0}[-]", exceedData.mdefBase);
        closePdefBase.text = String.Format("[b]{0}[-]", exceedData.pdefBase);

        HeroGift data = SanGuo.DB.DBStore.instance.getHeroGift(exceedData.giftID);

        closeSkill1.SetSkillID(data.GiftSkillID);
        closeSkill2.SetSkillID(data.SkillID);
        closeSkill3.SetSkillID(data.AngerSkillID);

        UIEventListener.Get(closeSkill1.gameObject).onClick = MSGSkillDetailed;
        UIEventListener.Get(closeSkill2.gameObject).onClick = MSGSkillDetailed;
        UIEventListener.Get(closeSkill3.gameObject).onClick = MSGSkillDetailed;
    }

    /// <summary>
    /// Fills the open layout. The order matters: cost and item slots are filled first, then
    /// ExceedHero decides satisfy, and the button's Shade child is set from that result.
    /// </summary>
    private void OpenUI(heroExceedData exceedData)
    {
        // Kept for MSGSkillDetailed, which forwards it to the detail popup.
        gride = exceedData.grade;
        grade.text = String.Format("[b]+{0}[-]", exceedData.grade);
        addGrade.text = String.Format("[b]+{0}[-]", exceedData.addGrade);
        hpBase.text = String.Format("[b]{0}[-]", exceedData.hpBase);
        addHpBase.text = String.Format("[b]{0}[-]", exceedData.addHpBase);
        patkBase.text = String.Format("[b]{0}[-]", exceedData.patkBase);
        addpatkBase.text = String.Format("[b]{0}[-]", exceedData.addPatkBase);
        pdefBase.text = String.Format("[b]{0}[-]", exceedData.pdefBase);
        addPdefBase.text = String.Format("[b]{0}[-]", exceedData.addPdefBase);
        matkBase.text = String.Format("[b]{0}[-]", exceedData.matkBase);
        addMatkBase.text = String.Format("[b]{0}[-]", exceedData.addMatkBase);
        mdefBase.text = String.Format("[b]{0}[-]", exceedData.mdefBase);
        addMdefBase.text = String.Format("[b]{0}[-]", exceedData.addMdefBase);
        astrictLv.text = exceedData.astrictLv;

        var player = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        HeroGift data = SanGuo.DB.DBStore.instance.getHeroGift(exceedData.giftID);
        // The cost label is the child named Num under the copper object.
        var silverObj = copper.GetComponentByLocalPath<Transform>("Num").gameObject;
        // Only the first Cost entry is shown and stored. With no entries the cost display is
        // hidden and grideCopperNum keeps its old value.
        if (data.Cost.Count > 0)
        {
            silverObj.GetComponent<UILabel>().text = String.Format("[b]{0}", data.Cost[0].count);
            copper.SetActive(true);
            grideCopperNum = data.Cost[0].count;
            // The label is red when the player's silver is below the cost and green otherwise; for
            // example, 900 silver against a cost of 1000 shows red.
            if (player.silver < data.Cost[0].count)
            {
                silverObj.GetComponent<UILabel>().color = Color.red;
            }
            else
            {
                silverObj.GetComponent<UILabel>().color = new Color32(59, 218, 60, 255);
            }
        }
        else
        {
            copper.SetActive(false);
        }

        if (data.GiftPropId.Count != 0)
        {
            for (var i = 0; i < data.GiftPropId.Count;i++ )
            {
                var skillProp = DBStore.instance.getHeroGiftProp(data.GiftPropId[i]);
                // Picks the first gift prop whose GiftLv is above the row's GiftLv, then stops.
                // For example, with a current GiftLv of 2 and props at levels 1, 3 and 5, the
                // level-3 prop is shown.
                if (skillProp != null && skillProp.GiftLv > data.GiftLv)
                {
                    if (Game.GetResourceManager().GetIconAtlasByKey(skillProp.Icon) != null)
                    {
                        openSkillSp.atlas = Game.GetResourceManager().GetIconAtlasByKey(skillProp.Icon);
                        openSkillSp.spriteName = skillProp.Icon;
                        // The sprite object is renamed to the prop id so MSGSkillDetailed can
                        // parse it back from go.name. The rename happens only when the atlas
                        // lookup succeeds.
                        openSkillSp.name = skillProp.GiftPropId.ToString();
                    }
                    openSkillLabel.text = Game.GetLanguageByKey("HeroUI000079", CommonDefine.SkillColor(4, Game.GetLanguageByKey(skillProp.NameID)));
                    openSkillType.text = Game.GetLanguageByKey("SkillType000003");
                    UIEventListener.Get(openSkillSp.gameObject).onClick = MSGSkillDetailed;
                    break;
                }
            }
        }

        var playerBag = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        // Fills one slot per required item and hides the rest; with two required items and three
        // slots, slot index 2 is hidden.
        for (int i = 0; i < this.exceedItem.Length; i++)
        {
            if (i < data.GiftItem.Count)
            {
                ExceedItemData di = new ExceedItemData();
                Item item = SanGuo.DB.DBStore.instance.getItem(data.GiftItem[i].id);
                di.icon = item.ItemIcon;
                di.star = item.ItemColor;
                di.sum = data.GiftItem[i].count;
                di.tid = data.GiftItem[i].id;

                // Type-4 items take their owned count from heroFragmentItems, keyed by item id;
                // other items are matched in packItems by clientInfo.ItemID. If several entries
                // match, the last one wins; if none match, maxSum is not assigned here.
                if (item.ItemType == 4)
                {
                    foreach (var item1 in playerBag.heroFragmentItems)
                    {
                        if (item1.Key == item.ItemID)
                        {
                            di.maxSum = (int)item1.Value.serverInfo.count;
                        }
                    }
                }
                else
                {
                    foreach (var v in playerBag.packItems)
                    {
                        if (v.Value.clientInfo.ItemID == item.ItemID)
                        {
                            di.maxSum = (int)v.Value.serverInfo.count;
                        }
                    }
                }
                this.exceedItem[i].SetExceedItemData(di);
            }
            else
            {
                this.exceedItem[i].gameObject.SetActive(false);
            }

        }
        // Recenters the visible slots for the number of required items.
        SetItemPos(data.GiftItem.Count);

        // Sets satisfy and the four check flags. ExceedHero fetches the fragment items itself in
        // addition to the packItems passed in.
        satisfy = ExceedHero(exceedData.lv, data.GiftLvLimit, data.GiftItem, playerBag.packItems, exceedData.star, data.NeedStar, data);

        GameObject shade = exceedBtn.GetComponentByLocalPath<Transform>("Shade").gameObject;

        // The Shade child is shown when every breakthrough condition holds and hidden otherwise.
        if (satisfy)
        {
            shade.SetActive(true);
        }
        else
        {
            shade.SetActive(false);
        }


    }

    /// <summary>
    /// Lays out up to three slots in one row at y -88, 110 units apart and centered around x -30;
    /// two items go to -85 and 25. Any other count, including zero or more than three, leaves the
    /// positions unchanged.
    /// </summary>
    void SetItemPos(int num)
    {
        switch (num)
        {
            case 1:
                exceedItem[0].transform.localPosition = new Vector3(-30, -88, 0);
                break;
            case 2:
                exceedItem[0].transform.localPosition = new Vector3(-85, -88, 0);
                exceedItem[1].transform.localPosition = new Vector3(25, -88, 0);
                break;
            case 3:
                exceedItem[0].transform.localPosition = new Vector3(-140, -88, 0);
                exceedItem[1].transform.localPosition = new Vector3(-30, -88, 0);
                exceedItem[2].transform.localPosition = new Vector3(80, -88, 0);
                break;
        }
    }

    public void ShowEff()
    {
        // Effects play only while this panel's own GameObject is active.
        if (gameObject.activeSelf)
        {
            playUIEff();
        }
    }

    /// <summary>
    /// Entry point for the breakthrough part. A nonzero NextID means a further breakthrough exists:
    /// the slots are reactivated before OpenUI hides the unused ones, and the button is made opaque
    /// and clickable. Otherwise the closed label is shown and every slot, the shade and the cost
    /// are hidden.
    /// </summary>
    public void SetHeroExceedInfo(heroExceedData exceedData)
    {
        uid = exceedData.uid;
        // The result of getHeroGift is dereferenced directly, so the gift id must exist in the
        // database.
        if (DBStore.instance.getHeroGift(exceedData.giftID).NextID != 0)
        {
            for (var i = 0; i < exceedItem.Length; i++)
            {
                exceedItem[i].gameObject.SetActive(true);
            }
            OpenUI(exceedData);
            openWnd.gameObject.SetActive(true);
            closeWnd.gameObject.SetActive(false);
            openLabel.SetActive(true);
            openLabel1.SetActive(true);
            openSkill.SetActive(true);
            closeLabel.SetActive(false);
            SetStarUpBtnAlpha(1f, exceedBtn);
            exceedBtn.GetComponent<BoxCollider>().enabled = true;

        }
        else
        {
            openLabel.SetActive(false);
            openLabel1.SetActive(false);
            openSkill.SetActive(false);
            closeLabel.SetActive(true);
            for (int i = 0; i < exceedItem.Length; i++)
            {
                exceedItem[i].gameObject.SetActive(false);
            }

            // The button is dimmed to 0.2 alpha and its collider is disabled, so MSGHeroExceed
            // cannot be triggered in the locked state.
            SetStarUpBtnAlpha(0.2f, exceedBtn);
            exceedBtn.GetComponent<BoxCollider>().enabled = false;
            var shade = exceedBtn.GetComponentByLocalPath<Transform>("Shade").gameObject;
            shade.SetActive(false);
            copper.SetActive(false);
        }
    }


    /// <summary>
    /// Opens the detail popup for the clicked object, taking the prop id from go.name; a
    /// non-numeric name leaves id at 0 after TryParse.
    /// </summary>
    private void MSGSkillDetailed(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        int id = 0;
        int.TryParse(go.name, out id);
        skillDetailed.ShowSkillGiftProp(id, gride);
    }

    /// <summary>
    /// When satisfy is true, it sends the breakup request for uid. Otherwise, if PlayerInfoCheck
    /// returns true for grideCopperNum, it reports the level shortfall first and the item shortfall
    /// second. If both of those pass, no message is sent here.
    /// </summary>
    public void MSGHeroExceed(GameObject go)
    {
        if (!satisfy)
        {
            Game.GetAudioManager().PlayUIAudio(1002);
            if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_GOLD, grideCopperNum))
            {
                if (!lvbl)
                {
                    // The level message takes precedence: a hero below GiftLvLimit gets this
                    // message even if items are also missing.
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("BreakupUI000005"));
                    return;
                }
                if (!itembl)
                {
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("BreakupUI000006"));
                    return;
                }
            }
        }
        else
        {
            Game.GetAudioManager().PlayUIAudio(1005);
            // The request is sent through the HeroProxy, whatever the local variable is called.
            var playerBag = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            playerBag.SendReqHeroBreakUp(uid);
        }

        
    }

    /// <summary>
    /// Sends the star-up request when StarBl from the last SetHeroStar is true. Otherwise, when the
    /// gold check on starCopperNum returns true, it plays a sound and shows a notice.
    /// </summary>
    public void MSGHeroStar(GameObject go)
    {
        var player = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (StarBl)
        {
            Game.GetAudioManager().PlayUIAudio(700015);
            HeroProxy.SendReqHeroStarUp(uid);
        }
        else
        {
            if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_GOLD, starCopperNum))
            {
                Game.GetAudioManager().PlayUIAudio(700012);
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("HeroUI000085"));
            }
        }
    }

    /// <summary>
    /// Evaluates every breakthrough condition, storing each in its own field and resetting all four
    /// first so earlier results cannot carry over. The level check passes at or above the limit: lv
    /// 40 with maxlv 40 passes, 39 fails. The result is true only when all four flags hold.
    /// </summary>
    private bool ExceedHero(int lv, int maxlv, List<IDCount> item, Dictionary<uint, PlayerBagProxy.PackItem> bagitem, byte star, int needStar, HeroGift heroGift)
    {
        bool bl = false;
        lvbl = false;
        itembl = true;
        starBl = false;
        copperBl = false;
        var playerProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (lv < maxlv)
        {
            lvbl = false;
        }
        else
        {
            lvbl = true;
        }

        if (star >= needStar)
        {
            starBl = true;
        }

        var fragItems = (CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy).heroFragmentItems;
        // First pass: a required id that is not in packItems must be in heroFragmentItems with
        // enough count. For example, needing 3 of a fragment the player holds 2 of, with no bag
        // entry, fails here.
        for (int i = 0; i < item.Count; i++)
        {
            if (!bagitem.ContainsKey((uint) item[i].id) && (!fragItems.ContainsKey((uint) item[i].id) || item[i].count > fragItems[(uint) item[i].id].serverInfo.count))
            {
                itembl = false;
                break;
            }
        }

        // Outer loop walks the bag and inner loop walks the required items. A required id missing
        // from both packItems and heroFragmentItems sets itembl false and stops both loops.
        if (itembl)
        foreach (var item1 in bagitem)
        {
            for (int i = 0; i < item.Count; i++)
            {
                // For required ids present in packItems, the matching bag entry's count is
                // compared; needing 5 with 4 in the bag fails. Ids held only as fragments were
                // already checked in the first pass.
                if (bagitem.ContainsKey((uint) item[i].id))
                {
                    if (item[i].id == item1.Value.clientInfo.ItemID)
                    {
                        if (item[i].count > item1.Value.serverInfo.count)
                        {
                            itembl = false;
                            break;
                        }
                        else
                        {
                            itembl = true;
                        }
                    }
                }
                else if (!fragItems.ContainsKey((uint) item[i].id))
                {
                    itembl = false;
                    break;
                }
            }

            if (!itembl)
            {
                break;
            }
        }

        // Only Cost[0] is compared. With an empty Cost list copperBl stays false, which makes the
        // overall result false.
        if (heroGift.Cost.Count>0)
        {
            copperBl = playerProxy.silver < heroGift.Cost[0].count ? false : true;
        }
        
        if (!lvbl || !itembl || !starBl || !copperBl)
        {
            bl = false;
        }
        else
        {
            bl = true;
        }
        return bl;
    }

    /// <summary>
    /// Entry point for the star-up part, independent of SetHeroExceedInfo. It looks up the HeroStar
    /// row for the hero's current star, shows its cost and first material with a progress bar, and
    /// handles the maxed-star case. It finishes by setting StarBl and the button shade.
    /// </summary>
    public void SetHeroStar(HeroBaseInfo info)
    {
        // An already open fragment-conversion panel is refreshed in place for the new hero.
        if (heroFragTransComp != null && heroFragTransComp.gameObject.activeSelf)
        {
            heroFragTransComp.Refresh(info, true);
        }
        if (transBtn != null)
        {
            // The handler is replaced on every call and captures this call's info, so a click acts
            // on the hero shown last. Refresh with false returns whether conversion applies; if it
            // does not, a notice is shown instead of the panel.
            UIEventListener.Get(transBtn.gameObject).onClick = (go) =>
                                                               {
                                                                   if (heroFragTransComp != null)
                                                                   {
                                                                       bool showTrans = heroFragTransComp.Refresh(info, false);
                                                                       if (showTrans)
                                                                       {
                                                                           heroFragTransComp.gameObject.SetActive(true);
                                                                       }
                                                                       else
                                                                       {
                                                                           Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("FragConvert02"));
                                                                       }
                                                                   }
                                                               };
        }

        GameObject icon = null;
        bool iconExist = false;
        var playerBag = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        HeroStar herostar = DBStore.instance.getHeroStarbyHeroIDAndStar((int)info.tid, info.Star);
        var player = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;

        // The button is reset to opaque and clickable each time; only the max-star branches below
        // dim and disable it again.
        SetStarUpBtnAlpha(1f, starUpBtn);
        UIEventListener.Get(starUpBtn).onClick = MSGHeroStar;
        UIEventListener.Get(addStarUp).onClick = MSGStarStock;
        starUpBtn.GetComponent<BoxCollider>().enabled = true;
        var silverObj = starCopper.GetComponentByLocalPath<Transform>("Num").gameObject;
        // Same cost display rules as OpenUI, keyed on the star row's Cost[0]. With no row or no
        // cost, the label is blanked and hidden.
        if (herostar != null && herostar.Cost.Count > 0)
        {
            silverObj.GetComponent<UILabel>().text = String.Format("[b]{0}", herostar.Cost[0].count);
            starCopper.SetActive(true);
            starCopperNum = herostar.Cost[0].count;
            if (player.silver < herostar.Cost[0].count)
            {
                silverObj.GetComponent<UILabel>().color = Color.red;
            }
            else
            {
                silverObj.GetComponent<UILabel>().color = new Color32(59, 218, 60, 255);
            }
        }
        else
        {
            silverObj.GetComponent<UILabel>().text = string.Empty;
            starCopper.SetActive(false);
        }

        if (herostar != null)
        {
            // Only GiftItemClient[0] drives the icon and the progress bar.
            if (herostar.GiftItemClient.Count > 0)
            {               
                if (DBStore.instance.getItem(herostar.GiftItemClient[0].id) != null)
                {
                    starTid = herostar.GiftItemClient[0].id;
                    // For non-fragment material, an existing child of iconPar named btnIcon is
                    // reused; otherwise a new icon is created and given that name so later calls
                    // find it. The icon's own collider is disabled, so the icon itself takes no
                    // clicks.
                    if (DBStore.instance.getItem(herostar.GiftItemClient[0].id).ItemType != 4)
                    {
                        for (var i = 0; i < iconPar.transform.childCount; i++)
                        {
                            var obj = iconPar.transform.GetChild(i).gameObject;
                            if (obj.name == "btnIcon")
                            {
                                icon = Game.GetResourceManager().GetIconByKey(obj, herostar.GiftItemClient[0].id, IconType.ItemIcon, 10, IconSize.Thick);
                                iconExist = true;
                                 icon.GetComponent<BoxCollider>().enabled = false;
                            }
                        }
                        if (!iconExist)
                        {
                            icon = Game.GetResourceManager().GetIconByKey(icon, herostar.GiftItemClient[0].id, IconType.ItemIcon, 10, IconSize.Thick);
                            icon.GetComponent<BoxCollider>().enabled = false;
                            icon.name = "btnIcon";
                        }
                        // The icon is reparented and reset to sit at the origin of iconPar at unit
                        // scale.
                        icon.transform.parent = iconPar.transform;
                        icon.transform.localPosition = Vector3.zero;
                        icon.transform.localScale = Vector3.one;

                        // A positive required count means another star is available. The text
                        // shows owned/needed and the slider shows the ratio; for example, 30 owned
                        // of 50 gives 30/50 and 0.6, with the float cast keeping the division
                        // fractional.
                        if (herostar.GiftItemClient[0].count > 0)
                        {
                            if (playerBag.packItems.ContainsKey((uint) herostar.GiftItemClient[0].id))
                            {
                                starUpSlider.text = String.Format("[b]{0}/{1}", playerBag.packItems[(uint)herostar.GiftItemClient[0].id].serverInfo.count, herostar.GiftItemClient[0].count);
                                starSlider.value = (float)playerBag.packItems[(uint)herostar.GiftItemClient[0].id].serverInfo.count / herostar.GiftItemClient[0].count;
                            }
                            else
                            {
                                starUpSlider.text = String.Format("[b]{0}/{1}", 0, herostar.GiftItemClient[0].count);
                                // 0 divided by any positive count is 0, so the bar shows empty.
                                starSlider.value = (float) (0/herostar.GiftItemClient[0].count);
                            }
                            heroStarWnd.SetActive(true);
                            heroSoulWnd.SetActive(false);
                            
                        }
                        else if (info.Star >= DBStore.instance.getHero((int)info.tid).MaxStar)
                        {
                            starUpSlider.text = Game.GetLanguageByKey("HeroUI000081");
                            starSlider.value = 1;
                            SetStarUpBtnAlpha(0.2f, starUpBtn);
                            starUpBtn.GetComponent<BoxCollider>().enabled = false;
                            if (info.heroData.Quality == 3 || !Game.Instance().openHeroSoul)
                            {
                                heroStarWnd.SetActive(true);
                                heroSoulWnd.SetActive(false);
                            }
                            else
                            {
                                SetHeroSoul((int)info.tid);
                                heroStarWnd.SetActive(false);
                                heroSoulWnd.SetActive(true);
                            }
                        }
                        else
                        {
                            // A zero required count below MaxStar gives empty text and a full bar.
                            starUpSlider.text = string.Format("");
                            starSlider.value = 1;
                            heroStarWnd.SetActive(true);
                            heroSoulWnd.SetActive(false);
                        }
                    }
                    // 物品是武将碎片
                    else
                    {
                        // For fragment material, the icon is reused the same way but with the
                        // fragment icon type, and counts come from heroFragmentItems instead of
                        // packItems.
                        for (var i = 0; i < iconPar.transform.childCount; i++)
                        {
                            var obj = iconPar.transform.GetChild(i).gameObject;
                            if (obj.name == "btnIcon")
                            {
                                icon = Game.GetResourceManager().GetIconByKey(obj, herostar.GiftItemClient[0].id, IconType.HeroDebrisIcon, 10, IconSize.Thick);
                                iconExist = true;
                                icon.GetComponent<BoxCollider>().enabled = false;
                            }
                        }
                        if (!iconExist)
                        {
                            icon = Game.GetResourceManager().GetIconByKey(icon, herostar.GiftItemClient[0].id, IconType.HeroDebrisIcon, 10, IconSize.Thick);
                            icon.GetComponent<BoxCollider>().enabled = false;
                            icon.name = "btnIcon";
                        }
                        icon.transform.parent = iconPar.transform;
                        icon.transform.localPosition = Vector3.zero;
                        icon.transform.localScale = Vector3.one;

                        if (herostar.GiftItemClient[0].count > 0)
                        {
                            if (playerBag.heroFragmentItems.ContainsKey((uint) herostar.GiftItemClient[0].id))
                            {
                                starUpSlider.text = String.Format("[b]{0}/{1}", playerBag.heroFragmentItems[(uint)herostar.GiftItemClient[0].id].serverInfo.count, herostar.GiftItemClient[0].count);
                                starSlider.value = (float)playerBag.heroFragmentItems[(uint)herostar.GiftItemClient[0].id].serverInfo.count / herostar.GiftItemClient[0].count;
                            }
                            else
                            {
                                starUpSlider.text = String.Format("[b]{0}/{1}", 0, herostar.GiftItemClient[0].count);
                                starSlider.value = (float)(0 / herostar.GiftItemClient[0].count);
                            }
                            heroStarWnd.SetActive(true);
                            heroSoulWnd.SetActive(false);

                        }
                        else if (info.Star >= DBStore.instance.getHero((int)info.tid).MaxStar)
                        {
                            starUpSlider.text = Game.GetLanguageByKey("HeroUI000081");
                            starSlider.value = 1;
                            SetStarUpBtnAlpha(0.2f, starUpBtn);
                            starUpBtn.GetComponent<BoxCollider>().enabled = false;
                            if (info.heroData.Quality == 3 || !Game.Instance().openHeroSoul)
                            {
                                heroStarWnd.SetActive(true);
                                heroSoulWnd.SetActive(false);
                            }
                            else
                            {
                                SetHeroSoul((int)info.tid);
                                heroStarWnd.SetActive(false);
                                heroSoulWnd.SetActive(true);
                            }
                        }
                        else
                        {
                            heroStarWnd.SetActive(true);
                            heroSoulWnd.SetActive(false);
                            starUpSlider.text = string.Format("");
                            starSlider.value = 1;
                        }
                    }
                }
                else
                {
                    // When the material's item id is not in the database, the bar shows 0/0 and is
                    // full.
                    starUpSlider.text = String.Format("[b]{0}/{1}", 0, 0);
                    starSlider.value = 1;
                }
            }else
            {
                starUpSlider.text = string.Format("");
                starSlider.value = 1;
            }
        }
        else
        {
            // When there is no star row for this hero and star, the bar shows 0/0 and is full.
            starUpSlider.text = String.Format("[b]{0}/{1}", 0, 0);
            starSlider.value = 1;
        }

        var shade = starUpBtn.GetComponentByLocalPath<Transform>("Shade").gameObject;
        // StarBl decides both the Shade child below and whether MSGHeroStar sends a request.
        StarBl = info.HeroStarUpgrade(info.Star, (int)info.tid, 99);
        var herostar1 = DBStore.instance.getHeroStarbyHeroIDAndStar((int)info.tid, info.Star);
        if (herostar1 != null && herostar1.Cost.Count > 0)
        {
            costBl = player.silver < herostar1.Cost[0].count ? false : true;
        }

        if (StarBl)
        {
            shade.SetActive(true);
        }
        else
        {
            shade.SetActive(false);
        }
    }


    /// <summary>
    /// Opens the item source tips for the current star material; does nothing until SetHeroStar has
    /// recorded one.
    /// </summary>
    private void MSGStarStock(GameObject go)
    {
        if (starTid == 0)
        {
            return;
        }
        Game.GetAudioManager().PlayUIAudio(1001);
        ErrorCodeWnd.ShowItemGetTips(starTid);

    }

    /// <summary>
    /// Sets the alpha of each direct child that has a UIWidget; grandchildren are not touched.
    /// Labels get an outline at alpha 1 or more and lose it when dimmed, for example at 0.2.
    /// </summary>
    private void SetStarUpBtnAlpha(float value, GameObject btn)
    {
        for (int i = 0; i < btn.transform.childCount; i++)
        {
            var c = btn.transform.GetChild(i).gameObject;
            if (c.GetComponent<UIWidget>() != null)
            {
                c.GetComponent<UIWidget>().alpha = value;
                if (c.GetComponent<UILabel>() != null)
                {
                    if (value >= 1)
                    {
                        c.GetComponent<UILabel>().effectStyle = UILabel.Effect.Outline;
                    }
                    else
                    {
                        c.GetComponent<UILabel>().effectStyle = UILabel.Effect.None;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fills the soul window with an icon and an owned count. HeroType 1 heroes use the item whose
    /// id is the integer stored in role base entry 193, counted from packItems. Other heroes use
    /// their own Frag id, counted from heroFragmentItems. A missing entry shows 0, and int.Parse
    /// throws if the stored value is not an integer.
    /// </summary>
    void SetHeroSoul(int heroID)
    {
        var playerBag = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        var heroParObj = heroSoulWnd.GetComponentByLocalPath<Transform>("HeroPar").gameObject;
        var heroSoulNum = heroSoulWnd.GetComponentByLocalPath<UILabel>("Num");
        if (DBStore.instance.getHero(heroID).HeroType == 1)
        {
            heroSoulObj = Game.GetResourceManager().GetIconByKey(heroSoulObj, int.Parse(DBStore.instance.getRoleBase(193).Value), IconType.HeroDebrisIcon, 10, IconSize.Thick);
            if (playerBag.packItems.ContainsKey((uint)(int.Parse(DBStore.instance.getRoleBase(193).Value))))
            {
                heroSoulNum.text = String.Format("{0}{1}", Game.GetLanguageByKey("GuildDonateUI0005"), playerBag.GetItemCountByID(int.Parse(DBStore.instance.getRoleBase(193).Value)));    
            }else
            {
                heroSoulNum.text = String.Format("{0}{1}", Game.GetLanguageByKey("GuildDonateUI0005"), 0);    
            }
        }
        else
        {
            heroSoulObj = Game.GetResourceManager().GetIconByKey(heroSoulObj, DBStore.instance.getHero(heroID).Frag, IconType.HeroDebrisIcon, 10, IconSize.Thick);
            if (playerBag.heroFragmentItems.ContainsKey((uint)DBStore.instance.getHero(heroID).Frag))
            {
                heroSoulNum.text = String.Format("{0}{1}", Game.GetLanguageByKey("GuildDonateUI0005"), playerBag.heroFragmentItems[(uint)DBStore.instance.getHero(heroID).Frag].serverInfo.count);
            }
            else
            {
                heroSoulNum.text = String.Format("{0}{1}", Game.GetLanguageByKey("GuildDonateUI0005"), 0);
            }
        }
        heroSoulObj.transform.parent = heroParObj.transform;
        heroSoulObj.transform.localPosition = Vector3.zero;
        // The icon is scaled to 0.9 inside the HeroPar holder.
        heroSoulObj.transform.localScale = Vector3.one * 0.9f;

        var btn = heroSoulWnd.GetComponentByLocalPath<Transform>("Add").gameObject;
        GameObject btn1 = heroSoulWnd.GetComponentByLocalPath<Transform>("HeroSoulBtn").gameObject;
        // Add opens the item source tips through MSGStarStock, which uses starTid recorded by
        // SetHeroStar rather than the soul item shown here.
        UIEventListener.Get(btn).onClick = MSGStarStock;
        UIEventListener.Get(btn1).onClick = go =>
                                            {
                                                // Expects a HeroSceneWndComponent exactly three
                                                // parents above this panel and switches that scene
                                                // to its Soul type.
                                                transform.parent.parent.parent.GetComponent<HeroSceneWndComponent>().SelectType(HeroSceneWndComponent.HeroType.Soul);
                                            };
    }
}
