/*
 * Applies the game server's replies for equipment operations (level-up, tier upgrade, quench
 * reroll, gem inlay and gem upgrade) to the hero data cached in HeroProxy, and builds and sends
 * the matching requests. HandleMSG deserializes each accepted reply and calls the Alter method for
 * that operation. It then asks HeroProxy to refresh and sends a success notification. Each Alter
 * method finds the equipment by slot, rebuilds its derived properties and combat value, rolls them
 * into the hero's totals, and sums the max fighting of heroes with mainState into the player's
 * battle power. Locked quench states make a round trip through a server key buffer, and the static
 * soul count is set when a quench request is sent and used when its reply arrives.
 */
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using SanGuo;
using SanGuo.DB;
using System;
using OneBuf;
using SanGuo.Protocol;
using System.Collections;

/// <summary>
/// Receives the six reply events listed in mListMSGInterests through HandleMSG, and keeps the saved
/// quench states plus the hero, slot and gem of the last handled reply.
/// </summary>
public class EquipmentProxy : NetProxy
{
    /// <summary>
    /// Passed to the base constructor and used with Facade.RetrieveProxy to look this proxy up,
    /// including from inside its own handlers.
    /// </summary>
    public static string NAME = "EquipmentProxy";

    public EquipmentProxy()
        : base(NAME)
    {
    }

    private bool mIsInfoUpdata;

    private Dictionary<ulong, List<EquipmentBaseInfo>> mEquipBaseInfo;

    /// <summary>
    /// Saved locked-quench states keyed by hero id. HandleAckGetEquipData replaces them as a whole,
    /// and they stay empty until a key-buffer reply for EQUIP_QUENCH_ID arrives.
    /// </summary>
    private Dictionary<ulong, HeroQuenchesData> heroQuenchesData = new Dictionary<ulong, HeroQuenchesData>();

    /// <summary>
    /// Key shared by the request that stores the quench states and the request that reads them
    /// back. HandleMSG ignores key-buffer replies that carry any other key.
    /// </summary>
    private static uint EQUIP_QUENCH_ID = 20000;

    /// <summary>
    /// Returns the field itself, not a copy, so callers see what later replies put into it.
    /// </summary>
    public Dictionary<ulong, HeroQuenchesData> HeroQuenchesData
    {
        get
        {
            return heroQuenchesData;
        }
    }

    /// <summary>
    /// Hero and slot of the last successful equipment reply, written by HandleMSG before the
    /// success notification is sent.
    /// </summary>
    public ulong heroID;

    public int pos;

    /// <summary>
    /// Gem id and gem slot index from the last gem upgrade reply; the other replies leave them
    /// unchanged.
    /// </summary>
    public int gemId;
    public int gemindex;

	/// <summary>
	/// Static, so it is shared across instances. SendEquipQuench stores the count and
	/// AlterEquipQuench adds it to the hero's quenchCount when the reply comes in, so a second send
	/// before the first reply overwrites it.
	/// </summary>
	private static int soul;/// <summary> 仙丹对应的粹魂数</summary>


    //装备强化升级
    public void AlterEquipLevel(ulong heroid,int equipPos,uint level)
    {
        // Takes the cached hero and the equipment in slot equipPos. Find yields null when the hero
        // has nothing in that slot, so the caller must pass a slot the hero has filled.
        HeroBaseInfo mHeroBaseInfo = new HeroBaseInfo();
        HeroProxy mhProxy = this.Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        mHeroBaseInfo = mhProxy.getHeroBaseInfo(heroid);
        EquipmentBaseInfo mEquipBaseInfo = mHeroBaseInfo.equipBaseInfo.Find(s => s.pos == equipPos);

        mHeroBaseInfo.equipFighting = 0;
        // The level argument is added to the current level, so level 10 with 3 gained becomes 13.
        // Add and conceal properties take the level and are recomputed before allProperty combines
        // the five parts, so allProperty and the combat value reflect the new level.
        mEquipBaseInfo.level += level;
        mEquipBaseInfo.addProperty = mEquipBaseInfo.CalculateEquipmentAddProperty((int)mEquipBaseInfo.level, mEquipBaseInfo.equipData);
        mEquipBaseInfo.concealProperty = mEquipBaseInfo.CalculateEquipmentConcealProperty((int)mEquipBaseInfo.level, mEquipBaseInfo.equipData);
        mEquipBaseInfo.allProperty = mEquipBaseInfo.CalculateEquipmentAllProperty(mEquipBaseInfo.basisProperty,mEquipBaseInfo.addProperty,mEquipBaseInfo.concealProperty,mEquipBaseInfo.quenchesProperty,mEquipBaseInfo.gemProperty);
		mEquipBaseInfo.equipFighing = CommonDefine.ComputeFight(mEquipBaseInfo.allProperty); 
        // Quench keys are reset to three zeros after this change. The upgrade, gem insert and gem
        // upgrade paths do the same; only the quench reroll keeps keys.
        mEquipBaseInfo.keys = new List<uint> { 0, 0, 0 };

        //判斷鍛造是否可以升級
        foreach (KeyValuePair<ulong, HeroBaseInfo> item in mhProxy.heroBaseInfo)
        {
            // The three flags are re-evaluated for every equipment of every hero, not only the
            // changed one, using each hero's level and each equipment's own level, tid and
            // quenches.
            HeroBaseInfo mKPCharMgrChild = item.Value;
            for (int j = 0; j < mKPCharMgrChild.equipBaseInfo.Count; j++)
            {
                EquipmentBaseInfo em = mKPCharMgrChild.equipBaseInfo[j];
                em.quenchBl = em.JudgeQuench(em.tid, em.quenches);
                em.intensifyBl = em.JudgeIntensify((int)em.level, em.tid, mKPCharMgrChild.heroLevel);
                em.godCastBl = em.JudgeGodCast((int)em.level, mKPCharMgrChild.heroLevel, em.tid);
            }
        }

        // Hero totals are rebuilt in a fixed order. The equipment property comes from
        // equipBaseInfo, which already holds the updated equipment. allProperty comes next, and
        // then DealHeroMaxfighting, so each step reads what the previous one produced.
        mHeroBaseInfo.equipmentProperty = mHeroBaseInfo.CalculateHeroEquipmentProperty(mHeroBaseInfo.equipBaseInfo);
        mHeroBaseInfo.allProperty = mHeroBaseInfo.CalculateHeroAllProperty(mHeroBaseInfo.heroProperty, mHeroBaseInfo.equipmentProperty, mHeroBaseInfo.mountProperty, mHeroBaseInfo.guildFlagProperty, mHeroBaseInfo.artifactProperty);
        mHeroBaseInfo.DealHeroMaxfighting();
        PlayerProxy playerproxy = this.Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // Battle power is the sum of maxfighting over heroes whose mainState is set, accumulated
        // in an int and stored as uint. For example, main heroes at 12000 and 8500 give 20500;
        // other heroes add nothing.
        int herofighting = 0;
        foreach (KeyValuePair<ulong, HeroBaseInfo> item in mhProxy.heroBaseInfo) // 主角战斗力
        {
            if (item.Value.mainState)
            {
                herofighting += (int)item.Value.maxfighting;
            }
        }
        playerproxy.playerBaseInfo.battlePower = (uint)herofighting;       
        // CalculateRecycle is passed the hero itself and runs last, after all totals are current.
        mHeroBaseInfo.CalculateRecycle(mHeroBaseInfo);
    }

    //装备升阶
    public void AlterEquipUpgrade(ulong heroid, int equipid, int tid, List<Quenches> quenches)
    {
        HeroBaseInfo mHeroBaseInfo = new HeroBaseInfo();
        HeroProxy mhProxy = this.Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        mHeroBaseInfo = mhProxy.getHeroBaseInfo(heroid);
        mHeroBaseInfo.equipFighting = 0;
        // Same precondition as a level-up: the hero must have equipment in this slot.
        EquipmentBaseInfo mEquipBaseInfo = mHeroBaseInfo.equipBaseInfo.Find(s=>s.pos == equipid);

        // The old tid is kept for the window argument built at the end, before tid and equipData
        // switch to the new tier from DBStore.
        int upequipid = mEquipBaseInfo.tid;
        mEquipBaseInfo.tid = tid;
        mEquipBaseInfo.equipData = DBStore.instance.getEquip(tid);
        mEquipBaseInfo.keys = new List<uint> { 0,0,0};

        List<Quenches> mLstQuenches = new List<Quenches>();
        // states and quenches are emptied here, so the new quench list is built from the reply's
        // quenches alone.
        mEquipBaseInfo.states.Clear();
        mEquipBaseInfo.quenches.Clear();
        for (int j = 0; j < mEquipBaseInfo.quenches.Count; j++)
        {
            Quenches mQuench = new Quenches();
            mQuench.percent = (uint)mEquipBaseInfo.quenches[j].percent;
            mQuench.propID = (uint)mEquipBaseInfo.quenches[j].propID;
            mLstQuenches.Add(mQuench);
        }
        // Each quench from the reply also adds a 0 to states, keeping states and quenches the same
        // length for SendReqRecordEquipBuffByKey.
        for (int m = 0; m < quenches.Count; m++)
        {
            mLstQuenches.Add(quenches[m]);
            mEquipBaseInfo.states.Add(0);
        }
        mEquipBaseInfo.quenches.Clear();
        // Each entry is turned into QuenchesData against the new equipData with 0 and false
        // passed, whereas the reroll passes the old percent and true.
        for (int n = 0; n < mLstQuenches.Count; n++)
        {
            QuenchesData mQuench = mEquipBaseInfo.SetQuenchesData(mLstQuenches[n], mEquipBaseInfo.equipData, 0, false);
            mEquipBaseInfo.quenches.Add(mQuench);
        }
        //判斷鍛造是否可以升階
        foreach (KeyValuePair<ulong, HeroBaseInfo> item in mhProxy.heroBaseInfo)
        {
            // Runs after the new quench list is in place, since JudgeQuench reads it.
            HeroBaseInfo mKPCharMgrChild = item.Value;
            for (int j = 0; j < mKPCharMgrChild.equipBaseInfo.Count; j++)
            {
                EquipmentBaseInfo em = mKPCharMgrChild.equipBaseInfo[j];
                em.quenchBl = em.JudgeQuench(em.tid, em.quenches);
                em.intensifyBl = em.JudgeIntensify((int)em.level, em.tid, mKPCharMgrChild.heroLevel);
                em.godCastBl = em.JudgeGodCast((int)em.level, mKPCharMgrChild.heroLevel, em.tid);
            }
        }
        
        // When the new tier allows more gem slots than the equipment has, one empty slot (0) is
        // appended per upgrade.
        if(mEquipBaseInfo.equipData.GemCount > mEquipBaseInfo.gem.Count)
        {
            mEquipBaseInfo.gem.Add(0);
        }
		mEquipBaseInfo.percent = mEquipBaseInfo.AverageQuench(mEquipBaseInfo.quenches);
        // The tier change alters equipData, so basis, add, conceal and quench properties are all
        // recomputed before allProperty and the combat value. The gem property keeps its stored
        // value.
        mEquipBaseInfo.basisProperty = mEquipBaseInfo.CalculateEquipmentBasisProperty(mEquipBaseInfo.equipData);
        mEquipBaseInfo.addProperty = mEquipBaseInfo.CalculateEquipmentAddProperty((int)mEquipBaseInfo.level, mEquipBaseInfo.equipData);
        mEquipBaseInfo.concealProperty = mEquipBaseInfo.CalculateEquipmentConcealProperty((int)mEquipBaseInfo.level, mEquipBaseInfo.equipData);
        mEquipBaseInfo.quenchesProperty = mEquipBaseInfo.CalculateEquipmentQuenchesProperty(mEquipBaseInfo.quenches);
        mEquipBaseInfo.allProperty = mEquipBaseInfo.CalculateEquipmentAllProperty(mEquipBaseInfo.basisProperty, mEquipBaseInfo.addProperty, mEquipBaseInfo.concealProperty, mEquipBaseInfo.quenchesProperty, mEquipBaseInfo.gemProperty);
		mEquipBaseInfo.equipFighing = CommonDefine.ComputeFight(mEquipBaseInfo.allProperty); 
        // Both gem-inlay and quench flags are refreshed, because the gem list and the quench list
        // may both have changed.
        mEquipBaseInfo.gemInlayBl = mEquipBaseInfo.IfGemInlay(mEquipBaseInfo.gem, mEquipBaseInfo.tid);
        mEquipBaseInfo.quenchesBl = mEquipBaseInfo.IfQuenches(mEquipBaseInfo.quenches, mEquipBaseInfo.tid);
        mHeroBaseInfo.equipmentProperty = mHeroBaseInfo.CalculateHeroEquipmentProperty(mHeroBaseInfo.equipBaseInfo);
        mHeroBaseInfo.allProperty = mHeroBaseInfo.CalculateHeroAllProperty(mHeroBaseInfo.heroProperty, mHeroBaseInfo.equipmentProperty, mHeroBaseInfo.mountProperty, mHeroBaseInfo.guildFlagProperty, mHeroBaseInfo.artifactProperty);
        mHeroBaseInfo.DealHeroMaxfighting();
        PlayerProxy playerproxy = this.Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        int herofighting = 0;
        foreach (KeyValuePair<ulong, HeroBaseInfo> item in mhProxy.heroBaseInfo) // 主角战斗力
        {
            if (item.Value.mainState)
            {
                herofighting += (int)item.Value.maxfighting;
            }
        }
        playerproxy.playerBaseInfo.battlePower = (uint)herofighting;            
        mHeroBaseInfo.CalculateRecycle(mHeroBaseInfo);
		
		// The window argument is "0_hero_oldTid_slot", so hero 7 upgrading tid 1001 in slot 2
		// gives "0_7_1001_2". The window opens on the max layer only after all data is updated.
		string str = string.Format("{0}_{1}_{2}_{3}", 0, heroid,upequipid ,equipid);
        Game.GetUIManager().OpenWnd(UpgradeWnd.NAME, true, false, str, EUILayer.MaxLayer);
    }

    //装备洗练
    public void AlterEquipQuench(ulong heroid, int equipid, List<Quenches> quenches,List<uint> keys, ushort times)
    {
        HeroBaseInfo mHeroBaseInfo = new HeroBaseInfo();
        HeroProxy mhProxy = this.Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        mHeroBaseInfo = mhProxy.getHeroBaseInfo(heroid);
        mHeroBaseInfo.equipFighting = 0;
        EquipmentBaseInfo mEquipBaseInfo = mHeroBaseInfo.equipBaseInfo.Find(s => s.pos == equipid);
        Dictionary<int, QuenchProp> quenchpropdata = DBStore.instance.QuenchPropDic();
        // per holds the previous percent of up to three existing quench entries. It is copied
        // before the list is cleared, and new entry j is given per[j], so the reply is matched to
        // the old entries by position. Old percents 1200, 0, 800 give per {1200, 0, 800}, and the
        // reply's second entry is built with 0.
        int[] per = new int[3];

        mEquipBaseInfo.keys.Clear();
        // With times equal to 1 the reply's keys are kept as sent. Any other count stores one zero
        // per key instead, so keys {5, 0, 9} with times 3 become {0, 0, 0}.
        if(times == 1)
        {
            for(int k = 0;k<keys.Count;k++)
            {
                mEquipBaseInfo.keys.Add(keys[k]);
            }
        }
        else
        {
            for (int k = 0; k < keys.Count; k++)
            {
                mEquipBaseInfo.keys.Add(0);
            }
        }

        for (int i = 0; i < mEquipBaseInfo.quenches.Count; i++)
        {
            per[i] = mEquipBaseInfo.quenches[i].percent;
        }

        mEquipBaseInfo.quenches.Clear();
        for (int j = 0; j < quenches.Count; j++)
        {
            QuenchesData mQuench = mEquipBaseInfo.SetQuenchesData(quenches[j], mEquipBaseInfo.equipData, per[j], true);
            mEquipBaseInfo.quenches.Add(mQuench);
        }
        //判斷鍛造是否可以升階
        foreach (KeyValuePair<ulong, HeroBaseInfo> item in mhProxy.heroBaseInfo)
        {
            // Runs after the rebuilt quench list is stored, since JudgeQuench reads it.
            HeroBaseInfo mKPCharMgrChild = item.Value;
            for (int j = 0; j < mKPCharMgrChild.equipBaseInfo.Count; j++)
            {
                EquipmentBaseInfo em = mKPCharMgrChild.equipBaseInfo[j];
                em.quenchBl = em.JudgeQuench(em.tid, em.quenches);
                em.intensifyBl = em.JudgeIntensify((int)em.level, em.tid, mKPCharMgrChild.heroLevel);
                em.godCastBl = em.JudgeGodCast((int)em.level, mKPCharMgrChild.heroLevel, em.tid);
            }
        }
        // Only quench-derived values are recomputed here; basis, add, conceal and gem properties
        // are reused as stored.
        mEquipBaseInfo.percent = mEquipBaseInfo.AverageQuench(mEquipBaseInfo.quenches);
        mEquipBaseInfo.quenchesProperty = mEquipBaseInfo.CalculateEquipmentQuenchesProperty(mEquipBaseInfo.quenches);
        mEquipBaseInfo.allProperty = mEquipBaseInfo.CalculateEquipmentAllProperty(mEquipBaseInfo.basisProperty, mEquipBaseInfo.addProperty, mEquipBaseInfo.concealProperty, mEquipBaseInfo.quenchesProperty, mEquipBaseInfo.gemProperty);
		mEquipBaseInfo.equipFighing = CommonDefine.ComputeFight(mEquipBaseInfo.allProperty); 
        mEquipBaseInfo.quenchesBl = mEquipBaseInfo.IfQuenches(mEquipBaseInfo.quenches, mEquipBaseInfo.tid);
        mHeroBaseInfo.equipmentProperty = mHeroBaseInfo.CalculateHeroEquipmentProperty(mHeroBaseInfo.equipBaseInfo);
        mHeroBaseInfo.allProperty = mHeroBaseInfo.CalculateHeroAllProperty(mHeroBaseInfo.heroProperty, mHeroBaseInfo.equipmentProperty, mHeroBaseInfo.mountProperty, mHeroBaseInfo.guildFlagProperty, mHeroBaseInfo.artifactProperty);
        mHeroBaseInfo.DealHeroMaxfighting();
        PlayerProxy playerproxy = this.Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        int herofighting = 0;
        foreach (KeyValuePair<ulong, HeroBaseInfo> item in mhProxy.heroBaseInfo) // 主角战斗力
        {
            if (item.Value.mainState)
            {
                herofighting += (int)item.Value.maxfighting;
            }
        }
        playerproxy.playerBaseInfo.battlePower = (uint)herofighting;
		// The soul count stored by the last SendEquipQuench is added to the hero's quenchCount,
		// once per reply.
		mHeroBaseInfo.quenchCount += (uint)soul;
        mHeroBaseInfo.CalculateRecycle(mHeroBaseInfo);
    }

    //宝石镶嵌
    public void AlterEquipGemInsert(ulong heroid,int equipid,int partGem,uint tid)
    {
        HeroBaseInfo mHeroBaseInfo = new HeroBaseInfo();
        HeroProxy mhProxy = this.Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        mHeroBaseInfo = mhProxy.getHeroBaseInfo(heroid);
        mHeroBaseInfo.equipFighting = 0;
        EquipmentBaseInfo mEquipBaseInfo = mHeroBaseInfo.equipBaseInfo.Find(s => s.pos == equipid);

        // partGem is a gem slot index and must lie within gem; tid is the inlaid gem id. The gem
        // property, allProperty and combat value are then rebuilt from the updated list.
        mEquipBaseInfo.gem[partGem] = tid;
        mEquipBaseInfo.gemProperty = mEquipBaseInfo.CalculateEquipmentGemProperty(mEquipBaseInfo.gem);
        mEquipBaseInfo.allProperty = mEquipBaseInfo.CalculateEquipmentAllProperty(mEquipBaseInfo.basisProperty,mEquipBaseInfo.addProperty,mEquipBaseInfo.concealProperty,mEquipBaseInfo.quenchesProperty,mEquipBaseInfo.gemProperty);
		mEquipBaseInfo.equipFighing = CommonDefine.ComputeFight(mEquipBaseInfo.allProperty); 
        mHeroBaseInfo.equipmentProperty = mHeroBaseInfo.CalculateHeroEquipmentProperty(mHeroBaseInfo.equipBaseInfo);
        mHeroBaseInfo.allProperty = mHeroBaseInfo.CalculateHeroAllProperty(mHeroBaseInfo.heroProperty, mHeroBaseInfo.equipmentProperty, mHeroBaseInfo.mountProperty, mHeroBaseInfo.guildFlagProperty, mHeroBaseInfo.artifactProperty);
        mHeroBaseInfo.DealHeroMaxfighting();
        mEquipBaseInfo.gemInlayBl = mEquipBaseInfo.IfGemInlay(mEquipBaseInfo.gem, mEquipBaseInfo.tid);
        mEquipBaseInfo.keys = new List<uint> {0,0,0};

        //判斷鍛造是否可以升級
        for (int i = 0; i < mEquipBaseInfo.gem.Count; i++)
        {
            // gemUpgrade is indexed in parallel with gem, so it needs at least as many entries. An
            // empty slot (0) gets false without calling JudgeGemUpgrade, and each other slot is
            // judged by its gem id.
            if (mEquipBaseInfo.gem[i] != 0)
            {
                mEquipBaseInfo.gemUpgrade[i] = mEquipBaseInfo.JudgeGemUpgrade((int)mEquipBaseInfo.gem[i]);
            }
            else
            {
                mEquipBaseInfo.gemUpgrade[i] = false;
            }
        }
        // The per-equipment flag is derived from the per-slot flags just refreshed.
        mEquipBaseInfo.gemUpgradeBl = mEquipBaseInfo.ifGemUpgrade(mEquipBaseInfo.gemUpgrade, mEquipBaseInfo.tid);


        PlayerProxy playerproxy = this.Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        int herofighting = 0;
        foreach (KeyValuePair<ulong, HeroBaseInfo> item in mhProxy.heroBaseInfo) // 主角战斗力
        {
            if (item.Value.mainState)
            {
                herofighting += (int)item.Value.maxfighting;
            }
        }
        playerproxy.playerBaseInfo.battlePower = (uint)herofighting;        
        mHeroBaseInfo.CalculateRecycle(mHeroBaseInfo);
    }

    //宝石升级
    public void AlterEquipGemUpgrade(ulong hero,uint part, uint index, uint gemId)
    {
        HeroBaseInfo mHeroBaseInfo = new HeroBaseInfo();
        HeroProxy mhProxy = this.Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        mHeroBaseInfo = mhProxy.getHeroBaseInfo(hero);
        mHeroBaseInfo.equipFighting = 0;
        EquipmentBaseInfo mEquipBaseInfo = mHeroBaseInfo.equipBaseInfo.Find(s => s.pos == part);

        // The new gem id replaces whatever the slot at index held. Per-slot upgrade flags are
        // refreshed before the gem property, allProperty, combat value and equipment flag, and all
        // of these come before the hero totals.
        mEquipBaseInfo.gem[(int)index] = gemId;
        for (int i = 0; i < mEquipBaseInfo.gem.Count; i++)
        {
            if (mEquipBaseInfo.gem[i] != 0)
            {
                mEquipBaseInfo.gemUpgrade[i] = mEquipBaseInfo.JudgeGemUpgrade((int)mEquipBaseInfo.gem[i]);
            }
            else
            {
                mEquipBaseInfo.gemUpgrade[i] = false;
            }
        }

        mEquipBaseInfo.gemProperty = mEquipBaseInfo.CalculateEquipmentGemProperty(mEquipBaseInfo.gem);
        mEquipBaseInfo.allProperty = mEquipBaseInfo.CalculateEquipmentAllProperty(mEquipBaseInfo.basisProperty, mEquipBaseInfo.addProperty, mEquipBaseInfo.concealProperty, mEquipBaseInfo.quenchesProperty, mEquipBaseInfo.gemProperty);
		mEquipBaseInfo.equipFighing = CommonDefine.ComputeFight(mEquipBaseInfo.allProperty); 
        mEquipBaseInfo.gemUpgradeBl = mEquipBaseInfo.ifGemUpgrade(mEquipBaseInfo.gemUpgrade, mEquipBaseInfo.tid);

        mHeroBaseInfo.equipmentProperty = mHeroBaseInfo.CalculateHeroEquipmentProperty(mHeroBaseInfo.equipBaseInfo);
        mHeroBaseInfo.allProperty = mHeroBaseInfo.CalculateHeroAllProperty(mHeroBaseInfo.heroProperty, mHeroBaseInfo.equipmentProperty, mHeroBaseInfo.mountProperty, mHeroBaseInfo.guildFlagProperty, mHeroBaseInfo.artifactProperty);
        mHeroBaseInfo.DealHeroMaxfighting();
        mEquipBaseInfo.keys = new List<uint> { 0, 0, 0 };
        PlayerProxy playerproxy = this.Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        int herofighting = 0;
        foreach (KeyValuePair<ulong, HeroBaseInfo> item in mhProxy.heroBaseInfo) // 主角战斗力
        {
            if (item.Value.mainState)
            {
                herofighting += (int)item.Value.maxfighting;
            }
        }
        playerproxy.playerBaseInfo.battlePower = (uint)herofighting;        
        mHeroBaseInfo.CalculateRecycle(mHeroBaseInfo);
    }

    //接受回包 装备数据
    public void HandleAckGetEquipData(NGAckKeyBuff keyBuff)
    {
        // Cleared first, so each reply replaces the earlier data outright, and an empty buffer
        // leaves the dictionary empty.
        heroQuenchesData.Clear();
        if (keyBuff.buff.Length > 0)
        {
            // The bytes are copied into a stream that is rewound to the start before being
            // deserialized as NGTHeroQuench.
            MemoryStream m = new MemoryStream();
            m.Write(keyBuff.buff, 0, keyBuff.buff.Length);
            m.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer serializer = new ProtocolSerializer();
            NGTHeroQuench heroQuench = new NGTHeroQuench();
            heroQuench = serializer.Deserialize(m, null, typeof(NGTHeroQuench)) as NGTHeroQuench;
            for (int i = 0; i < heroQuench.heroQuenchsData.Count; i++)
            {
                HeroQuenchesData mHeroQuenchesData = new HeroQuenchesData();
                mHeroQuenchesData.hero = heroQuench.heroQuenchsData[i].hero;
                mHeroQuenchesData.quencheDatas.AddRange(heroQuench.heroQuenchsData[i].quencheDatas);
                // Dictionary.Add throws ArgumentException if the payload lists the same hero
                // twice.
                heroQuenchesData.Add(heroQuench.heroQuenchsData[i].hero, mHeroQuenchesData);
            }
        }
    }

    /// <summary>
    /// Averages percent over entries whose propID is non-zero, divides by 1000 and rounds to one
    /// decimal by formatting with "0.0" and parsing back. Percents 1240 and 2600 give 3840 / 2 /
    /// 1000 = 1.92, returned as 1.9. Returns 0 when the list is empty or every propID is 0.
    /// </summary>
    private float AverageQuench(List<QuenchesData> quenches)
    {
        float sumQuench = 0f;
        float average = 0f;
        int num = 0;
        for (int i = 0; i < quenches.Count; i++)
        {
            if (quenches[i].propID != 0)
            {
                num++;
                sumQuench += quenches[i].percent;
            }

        }
        if (num != 0)
        {
            average = float.Parse((sumQuench / num / 1000).ToString("0.0"));
        }
        return average;
    }

    #region listmsg
    /// <summary>
    /// Event ids returned by ListMSGInterests; each has a matching branch in HandleMSG.
    /// </summary>
    private List<int> mListMSGInterests = new List<int>()
    {
        EGameEvent.GameEvent_EquipUpLevelACK,
        EGameEvent.GameEvent_EquipUpgradeACK,
        EGameEvent.GameEvent_EquipQuenchACK,
        EGameEvent.GameEvent_EquipGemInsertACK,
        EGameEvent.GameEvent_EquipGemUpgradeACK,
        EGameEvent.GameEvent_ReqGetBuffByKeyACK,
    };

    public override IList<int> ListMSGInterests()
    {
        return mListMSGInterests;
    }

    /// <summary>
    /// Each equipment branch stops when the header's error number is non-zero, deserializes the
    /// body, applies it, records hero and slot, asks HeroProxy to refresh, and sends a success
    /// notification last. Only the quench branch reports a rejection; the others return silently.
    /// </summary>
    public override void HandleMSG(INotification notification)
    {
        // 接受装备升级协议
        if (notification.ID == EGameEvent.GameEvent_EquipUpLevelACK)
        {
            NetEventData nEventData = notification.Body as NetEventData;

            if (nEventData.head.uMsgErrno != 0)
            {
                return;
            }
            MemoryStream m = new MemoryStream();
            // Only len bytes are copied, not the whole of buf.
            m.Write(nEventData.buf, 0, nEventData.len);
            m.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer serializer = new ProtocolSerializer();
            NGAckEquipUpLevel ack = new NGAckEquipUpLevel();
            ack = serializer.Deserialize(m, null, typeof(NGAckEquipUpLevel)) as NGAckEquipUpLevel;
            // heroID and pos go to the instance found under NAME. This branch sets them before
            // AlterEquipLevel, while the other branches set them after their Alter call.
            EquipmentProxy mEquipmentProxy = this.Facade.RetrieveProxy(NAME) as EquipmentProxy;
            mEquipmentProxy.heroID = ack.hero;
            mEquipmentProxy.pos = (int)ack.part;
            // ack.times is passed as the level increment added to the equipment's level.
            AlterEquipLevel(ack.hero, (int)ack.part,ack.times);

            HeroProxy heroProxy = this.Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;           
            // HeroUpgrade and EquipUpgrade run after the equipment data is updated, and the
            // success notification follows them.
            heroProxy.HeroUpgrade();
            heroProxy.EquipUpgrade();
            this.SendNotification(EGameEvent.GameEvent_AlterEquipUpLevelSucceed);
        }

        //接收装备升阶协议
        if (notification.ID == EGameEvent.GameEvent_EquipUpgradeACK)
        {
            NetEventData nEventData = notification.Body as NetEventData;
            if (nEventData.head.uMsgErrno != 0)
            {
                return;
            }
            MemoryStream m = new MemoryStream();
            m.Write(nEventData.buf, 0, nEventData.len);
            m.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer serializer = new ProtocolSerializer();
            NGAckEquipUpgrade ack = new NGAckEquipUpgrade();
            EquipmentProxy mEquipmentProxy = this.Facade.RetrieveProxy(NAME) as EquipmentProxy;
            ack = serializer.Deserialize(m, null, typeof(NGAckEquipUpgrade)) as NGAckEquipUpgrade;
            PlayerBagProxy playerBagProxy = this.Facade.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;

            AlterEquipUpgrade(ack.hero, (int)ack.part, (int)ack.tid, ack.quenches);
            mEquipmentProxy.heroID = ack.hero;
            mEquipmentProxy.pos = (int)ack.part;
            HeroProxy heroProxy = this.Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            heroProxy.HeroUpgrade();
            heroProxy.EquipUpgrade();
            this.SendNotification(EGameEvent.GameEvent_AlterEquipUpgradeSucceed);
        }

        //接受装备洗练协议
        if (notification.ID == EGameEvent.GameEvent_EquipQuenchACK)
        {
            NetEventData nEventData = notification.Body as NetEventData;
            if (nEventData.head.uMsgErrno != 0)
            {              
                // A rejected quench sends a failure notification carrying the error number, and
                // the soul count set by the request stays as it was.
                this.SendNotification(EGameEvent.GameEvent_AlterEquipQuenchFailed,nEventData.head.uMsgErrno);
                return;
            }
            MemoryStream m = new MemoryStream();
            m.Write(nEventData.buf, 0, nEventData.len);
            m.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer serializer = new ProtocolSerializer();
            NGAckEquipQuench ack = new NGAckEquipQuench();
            EquipmentProxy mEquipmentProxy = this.Facade.RetrieveProxy(NAME) as EquipmentProxy;
            PlayerBagProxy playerBagProxy = this.Facade.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;

            ack = serializer.Deserialize(m, null, typeof(NGAckEquipQuench)) as NGAckEquipQuench;
            // Keys and times are passed through, so the keys are kept only for a single reroll.
            AlterEquipQuench(ack.hero,(int)ack.part,ack.quenches,ack.keys,ack.times);
            mEquipmentProxy.heroID = ack.hero;
            mEquipmentProxy.pos = (int)ack.part;
            HeroProxy heroProxy = this.Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            heroProxy.HeroUpgrade();
            heroProxy.EquipUpgrade();
            this.SendNotification(EGameEvent.GameEvent_AlterEquipQuenchSucceed);
        }

        //宝石镶嵌
        if (notification.ID == EGameEvent.GameEvent_EquipGemInsertACK)
        {
            NetEventData nEventData = notification.Body as NetEventData;
            if (nEventData.head.uMsgErrno != 0)
            {
                return;
            }
            MemoryStream m = new MemoryStream();
            m.Write(nEventData.buf, 0, nEventData.len);
            m.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer serializer = new ProtocolSerializer();
            NGAckEquipGemInsert ack = new NGAckEquipGemInsert();
            ack = serializer.Deserialize(m, null, typeof(NGAckEquipGemInsert)) as NGAckEquipGemInsert;
            EquipmentProxy mEquipmentProxy = this.Facade.RetrieveProxy(NAME) as EquipmentProxy;
            PlayerBagProxy playerBagProxy = this.Facade.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;

            AlterEquipGemInsert(ack.hero,(int)ack.part, (int)ack.index, ack.gemID);
            mEquipmentProxy.heroID = ack.hero;
            mEquipmentProxy.pos = (int)ack.part;
            HeroProxy heroProxy = this.Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            heroProxy.HeroUpgrade();
            heroProxy.EquipUpgrade();
            this.SendNotification(EGameEvent.GameEvent_AlterEquipGemInsertSucceed);
        }

        //接受返回的宝石升级协议
        if (notification.ID == EGameEvent.GameEvent_EquipGemUpgradeACK)
        {
            NetEventData nEventData = notification.Body as NetEventData;
            if (nEventData.head.uMsgErrno != 0)
            {
                return;
            }
            MemoryStream m = new MemoryStream();
            m.Write(nEventData.buf, 0, nEventData.len);
            m.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer serializer = new ProtocolSerializer();
            NGAckEquipGemUpgrade ack = new NGAckEquipGemUpgrade();
            EquipmentProxy mEquipmentProxy = this.Facade.RetrieveProxy(NAME) as EquipmentProxy;
            PlayerBagProxy playerBagProxy = this.Facade.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;

            ack = serializer.Deserialize(m, null, typeof(NGAckEquipGemUpgrade)) as NGAckEquipGemUpgrade;
            // Besides hero and slot, this branch records the new gem id and its slot index before
            // the notification.
            AlterEquipGemUpgrade(ack.hero, ack.part, ack.index, ack.gemID);
            mEquipmentProxy.heroID = ack.hero;
            mEquipmentProxy.pos = (int)ack.part;
            mEquipmentProxy.gemId = (int)ack.gemID;
            mEquipmentProxy.gemindex = (int)ack.index;
            HeroProxy heroProxy = this.Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            heroProxy.HeroUpgrade();
            heroProxy.EquipUpgrade();
            this.SendNotification(EGameEvent.GameEvent_AlterEquipGemUpgradeSucceed);
        }

        if (notification.ID == EGameEvent.GameEvent_ReqGetBuffByKeyACK)
        {
            NetEventData nEventData = notification.Body as NetEventData;
            if (nEventData.head.uMsgErrno != 0)
            {
                return;
            }
            MemoryStream m = new MemoryStream();
            m.Write(nEventData.buf, 0, nEventData.len);
            m.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer serializer = new ProtocolSerializer();
            NGAckKeyBuff ack = new NGAckKeyBuff();
            ack = serializer.Deserialize(m, null, typeof(NGAckKeyBuff)) as NGAckKeyBuff;

            // Key-buffer replies for any other key are ignored here.
            if (ack.key == EQUIP_QUENCH_ID)
            {
                HandleAckGetEquipData(ack);
            }
        }
    }
    #endregion

    #region 发送协议
    ///装备升级
    public static void SendEquipUpLevel(ulong hero,int part,int times)
    {
        // Builds the level-up request with hero, slot and number of levels; the reply returns as
        // GameEvent_EquipUpLevelACK.
        NGReqEquipUpLevel mNGReqEquipUpLevel = new NGReqEquipUpLevel();
        mNGReqEquipUpLevel.hero = hero;
        mNGReqEquipUpLevel.part = (uint)part;
        mNGReqEquipUpLevel.times = (uint)times;
        MemoryStream m = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(m, mNGReqEquipUpLevel);
        Game.GetNetManager().SendProtocolToGS(m, EGameEvent.GameEvent_EquipUpLevelREQ, 4);
    }

    ///装备升阶
    public static void SendEquipUpGrade(ulong hero, int part)
    {
        // Sends only hero and slot; the new tid and quenches come back in the reply and are
        // applied by AlterEquipUpgrade.
        NGReqEquipUpgrade mNGReqEquipUpgrade = new NGReqEquipUpgrade();
        mNGReqEquipUpgrade.hero = hero;
        mNGReqEquipUpgrade.part = (uint)part;

        MemoryStream m = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(m, mNGReqEquipUpgrade);
        Game.GetNetManager().SendProtocolToGS(m, EGameEvent.GameEvent_EquipUpgradeREQ, 4);
    }

    ///装备洗练
    public static void SendEquipQuench(ulong hero,int part,List<byte>states,int Soul,int times)
    {
        NGReqEquipQuench mNGReqEquipQuench = new NGReqEquipQuench();
        mNGReqEquipQuench.hero = hero;
        mNGReqEquipQuench.part = (uint)part;
        mNGReqEquipQuench.times = (ushort)times;
        MemoryStream m = new MemoryStream();
        // The per-slot lock states are copied one by one into the request.
        for (int i = 0; i < states.Count; i++)
        {
            mNGReqEquipQuench.states.Add(states[i]);
        }
        // Soul is not sent; it is kept in the static soul for AlterEquipQuench to add when the
        // reply arrives.
        soul = Soul;
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(m, mNGReqEquipQuench);
        Game.GetNetManager().SendProtocolToGS(m, EGameEvent.GameEvent_EquipQuenchREQ, 4);
    }

    /// <summary>
    /// Asks for the saved quench states; the reply arrives as GameEvent_ReqGetBuffByKeyACK and
    /// reaches HandleAckGetEquipData.
    /// </summary>
    public void SenReqGetEquipBuffByKey()
    {
        SenReqGetBuffByKey(EQUIP_QUENCH_ID);
    }

    private void SenReqGetBuffByKey(uint key)
    {
        NGReqAckKey item = new NGReqAckKey();
        item.key = key;
        MemoryStream m = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(m, item);
        Game.GetNetManager().SendProtocolToGS(m, EGameEvent.GameEvent_ReqGetBuffByKeyREQ, 4);
    }
   
    /// <summary>   
    /// 记录装备Buff
    /// </summary>
    public void SendReqRecordEquipBuffByKey()
    {
        // For every hero, collects equipment whose states contain a 1, recording its tid and the
        // indices of its non-zero states, so states {0, 1, 1} store indices 1 and 2. A hero is
        // added only when at least one non-zero state was found, and the hero id is narrowed to
        // uint.
        NGTHeroQuench mNGTHeroQuench = new NGTHeroQuench();
        HeroProxy mhProxy = this.Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        foreach (KeyValuePair<ulong, HeroBaseInfo> item in mhProxy.heroBaseInfo)
        {
            bool mbl = false;
            HeroQuenchesData mHeroQT = new HeroQuenchesData();
            mHeroQT.hero = (uint)item.Key;
            for (int i = 0; i < item.Value.equipBaseInfo.Count; i++)
            {
                if (item.Value.equipBaseInfo[i].states.Contains(1))
                {
                    EquipQuenchesData mEQT = new EquipQuenchesData();
                    mEQT.equipment = (uint)item.Value.equipBaseInfo[i].tid;
                    for (int j = 0; j < item.Value.equipBaseInfo[i].states.Count; j++)
                    {
                        if (item.Value.equipBaseInfo[i].states[j] != 0)
                        {
                            mbl = true;
                            mEQT.states.Add(((System.Byte)j));
                        }
                    }
                    mHeroQT.quencheDatas.Add(mEQT);
                }
            }
            if (mbl)
            {
                mNGTHeroQuench.heroQuenchsData.Add(mHeroQT);
            }
        }

        // The message is serialized into a stream, rewound, and copied into an array sized to the
        // stream's length, so the whole payload becomes the buffer.
        MemoryStream heroquenchM = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(heroquenchM, mNGTHeroQuench);
        byte[] heroquenchbuff = new byte[heroquenchM.Length];
        heroquenchM.Seek(0, SeekOrigin.Begin);
        heroquenchM.Read(heroquenchbuff, 0, heroquenchbuff.Length);

        SendReqRecordBuffByKey(EQUIP_QUENCH_ID, heroquenchbuff);
    }

    private void SendReqRecordBuffByKey(uint key, byte[] buff)
    {
        // buffLen carries the byte count narrowed to ushort, sent alongside the buffer under the
        // given key.
        NGReqKeyBuff mNGReqKeyBuff = new NGReqKeyBuff();
        mNGReqKeyBuff.key = key;
        mNGReqKeyBuff.buffLen = (ushort)buff.Length;
        mNGReqKeyBuff.buff = buff;
        MemoryStream m = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(m, mNGReqKeyBuff);
        Game.GetNetManager().SendProtocolToGS(m, EGameEvent.GameEvent_ReqRecordBuffByKeyREQ, 4);
    }

    ///宝石镶嵌
    public static void SendEquipGemInsert(ulong hero, int part,int index,int gemID)
    {
        // index is the gem slot and gemID the gem to inlay; the reply is applied by
        // AlterEquipGemInsert.
        NGReqEquipGemInsert mNGReqEquipGemInsert = new NGReqEquipGemInsert();
        mNGReqEquipGemInsert.hero = hero;
        mNGReqEquipGemInsert.part = (uint)part;
        mNGReqEquipGemInsert.index = (uint)index;
        mNGReqEquipGemInsert.gemID = (uint)gemID;

        MemoryStream m = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(m, mNGReqEquipGemInsert);
        Game.GetNetManager().SendProtocolToGS(m, EGameEvent.GameEvent_EquipGemInsertREQ, 4);
    }

    ///宝石升级
    public static void SendEquipGemUpgrade(ulong hero, int part,int index)
    {
        // Sends only hero, slot and gem index; the resulting gem id comes back in the reply.
        NGReqEquipGemUpgrade mNGReqEquipGemUpgrade = new NGReqEquipGemUpgrade();
        mNGReqEquipGemUpgrade.hero = hero;
        mNGReqEquipGemUpgrade.part = (uint)part;
        mNGReqEquipGemUpgrade.index = (uint)index;

        MemoryStream m = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(m, mNGReqEquipGemUpgrade);
        Game.GetNetManager().SendProtocolToGS(m, EGameEvent.GameEvent_EquipGemUpgradeREQ, 4);
    }

    #endregion
}
