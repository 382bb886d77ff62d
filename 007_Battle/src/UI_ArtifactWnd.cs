/*
 * Hosts the artifact screen, made of a main panel plus intensify, star and wash sub-panels; every
 * Set* and Refresh* method shows exactly one sub-panel. Init and RefreshArtifact choose the
 * artifact, cached in equipBase, that feeds all sub-panels, and mHeroID and mPos let the main
 * panel be redrawn later. Set* methods also replay the sub-panel's entrance tweens, while Refresh*
 * methods redraw after an action without replaying them.
 */
using UnityEngine;

public class UI_ArtifactWnd : MonoBehaviour {

    public ArtifactMainWnd mainWnd;
    public ArtifactIntensifyWnd intensifyWnd;
    public ArtifactStarWnd starWnd;
    public ArtifactWashWnd washWnd;

    public GameObject intensifyBtn;
    public GameObject starBtn;
    public GameObject washBtn;

    public GameObject close;

    ArtifactProxy.EquipBase equipBase;

    int mHeroID;
    int mPos;
    ulong mArtifactID;

	// Use this for initialization
	void Start () 
    {
        UIEventListener.Get(close).onClick = MSGClose;

    }
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    public void Init(int heroID, int pos)
    {
        mHeroID = heroID;
        mPos = pos;

        HeroProxy heroProxy = (HeroProxy)CALNEREN.Patterns.Facade.Instance.RetrieveProxy(HeroProxy.NAME);
        // Picks the artifact worn at pos. If several match, the last one enumerated wins, and if
        // none match, equipBase keeps whatever it held before.
        foreach (var v in heroProxy.getHeroBaseInfo((ulong)heroID).artifactBaseDic)
        {
            if ((int)v.Value.ServerEquipInfo.dwWearPosition == pos)
            {
                equipBase = v.Value;
            }
        }

        // The main panel is drawn even when no artifact matched.
        mainWnd.SetArtifactBase(heroID, pos, false, false);
    }

    /// <summary>
    /// Reloads the artifact by id from the hero's data, and the Dictionary indexer throws if
    /// artifactBaseDic lacks that id. It then updates mPos to the artifact's wear position and
    /// pushes the artifact to all three sub-panels.
    /// </summary>
    public void RefreshArtifact(ulong artifactID, bool isStarUp = false)
    {
        HeroProxy heroProxy = (HeroProxy)CALNEREN.Patterns.Facade.Instance.RetrieveProxy(HeroProxy.NAME);
        equipBase = heroProxy.getHeroBaseInfo((ulong)mHeroID).artifactBaseDic[artifactID];
        mPos = (int)equipBase.ServerEquipInfo.dwWearPosition;

        intensifyWnd.SetIntensifyData(equipBase,mHeroID);
        starWnd.SetStarData(equipBase, isStarUp);
        washWnd.SetWash(equipBase);
    }
    /// <summary>
    /// Pushes the cached artifact to every panel without reloading it from HeroProxy.
    /// </summary>
    public void RefreshArtifact()
    {
        intensifyWnd.SetIntensifyData(equipBase, mHeroID);
        starWnd.SetStarData(equipBase, false);
        washWnd.SetWash(equipBase);

        mainWnd.SetArtifactBase(mHeroID, mPos, false, false);
    }
    //强化一次之后，刷新强化界面
    public void RefreshIntensify()
    {
        // Each view switch needs an artifact, so nothing changes while equipBase is null.
        if (null != equipBase)
        {
            starWnd.gameObject.SetActive(false);
            intensifyWnd.gameObject.SetActive(true);
            washWnd.gameObject.SetActive(false);
            intensifyWnd.SetIntensifyData(equipBase, mHeroID);
            // The true third flag here, and the true fourth flag in RefreshStar, are what set
            // these redraws apart from the plain main-panel redraw.
            mainWnd.SetArtifactBase(mHeroID, mPos, true, false);
            mainWnd.ShowLevelUpAnim();  
        }
    }
    public void SetIntensifyWnd()
    {
        if (null != equipBase)
        {
            starWnd.gameObject.SetActive(false);
            intensifyWnd.gameObject.SetActive(true);
            washWnd.gameObject.SetActive(false);
            intensifyWnd.SetIntensifyData(equipBase, mHeroID);
            HandleWndMove(intensifyWnd.gameObject);
        }
    }
    //升星一次之后，刷新升星界面
    public void RefreshStar()
    {
        if (null != equipBase)
        {
            starWnd.gameObject.SetActive(true);
            intensifyWnd.gameObject.SetActive(false);
            washWnd.gameObject.SetActive(false);
            // Only switches panels and redraws the main panel, without passing new data to the
            // star panel.
            mainWnd.SetArtifactBase(mHeroID, mPos, false, true);
        }
    }
    public void SetUpgradeStar()
    {
        if (null != equipBase)
        {
            starWnd.gameObject.SetActive(true);
            intensifyWnd.gameObject.SetActive(false);
            washWnd.gameObject.SetActive(false);
            starWnd.SetStarData(equipBase, false);

            HandleWndMove(starWnd.gameObject);
        }
    }

    //洗炼一次之后，刷新洗炼界面
    public void RefreshWash()
    {
        if (null != equipBase)
        {
            starWnd.gameObject.SetActive(false);
            intensifyWnd.gameObject.SetActive(false);
            washWnd.gameObject.SetActive(true);
            washWnd.SetWash(equipBase);
            mainWnd.SetArtifactBase(mHeroID, mPos, false, false);
        }
    }
    public void SetWash()
    {
        if (null != equipBase)
        {
            starWnd.gameObject.SetActive(false);
            intensifyWnd.gameObject.SetActive(false);
            washWnd.gameObject.SetActive(true);
            washWnd.SetWash(equipBase);
            HandleWndMove(washWnd.gameObject);
        }
    }
    /// <summary>
    /// Restarts the sub-panel's slide and fade from the beginning on each call. The main panel's
    /// TweenPosition is started only while it is disabled, so calls made while it is enabled leave
    /// it alone.
    /// </summary>
    void HandleWndMove(GameObject go)
    {
        TweenPosition twp = go.GetComponent<TweenPosition>();
        twp.ResetToBeginning();
        twp.PlayForward();

        TweenAlpha twa = go.GetComponent<TweenAlpha>();
        twa.ResetToBeginning();
        twa.PlayForward();

        if (false == mainWnd.gameObject.GetComponent<TweenPosition>().enabled)
        {
            mainWnd.gameObject.GetComponent<TweenPosition>().enabled = true;
            mainWnd.gameObject.GetComponent<TweenPosition>().PlayForward();
        }
    }
    void MSGClose(GameObject go)
    {
        // Closes the whole artifact window by HeroArtifactWnd.NAME.
        Game.GetUIManager().CloseWnd(HeroArtifactWnd.NAME, false);
    }
}
