/*
 * Runs the pre-battle lineup screen for a trial fight. The player's heroes appear in a scrolling
 * list sorted by maxfighting, and each can be clicked onto or off one of six formation slots. The
 * opponent's six slots are shown alongside, and the chosen lineup is sent with
 * HeroTrialProxy.SendReqTrialsSetCamp. GainHeroTrialsEmbattle rebuilds the shared state that every
 * click handler edits: heroSortList for list rows, heroSortDic for lookups by uid, heroPosDic for
 * slot contents, and sum and MaxSum for capacity. Slot indices run 0 to 5, while a hero's
 * tTrialsAttr.npos is that index plus one, with 0 meaning not placed. Placement also checks
 * per-job limits from form restriction 2, and the lineup is sent both by the challenge button and
 * on closing.
 */
using CALNEREN.Interfaces;
using CALNEREN.Observer;
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every placement change edits heroPosDic, the myEFP slot components and the hero's npos and
/// heroTrialsState together. The fight label, the capacity check and the sent lineup all read
/// these, so they must be kept in step.
/// </summary>
public class UI_TrialFightWnd : MonoBehaviour
{
    /// <summary>
    /// 我的昵称
    /// </summary>
    public UILabel myName;

    /// <summary>
    /// 我的排行
    /// </summary>
    public UILabel myRank;

    /// <summary>
    /// 我的战力
    /// </summary>
    public UILabel myFight;

    /// <summary>
    /// 敌人名字
    /// </summary>
    public UILabel enemyName;

    /// <summary>
    /// 敌人排行
    /// </summary>
    public UILabel enemyRank;

    /// <summary>
    /// 敌人战力
    /// </summary>
    public UILabel enemyFight;

    /// <summary>
    /// 挑战按钮
    /// </summary>
    public GameObject challengeBtn;

    /// <summary>
    /// 复活次数
    /// </summary>
    public UILabel reviveSum;

    /// <summary>
    /// 关闭按钮
    /// </summary>
    public GameObject close;

    /// <summary>
    /// 增加复活丹按钮
    /// </summary>
    public GameObject addReviveBtn;

    /// <summary>
    /// Parent window; MSGChallenge calls its MoveEnemy and CloseBoxCollider after sending the
    /// lineup.
    /// </summary>
    public UI_HeroTrailWndComponent heroTrailWnd;

    /// <summary>
    /// Recycling list of hero rows. ShowMyembattle sets its maxNum to the size of heroSortList
    /// after the leader is removed, and InitHeroData fills each row by that index.
    /// </summary>
    public PUIWrapContent wrapContent;

    /// <summary>
    /// Template cloned by EmbattleHeroItem, both for slot items and for the short-lived copies that
    /// fly between the list and the slots.
    /// </summary>
    public TrialHeroItem heroItem;

    /// <summary>
    /// Every own trial hero keyed by heroUid, including the leader and dead heroes. Dictionary.Add
    /// throws on a repeated key, so the rebuild methods clear this before refilling it.
    /// </summary>
    private Dictionary<ulong, HeroTrialProxy.TrialOneselfHero> heroSortDic = new Dictionary<ulong, HeroTrialProxy.TrialOneselfHero>();

    /// <summary>
    /// Heroes in descending maxfighting order. ShowMyembattle removes the leader from this same
    /// list object, so row index N in the scroll view reads element N here.
    /// </summary>
    private List<HeroTrialProxy.TrialOneselfHero> heroSortList = new List<HeroTrialProxy.TrialOneselfHero>();

    private float totalForce;

    /// <summary>
    /// 己方的6个位置
    /// </summary>
    public EmbattleFormationPos[] myEFP;

    /// <summary>
    /// 敌方6个位置
    /// </summary>
    public EmbattleFormationPos[] enemyEFP;

    /// <summary>
    /// Maps slot index 0 to 5 to the hero standing there, or null when empty. While npos stays 1 to
    /// 6, writes only replace values under keys 0 to 5, so the Count-based loops visit exactly
    /// those six slots.
    /// </summary>
    private Dictionary<uint, HeroTrialProxy.TrialOneselfHero> heroPosDic = new Dictionary<uint, HeroTrialProxy.TrialOneselfHero>()
	{
		{0,null},{1,null},{2,null},{3,null},{4,null},{5,null}
	};

    /// <summary>
    /// Cached by GainEnemyTrialsEmbattle; the other methods fetch the proxy from Facade again.
    /// </summary>
    private HeroTrialProxy trialProxy;

    /// <summary>
    /// Most heroes allowed on the board. It starts at 6 and is replaced in GainHeroTrialsEmbattle
    /// from the Form table according to player level.
    /// </summary>
    private int MaxSum = 6;

    /// <summary>
    /// Number of filled slots, kept by hand: it rises on each placement, falls on each removal, and
    /// is reset to zero on each rebuild.
    /// </summary>
    private int sum;

    /// <summary>
    /// Opponent's unUserID, stored when the enemy side is shown.
    /// </summary>
    private ulong enemyUid;

    /// <summary>
    /// Duration passed to EffOne after a successful placement or drag.
    /// </summary>
    private float oneTime = 1f;

    /// <summary>
    /// Longer duration passed to EffOne when a click is refused, such as removing the leader or
    /// adding to a full board.
    /// </summary>
    private float twoTime = 2f;

    /// <summary>
    /// Slot index of the latest fly-in; SetMoveEmbattlePos writes it together with itemInfo.
    /// </summary>
    private int heroNum;

    private HeroTrialProxy.TrialOneselfHero itemInfo;

    /// <summary>
    /// Wires only the challenge and close buttons. Slot and row click handlers are assigned later,
    /// during each rebuild and row fill.
    /// </summary>
    private void Start()
    {
        UIEventListener.Get(this.challengeBtn).onClick = new UIEventListener.VoidDelegate(this.MSGChallenge);
        UIEventListener.Get(this.close).onClick = new UIEventListener.VoidDelegate(this.MSGEnemyInfoWndClose);
    }

    private void Update()
    {
    }

    /// <summary>
    /// Opens the window and rebuilds both sides. ShowMyembattle must fill heroPosDic before the
    /// fight total is summed below. The back-key callback pushed at the end is popped in
    /// MSGEnemyInfoWndClose, so each open pairs with one close.
    /// </summary>
    public void GainHeroTrialsEmbattle()
    {
        this.gameObject.SetActive(true);
        HeroTrialProxy heroTrialProxy = Facade.Instance.RetrieveProxy(HeroTrialProxy.NAME) as HeroTrialProxy;
        List<HeroTrialProxy.TrialOneselfHero> list = new List<HeroTrialProxy.TrialOneselfHero>();
        Dictionary<int, Form> dictionary = DBStore.instance.FormDic();
        // A new list built from the proxy's values, so sorting it and later removing the leader do
        // not reorder or shrink trialOneselfHeroList itself.
        this.heroSortList = new List<HeroTrialProxy.TrialOneselfHero>(heroTrialProxy.trialOneselfHeroList.Values);
        this.heroSortList.Sort(new Comparison<HeroTrialProxy.TrialOneselfHero>(this.SortHeroList));
        this.ShowMyembattle(this.heroSortList);
        string content = string.Empty;
        if (heroTrialProxy.trialTollgate.nZone != 0)
        {
            content = DBStore.instance.getArena(heroTrialProxy.trialTollgate.nZone).Name + heroTrialProxy.trialTollgate.unZoneRank.ToString();
        }
        else
        {
            content = string.Empty;
        }
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // Each Form whose RoleLevel is at most the player's level overwrites MaxSum, so the value
        // kept is the FormNum of the last qualifying entry in enumeration order. If no entry
        // qualifies, MaxSum keeps its earlier value.
        foreach (KeyValuePair<int, Form> current in dictionary)
        {
            if (current.Value.RoleLevel <= playerProxy.level)
            {
                this.MaxSum = current.Value.FormNum;
            }
        }
        // The fight total is the plain sum of maxfighting over filled slots; slots holding 1500
        // and 1200 show 2700. The [b] and [-] around the number are NGUI bold markup.
        int sum = 0;
        this.myName.text = string.Format("[b]{0}[-]", playerProxy.name);
        for (int i = 0; i < this.heroPosDic.Count; i++)
        {
            if (this.heroPosDic[(uint)i] != null)
            {
                sum += (int)this.heroPosDic[(uint)i].heroData.maxfighting;
            }
        }
        this.myFight.text = string.Format("[b]{0}[-]", sum);
        // The enemy side is drawn after the own side and after the labels, and it does not depend
        // on heroPosDic.
        this.GainEnemyTrialsEmbattle();
        // The back key closes the window the same way as the close button, which includes sending
        // the current lineup.
        Game.Instance().PushKeyPressedCallBack(delegate()
        {
            this.MSGEnemyInfoWndClose(null);
        });
    }

    /// <summary>
    /// Same rebuild as the first half of ShowMyembattle, except that dead heroes still flagged
    /// heroTrialsState are placed too, and the scroll list is left untouched.
    /// </summary>
    private void WhetherBattle(List<HeroTrialProxy.TrialOneselfHero> info)
    {
        this.sum = 0;
        this.heroSortDic.Clear();
        this.totalForce = 0f;
        this.heroPosDic = new Dictionary<uint, HeroTrialProxy.TrialOneselfHero>()
		{
			{0,null},{1,null},{2,null},{3,null},{4,null},{5,null}
		};
        // Clears every slot. It hands this window to the slot's TrialEmbattleItemMove through tfw,
        // removes the old item at once with DestroyImmediate, zeroes mtid and muid, and routes a
        // slot click to MSGUnBattle.
        for (int i = 0; i < this.myEFP.Length; i++)
        {
            this.myEFP[i].GetComponent<TrialEmbattleItemMove>().tfw = this;
            if (this.myEFP[i].item != null)
            {
                UnityEngine.Object.DestroyImmediate(this.myEFP[i].item);
            }
            this.myEFP[i].mtid = 0;
            this.myEFP[i].muid = 0uL;
            UIEventListener.Get(this.myEFP[i].gameObject).onClick = new UIEventListener.VoidDelegate(this.MSGUnBattle);
        }
        for (int j = 0; j < info.Count; j++)
        {
            if (info[j].heroData.heroTrialsState)
            {
                this.sum++;
                // npos is 1-based, so a hero with npos 3 lands in slot index 2 and is counted in
                // sum.
                this.heroPosDic[(uint)(info[j].tTrialsAttr.npos - 1)] = info[j];
                this.SetEmbattlePosData((int)(info[j].tTrialsAttr.npos - 1), info[j]);
            }
            // Every hero is indexed by uid whatever its state, so later lookups from rows or slots
            // find placed and unplaced heroes alike.
            this.heroSortDic.Add(info[j].heroData.heroUid, info[j]);
        }
    }

    /// <summary>
    /// Rebuilds the own side from the sorted list. Living heroes flagged heroTrialsState go back to
    /// their saved slots, every hero is indexed by uid, and the list view is reset over the heroes
    /// that remain after the leader is taken out.
    /// </summary>
    private void ShowMyembattle(List<HeroTrialProxy.TrialOneselfHero> info)
    {
        this.heroPosDic = new Dictionary<uint, HeroTrialProxy.TrialOneselfHero>()
		{
			{0,null},{1,null},{2,null},{3,null},{4,null},{5,null}
		};
        this.heroSortDic.Clear();
        this.sum = 0;
        this.totalForce = 0f;
        // Same slot clearing as in WhetherBattle. Slot clicks always lead to MSGUnBattle, which
        // ignores empty slots because their muid is 0.
        for (int i = 0; i < this.myEFP.Length; i++)
        {
            this.myEFP[i].GetComponent<TrialEmbattleItemMove>().tfw = this;
            if (this.myEFP[i].item != null)
            {
                UnityEngine.Object.DestroyImmediate(this.myEFP[i].item);
            }
            this.myEFP[i].mtid = 0;
            this.myEFP[i].muid = 0uL;
            UIEventListener.Get(this.myEFP[i].gameObject).onClick = new UIEventListener.VoidDelegate(this.MSGUnBattle);
        }
        for (int j = 0; j < info.Count; j++)
        {
            // A dead hero keeps heroTrialsState but is left off the board and out of sum, so it
            // takes up no slot.
            if (info[j].heroData.heroTrialsState && !info[j].isDie)
            {
                this.sum++;
                this.heroPosDic[(uint)(info[j].tTrialsAttr.npos - 1)] = info[j];
                this.SetEmbattlePosData((int)(info[j].tTrialsAttr.npos - 1), info[j]);
            }
            this.heroSortDic.Add(info[j].heroData.heroUid, info[j]);
        }
        // Removes the first leader found from info, which is the same object as heroSortList when
        // called from GainHeroTrialsEmbattle. The leader therefore gets no list row but stays in
        // heroSortDic and on the board. The loop breaks right after Remove because the list has
        // just shifted.
        for (int k = 0; k < info.Count; k++)
        {
            if (info[k].heroData.is_leader)
            {
                info.Remove(info[k]);
                break;
            }
        }
        // maxNum is the number of rows to show; InitHeroData is registered as the row callback
        // before Reset.
        this.wrapContent.maxNum = info.Count;
        this.wrapContent.first = 0f;
        this.wrapContent.updateItemCallback = new PUIWrapContent.Callback(this.InitHeroData);
        this.wrapContent.Reset(false);
        // With six rows or fewer the parent UIScrollView is switched off; with seven or more it is
        // switched on again, so a reused window follows the current count.
        if (this.wrapContent.maxNum <= 6)
        {
            this.wrapContent.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            this.wrapContent.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }

    /// <summary>
    /// 初始化单个武将信息
    /// </summary>
    /// <param name="item">列表项</param>
    /// <param name="index">武将列表索引</param>
    private void InitHeroData(GameObject item, int index)
    {
        // Fills the recycled row at index from heroSortList[index]. Because rows are reused, both
        // the dead and the living branches below rewrite every field they touch. The row is
        // renamed to its index.
        item.name = index.ToString();
        Transform rowTransform = item.GetComponent<Transform>();
        GameObject iconObject = null;
        bool reused = false;
        HeroTrialProxy.TrialOneselfHero trialOneselfHero = this.heroSortList[index];
        // If the row already has a child named BtnIcon from an earlier fill, that object is handed
        // to GetIconByKey; otherwise null is passed. The result is renamed BtnIcon below, so the
        // next fill of this row finds it.
        for (int i = 0; i < rowTransform.childCount; i++)
        {
            GameObject child = rowTransform.GetChild(i).gameObject;
            if (child.name == "BtnIcon")
            {
                iconObject = Game.GetResourceManager().GetIconByKey(child, (int)trialOneselfHero.heroData.skinID, IconType.HeroIcon, 10, IconSize.Fine);
                reused = true;
            }
        }
        if (!reused)
        {
            iconObject = Game.GetResourceManager().GetIconByKey(iconObject, (int)trialOneselfHero.heroData.skinID, IconType.HeroIcon, 10, IconSize.Fine);
        }
        iconObject.transform.parent = item.transform;
        iconObject.transform.localPosition = Vector3.zero;
        iconObject.name = "BtnIcon";
        iconObject.transform.localScale = Vector3.one;
        iconObject.GetComponent<UIIconManager>().ShowCheckedFrame(false);
        iconObject.GetComponent<UIIconManager>().SetNewHeroLv(trialOneselfHero.heroData.heroLevel);
        iconObject.GetComponent<UIIconManager>().SetNewHeroQuantity((int)trialOneselfHero.heroData.grade);
        iconObject.GetComponent<UIIconManager>().SetStar((int)trialOneselfHero.heroData.Star);

        // A dead hero gets empty anger and HP bars, the gray icon and the dead marker. Its row
        // collider is switched off, so the row takes no click and cannot be sent to the board.
        if (trialOneselfHero.isDie)
        {
            iconObject.GetComponent<UIIconManager>().ShowIfBattle(false);
            item.GetComponent<TrialHeroItem>().AngerValue(0);
            (item.GetComponent<TrialHeroItem>().hp).value = 0f;
            item.GetComponent<TrialHeroItem>().angerBg.spriteName = "SG_UI_BRoleInfo_ExpBk";
            item.GetComponent<BoxCollider>().enabled = false;
            iconObject.GetComponent<UIIconManager>().AllIconGray(true, trialOneselfHero.heroData.heroData.ItemColor);
            item.GetComponent<TrialHeroItem>().die.gameObject.SetActive(true);
        }
        else
        {
            iconObject.GetComponent<UIIconManager>().AllIconGray(false, trialOneselfHero.heroData.heroData.ItemColor);
            iconObject.GetComponent<UIIconManager>().ShowIfBattle(trialOneselfHero.heroData.heroTrialsState);
            // Anger and HP come from the trial attributes. The HP bar is nCurHp over nOriHp cast
            // to float, so 300 of 1200 gives 0.25 rather than integer 0.
            item.GetComponent<TrialHeroItem>().AngerValue((int)trialOneselfHero.tTrialsAttr.nAnger);
            (item.GetComponent<TrialHeroItem>().hp).value = (float)trialOneselfHero.tTrialsAttr.nCurHp / (float)trialOneselfHero.tTrialsAttr.nOriHp;
            item.GetComponent<TrialHeroItem>().angerBg.spriteName = "SG_UI_Bfight_bar";
            item.GetComponent<TrialHeroItem>().tid = (int)trialOneselfHero.heroData.heroUid;
            item.GetComponent<TrialHeroItem>().uid = trialOneselfHero.heroData.heroUid;
            item.GetComponent<BoxCollider>().enabled = true;
            item.GetComponent<TrialHeroItem>().die.gameObject.SetActive(false);
        }

        // The icon's own collider is off, and clicks are handled by the row's UIEventListener.
        // Which handler the row gets depends on whether the hero is on the board.
        iconObject.GetComponent<BoxCollider>().enabled = false;
        // A hero on the board gets MSGUnBattle and keeps its 1-based npos in pos; otherwise the
        // row gets MSGUpBattle and pos 0. MSGUnBattle uses that pos to find the slot to clear.
        if (trialOneselfHero.heroData.heroTrialsState)
        {
            UIEventListener.Get(item).onClick = new UIEventListener.VoidDelegate(this.MSGUnBattle);
            iconObject.GetComponent<UIIconManager>().TrialEmbattleCover(true);
            item.GetComponent<TrialHeroItem>().pos = trialOneselfHero.tTrialsAttr.npos;
        }
        else
        {
            UIEventListener.Get(item).onClick = new UIEventListener.VoidDelegate(this.MSGUpBattle);
            iconObject.GetComponent<UIIconManager>().TrialEmbattleCover(false);
            item.GetComponent<TrialHeroItem>().pos = 0;
        }
    }

    /// <summary>
    /// Sorts by descending maxfighting. For a at 1200 and b at 1500 the result is 300, which is
    /// positive, so b is placed before a.
    /// </summary>
    private int SortHeroList(HeroTrialProxy.TrialOneselfHero a, HeroTrialProxy.TrialOneselfHero b)
    {
        return (int)(b.heroData.maxfighting - a.heroData.maxfighting);
    }

    /// <summary>
    /// 武将下阵（移动动画）
    /// </summary>
    private void SetMoveEmbattleOver(Vector3 oright, HeroTrialProxy.TrialOneselfHero info)
    {
        // Plays the leave-the-board animation. A temporary copy of the hero starts at the slot's
        // world position oright, fades every widget to alpha 0 and shrinks to 0.8 over 0.3
        // seconds, while iTween moves it toward y -0.8 at the slot's x. The caller destroys the
        // real slot item.
        GameObject flyingCopy = this.EmbattleHeroItem((int)info.heroData.skinID);
        flyingCopy.gameObject.SetActive(true);
        GameObject iconObject = null;
        Transform component = flyingCopy.GetComponent<Transform>();
        bool flag = false;
        iconObject = Game.GetResourceManager().GetIconByKey(iconObject, (int)info.heroData.skinID, IconType.HeroIcon, 10, IconSize.Thick);
        iconObject.transform.parent = flyingCopy.transform;
        iconObject.transform.localScale = Vector3.one;
        iconObject.GetComponent<UIIconManager>().SetNewHeroLv(info.heroData.heroLevel);
        iconObject.GetComponent<UIIconManager>().SetNewHeroQuantity((int)info.heroData.grade);
        iconObject.GetComponent<UIIconManager>().SetPlayerIcon((int)info.heroData.tid, CampProxy.mLastSelfRank);
        iconObject.GetComponent<BoxCollider>().enabled = false;
        iconObject.GetComponent<UIIconManager>().AllIconGray(false, info.heroData.heroData.ItemColor);
        iconObject.GetComponent<UIIconManager>().ShowIfBattle(info.heroData.heroTrialsState);
        flyingCopy.GetComponent<TrialHeroItem>().AngerValue((int)info.tTrialsAttr.nAnger);
        (flyingCopy.GetComponent<TrialHeroItem>().hp).value = (float)info.tTrialsAttr.nCurHp / (float)info.tTrialsAttr.nOriHp;
        flyingCopy.GetComponent<TrialHeroItem>().angerBg.spriteName = "SG_UI_Bfight_bar";
        flyingCopy.GetComponent<TrialHeroItem>().tid = (int)info.heroData.heroUid;
        flyingCopy.GetComponent<TrialHeroItem>().uid = info.heroData.heroUid;
        // The copy shows the hero's table name from NameID, colored by ItemColor, even for the
        // leader.
        flyingCopy.GetComponent<TrialHeroItem>().name.text = CommonDefine.NameColor(info.heroData.heroData.ItemColor, Game.GetLanguageByKey(DBStore.instance.getHero((int)info.heroData.skinID).NameID));
        flyingCopy.GetComponent<TrialHeroItem>().die.gameObject.SetActive(false);
        // Flying copies are parented under MyHeroInfo/MovePart of this window, apart from both the
        // slots and the list rows.
        flyingCopy.transform.parent = base.transform.FindChild("MyHeroInfo/MovePart").transform;
        flyingCopy.transform.localScale = Vector3.one;
        flyingCopy.transform.position = oright;
        UIWidget[] componentsInChildren = flyingCopy.GetComponentsInChildren<UIWidget>();
        for (int i = 0; i < componentsInChildren.Length; i++)
        {
            if (componentsInChildren[i].gameObject != null)
            {
                TweenAlpha.Begin(componentsInChildren[i].gameObject, 0.3f, 0f);
            }
        }
        if (flyingCopy != null)
        {
            TweenScale.Begin(flyingCopy, 0.3f, new Vector3(0.8f, 0.8f, 0.8f));
        }
        // When the move ends, iTween calls MoveOverItemOver by name on this window's GameObject
        // and passes the copy. Renaming that method therefore stops the cleanup.
        Hashtable hashtable = new Hashtable();
        hashtable.Add("position", base.transform.InverseTransformPoint(new Vector3(oright.x, -0.8f, 0f)));
        hashtable.Add("time", 0.3f);
        hashtable.Add("islocal", true);
        hashtable.Add("oncomplete", "MoveOverItemOver");
        hashtable.Add("oncompletetarget", base.gameObject);
        hashtable.Add("oncompleteparams", flyingCopy);
        iTween.MoveTo(flyingCopy, hashtable);
    }

    /// <summary>
    /// Completion target of the leave animation; it only destroys the flying copy.
    /// </summary>
    private void MoveOverItemOver(GameObject go)
    {
        UnityEngine.Object.Destroy(go);
    }

    /// <summary>
    /// 移动武将从阵型到武将列表
    /// </summary>
    private void MSGUnBattle(GameObject go)
    {
        // Takes a hero off the board. go is either a formation slot (an EmbattleFormationPos with
        // a nonzero muid) or a list row (a TrialHeroItem whose pos is its 1-based slot). Both
        // paths clear the slot item, the hero's heroTrialsState and npos, and the heroPosDic
        // entry, and they decrement sum.
        if (go.GetComponent<EmbattleFormationPos>() != null && go.GetComponent<EmbattleFormationPos>().muid != 0uL)
        {
            // The leader cannot leave the board. The player gets a message, the slot gets EffOne
            // with twoTime, and nothing changes.
            if (this.heroSortDic[go.GetComponent<EmbattleFormationPos>().muid].heroData.is_leader)
            {
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("FormEro000001"));
                this.myEFP[go.GetComponent<EmbattleFormationPos>().pos - 1].EffOne(this.twoTime);
                Game.GetAudioManager().PlayUIAudio(1002);
                return;
            }
            Game.GetAudioManager().PlayUIAudio(700014);
            // The animation reads the slot's position before the slot item is destroyed on the
            // next line.
            this.SetMoveEmbattleOver(this.myEFP[go.GetComponent<EmbattleFormationPos>().pos - 1].transform.position, this.heroSortDic[go.GetComponent<EmbattleFormationPos>().muid]);
            UnityEngine.Object.DestroyImmediate(go.GetComponent<EmbattleFormationPos>().item);
            go.GetComponent<EmbattleFormationPos>().item = null;
            this.heroSortDic[go.GetComponent<EmbattleFormationPos>().muid].heroData.heroTrialsState = false;
            this.heroPosDic[(uint)(go.GetComponent<EmbattleFormationPos>().pos - 1)] = null;
            ulong muid = go.GetComponent<EmbattleFormationPos>().muid;
            // npos is cleared by looking up muid before muid itself is zeroed on the next line.
            // Swapping the two lines would look up uid 0 in heroSortDic.
            this.heroSortDic[go.GetComponent<EmbattleFormationPos>().muid].tTrialsAttr.npos = 0;
            go.GetComponent<EmbattleFormationPos>().muid = 0uL;
            go.GetComponent<EmbattleFormationPos>().mtid = 0;
            // The slot's TrialEmbattleItemMove also loses its uid and tid, matching what
            // SetEmbattlePosData wrote there.
            this.myEFP[go.GetComponent<EmbattleFormationPos>().pos - 1].GetComponent<TrialEmbattleItemMove>().uid = 0uL;
            this.myEFP[go.GetComponent<EmbattleFormationPos>().pos - 1].GetComponent<TrialEmbattleItemMove>().tid = 0;
            this.sum--;
        }
        // Row path: pos is the 1-based slot set by InitHeroData or MSGUpBattle, and it is used to
        // find the slot item to destroy and the heroPosDic entry to clear.
        if (go.GetComponent<TrialHeroItem>() != null)
        {
            Debug.Log(go.GetComponent<TrialHeroItem>().uid);
            // The same leader rule applies on this path: a leader row plays the refusal sound and
            // keeps its slot.
            if (!this.heroSortDic[go.GetComponent<TrialHeroItem>().uid].heroData.is_leader)
            {
                Game.GetAudioManager().PlayUIAudio(1001);
                this.SetMoveEmbattleOver(this.myEFP[go.GetComponent<TrialHeroItem>().pos - 1].transform.position, this.heroSortDic[go.GetComponent<TrialHeroItem>().uid]);
                UnityEngine.Object.DestroyImmediate(this.myEFP[go.GetComponent<TrialHeroItem>().pos - 1].item);
                this.myEFP[go.GetComponent<TrialHeroItem>().pos - 1].item = null;
                this.heroSortDic[go.GetComponent<TrialHeroItem>().uid].heroData.heroTrialsState = false;
                this.heroSortDic[go.GetComponent<TrialHeroItem>().uid].tTrialsAttr.npos = 0;
                this.myEFP[go.GetComponent<TrialHeroItem>().pos - 1].muid = 0uL;
                this.myEFP[go.GetComponent<TrialHeroItem>().pos - 1].mtid = 0;
                this.heroPosDic[(uint)(go.GetComponent<TrialHeroItem>().pos - 1)] = null;
                this.sum--;
            }
            else
            {
                Game.GetAudioManager().PlayUIAudio(1002);
            }
        }
        // After either path the rows are redrawn and the fight label is recomputed from the filled
        // slots that remain.
        this.wrapContent.RefreshList();
        int sum = 0;
        for (int i = 0; i < this.heroPosDic.Count; i++)
        {
            if (this.heroPosDic[(uint)i] != null)
            {
                sum += (int)this.heroPosDic[(uint)i].heroData.maxfighting;
            }
        }
        this.myFight.text = string.Format("[b]{0}[-]", sum);
    }

    private void MSGUpBattle(GameObject go)
    {
        // Puts a list hero on the board after three checks in order: hero level against trial base
        // entry 10, filled slots against MaxSum, and the per-job limit. If that entry's Value does
        // not parse, TryParse leaves level at 0 and the level check always passes.
        uint level = 0u;
        uint.TryParse(DBStore.instance.getTrialBase(10).Value, out level);
        HeroProxy heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        HeroBaseInfo heroBaseInfo = heroProxy.getHeroBaseInfo(go.GetComponent<TrialHeroItem>().uid);
        if (heroBaseInfo.heroLevel < level)
        {
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("TrialUI00000025", new object[]
			{
				level
			}));
        }
        else if (this.sum >= this.MaxSum)
        {
            // When the board is full, sum is clamped to MaxSum, and every filled slot gets EffOne
            // with twoTime.
            this.sum = this.MaxSum;
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("FormEro000003"));
            Game.GetAudioManager().PlayUIAudio(1002);
            for (int i = 0; i < this.heroPosDic.Count; i++)
            {
                if (this.heroPosDic[(uint)i] != null)
                {
                    this.myEFP[(int)(this.heroPosDic[(uint)i].tTrialsAttr.npos - 1)].EffOne(this.twoTime);
                }
            }
        }
        else
        {
            Game.GetAudioManager().PlayUIAudio(700013);
            Hero hero = DBStore.instance.getHero(go.GetComponent<TrialHeroItem>().tid);
            // embattleHeroCountMeet skips placed heroes with this same HeroID. The check therefore
            // counts only other heroes of the same job already on the board.
            if (this.embattleHeroCountMeet(hero.HeroID))
            {
                int job = hero.Job;
                // Jobs 1 and 2 take the first empty slot from index 0 upward. Jobs 3 to 5 try
                // indices 3 to 5 first and then fall back to 0 to 2. A job 4 hero with indices 3
                // and 4 taken and 5 free gets npos 6; with 3 to 5 all taken and index 1 free it
                // gets npos 2. Any other job matches no case and is placed nowhere.
                switch (job)
                {
                    case 1:
                    case 2:
                        for (int j = 0; j < 6; j++)
                        {
                            if (this.heroPosDic[(uint)j] == null)
                            {
                                // npos is set first because SetEmbattlePosData copies it into the
                                // slot item. SetMoveEmbattlePos comes after SetEmbattlePosData
                                // because it hides the slot item that call has just built.
                                this.heroSortDic[go.GetComponent<TrialHeroItem>().uid].tTrialsAttr.npos = (byte)(j + 1);
                                this.SetEmbattlePosData(j, this.heroSortDic[go.GetComponent<TrialHeroItem>().uid]);
                                this.SetMoveEmbattlePos(go.transform.position, j, this.heroSortDic[go.GetComponent<TrialHeroItem>().uid]);
                                this.sum++;
                                this.heroSortDic[go.GetComponent<TrialHeroItem>().uid].heroData.heroTrialsState = true;
                                this.heroPosDic[(uint)j] = this.heroSortDic[go.GetComponent<TrialHeroItem>().uid];
                                this.myEFP[j].EffOne(this.oneTime);
                                // The row keeps the 1-based slot so that a later click on it
                                // through MSGUnBattle finds this slot.
                                go.GetComponent<TrialHeroItem>().pos = j + 1;
                                break;
                            }
                        }
                        break;
                    case 3:
                    case 4:
                    case 5:
                        {
                            bool flag = false;
                            // flag records whether a back-row slot was found; only when indices 3
                            // to 5 are all taken does the front-row search below run.
                            for (int k = 3; k < 6; k++)
                            {
                                if (this.heroPosDic[(uint)k] == null)
                                {
                                    flag = true;
                                    this.heroSortDic[go.GetComponent<TrialHeroItem>().uid].tTrialsAttr.npos = (byte)(k + 1);
                                    this.SetEmbattlePosData(k, this.heroSortDic[go.GetComponent<TrialHeroItem>().uid]);
                                    this.SetMoveEmbattlePos(go.transform.position, k, this.heroSortDic[go.GetComponent<TrialHeroItem>().uid]);
                                    this.sum++;
                                    this.heroSortDic[go.GetComponent<TrialHeroItem>().uid].heroData.heroTrialsState = true;
                                    this.heroPosDic[(uint)k] = this.heroSortDic[go.GetComponent<TrialHeroItem>().uid];
                                    go.GetComponent<TrialHeroItem>().pos = k + 1;
                                    this.myEFP[k].EffOne(this.oneTime);
                                    break;
                                }
                            }
                            if (!flag)
                            {
                                for (int l = 0; l < 3; l++)
                                {
                                    if (this.heroPosDic[(uint)l] == null)
                                    {
                                        this.heroSortDic[go.GetComponent<TrialHeroItem>().uid].tTrialsAttr.npos = (byte)(l + 1);
                                        this.SetEmbattlePosData(l, this.heroSortDic[go.GetComponent<TrialHeroItem>().uid]);
                                        this.SetMoveEmbattlePos(go.transform.position, l, this.heroSortDic[go.GetComponent<TrialHeroItem>().uid]);
                                        this.sum++;
                                        this.heroSortDic[go.GetComponent<TrialHeroItem>().uid].heroData.heroTrialsState = true;
                                        this.heroPosDic[(uint)l] = this.heroSortDic[go.GetComponent<TrialHeroItem>().uid];
                                        this.myEFP[l].EffOne(this.oneTime);
                                        go.GetComponent<TrialHeroItem>().pos = l + 1;
                                        break;
                                    }
                                }
                            }
                            break;
                        }
                }
                // The row's next click now goes to MSGUnBattle.
                UIEventListener.Get(go).onClick = new UIEventListener.VoidDelegate(this.MSGUnBattle);
            }
            else
            {
                // Over the job limit: the tip names the allowed count, and nothing is placed or
                // redrawn.
                this.ShowEmbattleCountTips(hero.HeroID);
                return;
            }
            // Redraws the rows and recomputes the fight label as the sum of maxfighting over
            // filled slots.
            this.wrapContent.RefreshList();
            int num = 0;
            for (int m = 0; m < this.heroPosDic.Count; m++)
            {
                if (this.heroPosDic[(uint)m] != null)
                {
                    num += (int)this.heroPosDic[(uint)m].heroData.maxfighting;
                }
            }
            this.myFight.text = string.Format("[b]{0}[-]", num);
        }
    }

    /// <summary>
    /// 武将上阵移动动画
    /// </summary>
    private void SetMoveEmbattlePos(Vector3 oright, int i, HeroTrialProxy.TrialOneselfHero info)
    {
        // Plays the enter-the-board animation. A temporary copy starts at the clicked row's world
        // position oright and moves to slot i in 0.3 seconds. The real slot item stays hidden
        // until MoveOverItem shows it again.
        this.heroNum = i;
        this.itemInfo = info;
        GameObject flyingCopy = this.EmbattleHeroItem((int)info.heroData.skinID);
        flyingCopy.gameObject.SetActive(true);
        GameObject iconObject = null;
        Transform component = flyingCopy.GetComponent<Transform>();
        bool flag = false;
        iconObject = Game.GetResourceManager().GetIconByKey(iconObject, (int)info.heroData.skinID, IconType.HeroIcon, 10, IconSize.Thick);
        iconObject.transform.parent = flyingCopy.transform;
        iconObject.transform.localScale = Vector3.one;
        iconObject.GetComponent<UIIconManager>().SetNewHeroLv(info.heroData.heroLevel);
        iconObject.GetComponent<UIIconManager>().SetNewHeroQuantity((int)info.heroData.grade);
        iconObject.GetComponent<BoxCollider>().enabled = false;
        // Unlike slot items and rows, the copy's pos holds the 0-based slot index, which
        // MoveOverItem uses directly as an index into myEFP.
        flyingCopy.GetComponent<TrialHeroItem>().pos = i;
        flyingCopy.GetComponent<TrialHeroItem>().AngerValue((int)info.tTrialsAttr.nAnger);
        (flyingCopy.GetComponent<TrialHeroItem>().hp).value = (float)info.tTrialsAttr.nCurHp / (float)info.tTrialsAttr.nOriHp;
        flyingCopy.GetComponent<TrialHeroItem>().angerBg.spriteName = "SG_UI_Bfight_bar";
        flyingCopy.GetComponent<TrialHeroItem>().tid = (int)info.heroData.heroUid;
        flyingCopy.GetComponent<TrialHeroItem>().uid = info.heroData.heroUid;
        flyingCopy.GetComponent<TrialHeroItem>().name.text = CommonDefine.NameColor(info.heroData.heroData.ItemColor, Game.GetLanguageByKey(DBStore.instance.getHero((int)info.heroData.skinID).NameID));
        flyingCopy.GetComponent<TrialHeroItem>().die.gameObject.SetActive(false);
        flyingCopy.transform.parent = base.transform.FindChild("MyHeroInfo/MovePart").transform;
        flyingCopy.transform.localScale = Vector3.one;
        flyingCopy.transform.position = oright;
        // myEFP[i].item must already exist at this point, so SetEmbattlePosData has to run before
        // this method.
        this.myEFP[i].item.gameObject.SetActive(false);
        Hashtable hashtable = new Hashtable();
        hashtable.Add("position", base.transform.InverseTransformPoint(this.myEFP[i].transform.position));
        hashtable.Add("time", 0.3f);
        hashtable.Add("islocal", true);
        // When the move ends, iTween calls MoveOverItem by name on this window's GameObject and
        // passes the copy as the argument.
        hashtable.Add("oncomplete", "MoveOverItem");
        hashtable.Add("oncompletetarget", base.gameObject);
        hashtable.Add("oncompleteparams", flyingCopy);
        iTween.MoveTo(flyingCopy, hashtable);
    }

    /// <summary>
    /// Ends the enter animation. It shows the slot item again if that slot still holds one, then
    /// destroys the flying copy.
    /// </summary>
    private void MoveOverItem(GameObject go)
    {
        if (this.myEFP[go.GetComponent<TrialHeroItem>().pos].item != null)
        {
            this.myEFP[go.GetComponent<TrialHeroItem>().pos].item.gameObject.SetActive(true);
        }
        UnityEngine.Object.Destroy(go);
    }

    /// <summary>
    /// 武将上阵
    /// </summary>
    private void SetEmbattlePosData(int i, HeroTrialProxy.TrialOneselfHero info)
    {
        // Builds the item shown in slot i for a hero. It records the hero on the slot (mtid and
        // muid), on the slot's TrialEmbattleItemMove (uid, tid and pos), and in heroPosDic[i]. It
        // does not change npos, heroTrialsState or sum, which callers set themselves.
        if (this.myEFP[i].item != null)
        {
            UnityEngine.Object.DestroyImmediate(this.myEFP[i].item);
        }
        this.myEFP[i].item = null;
        // mtid holds the table HeroID and muid holds the heroUid; MSGUnBattle reads muid to find
        // the hero again.
        this.myEFP[i].mtid = info.heroData.heroData.HeroID;
        this.myEFP[i].muid = info.heroData.heroUid;
        GameObject slotItem = this.EmbattleHeroItem((int)info.heroData.skinID);
        slotItem.gameObject.SetActive(true);
        GameObject iconObject = null;
        Transform slotItemTransform = slotItem.GetComponent<Transform>();
        bool reused = false;
        // Reuses a child named Btn when the clone already has one, and otherwise passes null to
        // GetIconByKey. The result is named Btn either way.
        for (int j = 0; j < slotItemTransform.childCount; j++)
        {
            GameObject child = slotItemTransform.GetChild(j).gameObject;
            if (child.name == "Btn")
            {
                iconObject = Game.GetResourceManager().GetIconByKey(child, (int)info.heroData.skinID, IconType.HeroIcon, 10, IconSize.Fine);
                reused = true;
            }
        }
        if (!reused)
        {
            iconObject = Game.GetResourceManager().GetIconByKey(iconObject, (int)info.heroData.skinID, IconType.HeroIcon, 10, IconSize.Fine);
        }
        slotItem.GetComponent<TrialHeroItem>().clone.transform.localEulerAngles = new Vector3(0, 0, 0);
        iconObject.name = "Btn";
        iconObject.GetComponent<UIIconManager>().SetPlayerIcon((int)info.heroData.tid, CampProxy.mLastSelfRank);
        iconObject.transform.parent = slotItem.transform;
        iconObject.transform.localPosition = Vector3.zero;
        iconObject.transform.localScale = Vector3.one;
        iconObject.transform.localEulerAngles = new Vector3(0, 0, 0);
        iconObject.GetComponent<UIIconManager>().SetNewHeroLv(info.heroData.heroLevel);
        iconObject.GetComponent<UIIconManager>().SetNewHeroQuantity((int)info.heroData.grade);
        iconObject.GetComponent<UIIconManager>().SetStar((int)info.heroData.Star);
        iconObject.GetComponent<BoxCollider>().enabled = false;
        slotItem.GetComponent<TrialHeroItem>().uid = info.heroData.heroUid;
        slotItem.GetComponent<TrialHeroItem>().tid = info.heroData.heroData.HeroID;
        // The slot item's pos is the 1-based npos, so the caller must set npos before this call.
        slotItem.GetComponent<TrialHeroItem>().pos = (int)info.tTrialsAttr.npos;
        (slotItem.GetComponent<TrialHeroItem>().hp).value = (float)info.tTrialsAttr.nCurHp / (float)info.tTrialsAttr.nOriHp;
        slotItem.GetComponent<TrialHeroItem>().AngerValue((int)info.tTrialsAttr.nAnger);
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // The leader shows the player's name in bold; other heroes show their table name from
        // NameID, colored by ItemColor.
        if (info.heroData.is_leader)
        {
            slotItem.GetComponent<TrialHeroItem>().name.text = string.Format("[b]{0}[-]", CommonDefine.NameColor(info.heroData.heroData.ItemColor, playerProxy.name));
            slotItem.GetComponent<TrialHeroItem>().name.gameObject.SetActive(true);
        }
        else
        {
            slotItem.GetComponent<TrialHeroItem>().name.text = CommonDefine.NameColor(info.heroData.heroData.ItemColor, Game.GetLanguageByKey(DBStore.instance.getHero((int)info.heroData.skinID).NameID));
            slotItem.GetComponent<TrialHeroItem>().name.gameObject.SetActive(true);
        }
        // The clone comes from the row template, so its BoxCollider and UIDragScrollView are
        // removed for use in a slot. Unity's Destroy takes effect at the end of the frame.
        UnityEngine.Object.Destroy(slotItem.GetComponent<BoxCollider>());
        UnityEngine.Object.Destroy(slotItem.GetComponent<UIDragScrollView>());
        // The name was filled just above but the label is hidden again here, so slot items show no
        // name.
        slotItem.GetComponent<TrialHeroItem>().name.gameObject.SetActive(false);
        myEFP[i].GetComponent<TrialEmbattleItemMove>().uid = info.heroData.heroUid;
        myEFP[i].GetComponent<TrialEmbattleItemMove>().tid = info.heroData.heroData.HeroID;
        // The mover's pos is the slot's own pos from EmbattleFormationPos, not the hero's npos.
        myEFP[i].GetComponent<TrialEmbattleItemMove>().pos = myEFP[i].pos;
        slotItem.transform.parent = myEFP[i].transform;
        // Slot items are drawn at 0.8 of the template's scale and centered on the slot with no
        // rotation.
        slotItem.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        slotItem.transform.localPosition = Vector3.zero;
        slotItem.transform.localEulerAngles = new Vector3(0, 0, 0);
        this.myEFP[i].item = slotItem;
        this.heroPosDic[(uint)i] = info;
    }

    /// <summary>
    /// 生成单个武将原型（武将上阵出发部分）
    /// </summary>
    private GameObject EmbattleHeroItem(int tid)
    {
        // Clones the heroItem template and activates it. Callers attach the icon, fill the stats
        // and are responsible for destroying the clone.
        GameObject gameObject = null;
        gameObject = (UnityEngine.Object.Instantiate(this.heroItem.gameObject) as GameObject);
        Hero hero = DBStore.instance.getHero(tid);
        gameObject.SetActive(true);
        return gameObject;
    }

    /// <summary>
    /// 选中一个武将时隐藏阵型中已上阵武将
    /// </summary>
    /// <param name="i">武将的选中id</param>
    public void MSGSelectItem(ulong i)
    {
        // Hides the slot item of a placed hero, looked up by heroUid; npos 0 means the hero is not
        // placed, so nothing happens. An uid missing from heroSortDic throws KeyNotFoundException
        // from the dictionary indexer.
        if (this.heroSortDic[i].tTrialsAttr.npos != 0)
        {
            this.myEFP[(int)(this.heroSortDic[i].tTrialsAttr.npos - 1)].item.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Applies a drag between slots. The hero fid moves from fpos to tpos, both 1-based, and tid
    /// (the hero already at tpos, or 0 if it was empty) moves to fpos. fpos gets EffOne only when a
    /// hero moves into it; tpos always does. The list is redrawn afterwards.
    /// </summary>
    public void SetHeroEnterCamp(ulong fid, int fpos, int ftid, ulong tid, int tpos, int ttid)
    {
        HeroProxy heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        if (tid != 0uL)
        {
            this.myEFP[fpos - 1].EffOne(this.oneTime);
        }
        this.myEFP[tpos - 1].EffOne(this.oneTime);
        this.RefreshEmbattleHero(fid, fpos, ftid, tid, tpos, ttid);
        this.wrapContent.RefreshList();
    }

    /// <summary>
    /// 点击取消武将选中取消阵型中武将隐藏
    /// </summary>
    /// <param name="i">武将的取消id</param>
    public void MSGCloseItem(ulong i)
    {
        // Counterpart of MSGSelectItem; it shows the placed hero's slot item again.
        if (this.heroSortDic[i].tTrialsAttr.npos != 0)
        {
            this.myEFP[(int)(this.heroSortDic[i].tTrialsAttr.npos - 1)].item.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Rebuilds both slots after a drag. Example: hero A at slot 2 dropped on empty slot 5 gives
    /// fid A, fpos 2, tid 0 and tpos 5. A's npos becomes 5 and index 4 is filled, then index 1 is
    /// cleared. sum is not touched because a move or swap keeps the same number of placed heroes.
    /// </summary>
    private void RefreshEmbattleHero(ulong fid, int fpos, int ftid, ulong tid, int tpos, int ttid)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // Both old items are removed first, so SetEmbattlePosData builds fresh ones for the new
        // occupants.
        if (this.myEFP[fpos - 1].item != null)
        {
            UnityEngine.Object.DestroyImmediate(this.myEFP[fpos - 1].item);
            this.myEFP[fpos - 1].item = null;
        }
        if (this.myEFP[tpos - 1].item != null)
        {
            UnityEngine.Object.DestroyImmediate(this.myEFP[tpos - 1].item);
            this.myEFP[tpos - 1].item = null;
        }
        if (fid != 0uL)
        {
            this.heroSortDic[fid].tTrialsAttr.npos = (byte)tpos;
            this.SetEmbattlePosData(tpos - 1, this.heroSortDic[fid]);
            this.heroPosDic[(uint)(tpos - 1)] = this.heroSortDic[fid];
        }
        if (tid != 0uL)
        {
            this.heroSortDic[tid].tTrialsAttr.npos = (byte)fpos;
            this.SetEmbattlePosData(fpos - 1, this.heroSortDic[tid]);
            this.heroPosDic[(uint)(fpos - 1)] = this.heroSortDic[tid];
            // A swap fills both slots and returns here; only a move onto an empty slot reaches the
            // clearing of fpos below.
            return;
        }
        this.myEFP[fpos - 1].mtid = 0;
        this.myEFP[fpos - 1].muid = 0uL;
        this.myEFP[fpos - 1].GetComponent<TrialEmbattleItemMove>().tid = 0;
        this.myEFP[fpos - 1].GetComponent<TrialEmbattleItemMove>().uid = 0uL;
        this.heroPosDic[(uint)(fpos - 1)] = null;
    }

    /// <summary>
    /// Shows the opponent from trialEnemyHero: the name and unBattlePower labels, then the heroes.
    /// enemyName must be set before ShowEnemyIcon, because the enemy leader reuses that text as its
    /// name.
    /// </summary>
    private void GainEnemyTrialsEmbattle()
    {
        this.trialProxy = (Facade.Instance.RetrieveProxy(HeroTrialProxy.NAME) as HeroTrialProxy);
        this.enemyUid = this.trialProxy.trialEnemyHero.unUserID;
        string content = string.Empty;
        if (this.trialProxy.trialEnemyHero.nZone != 0)
        {
            content = DBStore.instance.getArena(this.trialProxy.trialEnemyHero.nZone).Name + this.trialProxy.trialEnemyHero.unZoneRank.ToString();
        }
        else
        {
            content = string.Empty;
        }
        this.enemyName.text = string.Format("[b]{0}[-]", this.trialProxy.trialEnemyHero.name);
        this.enemyFight.text = string.Format("[b]{0}[-]", this.trialProxy.trialEnemyHero.unBattlePower);
        this.ShowEnemyIcon(this.trialProxy.trialEnemyHero.campHeroTIDList);
    }

    private void ShowEnemyIcon(List<TTrialsAttr> info)
    {
        // Places each enemy entry that has a nonzero unHeroTid at slot index npos - 1; entries
        // with tid 0 are skipped.
        for (int i = 0; i < info.Count; i++)
        {
            if (info[i].unHeroTid != 0u)
            {
                this.SetEnemyEmbattlePosData((int)(info[i].npos - 1), info[i]);
            }
        }
    }

    /// <summary>
    /// Builds an enemy slot item the way SetEmbattlePosData does, but from TTrialsAttr fields. It
    /// adds no click handling and leaves heroPosDic and sum unchanged.
    /// </summary>
    private void SetEnemyEmbattlePosData(int i, TTrialsAttr info)
    {
        if (this.enemyEFP[i].item != null)
        {
            UnityEngine.Object.DestroyImmediate(this.enemyEFP[i].item);
        }
        this.enemyEFP[i].item = null;
        HeroTrialProxy heroTrialProxy = Facade.Instance.RetrieveProxy(HeroTrialProxy.NAME) as HeroTrialProxy;
        GameObject slotItem = this.EmbattleHeroItem((int)info.unHeroTid);
        slotItem.gameObject.SetActive(true);
        GameObject iconObject = null;
        Transform slotItemTransform = slotItem.GetComponent<Transform>();
        bool reused = false;
        for (int j = 0; j < slotItemTransform.childCount; j++)
        {
            GameObject child = slotItemTransform.GetChild(j).gameObject;
            if (child.name == "Btn")
            {
                iconObject = Game.GetResourceManager().GetIconByKey(child, (int)info.unHeroTid, IconType.HeroIcon, 10, IconSize.Fine);
                reused = true;
            }
        }
        if (!reused)
        {
            iconObject = Game.GetResourceManager().GetIconByKey(iconObject, (int)info.unHeroTid, IconType.HeroIcon, 10, IconSize.Fine);
        }
        // Destroy is deferred to the end of the frame, so the BoxCollider read further down in
        // this same call is still found.
        UnityEngine.Object.Destroy(slotItem.GetComponent<BoxCollider>());
        UnityEngine.Object.Destroy(slotItem.GetComponent<UIDragScrollView>());
        // The enemy icon uses trialTollgate.campTitle where own heroes use
        // CampProxy.mLastSelfRank.
        iconObject.GetComponent<UIIconManager>().SetPlayerIcon((int)info.unHeroTid, (int)heroTrialProxy.trialTollgate.campTitle);
        iconObject.gameObject.transform.parent = slotItem.transform;
        iconObject.GetComponent<BoxCollider>().enabled = false;
        iconObject.GetComponent<UIIconManager>().SetNewHeroLv((int)info.nLevel);
        iconObject.GetComponent<UIIconManager>().SetNewHeroQuantity((int)info.grade);
        // The star count comes from the enemy's campHeroList, matching on tid. If several heroes
        // match, the last one wins; with no match, SetStar is not called.
        for (int j = 0; j < heroTrialProxy.trialEnemyHero.campHeroList.roles.Count; j++)
        {
            for (int k = 0; k < heroTrialProxy.trialEnemyHero.campHeroList.roles[j].heros.Count; k++)
            {
                if (info.unHeroTid == heroTrialProxy.trialEnemyHero.campHeroList.roles[j].heros[k].tid)
                {
                    iconObject.GetComponent<UIIconManager>().SetStar((int)heroTrialProxy.trialEnemyHero.campHeroList.roles[j].heros[k].star);
                }
            }
        }
        // The inner icon is turned 180 degrees around Y, mirroring it compared with own slot
        // items.
        iconObject.GetComponent<UIIconManager>().icon.transform.localEulerAngles = new Vector3(0, 180, 0);
        slotItem.GetComponent<TrialHeroItem>().clone.transform.localEulerAngles = new Vector3(0, 0, 0);
        // HeroType 1 shows the enemy player's name from the enemyName label, which already carries
        // its [b] markup. Other heroes show their table name.
        if (DBStore.instance.getHero((int)info.unHeroTid).HeroType == 1)
        {
            slotItem.GetComponent<TrialHeroItem>().name.text = CommonDefine.NameColor(DBStore.instance.getHero((int)info.unHeroTid).ItemColor, this.enemyName.text);
        }
        else
        {
            slotItem.GetComponent<TrialHeroItem>().name.text = CommonDefine.NameColor(DBStore.instance.getHero((int)info.unHeroTid).ItemColor, Game.GetLanguageByKey(DBStore.instance.getHero((int)info.unHeroTid).NameID));
        }
        // nCurHp 0 marks a dead enemy, shown with empty bars, a gray icon and the dead marker.
        if (info.nCurHp == 0u)
        {
            iconObject.GetComponent<UIIconManager>().ShowIfBattle(false);
            slotItem.GetComponent<TrialHeroItem>().AngerValue(0);
            (slotItem.GetComponent<TrialHeroItem>().hp).value = 0f;
            slotItem.GetComponent<TrialHeroItem>().angerBg.spriteName = "SG_UI_BRoleInfo_ExpBk";
            slotItem.GetComponent<BoxCollider>().enabled = false;
            iconObject.GetComponent<UIIconManager>().AllIconGray(true, DBStore.instance.getHero((int)info.unHeroTid).ItemColor);
            slotItem.GetComponent<TrialHeroItem>().die.gameObject.SetActive(true);
        }
        else
        {
            iconObject.GetComponent<UIIconManager>().AllIconGray(false, DBStore.instance.getHero((int)info.unHeroTid).ItemColor);
            slotItem.GetComponent<TrialHeroItem>().AngerValue((int)info.nAnger);
            (slotItem.GetComponent<TrialHeroItem>().hp).value = (float)info.nCurHp / (float)info.nOriHp;
            slotItem.GetComponent<TrialHeroItem>().angerBg.spriteName = "SG_UI_Bfight_bar";
            slotItem.GetComponent<BoxCollider>().enabled = true;
            slotItem.GetComponent<TrialHeroItem>().die.gameObject.SetActive(false);
        }
        // As with own slot items, the name label ends up hidden.
        slotItem.GetComponent<TrialHeroItem>().name.gameObject.SetActive(false);
        slotItem.transform.parent = enemyEFP[i].transform;
        slotItem.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        slotItem.transform.localPosition = Vector3.zero;
        slotItem.transform.localEulerAngles = new Vector3(0, 0, 0);
        iconObject.transform.localScale = Vector3.one;
        iconObject.transform.localPosition = Vector3.zero;
        iconObject.transform.localEulerAngles = new Vector3(0, 0, 0);
        enemyEFP[i].item = slotItem;
    }

    private void MSGChallenge(GameObject go)
    {
        // Starts the fight. Every placed hero must pass the job limit again before anything is
        // sent; a failure shows the tip and keeps the window open.
        foreach (KeyValuePair<uint, HeroTrialProxy.TrialOneselfHero> current in this.heroPosDic)
        {
            if (current.Value != null && !this.embattleHeroCountMeet((int)current.Value.heroData.heroUid))
            {
                this.ShowEmbattleCountTips((int)current.Value.heroData.heroUid);
                Game.GetAudioManager().PlayUIAudio(1002);
                return;
            }
        }
        // Position i of the array matches slot index i, with 0 for an empty slot, so a hero with
        // npos 4 is sent at position 3.
        ulong[] array = new ulong[6];
        for (int i = 0; i < this.heroPosDic.Count; i++)
        {
            if (this.heroPosDic[(uint)i] != null)
            {
                array[i] = this.heroPosDic[(uint)i].heroData.heroUid;
            }
        }
        bool flag = true;
        // The stamina cost comes from trial base entry 5; int.Parse throws FormatException if its
        // Value is not numeric. On success the lineup is sent, the parent's MoveEnemy and
        // CloseBoxCollider run, and this window hides.
        if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_STAMINA, int.Parse(DBStore.instance.getTrialBase(5).Value), false))
        {
            if (flag)
            {
                flag = false;
                HeroTrialProxy.SendReqTrialsSetCamp(array);
                this.heroTrailWnd.MoveEnemy();
                this.gameObject.SetActive(false);
                this.heroTrailWnd.CloseBoxCollider();
                Game.GetAudioManager().PlayUIAudio(1001);
            }
        }
        else
        {
            Game.GetAudioManager().PlayUIAudio(1002);
        }
    }

    private void MSGEnemyInfoWndClose(GameObject go)
    {
        // Closing also sends the current lineup, after the same job-limit check, but without the
        // stamina check. A failing check keeps the window open and leaves the back-key callback in
        // place.
        foreach (KeyValuePair<uint, HeroTrialProxy.TrialOneselfHero> current in this.heroPosDic)
        {
            if (current.Value != null && !this.embattleHeroCountMeet((int)current.Value.heroData.heroUid))
            {
                this.ShowEmbattleCountTips((int)current.Value.heroData.heroUid);
                Game.GetAudioManager().PlayUIAudio(1002);
                return;
            }
        }
        ulong[] array = new ulong[6];
        for (int i = 0; i < this.heroPosDic.Count; i++)
        {
            if (this.heroPosDic[(uint)i] != null)
            {
                array[i] = this.heroPosDic[(uint)i].heroData.heroUid;
            }
        }
        Game.GetAudioManager().PlayUIAudio(700007);
        HeroTrialProxy.SendReqTrialsSetCamp(array);
        this.gameObject.SetActive(false);
        // Pops the back-key callback that GainHeroTrialsEmbattle pushed on open.
        Game.Instance().PopKeyPressedCallBack();
    }

    public bool embattleHeroCountMeet(int uid)
    {
        // Returns whether the hero's job still has room under form restriction 2. Each Restrict
        // entry whose id equals the job sets the result to whether its count exceeds the number of
        // other placed heroes of that job, so the last such entry decides. With no entry for the
        // job the result stays true. Example: count 2 with two other job 3 heroes placed gives 2 >
        // 2, which is false.
        bool result = true;
        Hero hero = DBStore.instance.getHero(uid);
        FormRestrict formRestrict = DBStore.instance.getFormRestrict(2);
        for (int i = 0; i < formRestrict.Restrict.Count; i++)
        {
            if (formRestrict.Restrict[i].id == hero.Job)
            {
                if (formRestrict.Restrict[i].count > this.calculateEmbattleHeroCount(hero.Job, hero.HeroID))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
        }
        return result;
    }

    public int calculateEmbattleHeroCount(int type, int tid)
    {
        // Counts filled slots whose hero has Job equal to type and a HeroID other than tid, so a
        // hero is not counted against itself. The six cases differ only in the job compared; a
        // type outside 0 to 5 returns 0.
        int count = 0;
        switch (type)
        {
            case 0:
                using (Dictionary<uint, HeroTrialProxy.TrialOneselfHero>.Enumerator slotEnumerator = this.heroPosDic.GetEnumerator())
                {
                    while (slotEnumerator.MoveNext())
                    {
                        KeyValuePair<uint, HeroTrialProxy.TrialOneselfHero> slot = slotEnumerator.Current;
                        if (slot.Value != null && slot.Value.heroData.heroData.Job == 0 && slot.Value.heroData.heroData.HeroID != tid)
                        {
                            count++;
                        }
                    }
                    break;
                }
            case 1:
                using (Dictionary<uint, HeroTrialProxy.TrialOneselfHero>.Enumerator slotEnumerator = this.heroPosDic.GetEnumerator())
                {
                    while (slotEnumerator.MoveNext())
                    {
                        KeyValuePair<uint, HeroTrialProxy.TrialOneselfHero> slot = slotEnumerator.Current;
                        if (slot.Value != null && slot.Value.heroData.heroData.Job == 1 && slot.Value.heroData.heroData.HeroID != tid)
                        {
                            count++;
                        }
                    }
                    break;
                }
            case 2:
                using (Dictionary<uint, HeroTrialProxy.TrialOneselfHero>.Enumerator slotEnumerator = this.heroPosDic.GetEnumerator())
                {
                    while (slotEnumerator.MoveNext())
                    {
                        KeyValuePair<uint, HeroTrialProxy.TrialOneselfHero> slot = slotEnumerator.Current;
                        if (slot.Value != null && slot.Value.heroData.heroData.Job == 2 && slot.Value.heroData.heroData.HeroID != tid)
                        {
                            count++;
                        }
                    }
                    break;
                }
            case 3:
                using (Dictionary<uint, HeroTrialProxy.TrialOneselfHero>.Enumerator slotEnumerator = this.heroPosDic.GetEnumerator())
                {
                    while (slotEnumerator.MoveNext())
                    {
                        KeyValuePair<uint, HeroTrialProxy.TrialOneselfHero> slot = slotEnumerator.Current;
                        if (slot.Value != null && slot.Value.heroData.heroData.Job == 3 && slot.Value.heroData.heroData.HeroID != tid)
                        {
                            count++;
                        }
                    }
                    break;
                }
            case 4:
                using (Dictionary<uint, HeroTrialProxy.TrialOneselfHero>.Enumerator slotEnumerator = this.heroPosDic.GetEnumerator())
                {
                    while (slotEnumerator.MoveNext())
                    {
                        KeyValuePair<uint, HeroTrialProxy.TrialOneselfHero> slot = slotEnumerator.Current;
                        if (slot.Value != null && slot.Value.heroData.heroData.Job == 4 && slot.Value.heroData.heroData.HeroID != tid)
                        {
                            count++;
                        }
                    }
                    break;
                }
            case 5:
                using (Dictionary<uint, HeroTrialProxy.TrialOneselfHero>.Enumerator slotEnumerator = this.heroPosDic.GetEnumerator())
                {
                    while (slotEnumerator.MoveNext())
                    {
                        KeyValuePair<uint, HeroTrialProxy.TrialOneselfHero> slot = slotEnumerator.Current;
                        if (slot.Value != null && slot.Value.heroData.heroData.Job == 5 && slot.Value.heroData.heroData.HeroID != tid)
                        {
                            count++;
                        }
                    }
                    break;
                }
        }
        return count;
    }

    public void ShowEmbattleCountTips(int uid)
    {
        // Sends a message built from key FormRestrict100001 with three values: the restriction's
        // label, the allowed count for the hero's job and the job's name.
        Hero hero = DBStore.instance.getHero(uid);
        FormRestrict formRestrict = DBStore.instance.getFormRestrict(2);
        Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("FormRestrict100001", new object[]
		{
			Game.GetLanguageByKey(formRestrict.Langrage),
			this.heroCountMeet(hero.HeroID).count,
			Game.GetLanguageByKey(CommonDefine.SetJobTips(hero.Job))
		}));
    }

    public IDCount heroCountMeet(int uid)
    {
        // Returns the Restrict entry for the hero's job, taking the last match if there are
        // several. With no match it returns the freshly constructed IDCount.
        IDCount result = new IDCount();
        Hero hero = DBStore.instance.getHero(uid);
        FormRestrict formRestrict = DBStore.instance.getFormRestrict(2);
        for (int i = 0; i < formRestrict.Restrict.Count; i++)
        {
            if (formRestrict.Restrict[i].id == hero.Job)
            {
                result = formRestrict.Restrict[i];
            }
        }
        return result;
    }
}
