/*
 * Drives the camp main window: it lists camp activities, shows weekly ranking tabs and an
 * office-perks list, and routes every button click to an activity window or scene load. Start
 * fetches the camp and player proxies, asks the server for both role rankings and the camp data,
 * attaches DealClickUIButton to every BoxCollider under the window, and fills the activity list
 * through InitData. The two proxies, list1 and mCampBtnType are shared state: the click handler
 * sets the tab type and list, and the row callbacks InitItemData, InitItem1Data and
 * InitItemDataShow read them when rows are drawn. Scene-opening helpers pass a callback through
 * the loading notification, and the actual scene entry happens in that callback once the fade-in
 * ends.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SanGuo.Protocol;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using ProtoBuf;
using SanGuo.DB;


/// <summary>
/// A MonoBehaviour on the camp main window root; child object names such as Rank, Rank2, Show and
/// the ChBtn buttons must match the lookups below, or the path lookups find nothing.
/// </summary>
public class HRSceneCampMainWndComponent : MonoBehaviour
{
    /// <summary>
    /// Notification id passed to SendNotification with a language string to show a tip message.
    /// </summary>
    private const int NotifyShowTip = 1114117;
    /// <summary>
    /// Notification id sent with no body after closing, when the guide proxy still has a forced
    /// guide step.
    /// </summary>
    private const int NotifyForceGuide = 1310729;
    /// <summary>
    /// Notification id sent with a SceneLoadingFadeInEnd callback; the scene switch runs in that
    /// callback, not at the send.
    /// </summary>
    private const int NotifyShowLoading = 1245186;
    /// <summary>
    /// UI sound id played when closing the window or a sub-panel.
    /// </summary>
    private const int SoundClose = 700007;
    /// <summary>
    /// UI sound id played when a button opens something.
    /// </summary>
    private const int SoundOpen = 1001;
    /// <summary>
    /// UI sound id played when a locked activity item is clicked.
    /// </summary>
    private const int SoundLocked = 1002;

    /// <summary>
    /// Popup under Rank toggled by BtnNewShow and CloseNewShow; it is hidden every time a rank tab
    /// is switched.
    /// </summary>
    protected GameObject PanelNewShow;
    protected GameObject Rank;
    protected GameObject Rank1;
    protected GameObject Rank2;
    /// <summary>
    /// Set in InitData from proxy.mActId minus two.
    /// </summary>
    int id ;
    /// <summary>
    /// Wrap list under Rank2 that shows the six office-perk rows; set in InitDataRank2. OpenBtn1
    /// declares its own local of the same name for the Rank list.
    /// </summary>
    PUIWrapContent wrap;
    /// <summary>
    /// Parent under which SetHeroModel places an instantiated hero model after clearing its old
    /// children.
    /// </summary>
    GameObject heroModel1;
    /// <summary>
    /// Replaced in Start and again in InitData by the instance registered with the facade, so the
    /// object built here is only used until Start runs.
    /// </summary>
    CampProxy proxy = new CampProxy();
    PlayerProxy proxy1 = new PlayerProxy();
    public bool DebugSign = true;
    public bool OpenActD;
    /// <summary>
    /// Wrap list of camp activities, sized from proxy.mActIdList and filled by InitItemData.
    /// </summary>
    public PUIWrapContent CampShow;
    /// <summary>
    /// Player base info taken from PlayerProxy; its level gates activities and its mainRoleID picks
    /// between the two head sprite sets.
    /// </summary>
    PlayerBaseInfo info = new PlayerBaseInfo();
    /// <summary>
    /// Rows of the current ranking tab; OpenBtn1 points it at one of the proxy's weekly lists and
    /// InitItem1Data indexes it by row index.
    /// </summary>
    List<NGRoleScore> list1 = new List<NGRoleScore>();
    /// <summary>
    /// Active rank tab: 1 and 2 select the two weekly rankings and 3 the office-perks view.
    /// InitItem1Data branches on it, so it must be set before OpenBtn1 draws rows.
    /// </summary>
    protected int mCampBtnType = 1;
    /// <summary>
    /// Latch shared by OpenCampRes, OpenCampGrain and OpenCampThrough; nothing in this class clears
    /// it, so only the first of those calls per component instance sends a loading request.
    /// </summary>
    private bool clickCampItemOpen = false;

    /// <summary>
    /// Setup order matters: the proxies must be fetched before the rank requests and the Tips
    /// label, and Rank must be found before PanelNewShow, which is looked up under it.
    /// </summary>
    void Start() 
    {
        // Registers the hardware back key; every path that closes this window pops it again so the
        // callback stack stays balanced.
        Game.Instance().PushKeyPressedCallBack(
            delegate()
            {
                DealClickUIButtonAndr();
            }
        );
        proxy = Facade.Instance.RetrieveProxy(CampProxy.NAME) as CampProxy;
        proxy1 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy; 
        // Requests both role rankings, type 1 and then type 0; their results fill the proxy's
        // weekly lists that OpenBtn1 reads later.
        proxy.SendRoleRank(1);
        proxy.SendRoleRank(0);
        info = proxy1.playerBaseInfo;
        // The true argument includes inactive children, so buttons under hidden panels such as
        // Rank and Rank2 also get the click handler and dispatch by object name.
        BoxCollider[] allChildren = gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider t in allChildren)
        {
            UIEventListener uie = UIEventListener.Get(t.gameObject);
            uie.onClick = this.DealClickUIButton;
        }
 
        // Rank, its PanelNewShow popup and Rank2 start hidden; DealClickUIButton shows them when a
        // rank tab is chosen.
        Rank = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Rank").gameObject;
        Rank.SetActive(false);
        PanelNewShow = PublicFunction.GetComponentByLocalPath<Transform>(Rank.gameObject, "PanelNewShow").gameObject;
        PanelNewShow.SetActive(false);

        Rank2 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Rank2").gameObject;
        Rank2.SetActive(false);

        // Shows a localized prefix and the player's camp name, looked up by the proxy from
        // info.campID, joined by a hyphen.
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "Tips").text = string.Format("{0}-{1}" ,Game.GetLanguageByKey("CampMineUI00000021"),proxy .GetRoleCampName(info .campID ));
        // Asks the server for camp data; InitData below draws the activity list from whatever the
        // proxy already holds.
        proxy.SendGetCampDatas();

        InitData();

    }
    /// <summary>
    /// Prepares the Rank2 office-perks list with six fixed rows and shows the detail text for the
    /// player's last rank; called when the third rank tab is chosen.
    /// </summary>
    void InitDataRank2()
    {
        wrap = PublicFunction.GetComponentByLocalPath<PUIWrapContent>(Rank2.gameObject, "PanelShow/PanelShow/Items");
        // Six rows, matching the six index branches handled in InitItemDataShow.
        wrap.maxNum = 6;
        wrap.first = 0;
        wrap.updateItemCallback = InitItemDataShow;
        wrap.clickCallback = this.DealClickUIButton;
        wrap.Reset(false);
        // The detail panel starts at the player's last rank; CampProxy.mLastSelfRank must be a key
        // of the office table or the lookup throws.
        InitDataSoHard(CampProxy .mLastSelfRank);
    }

    /// <summary>
    /// Fills one row of the office-perks list. Row index runs opposite to office number: row 0
    /// reads office 6 for name and retry count, row 5 reads office 1, while the model string reads
    /// office index plus one.
    /// </summary>
    void InitItemDataShow(GameObject item, int index)
    {
        UILabel mTipLable = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "TiP");
        UISprite mBGLable = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "BG");
        UISprite mHand = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Hand");
        UILabel mName = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Name");
        UILabel mLabel1 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Text");
        UILabel mLabel2 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Text1");
        UILabel mLabel3 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Text2");
        // Each of the six rows gets its own title and tip key; an index outside 0 to 5 keeps
        // whatever text the recycled item already had.
        if (index== 0)
        {
            mName.text = Game.GetLanguageByKey("MainUI00006");
            mTipLable.text = Game.GetLanguageByKey("CampUI00000004");
        }
        else if (index == 1)
        {
            mName.text = Game.GetLanguageByKey("MainUI00005");
            mTipLable.text = Game.GetLanguageByKey("CampUI00000034");
        }
        else if (index == 2)
        {
            mName.text = Game.GetLanguageByKey("MainUI00004");
            mTipLable.text = Game.GetLanguageByKey("CampUI00000035");
        }
        else if (index == 3)
        {
            mName.text = Game.GetLanguageByKey("MainUI00003");
            mTipLable.text = Game.GetLanguageByKey("CampUI00000036");
        }
        else if (index == 4)
        {
            mName.text = Game.GetLanguageByKey("MainUI00002");
            mTipLable.text = Game.GetLanguageByKey("CampUI00000037");
        }
        else if (index == 5)
        {
            mName.text = Game.GetLanguageByKey("MainUI00001");
            mTipLable.text = Game.GetLanguageByKey("CampUI00000038");
        }
        // Office name for the row, from office 6 - index; for example index 2 reads office 4.
        mLabel1.text = string.Format(Game.GetLanguageByKey("CampUI00000005"), Game.GetLanguageByKey(DBStore.instance.CampOfficeRightDic()[6 - index].OfficeName));

        // The Model field is split on colons; note it uses index + 1, so row 0 reads office 1, not
        // the office 6 used for the name.
        string mString = DBStore.instance.CampOfficeRightDic()[(index + 1)].Model;
        string[] words = mString.Split(':');
        // Only the first row gets the highlighted background sprite; all others use the plain one.
        if (index == 0)
        {
            mBGLable.spriteName = "SG_UI_BCAMP_tq_jzBAR";
        }
        else
        {
            mBGLable.spriteName = "SG_UI_BVIP_BK";
        }
        mLabel2.text = string.Format(Game.GetLanguageByKey("CampUI00000006"), DBStore.instance.CampOfficeRightDic()[6 - index].ThroughOnceMoreNum);
        mLabel3.text = string.Format("[b]");
        // Head sprite per row; a mainRoleID of 10000001 picks the sprite names without the
        // trailing n, any other role picks the n variants.
        if (index == 0)
        {
            if (info.mainRoleID == 10000001)
            {
                mHand.spriteName = "SG_UI_BCAMP_junzhu_TQ";
            }
            else
            {
                mHand.spriteName = "SG_UI_BCAMP_junzhu_TQn";
            }
        }
        else if (index == 1)
        {
            if (info.mainRoleID == 10000001)
            {
                mHand.spriteName = "SG_UI_BCAMP_chengxiang_TQ";
            }
            else
            {
                mHand.spriteName = "SG_UI_BCAMP_chengxiang_TQn";
            }
        }
        else if (index == 2)
        {
            if (info.mainRoleID == 10000001)
            {
                mHand.spriteName = "SG_UI_BCAMP_taiwei_TQ";
            }
            else
            {
                mHand.spriteName = "SG_UI_BCAMP_taiwei_TQn";
            }

        }
        else if (index == 3)
        {
            if (info.mainRoleID == 10000001)
            {
                mHand.spriteName = "SG_UI_BCAMP_jiangjun_TQ";
            }
            else
            {
                mHand.spriteName = "SG_UI_BCAMP_jiangjun_TQn";
            }
        }
        else if (index == 4)
        {
            if (info.mainRoleID == 10000001)
            {
                mHand.spriteName = "SG_UI_BCAMP_dudu_TQ";
            }
            else
            {
                mHand.spriteName = "SG_UI_BCAMP_dudu_TQn";
            }
        }
        else if (index == 5)
        {
            if (info.mainRoleID == 10000001)
            {
                mHand.spriteName = "SG_UI_BCAMP_taiwei_YQSW";
            }
            else
            {
                mHand.spriteName = "SG_UI_BCAMP_taiwei_YQSWn";
            }
        }
        // Resizes the sprite to its texture size after the sprite name changes, since the head
        // sprites can differ in size.
        mHand.MakePixelPerfect();
    }

    /// <summary>
    /// Asset-load callback: clears heroModel1, then parents a fresh instance of the loaded object
    /// under it. A null object only clears the old model.
    /// </summary>
    void SetHeroModel(string id,UnityEngine.Object obj,object userData = null)
    {
        PublicFunction.DestoryTargeAllChildren(heroModel1);
        if (obj != null)
        {
            GameObject hero = Instantiate(obj) as GameObject;
            float scale = hero.transform.localScale.x;
            int index = 150000;
            // Scales from the prefab's own x scale: 80 * scale * 150000 / 100000 * 1.5, so a
            // prefab scale of 1 gives 180 on every axis.
            float size = 80 * scale * index / 100000 * 1.5f;            
            hero.transform.parent = heroModel1.transform;
            // Rotation, position and scale are set after parenting, so they are relative to
            // heroModel1.
            hero.transform.localRotation = new Quaternion(0, 180, 0, 0);
            hero.transform.localScale = new Vector3(size, size, size);
            hero.transform.localPosition = new Vector3(0, 0, 0);
        }
    }
    /// <summary>
    /// Maps a dragged-to wrap item to an office level by adding one to its list index, then
    /// refreshes the detail text for that level.
    /// </summary>
    void WhenDragFinish1(GameObject obj)
    {
        int lv = wrap.GetIndex(obj);
        InitDataSoHard(lv + 1);
    }

    /// <summary>
    /// Writes the detail text for one office level; the language string is used as a format with
    /// six slots filled from that level's table fields.
    /// </summary>
    void InitDataSoHard(int lv)
    {
        UILabel mLabel1 = PublicFunction.GetComponentByLocalPath<UILabel>(Rank2.gameObject, "SpriteBG2/Text");

        // The stored text holds literal backslash-n pairs, which are turned into real line breaks
        // before formatting; lv must be a key of the office table or the lookup throws.
        mLabel1.text = string.Format(Game.GetLanguageByKey("CampUI00000001").Replace("\\n", "\n"), DBStore.instance.CampOfficeRightDic()[lv].GrainTransNum, DBStore.instance.CampOfficeRightDic()[lv].GrainCarColorNum,
            DBStore.instance.CampOfficeRightDic()[lv].RobGrainNum, DBStore.instance.CampOfficeRightDic()[lv].ThroughOnceMoreNum,
            DBStore.instance.CampOfficeRightDic()[lv].RobMineNum, DBStore.instance.CampOfficeRightDic()[lv].WarNum);
    }
    void Update() 
    {
    }

    /// <summary>
    /// Re-fetches both proxies and the player info, then resizes and resets the activity list so
    /// InitItemData redraws every row from proxy.mActIdList.
    /// </summary>
    public void InitData()
    {
        proxy1 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        info = proxy1.playerBaseInfo;
        proxy = Facade.Instance.RetrieveProxy(CampProxy.NAME) as CampProxy;
        // proxy.mActId minus two; for example an mActId of 5 gives 2.
        id = proxy.mActId - 2;
        // One row per entry in mActIdList; an empty list gives zero rows.
        CampShow.maxNum =  proxy.mActIdList.Count;
        CampShow.first = 0;
        CampShow.updateItemCallback = InitItemData;
        CampShow.clickCallback = this.DealClickUIButton;
        CampShow.Reset(false);   
    }
    /// <summary>
    /// Parameters are swapped in the comparison, so a Sort with this method orders entries by score
    /// from highest to lowest.
    /// </summary>
    int CompareList(NGCampInfo b, NGCampInfo a) 
    {
      return  a.score.CompareTo(b.score);
    }   
    /// <summary>
    /// Fills one activity row from proxy.mActIdList[index].
    /// </summary>
    void InitItemData(GameObject item, int index) 
    {         
        // The row object's name is set to its index so the Choose1 and An click handlers can read
        // it back from their parent and find the same list entry.
        item.name = index.ToString();
        NGCampInfo tp = proxy.mActIdList[index];
        UILabel mLabel = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "SpriteBG1/Label");
        UILabel mLabel1 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "SpriteBG1/Label1");
        UISprite mSprite = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "SpriteBG1");
        GameObject isOpen = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "An").gameObject;
        // A score of zero marks the activity as locked: the An overlay is shown over the row, and
        // Choose1 refuses to open it.
        if (tp.score == 0)
        {
            isOpen.SetActive(true);
        }
        else
        {
            isOpen.SetActive(false);
        }
        // The sprite name set here is read back by the An handler to decide which locked activity
        // was clicked.
        ChangeText1(tp.campId, mLabel, mLabel1, mSprite);
    }

    /// <summary>
    /// 阵营活动赋值
    /// </summary>
    /// <param name="id"></param>
    /// <param name="mLabel"></param>
    /// <param name="mLabel1"></param>
    private void ChangeText1(int  id , UILabel mLabel , UILabel mLabel1,UISprite mSprite)
    {
        // Maps activity ids 1 to 5 to a background sprite and two labels; any other id leaves the
        // recycled item's sprite and text unchanged.
        if (id ==1)
        {
            mSprite.spriteName ="SG_UI_BCAMP_CG";
            mLabel.text =string.Format("[b]{0}", Game.GetLanguageByKey("CampUI00000007"));
            mLabel1.text =string.Format("[b]{0}", Game.GetLanguageByKey("CampUI00000003"));
        }
        else if (id ==2)
        {
            mSprite.spriteName = "SG_UI_BCAMP_DZP";
            mLabel.text = string.Format("[b]{0}", Game.GetLanguageByKey("CampUI00000007"));
            mLabel1.text = string.Format("[b]{0}", Game.GetLanguageByKey("CampTurntableUI00000001"));
        }
        else if (id == 3)
        {
            mSprite.spriteName = "SG_UI_BCAMP_ZYZ";
            mLabel.text = string.Format("[b]{0}", Game.GetLanguageByKey("CampUI00000008"));
            mLabel1.text = string.Format(Game.GetLanguageByKey("CampChooseUI00000007"));
        }
        else if (id == 4)
        {
            mSprite.spriteName = "SG_UI_BCAMP_MNMM";
            mLabel.text = string.Format("[b]{0}", Game.GetLanguageByKey("CampUI00000009"));
            mLabel1.text = string.Format(Game.GetLanguageByKey("CampChooseUI00000008"));
        }
        else if (id == 5)
        {
            mSprite.spriteName = "SG_UI_BCAMP_PK";
            mLabel.text = string.Format("[b]{0}", Game.GetLanguageByKey("CampUI00000010"));
            mLabel1.text = string.Format(Game.GetLanguageByKey("CampChooseUI00000009"));
        }
    }

    /// <summary>
    /// Opens the Rank panel and fills it for tab id 1, 2 or 3; nothing happens when bol is false.
    /// The player's own office and score come from CampProxy.mLastSelfRank and proxy.mNtySelfScore.
    /// </summary>
    public void OpenBtn1(int id, bool bol)
    {
        if (bol)
        {
            Rank.SetActive(true);
            GameObject Btn1 = PublicFunction.GetComponentByLocalPath<Transform>(Rank.gameObject, "ChBtn1").gameObject;
            GameObject Btn2 = PublicFunction.GetComponentByLocalPath<Transform>(Rank.gameObject, "ChBtn2").gameObject;
            GameObject Btn3 = PublicFunction.GetComponentByLocalPath<Transform>(Rank.gameObject, "ChBtn3").gameObject;
            GameObject Sprite = PublicFunction.GetComponentByLocalPath<Transform>(Rank.gameObject, "BtnCase").gameObject;
            UILabel mLabel1 = PublicFunction.GetComponentByLocalPath<UILabel>(Rank.gameObject, "LabelText1");
            UILabel mLabel2 = PublicFunction.GetComponentByLocalPath<UILabel>(Rank.gameObject, "LabelText2");
            UILabel mLabel3 = PublicFunction.GetComponentByLocalPath<UILabel>(Rank.gameObject, "LabelText3");
            UISprite mSprite = PublicFunction.GetComponentByLocalPath<UISprite>(Rank.gameObject, "LabelText2/bg");
            mSprite.enabled = true;
            PUIWrapContent wrap = PublicFunction.GetComponentByLocalPath<PUIWrapContent>(Rank.gameObject, "PanelShow/Items");

            UILabel mLabelTitle = PublicFunction.GetComponentByLocalPath<UILabel>(Rank.gameObject, "PanelNewShow/TextTip");
            UILabel mLabelN = PublicFunction.GetComponentByLocalPath<UILabel>(Rank.gameObject, "PanelNewShow/Text");
            UISprite mSpriteHead = PublicFunction.GetComponentByLocalPath<UISprite>(Rank.gameObject, "BtnNewShow/Head");
            // The post table is read with mLastSelfRank, which must be one of its keys or the
            // lookup throws.
            mLabelTitle.text = Game.GetLanguageByKey(DBStore.instance.CampPostDic()[CampProxy.mLastSelfRank].ShowName);
            string s = Game.GetLanguageByKey(DBStore.instance.CampPostDic()[CampProxy.mLastSelfRank].ShowDes);
            string s1 = DBStore.instance.CampPostDic()[CampProxy.mLastSelfRank].ShowDes1;
            // ShowDes1 is a comma-separated list copied into a ten-slot array; slots with no value
            // stay null, and string.Format prints null arguments as empty text.
            string[] s2 = s1.Split(',');
            string[] s3 = new string[10];
            for (int i = 0; i < s2.Length; i++)
            {
                s3[i] = s2[i];
            }
            // Only the first eight slots are used as format arguments, so the description template
            // may refer to {0} through {7}.
            mLabelN.text = string.Format(s, s3[0], s3[1], s3[2], s3[3], s3[4], s3[5], s3[6], s3[7]);
            // Ranks 6 down to 1 map to head sprites; the mainRoleID check picks between the two
            // sprite sets as in InitItemDataShow.
            if (CampProxy.mLastSelfRank == 6)
            {
                if (info.mainRoleID == 10000001)
                {
                    mSpriteHead.spriteName = "SG_UI_BCAMP_junzhu_TQ";
                }
                else
                {
                    mSpriteHead.spriteName = "SG_UI_BCAMP_junzhu_TQn";
                }
            }
            else if (CampProxy.mLastSelfRank == 5)
            {

                if (info.mainRoleID == 10000001)
                {
                    mSpriteHead.spriteName = "SG_UI_BCAMP_chengxiang_TQ";
                }
                else
                {
                    mSpriteHead.spriteName = "SG_UI_BCAMP_chengxiang_TQn";
                }
            }
            else if (CampProxy.mLastSelfRank == 4)
            {

                if (info.mainRoleID == 10000001)
                {
                    mSpriteHead.spriteName = "SG_UI_BCAMP_taiwei_TQ";
                }
                else
                {
                    mSpriteHead.spriteName = "SG_UI_BCAMP_taiwei_TQn";
                }

            }
            else if (CampProxy.mLastSelfRank == 3)
            {
                if (info.mainRoleID == 10000001)
                {
                    mSpriteHead.spriteName = "SG_UI_BCAMP_jiangjun_TQ";
                }
                else
                {
                    mSpriteHead.spriteName = "SG_UI_BCAMP_jiangjun_TQn";
                }
            }
            else if (CampProxy.mLastSelfRank == 2)
            {
                if (info.mainRoleID == 10000001)
                {
                    mSpriteHead.spriteName = "SG_UI_BCAMP_dudu_TQ";
                }
                else
                {
                    mSpriteHead.spriteName = "SG_UI_BCAMP_dudu_TQn";
                }
            }
            else if (CampProxy.mLastSelfRank == 1)
            {
                if (info.mainRoleID == 10000001)
                {
                    mSpriteHead.spriteName = "SG_UI_BCAMP_taiwei_YQSW";
                }
                else
                {
                    mSpriteHead.spriteName = "SG_UI_BCAMP_taiwei_YQSWn";
                }
            }
            else
            {
                // Any other rank falls back to the rank 1 sprites and logs the value as an error.
                if (info.mainRoleID == 10000001)
                {
                    mSpriteHead.spriteName = "SG_UI_BCAMP_taiwei_YQSW";
                }
                else
                {
                    mSpriteHead.spriteName = "SG_UI_BCAMP_taiwei_YQSWn";
                }
                Debug.LogError("CampProxy.mLastSelfRank = " + CampProxy.mLastSelfRank);
            }
            mSpriteHead.MakePixelPerfect();
            // MakePixelPerfect sets the head to its texture size, and this line then shrinks it to
            // 36 percent.
            mSpriteHead.transform.localScale = new Vector3(0.36f, 0.36f, 0.36f);
            // The office name uses the same mLastSelfRank key, in the office-right table this
            // time.
            mLabel1.text = string.Format("[b][8D7871]{1}：[-][513B2D]{0}", Game.GetLanguageByKey(DBStore.instance.CampOfficeRightDic()[CampProxy.mLastSelfRank].OfficeName), Game.GetLanguageByKey("CampUI00000021"));
            mLabel2.text = string.Format("[b][8D7871]{1}[-][513B2D]{0}", proxy.mNtySelfScore, Game.GetLanguageByKey("CampUI00000033"));

            GameObject No1 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Show/No1").gameObject;
            No1.SetActive(true);
            // Places the score background just past the right edge of the drawn score label, plus
            // 10 units, so it follows the text length.
            mSprite.transform.localPosition = new Vector3(mLabel2.drawingDimensions.z + 10, 0, 0);
            // The tab id picks the data source and moves the BtnCase highlight under the matching
            // tab button; tab 3 shows no rows and leaves list1 as it was.
            if (id == 1)
            {
                list1 = proxy.mWeekListInfo1;
                Sprite.transform.localPosition = Btn1.transform.localPosition;
                wrap.maxNum = list1.Count;
                // An empty first ranking plays the card reveal and hides No1 instead of showing
                // the list.
                if (wrap.maxNum <= 0)
                {
                    OpenShow();
                    No1.SetActive(false);
                }
            }
            else if (id == 2)
            {
                list1 = proxy.mWeekListInfo2;
                Sprite.transform.localPosition = Btn2.transform.localPosition;
                wrap.maxNum = list1.Count;
            }
            else if (id == 3)
            {
                Sprite.transform.localPosition = Btn3.transform.localPosition;
                wrap.maxNum = 0;
            }
            // list1 and the tab type are already set at this point, because InitItem1Data reads
            // both when rows are drawn.
            wrap.first = 0;
            wrap.updateItemCallback = InitItem1Data;
            wrap.clickCallback = this.DealClickUIButton;
            wrap.Reset(false);
            // The empty-list message label is visible only when there are no rows.
            if (wrap.maxNum <= 0)
            {
                mLabel3.gameObject.SetActive(true);
            }
            else
            {
                mLabel3.gameObject.SetActive(false);
            }
            mLabel3.text = Game.GetLanguageByKey("CampUI00000032");
            // Scrolling is turned off when four rows or fewer are shown; it is turned on only for
            // five or more.
            if (wrap.maxNum <=4)
            {
                wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
            }
            else
            {
                wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
            }
        }
    }
    public void OpenBtn2()
    {
    }

    /// <summary>
    /// Shows the last office, the nation contribution and the current office on three lines; format
    /// slot {3} is the line break.
    /// </summary>
    public void RefreshGolds()
    {
        UILabel mLabel4 = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "Text2");
        // If mSelfRank has no office entry, the last office name is shown in both slots;
        // mLastSelfRank itself must always be a key.
        if (DBStore.instance.CampOfficeRightDic().ContainsKey(CampProxy.mSelfRank))
        {
            mLabel4.text = string.Format("[b][448300]{0}[-]{3}[4f392c]{1}[-] {3}[00618a]{2}[-]", Game.GetLanguageByKey(DBStore.instance.CampOfficeRightDic()[CampProxy.mLastSelfRank].OfficeName),
                info.nationContribute, Game.GetLanguageByKey(DBStore.instance.CampOfficeRightDic()[CampProxy.mSelfRank].OfficeName), "\n");
        }
        else
        {
            mLabel4.text = string.Format("[b][448300]{0}[-]{3}[4f392c]{1}[-] {3}[00618a]{2}[-]", Game.GetLanguageByKey(DBStore.instance.CampOfficeRightDic()[CampProxy.mLastSelfRank].OfficeName),
                      info.nationContribute, Game.GetLanguageByKey(DBStore.instance.CampOfficeRightDic()[CampProxy.mLastSelfRank].OfficeName), "\n");
        }
    }

    private void Redata(UISprite Flag, NGCampInfo dat)
    { 
    }

    /// <summary>
    /// Fills one ranking row from list1[index], looking up the role's details by roleId in the
    /// weekly dictionary that matches mCampBtnType.
    /// </summary>
    void InitItem1Data(GameObject item, int index)
    {
        UILabel Text_Campname = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Label1");
        UILabel Text_Name = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Label2");
        UILabel Text_Score = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Label3");
        UISprite Text_Score2 = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Label3/bg");
        UILabel Text_Actname = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Label4");
        UILabel Text_FIghtNum = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Label5");
        UISprite Sprite_Flag = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "SprRank");
        UILabel Text_Flag = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "TexRank");
        UILabel Text_Flag1 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "SprRank/Label");
        // Cleared first because only some office branches below set this label again, and the row
        // object may be recycled.
        Text_Flag1.text = null;
        UISprite Sprite_Icon = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon");
        // Temporary rank number; the last line of this method replaces it with an office name.
        Text_Campname.text = string.Format("[b][D30900]{0}", index + 1);
        // Tab 1 shows an office badge per rank position; tab 2 shows medal sprites and scores.
        if (mCampBtnType == 1)
        {
            Text_Score2.enabled = false;
            Text_Flag.text = string.Empty;
            Sprite_Flag.enabled = true;
            // The office for a rank position comes from the rank table at index + 1; offices 2 to
            // 6 get a title label, and any other office leaves the label empty.
            if (DBStore.instance.CampOfficeRankDic()[(index + 1)].Office == 6)
            {
                Sprite_Flag.spriteName = "SG_UI_BCAMP_junzhu";
                Text_Flag1.text = Game.GetLanguageByKey("MainUI00011");
            }
            else if (DBStore.instance.CampOfficeRankDic()[(index + 1)].Office == 5)
            {
                Sprite_Flag.spriteName = "SG_UI_BCAMP_junzhu";
                Text_Flag1.text = Game.GetLanguageByKey("MainUI00010");
            }
            else if (DBStore.instance.CampOfficeRankDic()[(index + 1)].Office == 4)
            {
                Sprite_Flag.spriteName = "SG_UI_BCAMP_junzhu";
                Text_Flag1.text = Game.GetLanguageByKey("MainUI00009");
            }
            else if (DBStore.instance.CampOfficeRankDic()[(index + 1)].Office == 3)
            {
                Sprite_Flag.spriteName = "SG_UI_BCAMP_junzhu";
                Text_Flag1.text = Game.GetLanguageByKey("MainUI00008");
            }
            else if (DBStore.instance.CampOfficeRankDic()[(index + 1)].Office == 2)
            {
                Sprite_Flag.spriteName = "SG_UI_BCAMP_junzhu";
                Text_Flag1.text = Game.GetLanguageByKey("MainUI00007");
            }
            // A roleId missing from the detail dictionary gives an empty name, no power or icon
            // update, and a warning with the id.
            Text_Name.text = proxy.mWeekDicInfo1.ContainsKey(list1[index].roleId) ? string.Format("[b][513B2D]{0}", proxy.mWeekDicInfo1[list1[index].roleId].roleName) : string.Empty;
            Sprite_Flag.MakePixelPerfect();
            Text_Score.text = null;

            if (proxy.mWeekDicInfo1.ContainsKey(list1[index].roleId))
            {
                Text_FIghtNum.text = string.Format("[b]{0}", proxy.mWeekDicInfo1[list1[index].roleId].mainFormPower);
                // Reuses or creates the hero icon under Sprite_Icon, sets its level, then hides
                // the placeholder sprite and shrinks the holder to 70 percent.
                InitIcon((int)proxy.mWeekDicInfo1[list1[index].roleId].avatarId, Sprite_Icon.gameObject, proxy.mWeekDicInfo1[list1[index].roleId].campTitle).GetComponent<UIIconManager>().SetNewHeroLv(proxy.mWeekDicInfo1[list1[index].roleId].level);
                Sprite_Icon.transform.localScale = new Vector3(70.0f / 100.0f, 70.0f / 100.0f, 1);
                Sprite_Icon.enabled = false;
            }
            else
            {
                Debug.LogWarning(list1[index].roleId);
            }
            // A missing role or an empty league name shows a default "none" text after the league
            // prefix.
            if (proxy.mWeekDicInfo1.ContainsKey(list1[index].roleId) && proxy.mWeekDicInfo1[list1[index].roleId].leagueName != string.Empty)
            {
                Text_Actname.text = string.Format("[b][8D7871]{1}[513B2D]{0}", proxy.mWeekDicInfo1[list1[index].roleId].leagueName, Game.GetLanguageByKey("IngameUI0018"));
            }
            else
            {
                Text_Actname.text = string.Format("[b][8D7871]{1}[513B2D]{0}", Game.GetLanguageByKey("CampUI00000016"), Game.GetLanguageByKey("IngameUI0018"));
            }
        }
        else if (mCampBtnType == 2)
        {
            // Tab 2 shows the score background and takes details from mWeekDicInfo2.
            Text_Score2.enabled = true;
            if (proxy.mWeekDicInfo2.ContainsKey(list1[index].roleId) && proxy.mWeekDicInfo2[list1[index].roleId].leagueName != string.Empty)
            {
                Text_Actname.text = string.Format("[b][8D7871]{1}[513B2D]{0}", proxy.mWeekDicInfo2[list1[index].roleId].leagueName, Game.GetLanguageByKey("IngameUI0018"));
            }
            else
            {
                Text_Actname.text = string.Format("[b][8D7871]{1}[513B2D]{0}", Game.GetLanguageByKey("CampUI00000016"), Game.GetLanguageByKey("IngameUI0018"));
            }
            Text_Name.text = proxy.mWeekDicInfo2.ContainsKey(list1[index].roleId) ? string.Format("[b][513B2D]{0}", proxy.mWeekDicInfo2[list1[index].roleId].roleName) : string.Empty;
            // The top three rows get sprites SG_UI_BPVP_1 to SG_UI_BPVP_3; later rows show their
            // number as text, so index 4 shows "5".
            if (index == 0 || index == 1 || index == 2)
            {
                Text_Flag.text = string.Empty;
                Sprite_Flag.enabled = true;
                Sprite_Flag.spriteName ="SG_UI_BPVP_"+ (index + 1);
                Sprite_Flag.MakePixelPerfect();
            }
            else
            {
                Text_Flag.text = string.Format("[b]{0}", index + 1);
                Sprite_Flag.enabled = false;
            }

            // The score comes straight from the list entry, so it is shown even when the role's
            // details are missing.
            Text_Score.text = string.Format("[b]{0}", list1[index].score);

            if (proxy.mWeekDicInfo2.ContainsKey(list1[index].roleId))
            {
                Text_FIghtNum.text = string.Format("[b]{0}", proxy.mWeekDicInfo2[list1[index].roleId].mainFormPower);
                InitIcon((int)proxy.mWeekDicInfo2[list1[index].roleId].avatarId, Sprite_Icon.gameObject, proxy.mWeekDicInfo2[list1[index].roleId].campTitle).GetComponent<UIIconManager>().SetNewHeroLv(proxy.mWeekDicInfo2[list1[index].roleId].level);
                Sprite_Icon.transform.localScale = new Vector3(70.0f / 100.0f, 70.0f / 100.0f, 1);
                Sprite_Icon.enabled = false;
            }
            else
            {
                Debug.LogWarning(list1[index].roleId);
            }
        }
        // Overwrites the rank number with the office name: rank table row index + 1 gives an
        // office, and that office indexes the office-right table.
        Text_Campname.text = string.Format("[b][D30900]{0}", Game.GetLanguageByKey(DBStore.instance.CampOfficeRightDic()[DBStore.instance.CampOfficeRankDic()[(index + 1)].Office].OfficeName));
    }

    /// <summary>
    /// Puts a hero icon for avatar idd under mIcon and returns it. An existing child named BtnIcon
    /// is passed to the resource manager for reuse.
    /// </summary>
    private GameObject InitIcon(int idd, GameObject mIcon,int tld)
    {
        bool flag = false;
        GameObject _icon = null;
        Transform tf = mIcon.transform;

        // Every child named BtnIcon is passed on; if several exist, the last one's result is kept.
        for (int i = 0; i < tf.childCount; ++i)
        {
            GameObject child = tf.GetChild(i).gameObject;
            if (child.name == "BtnIcon")
            {
                _icon = Game.GetResourceManager().GetIconByKey(child, idd, IconType.HeroIcon, 8, IconSize.Fine);
                flag = true;
            }
        }
       
        // Without an existing icon the resource manager is called with null in place of a reusable
        // object.
        if (!flag)
        {
            _icon = Game.GetResourceManager().GetIconByKey(_icon, idd, IconType.HeroIcon, 8, IconSize.Fine);
        }

        // The icon's collider is turned off so clicks on a ranking row don't land on the icon.
        _icon.GetComponent<BoxCollider>().enabled = false;
        _icon.transform.parent = mIcon.transform;
        _icon.transform.localPosition = Vector3.zero;
        _icon.transform.localScale = Vector3.one;
        // Renaming the icon to BtnIcon lets the next refresh of this recycled row find and reuse
        // it.
        _icon.name = "BtnIcon";
        _icon.SetActive(true);
        _icon.GetComponent<UIIconManager>().SetPlayerIcon(idd, tld);
        return _icon.gameObject;
    }


    /// <summary>
    /// Opens the turntable window only while CampProxy.mCloseTimeout is above zero; otherwise shows
    /// a tip.
    /// </summary>
    public void OpenWndPlayerCampTurntableWnd()
    {  //打开界面
       
        if (CampProxy.mCloseTimeout > 0)
        {
            Game.GetUIManager().OpenWnd(PlayerCampTurntableWnd.NAME, true, true);
        }
        else
        {
            Facade.Instance.SendNotification(NotifyShowTip, Game.GetLanguageByKey("Des0xC504"));
        }

    }

    /// <summary>
    /// Back-key handler pushed in Start: pops itself and closes the camp main window with the close
    /// sound.
    /// </summary>
    private void DealClickUIButtonAndr()
    {
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(SoundClose);
        Game.GetUIManager().CloseWnd(PlayerCampMainWnd.NAME );
    }


    /// <summary>
    /// Single click handler for every collider in the window and both wrap lists; it dispatches on
    /// the clicked object's name, and unknown names do nothing.
    /// </summary>
    private void DealClickUIButton(GameObject clickBtn)
    {
        // Close also readies the guide proxy and, when a forced guide step is pending, sends the
        // force-guide notification.
        if (clickBtn.name.Equals("CloseBtn"))
        {
            Game.Instance().PopKeyPressedCallBack();
            Game.GetAudioManager().PlayUIAudio(SoundClose);
            Game.GetUIManager().CloseWnd(PlayerCampMainWnd.NAME );
            GuideProxy mGuideProxy = Facade.Instance.RetrieveProxy("GuideProxy") as GuideProxy;
            mGuideProxy.ReadyForGuide();
            if (mGuideProxy.topForceGuideStep != null)
            {
                Facade.Instance.SendNotification(NotifyForceGuide);
            }
        }
        else if (clickBtn.name.Equals("BtnShop"))
        {
            // The shop window opens first; the mall proxy is then marked as not yet having data
            // and the shop type is set before the item request is sent.
            Game.GetAudioManager().PlayUIAudio(SoundOpen);
            Game.GetUIManager().OpenWnd(PlayerShopWnd.NAME, true, true);
            MallProxy mallProxy = Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
            if (mallProxy != null)
            {
                mallProxy.isRecvData = false;
                PlayerShopWnd.mTypeSign = 6;
                mallProxy.SendShopDatasItems();
            }
        }
        else if (clickBtn.name.Equals("No"))
        {
            // Hides the card reveal and every rank panel at once.
            CloseShow();
            Game.GetAudioManager().PlayUIAudio(SoundClose);
            Rank.SetActive(false);
            Rank2.SetActive(false);
            PanelNewShow.SetActive(false);
        }
        else if (clickBtn.name.Equals("ChBtn1"))
        {
            // Each tab resets all three tab labels to white, then colors the clicked tab's label
            // dark brown (79, 57, 44 over 255).
            CloseShow();
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "Rank/ChBtn1/Label").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "Rank/ChBtn2/Label").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "Rank/ChBtn3/Label").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(clickBtn.gameObject, "Label").color = new Color(79.0f / 255.0f, 57.0f / 255.0f, 44.0f / 255.0f);
            Game.GetAudioManager().PlayUIAudio(SoundOpen);
             // The tab type is set before OpenBtn1 so the row callback draws the right layout.
             mCampBtnType = 1;
            OpenBtn1(1, true);
            Rank2.SetActive(false);
            PanelNewShow.SetActive(false);
        }
        else if (clickBtn.name.Equals("ChBtn2"))
        {
            CloseShow();
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "Rank/ChBtn1/Label").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "Rank/ChBtn2/Label").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "Rank/ChBtn3/Label").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(clickBtn.gameObject, "Label").color = new Color(79.0f / 255.0f, 57.0f / 255.0f, 44.0f / 255.0f);
            Game.GetAudioManager().PlayUIAudio(SoundOpen);
            mCampBtnType = 2;
            OpenBtn1(2, true);
            Rank2.SetActive(false);
            PanelNewShow.SetActive(false);
        }
        else if (clickBtn.name.Equals("ChBtn3"))
        {
            CloseShow();
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "Rank/ChBtn1/Label").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "Rank/ChBtn2/Label").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "Rank/ChBtn3/Label").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(clickBtn.gameObject, "Label").color = new Color(79.0f / 255.0f, 57.0f / 255.0f, 44.0f / 255.0f);
            Game.GetAudioManager().PlayUIAudio(SoundOpen);
            mCampBtnType = 3;
            OpenBtn1(3, true);
            // Tab 3 also shows Rank2 and rebuilds the office-perks list.
            Rank2.SetActive(true);
            InitDataRank2();
            PanelNewShow.SetActive(false);
        }
        else if (clickBtn.name.Equals("ChBtn4"))
        {
            OpenShow();
        }
        else if (clickBtn.name.Equals("No1"))
        {
            CloseShow();
        } 
        else if (clickBtn.name.Equals("Btn1"))
        {
            // Opens the rank panel on tab 1, first asking again for both rankings so the proxy
            // lists are refreshed.
            Game.GetAudioManager().PlayUIAudio(SoundOpen);

            mCampBtnType = 1;
            proxy.SendRoleRank(0);
            proxy.SendRoleRank(1);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "Rank/ChBtn1/Label").color = new Color(79.0f / 255.0f, 57.0f / 255.0f, 44.0f / 255.0f);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "Rank/ChBtn2/Label").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "Rank/ChBtn3/Label").color = new Color(1, 1, 1);
            OpenBtn1(1, true);
          
        }
        else if (clickBtn.name.Equals("BtnShowTip"))
        {
            // Requests camp data; OpenBtn2 has an empty body.
            Game.GetAudioManager().PlayUIAudio(SoundOpen);
            proxy.SendGetCampDatas();
            OpenBtn2();
        }
        else if (clickBtn.name.Equals("Btn2"))
        {
            // Closes this window, popping the back key, and opens the camp window with the proxy's
            // mBianType set and a fresh camp data request.
            Game.Instance().PopKeyPressedCallBack();
            Game.GetAudioManager().PlayUIAudio(SoundOpen);
            Game.GetUIManager().CloseWnd(PlayerCampMainWnd.NAME);
            proxy.mBianType = true;
            proxy.SendGetCampDatas();
            Game.GetUIManager().OpenWnd(PlayerCampWnd.NAME, true, false);
        }
        else if (clickBtn.name.Equals("Choose1"))
        {
            // Choose1 sits inside an activity row, whose name InitItemData set to the row index; a
            // name that isn't a number leaves ID at 0.
            int ID = 0;
            int.TryParse(clickBtn.transform.parent.gameObject.name, out ID);
            NGCampInfo tp = proxy.mActIdList[ID];
            // Locked activities (score zero) only play the locked sound.
            if (tp.score==0)
            {
                Game.GetAudioManager().PlayUIAudio(SoundLocked);
                return;
            }
            Game.GetAudioManager().PlayUIAudio(SoundOpen);
            // Each activity id has its own minimum-level entry in the camp base table: 72 for id
            // 1, 73 for 2, 75 for 3, 76 for 4 and 74 for 5. Below that level a tip shows the
            // required level.
            if (tp.campId ==1)
            {
                if (info.level >= int.Parse(DBStore.instance.getCampBase(72).Value))
                {
                    OpenCampThrough();
                }
                else
                {
                  Facade.Instance .SendNotification (NotifyShowTip ,string .Format (Game.GetLanguageByKey ("OpenLevel10001") ,int .Parse (DBStore.instance .getCampBase (72).Value )));
                }
               
            }
            else if (tp.campId == 2)
            {
                if (info.level >= int.Parse(DBStore.instance.getCampBase(73).Value))
                {
                    proxy.SendTurnItems();
                }
                else
                {
                    Facade.Instance .SendNotification (NotifyShowTip ,string .Format (Game.GetLanguageByKey ("OpenLevel10001") ,int .Parse (DBStore.instance .getCampBase (73).Value )));
                }
            }
            else if (tp.campId == 3)
            {
                if (info.level >= int.Parse(DBStore.instance.getCampBase(75).Value))
                {
                    CampResWnd.mIsInBattle = 0;
                    OpenCampRes();
                }
                else
                {
                    Facade.Instance.SendNotification(NotifyShowTip, string.Format(Game.GetLanguageByKey("OpenLevel10001"), int.Parse(DBStore.instance.getCampBase(75).Value)));
                }
            }
            else if (tp.campId == 4)
            {
                if (info.level >= int.Parse(DBStore.instance.getCampBase(76).Value))
                {
                    OpenCampGrain();
                }
                else
                {
                    Facade.Instance.SendNotification(NotifyShowTip, string.Format(Game.GetLanguageByKey("OpenLevel10001"), int.Parse(DBStore.instance.getCampBase(76).Value)));
                }
            }
            else if (tp.campId == 5)
            {
                if (info.level >= int.Parse(DBStore.instance.getCampBase(74).Value))
                {
                    // Activity 5 also needs the server time value, taken modulo 86400, to be
                    // between the bounds in camp base entries 204 and 205 inclusive; outside that
                    // window a tip is shown.
                    if ((Game.GetTimeManager().serverRemainTime() % 86400) < int.Parse(DBStore.instance.getCampBase(204).Value))
                    {
                        Facade.Instance .SendNotification (NotifyShowTip ,Game.GetLanguageByKey ("CampUI00000010"));
                        return;
                    }
                     if ((Game.GetTimeManager().serverRemainTime() % 86400) > int.Parse(DBStore.instance.getCampBase(205).Value))
                    {
                        Facade.Instance .SendNotification (NotifyShowTip ,Game.GetLanguageByKey ("CampUI00000010"));
                        return;
                    }
                    // Opens the battle window before closing this one.
                    Game.GetUIManager().OpenWnd(PlayerCampNewBattleWnd.NAME, false, false);
                    Game.GetUIManager().CloseWnd(PlayerCampMainWnd.NAME);
                }
                else
                {
                    Facade.Instance.SendNotification(NotifyShowTip, string.Format(Game.GetLanguageByKey("OpenLevel10001"), int.Parse(DBStore.instance.getCampBase(74).Value)));
                }
            }   
        }
        else if (clickBtn.name.Equals("An"))
        {
            // Click on the locked overlay of a row: the locked sound always plays, and the row's
            // sprite name, set by ChangeText1, picks the activity.
            Game.GetAudioManager().PlayUIAudio(SoundLocked);
            int ID = 0;
            int.TryParse(clickBtn.transform.parent.gameObject.name, out ID);
            UISprite mSprite = PublicFunction.GetComponentByLocalPath<UISprite>(clickBtn.transform.parent.gameObject, "SpriteBG1");
            // With OpenActD set, the locked activity still opens; otherwise a tip explains it is
            // closed. Other sprite names do nothing.
            if (mSprite.spriteName == "SG_UI_BCAMP_MNMM")
            {
                if (OpenActD)
                {
                    OpenCampGrain();
                }
                else
                {
                    Facade.Instance.SendNotification(NotifyShowTip,Game.GetLanguageByKey("CampUI00000009"));
                }
            }
            else if (mSprite.spriteName == "SG_UI_BCAMP_PK")
            {
                if (info.level >= int.Parse(DBStore.instance.getCampBase(74).Value))
                {
                    if (OpenActD)
                    {
                        Game.GetUIManager().OpenWnd(PlayerCampNewBattleWnd.NAME, false, false);
                        Game.GetUIManager().CloseWnd(PlayerCampMainWnd.NAME);
                    }
                    else
                    {
                        Facade.Instance.SendNotification(NotifyShowTip, Game.GetLanguageByKey("CampUI00000010"));
                    }
                }
                else
                {
                    Facade.Instance.SendNotification(NotifyShowTip, string.Format(Game.GetLanguageByKey("OpenLevel10001"), int.Parse(DBStore.instance.getCampBase(74).Value)));
                }
            }
            else if (mSprite.spriteName == "SG_UI_BCAMP_ZYZ")
            {
                if (OpenActD)
                {
                    OpenCampRes();
                }
                else
                {
                  Facade.Instance .SendNotification (NotifyShowTip ,Game.GetLanguageByKey ("CampUI00000008"));
                }
            }
            else if (mSprite.spriteName == "SG_UI_BCAMP_DZP")
            {
                // The turntable overlay only shows a tip, with no open path.
                Facade.Instance .SendNotification (NotifyShowTip ,Game.GetLanguageByKey ("Des0xC504"));
            }
        }
        else if (clickBtn.name.Equals("BtnNewShow"))
        {
            PanelNewShow.SetActive(true);
        }
        else if (clickBtn.name.Equals("CloseNewShow"))
        {
            PanelNewShow.SetActive(false);
        }
    }

    /// <summary>
    /// Hides the card reveal root and all five cards, so the next OpenShow starts from an empty
    /// view.
    /// </summary>
    private void CloseShow()
    {
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Show").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Show/Card1").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Show/Card2").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Show/Card3").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Show/Card4").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Show/Card5").gameObject.SetActive(false);
    }

    /// <summary>
    /// Starts the card reveal coroutine on this component; deactivating it stops the reveal part
    /// way through.
    /// </summary>
    private void OpenShow()
    {
        StartCoroutine(OpenShow1());
    }
    /// <summary>
    /// Shows the Show root and reveals five cards one per frame, since each non-special yield value
    /// waits one frame in a Unity coroutine.
    /// </summary>
    IEnumerator OpenShow1()
    {
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Show").gameObject.SetActive(true);
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Show/Card1").gameObject.SetActive(true);
        yield return 1;
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Show/Card2").gameObject.SetActive(true);
        yield return 1;
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Show/Card3").gameObject.SetActive(true);
        yield return 1;
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Show/Card4").gameObject.SetActive(true);
        yield return 1;
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Show/Card5").gameObject.SetActive(true);
    }
    /// <summary>
    /// Loading callback for the camp resource scene: enters the scene once the loading fade-in has
    /// ended.
    /// </summary>
    public void ToCampResSceneFadeInSceneLoadingEnd()
    {
        CampResScene campResScene = Game.GetScenesManager().GetCampResScene();
        campResScene.EnterScene(CampResScene.NAME);

    }
    /// <summary>
    /// Asks the loading window to fade in and enter the camp resource scene when the fade finishes;
    /// the shared latch stops a second request.
    /// </summary>
    public void OpenCampRes()
    {
        if (clickCampItemOpen)
        {
            return;
        }
        // The latch is set before sending, so clicks that arrive while loading return early.
        clickCampItemOpen = true;
        Facade.Instance.SendNotification(NotifyShowLoading, new TopLoadingWnd.SceneLoadingFadeInEnd(ToCampResSceneFadeInSceneLoadingEnd));
    }

    /// <summary>
    /// Loading callback for the camp grain scene, entered once the fade-in has ended.
    /// </summary>
    public void ToCampGrainSceneFadeInSceneLoadingEnd()
    {
        CampGrainScene campGrainScene = Game.GetScenesManager().GetCampGrainScene();
        campGrainScene.EnterScene(CampGrainScene.NAME);
    }
    public void OpenCampGrain()
    {
        if (clickCampItemOpen)
        {
            return;
        }
        clickCampItemOpen = true;
        Facade.Instance.SendNotification(NotifyShowLoading, new TopLoadingWnd.SceneLoadingFadeInEnd(ToCampGrainSceneFadeInSceneLoadingEnd));
    }


    /// <summary>
    /// Same latch and loading flow as OpenCampRes, ending in ToCampThroughFadeInSceneLoadingEnd.
    /// </summary>
    public void OpenCampThrough()
    {
        if (clickCampItemOpen)
        {
            return;
        }
        clickCampItemOpen = true;
        Facade.Instance.SendNotification(NotifyShowLoading, new TopLoadingWnd.SceneLoadingFadeInEnd(ToCampThroughFadeInSceneLoadingEnd));
    }

    /// <summary>
    /// Enters the camp-through scene, closes every window except the top one, then opens the
    /// camp-through window over the new scene.
    /// </summary>
    public void ToCampThroughFadeInSceneLoadingEnd()
    {
        CampThroughScene campThroughScene = Game.GetScenesManager().GetCampThroughScene();
        campThroughScene.EnterScene(CampThroughScene.NAME);
        Game.GetUIManager().CloseAllWndExceptTop();
        Game.GetUIManager().OpenWnd(NewCampThroughWnd.NAME, true, true);
    }


}
