/*
 * Drives a three-tab reward window fed by LegionCheckpointProxy.mNGAckBackGift and the DBStore
 * BackLogin, BackGift and BackPay tables. Start links every child collider to DealClickUIButton,
 * sends SendReqBackGift and starts a once-per-second countdown that closes PlayerBackGiftWnd when
 * time runs out. RetrunAckBackGift reads the reply, lights the Typ1 and Typ3 markers and replays a
 * click on the tab held in nowchoose, so DealClickUIButton both handles clicks and redraws tabs.
 * Tabs 1 and 3 fill a recycled list through InitItemData and InitItemData1, and tab 2 shows the
 * next gift to buy. Claim and buy clicks pair reward entries with on-screen icons in
 * itemCoinCollect before calling SendReqOPBackAll.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using SanGuo.DB;

public class HRSceneBackGiftWndComponent : MonoBehaviour
{
    //活动相关数据
    public LegionCheckpointProxy proxy;
    /// <summary>
    /// Tab buttons. DealClickUIButton matches on their GameObject names Typ1, Typ2 and Typ3. Each
    /// has a child "case" that Start hides and RetrunAckBackGift can show.
    /// </summary>
    private GameObject mTyp1;
    private GameObject mTyp2;
    private GameObject mTyp3;
    /// <summary>
    /// Selection marker. It is moved onto the clicked tab and given a copy of that tab's Tips text.
    /// </summary>
    private GameObject mTyp;
    /// <summary>
    /// Panel for the Typ2 gift purchase, shown when a next gift exists. mNull is shown in its place
    /// when no gift row matches.
    /// </summary>
    private GameObject mBuy;
    private GameObject mNull;
    //倒计时
    private UILabel mLesstime;

    /// <summary>
    /// Recycled list under PanelShow/Items, shared by tabs 1 and 3. SetPUIWrapContent rebinds it
    /// with a different row callback for each tab.
    /// </summary>
    public PUIWrapContent mWrap;

    public bool DebugSign = true;

    /// <summary>
    /// Current tab: 1, 2 or 3. It starts at 2, so unless a tab is clicked first, RetrunAckBackGift
    /// opens the gift tab. btnGet uses it to choose the config table and the request type.
    /// </summary>
    private int nowchoose;

    /// <summary>
    /// Reused by every claim and buy. RecyclingListRef clears and refills it, and then it is passed
    /// to SendReqOPBackAll.
    /// </summary>
    ErrorCodeWnd.ItemCoinCollect itemCoinCollect = new ErrorCodeWnd.ItemCoinCollect();

    // Use this for initialization
    void Start()
    {


        // The true argument includes inactive children, so buttons under hidden panels such as Buy
        // or Null get wired too. Icons created later by SetPic register their own click handler.
        BoxCollider[] boxcols = this.gameObject.GetComponentsInChildren<BoxCollider>(true);
        for (int i = 0; i < boxcols.Length; i++)
        {
            UIEventListener listener = UIEventListener.Get(boxcols[i].gameObject);
            listener.onClick = DealClickUIButton;
        }

        nowchoose = 2;
        DebugSign = false;

        proxy = Facade.Instance.RetrieveProxy(LegionCheckpointProxy.NAME) as LegionCheckpointProxy;
        mTyp1 = this.gameObject.GetComponentByLocalPath<Transform>("PanelBg/Typ1").gameObject;
        mTyp2 = this.gameObject.GetComponentByLocalPath<Transform>("PanelBg/Typ2").gameObject;
        mTyp3 = this.gameObject.GetComponentByLocalPath<Transform>("PanelBg/Typ3").gameObject;
        // The "case" markers start hidden. Only RetrunAckBackGift switches them on.
        mTyp1.gameObject.GetComponentByLocalPath<Transform>("case").gameObject.SetActive(false);
        mTyp2.gameObject.GetComponentByLocalPath<Transform>("case").gameObject.SetActive(false);
        mTyp3.gameObject.GetComponentByLocalPath<Transform>("case").gameObject.SetActive(false);
        mTyp = this.gameObject.GetComponentByLocalPath<Transform>("PanelBg/Typ").gameObject;
        mBuy = this.gameObject.GetComponentByLocalPath<Transform>("PanelBg/Buy").gameObject;
        mNull = this.gameObject.GetComponentByLocalPath<Transform>("PanelBg/Null").gameObject;
        mLesstime = this.gameObject.GetComponentByLocalPath<UILabel>("PanelBg/Lesstime");
        mWrap = gameObject.GetComponentByLocalPath<PUIWrapContent>("PanelShow/Items");


        //发送活动奖励请求
        proxy.SendReqBackGift();

        //每秒跑一次的函数；
        InvokeRepeating("fiveSecondRun", 0, 1);
    }
    /// <summary>
    /// Each tick re-reads the remaining seconds from the proxy. At zero or below, it plays the same
    /// sound and closes the same window as CloseBtn.
    /// </summary>
    private void fiveSecondRun()
    {
        if (proxy.mLessTimeOver() > 0)
        {
           mLesstime.text= string.Format(Game.GetLanguageByKey("LingKai1015022"), PublicFunction.TransTimeSecondIntToString((long)(proxy.mLessTimeOver())));
        }
        else
        {
            Debug.Log("活动已结束");
            Game.GetAudioManager().PlayUIAudio(700007, 0.0f);
            Game.GetUIManager().CloseWnd(PlayerBackGiftWnd.NAME);
        }
    }

    /// <summary>
    /// Turns on the Typ1 marker if any login row has status 1, and the Typ3 marker if any charge
    /// row does. Nothing here turns a marker off again. It then replays a click on the tab in
    /// nowchoose, so the visible content is rebuilt from the new reply.
    /// </summary>
    public void RetrunAckBackGift()
    {
        for (int i = 0; i < proxy.mNGAckBackGift.bglistlogin.Count; i++)
        {
            if (proxy.mNGAckBackGift.bglistlogin[i].status == 1)
            { 
                mTyp1.gameObject.GetComponentByLocalPath<Transform>("case").gameObject.SetActive(true);
            }
        }
        for (int i = 0; i < proxy.mNGAckBackGift.bglistchrge.Count; i++)
        {
            if (proxy.mNGAckBackGift.bglistchrge[i].status == 1)
            {
                mTyp3.gameObject.GetComponentByLocalPath<Transform>("case").gameObject.SetActive(true);
            }
        }

        if (nowchoose == 1)
        {
            DealClickUIButton(mTyp1);
        }
        if (nowchoose == 2)
        {
            DealClickUIButton(mTyp2);
        }
        if (nowchoose == 3)
        {
            DealClickUIButton(mTyp3);
        }
    }
    public void RetrunAckOPBackAll()
    {

    }

    void InitData()
    {

    }

    /// <summary>
    /// Row callback for the login list. The row's own UILabel stores the index as text, so a btnGet
    /// click inside the row can read it back. Status 0 hides both buttons, 1 shows btnGet, and any
    /// other value shows btnHasGet. btnGoCharge stays hidden for this list.
    /// </summary>
    void InitItemData(GameObject item, int index)
    {
        item.GetComponent<UILabel>().text =index.ToString();

        TBackGift backl = proxy.mNGAckBackGift.bglistlogin[index];
        // The row caption is numbered from 1, so index 0 is shown as 1.
        item.GetComponentByLocalPath<UILabel>("Text").text = string.Format(Game.GetLanguageByKey("BackRewardUI100006"),index+ 1);
        List<UISprite> Icons = new List<UISprite>();
        Icons.Add(item.GetComponentByLocalPath<UISprite>("Icon1"));
        Icons.Add(item.GetComponentByLocalPath<UISprite>("Icon2"));
        Icons.Add(item.GetComponentByLocalPath<UISprite>("Icon3"));
        Icons.Add(item.GetComponentByLocalPath<UISprite>("Icon4"));
        Icons.Add(item.GetComponentByLocalPath<UISprite>("Icon5"));

        item.gameObject.GetComponentByLocalPath<Transform>("btnGoCharge").gameObject.SetActive(false);
        if (backl.status == 0)
        {
            //未达成
            item.gameObject.GetComponentByLocalPath<Transform>("btnGet").gameObject.SetActive(false);
            item.gameObject.GetComponentByLocalPath<Transform>("btnHasGet").gameObject.SetActive(false);
        }
        else if (backl.status == 1)
        {
            //达成
            item.gameObject.GetComponentByLocalPath<Transform>("btnGet").gameObject.SetActive(true);
            item.gameObject.GetComponentByLocalPath<Transform>("btnHasGet").gameObject.SetActive(false);
        }
        else
        {
            //领取
            item.gameObject.GetComponentByLocalPath<Transform>("btnGet").gameObject.SetActive(false);
            item.gameObject.GetComponentByLocalPath<Transform>("btnHasGet").gameObject.SetActive(true);
        }

        // All five icons are hidden first, so a recycled row shows no icons left over from its
        // previous index.
        for (int i = 0; i < Icons.Count; i++)
        {
            Icons[i].gameObject.SetActive(false);
        }
        List<BackLogin> configBackLoginList = new List<BackLogin>(DBStore.instance.BackLoginDic().Values);

        // Matches config rows whose level band holds actlevel, with the lower bound inclusive and
        // the upper exclusive, and whose Turn equals index+1. Example: actlevel 35, Level [30,40]
        // and row index 2 match Turn 3. Rewards fill Icon1, Icon2 and onward in order, and btnGet
        // relies on that order.
        for (int i = 0; i < configBackLoginList.Count; i++)
        {
            if (proxy.mNGAckBackGift.actlevel >= configBackLoginList[i].Level[0] && proxy.mNGAckBackGift.actlevel < configBackLoginList[i].Level[1])
            {
                if (configBackLoginList[i].Turn == index + 1)
                {
                    for (int j = 0; j < configBackLoginList[i].LoginReward.Count; j++)
                    {
                        Icons[j].gameObject.SetActive(true);

                        SetPic(Icons[j].gameObject, configBackLoginList[i].LoginReward[j].id, 20, configBackLoginList[i].LoginReward[j].count, IconType.ItemIcon);
                    }
                }
            }
        }


    }

    /// <summary>
    /// Row callback for the charge list. It is built like InitItemData but reads bglistchrge and
    /// BackPay. Status 0 shows btnGoCharge with progress instead of hiding every button.
    /// </summary>
    void InitItemData1(GameObject item, int index)
    {
        
        item.GetComponent<UILabel>().text = index.ToString();

        TBackGift backl = proxy.mNGAckBackGift.bglistchrge[index];
        List<UISprite> Icons = new List<UISprite>();
        Icons.Add(item.GetComponentByLocalPath<UISprite>("Icon1"));
        Icons.Add(item.GetComponentByLocalPath<UISprite>("Icon2"));
        Icons.Add(item.GetComponentByLocalPath<UISprite>("Icon3"));
        Icons.Add(item.GetComponentByLocalPath<UISprite>("Icon4"));
        Icons.Add(item.GetComponentByLocalPath<UISprite>("Icon5"));
        if (backl.status == 0)
        {
            //未达成
            item.gameObject.GetComponentByLocalPath<Transform>("btnGet").gameObject.SetActive(false);
            item.gameObject.GetComponentByLocalPath<Transform>("btnHasGet").gameObject.SetActive(false);
            item.gameObject.GetComponentByLocalPath<Transform>("btnGoCharge").gameObject.SetActive(true);
        }
        else if (backl.status == 1)
        {
            //达成
            item.gameObject.GetComponentByLocalPath<Transform>("btnGet").gameObject.SetActive(true);
            item.gameObject.GetComponentByLocalPath<Transform>("btnHasGet").gameObject.SetActive(false);
            item.gameObject.GetComponentByLocalPath<Transform>("btnGoCharge").gameObject.SetActive(false);
        }
        else
        {
            //领取
            item.gameObject.GetComponentByLocalPath<Transform>("btnGet").gameObject.SetActive(false);
            item.gameObject.GetComponentByLocalPath<Transform>("btnHasGet").gameObject.SetActive(true);
            item.gameObject.GetComponentByLocalPath<Transform>("btnGoCharge").gameObject.SetActive(false);
        }

        for (int i = 0; i < Icons.Count; i++)
        {
            Icons[i].gameObject.SetActive(false);
        }
        // Uses the same level-band and Turn match as the login list. Here the row caption is built
        // from the matched Cost.
        List<BackPay> configBackPayList = new List<BackPay>(DBStore.instance.BackPayDic().Values);

        for (int i = 0; i < configBackPayList.Count; i++)
        {
            if (proxy.mNGAckBackGift.actlevel >= configBackPayList[i].Level[0] && proxy.mNGAckBackGift.actlevel < configBackPayList[i].Level[1])
            {
                if (configBackPayList[i].Turn == index + 1)
                {
                    item.GetComponentByLocalPath<UILabel>("Text").text =string.Format(Game.GetLanguageByKey("LingKai1015047"),configBackPayList[i].Cost);
                    if (backl.status == 0)
                    {
                        // Shows totalcharge against Cost. With totalcharge 30 and Cost 60, the
                        // label reads 30/60 and the slider is 0.5. The float cast prevents integer
                        // division, which would give 0.
                        item.GetComponentByLocalPath<UILabel>("btnGoCharge/Sum").text = string.Format("[b]{0}/{1}", proxy.mNGAckBackGift.totalcharge, configBackPayList[i].Cost);
                        item.GetComponentByLocalPath<UISlider>("btnGoCharge/Schedule").value = (float)proxy.mNGAckBackGift.totalcharge / configBackPayList[i].Cost;
                    }
                    for (int j = 0; j < configBackPayList[i].Item.Count; j++)
                    {
                        Icons[j].gameObject.SetActive(true);

                        SetPic(Icons[j].gameObject, configBackPayList[i].Item[j].id, 20, configBackPayList[i].Item[j].count, IconType.ItemIcon);
                    }
                }
            }
        }


    }


    /// <summary>
    /// Pairs reward i with icon object i and copies the icon's world position and local scale. obj
    /// must hold at least as many entries as WinAward, in the same order. The callers here build it
    /// from the active icons, which were switched on in reward order.
    /// </summary>
    void RecyclingListRef(List<IDCount> WinAward,List<GameObject> obj)
    {
        itemCoinCollect.collects.Clear();
        for (int i = 0; i < WinAward.Count; i++)
        {
            ErrorCodeWnd.ItemCoinCollectInfo itemCoinCollectInfo = new ErrorCodeWnd.ItemCoinCollectInfo();
            itemCoinCollectInfo.tid = (uint)WinAward[i].id;
            itemCoinCollectInfo.pos = obj[i].transform.position;
            itemCoinCollectInfo.localScale = obj[i].transform.localScale;
            itemCoinCollectInfo.type = 0;
            itemCoinCollectInfo.count = WinAward[i].count;
            itemCoinCollect.collects.Add(itemCoinCollectInfo);
        }
        itemCoinCollect.useItemPos = true;
        itemCoinCollect.playItemScale = false;
        itemCoinCollect.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;
    }
    
    /// <summary>
    /// Reuses a child named BtnIcon under objs if one exists, and otherwise passes null to
    /// GetIconByKey. Either way the result is parented to objs, centred, scaled to 0.9 and named
    /// BtnIcon, so the next call for the same slot finds it. Its click goes to the BtnIcon branch
    /// below.
    /// </summary>
    private GameObject SetPic(GameObject objs, int id, int ph, int num, IconType icon)
    {
        bool flag = false;
        GameObject tempIcon = null;
        Transform trans = objs.transform;
        for (int i = 0; i < trans.childCount; i++)
        {
            GameObject icon_child = trans.GetChild(i).gameObject;
            if (icon_child.name == "BtnIcon")
            {
                tempIcon = Game.GetResourceManager().GetIconByKey(icon_child, id, icon, ph, IconSize.Fine);
                flag = true;
            }
        }
        if (!flag)
        {
            tempIcon = Game.GetResourceManager().GetIconByKey(tempIcon, id, icon, ph, IconSize.Fine);
        }

        tempIcon.transform.parent = objs.transform;
        tempIcon.transform.localPosition = new Vector3(0, 0, 0);
        tempIcon.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);

        tempIcon.name = "BtnIcon";
        tempIcon.GetComponent<BoxCollider>().enabled = true;
        UIEventListener listener = UIEventListener.Get(tempIcon.gameObject);
        listener.onClick = DealClickUIButton;
        tempIcon.GetComponent<UIIconManager>().SetIconCount(num);
        return tempIcon;
    }

    //事件回调

   
    void DealClickUIButton(GameObject clickBtn)
    {
        if (clickBtn.name.Equals("CloseBtn"))
        {
            Game.GetAudioManager().PlayUIAudio(700007, 0.0f);
            Game.GetUIManager().CloseWnd(PlayerBackGiftWnd.NAME);


        }
        else if (clickBtn.name.Equals("Typ1"))
        {
            if (proxy.mNGAckBackGift != null)
            {
                nowchoose = 1;
                this.gameObject.GetComponentByLocalPath<Transform>("PanelShow").gameObject.SetActive(true);

                // The row count comes from the reply's login list, and each visible row is filled
                // by InitItemData.
                PublicFunction.SetPUIWrapContent(mWrap, false, proxy.mNGAckBackGift.bglistlogin.Count, 3,DealClickUIButton, InitItemData,0);
            }
            else
            {
                Debug.LogWarning("proxy.mNGAckBackGift == null");
            }


            // The marker moves and the panels hide even when the reply is missing.
            mTyp.transform.localPosition = clickBtn.transform.localPosition;
            mTyp.GetComponentByLocalPath<UILabel>("Tips").text = clickBtn.GetComponentByLocalPath<UILabel>("Tips").text;

            mBuy.SetActive(false);
            mNull.SetActive(false);
        }
        else if (clickBtn.name.Equals("Typ2"))
        {
            nowchoose = 2;
            mTyp.transform.localPosition = clickBtn.transform.localPosition;
            mTyp.GetComponentByLocalPath<UILabel>("Tips").text = clickBtn.GetComponentByLocalPath<UILabel>("Tips").text;


            this.gameObject.GetComponentByLocalPath<Transform>("PanelShow").gameObject.SetActive(false);

            //设置礼包物品

            List<BackGift> configBackGiftList = new List<BackGift>(DBStore.instance.BackGiftDic().Values);
            // The gift offered is the one whose Turn is one past the number already bought. With
            // two entries in bglistgift, Turn 3 is shown. The first match returns, and no match
            // falls through to mNull.
            for (int i = 0; i < configBackGiftList.Count; i++)
            {
                if (proxy.mNGAckBackGift.bglistgift.Count + 1 == configBackGiftList[i].Turn)
                {
                    mBuy.SetActive(true);
                    mNull.SetActive(false);
                    mBuy.GetComponentByLocalPath<UILabel>("old/Num").text = string.Format("[b]{0}", configBackGiftList[i].ShowPrice[1]);
                    mBuy.GetComponentByLocalPath<UILabel>("new/Num").text =string.Format("[b]{0}", configBackGiftList[i].Price[1]);
                    for (int j = 0; j < configBackGiftList[i].Item.Count; j++)
                    {
                        // Formatting j+1 twice gives the slot names Icon11, Icon22 and Icon33, the
                        // same names that btnBuy checks.
                        SetPic(mBuy.GetComponentByLocalPath<Transform>(string.Format("Icon{0}{0}", j + 1)).gameObject, configBackGiftList[i].Item[j].id, 20, configBackGiftList[i].Item[j].count, IconType.ItemIcon);
                    }
                    return;
                }
                
            }
            mBuy.SetActive(false);
            mNull.SetActive(true);


        }
        else if (clickBtn.name.Equals("Typ3"))
        {
            if (proxy.mNGAckBackGift != null)
            {
                nowchoose = 3;
                this.gameObject.GetComponentByLocalPath<Transform>("PanelShow").gameObject.SetActive(true);

                // Same as the Typ1 branch, but it counts the charge list and fills rows with
                // InitItemData1.
                PublicFunction.SetPUIWrapContent(mWrap, false, proxy.mNGAckBackGift.bglistchrge.Count, 3,DealClickUIButton, InitItemData1,0);
            }
            else
            {
                Debug.LogWarning("proxy.mNGAckBackGift == null");
            }


            mTyp.transform.localPosition = clickBtn.transform.localPosition;
            mTyp.GetComponentByLocalPath<UILabel>("Tips").text = clickBtn.GetComponentByLocalPath<UILabel>("Tips").text;

            mBuy.SetActive(false);
            mNull.SetActive(false);
        }
        else if (clickBtn.name.Equals("BtnIcon"))
        {
            // tid is read from the UIIconManager on the icon that SetPic set up.
            int tid = clickBtn.GetComponent<UIIconManager>().tid;

            Game.GetAudioManager().PlayUIAudio(1001, 0.0f);
            VIPProxy vipProxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
            vipProxy.OpenTipById(tid);
        }
        else if (clickBtn.name.Equals("btnBuy"))
        {
            Game.GetAudioManager().PlayUIAudio(1001, 0.0f);

            // Finds the gift again with the same Turn rule as the Typ2 branch, so the two must
            // stay in step.
            List<BackGift> configBackGiftList = new List<BackGift>(DBStore.instance.BackGiftDic().Values);
            for (int i = 0; i < configBackGiftList.Count; i++)
            {
                
                if (proxy.mNGAckBackGift.bglistgift.Count + 1 == configBackGiftList[i].Turn)
                {
                    List<GameObject> obj = new List<GameObject>();
                    // Only active slots are collected, in slot order, which matches the item order
                    // used when they were drawn.
                    if (mBuy.GetComponentByLocalPath<Transform>("Icon11").gameObject.activeSelf)
                    {
                        obj.Add(mBuy.GetComponentByLocalPath<Transform>("Icon11").gameObject);
                    }
                    if (mBuy.GetComponentByLocalPath<Transform>("Icon22").gameObject.activeSelf)
                    {
                        obj.Add(mBuy.GetComponentByLocalPath<Transform>("Icon22").gameObject);
                    }
                    if (mBuy.GetComponentByLocalPath<Transform>("Icon33").gameObject.activeSelf)
                    {
                        obj.Add(mBuy.GetComponentByLocalPath<Transform>("Icon33").gameObject);
                    }

                    RecyclingListRef(configBackGiftList[i].Item, obj);

                    Transform target1 = mBuy.GetComponentByLocalPath<Transform>("Icon11");
                    // The first argument is 2, the gift tab's number, and the second is the gift's
                    // Turn.
                    proxy.SendReqOPBackAll(2, (uint)(proxy.mNGAckBackGift.bglistgift.Count + 1), itemCoinCollect);
                    return;
                }
               
            }
        }
        else if (clickBtn.name.Equals("btnGet"))
        {
            Game.GetAudioManager().PlayUIAudio(1001, 0.0f);

            int index = 0;
            // Reads back the row index that the row callbacks wrote into the row's label, so
            // btnGet must be a direct child of the row. If parsing fails, index is 0, the first
            // row.
            int.TryParse(clickBtn.transform.parent.GetComponent<UILabel>().text, out index);
            // Only tabs 1 and 3 have claimable rows. On tab 2, nothing is sent.
            if (nowchoose == 1)
            {

                List<BackLogin> configBackLoginList = new List<BackLogin>(DBStore.instance.BackLoginDic().Values);
                for (int i = 0; i < configBackLoginList.Count; i++)
                {
                    if (proxy.mNGAckBackGift.actlevel >= configBackLoginList[i].Level[0] && proxy.mNGAckBackGift.actlevel < configBackLoginList[i].Level[1])
                    {
                        if (configBackLoginList[i].Turn == index + 1)
                        {
                            List<GameObject> obj = new List<GameObject>();

                            if (clickBtn.transform.parent.gameObject.GetComponentByLocalPath<Transform>("Icon1").gameObject.activeSelf)
                            {
                                obj.Add(clickBtn.transform.parent.gameObject.GetComponentByLocalPath<Transform>("Icon1").gameObject);
                            }
                            if (clickBtn.transform.parent.gameObject.GetComponentByLocalPath<Transform>("Icon2").gameObject.activeSelf)
                            {
                                obj.Add(clickBtn.transform.parent.gameObject.GetComponentByLocalPath<Transform>("Icon2").gameObject);
                            }
                            if (clickBtn.transform.parent.gameObject.GetComponentByLocalPath<Transform>("Icon3").gameObject.activeSelf)
                            {
                                obj.Add(clickBtn.transform.parent.gameObject.GetComponentByLocalPath<Transform>("Icon3").gameObject);
                            }
                            if (clickBtn.transform.parent.gameObject.GetComponentByLocalPath<Transform>("Icon4").gameObject.activeSelf)
                            {
                                obj.Add(clickBtn.transform.parent.gameObject.GetComponentByLocalPath<Transform>("Icon4").gameObject);
                            }
                            if (clickBtn.transform.parent.gameObject.GetComponentByLocalPath<Transform>("Icon5").gameObject.activeSelf)
                            {
                                obj.Add(clickBtn.transform.parent.gameObject.GetComponentByLocalPath<Transform>("Icon5").gameObject);
                            }

                            RecyclingListRef(configBackLoginList[i].LoginReward, obj);

                            // For login rewards, the request carries the tab number and the
                            // matched Turn.
                            proxy.SendReqOPBackAll((uint)nowchoose, (uint)(configBackLoginList[i].Turn), itemCoinCollect);

                            return;
                        }
                    }
                }
            }
            else if (nowchoose == 3)
            {
                List<BackPay> configBackPayList = new List<BackPay>(DBStore.instance.BackPayDic().Values);
                for (int i = 0; i < configBackPayList.Count; i++)
                {
                    if (proxy.mNGAckBackGift.actlevel >= configBackPayList[i].Level[0] && proxy.mNGAckBackGift.actlevel < configBackPayList[i].Level[1])
                    {
                        if (configBackPayList[i].Turn == index + 1)
                        {

                            List<GameObject> obj = new List<GameObject>();

                            if (clickBtn.transform.parent.gameObject.GetComponentByLocalPath<Transform>("Icon1").gameObject.activeSelf)
                            {
                                obj.Add(clickBtn.transform.parent.gameObject.GetComponentByLocalPath<Transform>("Icon1").gameObject);
                            }
                            if (clickBtn.transform.parent.gameObject.GetComponentByLocalPath<Transform>("Icon2").gameObject.activeSelf)
                            {
                                obj.Add(clickBtn.transform.parent.gameObject.GetComponentByLocalPath<Transform>("Icon2").gameObject);
                            }
                            if (clickBtn.transform.parent.gameObject.GetComponentByLocalPath<Transform>("Icon3").gameObject.activeSelf)
                            {
                                obj.Add(clickBtn.transform.parent.gameObject.GetComponentByLocalPath<Transform>("Icon3").gameObject);
                            }
                            if (clickBtn.transform.parent.gameObject.GetComponentByLocalPath<Transform>("Icon4").gameObject.activeSelf)
                            {
                                obj.Add(clickBtn.transform.parent.gameObject.GetComponentByLocalPath<Transform>("Icon4").gameObject);
                            }
                            if (clickBtn.transform.parent.gameObject.GetComponentByLocalPath<Transform>("Icon5").gameObject.activeSelf)
                            {
                                obj.Add(clickBtn.transform.parent.gameObject.GetComponentByLocalPath<Transform>("Icon5").gameObject);
                            }

                            RecyclingListRef(configBackPayList[i].Item, obj);

                            // For charge rewards, the second value is the matched row's Cost, not
                            // its Turn.
                            proxy.SendReqOPBackAll((uint)nowchoose, (uint)(configBackPayList[i].Cost), itemCoinCollect);
                            return;
                        }
                    }
                }
            }
        }

        else if (clickBtn.name.Equals("btnGoCharge"))
        {
            Game.GetAudioManager().PlayUIAudio(700007, 0.0f);
            Game.GetUIManager().CloseWnd(PlayerBackGiftWnd.NAME);
            // This window is closed first, and the static flag is set before OpenWnd, so it is
            // already in place when the VIP window opens.
            VIPProxy.mPanelRechargeSign = true;
            Game.GetUIManager().OpenWnd(PlayerVIPWnd.NAME, true, false, null, EUILayer.MaxLayer);
            
        }
    }
}
