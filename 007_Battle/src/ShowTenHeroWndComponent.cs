/*
 * Lays out ten hero slots in two rows of five in front of a camera, fills them from a recruit
 * result and reveals them one at a time. ShowTen computes the slot positions and yaw angles. A
 * first coroutine clones one slot object per frame, and a second loads each hero into its slot and
 * adds an info label. HeroShowTime reveals the slot at the 1-based count and advances it; outside
 * event mode, a quality 1 or 2 hero hides this window and hands off to ShowPurpleHeroInfo, which
 * calls continueShowHero when done. After the last slot the again and return buttons appear: again
 * re-sends the matching recruit request after a diamond check, and return restores the previous
 * window.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SanGuo.Protocol;
using SanGuo.DB;
using System;

public class ShowTenHeroWndComponent : MonoBehaviour
{
    /// <summary>
    /// Its position and far clip plane anchor the slot grid.
    /// </summary>
    public Camera camera;
    public GameObject modelItem;
    public GameObject parentOFmodel;
    public UILabel diaUse;
    public GameObject againBtn;
    public GameObject retureBtn;
    /// <summary>
    /// Anchors for the info labels, matched to results by index, so it needs an entry for each
    /// result.
    /// </summary>
    public List<Transform> infoPosList;
    /// <summary>
    /// Template found by name under this object and cloned under each infoPosList anchor.
    /// </summary>
    GameObject infoitem;

    HeroRecruitWndComponent mainwndComp;
    /// <summary>
    /// Recruit results in display order; HeroShowTime reads entry count-1.
    /// </summary>
    List<NGTRecruitHero> message;
    /// <summary>
    /// Slot transforms in creation order; index i holds result i.
    /// </summary>
    List<Transform> posList = new List<Transform>();
    /// <summary>
    /// World positions and yaw angles for each slot, filled by ShowTen and read by index.
    /// </summary>
    List<Vector3> modelposList = new List<Vector3>();
    List<float> angleLise = new List<float>();
    /// <summary>
    /// Indexes of results with quality 1 or 2, filled only outside event mode; these slots go
    /// through the purple reveal.
    /// </summary>
    List<int> purpleList = new List<int>();
    /// <summary>
    /// line rows by rank columns gives ten slots.
    /// </summary>
    int line = 2;
    int rank = 5;
    /// <summary>
    /// Slot spacing offsets; the 768-high layout overwrites them, and the new values stay for later
    /// calls.
    /// </summary>
    float offset_x = -65;
    float offset_y = -117;
    List<GameObject> models = new List<GameObject>();
    /// <summary>
    /// 1-based index of the next slot to reveal; a value above posList.Count means every slot has
    /// been shown.
    /// </summary>
    int count = 1;
    /// <summary>
    /// Distance from the camera at which slots are placed.
    /// </summary>
    float distance = 6.5f;

    void Start()
    {
        // Assigning with = replaces any earlier handler instead of adding another.
        UIEventListener.Get(againBtn).onClick = OnClickAgainBtn;
    }


    private bool isevent;
    private bool isactive;
    private bool keyCallbackPushed;
    /// <summary>
    /// Shows the ten.
    /// </summary>
    /// <param name="info">返回值.</param>
    /// <param name="isEvent">如果传入为true表示：为 幸运招将 招将类型</param>
    /// <param name="isActive">如果传入为true表示：为 限时招将 招将类型 和幸运招将同时传true </param>
    public void ShowTen(List<NGTRecruitHero> info,bool isEvent,bool isActive = false)
    {
        // Set with = on every call, so repeated ShowTen calls keep a single handler.
        UIEventListener.Get(retureBtn).onClick = OnClickReturn;
        // Makes the device back key act as the return button; OnClickReturn pops this callback
        // again, so it is pushed only once until the next return.
        if (!keyCallbackPushed)
        {
            Game.Instance().PushKeyPressedCallBack(delegate{
                OnClickReturn(null);
            });
            keyCallbackPushed = true;
        }
        isevent = isEvent;
        isactive = isActive;
        float start_x = 0, start_y = 0;
        Vector2 uiRootSize = Game.GetUIManager().GetUIRootSize();

        // Spacing comes from a reference screen split into rank+1 columns and line+1 rows with
        // integer division: 960/6 = 160, minus 65 gives 95, and 640/3 = 213, minus 117 gives 96. A
        // 768-high root uses 1024/6 = 170 - 90 = 80 and 768/3 = 256 - 170 = 86.
        if (uiRootSize.y == 768)
        {
            offset_x = -90;
            offset_y = -170;
            distance = 6.13f;
            start_x = 1024 / (rank + 1) + offset_x;
            start_y = 768 / (line + 1) + offset_y;
        }
        else
        {
            start_x = 960 / (rank + 1) + offset_x;
            start_y = 640 / (line + 1) + offset_y;
        }

        Vector3 cameraPos = camera.transform.position;
        // The grid's centre sits straight ahead of the camera along world z, at the far clip
        // distance.
        Vector3 startPos = new Vector3(cameraPos.x, cameraPos.y, cameraPos.z + camera.farClipPlane);
        for (int i = 0; i < rank * line; i++)
        {
            float tempX = 0, tempY = 0;
            // tempNum is the 1-based row and numj the 1-based column; the branches below centre
            // both around zero.
            float tempNum = i / rank + 1;
            float numj = i % rank + 1;
            if (rank % 2 == 1)
            {
                tempX = numj - (rank / 2 + 1);
            }
            else
            {
                tempX = numj - 1 - (rank / 2 - 0.5f);
            }
            if (line % 2 == 1)
            {
                tempY = -(tempNum - (line / 2 + 1f));
            }
            else
            {
                tempY = -(tempNum - 1 - (line / 2 - 0.5f));
            }
            // Every slot is also raised by 13 units.
            Vector3 modelpos = new Vector3(startPos.x + tempX * start_x, startPos.y + tempY * start_y + 13f, startPos.z);

            modelpos = modelpos;
            // Scales the whole position vector by distance over its distance from the camera; with
            // the camera at the origin, this puts the slot exactly that distance away along the
            // same ray.
            float tempnum = distance / Vector3.Distance(cameraPos, modelpos);
            Vector3 temppos = modelpos * tempnum;
            modelposList.Add(temppos);
            // Yaw in degrees of the unscaled position in the x-z plane; x -190 with z 1000 gives
            // about -10.8.
            float angle = (Mathf.Atan2(modelpos.x, modelpos.z) / Mathf.PI * 180.0f);
            angleLise.Add(angle);
        }
        // posList is emptied here; DestroyOldItem destroys the old slot objects but leaves the
        // list as it is.
        posList.Clear();
        // In event mode the results are reordered before display, see SortHero.
        if (isevent)
        {
            SortHero(info);
        }
        StartCoroutine(LKReturnShowTen(info));
    }
    /// <summary>
    /// Clones one slot per frame, because yielding a plain value makes Unity resume on the next
    /// frame. Each clone is renamed so LKReturnShowTen1 can recognise it by name.
    /// </summary>
    IEnumerator LKReturnShowTen(List<NGTRecruitHero> info)
    {
        for (int i = 0; i < line * rank; i++)
        {
            GameObject clonemodel = NGUITools.AddChild(parentOFmodel, modelItem);
            clonemodel.name = "modelItem(Clone)";
            clonemodel.transform.position = modelposList[i];
            clonemodel.transform.Rotate(0, angleLise[i], 0f);
            posList.Add(clonemodel.transform);
            yield return 0.5;
        }

        // Per-run state is reset only after every slot exists, then the cost label is refreshed
        // from the player's diamonds.
        mainwndComp = this.gameObject.GetComponentInParent<HeroRecruitWndComponent>();
        count = 1;
        models.Clear();
        purpleList.Clear();
        message = info;
        PlayerProxy HeroNum = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        RefreshDia(HeroNum.diamond);
        infoitem = PublicFunction.FindChildByNameInTager(this.gameObject, "InfoItem");
        StartCoroutine(LKReturnShowTen1(info));
    }
    /// <summary>
    /// 十连抽
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    IEnumerator LKReturnShowTen1(List<NGTRecruitHero> info)
    {
        // Result i goes into slot i, so there can be no more results than slots and infoPosList
        // anchors.
        for (int i = 0; i < info.Count; i++)
        {
            GameObject clone = null;
            // Only a slot with that name that already has children is used as the model holder.
            if (posList[i].childCount != 0 && posList[i].name.Equals("modelItem(Clone)"))
            {
                clone = posList[i].gameObject;
            }
            Hero heroInfo = DBStore.instance.getHero((int)info[i].tid);
            clone.GetComponent<HeroModelInfo>().ShowHeroModelInfo(heroInfo, isevent, info[i].status, i+1);
            models.Add(clone);
            // Slots stay hidden until HeroShowTime reaches them.
            posList[i].gameObject.SetActive(false);
            if (!isevent)
            {
                if (heroInfo.Quality == 1 || heroInfo.Quality == 2)
                {
                    purpleList.Add(i);
                }
            }            
            // The info clone sits at its anchor's origin and copies this window's local rotation
            // and scale.
            GameObject infoclone = NGUITools.AddChild(infoPosList[i].gameObject, infoitem);
            infoclone.transform.localPosition = Vector3.zero;
            infoclone.transform.localRotation = this.transform.localRotation;
            infoclone.transform.localScale = this.transform.localScale;
            infoclone.SetActive(true);
            infoclone.GetComponent<HeroInfo>().ShowHeroInfo(info[i]);
        }
        // Waits one frame, then reveals the first slot.
        yield return 1;
        HeroShowTime();
    }

    /// <summary>
    /// Public way to reveal the next slot; ShowPurpleHeroInfo calls it when its view closes after a
    /// batch of 10.
    /// </summary>
    public void continueShowHero()
    {
        HeroShowTime();
    }

    void HeroShowTime()
    {
        // count is 1-based, so slot count-1 is revealed. count is advanced on the purple path as
        // well, so the callback from the purple view resumes at the next slot.
        if (count <= posList.Count)
        {
            if (isevent)
            {
                // In event mode the sound plays only for the ten-pull entry with status 1 and the
                // single entry with status 0.
                if ((message[count-1].status == 1&&message[count-1].count==10) ||(message[count-1].status == 0 && message[count - 1].count == 1))
                {
                    Game.GetAudioManager().PlayUIAudio(1006, 0);
                }
            }
            if (purpleList.Count == 0)
            {
                posList[count - 1].gameObject.SetActive(true);
                GameObject setfatherActive = PublicFunction.FindChildByNameInTager(infoPosList[count - 1].gameObject, "InfoItem(Clone)");
                models[count - 1].GetComponent<HeroModelInfo>().CheckAnimOver(setfatherActive.GetComponent<HeroInfo>(), message[count - 1], false, posList[count - 1].transform.localPosition, angleLise[count - 1]);
            }
            else
            {
                // A purple slot is shown with its flag set to true, then this window and the
                // shared one/ten UI are hidden while the purple view plays. The 10 passed to
                // ShowPurPleInfo routes its close back to continueShowHero.
                if (purpleList.Contains(count - 1))
                {
                    posList[count - 1].gameObject.SetActive(true);
                    GameObject setfatherActive = PublicFunction.FindChildByNameInTager(infoPosList[count - 1].gameObject, "InfoItem(Clone)");
                    models[count - 1].GetComponent<HeroModelInfo>().CheckAnimOver(setfatherActive.GetComponent<HeroInfo>(), message[count - 1], true, posList[count - 1].transform.localPosition, angleLise[count - 1]);

                    Vector2 uiRootSize = Game.GetUIManager().GetUIRootSize();
                    ShowPurpleHeroInfo purple = mainwndComp.purplewnd.GetComponent<ShowPurpleHeroInfo>();
                    purple.texture.SetRect(-uiRootSize.x / 2, -6755f - uiRootSize.y / 2, uiRootSize.x, uiRootSize.y);
                    RenderTexture renderTex = new RenderTexture((int)uiRootSize.x, (int)uiRootSize.y, LayerMask.GetMask("Player"));
                    renderTex.name = "PurpleRecruit";
                    purple.texture.mainTexture = renderTex;
                    purple.camera.targetTexture = renderTex;

                    mainwndComp.purplewnd.SetActive(true);
                    this.gameObject.SetActive(false);
                    mainwndComp.oneTenShare.SetActive(false);
                    mainwndComp.purplewnd.GetComponent<ShowPurpleHeroInfo>().ShowPurPleInfo(message[count - 1], false, 10);

                }
                else
                {
                    posList[count - 1].gameObject.SetActive(true);
                    GameObject setfatherActive = PublicFunction.FindChildByNameInTager(infoPosList[count - 1].gameObject, "InfoItem(Clone)");
                    models[count - 1].GetComponent<HeroModelInfo>().CheckAnimOver(setfatherActive.GetComponent<HeroInfo>(), message[count - 1], false, posList[count - 1].transform.localPosition, angleLise[count - 1]);
                }
            }
            count = count + 1;
        }
        else if (count > posList.Count)
        {
            count = 1;
            diaUse.gameObject.SetActive(true);
            againBtn.SetActive(true);
            retureBtn.SetActive(true);
            if (mainwndComp.recruitCamera != null)
            {
                int effectType = isevent ? 3 : 2;
                mainwndComp.recruitCamera.HandleDoorEffect(effectType, false);
            }
        }
    }

    /// <summary>
    /// 再来一次
    /// </summary>
    /// <param name="obj"></param>
    public void OnClickAgainBtn(GameObject obj)
    {
        // Repeats the batch for the current mode. Event without active uses m_tenUseEv and the
        // event request, neither flag uses m_tenUse and the normal request, and any call with
        // isactive set uses m_tenUseAc and the active request. Each path charges the cost at once,
        // clears the old slots and hides the buttons; without enough diamonds a sound plays and a
        // confirmation links to HandleTwoSure.
        PlayerProxy playnum = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (isevent &&!isactive)
        {
            if (playnum.diamond >= mainwndComp.m_tenUseEv)
            {
                PlayerProxy playNum = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                playNum.SetDiamondUse(PlayerProxy.DiamondUse.LIMIT_TEN_RECRUIT, 1, mainwndComp.m_tenUseEv);
                DestroyOldItem();
                HeroRecruitProxy.SendReqEventRecruit(1);
                diaUse.gameObject.SetActive(false);
                againBtn.SetActive(false);
                retureBtn.SetActive(false);
            }
            else
            {
                Game.GetAudioManager().PlayUIAudio(1002, 0);
                ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("RecruitCode00000011"), HandleTwoSure);
            }
        }
        else if (!isevent && !isactive)
        {

            if (playnum.diamond >= mainwndComp.m_tenUse)
            {
                PlayerProxy playNum = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                playNum.SetDiamondUse(PlayerProxy.DiamondUse.TEN_RECRUIT, 1, mainwndComp.m_tenUse);
                HeroRecruitProxy.SendReqRecruit(1);
                DestroyOldItem();
                diaUse.gameObject.SetActive(false);
                againBtn.SetActive(false);
                retureBtn.SetActive(false);
            }
            else
            {
                Game.GetAudioManager().PlayUIAudio(1002, 0);
                ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("RecruitCode00000011"), HandleTwoSure);
            }
        }
        else
        {
            if (playnum.diamond >= mainwndComp.m_tenUseAc)
            {
                PlayerProxy playNum = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                playNum.SetDiamondUse(PlayerProxy.DiamondUse.ACTIVE_TEN_RECRUIT, 1, mainwndComp.m_tenUseAc);
                HeroRecruitProxy.SendReqActiveRecruit(1);
                DestroyOldItem();
                diaUse.gameObject.SetActive(false);
                againBtn.SetActive(false);
                retureBtn.SetActive(false);
            }
            else
            {
                Game.GetAudioManager().PlayUIAudio(1002, 0);
                ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("RecruitCode00000011"), HandleTwoSure);
            }
        }
        // Runs on every click, whether or not a request went out.
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    /// <summary>
    /// 返回按钮
    /// </summary>
    /// <param name="obj"></param>
    public void OnClickReturn(GameObject obj)
    {
        // Pops the back-key callback pushed by ShowTen and clears the flag, so the next ShowTen
        // pushes a new one.
        Game.Instance().PopKeyPressedCallBack();
        keyCallbackPushed = false;

        Game.GetAudioManager().PlayUIAudio(700007, 0);
        DestroyOldItem();
        diaUse.gameObject.SetActive(false);
        againBtn.SetActive(false);
        retureBtn.SetActive(false);
        this.gameObject.SetActive(false);
        // An active-mode view returns to the limit recruit window and refreshes its diamond and
        // purple counters; otherwise the main recruit view is shown and fresh recruit info is
        // requested.
        if (isactive)
        {
            mainwndComp.oneTenShare.SetActive(false);
            mainwndComp.limitRecruitWnd.SetActive(true);
            mainwndComp.limitRecruitWnd.GetComponentInParent<LimitRecruitWndComponent>().RefreshDia();
            mainwndComp.limitRecruitWnd.GetComponentInParent<LimitRecruitWndComponent>().RefreshPurpleTimes();
        }
        else
        {
            mainwndComp.oneTenShare.SetActive(false);
            mainwndComp.main.SetActive(true);
            HeroRecruitProxy.SendReqGetRecruitInfo();
        }
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    /// <summary>
    /// Destroys every slot object in posList and the info clone under each anchor, found by its
    /// clone name; anchors without one are skipped.
    /// </summary>
    void DestroyOldItem()
    {
        for (int i = 0; i < posList.Count; i++)
        {
            DestroyImmediate(posList[i].gameObject);
        }
        for (int i = 0; i < infoPosList.Count; i++)
        {
            if (PublicFunction.FindChildByNameInTager(infoPosList[i].gameObject, "InfoItem(Clone)")!=null)
            {
                DestroyImmediate(PublicFunction.FindChildByNameInTager(infoPosList[i].gameObject, "InfoItem(Clone)"));
                          
            }
        }
    }


    #region 二次确认
    /// <summary>
    /// Sets mPanelRechargeSign and opens the VIP window on the top layer only when the diamond
    /// check returns true.
    /// </summary>
    public void HandleTwoSure()
    {
        if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, 1, false))
        {
            VIPProxy.mPanelRechargeSign = true;
            Game.GetUIManager().OpenWnd(PlayerVIPWnd.NAME, true, true, null, EUILayer.MaxLayer);
        }
    }
    #endregion
    /// <summary>
    /// 钻石
    /// </summary>
    /// <param name="diamond"></param>
    public void RefreshDia(int diamond)
    {
        // Shows the batch cost for the current mode in gold when the diamonds cover it and in red
        // otherwise: 250 diamonds against a cost of 280 gives [b][ff0000]280. The active cost is
        // used only when both flags are set.
        if (isevent&&!isactive)
        {
            if (diamond >= mainwndComp.m_tenUseEv)
            {
                diaUse.text = "[b][ffdb00]" + mainwndComp.m_tenUseEv.ToString();
            }
            else
            {
                diaUse.text = "[b][ff0000]" + mainwndComp.m_tenUseEv.ToString();
            }
        }
        else if(isactive && isevent)
        {
            if (diamond >= mainwndComp.m_tenUseAc)
            {
                diaUse.text = "[b][ffdb00]" + mainwndComp.m_tenUseAc.ToString();
            }
            else
            {
                diaUse.text = "[b][ff0000]" + mainwndComp.m_tenUseAc.ToString();
            }
        }
        else
        {
            if (diamond >= mainwndComp.m_tenUse)
            {
                diaUse.text = "[b][ffdb00]" + mainwndComp.m_tenUse.ToString();
            }
            else
            {
                diaUse.text = "[b][ff0000]" + mainwndComp.m_tenUse.ToString();
            }
        }
    }


    #region 幸运招将，将一次 与 十次排序，从而改变动画显示的位置
    /// <summary>
    /// 幸运抽将，如果传入10抽，需要排序。将1抽从10抽中拿出来。再执行动画表演。
    /// </summary>
    /// <param name="info">Info.</param>
    private void SortHero(List<NGTRecruitHero> info)
    {
        int index1 = -1;
        int index10 = -1;
        // Only the last matching index of each kind is kept. With the single entry at 7 and the
        // ten-pull entry at 2 they swap, so the single is revealed at slot 2; if the single
        // already comes first, or either entry is absent, the list is left as it is.
        for (int i = 0; i < info.Count; i++)
        {
            if (info[i].count == 1 && info[i].status == 0)
            {
                index1 = i;
            }
            else if (info[i].count == 10 && info[i].status == 1)
            {
                index10 = i;
            }
        }
        if (index1 != -1 && index10 != -1)
        {
            if ((index1) > (index10))
            {
                NGTRecruitHero temp = info[index10];
                info[index10] = info[index1];
                info[index1] = temp;
            }
        }
    }
    #endregion
}
