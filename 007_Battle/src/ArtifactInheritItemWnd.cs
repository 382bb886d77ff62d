/*
 * Fills an artifact info panel with name, strength level and type labels, star sprites, an icon,
 * and a scrolling description. The description rows are clones of the disItem template placed
 * under the scroll panel. SetArtifact is the entry point and redraws everything for a new
 * artifact. The row builders share the float h as a downward layout cursor: each one places its
 * clone relative to h and then lowers h by its label height plus a gap. ShowArtifactDis destroys
 * the previous rows and resets h to the value captured on its first call, so every redraw starts
 * from the top.
 */
using System.Collections.Generic;
using SanGuo.DB;
using UnityEngine;

public class ArtifactInheritItemWnd : MonoBehaviour
{
	public GameObject iconPar;
	public UILabel name;
	public UILabel level;
	public UISprite[] starS;
	public GameObject disPar;
	public UIScrollView scrPan;
	public GameObject disItem;
	public UILabel artifactType;
	private ArtifactProxy.EquipBase equip;
	private GameObject go;
	private List<GameObject> labelList = new List<GameObject>();
	/// <summary>
	/// Starting value of h, captured once on the first ShowArtifactDis call.
	/// </summary>
	private float? startH;
	/// <summary>
	/// Layout cursor in the scroll panel's local space. Each new row lands lower as the cursor
	/// decreases.
	/// </summary>
	public float h = 138;
	
	void Start()
	{
		// Dragging is turned off when the rows fit inside the panel.
		scrPan.disableDragIfFits = true;
	}
	public void SetArtifact(ArtifactProxy.EquipBase info, float iconScale = 0.75f, bool iconShowLevel = false, bool canClick = true, 
						bool isInital=false, int depth = 10)
	{
		base.gameObject.SetActive(true);
		equip = info;
		ShowName(info);
		ShowArtifactStar((int)info.ServerEquipInfo.dwStar);
		ShowIcon(info, iconScale, iconShowLevel, canClick, depth);
		ShowArtifactDis(info, isInital);
		// Reset after the rows are rebuilt, so a new artifact's list starts at its top rather than
		// at the old scroll offset.
		scrPan.ResetPosition();
	}

	private void Update()
	{
	}
	
	private void ShowName(ArtifactProxy.EquipBase info)
	{
		// Nothing is set when the item row is missing, and each label is skipped when it is
		// unassigned.
		Item item = DBStore.instance.getItem(info.ItemID);
		if(item != null)
		{
			if(name != null)
			{
				name.text = CommonDefine.NameColor(item.ItemColor, Game.GetLanguageByKey(item.ItemName));
			}
			if(level != null)
			{
				level.text = string.Format(Game.GetLanguageByKey("EquipUI000053"),info.ServerEquipInfo.dwStrength);
				level.fontSize = 22;
			}
			if(artifactType != null)
			{
				artifactType.text = Game.GetLanguageByKey(CommonDefine.ArtifactSortName(info.Artifact.Type));
			}
		}
	}
	private void ShowArtifactStar(int starNum){
		for (int i = 0; i < starS.Length; i++) {
			if(starS[i] != null){
				// The first starNum sprites show the filled star and the rest show the empty one.
				// For example, 3 stars on 5 sprites fills indexes 0 to 2.
				if(i < starNum){
					starS[i].spriteName = "SG_UI_ACustomsPass_Star";
				}else{
					starS[i].spriteName = "SG_UI_ACustomsPass_StarK";
				}
			}
		}
	}
	
	private void ShowIcon(ArtifactProxy.EquipBase info, float iconScale, bool showLevel, bool canClick = true, int depth = 10)
	{
		// Without an icon parent, no icon is built.
		if(iconPar == null)
			return;
		go =  Game.GetResourceManager().GetIconByKey(go, info.Artifact.Id, IconType.ItemIcon, depth, IconSize.Thick);
		go.transform.parent = iconPar.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one * iconScale;
		go.GetComponent<UIIconManager>().ActiveIconName(false);
		go.GetComponent<UIIconManager>().SetStar((int)info.ServerEquipInfo.dwStar);
		// The level badge appears only when it is asked for and strength is above zero.
		if(showLevel && info.ServerEquipInfo.dwStrength > 0)
			go.GetComponent<UIIconManager>().SetNewHeroLv((int)info.ServerEquipInfo.dwStrength);
		// The icon's collider is turned off, so the icon itself takes no clicks.
		go.GetComponent<BoxCollider>().enabled = false;
	}
	
	private void ShowArtifactDis(ArtifactProxy.EquipBase info, bool isInital = false)
	{
		// Old rows are destroyed, labelList is cleared and h goes back to its starting value, so
		// later calls lay out the rows from the top again.
		if(labelList.Count > 0)
		{
			for (int i = 0; i < labelList.Count; i++) {
				Destroy(labelList[i]);
			}
			labelList.Clear();
		}
		if(startH == null)
			startH = h;
		h = startH.Value;
		
		GameObject Staticproperty = LeftName("Artifact00009");
		labelList.Add(Staticproperty);
		// isInital picks the initial properties instead of the star-based ones. Zero values and
		// Fight are left out either way.
		if(isInital)
		{
			foreach (KeyValuePair<CommonDefine.HeroProperty, int> item in info.InitialProperty)
			{
				if(item.Value != 0 && item.Key != CommonDefine.HeroProperty.Fight)
				{
					GameObject bb = ArtifactProperty((int)item.Key, Game.GetLanguageByKey(CommonDefine.PropertyType((int)item.Key).name), item.Value);
					labelList.Add(bb);
				}
			}
		}else{
			foreach (KeyValuePair<CommonDefine.HeroProperty, int> item in info.StarPro)
			{
				if(item.Value != 0 && item.Key != CommonDefine.HeroProperty.Fight)
				{
					GameObject bb = ArtifactProperty((int)item.Key, Game.GetLanguageByKey(CommonDefine.PropertyType((int)item.Key).name), item.Value);
					labelList.Add(bb);
				}
			}
		}
		// The steel section appears only when the artifact has steel entries. Its header uses a
		// gap of 20 instead of 10, and its rows use the orange name color.
		if(info.ServerEquipInfo.vecSteelInfo.Count > 0)
		{
			GameObject newName = LeftName("Artifact00010", 20);
			labelList.Add(newName);
			for (int i = 0; i < info.ServerEquipInfo.vecSteelInfo.Count; i++) {
				GameObject cc = ArtifactProperty((int)info.ServerEquipInfo.vecSteelInfo[i].dwId,
						Game.GetLanguageByKey(CommonDefine.PropertyType((int)info.ServerEquipInfo.vecSteelInfo[i].dwId).name), 
						(int)info.ServerEquipInfo.vecSteelInfo[i].dwCount, true);
				labelList.Add(cc);
			}
		}
		
		if(info.Star != null)
		{
			// Only the first star skill is shown, as a name-and-level row followed by its
			// description.
			if(info.Star.SkillId.Count > 0)
			{
				Skill skillInfo = DBStore.instance.getSkill(info.Star.SkillId[0]);
				if(skillInfo != null)
				{
					GameObject skillName = SkillLabel(Game.GetLanguageByKey(skillInfo.NameID), skillInfo.SkillLevel);
					GameObject skillDis = SkillDic(Game.GetLanguageByKey(skillInfo.DescID));
					labelList.Add(skillName);
					labelList.Add(skillDis);
				}
			}
			// A special skill gets an orange header row and its description. An id of 0 means
			// there is none.
			if(info.Star.SpeSkillId != 0)
			{
				Skill sp = DBStore.instance.getSkill(info.Star.SpeSkillId);
				if(sp != null)
				{
					GameObject skillSpe = LeftName("Artifact00012", 20, true);
					GameObject skDis = SkillDic(Game.GetLanguageByKey(sp.DescID));
					labelList.Add(skillSpe);
					labelList.Add(skDis);
				}
			}
		}
	}
	//添加左边文字 Artifact00009固定属性 Artifact00010洗练属性 
	private GameObject LeftName(string name, int addH=10, bool isSpeSkill = false)
	{
		// Each row is named after its label height as text.
		GameObject disItemCopy = Instantiate(disItem) as GameObject;
		UILabel lname = PublicFunction.GetComponentByLocalPath<UILabel>(disItemCopy, "LeftName");
		lname.text = Game.GetLanguageByKey(name);
		lname.gameObject.SetActive(true);
		disItemCopy.name = lname.height.ToString();
		disItemCopy.SetActive(true);
		disItemCopy.transform.parent = scrPan.transform;
		disItemCopy.transform.localScale = Vector3.one;
		// Example: with h at 138, addH at 10 and a label 24 high, the row sits at 128 and h drops
		// to 104.
		disItemCopy.transform.localPosition = new Vector3(0, h - addH, 0);
		h -= lname.height + addH;

		if(isSpeSkill)
		{
			lname.color = new Color32(255,117,00,255); // 橘黄色
		}else{
			lname.color = new Color32(80,57,44,255); // 深赭色
		}

		return disItemCopy;
	}

	// 添加属性
	private GameObject ArtifactProperty(int propertyID, string propertyName, int propertyValue, bool isSteel = false)
	{
		GameObject disItemCopy = Instantiate(disItem) as GameObject;
		UILabel pName = PublicFunction.GetComponentByLocalPath<UILabel>(disItemCopy, "PropertyName");
		UILabel pValue = PublicFunction.GetComponentByLocalPath<UILabel>(disItemCopy, "PropertyValue");
		pName.text = propertyName;
		pValue.text = string.Format("[b]{0}", propertyValue);
		pName.gameObject.SetActive(true);
		pValue.gameObject.SetActive(true);
		disItemCopy.name = pName.height.ToString();
		disItemCopy.transform.parent = scrPan.transform;
		disItemCopy.transform.localScale = Vector3.one;
		// Property rows use a fixed gap of 5. After the header above, a 24-high row would sit at
		// 99 and leave h at 75.
		disItemCopy.transform.localPosition = new Vector3(0, h - 5, 0);
		h -= pName.height + 5;
		disItemCopy.SetActive(true);
		if(isSteel)
		{
			pName.color = new Color32(193,66,0,255); // 橘黄色
		}else{
			pName.color = new Color32(80,57,44,255); // 深赭色
		}
		return disItemCopy;
	}
	// 添加特化技能名称
	private GameObject SkillLabel(string skillName, int skillLevel)
	{
		GameObject disItemCopy = Instantiate(disItem) as GameObject;
		UILabel leftName = PublicFunction.GetComponentByLocalPath<UILabel>(disItemCopy, "LeftName");
		UILabel sName = PublicFunction.GetComponentByLocalPath<UILabel>(disItemCopy, "SkillLevel");
		leftName.text = Game.GetLanguageByKey("Artifact00011");
		sName.text = string.Format("[b]{0} {1}{2}",skillName,
										Game.GetLanguageByKey("Upgrade000002"),
										skillLevel);
		// The left caption text is set but hidden, so only the skill name and level show.
		leftName.gameObject.SetActive(false);
		sName.gameObject.SetActive(true);
		sName.fontSize = 22;
		disItemCopy.name = sName.height.ToString();
		disItemCopy.transform.parent = scrPan.transform;
		disItemCopy.transform.localScale = Vector3.one;
		disItemCopy.transform.localPosition = new Vector3(0, h - 15, 0);
		h -= sName.height + 15;
		disItemCopy.SetActive(true);
		return disItemCopy;
	}
	// 添加技能简介
	private GameObject SkillDic(string dic)
	{
		GameObject disItemCopy = Instantiate(disItem) as GameObject;
		UILabel labelDic = PublicFunction.GetComponentByLocalPath<UILabel>(disItemCopy, "SkillDes");
		labelDic.text = dic;
		labelDic.gameObject.SetActive(true);
		labelDic.spacingY = 4;
		disItemCopy.name = labelDic.height.ToString();
		disItemCopy.transform.parent = scrPan.transform;
		disItemCopy.transform.localScale = Vector3.one;
		// Unlike the other rows, the description is placed 8 above the cursor, while h still drops
		// by its height plus 8.
		disItemCopy.transform.localPosition = new Vector3(0, h + 8, 0);
		h -= labelDic.height + 8;
		disItemCopy.SetActive(true);
		return disItemCopy;
	}
}
