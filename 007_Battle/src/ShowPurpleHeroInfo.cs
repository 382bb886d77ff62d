/*
 * Plays the reveal of one high-quality recruited hero on a full-screen render texture, then hands
 * control back to the recruit window that asked for it. ShowPurPleInfo sets up the texture, the
 * day or night background and the hero labels. It then shows the model at once, or for quality 1
 * and 2 plays an effect for 0.4 seconds first; both paths reach AddTween, whose finished tween
 * calls HandleInfo. For quality 1 and 2, HandleInfo starts polling CheckTime, which waits for the
 * special animation to end and closes the view once Update has counted more than 10 seconds or a
 * click has set isForceClose. On close it resumes the ten-hero or one-hero window, or for a
 * combine reveal closes the recruit window.
 */
using UnityEngine;
using System.Collections.Generic;
using SanGuo.Protocol;
using SanGuo.DB;

public class ShowPurpleHeroInfo : MonoBehaviour
{
    /// <summary>
    /// Sibling windows taken from the parent HeroRecruitWndComponent in Start; CheckTime
    /// reactivates one of them when this view closes.
    /// </summary>
    GameObject oneWnd;
    GameObject tenWnd;
    GameObject oneTenshare;
    public GameObject model;
    public GameObject flyStar;
    public GameObject effect;
    public UITexture texture;
    public Camera camera;
    public UILabel name;
    public UILabel isHave;
    public UILabel congratulation;
    public UISprite job;
    public UISprite gang;
    public UISprite bg;
    public UISprite light;
    public UITexture bg_day;
    public UITexture bg_night;

    bool isOver;
    /// <summary>
    /// Set by OnClickPurpleHero; the next CheckTime call treats it like the time limit and tears
    /// the view down.
    /// </summary>
    bool isForceClose;
    /// <summary>
    /// True for a combine reveal; it picks the closing path and whether the fragment text or the
    /// congratulation text is shown.
    /// </summary>
    bool isCombine;
    /// <summary>
    /// Batch size passed by the caller: 10 resumes ShowTenHeroWndComponent, 1 resumes
    /// ShowOneHeroWndComponent, and any other value reopens neither.
    /// </summary>
    int isoneTen;
    /// <summary>
    /// Status of the recruit result; a non-zero value makes CheckTime show the fragment count text.
    /// </summary>
    int isFra;
    HeroRecruitWndComponent mainWndComp;
    /// <summary>
    /// Instance of the model template under the purpleItem child; it is created lazily in
    /// ShowPurPleInfo, reused across reveals and destroyed in CheckTime on close.
    /// </summary>
    GameObject modelClone;
    float time;
    /// <summary>
    /// Set by CheckTime once the special animation has stopped; from then on Update adds frame time
    /// to time and calls CheckTime every frame.
    /// </summary>
    bool isTime;
    Hero heroInfo = new Hero();

    /// <summary>
    /// Caches the windows of the parent recruit component and makes a click on the child named
    /// Texture end the reveal early.
    /// </summary>
    void Start()
    {
        mainWndComp = this.gameObject.GetComponentInParent<HeroRecruitWndComponent>();
        tenWnd = mainWndComp.ten;
        oneWnd = mainWndComp.one;
        oneTenshare = mainWndComp.oneTenShare;
        GameObject texObj = PublicFunction.FindChildByNameInTager(this.gameObject, "Texture");
        UIEventListener.Get(texObj).onClick += OnClickPurpleHero;
    }


    void Update()
    {
        if (isTime)
        {
            time = time + Time.deltaTime;
            CheckTime();
        }
    }

    /// <summary>
    /// Entry point for each reveal. info.tid selects the hero row and info.status feeds isFra; the
    /// fields reset here let the same component run again after an earlier close.
    /// </summary>
    public void ShowPurPleInfo(NGTRecruitHero info, bool iscombine, int oneTen)
    {
        Game.GetAudioManager().PlayUIAudio(1006, 0);
        Vector2 uiRootSize = Game.GetUIManager().GetUIRootSize();
        // Places the texture as a full-screen rect centred on (0, -6755); a 1024 by 768 root spans
        // x from -512 to 512 and y from -7139 to -6371.
        texture.SetRect(-uiRootSize.x / 2, -6755f - uiRootSize.y / 2, uiRootSize.x, uiRootSize.y);
        RenderTexture renderTex = new RenderTexture((int)uiRootSize.x, (int)uiRootSize.y, LayerMask.GetMask("Player"));
        renderTex.name = "PurpleRecruit";
        texture.mainTexture = renderTex;
        camera.targetTexture = renderTex;

        // This local time holds the day or night state and hides the time field inside this
        // method. The loop keeps the State of the last row, in dictionary order, whose Time is
        // below the server value: rows (Time 100, State 1) and (Time 500, State 2) with a server
        // value of 300 give 1. A state other than 1 or 2 leaves both backgrounds as they were.
        int time = 0;
        List<Rising> risingList = new List<Rising>(DBStore.instance.RisingDic().Values);
        int nowTime = 0;
        nowTime = Game.GetTimeManager().serverRemainTime();
        for (int i = 0; i < risingList.Count; i++)
        {
            if (nowTime > risingList[i].Time)
            {
                time = risingList[i].State;
            }

        }
        if (time == 1)
        {
            bg_day.gameObject.SetActive(true);
            bg_night.gameObject.SetActive(false);
            // The background is 8 units larger than the root on each axis so it covers the screen
            // edges; a 1024 by 768 root gives a 1032 by 776 rect.
            bg_day.SetRect(-(uiRootSize.x+8) / 2, -6755f - (uiRootSize.y+8) / 2, uiRootSize.x+8, uiRootSize.y+8);
        }
        else if (time == 2)
        {
            bg_day.gameObject.SetActive(false);
            bg_night.gameObject.SetActive(true);
            bg_night.SetRect(-(uiRootSize.x + 8) / 2, -6755f - (uiRootSize.y + 8) / 2, uiRootSize.x +8, uiRootSize.y + 8);
        }
        flyStar.SetActive(false);
        light.gameObject.SetActive(false);
        effect.SetActive(false);
        // Only the effect object and its direct children get the Player layer; deeper descendants
        // keep their own layer.
        effect.gameObject.layer = LayerMask.NameToLayer("Player");
        for (int i = 0, lenth = effect.transform.childCount; i < lenth; i++)
        {
            effect.transform.GetChild(i).gameObject.layer = LayerMask.NameToLayer("Player");
        }
        isOver = false;
        isForceClose = false;
        isoneTen = oneTen;
        isCombine = iscombine;
        isFra = info.status;
        // AddChild places the clone under purpleItem, and the template's local rotation, scale and
        // position are then copied onto it. The template itself stays hidden.
        if (modelClone == null)
        {
            modelClone = NGUITools.AddChild(PublicFunction.FindChildByNameInTager(this.gameObject, "purpleItem"), model);
            modelClone.transform.localRotation = model.transform.localRotation;
            modelClone.transform.localScale = model.transform.localScale;
            modelClone.transform.localPosition = model.transform.localPosition;
        }
        model.SetActive(false);
        modelClone.SetActive(false);

        Hero heroInfo = DBStore.instance.getHero((int)info.tid);
        this.heroInfo = heroInfo;
        name.text = "[b]" + Game.GetLanguageByKey(heroInfo.NameID);
        job.spriteName = CommonDefine.jobIcon(heroInfo.Job)[1];
        gang.spriteName = CommonDefine.heroCountryIcon(heroInfo.Country)[0];

        // Quality 3 tints the light cyan with a dark blue inner sprite, and qualities 1 and 2 tint
        // it magenta and violet. Any other quality keeps the previous colors.
        switch (heroInfo.Quality)
        {
            case 3:
                light.color = new Color(80f / 255f, 239f / 255f, 253f / 255f);
                (PublicFunction.FindChildByNameInTager(light.gameObject, "light").GetComponent<UISprite>()).color = new Color(10f / 255f, 74f / 255f, 137f / 255f);
                break;
            case 2:
            case 1:                
                light.color = new Color(1f, 43f / 255f, 243f / 255f);
                (PublicFunction.FindChildByNameInTager(light.gameObject, "light").GetComponent<UISprite>()).color = new Color(0.218f, 17f / 255f, 150f / 255f);
                break;
        }

        name.color = (IconManager.IconTypeBack(heroInfo.ItemColor).hue);

        // Qualities 1 and 2 show the effect first and delay the model by 0.4 seconds through
        // ShowOnEffect; any other quality shows the model at once.
        if (heroInfo.Quality == 2 || heroInfo.Quality == 1)
        {
            effect.SetActive(true);
            Invoke("ShowOnEffect", 0.4f);
        }
        else
        {
            modelClone.SetActive(true);
            modelClone.GetComponent<HeroModelInfo>().ShowHeroModelInfo(heroInfo, false, 0, -1);
            AddTween();
        }
    }

    void ShowOnEffect()
    {
        CancelInvoke("ShowOnEffect");
        modelClone.SetActive(true);
        modelClone.GetComponent<HeroModelInfo>().ShowHeroModelInfo(heroInfo, false, 0, -1);
        AddTween();
    }

    /// <summary>
    /// Adds the fly-in tween only when the clone has none; because the clone is destroyed on close,
    /// each new clone gets a fresh tween. The curve runs from (0,0) with a flat tangent to (1,1)
    /// with slope 2, so the move starts slow and ends fast. It goes from (0,70,-500) to
    /// (0,40,-1300) in 0.5 seconds and then calls HandleInfo by name.
    /// </summary>
    void AddTween()
    {
        if (modelClone.GetComponent<TweenPosition>() == null)
        {
            TweenPosition tween = modelClone.AddComponent<TweenPosition>();
            Keyframe[] keys = new Keyframe[2];
            keys[0] = new Keyframe(0.0f, 0.0f);
            keys[0].inTangent = 0;
            keys[0].outTangent = 0;
            keys[1] = new Keyframe(1.0f, 1.0f);
            keys[1].inTangent = 2;
            keys[1].outTangent = 2;
            tween.animationCurve = new AnimationCurve(keys);

            tween.from = new Vector3(0, 70, -500);
            tween.to = new Vector3(0, 40, -1300);
            tween.duration = 0.5f;
            tween.ignoreTimeScale = false;
            EventDelegate ed = new EventDelegate();
            ed.target = this;
            ed.methodName = "HandleInfo";
            tween.onFinished.Add(ed);
        }
    }

    /// <summary>
    /// Runs when the fly-in ends. Quality 3 shows the stars and the congratulation text right away.
    /// Other qualities switch the model's Mesh animation to SpeIdle, play its sounds and start
    /// CheckTime every 0.03 seconds.
    /// </summary>
    void HandleInfo()
    {
        SetObjActive(true);
        if (heroInfo.Quality == 3)
        {
            light.gameObject.SetActive(true);
            flyStar.SetActive(true);
            flyStar.GetComponent<FlyStarAnimComponent>().Show(heroInfo.StartStar, null);            
            congratulation.gameObject.SetActive(true);
            congratulation.text = "[b]" + Game.GetLanguageByKey("RecruitUI00000013");
        }
        else
        {
            light.gameObject.SetActive(true);
            modelClone.GetComponent<HeroModelInfo>().heroObj.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("SpeIdle");
            if (heroInfo.Delay.Count > 0)
            {
                // Each delay is paired with the sound id at the same index, so ModelSoundID needs
                // at least as many entries as Delay.
                for (int i = 0; i < heroInfo.Delay.Count; i++)
                {
                    Game.GetAudioManager().PlayUIAudio(heroInfo.ModelSoundID[i], heroInfo.Delay[i]);
                }
            }
            NGUITools.SetActive(flyStar, true);
            flyStar.GetComponent<FlyStarAnimComponent>().Show(heroInfo.StartStar, null);
            InvokeRepeating("CheckTime", 0f, 0.03f);
        }
    }

    void SetObjActive(bool isActive)
    {
        name.gameObject.SetActive(isActive);
        job.gameObject.SetActive(isActive);
        gang.gameObject.SetActive(isActive);
        bg.gameObject.SetActive(isActive);
    }

    /// <summary>
    /// Called both by InvokeRepeating and, once isTime is set, by Update.
    /// </summary>
    void CheckTime()
    {
        // Runs its block only when the current animation has stopped. The end of SpeIdle switches
        // the model to Idle and starts the 10-second count, and the text shown depends on
        // isCombine and isFra.
        if (!modelClone.GetComponent<HeroModelInfo>().heroObj.transform.FindChild("Mesh").GetComponent<Animation>().isPlaying)
        {
            isTime = true;
            modelClone.GetComponent<HeroModelInfo>().heroObj.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Idle");
            if (!isCombine)
            {
                if (isFra == 0)
                {
                    isHave.gameObject.SetActive(false);
                }
                else
                {
                    isHave.gameObject.SetActive(true);
                    Item fragInfo = DBStore.instance.getItem(heroInfo.Frag);
                    isHave.text = "[b]" + string.Format(Game.GetLanguageByKey("RecruitUI00000001"), fragInfo.CombineCount.ToString());                   
                }
            }
            else
            {
                congratulation.gameObject.SetActive(true);
                congratulation.text = "[b]" + Game.GetLanguageByKey("RecruitUI00000013");
            }
        }
        // Teardown runs when the counted time passes 10 or a click forced it. The clone is
        // destroyed and unused assets are released before control goes back to the caller window.
        if (time > 10 || isForceClose)
        {
            DestroyImmediate(modelClone);
            modelClone = null;
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
            SetObjActive(false);
            isHave.gameObject.SetActive(false);
            this.gameObject.SetActive(false);
            for (int i = 0; i < flyStar.transform.childCount; i++)
            {
                NGUITools.SetActive(flyStar.transform.GetChild(i).gameObject, false);
            }
            if (!isCombine)
            {
                // continueShowHero makes the ten-hero window move on to the slot after this purple
                // hero.
                if (isoneTen == 10)
                {
                    tenWnd.SetActive(true);
                    oneTenshare.SetActive(true);
                    tenWnd.GetComponent<ShowTenHeroWndComponent>().continueShowHero();
                }
                else if (isoneTen == 1)
                {
                    oneWnd.SetActive(true);
                    oneTenshare.SetActive(true);
                    oneWnd.GetComponent<ShowOneHeroWndComponent>().ShowOne();
                    DestroyImmediate(modelClone);
                    SetObjActive(false);
                    this.gameObject.SetActive(false);
                }
            }
            else
            {
                // A combine reveal closes the whole recruit window and reactivates the main
                // scene's root if it is inactive.
                Game.GetUIManager().CloseWnd(HeroRecruitWnd.NAME,false);
                MainSceneWnd scene = CALNEREN.Patterns.Facade.Instance.RetrieveMediator(MainSceneWnd.NAME) as MainSceneWnd;
                if (scene != null && !scene.WndRootGameobject.activeInHierarchy)
                {
                    scene.WndRootGameobject.SetActive(true);
                }
            }
            // Stops the repeating poll and resets the counter, so the next reveal counts from
            // zero.
            CancelInvoke("CheckTime");
            time = 0;
            isTime = false;
        }
    }

    /// <summary>
    /// Stops UI sounds and sets isForceClose, so the running CheckTime poll closes the view on its
    /// next call. For a combine reveal with quality above 2, the recruit window is closed here
    /// directly; HandleInfo starts no CheckTime poll for quality 3.
    /// </summary>
    void OnClickPurpleHero(GameObject obj)
    {
        Game.GetAudioManager().SetUIAudioStop();
        if (!isCombine)
        {
            isForceClose = true;
        }
        else
        {
            isForceClose = true;
            if (heroInfo.Quality > 2)
            {
                Game.GetUIManager().CloseWnd(HeroRecruitWnd.NAME,false);
                MainSceneWnd scene = CALNEREN.Patterns.Facade.Instance.RetrieveMediator(MainSceneWnd.NAME) as MainSceneWnd;
                if (scene != null && !scene.WndRootGameobject.activeInHierarchy)
                {
                    scene.WndRootGameobject.SetActive(true);
                }
            }
        }
    }
}
