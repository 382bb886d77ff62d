/*
 * Runs a limited-time hero recruit window. Awake reads the one-pull and ten-pull diamond costs.
 * Init takes the server's recruit info and starts a day and second countdown that Update advances
 * each frame. It also renders the event hero into a RenderTexture, builds reward boxes keyed by
 * recruit-count threshold and sets the skill icons. Box state lives in boxDic, where count 0 is
 * locked, 1 is claimable and 2 is claimed. HandleBox redraws the boxes and the progress slider
 * from it, and the close handler copies it back into HeroRecruitProxy. Pull buttons send one
 * request each, blocked by sendNews until ShowHeroModleWnd runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SanGuo.Protocol;
using SanGuo.DB;
using CALNEREN.Patterns;

public class LimitRecruitWndComponent : MonoBehaviour
{

    public GameObject m_close;

    public UI_HeroSkillDetailed m_skillDetail;

    public Transform m_skillList;

    public UILabel m_day;

    public UILabel m_time;

    public LimitRecruitBox limitRecruitbox;

    public UISlider m_slider;

    public UIGrid m_grid;

    public GameObject m_boxItem;

    public UILabel m_title;

    public UITexture heroRenTex;

    public Camera heroCamara;

    public UILabel diaUseOne;

    public UILabel diaUseTen;

    public UILabel purpleTimeLable;

    public GameObject oneBtn;

    public GameObject tenBtn;

    public GameObject oneTenShare;

    public GameObject main;

    public GameObject one;

    public GameObject ten;

    public Camera shareCamera;

    /// <summary>
    /// Diamond cost of a ten pull, parsed in Awake from ActiveRecruitbase entry 3. It stays 0 if
    /// the value does not parse, and Init copies it into a parent HeroRecruitWndComponent.
    /// </summary>
    [HideInInspector]
    public int m_tenUse = 0;

    /// <summary>
    /// Diamond cost of a single pull, parsed in Awake from ActiveRecruitbase entry 2. It stays 0 if
    /// the value does not parse.
    /// </summary>
    [HideInInspector]
    public int m_oneUse = 0;

    /// <summary>
    /// Whole days left in the event. Update takes one off each time countDown goes below zero.
    /// </summary>
    private int day = 0;

    /// <summary>
    /// Update does nothing until Init has set this.
    /// </summary>
    private bool isInfoGet = false;

    /// <summary>
    /// Set after a recruit request is sent so that further clicks send no second request. Only
    /// ShowHeroModleWnd clears it.
    /// </summary>
    private bool sendNews = false;

    /// <summary>
    /// Threshold id of the last clicked box, parsed from its GameObject name. ShowBoxAward marks
    /// this entry as claimed.
    /// </summary>
    private int clickBoxId;

    /// <summary>
    /// Seconds left within the current day. Init overwrites the starting value.
    /// </summary>
    private float countDown = 100f;

    /// <summary>
    /// Ids behind the skill icons. Entries 0 to 2 are Skill ids and the rest are HeroGiftProp ids,
    /// and entry i drives child i of m_skillList.
    /// </summary>
    private List<int> skillListTid = new List<int>();

    /// <summary>
    /// Reward boxes keyed by their recruit-count threshold, the same value as state.id.
    /// </summary>
    private Dictionary<int, BoxData> boxDic = new Dictionary<int, BoxData>();

    private uint activeHeroID;

    /// <summary>
    /// While true, OnClickBox ignores clicks. ShowBoxAward sets it back to false.
    /// </summary>
    public bool haveAckBox = false;

    public int type;

    private string heroName = string.Empty;

    /// <summary>
    /// state.id is the recruit count needed and state.count is the 0/1/2 status. curSliderValue is
    /// the slider position at this threshold, and rate is the slider gain per recruit on the
    /// segment that ends at this box.
    /// </summary>
    public class BoxData
    {
        public IDCount state;

        public float rate;

        public float curSliderValue;
    }

    void Awake()
    {
        ActiveRecruitbase tenSetup = DBStore.instance.getActiveRecruitbase(3);
        int.TryParse(tenSetup.Value, out m_tenUse);

        ActiveRecruitbase oneSetup = DBStore.instance.getActiveRecruitbase(2);
        int.TryParse(oneSetup.Value, out m_oneUse);
    }


    /// <summary>
    /// When the countdown runs out on the last day, the event is treated as over. Promotion 7001 is
    /// marked closed, a notification is sent, the window is closed and the main scene root is shown
    /// again.
    /// </summary>
    void Update()
    {
        if (isInfoGet)
        {
            if (countDown < 0 && day == 0)
            {
                PromotionsProxy proxy = Facade.Instance.RetrieveProxy(PromotionsProxy.NAME) as PromotionsProxy;
                if (proxy.PromotionISOpenDic.ContainsKey(7001))
                {
                    proxy.PromotionISOpenDic[7001] = false;
                }

                Facade.Instance.SendNotification(2097176);

                Game.GetUIManager().CloseWnd(HeroRecruitWnd.NAME, false);

                MainSceneWnd mainSceneWnd = Facade.Instance.RetrieveMediator(MainSceneWnd.NAME) as MainSceneWnd;

                if (mainSceneWnd != null)
                {
                    if (!mainSceneWnd.WndRootGameobject.activeInHierarchy)
                    {
                        mainSceneWnd.WndRootGameobject.SetActive(true);
                    }
                }
            }
            else if (countDown < 0 && day > 0)
            {
                day -= 1;
                // Starts a full new day of 86400 seconds. For example, day 2 with countDown at
                // -0.01 becomes day 1 with 86400 seconds.
                countDown = 3600 * 24 * 1f;

                m_day.text = "[b]" + day;
                m_time.text = "[b]" + PublicFunction.TransTimeSecondIntToString((int)countDown);
            }
            else
            {
                countDown -= Time.deltaTime;

                m_time.text = "[b]" + PublicFunction.TransTimeSecondIntToString((int)countDown);
            }
        }
    }

    /// <summary>
    /// Wires the two pull buttons. The close button writes every box's id and status back into the
    /// proxy's activeRecInfo.rewards, so the proxy holds the claims made in this window, then
    /// closes the window.
    /// </summary>
    void Start()
    {
        UIEventListener.Get(oneBtn).onClick = OnClickOneBtn;
        UIEventListener.Get(tenBtn).onClick = OncClickTenBtn;

        UIEventListener.Get(m_close).onClick = delegate(GameObject go)
        {
            Game.GetAudioManager().PlayUIAudio(700007, 0f);


            HeroRecruitProxy heroRecruitProxy = Facade.Instance.RetrieveProxy(HeroRecruitProxy.NAME) as HeroRecruitProxy;

            // The list is rebuilt from scratch with one reward per box, whose status equals
            // state.count.
            heroRecruitProxy.activeRecInfo.rewards.Clear();
            foreach (var value in boxDic.Values)
            {
                NGTActiveRecruitReward reward = new NGTActiveRecruitReward();
                reward.id = (uint)value.state.id;
                reward.status = (uint)value.state.count;

                heroRecruitProxy.activeRecInfo.rewards.Add(reward);
            }


            Game.GetUIManager().CloseWnd(HeroRecruitWnd.NAME, false);

            MainSceneWnd mainSceneWnd = Facade.Instance.RetrieveMediator(MainSceneWnd.NAME) as MainSceneWnd;

            if (mainSceneWnd != null)
            {
                if (!mainSceneWnd.WndRootGameobject.activeInHierarchy)
                {
                    mainSceneWnd.WndRootGameobject.SetActive(true);
                }
            }
        };
    }

    public void Init(NGAckActiveRecruitInfo msg)
    {
        HeroRecruitWndComponent comp = this.gameObject.GetComponentInParent<HeroRecruitWndComponent>();
        if (comp != null)
        {
            comp.m_tenUseAc = this.m_tenUse;
            comp.m_oneUseAc = this.m_oneUse;
        }

        // Splits the remaining seconds. For example, times 90061 gives day 1 (90061 / 86400) and
        // countDown 3661.
        day = (int)msg.times / (3600 * 24);
        countDown = (int)msg.times % (3600 * 24);
        
        isInfoGet = true;
        activeHeroID = msg.event_hero_id;
        m_day.text = "[b]" + day;
        m_time.text = "[b]" + PublicFunction.TransTimeSecondIntToString((int)countDown);

        Vector2 uiRoot = Game.GetUIManager().GetUIRootSize();

        heroRenTex.SetDimensions(368, 383);

        
        RenderTexture rendTx = new RenderTexture(368, 383, LayerMask.NameToLayer("Player"));
        rendTx.name = "ActiveRecruit";

        heroRenTex.mainTexture = rendTx;
        // The hero camera renders into a 368x383 texture, and heroRenTex displays that texture.
        heroCamara.targetTexture = rendTx;
        

        GameObject hero = PublicFunction.FindChildByNameInTager(heroRenTex.gameObject, "GameObject");


        if (hero != null)
        {
            // A model is loaded only while the container has no children, so calling Init again
            // does not add a second model. SetHeroModel is the load callback.
            if (hero.transform.childCount == 0)
            {
                Hero heroTempl = DBStore.instance.getHero((int)activeHeroID);
                if (heroTempl != null)
                {
                    Game.GetResourceManager().LoadResByKey(heroTempl.Model, SetHeroModel); 

                    m_title.text = string.Format(Game.GetLanguageByKey("ActiveRecruit1000002"), Game.GetLanguageByKey(heroTempl.NameID));

                    heroName = Game.GetLanguageByKey( heroTempl.NameID );
                }
            }

        }

        // Creates one box per ActiveRecruitTimes row. A box starts as claimable when msg.count has
        // reached its threshold, and RecruitSchedule is read as a percent, so 40 gives a slider
        // value of 0.4.
        foreach (var value in DBStore.instance.ActiveRecruitTimesDic().Values)
        {
            BoxData data = new BoxData();

            IDCount idCount = new IDCount();
            idCount.id = value.RecruitTimes;
            idCount.count = 0;

            if (msg.count >= value.RecruitTimes)
            {
                idCount.count = 1;
            }

            data.state = idCount;
            data.rate = 0;
            data.curSliderValue = value.RecruitSchedule * 0.01f;

            boxDic[value.RecruitTimes] = data;
        }

        List<BoxData> listBoxData = new List<BoxData>(boxDic.Values);

        // sortRecord orders the boxes by threshold, descending, so listBoxData[i + 1] is always
        // the next lower threshold.
        listBoxData.Sort(sortRecord);

        boxDic.Clear();

        for (int i = 0; i < listBoxData.Count; i++)
        {
            float rate = 0;
            if (i + 1 < listBoxData.Count)
            {
                // Slope between this box and the next lower one. For example, thresholds 50 at 1.0
                // and 20 at 0.4 give 0.6 / 30 = 0.02 per recruit. The lowest box measures from
                // zero, so 20 at 0.4 also gives 0.02.
                rate =
                    (listBoxData[i].curSliderValue - listBoxData[i + 1].curSliderValue)
                    / (listBoxData[i].state.id - listBoxData[i + 1].state.id);
            }
            else
            {
                rate = listBoxData[i].curSliderValue / listBoxData[i].state.id;
            }

            listBoxData[i].rate = rate;

            // Boxes are re-added highest threshold first. The left/right search in HandleBox
            // expects the values to come out in this order.
            boxDic[listBoxData[i].state.id] = listBoxData[i];
        }

        // Statuses sent by the server override the computed ones, for example a box already
        // claimed (2).
        for (int i = 0; i < msg.rewards.Count; i++)
        {
            if (boxDic.ContainsKey((int)msg.rewards[i].id))
            {
                boxDic[(int)msg.rewards[i].id].state.count = (int)msg.rewards[i].status;
            }
        }

        // This must come after boxDic is filled, because RefreshPurpleTimes calls HandleBox.
        RefreshDia();

        RefreshPurpleTimes();

        HandelSkill();
    }

    /// <summary>
    /// Shows the result of a pull and clears sendNews so the next pull can be sent. The old
    /// "Herorecruit" texture is released before a new one the size of the UI root is created for
    /// shareCamera. One hero opens the single view and ten heroes open the ten view; any other
    /// count hides main without showing either.
    /// </summary>
    public void ShowHeroModleWnd(List<NGTRecruitHero> msg, bool isevent)
    {
        sendNews = false;
        Vector2 uiRoot = Game.GetUIManager().GetUIRootSize();

        GameObject go = PublicFunction.FindChildByNameInTager(oneTenShare, "Texture");
        if (go != null)
        {
            go.GetComponent<UITexture>().SetRect(-uiRoot.x * 0.5f, -6755f - uiRoot.y * 0.5f, uiRoot.x, uiRoot.y);

            int layer = LayerMask.GetMask("Player");
            PublicFunction.ReleaseTargetTexture(shareCamera, "Herorecruit");
            RenderTexture rendTx = new RenderTexture((int)uiRoot.x, (int)uiRoot.y, layer);
            rendTx.name = "Herorecruit";
            go.GetComponent<UITexture>().mainTexture = rendTx;
            shareCamera.targetTexture = rendTx;


        }

        oneTenShare.SetActive(true);
        main.SetActive(false);


        if (msg.Count == 1)
        {
            one.SetActive(true);
            one.GetComponent<ShowOneHeroWndComponent>().ShowOne(msg[0], isevent, true, heroName);
        }
        else if (msg.Count == 10)
        {
            ten.SetActive(true);
            ten.GetComponent<ShowTenHeroWndComponent>().ShowTen(msg, isevent, true);
        }

    }

    /// <summary>
    /// Runs once a box reward is granted. The clicked box is marked claimed (2), boxes are redrawn
    /// through RefreshPurpleTimes, and box clicks are allowed again.
    /// </summary>
    public void ShowBoxAward()
    {
        Game.GetAudioManager().PlayUIAudio(700009, 0f);

        limitRecruitbox.ShowGetRewardAnim();

        if (boxDic.ContainsKey(clickBoxId))
        {
            boxDic[clickBoxId].state.count = 2;
        }

        RefreshPurpleTimes();

        haveAckBox = false;
    }

    /// <summary>
    /// Load callback for the hero model. The clone goes under the container with scale = 90 × its
    /// own x scale × the table Scale / 100000, so a scale of 1 and Scale 10000 give 9. Its particle
    /// systems are switched off.
    /// </summary>
    void SetHeroModel(string id, Object obj, object userData = null)
    {
        GameObject model = PublicFunction.FindChildByNameInTager(heroRenTex.gameObject, "GameObject");
        GameObject _model = Instantiate(obj) as GameObject;
        float scaleFactor = _model.transform.localScale.x;

        int scale = DBStore.instance.getHero((int)activeHeroID).Scale;
        float scaleValue = 90f * scaleFactor * scale / 100000;

        _model.transform.parent = model.transform;
        model.layer = 9;
        _model.transform.localRotation = new Quaternion(0, 180f, 0, 0);
        _model.transform.localScale = new Vector3(scaleValue, scaleValue, scaleValue);
        _model.transform.localPosition = Vector3.zero;
        model = _model;

        CommonFunc.SetLayer(model.transform, LayerMask.NameToLayer("Player"));
        ParticleSystem[] particleSystems = model.GetComponentsInChildren<ParticleSystem>(true);

        if (particleSystems != null)
        {
            for (int i = 0; i < particleSystems.Length; i++)
            {
                particleSystems[i].gameObject.SetActive(false);
            }
        }

        heroCamara.gameObject.SetActive(false);
        heroCamara.gameObject.SetActive(true);
    }

    /// <summary>
    /// Each cost label is yellow when the player has enough diamonds and red when not, using NGUI
    /// color tags.
    /// </summary>
    public void RefreshDia()
    {
        PlayerProxy pp = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
        
        if (pp.diamond >= m_oneUse)
        {
            diaUseOne.text = "[b][ffdb00]" + m_oneUse;
        }
        else
        {
            diaUseOne.text = "[b][ff0000]" + m_oneUse;
        }

        if (pp.diamond >= m_tenUse)
        {
            diaUseTen.text = "[b][ffdb00]" + m_tenUse;
        }
        else
        {
            diaUseTen.text = "[b][ff0000]" + m_tenUse;
        }
    }

    /// <summary>
    /// Uses a separate text key when activePurpleTime is 1. It then redraws the boxes against the
    /// proxy's activeRecInfo, so their progress follows the proxy's count.
    /// </summary>
    public void RefreshPurpleTimes()
    {
        HeroRecruitProxy heroRecruitProxy = Facade.Instance.RetrieveProxy(HeroRecruitProxy.NAME) as HeroRecruitProxy;

        if (heroRecruitProxy.activePurpleTime == 1)
        {
            purpleTimeLable.text = string.Format(Game.GetLanguageByKey("ActiveRecruit1000013"), heroName);
        }
        else
        {
            purpleTimeLable.text = string.Format(Game.GetLanguageByKey("ActiveRecruit1000007"), heroRecruitProxy.activePurpleTime.ToString(), heroName);
        }

        HandleBox(heroRecruitProxy.activeRecInfo);
    }

    /// <summary>
    /// Confirm callback of the not-enough-diamonds dialog. If PlayerInfoCheck returns true for
    /// diamonds, it opens the VIP recharge window.
    /// </summary>
    void HandleTwoSure()
    {
        if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, 1, false))
        {
            VIPProxy.mPanelRechargeSign = true;
            Game.GetUIManager().OpenWnd(PlayerVIPWnd.NAME, true, true, null, EUILayer.MaxLayer);
        }


    }

    /// <summary>
    /// Fills the icons for the event hero's skill, anger skill, gift skill and gift props. Ids
    /// beyond the number of children in m_skillList get no icon.
    /// </summary>
    void HandelSkill()
    {
        Hero heroTempl = DBStore.instance.getHero((int)activeHeroID);

        if (heroTempl != null)
        {
            HeroGift gift = DBStore.instance.getHeroGift(heroTempl.GiftID);

            skillListTid.Clear();

            skillListTid.Add(gift.SkillID);
            skillListTid.Add(gift.AngerSkillID);
            skillListTid.Add(gift.GiftSkillID);

            foreach (var value in gift.GiftPropId)
            {
                skillListTid.Add(value);
            }


            for (int i = 0; i < skillListTid.Count; i++)
            {
                if (i >= 3 && i < m_skillList.childCount)
                {
                    HeroGiftProp prop = DBStore.instance.getHeroGiftProp(skillListTid[i]);
                    m_skillList.GetChild(i).GetComponent<UISprite>().spriteName = prop.Icon;

                    UIEventListener.Get(m_skillList.GetChild(i).gameObject).onClick = OnClickSkill;
                }
                else if (i < m_skillList.childCount && i < 3)
                {

                    Skill skill = DBStore.instance.getSkill(skillListTid[i]);
                    m_skillList.GetChild(i).GetComponent<UISprite>().spriteName = skill.Icon;

                    UIEventListener.Get(m_skillList.GetChild(i).gameObject).onClick = OnClickSkill;
                }
            }
        }
    }

    /// <summary>
    /// Creates any missing box under m_grid, named after its threshold. It removes a leftover shake
    /// tween and sets the light and sprite: claimed boxes are dark, claimable boxes glow and shake
    /// in a loop, and locked boxes are plain.
    /// </summary>
    void HandleBox(NGAckActiveRecruitInfo data)
    {
        int left = 0;
        int right = 0;


        foreach (var value in boxDic.Values)
        {
            GameObject box = PublicFunction.FindChildByNameInTager(m_grid.gameObject, value.state.id.ToString());

            if (box == null)
            {
                box = NGUITools.AddChild(m_grid.gameObject, m_boxItem);
                box.SetActive(true);

                box.name = value.state.id.ToString();

                UILabel label = box.GetComponent<UILabel>();

                label.text = string.Format(Game.GetLanguageByKey("ActiveRecruit1000010"), value.state.id);
            }

            GameObject lightgo = PublicFunction.FindChildByNameInTager(box, "light");
            UISprite boxSprite = PublicFunction.FindChildByNameInTager(box, "box").GetComponent<UISprite>();

            iTween itween = boxSprite.gameObject.GetComponent<iTween>();
            if (itween != null)
            {
                Destroy(itween);
            }


            UIEventListener.Get(box).onClick = OnClickBox;

            // Promotes a box to claimable once the count is reached, but never downgrades a
            // claimed one.
            if (data.count >= value.state.id && value.state.count != 2)
            {
                value.state.count = 1;
            }

            if (value.state.count == 2 || value.state.count == 1)
            {

                if (value.state.count == 2)
                {
                    lightgo.SetActive(false);
                    boxSprite.spriteName = "SG_UI_ACustomsPass_BOX3_K";
                }
                else
                {
                    lightgo.SetActive(true);
                    boxSprite.spriteName = "SG_UI_ACustomsPass_BOX3_H";


                    Hashtable args = new Hashtable();
                    args.Add("amount", new Vector3(0, 0, 15f));
                    args.Add("time", 0.4f);
                    args.Add("delay", 0.8f);
                    args.Add("oncomplete", "OnFinishShake");
                    args.Add("oncompletetarget", this.gameObject);
                    args.Add("oncompleteparams", boxSprite.gameObject);
                    args.Add("looptype", iTween.LoopType.loop);

                    iTween.ShakeRotation(boxSprite.gameObject, args);
                }
            }
            else
            {
                lightgo.SetActive(false);
                boxSprite.spriteName = "SG_UI_ACustomsPass_BOX3_H";
            }


            // With boxes visited in descending order, left ends as the highest threshold reached
            // and right as the lowest threshold not reached.
            if (left == 0 && value.state.id <= data.count)
            {
                left = value.state.id;
            }

            if (value.state.id > data.count)
            {
                right = value.state.id;
            }
        }



        // For thresholds 50 (1.0) and 20 (0.4), each with rate 0.02: a count of 10 gives 10 × 0.02
        // = 0.2, a count of 30 gives 10 × 0.02 + 0.4 = 0.6, and a count of 60 gives 1.
        if (left == 0)
        {
            m_slider.value = (data.count - left) * boxDic[right].rate;
        }
        else if (right == 0)
        {
            m_slider.value = 1;
        }
        else
        {
            m_slider.value = (data.count - left) * boxDic[right].rate + boxDic[left].curSliderValue;
        }

        m_grid.Reposition();
    }

    /// <summary>
    /// With enough diamonds it records the spend and sends request type 0 unless one is already
    /// pending. Otherwise it plays a sound and opens a confirm dialog that leads to HandleTwoSure.
    /// </summary>
    void OnClickOneBtn(GameObject obj)
    {
        PlayerProxy pp = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
        if (pp.diamond >= m_oneUse)
        {
            PlayerProxy playerProxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
            playerProxy.SetDiamondUse(PlayerProxy.DiamondUse.ACTIVE_ONE_RECRUIT, 1, m_oneUse);
            if (!sendNews)
            {
                HeroRecruitProxy.SendReqActiveRecruit(0);
                sendNews = true;
            }
        }
        else
        {
            Game.GetAudioManager().PlayUIAudio(1002,0f);
            ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("RecruitCode00000011"), HandleTwoSure);
        }
        
    }

    /// <summary>
    /// Same flow as the single pull, using type 1 and the ten-pull cost. It first unloads unused
    /// assets and forces a garbage collection.
    /// </summary>
    void OncClickTenBtn(GameObject obj)
    {
		Resources.UnloadUnusedAssets();
        System.GC.Collect();
        PlayerProxy pp = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
        if (pp.diamond >= m_tenUse)
        {
            PlayerProxy playerProxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
            playerProxy.SetDiamondUse(PlayerProxy.DiamondUse.ACTIVE_TEN_RECRUIT, 1, m_tenUse);
            if (!sendNews)
            {
                HeroRecruitProxy.SendReqActiveRecruit(1);
                sendNews = true;
            }
        }
        else
        {
            Game.GetAudioManager().PlayUIAudio(1002,0f);
            ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("RecruitCode00000011"), HandleTwoSure);

        }

    }

    /// <summary>
    /// The box name is its threshold, as set in HandleBox. The popup receives that box's state
    /// together with this component.
    /// </summary>
    void OnClickBox(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001, 0f);

        if (haveAckBox)
        {
            return;
        }

        int result = 0;
        int.TryParse(obj.name, out result);

        clickBoxId = result;

        limitRecruitbox.gameObject.SetActive(true);

        limitRecruitbox.ShowReward(boxDic[clickBoxId].state, (int)activeHeroID, this);
    }

    /// <summary>
    /// Child names are read as 1-based positions. Positions 1 to 3 show skill details and higher
    /// ones show a gift prop, each indexing skillListTid at position - 1.
    /// </summary>
    void OnClickSkill(GameObject obj)
    {
        

        Game.GetAudioManager().PlayUIAudio(1001, 0f);

        m_skillDetail.gameObject.SetActive(true);

        int skillPos = 0;
        int.TryParse(obj.name, out skillPos);

        if (skillPos <= 3)
        {
            m_skillDetail.ShowSkillDetailed(skillListTid[skillPos - 1]);
        }
        else
        {
            m_skillDetail.ShowSkillGiftProp(skillListTid[skillPos - 1],0);
        }
    }

    /// <summary>
    /// iTween oncomplete target for the box shake; it resets the box's rotation.
    /// </summary>
    public void OnFinishShake(GameObject go)
    {
        go.transform.localEulerAngles = new Vector3(0, 0, 0);
    }

    /// <summary>
    /// Sorts by id, descending, so 50 comes before 20.
    /// </summary>
    int sortRecord(BoxData a, BoxData b)
    {
        if (a.state.id.CompareTo(b.state.id) == 0)
        {
            return 0;
        }
        else
        {
            return -a.state.id.CompareTo(b.state.id);
        }
    }
}
