/*
 * Shows a picker with four skill slots. SelectSkill activates the panel and binds the background
 * click to one of three close handlers chosen by type. It fills each slot from the SkillGift table
 * keyed 1 to 4, unlocked when GiftOpenLv is at or below the player's level, then highlights the
 * given skill. Clicking an unlocked slot parses its GameObject name as the skill number and moves
 * the highlight. Closing writes skillID back to the parent's formation component and hides the
 * panel.
 */
using System.Collections.Generic;
using SanGuo.DB;
public class EmbattleSkillTree : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Each slot needs a UISprite and children at the paths Name (with a UILabel) and NameSpr (with
    /// a UISprite). Its object name must parse to its number for MSGSkill.
    /// </summary>
    public UnityEngine.GameObject skill1;
    public UnityEngine.GameObject skill2;
    public UnityEngine.GameObject skill3;
    public UnityEngine.GameObject skill4;
    /// <summary>
    /// Clicking this closes the panel; its handler is rebound on every SelectSkill call.
    /// </summary>
    public UnityEngine.GameObject bg;
    /// <summary>
    /// Last value passed to SelectedSkill, including out-of-range values. The close handlers hand
    /// it to the parent.
    /// </summary>
    private int skillID;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SelectSkill(int skill, int type = 0)
    {
        gameObject.SetActive(true);
        PlayerProxy playerProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // Type 0 binds MSGClose, 1 binds MSGTopArenaCloss and 2 binds MSGTowerClose. Any other
        // type leaves bg with whatever handler it had before.
        if (type == 1)
        {
            UIEventListener.Get(bg).onClick = MSGTopArenaCloss;
        }
        else if (type == 0)
        {
            UIEventListener.Get(bg).onClick = MSGClose;
        }
        else if (type == 2)
        {
            UIEventListener.Get(bg).onClick = MSGTowerClose;
        }
        
        // Keys other than 1 to 4 are ignored, and a slot whose key is absent keeps its previous
        // look.
        foreach (KeyValuePair<int, SkillGift> kp in DBStore.instance.SkillGiftDic())
        {
            switch (kp.Key)
            {
                case 1:
                    // The test is inclusive: with GiftOpenLv 10, a level 10 player has the slot
                    // unlocked and a level 9 player has it locked.
                    if (kp.Value.GiftOpenLv <= playerProxy.level)
                    {
                        SetSkill1(true, kp.Value);
                    }
                    else
                    {
                        SetSkill1(false, kp.Value);
                    }
                    break;
                case 2:
                    if (kp.Value.GiftOpenLv <= playerProxy.level)
                    {
                        SetSkill2(true, kp.Value);
                    }
                    else
                    {
                        SetSkill2(false, kp.Value);
                    }
                    break;
                case 3:
                    if (kp.Value.GiftOpenLv <= playerProxy.level)
                    {
                        SetSkill3(true, kp.Value);
                    }
                    else
                    {
                        SetSkill3(false, kp.Value);
                    }
                    break;
                case 4:
                    if (kp.Value.GiftOpenLv <= playerProxy.level)
                    {
                        SetSkill4(true, kp.Value);
                    }
                    else
                    {
                        SetSkill4(false, kp.Value);
                    }
                    break;
            }
        }

        // The requested skill is highlighted even when its slot is locked, since SelectedSkill
        // does not check the unlock level.
        SelectedSkill(skill);
    }

    void SelectedSkill(int skill)
    {
        // Stored before the switch, so a value such as 0 is kept while every slot keeps its
        // current highlight.
        skillID = skill;
        switch (skill)
        {
            case 1:
                SelectedSkill1(true);
                SelectedSkill2(false);
                SelectedSkill3(false);
                SelectedSkill4(false);
                break;
            case 2:
                SelectedSkill1(false);
                SelectedSkill2(true);
                SelectedSkill3(false);
                SelectedSkill4(false);
                break;
            case 3:
                SelectedSkill1(false);
                SelectedSkill2(false);
                SelectedSkill3(true);
                SelectedSkill4(false);
                break;
            case 4:
                SelectedSkill1(false);
                SelectedSkill2(false);
                SelectedSkill3(false);
                SelectedSkill4(true);
                break;
            // Values outside 1 to 4 leave all four highlights unchanged.
            default:

                break;
        }
    }

    void SelectedSkill1(bool bl)
    {
        UnityEngine.GameObject skillName = PublicFunction.GetComponentByLocalPath<UnityEngine.Transform>(skill1, "Name").gameObject;
        UnityEngine.GameObject skillNameSpr = PublicFunction.GetComponentByLocalPath<UnityEngine.Transform>(skill1, "NameSpr").gameObject;

        // Selected gives a white name and the ButtonO frame; unselected gives the name colour
        // (242, 209, 148) and the ButtonC frame.
        if (bl)
        {
            skillName.GetComponent<UILabel>().color = UnityEngine.Color.white;
            skillNameSpr.GetComponent<UISprite>().spriteName = "SG_UI_BSkill_ButtonO";
        }
        else
        {
            skillName.GetComponent<UILabel>().color = new UnityEngine.Color32(242, 209, 148, 255);
            skillNameSpr.GetComponent<UISprite>().spriteName = "SG_UI_BSkill_ButtonC";
        }
    }

    void SelectedSkill2(bool bl)
    {
        // Same highlight rule as SelectedSkill1, applied to slot 2.
        UnityEngine.GameObject skillName = PublicFunction.GetComponentByLocalPath<UnityEngine.Transform>(skill2, "Name").gameObject;
        UnityEngine.GameObject skillNameSpr = PublicFunction.GetComponentByLocalPath<UnityEngine.Transform>(skill2, "NameSpr").gameObject;

        if (bl)
        {
            skillName.GetComponent<UILabel>().color = UnityEngine.Color.white;
            skillNameSpr.GetComponent<UISprite>().spriteName = "SG_UI_BSkill_ButtonO";
        }
        else
        {
            skillName.GetComponent<UILabel>().color = new UnityEngine.Color32(242, 209, 148, 255);
            skillNameSpr.GetComponent<UISprite>().spriteName = "SG_UI_BSkill_ButtonC";
        }
    }

    void SelectedSkill3(bool bl)
    {
        // Same highlight rule as SelectedSkill1, applied to slot 3.
        UnityEngine.GameObject skillName = PublicFunction.GetComponentByLocalPath<UnityEngine.Transform>(skill3, "Name").gameObject;
        UnityEngine.GameObject skillNameSpr = PublicFunction.GetComponentByLocalPath<UnityEngine.Transform>(skill3, "NameSpr").gameObject;

        if (bl)
        {
            skillName.GetComponent<UILabel>().color = UnityEngine.Color.white;
            skillNameSpr.GetComponent<UISprite>().spriteName = "SG_UI_BSkill_ButtonO";
        }
        else
        {
            skillName.GetComponent<UILabel>().color = new UnityEngine.Color32(242, 209, 148, 255);
            skillNameSpr.GetComponent<UISprite>().spriteName = "SG_UI_BSkill_ButtonC";
        }
    }

    void SelectedSkill4(bool bl)
    {
        // Same highlight rule as SelectedSkill1, applied to slot 4.
        UnityEngine.GameObject skillName = PublicFunction.GetComponentByLocalPath<UnityEngine.Transform>(skill4, "Name").gameObject;
        UnityEngine.GameObject skillNameSpr = PublicFunction.GetComponentByLocalPath<UnityEngine.Transform>(skill4, "NameSpr").gameObject;

        if (bl)
        {
            skillName.GetComponent<UILabel>().color = UnityEngine.Color.white;
            skillNameSpr.GetComponent<UISprite>().spriteName = "SG_UI_BSkill_ButtonO";
        }
        else
        {
            skillName.GetComponent<UILabel>().color = new UnityEngine.Color32(242, 209, 148, 255);
            skillNameSpr.GetComponent<UISprite>().spriteName = "SG_UI_BSkill_ButtonC";
        }
    }

    void SetSkill1(bool bl, SkillGift info)
    {
        UnityEngine.GameObject skillName = PublicFunction.GetComponentByLocalPath<UnityEngine.Transform>(skill1, "Name").gameObject;
        UnityEngine.GameObject skillNameSpr = PublicFunction.GetComponentByLocalPath<UnityEngine.Transform>(skill1, "NameSpr").gameObject;

        // The icon is set whether or not the slot is unlocked.
        skill1.GetComponent<UISprite>().spriteName = info.Icon;

        // Unlocked shows the name at full alpha and binds MSGSkill. Locked hides the name, drops
        // the icon and name frame to half alpha and removes the click. The name text is still set,
        // so it is ready when the slot later unlocks.
        if (bl)
        {
            skillName.gameObject.SetActive(true);
            skillName.GetComponent<UILabel>().text = Game.GetLanguageByKey(info.Name);
            skill1.GetComponent<UISprite>().alpha = 1;
            skillNameSpr.GetComponent<UISprite>().alpha = 1;
            UIEventListener.Get(skill1).onClick = MSGSkill;
        }
        else
        {
            skillName.gameObject.SetActive(false);
            skillName.GetComponent<UILabel>().text = Game.GetLanguageByKey(info.Name);
            skill1.GetComponent<UISprite>().alpha = 0.5f;
            skillNameSpr.GetComponent<UISprite>().alpha = 0.5f;
            // Clearing onClick stops a slot that was unlocked on an earlier call from staying
            // clickable.
            UIEventListener.Get(skill1).onClick = null;
        }        
    }

    void SetSkill2(bool bl, SkillGift info)
    {
        UnityEngine.GameObject skillName = PublicFunction.GetComponentByLocalPath<UnityEngine.Transform>(skill2, "Name").gameObject;
        UnityEngine.GameObject skillNameSpr = PublicFunction.GetComponentByLocalPath<UnityEngine.Transform>(skill2, "NameSpr").gameObject;

        // Same rule as SetSkill1, applied to slot 2.
        skill2.GetComponent<UISprite>().spriteName = info.Icon;
        if (bl)
        {
            skillName.gameObject.SetActive(true);
            skillName.GetComponent<UILabel>().text = Game.GetLanguageByKey(info.Name);
            skill2.GetComponent<UISprite>().alpha = 1;
            skillNameSpr.GetComponent<UISprite>().alpha = 1;
            UIEventListener.Get(skill2).onClick = MSGSkill;
        }
        else
        {
            skillName.gameObject.SetActive(false);
            skillName.GetComponent<UILabel>().text = Game.GetLanguageByKey(info.Name);
            skill2.GetComponent<UISprite>().alpha = 0.5f;
            skillNameSpr.GetComponent<UISprite>().alpha = 0.5f;
            UIEventListener.Get(skill2).onClick = null;
        }
    }

    void SetSkill3(bool bl, SkillGift info)
    {
        UnityEngine.GameObject skillName = PublicFunction.GetComponentByLocalPath<UnityEngine.Transform>(skill3, "Name").gameObject;
        UnityEngine.GameObject skillNameSpr = PublicFunction.GetComponentByLocalPath<UnityEngine.Transform>(skill3, "NameSpr").gameObject;

        // Same rule as SetSkill1, applied to slot 3.
        skill3.GetComponent<UISprite>().spriteName = info.Icon;
        if (bl)
        {
            skillName.gameObject.SetActive(true);
            skillName.GetComponent<UILabel>().text = Game.GetLanguageByKey(info.Name);
            skill3.GetComponent<UISprite>().alpha = 1;
            skillNameSpr.GetComponent<UISprite>().alpha = 1;
            UIEventListener.Get(skill3).onClick = MSGSkill;
        }
        else
        {
            skillName.gameObject.SetActive(false);
            skillName.GetComponent<UILabel>().text = Game.GetLanguageByKey(info.Name);
            skill3.GetComponent<UISprite>().alpha = 0.5f;
            skillNameSpr.GetComponent<UISprite>().alpha = 0.5f;
            UIEventListener.Get(skill3).onClick = null;
        }
    }

    void SetSkill4(bool bl, SkillGift info)
    {
        UnityEngine.GameObject skillName = PublicFunction.GetComponentByLocalPath<UnityEngine.Transform>(skill4, "Name").gameObject;
        UnityEngine.GameObject skillNameSpr = PublicFunction.GetComponentByLocalPath<UnityEngine.Transform>(skill4, "NameSpr").gameObject;

        // Same rule as SetSkill1, applied to slot 4.
        skill4.GetComponent<UISprite>().spriteName = info.Icon;
        if (bl)
        {
            skillName.gameObject.SetActive(true);
            skillName.GetComponent<UILabel>().text = Game.GetLanguageByKey(info.Name);
            skill4.GetComponent<UISprite>().alpha = 1;
            skillNameSpr.GetComponent<UISprite>().alpha = 1;
            UIEventListener.Get(skill4).onClick = MSGSkill;
        }
        else
        {
            skillName.gameObject.SetActive(false);
            skillName.GetComponent<UILabel>().text = Game.GetLanguageByKey(info.Name);
            skill4.GetComponent<UISprite>().alpha = 0.5f;
            skillNameSpr.GetComponent<UISprite>().alpha = 0.5f;
            UIEventListener.Get(skill4).onClick = null;
        }
    }

    void MSGSkill(UnityEngine.GameObject go)
    {
        int skill = 0;
        // An object named "3" selects skill 3. A name that does not parse leaves skill at 0, so
        // skillID becomes 0 and the highlights stay as they are.
        int.TryParse(go.name,out skill);
        SelectedSkill(skill);
    }
    void MSGClose(UnityEngine.GameObject go)
    {
        // Expects the formation component on the direct parent.
        NEWEmbattleWndComponent embattle = transform.parent.GetComponent<NEWEmbattleWndComponent>();
        embattle.SetSkillSp(skillID);
        gameObject.SetActive(false);
    }

    void MSGTopArenaCloss(UnityEngine.GameObject go)
    {
        // In the top arena layout the formation component sits on the grandparent.
        TopArenaEmbattleWndComponent embattle = transform.parent.parent.GetComponent<TopArenaEmbattleWndComponent>();
        embattle.SetSkillSp(skillID);
        gameObject.SetActive(false);    
    }

    void MSGTowerClose(UnityEngine.GameObject go)
    {
        // The tower layout keeps its formation component on the direct parent.
        TowerEmbattleWndComponent embattle = transform.parent.GetComponent<TowerEmbattleWndComponent>();
        embattle.SetSkillSp(skillID);
        gameObject.SetActive(false);       
    }
}
