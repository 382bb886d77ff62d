/*
 * Keeps the player's tutorial progress: the last forced guide reached, whether forced guidance is
 * over, and which non-forced tips, hand hints, function hints and battle-skill hints have been
 * shown. Progress lives in guideDataTable. SendReqGetGuideBuffByKey asks the server for it, and
 * HandleAckGetGuideData fills it by merging the server record with a JSON copy kept in a file on
 * desktop or in PlayerPrefs on Android and iOS. ReadyForGuide then picks the next forced guide for
 * the player's level into topForceGuideStep, and ToNextForceSubGuide walks through its sub-steps.
 * Each SaveGuideStepInfo call rewrites the local JSON copy and sends the whole record back to the
 * server.
 */
using CALNEREN.Interfaces;
using SanGuo;
using SanGuo.Protocol;
using SanGuo.DB;

using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;
using UnityEngine;

public class GuideProxy : NetProxy
{
    /// <summary>
    /// Cursor into one guide: guideStep is the table row, curSubGuideIndex indexes its SubStep
    /// list, and curSubGuideID caches the id at that index; _GetWillForceGuide and
    /// ToNextForceSubGuide keep the two in step.
    /// </summary>
    public class CurGuideStep
    {
        public int guideID;
        public GuideStep guideStep;
        public bool force;
        public int curSubGuideID;
        public int curSubGuideIndex;
        public CurGuideStep() { }

        /// <summary>
        /// Copies the fields into a new cursor; guideStep is a reference, so the clone shares the
        /// same GuideStep row.
        /// </summary>
        public CurGuideStep Clone()
        {
            CurGuideStep cs = new CurGuideStep();
            cs.guideID = this.guideID;
            cs.guideStep = this.guideStep;
            cs.force = this.force;
            cs.curSubGuideID = this.curSubGuideID;
            cs.curSubGuideIndex = this.curSubGuideIndex;
            return cs;
        }
    };

    public const string NAME = "GuideProxy";

    /// <summary>
    /// Sub-step ids as GuideWnd compares them with curSubGuideID: GUIDESUBSTEP_n is the
    /// GuideSubStep table id n (the same values as GuideSubStep.EnumKeys).
    /// </summary>
    public enum GUIDESTEP
    {
        GUIDESUBSTEP_1 = 1, GUIDESUBSTEP_2 = 2, GUIDESUBSTEP_3 = 3, GUIDESUBSTEP_4 = 4, GUIDESUBSTEP_5 = 5, GUIDESUBSTEP_6 = 6, GUIDESUBSTEP_7 = 7, GUIDESUBSTEP_8 = 8,
        GUIDESUBSTEP_9 = 9, GUIDESUBSTEP_10 = 10, GUIDESUBSTEP_11 = 11, GUIDESUBSTEP_12 = 12, GUIDESUBSTEP_13 = 13, GUIDESUBSTEP_14 = 14, GUIDESUBSTEP_16 = 16, GUIDESUBSTEP_17 = 17,
        GUIDESUBSTEP_18 = 18, GUIDESUBSTEP_19 = 19, GUIDESUBSTEP_20 = 20, GUIDESUBSTEP_21 = 21, GUIDESUBSTEP_22 = 22, GUIDESUBSTEP_23 = 23, GUIDESUBSTEP_24 = 24, GUIDESUBSTEP_25 = 25,
        GUIDESUBSTEP_26 = 26, GUIDESUBSTEP_27 = 27, GUIDESUBSTEP_28 = 28, GUIDESUBSTEP_29 = 29, GUIDESUBSTEP_30 = 30, GUIDESUBSTEP_31 = 31, GUIDESUBSTEP_32 = 32, GUIDESUBSTEP_33 = 33,
        GUIDESUBSTEP_34 = 34, GUIDESUBSTEP_35 = 35, GUIDESUBSTEP_36 = 36, GUIDESUBSTEP_37 = 37, GUIDESUBSTEP_38 = 38, GUIDESUBSTEP_39 = 39, GUIDESUBSTEP_40 = 40, GUIDESUBSTEP_41 = 41,
        GUIDESUBSTEP_42 = 42, GUIDESUBSTEP_43 = 43, GUIDESUBSTEP_44 = 44, GUIDESUBSTEP_45 = 45, GUIDESUBSTEP_46 = 46, GUIDESUBSTEP_47 = 47, GUIDESUBSTEP_48 = 48, GUIDESUBSTEP_49 = 49,
        GUIDESUBSTEP_50 = 50, GUIDESUBSTEP_51 = 51, GUIDESUBSTEP_52 = 52, GUIDESUBSTEP_53 = 53, GUIDESUBSTEP_54 = 54, GUIDESUBSTEP_55 = 55, GUIDESUBSTEP_57 = 57, GUIDESUBSTEP_58 = 58,
        GUIDESUBSTEP_59 = 59, GUIDESUBSTEP_60 = 60, GUIDESUBSTEP_61 = 61, GUIDESUBSTEP_62 = 62, GUIDESUBSTEP_63 = 63, GUIDESUBSTEP_65 = 65, GUIDESUBSTEP_66 = 66, GUIDESUBSTEP_67 = 67,
        GUIDESUBSTEP_68 = 68, GUIDESUBSTEP_70 = 70, GUIDESUBSTEP_71 = 71, GUIDESUBSTEP_72 = 72, GUIDESUBSTEP_73 = 73, GUIDESUBSTEP_74 = 74, GUIDESUBSTEP_77 = 77, GUIDESUBSTEP_78 = 78,
        GUIDESUBSTEP_79 = 79, GUIDESUBSTEP_80 = 80, GUIDESUBSTEP_81 = 81, GUIDESUBSTEP_82 = 82, GUIDESUBSTEP_84 = 84, GUIDESUBSTEP_85 = 85, GUIDESUBSTEP_86 = 86, GUIDESUBSTEP_88 = 88,
        GUIDESUBSTEP_89 = 89, GUIDESUBSTEP_90 = 90, GUIDESUBSTEP_92 = 92, GUIDESUBSTEP_93 = 93, GUIDESUBSTEP_94 = 94, GUIDESUBSTEP_95 = 95, GUIDESUBSTEP_96 = 96, GUIDESUBSTEP_97 = 97,
        GUIDESUBSTEP_98 = 98, GUIDESUBSTEP_99 = 99, GUIDESUBSTEP_100 = 100, GUIDESUBSTEP_101 = 101, GUIDESUBSTEP_102 = 102, GUIDESUBSTEP_103 = 103, GUIDESUBSTEP_105 = 105, GUIDESUBSTEP_106 = 106,
        GUIDESUBSTEP_107 = 107, GUIDESUBSTEP_109 = 109, GUIDESUBSTEP_110 = 110, GUIDESUBSTEP_111 = 111, GUIDESUBSTEP_113 = 113, GUIDESUBSTEP_114 = 114, GUIDESUBSTEP_115 = 115, GUIDESUBSTEP_123 = 123,
        GUIDESUBSTEP_124 = 124, GUIDESUBSTEP_125 = 125, GUIDESUBSTEP_126 = 126, GUIDESUBSTEP_127 = 127, GUIDESUBSTEP_129 = 129, GUIDESUBSTEP_130 = 130, GUIDESUBSTEP_131 = 131, GUIDESUBSTEP_132 = 132,
        GUIDESUBSTEP_133 = 133, GUIDESUBSTEP_135 = 135, GUIDESUBSTEP_136 = 136, GUIDESUBSTEP_137 = 137, GUIDESUBSTEP_138 = 138, GUIDESUBSTEP_139 = 139, GUIDESUBSTEP_140 = 140, GUIDESUBSTEP_141 = 141,
        GUIDESUBSTEP_142 = 142, GUIDESUBSTEP_143 = 143, GUIDESUBSTEP_144 = 144, GUIDESUBSTEP_145 = 145, GUIDESUBSTEP_146 = 146, GUIDESUBSTEP_147 = 147, GUIDESUBSTEP_149 = 149, GUIDESUBSTEP_150 = 150,
        GUIDESUBSTEP_151 = 151, GUIDESUBSTEP_152 = 152, GUIDESUBSTEP_153 = 153, GUIDESUBSTEP_155 = 155, GUIDESUBSTEP_156 = 156, GUIDESUBSTEP_157 = 157, GUIDESUBSTEP_158 = 158, GUIDESUBSTEP_160 = 160,
        GUIDESUBSTEP_161 = 161, GUIDESUBSTEP_162 = 162, GUIDESUBSTEP_163 = 163, GUIDESUBSTEP_164 = 164, GUIDESUBSTEP_166 = 166, GUIDESUBSTEP_167 = 167, GUIDESUBSTEP_168 = 168, GUIDESUBSTEP_170 = 170,
        GUIDESUBSTEP_171 = 171, GUIDESUBSTEP_172 = 172, GUIDESUBSTEP_173 = 173, GUIDESUBSTEP_174 = 174, GUIDESUBSTEP_175 = 175, GUIDESUBSTEP_176 = 176, GUIDESUBSTEP_177 = 177, GUIDESUBSTEP_178 = 178,
        GUIDESUBSTEP_179 = 179, GUIDESUBSTEP_181 = 181, GUIDESUBSTEP_182 = 182, GUIDESUBSTEP_183 = 183, GUIDESUBSTEP_184 = 184, GUIDESUBSTEP_185 = 185, GUIDESUBSTEP_186 = 186, GUIDESUBSTEP_187 = 187,
        GUIDESUBSTEP_191 = 191, GUIDESUBSTEP_192 = 192, GUIDESUBSTEP_193 = 193, GUIDESUBSTEP_194 = 194, GUIDESUBSTEP_195 = 195, GUIDESUBSTEP_201 = 201, GUIDESUBSTEP_202 = 202, GUIDESUBSTEP_203 = 203,
        GUIDESUBSTEP_204 = 204, GUIDESUBSTEP_211 = 211, GUIDESUBSTEP_212 = 212, GUIDESUBSTEP_213 = 213, GUIDESUBSTEP_214 = 214, GUIDESUBSTEP_215 = 215, GUIDESUBSTEP_216 = 216, GUIDESUBSTEP_217 = 217,
    }

    /// <summary>
    /// When the guide with this ID is recorded as reached, the ForceGuideEnd flag is set as well.
    /// </summary>
    private static int FORCE_GUIDE_END_ID = 101140;
    /// <summary>
    /// While the record is loading, a player above this level gets ForceGuideEnd set to true.
    /// </summary>
    private static int FORCE_GUIDE_LEVEL = 62;

    // 无强制
    public Dictionary<int, GuideSubStep> nonForceTipsDic = new Dictionary<int, GuideSubStep>();
    /// <summary>
    /// These dictionaries are keyed by sub-step ID. Entries leave them as each hint is recorded as
    /// shown, through PopTopLevelNFTips, RemenberNFHand and RemenberNFFunc.
    /// </summary>
    public Dictionary<int, GuideSubStep> nonForceHandDic = new Dictionary<int, GuideSubStep>();
    public Dictionary<int, GuideSubStep> nonForceFuncDic = new Dictionary<int, GuideSubStep>();

    //强制
    public CurGuideStep topForceGuideStep = null;

    //数据
    private bool guideInit = false;
    /// <summary>
    /// InitGuideDataTable resets this table to six keys: ForceGuideID as a numeric string,
    /// ForceGuideEnd as a bool, and four ArrayLists of ID strings. IDs are kept as strings so that
    /// lookups with Contains(id + "") match the entries read back from JSON.
    /// </summary>
    private Hashtable guideDataTable = new Hashtable();
    private string mGuideFilePath = string.Empty;
    /// <summary>
    /// Set once the server's guide record has been handled; until then _readyForGuide does nothing.
    /// </summary>
    private bool guideBack = false;

    string forceGuideEndStrKey = "ForceGuideEnd";
    string forceGuideIDStrKey = "ForceGuideID";

    string nf_TipsStrKey = "NF_Tips";
    string nf_HandsStrKey = "NF_Hand";
    string nf_FuncsStrKey = "NF_FUNC";
    string fightSkillsGuideStrKey = "FightSkillsGuide";

    /// <summary>
    /// Key under which the guide record is requested from and stored on the server; replies
    /// carrying any other key are ignored.
    /// </summary>
    private static uint GUIDE_DATA_ID = 10000;

    public GuideProxy()
        : base(NAME)
    {
    }
    /// <summary>
    /// When true at load time, the server record is skipped and the local copy is deleted, so the
    /// player starts from an empty table; HandleAckGetGuideData clears this flag afterwards.
    /// </summary>
    public bool isNewUserGuide = false;

    /// <summary>
    /// Protocol IDs this proxy receives through HandleMSG.
    /// </summary>
    private List<int> mListMSGInterests = new List<int>()
    {
        (int)Protocol.Type.NEWBIE_ACK_RECORD_GUIDE_BUFF,
        (int)Protocol.Type.NEWBIE_ACK_GUIDE_BUFF
    };

    /// <summary>
    /// Clears the three non-forced dictionaries once, on the first call after the server data has
    /// arrived; guideInit stops later calls from wiping them again.
    /// </summary>
    void _readyForGuide()
    {
        if (guideBack)
        {
            if (!guideInit)
            {
                nonForceTipsDic.Clear();
                nonForceHandDic.Clear();
                nonForceFuncDic.Clear();
                guideInit = true;
            }
        }
    }

    /// <summary>
    /// Among tips whose OpenLV is at most the player's level, picks the one with the highest
    /// OpenLV; the first one met wins a tie. It records the pick as shown, saves, and removes it so
    /// it is returned only once. For example, tips at levels 5, 12 and 30 with a level-20 player
    /// give the level-12 tip. Returns null when no tip qualifies.
    /// </summary>
    public GuideSubStep PopTopLevelNFTips()
    {
        PlayerProxy playerProxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        int myLevel = playerProxy.level;

        GuideSubStep topStep = null;
        foreach (var step in nonForceTipsDic.Values)
        {
            if (topStep == null)
            {
                if (step.OpenLV <= myLevel)
                {
                    topStep = step;
                }
            }
            else
            {
                if (step.OpenLV <= myLevel && step.OpenLV > topStep.OpenLV)
                {
                    topStep = step;
                }
            }
        }
        if (topStep != null)
        {
            // The record is written only when the table holds the NF_Tips list, but the tip is
            // dropped from the dictionary either way.
            ArrayList guidIDArr = (guideDataTable[nf_TipsStrKey] as ArrayList);
            if(guidIDArr != null) {
                if(!guidIDArr.Contains(topStep.ID+"")) {
                    guidIDArr.Add(topStep.ID+"");
                    SaveGuideStepInfo();
                }
            }
            nonForceTipsDic.Remove(topStep.ID);
        }
        return topStep;
    }

    /// <summary>
    /// Only the first call for an ID does anything: it drops the hint from the pending dictionary,
    /// adds the ID string to NF_Hand and saves. The hint stays pending if the table lacks that
    /// list.
    /// </summary>
    public void RemenberNFHand(int guideID)
    {
        ArrayList guidIDArr = (guideDataTable[nf_HandsStrKey] as ArrayList);
        if (guidIDArr != null && !guidIDArr.Contains(guideID+""))
        {
            if (nonForceHandDic.ContainsKey(guideID))
            {
                nonForceHandDic.Remove(guideID);
            }
            guidIDArr.Add(guideID + "");
            SaveGuideStepInfo();
        }
    }

    /// <summary>
    /// Same as RemenberNFHand, but for the NF_FUNC list and nonForceFuncDic.
    /// </summary>
    public void RemenberNFFunc(int guideID)
    {
        ArrayList guidIDArr = (guideDataTable[nf_FuncsStrKey] as ArrayList);
        if (guidIDArr != null && !guidIDArr.Contains(guideID + ""))
        {
            if (nonForceFuncDic.ContainsKey(guideID))
            {
                nonForceFuncDic.Remove(guideID);
            }
            guidIDArr.Add(guideID + "");
            SaveGuideStepInfo();
        }
    }

    /// <summary>
    /// Same selection as PopTopLevelNFTips over the hand hints, but nothing is recorded or removed.
    /// Repeated calls therefore return the same hint until RemenberNFHand is called for it.
    /// </summary>
    public GuideSubStep GetTopLevelNFHand()
    {
        PlayerProxy playerProxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        int myLevel = playerProxy.level;

        GuideSubStep topStep = null;
        foreach (var step in nonForceHandDic.Values)
        {
            if (topStep == null)
            {
                if (step.OpenLV <= myLevel)
                {
                    topStep = step;
                }
            }
            else
            {
                if (step.OpenLV <= myLevel && step.OpenLV > topStep.OpenLV)
                {
                    topStep = step;
                }
            }
        }
        return topStep;
    }

    /// <summary>
    /// Returns true only when no tip and no hand hint has OpenLV at or below the player's level;
    /// function hints are not checked.
    /// </summary>
    public bool TopHandAndTipsIsNull()
    {
        PlayerProxy playerProxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        int myLevel = playerProxy.level;
        GuideSubStep topStep = null;
        foreach (var step in nonForceTipsDic.Values)
        {
            if (topStep == null)
            {
                if (step.OpenLV <= myLevel)
                {
                    topStep = step;
                }
            }
            else
            {
                if (step.OpenLV <= myLevel && step.OpenLV > topStep.OpenLV)
                {
                    topStep = step;
                }
            }
        }
        if (topStep != null)
            return false;

        // topStep is still null here, because a matching tip would already have returned.
        foreach (var step in nonForceHandDic.Values)
        {
            if (topStep == null)
            {
                if (step.OpenLV <= myLevel)
                {
                    topStep = step;
                }
            }
            else
            {
                if (step.OpenLV <= myLevel && step.OpenLV > topStep.OpenLV)
                {
                    topStep = step;
                }
            }
        }
        if (topStep != null)
            return false;
        return true;
    }

    /// <summary>
    /// Finds the forced guide that starts at exactly this level. Candidates have Force 1, a
    /// non-empty SubStep list, OpenLV equal to level and an ID above the saved ForceGuideID. It
    /// returns a new cursor on the lowest such ID, set to its first sub-step. For example, saved ID
    /// 101100 and candidates 101105 and 101102 at level 20 give 101102. Returns null when nothing
    /// matches.
    /// </summary>
    CurGuideStep _GetWillForceGuide(int level)
    {
        CurGuideStep topLevelCurGuide = null;
        foreach (var step in DBStore.instance.GuideStepDic().Values)
        {
            // Convert.ToInt32 turns the saved ID string into a number; a missing key reads as
            // null, which converts to 0, so every forced step at this level qualifies.
            if (step.SubStep != null && step.SubStep.Count > 0)
                if (step.Force == 1
                     && step.ID > Convert.ToInt32(guideDataTable[forceGuideIDStrKey])
                     && level == step.OpenLV)
                {
                    if (topLevelCurGuide == null)
                    {
                        topLevelCurGuide = new CurGuideStep();
                        topLevelCurGuide.guideID = step.ID;
                        topLevelCurGuide.guideStep = step;
                        topLevelCurGuide.force = step.Force == 1 ? true : false;
                        topLevelCurGuide.curSubGuideIndex = 0;
                        topLevelCurGuide.curSubGuideID = topLevelCurGuide.guideStep.SubStep[topLevelCurGuide.curSubGuideIndex];
                    }
                    else
                    {
                        if (topLevelCurGuide.guideID > step.ID)
                        {
                            topLevelCurGuide = new CurGuideStep();
                            topLevelCurGuide.guideID = step.ID;
                            topLevelCurGuide.guideStep = step;
                            topLevelCurGuide.force = step.Force == 1 ? true : false;
                            topLevelCurGuide.curSubGuideIndex = 0;
                            topLevelCurGuide.curSubGuideID = topLevelCurGuide.guideStep.SubStep[topLevelCurGuide.curSubGuideIndex];
                        }
                    }
                }
        }
        return topLevelCurGuide;
    }

    // 外部调用检测会不会有强制转换
    public void ReadyForGuide()
    {
        // Runs the one-time reset first. topForceGuideStep is replaced only when no forced guide
        // is active, so a guide in progress is not swapped out by this call.
        _readyForGuide();
        if (topForceGuideStep == null || !topForceGuideStep.force)
        {
            //强制指引
            PlayerProxy playerProxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            int myLevel = playerProxy.level;

            CurGuideStep willCurGuide = _GetWillForceGuide(myLevel);
            if (willCurGuide != null)
            {
                // These three guide IDs are held back while Game.Instance().openHeroArtifact is
                // false; topForceGuideStep then stays as it was.
                if (willCurGuide.guideID == 101136 || willCurGuide.guideID == 101138 || willCurGuide.guideID == 101137)
                {
                    if (!Game.Instance().openHeroArtifact)
                    {
                        return;
                    }
                }
                topForceGuideStep = willCurGuide;
            }
        }
    }

    /// <summary>
    /// Moves the active forced guide on by one sub-step and broadcasts NEWBIE_FORCE_GUIDE_NEXT.
    /// Past the last sub-step it records the guide ID, clears topForceGuideStep and saves, with no
    /// notification. For example, with SubStep [11, 12, 13] starting at 11, two calls move to 12
    /// and then 13, and the third ends the guide.
    /// </summary>
    public void ToNextForceSubGuide()
    {
        if (topForceGuideStep != null)
        {
            topForceGuideStep.curSubGuideIndex++;
            if (topForceGuideStep.curSubGuideIndex < topForceGuideStep.guideStep.SubStep.Count)
            {
                // Here curSubGuideID still holds the sub-step just finished, and its Remember flag
                // decides whether the guide is saved as reached; it has to be read before
                // curSubGuideID is updated below.
                GuideSubStep subStep = DBStore.instance.getGuideSubStep(topForceGuideStep.curSubGuideID);
                if (subStep.Remember == 1)
                {
                    guideDataTable[forceGuideIDStrKey] = topForceGuideStep.guideID + "";
                    if (topForceGuideStep.guideID == FORCE_GUIDE_END_ID)
                    {
                        guideDataTable[forceGuideEndStrKey] = true;
                    }
                    SaveGuideStepInfo();
                }
                topForceGuideStep.curSubGuideID = topForceGuideStep.guideStep.SubStep[topForceGuideStep.curSubGuideIndex];
                SendNotification((int)Protocol.Type.NEWBIE_FORCE_GUIDE_NEXT);
            }
            else
            {
                guideDataTable[forceGuideIDStrKey] = topForceGuideStep.guideID + "";
                if (topForceGuideStep.guideID == FORCE_GUIDE_END_ID)
                {
                    guideDataTable[forceGuideEndStrKey] = true;
                }
                topForceGuideStep = null;
                SaveGuideStepInfo();
            }
        }
    }

    /// <summary>
    /// Reads the ForceGuideEnd flag; returns false when the key is absent, as it is before any data
    /// has been loaded.
    /// </summary>
    public bool IsForeceEnd()
    {
        if (guideDataTable.ContainsKey(forceGuideEndStrKey))
            return (bool)guideDataTable[forceGuideEndStrKey];
        return false;
    }

    public bool IsNonForceEnd()
    {
        return false;
    }   

    /// <summary>
    /// Writes guideDataTable as JSON under the player's userID: to a file in Application.dataPath
    /// on platforms other than Android and iOS, or to PlayerPrefs on those two. It then pushes the
    /// same progress to the server through SendReqRecordGuideBuffByKey.
    /// </summary>
    public void SaveGuideStepInfo()
    {
        PlayerProxy playerProxy = (Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy);
        string userID = playerProxy.playerBaseInfo.userID.ToString();
        string jsonStr = MiniJsonExtensions.toJson(guideDataTable);
        if (Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer)
        {
            mGuideFilePath = Application.dataPath + "/" + userID + "GuideData";
            Debug.Log("mGuideFilePath " + mGuideFilePath);
            File.WriteAllText(mGuideFilePath, jsonStr);
        }
        else
        {
            PlayerPrefs.SetString("GuideData" + userID, jsonStr);
        }
        SendReqRecordGuideBuffByKey();
        Debug.Log("jsonStr --->" + jsonStr);
    }
    public override IList<int> ListMSGInterests()
    {
        return mListMSGInterests;
    }

    public override void HandleMSG(INotification notification)
    {
        NetEventData neweData = notification.Body as NetEventData;
        // Only a successful NEWBIE_ACK_GUIDE_BUFF that carries GUIDE_DATA_ID leads to loading the
        // record.
        if (notification.ID == (int)Protocol.Type.NEWBIE_ACK_GUIDE_BUFF)
        {
            if (neweData.head.uMsgErrno == 0)
            {
                MemoryStream stream = new MemoryStream();
                stream.Write(neweData.buf, 0, neweData.len);
                stream.Seek(0, SeekOrigin.Begin);
                NGAckKeyBuff ackKeyBuff = new NGAckKeyBuff();
                ProtocolSerializer serializer = new ProtocolSerializer();
                ackKeyBuff = serializer.Deserialize(stream, null, typeof(NGAckKeyBuff)) as NGAckKeyBuff;
                if (ackKeyBuff.key == GUIDE_DATA_ID)
                {
                    HandleAckGetGuideData(ackKeyBuff);
                }
            }
        }
        if (notification.ID == (int)Protocol.Type.NEWBIE_ACK_RECORD_GUIDE_BUFF)
        {
            if (neweData.head.uMsgErrno == 0)
            {
               

            }
        }
    }
    /// <summary>
    /// Builds the progress table from the server record and the local JSON copy, then starts the
    /// forced guide. The server record is used only for a returning player, and only if its forceID
    /// is a known GuideStep whose OpenLV is at most the player's level; otherwise the table keeps
    /// its reset values.
    /// </summary>
    public void HandleAckGetGuideData(NGAckKeyBuff keyBuff)
    {
        // Set before anything else so that the ReadyForGuide call at the end can run its one-time
        // reset.
        guideBack = true;
        InitGuideDataTable();
        PlayerProxy playerProxy = (Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy);
        if (keyBuff.buff.Length > 0)
        {
            if (!isNewUserGuide)
            {
                MemoryStream stream = new MemoryStream();
                stream.Write(keyBuff.buff, 0, keyBuff.buff.Length);
                stream.Seek(0, SeekOrigin.Begin);
                NGTGuideData setData = new NGTGuideData();
                ProtocolSerializer serializer = new ProtocolSerializer();
                setData = serializer.Deserialize(stream, null, typeof(NGTGuideData)) as NGTGuideData;
                if (DBStore.instance.GuideStepDic().ContainsKey((int)setData.forceID))
                {
                    GuideStep topForStep = DBStore.instance.getGuideStep((int)setData.forceID);
                    if (topForStep.OpenLV <= playerProxy.level)
                    {
                        guideDataTable[forceGuideEndStrKey] = setData.forceEnd == 1 ? true : false;
                        guideDataTable[forceGuideIDStrKey] = setData.forceID + "";
                        // The skill list is replaced by a new one and filled from the server with
                        // no duplicate check, unlike the three lists below, which skip IDs they
                        // already hold.
                        guideDataTable[fightSkillsGuideStrKey] = new ArrayList();

                        ArrayList funcGuideArr = (guideDataTable[nf_FuncsStrKey] as ArrayList);
                        ArrayList handGuideArr = (guideDataTable[nf_HandsStrKey] as ArrayList);
                        ArrayList tipsGuideArr = (guideDataTable[nf_TipsStrKey] as ArrayList);

                        for (int i = 0; i < setData.nf_tips.Count; i++)
                        {
                            if (!tipsGuideArr.Contains(setData.nf_tips[i] + ""))
                            {
                                tipsGuideArr.Add(setData.nf_tips[i] + "");
                            }
                        }

                        for (int i = 0; i < setData.nf_hands.Count; i++)
                        {
                            if (!handGuideArr.Contains(setData.nf_hands[i] + ""))
                            {
                                handGuideArr.Add(setData.nf_hands[i] + "");
                            }
                        }

                        for (int i = 0; i < setData.nf_funcs.Count; i++)
                        {
                            if (!funcGuideArr.Contains(setData.nf_funcs[i] + ""))
                            {
                                funcGuideArr.Add(setData.nf_funcs[i] + "");
                            }
                        }

                        for (int i = 0; i < setData.fightSkills.Count; i++)
                        {
                            (guideDataTable[fightSkillsGuideStrKey] as ArrayList).Add(setData.fightSkills[i]+"");
                        }
                    }
                }
            }
        }

        // The local copy is read from the same place SaveGuideStepInfo writes it.
        string userID = playerProxy.playerBaseInfo.userID.ToString();
        Hashtable svrGuideTable = null;
        if (Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer)
        {
            mGuideFilePath = Application.dataPath + "/" + userID + "GuideData";

            // A new player loses the local copy and starts again from the reset table.
            if (isNewUserGuide)
            {
                if (File.Exists(mGuideFilePath))
                {
                    File.Delete(mGuideFilePath);
                }
                InitGuideDataTable();
                isNewUserGuide = false;
            }
            if (File.Exists(mGuideFilePath))
            {
                string jsonStr = File.ReadAllText(mGuideFilePath);
                svrGuideTable = MiniJsonExtensions.hashtableFromJson(jsonStr);
            }

        }
        else
        {
            if (isNewUserGuide)
            {
                if (PlayerPrefs.HasKey("GuideData" + userID))
                {
                    PlayerPrefs.DeleteKey("GuideData" + userID);
                }
                InitGuideDataTable();
                isNewUserGuide = false;
            }
            if (PlayerPrefs.HasKey("GuideData" + userID))
            {
                string jsonStr = PlayerPrefs.GetString("GuideData" + userID);
                svrGuideTable = MiniJsonExtensions.hashtableFromJson(jsonStr);
            }
        }
        if (playerProxy.level > FORCE_GUIDE_LEVEL)
        {
            guideDataTable[forceGuideEndStrKey] = true;
        }
        // The local table replaces the server-derived one only when its saved ForceGuideID is
        // strictly larger. For example, server 101100 and local 101120 keep the local table, which
        // is then saved and sent back to the server.
        if (svrGuideTable != null && Convert.ToUInt32(svrGuideTable[forceGuideIDStrKey]) > Convert.ToUInt32(guideDataTable[forceGuideIDStrKey]))
        {
            guideDataTable = svrGuideTable;
            SaveGuideStepInfo();
        }

        // 初始化完成后，重置引导阶段
        if (topForceGuideStep == null)
        {
            // Runs only when no forced guide is active: picks the next one for the current level
            // and sends NEWBIE_FORCE_GUIDE_NEXT even if none was found.
            ReadyForGuide();
            SendNotification((int)Protocol.Type.NEWBIE_FORCE_GUIDE_NEXT);
        }
    }


    /// <summary>
    /// Resets the table to its six default entries; ForceGuideID starts as the string "0", so the
    /// conversions and comparisons elsewhere treat it like a stored ID.
    /// </summary>
    void InitGuideDataTable()
    {
        guideDataTable.Clear();
        guideDataTable.Add(forceGuideIDStrKey, "0");
        guideDataTable.Add(forceGuideEndStrKey, false);
        guideDataTable.Add(nf_TipsStrKey, new ArrayList());
        guideDataTable.Add(nf_HandsStrKey, new ArrayList());
        guideDataTable.Add(nf_FuncsStrKey, new ArrayList());
        guideDataTable.Add(fightSkillsGuideStrKey, new ArrayList());
    }

    /// <summary>
    /// The reply arrives as NEWBIE_ACK_GUIDE_BUFF and is handled in HandleMSG.
    /// </summary>
    public void SendReqGetGuideBuffByKey()
    {
        SendReqGetBuffByKey(GUIDE_DATA_ID);
    }

    /// <summary>
    /// Converts the table into an NGTGuideData message. The end flag becomes 1 or 0, and 1 when the
    /// key is missing. String IDs become uint with duplicates dropped. The serialized bytes are
    /// stored on the server under GUIDE_DATA_ID.
    /// </summary>
    public void SendReqRecordGuideBuffByKey()
    {
        NGTGuideData data = new NGTGuideData();
        if (guideDataTable.ContainsKey(forceGuideEndStrKey))
        {
            data.forceEnd = (bool)guideDataTable[forceGuideEndStrKey] ? (byte)1 : (byte)0;
        }
        else
        {
            data.forceEnd =  1;
        }
        data.forceID = Convert.ToUInt32(guideDataTable[forceGuideIDStrKey]);

        ArrayList funcGuideArr = (guideDataTable[nf_FuncsStrKey] as ArrayList);
        ArrayList handGuideArr = (guideDataTable[nf_HandsStrKey] as ArrayList);
        ArrayList tipsGuideArr = (guideDataTable[nf_TipsStrKey] as ArrayList);

        if (tipsGuideArr != null)
        {
            foreach (string strId in tipsGuideArr)
            {
                uint tmpId = Convert.ToUInt32(strId);
                if(!data.nf_tips.Contains(tmpId)){
                    data.nf_tips.Add(tmpId);
                }
            }
        }
        if (handGuideArr != null)
        {
            foreach (string strId in handGuideArr)
            {
                uint tmpId = Convert.ToUInt32(strId);
                if (!data.nf_hands.Contains(tmpId))
                {
                    data.nf_hands.Add(tmpId);
                }
            }
        }
        if (funcGuideArr != null)
        {
            foreach (string strId in funcGuideArr)
            {
                uint tmpId = Convert.ToUInt32(strId);
                if (!data.nf_funcs.Contains(tmpId))
                {
                    data.nf_funcs.Add(tmpId);
                }
            }
        }
        ArrayList skillGuideArr = (guideDataTable[fightSkillsGuideStrKey] as ArrayList);
        if (skillGuideArr != null)
        {
            foreach (string strId in skillGuideArr)
            {
                uint tmpId = Convert.ToUInt32(strId);
                if (!data.fightSkills.Contains(tmpId))
                {
                    data.fightSkills.Add(tmpId);
                }
            }
        }

        MemoryStream stream = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(stream, data);
        // The stream is rewound before reading so that the array holds the whole serialized
        // message from its first byte.
        byte[] buff = new byte[stream.Length];
        stream.Seek(0, SeekOrigin.Begin);
        stream.Read(buff, 0, buff.Length);
        SendReqRecordBuffByKey(GUIDE_DATA_ID, buff);
    }

    /// <summary>
    /// 发包
    /// </summary>
    /// <param name="key"></param>
    void SendReqGetBuffByKey(uint key)
    {
        NGReqAckKey data = new NGReqAckKey();
        data.key = key;
        MemoryStream stream = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(stream, data);
        Game.GetNetManager().SendProtocolToGS(stream, (int)Protocol.Type.NEWBIE_REQ_GUIDE_BUFF, 4);
        stream = null;
        serializer = null;
        data = null;
    }

    /// <summary>
    /// Wraps an already serialized buffer with its key and length; buffLen is a ushort, so it holds
    /// lengths only up to 65535.
    /// </summary>
    void SendReqRecordBuffByKey(uint key, byte[] buff)
    {
        NGReqKeyBuff data = new NGReqKeyBuff();
        data.key = key;
        data.buffLen = (ushort)buff.Length;
        data.buff = buff;
        MemoryStream stream = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(stream, data);
        Game.GetNetManager().SendProtocolToGS(stream, (int)Protocol.Type.NEWBIE_REQ_RECORD_GUIDE_BUFF, 4);
        stream = null;
        serializer = null;
        data = null;
    }

    /// <summary>
    /// Looks up the skill ID, in its string form, in the FightSkillsGuide list.
    /// </summary>
    public bool isSkillIDGuide(int skillID)
    {
        if ((guideDataTable[fightSkillsGuideStrKey] as ArrayList).Contains(skillID + ""))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Adds the skill ID once and saves; later calls for the same ID do nothing.
    /// </summary>
    public void SaveSkillIDGuide(int skillID)
    {
        if (!(guideDataTable[fightSkillsGuideStrKey] as ArrayList).Contains(skillID + ""))
        {
            (guideDataTable[fightSkillsGuideStrKey] as ArrayList).Add(skillID + "");
            SaveGuideStepInfo();
        }
    }
}
