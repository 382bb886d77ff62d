/*
 * Runs the artifact fusion panel: the bag's artifacts are sorted into one combined list and three
 * per-quality lists, the active list is shown in a scrolling wrap, and the player fills numbered
 * slots with artifacts of one quality before a compound request is sent. NowChooseColor is the
 * shared state and is 0 while nothing is chosen; it decides which list the wrap shows, which list
 * row indexes point into, and the slot capacity read from the upgrade table. Every child collider
 * click goes to DealClickUIButton, and each change ends with InitPropsList followed by
 * InitShowList. AckEquipCompound shows the result and clears the selection.
 */
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;
using System.Linq;
using UnityEngine;
using System;

public class HRSceneFuseWndComponent : MonoBehaviour
{
    public bool DebugSign = true;

    BetterList<ArtifactProxy.EquipBase> ArtifactDatas = new BetterList<ArtifactProxy.EquipBase>();
    /// <summary>
    /// Every bag artifact of quality 1, 2 or 3, sorted by CompareList; this is the list shown and
    /// indexed while NowChooseColor is 0.
    /// </summary>
    List<ArtifactProxy.EquipBase> AllArtifactList = new List<ArtifactProxy.EquipBase>();
    /// <summary>
    /// Artifacts of quality 1 only (the next two lists hold qualities 2 and 3), rebuilt by SetData
    /// on every list refresh.
    /// </summary>
    List<ArtifactProxy.EquipBase> ArtifactList1 = new List<ArtifactProxy.EquipBase>();
    List<ArtifactProxy.EquipBase> ArtifactList2 = new List<ArtifactProxy.EquipBase>();
    List<ArtifactProxy.EquipBase> ArtifactList3 = new List<ArtifactProxy.EquipBase>();

    /// <summary>
    /// Chosen artifacts in the order they were picked; this order becomes the equip id order of the
    /// compound request, and its count is compared with the slot capacity.
    /// </summary>
    List<ArtifactProxy.EquipBase> ChooseArtifactList = new List<ArtifactProxy.EquipBase>();
    /// <summary>
    /// Slot index to chosen artifact, kept alongside ChooseArtifactList so a slot button BtnGift{n}
    /// can find and remove the artifact it shows; keys stay below the capacity returned by
    /// GetNowChooseSign.
    /// </summary>
    Dictionary<int, ArtifactProxy.EquipBase> ChooseArtifactDic = new Dictionary<int, ArtifactProxy.EquipBase>();

    ArtifactProxy mArtifactProxy;
    PlayerBagProxy mPlayerBagProxy;

    /// <summary>
    /// Quality of the current selection (1 to 3), or 0 when nothing is chosen; it selects the list
    /// used by the wrap, by InitItemData and by Buy clicks.
    /// </summary>
    int NowChooseColor;

    /// <summary>
    /// 用于进行更新的滑动框脚本文件
    /// </summary>
    public PUIWrapContent wrap;
    



    void Start()
    {
        DebugSign = false;
        //灰色按钮应当需要
        BoxCollider[] btnArray = this.gameObject.GetComponentsInChildren<BoxCollider>(true);
        // Every child BoxCollider, inactive ones included, gets DealClickUIButton as its click
        // handler, so buttons are told apart only by their GameObject name.
        foreach(BoxCollider btn in btnArray)
        {
            UIEventListener mbtnEvent = UIEventListener.Get(btn.gameObject);
            mbtnEvent.onClick = DealClickUIButton;
        }

        // The proxies must be fetched before the first refresh, because SetData and the click
        // handlers read them.
        mArtifactProxy = Facade.Instance.RetrieveProxy(ArtifactProxy.NAME) as ArtifactProxy;
        mPlayerBagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;

        // true is passed only here, on the first setup of the wrap; all later refreshes pass
        // false.
        InitPropsList(true, 0);
        InitShowList();
    }

    
    void Update()
    {
    }

    

    /// <summary>
    /// Registered in AckEquipCompound as PlayerBagProxy.mCallback before the bag tip window opens;
    /// it lists the items the server returned in vecItemId and shows them in the gift window, or
    /// only logs when there are none.
    /// </summary>
    void OnClickYes()
    {
        List<IdCount> itemList = new List<IdCount>();
        for (int i = 0; i < mArtifactProxy.EquipCompound.vecItemId.Count; i++)
        {
            IdCount idCount = new IdCount();
            idCount.id = mArtifactProxy.EquipCompound.vecItemId[i].dwId;
            idCount.count = mArtifactProxy.EquipCompound.vecItemId[i].dwCount;
            itemList.Add(idCount);
        }
        if (itemList.Count > 0)
        {
            mPlayerBagProxy.OpenShowGiftWnd(itemList, false, false, null, null, Game.GetLanguageByKey("Artifact00060"), null);
        }
        else
        {
            Debug.Log("合成成功，没有返回消耗品");
        }
    }

    /// <summary>
    /// 服务器返回合成结果
    /// </summary>
    public void AckEquipCompound()
    {
        List<IdCount> itemList = new List<IdCount>();
        // A dwCompoundResult of 1 takes the success branch; any other value takes the failure
        // branch below.
        if (mArtifactProxy.EquipCompound.dwCompoundResult == 1)
        {
            foreach (ArtifactProxy.EquipBase equip in mArtifactProxy.BagArtufactDic.Values)
            {
                for (int i = 0; i < mArtifactProxy.EquipCompound.vecEquipId.Count; i++)
                {
                    // Both tests must hold, so the tip window is set up only for the bag artifact
                    // whose id equals the first id in vecEquipId, and the recycling list is
                    // cleared first so it holds just that one item.
                    if (mArtifactProxy.EquipCompound.vecEquipId[i] == equip.ServerEquipInfo.qwEquipId && mArtifactProxy.EquipCompound.vecEquipId[0] == equip.ServerEquipInfo.qwEquipId)
                    {
                        RecyclingProxy mRecyclingProxy = Facade.Instance.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
                        mRecyclingProxy.mRecyclingGoodsList.Clear();
                        HeroBaseInfo.RecycleItem recycleItem = new HeroBaseInfo.RecycleItem();
                        recycleItem.tid = equip.ItemID;
                        recycleItem.count = 1;
                        mRecyclingProxy.mRecyclingGoodsList.Add(recycleItem);
                        // OnClickYes is stored as the callback, and CampResSign is set with it,
                        // before the tip window is opened.
                        PlayerBagProxy.mCallback = new ErrorCodeWnd.ItemCoinCollect.PlayEndCallBack(OnClickYes);
                        PlayerBagProxy.CampResSign = true;
                        Game.GetUIManager().OpenWnd(PlayerBagTipWnd.NAME, true, false, null, EUILayer.MaxLayer);
                    }
                }
            }
        }
        else
        {
            // Failure: the gift window lists the returned items from vecItemId, followed by one
            // entry with count 1 for each bag artifact whose id appears in vecEquipId.
            for (int i = 0; i < mArtifactProxy.EquipCompound.vecItemId.Count; i++)
            {
                IdCount idCount = new IdCount();
                idCount.id = mArtifactProxy.EquipCompound.vecItemId[i].dwId;
                idCount.count = mArtifactProxy.EquipCompound.vecItemId[i].dwCount;
                itemList.Add(idCount);
            }
            foreach (ArtifactProxy.EquipBase equip in mArtifactProxy.BagArtufactDic.Values)
            {
                if (equip.Artifact != null && mArtifactProxy.EquipCompound.vecEquipId.Count > 0)
                {
                    for (int i = 0; i < mArtifactProxy.EquipCompound.vecEquipId.Count; i++)
                    {
                        if (mArtifactProxy.EquipCompound.vecEquipId[i] == equip.ServerEquipInfo.qwEquipId)
                        {
                            IdCount idCount = new IdCount();
                            idCount.id = (uint)equip.ItemID;
                            idCount.count = 1;
                            itemList.Add(idCount);
                        }
                    }
                }
            }
            mPlayerBagProxy.OpenShowGiftWnd(itemList, false, false, null, Game.GetLanguageByKey("Artifact00069"), Game.GetLanguageByKey("Artifact00059"), null);
        }
        // Whatever the result, the selection is cleared and the color is reset to 0;
        // GetNowChooseSign then hides the lock sprites, and both views are rebuilt with flo 0.
        NowChooseColor = 0;
        GetNowChooseSign();
        ChooseArtifactDic.Clear();
        ChooseArtifactList.Clear();
        InitPropsList(false, 0);
        InitShowList();
    }

    /// <summary>
    /// 设置神兵数据
    /// </summary>
    void SetData()
    {
        if (mArtifactProxy == null)
        {
            Debug.LogWarning("mArtifactProxy == null");
            return;
        }
        if (mArtifactProxy.BagArtufactDic == null)
        {
            Debug.LogWarning("mArtifactProxy.BagArtufactDic == null");
            return;
        }
        AllArtifactList.Clear();
        ArtifactList1.Clear();
        ArtifactList2.Clear();
        ArtifactList3.Clear();

        // Only entries with a non-null Artifact are kept, and each is placed by its ItemColor from
        // the item table; colors other than 1, 2 and 3 are left out of every list.
        foreach (ArtifactProxy.EquipBase equip in mArtifactProxy.BagArtufactDic.Values)
        {
            if (equip.Artifact != null)
            {
                if (DBStore.instance.ItemDic()[equip.ItemID].ItemColor == 1)
                {
                    AllArtifactList.Add(equip);
                    ArtifactList1.Add(equip);
                }
                if (DBStore.instance.ItemDic()[equip.ItemID].ItemColor == 2)
                {
                    AllArtifactList.Add(equip);
                    ArtifactList2.Add(equip);
                }
                if (DBStore.instance.ItemDic()[equip.ItemID].ItemColor == 3)
                {
                    AllArtifactList.Add(equip);
                    ArtifactList3.Add(equip);
                }
            }
        }
        // All four lists use CompareList, so quality 1 artifacts lead AllArtifactList and each
        // per-color list keeps the same relative order it has in AllArtifactList.
        AllArtifactList.Sort(CompareList);
        ArtifactList1.Sort(CompareList);
        ArtifactList2.Sort(CompareList);
        ArtifactList3.Sort(CompareList);
    }

    /// <summary>
    /// 初始化道具列表（列表刷新）
    /// </summary>
    void InitPropsList(bool bol, float flo)
    {
        // SetData runs first so the count handed to the wrap matches the rebuilt list. Callers
        // pass flo 0 when the shown list changes, and wrap.GetNowSize() when they want to keep the
        // current value.
        SetData();
        // The list counted here for a given NowChooseColor must be the same list InitItemData
        // indexes, or row indexes could fall outside it.
        if (NowChooseColor == 1)
        {
            PublicFunction.SetPUIWrapContent(wrap, bol, ArtifactList1.Count, 5, DealClickUIButton, InitItemData, flo);
        }
        else if (NowChooseColor == 2)
        {
            PublicFunction.SetPUIWrapContent(wrap, bol, ArtifactList2.Count, 5, DealClickUIButton, InitItemData, flo);
        }
        else if (NowChooseColor == 3)
        {
            PublicFunction.SetPUIWrapContent(wrap, bol, ArtifactList3.Count, 5, DealClickUIButton, InitItemData, flo);
        }
        else
        {
            PublicFunction.SetPUIWrapContent(wrap, bol, AllArtifactList.Count, 5, DealClickUIButton, InitItemData, flo);
        }
    }

    /// <summary>
    /// 初始化合成面板显示
    /// </summary>
    void InitShowList()
    {
        // Cost and rate are looked up in ArtifactUpgradeDic only when a color is chosen and the
        // selection is non-empty. Otherwise placeholders are shown, and GetNowChooseSign is called
        // for its effect on the lock sprites.
        if (NowChooseColor == 0 || ChooseArtifactList.Count == 0)
        {
            PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelBg/Cost").text = "0";
            PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelBg/probability").text = string.Format(Game.GetLanguageByKey("Artifact00057"), "-");
            GetNowChooseSign();
        }
        else
        {
            PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelBg/Cost").text = DBStore.instance.ArtifactUpgradeDic()[NowChooseColor].CostResource[0].count.ToString();
            // SuccessRate is divided by 1000 for display; for example, a stored 50000 is shown as
            // 50.
            PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelBg/probability").text = string.Format(Game.GetLanguageByKey("Artifact00057"), DBStore.instance.ArtifactUpgradeDic()[NowChooseColor].SuccessRate / 1000);
        }
        // All ten slot icons are refreshed: slots present in ChooseArtifactDic get the artifact's
        // picture and stars, and the rest are hidden.
        for (int d = 0; d < 10; d++)
        {
            if (ChooseArtifactDic.ContainsKey(d))
            {
                GameObject TrBtn = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, string.Format("PanelBg/WindegetBg1/BtnGift{0}/Icon1/Icon1", d)).gameObject;
                TrBtn.gameObject.SetActive(true);
                GameObject item = PublicFunction.SetPic(TrBtn, ChooseArtifactDic[d].ItemID);
                if (ChooseArtifactDic[d].ServerEquipInfo.dwStar > 0)
                {
                    item.GetComponent<UIIconManager>().SetStar((int)ChooseArtifactDic[d].ServerEquipInfo.dwStar);
                }
                // The icon's own collider is switched off, so the icon does not take the click
                // itself.
                item.GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, string.Format("PanelBg/WindegetBg1/BtnGift{0}/Icon1/Icon1", d)).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 初始化道具
    /// </summary>
    void InitItemData(GameObject item, int index)
    {
        // The row index is stored in the item's UILabel; the Buy handler parses it back from the
        // parent label to learn which list entry was clicked.
        item.GetComponent<UILabel>().text = index.ToString();
        ArtifactProxy.EquipBase equip;
        if (NowChooseColor == 1)
        {
            equip = ArtifactList1[index];
        }
        else if (NowChooseColor == 2)
        {
            equip = ArtifactList2[index];
        }
        else if (NowChooseColor == 3)
        {
            equip = ArtifactList3[index];
        }
        else
        {
            equip = AllArtifactList[index];
        }

        // BuyAn marks rows that are already in the selection, matched by qwEquipId.
        PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "BuyAn").gameObject.SetActive(false);
        for (int i = 0; i < ChooseArtifactList.Count; i++)
        {
            if (ChooseArtifactList[i].ServerEquipInfo.qwEquipId == equip.ServerEquipInfo.qwEquipId)
            {
                PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "BuyAn").gameObject.SetActive(true);
                break;
            }
        }
        GameObject Button = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Buy/Icon").gameObject;
        PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Buy/Gold").text = string.Format(Game.GetLanguageByKey("EquipUI000053"), equip.Strengthen.Level);
        PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Buy/Name").text = CommonDefine.NameColor(DBStore.instance.ItemDic()[equip.ItemID].ItemColor, Game.GetLanguageByKey(DBStore.instance.ItemDic()[equip.ItemID].ItemName));
        if (equip.ServerEquipInfo.dwStar > 0)
        {
            PublicFunction.SetPic(Button, equip.ItemID).GetComponent<UIIconManager>().SetStar((int)equip.ServerEquipInfo.dwStar);
        }
        else
        {
            PublicFunction.SetPic(Button, equip.ItemID);
        }

    }

    /// <summary>
    /// 排序的List
    /// </summary>
    int CompareList(ArtifactProxy.EquipBase a, ArtifactProxy.EquipBase b)
    {

            // Sorts in ascending order by ItemColor, then dwStar, then Strengthen.Level, then
            // dwItemId, and finally qwEquipId to break ties. For example, of two quality 1
            // artifacts with 0 and 2 stars the 0-star one comes first, so auto-fill takes
            // lower-star, lower-level artifacts before the others.
            if (DBStore.instance.ItemDic()[a.ItemID].ItemColor.CompareTo(DBStore.instance.ItemDic()[b.ItemID].ItemColor) == 0)
            {
                if (a.ServerEquipInfo.dwStar.CompareTo(b.ServerEquipInfo.dwStar) == 0)
                {
                    if (a.Strengthen.Level.CompareTo(b.Strengthen.Level) == 0)
                    {
                        if (a.ServerEquipInfo.dwItemId.CompareTo(b.ServerEquipInfo.dwItemId) == 0)
                        {
                            return a.ServerEquipInfo.qwEquipId.CompareTo(b.ServerEquipInfo.qwEquipId);
                        }
                        else
                        {
                            return a.ServerEquipInfo.dwItemId.CompareTo(b.ServerEquipInfo.dwItemId);
                        }
                    }
                    else
                    {
                        return a.Strengthen.Level.CompareTo(b.Strengthen.Level);
                    }
                }
                else
                {
                    return a.ServerEquipInfo.dwStar.CompareTo(b.ServerEquipInfo.dwStar);
                }
            }
            else
            {
                return DBStore.instance.ItemDic()[a.ItemID].ItemColor.CompareTo(DBStore.instance.ItemDic()[b.ItemID].ItemColor);//品质差
            }



    }

    /// <summary>
    /// Puts the artifact in the lowest free slot below the current capacity; for example, with
    /// capacity 3 and slots 0 and 2 taken, it goes to slot 1. When every slot is taken, only a
    /// warning is logged and the dictionary is unchanged. Each loop test calls GetNowChooseSign
    /// again, which also toggles the lock sprites.
    /// </summary>
    void AddChooseArtifactDic(ArtifactProxy.EquipBase equip)
    {
        for (int i = 0; i < GetNowChooseSign(); i++)
        {
            if (!ChooseArtifactDic.ContainsKey(i))
            {
                ChooseArtifactDic.Add(i, equip);
                return;
            }
        }
        Debug.LogWarning("存储字典异常，数据已满");
    }

    /// <summary>
    /// 请求合成
    /// </summary>
    void SendReqCompound()
    {
        NGReqEquipCompound req = new NGReqEquipCompound();

        // Equip ids are sent in the order the artifacts were chosen.
        ChooseArtifactList.ForEach(x =>
        {
            req.vecEquipId.Add(x.ServerEquipInfo.qwEquipId);

        });
        ArtifactProxy.SendReqCompound(req);
    }

    /// <summary>
    /// 处理按钮点击
    /// </summary>
    /// <param name="clickBtn">点击对象</param>
    void DealClickUIButton(GameObject clickBtn)
    {
        // The handler is chosen by the clicked GameObject's name; the same method is also passed
        // to the wrap as its row click handler.
        if (clickBtn.name.Equals("CloseBtn"))
        {
            Game.GetAudioManager().PlayUIAudio(700007);
            // The bag window's button state is set before that window is opened.
            PackageWndComponent.buttonState = PackageWndComponent.ButtonState.ARTIFACT_ITEMS;
            Game.GetUIManager().CloseWnd(PlayerFuseWnd.NAME);
            Game.GetUIManager().OpenWnd(PlayerBagWnd.NAME, true, true, null, EUILayer.MaxLayer);
        }
        else if (clickBtn.name.Equals("BtnIcon"))
        {
            VIPProxy vIPProxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
            int tid = clickBtn.GetComponent<UIIconManager>().tid;
            Game.GetAudioManager().PlayUIAudio(1001);
            vIPProxy.OpenTipById(tid);
        }
        else if (clickBtn.name.Equals("BtnRefineryAdd"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            // Ids already chosen, so auto-fill never adds the same artifact twice.
            Dictionary<ulong, ArtifactProxy.EquipBase> del = new Dictionary<ulong, ArtifactProxy.EquipBase>();
            for (int g = 0; g < ChooseArtifactList.Count; g++)
            {
                del[ChooseArtifactList[g].ServerEquipInfo.qwEquipId] = ChooseArtifactList[g];
            }
            // With a color already chosen, unchosen artifacts of that color are appended in sorted
            // order until the count reaches the capacity.
            if (NowChooseColor == 1)
            {
                for (int i = 0; i < ArtifactList1.Count; i++)
                {
                    if (!del.ContainsKey(ArtifactList1[i].ServerEquipInfo.qwEquipId) && ChooseArtifactList.Count < GetNowChooseSign())
                    {
                        ChooseArtifactList.Add(ArtifactList1[i]);
                        AddChooseArtifactDic(ArtifactList1[i]);
                    }
                }
            }
            else if (NowChooseColor == 2)
            {
                for (int i = 0; i < ArtifactList2.Count; i++)
                {
                    if (!del.ContainsKey(ArtifactList2[i].ServerEquipInfo.qwEquipId) && ChooseArtifactList.Count < GetNowChooseSign())
                    {
                        ChooseArtifactList.Add(ArtifactList2[i]);
                        AddChooseArtifactDic(ArtifactList2[i]);
                    }
                }
            }
            else if (NowChooseColor == 3)
            {
                for (int i = 0; i < ArtifactList3.Count; i++)
                {
                    if (!del.ContainsKey(ArtifactList3[i].ServerEquipInfo.qwEquipId) && ChooseArtifactList.Count < GetNowChooseSign())
                    {
                        ChooseArtifactList.Add(ArtifactList3[i]);
                        AddChooseArtifactDic(ArtifactList3[i]);
                    }
                }
            }
            else if (ArtifactList1.Count >= GetNowChooseSign(1))
            {
                // NowChooseColor is set before the loop because the argument-free GetNowChooseSign
                // reads it to get the loop bound.
                NowChooseColor = 1;
                for (int i = 0; i < GetNowChooseSign(); i++)
                {
                    ChooseArtifactList.Add(ArtifactList1[i]);
                    AddChooseArtifactDic(ArtifactList1[i]);
                }
            }
            else if (ArtifactList2.Count >= GetNowChooseSign(2))
            {
                NowChooseColor = 2;
                for (int i = 0; i < GetNowChooseSign(); i++)
                {
                    ChooseArtifactList.Add(ArtifactList2[i]);
                    AddChooseArtifactDic(ArtifactList2[i]);
                }

            }
            else if (ArtifactList3.Count >= GetNowChooseSign(3))
            {
                NowChooseColor = 3;
                for (int i = 0; i < GetNowChooseSign(); i++)
                {
                    ChooseArtifactList.Add(ArtifactList3[i]);
                    AddChooseArtifactDic(ArtifactList3[i]);
                }
            }
            //蓝色的神兵有
            else if (ArtifactList1.Count > 0)
            {
                NowChooseColor = 1;
                ArtifactList1.ForEach(x =>
                {
                    ChooseArtifactList.Add(x);
                    AddChooseArtifactDic(x);
                });
            }
            else if (ArtifactList2.Count > 0)
            {
                NowChooseColor = 2;
                ArtifactList2.ForEach(x =>
                {
                    ChooseArtifactList.Add(x);
                    AddChooseArtifactDic(x);
                });
            }
            else if (ArtifactList3.Count > 0)
            {
                NowChooseColor = 3;
                ArtifactList3.ForEach(x =>
                {
                    ChooseArtifactList.Add(x);
                    AddChooseArtifactDic(x);
                });
            }
            else
            {
                // No artifact of any quality is available.
                NowChooseColor = 0;
                Debug.LogWarning("没有可以自动添加的神兵");
            }
            // The current wrap value is kept rather than reset.
            InitPropsList(false, wrap.GetNowSize());
            InitShowList();
        }
        //合并
        else if (clickBtn.name.Equals("BtnRefinery"))
        {
            // Compounding needs exactly a full set. A non-empty but partial set only posts a
            // message with the required count, and an empty set does nothing.
            if (ChooseArtifactList.Count == GetNowChooseSign() && ChooseArtifactList.Count != 0)
            {
                for (int i = 0; i < ChooseArtifactList.Count; i++)
                {
                    // If any artifact in the set is strengthened (level above 1) or starred, a
                    // confirmation opens first with SendReqCompound as its callback; otherwise the
                    // request is sent at once.
                    if (ChooseArtifactList[i].Strengthen.Level > 1 || ChooseArtifactList[i].ServerEquipInfo.dwStar > 0)
                    {
                        Game.GetAudioManager().PlayUIAudio(1001);
                        ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("Artifact00119"), new ErrorCodeWnd.Callback(SendReqCompound));
                        return;
                    }
                }
                Game.GetAudioManager().PlayUIAudio(1001);
                SendReqCompound();
            }
            else if(ChooseArtifactList.Count != 0)
            {
                Facade.Instance.SendNotification(1114117, string.Format(Game.GetLanguageByKey("Artifact00134"), GetNowChooseSign()));
            }
        }
        else if (clickBtn.name.Equals("Buy"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            // The row index comes from the label InitItemData wrote on the row, which is the
            // parent of the Buy button.
            int i = int.Parse(clickBtn.transform.parent.GetComponent<UILabel>().text);
            float flo;
            // With an empty selection the index refers to AllArtifactList, the list shown while
            // NowChooseColor is 0. The clicked artifact's quality becomes NowChooseColor, and flo
            // is 0 because the wrap now switches to that quality's list.
            if (ChooseArtifactList.Count == 0)
            {
                flo = 0;
                NowChooseColor = DBStore.instance.ItemDic()[AllArtifactList[i].ItemID].ItemColor;
                ChooseArtifactList.Add(AllArtifactList[i]);
                AddChooseArtifactDic(AllArtifactList[i]);
            }
            else
            {
                // A full selection ignores further picks, and an artifact that is already chosen
                // is not added a second time.
                if (ChooseArtifactList.Count >= GetNowChooseSign())
                {
                    Debug.LogWarning("ChooseArtifactList is full");
                    return;
                }
                ArtifactProxy.EquipBase picked = NowChooseColor == 1 ? ArtifactList1[i] : NowChooseColor == 2 ? ArtifactList2[i] : NowChooseColor == 3 ? ArtifactList3[i] : AllArtifactList[i];
                if (ChooseArtifactList.Exists(x => x.ServerEquipInfo.qwEquipId == picked.ServerEquipInfo.qwEquipId))
                {
                    return;
                }
                flo = wrap.GetNowSize();
                if (NowChooseColor == 1)
                {
                    ChooseArtifactList.Add(ArtifactList1[i]);
                    AddChooseArtifactDic(ArtifactList1[i]);

                }
                else if (NowChooseColor == 2)
                {
                    ChooseArtifactList.Add(ArtifactList2[i]);
                    AddChooseArtifactDic(ArtifactList2[i]);
                }
                else if (NowChooseColor == 3)
                {
                    ChooseArtifactList.Add(ArtifactList3[i]);
                    AddChooseArtifactDic(ArtifactList3[i]);
                }
                else
                {
                    ChooseArtifactList.Add(AllArtifactList[i]);
                    AddChooseArtifactDic(AllArtifactList[i]);
                }
            }
            InitPropsList(false, flo);
            InitShowList();
        }
        // Slot buttons from BtnGift0 upwards are checked only below the current capacity. Clicking
        // a filled slot removes its artifact from both the list and the dictionary; emptying the
        // selection resets NowChooseColor and flo to 0, so the wrap shows AllArtifactList again.
        for (int d = 0; d < GetNowChooseSign(); d++)
        {
            if (clickBtn.name.Equals(string.Format("BtnGift{0}", d)))
            {
                if (!ChooseArtifactDic.ContainsKey(d))
                {
                    return;
                }
                Game.GetAudioManager().PlayUIAudio(1001);
                ChooseArtifactList.Remove(ChooseArtifactDic[d]);
                ChooseArtifactDic.Remove(d);
                float flo;
                if (ChooseArtifactList.Count == 0)
                {
                    flo = 0;
                    NowChooseColor = 0;
                }
                else
                {
                    flo = wrap.GetNowSize();
                }
                
                InitPropsList(false, flo);
                InitShowList();
            }
        }
    }

    /// <summary>
    /// 获取当前可以合成的数量提示（并处理提示）
    /// </summary>
    int GetNowChooseSign()
    {
        // With no color chosen, every Lock0 to Lock9 sprite that exists is hidden.
        if (NowChooseColor == 0)
        {
            for (int i = 0; i < 10; i++)
            {
                if (PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, string.Format("PanelBg/WindegetBg1/Lock{0}", i)) != null)
                {
                    PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, string.Format("PanelBg/WindegetBg1/Lock{0}", i)).gameObject.SetActive(false);
                }
            }
        }

        // For a configured color, Lock sprites 0 up to 9 - Num are shown and Num is returned as
        // the slot capacity; for example, Num 4 shows Lock0 to Lock5. A color without an upgrade
        // entry yields 0.
        if (DBStore.instance.ArtifactUpgradeDic().ContainsKey(NowChooseColor))
        {
            for (int i = 0; i < 10 - DBStore.instance.getArtifactUpgrade(NowChooseColor).Num; i++)
            {
                if (PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, string.Format("PanelBg/WindegetBg1/Lock{0}", i)) != null)
                {
                    PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, string.Format("PanelBg/WindegetBg1/Lock{0}", i)).gameObject.SetActive(true);
                }
            }
            return DBStore.instance.getArtifactUpgrade(NowChooseColor).Num;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// 获取指定颜色的合成提示
    /// </summary>
    int GetNowChooseSign(int i)
    {
        // Does the same capacity lookup for a given color without touching the lock sprites, so
        // BtnRefineryAdd can test each color before it picks one.
        if (DBStore.instance.ArtifactUpgradeDic().ContainsKey(i))
        {
            return DBStore.instance.getArtifactUpgrade(i).Num;
        }
        else
        {
            return 0;
        }
    }
}
