/*
 * Plays the mount upgrade reveal: a camera renders the mount model into a full-screen render
 * texture, the model slides into place and plays its selection clip, and the earned stars fade and
 * pop in before the background becomes clickable to close. Timing is chained: SetMountData waits
 * 0.4 s before ShowOnEffect, the move tween calls CheckAniOver when done, and CheckAniOver
 * schedules CutAnimation after the Choose clip. The model loads through a callback, so it may
 * still be absent when CheckAniOver runs, and then the clip is skipped.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SanGuo.DB;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;

public class UI_MountUpgradeWnd : MonoBehaviour {
    public GameObject starSpark;
    public UITexture bg_purple;
    public Camera camera;
    public GameObject bg;
    public GameObject eff;
    public Transform model;
    public UISprite[] stars;
    public UILabel name;
    public GameObject nameBg;
    public UITexture renderTex;
    public UISprite light;


    private int mountId;
    private int skinId;

    // 特效参数
     public float starDelay = 0.5f ;
     public float starScaleTime = 0.5f;
     public iTween.EaseType starScaleEaseType = iTween.EaseType.easeOutElastic;

    // Use this for initialization
    void Start() {
        
    }

    // Update is called once per frame
    void Update() {

    }

    public void SetMountData(int tid) {
        MountProxy mp = Facade.Instance.RetrieveProxy(MountProxy.NAME) as MountProxy;
		// The skin comes from the proxy's current mount, not from tid; tid only selects the star
		// count later.
		skinId = (int)mp.mountBaseInfo.NSkin;
        if (DBStore.instance.getMounts(tid) == null) {
            return;
        }
        
        Vector2 vec = Game.GetUIManager().GetUIRootSize();
        // 暗面
        bg_purple.SetRect(-(vec.x + 8) / 2, -Game.DY - (vec.y + 8) / 2, vec.x + 8, vec.y + 8);
        renderTex.SetRect(-(vec.x + 8) / 2, -Game.DY - (vec.y + 8) / 2, vec.x + 8, vec.y + 8);

        // The 24 is the depth buffer bit count; the camera draws into this texture, which
        // renderTex displays.
        RenderTexture rendertex = new RenderTexture((int)vec.x + 8, (int)vec.y + 8, 24);
        renderTex.mainTexture = rendertex;
        camera.targetTexture = rendertex;

        mountId = tid;
        NGUITools.SetLayer(eff, 9);
        light.color = new Color(80 / 255.0f, 239 / 255.0f, 253 / 255.0f);
        PublicFunction.FindChildByNameInTager(light.gameObject, "light").GetComponent<UISprite>().color = new Color(10 / 255.0f, 74 / 255.0f, 137 / 255.0f);
        eff.gameObject.SetActive(true);
        // Invoke calls by method name, so renaming ShowOnEffect breaks this delayed step.
        Invoke("ShowOnEffect", 0.4f);
    }

    void ShowOnEffect() {
        //显示模型
        model.gameObject.SetActive(true);
        Hashtable ht = new Hashtable();
        // The skin's UpgradeScale holds the target local position, and only its first three
        // entries are read.
        ht.Add("position", new Vector3((float)DBStore.instance.getSkin(skinId).UpgradeScale[0], (float)DBStore.instance.getSkin(skinId).UpgradeScale[1], (float)DBStore.instance.getSkin(skinId).UpgradeScale[2]));
        ht.Add("time", 0.04f);
        ht.Add("easetype", iTween.EaseType.easeOutBack);
        // CheckAniOver is called by name on this GameObject once the 0.04 s move ends.
        ht.Add("oncomplete", "CheckAniOver");
        ht.Add("oncompletetarget", gameObject);
        ht.Add("islocal", true);
        iTween.MoveTo(model.gameObject, ht);


        // Loading finishes through the SetMountModel callback, so mountObj can still be null when
        // the move ends.
        Game.GetResourceManager().LoadResByKey(DBStore.instance.getSkin(skinId).Model, SetMountModel, null);
    }

    GameObject mountObj;
    void SetMountModel(string id, Object obj, object userData = null) {
        GameObject go = Instantiate(obj) as GameObject;
        float mul = go.transform.localScale.x;
        float scale = 256;
        mountObj = go;
        go.transform.parent = model.transform;
        NGUITools.SetLayer(go, 9);
        go.transform.localEulerAngles = Vector3.zero;
        // The model's own scale is replaced by a fixed 256 on every axis, and its child named Mesh
        // must carry an Animation with a Run clip.
        go.transform.localScale = new Vector3(scale, scale, scale);
        go.transform.localPosition = Vector3.zero;
        go.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Run");
    }

    void CheckAniOver() {
        light.gameObject.SetActive(true);
        // 播放选中动画
        if (mountObj != null && !mountObj.transform.FindChild("Mesh").GetComponent<Animation>().IsPlaying("Choose") && mountObj.transform.FindChild("Mesh").GetComponent<Animation>().GetClip("Choose") != null) {
            mountObj.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Choose");
            float length = mountObj.transform.FindChild("Mesh").GetComponent<Animation>().GetClip("Choose").length;
            Skin skin = DBStore.instance.getSkin(skinId);
            if (skin != null && DBStore.instance.getSound(skin.ModelSoundID) != null) {
                Game.GetAudioManager().PlayUIAudio(skin.ModelSoundID, skin.Delay);
            }
            // CutAnimation waits for the full clip length, which also delays enabling the close
            // click.
            Invoke("CutAnimation", length);
        } else {
            CutAnimation();
        }
        ShowStar(DBStore.instance.getMounts(mountId).Star);
        name.text = Game.GetLanguageByKey(DBStore.instance.getSkin(skinId).Language);
        name.gameObject.SetActive(true);
        nameBg.gameObject.SetActive(true);
    }

    void CutAnimation() {
        if (mountObj != null) {
            mountObj.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Idle");
        }
        // Closing is enabled only after the Choose clip ends (at once when it cannot play), so the
        // reveal cannot be skipped.
        UIEventListener.Get(bg).onClick = this.OnCloseUpgradeWnd;
    }

    void OnCloseUpgradeWnd(GameObject go) {
        Game.GetUIManager().CloseWnd(MountUpgradeWnd.Name, false);

        MountProxy mp = Facade.Instance.RetrieveProxy(MountProxy.NAME) as MountProxy;
        // Mount data is requested again before the mount window reopens on the top layer.
        mp.SendReqGetMount();
		Game.GetUIManager().OpenWnd(MountWnd.NAME, true, true, null, EUILayer.MaxLayer);
    }

    //星星升层数特效
    public void ShowStar(int star) {
        // Lit stars are centred on x = len in 40-unit steps: with 5 stars len is 80, so 1 star
        // sits at 80, 3 stars at 40, 80 and 120, and 4 stars at 20, 60, 100 and 140.
        int len = stars.Length / 2 * 40;
        int alen = star / 2;
        for (int i = 0; i < stars.Length; i++) {
            if (star % 2 == 0) {
                stars[i].transform.localPosition = new Vector3(len - 20 - 40 * (alen-1) + i * 40, 0, 0);
            } else {
                stars[i].transform.localPosition = new Vector3(len - 40 * (alen ) + i * 40, 0, 0);
            }
            // Each lit star starts at scale 0.6 and alpha 0, fades in after starDelay times its
            // index, and then scales to 1 just after.
            if (i < star) {
                stars[i].gameObject.transform.localScale = new Vector3(0.6f,0.6f,0.6f);
                stars[i].color = new Color(1, 1, 1, 0);
                NGUITools.SetActive(stars[i].gameObject, true);
                Hashtable ht2 = new Hashtable();
                ht2.Add("alpha", 1f);
                ht2.Add("delay", starDelay * i);
                ht2.Add("time", 0.05f);
                ht2.Add("easetype", iTween.EaseType.linear);
                ht2.Add("islocal", true);
                ht2.Add("loopType", "none");
                iTween.FadeTo(stars[i].gameObject, ht2);

                Hashtable ht = new Hashtable();
                ht.Add("scale", Vector3.one);
                ht.Add("delay", 0.05f + starDelay * i);
                ht.Add("time", starScaleTime);
                ht.Add("easetype", starScaleEaseType);
                ht.Add("islocal", true);
                ht.Add("loopType", "none");
                iTween.ScaleTo(stars[i].gameObject, ht);
                StartCoroutine(ShowStarSpriteEnd(i));
            } else {
                stars[i].gameObject.SetActive(false);
            }
      
        }
    }
    public IEnumerator ShowStarSpriteEnd(int i) {
        // With the default values, the spark for star i appears about 0.33 + 0.5 i seconds after
        // the stars start.
        yield return new WaitForSeconds(starScaleTime * 2/3 + i * starDelay);
        if (starSpark!=null) {
            // The template is kept inactive, and only the clone under the star is shown.
            NGUITools.SetActive(starSpark, false);
            GameObject spark = NGUITools.AddChild(stars[i].gameObject, starSpark);
            NGUITools.SetActive(starSpark, false);
            NGUITools.SetActive(spark, true);
        }        
        yield return new WaitForSeconds(0.3f);
    }
}
