/*
 * Drives a mount skin preview: a rotatable 3D model with a shadow, a scrollable list of skin icons
 * with lock marks, and an unlock hint. SetMountPreviewData builds the list and loads the first
 * model. Clicking an icon swaps tid, reloads the model and refreshes the list, while selectTid,
 * the skin that will be requested, changes only on return. Pressing and dragging on the right area
 * sets spin state that Update turns into rotation every frame. Returning, by button or through the
 * registered key callback, sends the skin change request and pops that callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SanGuo.DB;
using SanGuo.Common;

public class UI_MountPreviewWnd : MonoBehaviour {
    public UILabel name;
    public UISprite[] stars;
    public GameObject lift;
    public GameObject right;
    public UITexture bg;
    GameObject mountModel;
    GameObject shadowModel;
    public Transform modelPar;

    public UILabel clearCondition;
    public GameObject returnBtn;

    /// <summary>
    /// lastInterval is set once in Start, so the gate in Update only delays rotation for the first
    /// half second after start.
    /// </summary>
    private double lastInterval;
    private float updateInterval = 0.5f;

    public PUIWrapContent wrapCont;
    List<Skin> sortMounts = new List<Skin>();
    int tid;
    void Start()
    {
        UIEventListener.Get(right).onPress = OnPress;
        UIEventListener.Get(right).onDrag = OnDrag;
        UIEventListener.Get(right).onClick = OnClick;

        lastInterval = Time.realtimeSinceStartup;
        UIEventListener.Get(returnBtn).onClick = MSGReturn;
        // Pushed here and popped in MSGReturn, so each return through either path removes one
        // callback.
        Game.Instance().PushKeyPressedCallBack(delegate()
        {
            this.MSGReturn(null);
        });
    }

    void MSGReturn(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(700007);
        PlayerProxy pp = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // A skin with an unlock rule replaces selectTid only if the player meets it. Rule id 1
        // compares player level and any other id compares vip level, each against Open[0].count.
        // Otherwise selectTid keeps the last value that was set, initially the tid passed to
        // SetMountPreviewData.
        if (SanGuo.DB.DBStore.instance.getSkin(tid).Open.Count != 0)
        {
            if (SanGuo.DB.DBStore.instance.getSkin(tid).Open[0].id == 1)
            {
                if (pp.level >= SanGuo.DB.DBStore.instance.getSkin(tid).Open[0].count)
                {
                    selectTid = tid;
                }

            }
            else
            {
                if (pp.vipLevel >= SanGuo.DB.DBStore.instance.getSkin(tid).Open[0].count)
                {
                    selectTid = tid;
                }
            }
        }
        else
        {
            selectTid = tid;
        }
        MountProxy.SendReqChangeSkin(selectTid);
        Game.Instance().PopKeyPressedCallBack();
    }

    /// <summary>
    /// Follows the press state; moveBl, moveSum and spinROL keep the last drag until a release or a
    /// small drag clears moveBl.
    /// </summary>
    bool isSpin;


    bool moveBl;
    bool spinROL;
    float moveSum;

    void OnPress(GameObject go, bool isPressed)
    {
        isSpin = isPressed;
        if (!isPressed)
        {
            moveBl = false;
        }
    }

    void OnClick(GameObject go)
    {
        // Plays Choose only when a model exists, the clip exists and it is not already playing.
        // The pending revert is cancelled so an earlier timer cannot cut the new clip short, then
        // rescheduled for the clip length. The skin sound plays only if its sound entry exists.
        if (mountModel != null && !mountModel.transform.FindChild("Mesh").GetComponent<Animation>().IsPlaying("Choose") && mountModel.transform.FindChild("Mesh").GetComponent<Animation>().GetClip("Choose") != null)
        {
            CancelInvoke("CutAnimation");
            mountModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Choose");
            float time = mountModel.transform.FindChild("Mesh").GetComponent<Animation>().GetClip("Choose").length;
            Invoke("CutAnimation", time);
            Skin skin = SanGuo.DB.DBStore.instance.getSkin(tid);
            if (skin != null)
            {
                if (SanGuo.DB.DBStore.instance.getSound(skin.ModelSoundID) != null)
                {
                    Game.GetAudioManager().PlayUIAudio(skin.ModelSoundID,skin.Delay);
                }
            }
        }
    }

    void CutAnimation()
    {
        if (mountModel != null)
        {
            mountModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Idle");
        }
    }

    /// <summary>
    /// Drags within one unit either way stop spinning. Example: delta.x 10 sets moveSum 5 and
    /// spinROL true, so Update turns modelPar 5 degrees about Y in the negative direction every
    /// frame until release.
    /// </summary>
    void OnDrag(GameObject go, Vector2 delta)
    {
        if (delta.x > 1)
        {
            spinROL = true;
            moveBl = true;
            moveSum = Mathf.Abs(delta.x) * 0.5f;
        }
        else if (delta.x < -1)
        {
            spinROL = false;
            moveBl = true;
            moveSum = Mathf.Abs(delta.x) * 0.5f;
        }
        else
        {
            moveBl = false;
        }
    }

    /// <summary>
    /// Rotation is applied per frame rather than per drag event, so a held press keeps turning at
    /// the last drag speed.
    /// </summary>
    void Update()
    {
        float time = Time.realtimeSinceStartup;
        if (time > lastInterval + updateInterval)
        {
            if (!isSpin)
            {
                return;
            }
            if (!moveBl)
            {
                return;
            }
            if (modelPar != null)
            {
                if (spinROL)
                {
                    modelPar.transform.Rotate(0, -moveSum, 0);
                }
                else
                {
                    modelPar.transform.Rotate(0, moveSum, 0);
                }
            }
        }
    }


    int direction = -1;

    /// <summary>
    /// direction becomes 1 for rightward and 2 for leftward movement; a zero delta leaves it
    /// unchanged.
    /// </summary>
    void ChangeMount(GameObject go, Vector2 delta)
    {
        if (delta.x > 0)
        {
            direction = 1;
        }
        if (delta.x < 0)
        {
            direction = 2;
        }
    }
    int selectTid;
    public void SetMountPreviewData(int tid)
    {
        // Copies the table's skins and drops the first entry; list slots and currentIndex refer to
        // positions in sortMounts.
        sortMounts = new List<Skin>(SanGuo.DB.DBStore.instance.SkinDic().Values);
        sortMounts.RemoveAt(0);
        selectTid = tid;
        this.tid = tid;
        Skin skin = DBStore.instance.getSkin(tid);
        // Both loads finish in callbacks; SetMountModel reads tid when it runs, to position the
        // model.
        Game.GetResourceManager().LoadResByKey(skin.Model, SetMountModel);
        Game.GetResourceManager().LoadResByKey("UIModel10001", SetShadowModel);
        // With 0, every star is hidden.
        SetStar(0);
        SetName(skin.Language);
        NewShowMountIcon(sortMounts);
        ClearCondition(skin);
    }

    /// <summary>
    /// The hint uses the same Open rule as MSGReturn: it shows only while the requirement is unmet
    /// and stays hidden when the skin has no rule.
    /// </summary>
    void ClearCondition(Skin skin)
    {
        PlayerProxy pp = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;

        if (skin.Open.Count != 0)
        {
            if (skin.Open[0].id == 1)
            {
                clearCondition.text = Game.GetLanguageByKeyValue("MountsTips100001", skin.Open[0].count);
                if (pp.level >= skin.Open[0].count)
                {
                    clearCondition.gameObject.SetActive(false);
                }
                else
                {
                    clearCondition.gameObject.SetActive(true);
                }
            }
            else
            {
                clearCondition.text = Game.GetLanguageByKeyValue("MountsTips100002", skin.Open[0].count);
                if (pp.vipLevel >= skin.Open[0].count)
                {
                    clearCondition.gameObject.SetActive(false);
                }
                else
                {
                    clearCondition.gameObject.SetActive(true);
                }
            }
        }
        else
        {
            clearCondition.gameObject.SetActive(false);
        }
    }

    int currentIndex;
    void NewShowMountIcon(List<Skin> mounts)
    {
      
        // currentIndex becomes the last position whose ID matches tid, or keeps its old value if
        // none matches.
        for (int i = 0; i < mounts.Count; i++)
        {
            if (mounts[i].ID == tid)
            {
                currentIndex = i;
            }
        }

        // Chooses the first visible slot. Example with 20 skins: index 16 gives 22, which exceeds
        // 20, so first is 12; index 10 gives 16, so first is 10; an index of 6 or below starts at
        // 0.
        int temp = currentIndex + 6;
        wrapCont.maxNum = mounts.Count;
        if (currentIndex > 6)
        {
            
            if (temp > mounts.Count)
            {
                wrapCont.first = mounts.Count - 8;
            }
            else
            {
                wrapCont.first = currentIndex;
            }
        }
        else
        {
            wrapCont.first = 0;
        }
        wrapCont.updateItemCallback = InitHeroData;
        wrapCont.Reset(false);

    }

    /// <summary>
    /// Called by the wrap content for each visible slot; the item name is set to its index so
    /// MSGMountsIcon can parse it back.
    /// </summary>
    void InitHeroData(GameObject item, int index)
    {
        item.name = index.ToString();
        GameObject icon = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Icon").gameObject;
        GameObject select = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Select").gameObject;
        GameObject Lock = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Lock").gameObject;
        GameObject LockBg = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "LockBg").gameObject;

        PlayerProxy pp = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;

        if (sortMounts[index].Open.Count != 0)
        {
            if (sortMounts[index].Open[0].id == 1)
            {
                if (pp.level >= sortMounts[index].Open[0].count)
                {
                    Lock.gameObject.SetActive(false);
                    LockBg.gameObject.SetActive(false);
                }
                else
                {
                    Lock.gameObject.SetActive(true);
                    LockBg.gameObject.SetActive(true);
                }
            }
            else
            {
                if (pp.vipLevel >= sortMounts[index].Open[0].count)
                {
                    Lock.gameObject.SetActive(false);
                    LockBg.gameObject.SetActive(false);
                }
                else
                {
                    Lock.gameObject.SetActive(true);
                    LockBg.gameObject.SetActive(true);
                }
            }
        }
        else
        {
            Lock.gameObject.SetActive(false);
            LockBg.gameObject.SetActive(false);
        }


        if (Game.GetResourceManager().GetIconAtlasByKey(sortMounts[index].Icon) != null)
        {
            icon.GetComponent<UISprite>().atlas = Game.GetResourceManager().GetIconAtlasByKey(sortMounts[index].Icon);
            icon.GetComponent<UISprite>().spriteName = sortMounts[index].Icon;
        }

        // Only the slot at currentIndex is highlighted, so RefreshList after a click moves the
        // highlight.
        if (index == currentIndex)
        {
            select.gameObject.SetActive(true);
        }
        else
        {
            select.gameObject.SetActive(false);
        }

        UIEventListener.Get(item).onClick = MSGMountsIcon;

    }

    public void MSGMountsIcon(GameObject go)
    {
        // Reads the index from the name set in InitHeroData; clicking the current skin does
        // nothing. selectTid is not touched here, so the choice is committed only by MSGReturn
        // under its unlock check.
        int.TryParse(go.name, out currentIndex);
        if (tid == sortMounts[currentIndex].ID)
        {
            return;
        }
        tid = sortMounts[currentIndex].ID;
        Skin skin = DBStore.instance.getSkin(tid);
        Game.GetResourceManager().LoadResByKey(skin.Model, SetMountModel);
        Game.GetResourceManager().LoadResByKey("UIModel10001", SetShadowModel);
        SetName(skin.Language);
        ClearCondition(skin);
        wrapCont.RefreshList();
    }

    void SetMountModel(string id, UnityEngine.Object obj, object userdata = null)
    {
        // Replaces the previous model and resets modelPar to 120 degrees about Y, undoing any
        // spin. The position comes from the first three Sample values of the current skin, and
        // OnClick plays Choose as soon as the model appears.
        NGUITools.DestroyImmediate(mountModel);
        GameObject mod = Instantiate(obj) as GameObject;
        Skin skin = DBStore.instance.getSkin(tid);
        mountModel = mod;
        NGUITools.SetLayer(mod, ELayer.ModelRT);
        float scale = 256;
        mod.transform.parent = modelPar;
        mod.transform.localEulerAngles = Vector3.zero;
        modelPar.transform.localEulerAngles = new Vector3(0, 120, 0);
        mod.transform.localPosition = Vector3.zero;
        mod.transform.localScale = new Vector3(scale, scale, scale);
        modelPar.transform.localPosition = new Vector3(skin.Sample[0], skin.Sample[1], skin.Sample[2]);
        OnClick(null);

    }

    void SetShadowModel(string id, UnityEngine.Object obj, object userdata = null)
    {
        // Replaces the previous shadow under the same parent, at a fixed scale of 300.
        NGUITools.DestroyImmediate(shadowModel);
        GameObject mod = Instantiate(obj) as GameObject;
        shadowModel = mod;
        NGUITools.SetLayer(mod, ELayer.ModelRT);
        mod.transform.parent = this.modelPar;
        mod.transform.localEulerAngles = Vector3.zero;
        mod.transform.localPosition = Vector3.zero;
        mod.transform.localScale = new Vector3(300, 300, 300);
    }

    /// <summary>
    /// Places the stars on 40-unit steps and shows the first star of them; starMaxWidth uses
    /// integer division, so 5 sprites give 80. For star 3 (odd, whole 1), x is 40 + 40i and the
    /// three shown sit at 40, 80 and 120. For star 0, the even branch gives 100 + 40i and all stars
    /// stay hidden.
    /// </summary>
    void SetStar(int star)
    {
        int starMaxWidth = stars.Length / 2 * 40;
        int whole = star / 2;
        for (int i = 0; i < stars.Length; i++)
        {
            if (star % 2 == 0)
            {
                stars[i].transform.localPosition = new Vector3(starMaxWidth - 20 - 40 * (whole - 1) + i * 40, 0, 0);
            }
            else
            {
                stars[i].transform.localPosition = new Vector3(starMaxWidth - 40 * (whole) + i * 40, 0, 0);
            }

            if (i < star)
            {
                stars[i].gameObject.SetActive(true);
            }
            else
            {
                stars[i].gameObject.SetActive(false);
            }
        }
    }

    void SetName(string name)
    {
        this.name.text = Game.GetLanguageByKey(name);
    }
}
