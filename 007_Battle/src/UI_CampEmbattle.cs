/*
 * Drives a pre-battle lineup screen for a camp fight. SetEmbattleData takes the server response
 * and fills both sides' labels. It then builds the player's six formation slots and scrolling hero
 * list from selfheros, and places the opponent's heroes in enemyEFP. heroPosDic (slot index 0-5 to
 * hero record) and heroSortDic (hero id to the same record) are the shared state. Each add, remove
 * or swap updates both maps together with the slot's muid/mtid, then refreshes the list and
 * recomputes the power label from heroPosDic. Temporary clones fly between list and slots via
 * iTween, whose completion callbacks are found by name, and MSGChallenge enters the battle at most
 * once per SetEmbattleData call.
 */
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Inspector-wired lineup screen; SetEmbattleData must run before any click handler, since it sets
/// severGround, heroproxy and both hero maps.
/// </summary>
public class UI_CampEmbattle : MonoBehaviour 
{
    /// <summary>
    /// Player-side labels filled by SetMyLabel and GainHeroEmbattle; myfight is rewritten after
    /// every lineup change.
    /// </summary>
    public UILabel myName;
    public UISprite myCamp;
    public UILabel mySociety;
    public UILabel myfight;
    /// <summary>
    /// Opponent-side labels, filled by SetEnemyLabel from severGround and CampResProxy.
    /// </summary>
    public UILabel enemyName;
    public UISprite enemyCamp;
    public UILabel enemySociety;
    public UILabel enemyfight;
    /// <summary>
    /// time and reviveNum are not written anywhere in this class; consumeNum shows the cost value
    /// read in SetEmbattleData.
    /// </summary>
    public UILabel time;
    public UILabel reviveNum;
    public UILabel consumeNum;
    /// <summary>
    /// Both buttons get click handlers in Start.
    /// </summary>
    public GameObject combatBtn;
    public GameObject closeBtn;
   
    //原始服务器数据
    private GSTAckGroundCampRes severGround;
    //item动态列表
    public PUIWrapContent wrapContent;
    //克隆
    public TrialHeroItem heroItem;
    //武将所有信息
    private Dictionary<ulong, TTrialsAttr> heroSortDic = new Dictionary<ulong, TTrialsAttr>();
    //位置上可以放置武将的位置
    public EmbattleFormationPos[] myEFP;
    //对方的武将位置数据
    public EmbattleFormationPos[] enemyEFP;
    //出战武将
    private Dictionary<uint, TTrialsAttr> heroPosDic = new Dictionary<uint, TTrialsAttr>()
    {
        { 0, null },
        { 1, null },
        { 2, null },
        { 3, null },
        { 4, null },
        { 5, null },
    };
    //最大出战武将数量
    private int MaxSum = 6;
    //当前出战武将数量
    private int sum;
    /// <summary>
    /// Reset to zero each time ShowMyEmbattle rebuilds the lineup.
    /// </summary>
    private float totalForce;
    //武将保持出战时间
    private float oneTime = 1;
    /// <summary>
    /// twoTime is the EffOne duration for refused actions (leader removal, full lineup); oneTime is
    /// used when a hero is placed or swapped.
    /// </summary>
    private float twoTime = 2;
    /// <summary>
    /// Replaced with the facade-registered HeroProxy in SetEmbattleData, so lookups through this
    /// field assume that call has happened.
    /// </summary>
    HeroProxy heroproxy = new HeroProxy();
    void Start () 
    {
        // Start registers the challenge and close handlers; the list item and slot handlers are
        // attached later, while the lineup is built.
        UIEventListener.Get(combatBtn).onClick = MSGChallenge;
        UIEventListener.Get(closeBtn).onClick = MSGEnemyInfoWndClose;
	}
	
	// Update is called once per frame
    void Update()
    {
       
    }
    //获取队伍信息
    public void SetEmbattleData(GSTAckGroundCampRes info)
    {
        // Clearing bl lets MSGChallenge enter battle once more for this freshly loaded lineup.
        bl = false;
        // The same config value is parsed in MSGChallenge as the stamina amount checked before
        // battle, so the label matches the cost that is checked.
        consumeNum.text = string.Format("[b]{0}", SanGuo.DB.DBStore.instance.getCampBase(52).Value);
        heroproxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        // severGround must be stored before SetEnemyLabel and InitHeroData read it.
        severGround = info;
        // Labels are filled before the hero lists, but nothing in them depends on the lineup.
        SetMyLabel();
        SetEnemyLabel();
        //拿到自己武将信息
        GainHeroEmbattle(info.selfheros);
        //拿到对手武将信息
        GainEnemyEmbattle(info.otherheros);
    }
    #region 我方武将阵容

    //我方武将信息
    private void SetMyLabel()
    {
        // Proxies come from the facade on each call rather than being cached.
        PlayerProxy player = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        GuildProxy guild = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        myName.text = string.Format("[b]{0}", player.name);
        // Without lobby guild info the society label is blanked instead of keeping text from a
        // previous opponent screen.
        if (guild.lobbyGuildInfo != null)
        {
            mySociety.text = string.Format("[b]{0}", guild.lobbyGuildInfo.serverInfo.name);
        }
        else
        {
            mySociety.text = string.Empty;
        }

        // Uses the first sprite name returned for the player's camp id.
        myCamp.spriteName = CommonDefine.heroCountryIcon(player.playerBaseInfo.campID)[0];
    }
    //拿到自己武将信息
    private void GainHeroEmbattle(List<TTrialsAttr> heros)
    {
        // Sorts in place by descending maxfighting (see SortHeroList) before slots and list are
        // built.
        heros.Sort(SortHeroList);
        ShowMyEmbattle(heros);
        // Each form row whose RoleLevel is at most the player's level overwrites MaxSum, so the
        // last qualifying row in enumeration order wins; if none qualify, MaxSum keeps its
        // previous value (6 at first).
        Dictionary<int, SanGuo.DB.Form> formDic = SanGuo.DB.DBStore.instance.FormDic();
        PlayerProxy playerpox = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        foreach (KeyValuePair<int ,SanGuo.DB.Form> ptr in formDic)
        {
            if(ptr.Value.RoleLevel <= playerpox.level )
            {
                MaxSum = ptr.Value.FormNum;
            }
        }

        //战斗力统计
        int fight =0;

        // Power is the sum of each occupied slot's base-info maxfighting, each cast to int, and
        // not a value from the server record; for example, slots holding 3000 and 2500 show 5500.
        for(int i = 0;i<heroPosDic.Count;i++)
        {
            if(heroPosDic[(uint)i] != null)
            {
                fight += (int)heroproxy.getHeroBaseInfo(heroPosDic[(uint)i].unHeroTid).maxfighting;
            }
        }
        myfight.text = string.Format("[b]{0}", fight) ;
    }

    //显示阵容
    private void ShowMyEmbattle(List<TTrialsAttr> heros)
    {
        //存储排好序的武将信息
        heroPosDic = new Dictionary<uint, TTrialsAttr>()
        {
            { 0, null },
            { 1, null },
            { 2, null },
            { 3, null },
            { 4, null },
            { 5, null },
        };

        // heroPosDic has just been replaced with six empty slots; clearing the id map and counters
        // too means a second SetEmbattleData starts from nothing.
        heroSortDic.Clear();
        sum = 0;
        totalForce = 0;
        //优化显示
        for (int i = 0; i < myEFP.Length; i++)
        {
            // Each slot's drag component gets a back-reference to this screen; old clones are
            // destroyed and the ids zeroed so no stale hero remains on a slot.
            myEFP[i].GetComponent<CampEmbattleItemMove>().tfw = this;
            if (myEFP[i].item != null)
            {
                // The item field itself is not reset here; SetMyEmbattlePosData replaces it when
                // the slot is refilled.
                GameObject.DestroyImmediate(myEFP[i].item);
            }
            myEFP[i].mtid = 0;
            myEFP[i].muid = 0;
            //点击监听
            UIEventListener.Get(myEFP[i].gameObject).onClick = MSGUnBattle;
        }
        // Only heroes with npos > 0 and positive HP take a slot, because npos is 1-based (npos 3
        // goes to slot 2); dead heroes keep their npos in the record but get no slot.
        for (int i = 0; i < heros.Count; i++)
        {
            if (heros[i].npos > 0 && heros[i].nCurHp > 0)
            {
                sum++;
                heroPosDic[(uint)(heros[i].npos - 1)] = heros[i];
                SetMyEmbattlePosData(heros[i].npos - 1, heros[i]);
            }
            // Every hero, placed or not, goes into heroSortDic keyed by unHeroTid; a repeated id
            // would make Dictionary.Add throw.
            heroSortDic.Add(heros[i].unHeroTid, heros[i]);
        }
        // Only the first leader found is dropped from the list after being placed, so the leader
        // never shows as a list row; the break avoids skipping entries after Remove shifts the
        // list.
        for (int i = 0; i < heros.Count; i++)
        {
            if (heroproxy.getHeroBaseInfo(heros[i].unHeroTid).is_leader)
            {
                heros.Remove(heros[i]);
                break;
            }
        }
      
        // The list size comes from the trimmed list, so maxNum and the indexes InitHeroData
        // receives match severGround.selfheros.
        wrapContent.maxNum = heros.Count;
        wrapContent.first = 0;
        wrapContent.updateItemCallback = InitHeroData;
        wrapContent.Reset();

        // With six rows or fewer everything fits, so scrolling is turned off; with seven or more
        // it is turned on again.
        if (wrapContent.maxNum <= 6)
        {
            wrapContent.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            wrapContent.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }
    //武将icon
    private void InitHeroData(GameObject item, int index)
    {
        // Row callback from the wrap list; index selects the hero in severGround.selfheros, and
        // the row name is set to that index.
        item.name = index.ToString();
        Transform mTransform = item.GetComponent<Transform>();
        GameObject go = null;
        bool bo = false;
        TTrialsAttr info = severGround.selfheros[index];
        // An existing child whose name contains "BtnIcon" is passed to GetIconByKey so a recycled
        // row reuses its icon; otherwise null is passed and a new icon is requested.
        for (int i = 0; i < mTransform.childCount; i++)
        {
            GameObject g = mTransform.GetChild(i).gameObject;
            if (g.name.Contains("BtnIcon"))
            {
                go = Game.GetResourceManager().GetIconByKey(g, (int)info.unHeroTid, IconType.HeroIcon, 10, IconSize.Fine);
                bo = true;
            }
        }
        if (bo == false)
        {
            go = Game.GetResourceManager().GetIconByKey(go, (int)info.unHeroTid, IconType.HeroIcon, 10, IconSize.Fine);
        }

        go.transform.parent = item.transform;
        go.transform.localPosition = Vector3.zero;
        go.name = "BtnIcon";
        go.transform.localScale = Vector3.one;
        go.GetComponent<UIIconManager>().ShowCheckedFrame(false);
        go.GetComponent<UIIconManager>().SetNewHeroLv(info.nLevel);
        go.GetComponent<UIIconManager>().SetNewHeroQuantity(info.grade);
        go.GetComponent<UIIconManager>().SetStar(heroproxy.getHeroBaseInfo(info.unHeroTid).Star);
        // A dead hero (HP 0 or below) is greyed, its bars are zeroed, and its row collider is
        // disabled so it cannot be clicked into battle.
        if (info.nCurHp <= 0)//已死亡
        {
            item.GetComponent<TrialHeroItem>().AngerValue(0);
            item.GetComponent<TrialHeroItem>().hp.value = 0;
            item.GetComponent<TrialHeroItem>().angerBg.spriteName = "SG_UI_BRoleInfo_ExpBk";
            item.GetComponent<BoxCollider>().enabled = false;
			go.GetComponent<UIIconManager>().AllIconGray(true,heroproxy.getHeroBaseInfo(info.unHeroTid).heroData.ItemColor);
            item.GetComponent<TrialHeroItem>().die.gameObject.SetActive(true);
        }
        else
        {
			go.GetComponent<UIIconManager>().AllIconGray(false, heroproxy.getHeroBaseInfo(info.unHeroTid).heroData.ItemColor);
            item.GetComponent<TrialHeroItem>().AngerValue(info.nAnger);
            // HP bar is the current/original ratio, for example 300 of 1200 gives 0.25.
            item.GetComponent<TrialHeroItem>().hp.value = (float)info.nCurHp / (float)info.nOriHp;
            item.GetComponent<TrialHeroItem>().angerBg.spriteName = "SG_UI_Bfight_bar";
            // tid and uid both carry unHeroTid; MSGUpBattle looks heroes up by uid in heroSortDic
            // and by tid in the hero table.
            item.GetComponent<TrialHeroItem>().tid = (int)info.unHeroTid;
            item.GetComponent<TrialHeroItem>().uid = info.unHeroTid;
            item.GetComponent<BoxCollider>().enabled = true;
            item.GetComponent<TrialHeroItem>().die.gameObject.SetActive(false);
        }
        // The icon's own collider is turned off so clicks land on the row's collider and reach the
        // row handler.
        go.GetComponent<BoxCollider>().enabled = false;


        // A placed row removes its hero on click and an unplaced row adds it; pos keeps the
        // 1-based slot for MSGUnBattle.
        if (info.npos > 0)//已上阵
        {
            UIEventListener.Get(item).onClick = MSGUnBattle;
            go.GetComponent<UIIconManager>().TrialEmbattleCover(true);
            item.GetComponent<TrialHeroItem>().pos = (int)info.npos;
        }
        else
        {
            UIEventListener.Get(item).onClick = MSGUpBattle;
            go.GetComponent<UIIconManager>().TrialEmbattleCover(false);
            item.GetComponent<TrialHeroItem>().pos = 0;
        }
    }

    //设置我方防守武将阵容
    private void SetMyEmbattlePosData(int i, TTrialsAttr info)
    {
        //移除位置上的克隆武将
        if (myEFP[i].item != null)
        {
            // Any clone already on the slot is destroyed before the new one is built, so at most
            // one clone sits on each slot.
            GameObject.DestroyImmediate(myEFP[i].item);
        }
        myEFP[i].item = null;
        //存储位置上克隆武将信息
        myEFP[i].mtid = (int)info.unHeroTid;
        myEFP[i].muid = info.unHeroTid;

        //克隆武将
        GameObject mGameObject = EmbattleHeroItem((int)info.unHeroTid);
        mGameObject.gameObject.SetActive(true);
        GameObject go = null;
        Transform mTransform = mGameObject.GetComponent<Transform>();
        bool bo = false;
        // Children whose names contain "Btn" are reused as the icon; without one a new icon is
        // created.
        for (int j = 0; j < mTransform.childCount; j++)
        {
            GameObject g1 = mTransform.GetChild(j).gameObject;
            {
                if (g1.name.Contains("Btn"))
                {
                    go = Game.GetResourceManager().GetIconByKey(g1, (int)info.unHeroTid, IconType.HeroIcon, 10, IconSize.Fine);
                    bo = true;
                }
            }
        }
        if (bo == false)
        {
            go = Game.GetResourceManager().GetIconByKey(go, (int)info.unHeroTid, IconType.HeroIcon, 10, IconSize.Fine);
        }
        // Rotation is reset here, while enemy clones flip their icon instead (see
        // SetEnemyPosData).
        mGameObject.GetComponent<TrialHeroItem>().clone.transform.localEulerAngles = new Vector3(0, 0, 0);
        go.name = "Btn";
        //玩家头像 玩家自己拿会显示成自己，其他人拿会是他自己
        go.GetComponent<UIIconManager>().SetPlayerIcon((int)info.unHeroTid,CampProxy.mLastSelfRank);

        go.transform.parent = mGameObject.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.transform.localEulerAngles = new Vector3(0, 0, 0);
        go.GetComponent<UIIconManager>().SetNewHeroLv(info.nLevel);
        go.GetComponent<UIIconManager>().SetNewHeroQuantity(info.grade);
        go.GetComponent<BoxCollider>().enabled = false;
         go.GetComponent<UIIconManager>().SetStar(heroproxy.getHeroBaseInfo(info.unHeroTid).Star);
        mGameObject.GetComponent<TrialHeroItem>().uid = info.unHeroTid;
        mGameObject.GetComponent<TrialHeroItem>().tid = (int)info.unHeroTid;
        mGameObject.GetComponent<TrialHeroItem>().pos = (int)info.npos;
        mGameObject.GetComponent<TrialHeroItem>().hp.value = (float)info.nCurHp / (float)info.nOriHp;
        mGameObject.GetComponent<TrialHeroItem>().AngerValue((int)info.nAnger);
        PlayerProxy playerproxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;

        if(heroproxy.getHeroBaseInfo(info.unHeroTid).is_leader){
            mGameObject.GetComponent<TrialHeroItem>().name.text = string.Format("[b]{0}[-]",  CommonDefine.NameColor(heroproxy.getHeroBaseInfo(info.unHeroTid).heroData.ItemColor, playerproxy.name));
           mGameObject.GetComponent<TrialHeroItem>().name.gameObject.SetActive(true);
        }
        else
        {
            mGameObject.GetComponent<TrialHeroItem>().name.text = CommonDefine.NameColor(heroproxy.getHeroBaseInfo(info.unHeroTid).heroData.ItemColor, Game.GetLanguageByKey(((SanGuo.DB.DBStore)SanGuo.DB.DBStore.instance).getHero((int)heroproxy.getHeroBaseInfo(info.unHeroTid).skinID).NameID));
           mGameObject.GetComponent<TrialHeroItem>().name.gameObject.SetActive(true);
        }
        // Removing the clone's collider and drag script leaves clicks and drags to the slot
        // itself, which carries MSGUnBattle and CampEmbattleItemMove.
        GameObject.Destroy(mGameObject.GetComponent<BoxCollider>());
        GameObject.Destroy(mGameObject.GetComponent<UIDragScrollView>());
        //存储阵容上武将信息
        myEFP[i].GetComponent<CampEmbattleItemMove>().uid = info.unHeroTid;
        myEFP[i].GetComponent<CampEmbattleItemMove>().tid = (int)info.unHeroTid;
        myEFP[i].GetComponent<CampEmbattleItemMove>().pos = info.npos;

        mGameObject.GetComponent<TrialHeroItem>().name.gameObject.SetActive(false);

        mGameObject.transform.parent = myEFP[i].transform;
        // Slot clones are shown at 0.8 scale, the same size SetMoveEmbattleOver shrinks to.
        mGameObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f); ;
        mGameObject.transform.localPosition = Vector3.zero;
        mGameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
        myEFP[i].item = mGameObject;
        // Keeps heroPosDic in step with the slot, so callers that also write it are only repeating
        // the write.
        heroPosDic[(uint)i] = info;
    }
    //克隆武将
    private GameObject EmbattleHeroItem(int tid)
    {
        GameObject go = null;
        go = GameObject.Instantiate(heroItem.gameObject) as GameObject;
        Hero Herodata = SanGuo.DB.DBStore.instance.getHero(tid);
        go.SetActive(true);
        return go;
    }
    // 排序用fun
    private int SortHeroList(TTrialsAttr a, TTrialsAttr b)
    {
        // Returns b minus a, so higher maxfighting sorts first; for example a = 5000 and b = 3000
        // give -2000, which puts a first. The difference is cast to int.
        return (int)(heroproxy.getHeroBaseInfo(b.unHeroTid).maxfighting - heroproxy.getHeroBaseInfo(a.unHeroTid).maxfighting); //从大到小排序
    }
    //取消出战
    private void MSGUnBattle(GameObject go)
    {
        //阵容点击取消出战
        if (go.GetComponent<EmbattleFormationPos>() != null && go.GetComponent<EmbattleFormationPos>().muid != 0)
        {
            //判断主角
            if (heroproxy.getHeroBaseInfo(go.GetComponent<EmbattleFormationPos>().muid).is_leader)
            {
                // The leader cannot be removed; the slot flashes for twoTime, an error sound plays
                // and nothing changes.
                Facade.Instance.SendNotification(GameEvent.UI_ADDLOG, Game.GetLanguageByKey("FormEro000001"));
                myEFP[go.GetComponent<EmbattleFormationPos>().pos - 1].EffOne(twoTime);
                Game.GetAudioManager().PlayUIAudio(1002);
                return;
            }
            Game.GetAudioManager().PlayUIAudio(700014);
            // The exit animation is started before the slot clone is destroyed and before npos is
            // cleared, so it starts at the slot and shows the in-battle mark.
            SetMoveEmbattleOver(myEFP[go.GetComponent<EmbattleFormationPos>().pos - 1].transform.position, heroSortDic[go.GetComponent<EmbattleFormationPos>().muid]);
            //移除克隆武将
            GameObject.DestroyImmediate(go.GetComponent<EmbattleFormationPos>().item);
            go.GetComponent<EmbattleFormationPos>().item = null;
            //从排序信息中移除pos
            heroSortDic[go.GetComponent<EmbattleFormationPos>().muid].npos = 0;
            // The slot is emptied in heroPosDic and the hero's npos is zeroed, so
            // embattleHeroCountMeet and MSGChallenge no longer see it.
            heroPosDic[(uint)(go.GetComponent<EmbattleFormationPos>().pos - 1)] = null;

            ulong eid = go.GetComponent<EmbattleFormationPos>().muid;
            //从出战列表中移除
            heroSortDic[go.GetComponent<EmbattleFormationPos>().muid].npos = 0;
            //取消出战按钮
            go.GetComponent<EmbattleFormationPos>().muid = 0;
            go.GetComponent<EmbattleFormationPos>().mtid = 0;
            myEFP[go.GetComponent<EmbattleFormationPos>().pos - 1].GetComponent<CampEmbattleItemMove>().uid = 0;
            myEFP[go.GetComponent<EmbattleFormationPos>().pos - 1].GetComponent<CampEmbattleItemMove>().tid = 0;
            // sum drops by one per removal; MSGUpBattle compares it against MaxSum.
            sum--;
        }
        //武将icon点击取消出战
        if (go.GetComponent<TrialHeroItem>() != null)
        {
            Debug.Log(go.GetComponent<TrialHeroItem>().uid);
            // A row whose hero has no slot (npos 0) only plays the error sound; TrialHeroItem.pos
            // is 1-based like npos.
            if (heroSortDic[go.GetComponent<TrialHeroItem>().uid].npos > 0)
            {
                Game.GetAudioManager().PlayUIAudio(1001);
                //阵容中武将移动到武将列表的动作
                SetMoveEmbattleOver(myEFP[go.GetComponent<TrialHeroItem>().pos - 1].transform.position, heroSortDic[go.GetComponent<TrialHeroItem>().uid]);
                //阵容上移除克隆武将
                GameObject.DestroyImmediate(myEFP[go.GetComponent<TrialHeroItem>().pos - 1].item);
                myEFP[go.GetComponent<TrialHeroItem>().pos - 1].item = null;
                heroSortDic[go.GetComponent<TrialHeroItem>().uid].npos = 0;
                //从排序信息中移除pos
                heroSortDic[go.GetComponent<TrialHeroItem>().uid].npos = 0;
                myEFP[go.GetComponent<TrialHeroItem>().pos - 1].muid = 0;
                myEFP[go.GetComponent<TrialHeroItem>().pos - 1].mtid = 0;
                heroPosDic[(uint)(go.GetComponent<TrialHeroItem>().pos - 1)] = null;
                sum--;
            }
            else
            {
                Game.GetAudioManager().PlayUIAudio(1002);
            }
        }
        // Refreshing the list redraws each row's cover and click handler from the updated npos
        // values.
        wrapContent.RefreshList();

        // Power is recomputed the same way as in GainHeroEmbattle.
        int fight = 0;

        for (int i = 0; i < heroPosDic.Count; i++)
        {
            if (heroPosDic[(uint)i] != null)
            {
                fight += (int)heroproxy.getHeroBaseInfo(heroPosDic[(uint)i].unHeroTid).maxfighting;
            }
        }

        // Unlike the initial label, this format adds a closing [-] tag.
        myfight.text = string.Format("[b]{0}[-]", fight);
    }

    //出战
    private void MSGUpBattle(GameObject go)
    {

        uint test = 0;
        // The parsed value is stored in test, which nothing later in this method reads.
        uint.TryParse(((SanGuo.DB.DBStore)SanGuo.DB.DBStore.instance).getTrialBase(10).Value, out test);
        // This local heroproxy shadows the field and is the one used for the power sum at the end.
        HeroProxy heroproxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        HeroBaseInfo baseinof = heroproxy.getHeroBaseInfo(go.GetComponent<TrialHeroItem>().uid);
        //判断最大值
        if (sum >= MaxSum)
        {
            sum = MaxSum;
            Facade.Instance.SendNotification(GameEvent.UI_ADDLOG, Game.GetLanguageByKey("FormEro000003"));
            Game.GetAudioManager().PlayUIAudio(1002);
            for (int i = 0; i < heroPosDic.Count; i++)
            {
                if (heroPosDic[(uint)i] != null)
                {
                    // Slots are found through the record's 1-based npos, which matches the
                    // heroPosDic key plus one.
                    myEFP[heroPosDic[(uint)i].npos - 1].EffOne(twoTime);
                }
            }
            return;
        }
        Game.GetAudioManager().PlayUIAudio(700013);
        Hero heroInfo = ((SanGuo.DB.DBStore)SanGuo.DB.DBStore.instance).getHero(go.GetComponent<TrialHeroItem>().tid);
        // Job limits are checked before any slot is chosen; a refused hero only gets the count
        // tip.
        if (embattleHeroCountMeet(heroInfo.HeroID))
        {
            // Jobs 1 and 2 take the first empty slot from 0; jobs 3 to 5 prefer slots 3-5 and fall
            // back to 0-2 only when those are full. Other Job values match no case and place
            // nothing.
            switch (heroInfo.Job)
            {
                case 1:
                case 2:
                    //从第一位起找空位出战
                    for (int i = 0; i < 6; i++)
                    {
                        if (heroPosDic[(uint)i] == null)
                        {
                            // npos must be set before SetMyEmbattlePosData, which copies it to the
                            // slot's drag component; SetMoveEmbattlePos must come after, because
                            // it hides the slot clone that call creates.
                            heroSortDic[go.GetComponent<TrialHeroItem>().uid].npos = (byte)(i + 1);
                            SetMyEmbattlePosData(i, heroSortDic[go.GetComponent<TrialHeroItem>().uid]);
                            SetMoveEmbattlePos(go.transform.position, i, heroSortDic[go.GetComponent<TrialHeroItem>().uid]);
                            sum++;
                            heroSortDic[go.GetComponent<TrialHeroItem>().uid].npos = (byte)(i + 1);
                            heroPosDic[(uint)(i)] = heroSortDic[go.GetComponent<TrialHeroItem>().uid];

                            myEFP[i].EffOne(oneTime);
                            go.GetComponent<TrialHeroItem>().pos = i + 1;
                            break;
                        }
                    }
                    break;
                case 3:
                case 4:
                case 5:
                    //出战位置后三位
                    bool ii = false;
                    for (int i = 3; i < 6; i++)
                    {
                        if (heroPosDic[(uint)i] == null)
                        {
                            ii = true;
                            heroSortDic[go.GetComponent<TrialHeroItem>().uid].npos = (byte)(i + 1);
                            SetMyEmbattlePosData(i, heroSortDic[go.GetComponent<TrialHeroItem>().uid]);
                            SetMoveEmbattlePos(go.transform.position, i, heroSortDic[go.GetComponent<TrialHeroItem>().uid]);
                            sum++;
                            heroSortDic[go.GetComponent<TrialHeroItem>().uid].npos = (byte)(i + 1);

                            heroPosDic[(uint)(i)] = heroSortDic[go.GetComponent<TrialHeroItem>().uid];
                            go.GetComponent<TrialHeroItem>().pos = i + 1;
                            myEFP[i].EffOne(oneTime);
                            break;
                        }
                    }
                    // ii stays false only when slots 3-5 are all occupied, for example a job-4
                    // hero with slots 3, 4 and 5 filled lands in the first empty slot among 0-2.
                    if (!ii)//已经占满后三个位
                    {
                        //出战位置前三位
                        for (int i = 0; i < 3; i++)
                        {
                            if (heroPosDic[(uint)i] == null)
                            {
                                heroSortDic[go.GetComponent<TrialHeroItem>().uid].npos = (byte)(i + 1);
                                SetMyEmbattlePosData(i, heroSortDic[go.GetComponent<TrialHeroItem>().uid]);
                                SetMoveEmbattlePos(go.transform.position, i, heroSortDic[go.GetComponent<TrialHeroItem>().uid]);
                                sum++;
                                heroPosDic[(uint)(i)] = heroSortDic[go.GetComponent<TrialHeroItem>().uid];

                                myEFP[i].EffOne(oneTime);
                                go.GetComponent<TrialHeroItem>().pos = i + 1;
                                break;
                            }
                        }
                    }
                    break;
            }
            // Once the click is accepted, the row's next click removes the hero.
            UIEventListener.Get(go).onClick = MSGUnBattle;
        }
        else
        {
            ShowEmbattleCountTips(heroInfo.HeroID);
            return;
        }
        // Redraws rows and recomputes power as in MSGUnBattle.
        wrapContent.RefreshList();
        int test2 = 0;

        for (int i = 0; i < heroPosDic.Count; i++)
        {
            if (heroPosDic[(uint)i] != null)
            {
                test2 += (int)heroproxy.getHeroBaseInfo(heroPosDic[(uint)i].unHeroTid).maxfighting;
            }
        }

        myfight.text = string.Format("[b]{0}[-]", test2);
    }

    /// <summary>
    /// Set by SetMoveEmbattlePos to the target slot index and hero record.
    /// </summary>
    int heroNum;
    TTrialsAttr itemInfo;
    //武将位置移动
    private void SetMoveEmbattlePos(Vector3 oright, int i, TTrialsAttr info)
    {
        heroNum = i;
        itemInfo = info;
        //克隆武将
        GameObject mGameObject = EmbattleHeroItem((int)info.unHeroTid);
        mGameObject.gameObject.SetActive(true);
        GameObject go = null;
        Transform mTransform = mGameObject.GetComponent<Transform>();
        bool bo = false;
        // Uses the Thick icon size, while slot and row icons use Fine.
        go = Game.GetResourceManager().GetIconByKey(go, (int)info.unHeroTid, IconType.HeroIcon, 10, IconSize.Thick);
        go.transform.parent = mGameObject.transform;
        go.transform.localScale = Vector3.one;
        go.GetComponent<UIIconManager>().SetNewHeroLv(info.nLevel);
        go.GetComponent<UIIconManager>().SetNewHeroQuantity(info.grade);
        go.GetComponent<BoxCollider>().enabled = false;
        // Stores the 0-based slot index, unlike the 1-based pos used elsewhere, because
        // MoveOverItem indexes myEFP with it directly.
        mGameObject.GetComponent<TrialHeroItem>().pos = i;
        mGameObject.GetComponent<TrialHeroItem>().AngerValue((int)info.nAnger);
        mGameObject.GetComponent<TrialHeroItem>().hp.value = (float)info.nCurHp / (float)info.nOriHp;
        mGameObject.GetComponent<TrialHeroItem>().angerBg.spriteName = "SG_UI_Bfight_bar";
        mGameObject.GetComponent<TrialHeroItem>().tid = (int)info.unHeroTid;
        mGameObject.GetComponent<TrialHeroItem>().uid = info.unHeroTid;
        mGameObject.GetComponent<TrialHeroItem>().name.text = CommonDefine.NameColor(heroproxy.getHeroBaseInfo(info.unHeroTid).heroData.ItemColor, Game.GetLanguageByKey(((SanGuo.DB.DBStore)SanGuo.DB.DBStore.instance).getHero((int)heroproxy.getHeroBaseInfo(info.unHeroTid).skinID).NameID));
         mGameObject.GetComponent<TrialHeroItem>().die.gameObject.SetActive(false);
        // Flying clones are parented under MyHeroInfo/MovePart; FindChild returns null if that
        // path is absent.
        mGameObject.transform.parent = transform.FindChild("MyHeroInfo/MovePart").transform;
        mGameObject.transform.localScale = Vector3.one;
        mGameObject.transform.position = oright;

        // Requires SetMyEmbattlePosData to have filled myEFP[i].item first.
        myEFP[i].item.gameObject.SetActive(false);

        Hashtable args = new Hashtable();
        // The slot's world position is converted into this transform's local space and moved with
        // islocal true over 0.3 seconds; iTween then calls MoveOverItem on this object, passing
        // the clone.
        args.Add("position", transform.InverseTransformPoint(myEFP[i].transform.position));
        args.Add("time", 0.3f);
        args.Add("islocal", true);
        args.Add("oncomplete", "MoveOverItem");
        args.Add("oncompletetarget", this.gameObject);
        args.Add("oncompleteparams", mGameObject);
        iTween.MoveTo(mGameObject, args);
    }

    /// <summary>
    /// iTween completion target: shows the slot clone again if the slot still has one, then
    /// destroys the flying clone.
    /// </summary>
    void MoveOverItem(GameObject go)
    {
        if (myEFP[(go.GetComponent<TrialHeroItem>().pos)].item != null)
        {
            myEFP[(go.GetComponent<TrialHeroItem>().pos)].item.gameObject.SetActive(true);
        }
        Object.Destroy(go);
    }

    //武将移出阵容动画
    private void SetMoveEmbattleOver(Vector3 oright, TTrialsAttr info)
    {
        //克隆武将
        GameObject mGameObject = EmbattleHeroItem((int)info.unHeroTid);
        mGameObject.gameObject.SetActive(true);
        GameObject go = null;
        Transform mTransform = mGameObject.GetComponent<Transform>();
        bool bo = false;
        go = Game.GetResourceManager().GetIconByKey(go, (int)info.unHeroTid, IconType.HeroIcon, 10, IconSize.Thick);
        go.transform.parent = mGameObject.transform;
        go.transform.localScale = Vector3.one;
        go.GetComponent<UIIconManager>().SetNewHeroLv(info.nLevel);
        go.GetComponent<UIIconManager>().SetNewHeroQuantity(info.grade);
        go.GetComponent<UIIconManager>().SetPlayerIcon((int)info.unHeroTid, CampProxy.mLastSelfRank);
        go.GetComponent<BoxCollider>().enabled = false;
        go.GetComponent<UIIconManager>().AllIconGray(false,heroproxy.getHeroBaseInfo(info.unHeroTid).heroData.ItemColor);
        // Shows the in-battle mark when npos > 0; MSGUnBattle calls this before zeroing npos.
        go.GetComponent<UIIconManager>().ShowIfBattle(info.npos > 0 ? true : false);
        mGameObject.GetComponent<TrialHeroItem>().AngerValue((int)info.nAnger);
        mGameObject.GetComponent<TrialHeroItem>().hp.value = (float)info.nCurHp / (float)info.nOriHp;
        mGameObject.GetComponent<TrialHeroItem>().angerBg.spriteName = "SG_UI_Bfight_bar";
        mGameObject.GetComponent<TrialHeroItem>().tid = (int)info.unHeroTid;
        mGameObject.GetComponent<TrialHeroItem>().uid = info.unHeroTid;
        mGameObject.GetComponent<TrialHeroItem>().name.text = CommonDefine.NameColor(heroproxy.getHeroBaseInfo(info.unHeroTid).heroData.ItemColor, Game.GetLanguageByKey(((SanGuo.DB.DBStore)SanGuo.DB.DBStore.instance).getHero((int)heroproxy.getHeroBaseInfo(info.unHeroTid).skinID).NameID));
        mGameObject.GetComponent<TrialHeroItem>().die.gameObject.SetActive(false);
        mGameObject.transform.parent = transform.FindChild("MyHeroInfo/MovePart").transform;
        mGameObject.transform.localScale = Vector3.one;
        mGameObject.transform.position = oright;
        UIWidget[] Widgets = mGameObject.GetComponentsInChildren<UIWidget>();
        for (int i = 0; i < Widgets.Length; i++)
        {
            if (Widgets[i].gameObject != null)
            {
                TweenAlpha.Begin(Widgets[i].gameObject, 0.3f, 0);
            }
        }
        if (mGameObject != null)
        {
            TweenScale.Begin(mGameObject, 0.3f, new Vector3(0.8f, 0.8f, 0.8f));
        }
        Hashtable args = new Hashtable();
        // The target is built in world space (z 0) and converted into local space for the islocal
        // move.
        args.Add("position", transform.InverseTransformPoint(new Vector3(oright.x, -0.8f, 0)));
        args.Add("time", 0.3f);
        args.Add("islocal", true);
        args.Add("oncomplete", "MoveOverItemOver");
        args.Add("oncompletetarget", this.gameObject);
        args.Add("oncompleteparams", mGameObject);
        iTween.MoveTo(mGameObject, args);
    }

    /// <summary>
    /// iTween completion target for the exit animation; it only destroys the clone.
    /// </summary>
    void MoveOverItemOver(GameObject go)
    {
        Object.Destroy(go);
    }
    //点击是收起
    public void MSGSelectItem(ulong i)
    {
        if (heroSortDic[i].npos != 0)
        {
            myEFP[heroSortDic[i].npos - 1].item.gameObject.SetActive(false);
        }
    }

    //武将进入
    public void SetHeroEnterCamp(ulong fid, int fpos, int ftid, ulong tid, int tpos, int ttid)
    {
        HeroProxy heroproxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
  
        // The source slot flashes only when a hero is swapped into it; the target slot always
        // flashes.
        if (tid != 0)
        {
            myEFP[fpos - 1].EffOne(oneTime);
        }
        myEFP[tpos - 1].EffOne(oneTime);
        RefreshEmbattleHero(fid, fpos, ftid, tid, tpos, ttid);
        wrapContent.RefreshList();

    }

    //点击打开
    public void MSGCloseItem(ulong i)
    {
        if (heroSortDic[i].npos != 0)
        {
            myEFP[heroSortDic[i].npos - 1].item.gameObject.SetActive(true);
        }
    }

    ///兵站队伍变化
    private void RefreshEmbattleHero(ulong fid, int fpos, int ftid, ulong tid, int tpos, int ttid)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        //移除原来的武将
        if (myEFP[fpos - 1].item != null)
        {
            // Both clones are destroyed first so SetMyEmbattlePosData starts from empty slots.
            GameObject.DestroyImmediate(myEFP[fpos - 1].item);
            myEFP[fpos - 1].item = null;
        }
        if (myEFP[tpos - 1].item != null)
        {
            GameObject.DestroyImmediate(myEFP[tpos - 1].item);
            myEFP[tpos - 1].item = null;
        }

        //添加新武将
        if (fid != 0)
        {
            heroSortDic[fid].npos = (byte)tpos;
            SetMyEmbattlePosData(tpos - 1, heroSortDic[fid]);
            heroPosDic[(uint)tpos - 1] = heroSortDic[fid];
        }
        if (tid != 0)
        {
            heroSortDic[tid].npos = (byte)fpos;
            SetMyEmbattlePosData(fpos - 1, heroSortDic[tid]);
            heroPosDic[(uint)fpos - 1] = heroSortDic[tid];
        }
        else
        {
            // With no swap partner, the source slot's ids and map entry are cleared so it reads as
            // empty.
            myEFP[fpos - 1].mtid = 0;
            myEFP[fpos - 1].muid = 0;
            myEFP[fpos - 1].GetComponent<CampEmbattleItemMove>().tid = 0;
            myEFP[fpos - 1].GetComponent<CampEmbattleItemMove>().uid = 0;
            heroPosDic[(uint)fpos - 1] = null;
        }
    }
    #endregion
    #region 对方武将阵容

    //对方信息
    private void SetEnemyLabel()
    {
        // Opponent camp icon comes from CampResProxy's match data; the other labels come from
        // severGround, which must already be set.
        CampResProxy campeproxy = Facade.Instance.RetrieveProxy(CampResProxy.NAME) as CampResProxy;
        
        enemyCamp.spriteName = CommonDefine.heroCountryIcon((int)campeproxy.mGSTAckMatchMineData.campid)[0];
        enemyfight.text = string.Format("[b]{0}", severGround.unBattlePower);
        enemyName.text = string.Format("[b]{0}", severGround.szName);
        enemySociety.text = string.Format("[b]{0}", severGround.gangName);
    }

    //获取对方武将信息
    private void GainEnemyEmbattle(List<TTrialsAttr> heros)
    {

        // The opponent list is neither sorted nor filtered by HP here.
        ShowEnemyIcon(heros);
    }

    //显示阵容
    private void ShowEnemyIcon(List<TTrialsAttr> heros)
    {
        //优化显示
        for (int i = 0; i < enemyEFP.Length; i++)
        {
            if (enemyEFP[i].item != null)
            {
                GameObject.DestroyImmediate(enemyEFP[i].item);
            }
        }

        for (int i = 0; i < heros.Count; i++)
        {
            // Entries with unHeroTid 0 are skipped; others go to slot npos - 1.
            if(heros[i].unHeroTid != 0)
            SetEnemyPosData(heros[i].npos -1, heros[i]);
        }
    }

    //设置对方防守武将阵容
    private void SetEnemyPosData(int i, TTrialsAttr info)
    {
        CampResProxy campeproxy = Facade.Instance.RetrieveProxy(CampResProxy.NAME) as CampResProxy;

        if (enemyEFP[i].item != null)
        {
            GameObject.DestroyImmediate(enemyEFP[i].item);
        }
        enemyEFP[i].item = null;

        //克隆武将
        GameObject mGameObject = EmbattleHeroItem((int)info.unHeroTid);
        mGameObject.gameObject.SetActive(true);
        GameObject go = null;
        Transform mTransform = mGameObject.GetComponent<Transform>();
        bool bo = false;
        // Matches a child named exactly "Btn", while the player side matches any name containing
        // it.
        for (int j = 0; j < mTransform.childCount; j++)
        {
            GameObject g1 = mTransform.GetChild(j).gameObject;
            {
                if (g1.name == "Btn")
                {
                    // The icon is looked up by the opponent's dwFashionId rather than by
                    // unHeroTid.
                    go = Game.GetResourceManager().GetIconByKey(g1, (int)campeproxy.GroundCampApponent[info.unHeroTid].dwFashionId, IconType.HeroIcon, 10, IconSize.Fine);
                    bo = true;
                }
            }
        }
        if (bo == false)
        {
            go = Game.GetResourceManager().GetIconByKey(go, (int)campeproxy.GroundCampApponent[info.unHeroTid].dwFashionId, IconType.HeroIcon, 10, IconSize.Fine);
        }
        GameObject.Destroy(mGameObject.GetComponent<BoxCollider>());
        GameObject.Destroy(mGameObject.GetComponent<UIDragScrollView>());
        go.gameObject.transform.parent = mGameObject.transform;
        go.GetComponent<BoxCollider>().enabled = false;

        go.GetComponent<UIIconManager>().SetNewHeroLv(info.nLevel);
        go.GetComponent<UIIconManager>().SetNewHeroQuantity(info.grade);
        // The icon image is turned 180 degrees on Y.
        go.GetComponent<UIIconManager>().icon.transform.localEulerAngles = new Vector3(0f, 180f, 0f);

        mGameObject.GetComponent<TrialHeroItem>().clone.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
        //enemy名称会改变
        if (SanGuo.DB.DBStore.instance.getHero((int)info.unHeroTid).HeroType == 1)
        {
            mGameObject.GetComponent<TrialHeroItem>().name.text = CommonDefine.NameColor(((SanGuo.DB.DBStore)SanGuo.DB.DBStore.instance).getHero((int)info.unHeroTid).ItemColor, enemyName.text);
        }
        else
        {
            mGameObject.GetComponent<TrialHeroItem>().name.text = CommonDefine.NameColor(((SanGuo.DB.DBStore)SanGuo.DB.DBStore.instance).getHero((int)info.unHeroTid).ItemColor, Game.GetLanguageByKey(((SanGuo.DB.DBStore)SanGuo.DB.DBStore.instance).getHero((int)info.unHeroTid).NameID));
            mGameObject.GetComponent<TrialHeroItem>().name.gameObject.SetActive(true);
        }
        // Only exactly zero HP counts as dead here; such heroes are greyed, lose the battle mark
        // and get empty bars.
        if (info.nCurHp == 0)//已死亡
        {
            go.GetComponent<UIIconManager>().ShowIfBattle(false);
            mGameObject.GetComponent<TrialHeroItem>().AngerValue(0);
            mGameObject.GetComponent<TrialHeroItem>().hp.value = 0;
            mGameObject.GetComponent<TrialHeroItem>().angerBg.spriteName = "SG_UI_BRoleInfo_ExpBk";
            mGameObject.GetComponent<BoxCollider>().enabled = false;
            go.GetComponent<UIIconManager>().AllIconGray(true, SanGuo.DB.DBStore.instance.getHero((int)info.unHeroTid).ItemColor);
            mGameObject.GetComponent<TrialHeroItem>().die.gameObject.SetActive(true);
        }
        else
        {
            go.GetComponent<UIIconManager>().AllIconGray(false, SanGuo.DB.DBStore.instance.getHero((int)info.unHeroTid).ItemColor);
            mGameObject.GetComponent<TrialHeroItem>().AngerValue((int)info.nAnger);
            mGameObject.GetComponent<TrialHeroItem>().hp.value = (float)info.nCurHp / (float)info.nOriHp;
            mGameObject.GetComponent<TrialHeroItem>().angerBg.spriteName = "SG_UI_Bfight_bar";
            mGameObject.GetComponent<BoxCollider>().enabled = true;
            mGameObject.GetComponent<TrialHeroItem>().die.gameObject.SetActive(false);
        }

		go.GetComponent<UIIconManager>().SetStar(campeproxy.GroundCampApponent[info.unHeroTid].star);
        // The name label is hidden after being set, as on the player side.
        mGameObject.GetComponent<TrialHeroItem>().name.gameObject.SetActive(false);
        mGameObject.transform.parent = enemyEFP[i].transform;
        // Placed at 0.8 scale with reset local transforms, like player slot clones.
        mGameObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        mGameObject.transform.localPosition = Vector3.zero;
        mGameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.zero;
        go.transform.localEulerAngles = new Vector3(0, 0, 0);
        enemyEFP[i].item = mGameObject;
    }

    #endregion
    #region 挑战
    /// <summary>
    /// Checks job limits for every placed hero, then stamina, then the parent window's remaining
    /// time, and only then enters battle.
    /// </summary>
    private void MSGChallenge(GameObject go)
    {
        //判断阵容武将限制
        foreach (KeyValuePair<uint, TTrialsAttr> ptr in heroPosDic)
        {
            if (ptr.Value != null)
            {
                if (!embattleHeroCountMeet((int)ptr.Value.unHeroTid))
                {
                    ShowEmbattleCountTips((int)ptr.Value.unHeroTid);
                    Game.GetAudioManager().PlayUIAudio(1002);
                    return;
                }
            }
        }
        // Slot order is kept: herouids[i] is the id in slot i, and empty slots stay 0.
        ulong[] herouids = new ulong[6];
        for (int i = 0; i < heroPosDic.Count; i++)
        {
            if (heroPosDic[(uint)i] != null)
            herouids[i] = heroPosDic[(uint)i].unHeroTid;
        }
        CampResProxy campeproxy = Facade.Instance.RetrieveProxy(CampResProxy.NAME) as CampResProxy;
        // The stamina check uses the same config value shown in consumeNum.
        if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_STAMINA, int.Parse(SanGuo.DB.DBStore.instance.getCampBase(52).Value), false))
        {
            HRSceneCampResWndComponent campWindow = transform.parent.GetComponent<HRSceneCampResWndComponent>();
            // OtherBodyLessTime must be positive; otherwise a log message and error sound are
            // produced and no battle starts.
            if (campWindow.OtherBodyLessTime > 0)
            {
                BattleScene battleScene = Game.GetScenesManager().GetBattleScene();

                // bl allows one EnterCampResBattle per loaded lineup, so repeated clicks only
                // replay the sound.
                if (bl == false)
                {
                    bl = true;
                    battleScene.EnterCampResBattle(campWindow.mMainResSignNow, new List<ulong>(herouids));
                }
                Game.GetAudioManager().PlayUIAudio(1001);
            }
            else
            {
                Facade.Instance.SendNotification(GameEvent.UI_ADDLOG, Game.GetLanguageByKey("CampMineDes00004"));
                Game.GetAudioManager().PlayUIAudio(1002);
            }
        }
        else
        {
            Game.GetAudioManager().PlayUIAudio(1002);
        }
    }

    #endregion
    #region 武将是否可上阵

    /// <summary>
    /// Reads restriction set 1 and finds the row whose id equals the hero's Job. The hero is
    /// allowed while that row's count is greater than the number of other placed heroes with the
    /// same job. With no matching row it returns true, and with several matching rows the last one
    /// decides.
    /// </summary>
    public bool embattleHeroCountMeet(int uid)
    {
        bool bo = true;
        Hero heroInfo = SanGuo.DB.DBStore.instance.getHero(uid);
        FormRestrict restrict = SanGuo.DB.DBStore.instance.getFormRestrict(1);
        for (int i = 0; i < restrict.Restrict.Count; i++)
        {
            if (restrict.Restrict[i].id == heroInfo.Job)
            {
                // For example, a limit of 2 with two other job-3 heroes placed gives 2 > 2, which
                // is false, so the hero is refused.
                if (restrict.Restrict[i].count > calculateEmbattleHeroCount(heroInfo.Job, heroInfo.HeroID))
                {
                    bo = true;
                }
                else
                {
                    bo = false;
                }
            }
        }
        return bo;
    }
    /// <summary>
    /// Counts occupied slots whose hero has Job equal to type, skipping records whose unHeroTid
    /// equals tid, so a hero already placed does not count against itself when MSGChallenge
    /// re-checks. Types outside 0-5 return 0.
    /// </summary>
    public int calculateEmbattleHeroCount(int type, int tid)
    {
        int heroCount = 0;
        switch (type)
        {
            case 0:
                foreach (KeyValuePair<uint, TTrialsAttr> ptr in heroPosDic)
                {
                    if (ptr.Value != null)
                        if (SanGuo.DB.DBStore.instance.getHero((int)ptr.Value.unHeroTid).Job == 0)
                        {
                            if ((int)ptr.Value.unHeroTid != tid)
                            {
                                heroCount++;
                            }
                        }
                }
                break;
            case 1:
                foreach (KeyValuePair<uint, TTrialsAttr> ptr in heroPosDic)
                {
                    if (ptr.Value != null)
                        if (SanGuo.DB.DBStore.instance.getHero((int)ptr.Value.unHeroTid).Job == 1)
                        {
                            if ((int)ptr.Value.unHeroTid != tid)
                            {
                                heroCount++;
                            }
                        }
                }
                break;
            case 2:
                foreach (KeyValuePair<uint, TTrialsAttr> ptr in heroPosDic)
                {
                    if (ptr.Value != null)
                        if (SanGuo.DB.DBStore.instance.getHero((int)ptr.Value.unHeroTid).Job == 2)
                        {
                            if ((int)ptr.Value.unHeroTid != tid)
                            {
                                heroCount++;
                            }
                        }
                }
                break;
            case 3:
                foreach (KeyValuePair<uint, TTrialsAttr> ptr in heroPosDic)
                {
                    if (ptr.Value != null)
                        if (SanGuo.DB.DBStore.instance.getHero((int)ptr.Value.unHeroTid).Job == 3)
                        {
                            if ((int)ptr.Value.unHeroTid != tid)
                            {
                                heroCount++;
                            }
                        }
                }
                break;
            case 4:
                foreach (KeyValuePair<uint, TTrialsAttr> ptr in heroPosDic)
                {
                    if (ptr.Value != null)
                        if (SanGuo.DB.DBStore.instance.getHero((int)ptr.Value.unHeroTid).Job == 4)
                        {
                            if ((int)ptr.Value.unHeroTid != tid)
                            {
                                heroCount++;
                            }
                        }
                }
                break;
            case 5:
                foreach (KeyValuePair<uint, TTrialsAttr> ptr in heroPosDic)
                {
                    if (ptr.Value != null)
                        if (SanGuo.DB.DBStore.instance.getHero((int)ptr.Value.unHeroTid).Job == 5)
                        {
                            if ((int)ptr.Value.unHeroTid != tid)
                            {
                                heroCount++;
                            }
                        }
                }
                break;

        }
        return heroCount;
    }

    /// <summary>
    /// Logs a message built from the restriction's localized name, the count limit for the hero's
    /// job and the job's localized label.
    /// </summary>
    public void ShowEmbattleCountTips(int uid)
    {
        Hero heroInfo = SanGuo.DB.DBStore.instance.getHero(uid);
        FormRestrict restrict = SanGuo.DB.DBStore.instance.getFormRestrict(1);
        Facade.Instance.SendNotification(GameEvent.UI_ADDLOG, Game.GetLanguageByKey("FormRestrict100001", Game.GetLanguageByKey(restrict.Langrage), heroCountMeet(heroInfo.HeroID).count, Game.GetLanguageByKey(CommonDefine.SetJobTips(heroInfo.Job))));
    }

    /// <summary>
    /// Returns the last restriction row matching the hero's job, or a new default IDCount when none
    /// matches.
    /// </summary>
    public IDCount heroCountMeet(int uid)
    {
        IDCount idInfo = new IDCount();
        Hero heroInfo = SanGuo.DB.DBStore.instance.getHero(uid);
        FormRestrict restrict = SanGuo.DB.DBStore.instance.getFormRestrict(1);
        for (int i = 0; i < restrict.Restrict.Count; i++)
        {
            if (restrict.Restrict[i].id == heroInfo.Job)
            {
                idInfo = restrict.Restrict[i];
            }
        }
        return idInfo;
    }
    #endregion

    /// <summary>
    /// Set by MSGChallenge once battle entry starts; cleared only in SetEmbattleData.
    /// </summary>
    bool bl = false;
    /// <summary>
    /// Closing only deactivates the object; the lineup state stays in place until SetEmbattleData
    /// runs again.
    /// </summary>
    private void MSGEnemyInfoWndClose(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(700007);
        gameObject.SetActive(false);
    }
}
