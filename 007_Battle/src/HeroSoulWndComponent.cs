/*
 * Drives the soul-skill panel for one hero. It shows the upgrade material and its count, the
 * hero's visible labels in one wrap list and its soul skills in another, and lets a skill row's
 * button request the next level. InitHeroSoul must run first, because it stores the hero id, the
 * table row and the server-side hero info that the row callbacks read. Each skill row takes its
 * cost, colours and button state from the table rows for the current and next level. Press
 * handlers show a label or skill popup while the player holds the row.
 */
using System.Collections.Generic;
using UnityEngine;
using SanGuo.DB;
using CALNEREN.Patterns;

public class HeroSoulWndComponent : MonoBehaviour {
    public GameObject heroPar;
    /// <summary>
    /// Ids of the hero's labels whose Show flag is non-zero. ShowHeroSign rebuilds it and
    /// InitSignItem indexes it, so it must be filled before signWrap is reset.
    /// </summary>
    private List<int> signIcon = new List<int>();
    public UISprite[] heroSign;
    /// <summary>
    /// Wrap list of soul skills, whose rows are filled by InitHeroSoulSkill.
    /// </summary>
    public PUIWrapContent PUIWC;
    /// <summary>
    /// Wrap list of hero labels, whose rows are filled by InitSignItem.
    /// </summary>
    public PUIWrapContent signWrap;

    /// <summary>
    /// Popups that are visible only while a skill row or a label row is held down.
    /// </summary>
    public HeroSoulSkillWnd heroSoulSkillWnd;
    public HeroSignWnd heroSignWnd;
    //武将信息
    ulong heroID;
    HeroProxy heroProxy;
    PlayerBagProxy playerBagProxy;
    PlayerProxy playerProxy;

    /// <summary>
    /// Table row for the hero, looked up with heroID cast to int. InitHeroSoul stops early if it is
    /// null.
    /// </summary>
    SanGuo.DB.Hero hero;
    /// <summary>
    /// Server state read by the rows: grade, heroLevel and the per-skill levels in
    /// serverInfo.umapSkillLevel.
    /// </summary>
    HeroBaseInfo serverHeroInfo;
    public GameObject closeBtn;//关闭按钮
    void Start() {
        UIEventListener.Get(closeBtn).onClick = MSGClose;
    }

    void Update() {

    }
    /// <summary>
    /// When the hero row is missing, this returns before serverHeroInfo, the bag proxy and the
    /// player proxy are set for this hero, and nothing is drawn.
    /// </summary>
    public void InitHeroSoul(ulong heroID) {
        this.heroID = heroID;
        heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        hero = DBStore.instance.getHero((int)heroID);
        if (hero == null) {
            return;
        }

        //显示该武将已培养好的魂技
        serverHeroInfo = heroProxy.getHeroBaseInfo(heroID);

        playerBagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // ShowHeroSoulSkill comes last because resetting PUIWC fills skill rows. Those rows read
        // serverHeroInfo, playerBagProxy and playerProxy, which are assigned just above.
        ShowHeroSign();
        ShowHero();
        ShowHeroSoulSkill();
    }

    /// <summary>
    /// Redraws the header, the labels and the skill list after a level-up. It reuses the
    /// serverHeroInfo reference taken in InitHeroSoul and does not fetch it again.
    /// </summary>
    public void RefreshHeroSoul() {
        ShowHero();
        ShowHeroSign();
        PUIWC.RefreshList();
    }

    /// <summary>
    /// Header for the upgrade material. A HeroType 1 hero uses the item whose id is the value of
    /// role-base entry 193 and shows that item's name, icon and bag count. Any other hero shows its
    /// own name, the fixed fragment sprite and the count of its Frag fragment item. A material
    /// missing from the bag shows as x0.
    /// </summary>
    void ShowHero() {
        UILabel name = PublicFunction.GetComponentByLocalPath<UILabel>(heroPar, "Name");
        UISprite icon = PublicFunction.GetComponentByLocalPath<UISprite>(heroPar, "Icon");
        PlayerBagProxy player = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        UILabel num = PublicFunction.GetComponentByLocalPath<UILabel>(heroPar, "Sum");
        if (hero.HeroType == 1) {
            Item item1 = DBStore.instance.getItem(int.Parse(DBStore.instance.getRoleBase(193).Value));
            name.text = string.Format("{0}", Game.GetLanguageByKey(item1.ItemName));
            if (player.packItems.ContainsKey((uint)int.Parse(DBStore.instance.getRoleBase(193).Value))) {
                num.text = string.Format("[b]x{0}", player.GetItemCountByID(int.Parse(DBStore.instance.getRoleBase(193).Value)));
            }
            else {
                num.text = string.Format("[b]x{0}", 0);
            }
            icon.spriteName = item1.ItemIcon;
        }
        else {
            name.text = string.Format("{0}", Game.GetLanguageByKey(DBStore.instance.getHero((int)heroID).NameID));
            if (player.heroFragmentItems.ContainsKey((uint)DBStore.instance.getHero((int)heroID).Frag)) {
                num.text = string.Format("[b]x{0}", player.heroFragmentItems[(uint)DBStore.instance.getHero((int)heroID).Frag].serverInfo.count);
            }
            else {
                num.text = string.Format("[b]x{0}", 0);
            }
            icon.spriteName = "SG_UI_BBag_SPK1";
        }
        // The 0.8 scale is applied after MakePixelPerfect, because that call resets the widget's
        // size and scale.
        icon.MakePixelPerfect();
        icon.transform.localScale = Vector3.one * 0.8f;
    }
    /// <summary>
    /// Keeps only the labels whose HeroLabel.Show is non-zero, then sizes signWrap to that count,
    /// with InitSignItem filling each row.
    /// </summary>
    void ShowHeroSign() {
        signIcon.Clear();
        Hero cHero = DBStore.instance.getHero((int)heroID);
        for (int i = 0; i < cHero.Label.Count; i++) {
            if (DBStore.instance.getHeroLabel(cHero.Label[i]).Show != 0)
                signIcon.Add(cHero.Label[i]);
        }
        signWrap.maxNum = signIcon.Count;
        signWrap.first = 0;
        signWrap.updateItemCallback = InitSignItem;
        signWrap.Reset(false);
        // The list scrolls only when there are more than five labels. With 6 visible labels it
        // scrolls; with 5 it stays fixed.
        if (signIcon.Count > 5) {
            signWrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
        else {
            signWrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }

    }
    /// <summary>
    /// Fills one label row from signIcon[index]. The icon and the press handler are set only when
    /// the icon atlas resolves. The row is renamed to the label id in every case, and MSGSign
    /// parses that name back.
    /// </summary>
    void InitSignItem(GameObject item, int index) {
        UISprite icon = PublicFunction.GetComponentByLocalPath<UISprite>(item, "Icon");
        HeroLabel label = DBStore.instance.getHeroLabel(signIcon[index]);
        if (Game.GetResourceManager().GetIconAtlasByKey(label.LabelIcon) != null) {
            icon.atlas = Game.GetResourceManager().GetIconAtlasByKey(label.LabelIcon);
            icon.spriteName = label.LabelIcon;
            icon.MakePixelPerfect();

            UIEventListener.Get(item).onPress = MSGSign;
        }
        item.name = label.LabelId.ToString();
    }

    /// <summary>
    /// Sizes the skill list to the hero's SoulSkill count and keeps its scroll view disabled.
    /// </summary>
    void ShowHeroSoulSkill() {
        Hero cHero = DBStore.instance.getHero((int)heroID);
        PUIWC.maxNum = cHero.SoulSkill.Count;
        PUIWC.first = 0;
        PUIWC.updateItemCallback = InitHeroSoulSkill;
        PUIWC.Reset(false);
        PUIWC.transform.parent.GetComponent<UIScrollView>().enabled = false;


    }
    /// <summary>
    /// Fills one skill row. It finds the skill's current level, loads the table rows for that level
    /// and the next, decides whether the next level is open, marks any shortfall of material or
    /// gold, and wires the upgrade button.
    /// </summary>
    void InitHeroSoulSkill(GameObject item, int index) {
        UISprite icon = PublicFunction.GetComponentByLocalPath<UISprite>(item, "Icon");
        UILabel name = PublicFunction.GetComponentByLocalPath<UILabel>(item, "Name");
        UILabel cost = PublicFunction.GetComponentByLocalPath<UILabel>(item, "DebrisNum");
        UISprite icoIcon = PublicFunction.GetComponentByLocalPath<UISprite>(item, "ConsumeNum/ConsumeName");
        UILabel costNum = PublicFunction.GetComponentByLocalPath<UILabel>(item, "ConsumeNum");
        UILabel condition = PublicFunction.GetComponentByLocalPath<UILabel>(item, "AstrictTips");
        UILabel lv = PublicFunction.GetComponentByLocalPath<UILabel>(item, "Level");
        GameObject btn = PublicFunction.GetComponentByLocalPath<Transform>(item, "Btn").gameObject;
        UISpriteAnimation sprite = PublicFunction.GetComponentByLocalPath<UISpriteAnimation>(item, "Eff1/Sprite");
        UILabel label = PublicFunction.GetComponentByLocalPath<UILabel>(item, "Eff");
        HeroSoul skill = DBStore.instance.getHeroSoul(hero.SoulSkill[index]);
        UISprite BG = PublicFunction.GetComponentByLocalPath<UISprite>(item, "BG");
        UISprite sp = PublicFunction.GetComponentByLocalPath<UISprite>(item, "DebrisNum/Sprite");

        // The click handler below disables this collider while the request is pending, so every
        // redraw turns it back on first. btnColor can switch it off again further down.
        btn.GetComponent<BoxCollider>().enabled = true;
        if (hero.SoulSkill.Count <= index)
            return;

        if (skill == null)
            return;
        //当前武将拥有魂技等级
        uint nLv = 0;
        // A skill with no entry here stays at level 0. If several entries share the id, the last
        // one wins.
        for (int i = 0; i < serverHeroInfo.serverInfo.umapSkillLevel.Count; i++) {
            if (serverHeroInfo.serverInfo.umapSkillLevel[i].id == skill.SkillID)
                nLv = serverHeroInfo.serverInfo.umapSkillLevel[i].count;
        }
        SoulSkill nSkillCost = null;
        SoulCost nCost = null;
        SoulCost nSoulCost = null;
        SoulSkill nSkill = null;
        // Level 0 means not yet learned. The icon is blacked out, and every lookup uses level 1,
        // so the row shows the unlock cost. For nLv = 3, nSkillCost is the level 3 row, while
        // nSkill and nSoulCost are the level 4 rows.
        if (nLv == 0) {
            icon.color = Color.black;//未解锁图标为黑色
            nSkillCost = DBStore.instance.getSoulSkillbySkillIDAndSkillLv(skill.SkillID, 1);
            nCost = DBStore.instance.getSoulCostbyCostTypeAndSkillLv(skill.Cost, 1);
            nSoulCost = DBStore.instance.getSoulCostbyCostTypeAndSkillLv(skill.Cost, 1);
            nSkill = DBStore.instance.getSoulSkillbySkillIDAndSkillLv(skill.SkillID, 1);
        }
        else {
            nSkillCost = DBStore.instance.getSoulSkillbySkillIDAndSkillLv(skill.SkillID, (int)nLv);
            nCost = DBStore.instance.getSoulCostbyCostTypeAndSkillLv(skill.Cost, (int)nLv);
            nSoulCost = DBStore.instance.getSoulCostbyCostTypeAndSkillLv(skill.Cost, (int)nLv + 1);
            nSkill = DBStore.instance.getSoulSkillbySkillIDAndSkillLv(skill.SkillID, (int)nLv + 1);
            icon.color = Color.white;
        }

        // upSoulSkill holds pending level-up effects as pairs where id is the hero id and count is
        // the skill id. Each match is removed as it is used, so the loop runs backwards. A match
        // spawns a copy of the Eff label showing the current row's effect to two decimals,
        // destroys it after its TweenPosition duration, and starts the sprite animation if it is
        // not already playing.
        if (heroProxy.upSoulSkill.Count > 0) {
            for (int i = heroProxy.upSoulSkill.Count - 1; i >= 0; i--) {
                if (heroProxy.upSoulSkill[i].id == (int)heroID && heroProxy.upSoulSkill[i].count == skill.SkillID) {
                    heroProxy.upSoulSkill.Remove(heroProxy.upSoulSkill[i]);
                    label.text = Game.GetLanguageByKey(skill.ShowTime, System.Convert.ToDouble(nSkillCost.effect).ToString("0.00"));
                    GameObject gb = Instantiate(label.gameObject) as GameObject;
                    gb.transform.parent = item.transform;
                    gb.transform.localScale = Vector3.one;
                    gb.transform.localPosition = label.transform.localPosition;
                    gb.gameObject.SetActive(true);
                    Destroy(gb, gb.GetComponent<TweenPosition>().duration);
                    if (!sprite.isPlaying)
                        sprite.PlayUIEff();
                }
            }
        }

        bool bOpen = true;
        string strGift = string.Empty;
        string strLvGift = string.Empty;
        cost.gameObject.SetActive(false);
        costNum.gameObject.SetActive(false);
        // Type 1 skills get a pink background.
        if (skill.Type == 1) {
            BG.color = new Color32(255, 204, 204, 255);
        }
        else {
            BG.color = Color.white;
        }
        // A missing next-level row means the skill is at its highest level. Otherwise the level
        // stays closed when its GiftLv exceeds the hero's grade or its HeroLv exceeds the hero's
        // level. Both reasons can show at once, because the condition text joins them.
        if (nSkill != null) {
            if (nSkill.GiftLv > serverHeroInfo.grade) {
                //代表该魂技未开启
                bOpen = false;
                strGift = Game.GetLanguageByKey("LabelBase1005", nSkill.GiftLv);
                cost.gameObject.SetActive(false);
                costNum.gameObject.SetActive(false);
            }
            if (nSkill.HeroLv > serverHeroInfo.heroLevel) {
                //代表该魂技未开启
                bOpen = false;
                strLvGift = Game.GetLanguageByKey("LabelBase1004", nSkill.HeroLv);
                cost.gameObject.SetActive(false);
                costNum.gameObject.SetActive(false);
            }
            btnColor(btn, true);
        }
        else {
            cost.gameObject.SetActive(false);
            costNum.gameObject.SetActive(false);
            btnColor(btn, false);
        }
        condition.text = strGift + strLvGift;

        if (Game.GetResourceManager().GetIconAtlasByKey(skill.SkillIcon) != null) {
            icon.atlas = Game.GetResourceManager().GetIconAtlasByKey(skill.SkillIcon);
            icon.spriteName = skill.SkillIcon;
            icon.transform.localScale = Vector3.one * 0.8f;
        }
        // The open or closed result is applied first, and then a missing next level hides the
        // costs and turns the button off. The checks after this point can only switch the button
        // off further.
        if (bOpen) {
            condition.gameObject.SetActive(false);
            cost.gameObject.SetActive(true);
            costNum.gameObject.SetActive(true);
            btnColor(btn, true);
        }
        else {
            condition.gameObject.SetActive(true);
            cost.gameObject.SetActive(false);
            costNum.gameObject.SetActive(false);
            btnColor(btn, false);
        }
        if (nSkill == null) {
            cost.gameObject.SetActive(false);
            costNum.gameObject.SetActive(false);
            btnColor(btn, false);
        }
        icon.MakePixelPerfect();
        icon.transform.localScale = Vector3.one * 0.8f;
        // A learned skill shows its level after its name. At the highest level the condition label
        // is forced visible with its own text, and type 1 skills show a different suffix instead
        // of the level number.
        if (nLv != 0) {
            if (nSkill == null) {
                if (skill.Type == 1) {
                    name.text = string.Format("{0}  {1}", Game.GetLanguageByKey(skill.SkillName), Game.GetLanguageByKey("LabelBase1008"));
                    condition.text = Game.GetLanguageByKey("LabelBase1007");
                }
                else {
                    name.text = string.Format("{0}  {1}{2}", Game.GetLanguageByKey(skill.SkillName), Game.GetLanguageByKey("Upgrade000002"), nLv);
                    condition.text = Game.GetLanguageByKey("LabelBase1007");
                }
                condition.gameObject.SetActive(true);
            }
            else
                name.text = string.Format("{0}  {1}{2}", Game.GetLanguageByKey(skill.SkillName), Game.GetLanguageByKey("Upgrade000002"), nLv);
        }
        else {

            name.text = Game.GetLanguageByKey(skill.SkillName);
        }
        // nSoulCost is the next level's cost row, or the level 1 row while the skill is locked.
        // cost shows the material amount Resource, and costNum shows the amount of the first
        // currency entry, checked against gold. Any shortfall turns the text red and disables the
        // button.
        if (nSoulCost != null) {
            btnColor(btn, bOpen && nSkill != null);
            cost.text = string.Format("[b]{0}", nSoulCost.Resource);
            if (nSoulCost.Currency.Count > 0) {
                costNum.text = string.Format("[b]{0}", nSoulCost.Currency[0].count);
                if (!playerProxy.PlayerInfoCheck(ErrorCodeWnd.CoinType.GOLD, nSoulCost.Currency[0].count)) {
                    costNum.color = Color.red;
                    btnColor(btn, false);
                }
                else
                    costNum.color = new Color32(95, 74, 61, 255);
            }
            else {
                costNum.gameObject.SetActive(false);
            }
            // This uses the same material rule as ShowHero: the role-base 193 item for HeroType 1,
            // and the hero's Frag fragment for others. A material missing from the bag counts as
            // not enough.
            if (hero.HeroType == 1) {
                sp.spriteName = DBStore.instance.getItem(int.Parse(DBStore.instance.getRoleBase(193).Value)).ItemIcon;
                if (playerBagProxy.packItems.ContainsKey(uint.Parse(DBStore.instance.getRoleBase(193).Value))) {
                    if (playerBagProxy.GetItemCountByID(int.Parse(DBStore.instance.getRoleBase(193).Value)) < nSoulCost.Resource) {
                        cost.color = Color.red;
                        btnColor(btn, false);
                    }
                    else
                        cost.color = new Color32(95, 74, 61, 255);
                }
                else {
                    cost.color = Color.red;
                    btnColor(btn, false);
                }
            }
            else {
                if (playerBagProxy.heroFragmentItems.ContainsKey((uint)DBStore.instance.getHero((int)heroID).Frag)) {
                    if (playerBagProxy.heroFragmentItems[(uint)DBStore.instance.getHero((int)heroID).Frag].serverInfo.count < nSoulCost.Resource) {
                        cost.color = Color.red;
                        btnColor(btn, false);
                    }
                    else
                        cost.color = new Color32(95, 74, 61, 255);
                }
                else {
                    cost.color = Color.red;
                    btnColor(btn, false);
                }
                sp.spriteName = "SG_UI_BBag_SPK1";
            }
        }
        else {
            cost.gameObject.SetActive(false);
            costNum.gameObject.SetActive(false);
        }
        sp.MakePixelPerfect();
        sp.transform.localScale = Vector3.one * 0.8f;
        // The handler captures this row's skill, nLv and nSoulCost. It checks the material again,
        // and the first currency when one is required. It then disables the collider to block
        // repeat clicks and sends the request with the current level nLv.
        UIEventListener.Get(btn).onClick = delegate (GameObject go) {
            if (hero.HeroType == 1) {
                if (ErrorCodeWnd.PlayerBagCheck(int.Parse(DBStore.instance.getRoleBase(193).Value), nSoulCost.Resource, false)) {
                    if (nSoulCost.Currency.Count > 0) {
                        if (ErrorCodeWnd.PlayerInfoCoin(nSoulCost.Currency[0].id, nSoulCost.Currency[0].count, false)) {
                            btn.GetComponent<BoxCollider>().enabled = false;
                            HeroProxy.SendReqHeroFightSoulUp((uint)heroID, (uint)skill.SkillID, nLv);
                        }
                    }
                    else {
                        btn.GetComponent<BoxCollider>().enabled = false;
                        HeroProxy.SendReqHeroFightSoulUp((uint)heroID, (uint)skill.SkillID, nLv);
                    }
                }
            }
            else {
                if (ErrorCodeWnd.PlayerBagCheck(DBStore.instance.getHero((int)heroID).Frag, nSoulCost.Resource, false)) {
                    if (nSoulCost.Currency.Count > 0) {
                        if (ErrorCodeWnd.PlayerInfoCoin(nSoulCost.Currency[0].id, nSoulCost.Currency[0].count, false)) {
                            btn.GetComponent<BoxCollider>().enabled = false;
                            HeroProxy.SendReqHeroFightSoulUp((uint)heroID, (uint)skill.SkillID, nLv);
                        }
                    }
                    else {
                        btn.GetComponent<BoxCollider>().enabled = false;
                        HeroProxy.SendReqHeroFightSoulUp((uint)heroID, (uint)skill.SkillID, nLv);
                    }
                }
            }
        };

        // MSGSoulSkill reads the skill id from the parent name of the BG, so BG must stay a direct
        // child of the row.
        item.name = skill.SkillID.ToString();
        UIEventListener.Get(BG.gameObject).onPress = MSGSoulSkill;
    }

    //魂师标签按下事件
    void MSGSign(GameObject go, bool bl) {
        // Pressing shows the label popup and releasing hides it. The label id comes from the row
        // name set in InitSignItem, and it is 0 if that name does not parse.
        if (bl) {
            heroSignWnd.gameObject.SetActive(true);
            int nSignID = 0;
            int.TryParse(go.name, out nSignID);
            heroSignWnd.InitHeroSign((int)heroID, nSignID);
        }
        else {
            heroSignWnd.gameObject.SetActive(false);
        }
    }

    //魂技按下事件
    void MSGSoulSkill(GameObject go, bool bl) {
        // The popup opens only for skills that have an entry in umapSkillLevel, so pressing an
        // unlearned skill shows nothing. Releasing always hides the popup.
        if (bl) {
            //获取魂技等级
            int nSkillID = 0;
            int.TryParse(go.transform.parent.name, out nSkillID);
            for (int i = 0; i < serverHeroInfo.serverInfo.umapSkillLevel.Count; i++) {
                if (serverHeroInfo.serverInfo.umapSkillLevel[i].id == nSkillID) {
                    heroSoulSkillWnd.InitSkill((int)heroID, nSkillID, (int)serverHeroInfo.serverInfo.umapSkillLevel[i].count);
                    heroSoulSkillWnd.gameObject.SetActive(true);
                }
            }
        }
        else {
            heroSoulSkillWnd.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Sets the collider state and tints the button widget and its direct children white when
    /// enabled or black when disabled. Deeper descendants keep their colour.
    /// </summary>
    void btnColor(GameObject btn, bool bl) {
        btn.GetComponent<BoxCollider>().enabled = bl;
        if (bl) {
            if (btn.transform.GetComponent<UIWidget>() != null) {
                btn.transform.GetComponent<UIWidget>().color = Color.white;
            }
            for (int i = 0; i < btn.transform.childCount; i++) {
                if (btn.transform.GetChild(i).transform.GetComponent<UIWidget>() != null) {
                    btn.transform.GetChild(i).transform.GetComponent<UIWidget>().color = Color.white;
                }
            }
        }
        else {
            if (btn.transform.GetComponent<UIWidget>() != null) {
                btn.transform.GetComponent<UIWidget>().color = Color.black;
            }
            for (int i = 0; i < btn.transform.childCount; i++) {
                if (btn.transform.GetChild(i).transform.GetComponent<UIWidget>() != null) {
                    btn.transform.GetChild(i).transform.GetComponent<UIWidget>().color = Color.black;
                }
            }
        }
    }
    void MSGClose(GameObject go) {
        // Closing switches the HeroSceneWndComponent two levels up to its Exceed tab, so this
        // panel must stay nested at that depth.
        transform.parent.parent.GetComponent<HeroSceneWndComponent>().SelectType(HeroSceneWndComponent.HeroType.Exceed);
    }
}
