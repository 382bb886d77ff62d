/*
 * Plays the archery scene used when choosing talent cards, as a state machine. locoState holds the
 * name of an IEnumerator_* method, and ChooseCardSceneCoroutine starts that coroutine by name
 * again and again; each state changes locoState when its clip ends. A single shot goes Archery1,
 * then Stand. A combo goes DrewBow, Archery2 once per extra arrow, Archery2Last, DropBow, then
 * Stand. Each shot calls ArrowFly, which clones the arrow under the target node and tweens it to
 * the child named by a gift's slotid, and ArcheryEnd is called when the sequence ends.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using SanGuo.Protocol;

/// <summary>
/// Clip names on the Mesh Animation; each state compares them with the clip that is playing.
/// </summary>
public class ChooseAnimation
{
    public string Stand = "Shoot_idle01";
    public string DrewBow = "Shoot_idle02";
    public string DropBow = "Shoot_idle03";
    public string Archery1 = "Shoot_attack01";
    public string Archery2 = "Shoot_attack02";
    public string Archery3 = "Shoot_attack03";
}
public class TalentChooseCardSceneComp : MonoBehaviour
{

    private Animation anim;
    private Transform MainCamera;
    private Transform CameraWay1;
    private Transform CameraWay2;
    private Transform mSG_Env_PvP_Arrow;
    public bool IsCombo = false;
    public int ComboNum = 0;
    public bool testbtn = false;
    /// <summary>
    /// Rewards for the current shot; each slotid names the target child that an arrow flies to, in
    /// list order.
    /// </summary>
    public List<SanGuo.Protocol.TExtGiftRwd> GiftList = new List<SanGuo.Protocol.TExtGiftRwd>();
    /// <summary>
    /// Called with null when a shot sequence ends, then cleared so that it runs once.
    /// </summary>
    private UIEventListener.VoidDelegate ArcheryEnd = null;
    /// <summary>
    /// Objects hidden (mcloseobj) and shown (mopenobj) by Start and InitData.
    /// </summary>
    public List<GameObject> mcloseobj = new List<GameObject>();
    public List<GameObject> mopenobj = new List<GameObject>();
    private bool Archery1bol = false;
    /// <summary>
    /// Index into GiftList of the arrow fired in the current Archery2 pass; DrewBow resets it.
    /// </summary>
    private int HasArchery2Num = 0;
    /// <summary>
    /// Lets one Archery2 pass advance HasArchery2Num at most once; cleared whenever a new Archery2
    /// or Archery3 clip starts.
    /// </summary>
    private bool Archery2sbol = false;
    /// <summary>
    /// Set when the drop-bow clip starts and cleared by IEnumerator_Stand; DropBow calls ArcheryEnd
    /// only if it is still set after its waits.
    /// </summary>
    private bool isOpenArcheryEnd = false;

    private bool log = true;
    /// <summary>
    /// Name of the state coroutine to run next. It must match a method name exactly, because
    /// StartCoroutine(string) looks the method up by name.
    /// </summary>
    private string locoState = "IEnumerator_Stand";
    private ChooseAnimation mChooseAnimation = new ChooseAnimation();
    /// <summary>
    /// Last random offset for each slot id, scaled by 50; both ArrowFly overloads write it.
    /// </summary>
    public Dictionary<int, Vector3> mVector3Ram = new Dictionary<int, Vector3>();

    static Action<GameObject> ud;
    static Action<GameObject> ue;
    static Action<GameObject> uf;
    static Action<GameObject> ug;

    // Use this for initialization
    void Start()
    {
        mcloseobj.ForEach(x => { x.gameObject.SetActive(false); });
        mopenobj.ForEach(x => { x.gameObject.SetActive(true); });

        anim = PublicFunction.GetComponentByLocalPath<Animation>(gameObject, "Mesh");
        CameraWay1 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "CameraWay1");
        CameraWay2 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "CameraWay2");
        MainCamera = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Main Camera");
        mSG_Env_PvP_Arrow = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "SG_Env_PvP_Arrow");

        StartCoroutine(ChooseCardSceneCoroutine());
    }

    void Update()
    {
        // Setting testbtn fires one shot on the next frame with the current IsCombo and GiftList
        // and no end callback.
        if (testbtn)
        {
            testbtn = false;
            DoActionArchery(IsCombo, GiftList, null);
        }

    }

    /// <summary>
    /// Starts a shot without a gift list. The combo states index GiftList up to ComboNum-1, so the
    /// list must already hold that many entries.
    /// </summary>
    public void DoActionArchery(bool combo, int Num)
    {
        IsCombo = combo;
        ComboNum = Num;
        if (combo)
        {
            locoState = "IEnumerator_DrewBow";
        }
        else
        {
            // Clearing Archery1bol lets IEnumerator_Archery1 fire its arrow again.
            Archery1bol = false;
            locoState = "IEnumerator_Archery1";
        }
    }

    /// <summary>
    /// Repeats Start's setup and starts another driver coroutine.
    /// </summary>
    public void InitData()
    {
        mcloseobj.ForEach(x => { x.gameObject.SetActive(false); });
        mopenobj.ForEach(x => { x.gameObject.SetActive(true); });
        anim = PublicFunction.GetComponentByLocalPath<Animation>(gameObject, "Mesh");
        CameraWay1 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "CameraWay1");
        CameraWay2 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "CameraWay2");
        MainCamera = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Main Camera");
        mSG_Env_PvP_Arrow = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "SG_Env_PvP_Arrow");
        StartCoroutine(ChooseCardSceneCoroutine());
    }
    public void DoActionArchery(bool combo, List<SanGuo.Protocol.TExtGiftRwd> list, UIEventListener.VoidDelegate End)
    {
        IsCombo = combo;
        // ComboNum follows the list length, so a combo of n gifts fires n arrows.
        ComboNum = list.Count;
        GiftList = list;
        ArcheryEnd = End;
        if (combo)
        {
            locoState = "IEnumerator_DrewBow";
        }
        else
        {
            Archery1bol = false;
            locoState = "IEnumerator_Archery1";
        }
    }

    public void ClearArchery()
    {
        GameObject obj = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "target").gameObject; ;
        // Removes the fired arrows only when exactly five sit under target; ClearAllArchery
        // removes them at any count.
        if (obj.transform.childCount == 5)
        {
            PublicFunction.DestoryTargeAllChildren(PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "target").gameObject);
        }
    }


    public void ClearAllArchery()
    {
        GameObject obj = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "target").gameObject; ;
        PublicFunction.DestoryTargeAllChildren(PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "target").gameObject);

    }

    IEnumerator ChooseCardSceneCoroutine()
    {
        while (Application.isPlaying)
        {
            // Waits for the named state to finish before reading locoState again, so a state
            // change takes effect when the running state returns.
            yield return StartCoroutine(locoState);
        }
    }

    IEnumerator IEnumerator_Stand()
    {
        // Every state first waits frame by frame until the Mesh Animation has been found.
        do
        {
            yield return new WaitForSeconds(0);
        } while (anim == null);
        // Cross-fades to idle only when the mesh is not already idling, and doing so clears
        // isOpenArcheryEnd.
        if (AnimationStatename() != mChooseAnimation.Stand)
        {
            isOpenArcheryEnd = false;
            anim.CrossFade(mChooseAnimation.Stand);
        }
        yield return new WaitForSeconds(0);
    }
    IEnumerator IEnumerator_DrewBow()
    {
        do
        {
            yield return new WaitForSeconds(0);
        } while (anim == null);

        do
        {
            if (AnimationStatename() != mChooseAnimation.DrewBow)
            {
                anim.CrossFade(mChooseAnimation.DrewBow);
                // A negative angle turns the mesh and moves the camera to CameraWay2.
                DoTweenRotation(-80f);
            }
            yield return new WaitForSeconds(0);
        } while (AnimationStillPlaying(mChooseAnimation.DrewBow));
        // Drawing is done, so the combo arrows start at GiftList index 0.
        HasArchery2Num = 0;
        locoState = "IEnumerator_Archery2";
        yield return null;
    }
    IEnumerator IEnumerator_Archery1()
    {
        do
        {
            yield return new WaitForSeconds(0);
        } while (anim == null);
        do
        {
            // Archery1bol keeps this block to one pass per shot, even on frames where the
            // cross-fade has not yet made Archery1 the playing clip.
            if (AnimationStatename() != mChooseAnimation.Archery1 && Archery1bol == false)
            {
                Archery1bol = true;
                

                DoTweenRotation(-80f);

                anim.CrossFade(mChooseAnimation.Archery1);
                
                // With no gifts, the arrow hits a random target from 1 to 8 (Random.Range excludes
                // the int upper bound) after 0.2 s. Otherwise it hits the first gift's slot after
                // 0.6 s, since ArrowFly adds 0.2 s.
                if(GiftList.Count == 0)
                {
                    StartCoroutine(ArrowFly(UnityEngine.Random.Range(1, 9), 0f));
                }
                else
                {
                    StartCoroutine(ArrowFly((int)GiftList[0].slotid, 0.4f)); 
                }
            }
            yield return new WaitForSeconds(0);
        } while (AnimationStillPlaying(mChooseAnimation.Archery1));
        // Turns back (a positive angle sends the camera to CameraWay1) and waits for the 0.5 s
        // tweens, then reports the end once and returns to idle.
        DoTweenRotation(60f);

        yield return new WaitForSeconds(0.5f);
        if (ArcheryEnd != null)
        {
            ArcheryEnd(null);
        }
        ArcheryEnd = null;
        locoState = "IEnumerator_Stand";
        Archery1bol = false;

        yield return null;
    }
    IEnumerator IEnumerator_Archery2()
    {
        do
        {
            yield return new WaitForSeconds(0);
        } while (anim == null);
        // A one-arrow combo goes straight to Archery2Last, which fires GiftList[0].
        int spe = ComboNum;
        if (spe <= 1)
        {
            locoState = "IEnumerator_Archery2Last";
            yield break;
        }
        do
        {
            if (AnimationStatename() != mChooseAnimation.Archery2)
            {
                Archery2sbol = false;
                StartCoroutine(ArrowFly((int)GiftList[HasArchery2Num].slotid, -0.1f));

                anim.Play(mChooseAnimation.Archery2);
                // Playback speed grows with the combo size, e.g. 4 gifts give 4 * 0.5 = 2x.
                anim[mChooseAnimation.Archery2].speed = spe * 0.5f / 1f;
            }
            yield return new WaitForSeconds(0);
        } while (AnimationStillPlaying(mChooseAnimation.Archery2));
        if (Archery2sbol == false)
        {
            // Each pass returns and the driver restarts it while locoState stays Archery2, firing
            // the next index. With ComboNum 4, the passes fire indexes 0, 1 and 2, the switch
            // happens when HasArchery2Num reaches 2, and Archery2Last fires index 3.
            if (HasArchery2Num >= ComboNum - 2)
            {
                Archery2sbol = true;
                locoState = "IEnumerator_Archery2Last";
                yield return null;
            }
            else
            {
                HasArchery2Num++;
                Archery2sbol = true;
                yield return new WaitForSeconds(0);
            }
        }
        else
        {
            yield return new WaitForSeconds(0);
        }
    }
    IEnumerator IEnumerator_Archery2Last()
    {
        do
        {
            yield return new WaitForSeconds(0);
        } while (anim == null);
        do
        {
            if (AnimationStatename() != mChooseAnimation.Archery3)
            {
                Archery2sbol = false;

                // The final arrow goes to the last gift, index ComboNum-1, after 0.2 s.
                StartCoroutine(ArrowFly((int)GiftList[ComboNum-1].slotid, 0.0f));
                anim.Play(mChooseAnimation.Archery3);
                anim[mChooseAnimation.Archery3].speed = 1f;
            }
            yield return new WaitForSeconds(0);
        } while (AnimationStillPlaying(mChooseAnimation.Archery3));
        locoState = "IEnumerator_DropBow";
        yield return null;
    }
    IEnumerator IEnumerator_DropBow()
    {
        do
        {
            yield return new WaitForSeconds(0);
        } while (anim == null);
        do
        {
            if (AnimationStatename() != mChooseAnimation.DropBow)
            {
                anim.CrossFade(mChooseAnimation.DropBow);
                // Queues idle to play as soon as the drop clip ends.
                anim.PlayQueued(mChooseAnimation.Stand);

                isOpenArcheryEnd = true;
            }
            yield return new WaitForSeconds(0);
        } while (AnimationStillPlaying(mChooseAnimation.DropBow));


        // Waits 0.5 s, turns back over 0.5 s, then calls ArcheryEnd once if isOpenArcheryEnd is
        // still set.
        yield return new WaitForSeconds(0.5f);

        DoTweenRotation(60f);
        yield return new WaitForSeconds(0.5f);
        if (isOpenArcheryEnd)
        {
            isOpenArcheryEnd = false;
            if (ArcheryEnd != null)
            {
                ArcheryEnd(null);
            }
            ArcheryEnd = null;
        }
        locoState = "IEnumerator_Stand";
        yield return null;
    }
    /// <summary>
    /// Adds a temporary TweenRotation that turns the mesh from its current angles to y = flo over
    /// 0.5 s. The curve starts at slope 2 and flattens to 0, so the turn starts fast and eases in.
    /// Destroying it after 0.6 s removes it once the tween has finished.
    /// </summary>
    void DoTweenRotation(float flo)
    {
        TweenRotation tr = anim.transform.gameObject.AddComponent<TweenRotation>();//动态添加一个tween控件

        Keyframe[] ks = new Keyframe[2];
        ks[0] = new Keyframe(0, 0);
        ks[0].inTangent = 2;
        ks[0].outTangent = 2;

        ks[1] = new Keyframe(1, 1);
        ks[1].inTangent = 0;
        ks[1].outTangent = 0;


        tr.animationCurve = new AnimationCurve(ks);//设定动画曲线   
        tr.from = anim.transform.localEulerAngles;//设置初始旋转位置，如果不定义位置以此组件已有的值为准
        tr.to = new Vector3(0, flo, 0);

        tr.duration = 0.5f;
        tr.delay = 0.0f;
        tr.ignoreTimeScale = false;
        Destroy(tr, 0.6f);


        // Negative angles (aiming) pick CameraWay2; all others pick CameraWay1.
        setCamPos(flo < 0);
    }

    /// <summary>
    /// Returns the first clip that is playing, or null when none is; the states treat null as
    /// differing from every clip name and start their clip.
    /// </summary>
    public string AnimationStatename()
    {
        foreach (AnimationState state in anim.animation)
        {
            if (anim.animation.IsPlaying(state.name))
            {
                return state.name;
            }
        }
        return null;
    }

    bool AnimationStillPlaying(string animationName)
    {
        // A clip counts as finished once its normalizedTime reaches 1, even if IsPlaying still
        // reports it.
        return anim.IsPlaying(animationName) && anim[animationName].normalizedTime < 1;
    }

    void setCamPos(bool isEnl)
    {
        // Removes any running tween at once, so the new one is the only one driving the camera;
        // DestroyImmediate takes effect before AddComponent, while Destroy waits for the end of
        // the frame.
        if (MainCamera.GetComponent<TweenPosition>() != null)
        {
            DestroyImmediate(MainCamera.GetComponent<TweenPosition>());
        }
        //创建并挂接TweenPosition组件
        TweenPosition tp = MainCamera.gameObject.AddComponent<TweenPosition>();
        tp.from = MainCamera.transform.localPosition;
        if (isEnl)
        {
            tp.to = CameraWay2.transform.localPosition;
        }
        else
        {
            tp.to = CameraWay1.transform.localPosition;
        }

        tp.duration = 0.5f;
        tp.delay = 0.0f;
        tp.ignoreTimeScale = false;
        tp = null;

        if (MainCamera.GetComponent<TweenRotation>() != null)
        {
            DestroyImmediate(MainCamera.GetComponent<TweenRotation>());
        }

        //创建并挂接TweenRotation组件
        TweenRotation tr = MainCamera.gameObject.AddComponent<TweenRotation>();
        tr.from = MainCamera.transform.localEulerAngles;
        if (isEnl)
        {
            tr.to = CameraWay2.transform.localEulerAngles;
        }
        else
        {
            tr.to = CameraWay1.transform.localEulerAngles;
        }
        tr.duration = 0.5f;
        tr.delay = 0.0f;
        tr.ignoreTimeScale = false;
        tr = null;
    }

    IEnumerator ArrowFly(int id, float time)
    {
        // Every shot waits at least 0.2 s: the callers' delays of 0, 0.4, -0.1 and 0 become 0.2,
        // 0.6, 0.1 and 0.2 s.
        time += 0.2f;
        yield return new WaitForSeconds(time);
        // The target is the child whose name is the id, e.g. id 3 looks up the child named "3".
        Transform flyto = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, id.ToString());

        GameObject tempcoin = (GameObject)Instantiate(mSG_Env_PvP_Arrow.gameObject, mSG_Env_PvP_Arrow.localPosition, Quaternion.identity);
        tempcoin.transform.parent = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "target");
        tempcoin.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        Vector3 ran;
        // Slots 5 and up get a tighter random spread (y within 0.1, z within 0.08) than lower
        // slots (within 0.2 on both).
        if (id >= 5)
        {
            ran = new Vector3(0, UnityEngine.Random.Range(-0.1f, 0.1f), UnityEngine.Random.Range(-0.08f, 0.08f));
        }
        else
        {
            ran = new Vector3(0, UnityEngine.Random.Range(-0.2f, 0.2f), UnityEngine.Random.Range(-0.2f, 0.2f));
        }
        // Scaled copy of the offset, e.g. y = 0.1 is stored as 5.
        mVector3Ram[id] = new Vector3(ran.x * 50, ran.y * 50, ran.z * 50);


        tempcoin.GetComponent<TweenPosition>().from = mSG_Env_PvP_Arrow.localPosition;
        tempcoin.GetComponent<TweenPosition>().to = flyto.localPosition + ran;
        TweenRotation _tweenRotation = tempcoin.GetComponent<TweenRotation>();

        _tweenRotation.from = mSG_Env_PvP_Arrow.localEulerAngles;
        _tweenRotation.to = flyto.localEulerAngles;

        // Shifts each Euler component of 180 or more down by 360, so the tween takes the short
        // way. For example, 350 to 10 becomes -10 to 10, a 20 degree turn instead of 340.
        if (_tweenRotation.from.x >= 180f)
        {
            _tweenRotation.from -= new Vector3(360f, 0, 0);
        }

        if (_tweenRotation.from.y >= 180f)
        {
            _tweenRotation.from -= new Vector3(0, 360f, 0);
        }

        if (_tweenRotation.from.z >= 180f)
        {
            _tweenRotation.from -= new Vector3(0, 0, 360f);
        }

        if (_tweenRotation.to.x >= 180f)
        {
            _tweenRotation.to -= new Vector3(360f, 0, 0);
        }

        if (_tweenRotation.to.y >= 180f)
        {
            _tweenRotation.to -= new Vector3(0, 360f, 0);
        }

        if (_tweenRotation.to.z >= 180f)
        {
            _tweenRotation.to -= new Vector3(0, 0, 360f);
        }
        tempcoin.SetActive(true);
    }

    /// <summary>
    /// Places an arrow straight at its final position, rotation and scale with no delay, using the
    /// same target lookup and random offset as the coroutine version.
    /// </summary>
    public void ArrowFly(int id)
    {
        Transform flyto = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, id.ToString());
        GameObject tempcoin = (GameObject)Instantiate(mSG_Env_PvP_Arrow.gameObject, mSG_Env_PvP_Arrow.localPosition, Quaternion.identity);
        tempcoin.transform.parent = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "target");
        Vector3 ran;
        if (id >= 5)
        {
            ran = new Vector3(0, UnityEngine.Random.Range(-0.1f, 0.1f), UnityEngine.Random.Range(-0.08f, 0.08f));
        }
        else
        {
            ran = new Vector3(0, UnityEngine.Random.Range(-0.2f, 0.2f), UnityEngine.Random.Range(-0.2f, 0.2f));
        }
        mVector3Ram[id] = new Vector3(ran.x * 50, ran.y * 50, ran.z * 50);
        tempcoin.GetComponent<TweenRotation>().to = flyto.localEulerAngles;
        tempcoin.GetComponent<TweenPosition>().to = flyto.localPosition + ran;
        tempcoin.transform.localScale = tempcoin.GetComponent<TweenScale>().to;
        tempcoin.transform.localPosition = tempcoin.GetComponent<TweenPosition>().to;
        tempcoin.transform.localEulerAngles = tempcoin.GetComponent<TweenRotation>().to;
        tempcoin.SetActive(true);
    }
}
