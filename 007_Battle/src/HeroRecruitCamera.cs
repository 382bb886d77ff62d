/*
 * Drives the recruit scene's two buildings, modelL and modelR, each with doors, a shadow and an
 * effect, plus a light sprite. CityModelRecover sets the idle layout, and HandleCityPos moves one
 * building to a new pose. ShowHeroModel loads a hero that rises out of the chosen building. When
 * the rise ends, HeroTweenCallBack opens the hero window in herocomp, tints the light by quality
 * and closes the doors. Every hero model is named HeroEv, which the other methods use to find and
 * remove old models.
 */
using UnityEngine;

public class HeroRecruitCamera : MonoBehaviour 
{
	public GameObject modelL;
	public GameObject modelR;
	public GameObject shadowL;
	public GameObject shadowR;
	public GameObject mLight;

	/// <summary>
	/// Set from outside. HandleCityPos reads its sendNews flag and main object, and
	/// HeroTweenCallBack opens its hero window.
	/// </summary>
	[HideInInspector]
	public HeroRecruitWndComponent herocomp;
	private GameObject m_tempClick;
	/// <summary>
	/// Set by ShowHeroModel and read by both callbacks: 1 uses modelR with no rise, 2 uses modelL
	/// and 3 uses modelR.
	/// </summary>
	private int modeltype;
	private HeroRecruitProxy proxy;
    /// <summary>
    /// Remembered from CityModelRecover; HandleCityPos uses it to choose modelL's starting pose.
    /// </summary>
    private bool ifVipSatisfy = false;
    private int heroid;
    private int heroQuality;

	/// <summary>
	/// Replaces any TweenPosition on obj with a fresh one on the shared ease curve. With PingPong
	/// it swings between the two points continuously.
	/// </summary>
	private void CityModelMove(Vector3 posFrom,Vector3 posTo,float time,GameObject obj,UITweener.Style style = UITweener.Style.Once)
	{
		TweenPosition tp;
		if(null == obj.GetComponent<TweenPosition>())
		{
			tp = obj.AddComponent<TweenPosition>();
		}
		else 
		{
			Destroy(obj.GetComponent<TweenPosition>());
			tp = obj.AddComponent<TweenPosition>();
		}
		//播放动画直接使用缓动效果
		Keyframe[] key = new Keyframe[2];
		key[0] = new Keyframe(0.0F, 0.0F);
		key[0].inTangent = 0F;
		key[0].outTangent = 0F;
		key[1] = new Keyframe(1.0F, 1.0F);
		key[1].inTangent = 2F;
		key[1].outTangent = 2F;
		
		tp.animationCurve = new AnimationCurve(key); 
		tp.from = posFrom;
		
		tp.to = posTo;
		tp.duration = time;
		tp.ignoreTimeScale = false;	
        tp.style = style;
	}
	
	private void CityModelRotate(Vector3 posFrom,Vector3 posTo,float time,GameObject obj,UITweener.Style style = UITweener.Style.Once)
	{
		TweenRotation tp;
		if(null == obj.GetComponent<TweenRotation>())
		{
			tp = obj.AddComponent<TweenRotation>();
		}
		else 
		{
			Destroy(obj.GetComponent<TweenRotation>());
			tp = obj.AddComponent<TweenRotation>();
		}
		//播放动画直接使用缓动效果
		Keyframe[] key = new Keyframe[2];
		key[0] = new Keyframe(0.0F, 0.0F);
		key[0].inTangent = 0F;
		key[0].outTangent = 0F;
		key[1] = new Keyframe(1.0F, 1.0F);
		key[1].inTangent = 2F;
		key[1].outTangent = 2F;
		
		tp.animationCurve = new AnimationCurve(key); 
		tp.from = posFrom;
		
		tp.to = posTo;
		tp.duration = time;
		tp.ignoreTimeScale = false;	
        tp.style = style;
	}
	
	/// <summary>
	/// Restores the idle layout. In the two-building layout, modelL at x = -4 and modelR at x = 4
	/// bob 0.1 up and down and sway 3 degrees either side of their facing over 3 s each way, and
	/// modelR's doors close. Otherwise only modelL is shown, centred and facing back.
	/// </summary>
	public void CityModelRecover(bool isVipSatisfy)
    {
        ifVipSatisfy = isVipSatisfy;
        if (isVipSatisfy)
        {
            modelL.SetActive(true);
            shadowL.SetActive(false);
            modelR.SetActive(true);
            shadowR.SetActive(true);
            CityModelMove(new Vector3(-4.0f, 0.1f, 0f), new Vector3(-4.0f, -0.1f, 0f), 3f, modelL, UITweener.Style.PingPong);
            CityModelRotate(new Vector3(0, 173, 0f), new Vector3(0f, 167, 0f), 3f, modelL, UITweener.Style.PingPong);
            CityModelMove(new Vector3(4.0f, -0.1f, 0f), new Vector3(4.0f, 0.1f, 0f), 3f, modelR, UITweener.Style.PingPong);
            CityModelRotate(new Vector3(0, -167, 0f), new Vector3(0f, -173, 0f), 3f, modelR, UITweener.Style.PingPong);
            HandleDoorEffect(3, false);
        }
        else
        {
            modelL.SetActive(true);
            shadowL.SetActive(false);
            modelR.SetActive(false);
            modelL.transform.localPosition = Vector3.zero;
            modelL.transform.localRotation = new Quaternion(0f, 180f, 0f, 0f);
        }
        
        // In both layouts, any hero left under modelL is removed, modelL's doors close and the
        // light is hidden.
        var effect = PublicFunction.FindChildByNameInTager(modelL, "HeroEv");
        if (null != effect)
        {
            NGUITools.DestroyImmediate(effect);
        }
        HandleDoorEffect(2, false);
        mLight.SetActive(false);
    }
	
	public void HandleCityPos(int type)
	{
		// Runs only while herocomp.sendNews is set and clears it at the end, so each request moves
		// a building once.
		if (herocomp.sendNews)
		{
			herocomp.main.SetActive(false);
			switch (type)
			{
				// Types 1 and 2 move modelL to z = -15 or z = 7.2, and types 3 and 4 do the same
				// with modelR. modelL starts from x = -4 in the two-building layout and from 0
				// otherwise, matching CityModelRecover.
				case 1:
					{
						modelR.SetActive(false);
                        modelL.SetActive(true);
                        if (ifVipSatisfy)
                        {
                            CityModelMove(new Vector3(-4f, 0f, 0f), new Vector3(0f, 0.9f, -15), 0.5f, modelL);
                            CityModelRotate(new Vector3(0, 175, 0f), new Vector3(0, 180, 0f), 0.5f, modelL);
                        }
                        else
                        {
                            CityModelMove(new Vector3(0f, 0f, 0f), new Vector3(0f, 0.9f, -15), 0.5f, modelL);
                            CityModelRotate(new Vector3(0, 180, 0f), new Vector3(0, 180, 0f), 0.5f, modelL);
                        }
						break;
					}
				case 2:
					{
						modelR.SetActive(false);
                        modelL.SetActive(true);
                        if (ifVipSatisfy)
                        {
                            CityModelMove(new Vector3(-4f, 0f, 0f), new Vector3(0f, -0.5f, 7.2f), 0.5f, modelL);
                            CityModelRotate(new Vector3(0, 175, 0f), new Vector3(0, 180, 0f), 0.5f, modelL);
                        }
                        else
                        {
                            CityModelMove(new Vector3(0f, 0f, 0f), new Vector3(0f, -0.5f, 7.2f), 0.5f, modelL);
                            CityModelRotate(new Vector3(0, 180, 0f), new Vector3(0, 180, 0f), 0.5f, modelL);
                        }
						break;
					}
				case 3:
					{
						modelL.SetActive(false);
						modelR.SetActive(true);
                        CityModelMove(new Vector3(4f, 0f, 0f), new Vector3(0f, 1f, -15), 0.5f, modelR);
                        CityModelRotate(new Vector3(0, -175, 0f), new Vector3(0, -180, 0f), 0.5f, modelR);
						break;
					}
				case 4:
					{
						modelL.SetActive(false);
						modelR.SetActive(true);
                        CityModelMove(new Vector3(4f, 0f, 0f), new Vector3(0f, -0.5f, 7.2f), 0.5f, modelR);
                        CityModelRotate(new Vector3(0, -175, 0f), new Vector3(0, -180, 0f), 0.5f, modelR);
						break;
					}
				default :break;
			}
			// A leftover hero under modelR is removed, and when one was found shadowL is hidden as
			// well.
			var effect = PublicFunction.FindChildByNameInTager(modelR, "HeroEv");
			if(null != effect)
            {
                NGUITools.DestroyImmediate(effect);
                shadowL.SetActive(false);
            }
			herocomp.sendNews = false;
		}
	}
	
	public void ShowHeroModel(uint heroID,int modelType)    //modelType == 1 代表金币   == 2 代表元宝
	{
		// The light stays off until HeroTweenCallBack places and tints it.
		mLight.SetActive(false);
		modeltype = modelType;
        heroid = (int)heroID;
        SanGuo.DB.Hero h = SanGuo.DB.DBStore.instance.getHero((int)heroID);
        heroQuality = h.Quality;
        // The load is asynchronous; SetHeroModel runs when the resource arrives and reads the
        // modeltype and heroid stored above.
        Game.GetResourceManager().LoadResByKey(h.Model, SetHeroModel);
        // For the other types the doors open at once, while the model is still loading.
        if(modeltype != 1)
        {
            HandleDoorEffect(modeltype, true);
        }
    }
	
	private void SetHeroModel(string id, Object obj,object userData = null)
	{
		GameObject jinbi = null;
		float customScaler = 0;
		// proxy is fetched here and read later by HeroTweenCallBack, so that callback depends on
		// this load having run.
		proxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(HeroRecruitProxy.NAME)as HeroRecruitProxy;
		// Picks the parent and size factor: type 1 goes under modelR at 1.5, and type 2 under
		// modelL at 2. Type 3 goes under modelR at 2. Types 2 and 3 also hide that side's shadow
		// until the rise ends.
		switch (modeltype)
		{
			case 1:{jinbi = modelR; customScaler=  1.5f;break;}
			case 2:{jinbi = modelL;customScaler = 2f;shadowL.SetActive(false);break;}
			case 3:{jinbi = modelR;customScaler = 2f;shadowR.SetActive(false);break;}
			default :break;
		}
		// Only one hero is kept per parent: the previous HeroEv child is destroyed before the new
		// model takes that name.
		var effect = PublicFunction.FindChildByNameInTager(jinbi, "HeroEv");
		if(null != effect)
        {
            NGUITools.DestroyImmediate(effect);
        }

        GameObject goHero = Instantiate(obj as GameObject) as GameObject;
        float size = 1f * goHero.transform.localScale.x; ;
        int sizes = SanGuo.DB.DBStore.instance.getHero(heroid).Scale;
        // Example: type 2 with a prefab scale of 1 and a table Scale of 50000 gives 2 * 1 * 50000
        // / 100000 = 1.
        float s = customScaler * size * sizes / 100000f;
        goHero.transform.parent = jinbi.transform;
		goHero.transform.localRotation = new Quaternion(0f,0f,0f,0f);
        goHero.transform.localScale = new Vector3(s,s,s);
        goHero.transform.localPosition = new Vector3(0f, 0f, 0.6f);
        // This name is how this method, CityModelRecover and HandleCityPos find the model again to
        // remove it.
        goHero.name = "HeroEv";
        FindWeaponMatAndModify(goHero);
        CommonFunc.SetLayer(goHero.transform,LayerMask.NameToLayer("Player"));
        ParticleSystem[] paricles = goHero.GetComponentsInChildren<ParticleSystem>(true);

        if (paricles != null)
        {
            for (int i = 0; i < paricles.Length; i++)
            {
                paricles[i].gameObject.SetActive(false);
            }
        }
        // Type 1 stays at its resting position with no tween, so HeroTweenCallBack does not run
        // and the light and doors are left as they are.
        if (modeltype != 1)
        {
            HeroModelTween(goHero, new Vector3(0, 0f, 0.6f));
        }
	}

    /// <summary>
    /// Gives each renderer, static or skinned, that uses the weapon shader its own material with
    /// _HideHeight set to -90000.
    /// </summary>
    private void FindWeaponMatAndModify(GameObject model)
    {
        string shaderName = "SanGuo/CharWeapon";
        MeshRenderer[] meshs = model.GetComponentsInChildren<MeshRenderer>(true);
        foreach (MeshRenderer m in meshs)
        {

            if (m.material.shader.name.CompareTo(shaderName) == 0)
            {
                m.material.SetFloat("_HideHeight", -90000);
            }
        }


        SkinnedMeshRenderer[] skinMeshs = model.GetComponentsInChildren<SkinnedMeshRenderer>(true);
        foreach (SkinnedMeshRenderer m in skinMeshs)
        {
            if (m.material.shader.name.CompareTo(shaderName) == 0)
            {
                m.material.SetFloat("_HideHeight", -90000);
            }
        }
    }
	/// <summary>
	/// Raises the model from (0, -7, -27) to toPos in 0.8 s. The tween is added only when the model
	/// has no TweenPosition yet.
	/// </summary>
	private void HeroModelTween(GameObject model,Vector3 toPos)
	{
		if(null == model.GetComponent<TweenPosition>())
		{
			TweenPosition tp = model.AddComponent<TweenPosition>();
			Keyframe[] key = new Keyframe[2];
			key[0] = new Keyframe(0.0F, 0.0F);
			key[0].inTangent = 0F;
			key[0].outTangent = 0F;
			key[1] = new Keyframe(1.0F, 1.0F);
			key[1].inTangent = 2F;
			key[1].outTangent = 2F;
			
			tp.animationCurve = new AnimationCurve(key); 
			tp.from = new Vector3(0, -7f, -27f);
			
			tp.to = toPos;
			tp.duration = 0.8f;
			tp.ignoreTimeScale = false;	
            EventDelegate ed = new EventDelegate();
            ed.target = this;
            ed.methodName = "HeroTweenCallBack";
            tp.onFinished.Add(ed);
		}
	}
	
	/// <summary>
	/// Runs when the rise ends. Type 2 opens the hero window with false and shows shadowL, and type
	/// 3 opens it with true and shows shadowR. Then the light is shown, placed, tinted by quality
	/// and that type's doors close.
	/// </summary>
	private void HeroTweenCallBack()
	{
		if (modeltype == 2)
		{
			herocomp.ShowHeroModleWnd(proxy.heroRec, false);
            shadowL.SetActive(true);
		}
		else if (modeltype == 3)
		{
			herocomp.ShowHeroModleWnd(proxy.heroRec, true);
            shadowR.SetActive(true);
		}
        mLight.SetActive(true);

        if (modeltype == 3)
        {
            mLight.transform.localPosition = new Vector3(0f, 0.9f, -821f);
        }
        else if(modeltype == 2)
        {
            mLight.transform.localPosition = new Vector3(0f, 0.9f, -821f);
        }
        // Qualities 1 and 2 share the same colours; any other value keeps the light's previous
        // tint.
        switch (heroQuality)
        {
            case 3:
                {
                    mLight.GetComponent<UISprite>().color = new Color(0.314f, 0.937f, 0.992f);
                    PublicFunction.FindChildByNameInTager(mLight, "light").GetComponent<UISprite>().color = new Color(0.039f, 0.29f, 0.537f);
                    break;
                }
            case 2:
                {
                    mLight.GetComponent<UISprite>().color = new Color(1f, 0.169f, 0.953f);
                    PublicFunction.FindChildByNameInTager(mLight, "light").GetComponent<UISprite>().color = new Color(0.218f, 0.067f, 0.588f);
                    break;
                }
            case 1:
                {
                    mLight.GetComponent<UISprite>().color = new Color(1f, 0.169f, 0.953f);
                    PublicFunction.FindChildByNameInTager(mLight, "light").GetComponent<UISprite>().color = new Color(0.218f, 0.067f, 0.588f);
                    break;
                }
        }
        HandleDoorEffect(modeltype, false);
    }
	
	/// <summary>
	/// Type 2 drives modelL's doors and its RecruitNormal2 effect, and type 3 drives modelR's doors
	/// and its RecruitTimelimit2 effect. The effect ends active exactly when open is true.
	/// </summary>
	public void HandleDoorEffect(int type,bool open)
    {
        GameObject effect = null;
        if (type == 2)
        {
            effect = PublicFunction.FindChildByNameInTager(modelL, "RecruitNormal2");

            GameObject goDoor01 = PublicFunction.FindChildByNameInTager(modelL, "SG_Env_Zhaomu01_door01");
            GameObject goDoor02 = PublicFunction.FindChildByNameInTager(modelL, "SG_Env_Zhaomu01_door02");
            if (!open)
            {
                // A normalizedSpeed of -1 plays the opening clip backwards, so the doors swing
                // shut.
                goDoor01.animation["OpenDoor01"].normalizedSpeed = -1f;
                goDoor01.GetComponent<Animation>().Play();
                goDoor02.animation["OpenDoor02"].normalizedSpeed = -1f;
                goDoor02.GetComponent<Animation>().Play();
            }
            else
            {
                // A speed of 1 restores forward playback after an earlier close.
                goDoor01.animation["OpenDoor01"].speed = 1;
                goDoor02.animation["OpenDoor02"].speed = 1;
                goDoor01.GetComponent<Animation>().Play();
                goDoor02.GetComponent<Animation>().Play();
            }
        }
        else if (type == 3)
        {
            effect = PublicFunction.FindChildByNameInTager(modelR, "RecruitTimelimit2");
            GameObject goDoor01 = PublicFunction.FindChildByNameInTager(modelR, "SG_Env_Zhaomu01_door01");
            GameObject goDoor02 = PublicFunction.FindChildByNameInTager(modelR, "SG_Env_Zhaomu01_door02");
            if (!open)
            {
                goDoor01.animation["OpenDoor01"].normalizedSpeed = -1f;
                goDoor01.GetComponent<Animation>().Play();
                goDoor02.animation["OpenDoor02"].normalizedSpeed = -1f;
                goDoor02.GetComponent<Animation>().Play();
            }
            else
            {
                goDoor01.animation["OpenDoor01"].speed = 1;
                goDoor02.animation["OpenDoor02"].speed = 1;
                goDoor01.GetComponent<Animation>().Play();
                goDoor02.GetComponent<Animation>().Play();
            }
        }
        effect.SetActive(open);
	}
}
