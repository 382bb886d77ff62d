/*
 * Fills the skill detail popup for one tree skill and handles its two buttons. ShowSkillInfo wires
 * the buttons and a back-key callback, builds display data through SkillItemComponent.HandleInfo,
 * and calls the parent SkillTreeWndComponent's RefreshSkillData before reading whether level or
 * points are short. OnClickUPBtn steps changeSkill to the next level, refreshes the parent, and
 * when the parent sets isUpdate records the level in upskillList. OnClickCloseBtn pops the
 * callback and hides the popup; PlayEff either hands the effect to the tree item or plays the
 * popup's own animation.
 */
using System;
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;

public class SkillInfoWndComponent : MonoBehaviour {

    public UIButton closeBtn;
    public GameObject upBtn;
    public UILabel btnLable;
    public UILabel skillName;
    public UILabel skillLevel;
    public UILabel useAnger;
    public UILabel effectDesc;
    public UILabel effectDescT;
    public UILabel needLevel;
    public UILabel pointUse;
    public UILabel frontSkill;
    public UISprite icon;
    public UISprite btnBg;
    public UISpriteAnimation effc;

    /// <summary>
    /// Set by ShowSkillInfo and read by OnClickUPBtn and PlayEff, so ShowSkillInfo must run first.
    /// </summary>
    CurrentSkillData skillData;

    /// <summary>
    /// A new RoleSkill holding the shown skill's level, state and tree entry, so OnClickUPBtn can
    /// step it without touching the RoleSkill passed in.
    /// </summary>
    SkillTreeProxy.RoleSkill changeSkill;

    bool isbtnClick = false;

	/// <summary>
	/// One-based index into the parent's skillItem array, used by PlayEff.
	/// </summary>
	int m_itemID;


    SkillTreeWndComponent skillComp;

    string leveluse = string.Empty;

	void Start ()
	{
    }

    void Update () {
	
	}

    public void ShowSkillInfo(SkillTreeProxy.RoleSkill roleSkill,int itemid) {

		// Assigning onClick replaces any earlier handler, so repeated calls do not stack
		// listeners.
		UIEventListener.Get(closeBtn.gameObject).onClick = OnClickCloseBtn;
        UIEventListener.Get(upBtn).onClick = OnClickUPBtn;

		// Each show pushes a back-key callback that OnClickCloseBtn pops, so every show has to be
		// matched by a close.
		Game.Instance().PushKeyPressedCallBack(delegate() { this.OnClickCloseBtn(null);});

		m_itemID = itemid;//技能顺序
        changeSkill = new SkillTreeProxy.RoleSkill();
        changeSkill.level = roleSkill.level;
		changeSkill.openSate = roleSkill.openSate;
		changeSkill.skilltree = roleSkill.skilltree;

		isbtnClick = false;
		skillData = SkillItemComponent.HandleInfo( changeSkill );
		skillName.text = Game.GetLanguageByKey( skillData.curskill.NameID );
		//消耗怒气
		switch( roleSkill.skilltree.SkillType )
		{
		case 1://攻击
			useAnger.text = "["+Game.GetLanguageByKey("colour100003")+"]"+Game.GetLanguageByKey("SkillTree0000019");
			break;
		case 2://触发
			useAnger.text = "["+Game.GetLanguageByKey("colour100003")+"]"+Game.GetLanguageByKey("SkillTree0000020") + string.Format(Game.GetLanguageByKey("SkillTree0000016"),skillData.curskill.TouchValue);
			break;
		case 3://被动
			useAnger.text = "["+Game.GetLanguageByKey("colour100003")+"]"+Game.GetLanguageByKey("SkillTree0000026");
			break;
		default:
			break;
		}

		UIAtlas iconAtlas = Game.GetResourceManager().GetIconAtlasByKey(skillData.curskill.Icon);
		if(iconAtlas != null ){
			icon.atlas = iconAtlas;
		}
		icon.spriteName = skillData.curskill.Icon;


        // With no next-level description only the current one is shown; otherwise the next one is
        // shown too unless the skill is still closed.
        if(skillData.nextskill.DescID == null){
            effectDesc.text = Game.GetLanguageByKey(skillData.curskill.DescID);
            effectDescT.gameObject.SetActive (false);
        }else{
            effectDesc.text = Game.GetLanguageByKey(skillData.curskill.DescID);
			if( skillData.openstate == SkillTreeProxy.RoleSkill.OpenSate.CLOSE ){
                effectDescT.gameObject.SetActive(false);
            }else{
                effectDescT.gameObject.SetActive(true);
			effectDescT.text = Game.GetLanguageByKey( skillData.nextskill.DescID );
            }
        }



		// Current level over the number of skill ids in the tree entry, for example "2/5" for
		// level 2 of a five-level skill.
		skillLevel.text = "[b]"+skillData.level.ToString()+"/" + skillData.stree.SkillId.Count;

		if( roleSkill.openSate == SkillTreeProxy.RoleSkill.OpenSate.OPEN  )
		{
			leveluse = Game.GetLanguageByKey("SkillTree0000014");
		}
		else
		{
			leveluse = Game.GetLanguageByKey("SkillTree0000005");
		}
        skillComp = this.gameObject.transform.parent.gameObject.GetComponent<SkillTreeWndComponent>();
        // RefreshSkillData sets isroleLevelLack and isupPointLack on the parent, which the
        // following lines read; when a value is not lacking it gets the colour100007 tag.
        skillComp.RefreshSkillData(skillData, roleSkill,isbtnClick);
        if (!skillComp.isroleLevelLack)
        {
            needLevel.text = Game.GetLanguageByKey("SkillTree0000004") + "[" + Game.GetLanguageByKey("colour100007") + "]" + skillData.leveLimitRole.ToString();
        }
        else {
            needLevel.text = Game.GetLanguageByKey("SkillTree0000004") + skillData.leveLimitRole.ToString();
        }

        if (!skillComp.isupPointLack) {
            pointUse.text = leveluse + "[" + Game.GetLanguageByKey("colour100007") + "]" + skillData.curUsePoint.ToString();
        }else{
            pointUse.text = leveluse + skillData.curUsePoint.ToString();
        }
        switch (skillData.openstate){
            case SkillTreeProxy.RoleSkill.OpenSate.CLOSE:
                NGUITools.SetActive(needLevel.gameObject, true);
                NGUITools.SetActive(pointUse.gameObject, true);
                NGUITools.SetActive(frontSkill.gameObject, true);
                btnLable.text = Game.GetLanguageByKey("SkillTree0000007");
                btnBg.alpha = 0.5f;
                break;
            case SkillTreeProxy.RoleSkill.OpenSate.ACTIVE:
                NGUITools.SetActive(needLevel.gameObject, true);
                NGUITools.SetActive(pointUse.gameObject, true);
                NGUITools.SetActive(frontSkill.gameObject, false);
                btnLable.text = Game.GetLanguageByKey("SkillTree0000007");
                btnBg.alpha = 1;
                break;
            case SkillTreeProxy.RoleSkill.OpenSate.OPEN:
                NGUITools.SetActive(needLevel.gameObject, true);
                NGUITools.SetActive(pointUse.gameObject, true);
                NGUITools.SetActive(frontSkill.gameObject, false);
                btnLable.text = Game.GetLanguageByKey("SkillTree0000008");
                btnBg.alpha = 1;
                break;
            case SkillTreeProxy.RoleSkill.OpenSate.FULL:
                NGUITools.SetActive(needLevel.gameObject,false);
                NGUITools.SetActive(pointUse.gameObject,false);
                NGUITools.SetActive(frontSkill.gameObject,false);
                btnLable.text = Game.GetLanguageByKey("SkillTree0000009");
                btnBg.alpha = 0.5f;
                // Only the FULL state disables the up button's collider; OnClickCloseBtn turns it
                // back on.
                upBtn.collider.enabled = false;
                break;
        }
        if (skillData.stree.PrePositionID != 0)
        {
            SkillTreeProxy roleskillproxy = Facade.Instance.RetrieveProxy(SkillTreeProxy.NAME) as SkillTreeProxy;
            // The prerequisite is read from the proxy's dictionary by PrePositionID and shown by
            // its skill name.
            SkillTreeProxy.RoleSkill preRoleSkill = roleskillproxy.roleSkillDic[skillData.stree.PrePositionID];
            Skill preSkill = SkillItemComponent.HandleInfo(preRoleSkill).curskill;
            frontSkill.text = Game.GetLanguageByKey("SkillTree0000006") + "[145283]" + Game.GetLanguageByKey(preSkill.NameID);
        }
        else {
            frontSkill.gameObject.SetActive(false);
        }

	
    }



    public void OnClickCloseBtn(GameObject obj){
		Game.Instance().PopKeyPressedCallBack();
		if (upBtn != null)
			upBtn.collider.enabled = true;
        Game.GetAudioManager().PlayUIAudio(700007);
        // The effect animation is stopped and hidden along with the popup.
        effc.isPlaying = false;
		NGUITools.SetActive(effc.gameObject, false);
		NGUITools.SetActive(this.gameObject,false);
    }
    public void OnClickUPBtn(GameObject obj) {
        if (skillData.openstate != SkillTreeProxy.RoleSkill.OpenSate.FULL)
        {
            isbtnClick = true;
            //如果是开启升级
            changeSkill.level = skillData.level;
            changeSkill.openSate = skillData.openstate;
            changeSkill.skilltree = skillData.stree;
            // Stepping against n = SkillId.Count: at n only the state becomes FULL, at n-1 the
            // level rises to n and becomes FULL, below that it rises by one and stays OPEN; with n
            // = 5, level 3 becomes 4 OPEN and level 4 becomes 5 FULL.
            if (skillData.level == changeSkill.skilltree.SkillId.Count){
                changeSkill.openSate = SkillTreeProxy.RoleSkill.OpenSate.FULL;
            }else if (skillData.level == changeSkill.skilltree.SkillId.Count - 1){
                changeSkill.level++;
                changeSkill.openSate = SkillTreeProxy.RoleSkill.OpenSate.FULL;
            }else{
                changeSkill.level++;
                changeSkill.openSate = SkillTreeProxy.RoleSkill.OpenSate.OPEN;
            }
            
            //改变当前窗口的显示
            skillComp.RefreshSkillData(skillData, changeSkill, isbtnClick);
            // isUpdate is set by the RefreshSkillData call just above.
            if (skillComp.isUpdate)
            {
                NGTRoleSkill roleSkill = new NGTRoleSkill();
                roleSkill.level = (byte)changeSkill.level;
                roleSkill.pos = (byte)changeSkill.skilltree.PositionID;
                bool isupdate = false;
                // upskillList keeps one entry per position: an existing entry gets the new level,
                // otherwise a new one is added; level and position are stored as bytes.
                foreach (NGTRoleSkill item in skillComp.upskillList)
                {
                    if (item.pos == roleSkill.pos)
                    {
                        item.level = roleSkill.level;
                        isupdate = true;
                        break;
                    }
                }
                if (!isupdate)
                {
                    skillComp.upskillList.Add(roleSkill);
                }
            }
        }
    
    }
	public void PlayEff()
	{
        // At level 1 the popup hides and the tree item at m_itemID - 1 plays its effect; at higher
        // levels the popup's own sprite animation is shown and started unless it is already
        // playing.
        if (skillData.level == 1) 
        {
            NGUITools.SetActive(this.gameObject, false);
            GameObject go = this.gameObject.GetComponentInParent<SkillTreeWndComponent>().skillItem[m_itemID-1];
            if (go != null)
            {
                //播放 动画
                go.GetComponent<SkillItemComponent>().ShowEffc();
            }

        }
        else {
            effc.gameObject.SetActive(true);
            if (!effc.isPlaying)
            {
                effc.PlayUIEff();
            }
        }
    }
    


}
