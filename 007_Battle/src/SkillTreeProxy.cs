/*
 * Keeps the player's skill tree for the current talent branch and the five equipped-skill slots,
 * and sends list, update and reset requests to the game server. A list reply is deserialized and
 * its giftType is stored in the static field first, because HandleGetRoleSkillList builds
 * roleSkillDic from the static tree nodes whose sex and branch match. It then builds
 * roleEqSkillDic from the reply and the player's level. Reset, update and gift replies are passed
 * on only when their giftType equals the stored one. The gift reply also sends a new list request,
 * which starts the rebuild again.
 */
using System;
using System.Collections.Generic;
using System.IO;

using OneBuf.Meta;

using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo;
using SanGuo.DB;
using SanGuo.Protocol;
using UnityEngine;

public class SkillTreeProxy : NetProxy
{
    /// <summary>Skill kinds of the skill tree table; only PHYSICAL skills go into the skill holes.</summary>
    public enum SkillType { PHYSICAL = 2 }

    /// <summary>
    /// Set true when a list reply has been fully applied.
    /// </summary>
    public bool isRecvData = false;
    /// <summary>
    /// Tree nodes of the current sex and branch, keyed by their PositionID.
    /// </summary>
    public Dictionary<int, RoleSkill> roleSkillDic = new Dictionary<int, RoleSkill>();
    /// <summary>
    /// Equipped-skill slots keyed by slot index 0 to 4.
    /// </summary>
    public Dictionary<int, RoleEqSkill> roleEqSkillDic = new Dictionary<int, RoleEqSkill>(5);
    /// <summary>
    /// Replaced by the reply's own list on each list reply, not copied.
    /// </summary>
    public List<byte> eqSkillList = new List<byte>(5);
    /// <summary>
    /// Unlock level of each slot; replaced from config when the list reply is handled and the
    /// config row exists.
    /// </summary>
    public int[] eqskillOpenLevel = new int[5] { 0, 10, 20, 30, 40 };
    /// <summary>
    /// -1 until a list reply matches the main role ID against one of the two configured IDs; with
    /// -1 no tree node is selected.
    /// </summary>
    public int role = -1;
    /// <summary>
    /// Static, so SendUpdateRoleSkills and SendResetRoleSkills can send it without an instance.
    /// </summary>
    public static int giftType = 1;//天赋ID
    public int giftPointCount = 0;//当前天赋下点数
    /// <summary>
    /// Set to the reply's skillPoint on each list reply and to giftPointCount when a reset reply
    /// matches the branch.
    /// </summary>
    private static int endPointCount = 0;

   /// <summary>
   /// State of one tree node for the player. As a comparer, it orders nodes by ascending
   /// PositionID.
   /// </summary>
   public class RoleSkill : IComparer<RoleSkill>
    {
        /// <summary>
        /// CLOSE is not learned, and OPEN is learned below the top level. FULL means the level has
        /// reached the node's SkillId count. ACTIVE is a closed node made learnable, either because
        /// a learned node lists it in PostPositionID or because its PrePositionID is 0.
        /// </summary>
        public enum OpenSate
        {
            CLOSE,
            OPEN,
            FULL,
            ACTIVE
        }//状态

        public SkillTree skilltree;
        public OpenSate openSate;//开启状态
        public int level;//等级

        public RoleSkill()
        {
        }

        #region IComparer<RoleSkill> Members

        public int Compare(RoleSkill x, RoleSkill y)
        {
            if (x.skilltree.PositionID > y.skilltree.PositionID)
            {
                return 1;
            }
            return -1;
        }

        #endregion IComparer<RoleSkill> Members
    }

    /// <summary>
    /// One equipped-skill slot. FILL holds the PositionID of a node in roleSkillDic, OPEN is
    /// unlocked but empty, and CLOSE is below the slot's unlock level. As a comparer, it orders
    /// slots by ascending openLevel.
    /// </summary>
    public class RoleEqSkill : IComparer<RoleEqSkill>
    {
        public enum OpenSate
        {
            CLOSE,
            OPEN,
            FILL
        }//状态
        public OpenSate openSate = OpenSate.CLOSE;
        public int skillPos;
        public int openLevel; //等级

        public RoleEqSkill()
        {
        }

        #region IComparer<RoleSkill> Members

        public int Compare(RoleEqSkill x, RoleEqSkill y)
        {
            if (x.openLevel > y.openLevel)
            {
                return 1;
            }
            return -1;
        }

        #endregion IComparer<RoleSkill> Members
    }

    private List<int> mListMSGInterests = new List<int>()
    {
        ProtoID.GS_ACK_ROLE_SKILL_LIST,
        ProtoID.GS_ACK_REQ_RESET_ROLE_SKILL,
        ProtoID.GS_ACK_UPDATE_ROLE_SKILL,
        ProtoID.GS_ACK_GIFT_SKILL_LIST,
    };

    public static new string NAME = "SkillTreeProxy";

    public SkillTreeProxy()
        : base(NAME)
    {
    }


    public override IList<int> ListMSGInterests()
    {
        return mListMSGInterests;
    }

    /// <summary>
    /// Compares the player's level with the integer in a config row. For example, a value of "20"
    /// gives false at level 19 and true at level 20. Returns false when the row or PlayerProxy is
    /// missing.
    /// </summary>
    public bool IsOpen()
    {
        RoleBase skillOpen = DBStore.instance.getRoleBase(72);
        PlayerProxy playerProxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (skillOpen != null && playerProxy != null)
        {
            return playerProxy.level >= int.Parse(skillOpen.Value);
        }
        return false;
    }

    /// <summary>
    /// Returns the points left to spend: the points granted at the player's level, minus the
    /// CostPoint of every level learned in each node. For example, a node at level 2 with CostPoint
    /// [1, 2, ...] costs 3, so 10 granted points leave 7.
    /// </summary>
    public int CheckSkillUpdate()
    {
        int costPoint = 0;
        foreach (RoleSkill skill in this.roleSkillDic.Values)
        {
            if (skill.level != 0)
            {
                for (int i = 0; i < skill.level; ++i)
                {
                    costPoint += skill.skilltree.CostPoint[i];
                }
            }
        }
        PlayerProxy playerProxy = (PlayerProxy)Facade.RetrieveProxy(PlayerProxy.NAME);
        SkillPoint point = DBStore.instance.getSkillPoint(playerProxy.playerBaseInfo.level);
        return point.Point - costPoint;
    }

    public override void HandleMSG(INotification notification)
    {
        // Each case replaces this instance with the notification body.
        NetEventData netEvent = new NetEventData();
        switch(notification.ID)
        {
            case ProtoID.GS_ACK_ROLE_SKILL_LIST:
            {
                netEvent = notification.Body as NetEventData;
                // A reply with a nonzero error number is ignored.
                if (netEvent != null && netEvent.head.uMsgErrno == 0)
                {
                    // The buffer is copied into a fresh stream and rewound, so the deserializer
                    // reads from offset 0 and not from the end of the written data.
                    MemoryStream readStream = new MemoryStream();
                    readStream.Write(netEvent.buf, 0, netEvent.len);
                    readStream.Seek(0, SeekOrigin.Begin);
                    ProtocolSerializer serialize = new ProtocolSerializer();
                    NGAckGetRoleSkill msg = new NGAckGetRoleSkill();
                    msg = serialize.Deserialize(readStream, null, typeof(NGAckGetRoleSkill)) as NGAckGetRoleSkill;
                    // Stored before the rebuild, because HandleGetRoleSkillList selects tree nodes
                    // by this branch.
                    giftType = msg.giftType;
                    HandleGetRoleSkillList(msg);
                    SendNotification(ProtoID.GS_ACK_ROLE_SKILL_LIST, msg);
                }
            }break;
            case ProtoID.GS_ACK_REQ_RESET_ROLE_SKILL:
                {
                    netEvent = notification.Body as NetEventData;
                    if (netEvent != null && netEvent.head.uMsgErrno == 0)
                    {
                        MemoryStream readStream = new MemoryStream();
                        readStream.Write(netEvent.buf, 0, netEvent.len);
                        readStream.Seek(0, SeekOrigin.Begin);
                        ProtocolSerializer serialize = new ProtocolSerializer();
                        NGReqAckSkillShare msg = new NGReqAckSkillShare();
                        msg = serialize.Deserialize(readStream, null, typeof(NGReqAckSkillShare)) as NGReqAckSkillShare;
                        // Like the list reply, these cases check uMsgErrno, so a server error
                        // sends no notification.
                        if (msg.giftType == giftType)
                        {
                            SendNotification(ProtoID.GS_ACK_REQ_RESET_ROLE_SKILL);
                            endPointCount = giftPointCount;
                        }
                    }
                }
                break;
            case ProtoID.GS_ACK_UPDATE_ROLE_SKILL:
                {
                    netEvent = notification.Body as NetEventData;
                    if (netEvent != null && netEvent.head.uMsgErrno == 0)
                    {
                        MemoryStream readStream = new MemoryStream();
                        readStream.Write(netEvent.buf, 0, netEvent.len);
                        readStream.Seek(0, SeekOrigin.Begin);
                        ProtocolSerializer serialize = new ProtocolSerializer();
                        NGReqAckSkillShare msg = new NGReqAckSkillShare();
                        msg = serialize.Deserialize(readStream, null, typeof(NGReqAckSkillShare)) as NGReqAckSkillShare;
                        if (msg.giftType == giftType)
                        {
                            SendNotification(ProtoID.GS_ACK_UPDATE_ROLE_SKILL);
                        }
                    }
                } break;
            case ProtoID.GS_ACK_GIFT_SKILL_LIST:// 加载接口
                {
                    netEvent = notification.Body as NetEventData;
                    if (netEvent != null && netEvent.head.uMsgErrno == 0)
                    {
                        MemoryStream readStream = new MemoryStream();
                        readStream.Write(netEvent.buf, 0, netEvent.len);
                        readStream.Seek(0, SeekOrigin.Begin);
                        ProtocolSerializer serialize = new ProtocolSerializer();
                        NGReqAckSkillShare msg = new NGReqAckSkillShare();
                        msg = serialize.Deserialize(readStream, null, typeof(NGReqAckSkillShare)) as NGReqAckSkillShare;
                        if (msg.giftType == giftType)
                        {
                            // The refresh goes out with the default giftID of 0; the next list
                            // reply then sets giftType to whatever branch the server returns.
                            SendReqRoleSkills();//刷新当前界面技能树
                            SendNotification(ProtoID.GS_ACK_GIFT_SKILL_LIST);
                        }
                    }
                } break;
        }
    }

    /// <summary>
    /// Builds a node's state from the reply entry whose pos equals the node's PositionID; if
    /// several match, the last one wins. For example, with a SkillId count of 3, level 3 gives
    /// FULL, 1 or 2 give OPEN, and 0 gives CLOSE. A node with no entry keeps level 0 and the
    /// default CLOSE.
    /// </summary>
    private RoleSkill InitSkillInfo(NGAckGetRoleSkill msg, SkillTree skillTree)
    {
        RoleSkill roleSkill = new RoleSkill();
        roleSkill.level = 0;//默认0级
        foreach (var i in msg.skills)
        {
            if (i.pos == skillTree.PositionID)
            {
                roleSkill.level = i.level;
                if (roleSkill.level >= skillTree.SkillId.Count)
                {
                    roleSkill.openSate = RoleSkill.OpenSate.FULL;
                }
                else if (roleSkill.level >= 1)
                {
                    roleSkill.openSate = RoleSkill.OpenSate.OPEN;
                }
                else
                {
                    roleSkill.openSate = RoleSkill.OpenSate.CLOSE;
                }
            }
        }
        if (msg.skills.Count == 0)
        {
            roleSkill.level = 0;
            roleSkill.openSate = RoleSkill.OpenSate.CLOSE;
        }
        roleSkill.skilltree = skillTree;
        return roleSkill;
    }
    //------------------------------------------------------------------------------------------
    private void HandleGetRoleSkillList(NGAckGetRoleSkill msg)
    {
        // Both counters restart from the server's remaining points.
        endPointCount = (int)msg.skillPoint;
        this.giftPointCount = (int)msg.skillPoint;
        PlayerProxy playerProxy = ((PlayerProxy)CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME));
        //主角武将ID
        RoleBase roleBaseNanID = DBStore.instance.getRoleBase(41);
        RoleBase roleBaseNvID = DBStore.instance.getRoleBase(42);
        if (playerProxy.mainRoleID == int.Parse(roleBaseNanID.Value))
        {
            role = 1;     //男
        }
        else if(playerProxy.mainRoleID == int.Parse(roleBaseNvID.Value))
        {
            role = 2;     //女
        }
        this.eqSkillList = msg.eqSkills;  //神器列表
        // Both maps are rebuilt from scratch. Two table nodes with the same PositionID for one sex
        // and branch would make Add throw.
        this.roleSkillDic.Clear();
        this.roleEqSkillDic.Clear();
		//隔离天赋技能树数据
        foreach (var i in DBStore.instance.SkillTreeDic().Values)
        {
            if (role == 1 && role.Equals(i.Sex) && i.Gift == giftType)       //男主角并且在对应分支
            {
                RoleSkill roleSkill = InitSkillInfo(msg, i);
                this.roleSkillDic.Add(i.PositionID, roleSkill);
            }
            else if (role == 2 && role.Equals(i.Sex) && i.Gift == giftType)   //女主角
            {
                RoleSkill roleSkill = InitSkillInfo(msg, i);
                this.roleSkillDic.Add(i.PositionID, roleSkill);
            }
        }
        //开启一级按钮
        foreach (var i in roleSkillDic.Values)
        {
            // The pass marks CLOSE successors of learned nodes as ACTIVE, and CLOSE roots with
            // PrePositionID 0 as well. A node promoted here is not OPEN, so the promotion does not
            // spread further down the tree.
            if (i.openSate == RoleSkill.OpenSate.OPEN || i.openSate == RoleSkill.OpenSate.FULL)
            {
                List<int> posidPos = i.skilltree.PostPositionID;
                for (int j = 0; j < posidPos.Count; ++j)
                {
                    RoleSkill roleSkill = null;
                    this.roleSkillDic.TryGetValue(posidPos[j], out roleSkill);
                    if (roleSkill != null && roleSkill.openSate == RoleSkill.OpenSate.CLOSE)
                    {
                        roleSkill.openSate = RoleSkill.OpenSate.ACTIVE;
                    }
                }
            }
            if (i.openSate == RoleSkill.OpenSate.CLOSE && i.skilltree.PrePositionID == 0)
            {
                i.openSate = RoleSkill.OpenSate.ACTIVE;
            }
        }
        // Each comma-separated part of the config value loses its first two characters, and the
        // rest is parsed as an integer. For example, "ab25" gives 25. A part that fails to parse
        // leaves 0 for that slot.
        RoleBase roleBase = DBStore.instance.getRoleBase(34);//神器技能解锁等级配置
        if (roleBase != null)
        {
            string[] eqskill = new string[5];
            char[] tchar = {','};
            int[] eqskilllevel = new int[5];
            eqskill = roleBase.Value.Split(tchar);
            for (int i = 0; i < eqskill.Length; ++i)
            {
                eqskill[i] = eqskill[i].Remove(0, 2);
                int.TryParse(eqskill[i], out eqskilllevel[i]);
            }
            this.eqskillOpenLevel = eqskilllevel;
        }
        // For example, with unlock levels {0, 10, 20, 30, 40}, player level 25 and eqSkills [3,
        // 0]: slot 0 is FILL if 3 is a key of roleSkillDic; slot 1 becomes OPEN with position 0
        // unless 0 is a key; slot 2 has no entry and opens at 20; slots 3 and 4 stay CLOSE.
        for (int m = 0; m < 5; ++m)
        {
            RoleEqSkill roleEqSkill = new RoleEqSkill();
            roleEqSkill.openLevel = eqskillOpenLevel[m];//解锁等级
            if (m < msg.eqSkills.Count)
            {
                roleEqSkill.skillPos = msg.eqSkills[m];  //技能位置为0代表没有按模块技能，如果有，查找这个技能配置表
                if (playerProxy.level >= roleEqSkill.openLevel)
                {
                    if (roleSkillDic.ContainsKey(roleEqSkill.skillPos))
                    {
                        roleEqSkill.openSate = RoleEqSkill.OpenSate.FILL;
                    }
                    else
                    {
                        // A position that is not among the current branch's nodes is cleared, so
                        // the slot shows as empty but usable.
                        roleEqSkill.skillPos = 0;
                        roleEqSkill.openSate = RoleEqSkill.OpenSate.OPEN;
                    }
                }
                else
                {
                    // A locked slot keeps the position the server sent.
                    roleEqSkill.openSate = RoleEqSkill.OpenSate.CLOSE;
                }
            }
            else
            {
                roleEqSkill.skillPos = 0;
                if (playerProxy.level >= roleEqSkill.openLevel)
                {
                    roleEqSkill.openSate = RoleEqSkill.OpenSate.OPEN;
                }
                else
                {
                    roleEqSkill.openSate = RoleEqSkill.OpenSate.CLOSE;
                }
            }
            this.roleEqSkillDic.Add(m, roleEqSkill);
        }
        // The flag is set before the notifications, so listeners see the rebuilt maps.
        this.isRecvData = true;
        SendNotification(ProtoID.GS_ACK_ROLE_SKILL_LIST, msg);
        SendNotification(ProtoID.CG_ACK_INIT_ALL_PROTOCOL);
    }

    /// <summary>
    /// Sends the full new state: node levels, slot positions, the static branch narrowed to a byte,
    /// and the remaining points as a uint. The reply is GS_ACK_UPDATE_ROLE_SKILL, which is passed
    /// on only when its branch matches.
    /// </summary>
    public static void SendUpdateRoleSkills(List<NGTRoleSkill> upskList, List<byte> eqskList, int pointCount)
    {
        NGReqUpdateRoleSkill reqMSG = new NGReqUpdateRoleSkill();
        reqMSG.skills.AddRange(upskList);  //技能列表
        reqMSG.eqSkills.AddRange(eqskList);  //神器列表
        reqMSG.giftType = (byte)SkillTreeProxy.giftType;   //天赋分支ID
        reqMSG.skillPoint = (uint)pointCount;  //剩余天赋点数
        MemoryStream stream_req = new MemoryStream();
        ProtocolSerializer ser = new ProtocolSerializer();
        ser.Serialize(stream_req, reqMSG);
        Game.GetNetManager().SendProtocolToGS(stream_req, ProtoID.CG_UPDATE_ROLE_SKILL, (int)NetPackageType.NETPACKAGETYPE_GS);
        stream_req = null;
        ser = null;
        reqMSG = null;
    }


    /// <summary>
    /// Asks for the skill list of branch giftID, 0 by default; the reply is handled in the
    /// GS_ACK_ROLE_SKILL_LIST case.
    /// </summary>
    public void SendReqRoleSkills(int giftID = 0)
    {
        NGReqAckSkillShare reqMSG = new NGReqAckSkillShare();
        reqMSG.giftType = (byte)giftID;
        MemoryStream stream_req = new MemoryStream();
        ProtocolSerializer ser = new ProtocolSerializer();
        ser.Serialize(stream_req, reqMSG);
        Game.GetNetManager().SendProtocolToGS(stream_req, ProtoID.CG_REQ_ROLE_SKILL_LIST, (int)NetPackageType.NETPACKAGETYPE_GS);
        stream_req = null;
        ser = null;
        reqMSG = null;
    }

    /// <summary>
    /// Resets the branch held in the static giftType; the reply is passed on only if it names the
    /// same branch.
    /// </summary>
    public static void SendResetRoleSkills()
    {
        NGReqAckSkillShare reqMSG = new NGReqAckSkillShare();
        reqMSG.giftType = (byte)SkillTreeProxy.giftType;
        MemoryStream stream_req = new MemoryStream();
        ProtocolSerializer ser = new ProtocolSerializer();
        ser.Serialize(stream_req, reqMSG);
        Game.GetNetManager().SendProtocolToGS(stream_req, ProtoID.CG_REQ_RESET_ROLE_SKILL, (int)NetPackageType.NETPACKAGETYPE_GS);
        stream_req = null;
        ser = null;
        reqMSG = null;
    }

}
