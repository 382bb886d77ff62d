/*
 * Drives the stage map screen for one mu. Start fits the background sprites to the UI root height
 * and rescales the stage scroll positions. ShowPVEWorldMap stores the proxy, the copy window
 * component and the chapter dictionary, then sets up the difficulty buttons, the mu button panel,
 * and each chapter's stars, glow and click handler. Coroutines play the mu-open and new-chapter
 * animations, OnClickState opens a chapter's points, and OnClickReturnBtn goes back to the main
 * scene. Start reads mGoToMapID, so the map scrolls to a chapter at start-up only if
 * ShowPVEWorldMap ran before Start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;

/// <summary>
/// 沐关卡类的UI组件，关联各个UI控件
/// </summary>
public class StateWndComponent : MonoBehaviour {

    /// <summary>
    /// 返回按钮
    /// </summary>
    public UIButton returnBtn;
    /// <summary>
    /// 复制按钮
    /// </summary>
    public UIButton copyBtn;
    /// <summary>
    /// 普通模式按钮
    /// </summary>
    public UIButton normalBtn;
    /// <summary>
    /// 困难模式按钮
    /// </summary>
    public UIButton hardBtn;
    /// <summary>
    /// 滚动地图
    /// </summary>
    public UIScrollView mapBGScrollView;
    /// <summary>
    /// 背景地图1
    /// </summary>
    public UISprite mapBGSprite01;
    /// <summary>
    /// 背景地图2
    /// </summary>
    public UISprite mapBGSprite02;
    /// <summary>
    /// 左套红
    /// </summary>
    public UISprite leftBGSprite;
    /// <summary>
    /// 右套红
    /// </summary>
    public UISprite rightBGSprite;
    /// <summary>
    /// 大地图块
    /// </summary>
    public GameObject nineState;
    /// <summary>
    /// 关卡按钮列表
    /// </summary>
    public List<UIButton> stateButtonList;
    /// <summary>
    /// 关卡对象
    /// </summary>
    public List<GameObject> stateObjList;
    /// <summary>
    /// 关卡光晕对象
    /// </summary>
    public List<UISprite> stateSpriteList;
    /// <summary>
    /// 沐界面
    /// </summary>
    public GameObject muButtonsWnd;
    /// <summary>
    /// PVE代理
    /// </summary>
    PVEProxy proxy;
    /// <summary>
    /// 普通界面
    /// </summary>
    public GameObject normalLevelObj;
    /// <summary>
    /// 困难界面
    /// </summary>
    public GameObject hardLevelObj;
    /// <summary>
    /// 普通界面标题
    /// </summary>
    public GameObject normalTitleObj;
    /// <summary>
    /// 去往地图的ID
    /// </summary>
    int mGoToMapID;
    /// <summary>
    /// 副本界面组件
    /// </summary>
    PVEUIWndComponent mPVEUIWndComp;

    public float stateViewPortPosX = 0.2f;

    /// <summary>
    /// 沐关卡信息
    /// </summary>
    Dictionary<int, PVEProxy.ChapterInfo> mMuChaptersInfo;

    /// <summary>
    /// 当前显示的沐序号
    /// </summary>
    int curShowMuIndex;

    /// <summary>
    /// 关卡坐标
    /// </summary>
    List<int> statePos = new List<int>() { 540, 540, 380, 200, 130, 12, -120, -215, -290, -460, -540, -540, -170 };

    /// <summary>
    /// 切换到某关卡
    /// </summary>
    /// <param name="index">关卡序列</param>
    public void ChangeToState(int index)
    {
        // index is a 1-based map ID and is valid from 1 to statePos.Count (13 entries). For
        // example, index 3 reads statePos[2], which holds 380 before Start rescales it.
        if (index <= statePos.Count && index > 0)
        {
            if (mapBGScrollView != null && mapBGScrollView.panel != null && mapBGScrollView.transform != null)
            {
                // The clip offset is set to the negation of the local position on the next line.
                // The panel content moves while the visible clip area stays in the same place on
                // screen, which is how an NGUI scroll view shows a given spot.
                mapBGScrollView.panel.clipOffset = new Vector2(-statePos[index-1], 0);
                mapBGScrollView.transform.localPosition = new Vector3(statePos[index-1], 0, 0);
            }
        }
    }
    void Start()
    {
        if (returnBtn != null)
        {
            // Clicking the return button and pressing the key both go through OnClickReturnBtn.
            UIEventListener.Get(returnBtn.gameObject).onClick = OnClickReturnBtn;

            // This push is paired with the PopKeyPressedCallBack at the start of OnClickReturnBtn,
            // so each return removes the callback registered here.
            Game.Instance().PushKeyPressedCallBack(() => 
            {
                OnClickReturnBtn(null);
            });
        }

        //添加滑动区域
        Vector2 size = Game.GetUIRootSize();
        if (mapBGScrollView != null)
        {
            Vector4 region = mapBGScrollView.panel.baseClipRegion; //滚动视口面板的绘制区域
            // Keeps the clip centre x and y and replaces the width and height with the UI root
            // size, so the scroll view clips to the full screen.
            mapBGScrollView.panel.baseClipRegion = new Vector4(region.x, region.y, size.x, size.y); //添加滚动面板的绘制区域
        }

        //调整背景大小
        float ratio = size.y / mapBGSprite01.GetAtlasSprite().height;
        // ratio scales the art to the screen height. For example, a 640-high root and a 1280-high
        // atlas sprite give ratio 0.5, which halves every size below.
        if (mapBGSprite01 != null && mapBGSprite02 != null)
        {
            mapBGSprite01.width = (int)(mapBGSprite01.GetAtlasSprite().width * ratio);
            mapBGSprite01.height = (int)(mapBGSprite01.GetAtlasSprite().height * ratio);

            // Both map halves take mapBGSprite01's atlas dimensions, so they end up the same size.
            mapBGSprite02.width = (int)(mapBGSprite01.GetAtlasSprite().width * ratio);
            mapBGSprite02.height = (int)(mapBGSprite01.GetAtlasSprite().height * ratio);

            leftBGSprite.height = (int)(leftBGSprite.GetAtlasSprite().height * ratio);
            leftBGSprite.width = (int)(leftBGSprite.GetAtlasSprite().width * ratio);
            rightBGSprite.height = (int)(rightBGSprite.GetAtlasSprite().height * ratio);
            rightBGSprite.width = (int)(rightBGSprite.GetAtlasSprite().width * ratio);

            Vector3 pos = leftBGSprite.gameObject.transform.localPosition;
            // Each edge sprite is placed at the outer edge of its map half, with the left one
            // moved 4 units inward and the right one 3 units inward.
            leftBGSprite.gameObject.transform.localPosition = new Vector3(-mapBGSprite01.width + 4, pos.y, pos.z);
            pos = rightBGSprite.gameObject.transform.localPosition;
            rightBGSprite.gameObject.transform.localPosition = new Vector3(mapBGSprite02.width - 3, pos.y, pos.z);
        }

        //调整大的关卡按钮大小
        if (nineState != null)
        {
            // The stage block is scaled by the same ratio in x and y; z stays 1.
            nineState.transform.localScale = new Vector3(ratio, ratio, 1);
        }

        //调整位置参数
        for (int i = 0; i < statePos.Count; i++)
        {
            // Scales each stage offset in place by (2 × map width − screen width) / 1088. For
            // example, a width of 1360 on a 1088-wide root gives (2720 − 1088) / 1088 = 1.5, so
            // 540 becomes 810 and −120 becomes −180. This runs before ChangeToState below, so the
            // scroll uses the scaled values.
            statePos[i] = (int)((mapBGSprite01.width * 2 - size.x) / 1088.0f * statePos[i]);
        }

        // Centres the two difficulty buttons 55 units either side of x = 0 and puts them 56 units
        // below half the root height.
        normalBtn.gameObject.transform.localPosition = new Vector3(-55,size.y/2-56,0);
        hardBtn.gameObject.transform.localPosition = new Vector3(55,size.y/2-56,0);

        // Zero means ShowPVEWorldMap picked no open chapter; map IDs start at 1.
        if (mGoToMapID != 0)
        {
            ChangeToState(mGoToMapID);
        }
    }

    /// <summary>
    /// 幕布淡出
    /// </summary>
    public void MuAnimFadeOut()
    {
        // Called when the fade tween from ShowNewMuEnd finishes. It shows the mu buttons with the
        // animation flag set to true.
        MuButtonsWndComponent comp = muButtonsWnd.GetComponent<MuButtonsWndComponent>();
        muButtonsWnd.SetActive(true);
        comp.ShowMuButtons(proxy, mPVEUIWndComp, true);
    }

    /// <summary>
    /// 显示沐界面结束
    /// </summary>
    /// <returns></returns>
    public IEnumerator ShowNewMuEnd()
    {
        // The mu-open panel stays fully visible for 1.2 s before it fades.
        yield return new WaitForSeconds(1.2f);
        // A new TweenAlpha fades the panel to 0 over 0.3 s, then calls MuAnimFadeOut, so the mu
        // buttons appear about 1.5 s after the panel opened.
        TweenAlpha ta = mPVEUIWndComp.muOpenPanel.AddComponent<TweenAlpha>();
        ta.duration = 0.3f;
        ta.to = 0;
        ta.AddOnFinished(new EventDelegate.Callback(MuAnimFadeOut));
    }

    /// <summary>
    /// 处理关卡打开
    /// </summary>
    /// <param name="showNewMuAnim"></param>
    /// <param name="info"></param>
    /// <returns></returns>
    public IEnumerator HandleNewChapterOpen(bool showNewMuAnim, PVEProxy.ChapterInfo info)
    {
        // When the new-mu animation is playing, the wait is longer (2.5 s against the 1.5 s the mu
        // sequence takes), so the chapter reveal follows it. Otherwise there is only a short 0.2 s
        // delay.
        if (showNewMuAnim)
        {
            yield return new WaitForSeconds(2.5f);
        }
        else
        {
            yield return new WaitForSeconds(0.2f);
        }

        // MapID is 1-based, so MapID − 1 is the shared index into stateSpriteList and
        // stateObjList.
        UISprite stateSprite = stateSpriteList[info.chapter.MapID - 1];
        stateSprite.alpha = 0.5f;
        stateSprite.gameObject.SetActive(true);
        // Raises the depth of the parent's widgets by 20 so the revealed glow draws above its
        // neighbours.
        NGUITools.AdjustDepth(stateSprite.transform.parent.gameObject, 20);
        // The glow starts at 5 times its size and shrinks to 1 over 0.2 s with an easeOutBack
        // overshoot, working on the local scale.
        stateSprite.transform.localScale = new Vector3(5, 5, 1);
        Hashtable iTweenParams = new Hashtable();
        iTweenParams.Add("time", 0.2f);
        iTweenParams.Add("scale", new Vector3(1, 1, 1));
        iTweenParams.Add("easetype", iTween.EaseType.easeOutBack);
        iTweenParams.Add("isLocal", true);
        iTween.ScaleTo(stateSprite.gameObject, iTweenParams);

        // The 0.3 s wait is longer than the 0.2 s scale tween, so the shrink finishes before the
        // pulse starts.
        yield return new WaitForSeconds(0.3f);

        ShowChapterLightAnim(info,true);

        yield return new WaitForSeconds(0.3f);

        //这里处理一下关卡打开的时候提示关卡名动画
        if (mPVEUIWndComp.chapterOpenPanel != null)
        {
            mPVEUIWndComp.chapterOpenPanel.SetActive(true);
            // Expects a child named chapterNameLabel under the panel; FindChild returns null when
            // it is absent.
            UILabel chapterLabel = mPVEUIWndComp.chapterOpenPanel.transform.FindChild("chapterNameLabel").GetComponent<UILabel>();
            // The "[b]" prefix is NGUI bold markup; the chapter name itself comes from the
            // language table by key.
            chapterLabel.text = "[b]" + Game.GetLanguageByKey(info.chapter.ChapterName);
        }
    }

    /// <summary>
    /// 显示光效动画
    /// </summary>
    /// <param name="info">关卡数据</param>
    public void ShowChapterLightAnim(PVEProxy.ChapterInfo info, bool starFadeIn = false)
    {
        // Uses the same 1-based MapID mapping as HandleNewChapterOpen and ShowPVEWorldMap.
        int index = info.chapter.MapID - 1;
        GameObject obj = stateObjList[index];
        Transform starTrans = obj.transform.FindChild("Star" + info.chapter.MapID.ToString());
        UILabel starLabel = null;

        if (starTrans != null)
        {
            starTrans.gameObject.SetActive(true);
        }

        // Removes every existing TweenAlpha on the glow before adding a new one, so repeated calls
        // leave a single tween driving alpha.
        TweenAlpha[] items = stateSpriteList[index].gameObject.GetComponents<TweenAlpha>();
        if (items != null && items.Length > 0)
        {
            for (int i = 0; i < items.Length; i++)
            {
                Destroy(items[i]);
            }
        }

        TweenAlpha ta = stateSpriteList[index].gameObject.AddComponent<TweenAlpha>();
        ta.from = 0.7f;
        ta.to = 0.4f;
        ta.duration = 0.43f;
        // PingPong swings alpha between 0.7 and 0.4 every 0.43 s and keeps looping until the
        // component is destroyed.
        ta.style = UITweener.Style.PingPong;

        if (starLabel != null)
        {
            starLabel.text = info.curStar + "/" + info.chapter.Stars;
        }
    }

    /// <summary>
    /// 显示沐战斗界面
    /// </summary>
    /// <param name="pveUIWndComp">副本界面组件</param>
    /// <param name="proxy">PVE代理</param>
    /// <param name="muChaptersInfo">沐关卡列表</param>
    /// <param name="showMuAnim">显示沐动画</param>
    public void ShowPVEWorldMap(PVEUIWndComponent pveUIWndComp, PVEProxy proxy, 
        Dictionary<int,PVEProxy.ChapterInfo> muChaptersInfo, bool showMuAnim = true)
    {
        // These three fields are what OnClickState and MuAnimFadeOut read later.
        this.proxy = proxy;
        mPVEUIWndComp = pveUIWndComp;
        mMuChaptersInfo = muChaptersInfo;

        bool showNewMuAnim = false;

        //是否存在大于1了没有难度划分则隐藏其他按钮
        normalBtn.gameObject.SetActive(false);
        // Both difficulty buttons are hidden by default and shown only when the proxy has
        // difficulty 2.
        hardBtn.gameObject.SetActive(false);

        if (proxy.difficultyInfoDic.Count > 0)
        {
            if (proxy.difficultyInfoDic.ContainsKey(Difficulty.DIFFICULTY_2))
            {
                normalBtn.gameObject.SetActive(true);
                hardBtn.gameObject.SetActive(true);
                if (normalTitleObj != null)
                {
                    normalTitleObj.SetActive(true);
                }
                //拿到难度了
                UIEventListener.Get(normalBtn.gameObject).onClick = (go) =>
                {
                    // Clicking the difficulty that is already active does nothing. Otherwise it
                    // plays the sound, switches the difficulty and hands the redraw to
                    // pveUIWndComp.ShowPVEWorldMap.
                    if (proxy.curDifficultyType != Difficulty.DIFFICULTY_1)
                    {
                        //音效
                        Game.GetAudioManager().PlayUIAudio(AudioConst.UI_BTN_SHIJUEMUGUAN, 0f);
                        proxy.curDifficultyType = Difficulty.DIFFICULTY_1;
                        pveUIWndComp.ShowPVEWorldMap(proxy, true);
                    }
                };

                UIEventListener.Get(hardBtn.gameObject).onClick = (go) =>
                {
                    if (proxy.curDifficultyType != Difficulty.DIFFICULTY_2)
                    {
                        //音效
                        Game.GetAudioManager().PlayUIAudio(AudioConst.UI_BTN_SHIJUEMUGUAN, 0f);
                        proxy.curDifficultyType = Difficulty.DIFFICULTY_2;
                        pveUIWndComp.ShowPVEWorldMap(proxy, true);
                    }
                };
            }
        }

        // Expects each difficulty button to have children named Background and Label.
        UISprite normalSprite = normalBtn.transform.FindChild("Background").gameObject.GetComponent<UISprite>();
        UISprite hardSprite = hardBtn.transform.FindChild("Background").gameObject.GetComponent<UISprite>();
        UILabel normalLabel = normalBtn.transform.FindChild("Label").gameObject.GetComponent<UILabel>();
        UILabel hardLabel = hardBtn.transform.FindChild("Label").gameObject.GetComponent<UILabel>();

        // Only the two difficulties are handled; any other value leaves the button and map colours
        // as they were.
        switch (proxy.curDifficultyType)
        {
            //当前的难度是困难的
            case Difficulty.DIFFICULTY_2:
                hardLevelObj.SetActive(true);
                normalLevelObj.SetActive(false);
                normalSprite.spriteName = "SG_UI_ACustomsPass_BTNCHOOSE2";
                hardSprite.spriteName = "SG_UI_ACustomsPass_CHOSEBTNlight";
                // A red tint on the map and edge sprites marks hard mode; the normal case below
                // sets them back to plain white.
                mapBGSprite01.color = new Color32(255, 220, 220, 255);
                mapBGSprite02.color = new Color32(255, 220, 220, 255);
                leftBGSprite.color = new Color32(255, 220, 220, 255);
                rightBGSprite.color = new Color32(255, 220, 220, 255);

                // An alpha of 60 out of 255 dims the label of the inactive button.
                normalLabel.color = new Color32(255, 234, 194, 60);
                hardLabel.color = new Color32(255, 255, 255, 255);

                break;

            //如果是普通的难度
            case Difficulty.DIFFICULTY_1:
                hardLevelObj.SetActive(false);
                normalLevelObj.SetActive(true);
                normalSprite.spriteName = "SG_UI_ACustomsPass_BTNCHOOSE2LIGHT";
                hardSprite.spriteName = "SG_UI_ACustomsPass_CHOSEBTN";
                mapBGSprite01.color = new Color32(255, 255, 255, 255);
                mapBGSprite02.color = new Color32(255, 255, 255, 255);
                leftBGSprite.color = new Color32(255, 255, 255, 255);
                rightBGSprite.color = new Color32(255, 255, 255, 255);

                normalLabel.color = new Color32(255, 234, 194, 255);
                hardLabel.color = new Color32(255, 255, 255, 60);
                break;
        }

        // The dictionary indexer throws KeyNotFoundException if curDifficultyType has no entry in
        // difficultyInfoDic.
        PVEProxy.PVEDifficultyInfo difficultyInfo = proxy.difficultyInfoDic[proxy.curDifficultyType];

        // The mu button panel is shown only when more than one mu is reached and the info's
        // difficulty field is 1; otherwise it is hidden.
        if (difficultyInfo.maxMuIndex > 1 && difficultyInfo.difficulty == 1)
        {
            //是否有未开的界面
            if (proxy.IsNewMu(difficultyInfo.maxMuIndex))
            {
                // Setting this flag makes HandleNewChapterOpen wait 2.5 s instead of 0.2 s.
                showNewMuAnim = true;

                if (pveUIWndComp.muOpenPanel != null)
                {
                    Game.GetAudioManager().PlayUIAudio(AudioConst.BATTLE_UI_MENG_OPEN, 0f);
                    pveUIWndComp.muOpenPanel.SetActive(true);
                    // In this branch the mu buttons are not shown here; MuAnimFadeOut shows them
                    // once the open panel has faded.
                    StartCoroutine(ShowNewMuEnd());
                }
                else
                {
                    MuButtonsWndComponent comp = muButtonsWnd.GetComponent<MuButtonsWndComponent>();
                    muButtonsWnd.SetActive(true);
                    comp.ShowMuButtons(proxy, pveUIWndComp, showMuAnim);
                }
            }
            else
            {
                MuButtonsWndComponent comp = muButtonsWnd.GetComponent<MuButtonsWndComponent>();
                muButtonsWnd.SetActive(true);
                comp.ShowMuButtons(proxy, pveUIWndComp, showMuAnim);
            }
        }
        else
        {
            MuButtonsWndComponent comp = muButtonsWnd.GetComponent<MuButtonsWndComponent>();
            muButtonsWnd.SetActive(false);
        }

        //设置关卡类进度等信息
        if (mMuChaptersInfo.Count > 0)
        {
            if (stateButtonList != null)
            {
                foreach (PVEProxy.ChapterInfo info in mMuChaptersInfo.Values)
                {
                    // Chapters whose MapID is beyond the number of stage buttons are skipped.
                    if (stateButtonList.Count >= info.chapter.MapID)
                    {
                        int index = info.chapter.MapID - 1;

                        if (index < stateObjList.Count && index < stateButtonList.Count)
                        {
                            UIEventListener.Get(stateButtonList[index].gameObject).onClick = OnClickState;

                            GameObject obj = stateObjList[index];
                            Transform starTrans = obj.transform.FindChild("Star" + info.chapter.MapID.ToString());
                            UILabel starLabel = null;
                            GameObject tipsIcon = null;
                            bool isBoxCanOppen = false;

                            // The tip icon is shown if any of the chapter's boxes is in the OPEN
                            // state.
                            for (int i = 0; i < info.boxs.Count; i++)
                            {
                                if (info.boxs[i].openSate == PVEProxy.ChapterPrizeBox.OpenSate.OPEN)
                                {
                                    isBoxCanOppen = true;
                                }
                            }

                            //处理总星数
                            if (starTrans != null)
                            {
                                starTrans.gameObject.SetActive(true);
                                // Expects StarLabel and tipIcon children under each Star node.
                                starLabel = starTrans.FindChild("StarLabel").gameObject.GetComponent<UILabel>();
                                tipsIcon = starTrans.FindChild("tipIcon").gameObject;
                                tipsIcon.SetActive(isBoxCanOppen);
                            }

                            if (starLabel != null)
                            {
                                starLabel.text = info.curStar + "/" + info.chapter.Stars;
                            }


                            // Three outcomes: PASS shows a steady glow at 0.5 alpha; OPEN sets the
                            // scroll target and animates the glow; any other state hides the glow
                            // and the stars.
                            if (info.openSate == PVEProxy.ChapterInfo.OpenSate.PASS)
                            {
                                stateSpriteList[index].gameObject.SetActive(true);
                                // GetComponent returns only the first TweenAlpha, so only that one
                                // is removed here, whereas ShowChapterLightAnim removes all of
                                // them.
                                TweenAlpha ta = stateSpriteList[index].gameObject.GetComponent<TweenAlpha>();
                                if (ta != null)
                                {
                                    Destroy(ta);
                                }
                                
                                stateSpriteList[index].gameObject.GetComponent<UISprite>().alpha = 0.5f;
                            }
                            else if (info.openSate == PVEProxy.ChapterInfo.OpenSate.OPEN)
                            {  
                                if (proxy.IsNewChapter((uint)info.chapter.ChapterID))
                                {                                
                                    // mGoToMapID is overwritten for each OPEN chapter, so the last
                                    // OPEN chapter visited in the loop decides where Start
                                    // scrolls.
                                    mGoToMapID = info.chapter.MapID;

                                    TweenAlpha ta = stateSpriteList[index].gameObject.GetComponent<TweenAlpha>();
                                    if (ta != null)
                                    {
                                        Destroy(ta);
                                    }
                                    // The glow and stars are hidden here so that
                                    // HandleNewChapterOpen can reveal them with its scale tween.
                                    stateSpriteList[index].gameObject.SetActive(false);
                                    starTrans.gameObject.SetActive(false);
                                    
                                    // One reveal coroutine is started for each new chapter.
                                    StartCoroutine(HandleNewChapterOpen(showNewMuAnim, info));
                                }
                                else
                                {
                                    mGoToMapID = info.chapter.MapID;

                                    stateSpriteList[index].gameObject.SetActive(true);
                                    ShowChapterLightAnim(info);
                                }
                            }
                            else
                            {
                                TweenAlpha ta = stateSpriteList[index].gameObject.GetComponent<TweenAlpha>();
                                if (ta != null)
                                {
                                    Destroy(ta);
                                }
                                stateSpriteList[index].gameObject.SetActive(false);
                                starTrans.gameObject.SetActive(false);
                            }
                        }
                    }

                }
            }
        }
    }

    /// <summary>
    /// 点击关卡
    /// </summary>
    /// <param name="obj">关卡对象</param>
    public void OnClickState(GameObject obj)
    {
        string name =  obj.name;
        int intIndex = 0;
        // Collider names are expected to be "StateCollider" followed by a number; for example,
        // "StateCollider3" gives 3, which is used as the dictionary key. If the parse fails,
        // TryParse leaves intIndex at 0.
        int.TryParse(name.Substring("StateCollider".Length), out intIndex);

        // If ShowPVEWorldMap has not supplied a dictionary, the chapters are loaded from the proxy
        // for curShowMuIndex.
        if (mMuChaptersInfo == null)
        {
            mMuChaptersInfo = proxy.GetChaptersInfo(curShowMuIndex);
        }

        if (mMuChaptersInfo.ContainsKey(intIndex))
        {
            PVEProxy.ChapterInfo info = mMuChaptersInfo[intIndex];
            // Continues only when PlayerInfoCheck returns true for the chapter's required level.
            if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_LEVEL, info.chapter.OpenLv))
            {
                if (info.openSate != PVEProxy.ChapterInfo.OpenSate.CLOSE)
                {
                    mPVEUIWndComp.ShowPVEChapterPoints(info, info.boxs);
                    // The return button is hidden while the chapter points are shown.
                    returnBtn.gameObject.SetActive(false);

                    Game.GetAudioManager().PlayUIAudio(AudioConst.UI_BTN_SHIJUEMUGUAN, 0f);
                }
                else
                {
                    // A closed chapter gets the localized "not open" tip and the reject sound
                    // instead.
                    Facade.Instance.SendNotification(NotifyType.ErrorCodeTips, Game.GetLanguageByKey("StateMapNotOpen"));
                    Game.GetAudioManager().PlayUIAudio(AudioConst.UI_BTN_NO, 0f);
                }
            }
        }
    }
    /// <summary>
    /// 幕布拉开后结束操作
    /// </summary>
    public void FadeInSceneLoadingEnd()
    {
        // Runs when the loading curtain has finished fading in. It changes to the main scene
        // first, then closes the copy window and opens the main scene window.
        Game.GetScenesManager().ChangeScene(MainScene.NAME);
        Game.GetUIManager().CloseWnd(PVEUIWnd.NAME, false);
        Game.GetUIManager().OpenWnd(MainSceneWnd.NAME);
    }
    /// <summary>
    /// 点击返回按钮
    /// </summary>
    /// <param name="obj">返回按钮</param>
    public void OnClickReturnBtn(GameObject obj)
    {
        // Pops the key callback pushed in Start before the scene or window changes.
        Game.Instance().PopKeyPressedCallBack();

        //音效
        Game.GetAudioManager().PlayUIAudio(AudioConst.UI_BTN_CLICK, 0f);

        // If the main scene is not loaded, the switch is deferred until the loading fade reaches
        // FadeInSceneLoadingEnd. Otherwise the windows are swapped at once without a scene change.
        if (!Game.GetScenesManager().IsSceneLoaded(MainScene.NAME))
        {          
            Facade.Instance.SendNotification(NotifyType.SceneLoadingFadeIn, new TopLoadingWnd.SceneLoadingFadeInEnd(FadeInSceneLoadingEnd));
        }
        else
        {
            Game.GetUIManager().CloseWnd(PVEUIWnd.NAME,false);
            Game.GetUIManager().OpenWnd(MainSceneWnd.NAME);
        }
    }
}
