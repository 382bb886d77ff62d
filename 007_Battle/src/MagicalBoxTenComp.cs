/*
 * Shows the results of a ten-item draw from the magical box and offers drawing again or returning.
 * Init shuffles the received items, then the ShowItem coroutine puts one item in each slot under
 * cItem, flying it in from the left (type 2, silver) or the right (otherwise, diamonds) with a
 * half-second pause unless skip was pressed. When every slot is filled, ShowItem shows the cost
 * and buttons and clears magicalBoxComp.sendNews. Pressing again blocks while sendNews is set,
 * checks bag space and currency, clears the slots with ShowItem(false) and sends a new request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using SanGuo.Protocol;
using System.Collections;

public class MagicalBoxTenComp : MonoBehaviour {

    public GameObject m_return;
    public GameObject m_again;
    public UILabel m_tenUse;
    public GameObject cItem;
    public GameObject m_itemPrefab;
    public GameObject m_skip;

    public UILabel m_coin;

    public MagicalBoxWndComponent magicalBoxComp;

    /// <summary>
    /// True for type 2; picks silver pricing, the left-hand fly start and the silver sprite.
    /// </summary>
    private bool isNomal;
    private PlayerProxy playerProxy;

    private List<NGTMagicalBoxIdCount> itemList;
    /// <summary>
    /// Slot most recently filled by ShowItem; SetItemActive shows that slot.
    /// </summary>
    private int curItemIndex;

    private bool isSkip = false;

    void Start() {
        UIEventListener.Get(m_again.gameObject).onClick = onClickAgain;
        UIEventListener.Get(m_return.gameObject).onClick = onClickReturn;
        UIEventListener.Get(m_skip.gameObject).onClick = onClickSkip;
    }

    public void Init(int type, List<NGTMagicalBoxIdCount> itemlist) {
        // Reset on each draw, so a skip only affects the draw in which it was pressed.
        isSkip = false;

        // itemList refers to the caller's list, so the shuffle below reorders that list in place;
        // it must be set before RandomSort reads it.
        itemList = itemlist;
        List<NGTMagicalBoxIdCount> tempItemList = RandomSort();
        itemList.Clear();
        itemList.AddRange(tempItemList);

        playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
         
        if (type == 2) {
            isNomal = true;
        } else {
            isNomal = false;
        }

        RefreshDiam();
        StartCoroutine(ShowItem(true));
        m_coin.gameObject.SetActive(false);
        m_coin.text = "[f9f3c9]" + Game.GetLanguageByKey("Artifact00123") + "  [5ce10f]" + 10;
    }

    /// <summary>
    /// Builds a random permutation by picking a random remaining index each step, e.g. with 3
    /// items, Range(0,3) giving 1 takes item 1 and leaves indices [0,2]. Each item appears exactly
    /// once.
    /// </summary>
    List<NGTMagicalBoxIdCount> RandomSort() {
        List<NGTMagicalBoxIdCount> sortItemList = new List<NGTMagicalBoxIdCount>();
        List<int> sortIntList = new List<int>();
        for (int i = 0; i < itemList.Count; i++) {
            sortIntList.Add(i);
        }
        for (int i = 0; i < itemList.Count; i++) {
            int index = UnityEngine.Random.Range(0, sortIntList.Count);
            sortItemList.Add(itemList[sortIntList[index]]);
            // Removes by value, which works because the stored indices are distinct.
            sortIntList.Remove(sortIntList[index]);
        }

        return sortItemList;
    }

    IEnumerator ShowItem(bool isShow, bool isClose = false) {
        for (int i = 0; i < cItem.transform.childCount; i++) {
            if (isShow) {

                GameObject itemClone = NGUITools.AddChild(cItem.transform.GetChild(i).gameObject, m_itemPrefab);
                itemClone.SetActive(true);
                MagicalBoxItem item = itemClone.GetComponent<MagicalBoxItem>();
                item.Init(magicalBoxComp, (int)itemList[i].id, (int)itemList[i].count);
                // The slot stays hidden after its item is added; in skip mode it is shown at once,
                // otherwise SetItemActive shows it.
                cItem.transform.GetChild(i).gameObject.SetActive(false);
                curItemIndex = i;

                if (isSkip) {
                    cItem.transform.GetChild(i).gameObject.SetActive(true);
                } else {
                    if (isNomal) {
                        magicalBoxComp.Fly(new Vector3(-220, -20, 0), cItem.transform.GetChild(i).transform.localPosition);
                    } else {
                        magicalBoxComp.Fly(new Vector3(220, -20, 0), cItem.transform.GetChild(i).transform.localPosition);
                    }
                    yield return new WaitForSeconds(0.5f);
                }

            } else {

                // Clearing destroys each slot's first child, the clone added when showing;
                // DestroyImmediate removes it before the next draw adds a new one.
                if (cItem.transform.GetChild(i).GetChild(0) != null) {
                    GameObject.DestroyImmediate(cItem.transform.GetChild(i).GetChild(0).gameObject);
                }

            }

        }

        yield return new WaitForSeconds(0.1f);
        m_tenUse.gameObject.SetActive(isShow);
        m_again.SetActive(isShow);
        m_return.SetActive(isShow);

        if(isShow) {
            // The cost label is shown only for diamond draws.
            m_coin.gameObject.SetActive(!isNomal);
            magicalBoxComp.magicalSceneComp.CloseBox(isNomal);
            // Releases the guard in onClickAgain, so another draw can be requested only after all
            // items are shown.
            magicalBoxComp.sendNews = false;
        } else {
            m_coin.gameObject.SetActive(false);
        }

        // Only the return button passes isClose, swapping back to the main window.
        if (isClose) {
            gameObject.SetActive(false);
            magicalBoxComp.m_mainShowWnd.SetActive(true);
        }
    }

    public void SetItemActive() {
        cItem.transform.GetChild(curItemIndex).gameObject.SetActive(true);
    }

    public void RefreshDiam() {
        GameObject diamondObj = PublicFunction.FindChildByNameInTager(m_tenUse.gameObject, "diamond");
        // Price text is yellow when the player can pay and red when they cannot.
        if (isNomal) {
            diamondObj.GetComponent<UISprite>().spriteName = "Icon_2";
            if (playerProxy.silver >= magicalBoxComp.tenUseN) {
                m_tenUse.text = "[b][ffdb00]" + magicalBoxComp.tenUseN;
            } else {
                m_tenUse.text = "[b][ff0000]" + magicalBoxComp.tenUseN;
            }
        } else {
            diamondObj.GetComponent<UISprite>().spriteName = "Icon_1";
            if (playerProxy.diamond >= magicalBoxComp.tenUseR) {
                m_tenUse.text = "[b][ffdb00]" + magicalBoxComp.tenUseR;
            } else {
                m_tenUse.text = "[b][ff0000]" + magicalBoxComp.tenUseR;
            }
        }

        magicalBoxComp.changeReplaceState(m_tenUse, isNomal == false);
    }

    //再来一次
    void onClickAgain(GameObject obj) {

        Game.GetAudioManager().PlayUIAudio(1001, 0f);
        // A draw is still pending or being shown; ignores repeated clicks.
        if (magicalBoxComp.sendNews) {
            return;
        }

        //背包是否已满
        if (magicalBoxComp.IsBagFull(10)) {//十次抽都要判断有没有10个空格
            return;
        }

        if (isNomal) {//金币抽奖

            // Silver draws need a SilverTotal of at least 10; otherwise a notice is sent and
            // nothing is requested.
            if (magicalBoxComp.recruitProxy.SilverTotal < 10) {
                Game.GetAudioManager().PlayUIAudio(1002, 0f);
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Artifact00112"));
            } else if (playerProxy.silver >= magicalBoxComp.tenUseN) {

                StartCoroutine(ShowItem(false));
                HeroRecruitProxy.SendReqMagicalBox(2, 0);

                magicalBoxComp.sendNews = true;

            } else {
                Game.GetAudioManager().PlayUIAudio(1002, 0f);
                ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("Artifact00113"), magicalBoxComp.HandleTwoSureNomal);
            }

        } else {//钻石抽奖

            // A positive GetBagNum makes the draw free, sent with second argument 1 and no diamond
            // use recorded.
            if (magicalBoxComp.GetBagNum() > 0) {//有终级令牌 一定是免费的

                StartCoroutine(ShowItem(false));
                HeroRecruitProxy.SendReqMagicalBox(4, 1);

                magicalBoxComp.sendNews = true;

            } else {//判断钻石数

                if (playerProxy.diamond >= magicalBoxComp.tenUseR) {

                    StartCoroutine(ShowItem(false));
                    // Records the diamond spend before sending the paid request.
                    playerProxy.SetDiamondUse(PlayerProxy.DiamondUse.MAGICALBOX_TEN, 1, magicalBoxComp.tenUseR);
                    HeroRecruitProxy.SendReqMagicalBox(4, 0);

                    magicalBoxComp.sendNews = true;

                } else {
                    Game.GetAudioManager().PlayUIAudio(1002, 0f);
                    magicalBoxComp.HandleTwoSure(magicalBoxComp.tenUseR);
                }
            }

            
         }

        // Runs after any branch that gets past the two early returns.
        Resources.UnloadUnusedAssets();
        GC.Collect();
    }

    void onClickReturn(GameObject obj) {
        Game.GetAudioManager().PlayUIAudio(1001, 0f);
        StartCoroutine(ShowItem(false, true));
        HeroRecruitProxy.SendReqMagicalBoxInfo();
        // Slots are cleared before the box is hidden and the main window comes back.
        magicalBoxComp.magicalSceneComp.HideBox(5);
    }

    void onClickSkip(GameObject obj) {
        isSkip = true;
    }

}
