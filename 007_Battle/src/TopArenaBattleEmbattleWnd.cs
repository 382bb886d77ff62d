/*
 * Window that shows a rated-arena opponent's battle line-up through the
 * TopArenaBattlePrepareWndComponent on its root object. OnOpen parses the opponent id from
 * transData and stores it in the static uid. If TargetInfoDic already holds that opponent's
 * formations, the component is filled at once. Otherwise a formation request is sent, and the
 * TOP_ARENA_TARGET_FORMATIONS notification fills the component later using the stored uid. Which
 * form ids are requested depends on the player's own byFightType.
 */
using UnityEngine;
using System.Collections;
using CALNEREN.Interfaces;
using System.Collections.Generic;
using CALNEREN.Patterns;
using SanGuo.Protocol;

public class TopArenaBattleEmbattleWnd : BaseWnd
{
    public static string NAME = "TopArenaBattleEmbattleWnd";

    /// <summary>
    /// Static, so the id parsed in OnOpen is still available when the formation reply arrives later
    /// as a notification; one value is shared by all instances of this window.
    /// </summary>
    private static ulong uid;

    public TopArenaBattlePrepareWndComponent mTopArenaMainWnd;

    /// <summary>
    /// Notification ids returned by ListNotificationInterests; 56324 is written as a raw number
    /// rather than a NotifyID constant.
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
                    
                }
                break;
            // Reply to the request sent from OnOpen: the component is filled with the uid saved
            // there, but only once the player's own arena info is present.
            case NotifyID.TOP_ARENA_TARGET_FORMATIONS:    //查看对手阵型
                WndRootGameobject.SetActive(true);

                topArenaProxy = Facade.RetrieveProxy(TopArenaProxy.NAME) as TopArenaProxy;
                if (topArenaProxy.TopArenaSelfInfo != null)
                {
                    mTopArenaMainWnd.TopArenaBattlePrepare(uid);
                }
                break;
            default:
                break;
        }
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mTopArenaMainWnd = WndRootGameobject.GetComponent<TopArenaBattlePrepareWndComponent>();
        if (WndRootGameobject != null)
        {
            if (mTopArenaMainWnd != null)
            {
                WndRootGameobject.SetActive(true);
                if (transData != null)
                {
                    ulong u = 0;
                    // If parsing fails, u stays 0 and key 0 is used below; the id is narrowed to
                    // uint both for the dictionary key and for the request.
                    ulong.TryParse(transData.ToString(), out u);
                    uid = u;
                    //战报对手阵型信息
                    TopArenaProxy proxy = Facade.RetrieveProxy(TopArenaProxy.NAME) as TopArenaProxy;
                    // Cached formations for this opponent avoid a network round trip; an empty
                    // list sends a request instead.
                    if (proxy.TargetInfoDic[(uint)u].targetEmbattleList.Count != 0)
                    {
                        mTopArenaMainWnd.TopArenaBattlePrepare(u);
                    }
                    else
                    {
                        //要求目标阵型信息
                        List<SanGuo.Protocol.RoleFormReqForms> targetReq = new List<SanGuo.Protocol.RoleFormReqForms>();
                        // A single request entry for the opponent, listing the league form ids
                        // that match the player's fight type; a fight type not covered by the
                        // switch adds no ids here.
                        SanGuo.Protocol.RoleFormReqForms req = new SanGuo.Protocol.RoleFormReqForms();
                        req.dwUserId = (uint)u;
                        //排位赛特殊阵型
                        switch (proxy.TopArenaSelfInfo.byFightType)
                        {
                            // FightType.three asks for three forms (kLeagueFormId6 to 8), one asks
                            // for five (1 to 5), and six asks for three (9 to 11).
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
                        // The request carries TOP_ARENA_TARGET_FORMATIONS, the id this window
                        // listens for, so the reply can come back to HandleNotification.
                        TopArenaProxy.SendReqFormsInfoList(NotifyID.TOP_ARENA_TARGET_FORMATIONS, targetReq);
                    }
                }
            }
        }
        else
        {
            WndRootGameobject.SetActive(false);
        }
    }
}
