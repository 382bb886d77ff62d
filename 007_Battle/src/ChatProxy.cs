/*
 * Keeps the client's chat state for a NetProxy. It sends chat, private-chat, blacklist and log
 * requests to the game server, and decodes the replies and pushes that HandleMSG routes back to
 * it. Each decoded message becomes a TChatMsgLK inserted at the head of mGSTNotifyChatListAll, so
 * that list runs newest first, and the handler then raises a notification for views. Views read
 * filtered, capped copies through the GetGSTNotifyChatListAll overloads. The player's own messages
 * are echoed locally at send time, and the server's copies of them, like messages from blacklisted
 * users, are dropped. Voice messages are downloaded and transcribed through YunVaImSDK before they
 * are inserted, and may be queued for one-at-a-time playback by PlayChatRequest.
 */
using UnityEngine;
using System.Collections;
using OneBuf.Meta;
using System.Collections.Generic;
using System.IO;
using CALNEREN.Interfaces;
using SanGuo.DB;
using SanGuo.Protocol;
using System;
using YunvaIM;
using System.Text;

public class ChatProxy : NetProxy {
	/// <summary>
	/// Proxy name passed to the base constructor. PlayerProxy.NAME is used the same way with
	/// RetrieveProxy further down.
	/// </summary>
	public static string NAME = "ChatProxy";
	/// <summary>System notice kinds: the ChatNotice row id a notice carries in dwType.</summary>
	public enum eLNOTICETYPE
	{
		DRAGON_SYSTEM = 1,
		Bad_Raine = 2,
	}

	public ChatProxy()
		: base(NAME)
	{
	}
    public bool isRecvData=false;
    /// <summary>
    ///  消息列表
    /// </summary>
    public Dictionary<string, string> mGSTNotifyChatListAllChangeDic;
    /// <summary>
    /// All chat entries across channels, newest at index 0. Every producer uses Insert(0, ...), and
    /// the log handlers re-sort by descending stime to keep that order.
    /// </summary>
    public List<TChatMsgLK> mGSTNotifyChatListAll = new List<TChatMsgLK>();
    /// <summary>
    /// Latest notice or camp (Zhenying) entry. Each new one replaces the previous value, while the
    /// entry also stays in the full list.
    /// </summary>
    public TChatMsgLK mGSTNotifyChatListFu;
    /// <summary>
    /// 各个频道的标志
    /// </summary>
    public bool GunMain1 = false;
    /// <summary>
    /// These flags are only ever set to true in this class. GunMain1 marks WORLD1, GunMain2 Lego,
    /// GunMain3 KANTuwang and the 998/999 notices, and GunMain4 Xitong. Nothing here resets them.
    /// </summary>
    public bool GunMain2 = false;
    public bool GunMain3 = false;
    public bool GunMain4 = false;
    public static bool mChatSign1 = true;
    public static bool mChatSign2 = true;
    public static bool mChatSign3 = true;
    public static bool mChatSign4 = true;
    /// <summary>
    /// Set only by ChatNotice 14 in RetrunChatDataZt2. The countdown parsed from field 0 goes into
    /// mLeagueFightLessTime, and the notice timestamp goes into mLeagueFightOpenMainLessTime.
    /// </summary>
    public uint mLeagueFightOpenMainLessTime = 0;
    public int mLeagueFightLessTime = 0;


        
    /// <summary>
    /// Returns the fixed id list declared at the end of the class. Every id there also needs a
    /// branch in HandleMSG, or its message is received and ignored.
    /// </summary>
    public override IList<int> ListMSGInterests()
    {
        return mListMSGInitersts;
    }

	/// <summary>
	/// Routes each reply to its handler by id. The checks are separate ifs, but each id matches
	/// exactly one branch. The body is cast with as, so a body of another type arrives as null, and
	/// most handlers treat that as an early return.
	/// </summary>
	public override void HandleMSG(INotification notification)
	{
		Debug.Log("Return.ID = " + notification.ID);
		NetEventData data = notification.Body as NetEventData;
        
		if (notification.ID == ProtoIndexes.S_CHATLOG_RETURN)
		{//收到私聊记录返回
            RetrunAckChatLog(data);
		}
		if (notification.ID == ProtoIndexes.CHAT_DATA_RETURN_ZT)
		{//收到聊天数据返回
			RetrunChatDataZt(data);
		}
		if (notification.ID == ProtoIndexes.CHAT_DATA_RETURN_ZT1)
		{//收到聊天数据返回
            RetrunChatDataZt1(data);
		}
        if (notification.ID == ProtoIndexes.CHAT_DATA_RETURN_ZT_SYS)
        {//收到聊天数据返回
            RetrunChatDataZt2(data);
        }
		if (notification.ID == ProtoIndexes.S_CHATINFO_RETURN)
		{//收到玩家1V1信息
			RetrunAckChatInfo(data);
		}
		if (notification.ID == ProtoIndexes.S_CHAT_RETURN)
		{//发送聊天信息成功
			RetrunAckChat(data);
		}
		if (notification.ID == ProtoIndexes.S_ADDBLACK_RETURN)
		{//添加黑名单成功
			RetrunAckAddBlack(data);
		}
		if (notification.ID == ProtoIndexes.S_DELBLACK_RETURN)
		{//移除黑名单成功
			RetrunAckDelBlack(data);
		}
		if (notification.ID == ProtoIndexes.S_BLACKLIST_RETURN)
		{//黑名单数据返回
			RetrunAckBlackList(data);
		}
        if (notification.ID == ProtoIndexes.Ack_RolesFormInfo)
        {
            HandleAckRolesFormInfo(data);
        }
        if (notification.ID == ProtoIndexes.NG_ACKLEAGUECHATLOG_RETURN)
        {//收到军团聊天记录
            RetrunAckLeagueChatLog(data);
        }
	}

    /// <summary>
    /// 发送军团通知
    /// </summary>
    /// <param name="text"></param>
    public void SendLegionAnnouncementModify(string text)
    {
        // The row-1 value of ChatBaseDic minus 60 is the character budget for the announcement; a
        // value of 160 gives a budget of 100. A value under 60 makes the budget negative, and
        // Substring then throws.
        int chatLegionNum = DBStore.instance.ChatBaseDic()[1].Value;
        chatLegionNum -= 60;
        // The length is clamped to the budget. With a budget of 100, a 150-character text keeps
        // its first 100 characters and a 30-character text is kept whole.
        int temp = text.Length;
        if (temp > chatLegionNum)
        {
            temp = chatLegionNum;
        }
        text = text.Substring(0, temp);
        string strshow = string.Format(Game.GetLanguageByKey("LingKai1015002"), text);
        // Overflow is judged by the byte count in the platform default encoding, not by
        // characters. So multibyte text can get the ellipsis without being cut: 40 characters of 3
        // bytes each make 120 bytes, which is at least 100.
        if (Encoding.Default.GetBytes(text).Length >= chatLegionNum)
        {
            strshow += "...";
        }
        // Sent on the KANTuwang channel through SendReqChat, which also echoes it into the list at
        // once.
        SendReqChat(strshow, (ushort)ChetchankangID.KANTuwang);
    }

    /// <summary>
    /// 删除系统消息
    /// </summary>
    public void RemovemGSTNotifyChatListAll()
    {
        // Walks backwards so that removing an entry does not shift entries still to be visited.
        // KANTuwang and types 997–999 are the same group that GetGSTNotifyChatListAll(KANTuwang)
        // returns together.
        for (int i = mGSTNotifyChatListAll.Count - 1; i >= 0; i--)
        {
            if (mGSTNotifyChatListAll[i].Type == ChetchankangID.KANTuwang 
                || mGSTNotifyChatListAll[i].Type == 997 
                || mGSTNotifyChatListAll[i].Type == 998 
                || mGSTNotifyChatListAll[i].Type == 999)
            {
                mGSTNotifyChatListAll.Remove(mGSTNotifyChatListAll[i]);
            }
        }
        // Views learn of the removal through CHAT_DATA_RETURN_ZT1, the same id the notice handlers
        // raise.
        SendNotification(ProtoIndexes.CHAT_DATA_RETURN_ZT1);
    }
    /// <summary>
    /// 删除
    /// </summary>
    public void RemovemGSTNotifyChatListAll(int type)
    {
        // Same backward removal, limited to one Type value. If nothing matches, the list is
        // unchanged but the notification is still sent.
        for (int i = mGSTNotifyChatListAll.Count - 1; i >= 0; i--)
        {
            if (mGSTNotifyChatListAll[i].Type == type)
            {
                mGSTNotifyChatListAll.Remove(mGSTNotifyChatListAll[i]);
            }
        }
        SendNotification(ProtoIndexes.CHAT_DATA_RETURN_ZT1);
    }


    /// <summary>
    /// Builds a capped view of one channel from the newest-first list, so the first N matches are
    /// the N most recent. Caps come from ChatBaseDic by ChatSetupID. Once a match cannot be added,
    /// the loop breaks instead of scanning the rest.
    /// </summary>
    public List<TChatMsgLK> GetGSTNotifyChatListAll(int type)
    {
        List<TChatMsgLK> LoadGSTNotifyChatListAll = new List<TChatMsgLK>();
        for (int i = 0; i < mGSTNotifyChatListAll.Count; i++)
        {
            // Asking for KANTuwang also pulls in entries of types 997, 998 and 999, all counted
            // against the ALL cap. Example: with ALL at 30 and 40 such entries, the 30 newest are
            // returned and the loop stops at the 31st.
            if (type == ChetchankangID.KANTuwang)
            {
                if (type == mGSTNotifyChatListAll[i].Type 
                    || mGSTNotifyChatListAll[i].Type == 998 
                    || mGSTNotifyChatListAll[i].Type == 999 
                    || mGSTNotifyChatListAll[i].Type == 997)
                {

                    if (LoadGSTNotifyChatListAll.Count < DBStore.instance.ChatBaseDic()[ChatSetupID.LiaoTIanCap].Value
                        && type == ChetchankangID.WORLD1)
                    {
                        LoadGSTNotifyChatListAll.Add(mGSTNotifyChatListAll[i]);
                        continue;
                    }
                    if (LoadGSTNotifyChatListAll.Count < DBStore.instance.ChatBaseDic()[ChatSetupID.LiaoTIanCap2].Value
                       && type == ChetchankangID.Lego)
                    {
                        LoadGSTNotifyChatListAll.Add(mGSTNotifyChatListAll[i]);
                        continue;
                    }
                    if (LoadGSTNotifyChatListAll.Count < DBStore.instance.ChatBaseDic()[ChatSetupID.ALL].Value
                        &&
                        (type == ChetchankangID.KANTuwang
                         || type == 998
                         || type == 999
                         || type == 997))
                    {
                        LoadGSTNotifyChatListAll.Add(mGSTNotifyChatListAll[i]);
                        continue;
                    }
                    break;
                }
            }
            else
            {
                // Other requests take exact Type matches only. WORLD1 and Xitong share the
                // LiaoTIanCap limit, Lego uses LiaoTIanCap2, and 997–999 use ALL. A match of any
                // type with no branch here reaches the break at once.
                if (type == mGSTNotifyChatListAll[i].Type)
                {
                    if (LoadGSTNotifyChatListAll.Count < DBStore.instance.ChatBaseDic()[ChatSetupID.LiaoTIanCap].Value
                        && type == ChetchankangID.WORLD1)
                    {
                        LoadGSTNotifyChatListAll.Add(mGSTNotifyChatListAll[i]);
                        continue;
                    }
                    if (LoadGSTNotifyChatListAll.Count < DBStore.instance.ChatBaseDic()[ChatSetupID.LiaoTIanCap2].Value
                        && type == ChetchankangID.Lego)
                    {
                        LoadGSTNotifyChatListAll.Add(mGSTNotifyChatListAll[i]);
                        continue;
                    }
                    if (LoadGSTNotifyChatListAll.Count < DBStore.instance.ChatBaseDic()[ChatSetupID.LiaoTIanCap].Value
                        && type == ChetchankangID.Xitong)
                    {
                        LoadGSTNotifyChatListAll.Add(mGSTNotifyChatListAll[i]);
                        continue;
                    }
                    if (LoadGSTNotifyChatListAll.Count < DBStore.instance.ChatBaseDic()[ChatSetupID.ALL].Value)
                    {
                        if (type == ChetchankangID.KANTuwang 
                            || type == 998
                            || type == 999
                            || type == 997)
                        {
                            LoadGSTNotifyChatListAll.Add(mGSTNotifyChatListAll[i]);
                            continue;
                        }
                    }
                    break;
                }
            }
           
        }
        // Returns a new list, so the caller can reorder or trim it without touching
        // mGSTNotifyChatListAll; the entries themselves are shared.
        return new List<TChatMsgLK>(LoadGSTNotifyChatListAll);
    }

    public List<TChatMsgLK> GetGSTNotifyChatListAll(int type, int id)
    {
        List<TChatMsgLK> LoadGSTNotifyChatListAll = new List<TChatMsgLK>();
        // Merges WORLD1 and Zhenying entries up to the LiaoTIanCap count. Unlike the one-argument
        // overload, it keeps iterating past the cap and just adds nothing more.
        for (int i = 0; i < mGSTNotifyChatListAll.Count; i++)
        {
            if (LoadGSTNotifyChatListAll.Count < DBStore.instance.ChatBaseDic()[ChatSetupID.LiaoTIanCap].Value)
            {
                if (mGSTNotifyChatListAll[i].Type == ChetchankangID.WORLD1
                     || mGSTNotifyChatListAll[i].Type == ChetchankangID.Zhenying)
                {
                    LoadGSTNotifyChatListAll.Add(mGSTNotifyChatListAll[i]);
                }
            }
        }
        return new List<TChatMsgLK>(LoadGSTNotifyChatListAll);
    }

    
	/// <summary>
	/// Everything except Zhenying entries and entries with bol set, kept newest first and uncapped.
	/// Entries with bol set include own voice echoes from MyselfChatData and private entries
	/// flagged true.
	/// </summary>
	public List<TChatMsgLK> GetGSTNotifyChatListAll()
	{
        List<TChatMsgLK> TempList = new List<TChatMsgLK>();
		for (int i = 0; i < mGSTNotifyChatListAll.Count; i++)
		{
            if (mGSTNotifyChatListAll[i].Type != ChetchankangID.Zhenying 
                && mGSTNotifyChatListAll[i].bol == false)
                TempList.Add(mGSTNotifyChatListAll[i]);
			
		}
        return new List<TChatMsgLK>(TempList);
	}
	/// <summary>
	/// Handles a pushed batch of player chat. Own messages, blacklisted senders and channel 6 are
	/// filtered out. Voice messages are finished later in SDK callbacks, while plain text is
	/// inserted during this call. Both paths end by raising CHAT_DATA_RETURN_ZT.
	/// </summary>
	private void RetrunChatDataZt(NetEventData data)
	{
        if (data == null)
        {
            return;
        }
        if (data.head.uMsgErrno != 0)
        {
            Debug.LogWarning("失败：" + data.head.uMsgErrno);
            return;
        }
        GSTNotifyChat mGSTNotifyChatList = new GSTNotifyChat();
        System.IO.MemoryStream ms = new System.IO.MemoryStream();
        // The payload is copied into a memory stream and rewound to the start before
        // deserialising, because the serializer reads from the stream's current position. Every
        // reply handler below decodes this way.
        ms.Write(data.buf, 0, data.len);
        ms.Seek(0, System.IO.SeekOrigin.Begin);
        ProtocolSerializer ser = new ProtocolSerializer();
        mGSTNotifyChatList = ser.Deserialize(ms, null, typeof(GSTNotifyChat)) as GSTNotifyChat;
        int ddvoice = 0;
        bool isVioce = false;
        // Indexes already handled (own or voice), so the plain-text pass below skips them.
        List<int> skipIndexes = new List<int>();
        
        for (int i = 0; i < mGSTNotifyChatList.msg.Count; i++)
        {
            PlayerProxy mPlayerProxy = (PlayerProxy)this.Facade.RetrieveProxy(PlayerProxy.NAME);
            PlayerBaseInfo mPlayerBaseInfo = mPlayerProxy.playerBaseInfo;
            // Messages from the player's own userID are dropped because MyselfChatData inserted
            // them when they were sent.
            if (mGSTNotifyChatList.msg[i].user.id == mPlayerBaseInfo.userID)
            {
                Debug.LogWarning("这句话是自己发送的，屏蔽掉");
                skipIndexes.Add(i);
                continue;
            }
            // A text that contains the "[lyky" marker and splits on '%' into exactly four parts is
            // a voice message. Part 2 completes the download address and part 3 names the local
            // .amr file.
            int index = mGSTNotifyChatList.msg[i].text.IndexOf("[lyky");
            if (index > -1)
            {
                string[] strTags = mGSTNotifyChatList.msg[i].text.Split('%');
                // IsPlainFileName stops part 3 from carrying a directory or invalid characters,
                // because it is joined into a path under persistentDataPath. A marker text that
                // fails these checks is not skipped and goes through the plain-text pass instead.
                if (strTags.Length == 4 && IsPlainFileName(strTags[3]))
                {
                    ddvoice = i;
                    // Copy of i for the callbacks. A for-loop variable is one variable shared by
                    // all iterations, so a captured i would hold msg.Count by the time the
                    // download finishes.
                    int msgIndex = i;
                    skipIndexes.Add(i);
                    isVioce = true;
                    // The download comes first. Speech recognition starts only inside the download
                    // callback, and the message is inserted only after recognition reports back,
                    // whether it succeeded or not. A failed download leaves the message out
                    // entirely.
                    YunVaImSDK.instance.DownLoadFileRequest(
                        "http://f.aiwaya.cn:80/XLME" + strTags[2], //文件ID
                        string.Format("{0}/{1}.amr", Application.persistentDataPath, strTags[3]), //将要下载保存在本地的文件路径（可选，默认保存在路径 SDCard/im/amr/filename.amr），
                        strTags[3], //下载成功或失败都会回调的自定义参数, 任意字符串都可以，
                        (data4) => {
                            if (data4.result == 0)
                            {
                                YunVaImSDK.instance.SpeechSetLanguage(Yvimspeech_language.im_speech_zn, yvimspeech_outlanguage.im_speechout_simplified);
                                // The second argument is a millisecond timestamp string. The
                                // recognition language is set through SpeechSetLanguage just
                                // before this call.
                                YunVaImSDK.instance.SpeechStartRequest(string.Format("{0}/{1}.amr", Application.persistentDataPath, strTags[3]), 
                                    ((long)System.DateTime.Now.Subtract(System.DateTime.Parse("1970-1-1")).TotalMilliseconds).ToString(),
                                    (data3) =>
                                    {
                                    if (data3.result == 0)
                                    {
                                        Debug.Log("识别成功，识别内容:" + data3.text + "文件名：" + strTags[3]);
                                        // A recognised transcript is appended as a fifth '%'
                                        // field, so the stored text becomes parts 0–3 followed by
                                        // the transcript.
                                        mGSTNotifyChatList.msg[msgIndex].text = string.Format("{0}%{1}", mGSTNotifyChatList.msg[msgIndex].text, data3.text);

                                    }
                                    //文件路径不存在
                                    else if (data3.result == 3301)
                                    {
                                        Debug.Log("识别失败，原因:" + data3.msg);
                                    }
                                    else
                                    {
                                        Debug.Log("识别失败，原因:" + data3.msg);
                                    }
                                    // Runs for the single index msgIndex only, repeating the
                                    // per-message checks of the plain-text pass below.
                                    for (int k = msgIndex; k <= msgIndex; k++)
                                    {   
                                        TChatMsgLK mTChatMsgLK = new TChatMsgLK();
                                        bool isBlack = false;
                                        for (int j = 0; j < mBlackNameList.Count; j++)
                                        {
                                            if (mBlackNameList[j].id == mGSTNotifyChatList.msg[k].user.id)
                                            {
                                                isBlack = true;
                                                break;
                                            }
                                        }
                                        if (isBlack)
                                        {
                                            continue;
                                        }
                                        mTChatMsgLK.data = mGSTNotifyChatList.msg[k];
                                        mTChatMsgLK.Type = mGSTNotifyChatList.channel;
                                        mTChatMsgLK.bol = false;
                                        // Channel 6 is shown as a tip instead of a chat entry. The
                                        // return also leaves the callback before the
                                        // CHAT_DATA_RETURN_ZT notification.
                                        if (mTChatMsgLK.Type == 6)
                                        {
                                            ((INotifier)this.Facade).SendNotification(ProtoIndexes.SHOW_TIPS_MESSAGE, string.Format(mTChatMsgLK.data.text, new string[0]));
                                            return;
                                        }
                                        if (mTChatMsgLK.Type == ChetchankangID.Zhenying)
                                        {
                                            mTChatMsgLK.data.text = "[FFC600]" + mTChatMsgLK.data.text;
                                            mGSTNotifyChatListFu = mTChatMsgLK;
                                        }
                                        if (mTChatMsgLK.Type == ChetchankangID.WORLD1)
                                        {
                                            GunMain1 = true;
                                        }
                                        else if (mTChatMsgLK.Type == ChetchankangID.Lego)
                                        {
                                            GunMain2 = true;
                                        }
                                        else if (mTChatMsgLK.Type == ChetchankangID.KANTuwang)
                                        {
                                            GunMain3 = true;
                                        }
                                        else if (mTChatMsgLK.Type == ChetchankangID.Xitong)
                                        {
                                            GunMain4 = true;
                                        }
                                        Debug.Log("Type = " + mTChatMsgLK.Type + "//text = " + mTChatMsgLK.data.text);
                                        mGSTNotifyChatListAll.Insert(0, mTChatMsgLK);
                                        // Auto-play queue: when IsOpenVoice is false and the push
                                        // setting for the message's channel has count 1, the voice
                                        // tags go into mChatRequestList. Playback starts if
                                        // nothing is playing, and PlayChatRequest then drains the
                                        // queue one clip per completion callback.
                                        if(!IsOpenVoice)
                                        {
                                            if (mTChatMsgLK.Type == ChetchankangID.WORLD1 && mPlayerProxy.pushDic[(uint)PushSettingID.LitChat].count == 1 &&!IsOpenVoice)
                                            {
                                                mChatRequestList.Add(strTags);
                                            }
                                            if (mTChatMsgLK.Type == ChetchankangID.Lego && mPlayerProxy.pushDic[(uint)PushSettingID.LegoChat].count == 1 && !IsOpenVoice)
                                            {
                                                mChatRequestList.Add(strTags);
                                            }
                                            if (mTChatMsgLK.Type == ChetchankangID.KANTuwang && mPlayerProxy.pushDic[(uint)PushSettingID.ALlChat].count == 1 && !IsOpenVoice)
                                            {
                                                mChatRequestList.Add(strTags);
                                            }
                                            if (mTChatMsgLK.Type == ChetchankangID.Xitong && mPlayerProxy.pushDic[(uint)PushSettingID.CampChat].count == 1 && !IsOpenVoice)
                                            {
                                                mChatRequestList.Add(strTags);
                                            }
                                            if (!isPlaying)
                                            {
                                                PlayChatRequest();
                                            }
                                        }
                                    }
                                    // Sent once per recognised voice message, including when the
                                    // sender is blacklisted and nothing was inserted.
                                    this.SendNotification(ProtoIndexes.CHAT_DATA_RETURN_ZT);
                                }, 0, string.Empty);
                            }
                            else
                            {                    
                                Debug.Log("下载失败");
                            }
                        });
                        
                }
            }
           
        }
        // Plain-text pass. It runs unless every message was skipped and at least one was voice, in
        // which case the callbacks send the notification later. Example: three messages, one own
        // and two voice, give three skipped indexes and no pass. A batch made only of own messages
        // still runs the pass and notifies with nothing added.
        if (!isVioce || mGSTNotifyChatList.msg.Count > skipIndexes.Count)
        {
            for (int i = 0; i < mGSTNotifyChatList.msg.Count; i++)
            {
                if (skipIndexes.Contains(i))
                {
                    continue;
                }
                TChatMsgLK mTChatMsgLK = new TChatMsgLK();
                bool isBlack = false;
                // Linear scan of the blacklist by user id. RetrunAckBlackList replaces this list,
                // and the add and delete replies edit it.
                for (int j = 0; j < mBlackNameList.Count; j++)
                {
                    if (mBlackNameList[j].id == mGSTNotifyChatList.msg[i].user.id)
                    {
                        isBlack = true;
                        break;
                    }
                }
                if (isBlack)
                {
                    continue;
                }
                mTChatMsgLK.data = mGSTNotifyChatList.msg[i];
                mTChatMsgLK.Type = mGSTNotifyChatList.channel;
                mTChatMsgLK.bol = false;
                // Same channel 6 rule as in the voice callback. Here the return also skips every
                // later message in the batch and the notification.
                if (mTChatMsgLK.Type == 6)
                {
                    ((INotifier)this.Facade).SendNotification(ProtoIndexes.SHOW_TIPS_MESSAGE, string.Format(mTChatMsgLK.data.text, new string[0]));
                    return;
                }
                if (mTChatMsgLK.Type == ChetchankangID.Zhenying)
                {
                    // Camp messages get the [FFC600] prefix, which edits the deserialised message
                    // text itself. They also become the latest entry in mGSTNotifyChatListFu.
                    mTChatMsgLK.data.text = "[FFC600]" + mTChatMsgLK.data.text;
                    mGSTNotifyChatListFu = mTChatMsgLK;
                }
                if (mTChatMsgLK.Type == ChetchankangID.WORLD1)
                {
                    GunMain1 = true;
                }
                else if (mTChatMsgLK.Type == ChetchankangID.Lego)
                {
                    GunMain2 = true;
                }
                else if (mTChatMsgLK.Type == ChetchankangID.KANTuwang)
                {
                    GunMain3 = true;
                }
                else if (mTChatMsgLK.Type == ChetchankangID.Xitong)
                {
                    GunMain4 = true;
                }
                Debug.Log("Type = " + mTChatMsgLK.Type + "//text = " + mTChatMsgLK.data.text);
                // Each message is inserted at the head, so the messages of one batch end up in
                // reverse batch order at the top of the list.
                mGSTNotifyChatListAll.Insert(0, mTChatMsgLK);

            }
            this.SendNotification(ProtoIndexes.CHAT_DATA_RETURN_ZT);
        }
    }
	/// <summary>
	/// 不能发送文字数据
	/// </summary>
	/// <param name="data">Data.</param>
	private void RetrunChatDataZt1(NetEventData data)
	{
		if (data == null)
		{
			return;
		}
		if (data.head.uMsgErrno != 0)
		{
			Debug.LogWarning("失败：" + data.head.uMsgErrno);
			return;
		}
		// Decodes a batch of system notices. Each numeric param becomes display text, and the
		// notice's ChatNoticeDic Content is formatted with the notice name and the first four
		// texts. The result is inserted as a chat entry, and one CHAT_DATA_RETURN_ZT1 follows the
		// whole batch.
		GSTNotifySystem NotifySystem = new GSTNotifySystem();
		System.IO.MemoryStream ms = new System.IO.MemoryStream();
		ms.Write(data.buf, 0, data.len);
		ms.Seek(0, System.IO.SeekOrigin.Begin);
		ProtocolSerializer ser = new ProtocolSerializer();
		NotifySystem = ser.Deserialize(ms, null, typeof(GSTNotifySystem)) as GSTNotifySystem;
		for (int i = 0; i < NotifySystem.mTChatNotice.Count; i++)
		{
			TChatMsgLK mTChatMsgLK = new TChatMsgLK();
			mTChatMsgLK.data = new TChatMsg();
            // stime comes from the notice time, so these entries sort by time alongside chat
            // messages.
            mTChatMsgLK.data.stime = NotifySystem.mTChatNotice[i].time;

			List<string> Temptext = new List<string>();
			for (var j = 0; j < NotifySystem.mTChatNotice[i].@params.Count; j++)
			{
				// A param of 0 becomes an empty string so the format slots stay aligned. Each
				// param adds at most one text, in param order.
				if (NotifySystem.mTChatNotice[i].@params[j] == 0)
				{
					Temptext.Add(string.Empty);
				}
                else if (NotifySystem.mTChatNotice[i].type == ChetchankangID.JuntuanZhanChap && DBStore.instance.GuildChapterDic().ContainsKey((int)NotifySystem.mTChatNotice[i].@params[j]))
				{
					// For chapter notices, a param that is a GuildChapterDic key and lies from 1
					// to 6 maps to language keys Code1000007 to Code1000012, in the same order.
					if (NotifySystem.mTChatNotice[i].@params[j] == 1)
					{
						Temptext.Add(Game.GetLanguageByKey("Code1000007"));
					}else if (NotifySystem.mTChatNotice[i].@params[j] == 2)
					{
						Temptext.Add(Game.GetLanguageByKey("Code1000008"));
					}else if (NotifySystem.mTChatNotice[i].@params[j] == 3)
					{
						Temptext.Add(Game.GetLanguageByKey("Code1000009"));
					}else if (NotifySystem.mTChatNotice[i].@params[j] == 4)
					{
						Temptext.Add(Game.GetLanguageByKey("Code1000010"));
					}else if (NotifySystem.mTChatNotice[i].@params[j] == 5)
					{
						Temptext.Add(Game.GetLanguageByKey("Code1000011"));
					}else if (NotifySystem.mTChatNotice[i].@params[j] == 6)
					{
						Temptext.Add(Game.GetLanguageByKey("Code1000012"));
					}
				}
				else if (NotifySystem.mTChatNotice[i].type == ChetchankangID.Paiming && DBStore.instance.HeroDic().ContainsKey((int)NotifySystem.mTChatNotice[i].@params[j]))
				{
					// Ranking notices show hero names and equipment notices show equipment names,
					// both looked up by NameID through the language table.
					Temptext.Add(Game.GetLanguageByKey(DBStore.instance.HeroDic()[(int)NotifySystem.mTChatNotice[i].@params[j]].NameID));
				}
				else if (NotifySystem.mTChatNotice[i].type == ChetchankangID.Paimingzb && DBStore.instance.EquipDic().ContainsKey((int)NotifySystem.mTChatNotice[i].@params[j]))
                {
                    Temptext.Add(Game.GetLanguageByKey(DBStore.instance.EquipDic()[(int)NotifySystem.mTChatNotice[i].@params[j]].NameID));
                }
				//物品
                else if ((NotifySystem.mTChatNotice[i].type == 7
                    || NotifySystem.mTChatNotice[i].type == 9)
				&& DBStore.instance.ItemDic().ContainsKey((int)NotifySystem.mTChatNotice[i].@params[j]))
                {
                    // Item ids in types 7 and 9 become the bracketed localised name, passed
                    // through PlayerShopWnd.AddColourWithLabel and wrapped in a [url=id] link.
                    // Example: param 1001 found in ItemDic gives [url=1001], then the processed
                    // name, then [/url].
                    string chinaStr = string.Format("【{0}】", Game.GetLanguageByKey((DBStore.instance.ItemDic()[(int)NotifySystem.mTChatNotice[i].@params[j]].ItemName)));
					chinaStr = PlayerShopWnd.AddColourWithLabel(chinaStr, (int)NotifySystem.mTChatNotice[i].@params[j]);
                    Temptext.Add(string.Format("[url={0}]{1}[/url]", NotifySystem.mTChatNotice[i].@params[j], chinaStr));
                }
				else
				{
                    // Any param that no rule above claims is shown as its number.
                    Temptext.Add(NotifySystem.mTChatNotice[i].@params[j].ToString());
                }
			}

            string ShowText = null;
			// Chouka and JuntuanZhanChap notices are retyped 998 and 999, so they show under
			// KANTuwang and raise GunMain3; every other notice is typed Zhenying. All three
			// branches read Temptext[0] to [3], so a notice needs at least four params, and its
			// type must be a ChatNoticeDic key.
			if (NotifySystem.mTChatNotice[i].type == ChetchankangID.Chouka)
			{
				GunMain3 = true;
				mTChatMsgLK.Type = 998;
                ShowText = string.Format(Game.GetLanguageByKey(DBStore.instance.ChatNoticeDic()[NotifySystem.mTChatNotice[i].type].Content)
                                                  , NotifySystem.mTChatNotice[i].name
                                                  , Temptext[0]
                                                  , Temptext[1]
                                                  , Temptext[2]
                                                  , Temptext[3]);
			}
			else if (NotifySystem.mTChatNotice[i].type == ChetchankangID.JuntuanZhanChap)
			{
				GunMain3 = true;
				mTChatMsgLK.Type = 999;
				ShowText = string.Format(Game.GetLanguageByKey(DBStore.instance.ChatNoticeDic()[NotifySystem.mTChatNotice[i].type].Content)
				                         , NotifySystem.mTChatNotice[i].name
				                         , Temptext[0]
				                         , Temptext[1]
				                         , Temptext[2]
				                         , Temptext[3]);
				
			}else{
				mTChatMsgLK.Type = ChetchankangID.Zhenying;
				ShowText = string.Format(Game.GetLanguageByKey(DBStore.instance.ChatNoticeDic()[NotifySystem.mTChatNotice[i].type].Content)
				                         , NotifySystem.mTChatNotice[i].name
				                         , Temptext[0]
				                         , Temptext[1]
				                         , Temptext[2]
				                         , Temptext[3]);
			}
			mTChatMsgLK.data.text = ShowText;
			mTChatMsgLK.bol = false;
			// Each notice replaces mGSTNotifyChatListFu, so after the batch it holds the last
			// notice.
			mGSTNotifyChatListFu = mTChatMsgLK;

            mGSTNotifyChatListAll.Insert(0, mTChatMsgLK);
			
		}
        SendNotification(ProtoIndexes.CHAT_DATA_RETURN_ZT1);
	}
	/// <summary>
	/// 可以发送文字数据
	/// </summary>
	/// <param name="data">Data.</param>
	private void RetrunChatDataZt2(NetEventData data)
    {
        if (data == null)
        {
            return;
        }
        if (data.head.uMsgErrno != 0)
        {
            Debug.LogWarning("失败：" + data.head.uMsgErrno);
            return;
        }
        // Handles a single notice whose fields arrive as text in name, separated by ':'. Fields
        // can be swapped for item names, and notices 14 and 19 refresh the guild call button on
        // the main scene. The formatted text is then inserted and CHAT_DATA_RETURN_ZT1 is raised.
        STMsgNotice NotifySystem = new STMsgNotice();
        System.IO.MemoryStream ms = new System.IO.MemoryStream();
        ms.Write(data.buf, 0, data.len);
        ms.Seek(0, System.IO.SeekOrigin.Begin);
        ProtocolSerializer ser = new ProtocolSerializer();
        NotifySystem = ser.Deserialize(ms, null, typeof(STMsgNotice)) as STMsgNotice;
        string[] ContentText = NotifySystem.name.Split(':');
        List<string> Temptext = new List<string>(ContentText);
        // Four empty strings pad the fields so indexes 0 to 3 exist even when name has fewer
        // fields. Example: "30:1205" becomes 30, 1205 and four empty strings.
        Temptext.Add(string.Empty);
        Temptext.Add(string.Empty);
        Temptext.Add(string.Empty);
        Temptext.Add(string.Empty);
        TChatMsgLK mTChatMsgLK = new TChatMsgLK();
        mTChatMsgLK.data = new TChatMsg();
        mTChatMsgLK.data.stime = NotifySystem.dwTime;
        // DRAGON_SYSTEM notices go to Xitong1; all others, Bad_Raine included, go to Zhenying.
        if (NotifySystem.dwType == (int)eLNOTICETYPE.DRAGON_SYSTEM)
        {
            mTChatMsgLK.Type = ChetchankangID.Xitong1;
        }
        else
        {
            mTChatMsgLK.Type = ChetchankangID.Zhenying;
        }
        // dwType must be a key in ChatNoticeDic. The row's Type list marks which fields hold item
        // ids.
        ChatNotice TT = DBStore.instance.ChatNoticeDic()[(int)NotifySystem.dwType];
        if (TT.Type.Count > 0)
        {
            for (int i = 0; i < TT.Type.Count; i++)
            {
                // An entry with count 1 says field id holds an item id. A field that parses to a
                // nonzero id is replaced by that item's localised name; a zero or non-numeric
                // field is left as it is.
                if (TT.Type[i].count == 1)
                {
                    int id = 0;
                    int.TryParse(Temptext[TT.Type[i].id], out id);
                    if (id != 0)
                    {
                        Temptext[TT.Type[i].id] = Game.GetLanguageByKey(DBStore.instance.ItemDic()[id].ItemName);
                    }
                }
            }
            // int.TryParse sets TempTime to 0 when field 0 is not a number, so the starting value
            // of -1 never survives.
            int TempTime = -1;
            int.TryParse(Temptext[0], out TempTime);
			// Notice 14 stores the countdown and its timestamp, then passes the timestamp to
			// handleGuildCallBtn when the main scene window and its component exist. Notice 19
			// makes the same call without storing anything. Both run only when the row's Type list
			// is not empty.
			if (TT.ID == 14)
			{
				mLeagueFightLessTime = TempTime;
                Debug.LogWarning("军团战即将开启，倒计时剩余 ：" + TempTime + "//时间戳是：" + NotifySystem.dwTime);
				mLeagueFightOpenMainLessTime = NotifySystem.dwTime;
                if (Game.GetUIManager().GetWnd(MainSceneWnd.NAME) != null
                    && Game.GetUIManager().GetWnd(MainSceneWnd.NAME).WndRootGameobject != null
                    && Game.GetUIManager().GetWnd(MainSceneWnd.NAME).WndRootGameobject.GetComponent<MainSceneWndComponent>() != null)
                {
                    if (TempTime > 0)
                    {
						Game.GetUIManager().GetWnd(MainSceneWnd.NAME).WndRootGameobject.GetComponent<MainSceneWndComponent>().handleGuildCallBtn(NotifySystem.dwTime);
                    }
                    else
                    {
						Game.GetUIManager().GetWnd(MainSceneWnd.NAME).WndRootGameobject.GetComponent<MainSceneWndComponent>().handleGuildCallBtn(NotifySystem.dwTime);
                    }
                }
            }
			if(TT.ID == 19){
				if (Game.GetUIManager().GetWnd(MainSceneWnd.NAME) != null
				    && Game.GetUIManager().GetWnd(MainSceneWnd.NAME).WndRootGameobject != null
				    && Game.GetUIManager().GetWnd(MainSceneWnd.NAME).WndRootGameobject.GetComponent<MainSceneWndComponent>() != null)
				{
					if (TempTime > 0)
					{
						Game.GetUIManager().GetWnd(MainSceneWnd.NAME).WndRootGameobject.GetComponent<MainSceneWndComponent>().handleGuildCallBtn(NotifySystem.dwTime);
					}
					else
					{
						Game.GetUIManager().GetWnd(MainSceneWnd.NAME).WndRootGameobject.GetComponent<MainSceneWndComponent>().handleGuildCallBtn(NotifySystem.dwTime);
					}
				}
			}
        }

        // Only the first four fields reach the format string; later fields are ignored.
        string ShowTextss = string.Format(Game.GetLanguageByKey(TT.Content)
                                 , Temptext[0]
                                 , Temptext[1]
                                 , Temptext[2]
                                 , Temptext[3]);  
        mTChatMsgLK.data.text = ShowTextss;
        mTChatMsgLK.bol = false;
        mGSTNotifyChatListFu = mTChatMsgLK;
        // A Bad_Raine notice also asks LeagueFightProxy for fresh self info, but only while
        // GuildWarMainWnd is open.
        if (NotifySystem.dwType == (int)eLNOTICETYPE.Bad_Raine)
        {
            //主城通知
            if (Game.GetUIManager().IsWndOpen(GuildWarMainWnd.NAME))
            {
                LeagueFightProxy.SendReqSelfInfo();
            }
        }
        mGSTNotifyChatListAll.Insert(0, mTChatMsgLK);
        SendNotification(ProtoIndexes.CHAT_DATA_RETURN_ZT1);
    }
	/// <summary>
	/// 请求私聊数据1V1
	/// </summary>
	public void SendReqChatInfo(uint id)
	{
		// Serialises the target uid and sends it as S_CHATINFO_REQUEST. The reply comes back
		// through RetrunAckChatInfo.
		GSTReqChatInfo mGSTReqChatInfo = new GSTReqChatInfo();
		mGSTReqChatInfo.uid = id;
		System.IO.MemoryStream stream = new System.IO.MemoryStream();
		ProtocolSerializer ser = new ProtocolSerializer();
		ser.Serialize(stream, mGSTReqChatInfo);
		Game.GetNetManager().SendProtocolToGS(stream, ProtoIndexes.S_CHATINFO_REQUEST, SGGame.eServerID.GAME_SERVER);
		Debug.Log("Send.stream = " + stream);

		stream = null;
		ser = null;
		mGSTReqChatInfo = null;
	}
	/// <summary>
	/// 返回1V1阵容数据
	/// </summary>
	/// <param name="data">Data.</param>
	private void RetrunAckChatInfo(NetEventData data)
	{
		if (data == null)
		{
			return;
		}
		if (data.head.uMsgErrno != 0)
		{
			Debug.LogWarning("失败：" + data.head.uMsgErrno);
			return;
		}
		GSTAckChatInfo mGSTAckChatInfo = new GSTAckChatInfo();
		System.IO.MemoryStream ms = new System.IO.MemoryStream();
		ms.Write(data.buf, 0, data.len);
		ms.Seek(0, System.IO.SeekOrigin.Begin);
		ProtocolSerializer ser = new ProtocolSerializer();
		mGSTAckChatInfo = ser.Deserialize(ms, null, typeof(GSTAckChatInfo)) as GSTAckChatInfo;
		
		// Kept in mRPGData for views. The lineup itself arrives separately: a role-form request
		// for the same user follows, passed S_CHATINFO_RETURN, the value HandleAckRolesFormInfo
		// compares against ack.sessionId.
		mRPGData = mGSTAckChatInfo;

		List<uint> uidList = new List<uint>();
		uidList.Add(mRPGData.user.id);
		ArenaProxy.SendRolesFormInfo(uidList, ProtoIndexes.S_CHATINFO_RETURN, 1);
	}

	/// <summary>
	/// Acts only on role-form replies whose sessionId is S_CHATINFO_RETURN and ignores the rest.
	/// </summary>
	private void HandleAckRolesFormInfo(NetEventData data){
		if (data.head.uMsgErrno != 0)
		{
			return;
		}
		
		System.IO.MemoryStream ms = new System.IO.MemoryStream();
		ms.Write(data.buf, 0, data.len);
		ms.Seek(0, System.IO.SeekOrigin.Begin);
		ProtocolSerializer ser = new ProtocolSerializer();
		NGAckRolesFormInfo ack = new NGAckRolesFormInfo();
		ack = ser.Deserialize(ms, null, typeof(NGAckRolesFormInfo)) as NGAckRolesFormInfo;
		if (ack.sessionId == ProtoIndexes.S_CHATINFO_RETURN)
		{
			if (ack.roles.Count > 0)
			{
				for (int i = 0; i < ack.roles.Count; i++)
				{
					for (int j = 0; j < ack.roles[i].heros.Count; j++)
					{
						HeroShowInfo cc = ack.roles[i].heros[j];
						// A hero with no fashion falls back to its own tid as its fashion id.
						// Heroes are keyed by tid and never cleared here, so entries from earlier
						// lookups remain and a repeated tid overwrites the old one.
						if (cc.dwFashionId == 0){
							cc.dwFashionId = cc.tid;
						}
						ChatApponent[cc.tid] = cc;
					}
				}
			}
			// The view is notified through S_CHATINFO_RETURN only once the lineup arrives, not
			// when RetrunAckChatInfo runs.
			SendNotification((int)ProtoIndexes.S_CHATINFO_RETURN);
		}
	}
    public GSTAckChatInfo mRPGData;
    public Dictionary<uint, HeroShowInfo> ChatApponent = new Dictionary<uint, HeroShowInfo>();
	/// <summary>
	/// Channel of the most recent SendReqChat call. RetrunAckChat reads it to decide which counter
	/// to raise.
	/// </summary>
	ushort SendReqChatType = 0;
	/// <summary>
	/// Echoes the player's own message into the list right away, built from PlayerBaseInfo, server
	/// time and camp rank. RetrunChatDataZt drops the server's copy of it by user id, so the
	/// message appears only once.
	/// </summary>
	private void MyselfChatData(int channel, string str)
	{
		PlayerProxy mPlayerProxy = (PlayerProxy)this.Facade.RetrieveProxy(PlayerProxy.NAME);
		PlayerBaseInfo mPlayerBaseInfo = mPlayerProxy.playerBaseInfo;
		bool isVioce = false;
		TChatMsg temp = new TChatMsg();
		temp.stime = (uint)Game.GetTimeManager().serverTime;
		temp.text = str;
		temp.user = new TChatUser();
		temp.user.id = mPlayerBaseInfo.userID;
		temp.user.level = (ushort)mPlayerBaseInfo.level;
		temp.user.name = mPlayerBaseInfo.name;
		temp.user.tetile = (uint)CampProxy.mLastSelfRank;
		temp.user.tid = mPlayerBaseInfo.playerPicID;
		temp.user.vipLevel = (ushort)mPlayerBaseInfo.vipLevel;
		// When the VIPHide push setting has count 1, the echo shows vip level 0.
		if (mPlayerProxy.pushDic[(uint)PushSettingID.VIPHide].count == 1)
		{
			temp.user.vipLevel = 0;
		}

		int index = temp.text.IndexOf("[lyky");
		if (index > -1)
		{
			string[] strTags = temp.text.Split('%');
			// A four-part voice text is flagged bol true, which hides it from
			// GetGSTNotifyChatListAll(). Any other text, including a marker text with a different
			// part count, is echoed with bol false.
			if (strTags.Length == 4)
			{
				isVioce = true;
				TChatMsgLK mTChatMsgLK = new TChatMsgLK();
				mTChatMsgLK.data = temp;
				mTChatMsgLK.Type = channel;
				mTChatMsgLK.bol = true;
				mGSTNotifyChatListAll.Insert(0, mTChatMsgLK);
				this.SendNotification(ProtoIndexes.CHAT_DATA_RETURN_ZT);
			}
		}

		if (!isVioce)
		{
			TChatMsgLK mTChatMsgLK = new TChatMsgLK();
			mTChatMsgLK.data = temp;
			mTChatMsgLK.Type = channel;
			mTChatMsgLK.bol = false;
			mGSTNotifyChatListAll.Insert(0, mTChatMsgLK);
			this.SendNotification(ProtoIndexes.CHAT_DATA_RETURN_ZT);
		}
	}
	/// <summary>
	/// Sends a channel message with uid 0 and echoes it at once. Clearing SendReqChatDat stops
	/// RetrunAckChat from adding a private entry for this send.
	/// </summary>
	public void SendReqChat(string str, ushort type)
	{
        // Shield words are removed before both the send and the echo, so the two texts match.
        PublicFunction.RemoveShieldWord(ref str);
		GSTReqChat mGSTReqChat = new GSTReqChat();
		mGSTReqChat.text = str;
		mGSTReqChat.channel = type;
		mGSTReqChat.uid = 0;
		SendReqChatDat = null;
		SendReqChatType = type;
		System.IO.MemoryStream stream = new System.IO.MemoryStream();
		ProtocolSerializer ser = new ProtocolSerializer();
		ser.Serialize(stream, mGSTReqChat);
		Game.GetNetManager().SendProtocolToGS(stream, ProtoIndexes.S_CHAT, SGGame.eServerID.GAME_SERVER);

		MyselfChatData(type, str);

		Debug.Log("Send.stream = " + stream);

		stream = null;
		ser = null;
		mGSTReqChat = null;
	}
	/// <summary>
	/// The private message waiting for its S_CHAT_RETURN. Only one is held, so a second private
	/// send before the reply replaces the first.
	/// </summary>
	TChatMsgLK SendReqChatDat;
	/// <summary>
	/// Private message to DataMsg's user. Unlike the channel overload there is no immediate echo:
	/// RetrunAckChat adds the entry, Type 2 with the target's user, once the server confirms.
	/// </summary>
	public void SendReqChat(string str, ushort type, TChatMsgLK DataMsg)
	{
        PublicFunction.RemoveShieldWord(ref str);
		GSTReqChat mGSTReqChat = new GSTReqChat();
		SendReqChatType = type;
		mGSTReqChat.text = str;
		mGSTReqChat.channel = type;
		mGSTReqChat.uid = DataMsg.data.user.id;
		SendReqChatDat = new TChatMsgLK();
		SendReqChatDat.data = new TChatMsg();
		SendReqChatDat.data.text = str;
		SendReqChatDat.data.stime = 0;
		SendReqChatDat.data.user = DataMsg.data.user;
		SendReqChatDat.Type = 2;
		SendReqChatDat.bol = true;

		System.IO.MemoryStream stream = new System.IO.MemoryStream();
		ProtocolSerializer ser = new ProtocolSerializer();
		ser.Serialize(stream, mGSTReqChat);
		Game.GetNetManager().SendProtocolToGS(stream, ProtoIndexes.S_CHAT, SGGame.eServerID.GAME_SERVER);
		Debug.Log("Send.stream = " + stream);

		stream = null;
		ser = null;
		mGSTReqChat = null;
	}
    /// <summary>
    /// Chat counts. They are loaded from chat_times and cchat_times in the chat log and raised by
    /// one for each confirmed WORLD1 or Xitong send.
    /// </summary>
    public uint HaveChatTime = 0;
	public uint HavecChatTime = 0;
	/// <summary>
	/// 返回聊天数据
	/// </summary>
	/// <param name="data">Data.</param>
	private void RetrunAckChat(NetEventData data)
	{
		if (data == null)
		{
			return;
		}
		// A reply with a nonzero errno is dropped silently, before the counters or the pending
		// entry are touched.
		if (data.head.uMsgErrno != 0)
		{
			return;
		}
		// Which counter to raise depends on the channel of the latest send, not on anything in the
		// reply.
		if (SendReqChatType == ChetchankangID.WORLD1)
		{
			HaveChatTime++;
		}
		else if (SendReqChatType == ChetchankangID.Xitong)
		{
			HavecChatTime++;
		}
		// The pending private message gets server time as its stime and the player's camp rank as
		// its title, then goes to the head of the list.
		if (SendReqChatDat != null)
		{
			TChatMsgLK mTChatMsgLK = new TChatMsgLK();
			mTChatMsgLK.data = SendReqChatDat.data;
			mTChatMsgLK.Type = 2;
			mTChatMsgLK.bol = true;
			long stime = (long)Game.GetTimeManager().serverTime;
			mTChatMsgLK.data.stime = (uint)stime;
			mTChatMsgLK.data.user.tetile = (uint)CampProxy.mLastSelfRank;
			mGSTNotifyChatListAll.Insert(0, mTChatMsgLK);
		}
        SendNotification(ProtoIndexes.S_CHAT_RETURN);
		Debug.Log("发送成功");
	}
	/// <summary>
	/// 请求聊天记录
	/// </summary>
	public static void SendReqChatLog()
	{
		// Requests the chat log with no body and, in the same call, the blacklist.
		Game.GetNetManager().SendProtocolToGS(null, ProtoIndexes.S_CHATLOG_REQUEST, SGGame.eServerID.GAME_SERVER);
		//每次刷新时请求黑名单
		SendReqBlackList();
	}
	/// <summary>
	/// 返回私聊消息记录
	/// </summary>
	private void RetrunAckChatLog(NetEventData data)
	{
		if (data == null)
		{
			return;
		}
		if (data.head.uMsgErrno != 0)
		{
			Debug.LogWarning("失败：" + data.head.uMsgErrno);
			return;
		}
		// Loads the chat counters and the private history entries. Each entry gets Type 2, with
		// bol true where the record type is 0.
		GSTAckGetChatPrivate mGSTAckGetChatPrivate = new GSTAckGetChatPrivate();
		System.IO.MemoryStream ms = new System.IO.MemoryStream();
		ms.Write(data.buf, 0, data.len);
		ms.Seek(0, System.IO.SeekOrigin.Begin);
		ProtocolSerializer ser = new ProtocolSerializer();
		mGSTAckGetChatPrivate = ser.Deserialize(ms, null, typeof(GSTAckGetChatPrivate)) as GSTAckGetChatPrivate;
		HaveChatTime = mGSTAckGetChatPrivate.chat_times;
		HavecChatTime = mGSTAckGetChatPrivate.cchat_times;
		for (int i = 0; i < mGSTAckGetChatPrivate.msg.Count; i++)
		{
			TChatMsgLK mTChatMsgLK = new TChatMsgLK();
            mTChatMsgLK.data = new TChatMsg();
            mTChatMsgLK.data.user = mGSTAckGetChatPrivate.msg[i].user;
            mTChatMsgLK.data.stime = mGSTAckGetChatPrivate.msg[i].stime;
            mTChatMsgLK.data.text = mGSTAckGetChatPrivate.msg[i].text;
			mTChatMsgLK.Type = 2;
			if (mGSTAckGetChatPrivate.msg[i].type == 0)
			{
				mTChatMsgLK.bol = true;
			}
			else
			{
				mTChatMsgLK.bol = false;
			}
			if (mTChatMsgLK.Type == ChetchankangID.Zhenying)
			{
				mGSTNotifyChatListFu = mTChatMsgLK;
			}
            mGSTNotifyChatListAll.Insert(0, mTChatMsgLK);
		}
		// Sorting restores newest-first order after the bulk inserts. List.Sort is not stable, so
		// entries with equal stime may swap places.
		mGSTNotifyChatListAll.Sort(CompareList);
		SendNotification(ProtoIndexes.S_CHATLOG_RETURN);
	}
	/// <summary>
	/// The parameters are taken in reverse order, so the sort is descending by stime. With stimes
	/// 100 and 300, the 300 entry comes first.
	/// </summary>
	int CompareList(TChatMsgLK b, TChatMsgLK a)
	{
		return a.data.stime.CompareTo(b.data.stime);
	}

	/// <summary>
	/// Accepts a bare file name only: not empty, not . or .., no directory part, no invalid
	/// file-name characters and no slash of either kind. Example: 1205 passes, while ../a and a/b
	/// fail.
	/// </summary>
	private static bool IsPlainFileName(string name)
	{
		return !string.IsNullOrEmpty(name)
			&& name != "." && name != ".."
			&& name == Path.GetFileName(name)
			&& name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
			&& name.IndexOf('/') < 0 && name.IndexOf('\\') < 0;
	}
	
	/// <summary>
	/// 添加黑名单
	/// </summary>
	public void SendReqAddBlack(uint id)
	{
		// Sends the user id as S_ADDBLACK_REQUEST. The local list changes only when the reply
		// arrives.
		GSTReqAddBlack mGSTReqAddBlack = new GSTReqAddBlack();
		mGSTReqAddBlack.uid = id;
		System.IO.MemoryStream stream = new System.IO.MemoryStream();
		ProtocolSerializer ser = new ProtocolSerializer();
		ser.Serialize(stream, mGSTReqAddBlack);
		Game.GetNetManager().SendProtocolToGS(stream, ProtoIndexes.S_ADDBLACK_REQUEST, SGGame.eServerID.GAME_SERVER);
		Debug.Log("Send.stream = " + stream);

		stream = null;
		ser = null;
		mGSTReqAddBlack = null;
	}
	/// <summary>
	/// 添加黑名单返回
	/// </summary>
	/// <param name="data">Data.</param>
	private void RetrunAckAddBlack(NetEventData data)
	{
		if (data == null)
		{
			return;
		}
		if (data.head.uMsgErrno != 0)
		{
			Debug.LogWarning("失败：" + data.head.uMsgErrno);
			return;
		}
		GSTAckAddBlack mGSTAckAddBlack = new GSTAckAddBlack();
		System.IO.MemoryStream ms = new System.IO.MemoryStream();
		ms.Write(data.buf, 0, data.len);
		ms.Seek(0, System.IO.SeekOrigin.Begin);
		ProtocolSerializer ser = new ProtocolSerializer();
		mGSTAckAddBlack = ser.Deserialize(ms, null, typeof(GSTAckAddBlack)) as GSTAckAddBlack;

		Debug.Log("拉黑成功，id = " + mGSTAckAddBlack.user.id + "  name = " + mGSTAckAddBlack.user.name);
		// The returned user is appended as it is. Then the list notification and a tip are raised.
		mBlackNameList.Add(mGSTAckAddBlack.user);

		
		SendNotification(ProtoIndexes.S_ADDBLACK_RETURN);
		((INotifier)this.Facade).SendNotification(ProtoIndexes.SHOW_TIPS_MESSAGE, Game.GetLanguageByKey("CharUI1000018"));
	}
	/// <summary>
	/// 移除黑名单
	/// </summary>
	public void SendReqDelBlack(uint id)
	{
		// Sends S_DELBLACK_REQUEST for the id. The local list is edited only in RetrunAckDelBlack.
		GSTReqDelBlack mGSTReqDelBlack = new GSTReqDelBlack();
		mGSTReqDelBlack.uid = id;
		System.IO.MemoryStream stream = new System.IO.MemoryStream();
		ProtocolSerializer ser = new ProtocolSerializer();
		ser.Serialize(stream, mGSTReqDelBlack);
		Game.GetNetManager().SendProtocolToGS(stream, ProtoIndexes.S_DELBLACK_REQUEST, SGGame.eServerID.GAME_SERVER);
		Debug.Log("Send.stream = " + stream);

		stream = null;
		ser = null;
		mGSTReqDelBlack = null;
	}
	/// <summary>
	/// 移除黑名单返回
	/// </summary>
	/// <param name="data">Data.</param>
	private void RetrunAckDelBlack(NetEventData data)
	{
		if (data == null)
		{
			return;
		}
		if (data.head.uMsgErrno != 0)
		{
			Debug.LogWarning("失败：" + data.head.uMsgErrno);
			return;
		}
		GSTAckDelBlack mGSTAckDelBlack = new GSTAckDelBlack();
		System.IO.MemoryStream ms = new System.IO.MemoryStream();
		ms.Write(data.buf, 0, data.len);
		ms.Seek(0, System.IO.SeekOrigin.Begin);
		ProtocolSerializer ser = new ProtocolSerializer();
		mGSTAckDelBlack = ser.Deserialize(ms, null, typeof(GSTAckDelBlack)) as GSTAckDelBlack;

		// Removes the first entry with the returned uid and stops. An id that is not in the list
		// changes nothing, but views are still notified.
		for (int i = 0; i < mBlackNameList.Count; i++)
		{
			if (mBlackNameList[i].id == mGSTAckDelBlack.uid)
			{
				Debug.Log("移除成功，id = " + mGSTAckDelBlack.uid + "  name = " + mBlackNameList[i].name);
				mBlackNameList.Remove(mBlackNameList[i]);
				break;
			}
		}
		
		SendNotification(ProtoIndexes.S_DELBLACK_RETURN);
	}
	/// <summary>
	/// 请求黑名单
	/// </summary>
	public static void SendReqBlackList()
	{
		// Request with no body; RetrunAckBlackList handles the answer.
		Game.GetNetManager().SendProtocolToGS(null, ProtoIndexes.S_BLACKLIST_REQUEST, SGGame.eServerID.GAME_SERVER);
	}
	/// <summary>
	/// 返回黑名单
	/// </summary>
	private void RetrunAckBlackList(NetEventData data)
	{
		if (data == null)
		{
			return;
		}
		if (data.head.uMsgErrno != 0)
		{
			Debug.LogWarning("失败：" + data.head.uMsgErrno);
			return;
		}
		GSTAckBlackList mGSTAckBlackList = new GSTAckBlackList();
		System.IO.MemoryStream ms = new System.IO.MemoryStream();
		ms.Write(data.buf, 0, data.len);
		ms.Seek(0, System.IO.SeekOrigin.Begin);
		ProtocolSerializer ser = new ProtocolSerializer();
		mGSTAckBlackList = ser.Deserialize(ms, null, typeof(GSTAckBlackList)) as GSTAckBlackList;
		// The reply replaces the whole local blacklist, so it supersedes any adds or removes made
		// earlier.
		mBlackNameList.Clear();
		for (int i = 0; i < mGSTAckBlackList.users.Count; i++)
		{
			mBlackNameList.Add(mGSTAckBlackList.users[i]);
		}
		
		SendNotification(ProtoIndexes.S_BLACKLIST_RETURN);
	}
	/// <summary>
	/// 请求军团聊天记录
	/// </summary>
	public static void SendReqLeagueChatLog()
	{
		// Request with no body for the league chat log; RetrunAckLeagueChatLog handles the answer.
		Game.GetNetManager().SendProtocolToGS(null, ProtoIndexes.NG_KNACKLEAGUECHATLOG, SGGame.eServerID.GAME_SERVER);
	}
	/// <summary>
	/// 返回军团聊天记录
	/// </summary>
	private void RetrunAckLeagueChatLog(NetEventData data)
	{
		if (data == null)
		{
			return;
		}
		if (data.head.uMsgErrno != 0)
		{
			Debug.LogWarning("失败：" + data.head.uMsgErrno);
			return;
		}
		NGAckLeagueChatLog mGSTAckGetLeagueChatPrivate = new NGAckLeagueChatLog();
		System.IO.MemoryStream ms = new System.IO.MemoryStream();
		ms.Write(data.buf, 0, data.len);
		ms.Seek(0, System.IO.SeekOrigin.Begin);
		ProtocolSerializer ser = new ProtocolSerializer();
		mGSTAckGetLeagueChatPrivate = ser.Deserialize(ms, null, typeof(NGAckLeagueChatLog)) as NGAckLeagueChatLog;
		for (int i = 0; i < mGSTAckGetLeagueChatPrivate.msg.Count; i++)
		{
			TChatMsgLK mTChatMsgLK = new TChatMsgLK();
            mTChatMsgLK.data = new TChatMsg();
			mTChatMsgLK.data.user = mGSTAckGetLeagueChatPrivate.msg[i].user;
			mTChatMsgLK.data.stime = mGSTAckGetLeagueChatPrivate.msg[i].stime;
            mTChatMsgLK.data.text = mGSTAckGetLeagueChatPrivate.msg[i].text;
			// League history entries get Type 3 with bol false and are sorted into place the same
			// way as the private log.
			mTChatMsgLK.Type = 3;
            mTChatMsgLK.bol = false;
            

            mGSTNotifyChatListAll.Insert(0, mTChatMsgLK);
		}

        mGSTNotifyChatListAll.Sort(CompareList);
		
		SendNotification(ProtoIndexes.NG_ACKLEAGUECHATLOG_RETURN);
	}

	public List<TChatUser> GetBlackNameList()
	{
		// Returns a copy of the list, so callers cannot add or remove blacklist entries; the
		// TChatUser objects are shared.
		return new List<TChatUser>(mBlackNameList);
	}
    
    /* 黑名单数据 */
    private List<TChatUser> mBlackNameList = new List<TChatUser>();

    /// <summary>
    /// Queue of voice tag arrays, four parts each, waiting for PlayChatRequest. Index 0 plays next,
    /// and part 3 must parse as a long.
    /// </summary>
    public List<string[]> mChatRequestList = new List<string[]>();

    /// <summary>
    /// Every clip that starts playing is recorded here by its file name parsed as a long, together
    /// with its tags. Replaying a file overwrites its entry.
    /// </summary>
    public Dictionary<long, string[]> mHaveRequestList = new Dictionary<long, string[]>();
    /* 听条记录 */
    public bool isPlaying = false;
    /// <summary>
    /// File name the view marks as playing; Playrequestobj is shown only when it equals the clip
    /// being started. After playback it is cleared unless nowPlayues is true, and nowPlayues is
    /// reset to false after every playback callback.
    /// </summary>
    public string Playingbuyid;
    public bool IsOpenVoice = false;
    public bool nowPlayues = false;
    public GameObject Playrequestobj;
    /// <summary>
    /// 播放语音
    /// </summary>
    public void PlayChatRequest()
    {
        // Plays the head of the queue. Game audio is paused and UI audio opened, the clip is
        // recorded in mHaveRequestList, and the SDK plays the local file with the remote address.
        // The callback then plays the next clip or, when the queue is empty and IsOpenVoice is
        // false, resumes game audio.
        if (mChatRequestList.Count > 0 )
        {
            Game.GetAudioManager().SetAllPause();
            Game.GetAudioManager().SetUIAudioStop();
            Game.GetAudioManager().OpenUIAudio();
            Debug.LogWarning("开始播放下一条");
            
            isPlaying = true;
            
            if(Playrequestobj != null)
            {
                if(Playingbuyid == mChatRequestList[0][3])
                {
                    Playrequestobj.gameObject.SetActive(true);
                }else{
					Playrequestobj.gameObject.SetActive(false);
				}
            }
            // long.Parse throws for a non-numeric file name, and in that case the head of the
            // queue is not removed.
            mHaveRequestList[long.Parse(mChatRequestList[0][3])] = mChatRequestList[0];
            YunVaImSDK.instance.RecordStartPlayRequest(string.Format("{0}/{1}.amr", Application.persistentDataPath, mChatRequestList[0][3]),
                "http://f.aiwaya.cn:80/XLME" + mChatRequestList[0][2]
                , string.Empty
                , (data2) =>
                {
                    // isPlaying is cleared first, so the recursive PlayChatRequest call and any
                    // new voice arrivals see the player as free.
                    isPlaying = false;
                //播放完成
                if (data2.result == 0)
                    {
                        if (Playrequestobj != null)
                        {
                            Playrequestobj.gameObject.SetActive(false);
                        }
                        if (nowPlayues == false)
                        {
                            Playingbuyid = null;
                        }
                        Debug.LogWarning("播放完成回调，播放列表剩余数" + mChatRequestList.Count);
                        if (mChatRequestList.Count > 0)
                        {
                            PlayChatRequest();
                        }else if(!IsOpenVoice)
                        {
                            Game.GetAudioManager().SetAllPlay();
                            Game.GetAudioManager().SetUIAudioStop();
                            Game.GetAudioManager().CloseUIAudio();
                        }
                    }
                //播放失败
                else
                    {
                        if (Playrequestobj != null)
                        {
                            Playrequestobj.gameObject.SetActive(false);
                        }
                        if (nowPlayues == false)
                        {
                            Playingbuyid = null;
                        }
                        Debug.LogWarning("播放失败，播放列表剩余数" + mChatRequestList.Count);
                        if (mChatRequestList.Count > 0)
                        {
                            PlayChatRequest();
                        }else if(!IsOpenVoice)
                        {
                            Game.GetAudioManager().SetAllPlay();
							Game.GetAudioManager().SetUIAudioStop();
                            Game.GetAudioManager().CloseUIAudio();
                        }
                    }
                nowPlayues = false;
                });
            // The head is removed after the play call, so the count logged in the callback already
            // excludes the clip that just ended.
            mChatRequestList.Remove(mChatRequestList[0]);
            Debug.LogWarning("删除播放记录");
        }
        else
        {
            Debug.LogWarning("播放队列为空");
        }
        
    }
    /// <summary>
    /// One list entry. data is the message; Type is the channel or a local kind (2 for private, 3
    /// for league, 998 and 999 for notices); bol is the flag that GetGSTNotifyChatListAll() filters
    /// out.
    /// </summary>
    public class TChatMsgLK
    {
        public TChatMsg data;
        public int Type;
        public bool bol;
    }
    /* 消息监听器 */
    List<int> mListMSGInitersts = new List<int>()
    {
        ProtoIndexes.S_CHATLOG_RETURN,
        ProtoIndexes.CHAT_DATA_RETURN_ZT,
        ProtoIndexes.CHAT_DATA_RETURN_ZT1,
        ProtoIndexes.CHAT_DATA_RETURN_ZT_SYS,
        (int)ProtoIndexes.S_CHATINFO_RETURN,
        ProtoIndexes.S_CHAT_RETURN,
        ProtoIndexes.S_ADDBLACK_RETURN,
        ProtoIndexes.S_DELBLACK_RETURN,
        ProtoIndexes.S_BLACKLIST_RETURN,
        ProtoIndexes.Ack_RolesFormInfo,
        ProtoIndexes.NG_ACKLEAGUECHATLOG_RETURN,
    };
}
