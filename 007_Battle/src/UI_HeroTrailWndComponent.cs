/*
 * Drives the hero trial screen: it requests trial data, builds the player's mounted hero and each
 * opponent in a 3D scene, keeps the opponents' name plates on screen, and handles opponent clicks,
 * the reward box and the reset, explain and shop buttons. Setup is a chain of asset-load
 * callbacks. SetHeroTrailTollgateData calls HeroModelPos, whose load ends in CreateHeroModel and
 * then CreateMountModel. That loads the selection arrow, and the arrow's callback runs
 * GainEnemyModelPos, which loads every opponent and finishes in CreateEnemyHeroModel and then
 * CreateEnemyMountModel. The order matters because each step reuses objects an earlier step stored
 * in fields such as heroModel, enemySelect and enemyPos, plus the TrialEnemyCoordModel found in
 * the scene and proxies fetched from Facade.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SanGuo.DB;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using Battle;
using UnityEngine;

public class UI_HeroTrailWndComponent : MonoBehaviour
{
    public UILabel degree;
    public UILabel resurgenceNum;
    public GameObject resetBtn;
    public GameObject closeBtn;
    public GameObject explainBtn;
    public GameObject exploitShop;
    public GameObject addResurgence;
    public GameObject nextBtn;
    public UI_ExplainoInfoWnd explainoInfo;
    public UI_TrialFightWnd fightWnd;
    public UI_ResetTrialWnd resetTrial;
    public UI_TreasureBox treasureBox;
    public UI_ExploitShopWnd exploitShopWnd;
    public UI_TrialVIPWnd trialVipWnd;
    public UI_ResurrectionTrialWnd resurrectionTrialWnd;
    public UISprite cutSp;
    /// <summary>
    /// Scene object holding the enemy coordinates, the model camera and the treasure box. It is
    /// null until SetHeroTrailTollgateData finds it, and UpdateHandle skips the name-plate pass
    /// while it is null.
    /// </summary>
    public TrialEnemyCoordModel enemyModel;
    

    /// <summary>
    /// Player hero and mount instances. CreateMountModel reparents heroModel under mountModel, so
    /// CreateHeroModel must have filled heroModel first.
    /// </summary>
    GameObject heroModel;
    GameObject mountModel;
    GameObject cam;
    RenderTexture texture;

    public GameObject topLeft;//边界左上

    public GameObject topRight;//边界右上

    public GameObject bottomLeft;//边界左下

    public GameObject bottomRight;//边界右下  

    /// <summary>
    /// Taken from enemyModel in GainEnemyModelPos; ModelCameraMove needs it set before use.
    /// </summary>
    Camera modelCamera;
    public UITexture sceneTexture;
    public UISprite sceneSp;
   
    public UI_TrailEnemyName trailEnemyName;

    

    Dictionary<int, GameObject> enemyDic = new Dictionary<int, GameObject>();
    bool isBox = false;
    /// <summary>
    /// Selection arrow, instantiated once in CreateEnemySelect and reused on later loads, then
    /// attached to the current target in CreateEnemyHeroModel.
    /// </summary>
    GameObject enemySelect;
    /// <summary>
    /// Index of the first visible record in the current list; it stays -1 until GainEnemyModelPos
    /// finds one.
    /// </summary>
    int enemyPos = -1;
    bool moveModelBl;
    ulong enemyUid;
    /// <summary>
    /// Remainder of nHistoryCount by the trial base divisor, set in SetHeroTrailTollgateData.
    /// </summary>
    int tollgate;
    bool accomplish;
    /// <summary>
    /// Last tollgate passed in; its trialsRecordList feeds GainEnemyModelPos and its accomplish
    /// flag decides whether the box opens after loading.
    /// </summary>
    HeroTrialProxy.TrialTollgate mTollgate;
    bool ifNextBl = false;

    // Use this for initialization
    void Start()
    {
        // The config text is parsed as an int music id; int.Parse throws if it isn't numeric.
        int id = int.Parse(DBStore.instance.getRoleBase(121).Value);
        Game.GetAudioManager().PlayBackgroundMusic(id);
        
        AddEventListener();
    }

    void Update()
    {
        // 3D buttons registered with UI3DButton.Add only dispatch while this is pumped every
        // frame.
        UI3DButton.Update();
    }

    void LateUpdate()
    {
        // Name plates are placed in LateUpdate so they follow positions after this frame's
        // movement.
        UpdateHandle();
    }
    /// <summary>
    /// Hides both scene backdrops and returns them to the parent's origin.
    /// </summary>
    public void SetInitSceneTextuer()
    {
        sceneTexture.gameObject.SetActive(false);
        sceneSp.gameObject.SetActive(false);
        sceneTexture.transform.localPosition =Vector3.zero;
        sceneSp.transform.localPosition = Vector3.zero;
    }


    /// <summary>
    /// Covers the screen with cutSp at full alpha, then requests fresh data after 0.3 s. cutSp
    /// stays up until SetHeroTrailTollgateData hides it.
    /// </summary>
    public void MoveNode()
    {
        cutSp.gameObject.SetActive(true);
        cutSp.alpha = 1;
        Invoke("ServerTrials", 0.3f);
    }
    void ServerTrials()
    {
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        HeroTrialProxy.SendReqHeroTrials(2);//请求精英英雄试炼场的数据
        HeroTrialProxy.SendReqTrialsStoreData(playerProxy.playerBaseInfo.userID);
    }
    
    void UpdateHandle()
    {
        if (enemyModel != null)
        {
            ShowDiirplateUpdate();
        }
    }
    /// <summary>
    /// Projects each enemy coordinate through the enemy camera, shifts it 120 units up in NGUI
    /// space and moves the matching name plate there. The loop runs over trailEnemyName.enemyPos,
    /// so enemyCoord must be at least as long.
    /// </summary>
    void ShowDiirplateUpdate()
    {
        for (int i = 0; i < trailEnemyName.enemyPos.Length; i++)
        {
            
            Vector2 v = Util.CaculateNguiPos(enemyModel.modelCamera, enemyModel.enemyCoord[i].transform, new Vector2(0, 120f), Game.GetUIRootSize().y);
            Vector3 c = new Vector3(v.x, v.y, 0);
            trailEnemyName.enemyPos[i].transform.localPosition = c;
        }
    }
    /// <summary>
    /// Entry point for tollgate data. It hides the cover, binds to the scene's KEY_spotGrp1 model,
    /// registers the clearance object as a 3D reset button, sets the labels and starts the hero
    /// load chain.
    /// </summary>
    public void SetHeroTrailTollgateData(HeroTrialProxy.TrialTollgate tollgate)
    {
        mTollgate = tollgate;
        cutSp.gameObject.SetActive(false);
        enemyModel = GameObject.Find("KEY_spotGrp1").GetComponent<TrialEnemyCoordModel>();
        enemyModel.CloneMoveTilesComClone();
        enemyModel.clearance.SetActive(false);
        UI3DButton.Add(enemyModel.clearance.gameObject, this.MSGReset);
        enemyModel.heroTrialWndCom = this;

        // Re-enables box clicks, because MSGClickBox disables this collider when it fires.
        enemyModel.treasureCoord.GetComponent<BoxCollider>().enabled = true;

        // way is the number of full cycles and tollgate is the position within the current cycle.
        // With a divisor of 10 and nHistoryCount 23, way is 2 and tollgate is 3. The label then
        // shows 2 if the box is open or cleared, and 3 otherwise.
        int way = tollgate.nHistoryCount / int.Parse(DBStore.instance.getTrialBase(7).Value);
        this.tollgate = tollgate.nHistoryCount % int.Parse(DBStore.instance.getTrialBase(7).Value);
        if (tollgate.box.openSate == HeroTrialProxy.DropPrizeBox.OpenSate.OPEN || tollgate.box.openSate == HeroTrialProxy.DropPrizeBox.OpenSate.Cleared)
        {
            degree.text = Game.GetLanguageByKeyValue("TrialUI00000013", way);
        }
        else
        {
            degree.text = Game.GetLanguageByKeyValue("TrialUI00000013", way+1);
        }
        HeroModelPos();
        SetResurgenceNum();

        // Tints the reset button white when freeReliveUsedCount is above zero and black otherwise;
        // MSGReset branches on the same count.
        GameObject obj = PublicFunction.GetComponentByLocalPath<Transform>(resetBtn, "BG").gameObject;
        if (tollgate.freeReliveUsedCount > 0)
        {
            obj.GetComponent<UISprite>().color = Color.white;
        }
        else
        {
            obj.GetComponent<UISprite>().color = Color.black;
        }
    }

    void SetDegreeData(int sum)
    {
    }

    void SetResurgenceNum()
    {
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // Shows current resurrections over the configured total, for example "3/5".
        resurgenceNum.text = string.Format("[b]{0}/{1}[-]", playerProxy.resurrection, DBStore.instance.getRoleBase(51).Value);//复活默认次数查询roleBasedefine
    }

    public void CutNode()
    {
        enemyModel.MoveModelCut();
    }

    /// <summary>
    /// Picks the hero model from the main role and the last camp rank, plus the mount skin model,
    /// and loads both. The hero key is passed as userData so OnAssetListLoadFinish can tell the two
    /// assets apart.
    /// </summary>
    void HeroModelPos()
    {
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        MountProxy mountProxy = Facade.Instance.RetrieveProxy(MountProxy.NAME) as MountProxy;
        SanGuo.DB.Hero hero = DBStore.instance.getHero((int)playerProxy.mainRoleID);
        SanGuo.DB.Skin mount = DBStore.instance.getSkin((int)mountProxy.mountBaseInfo.NSkin);
        int id = (int)playerProxy.mainRoleID;
        int campTitle = CampProxy.mLastSelfRank;
        string heroModel = mountProxy.GetRoleModelByTitleID(id, campTitle);
        List<string> names = new List<string>();
        names.Add(heroModel);
        names.Add(mountProxy.GetMountModelByID((int)mountProxy.mountBaseInfo.NSkin));
        Game.GetResourceManager().LoadResListByKeys(names, new ResourceManager.ResListLoadFinishDelegate(this.OnAssetListLoadFinish), heroModel);

    }


    /// <summary>
    /// userData is "modelKey,index" as built in GainEnemyModelPos. Assets whose key contains
    /// modelKey go to slot 0 (hero) and any other asset goes to slot 1 (mount). The index text is
    /// passed on and converted with Convert.ToInt32 in the create methods. A mount is only built
    /// when a second asset arrived.
    /// </summary>
    void OnAssetListLoadFinishEnemy(Dictionary<string, UnityEngine.Object> objDic, object userData)
    {
        Dictionary<int, UnityEngine.Object> dObjs = new Dictionary<int, UnityEngine.Object>();

        string[] usoTemp = userData.ToString().Split(',');//多参数分割
        bool isCreateState =false;
        foreach (KeyValuePair<string, UnityEngine.Object> kp in objDic)
        {
            if (kp.Key.Contains(usoTemp[0]))
            {
                dObjs.Add(0, kp.Value);
            }
            else
            {
                dObjs.Add(1, kp.Value);
            }
        }       
        CreateEnemyHeroModel(userData.ToString(), dObjs[0], usoTemp[1]);
        if (dObjs.Count > 1)
        {
            CreateEnemyMountModel(userData.ToString(), dObjs[1], usoTemp[1]);
        }
    }


    /// <summary>
    /// Same split as the enemy callback, with the hero key as userData. The hero is created before
    /// the mount because CreateMountModel reparents heroModel.
    /// </summary>
    void OnAssetListLoadFinish(Dictionary<string, UnityEngine.Object> objDic, object userData)
    {
        Dictionary<int, UnityEngine.Object> dObjs = new Dictionary<int, UnityEngine.Object>();
        bool isCreateState = false;
        foreach (KeyValuePair<string, UnityEngine.Object> kp in objDic)
        {
            if (kp.Key.Contains(userData.ToString()))
            {
                dObjs.Add(0, kp.Value);

                
            }
            else
            {
                dObjs.Add(1, kp.Value);
            }
        }       
        CreateHeroModel(userData.ToString(), dObjs[0]);
        if (dObjs.Count > 1)
        {
            CreateMountModel(userData.ToString(), dObjs[1]);
        }
    }

    /// <summary>
    /// Lays out one opponent per trial record, using the same index into enemyCoord and the name
    /// plate arrays. Records with nState 1 are hidden and every other record is shown. The first
    /// shown record becomes the battle target: its collider and IsBattle flag are enabled, enemyPos
    /// is stored, the path line rises to it, and the camera moves to its movePos.
    /// </summary>
    void GainEnemyModelPos(List<TTrialsRecod> enemyID)
    {
        HeroTrialProxy heroTrialProxy = Facade.Instance.RetrieveProxy(HeroTrialProxy.NAME) as HeroTrialProxy;
        MountProxy mountProxy = Facade.Instance.RetrieveProxy(MountProxy.NAME) as MountProxy;

        // Base floor number for the labels. With tollgateCount 2 and a config value of 5, way is
        // 10, so record i is labelled 11 + i.
        int way = heroTrialProxy.trialTollgate.tollgateCount * int.Parse(DBStore.instance.getRoleBase(56).Value);
        modelCamera = enemyModel.modelCamera;
        bool isPos = false;
        bool isPous = false;
        List<string> names = new List<string>();
        for (int i = 0; i < enemyID.Count; i++)
        {
            enemyModel.enemyCoord[i].failure = false;
            if (enemyID[i].nState != 1)
            {
                enemyModel.enemyCoord[i].gameObject.SetActive(true);
                trailEnemyName.enemyPos[i].gameObject.SetActive(true);
                trailEnemyName.enemyName[i].text = string.Format("[b]{0}[-]", enemyID[i].szName);
                trailEnemyName.enemyNum[i].text = Game.GetLanguageByKeyValue("TrialUI00000018", way+i+1);//虚拟第几层
                if (!isPous)
                {
                    enemyModel.enemyCoord[i].IsBattle = true;
                    enemyModel.enemyCoord[i].GetComponent<BoxCollider>().enabled = true;
                    enemyPos = i;
                    enemyModel.moveTilesComClone.GetComponent<TrialSceneMoveTilesComponent>().PlayLineRise(i + 1);
                    if (i < enemyModel.enemyCoord.Length)
                    {
                        enemyModel.modelCamera.transform.localPosition = enemyModel.enemyCoord[i].movePos;
                        enemyModel.cameMove = enemyModel.enemyCoord[i].position;
                    }
                    isPous = true;
                }

                // Any shown record with nState 2 sets the proxy's isCombating flag.
                if (enemyID[i].nState == 2)
                {
                    heroTrialProxy.isCombating = true;
                }
                // The player's model stands one slot before the target: at enemyCoord[i - 1], or
                // at heroCoord with MoveModelOpen when the target is the first record. isPos
                // limits this to the first shown record.
                if (i != 0)
                {
                    if (!isPos)
                    {
                        enemyModel.model.transform.position = enemyModel.enemyCoord[i - 1].transform.position;
                        enemyModel.model.transform.localEulerAngles = enemyModel.enemyCoord[i - 1].rotate;
                        isPos = true;
                    }
                }
                else
                {
                    if (!isPos)
                    {
                        enemyModel.model.transform.position = enemyModel.heroCoord.transform.position;
                        enemyModel.model.transform.localEulerAngles = enemyModel.heroCoord.rotate;
                        enemyModel.MoveModelOpen();
                        isPos = true;
                    }
                }
                
            }
            else
            {
                trailEnemyName.enemyPos[i].gameObject.SetActive(false);
                enemyModel.enemyCoord[i].gameObject.SetActive(false);
            }
            

            // From here the code runs for every record, hidden or not: uid and pos are stored,
            // assets are requested and a click handler is registered.
            enemyModel.enemyCoord[i].uid = enemyID[i].unUserID;
            enemyModel.enemyCoord[i].pos = i;
            List<string> names1 = new List<string>();

            if (DBStore.instance.getHero((int)enemyID[i].unPicID) != null)
            {
                names1.Add(mountProxy.GetRoleModelByTitleID((int)enemyID[i].unPicID, (int)enemyID[i].unCampTitle));
            }
            // When the record's mount has no skin entry, the skin named by role base 101 is used
            // instead, so a mount key is always added.
            if (DBStore.instance.getSkin((int)enemyID[i].umMount) != null)
            {
                names1.Add(DBStore.instance.getSkin((int)enemyID[i].umMount).Model);
            }
            else
            {
                names1.Add(DBStore.instance.getSkin(int.Parse(DBStore.instance.getRoleBase(101).Value)).Model);

            }


            if (names1.Count != 0)
            {
                // The key carries the model name and the slot index, for example "modelName,3",
                // which OnAssetListLoadFinishEnemy splits apart again.
                string key = string.Format("{0},{1}", names1[0], i);
                Game.GetResourceManager().LoadResListByKeys(names1, new ResourceManager.ResListLoadFinishDelegate(this.OnAssetListLoadFinishEnemy), key);
            }

            UI3DButton.Add(enemyModel.enemyCoord[i].gameObject, this.MSGClickModel);
        }
        // Once the tollgate is complete, the player model is placed on the last coordinate and the
        // camera moves to a fixed spot. A Cleared box is also hidden.
        if (heroTrialProxy.trialTollgate.accomplish)
        {
            enemyModel.model.transform.position = enemyModel.enemyCoord[enemyModel.enemyCoord.Length - 1].transform.position;
            enemyModel.model.transform.localEulerAngles = enemyModel.enemyCoord[enemyModel.enemyCoord.Length - 1].rotate;
            enemyModel.modelCamera.transform.localPosition = new Vector3(37, 30, 4);
            if (heroTrialProxy.trialTollgate.box.openSate == HeroTrialProxy.DropPrizeBox.OpenSate.Cleared)
            {
                enemyModel.treasureCoord.gameObject.SetActive(false);
            }
        }

    }


    /// <summary>
    /// Attaches the shadow under the player's model root with a flattened scale, then sends
    /// notification 1245187.
    /// </summary>
    void CreateHeroShadow(string key, UnityEngine.Object obj, object userData)
    {
        GameObject go = UnityEngine.Object.Instantiate(obj) as GameObject;
        go.transform.parent = enemyModel.model.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = new Vector3(1.8f, 1.2f, 3);
        Facade.Instance.SendNotification(1245187);
    }

    /// <summary>
    /// Clears the player's model root before adding the new hero. GetComponentsInChildren includes
    /// the root itself at index 0, so the loop starts at 1 and only descendants are destroyed.
    /// DestroyImmediate removes them before the new instance is parented.
    /// </summary>
    void CreateHeroModel(string key, UnityEngine.Object obj, object userData = null)
    {
        List<GameObject> dObj = new List<GameObject>();
        foreach (Transform transform in enemyModel.model.gameObject.GetComponentsInChildren<Transform>())
        {
            dObj.Add(transform.gameObject);
        }
        for (int i = 1; i < dObj.Count; i++)
        {
            if (dObj.Count > 1)
            {
                UnityEngine.GameObject.DestroyImmediate(dObj[i]);
            }
        }

        
        GameObject go = UnityEngine.Object.Instantiate(obj) as GameObject;
        // The instance's scale is read before reparenting and reapplied as local scale under the
        // root.
        float scale = go.transform.lossyScale.x;
        float scale1 = scale;
        go.transform.parent =  enemyModel.model.transform;
        enemyModel.heroObj = go;
        go.transform.localRotation = new Quaternion(0, 0, 0, 0);
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = new Vector3(scale1, scale1, scale1);
        heroModel = go;
        Game.GetResourceManager().LoadResByKey("ActorShadow", new ResourceManager.ResLoadFinishDelegate(this.CreateHeroShadow), null);
    }

    /// <summary>
    /// Instantiates the arrow only on the first call. In both cases it then runs GainEnemyModelPos,
    /// which needs enemySelect in place for CreateEnemyHeroModel.
    /// </summary>
    void CreateEnemySelect(string key, UnityEngine.Object obj, object userData)
    {
        
        if (enemySelect != null)
        {
            GainEnemyModelPos(mTollgate.trialsRecordList);
            return;
        }
        GameObject go = UnityEngine.Object.Instantiate(obj) as GameObject;
         enemySelect = go;
         GainEnemyModelPos(mTollgate.trialsRecordList);//回调担保有了天选中背景再加载模型
        

    }
    /// <summary>
    /// Builds the mount and seats heroModel on its MountCfg.actorMeshPosPoint, so it depends on
    /// CreateHeroModel having set heroModel.
    /// </summary>
    void CreateMountModel(string key, UnityEngine.Object obj, object userData = null)
    {
        GameObject go = UnityEngine.Object.Instantiate(obj) as GameObject;
        
        
        float scale = go.transform.localScale.x;
        float scale1 = scale;
        go.transform.parent = enemyModel.model.transform;
        enemyModel.mountObj = go;
        go.transform.localRotation = new Quaternion(0, 0, 0, 0);
        go.transform.localPosition = Vector3.zero;
        mountModel = go;

        heroModel.transform.parent = mountModel.GetComponent<MountCfg>().actorMeshPosPoint;//人物放在坐骑的相应文档
        heroModel.transform.localPosition = Util.zeroVec3;
        heroModel.transform.localRotation = Util.indentityQuaternion;

        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        HeroTrialProxy heroTrialProxy = Facade.Instance.RetrieveProxy(HeroTrialProxy.NAME) as HeroTrialProxy;
        // The main role plays Dizzy when it is dead with no resurrections left, and Idle
        // otherwise. No animation is set when the role has no entry in trialOneselfHeroList.
        if (heroTrialProxy.trialOneselfHeroList.ContainsKey(playerProxy.mainRoleID))
        {
            if (heroTrialProxy.trialOneselfHeroList[playerProxy.mainRoleID].isDie)
            {
                if (playerProxy.playerBaseInfo.resurrection <= 0)
                {
                    heroModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Dizzy");
                    mountModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Dizzy");
                }
                else
                {
                    heroModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Idle");
                    mountModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Idle");
                }
            }
            else
            {
                heroModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Idle");
                mountModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Idle");
            }
        }
        // Opponents are only loaded, through the arrow callback, when the tollgate has a record
        // list.
        if (mTollgate.trialsRecordList != null)
        {
            Game.GetResourceManager().LoadResByKey("trialscene_Arrow", new ResourceManager.ResLoadFinishDelegate(this.CreateEnemySelect), null);
        }
       

        // A completed tollgate sends the box-open request straight away.
        if (mTollgate.accomplish)
        {
            MSGClickBox(null);//打开宝箱
        }
    }


    /// <summary>
    /// userDate is the slot index. Any earlier hero at that slot is destroyed first so reloads
    /// don't stack models.
    /// </summary>
    void CreateEnemyHeroModel(string key, UnityEngine.Object obj, object userDate)
    {
        int id = System.Convert.ToInt32(userDate);
        if (enemyModel.enemyCoord[id].heroModel!=null)
        {
            Destroy( enemyModel.enemyCoord[id].heroModel);
        }
        

        GameObject go = UnityEngine.Object.Instantiate(obj) as GameObject;
        float scale = go.transform.localScale.x;
        float scale1 = scale;
        scale1 = 50 * 0.024f;//base怪统一50级x轴缩放比
        enemyModel.enemyCoord[id].heroModel = go;
        if (enemyModel.enemyCoord[id].transform != null)
        {
            go.transform.parent = enemyModel.enemyCoord[id].transform;
        }
        go.transform.localPosition = Vector3.zero;
        go.transform.localEulerAngles = new Vector3(0, 0, 0);

        // Only the target slot gets the arrow. It is reparented under the slot at double scale,
        // then tweened from 0.1 to 0.3 below the world height of the head-top point.
        if (id == enemyPos)
        {
            enemySelect.gameObject.SetActive(true);
            enemySelect.transform.parent = enemyModel.enemyCoord[id].transform;
            enemySelect.transform.localScale = new Vector3(2, 2, 2);
            enemySelect.transform.localPosition = new Vector3(0, go.transform.FindChild("KEY_HeadTop").transform.position.y - 0.1f, 0);
            enemySelect.transform.localPosition = Vector3.zero;
            enemySelect.GetComponent<TweenPosition>().from = new Vector3(0, go.transform.FindChild("KEY_HeadTop").transform.position.y - 0.1f, 0);
            enemySelect.GetComponent<TweenPosition>().to = new Vector3(0, go.transform.FindChild("KEY_HeadTop").transform.position.y - 0.3f, 0);
            enemySelect.GetComponent<TweenPosition>().PlayForward();
        }
        // The slot index travels as userData to CreateEnemyShadow.
        Game.GetResourceManager().LoadResByKey("ActorShadow", new ResourceManager.ResLoadFinishDelegate(this.CreateEnemyShadow), id);
    }

    /// <summary>
    /// Replaces any earlier shadow at the slot and uses the same flattened scale as the player
    /// shadow.
    /// </summary>
    void CreateEnemyShadow(string key, UnityEngine.Object obj, object userData)
    {
        int id = System.Convert.ToInt32(userData);
        if (enemyModel.enemyCoord[id].shadowModel!=null)
        {
            Destroy( enemyModel.enemyCoord[id].shadowModel);
        }
        GameObject go = UnityEngine.Object.Instantiate(obj) as GameObject;
        go.transform.parent = enemyModel.enemyCoord[id].transform;
        enemyModel.enemyCoord[id].shadowModel = go;
        go.transform.localEulerAngles = Vector3.zero;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = new Vector3(1.8f, 1.2f, 3);
    }

    /// <summary>
    /// Destroys any earlier mount at the slot, then seats that slot's heroModel on the new mount,
    /// and both play Idle. CreateEnemyHeroModel must already have run for the same index, which
    /// OnAssetListLoadFinishEnemy ensures by calling it first.
    /// </summary>
    void CreateEnemyMountModel(string key, UnityEngine.Object obj, object userDate)
    {
        int id = System.Convert.ToInt32(userDate);
        if (enemyModel.enemyCoord[id].mountModel !=  null)
        {
            Destroy( enemyModel.enemyCoord[id].mountModel);
        }
        GameObject go = UnityEngine.Object.Instantiate(obj) as GameObject;
        float scale = go.transform.localScale.x;
        float scale1 = scale;
        enemyModel.enemyCoord[id].mountModel = go;
        go.transform.parent = enemyModel.enemyCoord[id].transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localEulerAngles = new Vector3(0, 0, 0);

        enemyModel.enemyCoord[id].heroModel.transform.parent = go.GetComponent<MountCfg>().actorMeshPosPoint;//人物放在坐骑的相应文档
        enemyModel.enemyCoord[id].heroModel.transform.localPosition = Util.zeroVec3;
        enemyModel.enemyCoord[id].heroModel.transform.localRotation = Util.indentityQuaternion;

        enemyModel.enemyCoord[id].heroModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Idle");
        enemyModel.enemyCoord[id].mountModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Idle");
    }

    /// <summary>
    /// Disables the box collider first, so the box takes no further clicks. A Cleared box sends
    /// nothing; any other state requests opening by the box's DropboxID.
    /// </summary>
    void MSGClickBox(GameObject go)
    {
        enemyModel.treasureCoord.GetComponent<BoxCollider>().enabled = false;
        HeroTrialProxy heroTrialProxy = Facade.Instance.RetrieveProxy(HeroTrialProxy.NAME) as HeroTrialProxy;
        if (heroTrialProxy.trialTollgate.box.openSate == HeroTrialProxy.DropPrizeBox.OpenSate.Cleared)
        {

        }
        else
        {
            HeroTrialProxy heroTrialProxy1 = Facade.Instance.RetrieveProxy(HeroTrialProxy.NAME) as HeroTrialProxy;

            HeroTrialProxy.SendReqTrialOpenBox(heroTrialProxy1.trialTollgate.box.box.DropboxID);//打开宝箱
        }
       
    }
    /// <summary>
    /// Plays the box sound and the Gold animation and shows eff4. It then waits the length of clip
    /// Take 001 before OpenTreasureBox hides the box and shows the reward.
    /// </summary>
    public void ServerBoxData()
    {
        Game.GetAudioManager().PlayUIAudio(AudioId.Box, 0);
        enemyModel.treasureCoord.transform.FindChild("Gold").GetComponent<Animation>().Play();
        enemyModel.eff4.gameObject.SetActive(true);
        float time = enemyModel.treasureCoord.transform.FindChild("Gold").GetComponent<Animation>().GetClip("Take 001").length;
        Invoke("OpenTreasureBox", time);
    }
    void OpenTreasureBox()
    {
        enemyModel.treasureCoord.gameObject.SetActive(false);
        HeroTrialProxy heroTrialProxy = Facade.Instance.RetrieveProxy(HeroTrialProxy.NAME) as HeroTrialProxy;
        treasureBox.ShowReward(heroTrialProxy.trialTollgate.box, heroTrialProxy.trialTollgate.unDropBoxID);//展示宝箱
    }

    /// <summary>
    /// Same animation and delayed reward as ServerBoxData, without the sound.
    /// </summary>
    public void ClearanceEnemy()
    {
        enemyModel.treasureCoord.transform.FindChild("Gold").GetComponent<Animation>().Play();
        enemyModel.eff4.gameObject.SetActive(true);
        float time = enemyModel.treasureCoord.transform.FindChild("Gold").GetComponent<Animation>().GetClip("Take 001").length;
        Invoke("OpenTreasureBox", time);
    }

    /// <summary>
    /// Acts only when the main role has an entry in trialOneselfHeroList. If the role is dead with
    /// no resurrections left, a notice is shown. Otherwise a click on an IsBattle slot requests
    /// that opponent's details and moves the path line to enemyPos + 1. GainEnemyModelPos marks
    /// only the first shown record as IsBattle.
    /// </summary>
    void MSGClickModel(GameObject go)//点击开启敌人列表
    {
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        HeroTrialProxy heroTrialProxy = Facade.Instance.RetrieveProxy(HeroTrialProxy.NAME) as HeroTrialProxy;
        if (heroTrialProxy.trialOneselfHeroList.ContainsKey(playerProxy.mainRoleID))
        {
            if (heroTrialProxy.trialOneselfHeroList[playerProxy.mainRoleID].isDie)
            {
                if (playerProxy.playerBaseInfo.resurrection <= 0)
                {
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("TrialRule00000011"));//无复活次数打开一个确认窗口
                }
                else
                {
                    if (go.transform.GetComponent<TrailModelData>().IsBattle)
                    {
                        HeroModelMoveOver(go.GetComponent<TrailModelData>().uid);
                        enemyModel.moveTilesComClone.GetComponent<TrialSceneMoveTilesComponent>().SetLinePos(enemyPos+1);
                    }
                }
            }
            else
            {
                if (go.transform.GetComponent<TrailModelData>().IsBattle)
                {
                    HeroModelMoveOver(go.GetComponent<TrailModelData>().uid);
                    enemyModel.moveTilesComClone.GetComponent<TrialSceneMoveTilesComponent>().SetLinePos(enemyPos+1);
                }
            }
        }
    }

    /// <summary>
    /// Moves the camera along z only, keeping x and y.
    /// </summary>
    void ModelCameraMove(float s)
    {
        modelCamera.transform.localPosition = new Vector3(modelCamera.transform.localPosition.x,
            modelCamera.transform.localPosition.y, s);
    }

    /// <summary>
    /// Moves the hero along z only, keeping x and y.
    /// </summary>
    void HeroModelMove(float s)
    {
        heroModel.transform.localPosition = new Vector3(heroModel.transform.localPosition.x,
            heroModel.transform.localPosition.y, s);
    }

    public void HeroModelMoveOver(ulong uid)
    {
        HeroTrialProxy.SendReqTrialsItemDetial(uid);//对面渲染时候请求战斗标签下的锁定点
    }

    /// <summary>
    /// record joins the arena name and the rank with no separator, so a rank of 15 is appended as
    /// "15". A zero nZone leaves record empty. The fight window is then filled through
    /// GainHeroTrialsEmbattle.
    /// </summary>
    public void ShowEnemyWnd(HeroTrialProxy.TrialEnemyHero info)
    {
        string record = string.Empty;//竞技场战绩
        if (info.nZone != 0)
        {
            record = DBStore.instance.getArena(info.nZone).Name + info.unZoneRank.ToString();
        }
        else
        {
            record = string.Empty;
        }
        string name = info.name;
        int cp = info.unBattlePower;
        HeroTrialProxy heroTrialProxy = Facade.Instance.RetrieveProxy(HeroTrialProxy.NAME) as HeroTrialProxy;
        fightWnd.GainHeroTrialsEmbattle();
    }


    public void ShowResurrectionWnd()
    {
        resurrectionTrialWnd.SetResurrectionTrialData();
    }



    /// <summary>
    /// Wires the reset, explain and shop buttons. MSGReset is also bound to the clearance object in
    /// SetHeroTrailTollgateData.
    /// </summary>
    void AddEventListener()
    {
        UIEventListener.Get(resetBtn).onClick = MSGReset;
        UIEventListener.Get(explainBtn).onClick = MSGExplain;
        UIEventListener.Get(exploitShop).onClick = MSGExploitShop;
    }

    public void MSGReset(GameObject go)
    {
        UnityEngine.Debug.Log("重置");
        Game.GetAudioManager().PlayUIAudio(AudioId.Button_Click,0);
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        HeroTrialProxy heroTrialProxy = Facade.Instance.RetrieveProxy(HeroTrialProxy.NAME) as HeroTrialProxy;
        // A count above zero opens the reset window; otherwise a notice with the TrialUI00000030
        // text is sent.
        int reset = heroTrialProxy.trialTollgate.freeReliveUsedCount;
        if (reset > 0)
        {
            resetTrial.SetRestTrialData();//设置重置界面数据
        }
        else
        {
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("TrialUI00000030"));
        }
        
    }

    void MSGClose(GameObject go)
    {
        UnityEngine.Debug.Log("关闭");
    }

    
    /// <summary>
    /// Moves the model toward the current target index, which is still -1 if GainEnemyModelPos
    /// found no shown record.
    /// </summary>
    public void MoveEnemy()
    {
        enemyModel.MoveModel(enemyPos);
    }



    void MSGExplain(GameObject go)
    {
        Game.GetUIManager().OpenWnd(CampInstructionWnd.NAME,false,true, CampSys.HeroTrail, EUILayer.MaxLayer);//打开说明
    }

    void MSGExploitShop(GameObject go)
    {
        UnityEngine.Debug.Log("商店");
        Game.GetAudioManager().PlayUIAudio(AudioId.Button_Click, 0);
        // The shop window opens first. The proxy's isRecvData flag is then cleared and type sign 5
        // set before the item request is sent.
        Game.GetUIManager().OpenWnd(PlayerShopWnd.NAME, true, false, null, EUILayer.MaxLayer);
        MallProxy mallProxy = Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
        if (mallProxy != null)
        {
            mallProxy.isRecvData = false;
            PlayerShopWnd.mTypeSign = 5;
            mallProxy.SendShopDatasItems();
        }
    }

    void MSGAddResurgence(GameObject go)
    {
        UnityEngine.Debug.Log("增加生命");
    }
    /// <summary>
    /// Hides the four boundary corner objects and turns off the scene's colliders; OpenBoxCollider
    /// reverses both.
    /// </summary>
    public void CloseBoxCollider()
    {
        topLeft.gameObject.SetActive(false);
        topRight.gameObject.SetActive(false);
        bottomLeft.gameObject.SetActive(false);
        bottomRight.SetActive(false);
        enemyModel.CloseBoxCollider();
    }
    void OpenBoxCollider()
    {
        topLeft.gameObject.SetActive(true);
        topRight.gameObject.SetActive(true);
        bottomLeft.gameObject.SetActive(true);
        bottomRight.SetActive(true);
        enemyModel.OpenBoxCollider();
    }
}
