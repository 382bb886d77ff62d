/*
 * Drives a chat window with a collapsed ticker and an expanded, scrollable list over four
 * channels: world 1, private 2, legion 3 and camp 7. It also sends text and voice, translates
 * single messages, shows a player profile popup and keeps gift red dots up to date. Start caches
 * every widget by hierarchy path, binds one click, press and drag dispatcher to every collider,
 * and calls ClearAllData, which rebuilds the ticker and then the list for ChatType. Messages live
 * in ChatProxy; this component reads them, rewrites text for translation and sends requests
 * through it. Update advances float timers that handlers arm by setting them to 1 or 1.5. Rows are
 * named by index, and handlers parse that name back into mChatList, so mChatList must match the
 * rows between a rebuild and a click.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using SanGuo.DB;

public class HRSceneChatWndComponent : MonoBehaviour
{
    /// <summary>
    /// Both gift buttons are optional inspector references; Start binds each only if set, and both
    /// InitActGiftRecord overloads return at once if either is missing.
    /// </summary>
    public UIButton tTGift1;
    public UIButton tTGift2;
    public UIButton dailyTaskBtn;
    /// <summary>
    /// Container whose children are the rebuilt list rows. Its parent carries the UIPanel, the
    /// UIScrollView and any SpringPanel that InitPropsList resets and the translation refresh saves
    /// and restores.
    /// </summary>
    protected PUIWrapContent wrap;
    /// <summary>
    /// mInput1 serves both the world and camp channels, mInput2 private and mInput3 legion.
    /// ClearAllData(int, bool) shows only the box for the current channel, and each send reads the
    /// matching box.
    /// </summary>
    protected UIInput mInput1;
    protected UIInput mInput2;
    protected UIInput mInput3;
    /// <summary>
    /// Highlight that is moved onto the selected tab's position whenever the channel changes.
    /// </summary>
    protected GameObject BtnTypeCase;
    /// <summary>
    /// Profile popup, shown by moving it to y 0 in InitRPGData and hidden by moving it to y 5000
    /// rather than by deactivating it.
    /// </summary>
    protected GameObject mPanelBuy;
    protected GameObject mPanelSet;
    /// <summary>
    /// Recording overlay. Its active state is what Update, the mic release and the drag cancel test
    /// to know whether a recording is under way.
    /// </summary>
    protected GameObject mPanelVoice;
    protected UILabel mPanelVoiceTip;
    protected GameObject ScrollBar;
    protected GameObject BtnType1;
    protected GameObject BtnType2;
    protected GameObject BtnType3;
    protected GameObject BtnType4;
    protected GameObject CloseBtn;
    protected GameObject ShowText;
    protected UILabel ShowTexts;
    protected UILabel GoldText;
    protected UISprite GoldPic;
    /// <summary>
    /// Unread markers: GunMain sits on the collapsed window and GunMain1 to GunMain4 on the four
    /// channel tabs. SetGunMain drives them from ChatProxy's GunMain1 to GunMain4 flags.
    /// </summary>
    protected UISprite GunMain;
    protected UISprite GunMain1;
    protected UISprite GunMain2;
    protected UISprite GunMain3;
    protected UISprite GunMain4;
    public bool DebugSign = true;
    /// <summary>
    /// Free sends left in the current channel, computed as quota minus the count already used and
    /// refreshed in InitPropsList. At zero or below, world and camp sends ask for a diamond
    /// confirmation instead.
    /// </summary>
    public int mFree = 0;
    protected Dictionary<int, Item> mShopXml = new Dictionary<int, Item>();
    protected Dictionary<int, Hero> mHeroXml = new Dictionary<int, Hero>();
    /// <summary>
    /// True while a translate request is in flight. It blocks new long presses and LanChange
    /// clicks, and a restore click clears it so the pending result is dropped.
    /// </summary>
    public bool SendLanguageChangeWait = false;
    /// <summary>
    /// Scroll state saved before, and restored after, a rebuild caused by translation, because
    /// InitPropsList always scrolls the panel back to the top.
    /// </summary>
    Vector2 mclipOffset;
    Vector3 mlocalPosition;
    /// <summary>
    /// Looked up once, when the component is constructed, and never refreshed. Several methods
    /// declare a local named proxy that shadows this field and reach the chat proxy through
    /// this.proxy.
    /// </summary>
    private ChatProxy proxy = Facade.Instance.RetrieveProxy(ChatProxy.NAME) as ChatProxy;
    /// <summary>
    /// Messages of the selected channel, in the order the rows are built; row i shows mChatList[i].
    /// </summary>
    private List<ChatProxy.TChatMsgLK> mChatList = new List<ChatProxy.TChatMsgLK>();
    private List<ChatProxy.TChatMsgLK> mChatListAll = new List<ChatProxy.TChatMsgLK>();
    /// <summary>
    /// Selected channel: 1 world, 2 private, 3 legion, 7 camp. The same numbers are passed to
    /// SendReqChat and GetGSTNotifyChatListAll.
    /// </summary>
    protected int ChatType = 1;
    /// <summary>
    /// Recording clock: 0 when idle, set to 1 when recording starts, then advanced each frame until
    /// it reaches 25.
    /// </summary>
    private float times = 0f;
    /// <summary>
    /// Send cooldown where 0 means ready. A send sets it to 1, and Update counts it up until it
    /// reaches 4 and resets, so each send blocks the next for about three seconds.
    /// </summary>
    private float ChatCD = 0f;
    /// <summary>
    /// Long-press clock for the translate popup: set to 1 on press and cleared on release. Once
    /// past 2, after about one second held, Update opens the popup.
    /// </summary>
    private float DownChange = 0f;
    /// <summary>
    /// Auto-hide clock for the translate popup: set to 1 when the popup opens, and past 3, about
    /// two seconds later, the popup is hidden.
    /// </summary>
    private float CloseChangeTime = 0f;
    /// <summary>
    /// The LanChange popup last opened, kept so Update can hide it.
    /// </summary>
    GameObject SetObject;
    /// <summary>
    /// Set once the chained gift record requests in InitActGiftRecord() are done, which stops
    /// further requests.
    /// </summary>
    private bool GiftSign = false;
    /// <summary>
    /// Countdown in seconds for the notice held in proxy.mGSTNotifyChatListFu. While it is positive
    /// the notice heads the ticker; at zero the notice is dropped and the window refreshed.
    /// </summary>
    private float mMainTime = 0f;
    /// <summary>
    /// Maps a language name to its translation code. The table is shared by all instances and
    /// filled once by PostLanguageChangeList, and its keys are the names SetLanguageChange returns.
    /// </summary>
    public static Dictionary<string, string> mLanguageList = new Dictionary<string, string>();
    /// <summary>
    /// Current private-chat target. Null means none chosen, which blocks private text and voice
    /// sends.
    /// </summary>
    public ChatProxy.TChatMsgLK ChatWhisper = null;
    /// <summary>
    /// Number of rows built by the last InitPropsList.
    /// </summary>
    public int num;
    /// <summary>
    /// Id of the current recording, used both as the audio file name and as the upload id.
    /// </summary>
    private long Voicetesttebutdy = 0;
    /// <summary>
    /// Key of the message being translated: the sender id text followed by the send-time text. For
    /// example, id 123 and stime 456 give "123456". It is matched against
    /// proxy.mGSTNotifyChatListAll and mGSTNotifyChatListAllChangeDic.
    /// </summary>
    private string ChangeLanguageKey = null;
    /// <summary>
    /// Text label that was long-pressed for translation; its parent hosts the LanChange popup.
    /// </summary>
    private GameObject mchangeclickBtn;
    /// <summary>
    /// Coroutine that fetches the supported language table. It posts the app id, the server time
    /// truncated to a long, and an MD5 sign built from them, then parses the reply. On error
    /// nothing is stored, so the list stays empty, long-press translation stays off, and Start of a
    /// later instance tries again.
    /// </summary>
    private System.Collections.IEnumerator PostLanguageChangeList()
    {
        // The sign hashes app id, truncated server time and secret concatenated in that order,
        // using the same time value that is posted in the time field.
        string md5 = HRSceneVIPWndComponent.MD5Encrypt("YOUR_APP_ID" + ((long)Game.GetTimeManager().serverTime).ToString() +
                                        "YOUR_APP_SECRET");
        string url = "http://translate.example/handle/api/GetTranslateCode.ashx";
        WWWForm form = new WWWForm();
        form.AddField("app_id", "YOUR_APP_ID");
        form.AddField("time", ((long)Game.GetTimeManager().serverTime).ToString());
        form.AddField("sign", md5);
        WWW getData = new WWW(url, form.data);
        yield return getData;
        if (getData.error != null)
        {
        }
        else
        {
            string str = getData.text;
            // The reply is split on '|', and s[1] holds a JSON list that PublicFunction turns into
            // one string per entry.
            string[] s = str.Split('|');
            List<string> list = PublicFunction.TransJsonToList(s[1]);
            for (int i = 0; i < list.Count; ++i)
            {
                // Each entry is stripped of quotes, braces, colons and the two field-name markers,
                // leaving a name and a code separated by a comma. The text before the comma
                // becomes the key and the text after it the value, and a later entry with the same
                // key overwrites an earlier one.
                list[i] = list[i].Replace("\"", string.Empty).Replace("_LangaugeName", string.Empty).Replace("_LangaugeCode", string.Empty)
                                    .Replace("{", string.Empty).Replace("}", string.Empty).Replace(":", string.Empty);
                mLanguageList[list[i].Split(',')[0]] = list[i].Split(',')[1];
            }
        }
    }
    /// <summary>
    /// Maps the stored current language to the name used as a key in mLanguageList. Four languages
    /// have explicit names and any other value uses the SystemLanguage enum name. For example,
    /// stored Chinese gives "Chinese Simplified" and stored French gives "French".
    /// </summary>
    private string SetLanguageChange()
    {
        string va;
        if (DBStore.instance.GetCurLanguage() == (int)SystemLanguage.Chinese) {
            va = "Chinese Simplified";
        } else if(DBStore.instance.GetCurLanguage() == (int)SystemLanguage.English) {
            va = "English";
        } else if (DBStore.instance.GetCurLanguage() == (int)SystemLanguage.Thai) {
            va = "Thai";
        } else if (DBStore.instance.GetCurLanguage() == (int)SystemLanguage.Vietnamese) {
            va = "Vietnamese";
        } else {
            va = ((SystemLanguage)DBStore.instance.GetCurLanguage()).ToString();
        }
        return va;
    }
    /// <summary>
    /// Coroutine that translates one message into the player's language and writes the result back
    /// into ChatProxy. It posts the text, the target code, the app id, the time and a sign. On
    /// success it replaces the text of every proxy message whose key equals ChangeLanguageKey, then
    /// rebuilds the window while keeping the scroll position.
    /// </summary>
    private System.Collections.IEnumerator PostLanguageChange(string text)
    {
        // The sign puts the target language code in front of the same app id, time and secret
        // sequence that PostLanguageChangeList hashes.
        string md5 = HRSceneVIPWndComponent.MD5Encrypt(mLanguageList[SetLanguageChange()] + "YOUR_APP_ID" + ((long)Game.GetTimeManager().serverTime).ToString() +
                                        "YOUR_APP_SECRET");
        string url = "http://translate.example/handle/api/Translate.ashx";
        WWWForm form = new WWWForm();
        form.AddField("text", text);
        form.AddField("translateTo", mLanguageList[SetLanguageChange()]);
        form.AddField("app_id", "YOUR_APP_ID");
        form.AddField("time", ((long)Game.GetTimeManager().serverTime).ToString());
        form.AddField("sign", md5);
        Debug.Log("text:" + text);
        WWW getData = new WWW(url, form.data);
        // Set before yielding so that presses and LanChange clicks are ignored until this request
        // ends.
        SendLanguageChangeWait = true;
        yield return getData;
        if (getData.error != null)
        {
            Debug.Log("多语言error：" + getData.error);
            SendLanguageChangeWait = false;
        }
        else
        {
            // A restore click during the wait clears the flag, and the late result is then dropped
            // instead of overwriting the restored text.
            if(SendLanguageChangeWait == false) {
                yield break;
            }
            Debug.Log("多语言Test：" + getData.text);
            string str = getData.text;
            string[] s = str.Split('|');
            // Only a first field of "1" counts as success; s[1] then holds the translated text.
            if(s[0] != "1") {
                Debug.Log("翻译异常：" + str);
                SendLanguageChangeWait = false;
                yield break;
            }
            // The match uses ChangeLanguageKey as it stands after the wait, so the key must still
            // name the same message when the reply arrives.
            for(int i = 0;i < proxy.mGSTNotifyChatListAll.Count;i++) {
                if(proxy.mGSTNotifyChatListAll[i].data.user.id.ToString() + proxy.mGSTNotifyChatListAll[i].data.stime.ToString() == ChangeLanguageKey) {
                    proxy.mGSTNotifyChatListAll[i].data.text = s[1];
                }
            }
            // ClearAllData ends in InitPropsList, which scrolls back to the top. The clip offset
            // and panel position are saved here and put back afterwards so the reader keeps their
            // place.
            mclipOffset = wrap.transform.parent.GetComponent<UIPanel>().clipOffset;
            mlocalPosition = wrap.transform.parent.localPosition;
            ClearAllData(false);
            SendLanguageChangeWait = false;
            wrap.transform.parent.GetComponent<UIPanel>().clipOffset = mclipOffset;
            wrap.transform.parent.localPosition = mlocalPosition;
        }
    }
    /// <summary>
    /// Runs once. It starts the language table download if no instance has loaded it yet, binds
    /// handlers, looks up every widget by path, docks the window collapsed at (-215, 310) and
    /// builds the first view.
    /// </summary>
    private void Start()
    {
        if(mLanguageList.Count <= 0) {
            StartCoroutine(PostLanguageChangeList());
        }
        // GetComponentsInChildren with true includes inactive children, so colliders on hidden
        // panels such as PanelSet and PanelVoice also reach the shared dispatchers. Every handler
        // branches on the object's name, so renaming an object in the hierarchy disconnects it.
        BoxCollider[] bs = gameObject.GetComponentsInChildren<BoxCollider>(true);

        foreach (BoxCollider b in bs)
        {
            UIEventListener lis = UIEventListener.Get(b.gameObject);
            lis.onClick = DealClickUIButton;
            lis.onPress = DealPressUIButton;
            lis.onDrag = DealDragUIButton;
        }

        if (tTGift1 != null)
        {
            // UIEventListener.Get returns the listener already bound above, so these assignments
            // replace the generic click dispatcher on the gift buttons when they lie under this
            // object.
            UIEventListener.Get(tTGift1.gameObject).onClick = OnClickOpentTGift1;
        }
        if (tTGift2 != null)
        {
            UIEventListener.Get(tTGift2.gameObject).onClick = OnClickOpentTGift2;
        }

        PlayerProxy proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerBaseInfo data = playerProxy.playerBaseInfo;

        // Initial value from chat table key 8; the ClearAllData call below recomputes mFree in
        // InitPropsList.
        mFree = DBStore.instance.ChatBaseDic()[8].Value;

        DebugSign = false;

        mShopXml = DBStore.instance.ItemDic();
        mHeroXml = DBStore.instance.HeroDic();

        mChatListAll = this.proxy.GetGSTNotifyChatListAll();
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/ShowText/BtnSetUp").gameObject.SetActive(false);
        GunMain = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBg/GunMain");
        GunMain1 = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBg/BtnType1/GunMain1");
        GunMain2 = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBg/BtnType2/GunMain2");
        GunMain3 = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBg/BtnType3/GunMain3");
        GunMain4 = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBg/BtnType4/GunMain4");
        ScrollBar = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/Scroll Bar").gameObject;
        ScrollBar.transform.localPosition = new Vector3(205, ScrollBar.transform.localPosition.y, ScrollBar.transform.localPosition.z);
        CloseBtn =  PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/CloseBtn").gameObject;
        ShowText =  PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/ShowText").gameObject;
        ShowTexts = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/ShowText/Label");
        GoldText = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/Input1/Text/Text");
        GoldPic = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBg/Input1/Text/Pic");
        wrap = PublicFunction.GetComponentByLocalPath<PUIWrapContent>(gameObject, "PanelShow/Items");
        // Dragging stays allowed even when the content fits; InitPropsList instead turns the whole
        // UIScrollView off for four rows or fewer.
        wrap.transform.parent.GetComponent<UIScrollView>().disableDragIfFits = false;
        wrap.spriteStart.transform.localPosition = new Vector3(0, 230, 0);
        wrap.spriteEnd.transform.localPosition = new Vector3(0, -230, 0);
        mInput1 = PublicFunction.GetComponentByLocalPath<UIInput>(gameObject, "PanelBg/Input1");
        mInput2 = PublicFunction.GetComponentByLocalPath<UIInput>(gameObject, "PanelBg/Input2");
        mInput3 = PublicFunction.GetComponentByLocalPath<UIInput>(gameObject, "PanelBg/Input3");
        BtnType1 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/BtnType1").gameObject;
        BtnType2 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/BtnType2").gameObject;
        BtnType3 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/BtnType3").gameObject;
        BtnType4 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/BtnType4").gameObject;
        BtnTypeCase = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/BtnTypeCase").gameObject;
        mPanelBuy = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBuy/PanelBuy").gameObject;
        mPanelSet = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelSet").gameObject;
        mPanelVoice = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelVoice").gameObject;
        mPanelVoiceTip = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelVoice/Tip");
        mUIChatFind = PublicFunction.GetComponentByLocalPath<UIChatFind>(gameObject, "PanelBuy/PanelFind");
        // Collapsed position. OpenChat animates from here to (475, 310), and the rest of the class
        // treats x >= 475 as open and x <= -200 as collapsed.
        transform.localPosition = new Vector3(-215, 310, 0);
        mPanelSet.SetActive(false);
        CloseBtn.SetActive(false);
        ShowText.SetActive(true);
        ChatType = 1;

        // Must come after every lookup above, because it writes ShowTexts, rebuilds rows under
        // wrap and moves BtnTypeCase onto a tab. If ShowTexts wasn't found it returns early and
        // skips the list too.
        ClearAllData(true);
        // A characterLimit of 0 leaves the boxes unlimited; the only length check is the byte
        // count against chat table key 1 when BtnSend is handled.
        mInput1.characterLimit = 0;
        mInput2.characterLimit = 0;
        mInput3.characterLimit = 0;
        mInput1.keyboardType = UIInput.KeyboardType.Default;
        mInput2.keyboardType = UIInput.KeyboardType.Default;
        mInput3.keyboardType = UIInput.KeyboardType.Default;

        GunMain1.enabled = false;
        GunMain2.enabled = false;
        GunMain3.enabled = false;
        GunMain4.enabled = false;
        GunMain.enabled = false;

        if (mInput1 != null)
        {
            // Submitting any input box goes through OnSubmit, the same path as tapping BtnSend.
            EventDelegate.Add(mInput1.onSubmit, OnSubmit);
        }

        if (mInput2 != null)
        {
            EventDelegate.Add(mInput2.onSubmit, OnSubmit);
        }

        if (mInput3 != null)
        {
            EventDelegate.Add(mInput3.onSubmit, OnSubmit);
        }
        VIPProxy vProxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;

        //每日礼包//
        VIPProxy.mRewardRecordType = 0;
        // The static record type is set to 0 before the request. InitActGiftRecord() reads the
        // same static to pick which dot to refresh and whether to chain a type 1 request.
        vProxy.SendReqActGiftRecord();
        //福利活动//
        if (tTGift2 != null)
        { tTGift2.gameObject.SetActive(vProxy.mHaveOpenAct); }
        //天天送礼头像右上角图标//
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/CloseBtn1").gameObject.SetActive(false);

    }
    /// <summary>
    /// Creates a throwaway GameObject named BtnSend and passes it to DealClickUIButton, since the
    /// dispatcher acts only on the object's name.
    /// </summary>
    public void OnSubmit()
    {
        GameObject gg = new GameObject();
        gg.name = "BtnSend";
        DealClickUIButton(gg);
    }
    /// <summary>
    /// Advances every timer field. Each timer is idle at 0 and runs only once a handler has set it
    /// to 1 or more, so deltaTime is added only to running timers.
    /// </summary>
    private void Update()
    {
        // Example: after a send ChatCD is 1; at 60 frames per second it reaches 4 about three
        // seconds later and drops back to 0, which reopens sending.
        if (ChatCD >= 1)
        {
            ChatCD += Time.deltaTime;
        }
        if (ChatCD >= 4)
        {
            ChatCD = 0;
        }
        // The mic press sets Dragtime to 1.5, so recording opens after about 0.5 seconds of
        // holding. The overlay check keeps it from reopening while a recording is already running.
        if (Dragtime >= 1)
        {
            Dragtime += Time.deltaTime;
        }
        if (Dragtime >= 2 && !mPanelVoice.gameObject.activeSelf)
        {
            OpenVoice();
            Dragtime = 0;
            // Starts the recording clock at 1.
            times = 1.0f;
        }
        if (times >= 1)
        {
            // Shows the remaining seconds as 25 minus the whole part of times; for example, times
            // 3.7 shows 22.
            mPanelVoiceTip.text = string.Format(Game.GetLanguageByKey("LingKai1015057"), 25 - (int)times);
            times += Time.deltaTime;
            // At 25 the recording is stopped as a normal end, so it is still uploaded and sent,
            // and all mic state is cleared.
            if (times >= 25f)
            {
                times = 0;
                Debug.Log("录音时间已达上限");
                EndVoice(true);
                Dragdata = 0;
                Dragdatax = 0;
                Dragtime = 0;
                mPanelVoice.gameObject.SetActive(false);
            }
        }
        // When the countdown crosses zero, the notice is cleared in ChatProxy before the refresh,
        // so ClearAllData builds the ticker without it.
        if (mMainTime > 0)
        {
            mMainTime -= Time.deltaTime;
            if (mMainTime <= 0)
            {
                proxy.mGSTNotifyChatListFu = null;
                ClearAllData(false);
            }
        }

        if (DownChange >= 1)
        {
            DownChange += Time.deltaTime;
            // After about one second of holding, opens the LanChange popup under the pressed row
            // and starts its auto-hide timer. The button reads Translate00001 when no original is
            // saved for the key and Translate00002 when one is. The LanChange click compares
            // against these same two texts to choose between translate and restore.
            if(DownChange > 2) {
                // The pressed label may have been destroyed by a rebuild during the hold; in that
                // case the popup is skipped.
                if(mchangeclickBtn == null) {
                    DownChange = 0;
                    return;
                }
                if(mchangeclickBtn.transform.parent.gameObject == null) {
                    DownChange = 0;
                    return;
                }
                SetObject = PublicFunction.GetComponentByLocalPath<Transform>(mchangeclickBtn.transform.parent.gameObject, "LanChange").gameObject;
                SetObject.SetActive(true);
                CloseChangeTime = 1;
                if (ChangeLanguageKey != null)
                {
                    if(!proxy.mGSTNotifyChatListAllChangeDic.ContainsKey(ChangeLanguageKey)) {
                        PublicFunction.GetComponentByLocalPath<UILabel>(mchangeclickBtn.transform.parent.gameObject, "LanChange/sprbtn/Label").text = Game.GetLanguageByKey("Translate00001");
                    } else {
                        PublicFunction.GetComponentByLocalPath<UILabel>(mchangeclickBtn.transform.parent.gameObject, "LanChange/sprbtn/Label").text = Game.GetLanguageByKey("Translate00002");
                    }
                }
                DownChange = 0;
            }

        }
        if (CloseChangeTime >= 1)
        {
            CloseChangeTime += Time.deltaTime;
            // About two seconds after it opens, the popup is hidden if it still exists and is
            // showing.
            if (CloseChangeTime > 3)
            {
                CloseChangeTime = 0;
                if (SetObject == null)
                {
                    CloseChangeTime = 0;
                    return;
                }
                if (SetObject.activeSelf)
                {
                    SetObject.SetActive(false);
                }
            }
        }
    }
    //天天送礼每日礼包
    public void OnClickOpentTGift1(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // The static record type is set before the gift window opens: 0 here and 1 in
        // OnClickOpentTGift2.
        VIPProxy.mRewardRecordType = 0;
        Game.GetUIManager().OpenWnd(PlayerGiftWnd.NAME, true, false, null, EUILayer.MaxLayer);
    }
    public void ToCampResSceneFadeInSceneLoadingEnd()
    {
        // Sets the static LegionWarScene.mBol to 1 before the scene manager's LegionWarScene
        // enters by name.
        LegionWarScene.mBol = 1;
        LegionWarScene scene = Game.GetScenesManager().GetLegionWarScene();
        scene.EnterScene(LegionWarScene.NAME);
    }
    //天天送礼福利活动//
    public void OnClickOpentTGift2(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        VIPProxy.mRewardRecordType = 1;
        Game.GetUIManager().OpenWnd(PlayerGiftWnd.NAME, true, false, null, EUILayer.MaxLayer);
    }
    /// <summary>
    /// 设置送礼红点
    /// 0每日礼包 1福利活动
    /// </summary>
    public void InitActGiftRecord(int sign)
    {
        // Returns unless both gift buttons exist, since each branch reaches into one of them for
        // its Sign sprite.
        if (tTGift1 == null || tTGift2 == null) { return; }
        VIPProxy proxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
        // With sign 0, the daily dot shows when the record count exceeds the number of rewards
        // listed. For example, 3 against a list of 2 shows it, and 2 against 2 hides it.
        if (sign == 0)
        {
            if (proxy.mRewardRecordNum > proxy.mListRewardRecord.Count)
            {
                PublicFunction.GetComponentByLocalPath<UISprite>(tTGift1.gameObject, "Sign").enabled = true;
            }
            else
            {
                PublicFunction.GetComponentByLocalPath<UISprite>(tTGift1.gameObject, "Sign").enabled = false;
            }
        }
        else
        {
            // Otherwise the code counts claimable entries, those with status 1, across two
            // level-gift lists and the fund list. Each level-gift list counts only while its act
            // flag is set. For example, 2 level gifts with act2 true, 1 with act3 false and 1 fund
            // give x = 3, and the dot shows.
            int x = 0;
            for (int i = 0; i < proxy.mlevelgift.Count; i++)
            {
                if (proxy.mlevelgift[i].status == 1 && proxy.act2)
                {
                    x++;
                }
            }
            for (int i = 0; i < proxy.mlevelgift1.Count; i++)
            {
                if (proxy.mlevelgift1[i].status == 1 && proxy.act3)
                {
                    x++;
                }
            }
            for (int i = 0; i < proxy.mListFundStatus.Count; i++)
            {
                if (proxy.mListFundStatus[i].status == 1)
                {
                    x++;
                }
            }
            if (x > 0)
            {
                PublicFunction.GetComponentByLocalPath<UISprite>(tTGift2.gameObject, "Sign").enabled = true;
            }
            else
            {
                PublicFunction.GetComponentByLocalPath<UISprite>(tTGift2.gameObject, "Sign").enabled = false;
            }
        }
    }
    public void AckRolesShowInfo()
    {
        // Refreshes the find panel's data only while that panel is showing and the window is open,
        // judged by x > 400.
        if (mUIChatFind != null && mUIChatFind.gameObject.activeSelf)
        {
            if (transform.localPosition.x > 400)
            {
                mUIChatFind.SetNPCData();
            }
        }

    }
    /// <summary>
    /// 天天送礼红点
    /// </summary>
    public void InitActGiftRecord()
    {
        // Refreshes the dot for the current record type and, for type 1, the welfare button's
        // visibility. Until GiftSign is set, a call with type 0 switches to 1 and requests again,
        // and a later call with type 1 sets GiftSign so no further requests go out.
        if (tTGift1 == null || tTGift2 == null) { return; }
        InitActGiftRecord(VIPProxy.mRewardRecordType);
        VIPProxy proxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
        if (VIPProxy.mRewardRecordType == 1)
        {
            tTGift2.gameObject.SetActive(proxy.mHaveOpenAct);
        }
        if (GiftSign) { return; }
        if (VIPProxy.mRewardRecordType == 0)
        {
            VIPProxy.mRewardRecordType = 1;
            proxy.SendReqActGiftRecord();
        }
        else
        {
            List<LoginActReward> mList = new List<LoginActReward>();
            foreach (LoginActReward one in DBStore.instance.LoginActRewardDic().Values)
            {
                mList.Add(one);
            }
            GiftSign = true;
        }
    }
    //查看聊天玩家数据//
    public void InitRPGData()
    {
        // Fills the profile popup from proxy.mRPGData and returns while the window is collapsed (x
        // <= -200). Moving the popup to y 0 is what shows it.
        if (transform.localPosition.x <= -200) { return; };
        mPanelBuy.transform.localPosition = new Vector3(mPanelBuy.transform.localPosition.x, 0, mPanelBuy.transform.localPosition.z);
        UILabel mBuyText1 = PublicFunction.GetComponentByLocalPath<UILabel>(mPanelBuy.gameObject, "mBuyText1");
        UILabel mBuyText2 = PublicFunction.GetComponentByLocalPath<UILabel>(mPanelBuy.gameObject, "mBuyText2");
        UILabel mBuyText3 = PublicFunction.GetComponentByLocalPath<UILabel>(mPanelBuy.gameObject, "mBuyText3");
        UILabel mBuyText4 = PublicFunction.GetComponentByLocalPath<UILabel>(mPanelBuy.gameObject, "mBuyText4");
        UILabel mTextVIP = PublicFunction.GetComponentByLocalPath<UILabel>(mPanelBuy.gameObject, "mBuyText1/mTextVIP");
        UISprite campIcon = PublicFunction.GetComponentByLocalPath<UISprite>(mPanelBuy.gameObject, "mBuyText1/Camp");
        // Player-provided names go through NGUIText.EscapeSymbols so brackets in them aren't read
        // as NGUI colour or style markup.
        mBuyText1.text = string.Format("[b][4BE201]{0}", NGUIText.EscapeSymbols(proxy.mRPGData.user.name));
        mBuyText2.text = string.Format(Game.GetLanguageByKey("LingKai1015006"), proxy.mRPGData.power);
        mBuyText4.text = string.Format("[b]Id:{0}", proxy.mRPGData.user.id);
        if (proxy.mRPGData.name.Length > 0)
        {
            mBuyText3.text = string.Format("{0}{1}", Game.GetLanguageByKey("LingKai1015007"), NGUIText.EscapeSymbols(proxy.mRPGData.name));
        }
        else
        {
            mBuyText3.text = Game.GetLanguageByKey("LingKai1015007");
        }
        // When the guild name is empty the label holds only the key text, and this check then
        // appends a fixed placeholder after it.
        if(mBuyText3.text == Game.GetLanguageByKey("LingKai1015007")) {
            mBuyText3.text = string.Format("{0}{1}", Game.GetLanguageByKey("LingKai1015007"),"无");
        }
        // The camp flag sits after the name and the VIP label: 100 units past the printed name
        // width for a two-digit VIP, 80 for one digit and 40 with no VIP. For example, a name
        // width of 150 with VIP 12 puts the flag at x 250 and the VIP label at 158.
        if (proxy.mRPGData.user.vipLevel >= 10)
        {
            mTextVIP.text = string.Format("V{0}", proxy.mRPGData.user.vipLevel);
            campIcon.transform.localPosition = new Vector3(mBuyText1.printedSize.x + 100, -5, 0);
        }
        else if (proxy.mRPGData.user.vipLevel > 0)
        {
            mTextVIP.text = string.Format("V{0}", proxy.mRPGData.user.vipLevel);
            campIcon.transform.localPosition = new Vector3(mBuyText1.printedSize.x + 80, -5, 0);
        }
        else
        {
            campIcon.transform.localPosition = new Vector3(mBuyText1.printedSize.x + 40, -5, 0);
            mTextVIP.text = null;
        }
        mTextVIP.transform.localPosition = new Vector3(mBuyText1.printedSize.x + 8, -5, 0);
        campIcon.enabled = true;
        // Camp ids 1 to 4 each pick one flag sprite; any other id hides the icon.
        if (proxy.mRPGData.campId == 1)
        { //魏
            campIcon.spriteName = "SG_UI_BCAMP_Flag_wei";
        }
        else if (proxy.mRPGData.campId == 2)
        { //蜀
            campIcon.spriteName = "SG_UI_BCAMP_Flag_shu";
        }
        else if (proxy.mRPGData.campId == 3)
        { //吴
            campIcon.spriteName = "SG_UI_BCAMP_Flag_wu";
        }
        else if (proxy.mRPGData.campId == 4)
        {      //群
            campIcon.spriteName = "SG_UI_BCAMP_Flag_qun";
        }
        else
        {
            campIcon.enabled = false;
        }
        // Icon1 to Icon6 are collected and hidden first, then one is shown per hero, so unused
        // slots stay hidden. Each hero's look, star and grade come from proxy.ChatApponent keyed
        // by the hero's tid.
        List<UISprite> spr = new List<UISprite>();
        for (int i = 1; i < 7; i++)
        {
            spr.Add(PublicFunction.GetComponentByLocalPath<UISprite>(mPanelBuy.gameObject, "Icon" + i));
            PublicFunction.GetComponentByLocalPath<UISprite>(mPanelBuy.gameObject, "Icon" + i).gameObject.SetActive(false);
        }
        for (int i = 0; i < proxy.mRPGData.heros.Count; i++)
        {
            spr[i].gameObject.SetActive(true);
            SetPic(spr[i].gameObject, proxy.ChatApponent[proxy.mRPGData.heros[i].tid].dwFashionId,16,(int)proxy.mRPGData.user.tetile, 
                proxy.ChatApponent[proxy.mRPGData.heros[i].tid].star, proxy.ChatApponent[proxy.mRPGData.heros[i].tid].grade, proxy.mRPGData.heros[i].level);
        }
    }
    public void ClearAllData10()
    {
        // Starts the notice countdown from chat table key 9 only when none is running, so a repeat
        // call doesn't extend it. ClearAllData11 does the same with key 11.
        if (mMainTime <= 0)
        {
            mMainTime = DBStore.instance.ChatBaseDic()[9].Value;
        }
    }
    public void ClearAllData11()
    {
        if (mMainTime <= 0)
        {
            mMainTime = DBStore.instance.ChatBaseDic()[11].Value;
        }
    }
    /// <summary>
    /// Full refresh: unread markers, then the collapsed ticker, then the current channel's list
    /// through ClearAllData(ChatType, bol). The ticker gathers messages from the channels enabled
    /// in settings; mChatSign1 to mChatSign4 map to channels 1, 2, 3 and 7. It orders them newest
    /// first, drops types 997 to 999 and shows at most three.
    /// </summary>
    public void ClearAllData(bool bol)
    {
        SetGunMain();
        mChatListAll = proxy.GetGSTNotifyChatListAll();
        // ShowTexts is null until Start has run, and returning here also skips the list rebuild.
        if(ShowTexts == null) {
            return;
        }
        ShowTexts.text = string.Empty;
        List<ChatProxy.TChatMsgLK> sShatList = new List<ChatProxy.TChatMsgLK>();
        if (ChatProxy.mChatSign1)
            proxy.GetGSTNotifyChatListAll(1).ForEach(delegate (ChatProxy.TChatMsgLK x) { sShatList.Add(x); });
        if (ChatProxy.mChatSign2)
            proxy.GetGSTNotifyChatListAll(2).ForEach(delegate (ChatProxy.TChatMsgLK x) { sShatList.Add(x); });
        if (ChatProxy.mChatSign3)
            proxy.GetGSTNotifyChatListAll(3).ForEach(delegate (ChatProxy.TChatMsgLK x) { sShatList.Add(x); });
        if (ChatProxy.mChatSign4)
            proxy.GetGSTNotifyChatListAll(7).ForEach(delegate (ChatProxy.TChatMsgLK x) { sShatList.Add(x); });
        // CompareList orders by stime descending; for example, stimes 10, 30, 20 become 30, 20,
        // 10, so index 0 is the newest.
        sShatList.Sort(CompareList);
        // The loop runs backwards so that removing an entry doesn't shift the ones still to be
        // checked.
        for (int i = sShatList.Count - 1; i >= 0; --i)
        {
            if (sShatList[i].Type == 999 || sShatList[i].Type == 998 || sShatList[i].Type == 997)
            {
                sShatList.Remove(sShatList[i]);
            }
        }
        if (sShatList.Count >= 1)
        {
            // A pending notice heads the ticker only while its countdown runs; with the countdown
            // at zero the notice is skipped even if it is still set.
            if (proxy.mGSTNotifyChatListFu != null)
            {
                if (mMainTime <= 0)
                {
                    setShowTexts(ShowTexts, sShatList[0]);
                }
                else
                {
                    ShowTexts.text = string.Format("[b]{0}{1}{2}[-]\n",
                                                   ShowTexts.text, SetChatName(4, string.Empty),
                                                   proxy.mGSTNotifyChatListFu.data.text);
                    setShowTexts(ShowTexts, sShatList[0]);
                }
            }
            else
                setShowTexts(ShowTexts, sShatList[0]);
            if (sShatList.Count >= 2)
                setShowTexts(ShowTexts, sShatList[1]);
            if (sShatList.Count >= 3)
                setShowTexts(ShowTexts, sShatList[2]);
        }
        else if (proxy.mGSTNotifyChatListFu != null)
        {
            // With no messages left, the ticker shows only the notice, whatever the countdown.
            ShowTexts.text = string.Format("[b]{0}{1}{2}[-]\n",
                                           ShowTexts.text, SetChatName(4, string.Empty),
                                           proxy.mGSTNotifyChatListFu.data.text);
        }
        ClearAllData(ChatType, bol);
    }
    private string GetDisplayText(ChatProxy.TChatMsgLK data)
    {
        // Announcement types (4 and 997 to 999) keep their markup so server colours render; player
        // messages are escaped so typed brackets appear literally.
        if (data.Type == 4 || data.Type == 998 || data.Type == 999 || data.Type == 997)
        {
            return data.data.text;
        }
        return NGUIText.EscapeSymbols(data.data.text);
    }
    private void setShowTexts(UILabel ShowTexts, ChatProxy.TChatMsgLK data)
    {
        // Appends one ticker line of channel name, colon and text. A voice message starts with a
        // "[lyky" token and splits on '%' into 4 or 5 parts; it shows a fixed language text
        // instead of the raw token.
        string _text = GetDisplayText(data);
        int _sign = data.data.text.IndexOf("[lyky");
        if (_sign > -1)
        {
            string[] s = data.data.text.Split('%');
            if (s.Length == 4 || s.Length == 5)
            {
                _text = Game.GetLanguageByKey("LingKai1015058");
            }
        }
        // Private entries with bol set pass the sender name through the LingKai1015008 format
        // before the channel tag wraps it.
        if (data.bol == true && data.Type == 2)
        {
            ShowTexts.text = string.Format("[b]{0}{1}：{2}\n",
                                           ShowTexts.text, SetChatName(data.Type, string.Format(Game.GetLanguageByKey("LingKai1015008"), NGUIText.EscapeSymbols(data.data.user.name))), _text);
        }
        else
        {
            ShowTexts.text = string.Format("[b]{0}{1}：{2}\n",
                                           ShowTexts.text, SetChatName(data.Type, NGUIText.EscapeSymbols(data.data.user.name)), _text);
        }
    }
    private int CompareList(ChatProxy.TChatMsgLK b, ChatProxy.TChatMsgLK a)
    {
        // The parameters are swapped so that List.Sort yields descending stime, newest first.
        return a.data.stime.CompareTo(b.data.stime);
    }
    private string SetChatName(int type, string name)
    {
        // Wraps a sender name in its channel's format. Type 4 ignores the name and shows the fixed
        // announcement tag, and an unknown type gets a fallback text without the name.
        if (type == 1)
        {
            return string.Format(Game.GetLanguageByKey("LingKai1015009"), name);
        }
        else if (type == 2)
        {
            return string.Format(Game.GetLanguageByKey("LingKai1015010"), name);
        }
        else if (type == 3)
        {
            return string.Format(Game.GetLanguageByKey("LingKai1015011"), name);
        }
        else if (type == 4)
        {
            return string.Format("[fcff00]【{0}】", Game.GetLanguageByKey("CharUI1000004"));
        }
        else if (type == 7)
        {
            return string.Format(Game.GetLanguageByKey("LingKai1015033"), name);
        }
        return Game.GetLanguageByKey("LingKai1015012");
    }
    public void ClearAllData1(bool bol)
    {
        if (ChatType == 1)
        {
            Debug.Log("扣除次数");
        }
        // Rebuilds only the current channel's list and leaves the ticker untouched.
        ClearAllData(ChatType, bol);
    }
    /// <summary>
    /// 设置底部亮色闪烁效果
    /// </summary>
    public void SetGunMain()
    {
        // When the window is open (x >= 475), the selected channel's proxy flag is cleared and its
        // tab marker hidden. Any other flagged tab shows its marker, and the window marker GunMain
        // is hidden. GunMain1 is only ever hidden in this class.
        if(gameObject.transform.localPosition.x >= 475f) {
            if (ChatType == 1)
            {
                if (proxy.GunMain1)
                {
                    GunMain1.enabled = false;
                }
                if (proxy.GunMain2)
                {
                    GunMain2.enabled = true;
                }
                if (proxy.GunMain3)
                {
                    GunMain3.enabled = true;
                }
                if (proxy.GunMain4)
                {
                    GunMain4.enabled = true;
                }
                proxy.GunMain1 = false;
            }
            else if (ChatType == 2)
            {
                if (proxy.GunMain1)
                {
                    GunMain1.enabled = false;
                }
                if (proxy.GunMain2)
                {
                    GunMain2.enabled = false;
                }
                if (proxy.GunMain3)
                {
                    GunMain3.enabled = true;
                }
                if (proxy.GunMain4)
                {
                    GunMain4.enabled = true;
                }
                proxy.GunMain2 = false;
            }
            else if (ChatType == 3)
            {
                if (proxy.GunMain1)
                {
                    GunMain1.enabled = false;
                }
                if (proxy.GunMain2)
                {
                    GunMain2.enabled = true;
                }
                if (proxy.GunMain3)
                {
                    GunMain3.enabled = false;
                }
                if (proxy.GunMain4)
                {
                    GunMain4.enabled = true;
                }
                proxy.GunMain3 = false;
            }
            else if (ChatType == 7)
            {
                if (proxy.GunMain1)
                {
                    GunMain1.enabled = false;
                }
                if (proxy.GunMain2)
                {
                    GunMain2.enabled = true;
                }
                if (proxy.GunMain3)
                {
                    GunMain3.enabled = true;
                }
                if (proxy.GunMain4)
                {
                    GunMain4.enabled = false;
                }
                proxy.GunMain4 = false;
            }


            GunMain.enabled = false;
        }
        else {
        // When collapsed, world messages don't count as unread: the world flag is cleared and the
        // other flagged tabs show their markers. GunMain lights only if flag 2, 3 or 4 is still
        // set.
        if (proxy.GunMain1)
        {
            GunMain1.enabled = false;
        }
        proxy.GunMain1 = false;
        if(proxy.GunMain1 == false)
        {
            if (proxy.GunMain2)
            {
                GunMain2.enabled = true;
            }
            if (proxy.GunMain3)
            {
                GunMain3.enabled = true;
            }
            if (proxy.GunMain4)
            {
                GunMain4.enabled = true;
            }
            if (proxy.GunMain1 == false && proxy.GunMain2 == false && proxy.GunMain3 == false && proxy.GunMain4 == false)
            {
                return;
            }
            GunMain.enabled = true;
        }
        }
    }
    /// <summary>
    /// 设置 私聊 目标
    /// </summary>
    public void SetChatObject(ChatProxy.TChatMsgLK data)
    {
        // Stores the private target and labels mInput2's Name child, where null shows an
        // underlined prompt. Only data.data.user is read, so callers may pass a stub holding just
        // that.
        ChatWhisper = data;
        UILabel mTypeName = PublicFunction.GetComponentByLocalPath<UILabel>(mInput2.gameObject, "Name");
        if(data == null)
        {
            mTypeName.text = string.Format("[u]{0}", Game.GetLanguageByKey("LingKai1015076"));
        }
        else
        {
            mTypeName.text = string.Format("[b]{0}", NGUIText.EscapeSymbols(data.data.user.name));
        }
    }
    /// <summary>
    /// 打开聊天室
    /// </summary>
    public void OpenChat() {
        // Opens the window on the world channel. It hides the horn, swaps the ticker for the close
        // button, rebuilds world with cleared inputs and animates from the collapsed spot to (475,
        // 310).
        UISprite SPR = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelShow/Horn");
        SPR.gameObject.SetActive(false);
        CloseBtn.SetActive(true);
        ShowText.SetActive(false);
        ClearAllData(1, true);
        PlayerShopWnd.AddPanelBoxPosEffect(gameObject, new Vector3(-215, 310, 0), new Vector3(475f, 310f, 0f));
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BtnType1/Label").color = new Color(79f / 255, 57f / 255, 44f / 255);
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BtnType2/Label").color = new Color(1, 1, 1);
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BtnType3/Label").color = new Color(1, 1, 1);
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BtnType4/Label").color = new Color(1, 1, 1);
        GunMain.enabled = false;
        PlayerProxy proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerBaseInfo data = proxy.playerBaseInfo;
        // The legion and camp tabs appear only at or above the open levels of functions 7 and 8.
        // The camp tab shows the player's camp name, or a fallback text when campID is 0.
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/BtnType3").gameObject.SetActive(data.level >= DBStore.instance.getFunctionOpen(7).OpenLevel);
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/BtnType4").gameObject.SetActive(data.level >= DBStore.instance.getFunctionOpen(8).OpenLevel);
        CampProxy campproxy = Facade.Instance.RetrieveProxy(CampProxy.NAME) as CampProxy;
        if (data.campID != 0)
        {
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BtnType4/Label").text = string.Format("[b]{0}", campproxy.GetRoleCampName(data.campID));
        }
        else
        {
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BtnType4/Label").text = Game.GetLanguageByKey("CampGrainUI00000026");
        }
    }
    /// <summary>
    /// 调 频道 并清chatbox数据
    /// </summary>
    public void ClearAllData(int id, bool bol)
    {
        // Switches channel without touching the ticker. It loads the channel's messages from
        // ChatProxy, shows its input box (camp reuses mInput1), moves the tab highlight, clears
        // all inputs when bol is true and rebuilds the rows. An id other than 1, 2, 3 or 7 still
        // becomes ChatType but keeps the previous mChatList.
        ChatType = id;
        if (id == 1)
        {//世界
            // World alone uses the two-argument overload of GetGSTNotifyChatListAll.
            mChatList = proxy.GetGSTNotifyChatListAll(id, 1);
            mInput1.gameObject.SetActive(true);
            mInput2.gameObject.SetActive(false);
            mInput3.gameObject.SetActive(false);
            BtnTypeCase.transform.localPosition = BtnType1.transform.localPosition;
        }
        else if (id == 2)
        {//私聊
            mChatList = proxy.GetGSTNotifyChatListAll(id);
            mInput1.gameObject.SetActive(false);
            mInput2.gameObject.SetActive(true);
            mInput3.gameObject.SetActive(false);
            BtnTypeCase.transform.localPosition = BtnType2.transform.localPosition;
        }
        else if (id == 3)
        {//军团
            mChatList = proxy.GetGSTNotifyChatListAll(id);
            mInput1.gameObject.SetActive(false);
            mInput2.gameObject.SetActive(false);
            mInput3.gameObject.SetActive(true);
            BtnTypeCase.transform.localPosition = BtnType3.transform.localPosition;
        }
        else if (id == 7)//阵营
        {
            mChatList = proxy.GetGSTNotifyChatListAll(id);
            mInput1.gameObject.SetActive(true);
            mInput2.gameObject.SetActive(false);
            mInput3.gameObject.SetActive(false);
            BtnTypeCase.transform.localPosition = BtnType4.transform.localPosition;
        }
        if (bol)
        {
            mInput1.value = string.Empty;
            mInput2.value = string.Empty;
            mInput3.value = string.Empty;
        }
        InitPropsList(false);
    }
    /// <summary>
    /// 创建ChatBox数据
    /// </summary>
    private void InitPropsList(bool bol)
    {
        // Free sends left: camp uses chat table key 19 minus HavecChatTime, and every other
        // channel uses key 7 minus HaveChatTime. For example, a quota of 10 with 3 used leaves 7.
        if (ChatType == 7)//阵营
        {
            mFree = DBStore.instance.ChatBaseDic()[19].Value - (int)proxy.HavecChatTime;
        }
        else
        {
            mFree = DBStore.instance.ChatBaseDic()[7].Value - (int)proxy.HaveChatTime;
        }
        num = mChatList.Count;
        // Every rebuild scrolls back to the top by resetting the clip offset and panel position;
        // callers that want to keep the place save and restore them around the call.
        wrap.transform.parent.GetComponent<UIPanel>().clipOffset = new Vector2(0, 0);
        wrap.transform.parent.localPosition = new Vector3(-131, -60, 0);
        // A SpringPanel left over from a scroll would keep moving the panel after the reset, so it
        // is removed.
        if (wrap.transform.parent.GetComponent<SpringPanel>() != null)
        {
            Destroy(wrap.transform.parent.GetComponent<SpringPanel>());
        }

        // Old rows are destroyed, then one copy of the Item template is made per message and named
        // by its index, which the click handlers parse back.
        PublicFunction.DestoryTargeAllChildren(wrap.gameObject);
        GameObject WrapContext = PublicFunction.GetComponentByLocalPath<Transform>(wrap.transform.parent.gameObject, "Item").gameObject;
        int space = 0;
        for (int i = 0; i < num; ++i)
        {
            GameObject gg = Instantiate(WrapContext) as GameObject;
            gg.transform.parent = wrap.gameObject.transform;
            gg.transform.localScale = Vector3.one;
            // Rows start at y 200 and step 70 down, plus 20 for each extra text line of earlier
            // rows. For example, a row whose label prints 60 high adds (60 / 20 - 1) * 20 = 40, so
            // every row below it moves 40 further down.
            gg.transform.localPosition = new Vector3(0, 200 - i * 70 - space, 0);
            gg.name = i.ToString();
            InitItemDataMain(gg, i);
            UILabel mBuyText = PublicFunction.GetComponentByLocalPath<UILabel>(gg.gameObject, "Buy/Text");
            if (((int)mBuyText.printedSize.y / 20 - 1) > 0)
                space += ((int)mBuyText.printedSize.y / 20 - 1) * 20;
        }
        // World and camp show the free count while any remain; otherwise they show the diamond
        // price with the gold icon, from key 8 for world and key 20 for camp.
        if (ChatType == 1 || ChatType == 7)
        {
            if (mFree > 0)
            {
                GoldText.text = string.Format(Game.GetLanguageByKey("CharUI1000005"), mFree);
                GoldPic.enabled = false;
            }
            else
            {
                if (ChatType == 1)
                {
                    GoldText.text = string.Format("[b]{0}    ", DBStore.instance.ChatBaseDic()[8].Value);
                }
                else if (ChatType == 7)
                {
                    GoldText.text = string.Format("[b]{0}    ", DBStore.instance.ChatBaseDic()[20].Value);
                }
                GoldPic.enabled = true;
            }
        }
        // Up to four rows fit in the view, so scrolling is switched off.
        if (num <= 4)
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }

    }
    /// <summary>
    /// 插入ChatBox数据
    /// </summary>
    private void InitItemDataMain(GameObject item, int index)
    {
        // Fills row index from mChatList[index]: text, voice badge, time, icon, name and VIP. It
        // then binds the row's colliders, which Start never saw because the row was instantiated
        // later.
        ChatProxy.TChatMsgLK one = mChatList[index];
        UISprite mVoice = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Buy/Voice");
        UISprite VoiceBg = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Buy/Voice/VoiceBg");
        mVoice.gameObject.SetActive(false);
        UISprite mRed = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Buy/Red");
        mRed.gameObject.SetActive(false);
        UILabel mBuyName = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Buy/Name");
        UILabel mBuyText = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Buy/Text");
        UILabel mBuyTime = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Buy/Time");
        UISprite Sprite = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Buy/Sprite");
        UILabel mTextVIP = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Buy/Name/Vip");
        UISprite mSprite = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Buy/Icon");
        UISprite BuyButton = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Buy/Text/Bg2");
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerBaseInfo data = playerProxy.playerBaseInfo;
        // Announcements are shown raw in gold, while player text is escaped so its brackets show
        // literally.
        if (one.Type == 4 || one.Type == 998 || one.Type == 999 || one.Type == 997)
        {
            mBuyText.text = string.Format("[b][FFC600]{0}", one.data.text);
        } //公告
        else
        {
            mBuyText.text = string.Format("[b]{0}", NGUIText.EscapeSymbols(one.data.text));
        }  //聊天
        // Voice messages are stored in the format GetVoiceSign builds, so splitting on '%' gives 4
        // parts with the duration in s[1] and the file id in s[3]. A fifth part carries extra
        // text.
        int _sign = one.data.text.IndexOf("[lyky");
        if (_sign > -1)
        {
            string[] s = one.data.text.Split('%');
            if (s.Length == 4 || s.Length == 5)
            {
                UISprite mHorn = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelShow/Horn");
                // If this row's file is the one playing, the shared horn sprite is moved onto its
                // voice button and shifted 62 units left.
                if (proxy.Playingbuyid == s[3])
                {
                    mHorn.transform.position = new Vector3(
                    mVoice.transform.position.x, mVoice.transform.position.y, mVoice.transform.position.z);
                    mHorn.transform.localPosition = mHorn.transform.localPosition - new Vector3(62, 0, 0);
                }
                // The row background always gets talk0; the shared horn gets talk0 for entries
                // without bol and talk for entries with it.
                if (one.bol == false)
                {
                    UISprite criptHorn = PublicFunction.GetComponentByLocalPath<UISprite>(mHorn.gameObject, "VoiceBg");
                    criptHorn.spriteName = "SG_UI_BChat_talk0";
                    VoiceBg.spriteName = "SG_UI_BChat_talk0";
                }
                else {
                    UISprite criptHorn = PublicFunction.GetComponentByLocalPath<UISprite>(mHorn.gameObject, "VoiceBg");
                    criptHorn.spriteName = "SG_UI_BChat_talk";
                    VoiceBg.spriteName = "SG_UI_BChat_talk0";
                }
            }
            long voiceId;
            if (s.Length == 4)
            {
                // The duration replaces the text, padded with spaces to leave room for the voice
                // button. The red dot shows until the file id is in mHaveRequestList, which the
                // Voice click adds, and never for entries with bol set.
                mBuyText.text = string.Format("[b]          {0}s       ", s[1]);
                mVoice.gameObject.SetActive(true);
                if (long.TryParse(s[3], out voiceId) && !proxy.mHaveRequestList.ContainsKey(voiceId) && !one.bol)
                {
                    mRed.gameObject.SetActive(true);
                }
            }
            else if (s.Length == 5)
            {
                if (long.TryParse(s[3], out voiceId) && !proxy.mHaveRequestList.ContainsKey(voiceId) && !one.bol)
                {
                    mRed.gameObject.SetActive(true);
                }
                mBuyText.text = string.Format("[b]          {0}s        ", s[1]);
                mVoice.gameObject.SetActive(true);
                // Five-part entries also show the escaped extra text after the duration, and the
                // bottom button is placed under the longer text.
                mBuyText.text = string.Format("{0}{1}", mBuyText.text, NGUIText.EscapeSymbols(s[4]));
                BuyButton.transform.localPosition = new Vector3(260, -9 - mBuyText.printedSize.y, 0);
                mBuyText.text = mBuyText.text.Substring(0, mBuyText.text.Length - 1);
            }
        }
        else
        {
            Console.Write("未找到");
        }
        // Only types 998 and 999 get the BtnGoing jump button.
        if (one.Type == 998 || one.Type == 999)
        {
            PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Buy/BtnGoing").gameObject.SetActive(true);
        }
        else
        {
            PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Buy/BtnGoing").gameObject.SetActive(false);
        }
        // stime is converted by CommonDefine.SeverTimeCDate and shown as a full date with seconds.
        DateTime SendTime = CommonDefine.SeverTimeCDate(one.data.stime);
        mBuyTime.text = SendTime.ToString("yyyy/MM/dd HH:mm:ss");
        bool hasIcon = false;
        GameObject mIcon = null;
        Transform mSpriteTransform = mSprite.transform;
        // An existing BtnIcon child is handed to GetIconByKey for reuse, and null is passed only
        // if none exists. Announcements use a fixed item icon id; player rows use the sender's
        // hero icon by tid.
        for (int j = 0; j < mSpriteTransform.childCount; j++)
        {
            GameObject g = mSpriteTransform.GetChild(j).gameObject;
            if (g.name == "BtnIcon")
            {
                if (one.Type == 4 || one.Type == 998 || one.Type == 999 || one.Type == 997)
                {
                    mIcon = Game.GetResourceManager().GetIconByKey(g, 40000032, IconType.ItemIcon, 20, IconSize.Thick);
                }
                else
                {
                    mIcon = Game.GetResourceManager().GetIconByKey(g, (int)one.data.user.tid, IconType.HeroIcon, 20, IconSize.Thick);
                }
                hasIcon = true;
            }
        }
        if (!hasIcon)
        {
            if (one.Type == 4 || one.Type == 998 || one.Type == 999 || one.Type == 997)
            {
                mIcon = Game.GetResourceManager().GetIconByKey(mIcon, 40000032, IconType.ItemIcon, 20, IconSize.Thick);
            }
            else
            {
                mIcon = Game.GetResourceManager().GetIconByKey(mIcon, (int)one.data.user.tid, IconType.HeroIcon, 20, IconSize.Thick);
            }
        }
        mIcon.transform.parent = mSprite.transform;
        mIcon.transform.localPosition = new Vector3(0, 0, 0);
        mIcon.transform.localScale = Vector3.one;
        mIcon.name = "BtnIcon";
        // Only player rows get the title frame through SetPlayerIcon.
        if (one.Type != 4 && one.Type != 998 && one.Type != 999 && one.Type != 997)
        { mIcon.GetComponent<UIIconManager>().SetPlayerIcon((int)one.data.user.tid, (int)one.data.user.tetile); }
        // Private rows never show VIP. With bol set, the icon and Sprite are hidden and the name
        // shifts left to x -312; otherwise they show and the name sits at -250.
        if (ChatType == 2) //私聊
        {
            mTextVIP.text = null;
            if (one.bol)
            {
                Sprite.gameObject.SetActive(false);
                mIcon.transform.parent.gameObject.SetActive(false);

                mBuyName.text = string.Format(Game.GetLanguageByKey("LingKai1015013"), one.data.user.id, NGUIText.EscapeSymbols(one.data.user.name));
                mBuyName.transform.transform.localPosition = new Vector3(-312, mBuyName.transform.transform.localPosition.y, 0);
            }
            else
            {
                Sprite.gameObject.SetActive(true);
                mIcon.transform.parent.gameObject.SetActive(true);
                mBuyName.text = string.Format(Game.GetLanguageByKey("LingKai1015014"), one.data.user.id, NGUIText.EscapeSymbols(one.data.user.name));
                mBuyName.transform.transform.localPosition = new Vector3(-250, mBuyName.transform.transform.localPosition.y, 0);
            }
        }
        else
        {
            if (one.Type == 4 || one.Type == 998 || one.Type == 999|| one.Type == 997)
            {
                Sprite.gameObject.SetActive(true);
                mIcon.transform.parent.gameObject.SetActive(true);
                mTextVIP.text = null;
                if (one.Type == 998 || one.Type == 999||one.Type == 997)
                {
                    mBuyName.text = Game.GetLanguageByKey("CharUI1000020");
                }
                else 
                {
                    mBuyName.text = Game.GetLanguageByKey("CharUI1000004");
                }
            }
            else
            {
                Sprite.gameObject.SetActive(true);
                mIcon.transform.parent.gameObject.SetActive(true);
                if (one.data.user.vipLevel > 0)
                {
                    mTextVIP.text = string.Format("V{0}", one.data.user.vipLevel);
                }
                else
                {
                    mTextVIP.text = null;
                }
                // The sender id is embedded as an NGUI url tag around the name; the Name click
                // branch resolves such urls only while the private channel is selected.
                mBuyName.text = string.Format("[b][7B6859][url={0}][D2B079]{1}[-][/url] ", one.data.user.id, NGUIText.EscapeSymbols(one.data.user.name));
            }
            mBuyName.transform.transform.localPosition = new Vector3(-250, mBuyName.transform.transform.localPosition.y, 0);
        }
        // Camp rows append the sender's office name, looked up from the title id tetile.
        if (one.Type == 7)
        {
            mBuyName.text = string.Format("{0} <{1}>", mBuyName.text, Game.GetLanguageByKey(DBStore.instance.getCampOfficeRight((int)one.data.user.tetile).OfficeName));
        }

        // The VIP label is placed just past the printed name and the bottom button under the
        // printed text, so both follow the label sizes set above.
        mTextVIP.transform.localPosition = new Vector3(mBuyName.printedSize.x, -5, 0);
        BuyButton.transform.localPosition = new Vector3(260, -9 - mBuyText.printedSize.y, 0);
        // 添加事件监听器

        BoxCollider[] bs = item.gameObject.GetComponentsInChildren<BoxCollider>(true);
        // Binds the fresh row's colliders to the same three dispatchers Start uses.
        foreach (BoxCollider b in bs)
        {
            UIEventListener lis = UIEventListener.Get(b.gameObject);
            lis.onClick = DealClickUIButton;
            lis.onPress = DealPressUIButton;
            lis.onDrag = DealDragUIButton;
        }

    }
    private string SetTime(uint NowTime, uint SendTime)
    {
        uint time = NowTime - SendTime;
        string time1 = null;
        if (time < 60)
        {
            time1 = string.Format(Game.GetLanguageByKey("LingKai1015015"));
        }
        else if (time < 3600)
        {
            time1 = string.Format(Game.GetLanguageByKey("LingKai1015016"), time % 60);
        }
        else if (time < 12 * 3600)
        {
            time1 = string.Format(Game.GetLanguageByKey("LingKai1015017"), time % 3600);
        }
        else
        {
            time1 = string.Format(Game.GetLanguageByKey("LingKai1015018"), time % (12 * 3600));
        }
        return time1;
    }
    /// <summary>
    /// Builds or reuses the BtnIcon child of a profile slot for hero id with frame size ph, then
    /// applies title, star, level and grade. Its collider is disabled so the profile icons take no
    /// clicks.
    /// </summary>
    private GameObject SetPic(GameObject objs, uint id, int ph,int tld, int star, int grade, int level)
    {
        bool bol = false;
        GameObject mIcon = null;
        Transform mSpriteTransform = objs.transform;
        for (int j = 0; j < mSpriteTransform.childCount; j++)
        {
            GameObject g = mSpriteTransform.GetChild(j).gameObject;
            if (g.name == "BtnIcon")
            {
                mIcon = Game.GetResourceManager().GetIconByKey(g, (int)id, IconType.HeroIcon, ph, IconSize.Fine);
                bol = true;
            }

        }
        if (!bol)
        {
            mIcon = Game.GetResourceManager().GetIconByKey(mIcon, (int)id, IconType.HeroIcon, ph, IconSize.Fine);
        }
        mIcon.transform.parent = objs.transform;
        mIcon.transform.localPosition = new Vector3(0, 0, 0);
        mIcon.transform.localScale = Vector3.one;
        mIcon.name = "BtnIcon";
        mIcon.GetComponent<BoxCollider>().enabled = false;
        mIcon.GetComponent<UIIconManager>().SetPlayerIcon((int)id, tld);
        mIcon.GetComponent<UIIconManager>().SetStar(star);
        mIcon.GetComponent<UIIconManager>().SetItemIconLv(level.ToString());
        mIcon.GetComponent<UIIconManager>().SetNewHeroQuantity(grade);
        return mIcon;
    }
    private void SendReqChatCode()
    {
        // Confirmation callback for a paid world message. It stops if the player can't pay key 8's
        // diamond amount, otherwise records the spend and sends whatever mInput1 holds at that
        // moment.
        if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, DBStore.instance.ChatBaseDic()[8].Value, false))
        {
            return;
        }
        PlayerProxy proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        proxy.SetDiamondUse(PlayerProxy.DiamondUse.WOLRD_SPEAK, 1, DBStore.instance.ChatBaseDic()[8].Value);
        this.proxy.SendReqChat(mInput1.value, 1);
    }
    private void SendReqChatCodecamp()
    {
        // Camp counterpart using key 20's amount; it also sets ChatCD to 1 again.
        if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, DBStore.instance.ChatBaseDic()[20].Value, false))
        {
            return;
        }
        ChatCD = 1f;
        PlayerProxy proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        proxy.SetDiamondUse(PlayerProxy.DiamondUse.WOLRD_SPEAK, 1, DBStore.instance.ChatBaseDic()[20].Value);
        this.proxy.SendReqChat(mInput1.value, 7);
    }
    private void InitDataChatSignSet()
    {
        UISprite BtnSet1 = PublicFunction.GetComponentByLocalPath<UISprite>(mPanelSet.gameObject, "BtnSet1");
        UISprite BtnSet2 = PublicFunction.GetComponentByLocalPath<UISprite>(mPanelSet.gameObject, "BtnSet2");
        UISprite BtnSet3 = PublicFunction.GetComponentByLocalPath<UISprite>(mPanelSet.gameObject, "BtnSet3");
        UISprite BtnSet4 = PublicFunction.GetComponentByLocalPath<UISprite>(mPanelSet.gameObject, "BtnSet4");
        // Shows each channel filter's state: the lock sprite when the matching mChatSign flag is
        // true and unlock when it is false.
        if (ChatProxy.mChatSign1)
        {
            BtnSet1.spriteName = "SG_UI_BEquip_lock";
        }
        else
        {
            BtnSet1.spriteName = "SG_UI_BEquip_Unlock";
        }
        if (ChatProxy.mChatSign2)
        {
            BtnSet2.spriteName = "SG_UI_BEquip_lock";
        }
        else
        {
            BtnSet2.spriteName = "SG_UI_BEquip_Unlock";
        }
        if (ChatProxy.mChatSign3)
        {
            BtnSet3.spriteName = "SG_UI_BEquip_lock";
        }
        else
        {
            BtnSet3.spriteName = "SG_UI_BEquip_Unlock";
        }
        if (ChatProxy.mChatSign4)
        {
            BtnSet4.spriteName = "SG_UI_BEquip_lock";
        }
        else
        {
            BtnSet4.spriteName = "SG_UI_BEquip_Unlock";
        }
    }
    /// <summary>
    /// 打开语音
    /// </summary>
    private void OpenVoice()
    {
        // Pauses game audio and switches to the UI audio channel for recording. It also clears the
        // playback queue and stops any voice playing, so playback ends before recording starts.
        Game.GetAudioManager().SetAllPause();
        Game.GetAudioManager().SetUIAudioStop();
        Game.GetAudioManager().OpenUIAudio();
        proxy.Playingbuyid = null;
        proxy.IsOpenVoice = true;
        proxy.mChatRequestList.Clear();
        if (proxy.isPlaying)
        {
            YunvaIM.YunVaImSDK.instance.RecordStopPlayRequest();
        }
        // Recording id: milliseconds since 1970-01-01 on the local clock, minus a fixed constant.
        // It names the .amr file under persistentDataPath and later becomes the upload id.
        Voicetesttebutdy = (long)(System.DateTime.Now.Subtract(System.DateTime.Parse("1970-1-1")).TotalMilliseconds) - 1446220700000;
        mPanelVoice.gameObject.SetActive(true);
        string filepath = string.Format("{0}/{1}.amr", UnityEngine.Application.persistentDataPath, Voicetesttebutdy);
        YunvaIM.YunVaImSDK.instance.RecordStartRequest(filepath, string.Empty);
        Debug.Log("开始录音" + filepath);
    }
    /// <summary>
    /// 结束语音
    /// bol == true 正常结束
    /// bol == false 强迫结束
    /// </summary>
    private void EndVoice(bool bol)
    {
        // Clears the hold timer and the open-voice flag, then stops recording. True routes the
        // result to StopRecordResponse, which sends it; false routes it to
        // StopRecordResponseRetrun, which discards it.
        Dragtime = 0;
        proxy.IsOpenVoice = false;
        if (bol)
        {
            YunvaIM.YunVaImSDK.instance.RecordStopRequest(StopRecordResponse);
        }
        else
        {
            YunvaIM.YunVaImSDK.instance.RecordStopRequest(StopRecordResponseRetrun);
        }
    }
    private void StopRecordResponse(YunvaIM.ImRecordStopResp data)
    {
        // Restores the game audio that OpenVoice paused. A result without a file path is only
        // logged, and one with time under 1 gets a too-short notice. Otherwise the result is kept
        // in mImRecordStopResp and uploaded.
        Game.GetAudioManager().SetAllPlay();
        Game.GetAudioManager().SetUIAudioStop();
        Game.GetAudioManager().CloseUIAudio();
        if (!string.IsNullOrEmpty(data.strfilepath))
        {
            Debug.LogWarning("结束录音：录音时长" + data.time);
            if (data.time < 1)
            {
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("LingKai1015064"));
                return;
            }
            mImRecordStopResp = data;
            SendVoice();
        }
        else
        {
            Debug.LogWarning("data.strfilepath == null");
        }
    }
    private void StopRecordResponseRetrun(YunvaIM.ImRecordStopResp data)
    {
        // Same audio restore for a cancelled recording; nothing is uploaded or sent.
        Game.GetAudioManager().SetAllPlay();
        Game.GetAudioManager().SetUIAudioStop();
        Game.GetAudioManager().CloseUIAudio();
        if (!string.IsNullOrEmpty(data.strfilepath))
        {
            Debug.Log("关闭录音");
        }
        else
        {
            Debug.LogWarning("data.strfilepath == null");
        }
    }
    /// <summary>
    /// Recorded length in whole seconds, set in SendVoice(float) and written into the voice token.
    /// </summary>
    int Voicelong = 0;
    /// <summary>
    /// Shared between the stop callback, the upload callback and GetVoiceSign, which reads the file
    /// url and id from mImUploadFileResp.
    /// </summary>
    YunvaIM.ImRecordStopResp mImRecordStopResp;
    YunvaIM.ImUploadFileResp mImUploadFileResp;
    private void DealPressUIButton(GameObject clickBtn, bool state)
    {
        // Handles press and release. A long press on a message text arms translation, and press
        // and release on BtnMic or BtnMic1 start and finish a voice recording after the channel
        // checks.
        PlayerProxy proxy1 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerBaseInfo data1 = proxy1.playerBaseInfo;
        if (clickBtn.name.Equals("Text"))
        {
            if (SendLanguageChangeWait)
            {
                return;
            }
            if (!Game.Instance().mLanguageChange)
            {
                return;
            }
            // Translation needs a text row rather than a voice row and a loaded language table.
            // The row index is the row object's name, two levels up from the label.
            if (!PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.transform.parent.gameObject, "Voice").gameObject.activeSelf && mLanguageList.Count > 0)
            {
                int i = 0;
                int.TryParse(clickBtn.transform.parent.parent.name, out i);
                // Entries with bol set and the player's own messages are not offered for
                // translation.
                if (mChatList[i].bol || mChatList[i].data.user.id == data1.userID) { return; }
                if (state)
                {
                    ChangeLanguageKey = mChatList[i].data.user.id.ToString() + mChatList[i].data.stime.ToString();
                    mchangeclickBtn = clickBtn;
                    DownChange = 1;
                }
                else
                {
                    ChangeLanguageKey = mChatList[i].data.user.id.ToString() + mChatList[i].data.stime.ToString();
                    // Release clears the hold timer, so letting go before about a second never
                    // opens the popup.
                    DownChange = 0;
                }
            }
        }
        if (clickBtn.name.Equals("BtnMic"))
        {
            if (data1.level < DBStore.instance.ChatBaseDic()[6].Value)
            {
                Game.GetAudioManager().PlayUIAudio(1002);
                Facade.Instance.SendNotification(1114117,
                    string.Format(Game.GetLanguageByKey("CharUI1000008"), DBStore.instance.ChatBaseDic()[6].Value));
                return;
            }
            // The channel rules for sending are checked before recording starts. Private needs a
            // target that is neither blacklisted nor the player, legion needs the level and a
            // league, and camp needs the level and a camp.
            if (ChatType == 1)
            {//世界

            }
            else if (ChatType == 2) //私聊
            {
                if (ChatWhisper != null)
                {
                    for (int i = 0; i < proxy.GetBlackNameList().Count; ++i)
                    {
                        if (proxy.GetBlackNameList()[i].id == ChatWhisper.data.user.id)
                        {
                            Game.GetAudioManager().PlayUIAudio(1002);
                            Facade.Instance.SendNotification(1114117,
                                Game.GetLanguageByKey("CharUI1000017"));
                            return;
                        }
                    }
                    if (ChatWhisper.data.user.id == data1.userID)
                    {
                        Game.GetAudioManager().PlayUIAudio(1002);
                        return;
                    }
                }
                else
                {
                    Game.GetAudioManager().PlayUIAudio(1002);
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("LingKai1015040"));
                    return;
                }
            }
            else if (ChatType == 3) //军团
            {
                if (data1.level < DBStore.instance.getFunctionOpen(7).OpenLevel)
                {
                    Game.GetAudioManager().PlayUIAudio(1002);
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Des0xD103"));
                    return;
                }
                if (data1.leagueID <= 0)
                {
                    Game.GetAudioManager().PlayUIAudio(1002);
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CharUI1000007"));
                    return;
                }
            }
            else if (ChatType == 7)
            {
                if (data1.level < DBStore.instance.getFunctionOpen(8).OpenLevel)
                {
                    Game.GetAudioManager().PlayUIAudio(1002);
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Des0xD103"));
                    return;
                }
                if (data1.campID <= 0)
                {
                    Game.GetAudioManager().PlayUIAudio(1002);
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Des0xC401"));
                    return;
                }
            }
            // Press only arms the timer at 1.5; Update opens the recorder once it reaches 2.
            if (state)
            {
                Debug.Log("按下");
                Dragdata = 0;
                Dragdatax = 0;
                Dragtime = 1.5f;
            }
            else
            {
                // On release, a timer still between 0 and 2 means the hold was too short and a
                // notice is shown. If a recording is running it ends normally and is sent. Either
                // way all mic state is reset and the overlay hidden.
                if (Dragtime < 2 && Dragtime != 0)
                {
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("LingKai1015039"));
                }
                else if (mPanelVoice.gameObject.activeSelf && times != 0)
                {
                    EndVoice(true);
                }
                Dragdata = 0;
                Dragdatax = 0;
                Dragtime = 0;
                times = 0;
                mPanelVoice.gameObject.SetActive(false);
            }
        }
        // BtnMic1 records for the legion whatever tab is open. Its checks are the legion ones, and
        // a press sets ChatType to 3 so SendVoice sends to channel 3.
        if (clickBtn.name.Equals("BtnMic1"))
        {
            if (data1.level < DBStore.instance.ChatBaseDic()[6].Value)
            {
                Game.GetAudioManager().PlayUIAudio(1002);
                Facade.Instance.SendNotification(1114117,
                    string.Format(Game.GetLanguageByKey("CharUI1000008"), DBStore.instance.ChatBaseDic()[6].Value));
                return;
            }
            if (data1.leagueID <= 0)
            {
                Game.GetAudioManager().PlayUIAudio(1002);
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CharUI1000007"));
                return;
            }
            if (data1.level < DBStore.instance.getFunctionOpen(7).OpenLevel)
            {
                Game.GetAudioManager().PlayUIAudio(1002);
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Des0xD103"));
                return;
            }
            if (state)
            {
                ChatType = 3;
                Debug.Log("按下");
                Dragdata = 0;
                Dragdatax = 0;
                Dragtime = 1.5f;
            }
            else
            {
                if (Dragtime < 2 && Dragtime != 0)
                {
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("LingKai1015039"));
                }
                else if (mPanelVoice.gameObject.activeSelf && times != 0)
                {
                    EndVoice(true);
                }
                Dragdata = 0;
                Dragdatax = 0;
                Dragtime = 0;
                times = 0;
                mPanelVoice.gameObject.SetActive(false);
            }
        }
    }
    private void SendVoice()
    {
        // Uploads the recorded file under the recording id. On result 0 it keeps the response for
        // GetVoiceSign and sends the chat message; any other result is only logged.
        YunvaIM.YunVaImSDK.instance.UploadFileRequest(mImRecordStopResp.strfilepath, Voicetesttebutdy.ToString(), (YunvaIM.ImUploadFileResp data1) =>
        {
            if (data1.result == 0)
            {
                mImUploadFileResp = data1;
                string url = data1.fileurl;
                SendVoice(mImRecordStopResp.time);
            }
            else
            {
                Debug.Log("上传失败");
                return;
            }
        });
    }
    /// <summary>
    /// 发送语音
    /// </summary>
    private void SendVoice(float s)
    {
        // Sends the uploaded voice on ChatType under the same rules as a text send. The cooldown
        // is checked and set before the channel checks.
        if (ChatCD > 0)
        {
            Game.GetAudioManager().PlayUIAudio(1002);
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Des0xD106"));
            return;
        }
        ChatCD = 1;
        
        // The recorder's time divided by 1000 gives whole seconds; for example, 3500 gives
        // Voicelong 3.
        Voicelong = (int)(s / 1000);
        PlayerProxy proxy1 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerBaseInfo data1 = proxy1.playerBaseInfo;
        if (data1.level >= DBStore.instance.ChatBaseDic()[6].Value)
        {
            if (ChatType == 1)
            {//世界
                Game.GetAudioManager().PlayUIAudio(1001);
                // With no free sends left, a confirmation asks to pay the key 8 amount, and
                // SendReqChatVoiceCode sends on accept.
                if (mFree <= 0)//钻石发送
                {
                    ErrorCodeWnd.OpenSecondaryConfirmation(
                        string.Format(Game.GetLanguageByKey("CharUI1000015"),
                                      DBStore.instance.ChatBaseDic()[8].Value),
                        SendReqChatVoiceCode);
                }
                else
                {
                    proxy.SendReqChat(GetVoiceSign(), 1);
                    mInput1.value = string.Empty;
                    mInput2.value = string.Empty;
                    mInput3.value = string.Empty;
                }
            }
            else if (ChatType == 2) //私聊
            {
                if (ChatWhisper != null)
                {
                    for (int i = 0; i < proxy.GetBlackNameList().Count; ++i)
                    {
                        if (proxy.GetBlackNameList()[i].id == ChatWhisper.data.user.id)
                        {
                            Game.GetAudioManager().PlayUIAudio(1002);
                            Facade.Instance.SendNotification(1114117,
                                Game.GetLanguageByKey("CharUI1000017"));
                            return;
                        }
                    }
                    if (ChatWhisper.data.user.id == data1.userID)
                    {
                        Debug.Log("不能和自己说话");
                        return;
                    }
                    Game.GetAudioManager().PlayUIAudio(1001);
                    proxy.SendReqChat(GetVoiceSign(), 2, ChatWhisper);
                    mInput1.value = string.Empty;
                    mInput2.value = string.Empty;
                    mInput3.value = string.Empty;
                }
                else
                {
                    Game.GetAudioManager().PlayUIAudio(1002);
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("LingKai1015040"));
                }
            }
            else if (ChatType == 3) //军团
            {
                if (data1.leagueID > 0)
                {
                    Game.GetAudioManager().PlayUIAudio(1001);
                    proxy.SendReqChat(GetVoiceSign(), 3);
                    mInput1.value = string.Empty;
                    mInput2.value = string.Empty;
                    mInput3.value = string.Empty;
                }
                else
                {
                    Game.GetAudioManager().PlayUIAudio(1002);
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CharUI1000007"));
                }
            }
            else if (ChatType == 7)//阵营
            {
                if (data1.campID > 0)
                {
                    if (mFree <= 0)//钻石发送
                    {
                        ErrorCodeWnd.OpenSecondaryConfirmation(
                            string.Format(Game.GetLanguageByKey("CharUI1000015"),
                                          DBStore.instance.ChatBaseDic()[20].Value),
                            SendReqChatVoiceCodecamp);
                    }
                    else
                    {
                        Game.GetAudioManager().PlayUIAudio(1001);
                        proxy.SendReqChat(GetVoiceSign(), 7);
                        mInput1.value = string.Empty;
                        mInput2.value = string.Empty;
                        mInput3.value = string.Empty;
                    }
                }
                else
                {
                    Game.GetAudioManager().PlayUIAudio(1002);
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CharUI1000007"));
                }
            }
        }
        else
        {
            Game.GetAudioManager().PlayUIAudio(1002);
            Facade.Instance.SendNotification(1114117,
                string.Format(Game.GetLanguageByKey("CharUI1000008"), DBStore.instance.ChatBaseDic()[6].Value));
        }
    }
    private string GetVoiceSign()
    {
        // Builds the voice token from "[lyky", the seconds, the file url with a fixed host prefix
        // removed, and the file id, joined by '%'. Rows and the Voice click split it on '%'. For
        // example, 3 seconds and id 77 give the parts "[lyky", "3", path and "77".
        Debug.Log("发送消息：" + string.Format("[lyky%{0}%{1}%{2}", Voicelong, mImUploadFileResp.fileurl.Replace("http://f.aiwaya.cn:80/XLME",string.Empty), mImUploadFileResp.fileid));
        return string.Format("[lyky%{0}%{1}%{2}", Voicelong, mImUploadFileResp.fileurl.Replace("http://f.aiwaya.cn:80/XLME", string.Empty), mImUploadFileResp.fileid);
    }
    private void SendReqChatVoiceCode()
    {

        // Confirmation callback for paid world voice: checks and records the key 8 diamond spend,
        // then sends the token.
        if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, DBStore.instance.ChatBaseDic()[8].Value, false))
        {
            return;
        }
        PlayerProxy proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        proxy.SetDiamondUse(PlayerProxy.DiamondUse.WOLRD_SPEAK, 1, DBStore.instance.ChatBaseDic()[8].Value);
        this.proxy.SendReqChat(GetVoiceSign(), 1);

    }
    private void SendReqChatVoiceCodecamp()
    {

        // Camp counterpart of the paid voice send, using key 20's amount and channel 7.
        if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, DBStore.instance.ChatBaseDic()[20].Value, false))
        {
            return;
        }
        PlayerProxy proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        proxy.SetDiamondUse(PlayerProxy.DiamondUse.WOLRD_SPEAK, 1, DBStore.instance.ChatBaseDic()[20].Value);
        this.proxy.SendReqChat(GetVoiceSign(), 7);

    }
    //拖动
    float Dragdata = 0;
    /// <summary>
    /// Dragdata and Dragdatax sum the finger's vertical and horizontal movement since the mic
    /// press; Dragtime is the hold timer read by Update.
    /// </summary>
    float Dragdatax = 0;
    float Dragtime = 0;
    private void DealDragUIButton(GameObject clickBtn, Vector2 delta)
    {
        // Dragging more than 120 units off the mic on either axis while recording cancels the
        // recording: the overlay closes and EndVoice(false) discards the file. For example, upward
        // drags of 50 and then 80 total 130 and cancel.
        if (clickBtn.name.Equals("BtnMic"))
        {
            Dragdata += delta.y;
            Dragdatax += delta.x;
            if (Math.Abs(Dragdata) > 120 || Math.Abs(Dragdatax) > 120)
            {
                if (mPanelVoice.gameObject.activeSelf)
                {
                    Debug.Log("移动关闭");
                    Dragdata = 0;
                    Dragdatax = 0;
                    mPanelVoice.gameObject.SetActive(false);
                    EndVoice(false);
                }
            }
        }
        if (clickBtn.name.Equals("BtnMic1"))
        {
            Dragdata += delta.y;
            Dragdatax += delta.x;
            if (Math.Abs(Dragdata) > 120 || Math.Abs(Dragdatax) > 120)
            {
                if (mPanelVoice.gameObject.activeSelf)
                {
                    Debug.Log("移动关闭");
                    Dragdata = 0;
                    Dragdatax = 0;
                    mPanelVoice.gameObject.SetActive(false);
                    EndVoice(false);
                }
            }
        }
    }
    /// <summary>
    /// Find panel, shown by moving it to y 0 from BtnFindName, and only in private chat.
    /// </summary>
    public UIChatFind mUIChatFind;
    /// <summary>
    /// 点击事件
    /// </summary>
    /// <param name="clickBtn"></param>
    private void DealClickUIButton(GameObject clickBtn)
    {
        // Click dispatcher for every bound collider, chosen by the clicked object's name. Row
        // controls get their message by parsing an ancestor's name as the index into mChatList; if
        // parsing fails, the index stays 0.
        if (clickBtn.name.Equals("CloseBtn1"))
        {
            Game.GetAudioManager().PlayUIAudio(700007);
            if (ChatType == 1)
            {
                VIPProxy.mRewardRecordType = 0;
            }
            else
            {
                VIPProxy.mRewardRecordType = 1;
            }
            Game.GetUIManager().OpenWnd(PlayerGiftWnd.NAME, true, false, null, EUILayer.MaxLayer);
        }
        else if (clickBtn.name.Equals("CloseBtn"))
        {
            Game.GetAudioManager().PlayUIAudio(700007);
            // Closing acts only when the window is open. It animates back to the collapsed spot
            // and clears the inputs but keeps the channel.
            if (gameObject.transform.localPosition.x >= 475f) {
                PlayerShopWnd.AddPanelBoxPosEffect(gameObject, new Vector3(475f, 310f, 0f), new Vector3(-215, 310, 0));
                CloseBtn.SetActive(false);
                ShowText.SetActive(true);
                mInput1.value = string.Empty;
                mInput2.value = string.Empty;
                mInput3.value = string.Empty;
            }
        }
        else if (clickBtn.name.Equals("BtnGoing"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            int i = 0;
            int.TryParse(clickBtn.transform.parent.parent.parent.name, out i);
            // Type 998 opens its guild windows and requests their data. Type 999 first needs the
            // player level from guild table key 52.
            if (mChatList[i].Type == 998)
            {
                Game.GetUIManager().OpenWnd(GuildPreLobbyWnd.NAME, true, true, null, EUILayer.MaxLayer);
                Game.GetUIManager().OpenWnd(GuildBeastWnd.NAME, true, true, null, EUILayer.MaxLayer);
                GuildProxy proxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
                proxy.SendReqHasAward();
                proxy.SendReqMainGuildInfo();
                GuildBeastProxy proxy1 = Facade.Instance.RetrieveProxy(GuildBeastProxy.NAME) as GuildBeastProxy;
                proxy1.SendReqLeagueBossMonster();
            }
            if (mChatList[i].Type == 999)
            {
                PlayerProxy proxy1 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                if (proxy1.level < int.Parse(DBStore.instance.getGuildBase(52).Value))
                {
                    Facade.Instance.SendNotification(1114117,
                        //等级不足，军团至少需要%s级才能使用
                        Game.GetLanguageByKey("SystemLockCode1000001", new string[] { DBStore.instance.getGuildBase(52).Value, Game.GetLanguageByKey("GuildHallUI0032") }));
                    return;
                }
                Game.GetUIManager().OpenWnd(GuildPreLobbyWnd.NAME, true, true, null, EUILayer.MaxLayer);
                Game.GetUIManager().OpenWnd(PlayerGangWnd.NAME, true, true, null, EUILayer.MaxLayer);
            }
            // After any jump the window collapses the same way as with CloseBtn.
            PlayerShopWnd.AddPanelBoxPosEffect(gameObject, new Vector3(475f, 310f, 0f), new Vector3(-215, 310, 0));
            CloseBtn.SetActive(false);
            ShowText.SetActive(true);
            mInput1.value = string.Empty;
            mInput2.value = string.Empty;
            mInput3.value = string.Empty;
        }
        else if (clickBtn.name.Equals("BtnIcon"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            int i = 0;
            int.TryParse(clickBtn.transform.parent.parent.parent.name, out i);
            PlayerProxy proxy1 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            PlayerBaseInfo data1 = proxy1.playerBaseInfo;
            // Requests a profile only for player messages from someone other than the player.
            if (mChatList[i].Type != 4 && mChatList[i].Type != 998 && mChatList[i].Type != 999 && mChatList[i].data.user.id != data1.userID)
            {
                proxy.SendReqChatInfo(mChatList[i].data.user.id);
            }
        } //查看玩家
        else if (clickBtn.name.Equals("No"))
        {
            Game.GetAudioManager().PlayUIAudio(700007);
            // y 5000 moves the profile popup off screen.
            mPanelBuy.transform.localPosition = new Vector3(mPanelBuy.transform.localPosition.x, 5000, mPanelBuy.transform.localPosition.z);
        }

        else if (clickBtn.name.Equals("Yes1"))
        {//私聊
            mPanelBuy.transform.localPosition = new Vector3(mPanelBuy.transform.localPosition.x, 5000, mPanelBuy.transform.localPosition.z);
            // A blacklisted profile can't be messaged. Otherwise, at the level from chat key 6,
            // the window switches to private and targets a stub holding the profile's user.
            for (int i = 0; i < proxy.GetBlackNameList().Count; ++i)
            {
                if (proxy.GetBlackNameList()[i].id == proxy.mRPGData.user.id)
                {
                    Game.GetAudioManager().PlayUIAudio(1002);
                    Facade.Instance.SendNotification(1114117,
                        Game.GetLanguageByKey("CharUI1000017"));
                    return;
                }
            }
            PlayerProxy proxy1 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            PlayerBaseInfo data1 = proxy1.playerBaseInfo;
            if (data1.level >= DBStore.instance.ChatBaseDic()[6].Value)
            {
                ChatType = 2;
                PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BtnType1/Label").color = new Color(1, 1, 1);
                PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BtnType3/Label").color = new Color(1, 1, 1);
                PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BtnType2/Label").color = new Color(79f / 255, 57f / 255, 44f / 255);
                ClearAllData(true);
                ChatProxy.TChatMsgLK data = new ChatProxy.TChatMsgLK();
                data.data = new TChatMsg();
                data.data.user = proxy.mRPGData.user;
                SetChatObject(data);
                Game.GetAudioManager().PlayUIAudio(1001);
            }
            else
            {
                Game.GetAudioManager().PlayUIAudio(1002);
                Facade.Instance.SendNotification(1114117,
                    string.Format(Game.GetLanguageByKey("CharUI1000008"), DBStore.instance.ChatBaseDic()[6].Value));
            }
        }
        else if (clickBtn.name.Equals("Yes2"))
        {
            // Adds the profile's player to the blacklist, unless they are already on it.
            mPanelBuy.transform.localPosition = new Vector3(mPanelBuy.transform.localPosition.x, 5000, mPanelBuy.transform.localPosition.z);
            for (int i = 0; i < proxy.GetBlackNameList().Count; ++i)
            {
                if (proxy.GetBlackNameList()[i].id == proxy.mRPGData.user.id)
                {
                    Game.GetAudioManager().PlayUIAudio(1002);
                    Facade.Instance.SendNotification(1114117,
                        Game.GetLanguageByKey("CharUI1000016"));
                    return;
                }
            }
            Game.GetAudioManager().PlayUIAudio(1001);
            proxy.SendReqAddBlack(proxy.mRPGData.user.id);
        }
        else if (clickBtn.name.Equals("BtnType1"))
        {
            // Clicking the current tab does nothing. Switching also cancels a pending translate
            // long press, and tabs 2 to 4 also stop the popup's auto-hide timer.
            if (ChatType == 1)
            {
                return;
            }
            OnClickType1();
            DownChange = 0;
        }
        else if (clickBtn.name.Equals("BtnType2"))
        {
            if (ChatType == 2)
            {
                return;
            }
            OnClickType2();
            // Switching to private drops the previous target.
            SetChatObject(null);
            DownChange = 0;
            CloseChangeTime = 0f;
        }
        else if (clickBtn.name.Equals("BtnType3"))
        {
            if (ChatType == 3)
            {
                return;
            }
            OnClickType3();
            DownChange = 0;
            CloseChangeTime = 0f;
        }
        else if (clickBtn.name.Equals("BtnType4"))
        {
            if (ChatType == 7)
            {
                return;
            }
            OnClickType4();
            DownChange = 0;
            CloseChangeTime = 0f;
        }
        else if (clickBtn.name.Equals("BtnSetUp"))
        {
            DownChange = 0;
            CloseChangeTime = 0f;
            // Opening settings cancels both translate timers; the filter changes reach the ticker
            // when BtnCloseSet calls ClearAllData.
            mPanelSet.transform.position = Vector3.zero;
            mPanelSet.SetActive(true);
            InitDataChatSignSet();
        }
        else if (clickBtn.name.Equals("BtnCloseSet"))
        {
            mPanelSet.SetActive(false);
            ClearAllData(true);
        }
        else if (clickBtn.name.Equals("BtnSet1"))
        {
            // Each BtnSet toggles its static channel filter and redraws the lock sprites; the
            // ticker isn't rebuilt until settings close.
            if (ChatProxy.mChatSign1)
            {
                ChatProxy.mChatSign1 = false;
            }
            else
            {
                ChatProxy.mChatSign1 = true;
            }
            InitDataChatSignSet();
        }
        else if (clickBtn.name.Equals("BtnSet2"))
        {
            if (ChatProxy.mChatSign2)
            {
                ChatProxy.mChatSign2 = false;
            }
            else
            {
                ChatProxy.mChatSign2 = true;
            }
            InitDataChatSignSet();
        }
        else if (clickBtn.name.Equals("BtnSet3"))
        {
            if (ChatProxy.mChatSign3)
            {
                ChatProxy.mChatSign3 = false;
            }
            else
            {
                ChatProxy.mChatSign3 = true;
            }
            InitDataChatSignSet();
        }
        else if (clickBtn.name.Equals("BtnSet4"))
        {
            if (ChatProxy.mChatSign4)
            {
                ChatProxy.mChatSign4 = false;
            }
            else
            {
                ChatProxy.mChatSign4 = true;
            }
            InitDataChatSignSet();
        }
        else if (clickBtn.name.Equals("Voice"))//播放语音
        {
            // Plays a voice row. It marks the file id as heard in mHaveRequestList, hides the red
            // dot, moves the horn onto the button and makes this entry the only queued request.
            int i = 0;
            int.TryParse(clickBtn.transform.parent.parent.name, out i);
            ChatProxy.TChatMsgLK one = mChatList[i];
            int _sign = one.data.text.IndexOf("[lyky");
            if (_sign > -1)
            {
                string[] s = one.data.text.Split('%');
                long voiceId;
                if ((s.Length == 4 || s.Length == 5) && long.TryParse(s[3], out voiceId))
                {
                    proxy.mHaveRequestList[voiceId] = s;
                    PublicFunction.GetComponentByLocalPath<UISprite>(clickBtn.transform.parent.gameObject, "Red").gameObject.SetActive(false);
                    UISprite mHorn = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelShow/Horn");
                    mHorn.transform.position = new Vector3(
                        clickBtn.transform.position.x, clickBtn.transform.position.y, clickBtn.transform.position.z);
                    mHorn.transform.localPosition = mHorn.transform.localPosition - new Vector3(62, 0, 0);
                    PlayerProxy proxy1 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                    PlayerBaseInfo data1 = proxy1.playerBaseInfo;
                    if (one.bol)
                    {
                        UISprite criptHorn = PublicFunction.GetComponentByLocalPath<UISprite>(mHorn.gameObject, "VoiceBg");
                        criptHorn.spriteName = "SG_UI_BChat_talk0";
                    }
                    else
                    {
                        UISprite criptHorn = PublicFunction.GetComponentByLocalPath<UISprite>(mHorn.gameObject, "VoiceBg");
                        criptHorn.spriteName = "SG_UI_BChat_talk";
                    }
                    proxy.Playingbuyid = s[3];
                    proxy.mChatRequestList.Clear();
                    proxy.mChatRequestList.Add(s);
                    proxy.Playrequestobj = mHorn.gameObject;
                    // If nothing is playing, playback starts now. Otherwise the current playback
                    // is stopped with nowPlayues set, leaving this entry queued in
                    // mChatRequestList.
                    if (!proxy.isPlaying)
                    {
                        proxy.PlayChatRequest();
                    }
                    else
                    {
                        Debug.LogWarning("停止上一条语音");
                        proxy.nowPlayues = true;
                        proxy.isPlaying = false;
                        YunvaIM.YunVaImSDK.instance.RecordStopPlayRequest();
                    }
                }
            }
            else
            {
                Debug.LogWarning("未找到");
            }
        }
        else if (clickBtn.name.Equals("BtnSend"))
        {
            PlayerProxy proxy1 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            PlayerBaseInfo data1 = proxy1.playerBaseInfo;
            // A text send needs the level from chat key 6, a byte length within key 1 counted with
            // Encoding.Default, and a clear cooldown. The cooldown is then set before the channel
            // branch.
            if (data1.level >= DBStore.instance.ChatBaseDic()[6].Value)
            {
                if (System.Text.Encoding.Default.GetBytes(mInput1.value).Length > DBStore.instance.ChatBaseDic()[1].Value)
                {
                    Game.GetAudioManager().PlayUIAudio(1002);
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Des0xD104"));
                    return;
                }
                if (ChatCD > 0)
                {
                    Game.GetAudioManager().PlayUIAudio(1002);
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Des0xD106"));
                    return;
                }
                ChatCD = 1;
                // Each channel reads its own box and does nothing when it is empty; world and camp
                // share mInput1. With no free sends left, a confirmation asks to pay and its
                // callback sends.
                if (ChatType == 1 && mInput1.value != string.Empty)
                {//世界
                    Game.GetAudioManager().PlayUIAudio(1001);
                    if (mFree <= 0)//钻石发送
                    {
                        ErrorCodeWnd.OpenSecondaryConfirmation(
                            string.Format(Game.GetLanguageByKey("CharUI1000015"),
                                          DBStore.instance.ChatBaseDic()[8].Value),
                            SendReqChatCode);
                    }
                    else
                    {
                        proxy.SendReqChat(mInput1.value, 1);
                        mInput1.value = string.Empty;
                        mInput2.value = string.Empty;
                        mInput3.value = string.Empty;
                    }

                }
                else if (ChatType == 2 && mInput2.value != string.Empty) //私聊
                {
                    if (ChatWhisper != null)
                    {
                        for (int i = 0; i < proxy.GetBlackNameList().Count; ++i)
                        {
                            if (proxy.GetBlackNameList()[i].id == ChatWhisper.data.user.id)
                            {
                                Game.GetAudioManager().PlayUIAudio(1002);
                                Facade.Instance.SendNotification(1114117,
                                    Game.GetLanguageByKey("CharUI1000017"));
                                return;
                            }
                        }
                        if (ChatWhisper.data.user.id == data1.userID)
                        {
                            Debug.Log("不能和自己说话");
                            return;
                        }
                        Game.GetAudioManager().PlayUIAudio(1001);
                        proxy.SendReqChat(mInput2.value, 2, ChatWhisper);
                        mInput1.value = string.Empty;
                        mInput2.value = string.Empty;
                        mInput3.value = string.Empty;
                    }
                    else
                    {
                        Game.GetAudioManager().PlayUIAudio(1002);
                        Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("LingKai1015040"));
                    }

                }
                else if (ChatType == 3 && mInput3.value != string.Empty)
                { //军团
                    if (data1.leagueID > 0)
                    {
                        Game.GetAudioManager().PlayUIAudio(1001);
                        proxy.SendReqChat(mInput3.value, 3);
                        mInput1.value = string.Empty;
                        mInput2.value = string.Empty;
                        mInput3.value = string.Empty;
                    }
                    else
                    {
                        Game.GetAudioManager().PlayUIAudio(1002);
                        Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CharUI1000007"));
                    }
                }
                else if (ChatType == 7 && mInput1.value != string.Empty)
                { //阵营
                    if (data1.campID > 0)
                    {
                        if (mFree <= 0)//钻石发送
                        {
                            ErrorCodeWnd.OpenSecondaryConfirmation(
                                string.Format(Game.GetLanguageByKey("CharUI1000015"),
                                              DBStore.instance.ChatBaseDic()[20].Value),
                                SendReqChatCodecamp);
                        }
                        else
                        {
                            Game.GetAudioManager().PlayUIAudio(1001);
                            proxy.SendReqChat(mInput1.value, 7);
                            mInput1.value = string.Empty;
                            mInput2.value = string.Empty;
                            mInput3.value = string.Empty;
                        }
                    }
                    else
                    {
                        Game.GetAudioManager().PlayUIAudio(1002);
                        Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Des0xC401"));
                    }
                }
            }
            else
            {
                Game.GetAudioManager().PlayUIAudio(1002);
                Facade.Instance.SendNotification(1114117,
                    string.Format(Game.GetLanguageByKey("CharUI1000008"), DBStore.instance.ChatBaseDic()[6].Value));
            }
        }
        else if (clickBtn.name.Equals("Label") || clickBtn.name.Equals("Text"))
        {
            // A click on a text or label resolves the NGUI url under the touch point and opens a
            // tip for it through VIPProxy.OpenTipById; clicks outside a url do nothing.
            UILabel ulLabel = clickBtn.GetComponent<UILabel>();
            if (ulLabel != null)
            {
                string value = ulLabel.GetUrlAtPosition(UICamera.lastHit.point);

                if (!string.IsNullOrEmpty(value))
                {
                    int ivalue = 0;
                    int.TryParse(value, out ivalue);
                    VIPProxy vipproxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
                    if (vipproxy != null)
                    {
                        Game.GetAudioManager().PlayUIAudio(1001);
                        vipproxy.OpenTipById(ivalue);
                    }

                }
            }
        }
        else if (clickBtn.name.Equals("BtnFindName"))
        {
            // The find panel opens only in private chat.
            if (ChatType != 2)
            {
                return;
            }
            mUIChatFind.transform.localPosition = new Vector3(mUIChatFind.transform.localPosition.x, 0, 0);
            mUIChatFind.gameObject.SetActive(true);
            mUIChatFind.Init();
        }
        else if (clickBtn.name.Equals("LanChange"))
        {
            // Chooses between translate and restore by comparing the popup's label with the two
            // texts Update put there. Translate saves the original under ChangeLanguageKey before
            // the request starts; restore writes it back, drops the saved copy and rebuilds in
            // place.
            if (SendLanguageChangeWait)
            {
                return;
            }
            int i = 0;
            int.TryParse(clickBtn.transform.parent.parent.name, out i);
            if (PublicFunction.GetComponentByLocalPath<UILabel>(clickBtn.gameObject, "sprbtn/Label").text == Game.GetLanguageByKey("Translate00001"))
            {
                clickBtn.transform.gameObject.SetActive(false);
                proxy.mGSTNotifyChatListAllChangeDic[ChangeLanguageKey] = mChatList[i].data.text;
                CloseChangeTime = 0;
                StartCoroutine(PostLanguageChange(mChatList[i].data.text));
            }
            else if (PublicFunction.GetComponentByLocalPath<UILabel>(clickBtn.gameObject, "sprbtn/Label").text == Game.GetLanguageByKey("Translate00002")) {
                clickBtn.transform.gameObject.SetActive(false);
                // Restore also clears SendLanguageChangeWait, so a translate result still in
                // flight is discarded when it arrives.
                mChatList[i].data.text = proxy.mGSTNotifyChatListAllChangeDic[ChangeLanguageKey];
                proxy.mGSTNotifyChatListAllChangeDic.Remove(ChangeLanguageKey);
                ChangeLanguageKey = null;
                mclipOffset = wrap.transform.parent.GetComponent<UIPanel>().clipOffset;
                mlocalPosition = wrap.transform.parent.localPosition;
                ClearAllData(false);
                CloseChangeTime = 0;
                SendLanguageChangeWait = false;
                wrap.transform.parent.GetComponent<UIPanel>().clipOffset = mclipOffset;
                wrap.transform.parent.localPosition = mlocalPosition;
            }
        }
        else if (clickBtn.name.Equals("CloseLanChange"))
        {
            CloseChangeTime = 0;
            clickBtn.transform.parent.gameObject.SetActive(false);
        }
        else if (clickBtn.name.Equals("Name"))
        {
            // In private chat, a url in the name label holds a sender id, and the first message
            // from that sender becomes the whisper target. Other channels ignore name clicks.
            UILabel ulLabel = clickBtn.GetComponent<UILabel>();
            if (ulLabel != null)
            {
                string value = ulLabel.GetUrlAtPosition(UICamera.lastHit.point);
                if (!string.IsNullOrEmpty(value) && ChatType == 2)
                {
                    Debug.Log("Tid = " + value);
                    int mId = 0;
                    int.TryParse(value, out mId);
                    for (int i = 0; i < mChatList.Count; i++)
                    {
                        if (mChatList[i].data.user.id == mId)
                        {
                            Game.GetAudioManager().PlayUIAudio(1001);
                            SetChatObject(mChatList[i]);
                            break;
                        }
                    }
                }
            }
        }

    }
    /// <summary>
    /// 设置私聊目标
    /// </summary>
    public void SetWhisperGoal(int id, string name)
    {
        // Order matters: OpenChat rebuilds on world, OnClickType2 switches to private, and only
        // then is the target set, from a stub built from the given id and name.
        OpenChat();
        OnClickType2();
        ChatProxy.TChatMsgLK one = new ChatProxy.TChatMsgLK();
        one.Type = 2;
        one.data = new TChatMsg();
        one.data.user = new TChatUser();
        one.data.user.id = (uint)id;
        one.data.user.name = name;
        SetChatObject(one);
    }
    public void OnClickType1()
    {
        // Tab switch shared by the four OnClickType methods. Only private shows BtnFindName, and
        // the horn is hidden because the rows are rebuilt. The chosen tab label turns dark and the
        // others white, then the channel is rebuilt and its unread flag and marker cleared.
        GameObject BtnFindName = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/BtnFindName").gameObject;
        BtnFindName.SetActive(false);
        UISprite HornBG = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelShow/Horn");
        HornBG.gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BtnType2/Label").color = new Color(1, 1, 1);
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BtnType3/Label").color = new Color(1, 1, 1);
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BtnType4/Label").color = new Color(1, 1, 1);
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BtnType1/Label").color = new Color(79f / 255, 57f / 255, 44f / 255);
        Game.GetAudioManager().PlayUIAudio(1001);
        ChatType = 1;
        ClearAllData(true);
        proxy.GunMain1 = false;
        GunMain1.enabled = false;
    }
    public void OnClickType2()
    {
        GameObject BtnFindName = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/BtnFindName").gameObject;
        // Private is the only channel that shows the find button.
        BtnFindName.SetActive(true);
        UISprite HornBG = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelShow/Horn");
        HornBG.gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BtnType1/Label").color = new Color(1, 1, 1);
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BtnType3/Label").color = new Color(1, 1, 1);
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BtnType4/Label").color = new Color(1, 1, 1);
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BtnType2/Label").color = new Color(79f / 255, 57f / 255, 44f / 255);
        Game.GetAudioManager().PlayUIAudio(1001);
        ChatType = 2;
        ClearAllData(true);
        proxy.GunMain2 = false;
        GunMain2.enabled = false;
    }
    public void OnClickType3()
    {
        GameObject BtnFindName = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/BtnFindName").gameObject;
        BtnFindName.SetActive(false);
        UISprite HornBG = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelShow/Horn");
        HornBG.gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BtnType1/Label").color = new Color(1, 1, 1);
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BtnType2/Label").color = new Color(1, 1, 1);
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BtnType4/Label").color = new Color(1, 1, 1);
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BtnType3/Label").color = new Color(79f / 255, 57f / 255, 44f / 255);
        Game.GetAudioManager().PlayUIAudio(1001);
        // Legion tab: same steps as the other OnClickType methods, clearing flag and marker 3.
        ChatType = 3;
        ClearAllData(true);
        proxy.GunMain3 = false;
        GunMain3.enabled = false;
    }
    public void OnClickType4()
    {
        GameObject BtnFindName = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/BtnFindName").gameObject;
        BtnFindName.SetActive(false);
        UISprite HornBG = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelShow/Horn");
        HornBG.gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BtnType1/Label").color = new Color(1, 1, 1);
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BtnType2/Label").color = new Color(1, 1, 1);
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BtnType3/Label").color = new Color(1, 1, 1);
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BtnType4/Label").color = new Color(79f / 255, 57f / 255, 44f / 255);
        Game.GetAudioManager().PlayUIAudio(1001);
        // Camp tab: same steps, using channel 7 and clearing flag and marker 4.
        ChatType = 7;
        ClearAllData(true);
        proxy.GunMain4 = false;
        GunMain4.enabled = false;
    }
}
