/*
 * Holds this battle's UnitEX records keyed by unit id, each looked up in allUnitDic, and splits
 * them into self, per-wave enemy and current-report views. Formations are six-slot id arrays in
 * which 0 marks an empty slot, and any non-zero id missing from allUnitDic throws UnityException.
 * Each fill sets the unit's side, slot position and dead flag, dead meaning hp not above zero.
 * FillAllEnemyFormationData must run first, because FillFormationData_UpdateCurReportUnitData
 * clears and refills the enemy dictionary at the index it is given.
 */
using UnityEngine;
using System.Collections.Generic;
using Battle;
using SanGuo.Battle;
using Form = SanGuo.Battle.Form;
using SanGuo.DB;

public class UnitExInfo
{
    /// <summary>
    /// 第一波战报中我方的统帅
    /// </summary>
    public UnitEX mainActorUnitEx;
    /// <summary>
    /// 本次战报中我方部队信息字典
    /// </summary>
    public Dictionary<uint, UnitEX> selfUnitInCurReportDic = new Dictionary<uint, UnitEX>();
    /// <summary>
    /// 第一波战报中各波我方部队信息字典
    /// </summary>
    public Dictionary<uint, UnitEX> selfUnitInFirstReportDic = new Dictionary<uint, UnitEX>();
    /// <summary>
    /// 各波敌方部队信息字典，这样做的目的是为了处理组队副本一波对二波有敌方救援的情况下，但此情况下会导致某些属性有所不同（比如单位位置）
    /// </summary>
    public List<Dictionary<uint, UnitEX>> enemyUnitDicList = new List<Dictionary<uint, UnitEX>>();
    /// <summary>
    /// 本次战报中所有部队信息字典
    /// </summary>
    public Dictionary<uint, UnitEX> allUnitInCurReportDic = new Dictionary<uint, UnitEX>();
    /// <summary>
    /// 本次战报中的所有unitid字典
    /// </summary>
    public Dictionary<uint, UnitEX> allUnitDic = new Dictionary<uint, UnitEX>();

    /// <summary>
    /// 初始化敌方阵型 	然后填充各波敌方阵型数据
    /// </summary>
    /// <param name="enemyFormList">敌方阵型</param>
    public void FillAllEnemyFormationData(List<Form> enemyFormList)
    {
        // Rebuilds the wave list from scratch, one dictionary per enemy form in order.
        enemyUnitDicList.Clear();
        for (int j = 0; j < enemyFormList.Count; j++)
        {
            // Capacity 6 matches the six formation slots.
            Dictionary<uint, UnitEX> enemyDic = new Dictionary<uint, UnitEX>(6);
            for (int i = 0; i < 6; i++)
            {
                if (enemyFormList[j].units[i] != 0)
                {
                    UnitEX mUnitEX;
                    if (allUnitDic.TryGetValue(enemyFormList[j].units[i], out mUnitEX))
                    {
                        mUnitEX.isSelf = false;
                        mUnitEX.pos = i;
                        //每波开始,主动技能状态重置
                        mUnitEX.isBrave = false;
                        mUnitEX.isDizzy = false;
                        mUnitEX.isGuarder = false;
                        if (mUnitEX.hp > 0)
                        {
                            mUnitEX.isDead = false;
                        }
                        else
                        {
                            mUnitEX.isDead = true;
                        }
                        // Dictionary.Add throws if the same id appears twice in one form.
                        enemyDic.Add(enemyFormList[j].units[i], mUnitEX);
                    }
                    else
                    {
                        throw new UnityException("unit id not found , unit id = " + enemyFormList[j].units[i].ToString());
                    }
                }
            }
            enemyUnitDicList.Add(enemyDic);
        }

        // Requires at least one form. With an empty list the last-wave lookup uses index -1 and
        // throws.
        BattleGlobal.reportCount = enemyUnitDicList.Count;
        BattleGlobal.enemyRemainCountInLastReport = enemyUnitDicList[BattleGlobal.reportCount - 1].Count;
    }

    /// <summary>
    /// 填充第一波战报中各波我方阵型数据
    /// </summary>
    public void FillFirstReportSelfFormationData(Form firstReportSelfForm)
    {
        // Cleared first, so it stays null when the first-report formation holds no Actor-type
        // unit.
        mainActorUnitEx = null;
        selfUnitInFirstReportDic.Clear();
        for (int i = 0; i < 6; i++)
        {
            if (firstReportSelfForm.units[i] != 0)
            {
                UnitEX mUnitEX;
                if (allUnitDic.TryGetValue(firstReportSelfForm.units[i], out mUnitEX))
                {
                    mUnitEX.isSelf = true;
                    mUnitEX.pos = i;
                    //每波开始,主动技能状态重置
                    mUnitEX.isBrave = false;
                    mUnitEX.isDizzy = false;
                    mUnitEX.isGuarder = false;
                    // If more than one Actor is placed, the one in the highest slot wins.
                    if (mUnitEX.unitType == UnitEX.UnitType.Actor)
                    {
                        mainActorUnitEx = mUnitEX;
                    }
                    if (mUnitEX.hp > 0)
                    {
                        mUnitEX.isDead = false;
                    }
                    else
                    {
                        mUnitEX.isDead = true;
                    }
                    selfUnitInFirstReportDic.Add(firstReportSelfForm.units[i], mUnitEX);
                }
                else
                {
                    throw new UnityException("unit id not found , unit id = " + firstReportSelfForm.units[i].ToString());
                }
            }
        }

        // Fight speed is recomputed only when the player proxy exists; otherwise the previous
        // BattleGlobal.mFightSpeed stays.
        PlayerProxy mPlayerProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (mPlayerProxy != null)
        {
            RoleBase levelRoleBase = DBStore.instance.getRoleBase(145);
            // The role-base values under ids 145 and 146 are parsed as integer thresholds for
            // player level and VIP level. int.Parse throws on non-numeric text.
            int levelFightSpd = int.Parse(levelRoleBase.Value);
            RoleBase vipRoleBase = DBStore.instance.getRoleBase(146);
            int vipFightSpd = int.Parse(vipRoleBase.Value);
            // Meeting either threshold selects FightSpeedLV2; meeting neither leaves None.
            BattleGlobal.mFightSpeed = BattleGlobal.FightSpeedType.None;
            if (mPlayerProxy.level >= levelFightSpd)
            {
                BattleGlobal.mFightSpeed = BattleGlobal.FightSpeedType.FightSpeedLV2;
            }
            if (mPlayerProxy.vipLevel >= vipFightSpd)
            {
                BattleGlobal.mFightSpeed = BattleGlobal.FightSpeedType.FightSpeedLV2;
            }
        }
    }

    /// <summary>
    /// 填充本次战报中的我方阵型数据，同时更新本次战报中的所有unit的数据
    /// </summary>
    public void FillFormationData_UpdateCurReportUnitData(Form selfForm, Form enemyForm, int reportIdx)
    {
        // Self and current-report views are cleared, and only this report's wave is cleared.
        // reportIdx must be within enemyUnitDicList.
        selfUnitInCurReportDic.Clear();
        allUnitInCurReportDic.Clear();
        enemyUnitDicList[reportIdx].Clear();

        for (int i = 0; i < 6; i++)
        {
            //我方阵型
            if (selfForm != null && selfForm.units[i] != 0)
            {
                UnitEX mUnitEX;
                if (allUnitDic.TryGetValue(selfForm.units[i], out mUnitEX))
                {
                    mUnitEX.isSelf = true;
                    mUnitEX.pos = i;
                    //每波开始,主动技能状态重置
                    mUnitEX.isBrave = false;
                    mUnitEX.isDizzy = false;
                    mUnitEX.isGuarder = false;
                    if (mUnitEX.hp > 0)
                    {
                        mUnitEX.isDead = false;
                    }
                    else
                    {
                        mUnitEX.isDead = true;
                    }
                    // mainActorUnitEx is replaced only when an Actor is placed and is not cleared
                    // beforehand, so a report without one keeps the earlier actor.
                    if (mUnitEX.unitType == UnitEX.UnitType.Actor)
                    {
                        mainActorUnitEx = mUnitEX;
                    }
                    selfUnitInCurReportDic.Add(selfForm.units[i], mUnitEX);
                    allUnitInCurReportDic.Add(selfForm.units[i], mUnitEX);
                }
                else
                {
                    throw new UnityException("unit id not found , unit id = " + selfForm.units[i].ToString());
                }
            }
            //敌方阵型
            if (enemyForm != null && enemyForm.units[i] != 0)
            {
                UnitEX mUnitEX;
                if (allUnitDic.TryGetValue(enemyForm.units[i], out mUnitEX))
                {
                    // Unlike the self side, enemy units keep their isBrave, isDizzy and isGuarder
                    // flags here.
                    mUnitEX.isSelf = false;
                    mUnitEX.pos = i;
                    if (mUnitEX.hp > 0)
                    {
                        mUnitEX.isDead = false;
                    }
                    else
                    {
                        mUnitEX.isDead = true;
                    }
                    enemyUnitDicList[reportIdx].Add(enemyForm.units[i], mUnitEX);
                    // A unit id placed on both sides would be added twice to this dictionary and
                    // throw.
                    allUnitInCurReportDic.Add(enemyForm.units[i], mUnitEX);
                }
                else
                {
                    throw new UnityException("unit id not found , unit id = " + enemyForm.units[i].ToString());
                }
            }
        }

        // Counts every placed self unit, dead ones included.
        BattleGlobal.selfRemainCount = selfUnitInCurReportDic.Count;

        DebugCurData();
    }

    /// <summary>
    /// Logs units whose dead flag disagrees with their hp across the current report.
    /// </summary>
    private void DebugCurData()
    {
        foreach (KeyValuePair<uint, UnitEX> kv in allUnitInCurReportDic)
        {
            if (kv.Value.isDead && kv.Value.hp > 0)
            {
                Debug.LogError(string.Format("(BT11)_isDead == true , hp > 0, unitModel = {0}", kv.Value.model));
            }
            if (!kv.Value.isDead && kv.Value.hp == 0)
            {
                Debug.LogError(string.Format("(BT11)_isDead == false , hp == 0, unitModel = {0}", kv.Value.model));
            }
        }
    }

    /// <summary>
    /// 更新本次战报中的我方阵型数据
    /// </summary>
    /// <param name="selfForm"></param>
    public void ModifySelfFormationData(Form selfForm)
    {
        //更新本次战报中的我方unit pos数据
        for (int i = 0; i < 6; i++)
        {
            // Only ids already in the current self dictionary get a new slot position. Other ids,
            // and empty slots, are ignored.
            if (selfForm.units[i] != 0)
            {
                UnitEX mUnitEX;
                if (selfUnitInCurReportDic.TryGetValue(selfForm.units[i], out mUnitEX))
                {
                    mUnitEX.pos = i;
                }
            }
        }
    }
}
