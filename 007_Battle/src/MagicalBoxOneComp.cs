/*
 * Drives the single-draw result panel of the artifact box. Init must run first: it picks normal
 * (type 1) or rare mode, fetches the player proxy, clones one reward slot under cItem for the
 * drawn item and fills the cost and timer labels. The again button checks the pending-request flag
 * and bag space, then sends another draw of the same kind or opens a purchase or confirmation
 * prompt. The return button requests fresh box info and hands control back to the main window and
 * the scene. Free flags, costs and the sendNews flag all live on magicalBoxComp.
 */
using UnityEngine;
using SanGuo.DB;
using System.Collections.Generic;
using System;
using SanGuo;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using SanGuo.Common;

public class MagicalBoxOneComp : MonoBehaviour
{

    public GameObject m_return;
    public GameObject m_again;
    public UILabel m_oneUse;//单抽消耗
    public UILabel m_remainTimes;//剩余时间
    public GameObject cItem;
    public GameObject m_itemPrefab;
    public UILabel m_coin;
    private GameObject m_itemClone;

    public MagicalBoxWndComponent magicalBoxComp;//返回主界面

    /// <summary>
    /// True for the normal draw and false for the rare one; it selects the currency, request mode
    /// and labels.
    /// </summary>
    private bool isNomal;//是都是普通单抽
    

    void Start()
    {
        UIEventListener.Get(m_again.gameObject).onClick = onClickAgain;
        UIEventListener.Get(m_return.gameObject).onClick = onClickReturn;
    }

    /// <summary>
    /// Flies from the normal box's side (x -220) or the rare box's side (x 220) to the slot
    /// position; does nothing without magicalBoxComp.
    /// </summary>
    public void FlyAni(bool isnomal)
    {
        if (magicalBoxComp != null)
        {
            if (isnomal)
            {
                magicalBoxComp.Fly(new Vector3(-220, -20, 0), cItem.transform.localPosition);
            }
            else
            {
                magicalBoxComp.Fly(new Vector3(220, -20, 0), cItem.transform.localPosition);
            }
        }
    }

    /// <summary>
    /// Only itemList[0] is shown, so the list needs at least one entry. type 1 is the normal draw,
    /// and any other value is treated as rare.
    /// </summary>
    public void Init(int type, List<NGTMagicalBoxIdCount> itemList)
    {
        int remaninSec=0;
        playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        
        if (type == 1)
        {
            isNomal = true;
            remaninSec = magicalBoxComp.recruitProxy.MagicalNomalRemainTime;
        }
        else
        {
            isNomal = false;
            remaninSec = magicalBoxComp.recruitProxy.MagicalRareRemainTime;
        }

        // This slot is later removed by searching cItem for a child named itemPrefab(Clone).
        m_itemClone = NGUITools.AddChild(cItem, m_itemPrefab);
        m_itemClone.SetActive(true);
        m_itemClone.GetComponent<MagicalBoxItem>().Init(magicalBoxComp, (int)itemList[0].id, (int)itemList[0].count);
        
        if (isNomal)
        {
            m_remainTimes.text = string.Format(Game.GetLanguageByKey("Artifact00116"), remaninSec.ToString());
        }
        else
        {
            m_remainTimes.text = string.Format(Game.GetLanguageByKey("Artifact00110"), remaninSec.ToString());
        }


        RefreshDiam();
        // The coin line is shown only for the rare draw.
        m_coin.gameObject.SetActive(!isNomal);
        this.m_coin.text = "[f9f3c9]" + Game.GetLanguageByKey("Artifact00123") + "  [5ce10f]1";
        


    }
    /// <summary>
    /// Normal draws use sprite Icon_2 and compare silver with oneUseN; rare draws use Icon_1 and
    /// compare diamond with oneUseR. A free draw shows the free text and hides the currency icon.
    /// Otherwise the cost is yellow when affordable and red when not. Reads playerProxy, which Init
    /// sets.
    /// </summary>
    public void RefreshDiam()
    { 

        //按钮上显示的钱显示
        GameObject unit = PublicFunction.FindChildByNameInTager(m_oneUse.gameObject, "diamond");
        if (isNomal)
        {
            unit.GetComponent<UISprite>().spriteName = "Icon_2";
            if (magicalBoxComp.isFreeN)
            {
                m_oneUse.text = "[b][9bed53]" + Game.GetLanguageByKey("RecruitUI00000018");
                if (unit != null)
                {
                    unit.SetActive(false);
                }
            }
            else
            {
                if (unit != null)
                {
                    unit.SetActive(true);
                }
                if (playerProxy.silver >= magicalBoxComp.oneUseN)
                {
                    m_oneUse.text = "[b][ffdb00]" + magicalBoxComp.oneUseN;
                }
                else
                {
                    m_oneUse.text = "[b][ff0000]" + magicalBoxComp.oneUseN;
                }
            }
        }
        else
        {
            unit.GetComponent<UISprite>().spriteName = "Icon_1";
            if (magicalBoxComp.isFreeR)
            {
                m_oneUse.text = "[b][9bed53]" + Game.GetLanguageByKey("RecruitUI00000018");
                if (unit != null)
                {
                    unit.SetActive(false);
                }
            }
            else
            {
                if (unit != null)
                {
                    unit.SetActive(true);
                }
                if (playerProxy.diamond >= magicalBoxComp.oneUseR)
                {
                    m_oneUse.text = "[b][ffdb00]" + magicalBoxComp.oneUseR;
                }
                else
                {
                    m_oneUse.text = "[b][ff0000]" + magicalBoxComp.oneUseR;
                }
            }
        }
    }
    /// <summary>
    /// Cached in Init and read by RefreshDiam and onClickAgain.
    /// </summary>
    PlayerProxy playerProxy;


    /// <summary>
    /// Ignored while a draw request is pending (sendNews) or when the bag has no room for one item.
    /// </summary>
    void onClickAgain(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001, 0);

        if (magicalBoxComp.sendNews)
            return;

        if (magicalBoxComp.IsBagFull(1))
            return;
        
        if (isNomal)
        {
            // A normal draw is refused with an error when SilverTotal is below 1, before cost or
            // free status is checked.
            if (magicalBoxComp.recruitProxy.SilverTotal<1)
            {
                Game.GetAudioManager().PlayUIAudio(1002, 0);
                Facade.Instance.SendNotification(NotifyCommand.ERROR_CODE, Game.GetLanguageByKey("Artifact00112"));
            }
            else if (magicalBoxComp.isFreeN == false)
            {
                // A paid normal draw removes the old slot, sends mode 1, hides this panel and sets
                // sendNews, which blocks further clicks until the flag is reset.
                if (playerProxy.silver >= magicalBoxComp.oneUseN)
                {
                    if (cItem.transform.FindChild("itemPrefab(Clone)") != null)
                    {
                        GameObject.DestroyImmediate(cItem.transform.FindChild("itemPrefab(Clone)").gameObject);
                    }
                    HeroRecruitProxy.SendReqMagicalBox(1, 0);
                    this.gameObject.SetActive(false);
                    magicalBoxComp.sendNews = true;
                }
                else
                {
                    Game.GetAudioManager().PlayUIAudio(1002, 0);
                    // Without enough silver, a confirmation opens and HandleTwoSureNomal handles
                    // the answer.
                    ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("Artifact00113"), magicalBoxComp.HandleTwoSureNomal);
                }
            }
            else
            {
                // Uses up the free normal draw locally before the request is sent.
                magicalBoxComp.isFreeN = false;
                if (cItem.transform.FindChild("itemPrefab(Clone)") != null)
                {
                    GameObject.DestroyImmediate(cItem.transform.FindChild("itemPrefab(Clone)").gameObject);
                }
                HeroRecruitProxy.SendReqMagicalBox(1, 0);
                this.gameObject.SetActive(false);
                magicalBoxComp.sendNews = true;
            }
        }
        else
        {
            if (magicalBoxComp.isFreeR == false)
            {
                if (playerProxy.diamond >= magicalBoxComp.oneUseR)
                {
                    if (cItem.transform.FindChild("itemPrefab(Clone)") != null)
                    {
                        GameObject.DestroyImmediate(cItem.transform.FindChild("itemPrefab(Clone)").gameObject);
                    }
                    // A paid rare draw records the diamond spend on the player proxy before
                    // sending mode 3.
                    playerProxy.SetDiamondUse(PlayerProxy.DiamondUse.MAGICALBOX_ONE, 1, magicalBoxComp.oneUseR);
                    magicalBoxComp.sendNews = true;
                    HeroRecruitProxy.SendReqMagicalBox(3, 0);
                    this.gameObject.SetActive(false);
                }
                else
                {
                    Game.GetAudioManager().PlayUIAudio(1002, 0);
                    magicalBoxComp.HandleTwoSure(magicalBoxComp.oneUseR);
                }
            }
            else
            {
                // Uses up the free rare draw, then sends mode 3 without recording a diamond spend.
                magicalBoxComp.isFreeR = false;
                if (cItem.transform.FindChild("itemPrefab(Clone)") != null)
                {
                    GameObject.DestroyImmediate(cItem.transform.FindChild("itemPrefab(Clone)").gameObject);
                }
                HeroRecruitProxy.SendReqMagicalBox(3, 0);
                this.gameObject.SetActive(false);
                magicalBoxComp.sendNews = true;
            }
        }
        // Runs after every branch, refusals included, to release unused assets and collect memory.
        Resources.UnloadUnusedAssets();
        GC.Collect();
    }
    /// <summary>
    /// Removes the result slot, requests fresh box info and shows the main window. HideBox(5) falls
    /// to its default case, which shows both boxes and plays WeaponIdle.
    /// </summary>
    void onClickReturn(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001, 0);
        if (cItem.transform.FindChild("itemPrefab(Clone)") != null)
        {
            GameObject.DestroyImmediate(cItem.transform.FindChild("itemPrefab(Clone)").gameObject);
        }
        HeroRecruitProxy.SendReqMagicalBoxInfo();
        this.gameObject.SetActive(false);
        magicalBoxComp.m_mainShowWnd.gameObject.SetActive(true);
        
        magicalBoxComp.magicalSceneComp.HideBox(5);
        
    }



    
}
