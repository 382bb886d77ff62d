/*
 * Shows a scrollable, sorted list of artifacts in two tabs, one for the bag and one for artifacts
 * worn by heroes, and acts on the one the player taps. InitSelectArtifact stores the hero, slot,
 * mode and reference artifact. SetShowArtifact then rebuilds equipList through MadeEquipSelectList
 * or MadeEquipSwitchList, sorts it with SortArtifact and hands its count to the wrap content. The
 * wrap content calls InitArtifactItem for each visible row, and that method reads equipList by
 * index, so the list must be built before any row is refreshed. Tapping a row's background either
 * sends a wear request for the hero and slot (select mode) or passes the artifact to the inherit
 * window and closes this one; the details button shows the artifact in detailsItem and tracks it
 * in lastSelectID so its row is highlighted.
 */
using UnityEngine;
using System.Collections.Generic;
using SanGuo.DB;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using SanGuo.Protocol;

public class ArtifactSelectWnd : MonoBehaviour
{
    private ArtifactProxy artifactProxy;
    public PUIWrapContent wrapContent;

    /// <summary>
    /// Tab currently shown; it decides which dictionary the list builders read and which tab
    /// ShowTittle highlights.
    /// </summary>
    private ArtifactProxy.EquipBase.EuBagIndex mType;      // 当前显示类别查看
    /// <summary>
    /// Rebuilt on every SetShowArtifact call; InitArtifactItem indexes it directly, so its count
    /// must match wrapContent.maxNum.
    /// </summary>
    private List <ArtifactProxy.EquipBase> equipList;      // 当前显示列表
    public ArtifactInheritItemWnd detailsItem;             // 红色详情界面

    private List<GameObject> labelList = new List<GameObject>();

    // 红色窗口GameObject
    public GameObject equipListObj;

    public GameObject bagBtn;                              // 背包标签按钮
    public GameObject heroBtn;                             // 武将标签按钮

    public GameObject closeBtn;                            // 关闭按钮

    // 打开该窗口传进的参数
    private int mHeroID;                                   // 所有英雄装备列表中，需要将当前英雄的装备去除
    /// <summary>
    /// Zero skips the slot filter; otherwise only artifacts that CommonDefine.ISArtifactOps accepts
    /// for this position are listed, and the value is sent as dwPostion.
    /// </summary>
    private int mPos;                                      // 所有装备列表中， 需要装备上的位置上的装备都去除（当前显示所有英雄的装备列表）
    /// <summary>
    /// Only select (1) and inherit (2) build a list; any other value, such as the default 0 of
    /// InitSelectArtifact, leaves equipList empty.
    /// </summary>
    private WndType mWndType;                              // 打开窗口时 传来的参数 


    /// <summary>
    /// In inherit mode this artifact itself is left out of the list, and when it is found in either
    /// proxy dictionary only artifacts of its Artifact.Type are listed; 0 disables both.
    /// </summary>
    private ulong mArtifactID;                             // 换将专用 传进来的ID是指用来搜索同位置的装备

    /// <summary>
    /// Each row compares its equip id with this to pick the highlighted background sprite;
    /// InitSelectArtifact does not clear it, so a reopened instance keeps the old highlight.
    /// </summary>
    private ulong lastSelectID;                            // 上一次选择的ID（用于界面更新）

    // 引导专用字段
    public ulong guideWillUseEquipID;                                   // 引导选择的目标ID

    /// <summary>
    /// Both tabs share MSGSelectType, which tells them apart only by GameObject name, so bagBtn and
    /// heroBtn must be named with their EuBagIndex numbers.
    /// </summary>
    void Start()
    {
        if (bagBtn != null)
            UIEventListener.Get(bagBtn).onClick = MSGSelectType;
        if (heroBtn != null)
            UIEventListener.Get(heroBtn).onClick = MSGSelectType ;
        if(closeBtn != null)
            UIEventListener.Get(closeBtn).onClick = MSGClose;
    }

    //NOTC:EUNITY DO NOT CHANGE THIS FUNCTION,ELSE YOU WILL GET A ERROR
    void Update() { }

    /// <summary>
    /// These numeric values match the int wndType argument of InitSelectArtifact, which is cast
    /// straight to this enum.
    /// </summary>
    public enum WndType { 
        select = 1,
        inherit = 2,
    }

    /// <summary>
    /// 初始化装备界面
    /// </summary>
    /// <param name="heroID"></param>
    /// <param name="pos"></param>     
    /// <param name="type">1 : 选择     2 ： 传承</param>
    public void InitSelectArtifact(int heroID, int pos, int wndType = 0,ulong artifactID = 0)       // 默认显示背包
    {
        // Parameters are stored before the list is built because SetShowArtifact and its builders
        // read them from these fields.
        mArtifactID  = artifactID;
        mHeroID = heroID;
        mPos = pos;
        mWndType = (WndType)wndType;

        // The proxy supplies BagArtufactDic and HeroArtifactDic, the two dictionaries the list
        // builders read.
        artifactProxy = Facade.Instance.RetrieveProxy(ArtifactProxy.NAME) as ArtifactProxy;

        // The window always opens on the bag tab; isFrist true skips the immediate wrap content
        // reset, which the delayed callback below runs instead.
        SetShowArtifact(ArtifactProxy.EquipBase.EuBagIndex.euBagNormal,true);

        // 动画相关
        if (equipListObj != null)
        {
            TweenPosition equipTween = equipListObj.GetComponent<TweenPosition>();
            if (equipTween != null)
            {
                equipTween.ResetToBeginning();
                equipTween.PlayForward();
                equipTween.enabled = true;
            }

            // TimeDelay
            TimeDelay wrapRefresh = equipListObj.AddComponent<TimeDelay>();
            // After 0.15 seconds the wrap content is reset to draw rows from the new list; when
            // equipListObj is null this never runs, so the first list is not reset here.
            wrapRefresh.Init(0.15f, delegate() 
            {
                wrapContent.Reset(true);
            });
        }
    }

    /// <summary>
    /// 展现部分装备
    /// </summary>
    /// <param name="type"></param>
    private void SetShowArtifact(ArtifactProxy.EquipBase.EuBagIndex type,bool isFrist)
    {
        mType = type;
        // A fresh list is made on each call; the select builder may replace it again with a copy
        // of a whole dictionary.
        equipList = new List<ArtifactProxy.EquipBase>();

        // Mode values other than select or inherit fall through both branches, so the shown list
        // stays empty.
        if (mWndType == WndType.select)
        {
            MadeEquipSelectList(type);
        }
        else if (mWndType == WndType.inherit )
        {
            MadeEquipSwitchList(type);
        }


        // 按照阶、星、等级排序所取出的列表
        equipList.Sort(SortArtifact);

        if (equipList.Count > 0)
        {
            guideWillUseEquipID = equipList[0].ServerEquipInfo.qwEquipId;
        }

        // maxNum bounds the indexes passed to InitArtifactItem, so it must equal equipList.Count.
        wrapContent.maxNum = equipList.Count;
        wrapContent.first = 0;                                          // 将原来的第一个元素设置为0

        wrapContent.updateItemCallback = InitArtifactItem;              // 设置WrapContent的初始化函数

        if (!isFrist)                                                  // 如果不是第一次调用此初始化函数
        {
            wrapContent.Reset(true);                                    // 刷新这个WrapContent. true 表示不过度 直接瞬间定位到first的位置上
        }

        // With five or fewer entries scrolling is switched off; the wrap content's parent is
        // expected to carry a UIScrollView.
        if (wrapContent.maxNum <= 5)
        {
            wrapContent.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            wrapContent.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }

        ShowTittle();                                                  // 高亮标签
    }



    /// <param name="exceptEquip">所需装备信息</param>
    /// <param name="h">遍历到的装备信息</param>
    private void AddEquipToSwitchList(ArtifactProxy.EquipBase exceptEquip, KeyValuePair<ulong, ArtifactProxy.EquipBase> h)
    {
        // Skips the reference artifact itself. With a reference artifact only entries of the same
        // Artifact.Type are added; without one (mArtifactID 0 or not found) every other entry is
        // added. Example: for a reference of type 3, other type 3 entries go in and a type 5 entry
        // is dropped.
        if (h.Key != mArtifactID)
        {
            if (exceptEquip != null)
            {
                if (exceptEquip.Artifact.Type == h.Value.Artifact.Type)
                {
                    equipList.Add(h.Value);
                }
            }
            else
            {
                equipList.Add(h.Value);
            }
        }
    }




    private void InitArtifactItem(GameObject item, int index)
    {
        // The wrap content recycles rows, so every part of the row, click handlers included, is
        // rewritten for the new index.
        item.name = index.ToString();

        Transform itemTrans = item.GetComponent<Transform>();                                 // Artifacts

        GameObject iconPar = PublicFunction.GetComponentByLocalPath<Transform>(item, "IconPar").gameObject;           // IconPar
        GameObject detailsBtn = PublicFunction.GetComponentByLocalPath<Transform>(item, "DetailsBtn").gameObject;     // DetailsBtn
        UILabel equipName = PublicFunction.GetComponentByLocalPath<UILabel>(item,"Name");                     // Name
        UILabel equipLevel = PublicFunction.GetComponentByLocalPath<UILabel>(item, "Level");                   // Level
        Transform heroSpr = PublicFunction.GetComponentByLocalPath<Transform>(item,"HeroSpr");                 // HeroSpr
        UISprite  heroIcon = PublicFunction.GetComponentByLocalPath<UISprite>(heroSpr.gameObject,"Icon");       // HeroSpr--> Icon
        UISprite  selectBack = PublicFunction.GetComponentByLocalPath<UISprite>(item,"BG");                   // BG

        // index comes from the wrap content and stays below maxNum, the list count set in
        // SetShowArtifact.
        ArtifactProxy.EquipBase equip = equipList[index];

        GameObject iconNode = null;
        bool isHaveIconNode = false;
        
        #region 更新
        // Looks for an icon left by an earlier fill of this recycled row, so it is reused instead
        // of another one being added.
        for (int i = 0; i < iconPar.transform.childCount; i++)
        {
            GameObject theIconNode = iconPar.transform.GetChild(i).gameObject;

            if (theIconNode.name.Equals("BtnIcon"))
            {
                iconNode = Game.GetResourceManager().GetIconByKey(theIconNode, equip.Artifact.Id, IconType.ItemIcon, 10, IconSize.Fine);
                isHaveIconNode = true;
            }
        }  

        // When there is no earlier icon the request is made with a null node; the result is then
        // named BtnIcon and parented below, so the next fill of this row finds it.
        if (!isHaveIconNode)
        {
            iconNode = Game.GetResourceManager().GetIconByKey(iconNode, equip.Artifact.Id, IconType.ItemIcon, 10, IconSize.Fine);
        }
        #endregion

        iconNode.name = "BtnIcon";
        iconNode.transform.parent = iconPar.transform;
        iconNode.transform.localPosition = Vector3.zero;
        iconNode.transform.localScale = Vector3.one * 0.8f;
        // The star count comes from the server record, not from the item table.
        iconNode.GetComponent<UIIconManager>().SetStar((int)equip.ServerEquipInfo.dwStar);

        equipLevel.text = Game.GetLanguageByKeyValue("EquipUI000053", equip.ServerEquipInfo.dwStrength);
        equipName.text = CommonDefine.NameColor(DBStore.instance.getItem(equip.ItemID).ItemColor, Game.GetLanguageByKey(DBStore.instance.getItem(equip.ItemID).ItemName));
        // The icon's own collider is switched off so it does not take the click meant for the row
        // background.
        iconNode.GetComponent<BoxCollider>().enabled = false;

        // A non-zero dwHeroId means a hero wears this artifact, so the hero badge is shown;
        // otherwise the badge is hidden.
        if (equip.ServerEquipInfo.dwHeroId != 0)
        {
            // The atlas and sprite are replaced only when the atlas lookup succeeds, but the badge
            // is shown either way.
            if (Game.GetResourceManager().GetIconAtlasByKey((DBStore.instance.getHero((int)equip.ServerEquipInfo.dwHeroId).Icon)) != null)
            {
                heroIcon.atlas = Game.GetResourceManager().GetIconAtlasByKey((DBStore.instance.getHero((int)equip.ServerEquipInfo.dwHeroId).Icon));
                heroIcon.spriteName = DBStore.instance.getHero((int)equip.ServerEquipInfo.dwHeroId).Icon;
            }

            heroSpr.gameObject.SetActive(true);
        }
        else
        {
            heroSpr.gameObject.SetActive(false);
        }
        

        // Assigned with = rather than +=, so a recycled row drops the handler captured for its
        // previous equip.
        UIEventListener.Get(selectBack.gameObject).onClick = delegate(GameObject go) 
        {
            if (mWndType == WndType.select)
            {
                HeroProxy heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
                NGReqWearEquip req = new NGReqWearEquip();
                HeroBaseInfo hero = heroProxy.getHeroBaseInfo((ulong)mHeroID);

                // Builds a request to put this artifact on hero mHeroID at slot mPos, with
                // byWearFlag set to 1.
                req.qwEquipId = equip.ServerEquipInfo.qwEquipId;
                req.dwHeroId = (uint)mHeroID;
                req.dwPostion = (uint)mPos;
                req.byWearFlag = 1;

                // The request is sent only if none of the hero's current artifacts has the same
                // ItemID; a hero already wearing an artifact of this item gets the localized
                // Artifact00128 bubble instead.
                bool isHaveArtifact = false;
                foreach (var temp in hero.artifactBaseDic)
                {
                    if (temp.Value.ItemID == equip.ItemID)
                    {
                        isHaveArtifact = true;
                    }
                }

                if (!isHaveArtifact)
                {
                    ArtifactProxy.SendReqWearEquip(req);

                }
                else
                {
                    // 电子冒泡 : 已经拥有该装备，不可重复装备
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Artifact00128") );
                }
            }
            else if (mWndType == WndType.inherit)
            {
                // 电子冒泡 : 可以传承
                ArtifactSwitchWnd wnd = Facade.Instance.RetrieveMediator(ArtifactSwitchWnd.NAME) as ArtifactSwitchWnd;
                // In inherit mode the choice goes to the inherit window, and this window closes
                // only if that window is found.
                if (wnd != null)
                {
                    wnd.SetSelectEquipInfo(equip);
                    Game.GetUIManager().CloseWnd(SelectArtifactWnd.NAME, false);
                }
            }
            
        };

        UIEventListener.Get(detailsBtn).onClick = delegate(GameObject go) 
        {
            // Tapping the details button of the artifact that is already selected does nothing.
            if (lastSelectID != equip.ServerEquipInfo.qwEquipId)
            {

                // Shows the artifact in the detail panel and replays its slide and fade tweens
                // from the start.
                detailsItem.h = 138;
                detailsItem.SetArtifact(equip, 0.75f, false, true, false, 10);

                TweenPosition picTween = detailsItem.GetComponent<TweenPosition>();
                if (picTween != null)
                {
                    picTween.ResetToBeginning();
                    picTween.PlayForward();
                    picTween.enabled = true;
                }

                TweenAlpha picTweenAlpha = detailsItem.GetComponent<TweenAlpha>();
                if (picTweenAlpha != null)
                {
                    picTweenAlpha.ResetToBeginning();
                    picTweenAlpha.PlayForward();
                    picTweenAlpha.enabled = true;
                }

                // The id is recorded before RefreshList so each redrawn row can compare against it
                // below. Example: select A, then B; after the refresh B's row gets the BKx sprite
                // and A's goes back to BK.
                lastSelectID = equip.ServerEquipInfo.qwEquipId;

                wrapContent.RefreshList();
            }
        };

        // The highlight depends only on lastSelectID, so it survives row recycling and tab
        // switches.
        if ( lastSelectID == equip.ServerEquipInfo.qwEquipId)
        {
            selectBack.spriteName = "SG_UI_BArtifact_BKx";
        }
        else
        {
            selectBack.spriteName = "SG_UI_BArtifact_BK";
        }
    }

    /// <summary>
    /// 制作用于选择的列表
    /// </summary>
    /// <param name="type"></param>
    private void MadeEquipSelectList(ArtifactProxy.EquipBase.EuBagIndex type)
    {
        // 添加需要装备的装备到列表中
        if (type == ArtifactProxy.EquipBase.EuBagIndex.euBagNormal)                         // 背包装备
        {
            // With both hero and slot given, the list holds artifacts not worn by this hero that
            // ISArtifactOps accepts for the slot; with no slot or no hero the whole bag is copied
            // unfiltered.
            if (mHeroID != 0)                                                               // 给英雄换装备的. 因此需要处理所有的装备去除当前英雄的装备 以及 可用于其他位置的装备
            {
                if (mPos != 0)                                                              // 换装备的道具Use // 让已经穿戴的装备在选择列表中去除
                {
                    foreach (var temp in artifactProxy.BagArtufactDic)                      // 将当前“装备精灵” 也就是 使用 精灵的装备去除
                    {
                        if (temp.Value.ServerEquipInfo.dwHeroId != mHeroID && CommonDefine.ISArtifactOps(temp.Value.Artifact.Type, mPos))
                        {
                            equipList.Add(temp.Value);
                        }
                    }
                }
                else                                                                        // 武将默认界面给武将换装备 
                {
                    equipList = new List<ArtifactProxy.EquipBase>(artifactProxy.BagArtufactDic.Values);
                }
            }
            else                                                                            // 传承界面用于传承的选择界面
            {
                equipList = new List<ArtifactProxy.EquipBase>(artifactProxy.BagArtufactDic.Values);
            }
        }
        else                                                                                // 英雄装备
        {
            // Same rules as the bag tab, read from HeroArtifactDic.
            if (mHeroID != 0)                                                               // 给英雄换装备的. 因此需要取到所有的装备 去除当前英雄的装备 以及 可用于其他位置的装备
            {
                if (mPos != 0)                                                              // 换装备的道具Use // 让已经穿戴的装备在选择列表中去除
                {
                    foreach (var temp in artifactProxy.HeroArtifactDic)                     // 将当前“装备精灵” 也就是 使用 精灵的装备去除
                    {
                        if (temp.Value.ServerEquipInfo.dwHeroId != mHeroID && CommonDefine.ISArtifactOps(temp.Value.Artifact.Type, mPos))
                        {
                            equipList.Add(temp.Value);
                        }
                    }
                }
                else                                                                       // 武将默认界面给武将换装备 //可用于传承的用来选择的界面
                {
                    equipList = new List<ArtifactProxy.EquipBase>(artifactProxy.HeroArtifactDic.Values);
                }
            }
            else                                                                          // 传承界面用于传承的选择界面
            {
                equipList = new List<ArtifactProxy.EquipBase>(artifactProxy.HeroArtifactDic.Values);
            }
        }
    }

    /// <summary>
    /// 制作用于传承的列表
    /// </summary>
    /// <param name="type"></param>
    private void MadeEquipSwitchList(ArtifactProxy.EquipBase.EuBagIndex type)
    {
        ArtifactProxy.EquipBase exceptEquip = null;

        // Looks up the reference artifact in both dictionaries; if the id were in both, the hero
        // dictionary entry wins because it is checked last.
        if (mArtifactID != 0)
        {
            if (artifactProxy.BagArtufactDic.ContainsKey(mArtifactID))
            {
                exceptEquip = artifactProxy.BagArtufactDic[mArtifactID];
            }
            if (artifactProxy.HeroArtifactDic.ContainsKey(mArtifactID))
            {
                exceptEquip = artifactProxy.HeroArtifactDic[mArtifactID];
            }
        }


        // Only the active tab's dictionary is scanned, and the reference artifact's type filter
        // applies to either tab.
        if (type == ArtifactProxy.EquipBase.EuBagIndex.euBagNormal)
        {
            foreach (var temp in artifactProxy.BagArtufactDic)
            {
                AddEquipToSwitchList(exceptEquip, temp);
            }
        }
        else
        {
            foreach (var temp in artifactProxy.HeroArtifactDic)
            {
                AddEquipToSwitchList(exceptEquip, temp);
            }
        }
    }

    /// <summary>
    /// 选择要展示的装备
    /// </summary>
    private void MSGSelectType(GameObject go) 
    {
        int type = 0;

        // The tab value is the clicked button's GameObject name parsed as an integer; if parsing
        // fails, type stays 0.
        int.TryParse(go.name, out type);

        mType = (ArtifactProxy.EquipBase.EuBagIndex)type;

        // isFrist false makes SetShowArtifact reset the wrap content at once, jumping back to the
        // first entry of the new list.
        SetShowArtifact(mType,false);

        ShowTittle();                                                                           // 设置标签的显示
    }
     
    /// <summary>
    /// 显示标题上的背包或是武将装备
    /// </summary>
    private void ShowTittle()
    {
        // The active tab gets the Tab1 sprite and a dark icon tint, and the other tab gets Tab2
        // and white; mType values that match neither tab change nothing.
        if (mType == ArtifactProxy.EquipBase.EuBagIndex.euBagNormal)
        {
            GameObject bagIcon = PublicFunction.GetComponentByLocalPath<Transform>(bagBtn, "icon").gameObject;
            bagBtn.GetComponent<UISprite>().spriteName = "SG_UI_BARMY_Tab1";
            bagIcon.GetComponent<UISprite>().color = new Color32(79 ,56, 44 ,255);

            GameObject heroIcon = PublicFunction.GetComponentByLocalPath<Transform>(heroBtn, "icon").gameObject;
            heroBtn.GetComponent<UISprite>().spriteName = "SG_UI_BARMY_Tab2";
            heroIcon.GetComponent<UISprite>().color = new Color32(255, 255, 255, 255);
        }
        else if (mType == ArtifactProxy.EquipBase.EuBagIndex.euBagWear)
        {
            GameObject bagIcon = PublicFunction.GetComponentByLocalPath<Transform>(bagBtn, "icon").gameObject;
            bagBtn.GetComponent<UISprite>().spriteName = "SG_UI_BARMY_Tab2";
            bagIcon.GetComponent<UISprite>().color = new Color32(255, 255, 255, 255);

            GameObject heroIcon = PublicFunction.GetComponentByLocalPath<Transform>(heroBtn, "icon").gameObject;
            heroBtn.GetComponent<UISprite>().spriteName = "SG_UI_BARMY_Tab1";
            heroIcon.GetComponent<UISprite>().color = new Color32(79, 56, 44, 255);
        }
    }




    /// <summary>
    /// 根据元素进行排序
    /// 红-紫-黄-黄绿-绿-蓝-白-无色(固定颜色，暂时不走表)
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    /// <returns></returns>
    private int SortArtifact(ArtifactProxy.EquipBase a, ArtifactProxy.EquipBase b)
    {
        // Puts entries with item table data before those without, then orders by ItemColor, star,
        // strength and artifact Id, larger first at each step. Example: colors 5 and 3 give itemB
        // - itemA = -2, so the color 5 artifact comes first; with equal colors, stars 4 and 2 put
        // the 4-star first.
        SanGuo.DB.Item itemA = DBStore.instance.getItem(a.Artifact.Id);
        SanGuo.DB.Item itemB = DBStore.instance.getItem(b.Artifact.Id);

        if (itemA != null && itemB == null)
            return -1;
        if (itemA == null && itemB != null)
            return 1;

        if (itemA.ItemColor == itemB.ItemColor)
        {
            if (a.ServerEquipInfo.dwStar == b.ServerEquipInfo.dwStar)
            {
                if (a.ServerEquipInfo.dwStrength == b.ServerEquipInfo.dwStrength)
                {
                    return b.Artifact.Id - a.Artifact.Id;
                }
                else
                {
                    return (int)(b.ServerEquipInfo.dwStrength - a.ServerEquipInfo.dwStrength);  // 等级
                }
            }
            else
            {
                return (int)(b.ServerEquipInfo.dwStar - a.ServerEquipInfo.dwStar);               // 星级
            }
        }
        else
        {
            return itemB.ItemColor - itemA.ItemColor;
        }
    }

    /// <summary>
    /// 关闭该界面
    /// </summary>
    /// <param name="go"></param>
    private void MSGClose(GameObject go)
    {
        // Closes the window registered under SelectArtifactWnd.NAME, the same call the inherit
        // choice uses.
        Game.GetUIManager().CloseWnd(SelectArtifactWnd.NAME, false);
    }

}
