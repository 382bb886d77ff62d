/*
 * Result window for a single rated-arena battle. OnOpen casts transData to TopBattleEndInfo and
 * passes it to ShowResult on the TopBattleOneEndWndComponent, and OnClose drops the component
 * reference. It subscribes to no notifications.
 */
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;

public class TopBattleOneEndWnd : BaseWnd
{
    /// <summary>
    /// Data passed in through transData: win selects the title, allEnd selects which exit button
    /// remains, and the two uint-keyed dictionaries supply the hero icons and HP bars shown on the
    /// result.
    /// </summary>
    public class TopBattleEndInfo
    {
        public bool win;
        public bool allEnd;
        public int curReportIdx;
        public Battle.FightStats fightStats;
        public Dictionary<uint, SanGuo.Battle.UnitEX> curBttleSelfUnits;//己方上场武将信息 用于战斗统计
        public Dictionary<uint, SanGuo.Battle.UnitEX> curBattleEnemyUnits;//对方上场武将信息 用于战斗统计
    }

    public static string NAME = "TopBattleOneEndWnd";
    public TopBattleOneEndWndComponent resultWndComp;
    public TopBattleOneEndWnd()
        : base(NAME)
    {
    }
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        resultWndComp = WndRootGameobject.GetComponent<TopBattleOneEndWndComponent>();
        resultWndComp.ShowResult((TopBattleEndInfo)transData);
    }
    protected override void OnClose()
    {
        base.OnClose();
        resultWndComp = null;
    }
    public override IList<int> ListNotificationInterests()
    {
        return (new List<int>());
    }
    public override void HandleNotification(INotification notification)
    {
    }
}
