/*
 * Runs a small pop-out menu of three buttons around a resource entry, animating them open and
 * closed and forwarding choices to a window component found higher in the hierarchy. Start
 * attaches one click handler to every collider under this object and caches the buttons, the
 * background, the name label and that window component, so it must run before any click arrives.
 * DealClickUIButton picks a branch by the clicked object's name, updates the window's selected
 * index or sends actions to it, and calls OpenMove to tween the buttons. When a button finishes
 * opening, its tween calls back into the method named after the button, which makes it clickable
 * again.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;

public class MoveTest : MonoBehaviour
{
    private HRSceneCampResWndComponent mHRSceneCampResWndComponent;
    private UILabel labname;
    private GameObject mBtnBg;
    private GameObject mBtn1;
    private GameObject mBtn2;
    private GameObject mBtn3;

    void Start()
    {
        // The true argument includes inactive children, so buttons hidden at startup also get the
        // handler; onClick is assigned rather than added to, which replaces any earlier handler on
        // those objects.
        BoxCollider[] arrays = gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider item in arrays)
        {
            UIEventListener listener = UIEventListener.Get(item.gameObject);
            listener.onClick = DealClickUIButton;
        }

        // The name label is looked up under the parent, not under this object.
        labname = PublicFunction.GetComponentByLocalPath<UILabel>(transform.parent.gameObject, "Name");

        mBtnBg = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "BtnBg").gameObject;
        mBtn1 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Btn1").gameObject;
        mBtn2 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Btn2").gameObject;
        mBtn3 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Btn3").gameObject;
        // Found by climbing exactly four parents, so it depends on the depth of the window
        // hierarchy.
        mHRSceneCampResWndComponent = transform.parent.parent.parent.parent.gameObject.GetComponent<HRSceneCampResWndComponent>(); 

    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Only the five names below do anything; any other clicked collider falls through silently.
    /// </summary>
    public void DealClickUIButton(GameObject clickBtn)
    {
        if (clickBtn.name.Equals("BtnOpen"))
        {
            Game.GetAudioManager().PlayUIAudio(700029);
            // The entry's index is read from the clicked button's grandparent's name, which must
            // be all digits or uint.Parse throws; a grandparent named "3" selects 3.
            mHRSceneCampResWndComponent.mMainResSignNow = uint.Parse(clickBtn.transform.parent.parent.name);


            // The info button is hidden while the menu is open and shown again by every closing
            // branch.
            GameObject mBtnInfo = PublicFunction.GetComponentByLocalPath<Transform>(transform.parent.gameObject, "BtnInfo").gameObject;
            mBtnInfo.SetActive(false);

            mBtnBg.gameObject.SetActive(true);
            // Passing false opens the menu: Btn2 moves to (-55,-70) and Btn3 to (55,-70) with no
            // delay, and each one's finish callback re-enables its collider.
            OpenMove(mBtn2, new Vector3(-55, -70, 0), 0, false);
            OpenMove(mBtn3, new Vector3(55, -70, 0), 0, false);

            labname.gameObject.SetActive(true);

            // Called after the index is stored, so the panel that holds the label is filled for
            // the newly selected entry.
            mHRSceneCampResWndComponent.SetInfoData(labname.transform.parent.gameObject, mHRSceneCampResWndComponent.mMainResSignNow);
        }
        else if (clickBtn.name.Equals("BtnBg"))
        {
            Game.GetAudioManager().PlayUIAudio(1002);
            GameObject mBtnInfo = PublicFunction.GetComponentByLocalPath<Transform>(transform.parent.gameObject, "BtnInfo").gameObject;
            mBtnInfo.SetActive(true);

            mBtnBg.gameObject.SetActive(false);
            // Passing true closes the menu: the buttons go back to (±55,-50) and shrink to near
            // zero, and no finish callback is set, so their colliders stay off until the next
            // open.
            OpenMove(mBtn2, new Vector3(-55, -50, 0), 0, true);
            OpenMove(mBtn3, new Vector3(55, -50, 0), 0, true);

            labname.gameObject.SetActive(false);
        }
        else if (clickBtn.name.Equals("Btn1"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            // Btn1 collapses all three buttons to the origin with staggered delays: Btn2 at once,
            // Btn3 after 0.05 s, Btn1 after 0.4 s.
            mHRSceneCampResWndComponent.ClickBtnCollectvoid(1);


            GameObject mBtnInfo = PublicFunction.GetComponentByLocalPath<Transform>(transform.parent.gameObject, "BtnInfo").gameObject;
            mBtnInfo.SetActive(true);

            mBtnBg.gameObject.SetActive(false);
            OpenMove(mBtn1, new Vector3(0, 0, 0), 0.4f, true);
            OpenMove(mBtn2, new Vector3(0, 0, 0), 0, true);
            OpenMove(mBtn3, new Vector3(0, 0, 0), 0.05f, true);
        }
        else if (clickBtn.name.Equals("Btn2"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            mHRSceneCampResWndComponent.ClickBtnCollectvoid(2);

            GameObject mBtnInfo = PublicFunction.GetComponentByLocalPath<Transform>(transform.parent.gameObject, "BtnInfo").gameObject;
            mBtnInfo.SetActive(true);

            mBtnBg.gameObject.SetActive(false);
            OpenMove(mBtn2, new Vector3(-55, -50, 0), 0, true);
            OpenMove(mBtn3, new Vector3(55, -50, 0), 0, true);

            labname.gameObject.SetActive(false);
        }
        else if (clickBtn.name.Equals("Btn3"))
        {
            //布阵按钮
            Game.GetAudioManager().PlayUIAudio(1001);
            // The index is read again from this button's grandparent; values 1 to 5 each send the
            // matching formation request and open the window with that formation type.
            mHRSceneCampResWndComponent.mMainResSignNow = uint.Parse(clickBtn.transform.parent.parent.name);

            if (mHRSceneCampResWndComponent.mMainResSignNow == 1)
            {
                EmbattleProxy.SendHeroMatrixForm(EmbattleProxy.EmbattleType.kArenaFormId1);

                EmbattleSceneWnd.OpenEmbattleData data = new EmbattleSceneWnd.OpenEmbattleData();
                data.embattleType = EmbattleProxy.EmbattleType.kArenaFormId1;
                Game.GetUIManager().OpenWnd(EmbattleSceneWnd.NAME, true, true, data, EUILayer.MaxLayer);
            }
            if (mHRSceneCampResWndComponent.mMainResSignNow == 2)
            {
                EmbattleProxy.SendHeroMatrixForm(EmbattleProxy.EmbattleType.kArenaFormId2);
                EmbattleSceneWnd.OpenEmbattleData data = new EmbattleSceneWnd.OpenEmbattleData();
                data.embattleType = EmbattleProxy.EmbattleType.kArenaFormId2;
                Game.GetUIManager().OpenWnd(EmbattleSceneWnd.NAME, true, true, data, EUILayer.MaxLayer);
            }
            if (mHRSceneCampResWndComponent.mMainResSignNow == 3)
            {
                EmbattleProxy.SendHeroMatrixForm(EmbattleProxy.EmbattleType.kArenaFormId3);
                EmbattleSceneWnd.OpenEmbattleData data = new EmbattleSceneWnd.OpenEmbattleData();
                data.embattleType = EmbattleProxy.EmbattleType.kArenaFormId3;
                Game.GetUIManager().OpenWnd(EmbattleSceneWnd.NAME, true, true, data, EUILayer.MaxLayer);
            }

            if (mHRSceneCampResWndComponent.mMainResSignNow == 4)
            {
                EmbattleProxy.SendHeroMatrixForm(EmbattleProxy.EmbattleType.kArenaFormId4);
                EmbattleSceneWnd.OpenEmbattleData data = new EmbattleSceneWnd.OpenEmbattleData();
                data.embattleType = EmbattleProxy.EmbattleType.kArenaFormId4;
                Game.GetUIManager().OpenWnd(EmbattleSceneWnd.NAME, true, true, data, EUILayer.MaxLayer);
            }

            if (mHRSceneCampResWndComponent.mMainResSignNow == 5)
            {
                EmbattleProxy.SendHeroMatrixForm(EmbattleProxy.EmbattleType.kArenaFormId5);
                EmbattleSceneWnd.OpenEmbattleData data = new EmbattleSceneWnd.OpenEmbattleData();
                data.embattleType = EmbattleProxy.EmbattleType.kArenaFormId5;
                Game.GetUIManager().OpenWnd(EmbattleSceneWnd.NAME, true, true, data, EUILayer.MaxLayer);
            }
            // This runs after the checks above whatever the index, opening the window again with
            // null data; for an index outside 1..5 it is the only open.
            Game.GetUIManager().OpenWnd(EmbattleSceneWnd.NAME, true, true, null, EUILayer.MaxLayer);



            GameObject mBtnInfo = PublicFunction.GetComponentByLocalPath<Transform>(transform.parent.gameObject, "BtnInfo").gameObject;
            mBtnInfo.SetActive(true);

            mBtnBg.gameObject.SetActive(false);
            OpenMove(mBtn2, new Vector3(-55, -50, 0), 0, true);
            OpenMove(mBtn3, new Vector3(55, -50, 0), 0, true);


            labname.gameObject.SetActive(false);

        }
    }


    /// <summary>
    /// 点击弹出层后做的处理
    /// </summary>
    private void OpenMove(GameObject arrowsSpr, Vector3 vector, float flo, bool bol)
    {


        // The press-scale effect and the collider are removed before the tween so the button
        // cannot be pressed or scaled mid-move; MakeBtnScale restores both.
        if (arrowsSpr.GetComponent<UIButtonScale>() != null)
        {
            Destroy(arrowsSpr.gameObject.GetComponent<UIButtonScale>());
        }

        //设置buttoncollider
        arrowsSpr.GetComponent<BoxCollider>().enabled = false;
        // Both curves run from 0 to 1: for opening the slope is 0 at the start and 2 at the end,
        // so it starts slow and speeds up; for closing it is the reverse and eases out.
        Keyframe[] k1 = new Keyframe[2];
        if (!bol)
        {
            k1[0] = new Keyframe(0, 0);
            k1[0].inTangent = 0;
            k1[0].outTangent = 0;

            k1[1] = new Keyframe(1, 1);
            k1[1].inTangent = 2;
            k1[1].outTangent = 2;
        }
        else
        {
            k1[0] = new Keyframe(0, 0);
            k1[0].inTangent = 2;
            k1[0].outTangent = 2;

            k1[1] = new Keyframe(1, 1);
            k1[1].inTangent = 0;
            k1[1].outTangent = 0;
        }

        TweenPosition _TweenPosition;
        // Any old tween is destroyed and a fresh one is added, so settings from an earlier
        // animation do not carry over.
        if (arrowsSpr.GetComponent<TweenPosition>() == null)
        {
            _TweenPosition = arrowsSpr.gameObject.AddComponent<TweenPosition>();
        }
        else
        {
            Destroy(arrowsSpr.gameObject.GetComponent<TweenPosition>());
            _TweenPosition = arrowsSpr.gameObject.AddComponent<TweenPosition>();
        }
        _TweenPosition.animationCurve = new AnimationCurve(k1);
        // Starting from the current position lets a new move take over smoothly from wherever an
        // interrupted one stopped.
        _TweenPosition.from = new Vector3(arrowsSpr.transform.localPosition.x, arrowsSpr.transform.localPosition.y, arrowsSpr.transform.localPosition.z);
        _TweenPosition.to = vector;
        // Position takes 0.1 s and scale 0.2 s, both after the same delay.
        _TweenPosition.duration = 0.1f;
        _TweenPosition.delay = flo;
        _TweenPosition.ignoreTimeScale = false;

        //缩放动画
        TweenScale _TweenSca;
        if (arrowsSpr.GetComponent<TweenScale>() == null)
        {
            _TweenSca = arrowsSpr.gameObject.AddComponent<TweenScale>();
        }
        else
        {
            Destroy(arrowsSpr.gameObject.GetComponent<TweenScale>());
            _TweenSca = arrowsSpr.gameObject.AddComponent<TweenScale>();
        }
        // This curve overshoots, reaching 1.2 at 79% of the time before settling at 1, which gives
        // the opening buttons a pop; closing uses the simpler k1.
        Keyframe[] k2 = new Keyframe[3];
        k2[0] = new Keyframe(0, 0);
        k2[0].inTangent = 0;
        k2[0].outTangent = 1;

        k2[1] = new Keyframe(0.79f, 1.2f);
        k2[1].inTangent = 0.2f;
        k2[1].outTangent = 0.2f;

        k2[2] = new Keyframe(1, 1);
        k2[2].inTangent = -3.5f;
        k2[2].outTangent = -3.5f;

        if (!bol)
        {
            _TweenSca.animationCurve = new AnimationCurve(k2);
        }
        else
        {
            _TweenSca.animationCurve = new AnimationCurve(k1);
        }
        _TweenSca.from = new Vector3(arrowsSpr.transform.localScale.x, arrowsSpr.transform.localScale.y, arrowsSpr.transform.localScale.z);
        // A button left at 0.0001 by a previous close would otherwise grow from almost nothing;
        // below 0.1 the grow starts at 0.5 instead.
        if (arrowsSpr.transform.localScale.x <= 0.1f)
        {
            _TweenSca.from = new Vector3(0.5f, 0.5f, 0.5f);
        }
        if (!bol)
        {
            _TweenSca.to = new Vector3(1f, 1f, 1f);
        }
        else
        {
            _TweenSca.to = new Vector3(0.0001f, 0.0001f, 0.0001f);
        }
        _TweenSca.duration = 0.2f;
        _TweenSca.delay = flo;
        _TweenSca.ignoreTimeScale = false;

        // The delegate calls the method on this component whose name equals the button's object
        // name, so the objects must be named Btn1, Btn2 and Btn3 to reach the methods below.
        EventDelegate _EventDelegate = new EventDelegate();
        _EventDelegate.target = this;
        _EventDelegate.methodName = arrowsSpr.name;
        if (!bol)
        {
            _TweenPosition.onFinished.Add(_EventDelegate);
        }
        else
        {
            // The tween was just created, so clearing leaves it with no finish callback on close.
            _TweenPosition.onFinished.Clear();
        }
    }
    void Btn1()
    {
        MakeBtnScale(mBtn1);
    }
    void Btn2()
    {
        MakeBtnScale(mBtn2);
    }
    void Btn3()
    {
        MakeBtnScale(mBtn3);
    }
    /// <summary>
    /// Re-enables clicks and adds a new press effect (unchanged on hover, 0.9 when pressed);
    /// OpenMove removes it before the next tween, so one never piles on another.
    /// </summary>
    void MakeBtnScale(GameObject obj)
    {
        //设置buttoncollider
        obj.GetComponent<BoxCollider>().enabled = true;
        UIButtonScale _UIButtonScale = obj.AddComponent<UIButtonScale>();
        _UIButtonScale.hover = Vector3.one;
        _UIButtonScale.pressed = new Vector3(0.9f, 0.9f, 0.9f);
    }
}
