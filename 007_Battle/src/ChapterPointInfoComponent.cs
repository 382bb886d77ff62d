/*
 * Draws one stage point on the chapter map and animates the reveal of a newly opened stage.
 * ShowPointInfo stores the scene, turns stars on by curStar and calls HandlePointIcon.
 * HandlePointIcon sets the icon, background and click handler from the scene's openSate. For a new
 * open stage, ShowOpenPoint blacks out the icon and shakes the point. OnFinishShake restores the
 * position saved in ShowPointInfo, spawns a copy of the light sprite and starts ShowPointIcon.
 * OnLightEnd then shows the stars and currentFight and destroys the light.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SanGuo.DB;
using CALNEREN.Patterns;

public class ChapterPointInfoComponent : MonoBehaviour
{
    public UIButton bigPointBtn;
    public UISprite pointIcon;
    public UISprite currentFight;
    public List<UISprite> spriteStars;
    /// <summary>
    /// Found by child name in HandlePointIcon; null if this point has no Stars child.
    /// </summary>
    private GameObject starsObj;     //星星
    private UISprite iconBGSprite;
    private int chapterId;
    private PVEProxy.ChapterScene mSceneInfo;
    /// <summary>
    /// Template sprite that OnFinishShake clones for the light burst.
    /// </summary>
    private UISprite mPointLightSprite;
    /// <summary>
    /// Position captured before any shake starts; OnFinishShake puts the point back here.
    /// </summary>
    private Vector3 srcLocalPos;

    void Start()
    {
    }

    void Update()
    {
    }

    public void OnClickPointBtn(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        PVEProxy pveProxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        // The scene is fetched again by ID, so the scene window gets the proxy's current data
        // rather than the copy stored when the point was drawn.
        mSceneInfo = pveProxy.GetSceneBySceneID(mSceneInfo.scene.ID);
        Game.GetUIManager().OpenWnd(PVESceneWnd.NAME, true, true, mSceneInfo);
    }

    /// <summary>
    /// This must run before any animation callback, since it sets srcLocalPos and mSceneInfo, which
    /// they read.
    /// </summary>
    public void ShowPointInfo(PVEProxy.ChapterScene sceneInfo, int chapterId, UISprite pointLightSprite)
    {
        srcLocalPos = transform.localPosition;
        mPointLightSprite = pointLightSprite;
        this.chapterId = chapterId;
        mSceneInfo = sceneInfo;
        // Example: curStar 2 with three star sprites turns on the first two and hides the third.
        // Points with totalStar 0 skip this loop.
        if (spriteStars != null && mSceneInfo.totalStar != 0)
        {
            for (int i = 0; i < spriteStars.Count; i++)
            {
                if (i < mSceneInfo.curStar)
                {
                    spriteStars[i].gameObject.SetActive(true);
                }
                else
                {
                    spriteStars[i].gameObject.SetActive(false);
                }
            }
        }
        HandlePointIcon();
    }

    //处理关卡点icon
    public void HandlePointIcon()
    {
        PVEProxy pveProxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        // Only points with a star total get the monster's hero icon, placed 15 units up at 78 by
        // 78.
        if (mSceneInfo.totalStar > 0)
        {
            MonsterBase mon = DBStore.instance.getMonsterBase(mSceneInfo.scene.MonsterID);
            if (mon != null)
            {
                // The atlas is replaced only when one is found, but spriteName is set either way.
                UIAtlas atlas = Game.GetResourceManager().GetIconAtlasByKey(mon.HeroIcon);
                if (atlas != null)
                {
                    pointIcon.atlas = atlas;
                }
                pointIcon.spriteName = mon.HeroIcon;
            }
			pointIcon.transform.localPosition = new Vector3 (0f, 15f, 0f);
			pointIcon.width = 78;
			pointIcon.height = 78;
        }
        // Stars and iconBG are looked up by child path on every call; if a child is missing, the
        // steps that use it are skipped.
        Transform startsTrans = gameObject.transform.FindChild("Stars");
        
        if(startsTrans!=null)
        {
            starsObj = startsTrans.gameObject;
        }
        
        Transform iconBGTrans = gameObject.transform.FindChild("IconInfo/iconBG");
        if (iconBGTrans != null)
        {
            iconBGSprite = iconBGTrans.GetComponent<UISprite>();
        }
        if (iconBGSprite != null)
        {
            if (mSceneInfo.scene.ExBox != 0)
            {
                iconBGSprite.spriteName = "SG_UI_ACustomsPass_CUSJY2";
            }
            // The background is sized to its atlas sprite, whether or not the sprite was swapped.
            iconBGSprite.width = iconBGSprite.GetAtlasSprite().width;
            iconBGSprite.height = iconBGSprite.GetAtlasSprite().height;
        }
        switch (mSceneInfo.openSate)
        {
            // CLOSE blacks out the icon and hides currentFight. Starred points also hide their
            // stars and black out the background, while star-less points switch to the fighting
            // sprite.
            case PVEProxy.ChapterScene.OpenSate.CLOSE: //灰色 关的关闭状态
                {
                    if (mSceneInfo.totalStar <= 0)
                    {
                        pointIcon.spriteName = "SG_UI_ACustomsPass_Fighting";
                        pointIcon.width = pointIcon.GetAtlasSprite().width;
                        pointIcon.height = pointIcon.GetAtlasSprite().height;
                    }
                    else
                    {
                        if (starsObj != null)
                        {
                            starsObj.SetActive(false);
                        }
                        if (iconBGSprite != null)
                        {
                            iconBGSprite.color = new Color(0,0,0);
                        }
                    }
                    pointIcon.color = new Color(0, 0, 0);
                    currentFight.gameObject.SetActive(false);
                    break;
                }
            case PVEProxy.ChapterScene.OpenSate.OPEN:
                {
                    ShowOpenPoint(pveProxy);                    
                    break;
                }
            case PVEProxy.ChapterScene.OpenSate.PASS:
                {
                    currentFight.gameObject.SetActive(false);
                    // In the PASS state only points with a star total become clickable.
                    if (mSceneInfo.totalStar != 0)
                    {
                        UIEventListener.Get(bigPointBtn.gameObject).onClick = OnClickPointBtn;
                    }
                    if (mSceneInfo.totalStar <= 0)
                    {
                        pointIcon.spriteName = "SG_UI_ACustomsPass_CUS";
                        pointIcon.width = pointIcon.GetAtlasSprite().width;
                        pointIcon.height = pointIcon.GetAtlasSprite().height;
                    }
                    break;
                }
        }
    }

    public void OnFinishShake(GameObject go)
    {
        go.transform.localPosition = srcLocalPos;
        // Each shake end clones the light template under bigPointBtn. The clone grows from zero to
        // twice its size in 0.2 s while fading to half alpha, and OnLightEnd then destroys it.
        UISprite lightSprite = NGUITools.AddChild(bigPointBtn.gameObject, mPointLightSprite.gameObject).GetComponent<UISprite>();
        lightSprite.gameObject.SetActive(true);
        lightSprite.transform.localPosition = Vector3.zero;
        lightSprite.transform.localScale = Vector3.zero;
        Hashtable ht = new Hashtable();
        ht.Add("scale", new Vector3(2f, 2f, 2f));
        ht.Add("time", 0.2f);
        ht.Add("islocal", true);
        ht.Add("oncomplete", "OnLightEnd");
        ht.Add("oncompletetarget", gameObject);
        ht.Add("oncompleteparams", lightSprite.gameObject);
        ht.Add("looptype", iTween.LoopType.none);
        iTween.ScaleTo(lightSprite.gameObject, ht);

        Hashtable ht1 = new Hashtable();

        ht1.Add("amount", 0.5);
        ht1.Add("time", 0.2f);
        ht1.Add("looptype", iTween.LoopType.none);
        iTween.FadeTo(lightSprite.gameObject, ht1);
        // The icon is recoloured partway through the light animation rather than after it.
        StartCoroutine(ShowPointIcon());

    }

    public IEnumerator ShowPointIcon()
    {
        // The 0.1 s wait puts the recolour halfway through the light's 0.2 s growth.
        yield return new WaitForSeconds(0.1f);

        if (mSceneInfo.totalStar <= 0)
        {
            pointIcon.color = new Color(1f, 1f, 1f);
            pointIcon.spriteName = "SG_UI_ACustomsPass_Fighting";
            pointIcon.width = pointIcon.GetAtlasSprite().width;
            pointIcon.height = pointIcon.GetAtlasSprite().height;
        }
        else
        {
            // In ShowOpenPoint, the starred-point shake starts only when iconBGSprite is set, so
            // this branch has one when reached from that shake.
            iconBGSprite.color = new Color(1f, 1f, 1f);
            pointIcon.color = new Color(1f, 1f, 1f);
        }
    }

    /// <summary>
    /// Called by name when the light scale tween ends. Stars appear only if the scene has earned at
    /// least one.
    /// </summary>
    public void OnLightEnd(GameObject go)
    {
        if (starsObj != null)
        {
            if (mSceneInfo.curStar > 0)
            {
                starsObj.SetActive(true);
            }
        }
        currentFight.gameObject.SetActive(true);
        Destroy(go);
    }

    //显示开的关卡
    private void ShowOpenPoint(PVEProxy pveProxy)
    {
        currentFight.gameObject.SetActive(true);
        UIEventListener.Get(bigPointBtn.gameObject).onClick = OnClickPointBtn;
        if (starsObj != null)
        {
            starsObj.SetActive(false);
        }
        currentFight.gameObject.SetActive(false);
        if (mSceneInfo.totalStar <= 0)
        {
            pointIcon.spriteName = "SG_UI_ACustomsPass_Fighting";
            pointIcon.width = pointIcon.GetAtlasSprite().width;
            pointIcon.height = pointIcon.GetAtlasSprite().height;
        }
        // A new scene is blacked out and shaken so the OnFinishShake chain can reveal it.
        // Star-less points shake 5 units along x, starred points 10.
        if (pveProxy.IsNewScene((uint)chapterId, mSceneInfo.scene.ID))
        {
            if (mSceneInfo.totalStar <= 0)
            {
                Hashtable ht = new Hashtable();
                ht.Add("amount", new Vector3(5f, 0f, 0f));
                ht.Add("time", 0.8f);
                ht.Add("delay", 0.2f);
                ht.Add("isLocal", true);
                ht.Add("oncomplete", "OnFinishShake");
                ht.Add("oncompletetarget", gameObject);
                ht.Add("oncompleteparams", gameObject);
                ht.Add("looptype", iTween.LoopType.none);
                iTween.ShakePosition(gameObject, ht);
                pointIcon.color = new Color(0, 0, 0);
            }
            else
            {
                if (iconBGSprite != null)
                {
                    Hashtable ht = new Hashtable();
                    ht.Add("amount", new Vector3(10f, 0f, 0f));
                    ht.Add("time", 0.8f);
                    ht.Add("delay", 0.2f);
                    ht.Add("islocal", true);
                    ht.Add("oncomplete", "OnFinishShake");
                    ht.Add("oncompletetarget", gameObject);
                    ht.Add("oncompleteparams", gameObject);
                    ht.Add("looptype", iTween.LoopType.none);
                    iTween.ShakePosition(gameObject, ht);
                    pointIcon.color = new Color(0, 0, 0);
                    iconBGSprite.color = new Color(0, 0, 0);
                }
            }
        }
        else
        {
            // Scenes that are not new are shown directly: stars if any are earned, plus the
            // currentFight marker.
            if (starsObj != null)
            {
                if (mSceneInfo.curStar > 0)
                    starsObj.SetActive(true);
            }
            currentFight.gameObject.SetActive(true);
        }
    }

    public class ChapterSceneInfo
    {
        public int chapterId;
        public PVEProxy.ChapterScene sceneInfo;
    };
}
