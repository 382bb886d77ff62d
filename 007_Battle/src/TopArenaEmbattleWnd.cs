/*
 * Window for rated-arena line-ups that drives the TopArenaEmbattleWndComponent in one of two
 * modes. Notification 56324 fills it in Guard mode with id 0. Opening it with an opponent id in
 * transData shows that opponent in Attack mode, either immediately from TargetInfoDic or after a
 * formation request. The request's reply arrives as TOP_ARENA_TARGET_FORMATIONS and reuses the
 * static uid stored by OnOpen. Every call passes the player's own byFightType, cast to
 * TopArenaProxy.FightType.
 */
using UnityEngine;
using System.Collections;
using CALNEREN.Interfaces;
using System.Collections.Generic;
using CALNEREN.Patterns;
using SanGuo.Protocol;

public class TopArenaEmbattleWnd : BaseWnd
{
    public static string NAME = "TopArenaEmbattleWnd";

    /// <summary>
    /// Static, so the opponent id from OnOpen is kept for the later TOP_ARENA_TARGET_FORMATIONS
    /// notification; there is one value for all instances.
    /// </summary>
    private static ulong uid;

    public TopArenaEmbattleWndComponent mTopArenaMainWnd;

    /// <summary>
    /// Ids returned by ListNotificationInterests; 56324 is kept as a raw number.
    /// </summary>
    private List<int> mListNotification = new List<int>()
    {
        56324,
        NotifyID.TOP_ARENA_TARGET_FORMATIONS
    };

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        TopArenaProxy topArenaProxy = new TopArenaProxy();
        base.HandleNotification(notification);
        switch (notification.ID)
        {
            case 56324:     //排位赛信息数据到达
                WndRootGameobject.SetActive(true);

                topArenaProxy = Facade.RetrieveProxy(TopArenaProxy.NAME) as TopArenaProxy;
                if (topArenaProxy.TopArenaSelfInfo != null)
                {
                    // Guard mode always receives id 0 here, unlike Attack mode, which receives an
                    // opponent id.
                    mTopArenaMainWnd.TopArenaEmbattleData((TopArenaProxy.FightType)(topArenaProxy.TopArenaSelfInfo.byFightType),
                        TopArenaEmbattleWndComponent.EmbattleType.Guard,0);
                }
                break;
            case NotifyID.TOP_ARENA_TARGET_FORMATIONS:    //查看对手阵型
                WndRootGameobject.SetActive(true);
                
                topArenaProxy = Facade.RetrieveProxy(TopArenaProxy.NAME) as TopArenaProxy;
                if (topArenaProxy.TopArenaSelfInfo != null)
                {
                    // The id comes from the uid saved in OnOpen, not from the notification, so
                    // this relies on OnOpen having run first with transData.
                    mTopArenaMainWnd.TopArenaEmbattleData((TopArenaProxy.FightType)(topArenaProxy.TopArenaSelfInfo.byFightType), 
                        TopArenaEmbattleWndComponent.EmbattleType.Attack,uid);
                }
                break;
            default:
                break;
        }
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mTopArenaMainWnd = WndRootGameobject.GetComponent<TopArenaEmbattleWndComponent>();
        if (WndRootGameobject != null)
        {
            if (mTopArenaMainWnd != null)
            {
                WndRootGameobject.SetActive(true);
                if (transData != null)
                {
                    ulong u = 0;
                    // A failed parse leaves u at 0; the value is narrowed to uint for the
                    // dictionary key and for the request.
                    ulong.TryParse(transData.ToString(), out u);
                    uid = u;
                    //战报对手阵型信息
                    TopArenaProxy proxy = Facade.RetrieveProxy(TopArenaProxy.NAME) as TopArenaProxy;
                    // If formations are already cached for this opponent, the component is filled
                    // directly. An empty list sends a request, and its reply is handled by the
                    // TOP_ARENA_TARGET_FORMATIONS case above.
                    if (proxy.TargetInfoDic[(uint)u].targetEmbattleList.Count != 0)
                    {
                        mTopArenaMainWnd.TopArenaEmbattleData((TopArenaProxy.FightType)(proxy.TopArenaSelfInfo.byFightType), 
                            TopArenaEmbattleWndComponent.EmbattleType.Attack, u);
                    }
                    else
                    {
                        //要求目标阵型信息
                        List<SanGuo.Protocol.RoleFormReqForms> targetReq = new List<SanGuo.Protocol.RoleFormReqForms>();
                        SanGuo.Protocol.RoleFormReqForms req = new SanGuo.Protocol.RoleFormReqForms();
                        // Requested form ids depend on the player's fight type: three gives 6 to
                        // 8, one gives 1 to 5, and six gives 9 to 11. Any other value sends the
                        // entry with no ids added here.
                        req.dwUserId = (uint)u;
                        //排位赛特殊阵型
                        switch (proxy.TopArenaSelfInfo.byFightType)
                        {
                            case (byte)TopArenaProxy.FightType.three://一骑讨
                                {
                                    req.vecForms.Add(((uint)EmbattleProxy.EmbattleType.kLeagueFormId6));
                                    req.vecForms.Add(((uint)EmbattleProxy.EmbattleType.kLeagueFormId7));
                                    req.vecForms.Add(((uint)EmbattleProxy.EmbattleType.kLeagueFormId8));
                                }
                                break;
                            case (byte)TopArenaProxy.FightType.one://三国志
                                {
                                    req.vecForms.Add(((uint)EmbattleProxy.EmbattleType.kLeagueFormId1));
                                    req.vecForms.Add(((uint)EmbattleProxy.EmbattleType.kLeagueFormId2));
                                    req.vecForms.Add(((uint)EmbattleProxy.EmbattleType.kLeagueFormId3));
                                    req.vecForms.Add(((uint)EmbattleProxy.EmbattleType.kLeagueFormId4));
                                    req.vecForms.Add(((uint)EmbattleProxy.EmbattleType.kLeagueFormId5));
                                }
                                break;
                            case (byte)TopArenaProxy.FightType.six://单挑王
                                {
                                    req.vecForms.Add(((uint)EmbattleProxy.EmbattleType.kLeagueFormId9));
                                    req.vecForms.Add(((uint)EmbattleProxy.EmbattleType.kLeagueFormId10));
                                    req.vecForms.Add(((uint)EmbattleProxy.EmbattleType.kLeagueFormId11));
                                }
                                break;
                        }
                        targetReq.Add(req);
                        // Passing TOP_ARENA_TARGET_FORMATIONS, the id this window listens for,
                        // lets the reply reach HandleNotification.
                        TopArenaProxy.SendReqFormsInfoList(NotifyID.TOP_ARENA_TARGET_FORMATIONS, targetReq);
                    }
                }
                
            }
        }
        else
        {
            WndRootGameobject.SetActive(false);
        }
        AddEventListener();
    }


    private void AddEventListener()
    {
        if (mTopArenaMainWnd != null)
        {
            
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

}
