/*
 * Runs a Unity panel that converts a common fragment item into the material a hero needs for its
 * next star. Start wires the close button and background to hide the panel, and Refresh does the
 * rest: it reads the hero's star row and bag counts, fills the progress label and slider, rebuilds
 * both icons, and binds the convert buttons. The fields wnFragCount and wnFragConvert, set in
 * Refresh, are read later by the button handlers when clicked. lastFragCount carries the target
 * count from one Refresh to the next so the count change can be animated.
 */
using System;
using System.Collections.Generic;
using SanGuo.DB;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using UnityEngine;

public class HeroFragTransComponent : MonoBehaviour
{
    public UIButton oneTransBtn;
    public UIButton tenTransBtn;
    public GameObject srcNode;
    public GameObject destNode;
    public UISlider fragSlider;
    public UILabel fragProgressLabel;
    /// <summary>
    /// Default id of the source fragment; Refresh replaces it with the Value of hero base row 38
    /// whenever that row exists.
    /// </summary>
    public int wnHeroFragTid = 400338;
    private HeroBaseInfo heroInfo; 
    public UIButton closeBtn;
    public UISprite bgSprite;
    public UILabel transCostLabel;
    private int wnFragCount;
    private int wnFragConvert;
    private GameObject srcIcon;
    private GameObject destIcon;
    public TweenScale tweenScale;
    /// <summary>
    /// Target material count shown at the previous Refresh, displayed first when a refresh is
    /// animated.
    /// </summary>
    private int lastFragCount;
    // Use this for initialization
	void Start () {
        if (closeBtn != null)
        {
            UIEventListener.Get(closeBtn.gameObject).onClick = (GameObject go) =>
                {
                    this.gameObject.SetActive(false);
                };
        }
        if (bgSprite != null)
        {
            UIEventListener.Get(bgSprite.gameObject).onClick = (GameObject go) =>
            {
                this.gameObject.SetActive(false);
            };
        }
	}
    /// <summary>
    /// Returns false and hides the panel when the star row has no material list or the material has
    /// no conversion row; otherwise returns true with icons and buttons set up. Passing change as
    /// true plays the scale tweens and the delayed count update.
    /// </summary>
    public bool Refresh(HeroBaseInfo heroInfo,bool change)
    {
        HeroBase heroBase = DBStore.instance.getHeroBase(38);
        if (heroBase != null)
        {
            wnHeroFragTid = (int)heroBase.Value;
        }
        HeroStar heroStar = DBStore.instance.getHeroStarbyHeroIDAndStar((int)heroInfo.tid, heroInfo.Star);
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerBagProxy bagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        int starNeedTid = 0;
        int curFragCount = 0;
        int needFragCont = 0;
        bool bIsMaxStar = false;
        bool bIsHeroItem = false;
        // The material list is read only when a star row exists.
        List<IDCount> itemClientList = heroStar != null ? heroStar.GiftItemClient : null;
        if (heroStar!= null  )
        {
            // Only the first material entry is used as the conversion target.
            if (itemClientList.Count > 0)
            {
                starNeedTid = heroStar.GiftItemClient[0].id;
                Item item = DBStore.instance.getItem(starNeedTid);
                if (item != null)
                {
                    // The owned count comes from heroFragmentItems for type 4 and from packItems
                    // for other types; a missing key counts as zero.
                    if (DBStore.instance.getItem(starNeedTid).ItemType != 4)
                    {//产品类型 4，英雄碎片类型
                        if (bagProxy.packItems.ContainsKey((uint)starNeedTid))
                        {
                            curFragCount = (int)bagProxy.packItems[(uint)starNeedTid].serverInfo.count;
                        }
                        else
                        {
                            curFragCount = 0;
                        }
                    }
                    else
                    {
                        bIsHeroItem = true;
                        if (bagProxy.heroFragmentItems.ContainsKey((uint)starNeedTid))
                        {
                            curFragCount = (int)bagProxy.heroFragmentItems[(uint)starNeedTid].serverInfo.count;
                        }
                        else
                        {
                            curFragCount = 0;
                        }
                    }
                    // A positive required count shows owned/required and a matching slider
                    // fraction, e.g. 30 owned of 50 gives "30/50" and 0.6. Setting bIsMaxStar here
                    // keeps the max-star text below from overwriting this label.
                    if (itemClientList[0].count>0)
                    {
                        needFragCont = heroStar.GiftItemClient[0].count;
                        fragProgressLabel.text = string.Format("[b]{0}/{1}", curFragCount, needFragCont);
                        fragSlider.value = (float)curFragCount / (float)needFragCont;
                        bIsMaxStar = true;
                    }
                    else
                    {
                        // A required count of zero or less shows only the owned count, or nothing
                        // when none is owned, with a full slider.
                        if (curFragCount > 0)
                        {
                            fragProgressLabel.text = string.Format("[b]{0}", curFragCount);
                        }
                        else
                        {
                            fragProgressLabel.text = string.Empty;
                        }
                        fragSlider.value = 1.0f;
                    }
                }
                else
                {
                    // Missing item row: shows 0/0 with a full slider.
                    fragProgressLabel.text = "[b]0/0";
                    fragSlider.value = 1.0f;
                    bIsMaxStar = true;
                }
            }
        }
        else
        {
            fragProgressLabel.text = "[b]0/0";
            fragSlider.value = 1.0f;
        }

        // Whenever bIsMaxStar is still false and the hero's star has reached the hero's MaxStar,
        // the localized text replaces whatever the label was given above.
        if (bIsMaxStar == false && heroInfo.Star >= DBStore.instance.getHero((int)heroInfo.tid).MaxStar)
        {
            fragProgressLabel.text = Game.GetLanguageByKey("HeroUI000081");
            fragSlider.value = 1.0f;
        }
        // The old target icon is destroyed before the empty-list check, so a hidden panel keeps no
        // stale icon.
        if (destIcon != null)
        {
            GameObject.Destroy(destIcon);
            destIcon = null;
        }
        if (itemClientList == null || itemClientList.Count == 0)
        {
            this.gameObject.SetActive(false);
            return false;
        }
        // The icon type follows where the count was read from: hero fragment icon for type 4, item
        // icon otherwise.
        if (bIsHeroItem)
        {
            destIcon = Game.GetResourceManager().GetIconByKey(destIcon, starNeedTid,
            IconType.HeroDebrisIcon, 10, IconSize.Thick);
        }
        else
        {
            destIcon = Game.GetResourceManager().GetIconByKey(destIcon, starNeedTid,
            IconType.ItemIcon, 10, IconSize.Thick);
        }
        destIcon.transform.parent = destNode.transform;
        destIcon.transform.localPosition = Vector3.zero;
        destIcon.transform.localScale = Vector3.one;

        // For an animated refresh the icon first shows the old count, then after 0.25 seconds the
        // new one, e.g. 5 then 7, while the tween is reset so the scale effect replays.
        if (change)
        {
            destIcon.GetComponent<UIIconManager>().SetIconQuantity(lastFragCount.ToString());
            // A new TimeDelay component is added on each animated refresh.
            TimeDelay td = this.gameObject.AddComponent<TimeDelay>();
            td.Init(0.25f, () =>
            {
                destIcon.GetComponent<UIIconManager>().SetIconQuantity(curFragCount.ToString());
                lastFragCount = curFragCount;
            });
            destNode.GetComponent<TweenScale>().enabled = true;
            destNode.GetComponent<TweenScale>().ResetToBeginning();
        }
        else
        {
            destIcon.GetComponent<UIIconManager>().SetIconQuantity(curFragCount.ToString());
            lastFragCount = curFragCount;
        }


        if (srcIcon != null)
        {
            GameObject.Destroy(srcIcon);
            srcIcon = null;
        }
        // The source fragment is always shown as an item icon and counted from packItems.
        srcIcon = Game.GetResourceManager().GetIconByKey(srcIcon, wnHeroFragTid, IconType.ItemIcon, 10, IconSize.Thick);
        srcIcon.transform.parent = srcNode.transform;
        srcIcon.transform.localPosition = Vector3.zero;
        srcIcon.transform.localScale = Vector3.one;
        if (bagProxy.packItems.ContainsKey((uint)wnHeroFragTid))
        {
            wnFragCount = (int)bagProxy.packItems[(uint)wnHeroFragTid].serverInfo.count;
        }
        else
        {
            wnFragCount = 0;
        }
        // The conversion row is looked up by the target material id; its Convert value is the
        // source fragment cost of one conversion.
        FragConvert fragConvert = DBStore.instance.getFragConvert(starNeedTid);
        if (fragConvert != null)
        {
            wnFragConvert = fragConvert.Convert;
            transCostLabel.text = "[b]" + fragConvert.Convert.ToString();
            srcIcon.GetComponent<UIIconManager>().SetIconQuantity(wnFragCount.ToString());
            if (change)
            {
                srcNode.GetComponent<TweenScale>().enabled = true;
                srcNode.GetComponent<TweenScale>().ResetToBeginning();
            }
        }
        else
        {
            // Reached after both icons were already rebuilt.
            this.gameObject.SetActive(false);
            return false;
        }
        // Handlers are reassigned on every Refresh so they capture the current starNeedTid; the
        // count and cost fields are read at click time.
        if (oneTransBtn != null)
        {
            UIEventListener.Get(oneTransBtn.gameObject).onClick = (GameObject go) =>
                {
                    // One conversion is requested only when the owned source count covers one
                    // cost.
                    if (wnFragConvert <= wnFragCount)
                    {
                        HeroProxy.SendReqChangeFragConvert(starNeedTid, 1);
                    }
                    else
                    {
                        // Too few source fragments: sends notification 1114117 with the
                        // FragConvert06 text instead of a request.
                        Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("FragConvert06"));
                    }
                };
        }
        if (tenTransBtn != null)
        {
            UIEventListener.Get(tenTransBtn.gameObject).onClick = (GameObject go) =>
                {
                    if (wnFragConvert <= wnFragCount)
                    {
                        // Integer division gives the number of affordable conversions, capped at
                        // 10, e.g. 37 owned at cost 5 gives 7, and 80 at cost 5 gives 16, capped
                        // to 10.
                        int extra = Mathf.FloorToInt(wnFragCount / wnFragConvert);
                        if (extra > 10)
                            extra = 10;
                        HeroProxy.SendReqChangeFragConvert(starNeedTid, extra);
                    }
                    else
                    {
                        Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("FragConvert06"));
                    }
                };
        }
        return true;
    }
}
