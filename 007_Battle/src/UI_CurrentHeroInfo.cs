/*
 * Fills a hero detail panel and shows the hero's 3D model on it. SetHeroData, or ShowSkinModel for
 * a model alone, stores the hero id in tid and starts loading a shadow model and the hero model,
 * plus a mount model for the leader. It then fills labels, stars, the experience bar, the country
 * and the quality badge from the passed data and from DBStore lookups by tid. RefreshHeroData
 * repeats only the label part and relies on tid already being set. Loaded models hang under
 * moderPlace, hero first so the mount can carry it. Dragging moveBox turns moderPlace, and
 * clicking plays the special idle clip with its timed sounds before returning to Idle.
 */
using System.Collections.Generic;
using UnityEngine;
using SanGuo.DB;
using CALNEREN.Patterns;

public class UI_CurrentHeroInfo : MonoBehaviour {

	/// <summary>
	/// Star sprites in display order; SetHeroStar shows the first MaxStar of them and dims those
	/// past the current star count.
	/// </summary>
	public UISprite[] starS;
	public UILabel name;
	public UILabel lv;
    public UILabel grade;
    public UILabel quality;
    public UISprite profession;
    public UISprite professionBg;
    public UISlider expSpr;
	public UILabel expLab;
	public UILabel fighting;
	public Transform moderPlace;
	public UISprite country;
    public UILabel professionLb;
    public GameObject upgradeBtn;
    /// <summary>
    /// Current instances under moderPlace; each load destroys the previous one of its kind before
    /// creating the new one.
    /// </summary>
    GameObject heroModel, mountModel, shadeModel;
    /// <summary>
    /// Hero id used for every DBStore lookup here and for the upgrade window; set by SetHeroData or
    /// ShowSkinModel, so RefreshHeroData needs one of those calls first.
    /// </summary>
    int tid;
    /// <summary>
    /// Skin id of the leader's mount, read again in SetMountModel to place the model.
    /// </summary>
    int mountTid;
    public GameObject moveBox;
    /// <summary>
    /// True when the last drag went right; Update then turns by a negative angle.
    /// </summary>
    bool spinROL = false;                                                                       //向左

    /// <summary>
    /// Set by a drag past the one-pixel dead zone and cleared by a small drag or a release, while
    /// isSpin follows the press state; Update turns the model only while both are true.
    /// </summary>
    bool moveBl = false;
    bool isSpin = false;
    /// <summary>
    /// Degrees per frame that Update turns: half the last horizontal drag delta.
    /// </summary>
    float moveSum = 0;
    /// <summary>
    /// Used with lastInterval to gate Update; lastInterval is set only in Start, so turning can
    /// begin half a second after Start and then runs every frame.
    /// </summary>
    float updateInterval = 0.5f;                                          //时间控制
    [HideInInspector]
    public int fight = 0;                                          //战斗力数值
    double lastInterval;    
	// Use this for initialization
	void Start () {

        // All three pointer events come from the same moveBox collider, so one press can both drag
        // and click.
        UIEventListener.Get(moveBox).onPress = OnPress;
        UIEventListener.Get(moveBox).onDrag = OnDrag;
        UIEventListener.Get(moveBox).onClick = OnClick;
        lastInterval = Time.realtimeSinceStartup;
        UIEventListener.Get(upgradeBtn).onClick = MSGHeroUpgrade;
    }

    void OnPress(GameObject go, bool isPressed)
    {
        // Pressing alone does not start a turn until a drag sets moveBl; releasing clears moveBl
        // so the model stops at once.
        isSpin = isPressed;
        if (!isPressed)
        {
            moveBl = false;
        }
    }


    void OnScroll(GameObject go, float delta)
    {
    }


    public void OnClick(GameObject go)
    {
       // Does nothing while SpeIdle is already playing, so repeated clicks neither restart it nor
       // its sounds. The model needs a child named Mesh carrying an Animation.
       if(heroModel != null && !heroModel.transform.FindChild("Mesh").GetComponent <Animation>().IsPlaying("SpeIdle"))
        {
            if (heroModel != null && heroModel.transform.Find("Mesh").GetComponent<Animation>().GetClip("SpeIdle")!=null)
            {
                // Cancelling the pending switch back keeps an earlier timer from cutting this play
                // short; stopping UI audio drops sounds still queued from the last play.
                CancelInvoke("CutAnimation");
                Game.GetAudioManager().SetUIAudioStop();
                heroModel.transform.Find("Mesh").GetComponent<Animation>().CrossFade("SpeIdle");
                float delay = heroModel.transform.Find("Mesh").GetComponent<Animation>().GetClip("SpeIdle").length;
                Hero hero = DBStore.instance.getHero(tid);

                // Delay[i] pairs with ModelSoundID[i], so ModelSoundID must have at least as many
                // entries as Delay. Every sound is queued at once with its own delay.
                if (hero.Delay.Count > 0)
                {
                    for (int i = 0; i < hero.Delay.Count; i++)
                    {
                        Game.GetAudioManager().PlayUIAudio(hero.ModelSoundID[i], hero.Delay[i]);
                    }
                }
                // Returns both models to Idle after one length of the hero's clip; for example, a
                // 2.4 s clip switches back at 2.4 s.
                Invoke("CutAnimation", delay);
            }

            // The mount plays its own clip too, but its return to Idle rides on the hero's timer.
            if (mountModel != null && mountModel.transform.Find("Mesh").GetComponent<Animation>().GetClip("SpeIdle") != null)
            {
                mountModel.transform.Find("Mesh").GetComponent<Animation>().CrossFade("SpeIdle");
            }
        }
       
    }

    void PlayHeroAudio()
    {
        Hero hero = DBStore.instance.getHero(tid);
    }

    /// <summary>
    /// Called by Invoke from OnClick; either model may have been destroyed since, hence the null
    /// checks.
    /// </summary>
    void CutAnimation()
    {
        if (heroModel != null)
        {
            heroModel.transform.Find("Mesh").GetComponent<Animation>().CrossFade("Idle");
        }

        if (mountModel != null) 
        {
            mountModel.transform.Find("Mesh").GetComponent<Animation>().CrossFade("Idle");
        }
          
    }

    void OnDrag(GameObject go, Vector2 delta)
    {
        
  
        // Horizontal moves of one pixel or less count as standing still and stop the turn.
        // Example: delta.x = 6 gives moveSum 3, so Update turns -3 degrees about Y each frame;
        // delta.x = -6 turns +3.
        if (delta.x > 1)
        {
            spinROL = true;                                                       //控制方向
            moveBl = true;

            moveSum = Mathf.Abs(delta.x) * 0.5f;                                              //控制每次旋转角度
        }
        else if (delta.x < -1)
        {
            spinROL = false;
            moveBl = true;
            moveSum = Mathf.Abs(delta.x) * 0.5f;
        }
        else
        {
            // moveBl stays set after the pointer stops moving, so a held press keeps turning at
            // the last speed until release or a small drag.
            moveBl = false;
        }
    }


    void OnDrop(GameObject go, bool isOver)
    {
        Debug.Log(isOver);
    }

    // Update is called once per frame
    void Update () {
        float realTime = Time.realtimeSinceStartup; //取出app启动后到现在经过的时间
        // lastInterval is never advanced, so past the first 0.5 s this check always passes and the
        // spin runs every frame.
        if (realTime > lastInterval + updateInterval)    //经过的时间是否已经大于时间间隔
        {
            if (!isSpin)
            {
                return;
            }

            if (!moveBl)
            {
                return;
            }
            if (moderPlace != null)
            {
                if (spinROL)
                {
                    // The rotation is about moderPlace's local Y axis, so hero, mount and shadow
                    // all turn together.
                    moderPlace.transform.Rotate(0,-moveSum, 0);
                }
                else 
                {
                    moderPlace.transform.Rotate(0, moveSum, 0);
                }
                
            }
            
           
        }
    }

    /// <summary>
    /// 如果是当前角色信息，那么刷新面板数据用这个
    /// </summary>
    public void RefreshHeroData(CurrentHeroData heroData)
    {
        // With a value already shown, iTween counts the difference up from 0: FightMove shows
        // fight + value at each step, and ModifyFight stores the final total. Example: fight 1000
        // and a new value of 1250 give sum 250, so the label runs from 1000 to 1250 over 0.5 s.
        if (fight != 0)
        {
            int sum = heroData.fighting - fight;
            iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", sum, "time", 0.5f, "onupdate", "FightMove", "oncomplete", "ModifyFight", "oncompleteparams", heroData.fighting));
        }
        else
        {
            fighting.text = string.Format("[b]{0}[-]", heroData.fighting);
            fight = heroData.fighting;
        }

        SetHeroStar(heroData.star, heroData.id);

        if (heroData.grade != 0)
        {
            // NGUI markup: a nonzero grade is appended as a coloured +grade, so name X with grade
            // 3 shows X +3.
            name.text = string.Format("[b]{0} [ff6d85]+{1}[-][-]", heroData.name, heroData.grade);
        }
        else
        {
            name.text = string.Format("[b]{0}[-]", heroData.name);
        }
        lv.text = string.Format("[b]{0}{1}[b]", Game.GetLanguageByKey("Upgrade000002"), heroData.lv);
        // Level cap read as text from role-base entry 11; int.Parse throws if that value is not a
        // whole number.
        int maxLV = int.Parse(DBStore.instance.getRoleBase(11).Value);
        // At or above the cap, the exp numbers are hidden and the bar is shown full.
        if (heroData.lv >= maxLV)
        {
            expLab.gameObject.SetActive(false);
            expSpr.value = 1;
        }
        else
        {
            expLab.text = string.Format("{0}/{1}", heroData.curExp, heroData.curExpMax);
            expLab.gameObject.SetActive(true);
            expSpr.value = heroData.expSpr;
        }
       
        profession.spriteName = heroData.profession;
        fighting.text = string.Format("[b]{0}[-]", heroData.fighting);

        // Job, country and quality come from the hero table by tid, not from heroData.
        Hero tempHero = DBStore.instance.getHero(tid);
        
        professionLb.text = SetJobTips(tempHero.Job);
        // SetHeroCountry picks a sprite first, and the block below replaces it with the first name
        // from heroCountryIcon, so that name is the one shown.
        SetHeroCountry(tempHero.Country);
        if (tempHero.Country != 0)
        {
            country.gameObject.SetActive(true);
            country.spriteName = CommonDefine.heroCountryIcon(tempHero.Country)[0];
        }
        else
        {
            country.gameObject.SetActive(false);
        }

        // Quality 2 gets a yellow-to-orange gradient and quality 1 a pink-to-purple one; any other
        // value hides the badge. Limit 1 keeps the quality 2 colours but swaps in another text.
        if (tempHero.Quality == 2)
        {
            quality.text = Game.GetLanguageByKey("Global00071");

            quality.gradientTop = new Color32(255, 232, 32, 255);
            quality.gradientBottom = new Color32(255, 177, 2, 255);
            quality.effectColor = new Color32(71, 15, 1, 255);
            quality.gameObject.SetActive(true);

            if (tempHero.Limit == 1)
            {
                quality.text = Game.GetLanguageByKey("Global00100");
            }
        }
        else if (tempHero.Quality == 1)
        {
            quality.text = Game.GetLanguageByKey("Global00070");



            quality.gradientTop = new Color32(255, 30, 242, 255);
            quality.gradientBottom = new Color32(165, 4, 255, 255);
            quality.effectColor = new Color32(27, 1, 71, 255);

            quality.gameObject.SetActive(true);
        }
        else
        {
            quality.gameObject.SetActive(false);
        }
    }
    
    public void SetHeroData(CurrentHeroData heroData)
    {
        // tid must be set before the lookups below and before the loads finish, since SetHeroModel
        // reads it in its callback.
        tid = heroData.id;
        HeroProxy hrpoxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;

        // Keys to load as one batch. The first is the hero model, whose key is also passed as
        // userData so OnAssetListLoadFinish can tell it apart from the mount.
        List<string> dic = new List<string>();

        dic.Add(heroData.moder);
        // The shadow model loads on its own callback, so the scale lines below only reach a shadow
        // already created by an earlier call.
        Game.GetResourceManager().LoadResByKey("UIModel10001", SetShadeModel);
        

        // The leader also loads the mount of the current skin and hides the class and upgrade
        // widgets; the quality block at the end can show the quality badge again.
        if (heroData.is_leader)
        {

            MountProxy mpoxy = Facade.Instance.RetrieveProxy(MountProxy.NAME) as MountProxy;
            mountTid = (int)mpoxy.mountBaseInfo.NSkin;
            Skin tempSkin = DBStore.instance.getSkin((int)mpoxy.mountBaseInfo.NSkin);
            dic.Add(mpoxy.GetMountModelByID(mountTid));
            if (shadeModel != null)
            {
                shadeModel.transform.localScale = new Vector3(300, 300, 300);
            }
            // The starting yaw differs for the leader (-50) and for others (-23); any turn from an
            // earlier drag is dropped.
            moderPlace.transform.localEulerAngles = new Vector3(0, -50, 0);

            quality.gameObject.SetActive(false);
            profession.gameObject.SetActive(false);
            professionBg.gameObject.SetActive(false);
            professionLb.gameObject.SetActive(false);
            upgradeBtn.SetActive(false);
        }
        else
        {

            quality.gameObject.SetActive(true);
            profession.gameObject.SetActive(true);
            professionBg.gameObject.SetActive(true);
            professionLb.gameObject.SetActive(true);
            if (shadeModel != null)
            {
                shadeModel.transform.localScale = new Vector3(300, 300, 300);
            }
            moderPlace.transform.localEulerAngles = new Vector3(0, -23, 0);
            upgradeBtn.SetActive(true);
        }

        Game.GetResourceManager().LoadResListByKeys(dic, OnAssetListLoadFinish, heroData.moder);

        // From here on the code matches RefreshHeroData.
        if (fight != 0)
        {
            int sum = heroData.fighting - fight;
            iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", sum, "time", 0.5f, "onupdate", "FightMove", "oncomplete", "ModifyFight", "oncompleteparams", heroData.fighting));
        }
        else
        {
            fighting.text = string.Format("[b]{0}[-]", heroData.fighting);
            fight = heroData.fighting;
        }
        
        SetHeroStar(heroData.star, heroData.id);

        if (heroData.grade != 0)
        {

            name.text = string.Format("[b]{0} [ff6d85]+{1}[-][-]", heroData.name, heroData.grade);
        }
        else
        {
            name.text = string.Format("[b]{0}[-]", heroData.name);
        }

      

        lv.text = string.Format("[b]{0}{1}[b]", Game.GetLanguageByKey("Upgrade000002"), heroData.lv);
        int maxLV = int.Parse(DBStore.instance.getRoleBase(11).Value);
        if (heroData.lv >= maxLV)
        {

            expLab.gameObject.SetActive(false);
            expSpr.value = 1;
        }
        else
        {
            expLab.text = string.Format("{0}/{1}", heroData.curExp, heroData.curExpMax);
            expLab.gameObject.SetActive(true);
            expSpr.value = heroData.expSpr;
        }
        
        profession.spriteName = heroData.profession;
        fighting.text = string.Format("[b]{0}[-]", heroData.fighting);

        Hero hero = DBStore.instance.getHero(tid);
        professionLb.text = SetJobTips(hero.Job);
        SetHeroCountry(hero.Country);
        if (hero.Country!=0)
        {
            country.gameObject.SetActive(true);
            country.spriteName = CommonDefine.heroCountryIcon(hero.Country)[0];
        }
        else
        {
           country.gameObject.SetActive(false);
        }

        if (hero.Quality == 2)
        {
            quality.text = Game.GetLanguageByKey("Global00071");

            quality.gradientTop = new Color32(255, 232, 32, 255);
            quality.gradientBottom = new Color32(255, 177, 2, 255);
            quality.effectColor = new Color32(71, 15, 1,255);
            quality.gameObject.SetActive(true);

            if (hero.Limit == 1)
            {
                quality.text = Game.GetLanguageByKey("Global00100");
            }
        }
        else if (hero.Quality == 1)
        {
            quality.text = Game.GetLanguageByKey("Global00070");



            quality.gradientTop = new Color32(255, 30, 242, 255);
            quality.gradientBottom = new Color32(165, 4, 255, 255);
            quality.effectColor = new Color32(27, 1, 71, 255);

            quality.gameObject.SetActive(true);
        }
        else
        {
            quality.gameObject.SetActive(false);
        }
    }

    public void ShowSkinModel(int skinID)
    {
        // skinID is used as a hero-table id, both for the model key here and later in SetHeroModel
        // through tid.
        tid = skinID;
        if (shadeModel != null)
        {
            shadeModel.transform.localScale = new Vector3(300, 300, 300);
        }

        moderPlace.transform.localEulerAngles = new Vector3(0, -23, 0);
        // Only one key is loaded, so OnAssetListLoadFinish removes any mount still shown.
        List<string> dic = new List<string>();
        dic.Add(DBStore.instance.getHero(skinID).Model);
        Game.GetResourceManager().LoadResListByKeys(dic, OnAssetListLoadFinish, DBStore.instance.getHero(skinID).Model);
    }   


    string SetJobTips(int value)
    {
        // Protagonist, and any value outside the listed cases, gives an empty label.
        string str = string.Empty;
        switch ((CommonDefine.HeroJob)value)
        {
            
            case CommonDefine.HeroJob.Protagonist:
                break;
            case CommonDefine.HeroJob.Assist :
                str = Game.GetLanguageByKey("HeroUI000041");
                break;

            case CommonDefine.HeroJob.Atk:
                str = Game.GetLanguageByKey("HeroUI000035");
                break;

            case CommonDefine.HeroJob.Defense:
                str = Game.GetLanguageByKey("HeroUI000037");
                break;

            case CommonDefine.HeroJob.MAtk :
                str = Game.GetLanguageByKey("HeroUI000043");
                break;

            case CommonDefine.HeroJob.Snipe :
                str = Game.GetLanguageByKey("HeroUI000039");
                break;

            
        }


        return str;
    }

    void FightMove(float value)
    {
        // value runs from 0 to the difference, so fight keeps the old total until ModifyFight
        // runs.
        fighting.text = string.Format("[b]{0}[-]", fight + (int)value);
    }

    void ModifyFight(object value)
    {
        // value is the boxed oncompleteparams passed to iTween, which is the new fighting total.
        fight = System.Convert.ToInt32(value);
        fighting.text = string.Format("[b]{0}", fight);
    }

    void SetHeroCountry(int sum)
    {
        switch (sum)
        {
            case 0:
                country.gameObject.SetActive(false);
                break;

            case 1:
                country.gameObject.SetActive(true);
                country.spriteName = "SG_UI_BGeneral_CampWEI";
                break;

            case 2:
                country.gameObject.SetActive(true);
                country.spriteName = "SG_UI_BGeneral_CampSHU";
                break;

            case 3:
                country.gameObject.SetActive(true);
                country.spriteName = "SG_UI_BGeneral_CampWU";
                break;

            case 4:
                country.gameObject.SetActive(true);
                country.spriteName = "SG_UI_BGeneral_CampQUN";
                break;
        }
    }

    void SetHeroStar(int sum,int tid)
    {
        // MaxStar decides how many sprites show and sum decides how many are bright; cases 1 to 6
        // run the same loop, and a MaxStar outside 0..6 leaves the stars as they were. Example
        // with six sprites, MaxStar 5 and sum 3: stars 0–2 get alpha 1, stars 3–4 get 0.2, and
        // star 5 is hidden.
        int hardS = DBStore.instance.getHero(tid).MaxStar;
        switch (hardS)
        {
            case 0:
                for (int i = 0; i < starS.Length; i++)
                {
                    starS[i].gameObject.SetActive(false);
                }
                break;
            case 1:
                for (int i = 0; i < starS.Length; i++)
                {
                    if (sum > i)
                    {
                        starS[i].alpha = 1f;
                    }
                    else
                    {
                        starS[i].alpha =0.2f;
                    }

                    if (hardS > i)
                    {
                        starS[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        starS[i].gameObject.SetActive(false);
                    }

                }
                break;
            case 2:
                for (int i = 0; i < starS.Length; i++)
                {
                    if (sum > i)
                    {
                        starS[i].alpha = 1f;
                    }
                    else
                    {
                        starS[i].alpha = 0.2f;
                    }

                    if (hardS > i)
                    {
                        starS[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        starS[i].gameObject.SetActive(false);
                    }
                }
                break;

            case 3:
                for (int i = 0; i < starS.Length; i++)
                {
                    if (sum > i)
                    {
                        starS[i].alpha = 1f;
                    }
                    else
                    {
                        starS[i].alpha = 0.2f;
                    }

                    if (hardS > i)
                    {
                        starS[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        starS[i].gameObject.SetActive(false);
                    }
                }
                break;
            case 4:
                for (int i = 0; i < starS.Length; i++)
                {
                    if (sum > i)
                    {
                        starS[i].alpha = 1f;
                    }
                    else
                    {
                        starS[i].alpha = 0.2f;
                    }

                    if (hardS > i)
                    {
                        starS[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        starS[i].gameObject.SetActive(false);
                    }
                }
                break;
            case 5:
                for (int i = 0; i < starS.Length; i++)
                {

                    if (sum > i)
                    {
                        starS[i].alpha = 1f;
                    }
                    else
                    {
                        starS[i].alpha = 0.2f;
                    }

                    if (hardS > i)
                    {
                        starS[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        starS[i].gameObject.SetActive(false);
                    }
                }
                break;
            case 6:
                for (int i = 0; i < starS.Length; i++)
                {
                    if (sum > i)
                    {
                        starS[i].alpha = 1f;
                    }
                    else
                    {
                        starS[i].alpha = 0.2f;
                    }
                    if (hardS > i)
                    {
                        starS[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        starS[i].gameObject.SetActive(false);
                    }
                }
                break;
        }
    }

    void SetShadeModel(string id, UnityEngine.Object obj, object userData = null)
    {
        // The old shadow is destroyed even when moderPlace is missing and nothing replaces it.
        NGUITools.DestroyImmediate(shadeModel);

        if (moderPlace != null)
        {

            GameObject AssetGameObject = UnityEngine.Object.Instantiate(obj) as GameObject;
            float scale = AssetGameObject.transform.localScale.x;
            float tempscale = 80 * scale;
            shadeModel = AssetGameObject;
            AssetGameObject.transform.parent = moderPlace;
            // Only moderPlace's own layer is set; the children keep their own layers.
            moderPlace.gameObject.layer = 9;
            AssetGameObject.transform.localRotation = new Quaternion(0, 180, 0, 0);
            AssetGameObject.transform.localScale = new Vector3(300, 300, 300);
            AssetGameObject.transform.localPosition = Vector3.zero;
        }
    }

    void OnAssetHeroMountLoadFinish(List<string> Keys, GameObject obj, object userData)
    {
        obj.transform.parent = moderPlace;
        obj.transform.localScale = Vector3.one;
    }

    void OnAssetListLoadFinish(Dictionary<string, UnityEngine.Object> objDic, object userData)
    {

        // Slot 0 holds the asset whose key contains userData (the hero) and slot 1 any other (the
        // mount). Each slot can be filled once: two keys on the same side make Add throw, and no
        // hero match makes objSort[0] throw.
        Dictionary<int, UnityEngine.Object> objSort = new Dictionary<int, UnityEngine.Object>();
        bool isSort = false;
        foreach (KeyValuePair<string, UnityEngine.Object> pair in objDic)
        {
            if (pair.Key.Equals("Model1076"))
            {
                // Turns off particle systems on the loaded asset itself rather than on an
                // instance, so every instance made from it afterwards starts with them off.
                ParticleSystem[] pSystem = (pair.Value as GameObject).GetComponentsInChildren<ParticleSystem>(true);

                foreach (var iii in pSystem)
                {
                    iii.gameObject.SetActive(false);
                }
            }
            if (pair.Key.Contains(userData.ToString()))
            {
                objSort.Add(0, pair.Value); 
            }
            else
            {
                objSort.Add(1, pair.Value); 
            }
        }

        // The hero is set first because SetMountModel reparents heroModel onto the mount, so
        // heroModel must already exist.
        SetHeroModel(userData.ToString(), objSort[0]);

        // Any earlier mount is removed on every load, so a batch without a mount leaves none.
        NGUITools.DestroyImmediate(mountModel);
        if (objSort.Count > 1)
        {
            SetMountModel(userData.ToString(), objSort[1]);
        }

    }


    void SetMountModel(string id, UnityEngine.Object obj, object userData = null)
    {

        if (moderPlace != null && obj!=null)
        {
            GameObject AssetGameObject = UnityEngine.Object.Instantiate(obj) as GameObject;
            float scale = AssetGameObject.transform.localScale.x;
            float tempscale = 256;
            mountModel = AssetGameObject;
            AssetGameObject.transform.parent = moderPlace;

            // The mount skin sets moderPlace's position, overriding the hero offset applied just
            // before.
            Skin tempSkin = DBStore.instance.getSkin(mountTid);
            moderPlace.gameObject.layer = 9;

            // The hero rides the mount: it moves under the actorMeshPosPoint of the mount's
            // MountCfg with zero local position and rotation. That component must therefore sit on
            // the mount's root, and heroModel must not be null.
            heroModel.transform.parent = mountModel.GetComponent<Battle.MountCfg>().actorMeshPosPoint;
            heroModel.transform.localPosition = Util.zeroVec3;
            heroModel.transform.localRotation = Util.indentityQuaternion;
            AssetGameObject.transform.localRotation = new Quaternion(0, 180, 0, 0);
            AssetGameObject.transform.localScale = new Vector3(tempscale, tempscale, tempscale);
            AssetGameObject.transform.localPosition = Vector3.zero;
            moderPlace.transform.localPosition = new Vector3((float)tempSkin.NewScale[0], (float)tempSkin.NewScale[1], (float)tempSkin.NewScale[2]);
            // Plays the special idle once both models are in place.
            OnClick(null);
        }
    
    }


    void SetHeroModel(string id, UnityEngine.Object obj, object userData = null)
    {

        if (moderPlace != null)
        {
            // The previous hero is removed before the new one is made; when obj is null the slot
            // stays empty.
            NGUITools.DestroyImmediate(heroModel);
            if (obj != null)
            {
                GameObject AssetGameObject = UnityEngine.Object.Instantiate(obj) as GameObject;
                float scale = AssetGameObject.transform.localScale.x;
                float tempscale = 320;
                heroModel = AssetGameObject;
                AssetGameObject.transform.parent = moderPlace;
                moderPlace.gameObject.layer = 9;
                AssetGameObject.transform.localRotation = new Quaternion(0, 180, 0, 0);
                AssetGameObject.transform.localScale = new Vector3(tempscale, tempscale, tempscale);
                AssetGameObject.transform.localPosition = Vector3.zero;
                // moderPlace's offset comes from entries 0–2 of the hero's NewScale, so the hero
                // row needs at least three of them.
                moderPlace.transform.localPosition = new Vector3((float)DBStore.instance.getHero(tid).NewScale[0], (float)DBStore.instance.getHero(tid).NewScale[1], (float)DBStore.instance.getHero(tid).NewScale[2]);
                // Heroes with Job 0 load without playing the special idle.
                if (DBStore.instance.getHero(tid).Job != 0)
                {
                    OnClick(null);
                }
            }
        }
    }

    /// <summary>
    /// 英雄升阶
    /// </summary>
    public void MSGHeroUpgrade(GameObject go)
    {
        // Opens the upgrade window for the hero in tid on the top layer.
        Game.GetUIManager().OpenWnd(HeroUpgradeWnd.NAME, true, true, tid, EUILayer.MaxLayer);
    }
}
