/*
 * Controls one card slot in a card-turning scene. Init caches the names of the animation clips it
 * finds on the same GameObject. SetCardType swaps the visible card for a fresh clone of a prefab
 * held by the owning CampThroughSceneComp. The Play methods return a clip length so the caller can
 * wait for it. SetCampThroughSceneComp must run before SetCardType, because without an owner no
 * card is created.
 */
using System;
using UnityEngine;
using System.Collections;
using SanGuo.DB;
using SanGuo.Protocol;
using CALNEREN.Patterns;


public class CampThroughCardItemComp : MonoBehaviour
{

    /// <summary>
    /// Selects which owner prefab SetCardType clones: GUOGONG clones guoGongCard and MARK clones
    /// markSrcCard.
    /// </summary>
    public enum CardType
    {
        GUOGONG=0,
        MARK,
    }

    private Animation mAnimObj;

    /// <summary>
    /// Filled by Init from clip-name prefixes, and stay empty when no clip has the matching prefix.
    /// </summary>
    private string cardStartIdleName=string.Empty;
    private string cardEndIdleName=string.Empty;
    private string cardMoveName=string.Empty;
    private string cardBackName=string.Empty;

    private GameObject card;

    private CampThroughSceneComp mCampThroughSceneComp;

    /// <summary>
    /// True means the card was placed face-up, rotated 180 degrees around Y.
    /// </summary>
    public bool isOpen = false;

    public GameObject cardFrontEffect;
    public GameObject cardBGEffect;
    public GameObject cardOpenEffect;
    public GameObject cardFlyEffect;

    /// <summary>
    /// Stays -1 until SetCampThroughSceneComp assigns the slot's list position, which is then used
    /// as the spawned card's name.
    /// </summary>
    public int cardIndex=-1;

    void Start()
    {
    
    }

    public void Init()
    {
        mAnimObj = gameObject.GetComponent<Animation>();
        if (mAnimObj != null)
        {
            // Enumerating an Animation yields its AnimationStates. If several clips share a
            // prefix, the last one enumerated wins.
            foreach (AnimationState animState in mAnimObj)
            {
                if (animState.name.StartsWith("CardStartIdle"))
                {
                    cardStartIdleName = animState.name;
                }

                if (animState.name.StartsWith("CardMove"))
                {
                    cardMoveName = animState.name;
                }

                if (animState.name.StartsWith("CardEndIdle"))
                {
                    cardEndIdleName = animState.name;
                }

                if (animState.name.StartsWith("CardBack"))
                {
                    cardBackName = animState.name;
                }
            }
        }
    }

    /// <summary>
    /// Stores the slot index and owner, then reruns Init so the clip names match the current
    /// animations.
    /// </summary>
    public void SetCampThroughSceneComp(CampThroughSceneComp comp,int cardIndex)
    {
        this.cardIndex = cardIndex;
        mCampThroughSceneComp = comp;
        this.Init();
    }

    public void SetCardType(CardType cardType,bool open=false)
    {
        isOpen = open;
        // DestroyImmediate removes the previous face at once, so at most one card child sits under
        // this transform.
        if (card != null)
        {
            GameObject.DestroyImmediate(card);
            card = null;
        }
        // With no owner, card stays null and the placement block below is skipped.
        if (cardType == CardType.GUOGONG)
        {
            if (mCampThroughSceneComp != null)
            {
                card = GameObject.Instantiate(mCampThroughSceneComp.guoGongCard) as GameObject;
            }
        }
        else if (cardType == CardType.MARK)
        {
            if (mCampThroughSceneComp != null)
            {
                card = GameObject.Instantiate(mCampThroughSceneComp.markSrcCard) as GameObject;
            }
        }

        if (card != null)
        {
            card.name = cardIndex.ToString();
            card.transform.parent = this.transform;
            card.transform.localPosition = Vector3.zero;
            card.transform.localScale =new Vector3(0.8f,0.8f,0.8f);
            // Closed and open cards both keep the -90 pitch and differ only in yaw, 0 versus 180.
            if (!isOpen)
            {
                card.transform.localEulerAngles = new Vector3(-90f,0f,0f);
            }
            else
            {
                card.transform.localEulerAngles = new Vector3(-90f, 180f, 0f);
            }
        }
    }

    /// <summary>
    /// Plays the flip sound, snaps the card back to the closed yaw, then tweens it to yaw -180 (the
    /// same facing as 180) in local space. Returns the 0.5 second duration so the scene can time
    /// its next step.
    /// </summary>
    public float ShowRotationAnim()
    {
        Game.GetAudioManager().PlayUIAudio(700025, 0f);

        float durationTime = 0.5f;
        if ( card != null)
        {
            card.transform.localEulerAngles = new Vector3(-90f, 0f, 0f);
            Hashtable args = new Hashtable();
            args.Add("delay", 0);
            args.Add("time", durationTime);
            args.Add("easetype", iTween.EaseType.linear);
            args.Add("loopType", "none");
            args.Add("rotation", new Vector3(-90f,-180f,0f));
            args.Add("islocal", true);
            iTween.RotateTo(card.gameObject, args);
        }
        return durationTime;
    }

    /// <summary>
    /// Returns the clip length so the caller can wait for it, or 0 when there is no Animation
    /// component.
    /// </summary>
    public float PlayStartIdle()
    {
        if (mAnimObj != null)
        {
            mAnimObj.CrossFade(cardStartIdleName);
            return mAnimObj.GetClip(cardStartIdleName).length;
        }
        return 0f;
    }
    
    public float PlayMove()
    {
        if (mAnimObj != null)
        {
            mAnimObj.CrossFade(cardMoveName);
            return mAnimObj.GetClip(cardMoveName).length;
        }
        return 0f;
    }

    public float PlayEndIdle()
    {
        if (mAnimObj != null)
        {
            // Uses Play instead of CrossFade, so the end idle clip replaces the current clip
            // immediately with no blend.
            mAnimObj.Play(cardEndIdleName);
            return mAnimObj.GetClip(cardEndIdleName).length;
        }
        return 0f;
    }

    public float PlayBack()
    {
        if (mAnimObj != null)
        {
            mAnimObj.CrossFade(cardBackName);
            return mAnimObj.GetClip(cardBackName).length;
        }
        return 0f;
    }
}
