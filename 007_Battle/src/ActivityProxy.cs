/*
 * Tracks the player's activity dungeons. SendReqActivityList asks for one category, and the 54530
 * reply rebuilds entries from the configured activity ids for the reported weekday, merges in
 * server state, then sends notification 54530. SendReqFightStarList asks about one activity, and
 * the 54538 reply is attached to the matching entry of the current list, so it only lands after a
 * list containing that activity has arrived. SaveEmbattle writes a lineup to PlayerPrefs, and
 * BattleOver reopens the activity window and re-requests the last category.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using OneBuf;
using System.IO;
using SanGuo.Protocol;
using SanGuo.DB;

/// <summary>
/// One activity entry, either built from a server tActivity record (open flag, timeout, remaining
/// fights and sub-stage unlocks) or left as a closed placeholder carrying only tollgateID.
/// </summary>
public class ActivityBaseInfo
{
    public int closeTime;
    public int tollgateID;//转表的id
    public bool openBl;
    public int fightNum;//挑战次数
    public List<int> littleTollgate = new List<int>();//小关卡的id
    /// <summary>
    /// Parallel to littleTollgate: the flag at index i says whether the sub-stage at the same index
    /// is unlocked at the player's level.
    /// </summary>
    public List<bool> littleTollgateBl = new List<bool>();
    public NGAckGetActiveFightStartList fightStartList = new NGAckGetActiveFightStartList();

    public ActivityBaseInfo(tActivity info)
    {
        SetLittleTollgate((int)info.unActID);
        CloseTime((int)info.unTimeOutSec);
        // Any non-zero unState counts as open.
        openBl = info.unState != 0 ? true : false;
        SetFightNum((int)info.unRemainFightNum);
    }

    public ActivityBaseInfo()
    {
    }

    //currentfight
    public void SetFightStart(NGAckGetActiveFightStartList info)
    {
        fightStartList = info;
    }

    //littlefight
    private void SetLittleTollgate(int tollgateID)
    {
        // Both lists are cleared together so they stay the same length and aligned by index.
        littleTollgate.Clear();
        littleTollgateBl.Clear();

        this.tollgateID = tollgateID;
        Activity activityInfo = DBStore.instance.getActivity(tollgateID);
        PlayerProxy player = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // Each FightID entry pairs a sub-stage id with a level requirement in count; with count
        // 20, a level 25 player gets true and a level 15 player gets false.
        for (int i = 0; i < activityInfo.FightID.Count; i++)
        {
            littleTollgate.Add(activityInfo.FightID[i].id);
            if (player.level >= activityInfo.FightID[i].count)
            {
                littleTollgateBl.Add(true);
            }
            else
            {
                littleTollgateBl.Add(false);
            }
        }
    }

    //挑战次数
    private void SetFightNum(int value)
    {
        fightNum = value;
    }

    //活动到期时间
    private void CloseTime(int value)
    {
        closeTime = value;
    }
}

public class ActivityProxy : NetProxy 
{
    public static string NAME = "ActivityProxy";

    public ActivityProxy()
        : base(NAME)
    {
    }
    /// <summary>
    /// Each list keeps the last received list of its category; the same ActivityBaseInfo objects
    /// are also placed in activityCurrentBaseDic, so a change made through one list shows through
    /// the other.
    /// </summary>
    private List<ActivityBaseInfo> activityResourceBaseDic = new List<ActivityBaseInfo>();
    private List<ActivityBaseInfo> activityMaterialBaseDic = new List<ActivityBaseInfo>();
    public  List<ActivityBaseInfo> ActivityResourceBaseDic
    {
        get { return activityResourceBaseDic; }
    }
    public List<ActivityBaseInfo> ActivityMaterialBaseDic
    {
        get { return activityMaterialBaseDic; }
    }
    Week mWeek;
    /// <summary>
    /// Category of the last list reply; BattleOver reuses it to request the same category again.
    /// </summary>
    public ActType nActType;
    private List<ActivityBaseInfo> activityCurrentBaseDic = new List<ActivityBaseInfo>();
    public  List<ActivityBaseInfo> ActivityCurrentBaseDic
    {
        get { return activityCurrentBaseDic; }
    }

    static List<ulong> heroActivityBattle = new List<ulong>();
    public List<int> currentEmbattle = new List<int>();
    public List<int> CurrentEmbattle
    {
        get { return currentEmbattle; }
    }


    public Week currentWeek
    {
        get { return mWeek; }
    }

    private List<int> mListMSGInitersts = new List<int>()
    {
        54530,
        54538,
    };
    public override IList<int> ListMSGInterests()
    {
        return mListMSGInitersts;
    }

    public override void HandleMSG(INotification notification)
    {
        base.HandleMSG(notification);
        NetEventData eventData = notification.Body as NetEventData;
        switch (notification.ID)
        {
            case 54530:
                // On a non-success errno the handler returns without changing state or sending a
                // notification.
                if (eventData.head.uMsgErrno != (uint)ERROR_CODE.SUCCESS)
                {
                    return;
                }
                HandleGetActivityList(eventData);
                SendNotification(54530);
                
                break;
            case 54538:
                if (eventData.head.uMsgErrno != (uint)ERROR_CODE.SUCCESS)
                {
                    return;
                }
                HandleGetFightStarList(eventData);
                // Unlike 54530, this case sends no notification after storing the data.
                break;
            default:
                break;
        }
    }

    private void HandleGetFightStarList(NetEventData data)
    {
        MemoryStream stream = new MemoryStream();
        stream.Write(data.buf, 0, data.len);  //把buffer里的字节内容，写到流里面。
        stream.Seek(0, System.IO.SeekOrigin.Begin);		//流设置为第0个字节。
        ProtocolSerializer ser = new ProtocolSerializer();
        NGAckGetActiveFightStartList ack = new NGAckGetActiveFightStartList();
        ack = ser.Deserialize(stream, null, typeof(NGAckGetActiveFightStartList)) as NGAckGetActiveFightStartList;
        // Only activityCurrentBaseDic is searched, so data for an activity missing from the most
        // recent list reply is dropped; every entry with a matching tollgateID receives the same
        // ack object.
        for (int i = 0; i < activityCurrentBaseDic.Count; i++)
        {
            if (activityCurrentBaseDic[i].tollgateID == (int)ack.unActID)
            {
                activityCurrentBaseDic[i].SetFightStart(ack);
            }
        }
    }

    private void HandleGetActivityList(NetEventData data)
    {
        MemoryStream stream = new MemoryStream();
        stream.Write(data.buf, 0, data.len);  //把buffer里的字节内容，写到流里面。
        stream.Seek(0, System.IO.SeekOrigin.Begin);		//流设置为第0个字节。
        ProtocolSerializer ser = new ProtocolSerializer();
        NGAckGetActivityList ack = new NGAckGetActivityList();
        ack = ser.Deserialize(stream, null, typeof(NGAckGetActivityList)) as NGAckGetActivityList;
        // Stored from the reply, not from the argument passed to SendReqActivityList.
        nActType = (ActType)ack.nActType;
        // With an empty ActArray mWeek keeps its previous value, so the config row of the last
        // known weekday is used.
        if (ack.ActArray.Count != 0)
        {
            mWeek = (Week)ack.ActArray[0].unWeedDay;
        }

        ActivityOpen databaseMsg = DBStore.instance.getActivityOpen((int)mWeek);
        // Cleared for every reply, so a category other than the two handled below leaves the
        // current list empty while both per-category lists keep their old content.
        activityCurrentBaseDic.Clear();
        switch (ack.nActType)
        {
            case (byte)(ActType._ACTIVITY):
                activityResourceBaseDic.Clear();
                // Order comes from the weekday config rather than the server: each configured id
                // becomes a closed placeholder unless the server reports it.
                for (int i = 0; i < databaseMsg.Activity1ID.Count; i++)
                {
                    //这里的tollgateID对应的是通知的ID
                    ActivityBaseInfo info = new ActivityBaseInfo();
                    info.tollgateID = databaseMsg.Activity1ID[i].id;
                    info.openBl = false;
                    // If several server entries share the id, the last one wins.
                    for (int j = 0; j < ack.ActArray.Count; j++)
                    {
                        if (ack.ActArray[j].unActID == databaseMsg.Activity1ID[i].id)
                        {
                            // The replacement builds sub-stage unlock flags from the player's
                            // level at the moment the reply is handled.
                            info = new ActivityBaseInfo(ack.ActArray[j]);
                        }
                    }
                    activityCurrentBaseDic.Add(info);
                    activityResourceBaseDic.Add(info);
                }
                break;
            case (byte)(ActType._MATERIAL):
                activityMaterialBaseDic.Clear();
                // Same merge as the resource case, over the material category's configured ids.
                for (int i = 0; i < databaseMsg.Activity2ID.Count; i++)
                {
                    //这里的tollgateID对应的是通知的ID
                    ActivityBaseInfo info = new ActivityBaseInfo();
                    info.tollgateID = databaseMsg.Activity2ID[i].id;
                    info.openBl = false;
                    for (int j = 0; j < ack.ActArray.Count; j++)
                    {
                        if (ack.ActArray[j].unActID == databaseMsg.Activity2ID[i].id)
                        {
                            info = new ActivityBaseInfo(ack.ActArray[j]);
                        }
                    }
                    activityCurrentBaseDic.Add(info);
                    activityMaterialBaseDic.Add(info);
                }
                break;
            default:
                break;

        }
    }

    public enum ActType
    {
        _INIT = 0,
        _ACTIVITY = 1,
        _MATERIAL = 2,
        _ACTALL = 3,
        _UNKNOW = 4,
    }

    public enum Week
    {
        Zero = 7,
        Mon = 1,
        Tue = 2,
        Wed = 3, 
        Thurs = 4,
        Fri = 5,
        Sat = 6,
        Sun = 0,

    };

    //单个副本的挑战英雄TID与位置
    public struct ActivityEmbattle
    {
        public int tid;
        public int pos;
    }

    //小副本挑战队伍和位置
    public static void SendReqFightStarList(uint unActID)
    {
        NGReqGetActiveFightStarList req = new NGReqGetActiveFightStarList();
        req.unActID = unActID;
        MemoryStream stream = new MemoryStream();
        ProtocolSerializer p = new ProtocolSerializer();
        p.Serialize(stream, req);
        // Message 54537 carries just the activity id.
        Game.GetNetManager().SendProtocolToGS(stream, 54537, 4);
        p = null;
        req = null;
        stream = null;
    }

    //大副本信息列表
    public static void SendReqActivityList(ActType type)
    {
        NGReqGetActivityList req = new NGReqGetActivityList();
        req.nActType = (byte)type;
        MemoryStream stream = new MemoryStream();
        ProtocolSerializer p = new ProtocolSerializer();
        p.Serialize(stream, req);
        // Message 54529 carries only the category as a byte.
        Game.GetNetManager().SendProtocolToGS(stream, 54529, 4);
        p = null;
        req = null;
        stream = null;
    }

    //打完一场战斗之后发消息关闭战斗窗口打开活动窗口
    public void BattleOver()
    {
        // Reopens ActivityWnd on the top layer, then requests the category held in nActType again,
        // so the rebuilt entries carry fresh open states and remaining fight counts.
        Game.GetUIManager().OpenWnd(ActivityWnd.NAME, true, true, null, EUILayer.MaxLayer);
        SendReqActivityList(nActType);
    }


    public void SaveEmbattle(int activity, List<uint> fom)
    {
        // The ids are copied into an object array so string.Format receives them as its argument
        // list.
        object[] args = new object[fom.Count];
        PlayerProxy playerProxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        bool isMain = false;
        for (int i = 0; i < fom.Count; i++)
        {
            args[i] = fom[i];
            if (fom[i] == playerProxy.mainRoleID)
            {
                isMain = true;
            }
        }
        // A lineup without playerProxy.mainRoleID is rejected: a localized message is sent as
        // notification 1114117 and nothing is saved.
        if (!isMain)
        {
            Facade.SendNotification(1114117, Game.GetLanguageByKey("Des0xB107"));
            return;
        }
        // The first six ids are joined with commas, for example 11,12,13,14,15,16.
        string str = string.Format("{0},{1},{2},{3},{4},{5}", args);
        PlayerProxy playerPro = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // The key is the user id followed directly by the activity id: user 1001 and activity 3
        // give the key 10013.
        string key = string.Format("{0}{1}", playerPro.playerBaseInfo.userID, activity);
        PlayerPrefs.SetString(key, str);
    }
}
