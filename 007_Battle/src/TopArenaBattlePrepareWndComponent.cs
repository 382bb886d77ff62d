/*
 * Runs the pre-fight screen of the top arena. It loads the player's saved formations for the
 * current fight type, draws the player's and the opponent's hero icons, lets the player swap
 * formations by clicking two cards, and sends the fight request. TopArenaBattlePrepare must run
 * before anything else: it clones the self info, fills attackEmbattle (form id to six hero ids)
 * and, for six-team fights, skill (form id to gift), then draws the icons and resets the cards
 * through MSGCut. Clicks go through MSGEmabttleItem and then to MSGEmbattleMove or MSGCancel. A
 * swap goes through RefreshMoveItem, which redraws both maps and writes them back to PlayerPrefs,
 * and MSGCombat turns attackEmbattle into one request.
 */
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using System.Collections.Generic;
using System;

public class TopArenaBattlePrepareWndComponent : MonoBehaviour
{
    /// <summary>
    /// Set in TopArenaBattlePrepare. CEmbattlePos and SetHeroIcon read it, so neither can run
    /// before that call.
    /// </summary>
    HeroProxy heroproxy;
    /// <summary>
    /// Opponent id, used as a key into topArenaProxy.TargetInfoDic after a cast to uint, which
    /// keeps only the low 32 bits. The dictionary indexer throws if the key is absent.
    /// </summary>
    ulong enemyID;
    TopArenaProxy topArenaProxy;
    /// <summary>
    /// Team cards for three- and six-team fights. Card k shows row k, and each card needs a
    /// BoxCollider, TopArenaMoveItem, TopArenaBattleItemMove and the children BG, Exchange, Move
    /// and Sprite/Fight.
    /// </summary>
    public GameObject[] moreEmbattleS;
    /// <summary>
    /// Cards for one-hero fights. SetOneHeroIcon puts the icon for form 31 + k into card k, so the
    /// array must hold at least five cards for forms 31 to 35.
    /// </summary>
    public GameObject[] oneEmbattleS;
    /// <summary>
    /// Opponent cards for one-hero fights. Card i shows opponent team i, so it needs as many
    /// entries as the opponent has teams.
    /// </summary>
    public GameObject[] oneEnemyEmbattleS;
    /// <summary>
    /// Hero holders for row 0, indexed by position 0 to 5 within a formation. A formation with a
    /// hero in position 5 needs six holders here, and likewise in rows 1 and 2.
    /// </summary>
    public GameObject[] moreEmbattleS1;
    public GameObject[] moreEmbattleS2;
    public GameObject[] moreEmbattleS3;
    /// <summary>
    /// Opponent hero holders for rows 0 to 2. The parent of each holder carries the Sprite/Fight
    /// label used for that row's power.
    /// </summary>
    public GameObject[] moreEmbattleEnemyS1;
    public GameObject[] moreEmbattleEnemyS2;
    public GameObject[] moreEmbattleEnemyS3;
    public GameObject movePar;
    public GameObject onePar;
    public GameObject morePar;
    /// <summary>
    /// Deep copy of the proxy's self info taken once per TopArenaBattlePrepare. Its byFightType
    /// picks every mode-dependent branch in this class.
    /// </summary>
    NGTopArenaAckSelfInfo selfInfo;
    [HideInInspector]
    public bool isMove = true;
    /// <summary>
    /// Form id to six hero ids, with 0 meaning an empty position. The keys are 31 to 35 in one-hero
    /// fights, 36 to 38 in three-team fights and 39 to 41 in six-team fights.
    /// </summary>
    Dictionary<uint, ulong[]> attackEmbattle = new Dictionary<uint, ulong[]>();
    /// <summary>
    /// Gift per form id. It is filled only in six-team fights, and RefreshMoveItem, SaveEmbttle and
    /// MSGCombat read it only in that mode.
    /// </summary>
    Dictionary<uint, int> skill = new Dictionary<uint, int>();
    /// <summary>
    /// Form id of the card picked by the first click. MSGEmbattleMove reads it on the second click.
    /// </summary>
    uint dwFormId;
    public GameObject embattleBtn;
    public GameObject combatBtn;
    public UILabel myName;
    public UILabel enemyName;
    public UILabel mySociety;
    public UILabel enemySociety;
    public GameObject close;
    /// <summary>
    /// Lets MSGCombat send one fight request per component instance. It is never set back to true.
    /// </summary>
    bool bl = true;

    void Start()
    {
        // Only the buttons are wired here; the data comes from TopArenaBattlePrepare, which the
        // caller must invoke.
        UIEventListener.Get(close).onClick = MSGClose;
        UIEventListener.Get(embattleBtn).onClick = MSGEmbattle;
        UIEventListener.Get(combatBtn).onClick = MSGCombat;

        // The pushed key-press callback closes the window like the close button. MSGClose and
        // MSGEmbattle pop it again, so each exit path removes what was pushed here.
        Game.Instance().PushKeyPressedCallBack(() => { MSGClose(null); });
    }

    void Update()
    {
    }

    /// <summary>
    /// Entry point for a given opponent. The order matters: proxies and selfInfo are set first,
    /// because SetEnemyHero reads byFightType and heroproxy. The formations are built before
    /// drawing, and MSGCut runs last so every card starts idle with the click handlers attached.
    /// </summary>
    public void TopArenaBattlePrepare(ulong enemy)
    {
        heroproxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        topArenaProxy = Facade.Instance.RetrieveProxy(TopArenaProxy.NAME) as TopArenaProxy;
        enemyID = enemy;
        // Cloning keeps this screen's fight type fixed even if the proxy's self info is replaced
        // while the window is open.
        selfInfo = PublicFunction.Clone(topArenaProxy.TopArenaSelfInfo);

        SetEnemyHero();

        // Fight types other than one, three and six draw no icons, and attackEmbattle stays empty.
        switch (selfInfo.byFightType)
        {
            case (byte)TopArenaProxy.FightType.one:
                SetOneHeroIcon();
                break;

            case (byte)TopArenaProxy.FightType.three:
            case (byte)TopArenaProxy.FightType.six:
                SetMoreHeroIcon();
                break;
        }

        MSGCut();

        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;

        myName.text = string.Format("[b]{0}", playerProxy.name);
        enemyName.text = string.Format("[b]{0}", topArenaProxy.TargetInfoDic[(uint)enemyID].showInfo.roleName);
        enemySociety.text = string.Format("[b]{0}", topArenaProxy.TargetInfoDic[(uint)enemyID].showInfo.leagueName);
        // When the player has no guild info, mySociety keeps whatever text it already had.
        if (guildProxy.lobbyGuildInfo != null)
        {
            mySociety.text = string.Format("[b]{0}", guildProxy.lobbyGuildInfo.serverInfo.name);
        }
    }

    /// <summary>
    /// Makes the card at pos fully opaque by setting alpha to 1 on every direct child that has a
    /// UIWidget, then shows its Exchange marker. The pos index is into oneEmbattleS or
    /// moreEmbattleS depending on the fight type, and fight types other than one, three and six do
    /// nothing.
    /// </summary>
    public void SetMoveItemA(int pos)
    {
        switch (selfInfo.byFightType)
        {
            case (byte)TopArenaProxy.FightType.one:
                for (int i = 0; i < oneEmbattleS[pos].transform.childCount; i++)
                {
                    if (oneEmbattleS[pos].transform.GetChild(i).GetComponent<UIWidget>() != null)
                    {
                        oneEmbattleS[pos].transform.GetChild(i).GetComponent<UIWidget>().alpha = 1;
                    }
                }
                SetItemActive(oneEmbattleS[pos].transform);
                break;

            case (byte)TopArenaProxy.FightType.three:
            case (byte)TopArenaProxy.FightType.six:
                for (int i = 0; i < moreEmbattleS[pos].transform.childCount; i++)
                {
                    if (moreEmbattleS[pos].transform.GetChild(i).GetComponent<UIWidget>() != null)
                    {
                        moreEmbattleS[pos].transform.GetChild(i).GetComponent<UIWidget>().alpha = 1;
                    }
                }
                SetItemActive(moreEmbattleS[pos].transform);
                break;
        }
    }

    /// <summary>
    /// Only direct children whose name is exactly "Exchange" are activated; deeper descendants are
    /// not searched.
    /// </summary>
    void SetItemActive(Transform tf)
    {
        for (int i = 0; i < tf.childCount; i++)
        {
            if (tf.GetChild(i).name == "Exchange")
            {
                tf.GetChild(i).gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Redraws the player's one-hero cards. It clears old icon clones, places each form's hero into
    /// card (form id - 31), sets the power label and wires the card's move components. The
    /// opponent's side is drawn last.
    /// </summary>
    void SetOneHeroIcon()
    {
        onePar.SetActive(true);
        morePar.SetActive(false);

        HeroProxy heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;

        for (int i = 0; i < oneEmbattleS.Length; i++)
        {
            // DestroyImmediate removes the old clone at once, so this redraw never finds a stale
            // icon under IconPar.
            Transform icon = PublicFunction.GetComponentByLocalPath<Transform>(oneEmbattleS[i], "IconPar/IconPrefab(Clone)");
            if (icon != null)
            {
                DestroyImmediate(icon.gameObject);
            }
        }

        int index = 0;
        GameObject go;
        UILabel fight;
        bool isNull;
        // The label and wiring use the running index, while the icon goes to card item.Key - 31.
        // In enumeration order 31, 32, ... both point to the same card. For example, form 33 is
        // the third entry, so index 2 and 33 - 31 = 2 agree.
        foreach (var item in attackEmbattle)
        {
            fight = PublicFunction.GetComponentByLocalPath<UILabel>(oneEmbattleS[index].gameObject, "Sprite/Fight");
            isNull = false;
            // Each non-zero id gets its own icon, and the label is rewritten each time. The label
            // therefore ends with the maxfighting of the last non-zero id in the array.
            for (int i = 0; i < item.Value.Length; i++)
            {
                if (item.Value[i] != 0)
                {
                    isNull = true;
                    // The card is given its form id and a reference back to this component, and
                    // its pos is copied from TopArenaMoveItem.
                    oneEmbattleS[item.Key - 31].GetComponent<TopArenaMoveItem>().dwFormId = item.Key;
                    oneEmbattleS[item.Key - 31].GetComponent<TopArenaBattleItemMove>().dwFormId = item.Key;
                    oneEmbattleS[item.Key - 31].GetComponent<TopArenaBattleItemMove>().tamwc = this;
                    oneEmbattleS[item.Key - 31].GetComponent<TopArenaBattleItemMove>().pos = oneEmbattleS[item.Key - 31].GetComponent<TopArenaMoveItem>().pos;
                    go = Game.GetResourceManager().GetIconByKey(null, (int)item.Value[i], IconType.HeroIcon, 10, IconSize.Thick);
                    // The icon's own collider is turned off so clicks fall through to the card's
                    // collider, which drives MSGEmabttleItem.
                    go.GetComponent<BoxCollider>().enabled = false;
                    go.GetComponent<UIIconManager>().SetStar(heroProxy.getHeroBaseInfo(item.Value[i]).Star);
                    go.GetComponent<UIIconManager>().SetNewHeroLv(heroProxy.getHeroBaseInfo(item.Value[i]).heroLevel);
                    go.GetComponent<UIIconManager>().SetNewHeroQuantity((int)heroProxy.getHeroBaseInfo(item.Value[i]).grade);
                    go.GetComponent<UIIconManager>().SetPlayerIcon((int)heroProxy.getHeroBaseInfo(item.Value[i]).skinID, CampProxy.mLastSelfRank);
                    GameObject ss = PublicFunction.GetComponentByLocalPath<Transform>(oneEmbattleS[item.Key - 31].gameObject, "IconPar").gameObject;
                    go.transform.parent = ss.transform;
                    go.transform.localScale = Vector3.one * 0.75f;
                    go.transform.localPosition = Vector3.zero;
                    fight.text = string.Format("[b]{0}", heroProxy.getHeroBaseInfo(item.Value[i]).maxfighting);
                }
            }

            // A formation with no hero shows a power of 0 instead of keeping the previous value.
            if (!isNull)
            {
                fight.text = string.Format("[b]{0}", 0);
            }

            oneEmbattleS[index].GetComponent<TopArenaMoveItem>().dwFormId = item.Key;
            oneEmbattleS[index].GetComponent<TopArenaBattleItemMove>().dwFormId = item.Key;
            oneEmbattleS[index].GetComponent<TopArenaBattleItemMove>().tamwc = this;
            oneEmbattleS[index].GetComponent<TopArenaBattleItemMove>().pos = oneEmbattleS[index].GetComponent<TopArenaMoveItem>().pos;
            index++;
        }

        ShowOneEnemyHeroIcon(topArenaProxy.TargetInfoDic[(uint)enemyID]);
    }

    /// <summary>
    /// Builds attackEmbattle and skill for the player's own formations from PlayerPrefs, then falls
    /// back to server teams in AttackISNULL. A new dictionary replaces the old one, so arrays held
    /// from an earlier call are not changed by it.
    /// </summary>
    void SetEnemyHero()
    {
        attackEmbattle = new Dictionary<uint, ulong[]>();
        skill.Clear();
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        string key = string.Empty;
        string value = string.Empty;

        switch ((TopArenaProxy.FightType)selfInfo.byFightType)
        {
            case TopArenaProxy.FightType.one:
                // The key is the user id followed directly by the form id. For example, user 1234
                // and form 31 give "123431". A missing key yields an empty string, which
                // CEmbattlePos turns into six zeros.
                key = string.Format("{0}{1}", playerProxy.playerBaseInfo.userID, 31);
                value = PlayerPrefs.GetString(key);
                attackEmbattle.Add(31u, CEmbattlePos(value));

                key = string.Format("{0}{1}", playerProxy.playerBaseInfo.userID, 32);
                value = PlayerPrefs.GetString(key);
                attackEmbattle.Add(32u, CEmbattlePos(value));

                key = string.Format("{0}{1}", playerProxy.playerBaseInfo.userID, 33);
                value = PlayerPrefs.GetString(key);
                attackEmbattle.Add(33u, CEmbattlePos(value));

                key = string.Format("{0}{1}", playerProxy.playerBaseInfo.userID, 34);
                value = PlayerPrefs.GetString(key);
                attackEmbattle.Add(34u, CEmbattlePos(value));

                key = string.Format("{0}{1}", playerProxy.playerBaseInfo.userID, 35);
                value = PlayerPrefs.GetString(key);
                attackEmbattle.Add(35u, CEmbattlePos(value));
                break;

            case TopArenaProxy.FightType.three:
                key = string.Format("{0}{1}", playerProxy.playerBaseInfo.userID, 36);
                value = PlayerPrefs.GetString(key);
                attackEmbattle.Add(36u, CEmbattlePos(value));

                key = string.Format("{0}{1}", playerProxy.playerBaseInfo.userID, 37);
                value = PlayerPrefs.GetString(key);
                attackEmbattle.Add(37u, CEmbattlePos(value));

                key = string.Format("{0}{1}", playerProxy.playerBaseInfo.userID, 38);
                value = PlayerPrefs.GetString(key);
                attackEmbattle.Add(38u, CEmbattlePos(value));
                break;

            // Six-team fights also put the main role into each formation and load a gift per
            // formation.
            case TopArenaProxy.FightType.six:
                key = string.Format("{0}{1}", playerProxy.playerBaseInfo.userID, 39);
                value = PlayerPrefs.GetString(key);
                ulong[] sixEbattle = CEmbattlePos(value);
                // JudgeNoMainHero returns true when the main role is present. If it is absent, the
                // main role is written into position 1 and replaces any hero saved there.
                if (!JudgeNoMainHero(sixEbattle))
                {
                    sixEbattle[1] = playerProxy.mainRoleID;
                }
                // The gift is stored under the formation key plus "Skill", for example
                // "123439Skill". int.Parse throws if the stored text is not an integer.
                string values = PlayerPrefs.GetString(string.Format("{0}{1}", key, "Skill"));
                if (values != string.Empty)
                {
                    skill.Add(39u, int.Parse(values));
                }
                else
                {
                    // With no saved gift, the formation uses SkillTreeProxy.giftType.
                    skill.Add(39u, SkillTreeProxy.giftType);
                }
                attackEmbattle.Add(39u, sixEbattle);

                key = string.Format("{0}{1}", playerProxy.playerBaseInfo.userID, 40);
                value = PlayerPrefs.GetString(key);
                sixEbattle = CEmbattlePos(value);
                if (!JudgeNoMainHero(sixEbattle))
                {
                    sixEbattle[1] = playerProxy.mainRoleID;
                }
                values = PlayerPrefs.GetString(string.Format("{0}{1}", key, "Skill"));
                if (values != string.Empty)
                {
                    skill.Add(40u, int.Parse(values));
                }
                else
                {
                    skill.Add(40u, SkillTreeProxy.giftType);
                }
                attackEmbattle.Add(40u, sixEbattle);

                key = string.Format("{0}{1}", playerProxy.playerBaseInfo.userID, 41);
                value = PlayerPrefs.GetString(key);
                sixEbattle = CEmbattlePos(value);
                if (!JudgeNoMainHero(sixEbattle))
                {
                    sixEbattle[1] = playerProxy.mainRoleID;
                }
                values = PlayerPrefs.GetString(string.Format("{0}{1}", key, "Skill"));
                if (values != string.Empty)
                {
                    skill.Add(41u, int.Parse(values));
                }
                else
                {
                    skill.Add(41u, SkillTreeProxy.giftType);
                }
                attackEmbattle.Add(41u, sixEbattle);
                break;
        }

        AttackISNULL();
    }

    /// <summary>
    /// Falls back to server formations only when every local formation counts as empty under
    /// IsSixEmbattleNull. If even one formation holds a hero other than the main role, all saved
    /// layouts are kept as they are.
    /// </summary>
    void AttackISNULL()
    {
        bool isNull = false;

        // isNull becomes true as soon as one formation has a real hero. For example, in a
        // three-team fight with nothing saved, all three arrays are zeros, so the server teams are
        // copied in.
        foreach (var item in attackEmbattle)
        {
            if (!IsSixEmbattleNull(item.Value))
            {
                isNull = true;
            }
        }

        if (!isNull)
        {
            foreach (var item in attackEmbattle)
            {
                // Each empty formation takes the server team whose dwFormId equals its key,
                // provided that team is itself non-empty. When no team matches, the formation
                // stays empty.
                if (IsSixEmbattleNull(item.Value))
                {
                    // This reads the proxy's current TopArenaSelfInfo, not the selfInfo clone.
                    for (int i = 0; i < topArenaProxy.TopArenaSelfInfo.vecTeams.Count; i++)
                    {
                        ulong[] top6 = { topArenaProxy.TopArenaSelfInfo.vecTeams[i].vecTeamHero.id1,
                                       topArenaProxy.TopArenaSelfInfo.vecTeams[i].vecTeamHero.id2,
                                       topArenaProxy.TopArenaSelfInfo.vecTeams[i].vecTeamHero.id3,
                                       topArenaProxy.TopArenaSelfInfo.vecTeams[i].vecTeamHero.id4,
                                       topArenaProxy.TopArenaSelfInfo.vecTeams[i].vecTeamHero.id5,
                                       topArenaProxy.TopArenaSelfInfo.vecTeams[i].vecTeamHero.id6};
                        if (!IsSixEmbattleNull(top6) && topArenaProxy.TopArenaSelfInfo.vecTeams[i].dwFormId == item.Key)
                        {
                            // The ids are written into the existing array in place. This changes
                            // the array values but not the dictionary, so the enumeration stays
                            // valid.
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
    /// Returns true when every entry is 0 or the main role. For example, {0, main, 0, 0, 0, 0}
    /// counts as empty, and {0, 0, 7, 0, 0, 0} does not if 7 is not playerBaseInfo.mainRoleID.
    /// </summary>
    bool IsSixEmbattleNull(ulong[] camp)
    {
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        bool isnull = true;

        for (int i = 0; i < camp.Length; i++)
        {
            if (camp[i] != 0 && camp[i] != playerProxy.playerBaseInfo.mainRoleID)
            {
                isnull = false;
                break;
            }
        }
        return isnull;
    }

    /// <summary>
    /// Parses a comma list into a fixed six-position array and keeps each id in its own position.
    /// An id is kept only if heroproxy.heroBaseInfo has it; other ids become 0.
    /// </summary>
    ulong[] CEmbattlePos(string a)
    {
        ulong[] b = new ulong[6];

        // An empty string gives six zeros. ulong.Parse throws on an empty or non-numeric segment
        // such as in "5,,6". More than six owned entries would index past the array.
        if (a != string.Empty)
        {
            string[] strs = a.Split(',');
            for (int i = 0; i < strs.Length; i++)
            {
                if (heroproxy.heroBaseInfo.ContainsKey(ulong.Parse(strs[i])))
                {
                    b[i] = ulong.Parse(strs[i]);
                }
            }
        }
        return b;
    }

    /// <summary>
    /// Returns true when any entry equals playerProxy.mainRoleID. SetEnemyHero uses a false result
    /// to insert the main role.
    /// </summary>
    bool JudgeNoMainHero(ulong[] uids)
    {
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        bool no = false;
        for (int i = 0; i < uids.Length; i++)
        {
            if (uids[i] == playerProxy.mainRoleID)
            {
                no = true;
            }
        }
        return no;
    }

    /// <summary>
    /// Puts every card of both modes back in the idle state: collider on, click bound to
    /// MSGEmabttleItem, Exchange marker shown and Move marker hidden. Both arrays are reset
    /// whatever the fight type, so every card needs Exchange and Move children or the SetActive
    /// calls throw.
    /// </summary>
    void MSGCut()
    {
        isMove = true;
        for (int i = 0; i < moreEmbattleS.Length; i++)
        {
            moreEmbattleS[i].GetComponent<BoxCollider>().enabled = true;
            UISprite bgSprite = PublicFunction.GetComponentByLocalPath<UISprite>(moreEmbattleS[i], "BG");
            UIEventListener.Get(moreEmbattleS[i].gameObject).onClick = MSGEmabttleItem;
            UISprite exchange = PublicFunction.GetComponentByLocalPath<UISprite>(moreEmbattleS[i].gameObject, "Exchange");
            UISprite move = PublicFunction.GetComponentByLocalPath<UISprite>(moreEmbattleS[i].gameObject, "Move");
            exchange.gameObject.SetActive(true);
            move.gameObject.SetActive(false);
        }

        for (int i = 0; i < oneEmbattleS.Length; i++)
        {
            oneEmbattleS[i].GetComponent<BoxCollider>().enabled = true;
            UISprite bgSprite = PublicFunction.GetComponentByLocalPath<UISprite>(oneEmbattleS[i], "BG");
            UIEventListener.Get(oneEmbattleS[i].gameObject).onClick = MSGEmabttleItem;
            UISprite exchange = PublicFunction.GetComponentByLocalPath<UISprite>(oneEmbattleS[i].gameObject, "Exchange");
            UISprite move = PublicFunction.GetComponentByLocalPath<UISprite>(oneEmbattleS[i].gameObject, "Move");
            exchange.gameObject.SetActive(true);
            move.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Redraws the player's rows for three- and six-team fights. It clears icons from the three
    /// hero rows, draws each formation through SetHeroIcon and wires team card index to its form
    /// id. The opponent's rows are drawn last.
    /// </summary>
    void SetMoreHeroIcon()
    {
        onePar.SetActive(false);
        morePar.SetActive(true);

        for (int i = 0; i < moreEmbattleS1.Length; i++)
        {
            Transform icon = PublicFunction.GetComponentByLocalPath<Transform>(moreEmbattleS1[i], "IconPrefab(Clone)");
            if (icon != null)
            {
                // Row 0 uses DestroyImmediate; rows 1 and 2 use Destroy, which removes the object
                // only at the end of the frame.
                DestroyImmediate(icon.gameObject);
            }
        }

        for (int i = 0; i < moreEmbattleS2.Length; i++)
        {
            Transform icon = PublicFunction.GetComponentByLocalPath<Transform>(moreEmbattleS2[i], "IconPrefab(Clone)");
            if (icon != null)
            {
                Destroy(icon.gameObject);
            }
        }

        for (int i = 0; i < moreEmbattleS3.Length; i++)
        {
            Transform icon = PublicFunction.GetComponentByLocalPath<Transform>(moreEmbattleS3[i], "IconPrefab(Clone)");
            if (icon != null)
            {
                Destroy(icon.gameObject);
            }
        }

        int index = 0;
        // Cards are wired in enumeration order. For a three-team fight, card 0 gets 36, card 1
        // gets 37 and card 2 gets 38.
        foreach (var item in attackEmbattle)
        {
            SetHeroIcon(item.Key, item.Value);
            moreEmbattleS[index].GetComponent<TopArenaMoveItem>().dwFormId = item.Key;
            moreEmbattleS[index].GetComponent<TopArenaBattleItemMove>().dwFormId = item.Key;
            moreEmbattleS[index].GetComponent<TopArenaBattleItemMove>().tamwc = this;
            moreEmbattleS[index].GetComponent<TopArenaBattleItemMove>().pos = moreEmbattleS[index].GetComponent<TopArenaMoveItem>().pos;
            index++;
        }

        ShowMoreEnemyHeroIcon(topArenaProxy.TargetInfoDic[(uint)enemyID]);
    }

    /// <summary>
    /// Draws one formation into its row and sums its power. The row comes from dwFormId - 36: 0 and
    /// 3 use row 0 and card 0, 1 and 4 use row 1 and card 1, and 2 and 5 use row 2 and card 2.
    /// Three-team forms 36 to 38 and six-team forms 39 to 41 therefore share the same three rows.
    /// </summary>
    void SetHeroIcon(uint dwFormId, ulong[] forms)
    {
        int sum = 0;
        // The subtraction is unsigned, so a form id below 36 wraps to a large number and matches
        // no branch; nothing is drawn.
        if (dwFormId - 36 == 0)
        {
            for (int i = 0; i < forms.Length; i++)
            {
                if (forms[i] != 0)
                {
                    GameObject go = Game.GetResourceManager().GetIconByKey(null, (int)forms[i], IconType.HeroIcon, 10, IconSize.Thick);
                    go.transform.parent = moreEmbattleS1[i].transform;
                    go.transform.localScale = Vector3.one * 0.75f;
                    go.transform.localPosition = Vector3.zero;
                    go.GetComponent<BoxCollider>().enabled = false;
                    go.GetComponent<UIIconManager>().SetStar(heroproxy.getHeroBaseInfo(forms[i]).Star);
                    go.GetComponent<UIIconManager>().SetNewHeroLv(heroproxy.getHeroBaseInfo(forms[i]).heroLevel);
                    go.GetComponent<UIIconManager>().SetNewHeroQuantity((int)heroproxy.getHeroBaseInfo(forms[i]).grade);
                    go.GetComponent<UIIconManager>().SetPlayerIcon((int)heroproxy.getHeroBaseInfo(forms[i]).skinID, CampProxy.mLastSelfRank);
                    // The label shows the sum of maxfighting over the non-zero positions. For
                    // example, heroes with 1000 and 2500 give "[b]3500".
                    sum = sum + (int)heroproxy.getHeroBaseInfo(forms[i]).maxfighting;
                }
            }
            UILabel fight = PublicFunction.GetComponentByLocalPath<UILabel>(moreEmbattleS[0].gameObject, "Sprite/Fight");
            fight.text = string.Format("[b]{0}", sum);
        }

        if (dwFormId - 36 == 1)
        {
            for (int i = 0; i < forms.Length; i++)
            {
                if (forms[i] != 0)
                {
                    GameObject go = Game.GetResourceManager().GetIconByKey(null, (int)forms[i], IconType.HeroIcon, 10, IconSize.Thick);
                    go.transform.parent = moreEmbattleS2[i].transform;
                    go.transform.localScale = Vector3.one * 0.75f;
                    go.transform.localPosition = Vector3.zero;
                    go.GetComponent<BoxCollider>().enabled = false;
                    go.GetComponent<UIIconManager>().SetStar(heroproxy.getHeroBaseInfo(forms[i]).Star);
                    go.GetComponent<UIIconManager>().SetNewHeroLv(heroproxy.getHeroBaseInfo(forms[i]).heroLevel);
                    go.GetComponent<UIIconManager>().SetNewHeroQuantity((int)heroproxy.getHeroBaseInfo(forms[i]).grade);
                    go.GetComponent<UIIconManager>().SetPlayerIcon((int)heroproxy.getHeroBaseInfo(forms[i]).skinID, CampProxy.mLastSelfRank);
                    sum = sum + (int)heroproxy.getHeroBaseInfo(forms[i]).maxfighting;
                }
            }
            UILabel fight = PublicFunction.GetComponentByLocalPath<UILabel>(moreEmbattleS[1].gameObject, "Sprite/Fight");
            fight.text = string.Format("[b]{0}", sum);
        }

        if (dwFormId - 36 == 2)
        {
            for (int i = 0; i < forms.Length; i++)
            {
                if (forms[i] != 0)
                {
                    GameObject go = Game.GetResourceManager().GetIconByKey(null, (int)forms[i], IconType.HeroIcon, 10, IconSize.Thick);
                    go.transform.parent = moreEmbattleS3[i].transform;
                    go.transform.localScale = Vector3.one * 0.75f;
                    go.transform.localPosition = Vector3.zero;
                    go.GetComponent<BoxCollider>().enabled = false;
                    go.GetComponent<UIIconManager>().SetStar(heroproxy.getHeroBaseInfo(forms[i]).Star);
                    go.GetComponent<UIIconManager>().SetNewHeroLv(heroproxy.getHeroBaseInfo(forms[i]).heroLevel);
                    go.GetComponent<UIIconManager>().SetNewHeroQuantity((int)heroproxy.getHeroBaseInfo(forms[i]).grade);
                    go.GetComponent<UIIconManager>().SetPlayerIcon((int)heroproxy.getHeroBaseInfo(forms[i]).skinID, CampProxy.mLastSelfRank);
                    sum = sum + (int)heroproxy.getHeroBaseInfo(forms[i]).maxfighting;
                }
            }
            UILabel fight = PublicFunction.GetComponentByLocalPath<UILabel>(moreEmbattleS[2].gameObject, "Sprite/Fight");
            fight.text = string.Format("[b]{0}", sum);
        }

        if (dwFormId - 36 == 3)
        {
            for (int i = 0; i < forms.Length; i++)
            {
                if (forms[i] != 0)
                {
                    GameObject go = Game.GetResourceManager().GetIconByKey(null, (int)forms[i], IconType.HeroIcon, 10, IconSize.Thick);
                    go.transform.parent = moreEmbattleS1[i].transform;
                    go.transform.localScale = Vector3.one * 0.75f;
                    go.transform.localPosition = Vector3.zero;
                    go.GetComponent<BoxCollider>().enabled = false;
                    go.GetComponent<UIIconManager>().SetStar(heroproxy.getHeroBaseInfo(forms[i]).Star);
                    go.GetComponent<UIIconManager>().SetNewHeroLv(heroproxy.getHeroBaseInfo(forms[i]).heroLevel);
                    go.GetComponent<UIIconManager>().SetNewHeroQuantity((int)heroproxy.getHeroBaseInfo(forms[i]).grade);
                    go.GetComponent<UIIconManager>().SetPlayerIcon((int)heroproxy.getHeroBaseInfo(forms[i]).skinID, CampProxy.mLastSelfRank);
                    sum = sum + (int)heroproxy.getHeroBaseInfo(forms[i]).maxfighting;
                }
            }
            UILabel fight = PublicFunction.GetComponentByLocalPath<UILabel>(moreEmbattleS[0].gameObject, "Sprite/Fight");
            fight.text = string.Format("[b]{0}", sum);
        }

        if (dwFormId - 36 == 4)
        {
            for (int i = 0; i < forms.Length; i++)
            {
                if (forms[i] != 0)
                {
                    GameObject go = Game.GetResourceManager().GetIconByKey(null, (int)forms[i], IconType.HeroIcon, 10, IconSize.Thick);
                    go.transform.parent = moreEmbattleS2[i].transform;
                    go.transform.localScale = Vector3.one * 0.75f;
                    go.transform.localPosition = Vector3.zero;
                    go.GetComponent<BoxCollider>().enabled = false;
                    go.GetComponent<UIIconManager>().SetStar(heroproxy.getHeroBaseInfo(forms[i]).Star);
                    go.GetComponent<UIIconManager>().SetNewHeroLv(heroproxy.getHeroBaseInfo(forms[i]).heroLevel);
                    go.GetComponent<UIIconManager>().SetNewHeroQuantity((int)heroproxy.getHeroBaseInfo(forms[i]).grade);
                    go.GetComponent<UIIconManager>().SetPlayerIcon((int)heroproxy.getHeroBaseInfo(forms[i]).skinID, CampProxy.mLastSelfRank);
                    sum = sum + (int)heroproxy.getHeroBaseInfo(forms[i]).maxfighting;
                }
            }
            UILabel fight = PublicFunction.GetComponentByLocalPath<UILabel>(moreEmbattleS[1].gameObject, "Sprite/Fight");
            fight.text = string.Format("[b]{0}", sum);
        }

        if (dwFormId - 36 == 5)
        {
            for (int i = 0; i < forms.Length; i++)
            {
                if (forms[i] != 0)
                {
                    GameObject go = Game.GetResourceManager().GetIconByKey(null, (int)forms[i], IconType.HeroIcon, 10, IconSize.Thick);
                    go.transform.parent = moreEmbattleS3[i].transform;
                    go.transform.localScale = Vector3.one * 0.75f;
                    go.transform.localPosition = Vector3.zero;
                    go.GetComponent<BoxCollider>().enabled = false;
                    go.GetComponent<UIIconManager>().SetStar(heroproxy.getHeroBaseInfo(forms[i]).Star);
                    go.GetComponent<UIIconManager>().SetNewHeroLv(heroproxy.getHeroBaseInfo(forms[i]).heroLevel);
                    go.GetComponent<UIIconManager>().SetNewHeroQuantity((int)heroproxy.getHeroBaseInfo(forms[i]).grade);
                    go.GetComponent<UIIconManager>().SetPlayerIcon((int)heroproxy.getHeroBaseInfo(forms[i]).skinID, CampProxy.mLastSelfRank);
                    sum = sum + (int)heroproxy.getHeroBaseInfo(forms[i]).maxfighting;
                }
            }
            UILabel fight = PublicFunction.GetComponentByLocalPath<UILabel>(moreEmbattleS[2].gameObject, "Sprite/Fight");
            fight.text = string.Format("[b]{0}", sum);
        }
    }

    /// <summary>
    /// Public way for the move components to ask for a swap of two formations. It only forwards to
    /// RefreshMoveItem.
    /// </summary>
    public void SetItemEnterCamp(uint cFormId, uint tFormId)
    {
        RefreshMoveItem(cFormId, tFormId);
    }

    /// <summary>
    /// Swaps the hero arrays of the two forms and, in six-team fights, their gifts, then redraws
    /// and saves. For example, swapping 36 and 38 moves the first team's heroes into the third row
    /// and back. Equal ids change nothing, and an id missing from the maps throws.
    /// </summary>
    void RefreshMoveItem(uint cFormId, uint tFormId)
    {
        ulong[] temp1 = attackEmbattle[cFormId];
        ulong[] temp2 = attackEmbattle[tFormId];

        if (selfInfo.byFightType == (byte)TopArenaProxy.FightType.six)
        {
            int sk1 = skill[cFormId];
            int sk2 = skill[tFormId];
            skill[cFormId] = sk2;
            skill[tFormId] = sk1;
        }

        attackEmbattle[cFormId] = temp2;
        attackEmbattle[tFormId] = temp1;

        // The redraw comes before the save, so the screen updates even if writing PlayerPrefs
        // fails.
        switch (selfInfo.byFightType)
        {
            case (byte)TopArenaProxy.FightType.one:
                SetOneHeroIcon();
                break;

            case (byte)TopArenaProxy.FightType.three:
            case (byte)TopArenaProxy.FightType.six:
                SetMoreHeroIcon();
                break;
        }
        SaveEmbttle();
    }

    /// <summary>
    /// Writes each formation back as six comma-separated ids under the same userId+formId key that
    /// SetEnemyHero reads. For example, {0, 5, 0, 0, 0, 0} for form 36 is stored as "0,5,0,0,0,0".
    /// In six-team fights the gift goes under key plus "Skill".
    /// </summary>
    void SaveEmbttle()
    {
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        foreach (var item in attackEmbattle)
        {
            string keys = string.Format("{0},{1},{2},{3},{4},{5}", item.Value[0], item.Value[1], item.Value[2], item.Value[3], item.Value[4], item.Value[5]);
            string key = string.Format("{0}{1}", playerProxy.playerBaseInfo.userID, (int)item.Key);
            PlayerPrefs.SetString(key, keys);
            if (selfInfo.byFightType == (byte)TopArenaProxy.FightType.six)
            {
                PlayerPrefs.SetString(string.Format("{0}{1}", key, "Skill"), skill[item.Key].ToString());
            }
        }
    }

    /// <summary>
    /// Clears the opponent rows, then draws every team in targetEmbattleList through
    /// SetMoreEnemyHeroIcon, which places each team by its dwFormId.
    /// </summary>
    void ShowMoreEnemyHeroIcon(TopArenaProxy.TopArenaTargetData data)
    {
        for (int i = 0; i < moreEmbattleEnemyS1.Length; i++)
        {
            Transform icon = PublicFunction.GetComponentByLocalPath<Transform>(moreEmbattleEnemyS1[i], "IconPrefab(Clone)");
            if (icon != null)
            {
                DestroyImmediate(icon.gameObject);
            }
        }

        for (int i = 0; i < moreEmbattleEnemyS2.Length; i++)
        {
            Transform icon = PublicFunction.GetComponentByLocalPath<Transform>(moreEmbattleEnemyS2[i], "IconPrefab(Clone)");
            if (icon != null)
            {
                Destroy(icon.gameObject);
            }
        }

        for (int i = 0; i < moreEmbattleEnemyS3.Length; i++)
        {
            Transform icon = PublicFunction.GetComponentByLocalPath<Transform>(moreEmbattleEnemyS3[i], "IconPrefab(Clone)");
            if (icon != null)
            {
                Destroy(icon.gameObject);
            }
        }


        for (int i = 0; i < data.targetEmbattleList.Count; i++)
        {
            SetMoreEnemyHeroIcon(data.targetEmbattleList[i]);
        }
    }

    /// <summary>
    /// Draws one opponent team. Its row comes from dwFormId - 36 as in SetHeroIcon, and a null team
    /// is skipped. The team's form must hold at least six ids. dic maps hero tid to the shown
    /// stats, and Add throws if two heroes share a tid.
    /// </summary>
    void SetMoreEnemyHeroIcon(RoleFormInfoWithPowerStar team)
    {
        if (team == null)
        {
            return;
        }

        List<ulong> icons = new List<ulong>();
        icons.Add(team.form[0]);
        icons.Add(team.form[1]);
        icons.Add(team.form[2]);
        icons.Add(team.form[3]);
        icons.Add(team.form[4]);
        icons.Add(team.form[5]);

        Dictionary<ulong, HeroShowInfo> dic = new Dictionary<ulong, HeroShowInfo>();
        for (int i = 0; i < team.heros.Count; i++)
        {
            dic.Add(team.heros[i].tid, team.heros[i]);
        }

        // The power label is set first and may then be replaced by "???????" in the loop when the
        // team is hidden.
        if (team.dwFormId - 36 == 0)
        {
            UILabel fight = PublicFunction.GetComponentByLocalPath<UILabel>(moreEmbattleEnemyS1[0].transform.parent.gameObject, "Sprite/Fight");
            fight.text = string.Format("[b]{0}", team.dwFormPower);

            for (int i = 0; i < icons.Count; i++)
            {
                GameObject question = PublicFunction.GetComponentByLocalPath<Transform>(moreEmbattleEnemyS1[i].gameObject, "Question").gameObject;
                // Heroes are shown only when CUpgradeFight is 1 and TopArenaTroopsHide returns
                // false for the player's zone, the opponent's rank and the team number. Otherwise
                // the Question marker is shown and no icon is made.
                if (topArenaProxy.CUpgradeFight == 1)
                {
                    // Team number is dwFormId - 35 for forms 36 to 38, giving 1 to 3.
                    if (!TopArenaProxy.TopArenaTroopsHide(topArenaProxy.TopArenaSelfInfo.byZoneId, (int)topArenaProxy.TargetInfoDic[(uint)enemyID].targetInfo.dwRank, (int)team.dwFormId - 35))
                    {
                        if (icons[i] != 0)
                        {
                            GameObject go = Game.GetResourceManager().GetIconByKey(null, (int)icons[i], IconType.HeroIcon, 10, IconSize.Thick);
                            go.transform.parent = moreEmbattleEnemyS1[i].transform;
                            go.transform.localScale = Vector3.one * 0.75f;
                            go.transform.localPosition = Vector3.zero;
                            go.GetComponent<BoxCollider>().enabled = false;
                            // The icon is created even when its id is not in dic. In that case it
                            // keeps the default star, level, grade and picture.
                            if (dic.ContainsKey(icons[i]))
                            {
                                go.GetComponent<UIIconManager>().SetStar(dic[icons[i]].star);
                                go.GetComponent<UIIconManager>().SetNewHeroLv(dic[icons[i]].level);
                                go.GetComponent<UIIconManager>().SetNewHeroQuantity(dic[icons[i]].grade);
                                go.GetComponent<UIIconManager>().SetPlayerIcon((int)icons[i], topArenaProxy.TargetInfoDic[(uint)enemyID].showInfo.campTitle);
                                // A rotation whose only nonzero component is y turns the portrait
                                // around the vertical axis, so the opponent's portraits face the
                                // other way.
                                go.GetComponent<UIIconManager>().icon.transform.localRotation = new Quaternion(0, 180, 0, 0);
                            }
                        }
                        question.SetActive(false);
                    }
                    else
                    {
                        question.SetActive(true);
                        fight.text = string.Format("[b]{0}", "???????");
                    }
                }
                else
                {
                    question.SetActive(true);
                    fight.text = string.Format("[b]{0}", "???????");
                }
            }
        }

        if (team.dwFormId - 36 == 1)
        {
            UILabel fight = PublicFunction.GetComponentByLocalPath<UILabel>(moreEmbattleEnemyS2[0].transform.parent.gameObject, "Sprite/Fight");
            fight.text = string.Format("[b]{0}", team.dwFormPower);

            for (int i = 0; i < icons.Count; i++)
            {
                GameObject question = PublicFunction.GetComponentByLocalPath<Transform>(moreEmbattleEnemyS2[i].gameObject, "Question").gameObject;
                if (topArenaProxy.CUpgradeFight == 1)
                {
                    if (!TopArenaProxy.TopArenaTroopsHide(topArenaProxy.TopArenaSelfInfo.byZoneId, (int)topArenaProxy.TargetInfoDic[(uint)enemyID].targetInfo.dwRank, (int)team.dwFormId - 35))
                    {
                        if (icons[i] != 0)
                        {
                            GameObject go = Game.GetResourceManager().GetIconByKey(null, (int)icons[i], IconType.HeroIcon, 10, IconSize.Thick);
                            go.transform.parent = moreEmbattleEnemyS2[i].transform;
                            go.transform.localScale = Vector3.one * 0.75f;
                            go.transform.localPosition = Vector3.zero;
                            go.GetComponent<BoxCollider>().enabled = false;

                            if (dic.ContainsKey(icons[i]))
                            {
                                go.GetComponent<UIIconManager>().SetStar(dic[icons[i]].star);
                                go.GetComponent<UIIconManager>().SetNewHeroLv(dic[icons[i]].level);
                                go.GetComponent<UIIconManager>().SetNewHeroQuantity(dic[icons[i]].grade);
                                go.GetComponent<UIIconManager>().SetPlayerIcon((int)icons[i], topArenaProxy.TargetInfoDic[(uint)enemyID].showInfo.campTitle);
                                go.GetComponent<UIIconManager>().icon.transform.localRotation = new Quaternion(0, 180, 0, 0);
                            }
                        }
                        question.SetActive(false);
                    }
                    else
                    {
                        question.SetActive(true);
                        fight.text = string.Format("[b]{0}", "???????");
                    }
                }
                else
                {
                    question.SetActive(true);
                    fight.text = string.Format("[b]{0}", "???????");
                }
            }
        }

        if (team.dwFormId - 36 == 2)
        {
            UILabel fight = PublicFunction.GetComponentByLocalPath<UILabel>(moreEmbattleEnemyS3[0].transform.parent.gameObject, "Sprite/Fight");
            fight.text = string.Format("[b]{0}", team.dwFormPower);

            for (int i = 0; i < icons.Count; i++)
            {
                GameObject question = PublicFunction.GetComponentByLocalPath<Transform>(moreEmbattleEnemyS3[i].gameObject, "Question").gameObject;
                if (topArenaProxy.CUpgradeFight == 1)
                {
                    if (!TopArenaProxy.TopArenaTroopsHide(topArenaProxy.TopArenaSelfInfo.byZoneId, (int)topArenaProxy.TargetInfoDic[(uint)enemyID].targetInfo.dwRank, (int)team.dwFormId - 35))
                    {
                        if (icons[i] != 0)
                        {
                            GameObject go = Game.GetResourceManager().GetIconByKey(null, (int)icons[i], IconType.HeroIcon, 10, IconSize.Thick);
                            go.transform.parent = moreEmbattleEnemyS3[i].transform;
                            go.transform.localScale = Vector3.one * 0.75f;
                            go.transform.localPosition = Vector3.zero;
                            go.GetComponent<BoxCollider>().enabled = false;

                            if (dic.ContainsKey(icons[i]))
                            {
                                go.GetComponent<UIIconManager>().SetStar(dic[icons[i]].star);
                                go.GetComponent<UIIconManager>().SetNewHeroLv(dic[icons[i]].level);
                                go.GetComponent<UIIconManager>().SetNewHeroQuantity(dic[icons[i]].grade);
                                go.GetComponent<UIIconManager>().SetPlayerIcon((int)icons[i], topArenaProxy.TargetInfoDic[(uint)enemyID].showInfo.campTitle);
                                go.GetComponent<UIIconManager>().icon.transform.localRotation = new Quaternion(0, 180, 0, 0);
                            }
                        }
                        question.SetActive(false);
                    }
                    else
                    {
                        question.SetActive(true);
                        fight.text = string.Format("[b]{0}", "???????");
                    }
                }
                else
                {
                    question.SetActive(true);
                    fight.text = string.Format("[b]{0}", "???????");
                }
            }
        }

        if (team.dwFormId - 36 == 3)
        {
            UILabel fight = PublicFunction.GetComponentByLocalPath<UILabel>(moreEmbattleEnemyS1[0].transform.parent.gameObject, "Sprite/Fight");
            fight.text = string.Format("[b]{0}", team.dwFormPower);

            for (int i = 0; i < icons.Count; i++)
            {
                GameObject question = PublicFunction.GetComponentByLocalPath<Transform>(moreEmbattleEnemyS1[i].gameObject, "Question").gameObject;
                if (topArenaProxy.CUpgradeFight == 1)
                {
                    // For forms 39 to 41 the team number is dwFormId - 38, so 40 gives team 2,
                    // matching the three-team numbering.
                    if (!TopArenaProxy.TopArenaTroopsHide(topArenaProxy.TopArenaSelfInfo.byZoneId, (int)topArenaProxy.TargetInfoDic[(uint)enemyID].targetInfo.dwRank, (int)team.dwFormId - 38))
                    {
                        if (icons[i] != 0)
                        {
                            GameObject go = Game.GetResourceManager().GetIconByKey(null, (int)icons[i], IconType.HeroIcon, 10, IconSize.Thick);
                            go.transform.parent = moreEmbattleEnemyS1[i].transform;
                            go.transform.localScale = Vector3.one * 0.75f;
                            go.transform.localPosition = Vector3.zero;
                            go.GetComponent<BoxCollider>().enabled = false;
                            if (dic.ContainsKey(icons[i]))
                            {
                                go.GetComponent<UIIconManager>().SetStar(dic[icons[i]].star);
                                go.GetComponent<UIIconManager>().SetNewHeroLv(dic[icons[i]].level);
                                go.GetComponent<UIIconManager>().SetNewHeroQuantity(dic[icons[i]].grade);
                                go.GetComponent<UIIconManager>().SetPlayerIcon((int)icons[i], topArenaProxy.TargetInfoDic[(uint)enemyID].showInfo.campTitle);
                                go.GetComponent<UIIconManager>().icon.transform.localRotation = new Quaternion(0, 180, 0, 0);
                            }
                        }
                        question.SetActive(false);
                    }
                    else
                    {
                        question.SetActive(true);
                        fight.text = string.Format("[b]{0}", "???????");
                    }
                }
                else
                {
                    question.SetActive(true);
                    fight.text = string.Format("[b]{0}", "???????");
                }
            }
        }

        if (team.dwFormId - 36 == 4)
        {
            UILabel fight = PublicFunction.GetComponentByLocalPath<UILabel>(moreEmbattleEnemyS2[0].transform.parent.gameObject, "Sprite/Fight");
            fight.text = string.Format("[b]{0}", team.dwFormPower);

            for (int i = 0; i < icons.Count; i++)
            {
                GameObject question = PublicFunction.GetComponentByLocalPath<Transform>(moreEmbattleEnemyS2[i].gameObject, "Question").gameObject;
                if (topArenaProxy.CUpgradeFight == 1)
                {
                    if (!TopArenaProxy.TopArenaTroopsHide(topArenaProxy.TopArenaSelfInfo.byZoneId, (int)topArenaProxy.TargetInfoDic[(uint)enemyID].targetInfo.dwRank, (int)team.dwFormId - 38))
                    {
                        if (icons[i] != 0)
                        {
                            GameObject go = Game.GetResourceManager().GetIconByKey(null, (int)icons[i], IconType.HeroIcon, 10, IconSize.Thick);
                            go.transform.parent = moreEmbattleEnemyS2[i].transform;
                            go.transform.localScale = Vector3.one * 0.75f;
                            go.transform.localPosition = Vector3.zero;
                            go.GetComponent<BoxCollider>().enabled = false;
                            if (dic.ContainsKey(icons[i]))
                            {
                                go.GetComponent<UIIconManager>().SetStar(dic[icons[i]].star);
                                go.GetComponent<UIIconManager>().SetNewHeroLv(dic[icons[i]].level);
                                go.GetComponent<UIIconManager>().SetNewHeroQuantity(dic[icons[i]].grade);
                                go.GetComponent<UIIconManager>().SetPlayerIcon((int)icons[i], topArenaProxy.TargetInfoDic[(uint)enemyID].showInfo.campTitle);
                                go.GetComponent<UIIconManager>().icon.transform.localRotation = new Quaternion(0, 180, 0, 0);
                            }
                        }
                        question.SetActive(false);
                    }
                    else
                    {
                        question.SetActive(true);
                        fight.text = string.Format("[b]{0}", "???????");
                    }
                }
                else
                {
                    question.SetActive(true);
                    fight.text = string.Format("[b]{0}", "???????");
                }
            }
        }

        if (team.dwFormId - 36 == 5)
        {
            UILabel fight = PublicFunction.GetComponentByLocalPath<UILabel>(moreEmbattleEnemyS3[0].transform.parent.gameObject, "Sprite/Fight");
            fight.text = string.Format("[b]{0}", team.dwFormPower);

            for (int i = 0; i < icons.Count; i++)
            {
                GameObject question = PublicFunction.GetComponentByLocalPath<Transform>(moreEmbattleEnemyS3[i].gameObject, "Question").gameObject;
                if (topArenaProxy.CUpgradeFight == 1)
                {
                    if (!TopArenaProxy.TopArenaTroopsHide(topArenaProxy.TopArenaSelfInfo.byZoneId, (int)topArenaProxy.TargetInfoDic[(uint)enemyID].targetInfo.dwRank, (int)team.dwFormId - 38))
                    {
                        if (icons[i] != 0)
                        {
                            GameObject go = Game.GetResourceManager().GetIconByKey(null, (int)icons[i], IconType.HeroIcon, 10, IconSize.Thick);
                            go.transform.parent = moreEmbattleEnemyS3[i].transform;
                            go.transform.localScale = Vector3.one * 0.75f;
                            go.transform.localPosition = Vector3.zero;
                            go.GetComponent<BoxCollider>().enabled = false;
                            if (dic.ContainsKey(icons[i]))
                            {
                                go.GetComponent<UIIconManager>().SetStar(dic[icons[i]].star);
                                go.GetComponent<UIIconManager>().SetNewHeroLv(dic[icons[i]].level);
                                go.GetComponent<UIIconManager>().SetNewHeroQuantity(dic[icons[i]].grade);
                                go.GetComponent<UIIconManager>().SetPlayerIcon((int)icons[i], topArenaProxy.TargetInfoDic[(uint)enemyID].showInfo.campTitle);
                                go.GetComponent<UIIconManager>().icon.transform.localRotation = new Quaternion(0, 180, 0, 0);
                            }
                        }
                        question.SetActive(false);
                    }
                    else
                    {
                        question.SetActive(true);
                        fight.text = string.Format("[b]{0}", "???????");
                    }
                }
                else
                {
                    question.SetActive(true);
                    fight.text = string.Format("[b]{0}", "???????");
                }
            }
        }
    }

    /// <summary>
    /// Draws opponent teams for one-hero fights. Team i goes into card i and uses i + 1 as its team
    /// number for the hide check. The list must not have more teams than oneEnemyEmbattleS has
    /// cards.
    /// </summary>
    void ShowOneEnemyHeroIcon(TopArenaProxy.TopArenaTargetData data)
    {
        for (int i = 0; i < oneEnemyEmbattleS.Length; i++)
        {
            Transform icon = PublicFunction.GetComponentByLocalPath<Transform>(oneEnemyEmbattleS[i], "IconPar/IconPrefab(Clone)");
            if (icon != null)
            {
                DestroyImmediate(icon.gameObject);
            }
        }

        for (int i = 0; i < data.targetEmbattleList.Count; i++)
        {
            // Question and Fight are looked up again for every form position j, but they belong to
            // card i, so each pass updates the same two objects.
            for (int j = 0; j < data.targetEmbattleList[i].form.Count; j++)
            {
                GameObject question = PublicFunction.GetComponentByLocalPath<Transform>(oneEnemyEmbattleS[i].gameObject, "Question").gameObject;
                UILabel fight = PublicFunction.GetComponentByLocalPath<UILabel>(oneEnemyEmbattleS[i].gameObject, "Sprite/Fight");
                if (topArenaProxy.CUpgradeFight == 1)
                {
                    if (!TopArenaProxy.TopArenaTroopsHide(topArenaProxy.TopArenaSelfInfo.byZoneId, (int)data.targetInfo.dwRank, (i + 1)))
                    {
                        if (data.targetEmbattleList[i].form[j] != 0)
                        {
                            GameObject go = Game.GetResourceManager().GetIconByKey(null, (int)data.targetEmbattleList[i].form[j], IconType.HeroIcon, 10, IconSize.Thick);
                            // The search keeps the last hero whose tid matches. With no match,
                            // heroinfo stays a new HeroShowInfo with default fields.
                            HeroShowInfo heroinfo = new HeroShowInfo();
                            for (int k = 0; k < data.targetEmbattleList[i].heros.Count; k++)
                            {
                                if (data.targetEmbattleList[i].form[j] == data.targetEmbattleList[i].heros[k].tid)
                                {
                                    heroinfo = data.targetEmbattleList[i].heros[k];
                                }
                            }

                            if (heroinfo != null)
                            {
                                // A non-zero fashion id reloads the icon on the same object with
                                // the fashion picture in place of the hero id.
                                if (heroinfo.dwFashionId != 0)
                                {
                                    go = Game.GetResourceManager().GetIconByKey(go, (int)heroinfo.dwFashionId, IconType.HeroIcon, 10, IconSize.Thick);
                                }
                            }

                            go.GetComponent<UIIconManager>().SetStar(heroinfo.star);
                            go.GetComponent<UIIconManager>().SetNewHeroLv(heroinfo.level);
                            go.GetComponent<UIIconManager>().SetNewHeroQuantity(heroinfo.grade);
                            // The picture passed here is the fashion id, which stays 0 when the
                            // hero has none.
                            go.GetComponent<UIIconManager>().SetPlayerIcon((int)heroinfo.dwFashionId, data.showInfo.campTitle);
                            go.GetComponent<UIIconManager>().icon.transform.localRotation = new Quaternion(0, 180, 0, 0);
                            go.transform.parent = oneEnemyEmbattleS[i].transform;
                            go.transform.localPosition = Vector3.zero;
                            go.transform.localScale = Vector3.one * 0.75f;
                            fight.gameObject.SetActive(true);
                            fight.text = string.Format("[b]{0}", data.targetEmbattleList[i].dwFormPower);
                        }
                        question.SetActive(false);
                    }
                    else
                    {
                        fight.text = string.Format("[b]{0}", "???????");
                        question.SetActive(true);
                    }
                }
                else
                {
                    fight.text = string.Format("[b]{0}", "???????");
                    question.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// First click of a swap: records the clicked card's form id and marks the selection. The
    /// selected card's next click goes to MSGCancel and gets the changed BG sprite; every other
    /// card of the active mode goes to MSGEmbattleMove with its Move marker shown. A second click
    /// on a different card therefore swaps, and a click on the same card cancels.
    /// </summary>
    void MSGEmabttleItem(GameObject go)
    {
        dwFormId = go.GetComponent<TopArenaMoveItem>().dwFormId;
        isMove = false;
        // One-hero fights use oneEmbattleS and every other type uses moreEmbattleS, so only the
        // visible set is switched.
        if (selfInfo.byFightType == (byte)TopArenaProxy.FightType.one)
        {
            for (int i = 0; i < oneEmbattleS.Length; i++)
            {
                UISprite exchange = PublicFunction.GetComponentByLocalPath<UISprite>(oneEmbattleS[i].gameObject, "Exchange");
                UISprite move = PublicFunction.GetComponentByLocalPath<UISprite>(oneEmbattleS[i].gameObject, "Move");
                if (oneEmbattleS[i].GetComponent<TopArenaMoveItem>().dwFormId == dwFormId)
                {
                    UIEventListener.Get(oneEmbattleS[i]).onClick = MSGCancel;
                    UISprite bgSprite = PublicFunction.GetComponentByLocalPath<UISprite>(oneEmbattleS[i], "BG");
                    bgSprite.spriteName = "SG_UI_BTOPPVP_fightbk2";
                    exchange.gameObject.SetActive(false);
                    move.gameObject.SetActive(false);
                }
                else
                {
                    UIEventListener.Get(oneEmbattleS[i]).onClick = MSGEmbattleMove;
                    exchange.gameObject.SetActive(false);
                    move.gameObject.SetActive(true);
                }
            }
        }
        else
        {
            for (int i = 0; i < moreEmbattleS.Length; i++)
            {
                UISprite exchange = PublicFunction.GetComponentByLocalPath<UISprite>(moreEmbattleS[i].gameObject, "Exchange");
                UISprite move = PublicFunction.GetComponentByLocalPath<UISprite>(moreEmbattleS[i].gameObject, "Move");
                if (moreEmbattleS[i].GetComponent<TopArenaMoveItem>().dwFormId == dwFormId)
                {
                    UIEventListener.Get(moreEmbattleS[i]).onClick = MSGCancel;
                    UISprite bgSprite = PublicFunction.GetComponentByLocalPath<UISprite>(moreEmbattleS[i], "BG");
                    bgSprite.spriteName = "SG_UI_BTOPPVP_fightbk2";
                    exchange.gameObject.SetActive(false);
                    move.gameObject.SetActive(false);
                }
                else
                {
                    UIEventListener.Get(moreEmbattleS[i]).onClick = MSGEmbattleMove;
                    exchange.gameObject.SetActive(false);
                    move.gameObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Second click of a swap. It exchanges the selected formation with the clicked card's
    /// formation, then MSGCut puts all cards back to idle so a new swap can begin.
    /// </summary>
    void MSGEmbattleMove(GameObject go)
    {
        SetItemEnterCamp(dwFormId, go.GetComponent<TopArenaMoveItem>().dwFormId);
        MSGCut();
    }

    /// <summary>
    /// Disables and hides markers on every card of both modes and sets each card's BG sprite, then
    /// MSGCut turns the colliders and Exchange markers back on. The end state is idle, with the BG
    /// sprite name set on every card.
    /// </summary>
    void MSGCancel(GameObject go)
    {
        for (int i = 0; i < moreEmbattleS.Length; i++)
        {
            moreEmbattleS[i].GetComponent<BoxCollider>().enabled = false;

            UISprite bgSprite = PublicFunction.GetComponentByLocalPath<UISprite>(moreEmbattleS[i], "BG");
            bgSprite.spriteName = "SG_UI_BTOPPVP_fightbk2";
            UISprite exchange = PublicFunction.GetComponentByLocalPath<UISprite>(moreEmbattleS[i].gameObject, "Exchange");
            UISprite move = PublicFunction.GetComponentByLocalPath<UISprite>(moreEmbattleS[i].gameObject, "Move");
            exchange.gameObject.SetActive(false);
            move.gameObject.SetActive(false);
        }

        for (int i = 0; i < oneEmbattleS.Length; i++)
        {
            oneEmbattleS[i].GetComponent<BoxCollider>().enabled = false;

            UISprite bgSprite = PublicFunction.GetComponentByLocalPath<UISprite>(oneEmbattleS[i], "BG");
            bgSprite.spriteName = "SG_UI_BTOPPVP_fightbk2";
            UISprite exchange = PublicFunction.GetComponentByLocalPath<UISprite>(oneEmbattleS[i].gameObject, "Exchange");
            UISprite move = PublicFunction.GetComponentByLocalPath<UISprite>(oneEmbattleS[i].gameObject, "Move");
            exchange.gameObject.SetActive(false);
            move.gameObject.SetActive(false);
        }

        MSGCut();
    }

    /// <summary>
    /// Opens the embattle window for the same opponent on the top layer, closes this window by
    /// TopArenaBattleEmbattleWnd.NAME and pops the key callback pushed in Start.
    /// </summary>
    void MSGEmbattle(GameObject go)
    {
        Game.GetUIManager().OpenWnd(TopArenaEmbattleWnd.NAME, true, true, enemyID, EUILayer.MaxLayer);
        Game.GetUIManager().CloseWnd(TopArenaBattleEmbattleWnd.NAME, false);
        Game.Instance().PopKeyPressedCallBack();
    }

    /// <summary>
    /// The button's collider is disabled before the request is built and stays disabled after the
    /// first send. Each formation becomes one team, in dictionary enumeration order, with power 0.
    /// The gift is 0 except in six-team fights, where it comes from skill.
    /// </summary>
    void MSGCombat(GameObject go)
    {
        go.GetComponent<BoxCollider>().enabled = false;
        NGTopArenaReqFightTarget reqFight = new NGTopArenaReqFightTarget();
        TopArenaProxy.TopArenaTargetData targetData = topArenaProxy.TargetInfoDic[(uint)enemyID];
        reqFight.stFightInfo = new TopArenaType();
        reqFight.dwTargetUserId = targetData.targetInfo.dwUserId;
        reqFight.dwTargetRank = targetData.targetInfo.dwRank;
        reqFight.byUpgradeFight = topArenaProxy.CUpgradeFight;

        reqFight.stFightInfo.byFightType = selfInfo.byFightType;
        foreach (var item in attackEmbattle)
        {
            TopArenaOneTeam all = new TopArenaOneTeam();
            all.byGiftId = 0;
            all.dwFormId = item.Key;
            all.dwTeamPower = 0;
            if (selfInfo.byFightType == (byte)TopArenaProxy.FightType.six)
            {
                all.byGiftId = (byte)skill[item.Key];
            }
            all.vecTeamHero = new NGReqSaveCamp();
            all.vecTeamHero.id1 = item.Value[0];
            all.vecTeamHero.id2 = item.Value[1];
            all.vecTeamHero.id3 = item.Value[2];
            all.vecTeamHero.id4 = item.Value[3];
            all.vecTeamHero.id5 = item.Value[4];
            all.vecTeamHero.id6 = item.Value[5];
            reqFight.stFightInfo.vecTeams.Add(all);
        }
        // Only the first press sends. Any later press re-enables the collider and posts a
        // notification with the localized text instead of a second request.
        if (bl)
        {
            bl = false;
            TopArenaProxy.SendReqTopArenaFightTarget(reqFight);
        }
        else
        {
            go.GetComponent<BoxCollider>().enabled = true;
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Des0xDC0d"));
        }
    }

    /// <summary>
    /// Close path used by the button and by the key callback. It pops that callback so it does not
    /// outlive the window.
    /// </summary>
    void MSGClose(GameObject go)
    {
        Game.GetUIManager().CloseWnd(TopArenaBattleEmbattleWnd.NAME, false);
        Game.Instance().PopKeyPressedCallBack();
    }

    /// <summary>
    /// Unlike IsSixEmbattleNull, this treats the main role as a hero, so only an all-zero array
    /// counts as empty.
    /// </summary>
    bool IsEmbattleNull(ulong[] camp)
    {
        PlayerProxy playerproxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;

        bool isnull = true;  //整个数组为空

        for (int i = 0; i < camp.Length; i++)
        {
            if (camp[i] != 0)
            {
                isnull = false;
                break;
            }
        }

        return isnull;
    }
}
