/*
 * Loads a recruited hero's model under a holder object, then flies this object in with a position
 * tween and a rotation tween. When the rotation ends, it polls until the model is in place,
 * reveals the linked HeroInfo card and tells the ten-hero window to continue. ShowHeroModelInfo
 * starts the asynchronous load. CheckAnimOver supplies the card, the message and the target pose.
 * The two meet through isModelDone, which the load callback sets and the hand-off clears.
 */
using UnityEngine;

public class HeroModelInfo : MonoBehaviour
{
    public GameObject mEffct;    //这里面包含了切片开始的特效
    private GameObject heroModel;
    private int tid;
    public GameObject heroObj;
    public GameObject tenWnd;
    private HeroInfo heroinfo;
    private SanGuo.Protocol.NGTRecruitHero data = new SanGuo.Protocol.NGTRecruitHero();
    private byte herostatu = 4;
    private bool isevent = false;
    /// <summary>
    /// Slot index from ShowHeroModelInfo, -1 by default. Only positive values move the start
    /// effect.
    /// </summary>
    private int mcountID = -1;
    /// <summary>
    /// Set by SetHeroModel once the model exists; checkShowHeroInfo keeps polling until it is true.
    /// </summary>
    private bool isModelDone = false;

    void Awake()
    {
        isModelDone = false;
    }

    public void ShowHeroModelInfo(SanGuo.DB.Hero hero,bool isEvent,byte status,int countID = -1)
    {
        mcountID = countID;
        isModelDone = false;
        herostatu = status;
        isevent = isEvent;
        tid = hero.HeroID;
        Game.GetResourceManager().LoadResByKey(hero.Model, SetHeroModel);
    }

    private void SetHeroModel(string id, Object obj,object userData = null)
    {
        if (null != heroObj)
        {
            // After a first load, heroObj points at the previous model, so the holder is recovered
            // from its parent before that model is destroyed.
            if (heroObj == heroModel)
            {
                heroObj = heroModel.transform.parent.gameObject;
            }
            NGUITools.DestroyImmediate(heroModel);
            GameObject goHero = Instantiate(obj as GameObject) as GameObject;
            // Scale example: a prefab scale of 1 and a table Scale of 10000 give 90 * 1 * 10000 /
            // 100000 = 9 on every axis.
            float size = 1 * goHero.transform.localScale.x; 
            int sizes = SanGuo.DB.DBStore.instance.getHero(tid).Scale;
            float s = 90f * size * sizes / 100000f;
            heroModel = goHero;
            goHero.transform.parent = heroObj.transform;
            heroObj.layer = 9;
            // These four values are raw quaternion components, not Euler angles.
            goHero.transform.localRotation = new Quaternion(0f,180f,0f,0f);
            goHero.transform.localScale = new Vector3(s,s,s);
            goHero.transform.localPosition = Vector3.zero; 
            FindWeaponMatAndModify(goHero);
            // heroObj now refers to the model itself, which the parent check above relies on for
            // the next load.
            heroObj = goHero;
            isModelDone = true;
            CommonFunc.SetLayer(heroObj.transform,LayerMask.NameToLayer("Player"));
            // 屏蔽掉模型上的特效
            ParticleSystem[] paricles = heroModel.GetComponentsInChildren<ParticleSystem>(true);

            if (paricles != null)
            {
                for (int i = 0; i < paricles.Length; i++)
                {
                    paricles[i].gameObject.SetActive(false);
                }
            }
        }
    }
    /// <summary>
    /// Each renderer, static or skinned, whose material uses the SanGuo/CharWeapon shader gets
    /// _HideHeight set to -90000. Reading .material gives that renderer its own material instance.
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

    public void CheckAnimOver(HeroInfo info, SanGuo.Protocol.NGTRecruitHero message,bool autoover,Vector3 pos,float rotY)
    {
        heroinfo = info;
        data = message;
        // Auto-finish skips both tweens: the start effect is removed and the card is shown at
        // once, so checkShowHeroInfo never runs for this call.
        if (autoover)
        {
            if (null != mEffct )
            {
                mEffct.SetActive(false);
                Destroy(mEffct);
            }
            heroinfo.setObjActive(true);
            return;
        }

        addTween(pos, rotY);
    }

    private void checkShowHeroInfo()
    {
        // A single result with status 1 from an event hides the model and plays the debris icon on
        // the card instead.
        if (isevent && herostatu == 1 && data.count == 1)
        {
            heroinfo.setObjActive(true); //放出hero的信息
            heroObj.SetActive(false); //硬币隐藏
            heroinfo.SetHeroIcon(); //硬币重播动画
        }
        else
        {

            // Runs on every polling tick until the model is ready, so setObjActive is called
            // repeatedly.
            heroinfo.setObjActive(true); //放出hero的信息
        }
       
        // The hand-off happens once: polling stops and the flag is cleared, so a later tick cannot
        // call continueShowHero again.
        if (isModelDone)
        {
            tenWnd.GetComponent<ShowTenHeroWndComponent>().continueShowHero();
            CancelInvoke("checkShowHeroInfo");
            isModelDone = false;

            if (null != mEffct)
            {
                mEffct.SetActive(false);
                Destroy(mEffct);
            }
        }
    }

    void tweenCallBack()
    {
        // Polling starts 0.2 s after the rotation tween ends and repeats every 0.02 s.
        InvokeRepeating("checkShowHeroInfo", 0.2f, 0.02f);
    }

    private void addTween(Vector3 pos,float rotY)
    {
        // Slots 1 to 5 put the effect at y = 160, and slot 6 and above at y = -100.
        if (mcountID > 0 && null !=mEffct)
        {
            mEffct.SetActive(true);
            if (mcountID < 6)
            {

                mEffct.transform.localPosition = new Vector3(0f, 160f, 1500f);
            }
            else
            {
                mEffct.transform.localPosition = new Vector3(0f, -100f, 1500f);
            }
        }

        // Tweens are added only when absent, so a second call on the same object adds no new
        // motion and no new callback.
        if (null == gameObject.GetComponent<TweenPosition>())
        {
            TweenPosition tp = gameObject.AddComponent<TweenPosition>();
            //播放动画直接使用缓动效果
            Keyframe[] key = new Keyframe[2];
            key[0] = new Keyframe(0.0F, 0.0F);
            key[0].inTangent = 0;
            key[0].outTangent = 0;
            key[1] = new Keyframe(1.0F, 1.0F);
            key[1].inTangent = 2;
            key[1].outTangent = 2;

            tp.animationCurve = new AnimationCurve(key);
            tp.from = new Vector3(0f, -6700f, 3000f);

            tp.to = pos;
            tp.duration = 0.4f;
            tp.ignoreTimeScale = false;
            
        }
        if (null == gameObject.GetComponent<TweenRotation>())
        {
            TweenRotation tr = gameObject.AddComponent<TweenRotation>();
            //播放动画直接使用缓动效果
            Keyframe[] key = new Keyframe[2];
            key[0] = new Keyframe(0.0F, 0.0F);
            key[0].inTangent = 0;
            key[0].outTangent = 0;
            key[1] = new Keyframe(1.0F, 1.0F);
            key[1].inTangent = 2;
            key[1].outTangent = 2;

            tr.animationCurve = new AnimationCurve(key);
            tr.from = new Vector3(0f, 0, 0);

            tr.to = new Vector3(0f, rotY, 0);
            tr.duration = 0.4f;
            tr.ignoreTimeScale = false;
            // Only the rotation tween carries the callback; both tweens last 0.4 s.
            EventDelegate ed = new EventDelegate();
            ed.target = this;
            ed.methodName = "tweenCallBack";
            tr.onFinished.Add(ed);
        }
    }
	
}
