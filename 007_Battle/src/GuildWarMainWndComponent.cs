/*
 * Shows the guild-battle map: each of the five 3D city models gets an NGUI label panel, and the
 * panels are moved to follow the models every frame. Each panel is filled from the league-fight
 * self info, which gives the city step, user count, league name and award box. Init must run
 * first: it finds the models, reads selfInfo from the proxy, fills the panels, seeds both
 * countdowns and starts a one-second timer. Clicking a city model goes through MSGCityModel to
 * MSGSeverCityModel, which requests city data, opens the legion shop or shows a warning. The
 * battle-report panel slides in and out with three paired tweens.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using SanGuo.DB;
using SanGuo.Protocol;

public class GuildWarMainWndComponent : MonoBehaviour {
	public GameObject m_closebtn;
	public GameObject m_instructionbtn;
	public GameObject m_rankbtn;
	public GameObject m_rank2btn;
	public GameObject shopBtn;
	public UILabel m_opentime;
	public GameObject cityLabelPar;
	public BottomNavigationComponent navComp;
	public UILegionWarCommonPart mUILegionWarCommonPart;
	public UILabel name;
	public UILabel time;
	Camera m_mainCamera;
	/// <summary>
	/// Offset passed with each city model's transform when projecting it into NGUI coordinates.
	/// </summary>
	Vector2 modelPos = new Vector2(0,45);
	/// <summary>
	/// Index i pairs with cityModelList[i] (scene{i+1}_guildbattle), and each object's name must
	/// parse as an integer city id.
	/// </summary>
	public GameObject[] cityLabelS;
	List<GameObject> cityModelList;

	//战斗数据
	public GameObject[] guildBattleItem;
	public GameObject guildBattlePESPar;
	NGAckSelfInfo selfInfo;
	STCityInfo currentCityInfo;
	/// <summary>
	/// Per-user cooldown counted in timer ticks. While it is nonzero, clicking a city shows a
	/// warning instead of sending a request.
	/// </summary>
	uint dwUserCountDown;

	//战报动画
	public GameObject battlePESEff;
	/// <summary>
	/// Report panel tween endpoints: it moves between org and move, scales between 0.3 and 1, and
	/// fades between 0.4 and 1, taking 0.1 s per tween.
	/// </summary>
	Vector3 org = new Vector3(-325f, 185f, 0f);
	Vector3 move = new Vector3(-290f, 60f, 0f);
	float size = 0.3f;
	float alpha = 0.4f;
	float pTime = 0.1f;
	float mTime = 0.1f;
	float aTime = 0.1f;

	public float ui = 1.1f;

	void Start()
	{
		UIEventListener.Get(shopBtn).onClick = MSGShop;
	}

	//初始化界面
	public void Init()
	{
		// Must come before ShowDiirplateUpdate, which indexes cityModelList by label index.
		FindCityModel();
		ShowDiirplateUpdate();
		// This local shadows the public name field; only the common part's title label is changed
		// and hidden.
		GameObject name = PublicFunction.GetComponentByLocalPath<Transform>(mUILegionWarCommonPart.gameObject, "Top/Title/Label").gameObject;
		name.GetComponent<UILabel>().text = Game.GetLanguageByKey("GuildBattleTitle00018");
		name.SetActive(false);

		// selfInfo has to be set before the label loop, because SetCityModelLabel reads
		// selfInfo.wCity.
		LeagueFightProxy mLeagueFightProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(LeagueFightProxy.NAME) as LeagueFightProxy;
		selfInfo = mLeagueFightProxy.selfInfo;
		for (int i = 0; i < cityLabelS.Length; i ++)
		{
			SetCityModelLabel(cityLabelS[i], i);
		}

		mUILegionWarCommonPart.RefreshSelfInfo();

		// A server value of 10 becomes 12, so clicks stay blocked until 12 timer ticks after Init.
		dwUserCountDown = selfInfo.dwUserCountDown + 2;
		mUILegionWarCommonPart.ActCountDownTime = (int)selfInfo.dwCountDown;

		// Cancelling first keeps repeated Init calls from stacking several timers, which would
		// drain the countdown faster.
		CancelInvoke("fiveSecondRun");
		// The first tick runs immediately, then one follows every 1.0 s.
		InvokeRepeating("fiveSecondRun", 0f, 1.0f);
	}

	/// <summary>
	/// Scales every city label uniformly; for example, 1.1 gives (1.1, 1.1, 1.1).
	/// </summary>
	public void SetUISize(float size)
	{
		for (int i = 0; i < cityLabelS.Length; i ++)
		{
			cityLabelS[i].transform.localScale = Vector3.one * size;
		}
	}

	void fiveSecondRun()
	{
		// dwUserCountDown is unsigned, so this guard stops it at zero instead of wrapping to
		// uint.MaxValue.
		if (dwUserCountDown != 0)
		{
			dwUserCountDown --;
		}
		else
		{
			dwUserCountDown = 0;
		}
	}

	/// <summary>
	/// LateUpdate runs after every Update in the frame, so the labels are placed from the camera as
	/// it stands after that frame's updates.
	/// </summary>
	void LateUpdate(){
		UpdateHandle ();
	}

	//更新广告牌显示
	void UpdateHandle()
	{
		ShowDiirplateUpdate();
	}

	//更新广告牌位置
	void ShowDiirplateUpdate()
	{
		// The camera is looked up by name path on each call; it needs an "AllCamera" object with
		// that child path.
		GameObject allCamera = GameObject.Find("AllCamera");
		m_mainCamera = PublicFunction.GetComponentByLocalPath<Camera>(allCamera, "MajorMoveCamera3/Main Camera").camera;
		
		for (int i = 0; i < cityLabelS.Length; i ++)
		{
			// Projects the model's world position, shifted by modelPos, into label-local
			// coordinates scaled to the UI root height.
			Vector2 pos = Util.CaculateNguiPos(m_mainCamera, cityModelList[i].transform, modelPos, Game.GetUIRootSize().y);
			Vector3 moveToPos = new Vector3(pos.x, pos.y, 0);
			cityLabelS[i].transform.localPosition = moveToPos;
		}
	}


	//找城池模型
	void FindCityModel()
	{
		// The order of the Adds fixes the mapping of indexes 0–4 to scene1–scene5. Objects that
		// Find returns as null are still added, so the indexes stay aligned.
		cityModelList = new List<GameObject>();
		GameObject city1 = GameObject.Find("scene1_guildbattle");
		GameObject city2 = GameObject.Find("scene2_guildbattle");
		GameObject city3 = GameObject.Find("scene3_guildbattle");
		GameObject city4 = GameObject.Find("scene4_guildbattle");
		GameObject city5 = GameObject.Find("scene5_guildbattle");

		cityModelList.Add(city1);
		cityModelList.Add(city2);
		cityModelList.Add(city3);
		cityModelList.Add(city4);
		cityModelList.Add(city5);
	}

	//设置城池上的面片icon信息


	void SetCityModelLabel(GameObject go, int index)
	{
		GameObject typeLabel = PublicFunction.GetComponentByLocalPath<Transform>(go, "EmbattleType").gameObject;
		GameObject numLabel = PublicFunction.GetComponentByLocalPath<Transform>(go, "Num").gameObject;
		GameObject legionLabel = PublicFunction.GetComponentByLocalPath<Transform>(go, "LegionName").gameObject;
		GameObject cityLabel = PublicFunction.GetComponentByLocalPath<Transform>(go, "CityName").gameObject;
		GameObject cityTypeLabel = PublicFunction.GetComponentByLocalPath<Transform>(cityLabel, "CityType").gameObject;
		GameObject shieldIcon = PublicFunction.GetComponentByLocalPath<Transform>(go, "Shield").gameObject;
		GameObject guildBattleIcon = PublicFunction.GetComponentByLocalPath<Transform>(go, "Battle").gameObject;
		GameObject boxIcon = PublicFunction.GetComponentByLocalPath<Transform>(go, "Box").gameObject;

		// byCityId 0 means no server entry matches this label's name. If ids repeat, the last
		// match wins.
		STCityInfo info = new STCityInfo();
		for (int i = 0; i < selfInfo.wCity.Count; i ++)
		{
			if (selfInfo.wCity[i].byCityId == Int32.Parse(go.name))
			{
				info = selfInfo.wCity[i];
			}
		}

		// City is known: every widget is turned on here, then narrowed down by the step and award
		// checks below.
		if (info.byCityId != 0)
		{				
			typeLabel.SetActive(true);
			numLabel.SetActive(true);
			legionLabel.SetActive(true);
			cityLabel.SetActive(true);
			cityTypeLabel.SetActive(true);
			shieldIcon.SetActive(true);
			guildBattleIcon.SetActive(true);
			boxIcon.SetActive(true);

			GuildBattleCity cityConfigInfo = DBStore.instance.getGuildBattleCity(info.byCityId);
			typeLabel.GetComponent<UILabel>().text = embattleTypeLabel(info.byCityStep);
			if (info.byHasDefendAward == (int)GuildBattleCityAwardType.eGBA_NONE)
			{
				boxIcon.SetActive(false);
			}
			else
			{
				boxIcon.SetActive(true);
			}

			typeLabel.SetActive(true);
			numLabel.GetComponent<UILabel>().text = string.Format("[b]{0}", info.dwUserNum);

			GuildProxy mGuildProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
			// The box handler finds its city through the box's parent name, so the box must be a
			// direct child of the label root.
			UIEventListener.Get(boxIcon).onClick = SetBoxRecycItem;
			// Active steps (neither not-started nor ended) show the user count. During city attack
			// the shield shows when the player's guild id equals the defending league id, and the
			// battle icon shows otherwise. In the other active steps the battle icon shows only
			// when byInnerCity is nonzero.
			if (info.byCityStep != (int)GuildBattleCityState.eGBCS_NOT_START && info.byCityStep != (int)GuildBattleCityState.eGBCS_END)
			{
				numLabel.gameObject.SetActive(true);
				if (info.byCityStep == (int)GuildBattleCityState.eGBCS_CITY_ATTACK)
				{
					if (mGuildProxy.lobbyGuildInfo.serverInfo.id == info.dwDefendLegueId)
					{
						shieldIcon.SetActive(true);
						guildBattleIcon.SetActive(false);
					}
					else
					{
						shieldIcon.SetActive(false);
						guildBattleIcon.SetActive(true);
					}
				}
				else
				{
					if (info.byInnerCity == 0)
					{
						shieldIcon.SetActive(false);
						guildBattleIcon.SetActive(false);
					}
					else
					{
						shieldIcon.SetActive(false);
						guildBattleIcon.SetActive(true);
					}
				}
			}
			else
			{
				numLabel.gameObject.SetActive(false);
				shieldIcon.SetActive(false);
				guildBattleIcon.SetActive(false);
				// Not started or ended: the step text is also hidden once the overall countdown is
				// zero.
				if (selfInfo.dwCountDown == 0)
				{
					typeLabel.SetActive(false);
				}
			}
			// With no owning league, placeholder text is shown instead of a name.
			if (CommonDefine.StringNull(info.wLeagueName))
			{
				legionLabel.GetComponent<UILabel>().text = Game.GetLanguageByKey("GuildBattleTitle00001");
			}
			else
			{
				legionLabel.GetComponent<UILabel>().text = string.Format("[b]{0}", info.wLeagueName);
			}
			cityLabel.GetComponent<UILabel>().text = Game.GetLanguageByKey(cityConfigInfo.CityNameLangId);
			// CityType 3, 2 and 1 map to sprites map1, map2 and map3 in reverse order; any other
			// value leaves the sprite unchanged.
			if (cityConfigInfo.CityType == 3)
			{
				cityTypeLabel.GetComponent<UISprite>().spriteName = "SG_UI_BARMY_map1";
			}
			else if (cityConfigInfo.CityType == 2)
			{
				cityTypeLabel.GetComponent<UISprite>().spriteName = "SG_UI_BARMY_map2";
			}
			else if (cityConfigInfo.CityType == 1)
			{
				cityTypeLabel.GetComponent<UISprite>().spriteName = "SG_UI_BARMY_map3";
			}
		}
		else
		{
			// The city id is not in the server list, so only the city-name label stays, showing
			// fixed text.
			typeLabel.SetActive(false);
			numLabel.SetActive(false);
			legionLabel.SetActive(false);
			cityLabel.SetActive(true);
			cityTypeLabel.SetActive(false);
			shieldIcon.SetActive(false);
			guildBattleIcon.SetActive(false);
			boxIcon.SetActive(false);
			cityLabel.GetComponent<UILabel>().text = Game.GetLanguageByKey("GuildBattleTitle00053");
		}
	}

	/// <summary>
	/// Maps a city step to display text. Not-started and ended share one key, and the two inner
	/// steps share another; an unknown step returns an empty string.
	/// </summary>
	public string embattleTypeLabel(int type)
	{
		string str = string.Empty;
		switch (type)
		{
		case (int)GuildBattleCityState.eGBCS_NOT_START:
			str = Game.GetLanguageByKey("GuildBattleTitle00005");
			break;
		case (int)GuildBattleCityState.eGBCS_CITY_ATTACK:
			str = Game.GetLanguageByKey("GuildBattleTitle00003");
			break;
		case (int)GuildBattleCityState.eGBCS_INNER_ATTACK:
			str = Game.GetLanguageByKey("GuildBattleTitle00004");
			break;
		case (int)GuildBattleCityState.eGBCS_END:
			str = Game.GetLanguageByKey("GuildBattleTitle00005");
			break;
		case (int)GuildBattleCityState.eGBCS_INNER_PROTECT:
			str = Game.GetLanguageByKey("GuildBattleTitle00004");
			break;
		}
		return str;
	}

	void onClickRank(GameObject obj)
	{
		// Opens the rank window with personageAll as its data, which GuildWarRankWnd stores as its
		// type and uses when the ranking notification arrives.
		LeagueFightProxy.SendReqLeagueFightRank(2, 0, LeagueFightProxy.SendListType.One);
		Game.GetUIManager().OpenWnd(GuildWarRankWnd.NAME, true, true, LeagueFightProxy.LeagueFightType.personageAll);
	}

	void onClickRank2(GameObject obj)
	{
		Game.GetUIManager().OpenWnd(GuildWarRecordWnd.NAME, true, true);
	}

	public void NoticeNavBtnUpdate(int level)
	{
		// Forwarded only when a navigation component is assigned.
		if (navComp != null)
		{
			navComp.ShowNavUpdate(level);
		}
	}
	
	public void NoticeSpriteUpdate(UpdateSytemType type, int count)
	{
		if (navComp != null)
		{
			navComp.NoticeSpriteUpdate(type, count);
		}
	}

	/// <summary>
	/// Maps a clicked scene model name to label index 0–4, then sends each server city whose id
	/// equals that label's name to MSGSeverCityModel. Unknown names do nothing.
	/// </summary>
	public void MSGCityModel(string name)
	{
		switch (name)
		{
		case "scene1_guildbattle":
			for (int i = 0; i < selfInfo.wCity.Count; i ++)
			{
				if (selfInfo.wCity[i].byCityId == Int32.Parse(cityLabelS[0].name))
				{
					MSGSeverCityModel(selfInfo.wCity[i]);
				}
			}				
			break;
		case "scene2_guildbattle":
			for (int i = 0; i < selfInfo.wCity.Count; i ++)
			{
				if (selfInfo.wCity[i].byCityId == Int32.Parse(cityLabelS[1].name))
				{
					MSGSeverCityModel(selfInfo.wCity[i]);
				}
			}			
			break;
		case "scene3_guildbattle":
			for (int i = 0; i < selfInfo.wCity.Count; i ++)
			{
				if (selfInfo.wCity[i].byCityId == Int32.Parse(cityLabelS[2].name))
				{
					MSGSeverCityModel(selfInfo.wCity[i]);
				}
			}				
			break;
		case "scene4_guildbattle":
			for (int i = 0; i < selfInfo.wCity.Count; i ++)
			{
				if (selfInfo.wCity[i].byCityId == Int32.Parse(cityLabelS[3].name))
				{
					MSGSeverCityModel(selfInfo.wCity[i]);
				}
			}				
			break;
		case "scene5_guildbattle":
			for (int i = 0; i < selfInfo.wCity.Count; i ++)
			{
				if (selfInfo.wCity[i].byCityId == Int32.Parse(cityLabelS[4].name))
				{
					MSGSeverCityModel(selfInfo.wCity[i]);
				}
			}				
			break;
		}
	}

	/// <summary>
	/// Three outcomes. In active steps a request goes out only once the cooldown is zero: city
	/// attack requests city info, and inner attack or inner protect requests inner-city info. Not
	/// started opens that city's legion shop. Ended shows a warning.
	/// </summary>
	void MSGSeverCityModel(STCityInfo info)
	{
		if (info.byCityStep != (int)GuildBattleCityState.eGBCS_NOT_START && info.byCityStep != (int)GuildBattleCityState.eGBCS_END)
		{
			if (dwUserCountDown == 0)
			{
				if (info.byCityStep == (int)GuildBattleCityState.eGBCS_CITY_ATTACK)
				{
					LeagueFightProxy.SendReqCityInfo(info.byCityId);
				}
				if (info.byCityStep == (int)GuildBattleCityState.eGBCS_INNER_PROTECT || info.byCityStep == (int)GuildBattleCityState.eGBCS_INNER_ATTACK)
				{
					LeagueFightProxy.SendReqInnerCityInfo(info.byCityId);
				}
			}
			else
			{
				((CALNEREN.Interfaces.INotifier)CALNEREN.Patterns.Facade.Instance).SendNotification(Notifications.NOTIFACATION_WARNING_STRING, Game.GetLanguageByKey("GuildBattleDes00002", dwUserCountDown));
			}
		}
		//军团商店
		else if (info.byCityStep == (int)GuildBattleCityState.eGBCS_NOT_START)
		{
			// The shop type is set before the window opens, and isRecvData is cleared before the
			// shop data is requested.
			PlayerShopWnd.mTypeSign = DBStore.instance.getGuildBattleCity(info.byCityId).Shop;
			Game.GetUIManager().OpenWnd(PlayerShopLegionWnd.NAME, true, true, null, EUILayer.MaxLayer);
			MallProxy mMallProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
			if (mMallProxy != null)
			{
				mMallProxy.isRecvData = false;
				mMallProxy.SendShopDatasItems();
			}
		}
		else
		{
			((CALNEREN.Interfaces.INotifier)CALNEREN.Patterns.Facade.Instance).SendNotification(Notifications.NOTIFACATION_WARNING_STRING, Game.GetLanguageByKey("GuildBattleDes00008"));
		}
	}

	void SetBoxRecycItem(GameObject go)
	{
		// Resolves the city from the clicked box's parent name, opens its configured shop and
		// keeps the city in currentCityInfo for MSGBox.
		for (int i = 0; i < selfInfo.wCity.Count; i ++)
		{
			if (selfInfo.wCity[i].byCityId == Int32.Parse(go.transform.parent.name))
			{
				PlayerShopWnd.mTypeSign = DBStore.instance.getGuildBattleCity(selfInfo.wCity[i].byCityId).Shop;
				Game.GetUIManager().OpenWnd(PlayerShopLegionWnd.NAME, true, true, null, EUILayer.MaxLayer);
				MallProxy mMallProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
				if (mMallProxy != null)
				{
					mMallProxy.isRecvData = false;
					mMallProxy.SendShopDatasItems();
				}
				currentCityInfo = selfInfo.wCity[i];
			}
		}

	}

	/// <summary>
	/// Fills the recycling proxy with the city's conquer awards and a status text, registers MSGBox
	/// as the bag callback, then opens the tip window. The list is cleared first so rewards from an
	/// earlier city do not remain.
	/// </summary>
	void SetBoxRecyc(STCityInfo info)
	{
		RecyclingProxy mRecyclingProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
		PlayerBagProxy.mCallback = MSGBox;

		GuildBattleCity info1 = DBStore.instance.getGuildBattleCity(info.byCityId);
		mRecyclingProxy.mRecyclingGoodsList.Clear();
		if (info.byHasDefendAward == (int)GuildBattleCityAwardType.eGBA_NONE)
		{
			mRecyclingProxy.mRecyclingGoodsLabelText = Game.GetLanguageByKey("没有奖励");
		}
		else if (info.byHasDefendAward == (int)GuildBattleCityAwardType.eGBA_ASSIGN)
		{
			mRecyclingProxy.mRecyclingGoodsLabelText = Game.GetLanguageByKey("GuildFlagUI0019");
		}
		else
		{
			mRecyclingProxy.mRecyclingGoodsLabelText = Game.GetLanguageByKey("已经领取奖励");
		}

		for (int i = 0; i < info1.ConquerAward.Count; i ++)
		{
			HeroBaseInfo.RecycleItem mRecycleItem = new HeroBaseInfo.RecycleItem();
			mRecycleItem.tid = info1.ConquerAward[i].id;
			mRecycleItem.count = info1.ConquerAward[i].count;
			mRecyclingProxy.mRecyclingGoodsList.Add(mRecycleItem);
		}
		PlayerBagProxy.CampResSign = false;
		Game.GetUIManager().OpenWnd(PlayerBagTipWnd.NAME, true, false);
	}

	void MSGBox()
	{
		// Only an award in the assign state is claimed, using the city stored by SetBoxRecycItem.
		if (currentCityInfo.byHasDefendAward == (int)GuildBattleCityAwardType.eGBA_ASSIGN)
		{
			LeagueFightProxy.SendReqAwardDefend(currentCityInfo.byCityId);
		}
	}

	//军团商店回调
	void MSGShop(GameObject go)
	{

		// Uses a fixed shop type here, not one taken from a city's config.
		PlayerShopWnd.mTypeSign = 8;
		Game.GetUIManager().OpenWnd(PlayerShopLegionWnd.NAME, true, true, null, EUILayer.MaxLayer);
		MallProxy mMallProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
		if (mMallProxy != null)
		{
			mMallProxy.isRecvData = false;
			mMallProxy.SendShopDatasItems();
		}
	}

	//战报动画回调

	void MSGBattlePES(GameObject go)
	{
		// Resets all three tweens and plays them forward: fade 0.4→1, position org→move, scale
		// 0.3→1.
		guildBattlePESPar.SetActive(true);

		TweenAlpha tw = battlePESEff.GetComponent<TweenAlpha>(); 
		TweenPosition tp = battlePESEff.GetComponent<TweenPosition>(); 
		TweenScale ts = battlePESEff.GetComponent<TweenScale>(); 
		tw.ResetToBeginning();
		tp.ResetToBeginning();
		ts.ResetToBeginning();

		tw.to = 1;
		tw.from = alpha;
		tw.duration = aTime;
		tw.PlayForward();
		
		tp.to = move;
		tp.from = org;
		tp.duration = pTime;
		tp.PlayForward();
		
		ts.to = Vector3.one;
		ts.from = Vector3.one * size;
		ts.duration = mTime;
		ts.PlayForward();
	}

	/// <summary>
	/// Sets alpha on each direct child widget; child labels get an outline only at full opacity
	/// (value &gt;= 1).
	/// </summary>
	void SetStarUpBtnAlpha(float value, GameObject btn)
	{
		for (int i = 0; i < btn.transform.childCount; i ++)
		{
			GameObject go = btn.transform.GetChild(i).gameObject;	
			if (go.GetComponent<UIWidget>() != null)
			{
				go.GetComponent<UIWidget>().alpha = value;
				if (go.GetComponent<UILabel>() != null)
				{
					if (value >= 1)
					{
						go.GetComponent<UILabel>().effectStyle = UILabel.Effect.Outline;
					}
					else
					{
						go.GetComponent<UILabel>().effectStyle = UILabel.Effect.None;
					}
				}
			}
		}
	}

	/// <summary>
	/// Plays the open tweens in reverse, then hides the panel after pTime so it disappears when the
	/// slide ends.
	/// </summary>
	void MSGClosePES(GameObject go)
	{
		TweenAlpha tw = battlePESEff.GetComponent<TweenAlpha>(); 
		TweenPosition tp = battlePESEff.GetComponent<TweenPosition>(); 
		TweenScale ts = battlePESEff.GetComponent<TweenScale>(); 
		tw.ResetToBeginning();
		tp.ResetToBeginning();
		ts.ResetToBeginning();
		
		tw.to = alpha;
		tw.from = 1;
		tw.duration = aTime;
		tw.PlayForward();
		
		tp.to = org;
		tp.from = move;
		tp.duration = pTime;
		tp.PlayForward();
		
		ts.to = Vector3.one * size;
		ts.from = Vector3.one;
		ts.duration = mTime;
		ts.PlayForward();

		Invoke("ClosePES", pTime);
	}

	void ClosePES()
	{
		guildBattlePESPar.SetActive(false);
	}

	void ShowGuildBattlePES(List<STCityInfo> infoList)
	{
		// Entry i fills guildBattleItem[i], so list order decides the row order.
		for (int i = 0; i < infoList.Count; i ++)
		{
			ShowGuilBattleItem(i, infoList[i]);
		}
	}
	
	void ShowGuilBattleItem(int index, STCityInfo info)
	{
		// An id of 0 hides that row.
		if (info.byCityId != 0)
		{
			guildBattleItem[index].SetActive(true);
			
			UISprite icon = PublicFunction.GetComponentByLocalPath<UISprite>(guildBattleItem[index], "Icon");
			GuildBattleCity cfg = DBStore.instance.getGuildBattleCity(info.byCityId);
			if (cfg.CityType == 3)
			{
				icon.spriteName = "SG_UI_BARMY_map1";
			}
			else if (cfg.CityType == 2)
			{
				icon.spriteName = "SG_UI_BARMY_map2";
			}
			else if (cfg.CityType == 1)
			{
				icon.spriteName = "SG_UI_BARMY_map3";
			}
			
			UILabel nameLabel = PublicFunction.GetComponentByLocalPath<UILabel>(guildBattleItem[index], "Name");
			nameLabel.text = Game.GetLanguageByKey(cfg.CityNameLangId);
			
			UILabel typeLabel = PublicFunction.GetComponentByLocalPath<UILabel>(guildBattleItem[index], "Type");
			if (info.byCityStep == (int)GuildBattleCityState.eGBCS_CITY_ATTACK)
			{
				// City attack uses one text color and every other step uses another.
				typeLabel.color = new Color32(0xFE, 0x69, 0x2E, 0xFF);
			}
			else
			{
				typeLabel.color = new Color32(0xB5, 0xEF, 0x62, 0xFF);
			}
			typeLabel.text = embattleTypeLabel(info.byCityStep);
			
			UILabel numLabel = PublicFunction.GetComponentByLocalPath<UILabel>(guildBattleItem[index], "Num");
			numLabel.text = string.Format("[b]{0}", info.dwUserNum);
			
			UILabel hpLabel = PublicFunction.GetComponentByLocalPath<UILabel>(guildBattleItem[index], "HP");
			// Multiplying before dividing keeps integer precision: 750 of 1000 gives 75%, whereas
			// 750/1000*100 would give 0.
			hpLabel.text = string.Format("[b]{0}%", info.dwGateCurrenHp * 100 / info.dwGateMaxHp);

		}
		else
		{
			guildBattleItem[index].SetActive(false);
		}
	}

	/// <summary>
	/// Sets alpha on the button's own widget only and sets the effect style of every child label to
	/// None.
	/// </summary>
	void SetUpBtnAlpha(float value, GameObject btn)
	{
		if (btn.GetComponent<UIWidget>() != null)
		{
			btn.GetComponent<UIWidget>().alpha = value;
		}
		for (int i = 0; i < btn.transform.childCount; i ++)
		{
			GameObject go = btn.transform.GetChild(i).gameObject;	
			if (go.GetComponent<UIWidget>() != null && go.GetComponent<UILabel>() != null)
			{
				if (value >= 1)
				{
					go.GetComponent<UILabel>().effectStyle = UILabel.Effect.None;
				}
				else
				{
					go.GetComponent<UILabel>().effectStyle = UILabel.Effect.None;
				}
			}
		}
	}
}
