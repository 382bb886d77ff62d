/*
 * Plays an intro flight of m_majorSelectObject along the iTween path CameraPath_39 while the
 * player's hero and mount models are loaded and placed at a marker in the scene. Start launches
 * the tween and then calls CloneModel1, which reads the player and mount proxies and requests both
 * model assets in one batch, passing the hero key as user data. OnAssetListLoadFinish1 sorts the
 * loaded assets by that key and builds the hero first, then the mount, which takes the hero as its
 * rider. When the tween ends, adjustComplete hands ToLegionSceneFadeInSceneLoadingEnd to a
 * notification as a fade-in callback. That method switches to the third camera and opens the city
 * battle window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.DB;
using Battle;

using UnityEngine;
using SanGuo.Live;

public class LegionCameraMove : MonoBehaviour 
{
	public GameObject m_majorSelectObject;
	public float m_time;
	
	private Camera m_mainCamera;
	private GameObject modelPar1;
	private GameObject heroModel1;
	private GameObject mountModel1;
	
	public void Start () 
	{
		GameObject m_PathMoveObj = m_majorSelectObject.gameObject;
		Vector2 screenSize =  Game.GetUIRootSize();
		
		MainSceneWndComponent.TweenColbol = false;
		
		Hashtable ht = new Hashtable();
		ht.Add("time", m_time);
		// The completion method is found by the name given under oncomplete, so adjustComplete
		// must keep that name.
		ht.Add("path", iTweenPath.GetPath("CameraPath_39"));
		ht.Add("islocal", true);
		ht.Add("oncomplete", "adjustComplete");
		ht.Add("oncompletetarget", this.gameObject);
		ht.Add("easetype", iTween.EaseType.linear);
		iTween.MoveTo(m_PathMoveObj, ht);
		ht.Clear();
		
		// Model loading starts right after the flight begins, so the assets load while the camera
		// is moving.
		CloneModel1();
	}
	
	private void adjustComplete()
	{
		Debug.Log("Move Over!");
		GameObject goAllCams = GameObject.Find("AllCameras");
		if (goAllCams != null)
		{
			// The camera switch does not run here: it travels in the notification as a
			// TopLoadingWnd.SceneLoadingFadeInEnd delegate and runs whenever the receiver invokes
			// it.
			LegionWarScene.mBol = 3;
			
			((INotifier)Facade.Instance).SendNotification(1245186,
				new TopLoadingWnd.SceneLoadingFadeInEnd(ToLegionSceneFadeInSceneLoadingEnd));
		}
		else
		{
			Debug.LogWarning("AllCameras is null !!");
		}
	}
	
	public void ToLegionSceneFadeInSceneLoadingEnd()
	{
		((INotifier)Facade.Instance).SendNotification(1245187);
		GameObject goAllCams = GameObject.Find("AllCameras");
		if (goAllCams != null)
		{
			// Only MajorMoveCamera3 ends up active; the first two rigs, including the one holding
			// the Main Camera found in CloneModel1, are turned off.
			GameObject go1 = PublicFunction.GetComponentByLocalPath<Transform>(goAllCams.gameObject, "MajorMoveCamera1").gameObject;
			
			go1.gameObject.SetActive(false);
			
			GameObject go2 = PublicFunction.GetComponentByLocalPath<Transform>(goAllCams.gameObject, "MajorMoveCamera2").gameObject;
			
			go2.gameObject.SetActive(false);
			
			GameObject go3 = PublicFunction.GetComponentByLocalPath<Transform>(goAllCams.gameObject, "MajorMoveCamera3").gameObject;
			
			go3.gameObject.SetActive(true);
			
			Game.GetUIManager().OpenWnd(PlayerLegionCityBattleWnd.NAME, false, false, null, EUILayer.MaxLayer);
		}
	}
	
	private void CloneModel1()
	{
		GameObject goAllCams = GameObject.Find("AllCameras");
		
		m_mainCamera = PublicFunction.GetComponentByLocalPath<Camera>(goAllCams, "MajorMoveCamera1/Main Camera").camera;
		
		// modelPar1 is the parent under which the hero, the mount and the shadow are all created.
		modelPar1 = PublicFunction.GetComponentByLocalPath<Transform>(goAllCams.gameObject, "MajorMoveCamera2/GateTowerPatrol_right/3").gameObject;
		
		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		MountProxy mountProxy = Facade.Instance.RetrieveProxy(MountProxy.NAME) as MountProxy;
		
		//英雄
		SanGuo.DB.Hero heroData = DBStore.instance.getHero((int)playerProxy.mainRoleID);
		SanGuo.DB.Skin skinCFg = DBStore.instance.getSkin((int)mountProxy.mountBaseInfo.NSkin);
		
		int mainPlayerID = (int)playerProxy.mainRoleID;
		// The hero model path depends on both the main role ID and the last rank stored in
		// CampProxy, so the same hero can load a different model by rank.
		int titleidNow = CampProxy.mLastSelfRank;
		string heroModelRefPath = mountProxy.GetRoleModelByTitleID(mainPlayerID, titleidNow);
		
		List<string> resKeyList = new List<string>();
		resKeyList.Add(heroModelRefPath);
		resKeyList.Add(mountProxy.GetMountModelByID((int)mountProxy.mountBaseInfo.NSkin));
		
		// The hero path doubles as user data, so the load callback can tell which loaded asset is
		// the hero.
		Game.GetResourceManager().LoadResListByKeys(resKeyList, OnAssetListLoadFinish1, heroModelRefPath);
	}
	
	private void OnAssetListLoadFinish1(Dictionary<string, UnityEngine.Object> objDic, object userData)
	{
		Dictionary<int, UnityEngine.Object> assetDicRefetence = new Dictionary<int, UnityEngine.Object>();
		bool isHaveMount = false;
		foreach (KeyValuePair<string, UnityEngine.Object> pair in objDic) 
		{
			// Any asset whose key contains the hero path goes to slot 0 and anything else to slot
			// 1; because Dictionary.Add throws on a repeated key, two assets landing in the same
			// slot would stop this method.
			if (pair.Key.Contains(userData.ToString())) 
			{
				assetDicRefetence.Add(0, pair.Value);
			} else 
			{
				assetDicRefetence.Add(1, pair.Value);
			}
		}
		//创建英雄模型
		CreateHeroModel1(userData.ToString(), assetDicRefetence[0]);
		//创建坐骑模型
		if (assetDicRefetence.Count > 1)
		{
			// The mount is built only when a second asset loaded, and it must come after the hero
			// because it reparents heroModel1.
			CreateMountModel1(userData.ToString(), assetDicRefetence[1]);
		}
	}
	
	private void CreateHeroModel1(string key, UnityEngine.Object obj, object userData = null)
	{
		//先移除克隆所有子对象
		List<GameObject> heroobjlist = new List<GameObject>();
		// GetComponentsInChildren includes modelPar1's own transform, which is returned first, so
		// the loop starts at 1 and destroys only descendants; DestroyImmediate removes them before
		// the new model is added.
		Transform[] heroobjs = modelPar1.gameObject.GetComponentsInChildren<Transform>();
		
		foreach (Transform heroobj in heroobjs)
		{
			heroobjlist.Add(heroobj.gameObject);
		}
		
		for (int i = 1; i < heroobjlist.Count; i++)
		{
			if (heroobjlist.Count > 1)
			{
				DestroyImmediate(heroobjlist[i]);
			}
		}
		
		GameObject go = Instantiate(obj) as GameObject;
		// The prefab's world scale is read before reparenting and then reapplied as its local
		// scale.
		float scale = go.transform.lossyScale.x;
		float cloneModelScale = scale;
		
		go.transform.parent = modelPar1.transform;
		go.transform.localRotation = new Quaternion(0, 0, 0, 0);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = new Vector3(cloneModelScale, cloneModelScale, cloneModelScale);
		
		this.heroModel1 = go;
		
		// Every hero build also requests a shadow, which CreateHeroShadow1 instantiates under
		// modelPar1.
		Game.GetResourceManager().LoadResByKey("ActorShadow", CreateHeroShadow1, null);
	}
	
	private void CreateMountModel1(string key, UnityEngine.Object obj, object userData = null)
	{
		GameObject go = Instantiate(obj) as GameObject;
		float scale = go.transform.localScale.x;
		float cloneModelScale = 1f;
		
		go.transform.parent = modelPar1.transform;
		go.transform.localRotation = new Quaternion(0, 0, 0, 0);
		go.transform.localPosition = Vector3.zero;
		
		this.mountModel1 = go;
		// The hero moves from modelPar1 onto the mount's actorMeshPosPoint and is zeroed there so
		// it rides the mount; this needs heroModel1 to be set already by CreateHeroModel1.
		heroModel1.transform.parent = this.mountModel1.GetComponent<MountCfg>().actorMeshPosPoint;
		heroModel1.transform.localPosition = Util.zeroVec3;
		heroModel1.transform.localRotation = Util.indentityQuaternion;
		go.transform.localScale = new Vector3(cloneModelScale, cloneModelScale, cloneModelScale);
		
		// Both models need a child named Mesh with an Animation. Each crossfades to Run, queues
		// Run and makes Run its default clip.
		Animation playerani = heroModel1.transform.FindChild("Mesh").GetComponent<Animation>();
		Animation mountani = mountModel1.transform.FindChild("Mesh").GetComponent<Animation>();
		
		playerani.CrossFade("Run");
		mountani.CrossFade("Run");
		
		playerani.PlayQueued("Run");
		playerani.clip = playerani.GetClip("Run");
		
		mountani.PlayQueued("Run");
		mountani.clip = mountani.GetClip("Run");
	}
	
	private void CreateHeroShadow1(string key, UnityEngine.Object obj, object userData)
	{
		GameObject shadowmesh = Instantiate(obj) as GameObject;
		
		shadowmesh.transform.parent = modelPar1.transform;
		shadowmesh.transform.localPosition = Vector3.zero;
		// The shadow sits at modelPar1's origin with a fixed stretch and stays there after the
		// hero moves onto the mount.
		shadowmesh.transform.localScale = new Vector3(1.8f, 1.2f, 3f);
	}
}
