/*
 * Runs the 3D card-turning scene. It loads card prefabs, effects and a main role model
 * asynchronously, sets up the card slots and sequences their animations. The load callback marks
 * resources ready, resets the cards and clones the model and the per-card effects. It then shows
 * the current state if the server info flag is already set. After a turn, ShowTurnCardAnim flips
 * the reported cards and may schedule a result window. That window's close callback clears the
 * records, resets the cards and runs PlayCardBack, which chains through PlayCardMoveAnim into end
 * idle. The coroutine waits always use the longest clip length the cards return.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using SanGuo.DB;
using SanGuo.Protocol;
using CALNEREN.Patterns;

public class CampThroughSceneComp : MonoBehaviour
{
    public List<CampThroughCardItemComp> allCardItems;
    public GameObject mainRoleAttach;
    /// <summary>
    /// Number of slots processed. Every loop also stops at allCardItems.Count, so a shorter list
    /// means fewer active slots.
    /// </summary>
    public static int CARD_COUNT = 10;
    /// <summary>
    /// Once campThroughInfo holds this many records, a turn ends the level even without finding the
    /// mark card.
    /// </summary>
    private static int OPEN_CARD_COUNT = 5;

    /// <summary>
    /// Prefabs that each card's SetCardType clones. They stay null until the load callback assigns
    /// them.
    /// </summary>
    public GameObject guoGongCard;
    public GameObject markSrcCard;

    private GameObject mainRoleModel;
    private GameObject allCardFrontIdleEffect;
    private GameObject cardIdleBgEffect;
    private GameObject cardFlyEffect;
    private GameObject cardOpenEffect;
    private GameObject cardFrontEffect;

    public GameObject cloneMainRoleModel;
    private GameObject cloneMainRoleEffect;

    /// <summary>
    /// False while loading, and true once the callback has stored the prefabs.
    /// </summary>
    public bool isResLoad;
    /// <summary>
    /// If this is already true when loading completes, the callback shows the scene state right
    /// away.
    /// </summary>
    public bool isCampThroughInfoBack = false;

    public void LoadRes()
    {
        isResLoad = false;
        string[] resKeyNames = {"SG_Env_card01", "SG_Env_card02",
            "CampSceneEffect303", "CampSceneEffect304", "CampSceneEffect305",
            "CampSceneEffect306", "CampSceneEffect307",
            "Model5006"
        };

        List<string> resKeyList = new List<string>(resKeyNames);
        // Each key is read only if present. A missing key leaves its field null, and the later
        // Instantiate calls on that field fail.
        ResourceManager.ResListLoadFinishDelegate resListLoadFinishDel = (objDic,userData) => {

            if (objDic.ContainsKey("SG_Env_card01"))
            {
                guoGongCard = objDic["SG_Env_card01"] as GameObject;
            }

            if (objDic.ContainsKey("SG_Env_card02"))
            {
                markSrcCard = objDic["SG_Env_card02"] as GameObject;
            }

            if (objDic.ContainsKey("Model5006"))
            {
                mainRoleModel = objDic["Model5006"] as GameObject;
            }

            if (objDic.ContainsKey("CampSceneEffect303"))
            {
                allCardFrontIdleEffect = objDic["CampSceneEffect303"] as GameObject;
            }

            if (objDic.ContainsKey("CampSceneEffect304"))
            {
                cardIdleBgEffect = objDic["CampSceneEffect304"] as GameObject;
            }

            if (objDic.ContainsKey("CampSceneEffect305"))
            {
                cardFlyEffect = objDic["CampSceneEffect305"] as GameObject;
            }

            if (objDic.ContainsKey("CampSceneEffect306"))
            {
                cardOpenEffect = objDic["CampSceneEffect306"] as GameObject;
            }

            if (objDic.ContainsKey("CampSceneEffect307"))
            {
                cardFrontEffect = objDic["CampSceneEffect307"] as GameObject;
            }

            isResLoad = true;

            // Must follow the prefab assignments above, because SetCardType clones guoGongCard.
            ResetCards();

            cloneMainRoleModel = GameObject.Instantiate(mainRoleModel) as GameObject;
            cloneMainRoleModel.transform.parent = mainRoleAttach.transform;
            cloneMainRoleModel.transform.localPosition = Vector3.zero;
            cloneMainRoleModel.transform.localScale = Vector3.one;

            cloneMainRoleEffect = GameObject.Instantiate(allCardFrontIdleEffect) as GameObject;
            cloneMainRoleEffect.transform.parent = mainRoleAttach.transform;
            // Sets position rather than localPosition, so this effect starts at the world origin,
            // not at the attach point.
            cloneMainRoleEffect.transform.position = Vector3.zero;
            cloneMainRoleEffect.transform.localScale = Vector3.one;
            cloneMainRoleEffect.SetActive(false);

            // Each card gets its own hidden clone of all four effects. The play methods later
            // toggle these fields without null checks, so this setup must finish before any of
            // them runs.
            for (int i = 0; i < CARD_COUNT; i++)
            {
                if (i < allCardItems.Count)
                {
                    CampThroughCardItemComp comp = allCardItems[i];
                    comp.cardFrontEffect = GameObject.Instantiate(cardFrontEffect) as GameObject;
                    comp.cardFrontEffect.transform.parent = comp.transform;
                    comp.cardFrontEffect.transform.localPosition = Vector3.zero;
                    comp.cardFrontEffect.transform.localScale = Vector3.one;
                    comp.cardFrontEffect.SetActive(false);

                    comp.cardBGEffect = GameObject.Instantiate(cardIdleBgEffect) as GameObject;
                    comp.cardBGEffect.transform.parent = comp.transform;
                    comp.cardBGEffect.transform.localPosition = Vector3.zero;
                    comp.cardBGEffect.transform.localScale = Vector3.one;
                    comp.cardBGEffect.SetActive(false);

                    comp.cardFlyEffect = GameObject.Instantiate(cardFlyEffect) as GameObject;
                    comp.cardFlyEffect.transform.parent = comp.transform;
                    comp.cardFlyEffect.transform.localPosition = Vector3.zero;
                    comp.cardFlyEffect.transform.localScale = Vector3.one;
                    comp.cardFlyEffect.SetActive(false);

                    comp.cardOpenEffect = GameObject.Instantiate(cardOpenEffect) as GameObject;
                    comp.cardOpenEffect.transform.parent = comp.transform;
                    comp.cardOpenEffect.transform.localPosition = Vector3.zero;
                    comp.cardOpenEffect.transform.localScale = Vector3.one;
                    comp.cardOpenEffect.SetActive(false);
                }
            }

            if (isCampThroughInfoBack)
            {
                this.ShowCampThrough();
            }
        };

        // The load is asynchronous, so every field filled by the callback is unset until it runs.
        Game.GetResourceManager().LoadResListByKeys(resKeyList, resListLoadFinishDel, null);
    }

    /// <summary>
    /// Rebinds each slot to this scene with its list index and spawns a fresh closed GUOGONG card
    /// in it.
    /// </summary>
    private void ResetCards()
    {
        for (int i = 0; i < CARD_COUNT; i++)
        {
            if (i < allCardItems.Count)
            {
                CampThroughCardItemComp comp = allCardItems[i];
                comp.SetCampThroughSceneComp(this,i);
                comp.SetCardType(CampThroughCardItemComp.CardType.GUOGONG, false);
            }
        }
    }

    /// <summary>
    /// Rebuilds the view from the proxy's stored info and notifies the window first, even when the
    /// info is null.
    /// </summary>
    public void ShowCampThrough()
    {
        CampThroughProxy campThroughProxy = Facade.Instance.RetrieveProxy(CampThroughProxy.NAME) as CampThroughProxy;
        NGAckCampThroughInfo msg = campThroughProxy.campThroughInfo;
        NewCampThroughWnd wnd = Facade.Instance.RetrieveMediator(NewCampThroughWnd.NAME) as NewCampThroughWnd;
        wnd.ShowCampThrough(this);
        if (msg != null)
        {
            CampThrough campThrougnItem = DBStore.instance.getCampThrough((int)msg.curTollgateID);
            

            // A fresh start means no records, tollgate 1 and no saved start key. For example, with
            // empty records on tollgate 1, the start idle plays only while the key is absent. Once
            // OnClickRewardBtn has stored the key, the end idle path runs instead.
            if (msg.records.Count == 0 && msg.curTollgateID == 1 && !PlayerPrefs.HasKey(CampThroughProxy.START_CAMPTHROUGH_KEY))
            {
                this.PlayCardStarIdle();
                this.PlayMainRoleIdle();
            }
            else
            {
                //把已经翻开的牌展示出来
                foreach (NGTRunalotteryRecord record in msg.records)
                {
                    // record.pos is 1-based: pos 3 maps to allCardItems[2]. Pos 0, or a pos beyond
                    // the list, is skipped.
                    if (record.pos > 0 && record.pos - 1 < allCardItems.Count)
                    {
                        CampThroughCardItemComp cardItem = allCardItems[record.pos - 1];
                        // A record whose type equals the tollgate's ThroughID is the mark card.
                        // Every other type opens as GUOGONG.
                        if (record.type == campThrougnItem.ThroughID)
                        {
                            cardItem.SetCardType(CampThroughCardItemComp.CardType.MARK, true);
                        }
                        else
                        {
                            cardItem.SetCardType(CampThroughCardItemComp.CardType.GUOGONG, true);
                        }
                    }
                }

                this.PlayCardEndIdle();
                this.PlayMainRoleEndIdle();
            }
        }
    }

    public void PlayCardMoveAnim()
    {
        this.cloneMainRoleEffect.SetActive(false);

        // The wait is the longest clip among the cards. For example, clips of 1.2 and 1.5 seconds
        // give a 1.5 second wait.
        float delayAnimTime=0f;
        for (int i = 0; i < CARD_COUNT; i++)
        {
            if (i < allCardItems.Count)
            {
                CampThroughCardItemComp comp = allCardItems[i];
                float cardAnimTime=comp.PlayMove();
                if(cardAnimTime>delayAnimTime)
                {
                    delayAnimTime=cardAnimTime;
                }

                comp.cardFrontEffect.SetActive(false);
                comp.cardBGEffect.SetActive(false);
                comp.cardFlyEffect.SetActive(true);
                comp.cardOpenEffect.SetActive(false);
            }
        }

        this.PlayMainRoleMove();

        StartCoroutine(_PlayCardMoveAnimEnd(delayAnimTime));
    }

    /// <summary>
    /// Runs after the longest move clip. It notifies the window, then puts the cards and the role
    /// into end idle, which hides the fly effects and re-enables the role effect.
    /// </summary>
    IEnumerator _PlayCardMoveAnimEnd(float delayTime)
    {
        yield return new WaitForSeconds(delayTime);

        NewCampThroughWnd wnd = Facade.Instance.RetrieveMediator(NewCampThroughWnd.NAME) as NewCampThroughWnd;
        wnd.PlayCardMoveAnimEnd();

        this.PlayCardEndIdle();

        this.PlayMainRoleEndIdle();
    }

    public void PlayCardEndIdle()
    {
        for (int i = 0; i < CARD_COUNT; i++)
        {
            if (i < allCardItems.Count)
            {
                CampThroughCardItemComp comp = allCardItems[i];
                comp.PlayEndIdle();
                comp.cardFrontEffect.SetActive(false);
                comp.cardBGEffect.SetActive(false);
                comp.cardFlyEffect.SetActive(false);
                comp.cardOpenEffect.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Uses cloneMainRoleModel and cloneMainRoleEffect, so it works only after the load callback
    /// has run.
    /// </summary>
    public void PlayMainRoleEndIdle()
    {
        Animation anim = cloneMainRoleModel.GetComponentInChildren<Animation>();
        if(anim!=null)
        {
            anim.CrossFade("Lottery");
        }

        cloneMainRoleEffect.SetActive(true);
    }

    public void PlayMainRoleMove()
    {
        Animation anim = cloneMainRoleModel.GetComponentInChildren<Animation>();
        if (anim != null)
        {
            anim.CrossFade("LotteryStart");
        }
    }

    public void PlayMainRoleMoveBack()
    {
        Animation anim = cloneMainRoleModel.GetComponentInChildren<Animation>();
        if (anim != null)
        {
            anim.CrossFade("LotteryEnd");
        }
    }

    /// <summary>
    /// Puts every card in its start idle clip and hides all four effects.
    /// </summary>
    public void PlayCardStarIdle()
    {
        for (int i = 0; i < CARD_COUNT; i++)
        {
            if (i < allCardItems.Count)
            {
                CampThroughCardItemComp comp = allCardItems[i];
                comp.PlayStartIdle();
                comp.cardFrontEffect.SetActive(false);
                comp.cardBGEffect.SetActive(false);
                comp.cardFlyEffect.SetActive(false);
                comp.cardOpenEffect.SetActive(false);
            }
        }
    }

    public void PlayMainRoleIdle()
    {
        Animation anim = cloneMainRoleModel.GetComponentInChildren<Animation>();
        if (anim != null)
        {
            anim.Play("LotteryIdle");
        }
    }

    /// <summary>
    /// With justBack true, it only plays the return clips. With false, it chains into
    /// PlayCardMoveAnim after the longest back clip. Either way, the window's title label is
    /// hidden.
    /// </summary>
    public void PlayCardBack(bool justBack=false)
    {
        float delayAnimTime = 0f;

        this.cloneMainRoleEffect.SetActive(false);

        for (int i = 0; i < CARD_COUNT; i++)
        {
            if (i < allCardItems.Count)
            {
                CampThroughCardItemComp comp = allCardItems[i];
                float cardAnimTime=comp.PlayBack();
                if(cardAnimTime>delayAnimTime)
                {
                    delayAnimTime=cardAnimTime;
                }

                comp.cardFrontEffect.SetActive(false);
                comp.cardBGEffect.SetActive(false);
                comp.cardFlyEffect.SetActive(true);
                comp.cardOpenEffect.SetActive(false);
            }
        }

        this.PlayMainRoleMoveBack();

        NewCampThroughWnd wnd = Facade.Instance.RetrieveMediator(NewCampThroughWnd.NAME) as NewCampThroughWnd;
        wnd.mCampThroughWndComp.titleLabel.gameObject.SetActive(false);

        if (!justBack)
        {
            StartCoroutine(_PlayCardBackEnd(delayAnimTime));
        }
    }

    public IEnumerator _PlayCardBackEnd(float delayTime)
    {
        yield return new WaitForSeconds(delayTime);

        this.PlayCardMoveAnim();
    }

    /// <summary>
    /// Returns true when the level ends, either because the mark card turned up or because the
    /// stored records reached OPEN_CARD_COUNT, and the result window is scheduled. False means the
    /// player keeps turning.
    /// </summary>
    public bool ShowTurnCardAnim(NGAckStartCampThrough msg)
    {
        CampThroughProxy campThroughProxy = Facade.Instance.RetrieveProxy(CampThroughProxy.NAME) as CampThroughProxy;
        NGAckCampThroughInfo campThroughInfo = campThroughProxy.campThroughInfo; 
        CampThrough campThrougnItem = DBStore.instance.getCampThrough((int)msg.tollgateID);

        bool isPass = false;

        float hideAnimTime = 0f;
        for (int i = 0; i < msg.records.Count; i++)
        {
            // Positions are 1-based and checked against CARD_COUNT rather than the list's size.
            int recordIndex = msg.records[i].pos - 1;
            if (CARD_COUNT > recordIndex && recordIndex>=0)
            {
                CampThroughCardItemComp cardItem = allCardItems[recordIndex];
                cardItem.cardOpenEffect.SetActive(true);
                if (campThrougnItem.ThroughID == (int)msg.records[i].type)
                {
                    cardItem.SetCardType(CampThroughCardItemComp.CardType.MARK, true);
                    // hideAnimTime ends up as the last flipped card's rotation duration (0.5
                    // seconds), not a sum over the flipped cards.
                    hideAnimTime = cardItem.ShowRotationAnim();
                    isPass = true;                
                }
                else
                {
                    cardItem.SetCardType(CampThroughCardItemComp.CardType.GUOGONG, true);
                    hideAnimTime = cardItem.ShowRotationAnim();
                    // The reward fly-out appears only for a single-card turn while the stored
                    // records are below OPEN_CARD_COUNT.
                    if(msg.records.Count==1 && campThroughInfo.records.Count<OPEN_CARD_COUNT)
                    {
                        NewCampThroughWnd wnd = Facade.Instance.RetrieveMediator(NewCampThroughWnd.NAME) as NewCampThroughWnd;
                        if (wnd.mCampThroughWndComp != null)
                        {
                            wnd.mCampThroughWndComp.ShowFlyGetReward(msg.records[i].count);
                        }
                    }
                }
            }
        }

        // Totals the counts of non-mark records and takes the id from the last one. For example,
        // two type-7 records with counts 10 and 20 plus a mark record give 30 and id 7.
        int guoGongID = 0;
        int totalGuoGong = 0;

        foreach (var record in campThroughInfo.records)
        {
            if (record.type != campThrougnItem.ThroughID)
            {
                totalGuoGong += record.count;
                guoGongID = (int)record.type;
            }
        }

        // With no non-mark records, falls back to the id parsed from CampBase row 31. int.Parse
        // throws if that value is not numeric.
        if (guoGongID == 0)
        {
            CampBase campBase = DBStore.instance.getCampBase(31);
            if (campBase != null)
            {
                guoGongID = int.Parse(campBase.Value);
            }
        }

        if (isPass || campThroughProxy.campThroughInfo.records.Count >= OPEN_CARD_COUNT)
        {
            if (isPass)
            {
                // extraCoinReward is added only on a pass.
                totalGuoGong = totalGuoGong + (int)msg.extraCoinReward;
            }

            // Waits for the flip plus another half second before the result window opens.
            StartCoroutine(_OpenCardAnimEnd(hideAnimTime+0.5f, isPass, totalGuoGong, guoGongID));

            return true;
        }
        else
        {
            return false;
        }
    }

    IEnumerator _OpenCardAnimEnd(float delayTime,bool isPass,int totalGuoGong,int guoGongID)
    {
        yield return new WaitForSeconds(delayTime);

        CampThroughProxy campThroughProxy = Facade.Instance.RetrieveProxy(CampThroughProxy.NAME) as CampThroughProxy;
        NGAckCampThroughInfo campThroughInfo = campThroughProxy.campThroughInfo;
        NewCampThroughWnd wnd = Facade.Instance.RetrieveMediator(NewCampThroughWnd.NAME) as NewCampThroughWnd;
        wnd.ShowCampThroughOneLevelInfo(isPass,totalGuoGong,guoGongID, new NewCampThroughWndComponent.OneLevelCloseCallBack(delegate()
        {
            // Clearing the records before ResetCards leaves every slot closed and the next level
            // with no records.
            campThroughInfo.records.Clear();
            this.ResetCards();
            if (isPass)
            {
                // An isClearance of 2 wraps the tollgate back to startThroughID. Otherwise the
                // tollgate advances by one. Every branch then runs PlayCardBack, which chains into
                // the move animation.
                if (campThroughInfo.isClearance == 2)
                {
                    campThroughInfo.isClearance = 0;
                    campThroughInfo.curTollgateID = (uint)CampThroughProxy.startThroughID;
                    campThroughInfo.records.Clear();
                    this.PlayCardBack();
                }
                else
                {
                    campThroughInfo.curTollgateID++;
                    this.PlayCardBack();
                }
            }
            else
            {
                this.PlayCardBack();
            }
        }));
    }

}
