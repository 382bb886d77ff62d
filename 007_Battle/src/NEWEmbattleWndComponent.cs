/*
 * Drives a formation window where the player places heroes into six slots for the main formation,
 * trials, several arena formations, three camp formations and two legion battle modes.
 * GainHeroEmbattle is the entry point. It sets the slot cap from the player level and loads the
 * saved lineup for the chosen type into heroPosDic and the efp slot widgets. It then sorts the
 * heroes, splits them into job buckets and fills a wrapped list whose cells call MSGUpBattle or
 * MSGUnBattle. heroPosDic, efp, sum and totalForce are shared state that every placement, removal
 * and swap must change together. Closing, saving or pressing the legion combat button checks
 * per-job caps through embattleHeroCountMeet and passes the six slot uids, in slot order, to
 * EmbattleProxy.SendNewSaveFrom.
 */
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using OneBufApi;
using SanGuo.DB;
using SanGuo.Protocol;
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class NEWEmbattleWndComponent : MonoBehaviour
{
    /// <summary>
    /// Notification id passed to Facade.Instance.SendNotification, together with a localised
    /// string, whenever this window shows a tip.
    /// </summary>
    const int TIP_MESSAGE_IN_WND = 1114117;

    /// <summary>
    /// Template cloned by EmbattleHeroItem for every slot picture and for every fly-in or fly-out
    /// animation copy.
    /// </summary>
    public UI_EmbattleHeroItem heroItem;
    public GameObject close;
    public UIGrid heroGrid;
    public UIScrollView heroScrollView;
    /// <summary>
    /// Parent of the temporary copies made by SetMoveEmbattlePos and SetMoveEmbattleOver; each copy
    /// is destroyed when its tween completes.
    /// </summary>
    public GameObject movePar;
    /// <summary>
    /// Hidden for every formation type except the two legion types, whose click handler is attached
    /// in EmbattleHeroDic.
    /// </summary>
    public GameObject combatBtn;
    /// <summary>
    /// Shown and wired to MSGSave only for the three camp formation types.
    /// </summary>
    public GameObject saveBtn;

    /// <summary>
    /// Recycling list that calls InitHeroItemDataMain for each visible row; maxNum is its row count
    /// and RefreshList redraws rows after slot changes.
    /// </summary>
    public PUIWrapContent wrap;
    /// <summary>
    /// Number of heroes in the list currently shown; cells whose hero index reaches this value are
    /// hidden.
    /// </summary>
    public int num = 0;
    /// <summary>
    /// Heroes per list row, copied from wrap.EachPageNum each time the list is rebuilt.
    /// </summary>
    protected int EachTypeNum;
    /// <summary>
    /// Horizontal gap between cells in a row, used to place cloned cells.
    /// </summary>
    protected int EachTypeSpacing;
    /// <summary>
    /// All heroes passed to GainHeroEmbattle, sorted with CommonDefine.SortHeroList. After
    /// ClassifyHeroType runs, the first leader found has been taken out, so the All tab does not
    /// list that leader.
    /// </summary>
    List<HeroBaseInfo> heroSortList = new List<HeroBaseInfo>();

    public UILabel sumLab;
    public UILabel fight;
    public UILabel limitLab;
    /// <summary>
    /// Durations passed to EmbattleFormationPos.EffOne. oneTime is used after a normal placement,
    /// removal or swap, and twoTime when a click is refused.
    /// </summary>
    float oneTime = 1;
    float twoTime = 2;

    Dictionary<ulong, UI_HeroItem> heroItemDic = new Dictionary<ulong, UI_HeroItem>();

    /// <summary>
    /// Maps slot index 0–5 to the hero in that slot, or null when the slot is empty. Every close,
    /// save or combat click turns it into a six-entry uid array in key order. Each loader replaces
    /// it with a fresh all-null dictionary before filling it.
    /// </summary>
    Dictionary<uint, HeroBaseInfo> heroPosDic = new Dictionary<uint, HeroBaseInfo>()
        {
            {0,null},{1,null},{2,null},{3,null},{4,null},{5,null}
        };

    /// <summary>
    /// Per-job buckets filled by ClassifyHeroType from heroData.Job and shown by SelectType; heroes
    /// whose Job is outside 1–5 appear only in the All list.
    /// </summary>
    List<HeroBaseInfo> defenseList = new List<HeroBaseInfo>();
    List<HeroBaseInfo> atkList = new List<HeroBaseInfo>();
    List<HeroBaseInfo> snipeList = new List<HeroBaseInfo>();
    List<HeroBaseInfo> assistList = new List<HeroBaseInfo>();
    List<HeroBaseInfo> mAtkList = new List<HeroBaseInfo>();

    /// <summary>
    /// Slot widgets, indexed the same way as the heroPosDic keys. Handlers that start from a slot's
    /// own pos field subtract one before indexing efp, so that pos is treated as one-based.
    /// </summary>
    public EmbattleFormationPos[] efp;

    public EmbattleSkillTree skillTree;
    public GameObject skillObj;

    /// <summary>
    /// Every hero from GainHeroEmbattle keyed by heroUid, leader included. List cells and slots
    /// carry only uids and look heroes up here. Dictionary.Add throws if two heroes share a uid.
    /// </summary>
    Dictionary<ulong, HeroBaseInfo> heroSortDic = new Dictionary<ulong, HeroBaseInfo>();
    ulong currentID;
    /// <summary>
    /// Slot cap for the player's level, set by JudgeData before any slots are loaded; the initial 6
    /// is replaced on every open.
    /// </summary>
    int MaxSum = 6;
    /// <summary>
    /// Number of filled slots, changed by every place and remove step and shown in sumLab as
    /// sum/MaxSum.
    /// </summary>
    int sum = 0;
    /// <summary>
    /// Sum of maxfighting over the heroes placed so far; the fight label animates toward this
    /// value.
    /// </summary>
    float totalForce = 0;
    /// <summary>
    /// Current list tab. It holds its default value, EmbattleHeroType.All, unless MSGHeroType
    /// changes it.
    /// </summary>
    EmbattleHeroType type;

    /// <summary>
    /// List position given to GainHeroEmbattle; the cell drawn for that hero index is kept in
    /// guideObj for GuideUpBattle.
    /// </summary>
    int index;

    EmbattleProxy.EmbattleType embattleType;

    /// <summary>
    /// Fight value the label last settled on. Each tween runs from 0 to totalForce minus this
    /// value, and the label shows their sum. It changes only when a tween completes.
    /// </summary>
    int originalFight = 0;

    /// <summary>
    /// Skill gift id stored by SetSkillSp and sent with every save; it stays 0 for the main and
    /// legion types.
    /// </summary>
    private int skill = 0;

    /// <summary>
    /// Set on the first legion combat click, so that the save and the battle entry run only once
    /// per window instance.
    /// </summary>
    private bool bl = false;

    /// <summary>
    /// Text built by JudgeData from the level table; it is shown when a placement is refused while
    /// MaxSum is below six.
    /// </summary>
    string descStr = string.Empty;

    //CampNew
    List<EmbattleProxy.EmbattleType> campEmbattle = new List<EmbattleProxy.EmbattleType>()
    {
        EmbattleProxy.EmbattleType.kCampFightFormId1,
        EmbattleProxy.EmbattleType.kCampFightFormId2,
        EmbattleProxy.EmbattleType.kCampFightFormId3,
    };

    // Use this for initialization
    void Start()
    {
        // The close button and the back key both run MSGCloseWnd, so both apply the same checks
        // and the same save.
        UIEventListener.Get(close).onClick = MSGCloseWnd;
        // Clicking the skill icon opens the skill tree at the current gift id.
        UIEventListener.Get(skillObj).onClick = MSGSkill;

        // This callback is popped only by a close that completes, in MSGCloseWnd or
        // SendSaveEmbattle. A refused close leaves it registered, so the back key keeps working.
        Game.Instance().PushKeyPressedCallBack(() =>
        {
            MSGCloseWnd(null);
        });
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// The only place that loads the slots, lists and labels, so it must run before the window is
    /// used. The order matters. embattleType is stored first because EmbattleHeroDic and the cap
    /// checks read it. JudgeData sets MaxSum before any slots are counted. heroSortList is built
    /// before EmbattleHeroDic because the main type reads mainState from it. ClassifyHeroType runs
    /// after the slots are filled because ShowNoIcon looks at sum and at the slot items.
    /// </summary>
    public void GainHeroEmbattle(Dictionary<ulong, HeroBaseInfo> infos, int index, EmbattleProxy.EmbattleType embattleType = EmbattleProxy.EmbattleType.kMainFormId)
    {
        this.embattleType = embattleType;
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // MaxSum must be set before the slots load and before sumLab is written below.
        JudgeData(playerProxy.level);
        this.index = index;
        heroSortList = new List<HeroBaseInfo>(infos.Values);
        // Sorting before classifying keeps each job bucket in the same order as the All list.
        heroSortList.Sort(CommonDefine.SortHeroList);
        EmbattleHeroDic(embattleType);
        ClassifyHeroType(heroSortList);
        // On first open type still holds its default All, so the full list is drawn.
        SelectType(type);
        sumLab.text = string.Format("{0}/{1}", sum, MaxSum);
        fight.text = string.Format("[b]{0}[-]", totalForce);
        // The loaded total becomes the baseline that later fight tweens count from.
        originalFight = (int)totalForce;
    }

    /// <summary>
    /// Loads the saved lineup for the formation type into the slots and configures the buttons. The
    /// main and legion types take slots from each hero's mainState flags, and the trial and arena
    /// types from the six ids of a stored record. The camp types use a string stored locally on the
    /// device. A type that matches no case leaves the slots untouched.
    /// </summary>
    void EmbattleHeroDic(EmbattleProxy.EmbattleType embattleType)
    {
        // Hidden first so that only the legion cases show it.
        combatBtn.SetActive(false);
        EmbattleProxy embattleProxy = Facade.Instance.RetrieveProxy(EmbattleProxy.NAME) as EmbattleProxy;
        switch (embattleType)
        {
            case EmbattleProxy.EmbattleType.kMainFormId:
                // The main formation has no skill gift here, so the skill icon is hidden and skill
                // stays 0.
                SetMainEmbattleHeroDic(heroSortList);
                skillObj.SetActive(false);
                break;
            case EmbattleProxy.EmbattleType.kTrialsFormId:
                SetEmbattleHeroDic(embattleProxy.TrialsEmbattle.heros);
                // Trial and arena types show their stored skill gift; dwGiftId is cast to int for
                // the gift table lookup.
                SetSkillSp((int)embattleProxy.TrialsEmbattle.dwGiftId);
                break;
            case EmbattleProxy.EmbattleType.kArenaFormId:
                SetEmbattleHeroDic(embattleProxy.ArenaEmbattle.heros);
                SetSkillSp((int)embattleProxy.ArenaEmbattle.dwGiftId);
                break;
            case EmbattleProxy.EmbattleType.kArenaFormId1:
                SetEmbattleHeroDic(embattleProxy.MinedefendEmbattle1.heros);
                SetSkillSp((int)embattleProxy.MinedefendEmbattle1.dwGiftId);
                break;
            case EmbattleProxy.EmbattleType.kArenaFormId2:

                SetEmbattleHeroDic(embattleProxy.MinedefendEmbattle2.heros);
                SetSkillSp((int)embattleProxy.MinedefendEmbattle2.dwGiftId);
                break;
            case EmbattleProxy.EmbattleType.kArenaFormId3:

                SetEmbattleHeroDic(embattleProxy.MinedefendEmbattle3.heros);
                SetSkillSp((int)embattleProxy.MinedefendEmbattle3.dwGiftId);
                break;
            case EmbattleProxy.EmbattleType.kArenaFormId4:

                SetEmbattleHeroDic(embattleProxy.MinedefendEmbattle4.heros);
                SetSkillSp((int)embattleProxy.MinedefendEmbattle4.dwGiftId);
                break;
            case EmbattleProxy.EmbattleType.kArenaFormId5:

                SetEmbattleHeroDic(embattleProxy.MinedefendEmbattle5.heros);
                SetSkillSp((int)embattleProxy.MinedefendEmbattle5.dwGiftId);
                break;
            //CampNew
            case EmbattleProxy.EmbattleType.kCampFightFormId1:
                // Only the camp types save through the separate button, which goes through the
                // four-hero check in MSGSave.
                saveBtn.gameObject.SetActive(true);
                SetCampBattle(embattleType);
                SetSkillSp((int)embattleProxy.CampEmbattle1.dwGiftId);
                UIEventListener.Get(saveBtn).onClick = MSGSave;
                break;
            case EmbattleProxy.EmbattleType.kCampFightFormId2:
                saveBtn.gameObject.SetActive(true);
                SetCampBattle(embattleType);
                SetSkillSp((int)embattleProxy.CampEmbattle2.dwGiftId);
                UIEventListener.Get(saveBtn).onClick = MSGSave;
                break;
            case EmbattleProxy.EmbattleType.kCampFightFormId3:
                saveBtn.gameObject.SetActive(true);
                SetCampBattle(embattleType);
                SetSkillSp((int)embattleProxy.CampEmbattle3.dwGiftId);
                UIEventListener.Get(saveBtn).onClick = MSGSave;
                break;
            // Legion checkpoint battles reuse the main formation and start the fight from this
            // window.
            case EmbattleProxy.EmbattleType.LegionCheckpoint:
                SetMainEmbattleHeroDic(heroSortList);
                skillObj.SetActive(false);
                combatBtn.SetActive(true);
                UIEventListener.Get(combatBtn).onClick = (GameObject go) =>
                {
                    // Every slotted hero must pass its job cap before anything is saved. The first
                    // failure shows its tip, plays the refusal sound and stops.
                    foreach (KeyValuePair<uint, HeroBaseInfo> var in heroPosDic)
                    {
                        if (var.Value != null)
                        {
                            if (!embattleHeroCountMeet(var.Value.heroData.HeroID))
                            {
                                ShowEmbattleCountTips(var.Value.heroData.HeroID);
                                Game.GetAudioManager().PlayUIAudio(1002);
                                return;
                            }
                        }
                    }
                    // Reached only when every slotted hero has passed.
                    Game.GetAudioManager().PlayUIAudio(700007);
                    //进入战斗
                    ulong[] uids = new ulong[6];
                    // Slot i goes to uids[i] and empty slots stay 0, so the array keeps slot
                    // positions instead of packing the heroes together.
                    for (int i = 0; i < heroPosDic.Count; i++)
                    {
                        if (heroPosDic[(uint)i] != null)
                        {
                            uids[i] = heroPosDic[(uint)i].heroUid;
                        }
                    }
                    //发送保存阵型
                    if (!bl)
                    {
                        // The guard is set before the calls, so further clicks while the battle
                        // loads do nothing.
                        bl = true;
                        // The lineup is saved as the main formation, not under the legion type.
                        EmbattleProxy.SendNewSaveFrom(uids, (uint)skill, EmbattleProxy.EmbattleType.kMainFormId);
                        //进入战斗
                        LegionCheckpointProxy leProxy = Facade.Instance.RetrieveProxy(LegionCheckpointProxy.NAME) as LegionCheckpointProxy;
                        BattleScene bts = Game.GetScenesManager().GetBattleScene();
                        // NowChoosId on the legion proxy selects which checkpoint is fought.
                        bts.EnterLegionCommBattle((uint)leProxy.NowChoosId);
                    }
                };
                break;
            // Same flow as the checkpoint case, except that it enters the boss battle.
            case EmbattleProxy.EmbattleType.LegionCheckpointBOSS:
                SetMainEmbattleHeroDic(heroSortList);
                skillObj.SetActive(false);
                combatBtn.SetActive(true);
                UIEventListener.Get(combatBtn).onClick = (GameObject go) =>
                {
                    foreach (KeyValuePair<uint, HeroBaseInfo> var in heroPosDic)
                    {
                        if (var.Value != null)
                        {
                            if (!embattleHeroCountMeet(var.Value.heroData.HeroID))
                            {
                                ShowEmbattleCountTips(var.Value.heroData.HeroID);
                                Game.GetAudioManager().PlayUIAudio(1002);
                                return;
                            }
                        }
                    }
                    Game.GetAudioManager().PlayUIAudio(700007);
                    //进入战斗
                    ulong[] uids = new ulong[6];
                    for (int i = 0; i < heroPosDic.Count; i++)
                    {
                        if (heroPosDic[(uint)i] != null)
                        {
                            uids[i] = heroPosDic[(uint)i].heroUid;
                        }
                    }
                    //发送保存阵型
                    if (!bl)
                    {
                        bl = true;
                        EmbattleProxy.SendNewSaveFrom(uids, (uint)skill, EmbattleProxy.EmbattleType.kMainFormId);
                        //进入战斗
                        LegionCheckpointProxy leProxy = Facade.Instance.RetrieveProxy(LegionCheckpointProxy.NAME) as LegionCheckpointProxy;
                        BattleScene bts = Game.GetScenesManager().GetBattleScene();
                        bts.EnterLegionBossBattle((uint)leProxy.NowChoosId);
                    }
                };
                break;
        }
    }

    /// <summary>
    /// Shows the skill icon, stores the gift id for later saves, and fills the icon sprite and
    /// localised name from the gift table. A child named Name must exist under skillObj.
    /// </summary>
    public void SetSkillSp(int skill)
    {
        skillObj.SetActive(true);
        this.skill = skill;
        GameObject name = PublicFunction.GetComponentByLocalPath<Transform>(skillObj, "Name").gameObject;
        skillObj.GetComponent<UISprite>().spriteName = DBStore.instance.getSkillGift(skill).Icon;
        name.GetComponent<UILabel>().text = Game.GetLanguageByKey(DBStore.instance.getSkillGift(skill).Name);
    }

    /// <summary>
    /// Rebuilds the slots from heroes whose mainState is set, placing each at mainStatePos minus
    /// one; a mainStatePos of 3 puts the hero in slot 2. sum restarts at 0, and each placed hero
    /// adds its maxfighting to totalForce.
    /// </summary>
    void SetMainEmbattleHeroDic(List<HeroBaseInfo> info)
    {
        sum = 0;
        heroPosDic = new Dictionary<uint, HeroBaseInfo>()
        {
            {0,null},{1,null},{2,null},{3,null},{4,null},{5,null}
        };
        for (int i = 0; i < info.Count; i++)
        {
            if (info[i].mainState)
            {
                sum += 1;
                heroPosDic[(uint)(info[i].mainStatePos - 1)] = info[i];
                SetEmbattlePosData(info[i].mainStatePos - 1, info[i]);
                totalForce += info[i].maxfighting;
            }
        }
    }
    //CampNew
    void SetCampBattle(EmbattleProxy.EmbattleType type)
    {
        // Rebuilds a camp formation from the comma-separated uid string that SendSaveEmbattle
        // stores under the player's userID followed by the type's integer value. The n-th entry
        // goes to slot n. A saved non-main hero is kept only if HeroProxy still holds it and it is
        // not in another active camp formation. The main role is always placed: in its saved slot
        // if present, otherwise in slot 0.
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        string tempStr = string.Format("{0}{1}", playerProxy.playerBaseInfo.userID, (int)type);
        // PlayerPrefs.GetString returns an empty string for a missing key, so a first visit skips
        // parsing and places only the main role.
        string mainRoleIDs = UnityEngine.PlayerPrefs.GetString(tempStr);
        sum = 0;
        HeroProxy heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        bool isUpMain = false;
        heroPosDic = new Dictionary<uint, HeroBaseInfo>()
        {
            {0,null},{1,null},{2,null},{3,null},{4,null},{5,null}
        };

        if (mainRoleIDs != string.Empty)
        {
            string[] tempStringArray = mainRoleIDs.Split(',');
            for (int i = 0; i < tempStringArray.Length; i++)
            {
                int temp = 0;
                // Entries that fail to parse, and empty slots stored as 0, leave temp at 0. They
                // are skipped without shifting later entries, so every hero keeps its saved slot.
                int.TryParse(tempStringArray[i], out temp);
                if (temp != 0)
                {
                    // The main role skips the cross-formation check, so it may appear in every
                    // camp formation.
                    if (temp != playerProxy.mainRoleID)
                    {
                        // Both checks must pass; a hero that fails either is dropped and its slot
                        // stays empty.
                        if (IsUpCampBattle(temp, type) && heroProxy.heroBaseInfo.ContainsKey((ulong)temp))
                        {
                            sum += 1;
                            heroPosDic[(uint)i] = heroProxy.heroBaseInfo[(ulong)temp];
                            SetEmbattlePosData(i, heroProxy.getHeroBaseInfo((ulong)temp));
                            totalForce += heroProxy.getHeroBaseInfo((ulong)temp).maxfighting;
                        }
                    }
                    else
                    {
                        isUpMain = true;
                        sum += 1;
                        heroPosDic[(uint)i] = heroProxy.heroBaseInfo[(ulong)temp];
                        SetEmbattlePosData(i, heroProxy.getHeroBaseInfo((ulong)temp));
                        totalForce += heroProxy.getHeroBaseInfo((ulong)temp).maxfighting;
                    }
                }
            }
        }

        // Makes sure the main role is in the lineup, matching the check SendSaveEmbattle makes
        // before storing.
        if (!isUpMain)
        {
            sum += 1;
            heroPosDic[0] = heroProxy.heroBaseInfo[playerProxy.mainRoleID];
            SetEmbattlePosData(0, heroProxy.getHeroBaseInfo(playerProxy.mainRoleID));
            totalForce += heroProxy.getHeroBaseInfo(playerProxy.mainRoleID).maxfighting;
        }
    }

    /// <summary>
    /// Returns false when the hero sits in any other camp formation that has an entry in
    /// mTeamstatusDic. The formation being edited is ignored, and so is any sibling without an
    /// entry. With no other active formation it returns true.
    /// </summary>
    bool IsUpCampBattle(int uid, EmbattleProxy.EmbattleType type)
    {
        PlayerCampNewBattleProxy campBattleProxy = Facade.Instance.RetrieveProxy(PlayerCampNewBattleProxy.NAME) as PlayerCampNewBattleProxy;
        EmbattleProxy embattleProxy = Facade.Instance.RetrieveProxy(EmbattleProxy.NAME) as EmbattleProxy;

        for (int i = 0; i < campEmbattle.Count; i++)
        {
            if (campEmbattle[i] != type)
            {
                if (campBattleProxy.mTeamstatusDic.ContainsKey((uint)campEmbattle[i]))
                {
                    if (embattleProxy.otherEmbattle(campEmbattle[i], (ulong)uid))
                    {
                        return false;
                    }
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Maps the record's id1…id6 to slots 0…5. An id of 0, or one HeroProxy cannot resolve, leaves
    /// that slot empty, so gaps in the record stay gaps.
    /// </summary>
    void SetEmbattleHeroDic(NGReqSaveCamp heros)
    {
        sum = 0;
        HeroProxy heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        heroPosDic = new Dictionary<uint, HeroBaseInfo>()
        {
            {0,null},{1,null},{2,null},{3,null},{4,null},{5,null}
        };
        if (heros.id1 != 0 && heroProxy.getHeroBaseInfo(heros.id1) != null)
        {
            sum += 1;
            heroPosDic[0] = heroProxy.getHeroBaseInfo(heros.id1);
            SetEmbattlePosData(0, heroProxy.getHeroBaseInfo(heros.id1));
            totalForce += heroProxy.getHeroBaseInfo(heros.id1).maxfighting;
        }
        if (heros.id2 != 0 && heroProxy.getHeroBaseInfo(heros.id2) != null)
        {
            sum += 1;
            heroPosDic[1] = heroProxy.getHeroBaseInfo(heros.id2);
            SetEmbattlePosData(1, heroProxy.getHeroBaseInfo(heros.id2));
            totalForce += heroProxy.getHeroBaseInfo(heros.id2).maxfighting;
        }
        if (heros.id3 != 0 && heroProxy.getHeroBaseInfo(heros.id3) != null)
        {
            sum += 1;
            heroPosDic[2] = heroProxy.getHeroBaseInfo(heros.id3);
            SetEmbattlePosData(2, heroProxy.getHeroBaseInfo(heros.id3));
            totalForce += heroProxy.getHeroBaseInfo(heros.id3).maxfighting;
        }
        if (heros.id4 != 0 && heroProxy.getHeroBaseInfo(heros.id4) != null)
        {
            sum += 1;
            heroPosDic[3] = heroProxy.getHeroBaseInfo(heros.id4);
            SetEmbattlePosData(3, heroProxy.getHeroBaseInfo(heros.id4));
            totalForce += heroProxy.getHeroBaseInfo(heros.id4).maxfighting;
        }
        if (heros.id5 != 0 && heroProxy.getHeroBaseInfo(heros.id5) != null)
        {
            sum += 1;
            heroPosDic[4] = heroProxy.getHeroBaseInfo(heros.id5);
            SetEmbattlePosData(4, heroProxy.getHeroBaseInfo(heros.id5));
            totalForce += heroProxy.getHeroBaseInfo(heros.id5).maxfighting;
        }
        if (heros.id6 != 0 && heroProxy.getHeroBaseInfo(heros.id6) != null)
        {
            sum += 1;
            heroPosDic[5] = heroProxy.getHeroBaseInfo(heros.id6);
            SetEmbattlePosData(5, heroProxy.getHeroBaseInfo(heros.id6));
            totalForce += heroProxy.getHeroBaseInfo(heros.id6).maxfighting;
        }
    }

    /// <summary>
    /// Clears and refills the job buckets and heroSortDic, and wires every slot to this window. Job
    /// values 1, 2, 3, 4 and 5 go to defenseList, atkList, snipeList, assistList and mAtkList
    /// respectively.
    /// </summary>
    void ClassifyHeroType(List<HeroBaseInfo> info)
    {
        defenseList.Clear();
        atkList.Clear();
        snipeList.Clear();
        assistList.Clear();
        mAtkList.Clear();
        heroSortDic.Clear();
        // Each slot's EmbattleItemMove gets a back reference to this window, and clicking a slot
        // runs MSGUnBattle.
        for (int i = 0; i < efp.Length; i++)
        {
            efp[i].GetComponent<EmbattleItemMove>().ebsWCom = this;
            UIEventListener.Get(efp[i].gameObject).onClick = MSGUnBattle;
        }
        for (int i = 0; i < info.Count; i++)
        {
            //判断类型
            switch (info[i].heroData.Job)
            {
                case 4:
                    assistList.Add(info[i]);
                    break;
                case 2:
                    atkList.Add(info[i]);
                    break;
                case 1:
                    defenseList.Add(info[i]);
                    break;
                case 5:
                    mAtkList.Add(info[i]);
                    break;
                case 3:
                    snipeList.Add(info[i]);
                    break;
            }
            // Every hero is indexed here, including the leader and heroes with any other Job
            // value.
            heroSortDic.Add(info[i].heroUid, info[i]);
        }

        // Slots are already loaded at this point, so the placeholders match the loaded lineup.
        ShowNoIcon();

        // Only the first leader found is removed, and only from heroSortList; it stays in its job
        // bucket and in heroSortDic. The break right after Remove ends the loop before the shifted
        // list is read again.
        for (int i = 0; i < heroSortList.Count; i++)
        {
            if (heroSortList[i].is_leader)
            {
                heroSortList.Remove(heroSortList[i]);
                break;
            }
        }

    }
    
    /// <summary>
    /// While free slots remain, the empty-slot placeholder is switched on for every slot that has
    /// no item. Once sum reaches MaxSum, every placeholder is hidden. Callers run it after any
    /// change to sum or to the slot items.
    /// </summary>
    void ShowNoIcon()
    {
        if (sum < MaxSum)
        {
            for (int i = 0; i < efp.Length; i++)
            {
                if (efp[i].item == null)
                {
                    efp[i].noIcon.gameObject.SetActive(true);
                }
            }
        }
        else
        {
            for (int i = 0; i < efp.Length; i++)
            {
                efp[i].noIcon.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Comparison for descending maxfighting: a at 500 and b at 300 gives -200, so a sorts first.
    /// Both values are truncated to int before subtracting.
    /// </summary>
    int SortHero(HeroBaseInfo a, HeroBaseInfo b)
    {
        return (int)b.maxfighting - (int)a.maxfighting;
    }

    /// <summary>
    /// Redraws the list from the bucket for the chosen tab; a value outside the enum draws nothing
    /// and keeps the previous list.
    /// </summary>
    void SelectType(EmbattleHeroType type)
    {
        switch (type)
        {
            case EmbattleHeroType.All:
                NewShowHeroItem(heroSortList);
                break;
            case EmbattleHeroType.Defense:
                NewShowHeroItem(defenseList);
                break;
            case EmbattleHeroType.Atk:
                NewShowHeroItem(atkList);
                break;
            case EmbattleHeroType.Snipe:
                NewShowHeroItem(snipeList);
                break;
            case EmbattleHeroType.Assist:
                NewShowHeroItem(assistList);
                break;
            case EmbattleHeroType.MAtk:
                NewShowHeroItem(mAtkList);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Sets wrap.maxNum to the number of rows, rounding up. With 11 heroes at 5 per row, 11 % 5 =
    /// 1, the padding is 4, and (11 + 4) / 5 = 3 rows. An empty list gives 0 rows. Scrolling is
    /// switched off when the list fits in four rows or fewer.
    /// </summary>
    void NewShowHeroItem(List<HeroBaseInfo> hero)
    {
        EachTypeNum = wrap.EachPageNum;
        EachTypeSpacing = wrap.EachPageSpacing;
        // num is shared with InitHeroItemDataMain, which hides cells at or past it.
        num = hero.Count;
        if (num % EachTypeNum == 0)
        {
            wrap.maxNum = num / EachTypeNum;
        }
        else
        {
            int tempDesNum = EachTypeNum - (num % EachTypeNum);
            wrap.maxNum = (num + tempDesNum) / EachTypeNum;
        }

        if (num <= EachTypeNum && num > 0)
        {
            wrap.maxNum = 1;
        }
        // The start row and the row callback are set before Reset, so the redraw uses the new
        // list.
        wrap.first = 0;
        wrap.updateItemCallback = InitHeroItemDataMain;
        wrap.Reset(false);
        if (wrap.maxNum <= 4)
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }

    /// <summary>
    /// Fills one list row. The row's child named Item is its first cell. Sibling cells named Item0,
    /// Item1 and so on are cloned from it on first use, each placed EachTypeSpacing further right.
    /// The row index times EachTypeNum is the first hero index: with 5 per row, row 2 covers heroes
    /// 10 to 14.
    /// </summary>
    void InitHeroItemDataMain(GameObject item, int index)
    {
        // IsBl[k] records whether the clone named Item plus k already exists in this row.
        List<bool> IsBl = new List<bool>();
        GameObject listItem = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").gameObject;
        List<GameObject> gol = new List<GameObject>();
        for (int i = 0; i < EachTypeNum - 1; i++)
        {
            IsBl.Add(false);
        }
        // Cells are siblings of the first cell, so the search runs over its parent's children.
        Transform tr = listItem.transform.parent;
        for (int j = 0; j < tr.childCount; j++)
        {
            GameObject obj = tr.GetChild(j).gameObject;
            for (int k = 0; k < EachTypeNum; k++)
            {
                if (obj.name.Contains("Item" + k))
                {
                    IsBl[k] = true;
                    gol.Add(obj);
                }
            }
        }

        for (int l = 0; l < IsBl.Count; l++)
        {
            if (IsBl[l] == false)
            {
                string tempStr = "Item" + l;
                GameObject copy = Instantiate(listItem) as GameObject;
                copy.transform.parent = listItem.transform.parent;
                // Clone l sits (l + 1) spacings to the right of the first cell: with a spacing of
                // 100, Item0 is at +100 and Item2 at +300.
                copy.transform.localPosition = new Vector3(listItem.transform.localPosition.x + (l + 1) * EachTypeSpacing, listItem.transform.localPosition.y, listItem.transform.localPosition.z);
                copy.transform.localScale = Vector3.one;
                copy.name = tempStr;
                IsBl[l] = true;

                gol.Add(copy);
            }
        }

        index = index * EachTypeNum;
        InitHeroItemData(listItem, index);
        // Cell m shows hero index + m + 1, and cells at or past num are hidden. With 12 heroes and
        // 5 per row, row 2 shows heroes 10 and 11 and hides its last three clones.
        for (int m = 0; m < gol.Count; m++)
        {
            if ((index + m + 1) >= this.num)
            {
                gol[m].SetActive(false);
            }
            else
            {
                gol[m].SetActive(true);
                InitHeroItemData(gol[m], index + m + 1);
            }

        }
    }
    //初始化栏位武将信息
    void InitHeroItemData(GameObject item, int index)
    {
        // Binds one cell to the hero at index in the current tab's list. It reuses or creates the
        // cell's icon, sets level, grade, stars and name, and decides the click action. A slotted
        // hero is removed when clicked. A hero already in a linked formation (another of arena
        // 1–3, or another camp formation) is covered and cannot be clicked. Any other hero is
        // placed when clicked. The cell also records the hero's uid and tid.
        PlayerCampNewBattleProxy campBattleProxy = Facade.Instance.RetrieveProxy(PlayerCampNewBattleProxy.NAME) as PlayerCampNewBattleProxy;

        item.GetComponent<UILabel>().text = index.ToString();
        bool isCheck = false;
        GameObject heroIcon = null;
        Transform tran = item.transform;
        // Every enum value in the switch replaces this placeholder, so index must fall inside the
        // chosen list.
        HeroBaseInfo hBaseInfo = new HeroBaseInfo();
        switch (type)
        {
            case EmbattleHeroType.All:
                hBaseInfo = heroSortList[index];
                break;
            case EmbattleHeroType.Assist:
                hBaseInfo = assistList[index];
                break;
            case EmbattleHeroType.Atk:
                hBaseInfo = atkList[index];
                break;
            case EmbattleHeroType.Defense:
                hBaseInfo = defenseList[index];
                break;
            case EmbattleHeroType.MAtk:
                hBaseInfo = mAtkList[index];
                break;
            case EmbattleHeroType.Snipe:
                hBaseInfo = snipeList[index];
                break;
        }
        // An icon left from an earlier bind carries the name BtnIcon and is handed back to
        // GetIconByKey, so rebinding a cell reuses it.
        for (int i = 0; i < tran.childCount; i++)
        {
            GameObject iconItem = tran.GetChild(i).gameObject;
            if (iconItem.name.Contains("BtnIcon"))
            {
                heroIcon = Game.GetResourceManager().GetIconByKey(iconItem, (int)hBaseInfo.skinID, IconType.HeroIcon, 10, IconSize.Thick);
                isCheck = true;
            }
        }
        if (!isCheck)
        {
            // With no earlier icon, null is passed and the returned object becomes the cell's
            // icon.
            heroIcon = Game.GetResourceManager().GetIconByKey(heroIcon, (int)hBaseInfo.skinID, IconType.HeroIcon, 10, IconSize.Thick);
        }
        heroIcon.GetComponent<UIIconManager>().SetPlayerIcon((int)hBaseInfo.skinID, CampProxy.mLastSelfRank);
        heroIcon.transform.parent = item.transform;
        heroIcon.transform.localPosition = Vector3.zero;
        heroIcon.transform.localScale = Vector3.one;
        // This name is what lets the next bind of the same cell find the icon.
        heroIcon.name = "BtnIcon";
        // The icon's own collider is switched off so that the icon does not take the click itself.
        heroIcon.GetComponent<BoxCollider>().enabled = false;
        heroIcon.GetComponent<UIIconManager>().ShowCheckedFrame(false);
        heroIcon.GetComponent<UIIconManager>().SetNewHeroLv(hBaseInfo.heroLevel);
        heroIcon.GetComponent<UIIconManager>().SetNewHeroQuantity((int)hBaseInfo.grade);
        heroIcon.GetComponent<UIIconManager>().SetStar(hBaseInfo.Star);
        heroIcon.GetComponent<UIIconManager>().SetIconName(string.Format("[b][b49973]{0}[-][-]", Game.GetLanguageByKey(DBStore.instance.getHero((int)hBaseInfo.skinID).NameID)));
        heroIcon.GetComponent<UIIconManager>().ActiveIconName(true);

        EmbattleProxy embattleProxy = Facade.Instance.RetrieveProxy(EmbattleProxy.NAME) as EmbattleProxy;
        // A slotted hero gets MSGUnBattle, and the cell stores the slot key as pos; MSGUnBattle
        // uses that pos directly as the efp index.
        if (heroPosDic.ContainsValue(hBaseInfo))
        {
            UIEventListener.Get(item).onClick = MSGUnBattle;
            heroIcon.GetComponent<UIIconManager>().EmbattleCover(true);
            heroIcon.GetComponent<UIIconManager>().ShowIfBattle(false);
            foreach (KeyValuePair<uint, HeroBaseInfo> var in heroPosDic)
            {
                if (var.Value == hBaseInfo)
                {
                    item.GetComponent<UI_EmbattleHeroItem>().pos = (int)var.Key;
                }
            }
        }
        else
        {
            // Only arena formations 1–3 and the camp formations check sibling formations. Every
            // other type, arena 4 and 5 included, lets any unslotted hero be placed.
            if (embattleType == EmbattleProxy.EmbattleType.kArenaFormId1
                || embattleType == EmbattleProxy.EmbattleType.kArenaFormId2
                || embattleType == EmbattleProxy.EmbattleType.kArenaFormId3
                || embattleType == EmbattleProxy.EmbattleType.kCampFightFormId1
                || embattleType == EmbattleProxy.EmbattleType.kCampFightFormId2
                || embattleType == EmbattleProxy.EmbattleType.kCampFightFormId3)
            {
                // A hero already in either of the other two arena formations is covered and gets
                // no click handler.
                if (embattleType == EmbattleProxy.EmbattleType.kArenaFormId1)
                {
                    if (embattleProxy.otherEmbattle(EmbattleProxy.EmbattleType.kArenaFormId2, (ulong)hBaseInfo.heroData.HeroID) ||
                        embattleProxy.otherEmbattle(EmbattleProxy.EmbattleType.kArenaFormId3, (ulong)hBaseInfo.heroData.HeroID))
                    {
                        UIEventListener.Get(item).onClick = null;
                        heroIcon.GetComponent<UIIconManager>().EmbattleCover(true);
                        heroIcon.GetComponent<UIIconManager>().ShowIfBattle(false);
                    }
                    else
                    {
                        UIEventListener.Get(item).onClick = MSGUpBattle;
                        heroIcon.GetComponent<UIIconManager>().EmbattleCover(false);
                        heroIcon.GetComponent<UIIconManager>().ShowIfBattle(false);
                    }
                }

                if (embattleType == EmbattleProxy.EmbattleType.kArenaFormId2)
                {
                    if (embattleProxy.otherEmbattle(EmbattleProxy.EmbattleType.kArenaFormId1, (ulong)hBaseInfo.heroData.HeroID) ||
                        embattleProxy.otherEmbattle(EmbattleProxy.EmbattleType.kArenaFormId3, (ulong)hBaseInfo.heroData.HeroID))
                    {
                        UIEventListener.Get(item).onClick = null;
                        heroIcon.GetComponent<UIIconManager>().EmbattleCover(true);
                        heroIcon.GetComponent<UIIconManager>().ShowIfBattle(false);

                    }
                    else
                    {
                        UIEventListener.Get(item).onClick = MSGUpBattle;
                        heroIcon.GetComponent<UIIconManager>().EmbattleCover(false);
                        heroIcon.GetComponent<UIIconManager>().ShowIfBattle(false);
                    }
                }

                if (embattleType == EmbattleProxy.EmbattleType.kArenaFormId3)
                {
                    if (embattleProxy.otherEmbattle(EmbattleProxy.EmbattleType.kArenaFormId2, (ulong)hBaseInfo.heroData.HeroID) ||
                        embattleProxy.otherEmbattle(EmbattleProxy.EmbattleType.kArenaFormId1, (ulong)hBaseInfo.heroData.HeroID))
                    {
                        UIEventListener.Get(item).onClick = null;
                        heroIcon.GetComponent<UIIconManager>().EmbattleCover(true);
                        heroIcon.GetComponent<UIIconManager>().ShowIfBattle(false);

                    }
                    else
                    {
                        UIEventListener.Get(item).onClick = MSGUpBattle;
                        heroIcon.GetComponent<UIIconManager>().EmbattleCover(false);
                        heroIcon.GetComponent<UIIconManager>().ShowIfBattle(false);
                    }
                }
                //CampNew
                if (embattleType == EmbattleProxy.EmbattleType.kCampFightFormId1 || embattleType == EmbattleProxy.EmbattleType.kCampFightFormId2
                    || embattleType == EmbattleProxy.EmbattleType.kCampFightFormId3)
                {
                    // Camp formations use IsUpCampBattle, which looks only at sibling formations
                    // that have a team status entry.
                    if (!IsUpCampBattle(hBaseInfo.heroData.HeroID, embattleType))
                    {
                        UIEventListener.Get(item).onClick = null;
                        heroIcon.GetComponent<UIIconManager>().EmbattleCover(true);
                        heroIcon.GetComponent<UIIconManager>().ShowIfBattle(false);

                    }
                    else
                    {
                        UIEventListener.Get(item).onClick = MSGUpBattle;
                        heroIcon.GetComponent<UIIconManager>().EmbattleCover(false);
                        heroIcon.GetComponent<UIIconManager>().ShowIfBattle(false);
                    }
                }
            }
            else
            {
                UIEventListener.Get(item).onClick = MSGUpBattle;
                heroIcon.GetComponent<UIIconManager>().EmbattleCover(false);
                heroIcon.GetComponent<UIIconManager>().ShowIfBattle(false);
            }
        }
        item.GetComponent<UI_EmbattleHeroItem>().uid = hBaseInfo.heroUid;
        item.GetComponent<UI_EmbattleHeroItem>().tid = hBaseInfo.heroData.HeroID;

        // The parameter hides the field here, so this compares the hero index with the index given
        // to GainHeroEmbattle.
        if (index == this.index)
        {
            guideObj = item;
        }
    }
    /// <summary>
    /// Slot and hero of the latest fly-in animation, written by SetMoveEmbattlePos.
    /// </summary>
    int heroNum = 0;
    HeroBaseInfo itemInfo;
    /// <summary>
    /// Plays the fly-in for a placement. A fresh copy of the hero item starts at the clicked cell's
    /// world position under movePar, and the real slot item is hidden. iTween then moves the copy
    /// to the slot in 0.3 seconds, and MoveOverItem shows the slot item again and destroys the
    /// copy. SetEmbattlePosData must run first so that efp[i].item exists to hide.
    /// </summary>
    void SetMoveEmbattlePos(Vector3 oright, int i, HeroBaseInfo info)
    {
        heroNum = i;
        itemInfo = info;
        GameObject copy = EmbattleHeroItem((int)info.skinID);
        copy.gameObject.SetActive(true);
        //嵌入图标
        GameObject heroIcon = null;

        Transform tran = copy.GetComponent<Transform>();
        bool isCheck = false;
        heroIcon = Game.GetResourceManager().GetIconByKey(heroIcon, (int)info.skinID, IconType.HeroIcon, 10, IconSize.Thick);
        heroIcon.transform.parent = copy.transform;
        heroIcon.transform.localScale = Vector3.one;
        heroIcon.GetComponent<UIIconManager>().SetNewHeroLv(info.heroLevel);
        heroIcon.GetComponent<UIIconManager>().SetNewHeroQuantity((int)info.grade);
        heroIcon.GetComponent<UIIconManager>().SetPlayerIcon((int)info.skinID, CampProxy.mLastSelfRank);
        heroIcon.GetComponent<BoxCollider>().enabled = false;
        heroIcon.GetComponent<UIIconManager>().SetStar(info.Star);
        copy.GetComponent<UI_EmbattleHeroItem>().pos = i;
        if (info.is_leader)
        {
            copy.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = "SG_UI_BGeneral_ZJBar";
            copy.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
            heroIcon.transform.localPosition = new Vector3(0f, 4f, 0f);
        }
        else
        {
            copy.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = "SG_UI_BGeneral_ZJBar";
            copy.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
            heroIcon.transform.localPosition = new Vector3(0f, 4f, 0f);
        }
        copy.transform.parent = movePar.transform;
        copy.transform.localScale = Vector3.one;
        copy.transform.position = oright;

        // The real picture stays hidden during the flight so the hero is not seen twice;
        // MoveOverItem switches it back on.
        efp[i].item.gameObject.SetActive(false);
        Hashtable iTweenDragTargetHashtable = new Hashtable();
        // The slot's world position is converted into this component's local space because the
        // tween runs with islocal set.
        iTweenDragTargetHashtable.Add("position", transform.InverseTransformPoint(efp[i].transform.position));
        iTweenDragTargetHashtable.Add("time", 0.3f);
        iTweenDragTargetHashtable.Add("islocal", true);
        // iTween looks up the oncomplete method by name on oncompletetarget, so MoveOverItem must
        // keep this name on this component.
        iTweenDragTargetHashtable.Add("oncomplete", "MoveOverItem");
        iTweenDragTargetHashtable.Add("oncompletetarget", this.gameObject);
        iTweenDragTargetHashtable.Add("oncompleteparams", copy);
        iTween.MoveTo(copy, iTweenDragTargetHashtable);

        Debug.Log("Oright>>>>" + oright + "Pos>>>>>>>>>>" + efp[i].transform.localPosition);
    }

    /// <summary>
    /// 移动替换
    /// </summary>
    /// <param name="go"></param>
    void MoveOverItem(GameObject go)
    {
        // The copy's pos identifies the slot. The slot item can be removed during the 0.3 second
        // flight, hence the null check.
        if (efp[go.GetComponent<UI_EmbattleHeroItem>().pos].item != null)
        {
            efp[go.GetComponent<UI_EmbattleHeroItem>().pos].item.gameObject.SetActive(true);
        }
        Destroy(go);
    }

    //设置对应位置的数据
    void SetEmbattlePosData(int i, HeroBaseInfo info)
    {
        // Builds the picture for slot i and records the hero there. The ids go to the slot and to
        // its EmbattleItemMove, and heroPosDic[i] is set. It does not change sum or totalForce;
        // callers do that.
        efp[i].mtid = (int)info.tid;
        efp[i].muid = info.heroUid;
        // Replaces any picture already in the slot; DestroyImmediate makes the old one disappear
        // within this call rather than at the end of the frame.
        if (efp[i].item != null)
        {
            DestroyImmediate(efp[i].item);
        }
        GameObject copy = EmbattleHeroItem((int)info.skinID);
        copy.gameObject.SetActive(true);
        // The collider and drag-scroll component are removed from the slot copy so it does not
        // behave like a list cell; Destroy takes effect at the end of the frame.
        Destroy(copy.GetComponent<BoxCollider>());
        Destroy(copy.GetComponent<UIDragScrollView>());
        //嵌入图标
        GameObject heroIcon = null;
        Transform tran = copy.GetComponent<Transform>();
        bool isCheck = false;
        // Looks on the fresh copy for a child whose name contains Btn and hands it to
        // GetIconByKey; the resulting icon is then named Btn.
        for (int j = 0; j < tran.childCount; j++)
        {
            GameObject go = tran.GetChild(j).gameObject;
            if (go.name.Contains("Btn"))
            {
                heroIcon = Game.GetResourceManager().GetIconByKey(go, (int)info.skinID, IconType.HeroIcon, 10, IconSize.Thick);
                isCheck = true;
            }

        }
        if (!isCheck)
        {
            heroIcon = Game.GetResourceManager().GetIconByKey(heroIcon, (int)info.skinID, IconType.HeroIcon, 10, IconSize.Thick);
        }
        heroIcon.name = "Btn";
        heroIcon.transform.parent = copy.transform;
        heroIcon.transform.localScale = Vector3.one;
        heroIcon.GetComponent<UIIconManager>().SetNewHeroLv(info.heroLevel);
        heroIcon.GetComponent<UIIconManager>().SetNewHeroQuantity((int)info.grade);
        heroIcon.GetComponent<UIIconManager>().SetPlayerIcon((int)info.skinID, CampProxy.mLastSelfRank);
        heroIcon.GetComponent<BoxCollider>().enabled = false;
        heroIcon.GetComponent<UIIconManager>().SetStar(info.Star);
        // The leader and non-leader branches set the same sprite, the same icon offset and the
        // same hidden name.
        if (info.is_leader)
        {
            PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            copy.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = "SG_UI_BGeneral_ZJBar";
            copy.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
            heroIcon.transform.localPosition = new Vector3(0, 4, 0);
            copy.GetComponent<UI_EmbattleHeroItem>().name.gameObject.SetActive(false);
        }
        else
        {
            copy.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = "SG_UI_BGeneral_ZJBar";
            copy.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
            heroIcon.transform.localPosition = new Vector3(0, 4, 0);
            copy.GetComponent<UI_EmbattleHeroItem>().name.gameObject.SetActive(false);
        }
        // The slot's EmbattleItemMove gets the same uid, tid and pos, so it agrees with
        // heroPosDic.
        efp[i].GetComponent<EmbattleItemMove>().uid = info.heroUid;
        efp[i].GetComponent<EmbattleItemMove>().tid = (int)info.tid;
        efp[i].GetComponent<EmbattleItemMove>().pos = efp[i].pos;
        copy.transform.parent = efp[i].transform;
        copy.transform.localScale = Vector3.one;
        copy.transform.localPosition = Vector3.zero;
        efp[i].item = copy;
        heroPosDic[(uint)i] = info;
    }

    //加载英雄图片
    GameObject EmbattleHeroItem(int tid)
    {
        // Every slot picture and animation copy is an active clone of the heroItem template made
        // here.
        GameObject copy = null;
        copy = Instantiate(heroItem.gameObject) as GameObject;
        copy.SetActive(true);
        return copy;
    }

    /// <summary>
    /// Reads the level table in FormDic order. MaxSum becomes the FormNum of the last row whose
    /// RoleLevel the player has reached, and the loop stops at the first row above the player's
    /// level. The lock text is built from the row that stopped the loop, or from the final row when
    /// every row is reached. Example: rows at levels 1, 10 and 20 with 3, 4 and 5 slots, and player
    /// level 12, give MaxSum 4 and the text for level 20.
    /// </summary>
    void JudgeData(int lv)
    {
        EmbattleLabelData eld;
        eld = new EmbattleLabelData();
        // A player below the first row's level ends with MaxSum 0, so every placement is refused.
        MaxSum = 0;
        string limitLabStr = string.Empty;

        // The early break relies on rows arriving in rising RoleLevel order.
        foreach (KeyValuePair<int, Form> var in DBStore.instance.FormDic())
        {
            limitLabStr = Game.GetLanguageByKey("FormLock000006", var.Value.RoleLevel, var.Value.FormNum);
            if (lv >= var.Value.RoleLevel)
            {
                MaxSum = var.Value.FormNum;
            }
            else
            {
                break;
            }
        }

        eld.fighting = (ulong)totalForce;
        descStr = limitLabStr;
        if (MaxSum == 6)
        {
            eld.limitLab = "FormEro000003";
        }
        else
        {
            eld.limitLab = limitLabStr;
        }
        eld.sum = sum;
        eld.maxSum = MaxSum;

        // The label shows the lock text even when every row has been reached.
        limitLab.text = Game.GetLanguageByKey(limitLabStr);
    }

    /// <summary>
    /// 选择item效果
    /// </summary>
    /// <param name="i"></param>
    public void MSGSelectItem(ulong i)
    {
        // Hides the slot picture of the hero with uid i; MSGCloseItem reverses it. heroSortDic's
        // indexer throws KeyNotFoundException for an unknown uid.
        if (heroPosDic.ContainsValue(heroSortDic[i]))
        {
            foreach (KeyValuePair<uint, HeroBaseInfo> var in heroPosDic)
            {
                if (var.Value == heroSortDic[i])
                {
                    efp[var.Key].item.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Handles a move between two slots given as one-based positions fpos and tpos. Hero fid moves
    /// to tpos, and tid, when it is not 0, moves back to fpos as a swap. Both slots flash for a
    /// swap, and only the target for a plain move. sum and totalForce stay the same because the
    /// same heroes remain in the formation.
    /// </summary>
    public void SetHeroEnterCamp(ulong fid, int fpos, int ftid, ulong tid, int tpos, int ttid)
    {
        HeroProxy heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        if (tid != 0)
        {
            efp[fpos - 1].EffOne(oneTime);
        }
        efp[tpos - 1].EffOne(oneTime);
        RefreshEmbattleHero(fid, fpos, ftid, tid, tpos, ttid);
        ShowNoIcon();
        wrap.RefreshList();
    }

    /// <summary>
    /// 关闭item效果
    /// </summary>
    /// <param name="i"></param>
    public void MSGCloseItem(ulong i)
    {
        // Shows again the slot picture hidden by MSGSelectItem for the hero with uid i.
        if (heroPosDic.ContainsValue(heroSortDic[i]))
        {
            foreach (KeyValuePair<uint, HeroBaseInfo> var in heroPosDic)
            {
                if (var.Value == heroSortDic[i])
                {
                    efp[var.Key].item.gameObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// 类型选择
    /// </summary>
    /// <param name="go"></param>
    void MSGHeroType(GameObject go)
    {
        // Switches the list tab to the button's type value, and redraws only when that value
        // differs from the current tab.
        if ((int)type != go.GetComponent<EmbattleHeroTypeBtn>().type)
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            type = (EmbattleHeroType)go.GetComponent<EmbattleHeroTypeBtn>().type;
            SelectType(type);
        }
    }

    /// <summary>
    /// 关闭
    /// </summary>
    void MSGCloseWnd(GameObject go)
    {
        // Camp formations close without any checks or saving; they save through MSGSave. Every
        // other type refuses to close while any slotted hero breaks its job cap. Otherwise the
        // lineup becomes six slot-ordered uids and is saved under the current type. Legion types
        // are the exception: their combat button does the saving.
        if (embattleType != EmbattleProxy.EmbattleType.kCampFightFormId1
            && embattleType != EmbattleProxy.EmbattleType.kCampFightFormId2
            && embattleType != EmbattleProxy.EmbattleType.kCampFightFormId3)
        {
            foreach (KeyValuePair<uint, HeroBaseInfo> var in heroPosDic)
            {
                if (var.Value != null)
                {
                    if (!embattleHeroCountMeet(var.Value.heroData.HeroID))
                    {
                        ShowEmbattleCountTips(var.Value.heroData.HeroID);
                        Game.GetAudioManager().PlayUIAudio(1002);
                        // Returning here keeps the window open and leaves the back-key callback
                        // registered.
                        return;
                    }
                }
            }
            Game.GetAudioManager().PlayUIAudio(700007);

            Game.GetUIManager().CloseWnd(EmbattleSceneWnd.NAME);

            // Same slot-ordered array as the combat button: uids[i] is slot i, or 0 when that slot
            // is empty.
            ulong[] uids = new ulong[6];
            for (int i = 0; i < heroPosDic.Count; i++)
            {
                if (heroPosDic[(uint)i] != null)
                {
                    uids[i] = heroPosDic[(uint)i].heroUid;
                }
            }

            // Legion types are saved by their combat button as the main formation, so closing does
            // not save them.
            if (embattleType != EmbattleProxy.EmbattleType.LegionCheckpoint &&
                embattleType != EmbattleProxy.EmbattleType.LegionCheckpointBOSS)
            {
                //发送保存阵型
                EmbattleProxy.SendNewSaveFrom(uids, (uint)skill, embattleType);
            }
        }
        // Every path that did not return reaches this point, so the key callback is popped once
        // for each close that completes.
        Game.GetUIManager().CloseWnd(EmbattleSceneWnd.NAME);
        Game.Instance().PopKeyPressedCallBack();
    }

    void MSGSave(GameObject go)
    {
        // Counts the filled slots. Four or more open a confirmation whose accept runs
        // SendSaveEmbattle; fewer show a tip, so with three heroes placed nothing is saved.
        int temp = 0;
        for (int i = 0; i < heroPosDic.Count; i++)
        {
            if (heroPosDic[(uint)i] != null)
            {
                temp += 1;
            }
        }
        if (temp >= 4)
        {
            ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("CampTaskDes00024"), SendSaveEmbattle);
        }
        else
        {
            Facade.Instance.SendNotification(TIP_MESSAGE_IN_WND, Game.GetLanguageByKey("CampTaskDes00055"));
        }
    }

    void SendSaveEmbattle()
    {
        // Runs when a camp save is confirmed. It checks the job caps, closes the window, then
        // requires the main role among the six uids before storing them locally and sending them.
        foreach (KeyValuePair<uint, HeroBaseInfo> var in heroPosDic)
        {
            if (var.Value != null)
            {
                if (!embattleHeroCountMeet(var.Value.heroData.HeroID))
                {
                    ShowEmbattleCountTips(var.Value.heroData.HeroID);
                    Game.GetAudioManager().PlayUIAudio(1002);
                    return;
                }
            }
        }
        Game.GetAudioManager().PlayUIAudio(700007);

        Game.GetUIManager().CloseWnd(EmbattleSceneWnd.NAME);
        Game.Instance().PopKeyPressedCallBack();

        ulong[] uids = new ulong[6];
        for (int i = 0; i < heroPosDic.Count; i++)
        {
            if (heroPosDic[(uint)i] != null)
            {
                uids[i] = heroPosDic[(uint)i].heroUid;
            }
        }

        if (embattleType != EmbattleProxy.EmbattleType.LegionCheckpoint &&
            embattleType != EmbattleProxy.EmbattleType.LegionCheckpointBOSS)
        {
            // string.Format needs an object[] so that its six elements fill {0} to {5}; a ulong[]
            // would be passed as a single argument.
            object[] tempString = new object[uids.Length];
            PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            bool mainIsIn = false;
            for (int i = 0; i < uids.Length; i++)
            {
                tempString[i] = uids[i];
                if (uids[i] == playerProxy.mainRoleID)
                {
                    mainIsIn = true;
                }
            }

            // Without the main role nothing is stored or sent.
            if (!mainIsIn)
            {
                Facade.Instance.SendNotification(TIP_MESSAGE_IN_WND, Game.GetLanguageByKey("Des0xB107"));
                return;
            }

            // Slots holding 11, 0, 12, 0, 0, 0 are stored as 11,0,12,0,0,0; SetCampBattle skips
            // the zeros but keeps each hero in its slot.
            string tempStr = string.Format("{0},{1},{2},{3},{4},{5}", tempString);
            PlayerProxy p = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            // The key is the userID followed directly by the type's integer value, the same key
            // SetCampBattle reads.
            string tempKey = string.Format("{0}{1}", p.playerBaseInfo.userID, (int)embattleType);
            UnityEngine.PlayerPrefs.SetString(tempKey, tempStr);
			EmbattleProxy.SendNewSaveFrom(uids, (uint)skill, embattleType);
            
        }

    }
    /// <summary>
    /// 上阵
    /// </summary>
    /// <param name="go"></param>
    void MSGUpBattle(GameObject go)
    {
        // Places the clicked list cell's hero into the formation. A full formation plays the
        // refusal sound, shows the cap tip and flashes every filled slot. Otherwise the hero's job
        // cap is checked. Job 1 and 2 take the first empty slot counting from 0; Job 3 to 5 try
        // slots 3 to 5 first, then 0 to 2. Each placement fills the slot, plays the fly-in, raises
        // sum and totalForce and restarts the fight tween.
        int temp = 0;
        if (sum >= MaxSum)
        {
            Game.GetAudioManager().PlayUIAudio(1002);
            // Brings sum down to MaxSum when a loaded lineup held more heroes than the cap.
            sum = MaxSum;
            // With six slots open the generic full text is shown; below six, the descStr built by
            // JudgeData is shown instead.
            if (MaxSum == 6)
            {
                Facade.Instance.SendNotification(TIP_MESSAGE_IN_WND, Game.GetLanguageByKey("FormEro000003"));
            }
            else
            {
                Facade.Instance.SendNotification(TIP_MESSAGE_IN_WND, Game.GetLanguageByKey(descStr));
            }
            // Filled slots flash for twoTime as the refusal cue.
            foreach (KeyValuePair<uint, HeroBaseInfo> var in heroPosDic)
            {
                if (var.Value != null)
                {
                    efp[(int)var.Key].EffOne(twoTime);
                }
            }
            return;
        }
        else
        {
            Game.GetAudioManager().PlayUIAudio(700013);
            // The cell's tid selects the static hero row, whose Job decides both the slot
            // preference and the cap.
            Hero his = DBStore.instance.getHero(go.GetComponent<UI_EmbattleHeroItem>().tid);
            HeroProxy heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            if (embattleHeroCountMeet(his.HeroID))
            {
                switch (his.Job)
                {
                    case 1:
                    case 2:
                        // Scans slots 0 to 5 in order and stops at the first empty one.
                        for (int i = 0; i < 6; i++)
                        {
                            if (heroPosDic[(uint)i] == null)
                            {
                                SetEmbattlePosData(i, heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid]);
                                SetMoveEmbattlePos(go.transform.position, i, heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid]);
                                sum += 1;
                                totalForce += heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].maxfighting;
                                // The delta is measured from originalFight, not from the label
                                // text. With originalFight 1000 and a hero worth 250, the label
                                // runs from 1000 to 1250, and FightMoveOver then stores 1250.
                                int value = (int)(totalForce - originalFight);
                                // A running fight tween is stopped first. Because originalFight
                                // changes only on completion, the new delta still covers both
                                // additions: adding 300 and then 200 on top of 1000 starts a fresh
                                // tween to 500.
                                if (gameObject.GetComponents(typeof(iTween)).Length != 0)
                                {
                                    iTween.StopByName(gameObject, "MoveMaxFightValue");
                                }
                                iTween.ValueTo(gameObject, iTween.Hash("name", "MoveMaxFightValue", "from", 0, "to", value, "time", 0.5f, "onupdate", "MoveMaxFightValue", "oncomplete", "FightMoveOver", "oncompleteparams", totalForce));
                                sumLab.text = string.Format("{0}/{1}", sum, MaxSum);
                                heroPosDic[(uint)i] = heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid];
                                efp[i].EffOne(oneTime);
                                go.GetComponent<UI_EmbattleHeroItem>().pos = i + 1;
                                break;
                            }
                        }
                        break;
                    case 3:
                    case 4:
                    case 5:
                        bool isHasPos = false;
                        // Job 3, 4 and 5 heroes try slots 3 to 5 first.
                        for (int i = 3; i < 6; i++)
                        {
                            if (heroPosDic[(uint)i] == null)
                            {
                                isHasPos = true;
                                SetEmbattlePosData(i, heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid]);
                                SetMoveEmbattlePos(go.transform.position, i, heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid]);
                                sum += 1;
                                totalForce += heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].maxfighting;
                                int value = (int)(totalForce - originalFight);
                                if (gameObject.GetComponents(typeof(iTween)).Length != 0)
                                {
                                    iTween.StopByName(gameObject, "MoveMaxFightValue");
                                }
                                iTween.ValueTo(gameObject, iTween.Hash("name", "MoveMaxFightValue", "from", 0, "to", value, "time", 0.5f, "onupdate", "MoveMaxFightValue", "oncomplete", "FightMoveOver", "oncompleteparams", totalForce));
                                sumLab.text = string.Format("{0}/{1}", sum, MaxSum);
                                heroPosDic[(uint)i] = heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid];
                                go.GetComponent<UI_EmbattleHeroItem>().pos = i + 1;
                                efp[i].EffOne(oneTime);
                                break;
                            }
                        }
                        // Falls back to slots 0 to 2 only when slots 3 to 5 are all taken.
                        if (!isHasPos)
                        {
                            for (int i = 0; i < 3; i++)
                            {
                                if (heroPosDic[(uint)i] == null)
                                {
                                    SetEmbattlePosData(i, heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid]);
                                    SetMoveEmbattlePos(go.transform.position, i, heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid]);
                                    sum += 1;
                                    totalForce += heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].maxfighting;
                                    int value = (int)(totalForce - originalFight);
                                    if (gameObject.GetComponents(typeof(iTween)).Length != 0)
                                    {
                                        iTween.StopByName(gameObject, "MoveMaxFightValue");
                                    }
                                    iTween.ValueTo(gameObject, iTween.Hash("name", "MoveMaxFightValue", "from", 0, "to", value, "time", 0.5f, "onupdate", "MoveMaxFightValue", "oncomplete", "FightMoveOver", "oncompleteparams", totalForce));
                                    sumLab.text = string.Format("{0}/{1}", sum, MaxSum);
                                    heroPosDic[(uint)i] = heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid];
                                    efp[i].EffOne(oneTime);
                                    go.GetComponent<UI_EmbattleHeroItem>().pos = i + 1;
                                    break;
                                }
                            }
                        }
                        break;
                }

                // After a placement the cell's next click removes the hero.
                UIEventListener.Get(go).onClick = MSGUnBattle;
            }
            else
            {
                // A failed cap check shows the reason and returns before the list is refreshed.
                ShowEmbattleCountTips(his.HeroID);
                return;
            }
        }
        ShowNoIcon();
        wrap.RefreshList();
    }

    /// <summary>
    /// Sends the cap tip for a hero's job. The formation's restriction name, the job's allowed
    /// count from heroCountMeet and the job name fill the FormRestrict100001 text. The restriction
    /// table chosen for each type matches heroCountMeet and embattleHeroCountMeet; arena 4 and 5
    /// send nothing. The argument is a hero template id passed to getHero.
    /// </summary>
    public void ShowEmbattleCountTips(int uid)
    {
        Hero his = DBStore.instance.getHero(uid);
        switch (embattleType)
        {
            case EmbattleProxy.EmbattleType.kMainFormId:
                FormRestrict mainFormRestrict = DBStore.instance.getFormRestrict(1);
                Facade.Instance.SendNotification(TIP_MESSAGE_IN_WND, Game.GetLanguageByKey("FormRestrict100001", Game.GetLanguageByKey(mainFormRestrict.Langrage), heroCountMeet(his.HeroID).count, Game.GetLanguageByKey(CommonDefine.SetJobTips(his.Job))));
                break;
            case EmbattleProxy.EmbattleType.kTrialsFormId:
                FormRestrict trialsFormRestrict = DBStore.instance.getFormRestrict(2);
                Facade.Instance.SendNotification(TIP_MESSAGE_IN_WND, Game.GetLanguageByKey("FormRestrict100001", Game.GetLanguageByKey(trialsFormRestrict.Langrage), heroCountMeet(his.HeroID).count, Game.GetLanguageByKey(CommonDefine.SetJobTips(his.Job))));
                break;
            case EmbattleProxy.EmbattleType.kArenaFormId:
                FormRestrict arenaFormRestrict = DBStore.instance.getFormRestrict(11);
                Facade.Instance.SendNotification(TIP_MESSAGE_IN_WND, Game.GetLanguageByKey("FormRestrict100001", Game.GetLanguageByKey(arenaFormRestrict.Langrage), heroCountMeet(his.HeroID).count, Game.GetLanguageByKey(CommonDefine.SetJobTips(his.Job))));
                break;
            case EmbattleProxy.EmbattleType.kArenaFormId1:
                FormRestrict attackedFormRestrict = DBStore.instance.getFormRestrict(21);
                Facade.Instance.SendNotification(TIP_MESSAGE_IN_WND, Game.GetLanguageByKey("FormRestrict100001", Game.GetLanguageByKey(attackedFormRestrict.Langrage), heroCountMeet(his.HeroID).count, Game.GetLanguageByKey(CommonDefine.SetJobTips(his.Job))));
                break;
            case EmbattleProxy.EmbattleType.kArenaFormId2:
                FormRestrict attackedFormRestrict1 = DBStore.instance.getFormRestrict(22);
                Facade.Instance.SendNotification(TIP_MESSAGE_IN_WND, Game.GetLanguageByKey("FormRestrict100001", Game.GetLanguageByKey(attackedFormRestrict1.Langrage), heroCountMeet(his.HeroID).count, Game.GetLanguageByKey(CommonDefine.SetJobTips(his.Job))));
                break;
            case EmbattleProxy.EmbattleType.kArenaFormId3:
                FormRestrict attackedFormRestrict2 = DBStore.instance.getFormRestrict(23);
                Facade.Instance.SendNotification(TIP_MESSAGE_IN_WND, Game.GetLanguageByKey("FormRestrict100001", Game.GetLanguageByKey(attackedFormRestrict2.Langrage), heroCountMeet(his.HeroID).count, Game.GetLanguageByKey(CommonDefine.SetJobTips(his.Job))));
                break;
            case EmbattleProxy.EmbattleType.kArenaFormId4:
                break;
            case EmbattleProxy.EmbattleType.kArenaFormId5:
                break;
            //CampNew
            case EmbattleProxy.EmbattleType.kCampFightFormId1:
            case EmbattleProxy.EmbattleType.kCampFightFormId2:
            case EmbattleProxy.EmbattleType.kCampFightFormId3:
                FormRestrict campFormRestrict = DBStore.instance.getFormRestrict(41);
                Facade.Instance.SendNotification(TIP_MESSAGE_IN_WND, Game.GetLanguageByKey("FormRestrict100001", Game.GetLanguageByKey(campFormRestrict.Langrage), heroCountMeet(his.HeroID).count, Game.GetLanguageByKey(CommonDefine.SetJobTips(his.Job))));
                break;
            //legionCheckpoint
            case EmbattleProxy.EmbattleType.LegionCheckpoint:
            case EmbattleProxy.EmbattleType.LegionCheckpointBOSS:
                // Legion types read the same restriction table as the main formation, as in the
                // cap checks.
                FormRestrict legionFormRestrict = DBStore.instance.getFormRestrict(1);
                Facade.Instance.SendNotification(TIP_MESSAGE_IN_WND, Game.GetLanguageByKey("FormRestrict100001", Game.GetLanguageByKey(legionFormRestrict.Langrage), heroCountMeet(his.HeroID).count, Game.GetLanguageByKey(CommonDefine.SetJobTips(his.Job))));
                break;
        }
    }

    //引导上阵
    GameObject guideObj;
    /// <summary>
    /// Places the hero of the cell stored in guideObj as if that cell had been clicked;
    /// InitHeroItemData must have drawn the cell first.
    /// </summary>
    public void GuideUpBattle()
    {
        MSGUpBattle(guideObj);
    }

    /// <summary>
    /// Tween completion: the totalForce passed as oncompleteparams becomes the new baseline.
    /// </summary>
    void FightMoveOver(System.Object value)
    {
        originalFight = Convert.ToInt32(value);
    }

    /// <summary>
    /// Tween update: shows the baseline plus the current tween value, truncated to int.
    /// </summary>
    void MoveMaxFightValue(float a)
    {
        int b = (int)a;
        fight.text = string.Format("[b]{0}[-]", originalFight + b);
    }

    /// <summary>
    /// Counts decimal digits by dividing by 10 until the quotient is zero: 1234 gives 4, 0 gives 1,
    /// and -25 gives 2 because integer division truncates toward zero.
    /// </summary>
    int NumberLength(int a)
    {
        int length = 0;
        int tempLeft = a / 10;
        length++;
        if (tempLeft != 0)
        {
            length += NumberLength(tempLeft);
        }
        return length;
    }

    /// <summary>
    /// Plays the fly-out for a removal. A copy of the hero item starts at the slot's world position
    /// under movePar. Over 0.3 seconds every widget fades to alpha 0 and the copy shrinks to 0.8
    /// scale while moving to x 0 at the same height; MoveOverItemOver then destroys it. Only this
    /// visual copy is touched, and callers clear the slot themselves.
    /// </summary>
    void SetMoveEmbattleOver(Vector3 oright, HeroBaseInfo info)
    {
        GameObject copy = EmbattleHeroItem((int)info.skinID);
        copy.gameObject.SetActive(true);
        //嵌入图标
        GameObject heroIcon = null;

        Transform tran = copy.GetComponent<Transform>();
        bool isCheck = false;
        heroIcon = Game.GetResourceManager().GetIconByKey(heroIcon, (int)info.skinID, IconType.HeroIcon, 10, IconSize.Thick);
        heroIcon.transform.parent = copy.transform;
        heroIcon.transform.localScale = Vector3.one;
        heroIcon.GetComponent<UIIconManager>().SetNewHeroLv(info.heroLevel);
        heroIcon.GetComponent<UIIconManager>().SetNewHeroQuantity((int)info.grade);
        heroIcon.GetComponent<UIIconManager>().SetPlayerIcon((int)info.skinID, CampProxy.mLastSelfRank);
        heroIcon.GetComponent<BoxCollider>().enabled = false;
        heroIcon.GetComponent<UIIconManager>().SetStar(info.Star);

        if (info.is_leader)
        {
            copy.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = "SG_UI_BGeneral_ZJBar";
            copy.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
            heroIcon.transform.localPosition = new Vector3(0f, 4f, 0f);
        }
        else
        {
            copy.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = "SG_UI_BGeneral_ZJBar";
            copy.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
            heroIcon.transform.localPosition = new Vector3(0f, 4f, 0f);
        }

        copy.transform.parent = movePar.transform;
        copy.transform.localScale = Vector3.one;
        copy.transform.position = oright;
        Transform[] trs = copy.GetComponentsInChildren<Transform>();
        for (int i = 0; i < trs.Length; i++)
        {
            // Every widget under the copy fades, not just the root.
            if (trs[i].GetComponent<UIWidget>() != null)
            {
                TweenAlpha.Begin(trs[i].gameObject, 0.3f, 0f);
            }
        }
        TweenScale.Begin(copy, 0.3f, new Vector3(0.8f, 0.8f, 0.8f));
        Hashtable iTweenDragTargetHashtable = new Hashtable();
        // The target keeps the starting y with zero x and z, converted into this component's local
        // space.
        iTweenDragTargetHashtable.Add("position", transform.InverseTransformPoint(new Vector3(0, oright.y, 0)));
        iTweenDragTargetHashtable.Add("time", 0.3f);
        iTweenDragTargetHashtable.Add("islocal", true);
        iTweenDragTargetHashtable.Add("oncomplete", "MoveOverItemOver");
        iTweenDragTargetHashtable.Add("oncompletetarget", this.gameObject);
        iTweenDragTargetHashtable.Add("oncompleteparams", copy);
        iTween.MoveTo(copy, iTweenDragTargetHashtable);
    }

    /// <summary>
    /// Completion target for the fly-out; its name must match the oncomplete string.
    /// </summary>
    void MoveOverItemOver(GameObject go)
    {
        Destroy(go);
    }

    /// <summary>
    /// Removes a hero, starting from either a slot widget (EmbattleFormationPos) or a list cell
    /// (UI_EmbattleHeroItem). A leader is refused with the refusal sound. A removal plays the
    /// fly-out, destroys the slot picture, clears heroPosDic and all slot ids, lowers sum and
    /// totalForce and restarts the fight tween. Both paths end by refreshing the placeholders and
    /// the list.
    /// </summary>
    void MSGUnBattle(GameObject go)
    {
        int temp = 0;
        if (go.GetComponent<EmbattleFormationPos>() != null)
        {
            // An empty slot has muid 0, so clicking it does nothing.
            if (go.GetComponent<EmbattleFormationPos>().muid != 0)
            {
                //判断是否为主角
                if (heroSortDic[go.GetComponent<EmbattleFormationPos>().muid].is_leader)
                {
                    Game.GetAudioManager().PlayUIAudio(1002);
                    Facade.Instance.SendNotification(TIP_MESSAGE_IN_WND, Game.GetLanguageByKey("FormEro000001"));
                    // The slot's pos is one-based, so pos - 1 indexes efp and heroPosDic.
                    efp[go.GetComponent<EmbattleFormationPos>().pos - 1].EffOne(twoTime);
                    return;
                }
                else
                {
                    Game.GetAudioManager().PlayUIAudio(700014);
                    SetMoveEmbattleOver(efp[go.GetComponent<EmbattleFormationPos>().pos - 1].transform.position, heroSortDic[go.GetComponent<EmbattleFormationPos>().muid]);
                    // DestroyImmediate makes the slot read as empty within this same click.
                    DestroyImmediate(go.GetComponent<EmbattleFormationPos>().item);
                    go.GetComponent<EmbattleFormationPos>().item = null;
                    heroPosDic[(uint)(go.GetComponent<EmbattleFormationPos>().pos - 1)] = null;
                    // The uid is kept before muid is cleared because the totalForce update below
                    // looks the hero up by it.
                    ulong uid = go.GetComponent<EmbattleFormationPos>().muid;
                    go.GetComponent<EmbattleFormationPos>().muid = 0;
                    go.GetComponent<EmbattleFormationPos>().mtid = 0;
                    efp[go.GetComponent<EmbattleFormationPos>().pos - 1].GetComponent<EmbattleItemMove>().uid = 0;
                    efp[go.GetComponent<EmbattleFormationPos>().pos - 1].GetComponent<EmbattleItemMove>().tid = 0;
                    sum -= 1;
                    sumLab.text = string.Format("{0}/{1}", sum, MaxSum);
                    totalForce -= heroSortDic[uid].maxfighting;
                    // The delta is negative when a hero leaves, so the tween runs downward:
                    // removing 250 from 1250 tweens to -250.
                    temp = (int)(totalForce - originalFight);
                    if (gameObject.GetComponents(typeof(iTween)).Length != 0)
                    {
                        iTween.StopByName(gameObject, "MoveMaxFightValue");
                    }
                    iTween.ValueTo(gameObject, iTween.Hash("name", "MoveMaxFightValue", "from", 0, "to", temp, "time", 0.5f, "onupdate", "MoveMaxFightValue", "oncomplete", "FightMoveOver", "oncompleteparams", totalForce));
                }
            }
        }
        //下阵功能
        if (go.GetComponent<UI_EmbattleHeroItem>() != null)
        {
            Debug.Log(go.GetComponent<UI_EmbattleHeroItem>().uid);
            // A list cell's pos is used directly as the efp index and heroPosDic key, matching the
            // zero-based slot that InitHeroItemData stores.
            if (!heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].is_leader)
            {
                Game.GetAudioManager().PlayUIAudio(1001);
                Debug.Log(go.GetComponent<UI_EmbattleHeroItem>().pos + ">>>>>>>>>>>>>" + go.GetComponent<UI_EmbattleHeroItem>().uid);
                SetMoveEmbattleOver(efp[go.GetComponent<UI_EmbattleHeroItem>().pos].transform.position, heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid]);
                DestroyImmediate(efp[go.GetComponent<UI_EmbattleHeroItem>().pos].item);
                efp[go.GetComponent<UI_EmbattleHeroItem>().pos].item = null;
                heroPosDic[(uint)go.GetComponent<UI_EmbattleHeroItem>().pos] = null;
                efp[go.GetComponent<UI_EmbattleHeroItem>().pos].muid = 0;
                efp[go.GetComponent<UI_EmbattleHeroItem>().pos].mtid = 0;
                efp[go.GetComponent<UI_EmbattleHeroItem>().pos].GetComponent<EmbattleItemMove>().uid = 0;
                efp[go.GetComponent<UI_EmbattleHeroItem>().pos].GetComponent<EmbattleItemMove>().tid = 0;

                efp[go.GetComponent<UI_EmbattleHeroItem>().pos].EffOne(oneTime);
                sum -= 1;
                totalForce -= heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].maxfighting;
                temp = (int)(totalForce - originalFight);
                if (gameObject.GetComponents(typeof(iTween)).Length != 0)
                {
                    iTween.StopByName(gameObject, "MoveMaxFightValue");
                }
                iTween.ValueTo(gameObject, iTween.Hash("name", "MoveMaxFightValue", "from", 0, "to", temp, "time", 0.5f, "onupdate", "MoveMaxFightValue", "oncomplete", "FightMoveOver", "oncompleteparams", totalForce));
                sumLab.text = string.Format("{0}/{1}", sum, MaxSum);
            }
            else
            {
                Game.GetAudioManager().PlayUIAudio(1002);
            }
        }
        ShowNoIcon();
        wrap.RefreshList();
    }

    /// <summary>
    /// Rewrites both slots for a move. Both pictures are destroyed first, then fid is built into
    /// slot tpos - 1 and tid into slot fpos - 1. With tid 0, the source slot's ids and its
    /// heroPosDic entry are cleared. Example: moving a hero from position 2 to an empty position 5
    /// fills slot 4 and clears slot 1.
    /// </summary>
    private void RefreshEmbattleHero(ulong fid, int fpos, int ftid, ulong tid, int tpos, int ttid)
    {
        if (efp[fpos - 1].item != null)
        {
            DestroyImmediate(efp[fpos - 1].item);
            efp[fpos - 1].item = null;
        }
        if (efp[tpos - 1].item != null)
        {
            DestroyImmediate(efp[tpos - 1].item);
            efp[tpos - 1].item = null;
        }
        if (fid != 0)
        {
            SetEmbattlePosData(tpos - 1, heroSortDic[fid]);
            heroPosDic[(uint)(tpos - 1)] = heroSortDic[fid];
        }
        if (tid != 0)
        {
            SetEmbattlePosData(fpos - 1, heroSortDic[tid]);
            heroPosDic[(uint)(fpos - 1)] = heroSortDic[tid];
        }
        else
        {
            efp[fpos - 1].mtid = 0;
            efp[fpos - 1].muid = 0;
            efp[fpos - 1].GetComponent<EmbattleItemMove>().tid = 0;
            efp[fpos - 1].GetComponent<EmbattleItemMove>().uid = 0;
            heroPosDic[(uint)(fpos - 1)] = null;
        }
        Game.GetAudioManager().PlayUIAudio(1001);
    }

    private void MSGSkill(GameObject go)
    {
        skillTree.SelectSkill(skill, 0);
    }

    //计算某一类型上阵人数
    public int calculateEmbattleHeroCount(int type, int tid)
    {
        // Counts slotted heroes whose Job equals type, skipping any with HeroID tid, so a hero
        // already slotted is not counted against itself. Every case applies the same test with its
        // own enum value, so a type outside the enum returns 0. Example: slots hold Job 2 heroes
        // 101, 102 and 103; type 2 with tid 101 gives 2.
        int i = 0;
        switch (type)
        {
            case (int)EmbattleHeroType.All:
                foreach (KeyValuePair<uint, HeroBaseInfo> var in heroPosDic)
                {
                    if (var.Value != null)
                    {
                        if (var.Value.heroData.Job == (int)EmbattleHeroType.All)
                        {
                            if (var.Value.heroData.HeroID != tid)
                            {
                                i++;
                            }
                        }
                    }
                }
                break;
            case (int)EmbattleHeroType.Defense:
                foreach (KeyValuePair<uint, HeroBaseInfo> var in heroPosDic)
                {
                    if (var.Value != null)
                    {
                        if (var.Value.heroData.Job == (int)EmbattleHeroType.Defense)
                        {
                            if (var.Value.heroData.HeroID != tid)
                            {
                                i++;
                            }
                        }
                    }
                }
                break;
            case (int)EmbattleHeroType.Atk:
                foreach (KeyValuePair<uint, HeroBaseInfo> var in heroPosDic)
                {
                    if (var.Value != null)
                    {
                        if (var.Value.heroData.Job == (int)EmbattleHeroType.Atk)
                        {
                            if (var.Value.heroData.HeroID != tid)
                            {
                                i++;
                            }
                        }
                    }
                }
                break;
            case (int)EmbattleHeroType.Snipe:
                foreach (KeyValuePair<uint, HeroBaseInfo> var in heroPosDic)
                {
                    if (var.Value != null)
                    {
                        if (var.Value.heroData.Job == (int)EmbattleHeroType.Snipe)
                        {
                            if (var.Value.heroData.HeroID != tid)
                            {
                                i++;
                            }
                        }
                    }
                }
                break;
            case (int)EmbattleHeroType.Assist:
                foreach (KeyValuePair<uint, HeroBaseInfo> var in heroPosDic)
                {
                    if (var.Value != null)
                    {
                        if (var.Value.heroData.Job == (int)EmbattleHeroType.Assist)
                        {
                            if (var.Value.heroData.HeroID != tid)
                            {
                                i++;
                            }
                        }
                    }
                }
                break;
            case (int)EmbattleHeroType.MAtk:
                foreach (KeyValuePair<uint, HeroBaseInfo> var in heroPosDic)
                {
                    if (var.Value != null)
                    {
                        if (var.Value.heroData.Job == (int)EmbattleHeroType.MAtk)
                        {
                            if (var.Value.heroData.HeroID != tid)
                            {
                                i++;
                            }
                        }
                    }
                }
                break;
        }
        return i;
    }

    public IDCount heroCountMeet(int uid)
    {
        // Returns the restriction entry whose id equals the hero's Job, from the table for the
        // current formation type; if several match, the last one wins. For arena 4 and 5, or for a
        // job with no entry, a newly constructed IDCount is returned.
        IDCount idCount = new IDCount();
        Hero his = DBStore.instance.getHero(uid);
        switch (embattleType)
        {
            case EmbattleProxy.EmbattleType.kMainFormId:
            case EmbattleProxy.EmbattleType.LegionCheckpoint:
            case EmbattleProxy.EmbattleType.LegionCheckpointBOSS:
                FormRestrict mainFormRestrict = DBStore.instance.getFormRestrict(1);
                for (int i = 0; i < mainFormRestrict.Restrict.Count; i++)
                {
                    if (mainFormRestrict.Restrict[i].id == his.Job)
                    {
                        idCount = mainFormRestrict.Restrict[i];
                    }
                }
                break;
            case EmbattleProxy.EmbattleType.kTrialsFormId:
                FormRestrict trialsFormRestrict = DBStore.instance.getFormRestrict(2);
                for (int i = 0; i < trialsFormRestrict.Restrict.Count; i++)
                {
                    if (trialsFormRestrict.Restrict[i].id == his.Job)
                    {
                        idCount = trialsFormRestrict.Restrict[i];
                    }
                }
                break;
            case EmbattleProxy.EmbattleType.kArenaFormId:
                FormRestrict arenaFormRestrict = DBStore.instance.getFormRestrict(11);
                for (int i = 0; i < arenaFormRestrict.Restrict.Count; i++)
                {
                    if (arenaFormRestrict.Restrict[i].id == his.Job)
                    {
                        idCount = arenaFormRestrict.Restrict[i];
                    }
                }
                break;
            case EmbattleProxy.EmbattleType.kArenaFormId1:
                FormRestrict attackedFormRestrict = DBStore.instance.getFormRestrict(21);
                for (int i = 0; i < attackedFormRestrict.Restrict.Count; i++)
                {
                    if (attackedFormRestrict.Restrict[i].id == his.Job)
                    {
                        idCount = attackedFormRestrict.Restrict[i];
                    }
                }
                break;
            case EmbattleProxy.EmbattleType.kArenaFormId2:
                FormRestrict attackedFormRestrict1 = DBStore.instance.getFormRestrict(22);
                for (int i = 0; i < attackedFormRestrict1.Restrict.Count; i++)
                {
                    if (attackedFormRestrict1.Restrict[i].id == his.Job)
                    {
                        idCount = attackedFormRestrict1.Restrict[i];
                    }
                }
                break;
            case EmbattleProxy.EmbattleType.kArenaFormId3:
                FormRestrict attackedFormRestrict2 = DBStore.instance.getFormRestrict(23);
                for (int i = 0; i < attackedFormRestrict2.Restrict.Count; i++)
                {
                    if (attackedFormRestrict2.Restrict[i].id == his.Job)
                    {
                        idCount = attackedFormRestrict2.Restrict[i];
                    }
                }
                break;
            case EmbattleProxy.EmbattleType.kArenaFormId4:
                break;
            case EmbattleProxy.EmbattleType.kArenaFormId5:
                break;
            //CampNew
            case EmbattleProxy.EmbattleType.kCampFightFormId1:
            case EmbattleProxy.EmbattleType.kCampFightFormId2:
            case EmbattleProxy.EmbattleType.kCampFightFormId3:
                FormRestrict campFormRestrict = DBStore.instance.getFormRestrict(41);
                for (int i = 0; i < campFormRestrict.Restrict.Count; i++)
                {
                    if (campFormRestrict.Restrict[i].id == his.Job)
                    {
                        idCount = campFormRestrict.Restrict[i];
                    }
                }
                break;
        }
        return idCount;
    }

    public bool embattleHeroCountMeet(int uid)
    {
        // True when the job's cap is greater than the number of other heroes of that job in the
        // slots. A cap of 2 with two others slotted gives 2 > 2, false; with one other it gives
        // true. It stays true when the table has no entry for the job or the type has no table, so
        // only listed jobs are limited. Because the hero is excluded by HeroID, checking an
        // already slotted hero on close counts only the other heroes.
        bool returnBool = true;
        Hero his = DBStore.instance.getHero(uid);
        switch (embattleType)
        {
            case EmbattleProxy.EmbattleType.kMainFormId:
            case EmbattleProxy.EmbattleType.LegionCheckpoint:
            case EmbattleProxy.EmbattleType.LegionCheckpointBOSS:
                FormRestrict mainFormRestrict = DBStore.instance.getFormRestrict(1);
                for (int i = 0; i < mainFormRestrict.Restrict.Count; i++)
                {
                    if (mainFormRestrict.Restrict[i].id == his.Job)
                    {
                        if (mainFormRestrict.Restrict[i].count > calculateEmbattleHeroCount(his.Job, his.HeroID))
                        {
                            returnBool = true;
                        }
                        else
                        {
                            returnBool = false;
                        }
                    }
                }
                break;
            case EmbattleProxy.EmbattleType.kTrialsFormId:
                FormRestrict trialsFormRestrict = DBStore.instance.getFormRestrict(2);
                for (int i = 0; i < trialsFormRestrict.Restrict.Count; i++)
                {
                    if (trialsFormRestrict.Restrict[i].id == his.Job)
                    {
                        if (trialsFormRestrict.Restrict[i].count > calculateEmbattleHeroCount(his.Job, his.HeroID))
                        {
                            returnBool = true;
                        }
                        else
                        {
                            returnBool = false;
                        }
                    }
                }
                break;
            case EmbattleProxy.EmbattleType.kArenaFormId:
                FormRestrict arenaFormRestrict = DBStore.instance.getFormRestrict(11);
                for (int i = 0; i < arenaFormRestrict.Restrict.Count; i++)
                {
                    if (arenaFormRestrict.Restrict[i].id == his.Job)
                    {
                        if (arenaFormRestrict.Restrict[i].count > calculateEmbattleHeroCount(his.Job, his.HeroID))
                        {
                            returnBool = true;
                        }
                        else
                        {
                            returnBool = false;
                        }
                    }
                }
                break;
            case EmbattleProxy.EmbattleType.kArenaFormId1:
                FormRestrict attackedFormRestrict = DBStore.instance.getFormRestrict(21);
                for (int i = 0; i < attackedFormRestrict.Restrict.Count; i++)
                {
                    if (attackedFormRestrict.Restrict[i].id == his.Job)
                    {
                        if (attackedFormRestrict.Restrict[i].count > calculateEmbattleHeroCount(his.Job, his.HeroID))
                        {
                            returnBool = true;
                        }
                        else
                        {
                            returnBool = false;
                        }
                    }
                }
                break;
            case EmbattleProxy.EmbattleType.kArenaFormId2:
                FormRestrict attackedFormRestrict1 = DBStore.instance.getFormRestrict(22);
                for (int i = 0; i < attackedFormRestrict1.Restrict.Count; i++)
                {
                    if (attackedFormRestrict1.Restrict[i].id == his.Job)
                    {
                        if (attackedFormRestrict1.Restrict[i].count > calculateEmbattleHeroCount(his.Job, his.HeroID))
                        {
                            returnBool = true;
                        }
                        else
                        {
                            returnBool = false;
                        }
                    }
                }
                break;
            case EmbattleProxy.EmbattleType.kArenaFormId3:
                FormRestrict attackedFormRestrict2 = DBStore.instance.getFormRestrict(23);
                for (int i = 0; i < attackedFormRestrict2.Restrict.Count; i++)
                {
                    if (attackedFormRestrict2.Restrict[i].id == his.Job)
                    {
                        if (attackedFormRestrict2.Restrict[i].count > calculateEmbattleHeroCount(his.Job, his.HeroID))
                        {
                            returnBool = true;
                        }
                        else
                        {
                            returnBool = false;
                        }
                    }
                }
                break;
            case EmbattleProxy.EmbattleType.kArenaFormId4:
                break;
            case EmbattleProxy.EmbattleType.kArenaFormId5:
                break;
            //Camp
            case EmbattleProxy.EmbattleType.kCampFightFormId1:
            case EmbattleProxy.EmbattleType.kCampFightFormId2:
            case EmbattleProxy.EmbattleType.kCampFightFormId3:
                FormRestrict campFormRestrict = DBStore.instance.getFormRestrict(41);
                for (int i = 0; i < campFormRestrict.Restrict.Count; i++)
                {
                    if (campFormRestrict.Restrict[i].id == his.Job)
                    {
                        if (campFormRestrict.Restrict[i].count > calculateEmbattleHeroCount(his.Job, his.HeroID))
                        {
                            returnBool = true;
                        }
                        else
                        {
                            returnBool = false;
                        }
                    }
                }
                break;
        }
        return returnBool;
    }

    /// <summary>
    /// List tabs. Their values are compared as numbers with a hero's Job in
    /// calculateEmbattleHeroCount, and are read from EmbattleHeroTypeBtn.type in MSGHeroType.
    /// </summary>
    private enum EmbattleHeroType
    {
        All = 0,
        Defense = 1,
        Atk = 2,
        Snipe = 3,
        Assist = 5,
        MAtk = 4,
    }
}
