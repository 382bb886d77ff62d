/*
 * Drives a hero-fragment detail panel. SetHeroFragMentData fills the labels, fragment icon, job
 * sprite, and skill and gift icons from a bag item and the database tables. It also loads the hero
 * model and a shadow model under modelPar by key. Pressing and dragging on moveBox sets isSpin,
 * moveBl, spinROL and moveSum, which Update reads to turn modelPar, and a click plays the model's
 * SpeIdle clip. Skill, job, detail and combine buttons open sibling panels or send a combine
 * request, and Refresh re-reads the fragment count once SetHeroFragMentData has set tid and mdata.
 */
using UnityEngine;

using SanGuo.DB;
using System.Collections.Generic;

using CALNEREN.Patterns;


public class UI_HeroFragmentData : MonoBehaviour {


	public UISprite job;
	public UILabel tips;
	public Transform modelPar;
	public GameObject detailsBtn;

	public Transform iconPar;
	public UILabel name;
	public UILabel sum;
	public UILabel quality;
	public GameObject compoundBtn;
	
	public ItemGetWndComponent itemGetWnd;

	public UI_HeroJobTips jobTips;
	public UI_HeroDetailed heroDetailed;

	public GameObject close;


	public UISprite skill1;
	public UISprite skill2;
	public UISprite skill3;
	public UISprite[] giftSkillS;

	public UI_HeroSkillDetailed skillDetailed;


	public GameObject moveBox;
	public GameObject bg;

	/// <summary>
	/// Spin direction from the last drag: true for a rightward drag, which Update turns into a
	/// negative Y rotation.
	/// </summary>
	private bool spinROL;


	/// <summary>
	/// True while the last drag moved more than one unit; cleared on release or on a near-zero
	/// drag, so the model stops turning.
	/// </summary>
	private bool moveBl;
	/// <summary>
	/// Mirrors the press state of moveBox; Update rotates only while this is true.
	/// </summary>
	private bool isSpin;

	private GameObject heroModel;
	private GameObject shadeModel;
	private GameObject icon;

	/// <summary>
	/// Hero table ID from the fragment's client info, used later for the model position, job tips,
	/// the detail window and Refresh.
	/// </summary>
	private int tid;
	/// <summary>
	/// Degrees per Update step: half the absolute horizontal delta of the last drag event, so a
	/// delta.x of 6 gives 3 degrees.
	/// </summary>
	private float moveSum;
	private PlayerBagProxy.HeroPackItem mdata;
	
	/// <summary>
	/// Update compares real time with lastInterval plus updateInterval; with lastInterval at 0,
	/// rotation can start once the game has run more than half a second.
	/// </summary>
	private double lastInterval ;
	private float updateInterval  = 0.5f;

	// Use this for initialization
	void Start () {
		// The close button and the background both hide the panel through MSGClose.
		UIEventListener.Get(close).onClick = MSGClose;
		UIEventListener.Get(bg).onClick = MSGClose;


		UIEventListener.Get(job.gameObject).onClick = MSGJob;

		UIEventListener.Get(detailsBtn).onClick = MSGHeroDetailed;
		UIEventListener.Get(compoundBtn).onClick  = OnClickHeroCombineBtn;
		
		
		// moveBox takes all model input: press and drag steer the rotation done in Update, and a
		// click plays the special idle clip.
		UIEventListener.Get(moveBox).onPress = OnPress;
		UIEventListener.Get(moveBox).onDrag = OnDrag;
		UIEventListener.Get(moveBox).onClick = OnClick;
				
		
	}

	/// <summary>
	/// Releasing also clears moveBl, so the next press does not resume the spin from the previous
	/// drag.
	/// </summary>
	void OnPress(GameObject go, bool isPressed)
	{
		isSpin= isPressed;
		if(!isPressed)
		{
			moveBl = false;
		}
	}


	void OnDrag(GameObject go, Vector2 delta)
	{
		// A dead zone of one unit ignores jitter; a delta.x between -1 and 1 clears moveBl and
		// Update stops rotating.
		if(delta.x > 1)
		{				
			spinROL = true;
			moveBl = true;
			moveSum = Mathf.Abs(delta.x)*0.5f;				
		}
		else if(delta.x < -1)
		{				
			spinROL = false;
			moveBl = true;				
			moveSum = Mathf.Abs(delta.x)*0.5f;
		}
		else 
		{
			moveBl = false;
		}


	}

	/// <summary>
	/// Plays SpeIdle only if the Mesh child's Animation has that clip and it is not already
	/// playing. It then schedules CutAnimation after the clip length, so a click during the clip
	/// does not restart it.
	/// </summary>
	void OnClick(GameObject go)
	{
		if(heroModel != null 
		   && !heroModel.transform.FindChild("Mesh").GetComponent<Animation>().IsPlaying("SpeIdle") 
		   && heroModel.transform.FindChild("Mesh").GetComponent<Animation>().GetClip("SpeIdle")!=null)
		{
			heroModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("SpeIdle");
			float time = heroModel.transform.FindChild("Mesh").GetComponent<Animation>().GetClip("SpeIdle").length;
			Invoke("CutAnimation",time);
		}
	}

	/// <summary>
	/// Returns the model to Idle after SpeIdle and skips the cross-fade when heroModel is null.
	/// </summary>
	private void CutAnimation()
	{
		if(heroModel != null)
		{
			heroModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Idle");
		}
	}


	/// <summary>
	/// Turns modelPar about Y by moveSum on each frame that passes the checks, only while moveBox
	/// is pressed and the last drag left the dead zone; the step is not scaled by frame time.
	/// </summary>
	void Update()
	{
		float now = Time.realtimeSinceStartup;
		if(now > lastInterval+updateInterval )
		{
			if(isSpin == false)
			{
				return;
			}
							
			if(moveBl == false)
			{
				return;
			}
							
			if(modelPar != null)
			{
				// A rightward drag (spinROL true) rotates by -moveSum, a leftward one by +moveSum.
				if(spinROL == true)
				{
					modelPar.transform.Rotate(0,-moveSum,0);
				}
				else 
				{
					modelPar.transform.Rotate(0,moveSum,0);
				}
			}
		}
	}

	/// <summary>
	/// Shows the panel and fills it from a bag item. It must run before Refresh, the button
	/// handlers and the model callbacks, since they read tid or mdata.
	/// </summary>
	public void SetHeroFragMentData(PlayerBagProxy.HeroPackItem info)
	{

		this.gameObject.SetActive(true);

		mdata = info;
		tid = info.clientInfo.HeroID;

		job.spriteName = CommonDefine.jobIcon(info.clientInfo.Job)[0];
		
		tips.text = Game.GetLanguageByKey (info.clientInfo.BriefDesID);


		// The current icon object is passed back in, and the returned object is placed under
		// iconPar at zero local position and unit scale.
		icon = Game.GetResourceManager().GetIconByKey(icon,info.itemInfo.ItemID,IconType.HeroDebrisIcon,10,IconSize.Thick);

		icon.transform.parent = iconPar.transform;	
		icon.transform.localPosition = Vector3.zero;		
		icon.transform.localScale = Vector3.one;


		name.text = CommonDefine.NameColor(info.itemInfo.ItemColor,Game.GetLanguageByKey(info.itemInfo.ItemName));

		// Writes count/CombineCount into the HeroUI000046 text, with one color tag while fewer
		// fragments than CombineCount are owned and another once there are enough; 12 of 30 gets
		// the first tag.
		if(info.serverInfo.count < info.itemInfo.CombineCount)
		{
			sum.text = Game.GetLanguageByKeyValue("HeroUI000046",new object[] {string.Format("[c60000]{0}[-]/{1}",info.serverInfo.count,info.itemInfo.CombineCount)});
		}
		else
		{
			sum.text = Game.GetLanguageByKeyValue("HeroUI000046",new object[] {string.Format("[148500]{0}[-]/{1}",info.serverInfo.count,info.itemInfo.CombineCount)});
		}
										
		itemGetWnd.ShowHeroFragmentWndInfo(info.itemInfo);
		

		//添加模型
		Game.GetResourceManager().LoadResByKey (info.clientInfo.Model, SetHeroModel);

		// The hero model and shadow are loaded by key and handed to SetHeroModel and
		// SetShadeModel, which both parent them under modelPar.
		Game.GetResourceManager().LoadResByKey ("ActorShadow", SetShadeModel);

		HeroGift heroGift = DBStore.instance.getHeroGift(info.clientInfo.GiftID);

		// Resets the turntable to a fixed -23 degree yaw for each new fragment, dropping any
		// rotation left from dragging.
		modelPar.transform.localEulerAngles = new Vector3(0,-23,0);

		// Each of the three skill sprites is filled only when its icon atlas is found. The skill
		// ID is written into the sprite's GameObject name, and MSGSkill parses it back.
		if(Game.GetResourceManager().GetIconAtlasByKey(DBStore.instance.getSkill(heroGift.GiftSkillID).Icon)!=null)
		{
			skill1.atlas = Game.GetResourceManager().GetIconAtlasByKey(DBStore.instance.getSkill(heroGift.GiftSkillID).Icon);
			skill1.spriteName = DBStore.instance.getSkill(heroGift.GiftSkillID).Icon;
			skill1.name = heroGift.GiftSkillID.ToString();
			UIEventListener.Get(skill1.gameObject).onClick = MSGSkill;
		}
		if(Game.GetResourceManager().GetIconAtlasByKey(DBStore.instance.getSkill(heroGift.SkillID).Icon)!=null)
		{
			skill2.atlas = Game.GetResourceManager().GetIconAtlasByKey(DBStore.instance.getSkill(heroGift.SkillID).Icon);
			skill2.spriteName = DBStore.instance.getSkill(heroGift.SkillID).Icon;
			skill2.name = heroGift.SkillID.ToString();
			UIEventListener.Get(skill2.gameObject).onClick = MSGSkill;
		}
		if(Game.GetResourceManager().GetIconAtlasByKey(DBStore.instance.getSkill(heroGift.AngerSkillID).Icon)!=null)
		{
			skill3.atlas = Game.GetResourceManager().GetIconAtlasByKey(DBStore.instance.getSkill(heroGift.AngerSkillID).Icon);
			skill3.spriteName = DBStore.instance.getSkill(heroGift.AngerSkillID).Icon;
			skill3.name = heroGift.AngerSkillID.ToString();
			UIEventListener.Get(skill3.gameObject).onClick = MSGSkill;
		}
		ShowGiftSkill(heroGift);


		//品质描述		
		if(info.clientInfo.Quality == 2)
		{
			// Quality 2 shows Global00071, or Global00100 when Limit is 1, with one gradient and
			// outline set. Quality 1 shows Global00070 with another set, and any other quality
			// hides the label.
			quality.text = Game.GetLanguageByKey("Global00071");
			
			quality.gradientTop = new Color32(255,232,32,255);
			quality.gradientBottom = new Color32(255,177,2,255);
			quality.effectColor = new Color32(71,15,1,255);

			quality.gameObject.SetActive(true);
			
			if(info.clientInfo.Limit == 1)
			{
				quality.text = Game.GetLanguageByKey("Global00100");
			}

		}
		else if(info.clientInfo.Quality == 1)
		{
			quality.text = Game.GetLanguageByKey("Global00070");
			
			quality.gradientTop = new Color32(255,30,242,255);
			quality.gradientBottom = new Color32(165,4,255,255);
			quality.effectColor = new Color32(27,1,71,255);
			
			quality.gameObject.SetActive(true);
		}
		else 
		{
			quality.gameObject.SetActive(false);
		}		
	}

	/// <summary>
	/// Walks GiftPropId by index into giftSkillS, so the array needs at least as many sprites as
	/// the list has entries. Entries without a prop row or atlas leave their slot unchanged, and
	/// each prop ID goes into the sprite name for MSGGiftSkill.
	/// </summary>
	void ShowGiftSkill(HeroGift heroGift)
	{
		for (int i = 0; i < heroGift.GiftPropId.Count; i++) {
			if(DBStore.instance.getHeroGiftProp(heroGift.GiftPropId[i])!=null)
			{
				if(Game.GetResourceManager().GetIconAtlasByKey(DBStore.instance.getHeroGiftProp(heroGift.GiftPropId[i]).Icon)!=null)
				{
					giftSkillS[i].atlas = Game.GetResourceManager().GetIconAtlasByKey(DBStore.instance.getHeroGiftProp(heroGift.GiftPropId[i]).Icon);
					giftSkillS[i].spriteName = DBStore.instance.getHeroGiftProp(heroGift.GiftPropId[i]).Icon;
					giftSkillS[i].name = heroGift.GiftPropId[i].ToString();
					UIEventListener.Get(giftSkillS[i].gameObject).onClick = MSGGiftSkill;
				}
			}
		}
		
	}


	/// <summary>
	/// Looks up the fragment item in PlayerBagProxy by the hero row's Frag and redraws the count
	/// with the same color rule as SetHeroFragMentData. If the key is absent, the earlier mdata is
	/// kept.
	/// </summary>
	public void Refresh()
	{
		PlayerBagProxy _mdataProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
		if(_mdataProxy.heroFragmentItems.ContainsKey((uint)DBStore.instance.getHero(tid).Frag))
		{
			mdata = _mdataProxy.heroFragmentItems[(uint)DBStore.instance.getHero(tid).Frag];
		}
		if(mdata.serverInfo.count < mdata.itemInfo.CombineCount)
		{
			 sum.text = Game.GetLanguageByKeyValue("HeroUI000046",new object[] {string.Format("[c60000]{0}[-]/{1}",mdata.serverInfo.count,mdata.itemInfo.CombineCount)});
		}
		else
		{
			sum.text = Game.GetLanguageByKeyValue("HeroUI000046",new object[] {string.Format("[148500]{0}[-]/{1}",mdata.serverInfo.count,mdata.itemInfo.CombineCount)});
		}			
								
	}
		
	


	void MSGSkill(GameObject go)
	{
		Game.GetAudioManager().PlayUIAudio(1001,0);
		
		int _skill;		
		
		// The sprite name holds the skill ID written in SetHeroFragMentData; if parsing fails,
		// _skill is 0.
		int.TryParse(go.name,out _skill);
		
		skillDetailed.ShowSkillDetailed(_skill);
	}

	void MSGGiftSkill(GameObject go)
	{
		Game.GetAudioManager().PlayUIAudio(1001,0);
		int _giftId;
		int.TryParse(go.name,out _giftId);
		// Passes grade 0, so any gift prop with a GiftLv above 0 shows in the locked style of
		// SetHeroGiftProp.
		skillDetailed.ShowSkillGiftProp(_giftId,0);
	}
	
	/// <summary>
	/// Destroys the previous model first, so a reload never leaves two models, and a null asset
	/// leaves none. The new model gets scale 256 at modelPar's origin, and modelPar is moved to the
	/// hero row's three NewScale values.
	/// </summary>
	void SetHeroModel(string id, UnityEngine.Object obj, object userData = null)
	{
		
		NGUITools.DestroyImmediate(heroModel);
		if (obj != null)
		{
			GameObject model = Instantiate(obj) as GameObject;
			float baseScale = model.transform.localScale.x;
			float s = 256f;


			heroModel = model;			
			model.transform.parent = modelPar;
			modelPar.gameObject.layer = JoystickController.PhysicsLayerState.wangGe;
			model.transform.localRotation =new Quaternion(0, 180, 0 ,0);
			model.transform.localScale = new Vector3(s,s,s);
			model.transform.localPosition = Vector3.zero;

			modelPar.transform.localPosition = new Vector3(DBStore.instance.getHero(tid).NewScale[0],DBStore.instance.getHero(tid).NewScale[1],DBStore.instance.getHero(tid).NewScale[2]);
		}	
	}

	/// <summary>
	/// Replaces the previous shadow under modelPar; the scale derived from the asset's base scale
	/// is set first and then replaced by a fixed 400 on every axis.
	/// </summary>
	void SetShadeModel(string id, UnityEngine.Object obj, object userData = null)
	{
		
		NGUITools.DestroyImmediate(shadeModel);
		GameObject model = Instantiate(obj) as GameObject;
		float baseScale = model.transform.localScale.x;
		float s = 80*baseScale;
		
		
		shadeModel = model;		
		model.transform.parent = modelPar;
		modelPar.gameObject.layer =  JoystickController.PhysicsLayerState.wangGe;
		model.transform.localRotation =new Quaternion(0, 180, 0 ,0);
		model.transform.localScale = new Vector3(s,s,s);
		model.transform.localPosition = Vector3.zero;		
		shadeModel.transform.localScale = new Vector3 (400,400,400);
	}

	
	

	/// <summary>
	/// Opens HeroDetailedWnd on the top UI layer with tid as its argument.
	/// </summary>
	void MSGHeroDetailed(GameObject go)
	{
		Game.GetAudioManager().PlayUIAudio(1001,0);
		
		Dictionary<CommonDefine.HeroProperty,int> data = new Dictionary<CommonDefine.HeroProperty, int>();

		data = CommonDefine.CalculateHeroBasisData((ulong)tid,1,DBStore.instance.getHeroGift(DBStore.instance.getHero(tid).GiftID),null,0,DBStore.instance.getHero(tid).StartStar);
		
		Game.GetUIManager().OpenWnd(HeroDetailedWnd.NAME, true,false,tid,EUILayer.MaxLayer);
	}


	void MSGJob(GameObject go)
	{
		Game.GetAudioManager().PlayUIAudio(1001,0);

		jobTips.SetJobTips(DBStore.instance.getHero(tid).Job);

	}
	/// <summary>
	/// Only deactivates the panel; the model, shadow and icon stay as children until the next
	/// SetHeroFragMentData replaces them.
	/// </summary>
	void MSGClose(GameObject go)
	{
		Game.GetAudioManager().PlayUIAudio(700007,0);

		this.gameObject.SetActive(false);
	}

	/// <summary>
	/// Refuses when the hero is already in the hero list. Otherwise integer division gives how many
	/// heroes the fragments cover, so 65 fragments with a CombineCount of 30 gives 2. Any non-zero
	/// result is capped to one combine request.
	/// </summary>
	public void OnClickHeroCombineBtn(GameObject obj)
	{
		HeroProxy temp = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
		if(temp!= null)
		{
			if(temp.InHeroList(mdata.clientInfo.HeroID))
			{
				Game.GetAudioManager().PlayUIAudio(1002,0);
				Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("BagUIName00000017"));
			}
			else
			{
				ushort canCombinSum =(ushort)( mdata.serverInfo.count/(uint)mdata.itemInfo.CombineCount);		
			
				if(canCombinSum > 0)
				{
					Game.GetAudioManager().PlayUIAudio(1006,0);

					canCombinSum = 1;
					
					PlayerBagProxy.SendCombineHeroFrag(mdata.serverInfo.tid,canCombinSum,mdata.itemInfo.CombineCount,(uint)mdata.clientInfo.HeroID);
					
				}
				else
				{
					Game.GetAudioManager().PlayUIAudio(1002,0);

					Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("BagUIName00000007"));
				}
			}
		}

		
	}
}
