/*
 * Drives the legion checkpoint map. Start scales the whole map so its left sprite fills the UI
 * root height, then widens the scroll clip to match. InitData needs the
 * HRSceneLegionCheckpointWndComponent on the parent transform. It wires every collider's click to
 * DealClickUIButton and fills the labels, progress bar and per-spot stars from the proxy. It then
 * restores the map's scroll position from LegionCheckpointProxy.nowMove and shows the boss through
 * OpenBossShow, which loads the boss model asynchronously. DealClickUIButton chooses its action
 * from the clicked object's name and stores the scroll position before opening a spot or boss
 * panel.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using SanGuo.DB;
using CALNEREN.Patterns;
using SanGuo.Protocol;


/// <summary>
/// Lives under an HRSceneLegionCheckpointWndComponent. That parent supplies the proxy, the boss
/// data and the ready and boss panels used here.
/// </summary>
public class UILegionCheckpointMain : MonoBehaviour {
    private HRSceneLegionCheckpointWndComponent mHRSceneLegionCheckpointWndComponent;

    /// <summary>
    /// Boss提示
    /// </summary>
    private GameObject mBossTip;

    private GameObject mBossObj;
    /// <summary>
    /// Local position given to the loaded boss model. Its z comes from the boss table's CameraDepth
    /// and is set before each model load.
    /// </summary>
    private Vector3 bossvec;
    private GuildDungeonBoss mbossdatadic;

    /// <summary>
    /// Camera node under the boss object. Each loaded model replaces all of its children.
    /// </summary>
    private GameObject heroModel1;
    private GameObject heroModel;
    void Start()
    {
        // The scale is the UI root height over the left sprite's atlas height. For example, a 720
        // root over a 1440 sprite gives 0.5, which shrinks the map to screen height.
        Vector2 size = Game.GetUIRootSize();
        float height = size.y / 
            PublicFunction.GetComponentByLocalPath<UISprite>(
            gameObject, "MapScrollView/leftSprite").GetAtlasSprite().height;

        transform.localScale = new Vector3(height, height, height);

        if (PublicFunction.GetComponentByLocalPath<UIScrollView>(
            gameObject, "MapScrollView") != null)
        {
            Vector4 vec4 = PublicFunction.GetComponentByLocalPath<UIScrollView>(
                gameObject, "MapScrollView").panel.baseClipRegion;

            // The clip size is divided by the same scale so that the clip still covers the whole
            // screen after scaling. A 1280x720 root at scale 0.5 gives a 2560x1440 clip.
            PublicFunction.GetComponentByLocalPath<UIScrollView>(
                gameObject, "MapScrollView").panel.baseClipRegion =
                new Vector4(vec4.x, vec4.y, size.x / height, size.y / height);
        }

    }



    void Update()
    {
    }

    public void InitData()
    {
        mHRSceneLegionCheckpointWndComponent = transform.parent.GetComponent<HRSceneLegionCheckpointWndComponent>();

        // Passing true also includes inactive children, so buttons that start hidden are wired
        // too. Every click goes through DealClickUIButton, which branches on the object's name, so
        // renaming a button breaks its handler.
        foreach (var obj in this.gameObject.GetComponentsInChildren<BoxCollider>(true))
        {
            UIEventListener listener = UIEventListener.Get(obj.gameObject);
            listener.onClick = DealClickUIButton; 
        }

        List < TPVEBossSpot > mtplist = mHRSceneLegionCheckpointWndComponent.proxy.GetTPVEBossSpotList();
        var gdd = DBStore.instance.GuildDungeonDic()[(int)mHRSceneLegionCheckpointWndComponent.proxy.GetNGAckPvebossBaseInfo().pvebosslv];
        uint staradd = 0;

        // Adds up the stars of every spot into one total. That total drives the progress bar and
        // the color choice below.
        mtplist.ForEach(x => { staradd += x.stars; });

        // Remaining saves are the config entry 112 value minus savecount, shown as remaining over
        // total. For example, a value of 5 and a savecount of 2 display 3 of 5.
        PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "TopLeft/Label").text = string.Format(
            Game.GetLanguageByKey("GuildDungeonTitle00008"), 
            int.Parse(DBStore.instance.getGuildBase(112).Value) - 
            mHRSceneLegionCheckpointWndComponent.proxy.GetNGAckPvebossBaseInfo().savecount, 
            int.Parse(DBStore.instance.getGuildBase(112).Value));

        //这里进度条
        PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "Top/Tips").text = string.Format("[b]{0}/{1}", staradd, 200);
        //已完成
        PublicFunction.GetComponentByLocalPath<UISlider>(this.gameObject, "Top/Schedule").value = ((float)staradd) / 200;
        // Places a marker at gdd.SpotDes on the same 200 scale across 300 units. For example,
        // SpotDes 100 puts it at x 150. The same SpotDes is compared with the star total below.
        PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "Top/Schedule/Foreground").localPosition 
            = new Vector3(300 * (gdd.SpotDes / 200f), 0, 0);

        var Tweener = PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "Top/Schedule/Foreground/Foreground");


        heroModel1 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject,"MapScrollView/Boss/HeroModel/Camera").gameObject;

        mBossObj = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject,"MapScrollView/Boss").gameObject;

        var mapSprite = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "MapScrollView/nineState");
        // Each child of nineState must be named with an integer. int.Parse turns the name into an
        // index into the spot list, and a non-numeric name throws.
        for (int i = 0; i < mapSprite.childCount; i ++)
        {
            GameObject oneobj = mapSprite.GetChild(i).gameObject;
            InitOneLevel(oneobj, int.Parse(oneobj.name));
        }

        // While the boss is alive, the tween runs and the saved scroll position is overwritten
        // with a fixed offset. The clip and position set further down therefore use that offset,
        // not the last saved one.
        if (mHRSceneLegionCheckpointWndComponent.mNGAckPvebossBaseInfo.bosshp > 0)
        {
            Tweener.GetComponent<TweenColor>().enabled = true;
            LegionCheckpointProxy.nowMove = new Vector3(-1572, 0, 0);
        }
        else
        {
            // With the boss down, the tween stops in both cases. The sprite turns black only when
            // the star total has reached SpotDes.
            if (staradd < gdd.SpotDes)
            {
                Tweener.GetComponent<TweenColor>().enabled = false;
            }
            else
            {
                Tweener.color = new Color(0, 0, 0);
                Tweener.GetComponent<TweenColor>().enabled = false;
            }
        }

        // BossTip sits under the parent component rather than under this object. The collider loop
        // above does not reach it, so its Close button is wired separately below.
        mBossTip = PublicFunction.GetComponentByLocalPath<Transform>(mHRSceneLegionCheckpointWndComponent.gameObject, "BossTip").gameObject;

        // The tip needs a nonzero boss id and positive HP. The proxy flag is set as the tip is
        // shown, so later InitData calls skip it while the flag stays true.
        if (!mHRSceneLegionCheckpointWndComponent.proxy.IsShowBossType && mHRSceneLegionCheckpointWndComponent.mNGAckPvebossBaseInfo.bossid != 0 && mHRSceneLegionCheckpointWndComponent.mNGAckPvebossBaseInfo.bosshp > 0)
        {
            mHRSceneLegionCheckpointWndComponent.proxy.IsShowBossType = true;
            PublicFunction.GetComponentByLocalPath<UILabel>(mBossTip.gameObject, "Tip").text = string.Format(Game.GetLanguageByKey("GuildDungeonTitle00016"),
                Game.GetLanguageByKey(DBStore.instance.getGuildDungeonBoss((int)mHRSceneLegionCheckpointWndComponent.proxy.GetNGAckPvebossBaseInfo().bossid).Name));
            mBossTip.gameObject.SetActive(true);
        }

        UIEventListener.Get(PublicFunction.GetComponentByLocalPath<Transform>(mBossTip.gameObject, "Close").gameObject).onClick = DealClickUIButton; 

        // The clip offset is the negative of the panel's x position. Moving the panel by nowMove
        // while shifting the clip the opposite way keeps the clip window in place on screen. For
        // example, nowMove.x -1572 gives a clipOffset.x of 1572.
        PublicFunction.GetComponentByLocalPath<UIPanel>(gameObject, "MapScrollView").clipOffset = new Vector2(-LegionCheckpointProxy.nowMove.x, 0);
        PublicFunction.GetComponentByLocalPath<UIPanel>(gameObject, "MapScrollView").gameObject.transform.localPosition = LegionCheckpointProxy.nowMove;


        OpenBossShow();

        GuildProxy mGuildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        // A colonel always sees the reset button. A tleader sees it only when permission entry 3
        // is true, and otherwise its visibility stays as it already was. Everyone else has it
        // hidden.
        if (mGuildProxy.lobbyGuildInfo.colonel)
        {
            PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "TopRight/BtnReset").gameObject.SetActive(true);
        }
        else if (mGuildProxy.lobbyGuildInfo.tleader)
        {
            if (mGuildProxy.lobbyGuildInfo.tleaderPermissionDic[3])
            {
                PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "TopRight/BtnReset").gameObject.SetActive(true);
            }
        }
        else
        {
            PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "TopRight/BtnReset").gameObject.SetActive(false);
        }


        //Less
        int resetcount = int.Parse(DBStore.instance.getGuildBase(121).Value) - (int)mHRSceneLegionCheckpointWndComponent.proxy.GetNGAckPvebossBaseInfo().resetusedcount;
        // Remaining resets are config entry 121 minus resetusedcount.
        PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "TopRight/BtnReset/Less").text = string.Format(Game.GetLanguageByKey("GuildDungeonTitle00019"), resetcount);

        // When no resets remain, disabling the collider stops the click from reaching
        // DealClickUIButton, and the black tint shows the button is unavailable.
        if (resetcount <= 0)
        {
            PublicFunction.GetComponentByLocalPath<BoxCollider>(this.gameObject, "TopRight/BtnReset").enabled = false;
            PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "TopRight/BtnReset").color = new Color(0, 0, 0);
        }

    }

    private void InitOneLevel(GameObject obj, int index)
    {
        // index comes from the child's numeric name and must be a valid position in the spot list.
        // The spot id then selects that spot's table row.
        TPVEBossSpot ttp = mHRSceneLegionCheckpointWndComponent.proxy.GetTPVEBossSpotList()[index];
        GuildDungeonSpot gds = DBStore.instance.getGuildDungeonSpot((int)ttp.spotid);

        PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "Label2").text = Game.GetLanguageByKey(gds.SpotDes2);

        // Lights the first stars stars out of five. For example, 3 stars leave Star1 to Star3
        // white and Star4 and Star5 black.
        SetStar(PublicFunction.GetComponentByLocalPath<UISprite>(obj.gameObject, "Star/Star1"), ttp.stars >= 1);
        SetStar(PublicFunction.GetComponentByLocalPath<UISprite>(obj.gameObject, "Star/Star2"), ttp.stars >= 2);
        SetStar(PublicFunction.GetComponentByLocalPath<UISprite>(obj.gameObject, "Star/Star3"), ttp.stars >= 3);
        SetStar(PublicFunction.GetComponentByLocalPath<UISprite>(obj.gameObject, "Star/Star4"), ttp.stars >= 4);
        SetStar(PublicFunction.GetComponentByLocalPath<UISprite>(obj.gameObject, "Star/Star5"), ttp.stars >= 5);
    }


    private void SetStar(UISprite spr, bool bol)
    {
        // The color tint alone marks a star as earned (white) or not (black); the sprite stays
        // visible either way.
        if (bol)
        {
            spr.color = new Color(1, 1, 1);
        }
        else
        {
            spr.color = new Color(0, 0, 0);
        }
    }

    /// <summary>
    /// 开启Boss显示
    /// </summary>
    public void OpenBossShow()
    {
        // Three cases. A boss id of zero or less hides the boss. HP of zero or less shows the dead
        // boss with its StateSprite2 entry hidden, so the boss panel cannot be opened, and loads
        // it through SetHeroModeldie. Otherwise the live model loads through SetHeroModel.
        if ((int)mHRSceneLegionCheckpointWndComponent.proxy.GetNGAckPvebossBaseInfo().bossid <= 0)
        {
            mBossObj.SetActive(false);
            Debug.LogWarning("Boss未开启");
            return;
        }

        if ((int)mHRSceneLegionCheckpointWndComponent.proxy.GetNGAckPvebossBaseInfo().bosshp <= 0)
        {
            mBossObj.SetActive(false);
            Debug.LogWarning("Boss已被击杀");
            PublicFunction.GetComponentByLocalPath<Transform>(this.mBossObj.gameObject, "StateSprite2").gameObject.SetActive(false);
            mbossdatadic = DBStore.instance.getGuildDungeonBoss((int)mHRSceneLegionCheckpointWndComponent.proxy.GetNGAckPvebossBaseInfo().bossid);
            PublicFunction.GetComponentByLocalPath<UILabel>(mBossObj.gameObject, "Name").text = Game.GetLanguageByKey(mbossdatadic.Name);
            PublicFunction.GetComponentByLocalPath<UILabel>(mBossObj.gameObject, "Des").text = Game.GetLanguageByKey(mbossdatadic.FightDes);
            mBossObj.SetActive(true);
            // bossvec must be set before LoadResByKey, because the callback reads it when the
            // model is placed. A CameraDepth that does not parse as a float throws here.
            bossvec = new Vector3(0, -300, float.Parse(mbossdatadic.CameraDepth));
            Game.GetResourceManager().LoadResByKey(mbossdatadic.Model, SetHeroModeldie, null);

            return;
        }

        mbossdatadic = DBStore.instance.getGuildDungeonBoss((int)mHRSceneLegionCheckpointWndComponent.proxy.GetNGAckPvebossBaseInfo().bossid);
        PublicFunction.GetComponentByLocalPath<UILabel>(mBossObj.gameObject, "Name").text = Game.GetLanguageByKey(mbossdatadic.Name);
        PublicFunction.GetComponentByLocalPath<UILabel>(mBossObj.gameObject, "Des").text = Game.GetLanguageByKey(mbossdatadic.FightDes);
        mBossObj.SetActive(true);
        bossvec = new Vector3(0, -300, float.Parse(mbossdatadic.CameraDepth));
        Game.GetResourceManager().LoadResByKey(mbossdatadic.Model, SetHeroModel, null);
    }
    /// <summary>
    /// 设置boss模型
    /// </summary>
    /// <param name="id"></param>
    /// <param name="obj"></param>
    /// <param name="userData"></param>
    private void SetHeroModel(string id, UnityEngine.Object obj, object userData = null)
    {
        // Clearing the camera node first means repeated loads replace the model instead of
        // stacking it. The new instance is scaled to 320 and turned -135 degrees about y.
        PublicFunction.DestoryTargeAllChildren(heroModel1);
        if (obj != null)
        {
            var g = UnityEngine.Object.Instantiate(obj) as GameObject;
            var s = g.transform.localScale.x;
            var o = 320f;
            g.transform.parent = heroModel1.transform;
            g.transform.localEulerAngles = new UnityEngine.Vector3(0, -135, 0);
            g.transform.localScale = new UnityEngine.Vector3(o, o, o);
            g.transform.localPosition = bossvec;
            heroModel = g;
        }
        else
        {
            UnityEngine.Debug.LogWarning("Obj is null !  id = " + id);
        }
    }

    /// <summary>
    /// 设置boss模型死亡
    /// </summary>
    /// <param name="id"></param>
    /// <param name="obj"></param>
    /// <param name="userData"></param>
    private void SetHeroModeldie(string id, UnityEngine.Object obj, object userData = null)
    {
        // Same placement as SetHeroModel but turned 150 degrees. The model's Mesh child plays
        // Dizzy, and Dizzy is also set as the default clip.
        PublicFunction.DestoryTargeAllChildren(heroModel1);
        if (obj != null)
        {
            var g = UnityEngine.Object.Instantiate(obj) as GameObject;
            var s = g.transform.localScale.x;
            var o = 320f;
            g.transform.parent = heroModel1.transform;
            g.transform.localEulerAngles = new UnityEngine.Vector3(0, 150, 0);
            g.transform.localScale = new UnityEngine.Vector3(o, o, o);
            g.transform.localPosition = bossvec;
            heroModel = g;
            Animation _hero = PublicFunction.GetComponentByLocalPath<Animation>(heroModel.gameObject, "Mesh");
            _hero.CrossFade("Dizzy");
            _hero.clip = _hero.GetClip("Dizzy");
        }
        else
        {
            UnityEngine.Debug.LogWarning("Obj is null !  id = " + id);
        }
    }




    /// <summary>
    /// Handles clicks from every collider wired in InitData and from the boss tip's Close button,
    /// choosing the action by object name.
    /// </summary>
    private void DealClickUIButton(GameObject clickBtn)
    {
        if (clickBtn.name.Equals("CloseMain"))
        {
            //返回简易版军团主界面
            Game.GetAudioManager().PlayUIAudio(700007);
            // Leaving closes the checkpoint window and reopens the main scene and the guild
            // pre-lobby window on the top layer.
            Game.GetUIManager().CloseWnd(PlayerLegionCheckpointWnd.NAME);
            Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false, null, EUILayer.MaxLayer);
            Game.GetUIManager().OpenWnd(GuildPreLobbyWnd.NAME, true, true, null, EUILayer.MaxLayer);
            return;
        }
        else if (clickBtn.name.Equals("RuleButton"))
        {
            //规则按钮点击
            Game.GetAudioManager().PlayUIAudio(1001);
            Game.GetUIManager().OpenWnd(CampInstructionWnd.NAME, false,true,CampSys.GuildPVE);
            return;
        }
        else if (clickBtn.name.Equals("RankingButton1"))
        {
            //排名按钮点击
            Game.GetAudioManager().PlayUIAudio(1001);
            Game.GetUIManager().OpenWnd(GuildWarRankWnd.NAME, true,true);
            // The rank window opens first, then the damage rank request is sent with argument 0.
            LegionCheckpointProxy.SendReqDamangeRank(0);
            return;
        }
        else if (clickBtn.name.Equals("RankingButton2"))
        {
            //排名按钮点击
            Game.GetAudioManager().PlayUIAudio(1001);
            Game.GetUIManager().OpenWnd(TopPVPRecordWnd.NAME, true, true,2);
            //发送战斗记录
            LegionCheckpointProxy.SendReqFigthSpotLog(0);
            return;
        }
        else if (clickBtn.name.Equals("StateSprite1"))
        {
            // Saves the map's current position so the next InitData restores it. A live boss
            // overrides this with the fixed offset.
            LegionCheckpointProxy.nowMove = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "MapScrollView").localPosition;

            //怪物
            Game.GetAudioManager().PlayUIAudio(1001);
            int tspotid = 0;
            // The spot id comes from the parent object's name. TryParse leaves 0 when the name is
            // not a number, and that 0 is passed to the ready panel.
            int.TryParse(clickBtn.transform.parent.name, out tspotid);
            mHRSceneLegionCheckpointWndComponent.mUILegionCheckpointBattleReadyPanel.gameObject.SetActive(true);
            mHRSceneLegionCheckpointWndComponent.mUILegionCheckpointBattleReadyPanel.InitData(tspotid);
            return;
        }
        else if (clickBtn.name.Equals("StateSprite2"))
        {
            // The boss entry also saves the scroll position before opening the boss panel.
            LegionCheckpointProxy.nowMove = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "MapScrollView").localPosition;

            //Boss
            Game.GetAudioManager().PlayUIAudio(1001);
            mHRSceneLegionCheckpointWndComponent.mUILegionCheckpointBossPanel.gameObject.SetActive(true);
            mHRSceneLegionCheckpointWndComponent.mUILegionCheckpointBossPanel.InitData();
            return;
        }
        else if (clickBtn.name.Equals("Close"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            mBossTip.gameObject.SetActive(false);
        }
        else if (clickBtn.name.Equals("BtnReset"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            // The reset request is passed as the confirmation dialog's callback rather than sent
            // directly.
            ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("GuildDungeonTitle00014"),SendAckResetLPVEBoss);
            return;
        }

    }

    private void SendAckResetLPVEBoss()
    { 
        // Forwards to the proxy's reset request.
        mHRSceneLegionCheckpointWndComponent.proxy.SendAckResetLPVEBoss();
    }

}
