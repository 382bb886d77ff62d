/*
 * Shows one recruited hero's card. ShowHeroInfo stores the server record and looks up the hero's
 * table row. A position tween on the model then calls HandleInfo when it finishes. HandleInfo
 * fills in the name, job and country icons and the name colour, centres the visible stars, and
 * picks one of three layouts from the status and the event flag. In the event layout with status 1
 * and a count of 1, after a short delay the model and stars are replaced by an enlarged fragment
 * icon that pops in and shakes. ShowLight is called separately to tint the glow by the hero's
 * quality.
 */
using UnityEngine;
using System.Collections;
using SanGuo.Protocol;
using SanGuo.DB;
//翻奖返回单个武将信息类

public class ShowHeroInfoWnd : MonoBehaviour
{
    public UILabel name;
    public GameObject heroIcon;
    public UILabel isHave;
    public UISprite job;
    public UISprite gang;
    public System.Collections.Generic.List<GameObject> stars;
    public GameObject modle;
    public UISprite bg;
    public UISprite light;

    private int statu;
    private int heroCount;
    private bool isevent;

    /// <summary>
    /// ShowHeroInfo replaces this with the table row, and every later method reads it, so
    /// ShowHeroInfo has to run before HandleInfo, ShowLight or SetHeroIcon.
    /// </summary>
    private Hero heroInfo = new Hero();
    private HeroRecruitWndComponent recruitCamp;
    /// <summary>
    /// Horizontal distance in local units between neighbouring stars, used by the centring in
    /// HandleInfo and by RePosition.
    /// </summary>
    private float STAR_GAP = 31;

    public void ShowHeroInfo(NGTRecruitHero info, bool isBig, bool isEvent, HeroRecruitWndComponent recruitcamp)
    {
        recruitCamp = recruitcamp;
        isevent = isEvent;
        statu = info.status;
        heroCount = (int)info.count;
        // The hero row is looked up by the record's tid cast to int.
        Hero heroDB = DBStore.instance.getHero((int)info.tid);
        heroInfo = heroDB;
        AddTween();
    }

    void AddTween()
    {
        // The tween is only added when the model has none, so calling ShowHeroInfo again on the
        // same card does not add a second HandleInfo callback.
        if (modle.GetComponent<TweenPosition>() == null)
        {
            TweenPosition tween = modle.AddComponent<TweenPosition>();
            // The curve starts flat and ends with slope 2, so the model starts slowly and speeds
            // up into its final position.
            tween.animationCurve = new AnimationCurve(new Keyframe(0, 0) { inTangent = 0, outTangent = 0 }, new Keyframe(1, 1) { inTangent = 2, outTangent = 2 });
            // Moves the model from y 70, z -500 to y 40, z -1300 over half a second.
            tween.from = new Vector3(0, 70, -500);
            tween.to = new Vector3(0, 40, -1300);
            tween.duration = 0.5f;
            tween.ignoreTimeScale = false;
            EventDelegate oe = new EventDelegate();
            oe.target = this;
            // HandleInfo is bound by its name as a string, so renaming that method would break
            // this callback.
            oe.methodName = "HandleInfo";
            tween.onFinished.Add(oe);
        }
    }
    /// <summary>
    /// Meant to run repeatedly under the Invoke name "check": once the first animator layer passes
    /// 60% of its state, it shows the info and stops its own repeat.
    /// </summary>
    void check(){
        if(modle.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.6f){
            HandleInfo();
            CancelInvoke("check");
        }
    }
  
    void HandleInfo()
    {      
        // Outside events the stars are set here. The event paths set them later in the status
        // branches, or hide them in SetHeroIcon.
        if (!isevent)
        {
            // Assumes StartStar is between 0 and 5 and that stars holds at least five entries.
            for (int i = 0; i < heroInfo.StartStar; i++)
            {
                stars[i].SetActive(true);
            }
            for (int i = heroInfo.StartStar; i < 5; i++)
            {
                stars[i].SetActive(false);
            }
        }
        bg.gameObject.SetActive(true);
        name.gameObject.SetActive(true);
        job.gameObject.SetActive(true);
        gang.gameObject.SetActive(true);
        name.text = "[b]" + Game.GetLanguageByKey(heroInfo.NameID);
        job.spriteName = CommonDefine.jobIcon(heroInfo.Job)[1];
        gang.spriteName = CommonDefine.heroCountryIcon(heroInfo.Country)[0];
        // Centres the visible stars around x 0 by placing a middle anchor star and laying out the
        // rest from it. Zero stars skips this step.
        if (heroInfo.StartStar != 0)
        {
            if (heroInfo.StartStar % 2 != 0)
            {
                // Odd count, for example 3: anchor index 1 goes to x 0, and RePosition puts stars
                // 0 to 2 at -31, 0 and 31.
                Transform clone = stars[heroInfo.StartStar / 2 + 1 - 1].GetComponent<Transform>();
                clone.localPosition = new Vector3(0, clone.localPosition.y, clone.localPosition.z);
                RePosition(heroInfo.StartStar / 2 + 1 - 1);
            }
            else if (heroInfo.StartStar % 2 == 0)
            {
                // Even count, for example 4: anchor index 1 goes to x -15.5, giving -46.5, -15.5,
                // 15.5 and 46.5, which is symmetric about 0.
                Transform clone = stars[heroInfo.StartStar / 2 - 1].GetComponent<Transform>();
                clone.localPosition = new Vector3(-STAR_GAP / 2, clone.localPosition.y, clone.localPosition.z);
                RePosition(heroInfo.StartStar / 2 - 1);
            }
        }
        name.color = (Color)IconManager.IconTypeBack(heroInfo.ItemColor).hue;
        if (statu == 0)//开奖前抽奖结果
        {
            isHave.gameObject.SetActive(false);
            if (isevent)
            {
                for (int i = 0; i < heroInfo.StartStar; i++)
                {
                    stars[i].SetActive(true);
                }
                for (int i = heroInfo.StartStar; i < 5; i++)
                {
                    stars[i].SetActive(false);
                }
            }
           
        }
        else if (!isevent)//已拥有武将
        {
            // Hero already owned: shows the localized text with heroCount formatted into it.
            isHave.gameObject.SetActive(true);
            Item item = DBStore.instance.getItem(heroInfo.Frag);
            isHave.text = "[b]" + string.Format(Game.GetLanguageByKey("RecruitUI00000001"), heroCount.ToString());
        }
        else //已拥有限时武将
        {
            // Event result with a nonzero status: hides the icons, turns the name into a fragment
            // line ending in "x" plus the count, and resizes the background to 230 by 50 at (-115,
            // -175).
            job.gameObject.SetActive(false);
            gang.gameObject.SetActive(false);
            isHave.gameObject.SetActive(false);
            name.text = Game.GetLanguageByKey(heroInfo.NameID) + Game.GetLanguageByKey("RecruitUI00000019")+"x"+heroCount.ToString();
            bg.spriteName = "SG_UI_BRECRUIT_SuiPBK";
            bg.SetRect(-115, -175, 230, 50);
           
            if (statu == 1 && heroCount == 1)//品质升级
            {
                // After 0.1 seconds, SetHeroIcon swaps the model for the fragment icon.
                StartCoroutine(WaitAndPrint(0.1f));
            }
            else
            {
                for (int i = 0; i < heroInfo.StartStar; i++)
                {
                    stars[i].SetActive(true);
                }
                for (int i = heroInfo.StartStar; i < 5; i++)
                {
                    stars[i].SetActive(false);
                }
            }
        }
    }
    void RePosition(int posId)
    {
        for (int i = 0; i < stars.Count; i++)
        {
            stars[i].transform.localPosition = new Vector3(stars[posId].transform.localPosition.x - (posId - i) * STAR_GAP, stars[i].transform.localPosition.y, stars[i].transform.localPosition.z);
        }
    }
    //首将酷炫效果
    public void ShowLight()
    {
        light.gameObject.SetActive(true);
        // Quality 1 and 2 share one colour pair. Any other value still turns the light on but
        // keeps its current colours.
        switch (heroInfo.Quality)
        {
            case 3:
                light.color = new Color(0.314f, 0.937f, 0.992f);
                PublicFunction.FindChildByNameInTager(light.gameObject, "light").GetComponent<UISprite>().color = new Color(0.039f, 0.29f, 0.537f);
                break;
            case 2:
                light.color = new Color(1f, 0.169f, 0.953f);
                PublicFunction.FindChildByNameInTager(light.gameObject, "light").GetComponent<UISprite>().color = new Color(0.218f, 0.067f, 0.588f);
                break;
            case 1:
                light.color = new Color(1f, 0.169f, 0.953f);
                PublicFunction.FindChildByNameInTager(light.gameObject, "light").GetComponent<UISprite>().color = new Color(0.218f, 0.067f, 0.588f);
                break;
            default:
                break;
        }
    }
    IEnumerator WaitAndPrint(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        SetHeroIcon();
    }
    public void SetHeroIcon()
    {
        if (recruitCamp.recruitCamera != null)
        {
            // Removes a "HeroEv" child left under the recruit camera's model so it does not stay
            // visible behind the icon.
            GameObject mModel = PublicFunction.FindChildByNameInTager(recruitCamp.recruitCamera.modelR, "HeroEv");
            if (mModel != null)
            {
                NGUITools.DestroyImmediate(mModel);
            }
        }
        modle.SetActive(false);
        foreach (var data in stars)
        {
            data.SetActive(false);
        }
        heroIcon.SetActive(true);
        GameObject clone = null;
        // The first time, a new icon is created, parented and scaled to 1.7. After that, the
        // existing child is passed back to the resource manager to be filled again.
        if (heroIcon.transform.childCount == 0)
        {
            clone = Game.GetResourceManager().GetIconByKey(null, heroInfo.Frag, IconType.HeroDebrisIcon, 6, IconSize.Fine);
            if (clone != null)
            {
                clone.transform.parent = heroIcon.transform;
                clone.transform.localPosition = Vector3.zero;
                clone.transform.localScale = new Vector3(1.7f, 1.7f, 1.7f);
            }
        }
        else
        {
            clone = Game.GetResourceManager().GetIconByKey(heroIcon.transform.GetChild(0).gameObject, heroInfo.Frag, IconType.HeroDebrisIcon, 6, IconSize.Fine);
        }
        SetIconShake(heroIcon);
    }

    private void SetIconShake(GameObject clone)
    {        
        // The icon grows from 0.1 scale over 0.3 s while its z rotation shakes by up to 50 degrees
        // over the same 0.3 s.
        iTween.ScaleFrom(clone, new Vector3(0.1f, 0.1f, 0.1f), 0.3f);

        Hashtable ht = new Hashtable();
        ht.Add("amount", new Vector3(0, 0, 50));
        ht.Add("time", 0.3f);
        ht.Add("delay", 0f);
        // iTween calls OnFinishShake by name on this object and passes heroIcon.
        ht.Add("oncomplete", "OnFinishShake");
        ht.Add("oncompletetarget", base.gameObject);
        ht.Add("oncompleteparams", heroIcon);
        ht.Add("looptype", iTween.LoopType.none);
        iTween.ShakeRotation(heroIcon, ht);
    }

    public void OnFinishShake(GameObject go)
    {
        // The shake can stop at a non-zero angle, so the rotation is reset to keep the icon
        // upright.
        go.transform.localEulerAngles = new Vector3(0, 0, 0);
    }
}
