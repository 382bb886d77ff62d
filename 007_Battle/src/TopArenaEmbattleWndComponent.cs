/*
 * Runs a Unity window where the player places heroes into arena formations for three fight types
 * (one, three, six), either as an attack line-up against a chosen target or as a guard line-up.
 * TopArenaEmbattleData loads a map of form id to six hero uids, from PlayerPrefs when attacking or
 * from the arena proxy when guarding. SetFightType then picks a type and calls SetTroop, which
 * draws the enemy side, rebuilds the hero list and fills the slots. Click, drag and swap handlers
 * all edit currentEmbattlePos, sum, totalForce and the slot components together. Attack line-ups
 * are written back to PlayerPrefs, while changed guard line-ups are sent to the server.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SanGuo.DB;
using SanGuo.Protocol;
using CALNEREN.Patterns;



/// <summary>
/// Start only wires buttons; TopArenaEmbattleData must run before any handler fires, because the
/// handlers use the proxies, dictionaries and counters it fills.
/// </summary>
public class TopArenaEmbattleWndComponent : MonoBehaviour
{
    #region 界面部件

    /// <summary>
    /// Template cloned by EmbattleHeroItem for every item placed in a slot or flown between list
    /// and slot; the clone is expected to carry a UI_EmbattleHeroItem with bg and name.
    /// </summary>
    public UI_EmbattleHeroItem heroItem;

    /// <summary> 关闭 </summary>
    public GameObject close;
    //槽位初始位置
    public GameObject movePar;
    /// <summary>
    /// Recycling list of hero rows; NewShowHeroItem sets its row count and makes
    /// InitHeroItemDataMain its per-row callback.
    /// </summary>
    public PUIWrapContent wrap;
    /// <summary>
    /// Number of heroes in topArenaHeroBaseList; InitHeroItemDataMain hides any cell whose index
    /// reaches it.
    /// </summary>
    public int num;
    /// <summary>
    /// Heroes per row and horizontal gap between cells, copied from the wrap's page settings in
    /// NewShowHeroItem; EachTypeNum is used as a divisor there, so the wrap must report a non-zero
    /// page size.
    /// </summary>
    protected int EachTypeNum = 0;
    protected int EachTypeSpacing = 0;

    /// <summary> 战斗力总和 </summary>
    public UILabel sumLab;

    /// <summary> 战斗力 </summary>
    public UILabel fight;

    public UILabel limitLab;
    /// <summary> 阵型一阵位实例化 </summary>
    public EmbattleFormationPos[] efpOne;

    /// <summary> 阵型三和阵型六阵位实例化 </summary>
    public EmbattleFormationPos[] efpMore;

    /// <summary> 怪物 1V1阵型 </summary>
    public EmbattleFormationPos[] efpOneEnemy;

    /// <summary> 怪物 3V3阵型/6V6阵型 </summary>
    public EmbattleFormationPos[] efpMoreEnemy;

    /// <summary>  进攻类型标志 </summary>
    public GameObject attackSp;

    /// <summary>  进攻方阵情景 </summary>
    public GameObject enemyEmabttlePar;

    /// <summary>  进攻1V1阵型情景 </summary>
    public GameObject enemyEmabttleOnePar;

    /// <summary>  进攻3V3/6阵型情景 </summary>
    public GameObject enemyEmabttleMorePar;
    /// <summary>
    /// Skill tree panel that MSGSkill opens for the current troop's gift.
    /// </summary>
    public EmbattleSkillTree skillTree;
    /// <summary>
    /// Parent of the three troop tabs; hidden for the one type, which edits five single-hero forms
    /// without tabs.
    /// </summary>
    public GameObject troopBtnPar;
    /// <summary>
    /// Parent of the fight type tabs; shown only when editing a guard line-up, since an attack is
    /// fixed to one type.
    /// </summary>
    public GameObject typePar;

    /// <summary> 小队按钮 </summary>
    public GameObject[] TroopBtnS;

    /// <summary> 阵型分类按钮 </summary>
    public GameObject[] TypeBtnS;

    /// <summary> 下一项 </summary>
    public GameObject nextBtn;

    /// <summary> 保存按钮 </summary>
    public GameObject saveBtn;

    /// <summary> 战斗按钮 </summary>
    public GameObject combatBtn;
    /// <summary>
    /// Skill icon button; SetSkillSp sets its sprite and Name label, and SetFightType keeps it
    /// visible only for the six type.
    /// </summary>
    public GameObject skillObj;
    /// <summary>
    /// Power totals for the three/six slot layout and for the one layout; SetMoreEmbattle,
    /// SetOneEmbattle and MoveMaxFightValue write them.
    /// </summary>
    public UILabel moreFightLabel;
    public UILabel oneFightLabel;
    /// <summary>
    /// Shows the enemy troop's power in three/six attacks; hidden whenever that troop's heroes are
    /// concealed.
    /// </summary>
    public GameObject enemyFight;
    private ulong currentID = 0;
    /// <summary>
    /// Count of heroes placed in the active form (for the one type, across all five forms);
    /// MSGUpBattle refuses a new hero once it reaches MaxSum.
    /// </summary>
    private int sum = 0;
    /// <summary>
    /// Sum of maxfighting of the placed heroes; the power animation moves the label from
    /// originalFight to this value.
    /// </summary>
    private float totalForce = 0;


    #endregion
    private int index = 0;

    /// <summary>
    /// Form id of the active troop, held as EmbattleProxy's enum. Its numeric value is used
    /// directly as the key into currentEmbattlePos, so lookups only succeed when it equals one of
    /// the stored form ids.
    /// </summary>
    private EmbattleProxy.EmbattleType embattleType;
    /// <summary>
    /// Power shown before the current animation started; FightMoveOver sets it to the final total
    /// when a tween ends.
    /// </summary>
    private int originalFight;

    //临时技能
    private int skill = 0;

    /// <summary>
    /// Slot layouts for the one type and for the three/six types; SetFightType shows exactly one of
    /// them.
    /// </summary>
    public GameObject onePar;
    public GameObject morePar;

    /// <summary>
    /// Durations passed to EffOne: oneTime for a slot that gained or lost a hero, twoTime for the
    /// warning flash when the line-up is full or a leader is clicked.
    /// </summary>
    private float oneTime = 1.0f;
    private float twoTime = 2.0f;

    /// <summary> 队伍 </summary>
    private TopArenaEmbattleWndComponent.EmbattleTroops embattleTroop;

    /// <summary> 队伍类型 </summary>
    private TopArenaEmbattleWndComponent.EmbattleType embattlePattern;

    /// <summary>
    /// Fetched in TopArenaEmbattleData; supplies target data, the player's own arena teams and
    /// info, and the saved teams per fight type.
    /// </summary>
    private TopArenaProxy topArenaProxy;

    /// <summary>
    /// 玩家阵型数据 < 阵型 ,阵型数据 >
    /// </summary>
    private Dictionary<TopArenaProxy.FightType, TopArenaType> TopArenateamInfoDic = new Dictionary<TopArenaProxy.FightType, TopArenaType>();

    /// <summary>
    /// Active fight type; nearly every branch below switches on it to choose between efpOne and
    /// efpMore and between form-id layouts.
    /// </summary>
    private TopArenaProxy.FightType embattleFightType;

    /// <summary>
    /// < 玩家唯一ID ， 玩家基本数据 >
    /// </summary>
    private Dictionary<ulong, TopArenaProxy.TopArenaHeroBase> heroSortDic = new Dictionary<ulong, TopArenaProxy.TopArenaHeroBase>();
    /// <summary>
    /// Server teams per form id for the one, three and six types, filled only in guard mode;
    /// SetTroop reads embattleSix for a fallback gift id.
    /// </summary>
    private Dictionary<uint, SanGuo.Protocol.TopArenaOneTeam> embattleOne = new Dictionary<uint, TopArenaOneTeam>();
    private Dictionary<uint, SanGuo.Protocol.TopArenaOneTeam> embattleThree = new Dictionary<uint, TopArenaOneTeam>();
    private Dictionary<uint, SanGuo.Protocol.TopArenaOneTeam> embattleSix = new Dictionary<uint, TopArenaOneTeam>();




    private Dictionary<uint, SanGuo.Protocol.TopArenaOneTeam> currentEmbattle = new Dictionary<uint, TopArenaOneTeam>();

    /// <summary>
    /// Owned heroes; CEmbattlePos drops any stored uid that is missing from its heroBaseInfo.
    /// </summary>
    private HeroProxy heroproxy;

    /// <summary> 玩家阵型结构体   [阵型Id , 具体阵型数据] </summary>
    private Dictionary<uint, ulong[]> currentEmbattlePos = new Dictionary<uint, ulong[]>();
    /// <summary>
    /// Per-type snapshots of form id to six uids. In guard mode SetFightType loads a clone of one
    /// into currentEmbattlePos; MSGFightType and SaveEmbattle write the active line-up back.
    /// </summary>
    private Dictionary<uint, ulong[]> oneEmbattlePosDic = new Dictionary<uint, ulong[]>();
    private Dictionary<uint, ulong[]> threeEmbattlePosDic = new Dictionary<uint, ulong[]>();

    private Dictionary<uint, ulong[]> sixEmbattlePosDic = new Dictionary<uint, ulong[]>();

    /// <summary>
    /// Gift id per six-type troop, indexed by troop minus one (equal to form id minus 39); only the
    /// six-type branches of TopArenaEmbattleData add entries, so other types leave it empty.
    /// </summary>
    private List<int> skillS = new List<int>();
    /// <summary>
    /// Hero cap for the active type, replaced in SetFightType from the arena format table.
    /// </summary>
    private int MaxSum = 6;

    /// <summary>
    /// Slot index and hero of the most recent fly-in started by SetMoveEmbattlePos.
    /// </summary>
    private int heroNum = 0;
    private HeroBaseInfo itemInfo;

    /// <summary>
    /// Heroes shown in the scroll list, in sort order and without leaders; InitHeroItemData reads
    /// it by cell index.
    /// </summary>
    private List<TopArenaProxy.TopArenaHeroBase> topArenaHeroBaseList = new List<TopArenaProxy.TopArenaHeroBase>();

    #region 玩家数据

    /// <summary>
    /// 玩家阵型 临时Id  引入临时Id是为了防止指针是的Id被修改  影响引用
    /// </summary>
    private ulong enemyId = 0;

    #endregion DATA


    /// <summary>
    /// Set by embattleHeroCountMeet: true when the hero's job appears in the format's allowed list,
    /// which lets MSGUpBattle tell a used-up job quota from a job that is not allowed at all.
    /// </summary>
    private bool noEmabttleBl = false;


    /// <summary>
    /// Whether the window edits an attack line-up (PlayerPrefs storage, enemy shown, Combat button)
    /// or a guard line-up (server teams, Save button). This is a different type from
    /// EmbattleProxy.EmbattleType, which the embattleType field holds.
    /// </summary>
    public enum EmbattleType
    {
        Attack = 1, //攻防类型标志 1攻击2防守
        Guard = 2,


    }

    /// <summary>
    /// Troop tab number; value minus one indexes skillS, TroopBtnS and the target's embattle list.
    /// SetFightType stores 0 as a marker that no troop has been shown yet.
    /// </summary>
    public enum EmbattleTroops
    {
        one = 1,
        two = 2,
        three = 3
    }

    /// <summary>
    /// Every button handler is assigned once here. The key-press callback pushed at the end is
    /// popped again by MSGClose and MSGSave when the window is left.
    /// </summary>
    private void Start()
    {
        UIEventListener.Get(close).onClick = MSGClose;
        for (int i = 0; i < TypeBtnS.Length; i++)
        {
            UIEventListener.Get(TypeBtnS[i].gameObject).onClick = MSGFightType;
        }
        for (int i = 0; i < TroopBtnS.Length; i++)
        {
            UIEventListener.Get(TroopBtnS[i].gameObject).onClick = MSGTroop;
            GameObject troops = PublicFunction.GetComponentByLocalPath<Transform>(TroopBtnS[i].gameObject, "Troops").gameObject;
        }
        UIEventListener.Get(saveBtn).onClick = MSGSave;
        UIEventListener.Get(nextBtn).onClick = MSGNext;
        UIEventListener.Get(combatBtn).onClick = MSGCombat;
        UIEventListener.Get(skillObj).onClick = MSGSkill;
        Game.Instance().PushKeyPressedCallBack(() =>
        {
            MSGClose(null);
        });
    }

    private void Update()
    {
    }

    // 外部调用请求

    public void TopArenaEmbattleData(TopArenaProxy.FightType type, TopArenaEmbattleWndComponent.EmbattleType pattern, ulong enemy = 0)
    {
        // Proxies, skills and all form dictionaries are replaced on every call, so nothing from an
        // earlier opening survives except what PlayerPrefs and the proxies hold.
        heroproxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        topArenaProxy = Facade.Instance.RetrieveProxy(TopArenaProxy.NAME) as TopArenaProxy;
        skillS = new List<int>();
        enemyId = enemy;
        // Attacking without a target id falls back to the first key of TargetInfoDic, which
        // therefore must hold at least one entry.
        if (pattern == TopArenaEmbattleWndComponent.EmbattleType.Attack && enemy == 0)
        {
            List<uint> tmpTarget = new List<uint>(topArenaProxy.TargetInfoDic.Keys);
            enemyId = tmpTarget[0];
        }
        embattleFightType = type;
        // Shallow copy of the proxy's team map; OneEmbattleAmend later compares against the
        // proxy's own dictionary, not against this copy.
        TopArenateamInfoDic = new Dictionary<TopArenaProxy.FightType, TopArenaType>(topArenaProxy.TopArenateamInfoDic);
        embattlePattern = pattern;
        currentEmbattle = new Dictionary<uint, TopArenaOneTeam>();
        embattleOne = new Dictionary<uint, TopArenaOneTeam>();
        embattleThree = new Dictionary<uint, TopArenaOneTeam>();
        embattleSix = new Dictionary<uint, TopArenaOneTeam>();
        PlayerProxy playerProxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
        // The form-id dictionaries are rebuilt on every call.
        currentEmbattlePos = new Dictionary<uint, ulong[]>();
        oneEmbattlePosDic = new Dictionary<uint, ulong[]>();
        threeEmbattlePosDic = new Dictionary<uint, ulong[]>();
        sixEmbattlePosDic = new Dictionary<uint, ulong[]>();


        // Attack mode: the forms of the chosen type are read from PlayerPrefs, the type tabs are
        // hidden and the enemy area is shown.
        if (pattern == TopArenaEmbattleWndComponent.EmbattleType.Attack)
        {
            attackSp.SetActive(true);
            typePar.SetActive(false);
            enemyEmabttlePar.SetActive(true);
            string prestr = string.Empty;
            string part2 = string.Empty;
            switch (type)
            {
                case TopArenaProxy.FightType.one:
                    // The key is the user id followed by the form id as text, e.g. user id 1001
                    // and form 31 give "100131"; MSGClose writes under the same keys. The one type
                    // uses form ids 31–35, three uses 36–38 and six uses 39–41.
                    prestr = playerProxy.playerBaseInfo.userID + 31.ToString();
                    part2 = PlayerPrefs.GetString(prestr);
                    currentEmbattlePos.Add(31u, CEmbattlePos(part2));

                    prestr = playerProxy.playerBaseInfo.userID + 32.ToString();
                    part2 = PlayerPrefs.GetString(prestr);
                    currentEmbattlePos.Add(32u, CEmbattlePos(part2));

                    prestr = playerProxy.playerBaseInfo.userID + 33.ToString();
                    part2 = PlayerPrefs.GetString(prestr);
                    currentEmbattlePos.Add(33u, CEmbattlePos(part2));

                    prestr = playerProxy.playerBaseInfo.userID + 34.ToString();
                    part2 = PlayerPrefs.GetString(prestr);
                    currentEmbattlePos.Add(34u, CEmbattlePos(part2));

                    prestr = playerProxy.playerBaseInfo.userID + 35.ToString();
                    part2 = PlayerPrefs.GetString(prestr);
                    currentEmbattlePos.Add(35u, CEmbattlePos(part2));
                    break;
                case TopArenaProxy.FightType.three:
                    prestr = playerProxy.playerBaseInfo.userID + 36.ToString();
                    part2 = PlayerPrefs.GetString(prestr);
                    currentEmbattlePos.Add(36u, CEmbattlePos(part2));

                    prestr = playerProxy.playerBaseInfo.userID + 37.ToString();
                    part2 = PlayerPrefs.GetString(prestr);
                    currentEmbattlePos.Add(37u, CEmbattlePos(part2));

                    prestr = playerProxy.playerBaseInfo.userID + 38.ToString();
                    part2 = PlayerPrefs.GetString(prestr);
                    currentEmbattlePos.Add(38u, CEmbattlePos(part2));
                    break;
                case TopArenaProxy.FightType.six:
                    // For each six form the main role is forced into slot 1 when the array lacks
                    // it, overwriting that slot. The gift id is read from the form's key plus
                    // "Skill" and defaults to SkillTreeProxy.giftType when nothing is stored;
                    // int.Parse throws on stored text that is not a number. skillS ends with three
                    // entries in form order 39, 40, 41.
                    ulong[] poses;
                    prestr = playerProxy.playerBaseInfo.userID + 39.ToString();
                    part2 = PlayerPrefs.GetString(prestr);
                    poses = CEmbattlePos(part2);
                    if (!JudgeNoMainHero(poses))
                    {
                        poses[1] = playerProxy.mainRoleID;
                    }
                    string skilldnd = PlayerPrefs.GetString(prestr + "Skill");
                    if (skilldnd != string.Empty)
                    {
                        skillS.Add(int.Parse(skilldnd));
                    }
                    else
                    {
                        skillS.Add(SkillTreeProxy.giftType);
                    }
                    currentEmbattlePos.Add(39u, poses);

                    prestr = playerProxy.playerBaseInfo.userID + 40.ToString();
                    part2 = PlayerPrefs.GetString(prestr);
                    poses = CEmbattlePos(part2);
                    if (!JudgeNoMainHero(poses))
                    {
                        poses[1] = playerProxy.mainRoleID;
                    }
                    skilldnd = PlayerPrefs.GetString(prestr + "Skill");
                    if (skilldnd != string.Empty)
                    {
                        skillS.Add(int.Parse(skilldnd));
                    }
                    else
                    {
                        skillS.Add(SkillTreeProxy.giftType);
                    }
                    currentEmbattlePos.Add(40u, poses);

                    prestr = playerProxy.playerBaseInfo.userID + 41.ToString();
                    part2 = PlayerPrefs.GetString(prestr);
                    poses = CEmbattlePos(part2);
                    if (!JudgeNoMainHero(poses))
                    {
                        poses[1] = playerProxy.mainRoleID;
                    }
                    skilldnd = PlayerPrefs.GetString(prestr + "Skill");
                    if (skilldnd != string.Empty)
                    {
                        skillS.Add(int.Parse(skilldnd));
                    }
                    else
                    {
                        skillS.Add(SkillTreeProxy.giftType);
                    }
                    currentEmbattlePos.Add(41u, poses);
                    break;
            }
            // Runs before SetFightType so that, when every stored form is empty, the player's own
            // server teams fill the forms before anything is drawn.
            AttackISNULL();
            SetFightType(type);
        }
        else
        {
            attackSp.SetActive(false);
            enemyEmabttlePar.SetActive(false);
            typePar.SetActive(true);
            // Guard mode: every server team is split by fight type into a team map and a six-uid
            // array map keyed by form id. Dictionary.Add throws if one form id appears twice
            // within a type.
            foreach (KeyValuePair<TopArenaProxy.FightType, TopArenaType> item in topArenaProxy.TopArenateamInfoDic)
            {
                if (item.Key == TopArenaProxy.FightType.one)
                {
                    for (int i = 0; i < item.Value.vecTeams.Count; i++)
                    {
                        embattleOne.Add(item.Value.vecTeams[i].dwFormId, item.Value.vecTeams[i]);
                        oneEmbattlePosDic.Add(item.Value.vecTeams[i].dwFormId, new ulong[] { item.Value.vecTeams[i].vecTeamHero.id1,
				        item.Value.vecTeams[i].vecTeamHero.id2, item.Value.vecTeams[i].vecTeamHero.id3, item.Value.vecTeams[i].vecTeamHero.id4,
				        item.Value.vecTeams[i].vecTeamHero.id5, item.Value.vecTeams[i].vecTeamHero.id6});
                    }
                }
                if (item.Key == TopArenaProxy.FightType.six)
                {
                    for (int i = 0; i < item.Value.vecTeams.Count; i++)
                    {
                        embattleSix.Add(item.Value.vecTeams[i].dwFormId, item.Value.vecTeams[i]);
                        sixEmbattlePosDic.Add(item.Value.vecTeams[i].dwFormId, new ulong[] { item.Value.vecTeams[i].vecTeamHero.id1,
				        item.Value.vecTeams[i].vecTeamHero.id2, item.Value.vecTeams[i].vecTeamHero.id3, item.Value.vecTeams[i].vecTeamHero.id4,
				        item.Value.vecTeams[i].vecTeamHero.id5, item.Value.vecTeams[i].vecTeamHero.id6});
                        // Six-type teams also get the main role forced into slot 1 and a gift id,
                        // which falls back to SkillTreeProxy.giftType when the server sends 0;
                        // skillS follows the server's team order.
                        if (!JudgeNoMainHero(sixEmbattlePosDic[item.Value.vecTeams[i].dwFormId]))
                        {
                            sixEmbattlePosDic[item.Value.vecTeams[i].dwFormId][1] = playerProxy.mainRoleID;
                        }
                        if (item.Value.vecTeams[i].byGiftId != 0)
                        {
                            skillS.Add(item.Value.vecTeams[i].byGiftId);
                        }
                        else
                        {
                            skillS.Add(SkillTreeProxy.giftType);
                        }
                    }
                }
                if (item.Key == TopArenaProxy.FightType.three)
                {
                    for (int i = 0; i < item.Value.vecTeams.Count; i++)
                    {
                        embattleThree.Add(item.Value.vecTeams[i].dwFormId, item.Value.vecTeams[i]);
                        threeEmbattlePosDic.Add(item.Value.vecTeams[i].dwFormId, new ulong[] {item.Value.vecTeams[i].vecTeamHero.id1,
				        item.Value.vecTeams[i].vecTeamHero.id2, item.Value.vecTeams[i].vecTeamHero.id3, item.Value.vecTeams[i].vecTeamHero.id4,
				        item.Value.vecTeams[i].vecTeamHero.id5, item.Value.vecTeams[i].vecTeamHero.id6});
                    }
                }
            }

            // SetFightType loads a clone of the requested type's snapshot into currentEmbattlePos
            // and draws it.
            SetFightType(type);
        }
    }
    /// <summary>
    /// Fills attack forms from the player's own server teams when the stored attack line-up is
    /// empty. bl turns true as soon as any form holds a hero other than the main role. Only when
    /// none does is each empty form overwritten in place with the TopArenaSelfInfo team of the same
    /// form id, provided that team is not empty itself. Example: forms 36–38 all zero and server
    /// teams 36 and 38 filled → 36 and 38 are copied, 37 stays empty. Only array elements change,
    /// so enumerating the dictionary while writing is allowed.
    /// </summary>
    private void AttackISNULL()
    {
        bool bl = false;
        foreach (KeyValuePair<uint, ulong[]> item in currentEmbattlePos)
        {
            if (!IsSixEmbattleNull(item.Value))
            {
                bl = true;
            }
        }
        if (!bl)
        {
            foreach (KeyValuePair<uint, ulong[]> item in currentEmbattlePos)
            {
                if (IsSixEmbattleNull(item.Value))
                {
                    for (int i = 0; i < topArenaProxy.TopArenaSelfInfo.vecTeams.Count; i++)
                    {
                        ulong[] poses = new ulong[]{topArenaProxy.TopArenaSelfInfo.vecTeams[i].vecTeamHero.id1,
				        topArenaProxy.TopArenaSelfInfo.vecTeams[i].vecTeamHero.id2, topArenaProxy.TopArenaSelfInfo.vecTeams[i].vecTeamHero.id3,topArenaProxy.TopArenaSelfInfo.vecTeams[i].vecTeamHero.id4,
				        topArenaProxy.TopArenaSelfInfo.vecTeams[i].vecTeamHero.id5, topArenaProxy.TopArenaSelfInfo.vecTeams[i].vecTeamHero.id6};
                        if (!IsSixEmbattleNull(poses) && topArenaProxy.TopArenaSelfInfo.vecTeams[i].dwFormId == item.Key)
                        {
                            item.Value[0] = topArenaProxy.TopArenaSelfInfo.vecTeams[i].vecTeamHero.id1;
                            item.Value[1] = topArenaProxy.TopArenaSelfInfo.vecTeams[i].vecTeamHero.id2;
                            item.Value[2] = topArenaProxy.TopArenaSelfInfo.vecTeams[i].vecTeamHero.id3;
                            item.Value[3] = topArenaProxy.TopArenaSelfInfo.vecTeams[i].vecTeamHero.id4;
                            item.Value[4] = topArenaProxy.TopArenaSelfInfo.vecTeams[i].vecTeamHero.id5;
                            item.Value[5] = topArenaProxy.TopArenaSelfInfo.vecTeams[i].vecTeamHero.id6;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Turns a stored "a,b,c,d,e,f" string into a six-slot uid array. An empty string gives six
    /// zeros. Each uid is kept only if heroproxy still owns it, otherwise its slot stays 0, so a
    /// hero lost since the save drops out. Example: "0,555,0,0,0,0" with hero 555 owned gives
    /// {0,555,0,0,0,0}. ulong.Parse throws on any part that is not a number.
    /// </summary>
    private ulong[] CEmbattlePos(string a)
    {

        ulong[] emposx = new ulong[6];
        if (a != string.Empty)
        {
            string[] abStrings = a.Split(new char[] { ',' });
            for (int i = 0; i < abStrings.Length; i++)
            {

                if (heroproxy.heroBaseInfo.ContainsKey(ulong.Parse(abStrings[i])))
                {
                    emposx[i] = ulong.Parse(abStrings[i]);
                }
            }
        }
        return emposx;
    }

    #region 按钮事件

    /// <summary>
    /// Switches the visible troop and redraws everything for it. In the six type the current skill
    /// is first stored into skillS for the troop being left; right after SetFightType embattleTroop
    /// is 0, so none of the three checks match and nothing is stored. Then each type sets
    /// embattleType, the tab sprites and the Next/Save/Combat buttons, draws the enemy side when
    /// attacking, and finishes by rebuilding the list, the slots and the placeholders.
    /// </summary>
    private void SetTroop(TopArenaEmbattleWndComponent.EmbattleTroops troops)
    {
        if (embattleFightType == TopArenaProxy.FightType.six)
        {
            if (embattleTroop == TopArenaEmbattleWndComponent.EmbattleTroops.one)
            {
                skillS[0] = skill;
            }
            if (embattleTroop == TopArenaEmbattleWndComponent.EmbattleTroops.two)
            {
                skillS[1] = skill;
            }
            if (embattleTroop == TopArenaEmbattleWndComponent.EmbattleTroops.three)
            {
                skillS[2] = skill;
            }
        }
        embattleTroop = troops;
        switch (embattleFightType)
        {
            // The one type has no troops: embattleType is fixed and the troop tabs are hidden.
            case TopArenaProxy.FightType.one:
                embattleType = EmbattleProxy.EmbattleType.kLeagueFormId1;
                troopBtnPar.SetActive(false);

                // Attacking in the one type: Combat is the only action offered.
                if (embattlePattern == TopArenaEmbattleWndComponent.EmbattleType.Attack)
                {
                    enemyEmabttleOnePar.SetActive(true);
                    enemyEmabttleMorePar.SetActive(false);
                    nextBtn.SetActive(false);
                    combatBtn.SetActive(true);
                    saveBtn.SetActive(false);

                    // Old enemy icons are destroyed immediately so the slots are empty before new
                    // icons are parented to them in the same frame.
                    for (int i = 0; i < efpOneEnemy.Length; i++)
                    {
                        if (efpOneEnemy[i].item != null)
                        {
                            DestroyImmediate(efpOneEnemy[i].item);
                            efpOneEnemy[i].item = null;
                        }
                    }

                    
                    // Throws if enemyId has no entry in TargetInfoDic.
                    TopArenaProxy.TopArenaTargetData tatd = topArenaProxy.TargetInfoDic[(uint)enemyId];

                    // In the one type each enemy troop i is drawn in efpOneEnemy[i], so that array
                    // needs at least as many entries as the target has troops; each non-zero
                    // template id in the troop's form creates an icon there.
                    for (int i = 0; i < tatd.targetEmbattleList.Count; i++)
                    {
                        for (int j = 0; j < tatd.targetEmbattleList[i].form.Count; j++)
                        {
                            GameObject question = PublicFunction.GetComponentByLocalPath<Transform>(efpOneEnemy[i].gameObject, "Question").gameObject;

                            // Enemy heroes are revealed only when CUpgradeFight is 1 and
                            // TopArenaTroopsHide, given the player's zone, the target's rank and
                            // the 1-based troop number, returns false; otherwise the Question
                            // marker is shown in their place.
                            if (topArenaProxy.CUpgradeFight == 1)
                            {
                                if (!TopArenaProxy.TopArenaTroopsHide(topArenaProxy.TopArenaSelfInfo.byZoneId, (int)tatd.targetInfo.dwRank, i + 1))
                                {
                                    if (tatd.targetEmbattleList[i].form[j] != 0)
                                    {
                                        // The icon is first built from the template id, then
                                        // rebuilt into the same object with the fashion id when
                                        // the matching HeroShowInfo has one. If no entry in heros
                                        // matches the template id, hsi keeps a default-constructed
                                        // HeroShowInfo whose values are shown.
                                        GameObject obj = Game.GetResourceManager().GetIconByKey(null, (int)tatd.targetEmbattleList[i].form[j],
            IconType.HeroIcon, 10, IconSize.Thick);

                                        HeroShowInfo hsi = new HeroShowInfo();
                                        for (int m = 0; m < tatd.targetEmbattleList[i].heros.Count; m++)
                                        {
                                            if (tatd.targetEmbattleList[i].form[j] == tatd.targetEmbattleList[i].heros[m].tid)
                                            {
                                                hsi = tatd.targetEmbattleList[i].heros[m];
                                            }
                                        }
                                        if (hsi != null)
                                        {
                                            if (hsi.dwFashionId != 0)
                                            {
                                                obj = Game.GetResourceManager().GetIconByKey(obj, (int)hsi.dwFashionId, IconType.HeroIcon, 10, IconSize.Thick);
                                            }
                                        }

            obj.GetComponent<UIIconManager>().SetStar(hsi.star);
            obj.GetComponent<UIIconManager>().SetNewHeroLv(hsi.level);
            obj.GetComponent<UIIconManager>().SetNewHeroQuantity(hsi.grade);
            obj.GetComponent<UIIconManager>().SetPlayerIcon((int)hsi.dwFashionId, tatd.showInfo.campTitle);
            // Every enemy icon gets this same fixed rotation on its image.
            obj.GetComponent<UIIconManager>().icon.transform.localRotation = new Quaternion(0,180,0,0);

                                        obj.transform.parent = efpOneEnemy[i].transform;
                                        obj.transform.localPosition = Vector3.zero;
                                        obj.transform.localScale = Vector3.one * 1.1f;
                                        efpOneEnemy[i].item = obj;
                                    }
                                    question.SetActive(false);
                                }
                                else
                                {
                                    question.SetActive(true);
                                }
                               
                            }
                            else
                            {
                                question.SetActive(true);
                            }
                        }

                    }
                }
                else
                {
                    // Guard mode in the one type: Save is the only action offered.
                    nextBtn.SetActive(false);
                    combatBtn.SetActive(false);
                    saveBtn.SetActive(true);
                }
            break;
            case TopArenaProxy.FightType.three:
            troopBtnPar.SetActive(true);
                // Each troop tab maps to its own EmbattleProxy form id; the highlighted tab
                // follows embattleTroop.
                if (embattleTroop == TopArenaEmbattleWndComponent.EmbattleTroops.one)
                {
                    TroopBtn1(true);
                    TroopBtn2(false);
                    TroopBtn3(false);
                    embattleType = EmbattleProxy.EmbattleType.kLeagueFormId6;
                }
                else if (embattleTroop == TopArenaEmbattleWndComponent.EmbattleTroops.two)
                {
                    TroopBtn1(false);
                    TroopBtn2(true);
                    TroopBtn3(false);
                    embattleType = EmbattleProxy.EmbattleType.kLeagueFormId7;
                }
                else if (embattleTroop == TopArenaEmbattleWndComponent.EmbattleTroops.three)
                {
                    TroopBtn1(false);
                    TroopBtn2(false);
                    TroopBtn3(true);
                    embattleType = EmbattleProxy.EmbattleType.kLeagueFormId8;
                }
                if (embattlePattern == TopArenaEmbattleWndComponent.EmbattleType.Attack)
                {
                    GameObject mes = PublicFunction.GetComponentByLocalPath<Transform>(morePar, "Sente").gameObject;

                    enemyEmabttleOnePar.SetActive(false);
                    enemyEmabttleMorePar.SetActive(true);
                    for (int i = 0; i < efpMoreEnemy.Length; i++)
                    {
                        if (efpMoreEnemy[i].item != null)
                        {
                            DestroyImmediate(efpMoreEnemy[i].item);
                            efpMoreEnemy[i].item = null;
                        }
                    }
                    // The target's troop list is indexed by troop minus one, so troop two reads
                    // targetEmbattleList[1]; the troop's total power goes to the enemyFight label.
                    TopArenaProxy.TopArenaTargetData tatd = topArenaProxy.TargetInfoDic[(uint)enemyId];
                    RoleFormInfoWithPowerStar rfip = tatd.targetEmbattleList[(int)embattleTroop - 1];

                    UILabel label = PublicFunction.GetComponentByLocalPath<UILabel>(enemyFight, "Fight");
                    label.text = string.Format("[b]{0}", rfip.dwFormPower);

                    // Slot i of the enemy troop is drawn in efpMoreEnemy[i]. Concealment is
                    // decided per troop, so either every slot shows its icon or every slot shows
                    // the Question marker.
                    for (int i = 0; i < rfip.form.Count; i++)
                    {
                        GameObject question = PublicFunction.GetComponentByLocalPath<Transform>(efpMoreEnemy[i].gameObject, "Question").gameObject;

                        if (topArenaProxy.CUpgradeFight == 1)
                        {
                            if (!TopArenaProxy.TopArenaTroopsHide(topArenaProxy.TopArenaSelfInfo.byZoneId, (int)tatd.targetInfo.dwRank, (int)embattleTroop))
                            {
                                if (rfip.form[i] != 0)
                                {
                                    GameObject obj = Game.GetResourceManager().GetIconByKey(null, (int)rfip.form[i],
                              IconType.HeroIcon, 10, IconSize.Thick);

                                    HeroShowInfo hsi = new HeroShowInfo();
                                    for (int m = 0; m < rfip.heros.Count; m++)
                                    {
                                        if (rfip.form[i] == rfip.heros[m].tid)
                                        {
                                            hsi = rfip.heros[m];
                                        }
                                    }
                                    if (hsi != null)
                                    {
                                        if (hsi.dwFashionId != 0)
                                        {
                                            obj = Game.GetResourceManager().GetIconByKey(obj, (int)hsi.dwFashionId, IconType.HeroIcon, 10, IconSize.Thick);
                                        }

                    }
                    obj.GetComponent<UIIconManager>().SetStar(hsi.star);
                    obj.GetComponent<UIIconManager>().SetNewHeroLv(hsi.level);
                    obj.GetComponent<UIIconManager>().SetNewHeroQuantity(hsi.grade);
                    obj.GetComponent<UIIconManager>().SetPlayerIcon((int)hsi.dwFashionId, tatd.showInfo.campTitle);
                    obj.GetComponent<UIIconManager>().icon.transform.localRotation = new Quaternion(0, 180, 0, 0);
                                    obj.transform.parent = efpMoreEnemy[i].transform;
                                    obj.transform.localPosition = Vector3.zero;
                                    obj.transform.localScale = Vector3.one * 1.1f;
                                    efpMoreEnemy[i].item = obj;

                                }
                                question.SetActive(false);
                                enemyFight.SetActive(true);
                            }
                            else
                            {
                                enemyFight.SetActive(false);
                                question.SetActive(true);
                            }
                            
                        }
                        else
                        {
                            enemyFight.SetActive(false);
                            question.SetActive(true);
                        }
                    }
                    // Attacking steps through the troops: Next on troops one and two, Combat on
                    // troop three.
                    saveBtn.SetActive(false);
                    if (embattleTroop != TopArenaEmbattleWndComponent.EmbattleTroops.three)
                    {
                        nextBtn.SetActive(true);
                        combatBtn.SetActive(false);
                    }
                    else
                    {
                        nextBtn.SetActive(false);
                        combatBtn.SetActive(true);
                    }
                    if (embattleTroop == TopArenaEmbattleWndComponent.EmbattleTroops.one)
                    {
                    }
                    if (embattleTroop == TopArenaEmbattleWndComponent.EmbattleTroops.two)
                    {
                    }
                }
                else
                {
                    // Guard mode steps the same way, with Save in place of Combat on troop three.
                    combatBtn.SetActive(false);
                    if (embattleTroop != TopArenaEmbattleWndComponent.EmbattleTroops.three)
                    {
                        nextBtn.SetActive(true);
                        saveBtn.SetActive(false);
                    }
                    else
                    {
                        nextBtn.SetActive(false);
                        saveBtn.SetActive(true);
                    }
                }

        
            break;
            case TopArenaProxy.FightType.six:

            troopBtnPar.SetActive(true);
                if (embattleTroop == TopArenaEmbattleWndComponent.EmbattleTroops.one)
                {
                    TroopBtn1(true);
                    TroopBtn2(false);
                    TroopBtn3(false);
                    embattleType = EmbattleProxy.EmbattleType.kLeagueFormId9;
                    // The troop's skill comes from skillS; a 0 there falls back to the server gift
                    // of that form and then to SkillTreeProxy.giftType.
                    skill = skillS[0];
                }
                else if (embattleTroop == TopArenaEmbattleWndComponent.EmbattleTroops.two)
                {
                    TroopBtn1(false);
                    TroopBtn2(true);
                    TroopBtn3(false);
                    embattleType = EmbattleProxy.EmbattleType.kLeagueFormId10;
                    skill = skillS[1];
                }
                else if (embattleTroop == TopArenaEmbattleWndComponent.EmbattleTroops.three)
                {
                    TroopBtn1(false);
                    TroopBtn2(false);
                    TroopBtn3(true);
                    embattleType = EmbattleProxy.EmbattleType.kLeagueFormId11;
                    skill = skillS[2];
                }
                // embattleSix is empty in attack mode, so attacks fall straight to giftType. In
                // guard mode embattleSix is indexed with the active form id and throws if that
                // form is missing.
                if (skill == 0 )
                {
                    if (embattleSix.Count != 0)
                    {
                        skill = embattleSix[(uint)embattleType].byGiftId;
                        if (skill == 0)
                        {
                            skill = SkillTreeProxy.giftType;
                        }
                    }
                    else
                    {
                        skill = SkillTreeProxy.giftType;
                    }
                   

                }
                // SetSkillSp writes the chosen skill back into skillS for this troop and shows its
                // icon and name.
                SetSkillSp(skill);
                if (embattlePattern == TopArenaEmbattleWndComponent.EmbattleType.Attack)
                {
                    GameObject mes = PublicFunction.GetComponentByLocalPath<Transform>(morePar, "Sente").gameObject;
                    enemyEmabttleMorePar.SetActive(true);
                    enemyEmabttleOnePar.SetActive(false);
                    for (int i = 0; i < efpMoreEnemy.Length; i++)
                    {
                        if (efpMoreEnemy[i].item != null)
                        {
                            DestroyImmediate(efpMoreEnemy[i].item);
                            efpMoreEnemy[i].item = null;
                        }
                    }
                    // Same enemy drawing as the three type, for the troop chosen above.
                    TopArenaProxy.TopArenaTargetData tatd = topArenaProxy.TargetInfoDic[(uint)enemyId];
                    RoleFormInfoWithPowerStar rfip = tatd.targetEmbattleList[(int)embattleTroop - 1];

                    UILabel label = PublicFunction.GetComponentByLocalPath<UILabel>(enemyFight, "Fight");
                    label.text = string.Format("[b]{0}", rfip.dwFormPower);


                    for (int i = 0; i < rfip.form.Count; i++)
                    {
                        GameObject question = PublicFunction.GetComponentByLocalPath<Transform>(efpMoreEnemy[i].gameObject, "Question").gameObject;

                        if (topArenaProxy.CUpgradeFight == 1)
                        {
                            if (!TopArenaProxy.TopArenaTroopsHide(topArenaProxy.TopArenaSelfInfo.byZoneId, (int)tatd.targetInfo.dwRank, (int)embattleTroop))
                            {
                                if (rfip.form[i] != 0)
                                {
                                    GameObject obj = Game.GetResourceManager().GetIconByKey(null, (int)rfip.form[i],
                              IconType.HeroIcon, 10, IconSize.Thick);

                                    HeroShowInfo hsi = new HeroShowInfo();
                                    for (int m = 0; m < rfip.heros.Count; m++)
                                    {
                                        if (rfip.form[i] == rfip.heros[m].tid)
                                        {
                                            hsi = rfip.heros[m];
                                        }
                                    }
                                    if (hsi != null)
                                    {
                                        if (hsi.dwFashionId != 0)
                                        {
                                            obj = Game.GetResourceManager().GetIconByKey(obj, (int)hsi.dwFashionId, IconType.HeroIcon, 10, IconSize.Thick);
                                        }

                    }
                    obj.GetComponent<UIIconManager>().SetStar(hsi.star);
                    obj.GetComponent<UIIconManager>().SetNewHeroLv(hsi.level);
                    obj.GetComponent<UIIconManager>().SetNewHeroQuantity(hsi.grade);
                    obj.GetComponent<UIIconManager>().SetPlayerIcon((int)hsi.dwFashionId, tatd.showInfo.campTitle);
                    obj.GetComponent<UIIconManager>().icon.transform.localRotation = new Quaternion(0, 180, 0, 0);



                                    obj.transform.parent = efpMoreEnemy[i].transform;
                                    obj.transform.localPosition = Vector3.zero;
                                    obj.transform.localScale = Vector3.one * 1.1f;
                                    efpMoreEnemy[i].item = obj;

                                }
                                enemyFight.SetActive(true);
                                question.SetActive(false);
                            }
                            else
                            {
                                enemyFight.SetActive(false);
                                question.SetActive(true);
                            }
                        }
                        else
                        {
                            enemyFight.SetActive(false);
                            question.SetActive(true);
                        }
                    }
                    saveBtn.SetActive(false);
                    if (embattleTroop != TopArenaEmbattleWndComponent.EmbattleTroops.three)
                    {
                        nextBtn.SetActive(true);
                        combatBtn.SetActive(false);


                    }
                    else
                    {
                        nextBtn.SetActive(false);
                        combatBtn.SetActive(true);
                    }
                    if (embattleTroop == TopArenaEmbattleWndComponent.EmbattleTroops.one)
                    {
                    }
                    if (embattleTroop == TopArenaEmbattleWndComponent.EmbattleTroops.two)
                    {
                    }



                }
                else
                {
                    combatBtn.SetActive(false);
                    if (embattleTroop != TopArenaEmbattleWndComponent.EmbattleTroops.three)
                    {
                        nextBtn.SetActive(true);
                        saveBtn.SetActive(false);
                    }
                    else
                    {
                        nextBtn.SetActive(false);
                        saveBtn.SetActive(true);
                    }
                }


        
                break;

        }
        // Order matters: SetHeroList rebuilds heroSortDic, which SetGuard needs to look up every
        // placed uid, and ShowNoIcon reads the sum that SetGuard has just recounted.
        SetHeroList();
        SetGuard();
        ShowNoIcon();
    }

    //设置战斗形式
    private void SetFightType(TopArenaProxy.FightType type)
    {
        // Setting embattleTroop to 0 makes SetTroop treat the next switch as a first entry and
        // store no skill. Each case highlights its tab, shows the matching slot layout, loads the
        // snapshot in guard mode (attack keeps what TopArenaEmbattleData loaded), reads the hero
        // cap from the format table and writes counts on the troop tabs. It always ends by opening
        // troop one.
        embattleTroop = (TopArenaEmbattleWndComponent.EmbattleTroops)0;
        embattleFightType = type;
        switch (type)
        {
            case TopArenaProxy.FightType.one:
                TypeBtn1(true);
                TypeBtn2(false);
                TypeBtn3(false);
                onePar.SetActive(true);
                morePar.SetActive(false);
                if (embattlePattern != TopArenaEmbattleWndComponent.EmbattleType.Attack)
                {
                    currentEmbattlePos = PublicFunction.Clone<Dictionary<uint, ulong[]>>(oneEmbattlePosDic);
                }
                
                // The one type's cap is the format's MatchHeroNum plus 4. The sum counted just
                // below is reset and recounted by SetOneEmbattle once SetTroop runs.
                MaxSum = DBStore.instance.getPeakArenaFormat((int)type).MatchHeroNum + 4;

                foreach (var item in currentEmbattlePos)
                {
                    for (int j = 0; j <item.Value.Length; j++)
                    {
                        if (item.Value[j] != 0)
                        {
                            sum++;
                        }
                    }
                }
                skillObj.SetActive(false);
                break;
            case TopArenaProxy.FightType.three:
                TypeBtn1(false);
                TypeBtn2(true);
                TypeBtn3(false);
                morePar.SetActive(true);
                onePar.SetActive(false);
                if (embattlePattern != TopArenaEmbattleWndComponent.EmbattleType.Attack)
                {
                    currentEmbattlePos = PublicFunction.Clone<Dictionary<uint, ulong[]>>(threeEmbattlePosDic);
                }
               
                MaxSum = DBStore.instance.getPeakArenaFormat((int)type).MatchHeroNum;

                // Each three-type form's filled slots are counted into a local variable and
                // written on its tab, whose index is form id minus 36. Example: form 37 with four
                // heroes and a cap of 6 shows "[b]4/6" on TroopBtnS[1]. Form ids must lie in 36–38
                // for the index to fit.
                foreach (var item in currentEmbattlePos)
                {
                    int sum = 0;
                    for (int i = 0; i<item.Value.Length; i++)
                    {
                        if (item.Value[i] != 0)
                        {
                            sum++;
                        }
                    }
                    GameObject num = PublicFunction.GetComponentByLocalPath<Transform>(TroopBtnS[(int)item.Key - 36].gameObject, "Num").gameObject;
                    num.GetComponent<UILabel>().text = "[b]" + sum + "/" + MaxSum;

                }
                skillObj.SetActive(false);
                break;
            case TopArenaProxy.FightType.six:
                TypeBtn1(false);
                TypeBtn2(false);
                TypeBtn3(true);
                morePar.SetActive(true);
                onePar.SetActive(false);
                if (embattlePattern != TopArenaEmbattleWndComponent.EmbattleType.Attack)
                {
                    currentEmbattlePos = PublicFunction.Clone<Dictionary<uint, ulong[]>>(sixEmbattlePosDic);
                }

                MaxSum = DBStore.instance.getPeakArenaFormat((int)type).MatchHeroNum;

                foreach (var item in currentEmbattlePos)
                {
                    int sum = 0;
                    for (int i = 0; i < item.Value.Length; i++)
                    {
                        if (item.Value[i] != 0)
                        {
                            sum++;
                        }
                    }
                    // Same count for six, with tab index form id minus 39 (form 41 →
                    // TroopBtnS[2]).
                    GameObject num = PublicFunction.GetComponentByLocalPath<Transform>(TroopBtnS[(int)item.Key - 39].gameObject, "Num").gameObject;
                    num.GetComponent<UILabel>().text = "[b]" + sum + "/" + MaxSum;

                }
                skillObj.SetActive(true);
                break;
               
        }

        SetTroop(TopArenaEmbattleWndComponent.EmbattleTroops.one);
    }
    #endregion

    #region 阵型设置

    // 怪物攻防阵  玩家防御阵 玩家攻击阵
    private void SetGuard()
    {
        // Places the player's heroes into the slots: the one type draws all five single-hero
        // forms, three and six draw the six slots of the active form.
        switch (embattleFightType)
        {
            case TopArenaProxy.FightType.one:
                SetOneEmbattle();
                break;
            case TopArenaProxy.FightType.three:
            case TopArenaProxy.FightType.six:
                SetMoreEmbattle();
                break;
            default:
               
                break;
        }
    }

    //打方手中阵法界面

    private void SetAttack()
    {

    }
    /// <summary>
    /// Builds a slot item for an enemy hero by template id. It clones heroItem, removes the
    /// collider and drag component so the item cannot be clicked or dragged, and builds the icon
    /// from the matching HeroShowInfo's fashion id, passing a child named with "Btn" to
    /// GetIconByKey when one exists. With no match in heros, a default HeroShowInfo supplies the
    /// values.
    /// </summary>
    private GameObject emenyObj(ulong tid, List<HeroShowInfo> heros)
    {
        GameObject target = EmbattleHeroItem((int)tid);
        target.gameObject.SetActive(true);
        HeroShowInfo hsi = new HeroShowInfo();
        for (int i = 0; i < heros.Count; i++)
        {
            if (heros[i].tid == tid)
            {
                hsi = heros[i];
            }
        }
        if (hsi != null)
        {
            target.gameObject.SetActive(true);
            Destroy(target.GetComponent<BoxCollider>());
            Destroy(target.GetComponent<UIDragScrollView>());

            GameObject obj = null;
            Transform ts = target.GetComponent<Transform>();
            bool isBtn = false;
            for (int i = 0; i < ts.childCount; i++)
            {
                GameObject g = ts.GetChild(i).gameObject;
                if (g.name.Contains("Btn"))
                {
                    obj = Game.GetResourceManager().GetIconByKey(g, (int)hsi.dwFashionId, IconType.HeroIcon, 10, IconSize.Thick);
                    isBtn = true;
                }
            }
            if (!isBtn)
            {
                obj = Game.GetResourceManager().GetIconByKey(obj, (int)hsi.dwFashionId, IconType.HeroIcon, 10, IconSize.Thick);

            }
            obj.name = "Btn";




            obj.transform.parent = target.transform;
            obj.transform.localScale = Vector3.one;
            obj.GetComponent<UIIconManager>().SetNewHeroLv(hsi.level);
            obj.GetComponent<UIIconManager>().SetNewHeroQuantity(hsi.grade);

            obj.GetComponent<UIIconManager>().icon.transform.localRotation = new Quaternion(0, 180, 0, 0);
            obj.GetComponent<BoxCollider>().enabled = false;
            obj.GetComponent<UIIconManager>().SetStar(hsi.star);
        }
        return target;

    }

    /// <summary>
    /// Redraws the six slots of the active form. sum and totalForce are rebuilt from zero using
    /// only heroes found in heroSortDic; a slot whose uid is 0 has its item destroyed and ids
    /// cleared. A uid missing from heroSortDic is neither drawn nor counted. Example: form
    /// {0,11,0,12,0,0} with powers 300 and 450 gives sum 2 and shows 750.
    /// </summary>
    private void SetMoreEmbattle()
    {
        totalForce = 0;
        for (int i = 0; i < efpMore.Length; i++)
        {
            efpMore[i].GetComponent<TopArenaEmbattleItemMove>().taew = this;
            // Assigning onClick replaces any earlier handler, so repeating this on every redraw
            // does not stack handlers.
            UIEventListener.Get(efpMore[i].gameObject).onClick = MSGUnBattle;
        }
        sum = 0;
        // Throws unless embattleType is a key of currentEmbattlePos.
        ulong[] posiesdb = currentEmbattlePos[(uint)embattleType];
        
        for (int j = 0; j < posiesdb.Length; j++)
        {
            if (posiesdb[j] != 0)
            {  
                if (heroSortDic.ContainsKey(posiesdb[j]))
                {

                    sum++;
                    SetMoreEmbattlePosData(j, heroSortDic[posiesdb[j]].heroBase);
                    totalForce += heroSortDic[posiesdb[j]].heroBase.maxfighting;
                }
            }
            else
            {
                if (efpMore[j].item != null)
                {
                    efpMore[j].mtid = 0;
                    efpMore[j].muid = 0;
                    DestroyImmediate(efpMore[j].item);
                    efpMore[j].item = null;
                }
            }
        }


        moreFightLabel.text = string.Format("[b]{0}", totalForce);

    }
    /// <summary>
    /// Puts one hero into efpMore[i], where i is 0-based. It records the ids on the slot and on its
    /// TopArenaEmbattleItemMove, replaces any previous item, and parents a new clone with the skin
    /// icon at the slot's origin. The clone's collider and drag component are removed so a click
    /// reaches the slot, whose handler is MSGUnBattle. currentEmbattlePos, sum and totalForce are
    /// left to the caller.
    /// </summary>
    private void SetMoreEmbattlePosData(int i, HeroBaseInfo info)
    {
        efpMore[i].mtid = (int)info.tid;
        efpMore[i].muid = info.heroUid;
        if (efpMore[i].item != null)
        {
            DestroyImmediate(efpMore[i].item);
        }
        GameObject obj = EmbattleHeroItem((int)info.skinID);
        obj.gameObject.SetActive(true);
        Destroy(obj.GetComponent<BoxCollider>());
        Destroy(obj.GetComponent<UIDragScrollView>());

        GameObject btn = null;
        Transform ts = obj.GetComponent<Transform>();

        bool isBtn = false;
        // When the clone has a child whose name contains "Btn", that child is passed to
        // GetIconByKey to be filled; otherwise null is passed and the returned icon is used.
        for (int m = 0; m < ts.childCount; m++)
        {
            GameObject g = ts.GetChild(m).gameObject;
            if (g.name.Contains("Btn"))
            {
                btn = Game.GetResourceManager().GetIconByKey(g, (int)info.skinID, IconType.HeroIcon, 10, IconSize.Thick);
                isBtn = true;
            }

        }
        if (!isBtn)
        {
            btn = Game.GetResourceManager().GetIconByKey(btn, (int)info.skinID, IconType.HeroIcon, 10, IconSize.Thick);

        }
        btn.name = "Btn";
        btn.transform.parent = obj.transform;
        btn.transform.localScale = Vector3.one;
        btn.GetComponent<UIIconManager>().SetNewHeroLv(info.heroLevel);

        btn.GetComponent<UIIconManager>().SetNewHeroQuantity((int)info.grade);
        btn.GetComponent<UIIconManager>().SetPlayerIcon((int)info.skinID, CampProxy.mLastSelfRank);
        btn.GetComponent<BoxCollider>().enabled = false;
        btn.GetComponent<UIIconManager>().SetStar(info.Star);

        // Leader and non-leader get the same background, icon offset and hidden name.
        if (info.is_leader)
        {

            PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;

            obj.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = "SG_UI_BGeneral_ZJBar";
            obj.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
            btn.transform.localPosition = new Vector3(0, 4, 0);
            obj.GetComponent<UI_EmbattleHeroItem>().name.gameObject.SetActive(false);
        }
        else
        {
            obj.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = "SG_UI_BGeneral_ZJBar";
            obj.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
            btn.transform.localPosition = new Vector3(0, 4, 0);
            obj.GetComponent<UI_EmbattleHeroItem>().name.gameObject.SetActive(false);
        }

        efpMore[i].GetComponent<TopArenaEmbattleItemMove>().uid = info.heroUid;
        efpMore[i].GetComponent<TopArenaEmbattleItemMove>().tid = (int)info.tid;
        efpMore[i].GetComponent<TopArenaEmbattleItemMove>().pos = efpMore[i].pos;
        // The item takes the slot's pos so it knows which slot it sits in.
        obj.GetComponent<UI_EmbattleHeroItem>().pos = efpMore[i].pos;
        obj.transform.parent = efpMore[i].transform;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.zero;
        efpMore[i].item = obj;
    }
    //一阵型
    private void SetOneEmbattle()
    {
        // Redraws the one-type slots: form id minus 31 gives the slot (31 → efpOne[0] … 35 →
        // efpOne[4]), so efpOne needs five entries. Every non-zero uid found in heroSortDic is
        // drawn and counted, with sum and totalForce rebuilt from zero. Slots of empty forms are
        // not cleared here.
        totalForce = 0;
        for (int i = 0; i < efpOne.Length; i++)
        {
            efpOne[i].GetComponent<TopArenaEmbattleItemMove>().taew = this;
            UIEventListener.Get(efpOne[i].gameObject).onClick = MSGUnBattle;
        }
        sum = 0;
        foreach (var item in currentEmbattlePos)
        {
            for (int i = 0; i < item.Value.Length; i++)
            {
                if (item.Value[i] != 0)
                {
                    if (heroSortDic.ContainsKey(item.Value[i]))
                    {

                        sum++;
                        SetOneEmbattlePosData((int)item.Key - 31, heroSortDic[item.Value[i]].heroBase);
                        totalForce += heroSortDic[item.Value[i]].heroBase.maxfighting;
                    }
                }
            }
        }
        oneFightLabel.text = string.Format("[b]{0}", totalForce);
    }

    /// <summary>
    /// One-type counterpart of SetMoreEmbattlePosData for efpOne[i], differing only in not copying
    /// the slot's pos onto the item; it also leaves currentEmbattlePos and the totals to the
    /// caller.
    /// </summary>
    private void SetOneEmbattlePosData(int i, HeroBaseInfo info)
    {
        efpOne[i].mtid = (int)info.tid;
        efpOne[i].muid = info.heroUid;
        if (efpOne[i].item != null)
        {
            DestroyImmediate(efpOne[i].item);
        }

        GameObject obj = EmbattleHeroItem((int)info.skinID);

        obj.gameObject.SetActive(true);
        Destroy(obj.GetComponent<BoxCollider>());
        Destroy(obj.GetComponent<UIDragScrollView>());
        GameObject btn = null;
        Transform ts = obj.GetComponent<Transform>();

        bool isBtn = false;
        for (int m = 0; m < ts.childCount; m++)
        {
            GameObject g = ts.GetChild(m).gameObject;
            if (g.name.Contains("Btn"))
            {
                btn = Game.GetResourceManager().GetIconByKey(g, (int)info.skinID, IconType.HeroIcon, 10, IconSize.Thick);
                isBtn = true;
            }

        }
        if (!isBtn)
        {
            btn = Game.GetResourceManager().GetIconByKey(btn, (int)info.skinID, IconType.HeroIcon, 10, IconSize.Thick);

        }
        btn.name = "Btn";

        btn.transform.parent = obj.transform;
        btn.transform.localScale = Vector3.one;
        btn.GetComponent<UIIconManager>().SetNewHeroLv(info.heroLevel);

        btn.GetComponent<UIIconManager>().SetNewHeroQuantity((int)info.grade);
        btn.GetComponent<UIIconManager>().SetPlayerIcon((int)info.skinID, CampProxy.mLastSelfRank);
        btn.GetComponent<BoxCollider>().enabled = false;
        btn.GetComponent<UIIconManager>().SetStar(info.Star);

        if (info.is_leader)
        {
            PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;

            obj.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = "SG_UI_BGeneral_ZJBar";
            obj.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
            btn.transform.localPosition = new Vector3(0, 4, 0);
            obj.GetComponent<UI_EmbattleHeroItem>().name.gameObject.SetActive(false);
        }
        else
        {
            obj.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = "SG_UI_BGeneral_ZJBar";
            obj.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
            btn.transform.localPosition = new Vector3(0, 4, 0);
            obj.GetComponent<UI_EmbattleHeroItem>().name.gameObject.SetActive(false);
        }

        efpOne[i].GetComponent<TopArenaEmbattleItemMove>().uid = info.heroUid;
        efpOne[i].GetComponent<TopArenaEmbattleItemMove>().tid = (int)info.tid;
        efpOne[i].GetComponent<TopArenaEmbattleItemMove>().pos = efpOne[i].pos;

        obj.transform.parent = efpOne[i].transform;

        GameObject gz = PublicFunction.GetComponentByLocalPath<Transform>(efpOne[i].gameObject, "Sente").gameObject;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.zero;


        efpOne[i].item = obj;


    }

    /// <summary>
    /// Rebuilds heroSortDic (every owned hero by uid) and topArenaHeroBaseList (the same heroes in
    /// CommonDefine.SortHeroList order, leaders excluded), then refreshes the scroll list. Each
    /// wrapper records the form id and 0-based slot where the hero sits in currentEmbattlePos; if
    /// it appears more than once, the last match in enumeration order wins. heroSortDic.Add throws
    /// if two heroes share a uid.
    /// </summary>
    private void SetHeroList()
    {
        HeroProxy proxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        List<HeroBaseInfo> data = new List<HeroBaseInfo>(proxy.heroBaseInfo.Values);
        heroSortDic = new Dictionary<ulong, TopArenaProxy.TopArenaHeroBase>();
        data.Sort(new Comparison<HeroBaseInfo>(CommonDefine.SortHeroList));
        topArenaHeroBaseList = new List<TopArenaProxy.TopArenaHeroBase>();
        for (int i = 0; i < data.Count; i++)
        {
            TopArenaProxy.TopArenaHeroBase thb = new TopArenaProxy.TopArenaHeroBase();
            thb.heroBase = data[i];
            foreach (var item in currentEmbattlePos)
            {
                for (int j = 0; j < item.Value.Length; j++)
                {
                    if (item.Value[j] == data[i].heroUid)
                    {



                        switch (embattleFightType)
                        {
                            case TopArenaProxy.FightType.one:
                                break;
                            case TopArenaProxy.FightType.three:
                            case TopArenaProxy.FightType.six:

                                break;
                        }

                        thb.pos = j;

                        thb.embattleType = item.Key;

                    }
                }
            }
            // Leaders stay in heroSortDic so slots can still draw them, but are left out of the
            // list so they cannot be picked from it.
            if (thb.heroBase.is_leader == false)
            {
                topArenaHeroBaseList.Add(thb);
            }
            heroSortDic.Add(data[i].heroUid, thb);

        }
        NewShowHeroItem(topArenaHeroBaseList);
    }
    #endregion

    #region Wrap

    /// <summary>
    /// Sizes the wrap: the row count is the hero count divided by heroes per row, rounded up.
    /// Example with 5 per row: 13 heroes → 13 % 5 = 3, (13 + 2) / 5 = 3 rows; 10 heroes → 2 rows; 0
    /// heroes → 0 rows.
    /// </summary>
    private void NewShowHeroItem(List<TopArenaProxy.TopArenaHeroBase> hero)
    {
        EachTypeNum = wrap.EachPageNum;
        EachTypeSpacing = wrap.EachPageSpacing;
        num = hero.Count;

        if (num % EachTypeNum == 0)
        {
            wrap.maxNum = num / EachTypeNum;
        }
        else
        {
            wrap.maxNum = (num + (EachTypeNum - num % EachTypeNum)) / EachTypeNum;
        }

        if (num <= EachTypeNum && num > 0)
        {
            wrap.maxNum = 1;
        }

        wrap.first = 0f;
        wrap.updateItemCallback = InitHeroItemDataMain;
        wrap.Reset(false);
        // With 4 rows or fewer, scrolling is turned off.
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
    /// Fills one wrap row. The row's "Item" child is the first cell and its siblings Item0 …
    /// Item(EachTypeNum−2) are the rest; any missing one is cloned from Item and shifted right by
    /// (i+1)·EachTypeSpacing. Example: 5 per row with spacing 120 → Item0 at +120 … Item3 at +480.
    /// Row 2 then covers heroes 10–14: Item shows 10 and Item0–Item3 show 11–14, and cells at or
    /// past num are hidden.
    /// </summary>
    private void InitHeroItemDataMain(GameObject item, int index)
    {
        List<bool> blist = new List<bool>();
        GameObject obj = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").gameObject;
        List<GameObject> glist = new List<GameObject>();
        for (int i = 0; i < EachTypeNum - 1; i++)
        {
            blist.Add(false);
        }
        Transform ts = obj.transform.parent;
        for (int i = 0; i < ts.childCount; i++)
        {
            GameObject gm = ts.GetChild(i).gameObject;
            for (int j = 0; j < EachTypeNum; j++)
            {
                if (gm.name.Contains("Item" + j))
                {
                    blist[j] = true;
                    glist.Add(gm);
                }
            }
        }
        for (int i = 0; i < blist.Count; i++)
        {
            if (!blist[i])
            {
                GameObject clone = Instantiate(obj) as GameObject;
                clone.transform.parent = obj.transform.parent;
                clone.transform.localPosition = new Vector3(obj.transform.localPosition.x + (i + 1) * EachTypeSpacing, obj.transform.localPosition.y, obj.transform.localPosition.z);
                clone.transform.localScale = Vector3.one;
                clone.name = "Item" + i;
                blist[i] = true;
                glist.Add(clone);
            }
        }
        // glist position i shows hero index+i+1, so glist must list Item0, Item1 … in that order;
        // clones created in order under one parent keep the child order matching.
        index *= EachTypeNum;
        InitHeroItemData(obj, index);
        for (int i = 0; i < glist.Count; i++)
        {
            if (index + i + 1 >= num)
            {
                glist[i].SetActive(false);
            }
            else
            {
                glist[i].SetActive(true);
                InitHeroItemData(glist[i], index + i + 1);
            }
        }
    }

    /// <summary>
    /// Draws a list cell for topArenaHeroBaseList[index]. It fills a child named BtnIcon or creates
    /// the icon, sets level, grade, star and name, then lets SetOneIconItem or SetMoreIconItem
    /// choose the click handler and cover. The cell's uid, hero id and 1-based pos are stored on
    /// its UI_EmbattleHeroItem for the click handlers.
    /// </summary>
    private void InitHeroItemData(GameObject item, int index)
    {

        // The cell's own label shows its list index.
        item.GetComponent<UILabel>().text = index.ToString();
        bool bl = false;
        GameObject icon = null;
        Transform ts = item.transform;
        TopArenaProxy.TopArenaHeroBase thb = new TopArenaProxy.TopArenaHeroBase();
        thb = topArenaHeroBaseList[index];
        for (int i = 0; i < ts.childCount; i++)
        {
            GameObject g = ts.GetChild(i).gameObject;
            if (g.name.Contains("BtnIcon"))
            {
                icon = Game.GetResourceManager().GetIconByKey(g, (int)thb.heroBase.skinID, IconType.HeroIcon, 10, IconSize.Thick);
                bl = true;
            }
        }
        if (!bl)
        {
            icon = Game.GetResourceManager().GetIconByKey(icon, (int)thb.heroBase.skinID, IconType.HeroIcon, 10, IconSize.Thick);

        }
        icon.GetComponent<UIIconManager>().SetPlayerIcon((int)thb.heroBase.skinID, CampProxy.mLastSelfRank);
        icon.transform.parent = item.transform;
        icon.transform.localPosition = Vector3.zero;
        icon.transform.localScale = Vector3.one;
        icon.name = "BtnIcon";
        icon.GetComponent<BoxCollider>().enabled = false;
        icon.GetComponent<UIIconManager>().ShowCheckedFrame(false);
        icon.GetComponent<UIIconManager>().SetNewHeroLv(thb.heroBase.heroLevel);
        icon.GetComponent<UIIconManager>().SetNewHeroQuantity((int)thb.heroBase.grade);
        icon.GetComponent<UIIconManager>().SetStar(thb.heroBase.Star);
        icon.GetComponent<UIIconManager>().ActiveIconName(true);


        EmbattleProxy proxy = Facade.Instance.RetrieveProxy(EmbattleProxy.NAME) as EmbattleProxy;
        UISprite troopsSp = PublicFunction.GetComponentByLocalPath<UISprite>(item, "Troops");
        // Badge and pos depend on the type. One: form id minus 30, so form 33 gives badge 3 and
        // pos 3. Six: form id minus 38 (39 → 1). Three: form id minus 35 (36 → 1). For three and
        // six, pos is the 0-based slot plus one. For heroes in no form, the icon setup hides the
        // badge.
        switch (embattleFightType)
        {
            case TopArenaProxy.FightType.one:
                SetOneIconItem(item, icon, thb);
                item.GetComponent<UI_EmbattleHeroItem>().pos = (int)thb.embattleType - 30;
                troopsSp.spriteName = TroopsSprName((int)thb.embattleType - 30);
                break;
            case TopArenaProxy.FightType.six:
                troopsSp.spriteName = TroopsSprName((int)thb.embattleType - 38);
                SetMoreIconItem(item, icon, thb);
                item.GetComponent<UI_EmbattleHeroItem>().pos = thb.pos + 1;
                break;
            case TopArenaProxy.FightType.three:
                SetMoreIconItem(item, icon, thb);
                item.GetComponent<UI_EmbattleHeroItem>().pos = thb.pos + 1;
                troopsSp.spriteName = TroopsSprName((int)thb.embattleType - 35);
                break;


        }
        troopsSp.MakePixelPerfect();

        item.GetComponent<UI_EmbattleHeroItem>().uid = thb.heroBase.heroUid;
        item.GetComponent<UI_EmbattleHeroItem>().tid =  thb.heroBase.heroData.HeroID;
    }

    /// <summary>
    /// Badge sprite name for a 1-based troop number, e.g. 2 → "SG_UI_BTOPPVP_2".
    /// </summary>
    private string TroopsSprName(int index)
    {
        return string.Format("SG_UI_BTOPPVP_{0}", index);
    }

    /// <summary>
    /// In the one type any hero in any form counts as placed: its cell gets MSGUnBattle, a cover
    /// and the troop badge. Every other hero gets MSGUpBattle and no badge.
    /// </summary>
    private void SetOneIconItem(GameObject go, GameObject icon, TopArenaProxy.TopArenaHeroBase heroBase)
    {
        bool bl = false;
        foreach (var item in currentEmbattlePos)
        {
            for (int i = 0; i < item.Value.Length; i++)
            {
                if (item.Value[i] != 0 && heroBase.heroBase.heroUid == item.Value[i])
                {
                    bl = true;
                    UIEventListener.Get(go).onClick = MSGUnBattle;
                    icon.GetComponent<UIIconManager>().EmbattleCover(true);
                    icon.GetComponent<UIIconManager>().ShowIfBattle(false);

                    UISprite troopsSp = PublicFunction.GetComponentByLocalPath<UISprite>(go, "Troops");
                    troopsSp.gameObject.SetActive(true);
                }
            }
        }
        if (!bl)
        {
            UIEventListener.Get(go).onClick = MSGUpBattle;
            icon.GetComponent<UIIconManager>().EmbattleCover(false);
            icon.GetComponent<UIIconManager>().ShowIfBattle(false);
            UISprite troopsSp = PublicFunction.GetComponentByLocalPath<UISprite>(go, "Troops");
            troopsSp.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// A hero in the active form can be removed from the list through MSGUnBattle. A hero in
    /// another troop of the same type is covered and loses its click handler, so it cannot also be
    /// added to this troop. Anyone else gets MSGUpBattle.
    /// </summary>
    private void SetMoreIconItem(GameObject go, GameObject icon, TopArenaProxy.TopArenaHeroBase heroBase)
    {
        bool bl = false;
        foreach (var item in currentEmbattlePos)
        {
            for (int i = 0; i < item.Value.Length; i++)
            {
                if (item.Value[i] == heroBase.heroBase.heroUid)
                {
                    bl = true;
                    if (item.Key == (uint)embattleType)
                    {
                        bl = true;
                        UIEventListener.Get(go).onClick = MSGUnBattle; ;
                        icon.GetComponent<UIIconManager>().EmbattleCover(true);
                        icon.GetComponent<UIIconManager>().ShowIfBattle(false);
                        UISprite troopsSp = PublicFunction.GetComponentByLocalPath<UISprite>(go, "Troops");
                        troopsSp.gameObject.SetActive(true);
                    }
                    else
                    {
                        bl = true;
                        UIEventListener.Get(go).onClick = null;
                        icon.GetComponent<UIIconManager>().EmbattleCover(true);
                        icon.GetComponent<UIIconManager>().ShowIfBattle(false);
                        UISprite troopsSp = PublicFunction.GetComponentByLocalPath<UISprite>(go, "Troops");
                        troopsSp.gameObject.SetActive(true);
                    }
                }
            }
        }
        if (!bl)
        {
            UIEventListener.Get(go).onClick = MSGUpBattle;
            icon.GetComponent<UIIconManager>().EmbattleCover(false);
            icon.GetComponent<UIIconManager>().ShowIfBattle(false);
            UISprite troopsSp = PublicFunction.GetComponentByLocalPath<UISprite>(go, "Troops");
            troopsSp.gameObject.SetActive(false);
        }
    }
    #endregion

    #region 条目事件

    /// <summary>
    /// Adds the clicked list hero to the line-up. At the cap it only warns and flashes every slot.
    /// Otherwise the hero must pass embattleHeroCountMeet: the one type puts it into the first form
    /// whose slots are all zero, three and six into a free slot of the active form chosen by job.
    /// Each placement draws the slot, flies a copy in, updates sum, totalForce, the tab count and
    /// currentEmbattlePos, and animates the power label; the cell's handler then becomes
    /// MSGUnBattle.
    /// </summary>
    private void MSGUpBattle(GameObject go)
    {
        int heronumber = 0;
        if (sum >= MaxSum)
        {
            Game.GetAudioManager().PlayUIAudio(1002, 0);
            // Clamped so a count that went past the cap reads as exactly full.
            sum = MaxSum;
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("FormEro000003"));
            switch (embattleFightType)
            {
                case TopArenaProxy.FightType.one:
                    for (int i = 0; i < efpOne.Length; i++)
                    {
                        efpOne[i].EffOne(twoTime);
                    }
                    break;
                case TopArenaProxy.FightType.three:
                case TopArenaProxy.FightType.six:
                    for (int i = 0; i < efpMore.Length; i++)
                    {
                        efpMore[i].EffOne(twoTime);
                    }
                    break;
            }
            return;
        }
        else
        {
            Game.GetAudioManager().PlayUIAudio(700013, 0);
        }
        // The Hero table row comes from the cell's template id; its Job decides both the quota
        // check and the slot search.
        Hero hero = DBStore.instance.getHero(go.GetComponent<UI_EmbattleHeroItem>().tid);
        HeroProxy proxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;

        if (embattleHeroCountMeet(hero.HeroID))
        {
            if (embattleFightType == TopArenaProxy.FightType.one)
            {
                // The chosen form is the first, in dictionary enumeration order, whose six slots
                // are all 0; the hero goes into index 1 of its array and into efpOne[form id −
                // 31]. Example: forms 31 and 32 taken, 33 empty → efpOne[2], cell pos 3.
                foreach (var item in currentEmbattlePos)
                {
                    bool bl = false;
                    for (int i = 0; i < item.Value.Length; i++)
                    {
                        if (item.Value[i] != 0)
                        {
                            bl = true;
                            break;
                        }
                    }
                    if (!bl)
                    {
                        SetOneEmbattlePosData((int)item.Key - 31, heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].heroBase);
                        SetMoveEmbattlePos(go.transform.position, (int)item.Key - 31, heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].heroBase, efpOne[(int)item.Key - 31]);
                        sum++;
                        totalForce += heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].heroBase.maxfighting;
                        // heronumber is the change since the last finished animation. Example:
                        // originalFight 1000 and a hero of 250 → totalForce 1250, the tween runs 0
                        // → 250, the label goes 1000 → 1250, and FightMoveOver then stores 1250.
                        heronumber = (int)(totalForce - originalFight);
                        // A running tween is stopped by name first so two counters never write the
                        // label at the same time.
                        Component[] com = gameObject.GetComponents(typeof(iTween));
                        if (com.Length > 0)
                        {
                            iTween.StopByName(gameObject, "MoveMaxFightValue");
                        }
                        // iTween finds MoveMaxFightValue and FightMoveOver by name, so renaming
                        // those methods breaks the animation without any compile error.
                        iTween.ValueTo(gameObject, iTween.Hash("name", "MoveMaxFightValue", "from", 0, "to", heronumber, "time", .5, "onupdate", "MoveMaxFightValue", "oncomplete", "FightMoveOver", "oncompleteparams", totalForce));
                        GameObject num = PublicFunction.GetComponentByLocalPath<Transform>(TroopBtnS[(int)embattleTroop - 1].gameObject, "Num").gameObject;
                        num.GetComponent<UILabel>().text = "[b]" + sum + "/" + MaxSum;
                        currentEmbattlePos[item.Key][1] = go.GetComponent<UI_EmbattleHeroItem>().uid;
                        efpOne[(int)item.Key - 31].EffOne(oneTime);
                        go.GetComponent<UI_EmbattleHeroItem>().pos = (int)item.Key - 30;


                        break;

                    }
                }
            }
            else
            {
                // Jobs 1 and 2 take the first free slot from 0 to 5. Jobs 3–5 try slots 3–5 first
                // and fall back to 0–2. Example: slots 3 and 4 full and 5 free → a job 4 hero
                // takes slot 5, cell pos 6.
                switch (hero.Job)
                {
                    case 1:
                    case 2:
                        for (int i = 0; i < 6; i++)
                        {
                            if (currentEmbattlePos[(uint)embattleType][i] == 0)
                            {
                                SetMoreEmbattlePosData(i, heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].heroBase);
                                // SetMoveEmbattlePos must follow SetMoreEmbattlePosData: it hides
                                // the slot item just created until the flying copy arrives, and
                                // would fail on a null item.
                                SetMoveEmbattlePos(go.transform.position, i, heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].heroBase, efpMore[i]);
                                sum++;
                                totalForce += heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].heroBase.maxfighting;
                                heronumber = (int)(totalForce - originalFight);
                                Component[] com = gameObject.GetComponents(typeof(iTween));
                                if (com.Length > 0)
                                {
                                    iTween.StopByName(gameObject, "MoveMaxFightValue");
                                }
                                iTween.ValueTo(gameObject, iTween.Hash("name", "MoveMaxFightValue", "from", 0, "to", heronumber, "time", .5, "onupdate", "MoveMaxFightValue", "oncomplete", "FightMoveOver", "oncompleteparams", totalForce));
                                GameObject num = PublicFunction.GetComponentByLocalPath<Transform>(TroopBtnS[(int)embattleTroop - 1].gameObject, "Num").gameObject;
                                num.GetComponent<UILabel>().text = "[b]" + sum + "/" + MaxSum;

                                currentEmbattlePos[(uint)embattleType][i] = go.GetComponent<UI_EmbattleHeroItem>().uid;
                                efpMore[i].EffOne(oneTime);
                                go.GetComponent<UI_EmbattleHeroItem>().pos = i + 1;
                                break;
                            }
                        }
                        break;
                    case 3:
                    case 4:
                    case 5:

                        bool blst = false;
                        for (int i = 3; i < 6; i++)
                        {
                            if (currentEmbattlePos[(uint)embattleType][i] == 0)
                            {
                                blst = true;
                                SetMoreEmbattlePosData(i, heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].heroBase);
                                SetMoveEmbattlePos(go.transform.position, i, heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].heroBase, efpMore[i]);
                                sum++;
                                totalForce += heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].heroBase.maxfighting;
                                heronumber = (int)(totalForce - originalFight);
                                Component[] com = gameObject.GetComponents(typeof(iTween));
                                if (com.Length > 0)
                                {
                                    iTween.StopByName(gameObject, "MoveMaxFightValue");
                                }
                                iTween.ValueTo(gameObject, iTween.Hash("name", "MoveMaxFightValue", "from", 0, "to", heronumber, "time", .5, "onupdate", "MoveMaxFightValue", "oncomplete", "FightMoveOver", "oncompleteparams", totalForce));
                                GameObject num = PublicFunction.GetComponentByLocalPath<Transform>(TroopBtnS[(int)embattleTroop - 1].gameObject, "Num").gameObject;
                                num.GetComponent<UILabel>().text = "[b]" + sum + "/" + MaxSum;
                                currentEmbattlePos[(uint)embattleType][i] = go.GetComponent<UI_EmbattleHeroItem>().uid;
                                go.GetComponent<UI_EmbattleHeroItem>().pos = i + 1;
                                efpMore[i].EffOne(oneTime);
                                break;
                            }
                        }
                        if (!blst)
                        {
                            for (int i = 0; i < 3; i++)
                            {
                                if (currentEmbattlePos[(uint)embattleType][i] == 0)
                                {
                                    SetMoreEmbattlePosData(i, heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].heroBase);
                                    SetMoveEmbattlePos(go.transform.position, i, heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].heroBase, efpMore[i]);
                                    sum++;
                                    totalForce += heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].heroBase.maxfighting;
                                    heronumber = (int)(totalForce - originalFight);
                                    Component[] com = gameObject.GetComponents(typeof(iTween));
                                    if (com.Length > 0)
                                    {
                                        iTween.StopByName(gameObject, "MoveMaxFightValue");
                                    }
                                    iTween.ValueTo(gameObject, iTween.Hash("name", "MoveMaxFightValue", "from", 0, "to", heronumber, "time", .5, "onupdate", "MoveMaxFightValue", "oncomplete", "FightMoveOver", "oncompleteparams", totalForce));
                                    GameObject num = PublicFunction.GetComponentByLocalPath<Transform>(TroopBtnS[(int)embattleTroop - 1].gameObject, "Num").gameObject;
                                    num.GetComponent<UILabel>().text = "[b]" + sum + "/" + MaxSum;

                                    currentEmbattlePos[(uint)embattleType][i] = go.GetComponent<UI_EmbattleHeroItem>().uid;
                                    efpMore[i].EffOne(oneTime);
                                    go.GetComponent<UI_EmbattleHeroItem>().pos = i + 1;
                                    break;
                                }
                            }
                        }
                        break;
                }
            }
            UIEventListener.Get(go).onClick = MSGUnBattle;
        }
        else
        {
            // Rejected: noEmabttleBl true means the job is allowed but its quota is used up, false
            // means the job is not allowed in this format.
            if (noEmabttleBl)
            {
                // === 已达到部队携带人数上限 == //
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Des0xDC06"));

            }
            else
            {
                //== 该类型武将无法上阵 == //
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("WuShuang000057"));
            }
            return;
        }
        // Redraws the placeholders and list cells so covers and handlers follow the new line-up.
        ShowNoIcon();
        wrap.RefreshList();
    }

    /// <summary>
    /// Removes a hero, reached either from a formation slot that holds one (EmbattleFormationPos)
    /// or from a placed list cell (UI_EmbattleHeroItem). Leaders stay: a slot click warns and
    /// flashes, a list click only plays an error sound. Otherwise a copy fades out from the slot,
    /// the slot item and ids are cleared, the hero's entry in currentEmbattlePos is zeroed, and
    /// sum, totalForce, the tab count and the power animation are updated.
    /// </summary>
    private void MSGUnBattle(GameObject go)
    {
        int heronumber = 0;
        if (go.GetComponent<EmbattleFormationPos>() != null && go.GetComponent<EmbattleFormationPos>().muid != 0)
        {
            if (heroSortDic[go.GetComponent<EmbattleFormationPos>().muid].heroBase.is_leader)
            {
                Game.GetAudioManager().PlayUIAudio(1002, 0);
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("FormEro000001"));
                efpMore[go.GetComponent<EmbattleFormationPos>().pos - 1].EffOne(twoTime);
                return;
            }
            else
            {
                Game.GetAudioManager().PlayUIAudio(700014, 0);
                if (embattleFightType == TopArenaProxy.FightType.one)
                {
                    SetMoveEmbattleOver(efpOne[go.GetComponent<EmbattleFormationPos>().pos - 1].transform.position, heroSortDic[go.GetComponent<EmbattleFormationPos>().muid].heroBase);
                   
                }
                else
                {
                    SetMoveEmbattleOver(efpMore[go.GetComponent<EmbattleFormationPos>().pos - 1].transform.position, heroSortDic[go.GetComponent<EmbattleFormationPos>().muid].heroBase);
                    
                }
                DestroyImmediate(go.GetComponent<EmbattleFormationPos>().item);
                go.GetComponent<EmbattleFormationPos>().item = null;
                ulong uid = go.GetComponent<EmbattleFormationPos>().muid;
                go.GetComponent<EmbattleFormationPos>().muid = 0;
                go.GetComponent<EmbattleFormationPos>().mtid = 0;
                if (embattleFightType == TopArenaProxy.FightType.one)
                {
                    
                    efpOne[go.GetComponent<EmbattleFormationPos>().pos - 1].GetComponent<TopArenaEmbattleItemMove>().uid = 0;
                    efpOne[go.GetComponent<EmbattleFormationPos>().pos - 1].GetComponent<TopArenaEmbattleItemMove>().tid = 0;
                    // One type: slot pos p belongs to form p + 30 and the hero sits at index 1,
                    // e.g. pos 2 → form 32. Other types: index pos − 1 of the active form.
                    currentEmbattlePos[(uint)(go.GetComponent<EmbattleFormationPos>().pos + 30)][1] = 0;
                }
                else
                {
                    efpMore[go.GetComponent<EmbattleFormationPos>().pos - 1].GetComponent<TopArenaEmbattleItemMove>().uid = 0;
                    efpMore[go.GetComponent<EmbattleFormationPos>().pos - 1].GetComponent<TopArenaEmbattleItemMove>().tid = 0;
                    currentEmbattlePos[(uint)embattleType][go.GetComponent<EmbattleFormationPos>().pos - 1] = 0;
                }
                sum--;
                GameObject num = PublicFunction.GetComponentByLocalPath<Transform>(TroopBtnS[(int)embattleTroop - 1].gameObject, "Num").gameObject;
                num.GetComponent<UILabel>().text = "[b]" + sum + "/" + MaxSum;
                totalForce -= heroSortDic[uid].heroBase.maxfighting;
                heronumber = (int)(totalForce - originalFight);
                Component[] com = gameObject.GetComponents(typeof(iTween));
                if (com.Length > 0)
                {
                    iTween.StopByName(gameObject, "MoveMaxFightValue");
                }
                iTween.ValueTo(gameObject, iTween.Hash("name", "MoveMaxFightValue", "from", 0, "to", heronumber, "time", .5, "onupdate", "MoveMaxFightValue", "oncomplete", "FightMoveOver", "oncompleteparams", totalForce));

            }
        }
        if (go.GetComponent<UI_EmbattleHeroItem>() != null)
        {
            Debug.Log(go.GetComponent<UI_EmbattleHeroItem>().uid);
            if (heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].heroBase.is_leader == false)
            {
                Game.GetAudioManager().PlayUIAudio(1001, 0);
                Debug.Log(go.GetComponent<UI_EmbattleHeroItem>().pos + ">>>>>>>>>>>>>" + go.GetComponent<UI_EmbattleHeroItem>().uid);
                // HeroPos gives the hero's 1-based position in the current line-up, which locates
                // the slot to clear.
                if (embattleFightType == TopArenaProxy.FightType.one)
                {
                    SetMoveEmbattleOver(efpOne[HeroPos(go.GetComponent<UI_EmbattleHeroItem>().uid) - 1].transform.position, heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].heroBase);
                    DestroyImmediate(efpOne[HeroPos(go.GetComponent<UI_EmbattleHeroItem>().uid) - 1].item);
                    efpOne[HeroPos(go.GetComponent<UI_EmbattleHeroItem>().uid) - 1].item = null;
                    efpOne[HeroPos(go.GetComponent<UI_EmbattleHeroItem>().uid) - 1].muid = 0;
                    efpOne[HeroPos(go.GetComponent<UI_EmbattleHeroItem>().uid) - 1].mtid = 0;
                    efpOne[HeroPos(go.GetComponent<UI_EmbattleHeroItem>().uid) - 1].EffOne(oneTime);
                    currentEmbattlePos[(uint)(HeroPos(go.GetComponent<UI_EmbattleHeroItem>().uid) + 30)][1] = 0;

                }
                else
                {
                    SetMoveEmbattleOver(efpMore[HeroPos(go.GetComponent<UI_EmbattleHeroItem>().uid) - 1].transform.position, heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].heroBase);
                    DestroyImmediate(efpMore[HeroPos(go.GetComponent<UI_EmbattleHeroItem>().uid) - 1].item);
                    efpMore[HeroPos(go.GetComponent<UI_EmbattleHeroItem>().uid) - 1].item = null;
                    efpMore[HeroPos(go.GetComponent<UI_EmbattleHeroItem>().uid) - 1].muid = 0;
                    efpMore[HeroPos(go.GetComponent<UI_EmbattleHeroItem>().uid) - 1].mtid = 0;
                    efpMore[HeroPos(go.GetComponent<UI_EmbattleHeroItem>().uid) - 1].EffOne(oneTime);
                    currentEmbattlePos[(uint)embattleType][HeroPos(go.GetComponent<UI_EmbattleHeroItem>().uid) - 1] = 0;
                }
                sum--;
                totalForce -= heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].heroBase.maxfighting;
                heronumber = (int)(totalForce - originalFight);
                Component[] com = gameObject.GetComponents(typeof(iTween));
                if (com.Length > 0)
                {
                    iTween.StopByName(gameObject, "MoveMaxFightValue");
                }
                iTween.ValueTo(gameObject, iTween.Hash("name", "MoveMaxFightValue", "from", 0, "to", heronumber, "time", .5, "onupdate", "MoveMaxFightValue", "oncomplete", "FightMoveOver", "oncompleteparams", totalForce));
                GameObject num = PublicFunction.GetComponentByLocalPath<Transform>(TroopBtnS[(int)embattleTroop - 1].gameObject, "Num").gameObject;
                num.GetComponent<UILabel>().text = "[b]" + sum + "/" + MaxSum;
            }
            else
            {
                Game.GetAudioManager().PlayUIAudio(1002, 0);
            }
        }
        ShowNoIcon();
        wrap.RefreshList();
    }

    /// <summary>
    /// Returns the hero's 1-based position: in the one type, form id − 30 of the form holding it
    /// (form 34 → 4); otherwise slot index + 1 in the active form. Returns 0 when the uid is not
    /// placed; with several matches the last one wins.
    /// </summary>
    private int HeroPos(ulong uid)
    {
        int po = 0;
        switch (embattleFightType)
        {
            case TopArenaProxy.FightType.one:

                foreach (var item in currentEmbattlePos)
                {
                    for (int i = 0; i < item.Value.Length; i++)
                    {
                        if (item.Value[i] == uid)
                        {
                            po = (int)item.Key - 30;
                        }
                    }
                }
                break;
            case TopArenaProxy.FightType.three:
            case TopArenaProxy.FightType.six:
                ulong[] cae = currentEmbattlePos[(uint)embattleType];
                for (int i = 0; i < cae.Length; i++)
                {
                    if (cae[i] == uid)
                    {
                        po = i + 1;
                    }
                }
                break;
        }
        return po;
    }
    #endregion

    /// <summary>
    /// Returns an active clone of the heroItem template; the caller parents and positions it.
    /// </summary>
    private GameObject EmbattleHeroItem(int tid)
    {
        GameObject clone = null;

        clone = Instantiate(heroItem.gameObject) as GameObject;

        clone.SetActive(true);
        return clone;

    }
    /// <summary>
    /// True when at least one uid is non-zero.
    /// </summary>
    private bool JudgeNoAllZero(ulong[] uids)
    {
        bool bl = false;
        for (int i = 0; i < uids.Length; i++)
        {
            if (uids[i] != 0)
            {
                bl = true;
            }
        }
        return bl;
    }

    /// <summary>
    /// True when the array already holds PlayerProxy.mainRoleID; callers force the main role into
    /// slot 1 when it returns false.
    /// </summary>
    private bool JudgeNoMainHero(ulong[] uids)
    {
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        bool bl = false;

        for (int i = 0; i < uids.Length; i++)
        {
            if (uids[i] == playerProxy.mainRoleID)
            {
                bl = true;
            }
        }
        return bl;
    }
    /// <summary>
    /// 判断武将是合法
    /// </summary>
    /// <param name="uid"></param>
    public bool embattleHeroCountMeet(int uid)
    {
        // Checks the hero's job against the format's JoinJob list. For the matching job, sum3
        // takes its allowed count and, outside the one type, sum2 counts entries of the active
        // form that DBStore resolves to a hero of that job; the hero passes only if sum2 < sum3.
        // Example: count 2 with two such heroes placed → 2 < 2 fails. A job not in the list leaves
        // sum3 at 0, so it fails with noEmabttleBl false. In the one type sum2 stays 0, so any
        // listed job with a count above 0 passes.
        bool bl = false;
        noEmabttleBl = false;

        Hero hero = DBStore.instance.getHero(uid);
        PeakArenaFormat pf = DBStore.instance.getPeakArenaFormat((int)embattleFightType);
        int sum2 = 0;
        int sum3 = 0;
        for (int i = 0; i < pf.JoinJob.Count; i++)
        {
            if (hero.Job == pf.JoinJob[i].id)
            {
                bl = true;
                noEmabttleBl = true;
                sum3 = pf.JoinJob[i].count;
                if (embattleFightType != TopArenaProxy.FightType.one)
                {
                    ulong[] uids = currentEmbattlePos[(uint)embattleType];
                    for (int j = 0; j < uids.Length; j++)
                    {
                        if (DBStore.instance.getHero((int)uids[j]) != null && DBStore.instance.getHero((int)uids[j]).Job == pf.JoinJob[i].id)
                        {
                            sum2++;
                        }
                    }
                }
            }
        }
        if (sum2 < sum3)
        {
            bl = true;
        }
        else
        {
            bl = false;
        }
        return bl;
    }


    // 设置武将位置

    private void SetMoveEmbattlePos(Vector3 oright, int i, HeroBaseInfo info, EmbattleFormationPos efp)
    {
        // Flies a copy of the hero from oright, the list cell's world position, to slot efp in 0.3
        // s. The slot's own item is hidden during the flight, so efp.item must already exist;
        // MoveOverItem shows it again and destroys the copy. The copy's pos is the 0-based slot
        // index i, which MoveOverItem uses to index efpOne or efpMore.
        heroNum = i;
        itemInfo = info;
        GameObject obj = EmbattleHeroItem((int)info.skinID);
        obj.gameObject.SetActive(true);

        GameObject btn = null;
        Transform ts = obj.GetComponent<Transform>();


        btn = Game.GetResourceManager().GetIconByKey(btn, (int)info.skinID, IconType.HeroIcon, 10, IconSize.Thick);
        btn.transform.parent = obj.transform;
        btn.transform.localScale = Vector3.one;
        btn.GetComponent<UIIconManager>().SetNewHeroLv(info.heroLevel);

        btn.GetComponent<UIIconManager>().SetNewHeroQuantity((int)info.grade);
        btn.GetComponent<UIIconManager>().SetPlayerIcon((int)info.skinID, CampProxy.mLastSelfRank);
        btn.GetComponent<BoxCollider>().enabled = false;
        btn.GetComponent<UIIconManager>().SetStar(info.Star);
        obj.GetComponent<UI_EmbattleHeroItem>().pos = i;
        if (info.is_leader)
        {
            obj.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = "SG_UI_BGeneral_ZJBar";
            obj.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
            btn.transform.localPosition = new Vector3(0, 4, 0);
        }
        else
        {
            obj.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = "SG_UI_BGeneral_ZJBar";
            obj.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
            btn.transform.localPosition = new Vector3(0, 4, 0);
        }

        obj.transform.parent = movePar.transform;
        obj.transform.localScale = Vector3.one;
        obj.transform.position = oright;
        efp.item.gameObject.SetActive(false);
        Hashtable ht = new Hashtable();
        ht.Add("position", this.transform.InverseTransformPoint(efp.transform.position));
        ht.Add("time", .3f);
        ht.Add("islocal", true);
        ht.Add("oncomplete", "MoveOverItem");
        ht.Add("oncompletetarget", this.gameObject);
        ht.Add("oncompleteparams", obj);
        iTween.MoveTo(obj, ht);
        Debug.Log("Oright>>>>" + oright + "Pos>>>>>>>>>>" + efp.transform.localPosition);
    }
    /// <summary>
    /// Leave effect for a removed hero: a copy appears at the slot position oright, fades every
    /// widget to alpha 0 and shrinks to 0.8 over 0.3 s while moving to x 0 at the same height, then
    /// MoveOverItemOver destroys it. Slots and line-up data are not touched.
    /// </summary>
    private void SetMoveEmbattleOver(Vector3 oright, HeroBaseInfo info)
    {
        GameObject obj = EmbattleHeroItem((int)info.skinID);
        obj.gameObject.SetActive(true);
        GameObject btn = null;
        Transform ts = obj.GetComponent<Transform>();
        bool isBtn = false;

        btn = Game.GetResourceManager().GetIconByKey(btn, (int)info.skinID, IconType.HeroIcon, 10, IconSize.Thick);
        btn.transform.parent = obj.transform;
        btn.transform.localScale = Vector3.one;
        btn.GetComponent<UIIconManager>().SetNewHeroLv(info.heroLevel);

        btn.GetComponent<UIIconManager>().SetNewHeroQuantity((int)info.grade);
        btn.GetComponent<UIIconManager>().SetPlayerIcon((int)info.skinID, CampProxy.mLastSelfRank);
        btn.GetComponent<BoxCollider>().enabled = false;
        btn.GetComponent<UIIconManager>().SetStar(info.Star);
        if (info.is_leader)
        {
            obj.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = "SG_UI_BGeneral_ZJBar";
            obj.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
            btn.transform.localPosition = new Vector3(0, 4, 0);
        }
        else
        {
            obj.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = "SG_UI_BGeneral_ZJBar";
            obj.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
            btn.transform.localPosition = new Vector3(0, 4, 0);
        }

        obj.transform.parent = movePar.transform;
        obj.transform.localScale = Vector3.one;
        obj.transform.position = oright;
        Transform[] cus = obj.GetComponentsInChildren<Transform>();
        for (int i = 0; i < cus.Length; i++)
        {
            if (cus[i].GetComponent<UIWidget>() != null)
            {
                TweenAlpha.Begin(cus[i].gameObject, 0.3f, 0.0f);
            }
        }
        TweenScale.Begin(obj, 0.3f, new Vector3(0.8f, 0.8f, 0.8f));
        Hashtable ht = new Hashtable();
        ht.Add("position", this.transform.InverseTransformPoint(new Vector3(0, oright.y, 0)));
        ht.Add("time", .3f);
        ht.Add("islocal", true);
        ht.Add("oncomplete", "MoveOverItemOver");
        ht.Add("oncompletetarget", this.gameObject);
        ht.Add("oncompleteparams", obj);
        iTween.MoveTo(obj, ht);
    }
    /// <summary>
    /// iTween completion target for SetMoveEmbattleOver; destroys the faded copy.
    /// </summary>
    private void MoveOverItemOver(GameObject go)
    {
        Debug.Log(">>>>>>>>>>>>>>" + go.name);
        Destroy(go);
    }

    /// <summary>
    /// While sum is below MaxSum, every slot without an item shows the empty marker; once the cap
    /// is reached all markers are hidden.
    /// </summary>
    private void ShowNoIcon()
    {
        if (embattleFightType == TopArenaProxy.FightType.one)
        {
            if (sum < MaxSum)
            {
                for (int i = 0; i < efpOne.Length; i++)
                {
                    if (efpOne[i].item == null)
                    {
                        efpOne[i].noIcon.gameObject.SetActive(true);
                    }
                }
            }
            else
            {
                for (int i = 0; i < efpOne.Length; i++)
                {
                    efpOne[i].noIcon.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            if (sum < MaxSum)
            {
                for (int i = 0; i < efpMore.Length; i++)
                {
                    if (efpMore[i].item == null)
                    {
                        efpMore[i].noIcon.gameObject.SetActive(true);
                    }
                }
            }
            else
            {
                for (int i = 0; i < efpMore.Length; i++)
                {
                    efpMore[i].noIcon.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// iTween completion callback: the final total passed as oncompleteparams becomes the base for
    /// the next animation.
    /// </summary>
    private void FightMoveOver(object value)
    {
        originalFight = Convert.ToInt32(value);
    }
    /// <summary>
    /// iTween completion for SetMoveEmbattlePos: shows the slot item again, using the copy's
    /// 0-based pos as the index, then destroys the copy. If the slot was emptied during the flight
    /// its item is null and nothing is shown.
    /// </summary>
    private void MoveOverItem(GameObject go)
    {
        if (embattleFightType == TopArenaProxy.FightType.one)
        {
            if (efpOne[go.GetComponent<UI_EmbattleHeroItem>().pos].item != null)
            {
                efpOne[go.GetComponent<UI_EmbattleHeroItem>().pos].item.gameObject.SetActive(true);
            }
        }
        else
        {
            if (efpMore[go.GetComponent<UI_EmbattleHeroItem>().pos].item != null)
            {
                efpMore[go.GetComponent<UI_EmbattleHeroItem>().pos].item.gameObject.SetActive(true);
            }
        }
        Destroy(go);
    }
    /// <summary>
    /// iTween update callback: a is the tweened change, truncated and added to originalFight, e.g.
    /// originalFight 1000 and a = 125.6 shows 1125 on the label for the current type.
    /// </summary>
    private void MoveMaxFightValue(float a)
    {
        int initializeInt = (int)a;
        if (embattleFightType == TopArenaProxy.FightType.one)
        {
            oneFightLabel.text = string.Format("[b]{0}[-]", originalFight + initializeInt);
        }
        else
        {
            moreFightLabel.text = string.Format("[b]{0}[-]", originalFight + initializeInt);
        }

    }
    /// <summary>
    /// Called from SetTroop and from outside: stores the gift in skill and in skillS at troop − 1,
    /// then shows its icon and name from DBStore. Needs embattleTroop between one and three and an
    /// entry in skillS for it, which holds only in the six type.
    /// </summary>
    public void SetSkillSp(int skill)
    {
        skillObj.SetActive(true);
        this.skill = skill;
        skillS[(int)embattleTroop - 1] = skill;

        GameObject nameObj = PublicFunction.GetComponentByLocalPath<Transform>(skillObj, "Name").gameObject;

        skillObj.GetComponent<UISprite>().spriteName = DBStore.instance.getSkillGift(skill).Icon;
        nameObj.GetComponent<UILabel>().text = Game.GetLanguageByKey(DBStore.instance.getSkillGift(skill).Name);
    }

    #region  下拉按钮设置
    /// <summary>
    /// Highlights or dims type tab 0; TypeBtn2 and TypeBtn3 do the same for tabs 1 and 2.
    /// </summary>
    private void TypeBtn1(bool bl)
    {
        UISprite sp = PublicFunction.GetComponentByLocalPath<UISprite>(TypeBtnS[0], "Sprite");
        if (bl)
        {
            sp.spriteName = "SG_UI_BEmbattle_JOBbtn_2";
        }
        else
        {
            sp.spriteName = "SG_UI_BEmbattle_JOBbtn_1";
        }
    }
    private void TypeBtn2(bool bl)
    {
        UISprite sp = PublicFunction.GetComponentByLocalPath<UISprite>(TypeBtnS[1], "Sprite");
        if (bl)
        {
            sp.spriteName = "SG_UI_BEmbattle_JOBbtn_2";
        }
        else
        {
            sp.spriteName = "SG_UI_BEmbattle_JOBbtn_1";
        }
    }
    private void TypeBtn3(bool bl)
    {
        UISprite sp = PublicFunction.GetComponentByLocalPath<UISprite>(TypeBtnS[2], "Sprite");
        if (bl)
        {
            sp.spriteName = "SG_UI_BEmbattle_JOBbtn_2";
        }
        else
        {
            sp.spriteName = "SG_UI_BEmbattle_JOBbtn_1";
        }
    }
    /// <summary>
    /// Selected or half state for troop tab 0, then resizes the sprite to its image; TroopBtn2 and
    /// TroopBtn3 do the same for tabs 1 and 2.
    /// </summary>
    private void TroopBtn1(bool bl)
    {
        UISprite sp = PublicFunction.GetComponentByLocalPath<UISprite>(TroopBtnS[0], "Sprite");

        if (bl)
        {
            sp.spriteName = "SG_UI_BTOPPVP_tap";
        }
        else
        {
            sp.spriteName = "SG_UI_BTOPPVP_halftap";
        }
        sp.MakePixelPerfect();

    }
    private void TroopBtn2(bool bl)
    {
        UISprite sp = PublicFunction.GetComponentByLocalPath<UISprite>(TroopBtnS[1], "Sprite");

        if (bl)
        {
            sp.spriteName = "SG_UI_BTOPPVP_tap";
        }
        else
        {
            sp.spriteName = "SG_UI_BTOPPVP_halftap";
        }
        sp.MakePixelPerfect();
    }
    private void TroopBtn3(bool bl)
    {
        UISprite sp = PublicFunction.GetComponentByLocalPath<UISprite>(TroopBtnS[2], "Sprite");

        if (bl)
        {
            sp.spriteName = "SG_UI_BTOPPVP_tap";
        }
        else
        {
            sp.spriteName = "SG_UI_BTOPPVP_halftap";
        }
        sp.MakePixelPerfect();
    }
    #endregion

    /// <summary>
    /// Hides the slot item of the hero with this uid; MSGCloseItem shows it again. In the one type
    /// the slot is form id − 31, otherwise the hero's index in the active form. The slot must have
    /// an item.
    /// </summary>
    public void MSGSelectItem(ulong uid)
    {
        if (embattleFightType == TopArenaProxy.FightType.one)
        {
            foreach (var item in currentEmbattlePos)
            {
                for (int i = 0; i < item.Value.Length; i++)
                {
                    if (item.Value[i] == uid)
                    {
                        efpOne[item.Key - 31].item.gameObject.SetActive(false);
                    }
                }
            }
        }
        else
        {
            ulong[] ul = currentEmbattlePos[(uint)embattleType];
            for (int i = 0; i < ul.Length; i++)
            {
                if (uid == ul[i])
                {
                    efpMore[i].item.gameObject.SetActive(false);
                }
            }
        }

    }
    //武将进入阵中
    public void SetHeroEnterCamp(ulong fid, int fpos, int ftid, ulong tid, int tpos, int ttid)
    {

        // Moves hero fid from 1-based slot fpos onto slot tpos, where tid sat (0 if empty). The
        // target slot always flashes, the source only when a hero moves back into it.
        // RefreshEmbattleHero then rewrites both slots, and placeholders and list are refreshed.
        // sum is unchanged because no hero enters or leaves the line-up.
        if (embattleFightType == TopArenaProxy.FightType.one)
        {
            if (tid != 0)
            {

                efpOne[fpos - 1].EffOne(oneTime);
            }
            efpOne[tpos - 1].EffOne(oneTime);
        }
        else
        {
            if (tid != 0)
            {

                efpMore[fpos - 1].EffOne(oneTime);
            }
            efpMore[tpos - 1].EffOne(oneTime);
        }
        RefreshEmbattleHero(fid, fpos, ftid, tid, tpos, ttid);
        ShowNoIcon();
        wrap.RefreshList();
    }

    /// <summary>
    /// Swap: both slot items are destroyed, fid is drawn at tpos and tid at fpos, or fpos is
    /// cleared when tid is 0, and currentEmbattlePos follows. Example: A at 2 dropped on B at 5 → A
    /// at 5, B at 2; dropped on an empty 5 → A at 5 and slot 2 cleared. The one type stores each
    /// hero at index 1 of form pos + 30.
    /// </summary>
    private void RefreshEmbattleHero(ulong fid, int fpos, int ftid, ulong tid, int tpos, int ttid)
    {


        if (embattleFightType == TopArenaProxy.FightType.one)
        {
            if (efpOne[fpos - 1].item != null)
            {
                DestroyImmediate(efpOne[fpos - 1].item);
                efpOne[fpos - 1].item = null;
            }
            if (efpOne[tpos - 1].item != null)
            {
                DestroyImmediate(efpOne[tpos - 1].item);
                efpOne[tpos - 1].item = null;
            }

            if (fid != 0)
            {

                SetOneEmbattlePosData(tpos - 1, heroSortDic[fid].heroBase);
                currentEmbattlePos[(uint)tpos + 30][1] = fid;
            }
            if (tid != 0)
            {
             
                SetOneEmbattlePosData(fpos - 1, heroSortDic[tid].heroBase);
                currentEmbattlePos[(uint)fpos + 30][1] = tid;
            }
            else
            {
                efpOne[fpos - 1].mtid = 0;
                efpOne[fpos - 1].muid = 0;
                efpOne[fpos - 1].GetComponent<TopArenaEmbattleItemMove>().tid = 0;
                efpOne[fpos - 1].GetComponent<TopArenaEmbattleItemMove>().uid = 0;
                currentEmbattlePos[(uint)fpos + 30][1] = 0;
            }

        }
        else
        {
            if (efpMore[fpos - 1].item != null)
            {
                DestroyImmediate(efpMore[fpos - 1].item);
                efpMore[fpos - 1].item = null;
            }
            if (efpMore[tpos - 1].item != null)
            {
                DestroyImmediate(efpMore[tpos - 1].item);
                efpMore[tpos - 1].item = null;
            }

            if (fid != 0)
            {

                SetMoreEmbattlePosData(tpos - 1, heroSortDic[fid].heroBase);
                currentEmbattlePos[(uint)embattleType][tpos - 1] = fid;
            }
            if (tid != 0)
            {
              
                SetMoreEmbattlePosData(fpos - 1, heroSortDic[tid].heroBase);
                currentEmbattlePos[(uint)embattleType][fpos - 1] = tid;
            }
            else
            {
                efpMore[fpos - 1].mtid = 0;
                efpMore[fpos - 1].muid = 0;
                efpMore[fpos - 1].GetComponent<TopArenaEmbattleItemMove>().tid = 0;
                efpMore[fpos - 1].GetComponent<TopArenaEmbattleItemMove>().uid = 0;
                currentEmbattlePos[(uint)embattleType][fpos - 1] = 0;
            }
        }
        Game.GetAudioManager().PlayUIAudio(1001, 0);



    }

    /// <summary>
    /// Counterpart of MSGSelectItem; shows the slot item again, which must still exist.
    /// </summary>
    public void MSGCloseItem(ulong uid)
    {
        if (embattleFightType == TopArenaProxy.FightType.one)
        {
            foreach (var item in currentEmbattlePos)
            {
                for (int i = 0; i < item.Value.Length; i++)
                {
                    if (item.Value[i] == uid)
                    {
                        efpOne[item.Key - 31].item.gameObject.SetActive(true);
                    }
                }
            }
        }
        else
        {
            ulong[] ul = currentEmbattlePos[(uint)embattleType];
            for (int i = 0; i < ul.Length; i++)
            {
                if (uid == ul[i])
                {
                    efpMore[i].item.gameObject.SetActive(true);
                }
            }
        }
    }

    #region 按钮单击事件

    /// <summary>
    /// 按钮单击事件
    /// </summary>
    /// <param name="go">响应的Go</param>
    private void MSGClose(GameObject go)
    {

        // Guard mode saves, and SaveEmbattle also closes the window. Attack mode writes each form
        // to PlayerPrefs as six comma-separated uids under user id + form id, the keys
        // TopArenaEmbattleData reads, plus the gift under key + "Skill" in the six type; it then
        // opens the battle line-up window for enemyId and closes this one. The key callback from
        // Start is popped either way.
        if (embattlePattern == TopArenaEmbattleWndComponent.EmbattleType.Guard)
        {
            SaveEmbattle();
        }
        else
        {
            PlayerProxy pp = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            // skillnumber counts forms in enumeration order, so the nth form is stored with
            // skillS[n].
            int skillnumber = 0;
            foreach (KeyValuePair<uint, ulong[]> item in currentEmbattlePos)
            {
                object[] obstr = new object[] {
                item.Value[0],
                item.Value[1],
                item.Value[2],
                item.Value[3],
                item.Value[4],
                item.Value[5] };
                string prstr = pp.playerBaseInfo.userID + item.Key.ToString();
                string tpstr = string.Format("{0},{1},{2},{3},{4},{5}", obstr);
                PlayerPrefs.SetString(prstr, tpstr);
                if (embattleFightType == TopArenaProxy.FightType.six)
                {
                    PlayerPrefs.SetString(prstr + "Skill", skillS[skillnumber].ToString());
                }
                skillnumber++;
            }
            Game.GetUIManager().OpenWnd(TopArenaBattleEmbattleWnd.NAME, true, true, enemyId, EUILayer.MaxLayer);
            Game.GetUIManager().CloseWnd(TopArenaEmbattleWnd.NAME, false);
        }
        Game.Instance().PopKeyPressedCallBack();
    }

    //小队按钮分页
    private void MSGTroop(GameObject go)
    {
        // Tab buttons are named by troop number ("1" to "3"); a name that does not parse gives 0.
        // Switching is refused with a message while the current troop is empty, so no troop is
        // left blank behind the player.
        int value = 0;
        int.TryParse(go.name, out value);
        if (value != (int)embattleTroop)
        {
            ulong[] ul = currentEmbattlePos[(uint)embattleType];
            if (!IsEmbattleNull(ul))
            {
                SetTroop((TopArenaEmbattleWndComponent.EmbattleTroops)value);
            }
            else
            {
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Des0xDC0d"));
            }
        }
    }
    //四种副本
    private void MSGFightType(GameObject go)
    {
        // Type tabs are named by the fight type's number. Before switching, the current line-up is
        // cloned into the snapshot of the type being left, so it returns when the player comes
        // back; SetFightType reloads from snapshots only in guard mode.
        int type = 0;
        int.TryParse(go.name, out type);
        if (type != (int)embattleFightType)
        {
            switch (embattleFightType)
            {
                case TopArenaProxy.FightType.one:
                    oneEmbattlePosDic = PublicFunction.Clone<Dictionary<uint, ulong[]>>(currentEmbattlePos);
                    break;
                case TopArenaProxy.FightType.three:
                    threeEmbattlePosDic = PublicFunction.Clone<Dictionary<uint, ulong[]>>(currentEmbattlePos);
                    break;
                case TopArenaProxy.FightType.six:
                    sixEmbattlePosDic = PublicFunction.Clone<Dictionary<uint, ulong[]>>(currentEmbattlePos);
                    break;
            }
            SetFightType((TopArenaProxy.FightType)type);
        }
    }

    /// <summary> 下一页 </summary>
    private void MSGNext(GameObject go)
    {
        // Advances only when the current troop holds a hero. Next is shown only on troops one and
        // two, so embattleTroop + 1 stays within three.
        ulong[] ul = currentEmbattlePos[(uint)embattleType];
        if (!IsEmbattleNull(ul))
        {


            SetTroop(embattleTroop + 1);
        }
        else
        {
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Des0xDC0d"));
        }
    }

    /// <summary>
    /// 保存按钮
    /// </summary>
    private void MSGSave(GameObject go)
    {
        // SaveEmbattle closes the window, so the key callback from Start is popped here as well.
        SaveEmbattle();
        Game.Instance().PopKeyPressedCallBack();
    }

    /// <summary>
    /// Returns true when the given type's teams differ from the teams the proxy holds for the same
    /// fight type. Teams are matched by form id; any of the six uids differing, or, when
    /// byFightType is 2, the gift id differing, marks a change. A form id with no counterpart is
    /// not compared. Throws if the proxy has no entry for this fight type.
    /// </summary>
    private bool OneEmbattleAmend(SanGuo.Protocol.TopArenaType type)
    {
        bool bl = false;
        for (int i = 0; i < topArenaProxy.TopArenateamInfoDic[(TopArenaProxy.FightType)(int)type.byFightType].vecTeams.Count; i++)
        {
            for (int j = 0; j < type.vecTeams.Count; j++)
            {
                if (topArenaProxy.TopArenateamInfoDic[(TopArenaProxy.FightType)(int)type.byFightType].vecTeams[i].dwFormId == type.vecTeams[j].dwFormId)
                {

                    List<ulong> one = new List<ulong>() ;
                    one.Add(type.vecTeams[j].vecTeamHero.id1);
                    one.Add(type.vecTeams[j].vecTeamHero.id2);
                    one.Add(type.vecTeams[j].vecTeamHero.id3);
                    one.Add(type.vecTeams[j].vecTeamHero.id4);
                    one.Add(type.vecTeams[j].vecTeamHero.id5);
                    one.Add(type.vecTeams[j].vecTeamHero.id6);
                    
                    List<ulong> two = new List<ulong>();
                    two.Add(topArenaProxy.TopArenateamInfoDic[(TopArenaProxy.FightType)(int)type.byFightType].vecTeams[i].vecTeamHero.id1);
                    two.Add(topArenaProxy.TopArenateamInfoDic[(TopArenaProxy.FightType)(int)type.byFightType].vecTeams[i].vecTeamHero.id2);
                    two.Add(topArenaProxy.TopArenateamInfoDic[(TopArenaProxy.FightType)(int)type.byFightType].vecTeams[i].vecTeamHero.id3);
                    two.Add(topArenaProxy.TopArenateamInfoDic[(TopArenaProxy.FightType)(int)type.byFightType].vecTeams[i].vecTeamHero.id4);
                    two.Add(topArenaProxy.TopArenateamInfoDic[(TopArenaProxy.FightType)(int)type.byFightType].vecTeams[i].vecTeamHero.id5);
                    two.Add(topArenaProxy.TopArenateamInfoDic[(TopArenaProxy.FightType)(int)type.byFightType].vecTeams[i].vecTeamHero.id6);

                    for (int k = 0; k < one.Count; k++)
                    {
                        if (one[k] != two[k])
                        {
                            bl = true;
                            break;
                        }
                    }

                    if (type.byFightType == 2)
                    {
                        if (topArenaProxy.TopArenateamInfoDic[(TopArenaProxy.FightType)(int)type.byFightType].vecTeams[i].byGiftId != type.vecTeams[j].byGiftId)
                        {
                            bl = true;
                            break;
                        }
                    }
                }
                if (bl)
                {
                    break;
                }
            }
            if (bl)
            {
                break;
            }
        }
        return bl;
    }

    /// <summary>
    /// Commits the active line-up into its snapshot, turns all three snapshots into TopArenaType
    /// records, keeps those OneEmbattleAmend reports as changed, sends them in one request when
    /// there are any, and closes the window. The dictionary copy shares its uid arrays with
    /// currentEmbattlePos.
    /// </summary>
    private void SaveEmbattle()
    {
        switch (embattleFightType)
        {
            case TopArenaProxy.FightType.one:
                oneEmbattlePosDic = new Dictionary<uint, ulong[]>(currentEmbattlePos);
                break;
            case TopArenaProxy.FightType.three:
                threeEmbattlePosDic = new Dictionary<uint, ulong[]>(currentEmbattlePos);
                break;
            case TopArenaProxy.FightType.six:
                sixEmbattlePosDic = new Dictionary<uint, ulong[]>(currentEmbattlePos);
                break;
        }


        List<TopArenaType> tatList = new List<TopArenaType>();


        TopArenaType typeOne = new TopArenaType();


        // The one-type record carries a fixed byFightType; OneEmbattleAmend uses it to find the
        // matching proxy teams.
        typeOne.byFightType = 3;

        foreach (var item in oneEmbattlePosDic)
        {
            TopArenaOneTeam atd = new TopArenaOneTeam();

            atd.dwFormId = item.Key;

            atd.vecTeamHero = new NGReqSaveCamp();
            atd.vecTeamHero.id1 = item.Value[0];
            atd.vecTeamHero.id2 = item.Value[1];
            atd.vecTeamHero.id3 = item.Value[2];
            atd.vecTeamHero.id4 = item.Value[3];
            atd.vecTeamHero.id5 = item.Value[4];
            atd.vecTeamHero.id6 = item.Value[5];


            typeOne.vecTeams.Add(atd);
        }

        if (OneEmbattleAmend(typeOne))
        {
            tatList.Add(typeOne);
        }


        TopArenaType typeThree = new TopArenaType();
        typeThree.byFightType = (byte)TopArenaProxy.FightType.three;
        foreach (var item in threeEmbattlePosDic)
        {
            TopArenaOneTeam atd = new TopArenaOneTeam();

            atd.dwFormId = item.Key;

            atd.vecTeamHero = new NGReqSaveCamp();
            atd.vecTeamHero.id1 = item.Value[0];
            atd.vecTeamHero.id2 = item.Value[1];
            atd.vecTeamHero.id3 = item.Value[2];
            atd.vecTeamHero.id4 = item.Value[3];
            atd.vecTeamHero.id5 = item.Value[4];
            atd.vecTeamHero.id6 = item.Value[5];


            typeThree.vecTeams.Add(atd);
        }
        if (OneEmbattleAmend(typeThree))
        {
            tatList.Add(typeThree);
        }

        TopArenaType typeSix = new TopArenaType();
        typeSix.byFightType = (byte)TopArenaProxy.FightType.six;
        foreach (var item in sixEmbattlePosDic)
        {
            TopArenaOneTeam atd = new TopArenaOneTeam();

            atd.dwFormId = item.Key;

            // Six-type gifts come from skillS at form id − 39, e.g. form 40 → skillS[1], narrowed
            // to a byte.
            atd.byGiftId = (byte)skillS[(int)(item.Key - 39)];
            atd.vecTeamHero = new NGReqSaveCamp();
            atd.vecTeamHero.id1 = item.Value[0];
            atd.vecTeamHero.id2 = item.Value[1];
            atd.vecTeamHero.id3 = item.Value[2];
            atd.vecTeamHero.id4 = item.Value[3];
            atd.vecTeamHero.id5 = item.Value[4];
            atd.vecTeamHero.id6 = item.Value[5];


            typeSix.vecTeams.Add(atd);
        }
    
        if (OneEmbattleAmend(typeSix))
        {
            tatList.Add(typeSix);
        }
        if (tatList.Count != 0)
        {
            TopArenaProxy.SendReqArenaSaveTeamInfo(tatList);
        }
        Game.GetUIManager().CloseWnd(TopArenaEmbattleWnd.NAME, false);
    }


    #endregion

    #region 战斗请求

    /// <summary>
    /// 战斗按钮,按下后发送战斗请求
    /// </summary>
    /// <param name="go"></param>
    bool b = true;
    /// <summary>
    /// Builds the fight request: target user and rank, CUpgradeFight, the fight type and one team
    /// per form, with gift ids in the six type. The button's collider is turned off first against
    /// repeat clicks and back on only when some form is empty, which blocks the request with a
    /// message. The request is sent only while b is true, and b is set false once it is sent.
    /// </summary>
    private void MSGCombat(GameObject go)
    {
        
        go.GetComponent<BoxCollider>().enabled = false;
        NGTopArenaReqFightTarget reqTarget = new NGTopArenaReqFightTarget();


        TopArenaProxy.TopArenaTargetData tatd = topArenaProxy.TargetInfoDic[(uint)enemyId];

        reqTarget.stFightInfo = new TopArenaType();
        reqTarget.dwTargetUserId = tatd.targetInfo.dwUserId;
        reqTarget.dwTargetRank = tatd.targetInfo.dwRank;
        reqTarget.byUpgradeFight = topArenaProxy.CUpgradeFight;
        reqTarget.stFightInfo.byFightType = (byte)embattleFightType;
        bool bl = true;
        foreach (var item in currentEmbattlePos)
        {
            TopArenaOneTeam pon = new TopArenaOneTeam();
            pon.byGiftId = 0;
            pon.dwFormId = item.Key;
            pon.dwTeamPower = 0;
            if (embattleFightType == TopArenaProxy.FightType.six)
            {
                pon.byGiftId = (byte)skillS[(int)item.Key - 39];
            }
            pon.vecTeamHero = new NGReqSaveCamp();
            pon.vecTeamHero.id1 = item.Value[0];
            pon.vecTeamHero.id2 = item.Value[1];
            pon.vecTeamHero.id3 = item.Value[2];
            pon.vecTeamHero.id4 = item.Value[3];
            pon.vecTeamHero.id5 = item.Value[4];
            pon.vecTeamHero.id6 = item.Value[5];
            if (IsEmbattleNull(item.Value))
            {
                bl = false;
            }
            reqTarget.stFightInfo.vecTeams.Add(pon);
        }
        if (bl)
        {
            if (b)
            {
                TopArenaProxy.SendReqTopArenaFightTarget(reqTarget);
                b = false;
            }
        }
        else
        {
            go.GetComponent<BoxCollider>().enabled = true;
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Des0xDC0d"));


        } 
    }
    #endregion
    /// <summary>
    /// True when all six slots are 0.
    /// </summary>
    private bool IsEmbattleNull(ulong[] camp)
    {

        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        bool bl = true;
        for (int i = 0; i < camp.Length; i++)
        {
            if (camp[i] != 0)
            {
                bl = false;
                break;
            }
        }
        return bl;
    }

    /// <summary>
    /// True when every slot is 0 or the main role, so a form holding only the forced main role
    /// counts as empty.
    /// </summary>
    private bool IsSixEmbattleNull(ulong[] camp)
    {
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        bool bl = true;
        for (int i = 0; i < camp.Length; i++)
        {
            if (camp[i] != 0  && camp[i] != playerProxy.playerBaseInfo.mainRoleID)
            {
                bl = false;
                break;
            }
        }
        return bl;
    }
    /// <summary>
    /// Opens the skill tree preselected on the troop's current gift.
    /// </summary>
    private void MSGSkill(GameObject go)
    {

        skillTree.SelectSkill(skill, 1);
    }
}
