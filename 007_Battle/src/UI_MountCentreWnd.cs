/*
 * Shows one mount's centre panel: six equipment slots, a row of stars, the fight value and a 3D
 * model with a shadow. MountCentreData fills all of it and starts the asynchronous model and
 * shadow loads. RefreshMountData does the same without reloading the model, and RefreshMountEquip
 * redraws only the slots. The skin field is written before ShowModel because SetMountModel and
 * MSGPlayAnimation read it later to look up the skin record. Clicking the model replays its Choose
 * clip, the property button fills propertyWnd from MountProxy data, and the add-stock button shows
 * where to get the current star's required item.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SanGuo.DB;
using CALNEREN.Controller.Commands;
using CALNEREN.Model;
using CALNEREN.Patterns;
public class UI_MountCentreWnd : MonoBehaviour
{
    /// <summary>
    /// Star sprites placed left to right at 40-unit spacing by ShowStar; only the first star-count
    /// of them stay visible.
    /// </summary>
    public UISprite[] stars;
    public GameObject starPar;

    /// <summary>
    /// Slot cells for equipment positions 1 to 6, matched to dictionary keys in ShowEquipItem.
    /// </summary>
    public UI_MountEquipItem equip_1;
    public UI_MountEquipItem equip_2;
    public UI_MountEquipItem equip_3;
    public UI_MountEquipItem equip_4;
    public UI_MountEquipItem equip_5;
    public UI_MountEquipItem equip_6;

    //模型
    public Transform modelPar;
    public UITexture modelSpr;

    public GameObject previewBtn;

    //属性
    public GameObject propertyBtn;
    public UI_MountProperty propertyWnd;

    public GameObject addStock;

    public UILabel fight;

    /// <summary>
    /// Instances spawned by the load callbacks; each one is destroyed before its replacement is
    /// made, so at most one model and one shadow sit under modelPar.
    /// </summary>
    GameObject mountModel;
    GameObject shadowModel;

    /// <summary>
    /// Copies of the last info's tid and NSkin; skin is the key the model callbacks use for skin
    /// lookups after the asynchronous load.
    /// </summary>
    int tid;
    int skin;

    /// <summary>
    /// Last info passed in; MSGStarStock reads its DWStar, so one of the data methods must run
    /// before that button is clicked.
    /// </summary>
    private MountBaseInfo mInfo;

	// Use this for initialization
	void Start ()
    {
        UIEventListener.Get(modelSpr.gameObject).onClick = MSGPlayAnimation;
        UIEventListener.Get(propertyBtn).onClick = MSGProperty;
        UIEventListener.Get(addStock).onClick = MSGStarStock;
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    public void MountCentreData(MountBaseInfo info)
    {
        mInfo = info;
        SanGuo.DB.Mounts mounts = DBStore.instance.getMounts(info.tid);
        tid = info.tid;
        skin = (int)info.NSkin;

        ShowEquipItem(info.mountEquip);
        ShowStar((int)info.DWStar);
        // Only the full data call loads the model; the refresh path keeps the current instance.
        ShowModel((int)info.NSkin);

        fight.text = string.Format("[b]{0}", info.mountAllFight.ToString());
    }

    public void RefreshMountData(MountBaseInfo info)
    {
        mInfo = info;
        SanGuo.DB.Mounts mounts = DBStore.instance.getMounts(info.tid);
        tid = info.tid;
        skin = (int)info.NSkin;

        ShowEquipItem(info.mountEquip);
        ShowStar((int)info.DWStar);
        fight.text = string.Format("[b]{0}", info.mountAllFight.ToString());
    }

    public void RefreshMountEquip(Dictionary<int, MountBaseInfo.MountEquipData> info)
    {
        ShowEquipItem(info);
    }

    /// <summary>
    /// Each key picks one slot cell; keys outside 1 to 6 are ignored, and slots missing from the
    /// dictionary keep whatever they showed before.
    /// </summary>
    void ShowEquipItem(Dictionary<int, MountBaseInfo.MountEquipData> info)
    {
        foreach (KeyValuePair<int, MountBaseInfo.MountEquipData> item in info)
        {
            switch (item.Key)
            {
                case 2:
                    equip_2.SetMountEquip(item.Value);
                    break;
                case 6:
                    equip_6.SetMountEquip(item.Value);
                    break;
                case 4:
                    equip_4.SetMountEquip(item.Value);
                    break;
                case 5:
                    equip_5.SetMountEquip(item.Value);
                    break;
                case 1:
                    equip_1.SetMountEquip(item.Value);
                    break;
                case 3:
                    equip_3.SetMountEquip(item.Value);
                    break;
            }
        }
    }

    public void ShowStar(int star)
    {
        int i;
        // Trace with 6 sprites: width is 6/2*40 = 120. For star 4 (even) type is 2 and x = 120 -
        // 20 - 40 + 40i = 60 + 40i. For star 3 (odd) type is 1 and x = 120 - 40 + 40i = 80 + 40i.
        // Parity shifts the row by half a step.
        int width = stars.Length / 2 * 40;
        int type = star / 2;
        for (i = 0; i < stars.Length; i++)
        {
            if (star % 2 == 0)
            {
                stars[i].transform.localPosition = new Vector3(width - 20 - 40 * (type - 1) + i * 40, 0, 0);
            }
            else
            {
                stars[i].transform.localPosition = new Vector3(width - 40 * type + i * 40, 0, 0);
            }

            // Sprites past the star count are hidden; a star value above stars.Length shows them
            // all.
            if (i < star)
            {
                stars[i].gameObject.SetActive(true);
            }
            else
            {
                stars[i].gameObject.SetActive(false);
            }
        }

        starPar.SetActive(true);


    }

    private void ShowModel(int tid)
    {
        SanGuo.DB.Skin skin = DBStore.instance.getSkin(tid);
        // Both loads finish through callbacks in whatever order the resource manager delivers
        // them, and each attaches to modelPar on its own.
        Game.GetResourceManager().LoadResByKey(skin.Model, SetMountModel);
        Game.GetResourceManager().LoadResByKey("UIModel10001", SetShadowModel);
    }

    private void SetMountModel(string id, UnityEngine.Object obj, object userData = null)
    {
        // Drops the previous mount so repeated MountCentreData calls don't stack models.
        NGUITools.DestroyImmediate(mountModel);

        GameObject model = UnityEngine.Object.Instantiate(obj) as GameObject;
        SanGuo.DB.Skin mSkin = DBStore.instance.getSkin(skin);
        mountModel = model;
        NGUITools.SetLayer(model, 9);

        float scale = model.transform.localScale.x;
        int uiScale = 256;
        float x = uiScale;
        model.transform.parent = modelPar;
        model.transform.localRotation = Quaternion.AngleAxis(130, Vector3.up);
        model.transform.localPosition = Vector3.zero;
        // The prefab's own scale is replaced with a fixed 256 on every axis, so only the position
        // of modelPar varies per skin.
        model.transform.localScale = new Vector3(x, x, x);

        // Moves the parent, not the model, so the shadow under modelPar moves with it; Sample must
        // hold at least three values.
        modelPar.transform.localPosition = new Vector3(mSkin.Sample[0], mSkin.Sample[1], mSkin.Sample[2]);

        // Plays the Choose clip as soon as the model appears, the same as a click would.
        MSGPlayAnimation(null);
    }

    private void MSGPlayAnimation(GameObject go)
    {
        // Skips the click while Choose is already playing, so rapid clicks don't restart it or
        // queue extra CutAnimation calls. The model needs a child named Mesh with an Animation
        // component.
        if (mountModel != null && mountModel.transform.FindChild("Mesh").GetComponent<Animation>().IsPlaying("Choose") == false)
        {
            if (mountModel.transform.FindChild("Mesh").GetComponent<Animation>().GetClip("Choose") != null)
            {
                SanGuo.DB.Skin mSkin = DBStore.instance.getSkin(skin);
                mountModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Choose");
                float length = mountModel.transform.FindChild("Mesh").GetComponent<Animation>().GetClip("Choose").length;

                // After the clip's length, CutAnimation crossfades back to Idle.
                Invoke("CutAnimation", length);

                if (mSkin != null)
                {
                    // The sound plays only when the skin record exists and its sound ID is found
                    // in the sound table; Delay is passed through to the audio manager.
                    if (DBStore.instance.getSound(mSkin.ModelSoundID) != null)
                    {
                        Game.GetAudioManager().PlayUIAudio(mSkin.ModelSoundID, mSkin.Delay);
                    }
                }
            }
        }
    }

    private void CutAnimation()
    {
        // The model may have been destroyed before the delayed call fires; with no model, nothing
        // happens.
        if (mountModel != null)
        {
            mountModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Idle");
        }
    }

    private void SetShadowModel(string id, UnityEngine.Object obj, object userdata = null)
    {
        NGUITools.DestroyImmediate(shadowModel);

        GameObject go = UnityEngine.Object.Instantiate(obj) as GameObject;
        shadowModel = go;
        NGUITools.SetLayer(go, 9);

        go.transform.parent = modelPar;
        go.transform.localEulerAngles = Vector3.zero;
        // Fixed offset and scale relative to modelPar, so the shadow follows the per-skin position
        // set on the parent.
        go.transform.localPosition = new Vector3(0, -81, 474);
        go.transform.localScale = new Vector3(300, 300, 300);
    }

    private void MSGProperty(GameObject go)
    {
        MountProxy mount = Facade.Instance.RetrieveProxy(MountProxy.NAME) as MountProxy;
        // Reads from the proxy's current mountBaseInfo, not from mInfo, and passes 0 as the last
        // argument.
        propertyWnd.SetMountData(mount.mountBaseInfo.AllMountProperty, mount.mountBaseInfo.MountProperty, mount.mountBaseInfo.MountEquipPeoperty, 0);
    }

    private void MSGStarStock(GameObject go) {
        // Looks up the star record for the current star count and shows the get-item tip for its
        // first required item; with no required items the click does nothing.
        if (DBStore.instance.getMountsStar((int)mInfo.DWStar).RequiredItem.Count != 0)
            ErrorCodeWnd.ShowItemGetTips(DBStore.instance.getMountsStar((int)mInfo.DWStar).RequiredItem[0].id);
    }
}
