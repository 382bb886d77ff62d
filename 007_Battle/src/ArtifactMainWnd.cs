/*
 * Drives the hero artifact panel: it lists the artifacts a hero wears, shows the chosen one's
 * name, strength level, stars and a stacked list of attribute and skill rows, and enables or greys
 * the strengthen, star-up and refine buttons. SetArtifactBase is the entry point; it rebuilds a
 * map keyed by wear position from the hero proxy, selects the artifact in the requested slot and
 * then fills the icon strip. SelectArtifact stores equipBase and mPos, which the display,
 * discharge request and icon highlight all read, and asks the parent UI_ArtifactWnd to refresh
 * before the buttons are gated. Description rows share one vertical cursor, h, which is reset on
 * each rebuild. The type field records which sub-window tab is open, so that a button which
 * becomes unavailable while its tab is open can play the panel's position tween in reverse.
 */
using System.Collections.Generic;
using SanGuo.DB;
using UnityEngine;
using SanGuo.Protocol;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;

/// <summary>
/// Expects to sit directly under a UI_ArtifactWnd. Many methods reach it through transform.parent
/// and read its intensifyWnd, washWnd and starWnd children.
/// </summary>
public class ArtifactMainWnd : MonoBehaviour
{
    public PUIWrapContent heroIconPWC;
    public UILabel name;
    public UILabel level;
    public UISprite[] star;
    public GameObject disPar;
    public UIScrollView scrPan;
    public GameObject disItem;
    public UILabel artifactType;
    public GameObject replaceBtn;
    public GameObject dischargeBtn;
    /// <summary>
    /// Tab that is currently open. It is set by the three MSG*Wnd handlers and returns to none when
    /// SetArtifactJurisdiction greys the matching button.
    /// </summary>
    ArtifactType type;
    public GameObject starBtn;
    public GameObject intensifyBtn;
    public GameObject washBtn;

    /// <summary>
    /// Artifact currently on display. It is null until SelectArtifact finds a match, and
    /// RefreshArtifact and MSGDischarge depend on it.
    /// </summary>
    ArtifactProxy.EquipBase equipBase;
    /// <summary>
    /// Wear position of the displayed artifact. SelectArtifact overwrites it with the equip's own
    /// position, InitAtrifactItem compares each icon against it to pick the highlighted one, and
    /// both the replace and discharge requests send it.
    /// </summary>
    int mPos;
    /// <summary>
    /// Only the y value, 136, is used: each description rebuild starts the cursor h from it.
    /// </summary>
    private Vector3 orV3 = new Vector3(0f,136f,0f);
    private Vector3 liftV3 = new Vector3(0f,30f,0f);
    private Vector3 propertyV3 = new Vector3(0f,25f,0f);
    /// <summary>
    /// Row objects built by ShowArtifactDis, kept so the next rebuild can destroy them.
    /// </summary>
    List<GameObject> labelList = new List<GameObject>();
    /// <summary>
    /// One artifact per wear position. If two artifacts report the same position, the one
    /// enumerated later replaces the earlier.
    /// </summary>
    Dictionary<int,ArtifactProxy.EquipBase> heroArtifactDic = new Dictionary<int, ArtifactProxy.EquipBase>();
    /// <summary>
    /// Snapshot of heroArtifactDic.Values. Icon item indices and click indices refer to positions
    /// in this list, so it must not change between filling the strip and handling a click.
    /// </summary>
    List<ArtifactProxy.EquipBase> heroArtifactList = new List<ArtifactProxy.EquipBase>();
    /// <summary>
    /// Replaced in SetArtifactBase. SelectArtifact looks equip ids up in its artifactBaseDic.
    /// </summary>
    HeroBaseInfo heroInfo = new HeroBaseInfo();

    /// <summary>
    /// Icon item last found to match mPos in InitAtrifactItem. ShowLevelUpAnim plays its effect on
    /// this item.
    /// </summary>
    GameObject curSelectItemObj;

    public UISprite scrSpriteBG;

    /// <summary>
    /// Which sub-window tab is open. SelectBtn uses it to restore the previous tab button's alpha.
    /// </summary>
    public enum ArtifactType
    {
        none,
        intensif,//强化
        star,//升星
        wash,

    }

    /// <summary>
    /// Only the replace and discharge buttons are wired here. The three tab buttons get their
    /// handlers on every SetArtifactJurisdiction call, because the handler depends on whether the
    /// action is still available.
    /// </summary>
    void Start()
    {
        UIEventListener.Get(replaceBtn).onClick = MSGReplace;
        UIEventListener.Get(dischargeBtn).onClick = MSGDischarge;
        replaceBtn.gameObject.SetActive(true);
        dischargeBtn.gameObject.SetActive(true);
    }
    private float h;
    void Update()
    {

    }

    /// <summary>
    /// Sends notification 1114117 with the localized success text. If a highlighted icon exists, it
    /// also turns on the icon's Effect/Sprite animation, starting it only when it is not already
    /// running.
    /// </summary>
    public void ShowLevelUpAnim()
    {
        ((INotifier)Facade.Instance).SendNotification(1114117, Game.GetLanguageByKey("EquipLevelUpSuccess"));
        if (curSelectItemObj != null)
        {
            UISpriteAnimation anim = PublicFunction.GetComponentByLocalPath<UISpriteAnimation>(curSelectItemObj, "Effect/Sprite");
            anim.gameObject.SetActive(true);
            if (!anim.isPlaying)
            {
                anim.PlayUIEff();
            }
        }
    }

    /// <summary>
    /// Public entry point. It shows the panel and rebuilds the position map from scratch, so
    /// artifacts removed since the last call disappear. When pos holds no artifact, nothing is
    /// selected and equipBase keeps its previous value, but the icon strip is still refilled.
    /// </summary>
    public void SetArtifactBase(int heroId, int pos, bool isLevelUp = false, bool isStarUp = false)
    {
        mPos = pos;

        gameObject.SetActive(true);
        HeroProxy heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        heroInfo = heroProxy.getHeroBaseInfo((ulong)heroId);
        heroArtifactDic = new Dictionary<int, ArtifactProxy.EquipBase>();

        // The proxy is queried a second time, not through heroInfo. Both calls use the same id.
        foreach (var vb in heroProxy.getHeroBaseInfo((ulong)heroId).artifactBaseDic)
        {
            if (heroArtifactDic.ContainsKey((int)vb.Value.ServerEquipInfo.dwWearPosition))
            {
                heroArtifactDic[(int)vb.Value.ServerEquipInfo.dwWearPosition] = vb.Value;
            }
            else
            {
                heroArtifactDic.Add((int)vb.Value.ServerEquipInfo.dwWearPosition, vb.Value);
            }
        }


        // isLevelUp and isStarUp are passed through only here: the name animation and the parent
        // refresh use them.
        if (heroArtifactDic.ContainsKey(pos))
            SelectArtifact(heroArtifactDic[pos].ServerEquipInfo.qwEquipId, isLevelUp, isStarUp);
        ShoArtifactIcon();
    }

    /// <summary>
    /// Redraws name, description and icons from the stored equipBase without reselecting. It does
    /// not re-gate the buttons and needs SelectArtifact to have run first.
    /// </summary>
    public void RefreshArtifact()
    {
        ShowArtifactName(equipBase);
        ShowArtifactDis(equipBase);
        ShoArtifactIcon();
    }

    /// <summary>
    /// Decides for each of the three action buttons whether it is live or greyed. A greyed button
    /// gets alpha 0.3, hides its sub-window, replaces its click with a localized notice and, if its
    /// tab is open, plays the panel tween in reverse and clears type. A live button gets alpha 1
    /// and opens its tab.
    /// </summary>
    private void SetArtifactJurisdiction(ArtifactProxy.EquipBase equipBase)
    {
        // Looks up the strengthen row for the next level. Example: dwStrength 7 looks up level 8;
        // a null result means no next level exists, so strengthening is greyed.
        if (DBStore.instance.getArtifactStrengthenbyTypeAndLevel(equipBase.Artifact.StrengthenId, (int)equipBase.ServerEquipInfo.dwStrength + 1) == null)
        {
            SetStarUpBtnColor(0.3f, intensifyBtn);
            transform.parent.GetComponent<UI_ArtifactWnd>().intensifyWnd.gameObject.SetActive(false);
            UIEventListener.Get(intensifyBtn).onClick = (go) =>
            {
                ((INotifier)Facade.Instance).SendNotification(1114117, Game.GetLanguageByKey("Des0xDD0c"));
            };

            if (type == ArtifactType.intensif)
            {
                gameObject.GetComponent<TweenPosition>().PlayReverse();
                type = ArtifactType.none;
            }
        }
        else
        {
            SetStarUpBtnColor(1f, intensifyBtn);
            UIEventListener.Get(intensifyBtn).onClick = MSGIntensifyWnd;
        }
        // Starts as "fully refined". Any WashMax entry that is not satisfied clears it. With an
        // empty WashMax list the flag stays true, and the refine button is greyed.
        bool meetWashCons = true;
        if (equipBase.Artifact.WashMax.Count > 0)
        {
            for (int i = 0; i < equipBase.Artifact.WashMax.Count; i++)
            {
                // An artifact with no refined stats at all leaves every WashMax entry unsatisfied.
                if (equipBase.ServerEquipInfo.vecSteelInfo.Count > 0)
                {
                    bool hasSteel = false;
                    for (int j = 0; j < equipBase.ServerEquipInfo.vecSteelInfo.Count; j++)
                    {
                        // A refined stat that has no WashMax entry never clears the flag; a WashMax
                        // entry with no matching refined stat, or a matching stat below its cap,
                        // keeps refining open. Example: cap 50, current 48 keeps the
                        // button live; current 50 greys it.
                        if (equipBase.ServerEquipInfo.vecSteelInfo[j].dwId == equipBase.Artifact.WashMax[i].id)
                            hasSteel = true;
                        if (equipBase.ServerEquipInfo.vecSteelInfo[j].dwId == equipBase.Artifact.WashMax[i].id
                            && equipBase.ServerEquipInfo.vecSteelInfo[j].dwCount < equipBase.Artifact.WashMax[i].count)
                        {
                            meetWashCons = false;
                        }
                    }
                    if (!hasSteel)
                        meetWashCons = false;
                }
                else
                {
                    meetWashCons = false;
                }
            }
        }
        // The flag is inverted here: unsatisfied caps keep the refine button live.
        if (!meetWashCons)
        {
            SetStarUpBtnColor(1f, washBtn);
            UIEventListener.Get(washBtn).onClick = MSGWashWnd;
        }
        else
        {
            SetStarUpBtnColor(0.3f, washBtn);
            transform.parent.GetComponent<UI_ArtifactWnd>().washWnd.gameObject.SetActive(false);
            UIEventListener.Get(washBtn).onClick = (go) =>
            {
                ((INotifier)Facade.Instance).SendNotification(1114117, Game.GetLanguageByKey("Des0xDD33"));
            };
            if (type == ArtifactType.wash)
            {
                gameObject.GetComponent<TweenPosition>().PlayReverse();
                type = ArtifactType.none;
            }
        }
        //star
        var starLevelInfo = DBStore.instance.getArtifactStarbyTypeAndStar(equipBase.Artifact.StarId, (int)equipBase.ServerEquipInfo.dwStar + 1);
        if (starLevelInfo == null)
        {
            SetStarUpBtnColor(0.3f, starBtn);
            transform.parent.GetComponent<UI_ArtifactWnd>().starWnd.gameObject.SetActive(false);
            UIEventListener.Get(starBtn).onClick = (go) =>
            {
                ((INotifier)Facade.Instance).SendNotification(1114117, Game.GetLanguageByKey("Des0xDD13"));
            };
            if (type == ArtifactType.star)
            {
                gameObject.GetComponent<TweenPosition>().PlayReverse();
                type = ArtifactType.none;
            }
        }
        else
        {
            SetStarUpBtnColor(1f, starBtn);
            UIEventListener.Get(starBtn).onClick = MSGStarWnd;
        }
        //star end
    }

    /// <summary>
    /// Marks a button as available (value exactly 1) or unavailable. It tints the button's own
    /// widget white or black when the button has one, sets each child widget's alpha to value, and
    /// gives child labels an outline only when value is at least 1. Example: 0.3 gives black tint,
    /// children at alpha 0.3 and no outline.
    /// </summary>
    private void SetStarUpBtnColor(float value, GameObject btn)
    {
        if (value == 1f)
        {
            if (btn.GetComponent<UIWidget>() != null)
                btn.GetComponent<UIWidget>().color = Color.white;
        }
        else
        {
            if (btn.GetComponent<UIWidget>() != null)
                btn.GetComponent<UIWidget>().color = Color.black;
        }
        for (int i = 0; i < btn.transform.childCount; i++)
        {
            GameObject child = btn.transform.GetChild(i).gameObject;
            if (child.GetComponent<UIWidget>() != null)
            {
                child.GetComponent<UIWidget>().alpha = value;
                if (child.GetComponent<UILabel>() != null)
                {
                    if (value >= 1f)
                    {
                        child.GetComponent<UILabel>().effectStyle = UILabel.Effect.Outline;
                    }
                    else
                    {
                        child.GetComponent<UILabel>().effectStyle = UILabel.Effect.None;
                    }
                }
            }
        }
    }

   

    /// <summary>
    /// Used for tab highlighting (0.6 for the open tab, 1 to restore it). Unlike SetStarUpBtnColor
    /// it also sets the button's own alpha and does not change its tint. The button must carry a
    /// UIWidget, since there is no null check here.
    /// </summary>
    private void SetStarUpBtnAlpha(float value, GameObject btn)
    {
        btn.GetComponent<UIWidget>().alpha = value;
        for (int i = 0; i < btn.transform.childCount; i++)
        {
            GameObject child = btn.transform.GetChild(i).gameObject;
            if (child.GetComponent<UIWidget>() != null)
            {
                child.GetComponent<UIWidget>().alpha = value;
                if (child.GetComponent<UILabel>() != null)
                {
                    if (value >= 1f)
                    {
                        child.GetComponent<UILabel>().effectStyle = UILabel.Effect.Outline;
                    }
                    else
                    {
                        child.GetComponent<UILabel>().effectStyle = UILabel.Effect.None;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 选择法宝
    /// </summary>
    /// <param name="atrifactID">Atrifact I.</param>
    void SelectArtifact(ulong atrifactID, bool isLevelUp = false, bool isStarUp = false)
    {
        // An id not found in the current hero's artifacts leaves every field and button unchanged.
        if (heroInfo.artifactBaseDic.ContainsKey(atrifactID))
        {
            equipBase = heroInfo.artifactBaseDic[atrifactID];
            starBtn.gameObject.SetActive(true);
            intensifyBtn.gameObject.SetActive(true);
            // Artifacts with refine data get three buttons at x -134, 0, 131. Others get two at
            // -71 and 71, and the refine button is hidden.
            if (equipBase.Artifact.WashId1.Count > 0)
            {
                washBtn.SetActive(true);
                starBtn.transform.localPosition = new Vector3(-134, -184, 0);
                intensifyBtn.transform.localPosition = new Vector3(0, -184, 0);
                washBtn.transform.localPosition = new Vector3(131, -184, 0);

            }
            else
            {
                starBtn.transform.localPosition = new Vector3(-71, -184, 0);
                intensifyBtn.transform.localPosition = new Vector3(71, -184, 0);
                washBtn.SetActive(false);
            }
            // mPos follows the selected equip, so the later icon rebuild highlights this slot.
            mPos = (int)equipBase.ServerEquipInfo.dwWearPosition;
            ShowArtifactName(equipBase,isLevelUp);
            ShowArtifactDis(equipBase);
            // The parent refreshes its sub-windows before SetArtifactJurisdiction runs. The
            // jurisdiction step can then hide a sub-window that has just become unavailable.
            transform.parent.GetComponent<UI_ArtifactWnd>().RefreshArtifact(atrifactID,isStarUp);
            SetArtifactJurisdiction(equipBase);
        }
    }

    /// <summary>
    /// Points the wrap content at a fresh list of the map's values and rebinds its fill and click
    /// callbacks before Reset. The parent scroll view is disabled, so the strip does not scroll by
    /// drag.
    /// </summary>
    void ShoArtifactIcon()
    {
        heroArtifactList = new List<ArtifactProxy.EquipBase>(heroArtifactDic.Values);
        heroIconPWC.maxNum = heroArtifactList.Count;
        heroIconPWC.first = 0;
        heroIconPWC.updateItemCallback = InitAtrifactItem;
        heroIconPWC.clickCallback = MSGArtifactIcon;
        heroIconPWC.Reset(false);

        heroIconPWC.transform.parent.GetComponent<UIScrollView>().enabled = false;

    }

    /// <summary>
    /// Fills the item at a list index and names it with that index; MSGArtifactIcon reads the index
    /// back from the name. It reuses an existing BtnIcon child when one exists; when none exists,
    /// GetIconByKey is given null.
    /// </summary>
    void InitAtrifactItem(GameObject item, int index)
    {
        item.name = index.ToString();
        Transform iconPar = PublicFunction.GetComponentByLocalPath<Transform>(item, "IconPar");

        GameObject childEquipIcon = null;
        bool isTrueEquipIcon = false;
        ArtifactProxy.EquipBase artifactInfo = heroArtifactList[index];
        for (int i = 0; i < iconPar.childCount; i++)
        {
            GameObject child = iconPar.transform.GetChild(i).gameObject;
            if (child.name.Equals("BtnIcon"))
            {

                childEquipIcon = Game.GetResourceManager().GetIconByKey(child, artifactInfo.Artifact.Id, IconType.ItemIcon, 10, IconSize.Thick);
                isTrueEquipIcon = true;
            }
        }
        if (!isTrueEquipIcon)
        {
            childEquipIcon = Game.GetResourceManager().GetIconByKey(childEquipIcon, artifactInfo.Artifact.Id, IconType.ItemIcon, 10, IconSize.Thick);
        }

        childEquipIcon.name = "BtnIcon";
        childEquipIcon.transform.parent = iconPar.transform;
        childEquipIcon.transform.localPosition = Vector3.zero;
        // The icon for the artifact at mPos is scaled 1.1 with a checked frame and recorded as
        // curSelectItemObj. The others are scaled 0.9 with no frame.
        if (artifactInfo.ServerEquipInfo.dwWearPosition == mPos)
        {
            childEquipIcon.transform.localScale = Vector3.one * 1.1f;
            curSelectItemObj = item;
            childEquipIcon.GetComponent<UIIconManager>().ShowCheckedFrame(true);
        }
        else
        {
            childEquipIcon.transform.localScale = Vector3.one * 0.9f;
            childEquipIcon.GetComponent<UIIconManager>().ShowCheckedFrame(false);
        }
        // The icon's own collider is switched off, so the icon itself takes no clicks.
        childEquipIcon.GetComponent<BoxCollider>().enabled = false;
    }

    /// <summary>
    /// Level label colour remembered from the last refresh without animation. Before any such
    /// refresh it stays white.
    /// </summary>
    private Color mOriLevelColor = Color.white;

    /// <summary>
    /// 显示法宝名称
    /// </summary>
    void ShowArtifactName(ArtifactProxy.EquipBase info,bool isLevelUp = false)
    {
        // getItem must return a row for the artifact id; its colour and name key drive the name
        // label.
        Item  temp = DBStore.instance.getItem(info.Artifact.Id);
        name.text = CommonDefine.NameColor(temp.ItemColor, Game.GetLanguageByKey(temp.ItemName));
        artifactType.text = Game.GetLanguageByKey(CommonDefine.ArtifactSortName(info.Artifact.Type));
        // Level-up path: the label scales to 1.4 over 0.2 s. The first finish writes the new
        // level, turns it green, adds a 0.1 s delay and plays the scale back. The second finish
        // restores mOriLevelColor. count is captured by the delegate, so it tells the two finishes
        // apart.
        if (isLevelUp)
        {
            var comp = level.GetComponent<TweenScale>();
            if (comp != null)
            {
                comp.ResetToBeginning();
            }
            else
            {
                comp = level.gameObject.AddComponent<TweenScale>();
            }
            comp.duration = 0.2f;
			comp.to = Vector3.one * 1.4f;
            level.color = new Color(mOriLevelColor.r,mOriLevelColor.g,mOriLevelColor.b,1.0f);
            int count = 0;
            comp.AddOnFinished(new EventDelegate(delegate()
            {
                level.text = Game.GetLanguageByKey("EquipUI000053", info.ServerEquipInfo.dwStrength);
                if (count == 0)
                {
                    level.color = new Color32(88, 180, 0, 255);
                }
                else
                {
                    level.color = new Color(mOriLevelColor.r,mOriLevelColor.g,mOriLevelColor.b,1.0f);
                }
                comp.delay = 0.1f;
                if (count == 0)
                {
                    comp.PlayReverse();
                }
                count++;
            }));
            comp.PlayForward();

        }
        else
        {
            // The colour is captured only here, so the level-up path can return the label to it.
            mOriLevelColor = new Color(level.color.r,level.color.g,level.color.b,1.0f);
            level.text = Game.GetLanguageByKey("EquipUI000053", info.ServerEquipInfo.dwStrength);
        }
        // Stars are redrawn on both paths, immediately, not after the tween.
        ShowArtifactStar((int)info.ServerEquipInfo.dwStar);

    }

    /// <summary>
    /// Fills the first starNum sprites and leaves the rest empty. Example: 5 sprites with starNum 3
    /// gives indices 0 to 2 filled and 3 to 4 empty. Any starNum of 0 or less empties all of them,
    /// and any value of 5 or more fills all of them.
    /// </summary>
    void ShowArtifactStar(int starNum)
    {
        for (int i = 0; i < star.Length; i++)
        {
            if (i < starNum)
            {
                star[i].spriteName = "SG_UI_ACustomsPass_Star";
            }
            else
            {
                star[i].spriteName = "SG_UI_ACustomsPass_StarK";
            }
        }

    }
    /// <summary>
    /// Rebuilds the description column top-down. It destroys the rows created so far, resets h to
    /// 136, then adds a base attribute header with star attribute rows, a refine header with one
    /// row per refined stat, the first star skill, and a special skill row with its text. Each
    /// helper places its row from h and lowers h, so the call order is the vertical order.
    /// </summary>
    private void ShowArtifactDis(ArtifactProxy.EquipBase info)
    {
        if (labelList.Count > 0)
        {
            for (int i = 0; i < labelList.Count; i++)
            {
                Destroy(labelList[i]);
            }

        }
        h = orV3.y;
        GameObject baseAttr = LeftName("Artifact00009", 10);
        labelList.Add(baseAttr);

        foreach (KeyValuePair<CommonDefine.HeroProperty, int> item in info.StarPro)
        {
            // Zero-valued stats and Fight are left out of the base attribute list.
            if (item.Value != 0 && item.Key != CommonDefine.HeroProperty.Fight)
            {
                GameObject baseProperty = ArtifactProperty((int)item.Key, Game.GetLanguageByKey(CommonDefine.PropertyType((int)item.Key).name), item.Value);
                labelList.Add(baseProperty);
            }
        }

        if (info.ServerEquipInfo.vecSteelInfo.Count > 0)
        {
            GameObject steel = LeftName("Artifact00010", 20);
            labelList.Add(steel);
            for (int i = 0; i < info.ServerEquipInfo.vecSteelInfo.Count; i++)
            {
                GameObject steelproperty = ArtifactProperty((int)info.ServerEquipInfo.vecSteelInfo[i].dwId, Game.GetLanguageByKey(CommonDefine.PropertyType((int)info.ServerEquipInfo.vecSteelInfo[i].dwId).name), (int)info.ServerEquipInfo.vecSteelInfo[i].dwCount);
                labelList.Add(steelproperty);
            }
        }



        if (info.Star != null)
        {
            // Only SkillId[0] is shown. When no skill row is found for it, the skill row and its
            // description are skipped.
            if (info.Star.SkillId.Count > 0)
            {
                Skill skillInfo =  DBStore.instance.getSkill(info.Star.SkillId[0]);
                if (skillInfo != null)
                {

                    GameObject skillLabel = SkillLabel(Game.GetLanguageByKey(skillInfo.NameID), skillInfo.SkillLevel);
                    GameObject skillDic = SkillDic(Game.GetLanguageByKey(skillInfo.DescID));
                    labelList.Add(skillLabel);
                    labelList.Add(skillDic);
                }
            }
            // getSkill's result is used here without a null check, unlike the first skill.
            if (info.Star.SpeSkillId != 0)
            {
                GameObject speSkill = LeftName("Artifact00012", 20, true);
                Skill speSkillInfo = DBStore.instance.getSkill(info.Star.SpeSkillId);
                GameObject speSkillDic = SkillDic(Game.GetLanguageByKey(speSkillInfo.DescID));
                labelList.Add(speSkill);
                labelList.Add(speSkillDic);
            }
        }
    }



    /// <summary>
    /// Adds a header row: it sits addH below the cursor, then the cursor drops by the label height
    /// plus addH. Example: h 136, addH 10, height 20 places it at 126 and leaves h at 106.
    /// isSpeSkill switches the text from brown to orange.
    /// </summary>
    private GameObject LeftName(string name, int addH = 10, bool isSpeSkill = false)
    {
        GameObject propertyObj = Instantiate(disItem) as GameObject;
        UILabel leftName = PublicFunction.GetComponentByLocalPath<UILabel>(propertyObj, "LeftName");
        leftName.text = Game.GetLanguageByKey(name);
        leftName.gameObject.SetActive(true);
        // The row is named with its label height.
        propertyObj.name = leftName.height.ToString();
        propertyObj.SetActive(true);
        propertyObj.transform.parent = disPar.transform;
        propertyObj.transform.localScale = Vector3.one;
        propertyObj.transform.localPosition = new Vector3(0, h - addH, 0);
        h = h - (leftName.height + addH);

        if (isSpeSkill)
        {
            leftName.color = new Color32(255, 117, 0, 255);

        }
        else
        {
            leftName.color = new Color32(80, 57, 44, 255);

        }

        return propertyObj;
    }

    /// <summary>
    /// Adds a name and value row 5 below the cursor and lowers h by the label height plus 5.
    /// Example: h 106, height 20 places it at 101 and leaves h at 81. isSteel only changes the name
    /// colour.
    /// </summary>
    private GameObject ArtifactProperty(int propertyID, string propertyName, int propertyValue, bool isSteel = false)
    {
        GameObject obj = (GameObject)Instantiate(disItem);
        UILabel propertyLabel = PublicFunction.GetComponentByLocalPath<UILabel>(obj, "PropertyName");
        UILabel valueLabel = PublicFunction.GetComponentByLocalPath<UILabel>(obj, "PropertyValue");
        propertyLabel.text = propertyName;
        valueLabel.text = string.Format("[b]{0}", propertyValue);
        propertyLabel.gameObject.SetActive(true);
        valueLabel.gameObject.SetActive(true);
        obj.name = propertyLabel.height.ToString();
        obj.transform.parent = disPar.transform;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = new Vector3(0, h - 5, 0);
        h = h - (propertyLabel.height + 5);
        obj.SetActive(true);

        if (isSteel)
        {
            propertyLabel.color = new Color32(193, 66, 0, 255);
        }
        else
        {
            propertyLabel.color = new Color32(80, 57, 44, 255);
        }
        return obj;
    }

    /// <summary>
    /// Skill row: a fixed localized caption on the left, and skill name, level word and level on
    /// the right. It sits 15 below the cursor, which drops by the value label's height plus 15.
    /// </summary>
    private GameObject SkillLabel(string skillName, int skillLevel)
    {
        GameObject labelObj = (GameObject)Instantiate(disItem);
        UILabel label = PublicFunction.GetComponentByLocalPath<UILabel>(labelObj, "LeftName");
        UILabel valueLabel = PublicFunction.GetComponentByLocalPath<UILabel>(labelObj, "SkillLevel");
        label.text = Game.GetLanguageByKey("Artifact00011");
        label.color = new Color32(80, 57, 44, 255);
        valueLabel.text = string.Format("[b]{0} {1}{2}", skillName, Game.GetLanguageByKey("Upgrade000002"), skillLevel);
        label.gameObject.SetActive(true);
        valueLabel.gameObject.SetActive(true);
        labelObj.name = valueLabel.height.ToString();
        labelObj.transform.parent = disPar.transform;
        labelObj.transform.localScale = Vector3.one;
        labelObj.transform.localPosition = new Vector3(0, h - 15, 0);
        h = h - (valueLabel.height + 15);
        labelObj.SetActive(true);
        return labelObj;
    }

    /// <summary>
    /// Description row. It is placed 8 above the cursor while the cursor drops by the label height
    /// plus 8, so it overlaps upward into the row before it.
    /// </summary>
    private GameObject SkillDic(string dic)
    {
        GameObject labelObj = (GameObject)Instantiate(disItem);
        UILabel label = PublicFunction.GetComponentByLocalPath<UILabel>(labelObj, "SkillDes");

        label.text = dic;
        label.gameObject.SetActive(true);
        label.spacingY = 4;
        labelObj.name = label.height.ToString();
        labelObj.transform.parent = disPar.transform;
        labelObj.transform.localScale = Vector3.one;
        labelObj.transform.localPosition = new Vector3(0, h + 8, 0);
        h = h - (label.height + 8);
        labelObj.SetActive(true);
        return labelObj;
    }

    /// <summary>
    /// Opens the artifact picker on the top layer with a comma-separated argument of hero uid,
    /// current position, 1 and 0.
    /// </summary>
    private void MSGReplace(GameObject go)
    {
        Game.GetUIManager().OpenWnd(SelectArtifactWnd.NAME, true, true, string.Format("{0},{1},{2},{3}", heroInfo.heroUid, mPos ,1 , 0), EUILayer.MaxLayer);

    }

    /// <summary>
    /// Needs a displayed artifact and an occupied current slot. It sends a wear request for that
    /// equip, hero and position with byWearFlag 2.
    /// </summary>
    private void MSGDischarge(GameObject go)
    {
        if (equipBase == null || !heroArtifactDic.ContainsKey(mPos))
            return;
        NGReqWearEquip req = new NGReqWearEquip();
        req.qwEquipId = equipBase.ServerEquipInfo.qwEquipId;
        req.dwHeroId = (uint)heroInfo.heroUid;
        req.dwPostion = (uint)mPos;
        req.byWearFlag = 2;
        ArtifactProxy.SendReqWearEquip(req);
    }

    /// <summary>
    /// Opening a tab hides replace and discharge, shrinks the scroll area once, restores the
    /// previous tab's button, and only then records and dims the new one. Updating type before
    /// SelectBtn would leave the previous button dimmed.
    /// </summary>
    public void MSGIntensifyWnd(GameObject go)
    {

        transform.parent.GetComponent<UI_ArtifactWnd>().SetIntensifyWnd();
        replaceBtn.gameObject.SetActive(false);
        dischargeBtn.gameObject.SetActive(false);
        ReSizeScr();
        SelectBtn(type);

        type = ArtifactType.intensif;
        SetStarUpBtnAlpha(0.6f, intensifyBtn);
    }

    private void MSGStarWnd(GameObject go)
    {
        transform.parent.GetComponent<UI_ArtifactWnd>().SetUpgradeStar();
        replaceBtn.gameObject.SetActive(false);
        dischargeBtn.gameObject.SetActive(false);
        ReSizeScr();
        SelectBtn(type);
        type = ArtifactType.star;
        SetStarUpBtnAlpha(0.6f, starBtn);
    }

    /// <summary>
    /// Receives the tab being left, so the parameter shadows the field. A value of none restores
    /// nothing.
    /// </summary>
    void SelectBtn(ArtifactType type)
    {
        switch (type)
        {
            case ArtifactType.intensif:
                SetStarUpBtnAlpha(1f, intensifyBtn);
                break;
            case ArtifactType.star:
                SetStarUpBtnAlpha(1f, starBtn);
                break;
            case ArtifactType.wash:
                SetStarUpBtnAlpha(1f, washBtn);
                break;
        }
    }

    private void MSGWashWnd(GameObject go)
    {
        transform.parent.GetComponent<UI_ArtifactWnd>().SetWash();
        replaceBtn.gameObject.SetActive(false);
        dischargeBtn.gameObject.SetActive(false);
        ReSizeScr();
        SelectBtn(type);
        type = ArtifactType.wash;
        SetStarUpBtnAlpha(0.6f, washBtn);
    }

    private bool hasResizeScr = false;
    /// <summary>
    /// Runs only once per component lifetime, since nothing shown resets hasResizeScr. It shrinks
    /// the description clip region to 404 by 380, moves its parent down 25, resets the scroll, and
    /// resizes the background when one is assigned.
    /// </summary>
    void ReSizeScr()
    {
        if (!hasResizeScr)
        {
            hasResizeScr = true;
			scrPan.gameObject.GetComponent<UIPanel>().baseClipRegion = new Vector4(0f, 0f, 404f, 380f);
            scrPan.transform.parent.transform.localPosition = new Vector3(0f, -25f, 0f);
            scrPan.ResetPosition();
            if (scrSpriteBG != null)
            {
                scrSpriteBG.SetDimensions(393, 390);                
            }
        }
    }

    /// <summary>
    /// Reads the list index back from the clicked object's name; a failed parse gives 0, the first
    /// artifact. It then selects that artifact and refreshes the strip so the highlight moves.
    /// </summary>
    void MSGArtifactIcon(GameObject go)
    {
        int index = 0;
        int.TryParse(go.gameObject.name, out index);
        SelectArtifact(heroArtifactList[index].ServerEquipInfo.qwEquipId);
        heroIconPWC.RefreshList();
    }

    static UIEventListener.VoidDelegate mb;
    static UIEventListener.VoidDelegate mc;
    static UIEventListener.VoidDelegate me;
}
