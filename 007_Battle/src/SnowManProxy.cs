/*
 * Client-side network proxy for the snowman quiz, its star ranking and an experience exchange
 * shop. Static Send methods serialize requests to the game server, and HandleMSG receives the
 * replies listed in mListMSGInterests. Each reply is deserialized and stored in fields that the
 * properties expose, then the same protocol id is sent on as a notification for views. Base info
 * drives the quiz: if the server sends no questions, the client draws its own ids and reports
 * them, and the acknowledgement fills the stored list. A rank reply triggers a second forms
 * request, and both answers are merged per user before the rank notification goes out. Set
 * curAnsQuesID before start or answer requests, because their replies are matched against it.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.patterns.facade;
using CALNEREN.patterns.proxy;
using SanGuo.Protocol;
using SanGuo.DB;
using UnityEngine;

public class SnowManProxy : NetProxy
{
	public static string NAME = "SnowManProxy";
	/// <summary>Quiz state in NGAckSnowBaseInfo.status; 0, the unset value, is not started.</summary>
	public enum eSnowAnswerStatus
	{
		AnswerStatus_Doing = 1,
		AnswerStatus_CanReward = 2,
		AnswerStatus_Finished = 3,
	}

	public SnowManProxy()
		: base(NAME)
	{
	}

    //主界面小红点标识，服务器的数据
    public static bool haveAnsMainScene = true;

    //本地判断数据
    public static bool haveAns = true;

	/// <summary>
	/// Last base-info reply. HandleMSG rewrites its status and ques in place, so SnowBaseInfo shows
	/// the status derived on the client rather than the raw server value.
	/// </summary>
	private NGAckSnowBaseInfo m_snowBaseInfo;

	/// <summary>
	/// Ids the client drew itself when the server sent no questions. They are kept until
	/// GS_TACK_SENT_ANSWER arrives, which copies them into m_snowBaseInfo.ques.
	/// </summary>
	private List<uint> msnowQuesList = new List<uint>();

    /// <summary>
    /// 当前答的题目id
    /// </summary>
    public uint curAnsQuesID;

    /// <summary>
    /// 答题返回结果
    /// </summary>
    private NGAckSnowAwsQuestion m_curAnsResult;

    /// <summary>
    /// 排名
    /// </summary>
    public NGAckGetStarRank m_SnowRank;

    /// <summary>
    /// 雪人排行信息
    /// </summary>
    public List<GetStarRankInfo> m_SnowRankinfoList = new List<GetStarRankInfo>();
    /// <summary>
    /// Rank rows keyed by user id, so the later forms reply can attach each user's formation to its
    /// row. It is rebuilt on every rank reply, and if a uid repeats, the last row wins.
    /// </summary>
    private Dictionary<uint, GetStarRankInfo> mSnowRankinfoDic = new Dictionary<uint, GetStarRankInfo>();

    /// <summary>
    /// 兑换商店信息回包
    /// </summary>
    private NGAckExpShopInfo m_expShopInfo;

    /// <summary>
    /// 经验兑换信息
    /// </summary>
    public List<Exchange> m_expShopList = new List<Exchange>();

    /// <summary>
    /// 主动请求协议
    /// </summary>
    private List<int> mListMSGInterests = new List<int>()
    {
        Protocol.GS_ACK_SNOW_BASE_INFO,
        Protocol.GS_TACK_SENT_ANSWER,
        Protocol.GS_TACK_SNOW_START_QUESTION,
        Protocol.GS_ACK_SNOW_AWS_QUESTION,
        Protocol.GS_ACK_GET_STARRANK_INFO,
        Protocol.GS_ACK_ROLEFORMS_INFO,
        Protocol.GS_ACK_EXP_SHOPINFP,
        Protocol.GS_ACK_EXP_SHOPING,
    };

    /// <summary>
    /// 主动请求协议
    /// </summary>
    public override IList<int> ListMSGInterests()
    {
        return mListMSGInterests;
    }

    /// <summary>
    /// 答题基础信息
    /// </summary>
    public NGAckSnowBaseInfo SnowBaseInfo
    {
        get
        {
            return m_snowBaseInfo;
        }
    }

    /// <summary>
    /// 答题返回结果
    /// </summary>
    public NGAckSnowAwsQuestion CurAnsResult
    {
        get
        {
            return m_curAnsResult;
        }
    }

    /// <summary>
    /// 排名
    /// </summary>
    public NGAckGetStarRank SnowRank
    {
        get
        {
            return m_SnowRank;
        }
    }

    /// <summary>
    /// 排名列表
    /// </summary>
    public List<GetStarRankInfo> SnowRankinfoList
    {
        get
        {
            return m_SnowRankinfoList;
        }
    }

    /// <summary>
    /// 商店信息
    /// </summary>
    public NGAckExpShopInfo ExpShopInfo
    {
        get
        {
            return m_expShopInfo;
        }
    }

    /// <summary>
    /// Returns true when the player's level reaches the module level limit, which the snowman
    /// config row stores as text; with Value 20 the module opens from level 20. Returns false if
    /// the row or PlayerProxy is missing, and int.Parse throws if Value is not an integer.
    /// </summary>
    public bool IsOpen()
    {
        var databaseManager = (DBStore)DBStore.instance;
        SnowmanBase snowmanBase = databaseManager.getSnowmanBase((int)SnowmanBase.ENumValue.SnowmanModuleLimitLevel);
        var proxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;

        if (snowmanBase != null && proxy != null)
        {
            int moduleLimitLevel = int.Parse(snowmanBase.Value);
            return proxy.level >= moduleLimitLevel;
        }

        return false;
    }

    /// <summary>
    /// 数据返回
    /// </summary>
    public override void HandleMSG(INotification notification)
    {
        NetEventData data = new NetEventData();
        data = notification.Body as NetEventData;

        //基础信息回包
        if (notification.ID == Protocol.GS_ACK_SNOW_BASE_INFO)
        {
            if (data != null && data.head.uMsgErrno == 0)
            {
				MemoryStream stream = new MemoryStream();
				stream.Write(data.buf, 0, data.len);
				stream.Seek(0, SeekOrigin.Begin);
				ProtocolSerializer serializer = new ProtocolSerializer();
                NGAckSnowBaseInfo baseinfo = new NGAckSnowBaseInfo();
                baseinfo = serializer.Deserialize(stream, null, typeof(NGAckSnowBaseInfo)) as NGAckSnowBaseInfo;
                m_snowBaseInfo = baseinfo;

                int myAnswerNum = 10;

                //若为空则，随机取
                if ((baseinfo.ques == null || baseinfo.ques.Count == 0))
                {
                    m_snowBaseInfo.status = 4;
                    haveAns = false;

                    msnowQuesList.Clear();
                    var databaseManager = (DBStore)DBStore.instance;
                    var snowmanBaseTemp = databaseManager.getSnowmanBase((int)SnowmanBase.ENumValue.MyAnswerQuestionNum);
                    // TryParse writes myAnswerNum even on failure, setting it to 0. A non-numeric
                    // config value therefore draws no ids and reports an empty list.
                    int.TryParse(snowmanBaseTemp.Value, out myAnswerNum);

                    for (int i = 0; i < myAnswerNum; i++)
                    {
                        // Random.Range with int bounds excludes the maximum, so with 50 questions
                        // the offset is 1..49 and ids run 11000001..11000049. A duplicate draw is
                        // redrawn while unused ids remain.
                        uint quesId = (uint)UnityEngine.Random.Range(1, databaseManager.mSnowmanQuestionDic.Count) + 11000000;

                        while (msnowQuesList.Contains(quesId) && msnowQuesList.Count < databaseManager.mSnowmanQuestionDic.Count - 1)
                        {
                            quesId = (uint)UnityEngine.Random.Range(1, databaseManager.mSnowmanQuestionDic.Count) + 11000000;
                        }

                        // Once the pool is used up, the loop can leave a duplicate in quesId. This
                        // check drops it, so the list may hold fewer than myAnswerNum ids.
                        if (!msnowQuesList.Contains(quesId))
                        {
                            msnowQuesList.Add(quesId);
                        }
                    }

                    SendReqSnowReportQues((ushort)myAnswerNum, msnowQuesList);
                }
                else
                {
                    // Sorts the ids in ascending order; the status below depends on where
                    // curquestid falls among them. The loop sets rightNum to its 1-based index, or
                    // leaves 0 if it is absent. Example: ques {11000007, 11000003, 11000012} with
                    // curquestid 11000007 sorts to {11000003, 11000007, 11000012}, giving rightNum
                    // 2.
                    m_snowBaseInfo.ques.Sort();

                    int rightNum = 0;
                    for (int i = 0; i < m_snowBaseInfo.ques.Count;i++ )
                    {
                        if (m_snowBaseInfo.ques[i] == m_snowBaseInfo.curquestid)
                        {
                            rightNum = i + 1;
                            break;
                        }
                    }

                    //curid对应位置是0
                    if (rightNum == 0)
                    {
                        m_snowBaseInfo.status = (uint)eSnowAnswerStatus.AnswerStatus_Doing;
                    }
                    else
                    {
                        // Maps rightNum and the server status to a client status. Position 1
                        // becomes Doing unless the server already says CanReward. Position 10 with
                        // a server status of CanReward becomes Finished. Every other found
                        // position becomes CanReward, so the example above with rightNum 2 gives
                        // CanReward.
                        if (rightNum == 1 && m_snowBaseInfo.status != (uint)eSnowAnswerStatus.AnswerStatus_CanReward)
                        {
                            m_snowBaseInfo.status = (uint)eSnowAnswerStatus.AnswerStatus_Doing;
                        }
                        else
                        {
                            if (rightNum == 10 && m_snowBaseInfo.status == (uint)eSnowAnswerStatus.AnswerStatus_CanReward)
                            {
                                m_snowBaseInfo.status = (uint)eSnowAnswerStatus.AnswerStatus_Finished;
                            }
                            else
                            {
                                m_snowBaseInfo.status = (uint)eSnowAnswerStatus.AnswerStatus_CanReward;
                            }
                        }
                    }

                    // haveAns is true only in CanReward or Finished. The main red point is told to
                    // redraw only when haveAns differs from haveAnsMainScene.
                    if (m_snowBaseInfo.status == (uint)eSnowAnswerStatus.AnswerStatus_CanReward ||
                        m_snowBaseInfo.status == (uint)eSnowAnswerStatus.AnswerStatus_Finished)
                    {
                        haveAns = true;
                    }
                    else
                    {
                        haveAns = false;
                    }

                    if (haveAnsMainScene != haveAns)
                    {
                        SendNotification(ClientNotifyID.CN_MainRedPoint);
                    }

                    // Sent only after status and haveAns are final, so listeners that read
                    // SnowBaseInfo see the derived state.
                    SendNotification(Protocol.GS_ACK_SNOW_BASE_INFO);
                }
            }
        }
        else if (notification.ID == Protocol.GS_TACK_SENT_ANSWER)
        {
            //上报答题返回
            if (data != null && data.head.uMsgErrno == 0)
            {
                // Acknowledges the ids the client drew. The stored info takes msnowQuesList,
                // sorted the same way as in the server path, and is set to Doing before views are
                // told to reload.
                m_snowBaseInfo.status = (uint)eSnowAnswerStatus.AnswerStatus_Doing;
                m_snowBaseInfo.ques.Clear();
                m_snowBaseInfo.ques.AddRange(msnowQuesList);
                m_snowBaseInfo.ques.Sort();

                SendNotification(Protocol.GS_ACK_SNOW_BASE_INFO);
            }
        }
        else if (notification.ID == Protocol.GS_TACK_SNOW_START_QUESTION)
        {
            if (data != null && data.head.uMsgErrno == 0)
            {
                MemoryStream stream = new MemoryStream();
                stream.Write(data.buf, 0, data.len);
                stream.Seek(0, SeekOrigin.Begin);
                ProtocolSerializer serializer = new ProtocolSerializer();
                NGTAckSnowStartQuestion startQuesion = new NGTAckSnowStartQuestion();
                startQuesion = serializer.Deserialize(stream, null, typeof(NGTAckSnowStartQuestion)) as NGTAckSnowStartQuestion;

                //有可能出现返回多次的情况， 必须和当前正在答的题目ID相同才能收到包
                if (startQuesion.questionid == curAnsQuesID)
                {
                    SendNotification(Protocol.GS_TACK_SNOW_START_QUESTION);
                }
                else 
                {
                    UnityEngine.Debug.Log("-----题目ID不匹配-------");
                }
            }
        }
        //答题后返回
        else if (notification.ID == Protocol.GS_ACK_SNOW_AWS_QUESTION)
        {
            if (data != null)
            {
                if (data.head.uMsgErrno == 0)
                {
                    MemoryStream stream = new MemoryStream();
                    stream.Write(data.buf, 0, data.len);
                    stream.Seek(0, SeekOrigin.Begin);
                    ProtocolSerializer serializer = new ProtocolSerializer();
                    NGAckSnowAwsQuestion awsResult = new NGAckSnowAwsQuestion();
                    awsResult = serializer.Deserialize(stream, null, typeof(NGAckSnowAwsQuestion)) as NGAckSnowAwsQuestion;

                    // A successful answer marks the quiz as answered and may flip the main red
                    // point, whatever question id the reply carries.
                    if (!haveAns)
                    {
                        haveAns = true;

                        if (haveAnsMainScene != haveAns)
                        {
                            SendNotification(ClientNotifyID.CN_MainRedPoint);
                        }
                    }

                    // Only a reply for the question being answered replaces CurAnsResult and
                    // notifies views. A success reply for any other id is neither stored nor sent
                    // on.
                    if (awsResult.questionid == curAnsQuesID)
                    {
                        m_curAnsResult = awsResult;
                        SendNotification(Protocol.GS_ACK_SNOW_AWS_QUESTION);
                    }
                }
                else
                {
                    // An error reply still carries a body. It is deserialized and stored under the
                    // same id match, so CurAnsResult can hold an error outcome.
                    MemoryStream stream = new MemoryStream();
                    stream.Write(data.buf, 0, data.len);
                    stream.Seek(0, SeekOrigin.Begin);
                    ProtocolSerializer serializer = new ProtocolSerializer();
                    NGAckSnowAwsQuestion awsResult = new NGAckSnowAwsQuestion();
                    awsResult = serializer.Deserialize(stream, null, typeof(NGAckSnowAwsQuestion)) as NGAckSnowAwsQuestion;

					if (awsResult.questionid == curAnsQuesID)
					{
						m_curAnsResult = awsResult;
                        SendNotification(Protocol.GS_ACK_SNOW_AWS_QUESTION);
					}

                    // Listeners are notified even when the ids differ, in which case CurAnsResult
                    // still holds the earlier result.
                    SendNotification(Protocol.GS_ACK_SNOW_AWS_QUESTION);
                }
            }
        }
        else if (notification.ID == Protocol.GS_ACK_GET_STARRANK_INFO)
        {
            if (data != null && data.head.uMsgErrno == 0)
            {
                MemoryStream stream = new MemoryStream();
                stream.Write(data.buf, 0, data.len);
                stream.Seek(0, SeekOrigin.Begin);
                ProtocolSerializer serializer = new ProtocolSerializer();
                NGAckGetStarRank serverList = new NGAckGetStarRank();
                serverList = serializer.Deserialize(stream, null, typeof(NGAckGetStarRank)) as NGAckGetStarRank;

                m_SnowRank = serverList;

                // Each rank reply replaces the dictionary. Every row starts with an empty
                // roleform, which the forms reply fills in.
                mSnowRankinfoDic.Clear();
                foreach (var serverInfo in serverList.starrankList)
                {
                    GetStarRankInfo info = new GetStarRankInfo();
                    info.roleRank = serverInfo;
                    mSnowRankinfoDic[serverInfo.uid] = info;
                }

                List<RoleFormReqForms> forms = new List<RoleFormReqForms>();
                for (int i = 0; i < serverList.starrankList.Count; i++)
                {
					RoleFormReqForms form = new RoleFormReqForms();
					form.dwUserId = serverList.starrankList[i].uid;
                    //屏蔽机器人
                    if (form.dwUserId != 0)
                    {
						forms.Add(form);
                    }
                }

                // Requests formations for the listed users with show-info-only set to 1. The
                // session value 852226 is checked again on GS_ACK_ROLEFORMS_INFO, so other forms
                // replies are not taken as rank data. The rank notification is not sent here; it
                // waits until the forms reply has been merged.
                SendReqFormsInfoList(852226, forms, 1);
            }
        }
        else if (notification.ID == Protocol.GS_ACK_ROLEFORMS_INFO)
        {
            if (data != null && data.head.uMsgErrno == 0)
            {
                NGAckRoleFormsInfo formsInfo = new NGAckRoleFormsInfo();
                MemoryStream stream = new MemoryStream();
                stream.Write(data.buf, 0, data.len);
                stream.Seek(0, SeekOrigin.Begin);
                ProtocolSerializer serializer = new ProtocolSerializer();
                formsInfo = serializer.Deserialize(stream, null, typeof(NGAckRoleFormsInfo)) as NGAckRoleFormsInfo;

				// Replies carrying any other session id change no rank state and send no
				// notification.
				if (formsInfo.dwSessionId == 852226)
				{
					for (int i = 0; i < formsInfo.vecShowInfoWithForms.Count; i++)
					{
						var info = formsInfo.vecShowInfoWithForms[i];
						// Skips forms for users who are not in the current rank dictionary.
						if (mSnowRankinfoDic.ContainsKey(info.showInfo.roleId))
						{
                            //显示用的英雄ID，如果是0，用tid显示替代
                            for (int m = 0; m < info.vecFormDetial.Count; m++)
                            {
                                for (int n = 0; n < info.vecFormDetial[m].heros.Count; n++)
                                {
                                    if (info.vecFormDetial[m].heros[n].dwFashionId == 0)
                                    {
                                        info.vecFormDetial[m].heros[n].dwFashionId = info.vecFormDetial[m].heros[n].tid;
                                    }
                                }
                            }

							// The row takes the reply object after its hero fashion ids have been
							// patched.
							mSnowRankinfoDic[info.showInfo.roleId].roleform = info;
						}
					}

                    m_SnowRankinfoList.Clear();
                    // Clear empties the old list object, which callers may still hold. The new
                    // list comes from the dictionary values, so it contains every rank row; rows
                    // whose forms never arrived keep their empty roleform.
                    m_SnowRankinfoList = new List<GetStarRankInfo>(mSnowRankinfoDic.Values);

                    SendNotification(Protocol.GS_ACK_GET_STARRANK_INFO);
				}
            }
        }
        else if (notification.ID == Protocol.GS_ACK_EXP_SHOPINFP)
        {
            if (data != null && data.head.uMsgErrno == 0)
            {
                NGAckExpShopInfo shopInfo = new NGAckExpShopInfo();
                MemoryStream stream = new MemoryStream();
                stream.Write(data.buf, 0, data.len);
                stream.Seek(0, SeekOrigin.Begin);
                ProtocolSerializer serializer = new ProtocolSerializer();
                shopInfo = serializer.Deserialize(stream, null, typeof(NGAckExpShopInfo)) as NGAckExpShopInfo;

                m_expShopInfo = shopInfo;

                m_expShopList.Clear();
                // Copies each config Exchange into a new object, so its remaining count can be
                // lowered without changing the table entries. If several purchase records match,
                // each one is subtracted. Example: Count 5 with hadbuycount 3 leaves 2; with
                // hadbuycount 7 it is clamped to 0.
                Dictionary<int, Exchange> dic = DBStore.instance.ExchangeDic();
                foreach (var temp in dic.Values)
                {
                    Exchange item = new Exchange();
                    item.ID = temp.ID;
                    item.CostValue = temp.CostValue;
                    item.Count = temp.Count;
                    item.ShopID = temp.ShopID;
                    item.ShopItemID = temp.ShopItemID;

                    for (int i = 0; i < m_expShopInfo.itemList.Count; i++)
                    {
                        if (item.ShopItemID == m_expShopInfo.itemList[i].shopitemid)
                        {
                            item.Count -= (int)m_expShopInfo.itemList[i].hadbuycount;

                            if (item.Count <= 0)
                            {
                                item.Count = 0;
                            }
                        }
                    }

                    m_expShopList.Add(item);
                }

                SendNotification(Protocol.GS_ACK_EXP_SHOPINFP);
            }
        }
        else if (notification.ID == Protocol.GS_ACK_EXP_SHOPING)
        {
            if (data != null && data.head.uMsgErrno == 0)
            {
                // Only notifies and leaves m_expShopList unchanged. The remaining counts change
                // only on the next GS_ACK_EXP_SHOPINFP reply.
                SendNotification(Protocol.GS_ACK_EXP_SHOPING);
            }
        }
    }

    /// <summary>
    /// 发送请求问题基础信息
    /// </summary>
    public static void SendReqSnowBaseInfo()
    {
        // Request with no body. Its reply is handled by the GS_ACK_SNOW_BASE_INFO branch of
        // HandleMSG.
        Game.GetNetManager().SendProtocolToGS(null, Protocol.GS_REQ_SNOW_BASE_INFO, Protocol.SESSION);
    }

    /// <summary>
    /// 上报问题
    /// </summary>
    static void SendReqSnowReportQues(ushort listSize, List<uint> ques)
    {
        NGReqSnowReportQues packet = new NGReqSnowReportQues();
        packet.ques.AddRange(ques);
        MemoryStream packetStream = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(packetStream, packet);
        Game.GetNetManager().SendProtocolToGS(packetStream, Protocol.GS_TREQ_SENT_ANSWER, Protocol.SESSION);
    }

    /// <summary>
    /// 开始答题
    /// </summary>
    public static void SendReqSnowStartQuestion(uint quesionId)
    {
        NGReqSnowStartQuestion packet = new NGReqSnowStartQuestion();
        packet.questionid = quesionId;
        MemoryStream packetStream = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(packetStream, packet);
        Game.GetNetManager().SendProtocolToGS(packetStream, Protocol.GS_REQ_SNOW_START_QUESTION, Protocol.SESSION);
    }

    /// <summary>
    /// 提交雪人问题
    /// </summary>
    public static void SendReqSnowAwsQuestion(uint quesionId, uint answerId)
    {
        NGReqSnowAwsQuestion packet = new NGReqSnowAwsQuestion();
        packet.questionid = quesionId;
        packet.anwsid = answerId;
        MemoryStream packetStream = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(packetStream, packet);
        Game.GetNetManager().SendProtocolToGS(packetStream, Protocol.GS_REQ_SNOW_AWS_QUESTION, Protocol.SESSION);
    }

    /// <summary>
    /// 请求排名
    /// </summary>
    public static void SendReqSnowRank(uint pageIndex)
    {
        NGReqGetStarRank packet = new NGReqGetStarRank();
        packet.pageindex = pageIndex;
        MemoryStream packetStream = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(packetStream, packet);
        Game.GetNetManager().SendProtocolToGS(packetStream, Protocol.GS_REQ_GET_STARRANK_INFO, Protocol.SESSION);
    }

    /// <summary>
    /// 查看阵容
    /// </summary>
    static void SendReqFormsInfoList(uint dwSessionId, List<RoleFormReqForms> forms, byte byShowInfoOnly = 0)
    {
        NGReqRoleFormsInfo packet = new NGReqRoleFormsInfo();
        packet.dwSessionId = dwSessionId;
        packet.byShowInfoOnly = byShowInfoOnly;
        for (int i = 0; i < forms.Count; i++)
        {
            packet.vecUserId.Add(forms[i]);
        }

        MemoryStream packetStream = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(packetStream, packet);
        Game.GetNetManager().SendProtocolToGS(packetStream, Protocol.GS_REQ_ROLEFORMS_INFO, Protocol.SESSION);
    }

    /// <summary>
    /// 请求兑换商店
    /// </summary>
    public static void SendReqExpShopInfo()
    {
        Game.GetNetManager().SendProtocolToGS(null, Protocol.GS_REQ_EXP_SHOPINFP, Protocol.SESSION);
    }

    /// <summary>
    /// 请求经验兑换
    /// </summary>
    public static void SendReqExpShoping(uint id, uint count)
    {
        NGReqExpShoping packet = new NGReqExpShoping();
        packet.unItemID = id;
        packet.count = count;
        MemoryStream packetStream = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(packetStream, packet);
        Game.GetNetManager().SendProtocolToGS(packetStream, Protocol.GS_REQ_EXP_SHOPING, Protocol.SESSION);
    }

    /// <summary>
    /// Pairs one rank row with that user's formation info. Both fields start as empty objects, so a
    /// row whose forms never arrive still has a roleform to read.
    /// </summary>
    public class GetStarRankInfo
    {
        public TGetStarRank roleRank = new TGetStarRank();
        public ShowInfoWithFormsList roleform = new ShowInfoWithFormsList();
    }
}
