/*
 * Shows the results of a PVE sweep as a list of per-round rows plus, when there was more than one
 * round, a summary row with combined totals. ShowDrops rebuilds the list and sets startItemAnim,
 * and the next Update adds a position tween that scrolls the table toward the summary row while
 * the first page of rows pops in one by one. clickTopSprite skips that scroll, and either the
 * tween's finish callback or the skip re-enables the scroll view that ShowDrops disabled.
 * OnClickSureBtn, also bound to the back key, tears the list down, hides the window and hands
 * control to the chapter window, a scene load for the guide, or the special shop.
 */
using System.Collections.Generic;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using UnityEngine;

public class PVESweepDropWndComponent : UnityEngine.MonoBehaviour
{
    public UIButton sureBtn;
    public GameObject sweepItem;
    public UITable tableItems;
    public UISprite bgSprite;
    public UIScrollView scrollView;
    public Vector3 tableViewPos;
    public GameObject allSweepInfoItem;
    public UISprite topSprite;
    /// <summary>
    /// Chapter window handed in by ShowDrops; its sweep count and experience are refreshed when
    /// this window closes.
    /// </summary>
    private ChapterSceneWndComponent mChapterSceneWndcomp = null;
    /// <summary>
    /// Scroll target computed in Update and reused by clickTopSprite to snap the table there when
    /// the scroll is skipped.
    /// </summary>
    private Vector3 mDestPos;

    private bool startItemAnim = false;//是否执行列表动画
    /// <summary>
    /// Summary row, created by ShowDrops only when more than one round dropped; Update and
    /// clickTopSprite read its position, so both assume it exists.
    /// </summary>
    private GameObject mAllItemObj = null;
    public float itemDurHeight = 160;
    public int OnePagShowCount = 4;

    /// <summary>
    /// Per-round rows created by ShowDrops in round order; the summary row is not in this list, so
    /// its count is the number of rounds.
    /// </summary>
    List<GameObject> objs = new List<GameObject>();
    private float durTime = 0.3f;
    /// <summary>
    /// Pairs the back-key push in OnEnable with the pop in OnClickSureBtn, so the callback is
    /// pushed once per show and popped only if it was pushed.
    /// </summary>
    private bool mKeyCallbackPushed = false;

    void OnEnable()
    {
        // Registering only when bgSprite exists ties the back key to the same close action as
        // tapping the background.
        if (bgSprite != null && !mKeyCallbackPushed)
        {
            // The sender argument is not used by OnClickSureBtn, so null is passed.
            Game.Instance().PushKeyPressedCallBack(() => { OnClickSureBtn(null); });
            mKeyCallbackPushed = true;
        }
    }

    void Start()
    {
        UIEventListener.Get(sureBtn.gameObject).onClick = OnClickSureBtn;
        if (bgSprite != null)
        {
            UIEventListener.Get(bgSprite.gameObject).onClick = OnClickSureBtn;
        }
    }

    public void OnClickSureBtn(GameObject obj)
    {
        // Pops the back-key callback pushed in OnEnable, only when this window pushed one.
        if (mKeyCallbackPushed)
        {
            Game.Instance().PopKeyPressedCallBack();
            mKeyCallbackPushed = false;
        }
        PlayerProxy ProxyRef = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (ProxyRef != null)
        {
            ProxyRef.hasPVESweep = false;
        }

        Facade.Instance.SendNotification(NotificationConst.SHOW_GUIDE_CLOUND, false);
        Facade.Instance.SendNotification(NotificationConst.PLAYER_TEMP_DATA_CHANGED);
        Facade.Instance.SendNotification(NotificationConst.PLAYER_NEW_BUBBLE_DATA_CHANGED);
        Facade.Instance.SendNotification(NotificationConst.TOP_UI_HIDE);

        // Rows are destroyed so the next ShowDrops starts from an empty list; the summary row
        // stays under the table and is removed by the child sweep in ShowDrops.
        for (int i = 0; i < objs.Count; i++)
        {
            GameObject.Destroy(objs[i]);
        }
        objs.Clear();
        Game.GetAudioManager().PlayUIAudio(1001);
        this.gameObject.SetActive(false);
        // mChapterSceneWndcomp is only set by ShowDrops, so closing before any drops were shown
        // skips this refresh.
        if (mChapterSceneWndcomp != null)
        {
            mChapterSceneWndcomp.InitSweepCount();
            mChapterSceneWndcomp.UpdateExp();
        }

        // With a forced guide step pending, pveSceneFromGuide is cleared and a loading screen
        // fades in, ending in GuideFadeInSceneLoadingEnd; otherwise MallProxy.OpenSpecialShopShow
        // is called instead.
        GuideProxy guideProxy = Facade.Instance.RetrieveProxy("GuideProxy") as GuideProxy;
        guideProxy.ReadyForGuide();
        if (guideProxy.topForceGuideStep != null)
        {
            PVEProxy proxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
            if (proxy != null)
            {
                proxy.pveSceneFromGuide = false;
            }
            Facade.Instance.SendNotification(NotificationConst.SHOW_SCENE_LOADING, new TopLoadingWnd.SceneLoadingFadeInEnd(GuideFadeInSceneLoadingEnd));
        }
        else
        {
            MallProxy.OpenSpecialShopShow();
        }
    }

    /// <summary>
    /// Runs as the loading screen's fade-in callback: with the screen covered, every window except
    /// the top one is closed, the main scene is loaded and its main window opened.
    /// </summary>
    public void GuideFadeInSceneLoadingEnd()
    {
        Game.GetUIManager().CloseAllWndExceptTop();
        Game.GetScenesManager().ChangeScene(MainScene.NAME);
        Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false);
    }

    void Update()
    {
        // Runs once per ShowDrops: the flag is cleared at the end, so the tween is created in a
        // single frame after Reposition has laid out the rows.
        if (startItemAnim)
        {
            // Shifts the table by 580 minus the summary row's local y; for a row at y = -900 the
            // table moves up by 1480, leaving the summary row 580 above the table's starting
            // origin.
            mDestPos = tableItems.transform.localPosition - new Vector3(0, mAllItemObj.transform.localPosition.y - 580.0f, 0);
            TweenPosition tp = tableItems.gameObject.AddComponent<TweenPosition>();
            tp.worldSpace = false;
            tp.from = tableItems.gameObject.transform.localPosition;
            tp.to = mDestPos;
            // Worked example with six rounds, OnePagShowCount 4 and durTime 0.3: the first four
            // rows pop in at delays 0, 0.3, 0.6 and 0.9 for 0.18 s each, then the scroll waits 1.2
            // s and runs for (6 - 4 + 1) * 0.3 = 0.9 s.
            if (objs.Count >= OnePagShowCount)
            {
                for (int i = 0; i < objs.Count; i++)
                {
                    GameObject itemObj = objs[i];
                    // Re-shows the info child that ShowDrops hid; rows past the first page appear
                    // at once without a scale tween.
                    GameObject ItemObjInfo = itemObj.transform.FindChild("info").gameObject;
                    ItemObjInfo.SetActive(true);
                    if (i < OnePagShowCount && itemObj != null && tableItems.gameObject != null)
                    {
                        // Zero scale keeps each first-page row hidden until its delayed TweenScale
                        // starts from 0.7.
                        ItemObjInfo.transform.localScale = Vector3.zero;
                        TweenScale ts = ItemObjInfo.AddComponent<TweenScale>();
                        ts.from = new Vector3(0.7f, 0.7f, 0.7f);
                        ts.to = new Vector3(1, 1, 1);
                        ts.delay = durTime * i;
                        ts.duration = durTime * 0.6f;
                    }
                }

                tp.delay = durTime * OnePagShowCount;
                tp.duration = (objs.Count - OnePagShowCount + 1) * durTime;
            }
            else
            {
                // Fewer rows than a page means nothing was hidden, so the scroll starts at once;
                // two rounds give (2 - 1) * 0.3 = 0.3 s.
                tp.delay = 0;
                tp.duration = (objs.Count - 1) * durTime;
            }
            // When the scroll ends, scrolling is re-enabled, the tween component is removed so a
            // later ShowDrops or clickTopSprite does not find it, and the skip sprite is hidden.
            tp.AddOnFinished(() =>
            {
                UIScrollView scrollView = tableItems.transform.parent.gameObject.GetComponent<UIScrollView>();
                if (null != scrollView)
                {
                    scrollView.enabled = true;
                }
                GameObject.Destroy(tp);
                topSprite.gameObject.SetActive(false);
            });

            startItemAnim = false;
        }
    }
    /// <summary>
    /// Rebuilds the list for a new sweep result. The old tween, rows and table children are removed
    /// and the table reset to tableViewPos before new rows are added, so stale offsets or rows
    /// never mix with the new layout. Totals across rounds are gathered in the same pass that
    /// builds the rows.
    /// </summary>
    public void ShowDrops(List<NGPVEDropItem> dropList, ChapterSceneWndComponent chapterSceneWndcomp)
    {
        mAllItemObj = null;
        startItemAnim = false;
        // A tween left from a previous show would keep moving the freshly reset table.
        TweenPosition tpc = tableItems.gameObject.GetComponent("TweenPosition") as TweenPosition;
        if (tpc != null)
        {
            GameObject.Destroy(tpc);
            tpc = null;
        }
        for (int i = 0; i < objs.Count; ++i)
        {
            GameObject.Destroy(objs[i]);
        }
        objs.Clear();

        tableItems.gameObject.transform.localPosition = tableViewPos;

        // A pending level-up window is opened as the sweep result appears, and the flag is cleared
        // so it opens once.
        if (PlayerLvUpProxy.IfRefresh)
        {
            Game.GetUIManager().OpenWnd(PlayerLvUpWnd.NAME, true, false, false);
            PlayerLvUpProxy.IfRefresh = false;
        }


        mChapterSceneWndcomp = chapterSceneWndcomp;

        // Also removes the summary row and any other leftovers; detaching first takes them out of
        // the table at once, because Destroy only takes effect at the end of the frame and
        // Reposition would otherwise still lay them out.
        List<Transform> items = tableItems.children;
        foreach (Transform item in items)
        {
            if (item != null)
            {
                item.parent = null;
                GameObject.Destroy(item.gameObject);
            }
        }
        tableItems.Reposition();

        // Totals keyed by tid: items and non-gold coins are merged by adding counts, so two rounds
        // dropping 3 and 2 of one item give one entry with count 5. Coin entries with tid 2 go
        // into the gold total, and coin entries with tid 0 or count 0 are ignored.
        Dictionary<uint, NGTPVEDrop> coinDropDic = new Dictionary<uint, NGTPVEDrop>();
        Dictionary<uint, NGTPVEDrop> itemDropDic = new Dictionary<uint, NGTPVEDrop>();
        uint hero_exp = 0;
        uint roleexp = 0;
        uint gold = 0;
        for (int i = 0; i < dropList.Count; i++)
        {
            NGPVEDropItem drop = dropList[i];
            GameObject itemObj = GameObject.Instantiate(sweepItem) as GameObject;
            objs.Add(itemObj);
            InitDropItemInfo(i, drop, itemObj);

            roleexp += drop.role_exp;
            hero_exp += drop.hero_exp;
            for (int j = 0; j < drop.drops.Count; j++)
            {
                NGTPVEDrop itemDrop = drop.drops[j];
                if (itemDropDic.ContainsKey(itemDrop.tid))
                {
                    itemDropDic[itemDrop.tid].count += itemDrop.count;
                }
                else
                {
                    itemDropDic.Add(itemDrop.tid, itemDrop);
                }
            }

            for (int j = 0; j < drop.coinDrops.Count; j++)
            {
                NGTPVEDrop itemDrop = drop.coinDrops[j];
                if (itemDrop.tid == 0 || itemDrop.count == 0)
                    continue;
                if (itemDrop.tid == 2)
                {
                    gold += itemDrop.count;
                }
                else
                {
                    if (coinDropDic.ContainsKey(itemDrop.tid))
                    {
                        coinDropDic[itemDrop.tid].count += itemDrop.count;
                    }
                    else
                    {
                        coinDropDic.Add(itemDrop.tid, itemDrop);
                    }
                }
            }

            // Reset after reparenting so the prefab's own transform does not offset the row; the
            // table's Reposition sets the final placement.
            Transform newTransform = itemObj.transform;
            newTransform.parent = tableItems.gameObject.transform;
            newTransform.localPosition = Vector3.zero;
            newTransform.localRotation = Quaternion.identity;
            newTransform.localScale = Vector3.one;

            itemObj.SetActive(true);
        }
        // A single round needs no summary row, scroll animation or skip sprite.
        if (dropList.Count > 1)
        {
            mAllItemObj = GameObject.Instantiate(allSweepInfoItem) as GameObject;
            InitAllDropInfo(roleexp, hero_exp, gold, coinDropDic, itemDropDic, mAllItemObj);
            Transform newTransform = mAllItemObj.transform;
            newTransform.parent = tableItems.gameObject.transform;
            newTransform.localPosition = Vector3.zero;
            newTransform.localRotation = Quaternion.identity;
            newTransform.localScale = Vector3.one;
            mAllItemObj.SetActive(true);
            startItemAnim = true;

            topSprite.gameObject.SetActive(true);
            // topSprite acts as the skip control for the scroll animation set up just above.
            UIEventListener.Get(topSprite.gameObject).onClick = clickTopSprite;
        }
        else
        {
            startItemAnim = false;
            topSprite.gameObject.SetActive(false);
        }
        tableItems.Reposition();
        // Scrolling is disabled while rows animate; it is turned back on by the tween's finish
        // callback or by clickTopSprite.
        UIScrollView scrollView = tableItems.transform.parent.gameObject.GetComponent<UIScrollView>();
        if (null != scrollView)
        {
            scrollView.enabled = false;
        }
        // With a full page or more, every row's info child is hidden so Update can reveal the rows
        // in turn.
        if (objs.Count >= OnePagShowCount)
        {
            for (int i = 0; i < objs.Count; i++)
            {
                GameObject itemObj = objs[i];
                GameObject ItemObjInfo = itemObj.transform.FindChild("info").gameObject;
                if (itemObj != null && tableItems.gameObject != null)
                {
                    ItemObjInfo.SetActive(false);
                }
            }
        }
    }
    /// <summary>
    /// Skips the scroll animation: if the tween still exists it is destroyed and the table jumps to
    /// mDestPos. The destroyed tween's finish callback will not run, so the skip sprite is hidden
    /// and scrolling re-enabled here.
    /// </summary>
    public void clickTopSprite(GameObject go)
    {
        Vector3 vec = tableItems.transform.localPosition - new Vector3(0, mAllItemObj.transform.localPosition.y - 580.0f, 0);
        TweenPosition tp = tableItems.gameObject.GetComponent<TweenPosition>();

        if (tp != null)
        {
            GameObject.Destroy(tp);
            tp = null;
            tableItems.gameObject.transform.localPosition = mDestPos;
        }
        topSprite.gameObject.SetActive(false);


        UIScrollView scrollView = tableItems.transform.parent.gameObject.GetComponent<UIScrollView>();
        if (null != scrollView)
        {
            scrollView.enabled = true;
        }
    }

    /// <summary>
    /// Fills the summary row: label texts get a [b] prefix, which NGUI reads as bold markup, and
    /// icons for items and then coins are placed in rows of five.
    /// </summary>
    private void InitAllDropInfo(uint roleExp, uint heroExp, uint gold, Dictionary<uint, NGTPVEDrop> coinDic, Dictionary<uint, NGTPVEDrop> itemDic, GameObject allObject)
    {
        GameObject ItemAttachObj = allObject.transform.FindChild("info/IconAttach").gameObject;
        UILabel exp = allObject.transform.FindChild("info/RoleExp").gameObject.GetComponent<UILabel>();
        exp.text = "[b]" + roleExp.ToString();
        UILabel herobase_exp = allObject.transform.FindChild("info/HeroExp").gameObject.GetComponent<UILabel>();
        herobase_exp.text = "[b]" + heroExp.ToString();
        UILabel coinLabel = allObject.transform.FindChild("info/coin").gameObject.GetComponent<UILabel>();
        coinLabel.text = "[b]" + gold.ToString();
        Vector3 iconScaleSize = new Vector3(0.85f, 0.85f, 0.85f);
        int i = 0;

        foreach (NGTPVEDrop dropItem in itemDic.Values)
        {
            GameObject itemObject = IconManager.GetInstance().GetIconByKey(null, (int)dropItem.tid, IconType.ItemIcon, 30, IconSize.Fine);
            itemObject.transform.parent = ItemAttachObj.transform;
            itemObject.transform.localScale = iconScaleSize;
            // Grid of five columns 110 apart, with rows 120 apart going down; the eighth icon (i =
            // 7) lands at column 2, row 1, position (220, -120).
            itemObject.transform.localPosition = new Vector3((i % 5) * 110, (i / 5) * (-120), 0);
            itemObject.GetComponent<UIIconManager>().SetIconQuantity(dropItem.count.ToString());
            itemObject.name = dropItem.tid.ToString();
            UIEventListener.Get(itemObject).onClick = OnClickRewardIcon;
            i++;
        }

        foreach (NGTPVEDrop coinItem in coinDic.Values)
        {
            GameObject itemObject = IconManager.GetInstance().GetIconByKey(null, (int)coinItem.tid, IconType.CoinIcon, 30, IconSize.Fine);
            itemObject.transform.parent = ItemAttachObj.transform;
            itemObject.transform.localScale = iconScaleSize;
            itemObject.transform.localPosition = new Vector3((i % 5) * 110, (i / 5) * (-120), 0);
            itemObject.GetComponent<UIIconManager>().SetIconQuantity(coinItem.count.ToString());
            itemObject.name = coinItem.tid.ToString();
            UIEventListener.Get(itemObject).onClick = OnClickRewardIcon;
            i++;
        }
        GameObject bgObject = allObject.transform.FindChild("info/bgSprite").gameObject;
        if (bgObject != null)
        {
            UISprite bgSprite = bgObject.GetComponent<UISprite>();
            // Background grows by 130 per icon row: 7 icons give CeilToInt(1.4) = 2 rows, adding
            // 260; with no icons it keeps its prefab height.
            bgSprite.height = bgSprite.height + (130 * Mathf.CeilToInt(i / 5.0f));
        }

    }

    /// <summary>
    /// Fills one round's row: its number counted from 1, the experience labels, and one line of at
    /// most five icons, items first, then coins other than tid 2, whose count goes into the coin
    /// label instead of an icon.
    /// </summary>
    private void InitDropItemInfo(int index, NGPVEDropItem dropItem, GameObject itemObject)
    {
        UILabel label = itemObject.transform.FindChild("info/roundNum").gameObject.GetComponent<UILabel>();
        label.text = Game.GetLanguageByKeyValue("CustomsPointUI00000009", index + 1);
        GameObject ItemAttachObj = itemObject.transform.FindChild("info/IconAttach").gameObject;
        UILabel exp = itemObject.transform.FindChild("info/RoleExp").gameObject.GetComponent<UILabel>();
        exp.text = dropItem.role_exp.ToString();
        UILabel herobase_exp = itemObject.transform.FindChild("info/HeroExp").gameObject.GetComponent<UILabel>();
        herobase_exp.text = dropItem.hero_exp.ToString();
        UILabel coinLabel = itemObject.transform.FindChild("info/coin").gameObject.GetComponent<UILabel>();
        Vector3 iconScaleSize = new Vector3(0.85f, 0.85f, 0.85f);
        int k = 0;

        for (int i = 0; i < dropItem.drops.Count; i++)
        {
            if (k >= 5)
                break;
            NGTPVEDrop dropitem = dropItem.drops[i];
            if (k >= 5)
                break;

            GameObject itemObject1 = IconManager.GetInstance().GetIconByKey(null, (int)dropitem.tid, IconType.ItemIcon, 30, IconSize.Fine);
            itemObject1.transform.parent = ItemAttachObj.transform;
            itemObject1.transform.localScale = iconScaleSize;
            itemObject1.transform.localPosition = new Vector3(k * 110, -5, 0);
            itemObject1.GetComponent<UIIconManager>().SetIconQuantity(dropitem.count.ToString());
            itemObject1.name = dropItem.drops[i].tid.ToString();
            UIEventListener.Get(itemObject1).onClick = OnClickRewardIcon;
            k++;
        }

        for (int j = 0; j < dropItem.coinDrops.Count; j++)
        {
            NGTPVEDrop dropitem = dropItem.coinDrops[j];
            // Empty coin entries are skipped before the cap check, matching the filtering of the
            // totals in ShowDrops.
            if (dropitem.tid == 0 || dropitem.count == 0)
                continue;

            if (k >= 5)
                break;


            if (dropitem.tid == 2)
            {
                coinLabel.text = dropitem.count.ToString();
            }
            else
            {
                GameObject itemObject1 = IconManager.GetInstance().GetIconByKey(null, (int)dropitem.tid, IconType.CoinIcon, 30, IconSize.Fine);
                itemObject1.transform.parent = ItemAttachObj.transform;
                itemObject1.transform.localScale = iconScaleSize;
                itemObject1.transform.localPosition = new Vector3(k * 110, -5, 0);
                itemObject1.GetComponent<UIIconManager>().SetIconQuantity(dropitem.count.ToString());
                itemObject1.name = dropitem.tid.ToString();
                UIEventListener.Get(itemObject1).onClick = OnClickRewardIcon;
                k++;
            }
        }

        // Both background sprites are set to itemDurHeight only when at least one icon was placed;
        // a row with no icons keeps its prefab heights.
        if (k > 0)
        {
            GameObject bgObject = itemObject.transform.FindChild("info/bgSprite").gameObject;
            if (bgObject != null)
            {
                UISprite bgSprite = bgObject.GetComponent<UISprite>();
                bgSprite.height = (int)itemDurHeight;
            }
            GameObject visibleObject = itemObject.transform.FindChild("bgSprite").gameObject;
            if (visibleObject != null)
            {
                UISprite s = visibleObject.GetComponent<UISprite>();
                s.height = (int)itemDurHeight;
            }
        }
    }

    /// <summary>
    /// Icons store their tid as their GameObject name. A name that does not parse gives 0 and the
    /// click is ignored; otherwise the item tip opens through the VIP proxy.
    /// </summary>
    public void OnClickRewardIcon(GameObject go)
    {
        int tid = 0;
        int.TryParse(go.name, out tid);
        if (tid > 0)
        {
            VIPProxy VipProxyRef = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
            if (VipProxyRef != null)
            {
                Game.GetAudioManager().PlayUIAudio(1001);
                VipProxyRef.OpenTipById(tid);
            }
        }
    }
}
