/*
 * Result screen after one rated-arena battle. ShowResult stores the TopBattleEndInfo, keeps only
 * one exit button depending on whether the whole series has ended, and loads a win or lose title.
 * When that title's Show calls AnimEnd, the buttons get their handlers and ShowRewardInfo lays out
 * both sides' hero icons with HP bars. The next and menu buttons share canClickBtn, so only the
 * first click on either one acts. Next closes the window and sends PVE_NEXT_CORP_RESULT. Menu
 * fades in the scene loading cover and, once that finishes, returns to the main scene and reopens
 * TopArenaMainWnd.
 */
using UnityEngine;
using CALNEREN.Patterns;

public class TopBattleOneEndWndComponent : MonoBehaviour
{
    public GameObject rewardPanel;

    public GameObject buttonPanel;

    public UIButton nextBtn;

    public UIButton menuBtn;

    public GameObject expProgressObj;

    public UISprite bgSprite;

    public UIButton statisticsBtn;
    public GameObject statisticsPanel;
    public GameObject enemyHeroAttachObj;
    public GameObject selfHeroAttachObj;

    /// <summary>
    /// Cleared by the first accepted click on either button and never set back to true in this
    /// class, so every later click does nothing.
    /// </summary>
    private bool canClickBtn = true;

    private bool fightWin;

    private BattleHeroExpProgress leaderHeroExpProgress;

    public TopBattleOneEndWnd.TopBattleEndInfo topBattleInfo;

    /// <summary>
    /// The instantiated win or lose title. The null checks in the load callbacks stop a repeated
    /// load from creating a second copy, and the next button destroys it.
    /// </summary>
    GameObject winLoseTitleObj;

    public void OnClickNextBtn(GameObject obj = null)
    {
        Debug.Log("OnClickNextCoustomBtn");
        if (!canClickBtn)
        {
            return;
        }
        canClickBtn = false;
        // A null obj (the default) skips the click sound; clicks routed through UIEventListener
        // pass the button object.
        if (obj != null)
        {
            Game.GetAudioManager().PlayUIAudio(1001);
        }

        if (winLoseTitleObj != null)
        {
            GameObject.Destroy(winLoseTitleObj);
        }


        Game.GetUIManager().CloseWnd(TopBattleOneEndWnd.NAME);
        CALNEREN.Patterns.Facade.Instance.SendNotification(NotifyID.PVE_NEXT_CORP_RESULT);
    }

    public void ShowResult(TopBattleOneEndWnd.TopBattleEndInfo topBattleInfo)
    {
        this.topBattleInfo = topBattleInfo;

        fightWin = topBattleInfo.win;
        // allEnd chooses which exit is offered: a finished series keeps only the menu button, and
        // an unfinished one keeps only the next button.
        if (topBattleInfo.allEnd)
        {
            NGUITools.SetActive(nextBtn.gameObject, false);
        }
        else
        {
            NGUITools.SetActive(menuBtn.gameObject, false);
        }

        if (fightWin)
        {
            // The title is created inside the load callback, and AnimEnd is handed to its Show;
            // until AnimEnd runs, none of the buttons has a click handler.
            Game.GetResourceManager().LoadResByKey("BattleResultWin", (key, obj, userData) =>
            {
                if (winLoseTitleObj == null)
                {
                    winLoseTitleObj = GameObject.Instantiate(obj) as GameObject;
                    winLoseTitleObj.SetActive(true);
                    winLoseTitleObj.GetComponent<BattleResultWinComponent>().Show(0, false, AnimEnd);
                    Game.GetAudioManager().PlayUIAudio(1009);
                    Game.GetAudioManager().PlayUIAudio(700003);
                }
            });
        }
        else
        {
            Game.GetResourceManager().LoadResByKey("BattleResultLose", (key, obj, userData) =>
            {
                if (winLoseTitleObj == null)
                {
                    winLoseTitleObj = GameObject.Instantiate(obj) as GameObject;
                    winLoseTitleObj.SetActive(true);
                    winLoseTitleObj.GetComponent<BattleResultLoseComponent>().Show(AnimEnd);
                    Game.GetAudioManager().PlayUIAudio(1011);
                    Game.GetAudioManager().PlayUIAudio(700006);
                }
            });
        }
    }

    public void ShowRewardInfo()
    {
        if (Battle.BattleDataTable.Instance.clearDelegate != null)
        {
            Battle.BattleDataTable.Instance.clearDelegate();
        }
        buttonPanel.gameObject.SetActive(true);
        rewardPanel.gameObject.SetActive(true);

        // Icons are scaled to 0.6 and spaced 70 units apart. Self heroes run leftward from x=0 (0,
        // -70, -140 …) and enemies run rightward (0, 70, 140 …). Each hero's HP bar sits 40 units
        // below its icon.
        float unitScale = 0.6f;
        int showInterval = 70;
        if (topBattleInfo.curBttleSelfUnits != null)
        {
            int attachInerval = 0;
            selfHeroAttachObj.gameObject.SetActive(true);
            foreach (SanGuo.Battle.UnitEX u in topBattleInfo.curBttleSelfUnits.Values)
            {
                GameObject go = Game.GetResourceManager().GetIconByKey(null, (int)u.skinID, IconType.HeroIcon, 10,IconSize.Fine);
                go.transform.parent = selfHeroAttachObj.transform;
                go.transform.localScale = new Vector3(unitScale, unitScale, unitScale);
                go.transform.localPosition = new Vector3(-showInterval * attachInerval, 0, 0);
                go.GetComponent<UIIconManager>().SetNewHeroLv((int)u.level);

                GameObject progressObj = NGUITools.AddChild(selfHeroAttachObj, expProgressObj);
                NGUITools.SetActive(progressObj, true);
                progressObj.transform.localScale = new Vector3(unitScale, unitScale, unitScale);
                progressObj.transform.localPosition = new Vector3(-showInterval * attachInerval, -40, 0);
                BattleHeroExpProgress heroProgress = progressObj.GetComponent<BattleHeroExpProgress>();
                // When SetHPProgress returns true, the matching icon is greyed; the bar's state
                // label is then raised to y=100.
                if (heroProgress.SetHPProgress((uint)u.hpMax, (uint)u.hp, false))
                {
                    go.GetComponent<UIIconManager>().IconGray(true);
                }
                heroProgress.stateLabel.transform.localPosition = new Vector3(0, 100, 0);
                attachInerval++;
            }
        }
        if (topBattleInfo.curBattleEnemyUnits != null)
        {
            int attachInerval = 0;
            enemyHeroAttachObj.gameObject.SetActive(true);
            foreach (SanGuo.Battle.UnitEX u in topBattleInfo.curBattleEnemyUnits.Values)
            {
                GameObject go = Game.GetResourceManager().GetIconByKey(null, (int)u.skinID, IconType.HeroIcon, 10, IconSize.Fine);
                go.transform.parent = enemyHeroAttachObj.transform;
                go.transform.localScale = new Vector3(unitScale, unitScale, unitScale);
                go.transform.localPosition = new Vector3(showInterval * attachInerval, 0, 0);
                go.GetComponent<UIIconManager>().SetNewHeroLv((int)u.level);
                // Rotating the enemy icon image 180 degrees around Y mirrors it horizontally, so
                // it faces the opposite way from the self side.
                go.GetComponent<UIIconManager>().icon.gameObject.transform.localRotation = Quaternion.Euler(0, 180, 0);

                GameObject progressObj = NGUITools.AddChild(enemyHeroAttachObj, expProgressObj);
                NGUITools.SetActive(progressObj, true);
                progressObj.transform.localScale = new Vector3(unitScale, unitScale, unitScale);
                progressObj.transform.localPosition = new Vector3(showInterval * attachInerval, -40, 0);
                BattleHeroExpProgress heroProgress = progressObj.GetComponent<BattleHeroExpProgress>();
                if (heroProgress.SetHPProgress((uint)u.hpMax, (uint)u.hp, false))
                {
                    go.GetComponent<UIIconManager>().IconGray(true);
                }
                heroProgress.stateLabel.transform.localPosition = new Vector3(0, 100, 0);
                attachInerval++;
            }
        }
    }

    /// <summary>
    /// The panel opens even when there are no stats and is filled only if fightStats exists;
    /// AnimEnd hides this button when fightStats is null.
    /// </summary>
    public void OnClickStatistics(GameObject go)
    {
        statisticsPanel.SetActive(true);
        if (topBattleInfo.fightStats != null)
        {
            statisticsPanel.GetComponent<BattleStatisticsComponent>().Show(topBattleInfo.fightStats);
        }
    }

    public void OnClickMenuBtn(GameObject go)
    {
        if (!canClickBtn)
        {
            return;
        }

        canClickBtn = false;

        // A missing destroy delegate is only logged, and the return to the main scene goes ahead
        // anyway.
        if (Battle.BattleDataTable.Instance.destoryDelegate != null)
        {
            Battle.BattleDataTable.Instance.destoryDelegate();
        }
        else
        {
            Debug.LogError("Battle.BattleDataTable.Instance.destoryDelegate is null");
        }

        // FadeInSceneLoadingEnd travels as the notification body to TopLoadingWnd, which passes it
        // to SceneLoadingWndComponent; it runs when the cover has faded in, so the scene change
        // happens behind it.
        CALNEREN.Patterns.Facade.Instance.SendNotification(NotifyID.SHOW_SCENE_LOADING, new TopLoadingWnd.SceneLoadingFadeInEnd(FadeInSceneLoadingEnd));
    }

    /// <summary>
    /// Runs once the loading cover is fully shown. It closes this window and the others, changes to
    /// the main scene, opens the main and arena windows, and requests arena self info again for the
    /// reopened TopArenaMainWnd.
    /// </summary>
    public void FadeInSceneLoadingEnd()
    {
        PVEProxy pveProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;

        Game.GetUIManager().CloseWnd(TopBattleOneEndWnd.NAME);

        Game.GetAudioManager().PlayBackgroundMusic(101);//主界面背景音乐
        Game.GetUIManager().CloseAllWndExceptTop();
        Game.GetScenesManager().ChangeScene(MainScene.NAME);
        Game.GetUIManager().OpenWnd(MainSceneWnd.NAME);
        Game.GetUIManager().OpenWnd(TopArenaMainWnd.NAME, true, true);
        TopArenaProxy.SendReqTopArenaSelfInfo();
    }
    /// <summary>
    /// Callback passed to the title component's Show. It wires the three buttons, hides the
    /// statistics button when there are no stats, then builds the hero display.
    /// </summary>
    public void AnimEnd()
    {
        if (nextBtn != null)
        {
            UIEventListener.Get(nextBtn.gameObject).onClick = OnClickNextBtn;
        }
        if (menuBtn != null)
        {
            UIEventListener.Get(menuBtn.gameObject).onClick = OnClickMenuBtn;
        }
        if (statisticsBtn != null)
        {
            UIEventListener.Get(statisticsBtn.gameObject).onClick = OnClickStatistics;
        }
        if (topBattleInfo.fightStats == null)
        {
            statisticsBtn.gameObject.SetActive(false);
        }
        ShowRewardInfo();
    }
}
