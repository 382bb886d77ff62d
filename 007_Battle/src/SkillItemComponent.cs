/*
 * Drives one skill slot in the skill tree window. ShowSkillItem turns a role skill into a
 * CurrentSkillData snapshot through the static HandleInfo, then sets the name, level text, icon,
 * background and a highlight sprite from that snapshot. The parent SkillTreeWndComponent's
 * RefreshSkillData decides whether the highlight shows, and a gift type decides its tint, both on
 * first show and later through setUpSkillState. CloneSkillIcon flies a copy of the icon to a drop
 * point with iTween, and on arrival MoveOverItem asks the parent window to equip this item at that
 * position. ShowSkillItem must run before setUpSkillState or SetItemFlash, since both read
 * skillData.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using SanGuo.DB;
using CALNEREN.Patterns;

public class SkillItemComponent : MonoBehaviour
{			
			public UISprite	lightIcon		= null;
			public UISprite	backgroud		= null;
			public UISprite skillIcon		= null;
			public UILabel 	skillName		= null;
			public UILabel	skillLevel		= null;
			public UISpriteAnimation effc  = null ;
			public GameObject transSprite = null;
	
			[HideInInspector] public SkillTreeProxy.RoleSkill roleskill  = null;
			/// <summary>
			/// Snapshot filled by ShowSkillItem and null until then; the drag handler also copies
			/// this reference onto its clones.
			/// </summary>
			[HideInInspector] public CurrentSkillData   		skillData   = null;
			[HideInInspector] public bool					 	isFlash 	= false;
		
			private SkillTreeWndComponent	skillComp	= null;
			public int						itemID		= 0;
			/// <summary>
			/// Set by CloneSkillIcon and read by MoveOverItem once the tween ends.
			/// </summary>
			private int						dropPOS		= 0;

			void Awake()
			{
					// The number after the "skillItem" prefix in the object name becomes itemID,
					// so "skillItem12" gives 12; if the rest is not a number, TryParse leaves
					// itemID at 0.
					int.TryParse(gameObject.name.Substring("skillItem".Length),out itemID);
					skillComp = gameObject.GetComponentInParent<SkillTreeWndComponent>();
        	}
				
			public void ShowSkillItem(SkillTreeProxy.RoleSkill roleSkill)
			{
					roleskill             = roleSkill;
					skillData             = HandleInfo(roleSkill);  
			  		skillName.color = new Color(0.36f,0.28f,0.24f);
		      		skillName.text 			  = Game.GetLanguageByKey(skillData.curskill.NameID);
					// Shows the current level over the tree's total levels, so level 2 in a tree
					// of 5 skill ids reads "2/5"; [b] is NGUI bold markup.
					skillLevel.text           = "[b]"+skillData.level.ToString() + "/" +  skillData.stree.SkillId.Count;
	  				UIAtlas skillIconAtlas = Game.GetResourceManager().GetIconAtlasByKey(skillData.curskill.Icon);
					if (skillIconAtlas != null)
					{
						skillIcon.atlas = skillIconAtlas;
					}
					skillIcon.spriteName 	  = skillData.curskill.Icon;	
					// OPEN and ACTIVE slots get the activate2 background and a black icon; other
					// states show the icon untinted, with a background chosen by skill type.
					if(skillData.openstate == SkillTreeProxy.RoleSkill.OpenSate.OPEN || skillData.openstate == SkillTreeProxy.RoleSkill.OpenSate.ACTIVE)
					{
							backgroud.spriteName = "SG_UI_BSkill_activate2";
							skillIcon.color = new Color(0 , 0 , 0);
					}
					else
					{
							skillIcon.color = new Color(1 ,1 ,1);
							if(skillData.stree.SkillType == (int)SkillTreeProxy.SkillType.PHYSICAL)
							{
								backgroud.spriteName = "SG_UI_BSkill_activate";
							}else{
								backgroud.spriteName = "SG_UI_BSkill_activate1";
							}
					}
					// With false as its last argument, the parent's result alone decides whether
					// the level text turns green and the highlight sprite shows.
					if(skillComp.RefreshSkillData(skillData,roleSkill,false))
					{
						skillLevel.color =  new Color(0.44f,0.89f,0);
						transSprite.SetActive(true);
						// Gift types 1 and 3 tint gold, and 2 and 4 tint blue; any other value
						// keeps the tween's earlier from colour.
						switch(SkillTreeProxy.giftType)
					 	{
					 		case 1:
								transSprite.GetComponent<TweenColor>().from = new Color(1.0f,0.81f,0);
					 			break;
					 		case 2:
								transSprite.GetComponent<TweenColor>().from = new Color(0,0.58f,1.0f);
					 			break;
					 		case 3:
								transSprite.GetComponent<TweenColor>().from = new Color(1.0f,0.81f,0);
					 			break;
					 		case 4:
								transSprite.GetComponent<TweenColor>().from = new Color(0,0.58f,1.0f);
					 			break;
					 		default:
					 			break;
					 	}
						// Alpha is set after the colour because each new Color above has alpha 1.
						transSprite.GetComponent<TweenColor>().from.a = 0.69f;
					}else{
							skillLevel.color = new Color(1 ,1 ,1);
							transSprite.SetActive(false);
					}	
					// Runs last, so a maxed skill (level equal to the id count) always ends with
					// white text and no highlight, overriding the branch above.
					if(skillData.level == skillData.stree.SkillId.Count)
					{
							skillLevel.color = new Color(1 ,1 ,1);
							transSprite.SetActive(false);
					}
			}
		
			public void ShowEffc()
			{
				effc.gameObject.SetActive(true);
				if(!effc.isPlaying)
					effc.PlayUIEff();
				
			}

			/// <summary>
			/// isClose hides the highlight outright; otherwise the same RefreshSkillData and
			/// max-level checks as ShowSkillItem decide it. The tint comes from the giftID argument
			/// instead of SkillTreeProxy.giftType and is applied only when the sprite ends up
			/// active.
			/// </summary>
			public void setUpSkillState(bool isClose , int giftID)
			{
				if(isClose)
				{
					transSprite.SetActive(false);
				}else{
					if(skillComp.RefreshSkillData(skillData,roleskill,false))
					{
						transSprite.SetActive(true);
					}else{
						transSprite.SetActive(false);
					}	
					if(skillData.level == skillData.stree.SkillId.Count)
					{
						transSprite.SetActive(false);
					}
				}
				if(transSprite.gameObject.activeInHierarchy)
				{
					switch(giftID)
					{
						case 1:
							transSprite.GetComponent<TweenColor>().from = new Color(1.0f,0.81f,0);
							break;
						case 2:
							transSprite.GetComponent<TweenColor>().from = new Color(0,0.58f,1.0f);
							break;
						case 3:
							transSprite.GetComponent<TweenColor>().from = new Color(1.0f,0.81f,0);
							break;
						case 4:
							transSprite.GetComponent<TweenColor>().from = new Color(0,0.58f,1.0f);
							break;
						default:
							break;
					}
					transSprite.GetComponent<TweenColor>().from.a = 0.69f;
				}	
			}
		
		 /// <summary>
		 /// level indexes the tree's SkillId list. At level 0 the current skill is entry 0 and the
		 /// next is entry 1 if present; at max level the current skill is the last entry and the
		 /// next stays an empty Skill; otherwise the current is entry level-1 and the next is entry
		 /// level. With ids A, B, C and level 1, curskill is A, nextskill is B and leveLimitRole is
		 /// B's count.
		 /// </summary>
		 public static CurrentSkillData HandleInfo(SkillTreeProxy.RoleSkill roleSkill)
		 {
		 		SkillTreeProxy STproxy = Facade.Instance.RetrieveProxy(SkillTreeProxy.NAME) as SkillTreeProxy;
		 		CurrentSkillData cursd = new CurrentSkillData();


				if (roleSkill == null)
				{
				    cursd.level = 0;
				    cursd.openstate = SkillTreeProxy.RoleSkill.OpenSate.CLOSE;
				    cursd.stree = null;
				}
				else
				{
				    cursd.level = roleSkill.level;
				    cursd.openstate = roleSkill.openSate;
				    cursd.stree = roleSkill.skilltree;
					}

						List<IDCount> kvp = new List<IDCount>();
						kvp.AddRange(roleSkill.skilltree.SkillId);
						Skill curskill = new Skill();
						Skill nextskill = new Skill();
						List<IDCount> leveLimit = null;
						List<int> costPoint  = null;
						cursd.preLevelLimit = 0;
						cursd.curUsePoint = 0;
						cursd.leveLimitSkillPOS = 0;
						cursd.leveLimitRole = 0;
						if(cursd.stree != null)
						{
							leveLimit = cursd.stree.SkillLvLimit;
							costPoint = cursd.stree.CostPoint;
							// curUsePoint is the CostPoint entry at index level and stays 0 at max
							// level.
							if(cursd.level != cursd.stree.SkillId.Count)
							{
								cursd.curUsePoint = costPoint[cursd.level];
							}
							// The limit fields are read from SkillLvLimit at index level only when
							// the list is long enough; otherwise they stay 0.
							if(cursd.level < leveLimit.Count && leveLimit.Count != 0)
							{
								cursd.preLevelLimit = leveLimit[cursd.level].count;
								cursd.leveLimitSkillPOS = leveLimit[cursd.level].id;
							}
						}
			
		
						if (roleSkill.level == 0)
						{
								cursd.leveLimitRole = kvp[roleSkill.level].count;
								curskill = DBStore.instance.getSkill(kvp[roleSkill.level].id);
								if (kvp.Count > 1)
								{
										nextskill = DBStore.instance.getSkill(kvp[roleSkill.level +1].id);
								}
						}
						else if (roleSkill.level == roleSkill.skilltree.SkillId.Count)
						{
								curskill = DBStore.instance.getSkill(kvp[roleSkill.level - 1].id);
						}
						else
						{
								cursd.leveLimitRole = kvp[roleSkill.level].count;
								nextskill = DBStore.instance.getSkill(kvp[roleSkill.level].id);
								curskill = DBStore.instance.getSkill(kvp[roleSkill.level - 1].id);
						}
				
						cursd.curskill = curskill;
						cursd.nextskill = nextskill;
	
				 
					return cursd;
		 }
		
		 /// <summary>
		 /// isFlash is always stored, but the light icon is toggled only for learned physical
		 /// skills.
		 /// </summary>
		 public void SetItemFlash(bool isflash)
		 {
		 	isFlash = isflash;
		 	if(skillData.level > 0 && skillData.stree.SkillType == (int)SkillTreeProxy.SkillType.PHYSICAL)
		 	{
		 		lightIcon.gameObject.SetActive(isflash);
		 	}	

		 }
		
		 /// <summary>
		 /// The clone copies the icon's local transform under the same parent. iTween then moves it
		 /// in local space over 0.3 s to pos, converted into this item's local space, and calls
		 /// MoveOverItem on this object with the clone as argument.
		 /// </summary>
		 public void CloneSkillIcon(Vector3 pos , int dropPos)
		 {
		 	
		 	dropPOS = dropPos;
		 	GameObject clone = Instantiate(skillIcon.gameObject) as GameObject; 
		 	clone.transform.parent = skillIcon.transform.parent;
		 	clone.transform.localPosition = skillIcon.transform.localPosition;
		 	clone.transform.localRotation = skillIcon.transform.localRotation;
		 	clone.transform.localScale = skillIcon.transform.localScale;

			Hashtable ht = new Hashtable();
			ht.Add("position", transform.InverseTransformPoint(pos));
		    ht.Add("time", 0.3f);
		    ht.Add("islocal", true);
			ht.Add("oncomplete", "MoveOverItem");			
			ht.Add("oncompletetarget", this.gameObject);			
			ht.Add("oncompleteparams", clone);			
		    iTween.MoveTo(clone, ht);		 
		 }
		
		 /// <summary>
		 /// Reached by name from iTween; it uses the dropPOS saved by CloneSkillIcon, then removes
		 /// the clone.
		 /// </summary>
		 void MoveOverItem(GameObject clone)
		{		
				skillComp.SetWillEquipSkillInfo(itemID,dropPOS,0);
				Destroy(clone);	
    	}		

} 


/// <summary>
/// Plain holder filled by HandleInfo; the limit and point fields default to 0 when the tree
/// supplies no value.
/// </summary>
public class CurrentSkillData
{
		public SkillTree		stree;
		public int				level;
		public SkillTreeProxy.RoleSkill.OpenSate openstate;

		public SanGuo.DB.Skill curskill;
		public SanGuo.DB.Skill nextskill;

		public int				leveLimitRole;
		public int				leveLimitSkillPOS;
		public int				preLevelLimit;
		public int				curUsePoint;
}	
