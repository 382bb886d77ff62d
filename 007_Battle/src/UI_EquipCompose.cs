/*
 * Runs the mount-material crafting panel. It shows a craft target, its recipe materials and the
 * gold cost, and lets the player drill into a material's own recipe or step back along a
 * breadcrumb row. ShowEquip is the hub that every entry point calls: it records the current depth,
 * item and needed count, and rebuilds tidS, the path of (id, count) pairs from the root item down.
 * The click handlers and RefreshEquip later read that path from its end. MSGCompose sends the
 * craft request, StartMove plays the fly-in effect, and EndMove reports success and steps the view
 * back through RefreshEquip.
 */
using UnityEngine;
using System.Collections.Generic;
using SanGuo.DB;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;

public class UI_EquipCompose : MonoBehaviour {
	public GameObject[] equipS;
	public UILabel name;
	public GameObject[] materialS;
	public GameObject mainEquip;
	public GameObject composeBtn;
	public UILabel money;
	public UI_EquipProperty equipProperty;
	public UISprite rail1;
	public UISprite rail2;

	/// <summary>
	/// Breadcrumb path from the root item to the level now shown, as (id, count) pairs where count
	/// is how many the level above needs. MSGEquip uses an entry's position as the equipS slot
	/// index. ShowEquip replaces the whole list at its end.
	/// </summary>
	List<IDCount> tidS = new List<IDCount>();
	int originalID;
	/// <summary>
	/// Depth now shown, which is the equipS slot of the current item; 0 is the root.
	/// </summary>
	int index;
	int equipTid;
	/// <summary>
	/// Item id now shown. MSGCompose crafts this id, and RefreshEquip looks for it in the parent's
	/// recipe.
	/// </summary>
	int tid;
	MountBaseInfo.MountEquipData mdata;
	/// <summary>
	/// Debug trigger: setting it true plays StartMove once on the next Update and clears itself.
	/// </summary>
	public bool testbol = false;

	Transform Material1;
	Transform Material2;
	Transform Material3;
	Transform Material4;

	Transform MainEquip;

	UIPanel Panel;	
	UISprite MoveSprite;
	UISprite MoveSpritebg;

	/// <summary>
	/// Finds the animation anchors under composeObj by fixed child paths. Panel/Sprite1 is the
	/// backdrop that StartMove shows and EndMove hides, and Panel/Sprite is the template that
	/// OneMove2 clones; StartMove fails if this has not run.
	/// </summary>
	void InitDatasTran()
	{
		Material1 = PublicFunction.GetComponentByLocalPath<Transform>(composeObj.gameObject,"Material1");
		Material2 = PublicFunction.GetComponentByLocalPath<Transform>(composeObj.gameObject,"Material2");
		Material3 = PublicFunction.GetComponentByLocalPath<Transform>(composeObj.gameObject,"Material3");
		Material4 = PublicFunction.GetComponentByLocalPath<Transform>(composeObj.gameObject,"Material4");
		MainEquip = PublicFunction.GetComponentByLocalPath<Transform>(composeObj.gameObject,"MainEquip");
		Panel = PublicFunction.GetComponentByLocalPath<UIPanel>(composeObj.gameObject, "Panel");	
		MoveSprite = PublicFunction.GetComponentByLocalPath<UISprite>(composeObj.gameObject,"Panel/Sprite");
		MoveSpritebg = PublicFunction.GetComponentByLocalPath<UISprite>(composeObj.gameObject,"Panel/Sprite1");                                     
	}

	public void StartMove()
	{
		MoveSpritebg.gameObject.SetActive(true);
		// Only the first flight gets the finish callback, so the burst in OneMove2 plays once even
		// with four materials. OneMove1 skips slots that have no icon.
		OneMove1(Material1.gameObject,MainEquip.gameObject,true);
		OneMove1(Material2.gameObject,MainEquip.gameObject);
		OneMove1(Material3.gameObject,MainEquip.gameObject);
		OneMove1(Material4.gameObject,MainEquip.gameObject);
	}

	public void EndMove()
	{
		Facade.Instance.SendNotification (UI2EventHandle.ShowPrompt,string.Format(Game.GetLanguageByKey("MountEquipMakeSuccess")));

		MoveSpritebg.gameObject.SetActive(false);
		// RefreshEquip then redraws the parent level or, at the root, closes the panel.
		RefreshEquip();
	}

	void OneMove1(GameObject startobj,GameObject endobj,bool bol = false)
	{
		// A material slot that was never filled has no BtnIcon child, so there is nothing to fly.
		if(PublicFunction.GetComponentByLocalPath<Transform> (startobj.gameObject,"BtnIcon")== null)
		{
			return;
		}
		GameObject obj = PublicFunction.GetComponentByLocalPath<Transform>(startobj.gameObject,"BtnIcon").gameObject;
		// A copy flies rather than the slot's own icon, so the material layout stays in place.
		GameObject go = Instantiate(obj) as GameObject;
		go.transform.parent = Panel.transform;
		// The world position is copied first, so the localPosition read by the tween starts the
		// flight right over the source icon.
		go.transform.position = obj.transform.position;
		go.transform.localScale = obj.transform.localScale;
		go.name = startobj.name;
		TweenPosition tweenPosition =go.gameObject.AddComponent<TweenPosition>();
		Keyframe[] ks = new Keyframe[2];
		
		// The curve has slope 0 at the start and 2 at the end, so the icon leaves slowly and
		// speeds up into MainEquip over 0.5 s.
		ks[0] = new Keyframe(0f,0f);
		ks[0].inTangent = 0f;
		ks[0].outTangent = 0f;
		
		ks[1] = new Keyframe(1f,1f);
		ks[1].inTangent = 2f;
		ks[1].outTangent = 2f;
		
		tweenPosition.animationCurve = new AnimationCurve(ks);	
		tweenPosition.from = go.transform.localPosition;
		tweenPosition.to = endobj.transform.localPosition;
		tweenPosition.duration = 0.5f;
		tweenPosition.ignoreTimeScale = false;
		
		
		EventDelegate eventDelegate = new EventDelegate();
		eventDelegate.target  = this;
		// The callback is bound by method name, so renaming OneMove2 breaks the burst without any
		// compile error.
		eventDelegate.methodName = "OneMove2";
		
		if(bol)
		{
			tweenPosition.onFinished.Add(eventDelegate);
		}
		// 0.6 s outlasts the 0.5 s tween, so the finish callback fires before the copy is
		// destroyed.
		Destroy(go,0.6f);
	}
	void OneMove2()
	{
		// The hidden Panel/Sprite serves as a template; an active clone plays at its spot and is
		// removed after 0.95 s.
		GameObject go = Instantiate(MoveSprite.gameObject) as GameObject;
		go.transform.parent = Panel.transform;
		go.transform.position = MoveSprite.transform.position;
		go.transform.localScale = MoveSprite.transform.localScale;
		go.SetActive(true);
		Destroy(go,0.95f);
	}

	// Use this for initialization
	void Start () {
		UIEventListener.Get(composeBtn).onClick = MSGCompose;
		InitDatasTran();
	}
	void Update()
	{
		if(testbol)
		{
			testbol = false;
			StartMove();
		}
	}
	/// <summary>
	/// 坐骑材料合成用接口！
	/// </summary>
	/// <param name="tid">装备TID</param>
	/// <param name="data">如项目中  需要直接修改坐骑数据</param>
	/// <param name="need">需要数量</param>
	public void InitCompose(int tid, MountBaseInfo.MountEquipData data, int need = 0)
	{
		// Starts a fresh path: tidS is cleared, so this item becomes the only root entry.
		equipTid = tid;
		mdata = data;
		originalID = tid;
		tidS.Clear();
		ShowEquip(0, tid,true, need);
	}

	/// <summary>
	/// Unlike InitCompose, this keeps tidS. ShowEquip therefore cuts the path at tid if tid is
	/// already in it, or appends tid otherwise, while drawing it in slot 0.
	/// </summary>
	public void SetComposeItem(int tid, MountBaseInfo.MountEquipData data, int need = 0)
	{
		mdata = data;
		originalID = tid;
		ShowEquip(0, tid, true,need);
	}

	void ShowEquip(int index, int tid,bool finallyBl, int need)
	{
		// need is kept for RefreshEquip, which redraws a leaf root item with it.
		this.need = need;
		this.index = index;
		this.tid = tid;
		GameObject go = null;
		bool bol = false;
		Debug.Log(">>>>>>>>>>"+index);
		// The slot name carries the tid so that MSGEquip can parse it back on click.
		equipS[index].name = tid + "";
IDCount count = new IDCount();
		count.count = need;count.id = tid;
		bool hasId = false;
		// Builds the new path. It copies entries up to and including the first one with this tid,
		// updating that entry's count in place, or it copies them all and appends tid. For
		// example, path A,B,C with tid B gives A,B, and path A,B with tid C gives A,B,C.
		List<IDCount> ids = new List<IDCount>();
		if(tidS.Count != 0)
		{
			for(int i = 0 ; i < tidS.Count;i++)
			{
				ids.Add(tidS[i]);
				if(tidS[i].id == tid)
				{
					hasId = true;
					tidS[i].count = need;
					break;
				}
			}
		}

		if(!hasId)
		{
			ids.Add(count);
		}
		// Passes the slot's existing BtnIcon to GetIconByKey when there is one, or null otherwise,
		// then places the result as this slot's icon at half scale.
		for(int i = 0; i < equipS[index].transform.childCount; i++)
		{
			GameObject child = equipS[index].transform.GetChild(i).gameObject;
			if(child.name == "BtnIcon")
			{
				go  = Game.GetResourceManager().GetIconByKey(child,tid, IconType.ItemIcon, 10, IconSize.Thick);
				bol = true;
			}
		}

		if(!bol)
		{
			go  = Game.GetResourceManager().GetIconByKey(go, tid, IconType.ItemIcon, 10,IconSize.Thick);
		}

		// The icon's collider is switched off; the slot itself carries the MSGEquip listener.
		go.GetComponent<BoxCollider>().enabled = false;
		go.transform.parent = equipS[index].transform;
		go.transform.localPosition = Vector3.zero;
		go.name = "BtnIcon";
		go.transform.localScale = Vector3.one*0.5f;
		if(finallyBl)
		{
			ShowEquipFormula(tid);
			ShowMainFormulaMaterial(tid,need);
		}


		// Slots deeper than the current level are hidden. Earlier slots show their Arrow child and
		// the current slot shows Current1 and Current2, so every visible slot must have all three
		// children.
		for(int i = 0; i < equipS.Length; i++)
		{
			if(i > index)
			{
				equipS[i].gameObject.SetActive(false);
			}
			else
			{
				int itemid = 0;
				int.TryParse(equipS[i].name,out itemid);
				GameObject arrow = PublicFunction.GetComponentByLocalPath<Transform>(equipS[i],"Arrow").gameObject;
				GameObject arrow1 = PublicFunction.GetComponentByLocalPath<Transform>(equipS[i],"Current1").gameObject;
				GameObject arrow2 = PublicFunction.GetComponentByLocalPath<Transform>(equipS[i],"Current2").gameObject;
				if(i != index)
				{
					equipS[i].gameObject.SetActive(true);
					arrow.gameObject.SetActive(true);
					arrow1.gameObject.SetActive(false);
					arrow2.gameObject.SetActive(false);

				}
				else
				{
					equipS[i].gameObject.SetActive(true);
					arrow.gameObject.SetActive(false);
					arrow1.gameObject.SetActive(true);
					arrow2.gameObject.SetActive(true);
				}
				UIEventListener.Get(equipS[i]).onClick = MSGEquip;
			}

		}
		equipS[index].gameObject.SetActive(true);

		//合成材料消耗
		CommonDefine define = new CommonDefine();

		// Called for its side effect of filling MountEquipMoney with the cost of crafting one tid.
		define.MountEquipContent(tid, 1);
		if(define.MountEquipMoney.Count != 0)
		{
			// The amount is red unless EquipMoney finds every cost affordable. With several
			// entries, the last one's amount stays on the label; an empty cost shows 0.
			foreach(KeyValuePair<int,int> money in define.MountEquipMoney)
			{
				if(EquipMoney(define.MountEquipMoney))
				{
					this.money.text = string.Format("[b][82694F]{0}",money.Value);
				}
				else
				{
					this.money.text = string.Format("[b][FF0000]{0}",money.Value);
				}
			}

		}
		else
		{
			this.money.text = string.Format("[b]{0}",0);
		}
		tidS = new List<IDCount>(ids);
	}
	//判断金币是否满足所需数量；


	public bool EquipMoney(Dictionary<int,int> money)
	{
		bool bol = true;
		PlayerProxy mPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		foreach(KeyValuePair<int,int> r in money)
		{
			if(!mPlayerProxy.PlayerInfoCheck((ErrorCodeWnd.CoinType)r.Key, r.Value))
			{
				bol = false;
				break;
			}
		}
		return bol;
	}
	//合成面板的上装备 合成名称
	void ShowEquipFormula(int tid)
	{
		Item item = DBStore.instance.getItem(tid);
		if(item != null)
		{
			name.text = Game.GetLanguageByKey(item.ItemName);
		}
	}

	int need = 0;
	//合成面板 的装备需要的材料
	void ShowMainFormulaMaterial(int tid,int need)
	{
		Item item = DBStore.instance.getItem(tid);
		if(item != null)
		{
			if(item.CombineRequire.Count != 0)
			{
				ShowFormulaEquip(tid);
				for(int i = 0; i < materialS.Length; i++)
				{
					if(i<item.CombineRequire.Count)
					{
						ShowFormulaMaterial(materialS[i],item.CombineRequire[i].id,item.CombineRequire[i].count);
						materialS[i].gameObject.SetActive(true);
					}
					else
					{
						materialS[i].gameObject.SetActive(false);
					}
				}
				composeObj.gameObject.SetActive(true);
				itemGetObj.gameObject.SetActive(false);
				ShowMaterialRail(item.CombineRequire.Count);
			}
			else
			{
				ShowItemGetWnd(item,need);
			}
		}
	}

	/// <summary>
	/// Lays out 1 to 4 material slots and their connecting rails; any other count leaves the layout
	/// as it was. materialS must hold at least i slots.
	/// </summary>
	public void ShowMaterialRail(int i)
	{
		switch (i) {
		case 1:
			rail1.gameObject.SetActive(false);
			rail2.gameObject.SetActive(false);
			materialS[0].transform . localPosition = new Vector3(-5f,-35f,0);
			break;
		case 2:
			rail1.gameObject.SetActive(true);
			rail2.gameObject.SetActive(true);
			rail1 . SetDimensions(62,4);
			rail2 . SetDimensions(67,4);
			materialS[0].transform . localPosition = new Vector3(-71f,-35f,0);
			materialS[1].transform . localPosition = new Vector3(60f,-35f,0);
			break;
		case 3:
			rail1.gameObject.SetActive(true);
			rail2.gameObject.SetActive(true);
			rail1 . SetDimensions(63,4);
			rail2 . SetDimensions(70,4);
			materialS[0].transform . localPosition = new Vector3(-5f,-35f,0);
			materialS[1].transform . localPosition = new Vector3(-73f,-35f,0);
			materialS[2].transform . localPosition = new Vector3(63f,-35f,0);
			break;
		case 4:
			rail1.gameObject.SetActive(true);
			rail2.gameObject.SetActive(true);
			rail1 . SetDimensions(125,4);
			rail2 . SetDimensions(125,4);
			materialS[0].transform . localPosition = new Vector3(-134f,-35f,0);
			materialS[1].transform . localPosition = new Vector3(-55f,-35f,0);
			materialS[2].transform . localPosition = new Vector3(45f,-35f,0);
			materialS[3].transform . localPosition = new Vector3(118f,-35f,0);
			break;
		}
	}
	/// <summary>
	/// Draws the craft target in mainEquip at 0.7 scale, passing in an existing BtnIcon child when
	/// there is one.
	/// </summary>
	void ShowFormulaEquip(int tid)
	{
		GameObject go = null;
		bool bol = false;
		for(int i = 0; i < mainEquip.transform.childCount; i++)
		{
			GameObject child = mainEquip.transform.GetChild(i).gameObject;
			if(child.name == "BtnIcon")
			{
				go  = Game.GetResourceManager().GetIconByKey(child, tid, IconType.ItemIcon, 10, IconSize.Thick);
				bol = true;
			}
		}
		
		if(!bol)
		{
			go  = Game.GetResourceManager().GetIconByKey(go, tid, IconType.ItemIcon, 10, IconSize.Thick);
		}
		go.name = "BtnIcon";
		go.transform.parent = mainEquip.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one*0.7f;

	}
	/// <summary>
	/// Shows a material icon at 0.6 scale that drills into that material when clicked. The Sum
	/// label reads owned/need: owning 2 of 5 shows 2/5 with the 2 in red, and owning 5 or more
	/// shows no red.
	/// </summary>
	void ShowFormulaMaterial(GameObject go,int tid,int needCount)
	{
		GameObject child= null;
		bool bol = false;
		PlayerBagProxy playerBagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
		for(int i = 0; i < go.transform.childCount; i++)
		{
			GameObject child1 = go.transform.GetChild(i).gameObject;
			if(child1.name == "BtnIcon")
			{
				child  = Game.GetResourceManager().GetIconByKey(child1, tid, IconType.ItemIcon, 10, IconSize.Thick);
				bol = true;
			}
		}
		
		if(!bol)
		{
			child  = Game.GetResourceManager().GetIconByKey(child, tid, IconType.ItemIcon, 10, IconSize.Thick);
		}
		child.name = "BtnIcon";
		child.transform.parent = go.transform;
		child.transform.localPosition = Vector3.zero;
		child.transform.localScale = Vector3.one*0.6f;
		UIEventListener.Get(child).onClick = MSGMaterial;

		GameObject go1 = PublicFunction.GetComponentByLocalPath<Transform>(go,"Sum").gameObject;
		if(playerBagProxy.GetItemCountByID(tid)<needCount)
		{
			go1. GetComponent<UILabel>().text = string.Format("[b][4B2F2D][FF2020]{0}[-]/{1}[-][-]",playerBagProxy.GetItemCountByID(tid),needCount);
		}
		else
		{
			go1. GetComponent<UILabel>().text = string.Format("[b]{0}{1}[-][-]","[4B2F2D]",playerBagProxy.GetItemCountByID(tid)+"/"+needCount);
		}
	}



	/// <summary>
	/// Drills one level down. It takes the recipe of the item at the end of tidS and shows the
	/// clicked icon's id in the next slot with its required count. For example, at depth 0,
	/// clicking a material needed x3 calls ShowEquip(1, id, true, 3).
	/// </summary>
	void MSGMaterial(GameObject go)
	{
		int tid  = tidS[tidS.Count-1].id;
		Item item = DBStore.instance.getItem(tid);
		if(item.CombineRequire.Count != 0)
		{
			for(int i = 0; i < item.CombineRequire.Count ;i++)
			{
				if(item.CombineRequire[i].id ==go.GetComponent<UIIconManager>().tid)
				{
					ShowEquip(index+1,go.GetComponent<UIIconManager>().tid,true,item.CombineRequire[i].count);
				}
			}

		}
	}

	/// <summary>
	/// Breadcrumb click: finds the slot's tid in tidS, with the last match winning. A non-root
	/// entry takes its need from the parent's recipe; the root, or an id not in the path, is
	/// redrawn at slot 0 with need 1.
	/// </summary>
	void MSGEquip(GameObject go)
	{
		int tid =0;
		int.TryParse(go.name,out tid);
		int tidindex = 0;
		int luid = 0;
		for(int i = 0 ; i < tidS.Count;i++)
		{
			if(tidS[i].id == tid)
			{
				tidindex = i;
			}
		}
		if(tidindex != 0)
		{
			luid = tidS[tidindex-1].id;
			Item item = DBStore.instance.getItem(luid);
			IDCount idc = new IDCount();
			if(item.CombineRequire.Count !=0)
			{
				for(int i = 0; i < item.CombineRequire.Count;i++)
				{
					if(item.CombineRequire[i].id == tid)
					{
						idc = item.CombineRequire[i];
						ShowEquip(tidindex,tid,true,item.CombineRequire[i].count);
					}
				}
			}
		}
		else
		{
			luid = tidS[tidindex].id;
			ShowEquip(tidindex,tid,true,1);
		}
	}
	/// <summary>
	/// The panel has two views: composeObj for items that have a recipe, and itemGetObj with
	/// itemGetWnd for items that must be obtained elsewhere.
	/// </summary>
	public GameObject itemGetObj;
	public GameObject composeObj;
	public ItemGetWndComponent itemGetWnd;
	public UILabel itemGetWndName;
	public UILabel itemGetWndValue;

	void ShowItemGetWnd(Item item,int need)
	{
		composeObj.gameObject.SetActive(false);
		itemGetObj.gameObject.SetActive(true);
		itemGetWnd.ShowHeroFragmentWndInfo(item);
		itemGetWndName.text = Game.GetLanguageByKey(item.ItemName);
		PlayerBagProxy playerBagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
		itemGetWndValue.text = string.Format("[b]({0}/{1})",playerBagProxy.GetItemCountByID(item.ItemID),need);
	}
	/// <summary>
	/// Crafts one unit of the current tid. It stops with a prompt if MountEquipContent reports
	/// missing materials, and sends one request once every cost entry passes the gold check.
	/// </summary>
	void MSGCompose(GameObject go)
	{
		CommonDefine define = new CommonDefine();
		define.MountEquipContent(tid,1);
		//坐骑需要的材料
		if(!define.MountEquipContent(tid,1))
		{
			Facade.Instance.SendNotification (UI2EventHandle.ShowPrompt,Game.GetLanguageByKey("MountLackingMaterial"));
			return;
		}

		// Each cost entry is checked as gold, and the first failure returns without sending.
		foreach(KeyValuePair<int,int> money in define.MountEquipMoney)
		{
			if(!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_GOLD,money.Value,false))
			{
				return;
			}
		}
		// Requests one unit of tid. The display is not updated here.
		PlayerBagProxy.SendCombineItem((uint)tid,1,0);
	}

	/// <summary>
	/// Called after a craft. Below the root it steps back to the parent entry tidS[Count-2] with
	/// its stored count, so tidS must then hold at least two entries; the first branch does this
	/// only if the parent's recipe contains the current tid. At the root it redraws the item, plays
	/// both tweens toward the origin and hides this panel when they finish.
	/// </summary>
	public void RefreshEquip(){
		if(index != 0)
		{
			int lastTid  = tidS[tidS.Count-2].id;
			Item item = DBStore.instance.getItem(lastTid);
			if(item.CombineRequire.Count != 0)
			{
				for(int i = 0; i < item.CombineRequire.Count ;i++)
				{
					if(item.CombineRequire[i].id ==tid)
					{
						ShowEquip(index-1,lastTid,true,tidS[tidS.Count-2].count);
					}
				}
				
			}
			else
			{
				ShowEquip(index-1,lastTid,true,tidS[tidS.Count-2].count);
			}
		}
		else
		{
			int lastTid  = tidS[tidS.Count-1].id;
			Item item = DBStore.instance.getItem(lastTid);
			if(item.CombineRequire.Count != 0)
			{
				// A craftable root is shown with need 1, and a leaf with the stored need.
				ShowEquip(index,tid,true,1);
			}else
			{
				ShowEquip(index,tid,true,need);
			}
			equipProperty.GetComponent<TweenPosition>().from = equipProperty.transform.localPosition;
			GetComponent<TweenPosition>().from = transform.localPosition;
			equipProperty.GetComponent<TweenPosition>().to = Vector3.zero;
			GetComponent<TweenPosition>().to = Vector3.zero;
			GetComponent<TweenPosition>().ResetToBeginning();
			equipProperty.GetComponent<TweenPosition>().ResetToBeginning();
			equipProperty.GetComponent<TweenPosition>().PlayForward();
			GetComponent<TweenPosition>().PlayForward();
			GetComponent<TweenPosition>().SetOnFinished(Close);
		}
	}

	void Close(){

		gameObject.SetActive(false);
	}

	/// <summary>
	/// Redraws the current level from the last path entry and its count.
	/// </summary>
	public void RefreshMaterial(){
		ShowEquip(index, tidS[tidS.Count-1].id,true , tidS[tidS.Count-1].count);
	}

}
