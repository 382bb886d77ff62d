/*
 * Runs the level-up screen. It reads old and new values from PlayerLvUpProxy, fills the stat rows
 * and up to three feature-unlock cards, then loads the hero and mount models in one batch. When
 * loading finishes, the models are instantiated under modelPar and the hero is seated on the
 * mount. A one-off SpeIdle animation plays before CutAnimation switches both models to Idle. Only
 * CutAnimation binds the background click that closes the window, so tapping does nothing before
 * then. tid and mountTid are stored before loading because the load callbacks read them.
 */
using System;
using System.Collections.Generic;
using SanGuo.Protocol;
using UnityEngine;
using CALNEREN.Interfaces;
using CALNEREN.Mediator;
using CALNEREN.Patterns;
using Battle;
/// <summary>
/// 系统功能介绍UI界面
/// </summary>
public class PlayerLvUpWndComponent : MonoBehaviour
{
	public UI_LvUpLabel lv;
	public UI_LvUpLabel power;
	public UI_LvUpLabel stamina;
	public UI_LvUpSp open1;
	public UI_LvUpSp open2;
	public UI_LvUpSp open3;
	public Transform modelPar;
	public UISprite bg;

	int tid = 0;
	int mountTid = 0;
	GameObject heroModel;
	GameObject mountModel;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void SetPlayerLvUpData()
	{	
		Game.GetAudioManager().PlayUIAudio(700001);
		PlayerLvUpProxy proxy = Facade.Instance.RetrieveProxy(PlayerLvUpProxy.NAME) as PlayerLvUpProxy;
		// Without level-up data there is nothing to show, so the window closes itself.
		if(proxy.playerLvUpData == null) 
		{
			Game.GetUIManager().CloseWnd(PlayerLvUpWnd.NAME);
			return;
		}
		SanGuo.DB.Upgrade upgradeInfo = SanGuo.DB.DBStore.instance.getUpgrade((int)proxy.playerLvUpData.nLevel);

		Vector2 uisize = Game.GetUIManager().GetUIRootSize();
		// The backdrop is 20 units larger than the UI root on each axis; for example, a 1280x720
		// root gives 1300x740.
		bg.SetDimensions((int)uisize.x + 20, (int)uisize.y + 20);

		// Counts the non-empty icon slots. Cards are then filled from slot 1 upward, so a count of
		// n uses data slots 1 to n.
		int opennum = 0;
		if(upgradeInfo.Icon1 != string.Empty) 
			opennum++;
		if(upgradeInfo.Icon2 != string.Empty) 
			opennum++;
		if(upgradeInfo.Icon3 != string.Empty) 
			opennum++;

		switch(opennum)
		{
		case 0:
			open1.gameObject.SetActive(false);
			open2.gameObject.SetActive(false);
			open3.gameObject.SetActive(false);
			break;
		case 1:
			// Only the single-card layout slides its card up, from y -400 to y -147.
			TweenPosition tweenopen1 = open1.GetComponent<TweenPosition>();
			tweenopen1.from = new Vector3(122, -400, 0) ;
			tweenopen1.to = new Vector3(122, -147, 0);
			tweenopen1.PlayForward();
			open1.SetLvUpSpData(upgradeInfo.Title1, upgradeInfo.Icon1, upgradeInfo.Tips1);
			open1.gameObject.SetActive(true);
			open2.gameObject.SetActive(false);
			open3.gameObject.SetActive(false);
			break;
		case 2:
			open1.SetLvUpSpData(upgradeInfo.Title1, upgradeInfo.Icon1, upgradeInfo.Tips1);
			open2.SetLvUpSpData(upgradeInfo.Title2, upgradeInfo.Icon2, upgradeInfo.Tips2);
			open1.gameObject.SetActive(true);
			open2.gameObject.SetActive(true);
			open3.gameObject.SetActive(false);
			break;
		case 3:
			open1.SetLvUpSpData(upgradeInfo.Title1, upgradeInfo.Icon1, upgradeInfo.Tips1);
			open2.SetLvUpSpData(upgradeInfo.Title2, upgradeInfo.Icon2, upgradeInfo.Tips2);
			open3.SetLvUpSpData(upgradeInfo.Title3, upgradeInfo.Icon3, upgradeInfo.Tips3);
			open1.gameObject.SetActive(true);
			open2.gameObject.SetActive(true);
			open3.gameObject.SetActive(true);
			break;
		}

		lv.SetLvUpLableData((int)proxy.playerLvUpData.oLevel, (int)proxy.playerLvUpData.nLevel);
		power.SetLvUpLableData((int)proxy.playerLvUpData.oAp, (int)proxy.playerLvUpData.nAp);
		stamina.SetLvUpLableData((int)proxy.playerLvUpData.oStamina, (int)proxy.playerLvUpData.nStamina);

		//获取主将模型数据
		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		MountProxy mountProxy = Facade.Instance.RetrieveProxy(MountProxy.NAME) as MountProxy;
		this.tid = (int)playerProxy.mainRoleID;
		this.mountTid = (int)mountProxy.mountBaseInfo.NSkin;
		// reskey is both the hero model key and the userData passed to the callback, which uses it
		// to tell the hero asset apart from the mount asset.
		string reskey = mountProxy.GetRoleModelByTitleID((int)playerProxy.mainRoleID, CampProxy.mLastSelfRank);
		List<string> reskeyList = new List<string>();
		reskeyList.Add(reskey);
		reskeyList.Add(SanGuo.DB.DBStore.instance.getSkin((int)mountProxy.mountBaseInfo.NSkin).Model);
		Game.GetResourceManager().LoadResListByKeys(reskeyList,OnAssetListLoadFinish,reskey);
	}

	void OnAssetListLoadFinish(Dictionary<string,UnityEngine.Object> objDic, object userData)
	{
		Dictionary<int,UnityEngine.Object> objyDic1 = new Dictionary<int, UnityEngine.Object>();
		bool isonly = false;
		foreach(KeyValuePair<string,UnityEngine.Object> keyValuePair in objDic)
		{
			// A loaded key containing the hero key goes to slot 0 and any other key to slot 1. The
			// batch must hold one hero asset and at most one mount asset, since Add throws on a
			// repeated slot.
			if(keyValuePair.Key.Contains(userData.ToString()))
				objyDic1.Add(0, keyValuePair.Value);
			else
				objyDic1.Add(1, keyValuePair.Value);
		}

		SetHeroModel(userData.ToString(), objyDic1[0]);
		// The hero must be set first because SetMountModel reparents heroModel onto the mount.
		if(objyDic1.Count > 1)
			SetMountModel(userData.ToString(), objyDic1[1]);
		// If SetMountModel scheduled CutAnimation to run after SpeIdle, it is left to run then;
		// otherwise it runs now.
		if(!IsInvoking("CutAnimation"))
			CutAnimation();
	}

	void SetHeroModel(string id, UnityEngine.Object obj, System.Object userData = null)
	{
		if(obj == null)
			return;
		GameObject go = Instantiate(obj) as GameObject;
		NGUITools.SetLayer(go, LayerMask.NameToLayer("Player"));

		float oldScalex = go.transform.localScale.x;

		int oldUIScale = SanGuo.DB.DBStore.instance.getHero(tid).UIScale;
		
		go.transform.parent = modelPar;
		modelPar.gameObject.layer = 9;//LayerID.PlayerEffect;
		
		go.transform.localRotation = new Quaternion(0f, 180f, 0f, 0f);
		go.transform.localPosition = Vector3.zero;

		heroModel = go;
	}

	void SetMountModel(string id, UnityEngine.Object obj, System.Object userData = null)
	{
		GameObject go = Instantiate(obj) as GameObject;
		NGUITools.SetLayer(go, LayerMask.NameToLayer("Player"));
		
		float oldScalex = go.transform.localScale.x;

		SanGuo.DB.Skin dbdata = SanGuo.DB.DBStore.instance.getSkin(mountTid);
		
		go.transform.parent = modelPar;
		modelPar.gameObject.layer = 9;//LayerID.PlayerEffect;

		// Seats the hero on the mount's attach point and resets its local transform so it moves
		// with the mount.
		heroModel.transform.parent = go.GetComponent<MountCfg>().actorMeshPosPoint;
		heroModel.transform.localPosition = Util.zeroVec3;
		heroModel.transform.localRotation = Util.indentityQuaternion;
		heroModel.transform.localScale = Vector3.one;
		
		modelPar.transform.localEulerAngles = new Vector3(0f, -40, 0f);

		mountModel = go;
		
		go.transform.localRotation = new Quaternion(0f, 180f, 0f, 0f);
		go.transform.localScale = new Vector3(256f, 256f, 256f);
		go.transform.localPosition = Vector3.zero;
		// The first three NewScale entries of the mount skin are used as the position of the whole
		// model group.
		modelPar.transform.localPosition = new Vector3(dbdata.NewScale[0], dbdata.NewScale[1], dbdata.NewScale[2]);

		if(!heroModel.transform.FindChild("Mesh").GetComponent<Animation>().IsPlaying("SpeIdle"))
		{
			if(heroModel != null &&
			   heroModel.transform.FindChild("Mesh").GetComponent<Animation>().GetClip("SpeIdle") != null)
			{
				heroModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("SpeIdle");
				// CutAnimation is delayed by the SpeIdle clip length; for example, a 2.5 s clip
				// switches both models to Idle and enables closing 2.5 s later.
				float delay = heroModel.transform.FindChild("Mesh").GetComponent<Animation>().GetClip("SpeIdle").length;
				Invoke("CutAnimation", delay);
			}

			if(mountModel != null &&
			   mountModel.transform.FindChild("Mesh").GetComponent<Animation>().GetClip("SpeIdle") != null)
			{
				mountModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("SpeIdle");
			}
		}
	}

	void CutAnimation()
	{
		// Assignment, not +=, so repeated calls keep a single close handler.
		UIEventListener.Get(bg.gameObject).onClick = OnClosePlayerLvUpWnd;
		if(heroModel != null) 
			heroModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Idle");
		if(mountModel != null) 
			mountModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Idle");
	}

	void OnClosePlayerLvUpWnd(GameObject go)
	{
		// Closing is delegated to the PlayerLvUpWnd mediator.
		PlayerLvUpWnd playerLvUpWnd = Facade.Instance.RetrieveMediator(PlayerLvUpWnd.NAME) as PlayerLvUpWnd;
		playerLvUpWnd.OnClosePlayerLvUpWnd(null);
	}
}
