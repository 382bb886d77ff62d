/*
 * Drives one equipped-skill slot in the skill tree window. ShowEqSkill reads the slot number from
 * the GameObject name and picks the icon from the slot's open state, looking up a filled slot's
 * skill in the SkillTreeProxy. Clicks go to the parent SkillTreeWndComponent to decide
 * highlighting, while a locked slot posts a notification with the level needed to open it.
 * setEqSkillHighLight toggles the glow sprite. CloneSkillIcon spawns a fading copy of the icon
 * that iTween moves to a given height, and MoveOverItem then destroys the copy.
 */
using System.Collections;
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.DB;

public class EqSkillComponent : MonoBehaviour {

    public UISprite lightIcon;//高亮图片
    public UISprite icon;//技能图标

    public UIAtlas atls;

    [HideInInspector]
    public CurrentSkillData skillData;//当前的技能信息
    [HideInInspector]
    public SkillTreeProxy.RoleEqSkill eqSkill;//角色装备技能信息
    [HideInInspector]
    public int pos;//当前所在位置0-6
    [HideInInspector]
    public bool isHighLight;//是否高亮


    /// <summary>
    /// Cached in Start from the parents; OnClickEqSkill and CloneSkillIcon both use it, so Start
    /// must have run before either.
    /// </summary>
    SkillTreeWndComponent  skillComp;


	// Use this for initialization
	void Start () {
        skillComp = gameObject.GetComponentInParent<SkillTreeWndComponent>();

        UIEventListener.Get(gameObject).onClick = OnClickEqSkill;
	}

	// Update is called once per frame
	void Update () {
	
	}


    public void ShowEqSkill( SkillTreeProxy.RoleEqSkill eqskill ){
        // The slot number comes from the name after "skill", so "skill3" yields 3; if the rest is
        // not an integer, TryParse writes 0 into pos.
        int.TryParse(name.Substring("skill".Length),out pos);
        this.eqSkill = eqskill;
        if(eqskill.openSate == SkillTreeProxy.RoleEqSkill.OpenSate.CLOSE){//锁定状态
            icon.height = (85);
            icon.width = (85);
            icon.atlas = atls;
            icon.spriteName = "SG_UI_BGEMUP_lock";
        }else if( eqskill.openSate == SkillTreeProxy.RoleEqSkill.OpenSate.OPEN ){//可开启状态
            icon.height = (85);
            icon.width = (85);
            icon.atlas = atls;
            icon.spriteName = "SG_UI_BGEMInlay_Add";
        }else if(eqskill.openSate == SkillTreeProxy.RoleEqSkill.OpenSate.FILL ){//填充状态
            icon.height = (88);
            icon.width = (88);

            SkillTreeProxy.RoleSkill rs = new SkillTreeProxy.RoleSkill();
            SkillTreeProxy roleEqSkillProxy = Facade.Instance.RetrieveProxy( SkillTreeProxy.NAME ) as SkillTreeProxy;
            // A filled slot stores the tree position of its skill in skillPos; if the proxy has no
            // skill at that position, the slot falls back to the add icon.
            if(roleEqSkillProxy.roleSkillDic.ContainsKey(eqskill.skillPos)){
                rs = roleEqSkillProxy.roleSkillDic[eqskill.skillPos];
                skillData =  SkillItemComponent.HandleInfo( rs );
                // The atlas is looked up by the icon key; when none is found the sprite keeps its
                // current atlas and only the sprite name changes.
                UIAtlas iconAtlas = Game.GetResourceManager().GetIconAtlasByKey(skillData.curskill.Icon);
                if(iconAtlas != null ){
                    icon.atlas = iconAtlas;
                }

                icon.spriteName = skillData.curskill.Icon;


            }else{
                icon.atlas = atls;
                icon.spriteName = "SG_UI_BGEMInlay_Add";
            }
        }

    }


    void OnClickEqSkill( GameObject obj ){
        Game.GetAudioManager().PlayUIAudio(1001);
        if(eqSkill.openSate != SkillTreeProxy.RoleEqSkill.OpenSate.CLOSE ){
            // Only sets isHighLight when the parent's IsHaveLightEqSkill check for this pos
            // returns false; the glow sprite itself is not touched here.
            if(!skillComp.IsHaveLightEqSkill(pos)){
                isHighLight = true;
            }
        }else{
            int equipSkillOpenLevel = 0;
            SkillTreeProxy roleEqSkillProxy = Facade.Instance.RetrieveProxy( SkillTreeProxy.NAME ) as SkillTreeProxy;
            if( roleEqSkillProxy != null ){
                // eqskillOpenLevel is indexed from zero while slot numbers start at 1, so slot 2
                // reads entry 1.
                equipSkillOpenLevel = roleEqSkillProxy.eqskillOpenLevel[pos-1];
                Facade.Instance.SendNotification(1114117,string.Format(Game.GetLanguageByKey("SkillTree0000018"),equipSkillOpenLevel));
            }
            skillComp.CancelAll();

        }
    }
    /// <summary>
    /// 设置装备技能高亮状态
    /// </summary>
    /// <param name="highLight"></param>
    public void setEqSkillHighLight( bool highLight ){
        isHighLight = highLight;
         lightIcon.gameObject.SetActive(highLight);
        if( highLight ){
            // Fades the glow in to full alpha over 0.4 seconds; turning it off also zeroes alpha,
            // so the next fade starts from transparent.
            TweenAlpha.Begin(lightIcon.gameObject,0.4f,1);
        }else{
            lightIcon.alpha = 0;
        }
    }

    public void CloneSkillIcon( Vector3 posistion ){

        GameObject lastEqSkill = Instantiate(icon.gameObject) as GameObject;

        lastEqSkill.transform.parent = icon.transform.parent;
        lastEqSkill.transform.localPosition = icon.transform.localPosition;
        lastEqSkill.transform.localRotation = icon.transform.localRotation;
        lastEqSkill.transform.localScale = icon.transform.localScale;

        // The same call EqSkillDragMove makes when a skill is dropped outside the slot row, with
        // drop position 0.
        skillComp.SetWillEquipSkillInfo(pos,0,1);

        TweenAlpha.Begin(lastEqSkill,0.3f,0f);

        TweenScale.Begin(lastEqSkill,0.3f,new Vector3(0.8f,0.8f,0.8f));

        Hashtable ht = new Hashtable();
        // The target keeps the clone's world x and z and takes only y from the argument, converted
        // into this object's local space for the islocal move.
        ht.Add("position",transform.InverseTransformPoint(new Vector3(lastEqSkill.transform.position.x,posistion.y,lastEqSkill.transform.position.z)));
        ht.Add("time",1f);
        ht.Add("islocal",true);
        // After the one-second move, iTween calls MoveOverItem on this GameObject with the clone
        // as its argument.
        ht.Add("oncomplete","MoveOverItem");
        ht.Add("oncompletetarget",gameObject);
        ht.Add("oncompleteparams",lastEqSkill);
        iTween.MoveTo(lastEqSkill,ht);
    }


    void MoveOverItem( GameObject clone ){
        Destroy(clone);
    }

}
