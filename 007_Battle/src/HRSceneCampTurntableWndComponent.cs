/*
 * Drives a prize-wheel window. Start sends every collider click and the back key to one
 * dispatcher, fetches the shared camp and player proxies, then draws the wheel slots and the
 * contribution total. A spin click sends the roll request and starts a looping TweenRotation.
 * Update then runs a phase machine, kept in maxZ, that speeds the wheel up, slows it down and
 * stops it on slot Signs once ReprictTurntable has stored the rolled index. On stopping, the won
 * items go to the proxy's fly-gift animation, whose end callback posts the prize message, redraws
 * the slots and may open the recycling tip. Two tabs, the event log and the rank list, share one
 * wrap list, and BtnSign selects which one is shown.
 */
using UnityEngine;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using System.Collections.Generic;
using SanGuo.DB;
using System;
using SanGuo.Protocol;
public class HRSceneCampTurntableWndComponent : MonoBehaviour
{
    /// <summary>
    /// World position of the Icon node, captured when the wheel stops; the single-prize and
    /// no-prize fly animations start from it.
    /// </summary>
    Vector3 ComponentObjFly;

    public PUIWrapContent CampShow;

    TweenRotation ZhuanShow;
    GameObject mBtn1;
    GameObject mBtn2;
    GameObject mBtnCase;
    UILabel mLabelText1;
    UILabel mLabelText2;

    GameObject mFBI;
    GameObject mFBI1;
    private UILabel TipIcon1;
    private UILabel TipIcon2;
    private UILabel TipIcon3;

    /// <summary>
    /// Target slot index. The stop checks compare the wheel angle with Signs * 45 degrees, and the
    /// parameterless WhenFinish uses it to index mTurnListInfo. Zhuan sets it to 100, whose
    /// 4500-degree target the 0..360 angle never reaches, so the wheel keeps spinning until
    /// ReprictTurntable stores the real result.
    /// </summary>
    public int Signs;
    /// <summary>
    /// True while a spin is running; it gates the Update phase machine and blocks a second spin
    /// click.
    /// </summary>
    bool begianbol;
    public bool DebugSign = true;
    /// <summary>
    /// Phase value for the Update machine, not an angle. 1 means speeding up, 2 to 2.5 and 11 to
    /// 11.2 are short timed pauses, 2.5 to 4 means slowing to the aim window, and 11.2 or more is
    /// the final crawl to the stop.
    /// </summary>
    float maxZ = 1;
    /// <summary>
    /// These instances are replaced in Start by the proxies registered in the Facade.
    /// </summary>
    private CampProxy proxy = new CampProxy();
    private PlayerProxy proxy1 = new PlayerProxy();
    private PlayerBaseInfo info = new PlayerBaseInfo();
    public List<CampTurnEvent> mTurnEventListInfo = new List<CampTurnEvent>();
    private List<NGRoleScore> mRoleRankDataList = new List<NGRoleScore>();

    /// <summary>
    /// Active tab: 1 shows the event log and 2 the rank list; a click on the tab that is already
    /// active returns early.
    /// </summary>
    protected int BtnSign = 1;
    void Start()
    {
        // The back key does the same as CloseBtn, popping this callback before it closes the
        // window.
        Game.Instance().PushKeyPressedCallBack(()=>{
            DealClickUIButtonAndr();
        });
        // Passing true includes inactive children, so hidden popups such as FBI get the dispatcher
        // too; dispatch goes by the clicked object's name.
        BoxCollider[] boxList = gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider box in boxList)
        {
            UIEventListener.Get(box.gameObject).onClick = DealClickUIButton;
        }
        proxy = (CampProxy)Facade.Instance.RetrieveProxy(CampProxy.NAME);
        proxy1 = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
        info = proxy1.playerBaseInfo;
        
        // Caches the tween and tab nodes and hides the popups and both tab labels until a tab is
        // chosen.
        InitData();
        proxy.SendTurnEvent();
        RefreshGolds();
        InitTurTurntable();
    }

    /// <summary>
    /// Runs every frame while spinning. A TweenRotation loop turns 360 degrees per duration
    /// seconds, so a smaller duration means a faster wheel. Example: from duration 8 (45 deg/s),
    /// phase 1 cuts 15 per second and reaches 0.5 (720 deg/s) in about half a second.
    /// </summary>
    void Update()
    {
        if (begianbol)
        {
            if (maxZ == 1)
            {
                if (ZhuanShow.duration > 0.5)
                {
                    ZhuanShow.duration -= 15 * Time.deltaTime;
                }
                else
                {
                    // Enters the first pause: maxZ climbs from 2 to 2.5 at 8 per second, about
                    // 0.06 seconds at full speed.
                    maxZ = 2;
                }
            }
            else if (maxZ < 2.5)
            {
                maxZ += 8 * Time.deltaTime;
            }
            else if (maxZ < 4)
            {
                // Slows to duration 0.8 (450 deg/s) at 13 per second, then waits until the angle
                // is within 10 degrees of the target slot.
                if (ZhuanShow.duration < 0.8)
                {
                    ZhuanShow.duration += 13 * Time.deltaTime;
                }
                else
                {
                    if (ZhuanShow.transform.localEulerAngles.z > Signs * 45 - 10 && ZhuanShow.transform.localEulerAngles.z < Signs * 45 + 10)
                    {
                        // Jumping to 11 skips the other ranges; climbing from 11 to 11.2 at 5 per
                        // second gives a 0.04 second pause before the crawl.
                        maxZ = 11;
                    }
                }
            }
            else if (maxZ < 11.2)
            {
                maxZ += 5 * Time.deltaTime;
            }
            else
            {
                // Duration grows by 2 per second and is held at 4 (90 deg/s) once it reaches 4.
                if (ZhuanShow.duration < 12)
                {
                    if (ZhuanShow.duration >= 4)
                    {
                        ZhuanShow.duration = 4;
                    }
                    else
                    {
                        ZhuanShow.duration += 2 * Time.deltaTime;
                    }
                }
                // The window has to be 4 degrees wide because the angle moves in frame-sized
                // steps. At 90 deg/s and 60 frames per second that step is 1.5 degrees. The angle
                // is then snapped exactly onto the slot before finishing.
                if (ZhuanShow.transform.localEulerAngles.z > Signs * 45 - 2 && ZhuanShow.transform.localEulerAngles.z < Signs * 45 + 2)
                {

                    ZhuanShow.transform.localEulerAngles = new Vector3(0, 0, Signs * 45);
                    ComponentObjFly = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Icon").position;
                    // WhenFinish clears begianbol, so this branch runs once per spin.
                    WhenFinish(ComponentObjFly);
                }
            }
        }
    }

    /// <summary>
    /// Caches the wheel tween, tab buttons, tab labels and reward popup nodes by path. This is the
    /// no-argument overload, separate from InitData(int), which fills a tab.
    /// </summary>
    private void InitData()
    {
        ZhuanShow = PublicFunction.GetComponentByLocalPath<TweenRotation>(gameObject, "BtnShow");
        mBtn1 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "SpriteBG/Btn1").gameObject;
        mBtn2 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "SpriteBG/Btn2").gameObject;
        mBtnCase = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "SpriteBG/BtnCase").gameObject;
        mLabelText1 = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "SpriteBG/LabelText1");
        mLabelText2 = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "SpriteBG/LabelText2");


        TipIcon1 = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "FBI/FBI/0");
        TipIcon2 = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "FBI/FBI/1");
        TipIcon3 = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "FBI/FBI/2");

        mFBI = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "FBI").gameObject;
        mFBI1 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "FBI1").gameObject;
        mFBI.SetActive(false);
        mFBI1.SetActive(false);


        mLabelText1.gameObject.SetActive(false);
        mLabelText2.gameObject.SetActive(false);
    }

    /// <summary>
    /// Redraws the wheel. The Room label pair shows LabelText1 when mTurnCount is zero or less and
    /// LabelText2 otherwise. Each entry i of mTurnListInfo then fills slot BtnShow/Goods{i+1}.
    /// </summary>
    public void InitTurTurntable()
    {
        if (proxy.mTurnCount <= 0)
        {
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Room/LabelText2").gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Room/LabelText1").gameObject.SetActive(true);
        }
        else
        {
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Room/LabelText2").gameObject.SetActive(true);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Room/LabelText1").gameObject.SetActive(false);
        }
      
        for (int i = 0; i < proxy.mTurnListInfo.Count;i++)
        {          	
			UILabel tipLab = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "BtnShow/Goods" + (i + 1) + "/Tips");
			// [b] is NGUI bold markup, used the same way on every label written here.
			tipLab.text = string.Format("[b]{0}",proxy.mTurnListInfo[i].itemCount.ToString());
			GameObject pa = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "BtnShow/Goods" + (i + 1) + "/Icon").gameObject;
			Transform _pa = pa.transform;
			bool flag = false;
			GameObject m_iconObject = null;
			// Reuses an existing BtnIcon child, so redrawing after each spin does not stack new
			// icons; if several exist, the last one is used.
			for (int ii = 0; ii < _pa.childCount; ii++)
            {
				GameObject child = _pa.GetChild(ii).gameObject;
                if (child.name == "BtnIcon")
                {
					m_iconObject = Game.GetResourceManager().GetIconByKey(child,(int)proxy.mTurnListInfo[i].itemId,IconType.GemIcon,8,IconSize.Fine);
					flag = true;
                }
            }
			// With no BtnIcon child yet, null is passed in place of an existing icon.
			if (!flag)
            {
				m_iconObject = Game.GetResourceManager().GetIconByKey(m_iconObject,(int)proxy.mTurnListInfo[i].itemId,IconType.GemIcon,8,IconSize.Fine);
			}
			m_iconObject.transform.parent = pa.transform;
			m_iconObject.transform.localPosition = new Vector3(0,0,0);
			m_iconObject.transform.localScale = new Vector3(1f,1f,1f);
			m_iconObject.transform.localEulerAngles = Vector3.zero;
			// Naming it BtnIcon lets the next redraw find it and routes its clicks to the item tip
			// branch of DealClickUIButton.
			m_iconObject.name = "BtnIcon";
			// This final 0.8 scale overrides the unit scale set above.
			m_iconObject.transform.localScale = new Vector3(0.8f,0.8f,1);
			
			// 挂事件
			UIEventListener _listner = UIEventListener.Get(m_iconObject);
			_listner.onClick = DealClickUIButton;
        }
    }

    /// <summary>
    /// Starts a spin. The roll request is sent first; if the slot counts sum to 0, the method then
    /// returns and the wheel stays idle.
    /// </summary>
    void Zhuan()
    {
        proxy.SendTurnRoll();
        uint SumGoods = 0;
        for (int i = 0; i < proxy.mTurnListInfo.Count; i++)
        {
            SumGoods += proxy.mTurnListInfo[i].itemCount;
        }
        if (SumGoods == 0)
        {
            return;
        }      
        // Holds the wheel in the spin phases until ReprictTurntable replaces 100 with the rolled
        // slot.
        Signs = 100;
        maxZ = 1;
        GameObject zhuanBtnb = ZhuanShow.gameObject;
        // A fresh TweenRotation replaces the old one. From is the current angle and to is one turn
        // further, so the Loop style keeps turning from wherever the last spin stopped.
        Destroy(ZhuanShow);
        ZhuanShow = zhuanBtnb.AddComponent<TweenRotation>();
        ZhuanShow.style = UITweener.Style.Loop;
        ZhuanShow.duration = 8;
        ZhuanShow.ignoreTimeScale = false;
        ZhuanShow.from = ZhuanShow.transform.localEulerAngles;
        ZhuanShow.to = new Vector3(0, 0, ZhuanShow.transform.localEulerAngles.z + 360);
        begianbol = true;
        Game.GetAudioManager().PlayUIAudio(1015, 0f);
        ZhuanShow.enabled = true;
        
    }

    /// <summary>
    /// Stores the rolled slot index from the proxy; until this runs, Signs is 100 and the spin
    /// cannot stop.
    /// </summary>
    public void ReprictTurntable()
    {
        Signs = proxy.mTurnRoll;
    }

    /// <summary>
    /// Stops the wheel and starts the reward animation, resetting the tween to its start-of-spin
    /// values so the next Zhuan starts clean. The gift list decides the animation. Several items
    /// fly without a start position, exactly one flies from the Icon position at 0.68 scale, and
    /// none sends RetrunAckTurnRollid with count 0 from that position.
    /// </summary>
    void WhenFinish(Vector3 obj)
    {
        Game.GetAudioManager().PlayUIAudio(1016, 0f);
        proxy.SendTurnEvent();
        maxZ = 1;
        ZhuanShow.duration = 8;
        ZhuanShow.from = ZhuanShow.transform.localEulerAngles;
        ZhuanShow.to = new Vector3(0, 0, ZhuanShow.transform.localEulerAngles.z + 360);
        ZhuanShow.enabled = false;
        begianbol = false;

        ErrorCodeWnd.ItemCoinCollect _item = new ErrorCodeWnd.ItemCoinCollect();
        _item.collects.Clear();
        if (proxy.mNGReqActGetGiftitems.Count > 1)
        {
            for (int i = 0; i < proxy.mNGReqActGetGiftitems.Count; i++)
            {
                ErrorCodeWnd.ItemCoinCollectInfo _info = new ErrorCodeWnd.ItemCoinCollectInfo();
                _info.tid = proxy.mNGReqActGetGiftitems[i].id;
                _info.count = (int)proxy.mNGReqActGetGiftitems[i].count;
                _info.type = 0;
                _item.collects.Add(_info);
            }
            _item.useItemPos = false;
        }
        else if (proxy.mNGReqActGetGiftitems.Count == 1)
        {
            ErrorCodeWnd.ItemCoinCollectInfo _info = new ErrorCodeWnd.ItemCoinCollectInfo();
            _info.tid = proxy.mNGReqActGetGiftitems[0].id;
            _info.type = 0;
            _info.pos = ComponentObjFly;
            _info.localScale = new Vector3(0.68f,0.68f,1);
            _info.count = (int)proxy.mNGReqActGetGiftitems[0].count;
            _item.collects.Add(_info);
            _item.useItemPos = true;
        }
        else
        {
            ErrorCodeWnd.ItemCoinCollectInfo _info = new ErrorCodeWnd.ItemCoinCollectInfo();
            _info.tid = proxy.RetrunAckTurnRollid;
            _info.type = 0;
            _info.pos = ComponentObjFly;
            _info.localScale = new Vector3(0.68f,0.68f,1);
            _info.count = 0;
            _item.collects.Add(_info);
            _item.useItemPos = true;
        }
        _item.playItemScale = false;
        _item.bagAnchor = ErrorCodeWnd.POSANCHOR.LEFT;
        // The parameterless overload runs after the fly animation ends.
        _item.playEndCallBack = WhenFinish;
        proxy.SetFlyGift(_item);
    }

    /// <summary>
    /// Posts the prize message and redraws the slots. If the reward came with a bonus list, it also
    /// fills the recycling proxy and opens its tip window on the top layer.
    /// </summary>
    private void WhenFinish()
    {
        if (proxy.mNGReqActGetGiftitems.Count == 1)
        {
            // One gift shows its name and count, for example name ×3; otherwise the name comes
            // from the slot at index Signs, with no count.
            Facade.Instance.SendNotification(1114117, string.Format("{0}{1}×{2}", Game.GetLanguageByKey("CampWar00000010"), Game.GetLanguageByKey(DBStore.instance.ItemDic()[(int)proxy.mNGReqActGetGiftitems[0].id].ItemName), (int)proxy.mNGReqActGetGiftitems[0].count));
        }
        else
        {
            Facade.Instance.SendNotification(1114117, string.Format("{0}{1}", Game.GetLanguageByKey("CampWar00000010"), Game.GetLanguageByKey(DBStore.instance.ItemDic()[(int)proxy.mTurnListInfo[Signs].itemId].ItemName)));
        }
     
        InitTurTurntable();
        if (proxy.mNGReqActGetGiftBonus.Count > 0)
        {
            RecyclingProxy mr = (RecyclingProxy)Facade.Instance.RetrieveProxy(RecyclingProxy.NAME);
            mr.mRecyclingGoodsList.Clear();
            mr.mRecyclingGoodsTips = Game.GetLanguageByKey("Code1000014");
            for (int i = 0; i < proxy.mNGReqActGetGiftBonus.Count; i++)
            {
                HeroBaseInfo.RecycleItem RecycleData = new HeroBaseInfo.RecycleItem();
                RecycleData.tid = (int)proxy.mNGReqActGetGiftBonus[i].id;
                RecycleData.count = (int)proxy.mNGReqActGetGiftBonus[i].count;
                mr.mRecyclingGoodsList.Add(RecycleData);
            }
            Game.GetUIManager().OpenWnd(PlayerRecyclingTIPWnd.NAME,true,false,null,EUILayer.MaxLayer);
        }
    }

    /// <summary>
    /// Fills the active tab. Tab 1 builds the log by feeding the text so far back into the
    /// CampWar00000002 template as its first argument, followed by role name, item name and a
    /// newline. Tab 2 loads the rank list into the wrap content and shows the player's rank.
    /// </summary>
    public void InitData(int sign)
    {
        BtnSign = sign;
        mTurnEventListInfo = proxy.mTurnEventListInfo;
        if (sign == 1)
        {
            mLabelText1.gameObject.SetActive(true);
            mLabelText2.gameObject.SetActive(false);
            CampShow.maxNum = 0;

            mLabelText1.text = string.Empty;
            for (int i = 0; i < mTurnEventListInfo.Count;i++)
            {
                // Example: with two events, the second pass formats the template over the first
                // pass's text, so entries appear in list order.
                mLabelText1.text = string.Format(Game.GetLanguageByKey("CampWar00000002"), mLabelText1.text, mTurnEventListInfo[i].roleName, Game.GetLanguageByKey(DBStore.instance.ItemDic()[(int)mTurnEventListInfo[i].itemId].ItemName), "\n");
            }
            mLabelText1.text = string.Format("[b]{0}", mLabelText1.text);
        }
        else
        {
            mLabelText1.gameObject.SetActive(false);
            mLabelText2.gameObject.SetActive(true);
            mRoleRankDataList = proxy.mRoleRankDataList(2);
            CampShow.maxNum = mRoleRankDataList.Count;
            UILabel mLabel = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "SpriteBG/LabelText2/LabelText");
            // Default rank text for when the player is not in the list; a match at index i shows
            // rank i + 1, so index 2 shows 3.
            mLabel.text = string.Format("{0}{1}",Game.GetLanguageByKey("CampTurntableUI00000003"),Game.GetLanguageByKey("CampTurntableUI00000004"));
            for (int i = 0; i < mRoleRankDataList.Count; i++)
            {
                if (mRoleRankDataList[i].roleId == info.userID)
                {
                    mLabel.text = string.Format("{0}{1}", Game.GetLanguageByKey("CampTurntableUI00000003"), i + 1);
                    break;
                }
            }
            
        }
        CampShow.first = 0;
        CampShow.updateItemCallback = InitItemData;
        CampShow.clickCallback = DealClickUIButton;
        CampShow.Reset(false);
        // Seven or fewer rows fit without scrolling, so dragging is turned off; tab 1 sets maxNum
        // to 0 and always lands here.
        if (CampShow.maxNum <= 7)
        {
            (CampShow.transform.parent.GetComponent<UIScrollView>()).enabled = false;
        }
        else
        {
            (CampShow.transform.parent.GetComponent<UIScrollView>()).enabled = true;
        }
    }

    /// <summary>
    /// Redraws only the event tab; it returns while the rank tab is active, so an event refresh
    /// does not overwrite the rank view.
    /// </summary>
    public void InitDatas(int sign)
    {
        if (BtnSign == 2)
        {
            return;
        }
        mTurnEventListInfo = proxy.mTurnEventListInfo;
        mLabelText1.gameObject.SetActive(true);
        mLabelText2.gameObject.SetActive(false);
        mLabelText1.text = string.Empty;
        for (int i = 0; i < mTurnEventListInfo.Count; i++)
        {
            mLabelText1.text = string.Format(Game.GetLanguageByKey("CampWar00000002"), mLabelText1.text, mTurnEventListInfo[i].roleName, Game.GetLanguageByKey(DBStore.instance.ItemDic()[(int)mTurnEventListInfo[i].itemId].ItemName), "\n");
        }
        mLabelText1.text = string.Format("[b]{0}", mLabelText1.text);
        CampShow.maxNum = 0;
        CampShow.first = 0;
        CampShow.updateItemCallback = InitItemData;
        CampShow.clickCallback = DealClickUIButton;
        CampShow.Reset(false);
    }

    /// <summary>
    /// Rank-tab counterpart of InitDatas; it returns while the event tab is active and rebuilds the
    /// wrap list and rank label from proxy.mRoleRankDataList(2).
    /// </summary>
    public void InitDatass(int sign)
    {
        if (BtnSign == 1)
        {
            return;
        }
        mLabelText1.gameObject.SetActive(false);
        mLabelText2.gameObject.SetActive(true);
        mRoleRankDataList = proxy.mRoleRankDataList(2);
        CampShow.maxNum = mRoleRankDataList.Count;
        CampShow.first = 0;
        CampShow.updateItemCallback = InitItemData;
        CampShow.clickCallback = DealClickUIButton;
        CampShow.Reset(false);
        UILabel mLabel = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "SpriteBG/LabelText2/LabelText");
        mLabel.text = string.Format("{0}{1}", Game.GetLanguageByKey("CampTurntableUI00000003"), Game.GetLanguageByKey("CampTurntableUI00000004"));
        for (int i = 0; i < mRoleRankDataList.Count; i++)
        {
            if (mRoleRankDataList[i].roleId == info.userID)
            {
                mLabel.text = string.Format("{0}{1}", Game.GetLanguageByKey("CampTurntableUI00000003"), i + 1);
                break;
            }
        }
    }

    /// <summary>
    /// Shows the player's nationContribute from the cached PlayerBaseInfo.
    /// </summary>
    public void RefreshGolds()
    {
        UILabel mLabel = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "Text2");
        mLabel.text = string.Format("[b]{0}",info.nationContribute);
    }

    /// <summary>
    /// Wrap-content row callback: index is the row's position in mRoleRankDataList, and the rank
    /// shown is index + 1.
    /// </summary>
    void InitItemData(GameObject item, int index)
    {
        UILabel mLabel1 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Label1");
        UILabel mLabel2 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Label2");
        UILabel mLabel3 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Label3");
        UISprite mSprite = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "SpriteBG1");
        NGRoleScore mData = mRoleRankDataList[index];
        mLabel1.text = string.Format("[b]{0}", (index + 1).ToString());
        mLabel2.text = string.Format("[b]{0}",mData.roleName);
        mLabel3.text = string.Format("[b]{0}",mData.score);
        Dictionary<int, Ranking> dic = DBStore.instance.RankingDic();
    }

    private void DealClickUIButtonAndr(){
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(700007, 0f);
        Game.GetUIManager().CloseWnd(PlayerCampTurntableWnd.NAME, false);
    }
    /// <summary>
    /// Single click dispatcher for the colliders, the wrap list and the wheel icons, branching on
    /// the clicked object's name.
    /// </summary>
    private void DealClickUIButton(GameObject clickBtn)
    {
        if (clickBtn.name.Equals("CloseBtn"))
        {
            Game.Instance().PopKeyPressedCallBack();
            Game.GetAudioManager().PlayUIAudio(700007, 0f);
            Game.GetUIManager().CloseWnd(PlayerCampTurntableWnd.NAME, false);
        }
        else if (clickBtn.name.Equals("BtnShowTip"))
        {
            // While mTurnCount is positive, a spin must also pass the nation-contribute check for
            // 50.
            if (proxy.mTurnCount > 0)
            {
                if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_NATION_CONTRIBUTE,50,false)){
                    return;
                }
            }
            if (proxy.mAllItemNum <= 0)
            {
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Des0xC502"));
                return;
            }
            // begianbol blocks a second spin while one is running.
            if (!begianbol)
            {
                Game.GetAudioManager().PlayUIAudio(1001, 0f);
                Zhuan();
            }
        }
        else if (clickBtn.name.Equals("Btn1"))
        {
            if (BtnSign == 1)
            {
                return;
            }
            // 255 / 255 is integer division and gives 1, so both tab labels reset to white before
            // the clicked one gets the (79, 57, 44)/255 tint.
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "SpriteBG/Btn1/Label").color = new Color(255 / 255, 255 / 255, 255 / 255);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "SpriteBG/Btn2/Label").color = new Color(255 / 255, 255 / 255, 255 / 255);
            PublicFunction.GetComponentByLocalPath<UILabel>(clickBtn.gameObject, "Label").color = new Color(79f / 255f, 57f / 255f, 44f / 255f);
            Game.GetAudioManager().PlayUIAudio(1001, 0f);
            BtnSign = 1;
            InitData(BtnSign);
            mBtnCase.transform.localPosition = mBtn1.transform.localPosition;
        }
        else if (clickBtn.name.Equals("Btn2"))
        {
            // The rank tab stays locked while the static CampProxy.mTurnBol is false, with an
            // error sound and message.
            if (!CampProxy.mTurnBol)
            {
                Game.GetAudioManager().PlayUIAudio(1002, 0f);
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CampError00000005"));
                return;
            }
            if (BtnSign == 2)
            {

                return;
            }
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "SpriteBG/Btn1/Label").color = new Color(255 / 255, 255 / 255, 255 / 255);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "SpriteBG/Btn2/Label").color = new Color(255 / 255, 255 / 255, 255 / 255);
            PublicFunction.GetComponentByLocalPath<UILabel>(clickBtn.gameObject, "Label").color = new Color(79f / 255f, 57f / 255f, 44f / 255f);
            Game.GetAudioManager().PlayUIAudio(1001, 0f);
            BtnSign = 2;
            // The rank request is sent, and the tab is drawn at once from the list the proxy
            // already holds.
            proxy.SendActRoleRank(2);
            InitData(BtnSign);
            mBtnCase.transform.localPosition = mBtn2.transform.localPosition;
        }
        else if (clickBtn.name == "Choose1")
        {
            int ii = 0;
            // The row index comes from the name of the button's grandparent; if the name does not
            // parse, ii is 0 and rank 1 is used.
            int.TryParse(clickBtn.transform.parent.parent.gameObject.name ,out ii);
            Game.GetAudioManager().PlayUIAudio(1001, 0f);
            mFBI.SetActive(true);
            GameObject mFbiIcon = PublicFunction.GetComponentByLocalPath<Transform>(mFBI.gameObject, "FBI").gameObject;
            mFbiIcon.transform.position = clickBtn.transform.position;

            Dictionary<int, Ranking> dic = DBStore.instance.RankingDic();
            foreach (Ranking ran in dic.Values)
            {
                // Here RankingMin is the upper bound and RankingMax the lower one: rank ii + 1
                // matches when it lies between them inclusive. For example, rank 5 matches a row
                // with RankingMax 4 and RankingMin 10. The first match stops the search.
                if ((ii + 1 <= ran.RankingMin && (ii + 1 >= ran.RankingMax)))
                {
                    // Only the first three rewards have slots; further entries are skipped.
                    for (int j = 0; j < ran.RankingReward.Count; j++)
                     {
                        if (j == 0)
                        {
                            SetFBIIcon(TipIcon1.gameObject, ran.RankingReward[j]);
                        }
                        if (j == 1)
                        {
                            SetFBIIcon(TipIcon2.gameObject, ran.RankingReward[j]);
                        }
                        if (j == 2)
                        {
                            SetFBIIcon(TipIcon3.gameObject, ran.RankingReward[j]);
                        }
                    }
                    break;
                }
            }
        }
        else if (clickBtn.name == "CloseFBI")
        {
            Game.GetAudioManager().PlayUIAudio(1001, 0f);
            mFBI.SetActive(false);
        }
        else if (clickBtn.name == "CloseFBI1")
        {
            Game.GetAudioManager().PlayUIAudio(1001, 0f);
            mFBI1.SetActive(false);
        }
        else if (clickBtn.name.Equals("BtnAsk"))
        {
            Game.GetAudioManager().PlayUIAudio(1001, 0f);
            proxy.OpenSceneExplanation(Game.GetLanguageByKey("CampTurntableUI00000009"), Game.GetLanguageByKey("CampTurntableUI00000010"));
        }
        else if (clickBtn.name.Equals("BtnIcon"))
        {
            // Wheel icons carry a UIIconManager whose tid selects the item tip; popup icons from
            // InitIcon have their collider disabled.
            int m_tid = clickBtn.GetComponent<UIIconManager>().tid;
            VIPProxy _proxy = (VIPProxy)Facade.Instance.RetrieveProxy(VIPProxy.NAME);
            if (_proxy != null)
            {
                Game.GetAudioManager().PlayUIAudio(1001, 0f);
                _proxy.OpenTipById(m_tid);
            }
        }
        
    }

    /// <summary>
    /// Fills one reward slot in the FBI popup with the count and an item icon at 0.8 scale.
    /// </summary>
    private void SetFBIIcon(GameObject obj, IDCount ran)
    {
        UILabel mFbiNum = PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject,"Num");
        GameObject mFbiIcon = PublicFunction.GetComponentByLocalPath<Transform>(obj.gameObject,"Icon").gameObject;
        mFbiNum.text = ran.count.ToString();
        InitIcon(ran.id, mFbiIcon).transform.localScale = new Vector3(0.8f,0.8f,1);
    }

    /// <summary>
    /// Uses the same reuse-or-create pattern as the wheel slots, but with ItemIcon, an active
    /// object and a disabled collider. It returns the icon so the caller can scale it.
    /// </summary>
    private GameObject InitIcon(int idd, GameObject mIcon)
    {     
        bool flag = false;
        GameObject m_iconObject = null;
        Transform _pa = mIcon.transform;
        for (int i = 0; i < _pa.childCount; i++)
        {
            GameObject child = _pa.GetChild(i).gameObject;
            if (child.name == "BtnIcon")
            {
                m_iconObject = Game.GetResourceManager().GetIconByKey(child,idd,IconType.ItemIcon,8,IconSize.Fine);
                flag = true;
            }
        }
        if (!flag)
        {
            m_iconObject = Game.GetResourceManager().GetIconByKey(m_iconObject,idd,IconType.ItemIcon,8,IconSize.Fine);
        }
        m_iconObject.GetComponent<BoxCollider>().enabled = false;
        m_iconObject.transform.parent = mIcon.transform;
        m_iconObject.transform.localPosition = Vector3.zero;
        m_iconObject.transform.localScale = Vector3.one;
        m_iconObject.name = "BtnIcon";
        m_iconObject.SetActive(true);
        return m_iconObject.gameObject;
    }
}
