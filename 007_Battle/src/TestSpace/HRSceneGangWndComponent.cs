/*
 * Runs the guild chapter list window: it requests the league PVE list, lays the entries out in
 * rows of a wrap list, refreshes each entry's open countdown about once a second, and turns clicks
 * into opening a chapter, preparing a fight or toggling panels. Start resolves the shared proxies
 * and chapter config and sends the list request; InitPropsList copies the proxy's list and
 * rebuilds the rows, and InitItemDataMain clones the slot items and fills them through
 * InitItemData. Each slot stores its list index in its own label, which the Buy handler parses
 * back, and the Buy label's text decides between the open flow and the fight flow.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using SanGuo.DB;
using CALNEREN.Patterns;
using SanGuo.Protocol;
namespace TestSpace
{
    /// <summary>
    /// A plain holder of one chapter entry's values, with no behaviour.
    /// </summary>
    public class GangData
    {
        public int Id;
        public string Name;
        public int Lv;
        public int LessTime;
        public int OpenMoney;
        public int Consumption;
        public int LessNum;
    }
}
public class HRSceneGangWndComponent : MonoBehaviour
{

    /// <summary>
    /// Entry count, set by InitPropsList and used as the bound when showing or hiding slots.
    /// </summary>
    public int num;
    public float line;
    public PUIWrapContent mGameObjectItems;
    /// <summary>
    /// Seconds accumulated toward the next countdown tick.
    /// </summary>
    private float timedd;
    public bool DebugSign = true;
    private int mGoldGong;
    protected List<TLeaguePve> mListGangData = new List<TLeaguePve>();
    /// <summary>
    /// These instances only fill the fields until Start replaces them with the facade's shared
    /// proxies and the player's info.
    /// </summary>
    private CampProxy proxy = new CampProxy();
    private PlayerProxy proxy1 = new PlayerProxy();
    private PlayerBaseInfo info = new PlayerBaseInfo();
    private GuildProxy proxy2 = new GuildProxy();
    /// <summary>
    /// Slots per row and the horizontal spacing between them, both copied from the wrap list in
    /// InitPropsList.
    /// </summary>
    protected int EachTypeNum;
    protected int EachTypeSpacing;
    /// <summary>
    /// Text1 to Text6 are captured by InitItemData for entries 0 to 5, so TimeDown can update those
    /// entries' countdowns.
    /// </summary>
    protected UILabel Text1;
    protected UILabel Text2;
    protected UILabel Text3;
    protected UILabel Text4;
    protected UILabel Text5;
    protected UILabel Text6;

    /// <summary>
    /// Chapter config keyed by unPveID, giving costs, guild level, fight limits and text keys.
    /// </summary>
    private Dictionary<int, GuildChapter> mXml = new Dictionary<int, GuildChapter> ();

    //代码注解组件
    private GameObject mFBI1;

    /// <summary>
    /// Keeps the chapter id across the confirmation dialog, because the dialog's callback takes no
    /// arguments.
    /// </summary>
    private int unPveID;

	#region dota_add
	private void MoniTest(){
		// Takes the proxy's list itself rather than a copy, so the window sees whatever the proxy
		// holds at that moment.
		mListGangData = proxy.mLeaguePveList;
		Debug.Log ("mListGangData " + mListGangData.Count);
	}
	#endregion
    // Use this for initialization
    private void Start()
    {
        Game.Instance().PushKeyPressedCallBack(new Game.VoidKeyPressedCallBack(() =>
        {
            DealClickUIButtonAndr();
        }));
        DebugSign = true;
        // Passing true includes inactive children; slots cloned later are wired in
        // InitItemDataMain.
        BoxCollider[] list = gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider collide in list)
        {
            UIEventListener listener = UIEventListener.Get(collide.gameObject);
            listener.onClick = DealClickUIButton;
        }
		proxy2 = Facade.Instance.RetrieveProxy (GuildProxy.NAME) as GuildProxy;
		proxy1 = Facade.Instance.RetrieveProxy (PlayerProxy.NAME) as PlayerProxy;
		info = proxy1.playerBaseInfo;
        proxy = Facade.Instance.RetrieveProxy(CampProxy.NAME) as CampProxy;
        mXml = DBStore.instance.GuildChapterDic();
        mFBI1 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "FBI1").gameObject;
        // The help panel starts hidden; BtnAsk shows it and CloseFBI1 hides it.
        mFBI1.SetActive(false);
		// Requests the chapter list; the rows are built only when InitPropsList runs.
		proxy.SendLeaguePveList ();
		CampProxy.mShowGangSignRedDot = false;
	}

    // Update is called once per frame
    private void Update()
    {

        // Each tick is followed by a reset to 0, and the frame that ticks adds no time, so the
        // interval is one second plus one frame.
        if (timedd >= 1)
        {
            TimeDown();
        }
        else
        {
            timedd = timedd + Time.deltaTime;
        }
    }

    void TimeDown()
    {
        // The proxy advances its countdown data first, so the labels below read the updated
        // seconds.
        proxy.UpdateTimeDown();
        timedd = 0;
        InitTimeData(0, Text1);
        InitTimeData(1, Text2);
        InitTimeData(2, Text3);
        InitTimeData(3, Text4);
        InitTimeData(4, Text5);
        InitTimeData(5, Text6);
    }

    public void RefreshGolds()
    {
		UILabel gold =  PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/Gold");
		mGoldGong = info.gong;
        gold.text = mGoldGong.ToString();
    }

    #region dota_add
    public void IntoBattle() {
        PVEProxy proxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        proxy.openFightModule = SERVER_MODULE_ID.ID_MODULE_LEAGUE_CARBON;
        BattleScene scene = Game.GetScenesManager().GetBattleScene();
        scene.EnterPVP(CampProxy.rep,true);
    }
    #endregion

    private void InitTimeData(int i, UILabel lab)
    {
        // Acts only when there are at least six entries, which keeps indices 0 to 5 within the
        // list.
        if (mListGangData.Count > 5)
        {
            UILabel OpenBut = PublicFunction.GetComponentByLocalPath<UILabel>(lab.transform.parent.gameObject, "Buy/Label");
            UISprite OpenButDi = PublicFunction.GetComponentByLocalPath<UISprite>(lab.transform.parent.gameObject, "Buy/Spr");
            UISprite Gold =
                PublicFunction.GetComponentByLocalPath<UISprite>(lab.transform.parent.gameObject, "Gold");
            // State 1 shows the remaining time on the button and shows the gold icon; states 0 and
            // 2 show the CampUI00000047 text, which DealClickUIButton compares to start the open
            // flow.
            if (mListGangData[i].nState == 1)
            {
				OpenBut.text = string.Format( Game.GetLanguageByKey("CampUI00000048") , PublicFunction.TransTimeSecondIntToString(mListGangData[i].unTimeSeconds));
                Gold.enabled = true;
            }
            else if (mListGangData[i].nState == 0)
            {
                OpenBut.text = Game.GetLanguageByKey("CampUI00000047");
                Gold.enabled = false;
            }
            else if (mListGangData[i].nState == 2)
            {
                OpenBut.text = Game.GetLanguageByKey("CampUI00000047");
                Gold.enabled = false;
            }

            // Fits the button background to the label's drawn width plus 30, with a fixed height
            // of 45.
            OpenButDi.SetDimensions((int)OpenBut.drawingDimensions.z - (int)OpenBut.drawingDimensions.x + 30, 45);
        }
    }

    //刷新列表
    public void InitPropsList(bool bol)
    {
        // The list is copied before the page count is taken, so num matches the entries that the
        // callbacks index.
        MoniTest();
        RefreshGolds();
        num = mListGangData.Count;
        EachTypeNum = mGameObjectItems.EachPageNum;
        EachTypeSpacing = mGameObjectItems.EachPageSpacing;
        // maxNum is the row count rounded up: 6 entries with 4 per row give (6 + 2) / 4 = 2 rows,
        // and 8 entries give 2.
        if (num % EachTypeNum == 0)
        {
            mGameObjectItems.maxNum = num / EachTypeNum;
        }
        else
        {
            mGameObjectItems.maxNum = (num + (EachTypeNum - num % EachTypeNum)) / EachTypeNum;
        }
        // Any count from 1 to EachTypeNum gives one row, which matches the rounding above; zero
        // entries leave maxNum at 0.
        if (num <= EachTypeNum && num > 0)
        {
            mGameObjectItems.maxNum = 1;
        }

        mGameObjectItems.first = line;
        mGameObjectItems.updateItemCallback = InitItemDataMain;
        mGameObjectItems.clickCallback = DealClickUIButton;
        mGameObjectItems.Reset(bol);
        // Four rows or fewer turn scrolling off.
        if (mGameObjectItems.maxNum <= 4)
        {
            mGameObjectItems.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            mGameObjectItems.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }

    }

    /// <summary>
    /// A row holds a template child "Item" and EachTypeNum - 1 siblings named Item0, Item1 and so
    /// on. Siblings that are missing are cloned from the template, so the first call builds the row
    /// and later calls reuse it.
    /// </summary>
    private void InitItemDataMain(GameObject item, int index)
    {
        List<bool> bollist = new List<bool>();
        GameObject mitem = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").gameObject;

        List<GameObject> mlist = new List<GameObject>();
        for (int i = 0; i < EachTypeNum - 1; i++)
        {
            bollist.Add(false);
        }
        Transform objParent = mitem.transform.parent;
        for (int i = 0; i < objParent.childCount; ++i)
        {
            GameObject childObj = objParent.GetChild(i).gameObject;
            for (int j = 0; j < EachTypeNum; j++)
            {
                if (childObj.name == "Item" + j)
                {

                    bollist[j] = true;
                    mlist.Add(childObj);
                }
            }
        }
        // Each missing sibling is placed (i + 1) spacings to the right of the template and gets
        // the shared click handler, because these clones did not exist when Start wired the
        // colliders.
        for (int i = 0; i < bollist.Count; i++)
        {
            if (!bollist[i])
            {
                GameObject obj = Instantiate(mitem) as GameObject;
                obj.transform.parent = mitem.transform.parent;
                obj.transform.localPosition = new Vector3(mitem.transform.localPosition.x + (i + 1) * EachTypeSpacing,
                    mitem.transform.localPosition.y, mitem.transform.localPosition.z);
                obj.transform.localScale = Vector3.one;
                obj.name = "Item" + i;
                bollist[i] = true;
                mlist.Add(obj);
                BoxCollider[] list = obj.gameObject.GetComponentsInChildren<BoxCollider>();
                foreach (BoxCollider collide in list)
                {
                    UIEventListener listener = UIEventListener.Get(collide.gameObject);
                    listener.onClick = DealClickUIButton;
                }
            }
        }
        // Converts the row number into its first entry index: with 3 slots per row, row 1 starts
        // at entry 3.
        index = index * EachTypeNum;

        InitItemData(mitem, index);
        for (int i = 0; i < mlist.Count; i++)
        {

            // Siblings show entries index + 1 onward; with 5 entries and row 1 at index 3, the
            // sibling for entry 4 shows and the one for entry 5 is hidden.
            if (index + (i + 1) >= num)
            {
                mlist[i].SetActive(false);

            }
            else
            {
                mlist[i].SetActive(true);
                InitItemData(mlist[i], index + (i + 1));
            }
        }
    }
    private void InitItemData(GameObject item, int index)
    {
        // The entry index written here is what the Buy handler parses back from the button's
        // parent label.
        item.GetComponent<UILabel>().text = index.ToString();
        TLeaguePve mtempPve = mListGangData[index];
        UILabel bt_Title = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Icon/Tip");
        UISprite bt_Sprite = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon");
        UISprite bt_Sprite1 = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "An");
        UISprite bt_Di = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "bg");
        UISprite bt_Icon1 = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "bg/Icon1");
        UISprite bt_Icon2 = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "bg/Icon2");

        // The detail panel is collapsed by scaling it almost to zero rather than deactivating it;
        // Ico restores the scale and IcoAn shrinks it again.
        bt_Sprite1.transform.localScale = new Vector3(0.0001f, 0.0001f, 1.0f);
        UILabel ConText = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "An/Label");
        ConText.text = string.Format("[b]{0}\n{1}",
            Game.GetLanguageByKey(mXml[(int)mtempPve.unPveID].SuggestLv),
            Game.GetLanguageByKey(mXml[(int)mtempPve.unPveID].DropDes));
        // Only entries 0 to 5 get a difficulty sprite, a title and a captured countdown label.
        switch (index)
        {
            case 0:
                Text1 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Text1");
                InitTimeData(index, Text1);
                bt_Sprite.spriteName = string.Format("SG_UI_Difficul_A");
                bt_Title.text = string.Format("[b][ffea91]{0}", Game.GetLanguageByKey("GuildChapterUI0005"));
                break;
            case 1:
                Text2 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Text1");
                InitTimeData(index, Text2);
                bt_Sprite.spriteName = string.Format("SG_UI_Difficul_B");
                bt_Title.text = string.Format("[b][ffea91]{0}", Game.GetLanguageByKey("GuildChapterUI0006"));
                break;
            case 2:
                Text3 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Text1");
                InitTimeData(index, Text3);
                bt_Sprite.spriteName = string.Format("SG_UI_Difficul_C");
                bt_Title.text = string.Format("[b][ffea91]{0}", Game.GetLanguageByKey("GuildChapterUI0007"));
                break;
            case 3:
                Text4 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Text1");
                InitTimeData(index, Text4);
                bt_Sprite.spriteName = string.Format("SG_UI_Difficul_D");
                bt_Title.text = string.Format("[b][ffea91]{0}", Game.GetLanguageByKey("GuildChapterUI0008"));
                break;
            case 4:
                Text5 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Text1");
                InitTimeData(index, Text5);
                bt_Sprite.spriteName = string.Format("SG_UI_Difficul_E");
                bt_Title.text = string.Format("[b][ffea91]{0}", Game.GetLanguageByKey("GuildChapterUI0009"));
                break;
            case 5:
                Text6 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Text1");
                InitTimeData(index, Text6);
                bt_Sprite.spriteName = string.Format("SG_UI_Difficul_F");
                bt_Title.text = string.Format("[b][ffea91]{0}", Game.GetLanguageByKey("GuildChapterUI0010"));
                break;
        }
        bt_Sprite.MakePixelPerfect();
        // Chapters above the guild's level are blacked out and their two icons hidden.
        if (proxy2.lobbyGuildInfo.serverInfo.level >= mXml[(int)mtempPve.unPveID].OpenGuildLv)
        {
            bt_Sprite.color = new Color(1.0f, 1.0f, 1.0f);
            bt_Di.color = new Color(1.0f, 1.0f, 1.0f);
			bt_Icon1.gameObject.SetActive (true);
			bt_Icon2.gameObject.SetActive (true);
        }
        else
        {
            bt_Sprite.color = new Color(0.0f, 0.0f, 0.0f);
            bt_Di.color = new Color(0.0f, 0.0f, 0.0f);
			bt_Icon1.gameObject.SetActive (false);
			bt_Icon2.gameObject.SetActive (false);
        }
    }

    private void DealClickUIButtonAndr()
    {
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(700007);
        Game.GetUIManager().CloseWnd(PlayerGangWnd.NAME, false);
		// Closing also asks the server for the league main info again; the close button does the
		// same.
		ArmyMainProxy.SendReqLeagueMainInfo ();
    }

    private void DealClickUIButton(GameObject clickBtn)
    {
        if (clickBtn.name.Equals("CloseBtn"))
        {
            Game.Instance().PopKeyPressedCallBack();
            Game.GetAudioManager().PlayUIAudio(700007);
            Game.GetUIManager().CloseWnd(PlayerGangWnd.NAME, false);
			ArmyMainProxy.SendReqLeagueMainInfo ();
        }
        else if (clickBtn.name.Equals("Refresh"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            EmbattleSceneWnd.OpenEmbattleData canshu = new EmbattleSceneWnd.OpenEmbattleData();
            canshu.embattleType = EmbattleProxy.EmbattleType.kMainFormId;
            Game.GetUIManager().OpenWnd(EmbattleSceneWnd.NAME, true, true, canshu, EUILayer.MaxLayer);
        }
        else if (clickBtn.name.Equals("Buy"))
        {
            int i = 0;
            // Reads the slot index stored by InitItemData; if parsing fails, i stays 0 and entry 0
            // is used.
            int.TryParse(clickBtn.transform.parent.GetComponent<UILabel>().text, out i);
            TLeaguePve mtempPve = mListGangData[i];
            //按钮状态
            UILabel buyBut = PublicFunction.GetComponentByLocalPath<UILabel>(clickBtn.gameObject, "Label");

            // The countdown text shown in state 1 differs from this key, so only states 0 and 2
            // enter the open flow and state 1 goes to the fight flow.
            if (buyBut.text == Game.GetLanguageByKey("CampUI00000047"))
            {
                if (proxy2.lobbyGuildInfo.serverInfo.level >= mXml[(int)mtempPve.unPveID].OpenGuildLv)
                {
                    // Only a colonel or a tleader may open a chapter, and a tleader also needs
                    // permission key 3.
                    if (proxy2.lobbyGuildInfo.colonel || proxy2.lobbyGuildInfo.tleader)
                    {
                        if (proxy2.lobbyGuildInfo.tleader && !proxy2.lobbyGuildInfo.tleaderPermissionDic[3u])
                        {
                            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("PermissionTag007"));
                        }
                        else if (proxy2.lobbyGuildInfo.serverInfo.money >= mXml[(int)mtempPve.unPveID].OpenCost)
                        {
                            Game.GetAudioManager().PlayUIAudio(1001);
                            // Stored before the dialog opens, so SendOpenLeaguePve sends this
                            // chapter if the player confirms.
                            unPveID = (int)mtempPve.unPveID;
                            ErrorCodeWnd.OpenSecondaryConfirmation(string.Format(Game.GetLanguageByKey("CampUI00000043"),
                                 mXml[(int)mtempPve.unPveID].OpenCost),
                                 new ErrorCodeWnd.Callback(SendOpenLeaguePve));
                        }
                        else
                        {
                            Game.GetAudioManager().PlayUIAudio(1002);
                            Facade.Instance.SendNotification(1114117, (string.Format(Game.GetLanguageByKey("CampUI00000044"),
                                mXml[(int)mtempPve.unPveID].OpenCost)));
                        }
                    }
                    else
                    {
                        Game.GetAudioManager().PlayUIAudio(1002);
                        Facade.Instance.SendNotification(1114117, (string.Format(Game.GetLanguageByKey("CampUI00000045"),
                          mXml[(int)mtempPve.unPveID].OpenCost)));
                    }
                }
                else
                {
                    Game.GetAudioManager().PlayUIAudio(1002);
                    Facade.Instance.SendNotification(1114117, (string.Format(Game.GetLanguageByKey("CampUI00000046"),
                        mXml[(int)mtempPve.unPveID].OpenGuildLv)));
                }
            }
            else
            {

                Game.GetAudioManager().PlayUIAudio(1001);

                // The fight row id is 20 * i + progress + 1: entry 1 with progress 2 reads row 23.
                SanGuo.DB.GuildChapterFight chapterFight = DBStore.instance.getGuildChapterFight(20 * i + (int)mtempPve.progress + 1);
                SanGuo.DB.MonsterBase base1 = DBStore.instance.getMonsterBase(chapterFight.MonsterID);
                CampProxy.BattleReady mBattleReady = new CampProxy.BattleReady();
                mBattleReady.Cost = (uint)mXml[(int)mtempPve.unPveID].FightCostExploit;
                mBattleReady.CostSign = 12;
                mBattleReady.GuardId = (uint)base1.MonsterID;
                mBattleReady.GuardName = Game.GetLanguageByKey(base1.Name);
                // NowNum is the number of fights left; the battle-ready window turns it back into
                // the next fight's ordinal.
                mBattleReady.NowNum = (uint)mXml[(int)mtempPve.unPveID].MaxFightNum - mtempPve.progress;
                mBattleReady.MaxNum = (uint)mXml[(int)mtempPve.unPveID].MaxFightNum;
                mBattleReady.RecommendedCombat = (uint)chapterFight.SuggestFighting;
                mBattleReady.giftList = chapterFight.ItemID;
                mBattleReady.Sign = SERVER_MODULE_ID.ID_MODULE_LEAGUE_CARBON;
                mBattleReady.Tips = string.Format(Game.GetLanguageByKey("GuildEntranceUI0008"));
                mBattleReady.Texts = string.Format("[b]{0}", Game.GetLanguageByKey(mXml[(int)mtempPve.unPveID].DropDes));
                mBattleReady.unPveID = mtempPve.unPveID;
                // The record must be stored before OpenWnd, because the battle-ready window reads
                // proxy.mBattleReady in its Start.
                proxy.mBattleReady = mBattleReady;
                Game.GetUIManager().OpenWnd(PlayerBattleReadyWnd.NAME, true, true, null, EUILayer.MaxLayer);
            }
        }
        else if (clickBtn.name.Equals("Ico"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            UISprite Ban = PublicFunction.GetComponentByLocalPath<UISprite>(clickBtn.transform.parent.gameObject, "An");
            Ban.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        }
        else if (clickBtn.name.Equals("IcoAn"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            // IcoAn sits inside the panel, so scaling its parent collapses the panel that Ico
            // opened.
            clickBtn.transform.parent.localScale = new Vector3(0.0001f, 0.0001f, 1.0f);
        }
        else if (clickBtn.name.Equals("CloseFBI1"))
        {

            Game.GetAudioManager().PlayUIAudio(700007);
            mFBI1.SetActive(false);
        }
        else if (clickBtn.name.Equals("BtnAsk"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            mFBI1.SetActive(true);
        }
    }

    private void SendOpenLeaguePve() {
        // Uses the id stored when the Buy click opened the confirmation dialog.
        proxy.SendOpenLeaguePve(unPveID);
    }
}
