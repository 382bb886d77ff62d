/*
 * Runs a draw screen where the player spends vouchers or diamonds to throw arrows at a round of
 * slots and collects the reward behind each slot that is hit. Start reads table costs and either
 * asks TalentChooseCardProxy for the round's base info or, when PlayerPrefs hold a finished round,
 * rebuilds that round from saved data. The public methods ShowMainWnd, RefreshResetShow and
 * ReturnAckChooseCard read the proxy's base info, reset and draw results and redraw the window. A
 * draw result is handed to TalentChooseCardSceneComp.DoActionArchery, which calls OnceBack or
 * ContinueBack so that costs, remaining-draw markers and the result strip are refreshed. The scene
 * component is looked up in Update, and ResetSign defers marking hit slots until it is found. The
 * counters remainingShootingCount, vouchersCount and curTalentCoin and the list lastListData are
 * shared by every handler, and the round is persisted under keys prefixed with the player's user
 * ID.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SanGuo.DB;
using ProtoBuf;
using SanGuo.Protocol;
using CALNEREN.Patterns;

/// <summary>
/// Attach to the window root; every public GameObject and label below must be assigned in the
/// editor, because the code dereferences them without null checks.
/// </summary>
public class TalentChooseCardWndComponent : MonoBehaviour 
{
	//==================================================
	// 编辑器设置
	//==================================================
	public GameObject closeBtn;
	public GameObject main;
	/// <summary>
	/// Shows the talent coin total, either from playerBaseInfo or from the saved value when a
	/// finished round is restored.
	/// </summary>
	public UILabel talentCoin;
	public UILabel silver;
	public UILabel diamond;
	public GameObject instructionsBtn;
	public GameObject shopBtn;
	public GameObject resetBtn;
	public GameObject shootingBtn;
	public GameObject continuousShootingBtn;
	public GameObject confirmPanel_CloseBtn;
	public GameObject confirmPanel_Cancel;
	public GameObject confirmPanel_Sure;
	/// <summary>
	/// Its activeSelf is the switch OnClickResetBtn reads to choose between a free reset and a paid
	/// one, and RefreshResetBtn sets it from the server's remaining free-reset count.
	/// </summary>
	public GameObject freeReset;
	public UILabel confirmPanel_DiamondCount;
	public UILabel resetCost;

	public UILabel shooting_OnceCost;
	public UILabel shooting_ContinuousCost;
	/// <summary>
	/// These cost-type sprites switch between SHOOTING_ICON and the voucher item's icon, and they
	/// are enlarged and spun while the player holds vouchers.
	/// </summary>
	public UISprite shooting_OnceCostType;
	public UISprite shooting_ContinuousCostType;

	public GameObject confirmPanel;

	public GameObject showResults;

	//剩余抽卡数
	public UIGrid shootingGrid;

	/// <summary>
	/// leftObj and rightObj hold the normal draw controls, and they are swapped with continuousBtn
	/// once a round is fully used.
	/// </summary>
	public GameObject leftObj;
	public GameObject rightObj;
	
	public GameObject continuousBtn;

	/// <summary>
	/// Shows the coins won by the latest draw, numm times onceTalentCoin, and stays hidden while
	/// that product is zero.
	/// </summary>
	public UILabel coin;

	//获取到的投壶飞箭的数量
	public List<GameObject> awradObjList = new List<GameObject>();

	//已被抽中的object s
	public List<GameObject> selectedObjList = new List<GameObject>();



	//==================================================
	// 其他
	//==================================================
	//本次抽卡获得的奖励数据
	private List<TExtGiftRwd> mListData = new List<TExtGiftRwd>();

	//金币钻石道具更新相关
	ErrorCodeWnd.ItemCoinCollect itemCoinCollect = new ErrorCodeWnd.ItemCoinCollect();

	/// <summary>
	/// Reassigned by ShowMainWnd, RefreshResetShow and ReturnAckChooseCard, so it always refers to
	/// the proxy whose data was last displayed.
	/// </summary>
	public TalentChooseCardProxy talentProxy;

	private PlayerProxy playerProxy;

	private List<GameObject> objlist = new List<GameObject>();

	//每轮可抽取次数
	private int allShootingCount = 5;

	//重置按钮是否可点击，防止连续点击
	private bool isContinousReset = true;

	//当前拥有的天赋币数量
	private int curTalentCoin = 0;

	//剩余次数
	private int remainingShootingCount = 0;

	//抵金券数量
	private int vouchersCount = 0;

	//单抽需要消耗的钻石数
	private int onceConsume = 0;

	//单次抽中获得的投壶飞镖数
	private int onceTalentCoin = 0;

	//投壶飞镖的类型
	private int talentCointType = 0;

	//连抽需要消耗的钻石数
	private int continuousConsume = 0;

	//投壶表基础数据
	private TalentBase talentChooseCardOnceDrawConsume;

	//当前返回的抽出了多少张奖票
	int numm = 0;

	/// <summary>
	/// Set to 1 by a single draw and 2 by the continuous draw before the request is sent, and
	/// ReturnAckChooseCard uses it to tell a one-award continuous result from a single draw.
	/// </summary>
	int chooseType = 0;

	//是否是点击继续抽取触发的重置
	public bool isOnClickResetBtn_automatic = false;

	//抵金券id
	public int VouchersID;

	//数据是否已经相应完成
	bool isRestDataCom = false;

	//是否是手动的重置
	public bool isOnClickRestBtn_manual = false;

	//是否是显示上一次的界面
	bool isShowContinous = false;

	/// <summary>
	/// Both fields are captured in RefreshShootingCost so that the repeating rotation callbacks
	/// know which cost sprite to spin.
	/// </summary>
	GameObject OneChooseObj;
	GameObject TenChooseObj;

	/// <summary>
	/// Sprite name shown as the cost type when the draw is paid with diamonds.
	/// </summary>
	private const string SHOOTING_ICON = "Icon_1";

	// Use this for initialization
	void Start () 
	{
		// Stays hidden until a draw actually yields coins, and ShowCoin turns it on.
		coin.gameObject.SetActive (false);

		// With numm at zero, the ShowCoin call below leaves the coin label hidden.
		numm = 0;

		ShowCoin ();

		Game.GetAudioManager ().PlayBackgroundMusic (303);

        // When the window was reached by a jump, other windows are hidden here, and
        // FadeInSceneLoadingEnd shows them again on close.
        if (MainSceneWnd.IsFromJump)
        {
            Game.GetUIManager().HideAllWndExceptTopAndTalentChoose();
        }

		//基础数据初始化
		playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // Must be set before loadLocalData, because every PlayerPrefs key is prefixed with this
        // user ID so that accounts on one device keep separate rounds.
        playerIDStr = playerProxy.playerBaseInfo.userID.ToString();

		talentProxy = Facade.Instance.RetrieveProxy (TalentChooseCardProxy.NAME) as TalentChooseCardProxy;
		isContinousReset = true;

		//添加点击事件
		addEventListener();

		//设置确认界面数据显示钻石数量
		setConfirmPanel ();
        // Value2 of this row is the diamond price of one draw, and the continuous price is later
        // derived from it as the unit price times the number of draws still to pay.
        talentChooseCardOnceDrawConsume = DBStore.instance.getTalentBase(TalentCfg.CARD_ALLCONSUME);
		onceConsume = talentChooseCardOnceDrawConsume.Value2;            //单抽需要消耗的钻石数

        TalentBase talentChooseCardOnceDrawHintInfo = DBStore.instance.getTalentBase(TalentCfg.CARD_ALLPROPORTION);
		// Coins credited per award, which ShowCoin and SetAndSaveLocalData multiply by the number
		// of awards.
		onceTalentCoin = talentChooseCardOnceDrawHintInfo.Value2;		//生成的卡券的数量
		talentCointType = talentChooseCardOnceDrawHintInfo.Value1;       //卡券的类型

		//初始化飞镖里面需要用到的对象
		initAwardObjList ();

		//初始化所有投壶的picture对象
		for(int i = 0;i<selectedObjList.Count;i++)
		{
			// Every hit marker starts hidden and is re-enabled only from proxy data or saved data.
			selectedObjList[i].SetActive(false);
		}

		//隐藏下面一排的小框
		setHiddenResultsPanel ();

        // Has to run before initBtnShow and the branch below, because it decides isShowContinous
        // and may fill lastListData and curTalentCoin.
        loadLocalData();

		initBtnShow ();

		// A round that is not saved as finished is fetched from the server, while a finished round
		// is redrawn from PlayerPrefs without a request.
		if (!isShowContinous) 
		{
			talentProxy.SendReqTalentChooseCardBaseInfo ();
		} 
		else 
		{
			//刷新玩家钻石
			RefreshPlayerDiamond();
			//计算显示当前有的钱
			PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
			PlayerBaseInfo data = playerProxy.playerBaseInfo;
			// Writes the saved coin total back into the shared player info, so that later
			// RefreshTalentCoin calls show the same number.
			data.talentCoin = curTalentCoin;
			//显示当前拥有的金币数 原始数据
			talentCoin.text = string.Format("{0}{1}","[b]",curTalentCoin.ToString());

			//显示上一次已经选择的图片
			ShowLastResultsPanel();
		}
	}

	/// <summary>
	/// Redraws the result strip from the saved lastListData: each entry's id names the child paths
	/// "{id}/Num" and "{id}/pic", and status 1 darkens the icon and re-enables the slot's hit
	/// marker.
	/// </summary>
	void ShowLastResultsPanel()
	{
		PlayShowResultsPanel ();

		foreach(var arr in lastListData)
		{
			PublicFunction.GetComponentByLocalPath<UILabel>(showResults.gameObject,string.Format("{0}/Num",arr.id ) ).text=string.Format("[b]×{0}", arr.ic.count);
			
			SetPic(PublicFunction.GetComponentByLocalPath<Transform>(showResults.gameObject,string.Format("{0}/pic",arr.id ) ).gameObject,(int)arr.ic.id,20,IconType.ItemIcon,(int)arr.status);
			
			if (arr.status == 1)
			{
				selectedObjList[(int)arr.id-1].SetActive(true);
			}
		}
	}


	//初始化按钮状态
	void initBtnShow()
	{
		isShowContinousBtn (isShowContinous);
	}

	//读取本地数据
    private string playerIDStr = string.Empty;
    /// <summary>
    /// A stored flag of 1 turns continuous mode on and -1 turns it off, while 0, which
    /// PlayerPrefs.GetInt returns for a missing key, leaves the field as it is. In continuous mode
    /// exactly eight entries are read, and an index that was never saved comes back with all fields
    /// zero.
    /// </summary>
    private void loadLocalData()
	{
		if (PlayerPrefs.GetInt(playerIDStr + "isShowContinous") != 0)
		{
			isShowContinous = PlayerPrefs.GetInt(playerIDStr + "isShowContinous") == -1 ? false : true;
		}

		if (isShowContinous) {
			for (int i = 0;i < 8;i++)
			{
				TExtractGiftItem arr = new TExtractGiftItem();
				arr.id =(uint)PlayerPrefs.GetInt(string.Format(playerIDStr + "lastListData[{0}].id",i ));
				arr.status =(uint)PlayerPrefs.GetInt(string.Format(playerIDStr + "lastListData[{0}].status",i ));
				arr.ic = new IdCount ();
				arr.ic.id=(uint)PlayerPrefs.GetInt(string.Format(playerIDStr + "lastListData[{0}].ic.id",i ));
				arr.ic.count=(uint)PlayerPrefs.GetInt(string.Format(playerIDStr + "lastListData[{0}].ic.count",i ));
				lastListData.Add(arr);
			}

			curTalentCoin = PlayerPrefs.GetInt(playerIDStr + "lastTalentCoin");
		}

	}


	//保存数据
	public void saveLocalData()
	{
		PlayerPrefs.SetInt(playerIDStr + "isShowContinous",isShowContinous?1:-1);
		PlayerPrefs.SetInt(playerIDStr + "lastTalentCoin",TalentChooseCardWnd.lastTalentCoin);

		for (int i = 0; i < lastListData.Count; i++)
		{
			PlayerPrefs.SetInt(string.Format(playerIDStr + "lastListData[{0}].id",i ),(int)lastListData[i].id);
			PlayerPrefs.SetInt(string.Format(playerIDStr + "lastListData[{0}].status",i ),(int)lastListData[i].status);
			PlayerPrefs.SetInt(string.Format(playerIDStr + "lastListData[{0}].ic.id",i ),(int)lastListData[i].ic.id);
			PlayerPrefs.SetInt(string.Format(playerIDStr + "lastListData[{0}].ic.count",i ),(int)lastListData[i].ic.count);
		}
	}

	//显示继续抽取的按钮界面
	void isShowContinousBtn(bool show)
	{
		if (show)
		{
			leftObj.SetActive(false);
			rightObj.SetActive(false);
			continuousBtn.SetActive(true);
		}
		else
		{
			leftObj.SetActive(true);
			rightObj.SetActive(true);
			continuousBtn.SetActive(false);
		}
	}

	//飞镖表现需要用到的对象
	void initAwardObjList()
	{
		for(int i = 0;i<awradObjList.Count;i++)
		{
			var tweenColor = awradObjList[i].GetComponent<TweenColor>();
			var tweenScale = awradObjList[i].GetComponent<TweenScale>();
			
			if(tweenColor!=null)
			{
				tweenColor.enabled = false;
			}
			if(tweenScale!=null)
			{
				tweenScale.enabled = false;
			}
		}
	}

	/// <summary>
	/// The confirm panel starts hidden, and its label shows the reset price from CARD_REST Value2,
	/// the same row RefreshResetBtn and OnClickConfirmPanel_Sure read.
	/// </summary>
	void setConfirmPanel()
	{
		confirmPanel.SetActive (false);

		//设置确认重置按钮上的钻石消耗数量
        TalentBase talentReset = DBStore.instance.getTalentBase(TalentCfg.CARD_REST);
		confirmPanel_DiamondCount.text = string.Format("{0}{1}","[b]",talentReset.Value2);
	}

	//点击界面的时候显示主界面
	public void ShowMainWnd(TalentChooseCardProxy talentCardinfo)
	{
		numm = 0;

		ShowCoin ();

		talentProxy = talentCardinfo;
		int usedcount = (int)talentProxy.mNGAckTalentChooseCardBaseInfo.usedcount;
		remainingShootingCount = (allShootingCount - usedcount);
		curTalentCoin = (int)talentProxy.mNGAckTalentChooseCardBaseInfo.exgiftscore;
		showMainPanel ();
	}

	//显示主界面数据
	void showMainPanel()
	{
		//是否已经拥有了抵金券
		IsHaveVouchers ();

		//设置所有数据的显示
		RefreshUse ();

		//显示界面获得的数据
		ShowResultsPanel ();
		if (mTalentChooseCardSceneComp != null) 
		{
            lastListData.Clear();
			foreach(var arr in talentProxy.mTalentChooseCardBaseList.Values)
			{
                lastListData.Add(arr);
				if (arr.status == 1)
				{
					mTalentChooseCardSceneComp.ArrowFly((int)arr.id);
					// The offset is added to the current position, so each call moves the marker
					// by mVector3Ram[id] again.
					selectedObjList[(int)arr.id-1].transform.localPosition += mTalentChooseCardSceneComp.mVector3Ram[(int)arr.id];
					selectedObjList[(int)arr.id-1].SetActive(arr.status <= 0 ? false : true);
				}
			}
		}
		else
		{
			ResetSign = true;
		}
	}




	//重置做了的操作
	//只能是非自动点击继续抽取才能触发的
	public void RefreshResetShow(TalentChooseCardProxy talentCardinfo)
	{
		numm = 0;

		ShowCoin ();

		isOnClickResetBtn_automatic = false;

		isShowContinousBtn (false);

		talentProxy = talentCardinfo;
		int usedcount = (int)talentProxy.mNGAckTalentChooseCardBaseInfo.usedcount;
		remainingShootingCount = (allShootingCount - usedcount);

		//是否已经拥有了抵金券
		IsHaveVouchers ();

		//设置所有数据的显示
		RefreshUse ();

		//刷新UI层
		if (mTalentChooseCardSceneComp != null) 
		{
			initselectedObj();
		}
		else
		{
			ResetSign = true;
		}
		
		PlayShowResultsPanel ();

		//清除投壶，投壶飞镖开始播放
		if (mTalentChooseCardSceneComp != null)
		{
			mTalentChooseCardSceneComp.ClearAllArchery();
		}
		
		// StartPlay hides every hit marker before fading the icons, including any marker enabled
		// above.
		StartPlay ();

		if (isOnClickRestBtn_manual) 
		{
			isOnClickRestBtn_manual = false;
		}
	}

    /// <summary>
    /// Rebuilds lastListData from the proxy's slot list and flies an arrow into each slot with
    /// status 1; it requires mTalentChooseCardSceneComp to be non-null.
    /// </summary>
    void initselectedObj()
    {
        lastListData.Clear();
        foreach (var arr in talentProxy.mTalentChooseCardBaseList.Values)
        {
            lastListData.Add(arr);
            if (arr.status == 1)
            {
                mTalentChooseCardSceneComp.ArrowFly((int)arr.id);
                selectedObjList[(int)arr.id - 1].transform.localPosition += mTalentChooseCardSceneComp.mVector3Ram[(int)arr.id];
                selectedObjList[(int)arr.id - 1].SetActive(arr.status <= 0 ? false : true);
            }
        }
    }


	/// <summary>
	/// Hides all markers and fades the award icons out. The coroutine refills the strip after the
	/// 0.2 s fade-out, so the new icons appear only once the old ones are invisible.
	/// </summary>
	void StartPlay()
	{
		for (int i = 0; i < selectedObjList.Count; i++)
		{
			selectedObjList[i].SetActive(false);
		}
		PlayHidden ();
		StartCoroutine (ResetAward());
	}

	/// <summary>
	/// Each icon goes from opaque to transparent white over 0.2 s, and ResetToBeginning lets a
	/// tween that already ran play again.
	/// </summary>
	void PlayHidden()
	{
		for (int i = 0;i<awradObjList.Count ;i++) 
		{
			var tweenColor = awradObjList[i].GetComponent<TweenColor>();
			tweenColor.ResetToBeginning();
			tweenColor.from = new Color32(255,255,255,255);
			tweenColor.to = new Color32(255,255,255,0);
			tweenColor.duration = 0.2f;
			tweenColor.enabled = true;
			tweenColor.PlayForward();  
		}
	}
	
	IEnumerator ResetAward()
	{
		yield return new WaitForSeconds(0.2f);
		ShowResultsPanel ();
		PlayShowTween ();

	}

	/// <summary>
	/// Alpha returns almost at once (0.01 s) while the scale tween runs for 0.2 s, so the icons pop
	/// in at full opacity.
	/// </summary>
	void PlayShowTween()
	{
		for (int i = 0;i<awradObjList.Count ;i++) 
		{
			var tweenColor = awradObjList[i].GetComponent<TweenColor>();
			tweenColor.ResetToBeginning();
			tweenColor.from = new Color32(255,255,255,0);
			tweenColor.to = new Color32(255,255,255,255);
			tweenColor.duration = 0.01f;
			tweenColor.enabled = true;
			tweenColor.PlayForward();  
			
			var tweenScale = awradObjList[i].GetComponent<TweenScale>();
			tweenScale.ResetToBeginning();
			tweenScale.duration = 0.2f;
			tweenScale.enabled = true;
			tweenScale.PlayForward();  
		}
	}

	/// <summary>
	/// Stops the scale tweens and forces scale 1, so continuous results start from a known size.
	/// </summary>
	void initTweenScale()
	{
		for (int i = 0; i < awradObjList.Count; i++) 
		{
			var tweenScale = awradObjList[i].GetComponent<TweenScale>();
			tweenScale.enabled = false;
			awradObjList[i].transform.localScale = new Vector3(1f,1f,1f);
		}
	}

	//是否有抵金券
	public void IsHaveVouchers() 
	{
		var playerBagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        var talentBase = DBStore.instance.getTalentBase(TalentCfg.CARD_DJQID);
		VouchersID = talentBase.Value1;

		vouchersCount = 0;
		foreach( var packItem in playerBagProxy.packItems.Values)
		{
			if(packItem.clientInfo!=null)
			{
				if(packItem.clientInfo.ItemID == VouchersID)
				{
					vouchersCount = playerBagProxy.GetItemCountByID(VouchersID);
				}
			}
		}
	}

	//设置下面的结果显示
	void ShowResultsPanel()
	{
		//设置表现
		PlayShowResultsPanel ();

		//设置值
		foreach(var arr in talentProxy.mTalentChooseCardBaseList.Values)
		{
			PublicFunction.GetComponentByLocalPath<UILabel>(showResults.gameObject,string.Format("{0}/Num",arr.id) ).text=string.Format("[b]×{0}", arr.ic.count);
			
			SetPic(PublicFunction.GetComponentByLocalPath<Transform>(showResults.gameObject,string.Format("{0}/pic",arr.id ) ).gameObject,(int)arr.ic.id,20,IconType.ItemIcon,(int)arr.status);
		}
	}

	/// <summary>
	/// Reuses a child named "BtnIcon" when the slot already has one; otherwise it asks the resource
	/// manager with a null object. The icon is then reparented, centred, scaled to 0.6 and renamed
	/// "BtnIcon", so the next call and the award-flying code find it by that path. status 1 darkens
	/// it, and a click opens the item tip.
	/// </summary>
	GameObject SetPic(GameObject objs, int id, int ph, IconType icon, int status)
	{
		
		bool IsEquip = false;
		
		GameObject prefab = null;
		
		Transform objT = objs.transform;
		for(int i=0; i<objT.childCount; i++)
		{
			GameObject btnGameObject = objT.GetChild(i).gameObject;
			if(btnGameObject.name == "BtnIcon")
			{
				prefab=Game.GetResourceManager().GetIconByKey(btnGameObject, id, icon, ph, IconSize.Fine);
				IsEquip = true;
			}
		}
		
		if(IsEquip==false)
		{
			prefab=Game.GetResourceManager().GetIconByKey(prefab, id, icon, ph, IconSize.Fine);
		}
		
		UISprite _icon = prefab.GetComponent<UIIconManager>().icon;
		RefreshState(_icon,status);
		UISprite IconFrame = prefab.GetComponent<UIIconManager>().IconFrame;
		RefreshState(IconFrame,status);
		UISprite heroDebris = prefab.GetComponent<UIIconManager>().heroDebris;
		RefreshState(heroDebris,status);
		
		prefab.transform.parent=objs.transform;
		prefab.transform.localPosition=Vector3.zero;
		prefab.transform.localEulerAngles=Vector3.zero;
		prefab.transform.localScale=new Vector3(0.6f,0.6f,0.6f);
		prefab.name="BtnIcon";
		prefab.GetComponent<BoxCollider>().enabled=true;
		UIEventListener lister = UIEventListener.Get(prefab.gameObject);
		lister.onClick = DealClickUIButton;
		return prefab;
	}
	
	/// <summary>
	/// Blacks out only sprites that are active and belong to a hit slot (status 1); any other
	/// status leaves the color as it is.
	/// </summary>
	void RefreshState(UISprite sprite,int status)
	{
		if(sprite.gameObject.activeSelf && status == 1)
		{
			sprite.color = new Color(0f,0f,0f,1f);
		}
	}
	
	/// <summary>
	/// Reads the template id from the clicked icon and opens its tip through VIPProxy, doing
	/// nothing when that proxy is absent.
	/// </summary>
	void DealClickUIButton(GameObject clickBtn)
	{
		int tid = clickBtn.GetComponent<UIIconManager>().tid;
		VIPProxy vipProxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
		if(vipProxy!=null)
		{
			Game.GetAudioManager().PlayUIAudio(1001, 0);
			vipProxy.OpenTipById(tid);
		}
	}

	//刷新剩余抽卡数
	void RefreshShootingShow()
	{
		if(remainingShootingCount!=0)
		{
			int childCount = shootingGrid.transform.childCount;
			for(int i = 0; i < childCount; i ++)
			{
				if(remainingShootingCount>=childCount)
				{
					shootingGrid.transform.GetChild(i).gameObject.SetActive(true);
				}
				else
				{
					if(i<remainingShootingCount)
					{
						shootingGrid.transform.GetChild(childCount-1-i).gameObject.SetActive(true);
					}
					else
					{
						shootingGrid.transform.GetChild(childCount-1-i).gameObject.SetActive(false);
					}
				}
			}
			shootingGrid.Reposition();
		}
	}

	//刷新各种消耗
	public void RefreshUse()
	{
		//重置
		RefreshResetBtn();
		//射箭消耗
		RefreshShootingCost();
		//刷新剩余抽卡数
		RefreshShootingShow();
		//刷新玩家钻石
		RefreshPlayerDiamond();

		//刷新投壶中等待兑换的积分
		RefreshTalentCoin();
	}

	//刷新重置按钮显示
	void RefreshResetBtn()
	{
		int RstCount = (int)talentProxy.mNGAckTalentChooseCardBaseInfo.rstcount;
		if (RstCount > 0)
		{
			freeReset.SetActive(true);
			resetCost.gameObject.SetActive(false);
		}
		else
		{
			freeReset.SetActive(false);
			resetCost.gameObject.SetActive(true);
            TalentBase talentReset = DBStore.instance.getTalentBase(TalentCfg.CARD_REST);
			if(playerProxy.diamond >= talentReset.Value2) 
			{
				resetCost.text = string.Format("{0}{1}","[b]",talentReset.Value2);
			}
			else
			{
				resetCost.text = string.Format("{0}{1}{2}","[b]","[ff0000]",talentReset.Value2);
			}
		}
	}

	//获取银币和钻石数据
	public void RefreshPlayerDiamond()
	{
		silver.text = string.Format("{0}{1}","[b]",playerProxy.playerBaseInfo.silver.ToString());
		diamond.text = string.Format("{0}{1}","[b]",playerProxy.playerBaseInfo.diamond.ToString());
	}

	//获取当前投壶得到积分值
	public void RefreshTalentCoin()
	{
		playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		talentCoin.text = string.Format("{0}{1}","[b]",playerProxy.playerBaseInfo.talentCoin.ToString());
	}

	/// <summary>
	/// The "bg" children of the silver and diamond labels act as buttons for buying silver and
	/// recharging diamonds.
	/// </summary>
	void addEventListener()
	{
		UIEventListener.Get(closeBtn).onClick = OnClickCloseBtn;
		UIEventListener.Get(silver.transform.FindChild("bg").gameObject).onClick = OnClickBuyCoin;
		UIEventListener.Get(diamond.transform.FindChild("bg").gameObject).onClick = OnClickBuyDiamond;

		UIEventListener.Get(instructionsBtn).onClick = OnClickStructionsBtn;
		UIEventListener.Get(shopBtn).onClick = OnClickShopBtn;
		UIEventListener.Get(resetBtn).onClick = OnClickResetBtn;
		UIEventListener.Get(shootingBtn).onClick = OnClickShootingBtn;
		UIEventListener.Get(continuousShootingBtn).onClick = OnClickContinuousShootingBtn;
		UIEventListener.Get(continuousBtn).onClick = OnClickcontinuousBtn;

	}

	/// <summary>
	/// Works only once the round is used up. It requests a new round, marks the reset as automatic,
	/// and saves continuous mode as off so that reopening the window will not restore the finished
	/// round.
	/// </summary>
	void OnClickcontinuousBtn(GameObject obj)
	{
		if (remainingShootingCount == 0) 
		{
			coin.gameObject.SetActive(false);
			isOnClickResetBtn_automatic = true;
			talentProxy.SendReqTalentChooseCardBaseInfo ();
			isShowContinous = false;
			saveLocalData();
		}
	}

	//玩家点击了界面上的重置后会相应的处理函数
	void OnClickConfirmPanel_Sure()
	{
        TalentBase talentReset = DBStore.instance.getTalentBase(TalentCfg.CARD_REST);
		int cost = talentReset.Value2;
		if(playerProxy.diamond >= cost)
		{
			Game.GetAudioManager().PlayUIAudio(1001, 0);
			//发送重置命令
			talentProxy.SendReqReset();
			isOnClickRestBtn_manual = true;
			//播放消耗钻石表现
			playerProxy.SetDiamondUse(PlayerProxy.DiamondUse.CAMP_TALENTCHOOSECARD_RESET,1,cost);
			confirmPanel.SetActive (false);
		}
		else
		{
			Game.GetAudioManager().PlayUIAudio(1002, 0);
			ErrorCodeWnd.OpenSecondaryConfirmation (Game.GetLanguageByKey("RecruitCode00000011"), HandleTwoSure);
 		}
	}

	/// <summary>
	/// Sets the recharge flag before opening the VIP window.
	/// </summary>
	void HandleTwoSure()
	{
		VIPProxy.mPanelRechargeSign = true;
		Game.GetUIManager().OpenWnd (PlayerVIPWnd.NAME, true, true, null, EUILayer.MaxLayer);
	}

	//点击了10连抽
	public void OnClickContinuousShootingBtn(GameObject obj)
	{
		chooseType = 2;
		
		Game.GetAudioManager().PlayUIAudio(1001, 0);

		playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		if (curTalentCoin < playerProxy.playerBaseInfo.talentCoin) {
			curTalentCoin = playerProxy.playerBaseInfo.talentCoin;
		}

		if (vouchersCount >= remainingShootingCount) {

			vouchersCount -= remainingShootingCount;
			// Local counters change before the reply arrives, so SetAndSaveLocalData already sees
			// a used-up round.
			remainingShootingCount = 0;
			talentProxy.SendReqChooseCard (2);
		} 
		else if (playerProxy.diamond >= continuousConsume) {
			vouchersCount = 0;
			remainingShootingCount = 0;
			int cost = continuousConsume;
			playerProxy.SetDiamondUse(PlayerProxy.DiamondUse.CAMP_TALENTCHOOSECARD_CONTINUS,1,cost);
			talentProxy.SendReqChooseCard (2);
		} 
		else 
		{
			ErrorCodeWnd.OpenSecondaryConfirmation (Game.GetLanguageByKey("RecruitCode00000011"), HandleTwoSure);
		}
	}





	//点击了单次抽卡
	void OnClickShootingBtn(GameObject obj)
	{
		chooseType = 1;
		Game.GetAudioManager().PlayUIAudio(1001, 0);

		playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		if (curTalentCoin < playerProxy.playerBaseInfo.talentCoin) {
			curTalentCoin = playerProxy.playerBaseInfo.talentCoin;
		}

		if (vouchersCount > 0) {
			vouchersCount --;
			remainingShootingCount --;
			talentProxy.SendReqChooseCard (1);
		} 
		else if (playerProxy.diamond >= onceConsume)
        {
			remainingShootingCount --;
			talentProxy.SendReqChooseCard (1);
			int cost =onceConsume;
			playerProxy.SetDiamondUse(PlayerProxy.DiamondUse.CAMP_TALENTCHOOSECARD,1,cost);
		}
        else
        {
			ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("RecruitCode00000011"), HandleTwoSure);
        }
	}

	//接受到连抽卡的协议的处理
	void ShowGetAwardContinuousPlay()
	{
		ErrorCodeWnd.ItemCoinCollect itemCoinCollect = new ErrorCodeWnd.ItemCoinCollect ();
		itemCoinCollect.collects = new List<ErrorCodeWnd.ItemCoinCollectInfo> ();

		itemCoinCollect.useItemPos = true;
		itemCoinCollect.bagAnchor = ErrorCodeWnd.POSANCHOR.LEFT;
		itemCoinCollect.playItemScale = false;
		
		for (int i = 0; i < mListData.Count; i ++) {
			ErrorCodeWnd.ItemCoinCollectInfo info = new ErrorCodeWnd.ItemCoinCollectInfo ();
			if (DBStore.instance.getItem ((int)mListData [i].ic.id) != null) {
				info.type = 0;
			} else if (DBStore.instance.getCoin ((int)mListData [i].ic.id) != null) {
				info.type = 1;
			} else {
				continue;
			}

			info.tid = mListData [i].ic.id;
			info.count = (int)mListData [i].ic.count;
			int slotId = (int)mListData[i].slotid;//因为界面已经排序过所以可以直接拿位置
			UIIconManager t= PublicFunction.GetComponentByLocalPath<UIIconManager>(showResults.gameObject,
			                                                        string.Format("{0}/pic/BtnIcon", slotId));
			info.pos=t.transform.position;
			info.localScale = new Vector3(0.64f,0.64f,0.64f);
			Game.GetAudioManager().PlayUIAudio(700009, 0);
			
			itemCoinCollect.collects.Add (info);
		}
		
		Facade.Instance.SendNotification (NotifyComment.TABLE_ADDITEM, itemCoinCollect);
	}

	//接受到单次抽卡的处理
	void ShowGetAwardOncePlay()
	{
		int slotId = (int)mListData[0].slotid;
		Game.GetAudioManager().PlayUIAudio(700009, 0);
		//获取物品表现
		UIIconManager target= PublicFunction.GetComponentByLocalPath<UIIconManager>(showResults.gameObject,
		                                                           string.Format("{0}/pic/BtnIcon", slotId));
		
		TExtGiftRwd tGift = mListData[0];
		
		CampProxy cProxy = Facade.Instance.RetrieveProxy(CampProxy.NAME) as CampProxy;
		
		ErrorCodeWnd.ItemCoinCollect info = new ErrorCodeWnd.ItemCoinCollect();
		info.collects.Clear();
		ErrorCodeWnd.ItemCoinCollectInfo node = new ErrorCodeWnd.ItemCoinCollectInfo();
		node.tid = tGift.ic.id;
		node.type = 0;
		if(target!=null) node.pos = target.transform.position;
		node.localScale = new Vector3(0.64f,0.64f,0.64f);
		node.count = (int)tGift.ic.count;
		info.collects.Add(node);
		info.useItemPos = true;
		info.playItemScale = false;
		info.bagAnchor = ErrorCodeWnd.POSANCHOR.LEFT;
		cProxy.SetFlyGift(info);
	}

	/// <summary>
	/// mListData refers to the proxy's award list, and its count becomes numm so that ShowCoin can
	/// price the coins won.
	/// </summary>
	void RefreshOnceResults()
	{
		main.SetActive (true);
		mListData = talentProxy.mChooseCardAwardList;
		numm = mListData.Count;

		ShowGetAwardOncePlay ();
		ShowCoin ();
		RefreshResultsPanelState ();
	}

	/// <summary>
	/// With 3 awards and an onceTalentCoin of 10 the label shows 30. A product of zero leaves the
	/// label as it was, so callers hide it themselves.
	/// </summary>
	void ShowCoin()
	{
		int tempCoin = 0;
		if (numm != 0) {
			tempCoin = numm *onceTalentCoin;
		}
		if (tempCoin != 0) {
			coin.gameObject.SetActive (true);
			coin.text = string.Format ("[f9f3c9]{0}  [5ce10f]{1}",Game.GetLanguageByKey("Artifact00123"), tempCoin);
		}
	}

	/// <summary>
	/// Starts the fade-in only when the strip is hidden, so repeated calls do not restart it.
	/// </summary>
	void PlayShowResultsPanel()
	{
		if (!showResults.activeSelf) 
		{
			showResults.GetComponent<TweenColor>().ResetToBeginning();
			showResults.SetActive(true);
			showResults.GetComponent<TweenColor>().enabled = true;
			showResults.GetComponent<TweenColor>().PlayForward();   
		}
	}

	//单次抽卡刷新下面得到的图标
	void RefreshResultsPanelState()
	{
		PlayShowResultsPanel ();
		
		for (int i = 0; i < mListData.Count; i++) {
			
			PublicFunction.GetComponentByLocalPath<UILabel> (showResults.gameObject, 
			                                                 string.Format ("{0}/Num", mListData [i].slotid)).text = string.Format ("[b]×{0}", mListData [i].ic.count);
				
			selectedObjList[(int)mListData[i].slotid-1].transform.localPosition +=
				mTalentChooseCardSceneComp.mVector3Ram[(int)mListData[i].slotid];

			selectedObjList[(int)mListData[i].slotid-1].SetActive(true);

				SetPic (PublicFunction.GetComponentByLocalPath<Transform> (showResults.gameObject, 
				                                                           string.Format ("{0}/pic", mListData [i].slotid)).gameObject, 
				        (int)mListData [i].ic.id, 20, IconType.ItemIcon,1);
		}
	}

	//刷新多次抽取的结果（动画表现不一样）
	void RefreshContinuousResults()
	{
		main.SetActive (true);
		initTweenScale ();
		mListData = talentProxy.mChooseCardAwardList;
		numm = mListData.Count;

		ShowGetAwardContinuousPlay ();

		ShowCoin ();

		RefreshResultsPanelState ();
		
	}

	/// <summary>
	/// Hides the strip and stops its fade, so that the next PlayShowResultsPanel plays the fade
	/// from the start.
	/// </summary>
	void setHiddenResultsPanel()
	{
		showResults.SetActive (false);
		//设置淡出
		showResults.GetComponent<TweenColor>().enabled = false;
	}

	//接受到抽卡协议时的处理
	public void ReturnAckChooseCard()
	{
		talentProxy = Facade.Instance.RetrieveProxy(TalentChooseCardProxy.NAME) as TalentChooseCardProxy;
		if(talentProxy.mChooseCardAwardList.Count == 1 && chooseType == 1)
		{
			main.SetActive (false);

			//隐藏掉下面的结果
			setHiddenResultsPanel ();

			//清除只有一只箭的动画
			mTalentChooseCardSceneComp.ClearArchery();

			//实现抛射表现，表现完这个方法会被回调
			mTalentChooseCardSceneComp.DoActionArchery(false,talentProxy.mChooseCardAwardList,OnceBack);

			//保存的准确
			SetAndSaveLocalData();
		}
		else if(talentProxy.mChooseCardAwardList.Count > 1 
		        || (talentProxy.mChooseCardAwardList.Count == 1 && chooseType == 2))
		{
			main.SetActive (false);

			setHiddenResultsPanel ();

			mTalentChooseCardSceneComp.ClearArchery ();
			bool t = true;
			if(talentProxy.mChooseCardAwardList.Count == 1){t= false;}
			mTalentChooseCardSceneComp.DoActionArchery(t,talentProxy.mChooseCardAwardList,ContinueBack);

			SetAndSaveLocalData();
		}
		else 
		{
			Debug.LogWarning("IDCOUNT ERROR = " + talentProxy.mChooseCardAwardList.Count);
		}



	}

	/// <summary>
	/// Marks each awarded slot as hit in lastListData (slotid 3 sets index 2) when the list is long
	/// enough to hold it. Once no draws remain it saves continuous mode and a coin total of awards
	/// times onceTalentCoin plus curTalentCoin: 2 awards at 10 with 100 held gives 120.
	/// </summary>
	void SetAndSaveLocalData()
	{
		for (int i = 0;i < talentProxy.mChooseCardAwardList.Count; i++)
		{
			if(lastListData.Count != 0 && lastListData.Count >= (int)talentProxy.mChooseCardAwardList[i].slotid)
			{
				lastListData[(int)talentProxy.mChooseCardAwardList[i].slotid-1].status = 1;
			}
		}

		//存储本地数据
		if (remainingShootingCount == 0)
		{
			isShowContinous = true;

			int numCount = talentProxy.mChooseCardAwardList.Count;
			TalentChooseCardWnd.lastTalentCoin = numCount * onceTalentCoin + curTalentCoin;

			saveLocalData();
		}
	}

	/// <summary>
	/// Without vouchers the icons return to normal size and stop spinning, and the diamond prices
	/// are shown (in red when unaffordable), with the continuous price equal to the unit price
	/// times the remaining draws. With vouchers the icons grow to 1.3 and spin every second, and
	/// the continuous price is zero when vouchers cover the round; otherwise it is the unit price
	/// times the uncovered draws (4 remaining with 1 voucher charges 3 units).
	/// </summary>
	void RefreshShootingCost()
	{
        if (vouchersCount == 0)
        {
            shooting_OnceCostType.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            if (IsInvoking("InvockRepeadOnePlay"))
            {
                CancelInvoke("InvockRepeadOnePlay");
            }

            shooting_ContinuousCostType.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            if (IsInvoking("InvockRepeadTenPlay"))
            {
                CancelInvoke("InvockRepeadTenPlay");
            }

            if (remainingShootingCount != 0)
            {
                shooting_OnceCostType.spriteName = SHOOTING_ICON;
                shooting_ContinuousCostType.spriteName = SHOOTING_ICON;

                if (playerProxy.diamond >= onceConsume)
                {
                    shooting_OnceCost.text = string.Format("{0}{1}", "[b]", onceConsume);
                }
                else
                {
                    shooting_OnceCost.text = string.Format("{0}{1}{2}", "[b]", "[ff0000]", onceConsume);
                }

                //刷新连抽界面
                continuousConsume = talentChooseCardOnceDrawConsume.Value2 * remainingShootingCount;
                if (playerProxy.diamond >= continuousConsume)
                {
                    shooting_ContinuousCost.text = string.Format("{0}{1}", "[b]", continuousConsume);
                }
                else
                {
                    shooting_ContinuousCost.text = string.Format("{0}{1}{2}", "[b]", "[ff0000]", continuousConsume);
                }
            }
        }
        else
        {
            shooting_OnceCostType.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
            OneChooseObj = shooting_OnceCostType.gameObject;
            // The IsInvoking guards stop repeated refreshes from stacking several repeating calls.
            if (!IsInvoking("InvockRepeadOnePlay"))
            {
                InvokeRepeating("InvockRepeadOnePlay", 0.00f, 1.0f);
            }

            shooting_ContinuousCostType.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
            TenChooseObj = shooting_ContinuousCostType.gameObject;
            if (!IsInvoking("InvockRepeadTenPlay"))
            {
                InvokeRepeating("InvockRepeadTenPlay", 0.00f, 1.0f);
            }

            Item itemBase = DBStore.instance.getItem(VouchersID);
            shooting_OnceCostType.spriteName = itemBase.ItemIcon;
            shooting_ContinuousCostType.spriteName = itemBase.ItemIcon;

            int onceVouchersCount = 1;
            shooting_OnceCost.text = string.Format("{0}{1}{2}{3}", "[b]", "[00FF00]", "x", onceVouchersCount);
            if (vouchersCount >= remainingShootingCount)
            {
                continuousConsume = 0;
                shooting_ContinuousCost.text = string.Format("{0}{1}{2}{3}", "[b]", "[00FF00]", "x", vouchersCount);
            }
            else
            {
                continuousConsume = talentChooseCardOnceDrawConsume.Value2 * (remainingShootingCount - vouchersCount);
                shooting_ContinuousCost.text = string.Format("{0}{1}{2}{3}", "[b]", "[00FF00]", "x", vouchersCount);
            }
        }
	}

	/// <summary>
	/// The method names must match the strings passed to InvokeRepeating and CancelInvoke. Each
	/// call restarts the rotation tween on the captured sprite.
	/// </summary>
	void InvockRepeadOnePlay()
	{
		TweenRotation tween =  OneChooseObj.GetComponent<TweenRotation>();
		tween.enabled = true;
		tween.ResetToBeginning();
		tween.PlayForward();
	}

	public void InvockRepeadTenPlay()
	{
		TweenRotation tween =  TenChooseObj.GetComponent<TweenRotation>();
		tween.enabled = true;
		tween.ResetToBeginning();
		tween.PlayForward();
	}

	//点击了重置按钮
	void OnClickResetBtn(GameObject obj)
	{
		if (!isContinousReset) 
		{
			return;
		}
		coin.gameObject.SetActive (false);
		Game.GetAudioManager().PlayUIAudio(1001, 0);
		isContinousReset = false;
		StartCoroutine (OnEnabelResetBtn ());

		//如果是免费的
		if (freeReset.activeSelf) 
		{
			talentProxy.SendReqReset ();
			isOnClickRestBtn_manual = true;
		} 
		//是收费的直接走确认后的处理
		else 
		{
			OnClickConfirmPanel_Sure();
		}
	}

	IEnumerator OnEnabelResetBtn()
	{
		yield return new WaitForSeconds (0.4f);
		isContinousReset = true;
	}

	//打开商店
	void OnClickShopBtn(GameObject obj)
	{
		Game.GetAudioManager().PlayUIAudio(1001, 0);
		Game.GetUIManager().OpenWnd (PlayerShopActivityWnd.NAME, true, true, null, EUILayer.MaxLayer);
		MallProxy mProxy = Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
		if(mProxy!=null)
		{
			mProxy.isRecvData=false;
			PlayerShopWnd.mTypeSign = 16;
			mProxy.SendShopDatasItems();
			
		}
	}

	//点击了说明按钮
	void OnClickStructionsBtn(GameObject obj)
	{
		Game.GetAudioManager().PlayUIAudio(1001, 0);
		Game.GetUIManager().OpenWnd (CampInstructionWnd.NAME, false, true, CampSys.TalentChooseCard, EUILayer.MaxLayer);
	}

	//兑换金币
	void OnClickBuyCoin(GameObject obj)
	{
		Game.GetAudioManager().PlayUIAudio(1001, 0);
		Facade.Instance.SendNotification (NotifyComment.MARKET_SILVER_CLICK,2);        
	}

	//点击充值钻石按钮
	void OnClickBuyDiamond(GameObject obj)
	{
		Game.GetAudioManager().PlayUIAudio(1001, 0);
		if(ErrorCodeWnd.PlayerInfoCheck (PlayerProxy.RoleAttrType.RA_DIAMOND,1)) {
			VIPProxy.mPanelRechargeSign=true;
			Game.GetUIManager().OpenWnd (PlayerVIPWnd.NAME, true, true, null, EUILayer.MaxLayer);
		}
	}

	//点击了关闭按钮
	void OnClickCloseBtn(GameObject obj)
	{
		Game.GetAudioManager().PlayUIAudio(700007, 0);
		Facade.Instance.SendNotification (NotifyComment.CloseSceneLoadingFadeIn,new TopLoadingWnd.SceneLoadingFadeInEnd(FadeInSceneLoadingEnd));
	}

	/// <summary>
	/// Closes this window, returns to the main scene and opens its window. After a jump, it clears
	/// the jump flag, refreshes an open item-get window and shows the windows that Start hid.
	/// </summary>
	void FadeInSceneLoadingEnd()
	{
		Game.GetUIManager().CloseWnd (TalentChooseCardWnd.NAME, false);
		Game.GetScenesManager().ChangeScene (MainScene.NAME, null);
		Game.GetUIManager().OpenWnd (MainSceneWnd.NAME, false, false, null, EUILayer.MaxLayer);

        if (MainSceneWnd.IsFromJump)
        {
            MainSceneWnd.IsFromJump = false;

            BaseWnd wnd1 = BaseWnd.GetWndByName("ItemCoinGetWnd");
            BaseWnd wnd2 = BaseWnd.GetWndByName("HeroAwakeWnd");
            if (wnd1 != null)
            {
                wnd1.WndRootGameobject.GetComponent<ItemGetWndComponent>().OnRefresh();
            }
            Game.GetUIManager().ShowAllHideWnd();
            if (wnd2 != null)
            {

            }
        }
	}

	//界面从商店跳出来时候重置界面
	bool ResetSign = false;
	TalentChooseCardSceneComp mTalentChooseCardSceneComp;        //投壶界面上对象
    /// <summary>
    /// One entry per slot with a reward and a status, where status 1 means hit. It is rebuilt from
    /// the proxy, updated per draw and persisted for the restore path.
    /// </summary>
    List<TExtractGiftItem> lastListData = new List<TExtractGiftItem>();
	/// <summary>
	/// Searches for "CardSceneout/CardScene" every frame until it is found, then initialises it
	/// once and applies any deferred slot marking.
	/// </summary>
	void Update()
	{
		if (mTalentChooseCardSceneComp == null)
		{
			mTalentChooseCardSceneComp = PublicFunction.GetComponentByLocalPath<TalentChooseCardSceneComp>(GameObject.Find("CardSceneout"), "CardScene");
			if (mTalentChooseCardSceneComp != null)
			{
				mTalentChooseCardSceneComp.InitData();
				if (ResetSign)
				{
					ResetSign = false;

					initselectedObj();
				}
			}
		}

	}



	/// <summary>
	/// Callback after the multi-arrow throw: prices and draw markers are refreshed before the
	/// results, then the continue button check runs.
	/// </summary>
	public void ContinueBack(GameObject obj)
	{
		//刷新规则
		RefreshShootingCost ();

		//刷新图片的准确性
		RefreshShootingShow ();

		//显示本次玩家抽到的结果
		RefreshContinuousResults ();
		showAndSave();



	}

	/// <summary>
	/// Counts the active hit markers, and the continue button replaces the draw controls only when
	/// no draws remain and exactly five markers are active.
	/// </summary>
	void showAndSave()
	{
		//统计已抽中的数量，全部抽完后显示继续抽取按钮
		int t = 0;
		for (int i = 0;i < selectedObjList.Count; i++)
		{
			if(selectedObjList[i].activeSelf)
			{
				t++;
			}
		}

		if (remainingShootingCount == 0 && t == 5 ) 
		{
			isShowContinousBtn(true);

		}
	}

	//单次投掷结束后回调
	public void OnceBack(GameObject obj)
	{


		//刷新规则
		RefreshShootingCost ();

		//刷新图片的准确性
		RefreshShootingShow ();

		//刷新下面的结果界面
		RefreshOnceResults ();
		showAndSave();

	}

}
