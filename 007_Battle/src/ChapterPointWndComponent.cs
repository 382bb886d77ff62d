/*
 * Shows one chapter's stage points and prize boxes as a popup over the PVE world map. ShowPoints
 * must run first, because it records the proxy, chapter id, scenes and boxes that ShowOpenBoxAnim,
 * OpenPrizeBox and the load callback read later. It rebuilds a holder object and fills the box
 * slots, then asks the resource manager for a points prefab. PointsLoadFinish binds each point in
 * that prefab to its matching scene. Closing goes through OnClickReturnBtn, which hides the box
 * popup and this window, shows the state window's return button again and refreshes the world map
 * while the PVE window is open.
 */
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Patterns;


public class ChapterPointWndComponent : MonoBehaviour 
{
	public UIButton returnBtn;
	public List<GameObject> boxObjList;
	public UILabel pointsDescLabel;
	public GameObject boxRewardWnd;
	public UISprite pointLightSprite;
	public GameObject normalLevelObj;
	public GameObject hardLevelObj;
	
	/// <summary>
	/// Set in ShowPoints from the PVE window's state window. Its return button is hidden while this
	/// window is open and shown again on close.
	/// </summary>
	private StateWndComponent mStateWndComp;
    private List<PVEProxy.ChapterPrizeBox> mPrizeBoxs;
	void Start () 
	{
		UIEventListener.Get(returnBtn.gameObject).onClick = OnClickReturnBtn;
	}

	void OnEnable ()
	{
		// The back-key callback is pushed each time the window is enabled and popped in OnClickReturnBtn,
		// so every close must go through that method to keep the callback stack balanced.
		Game.Instance().PushKeyPressedCallBack(delegate(){
			OnClickReturnBtn(null);
		});
	}

	// Update is called once per frame
	void Update () 
	{
	
	}
	

	/// <summary>
	/// Also called by the back-key callback with a null argument; obj is not read.
	/// </summary>
	public void OnClickReturnBtn(GameObject obj)
	{
		Game.Instance().PopKeyPressedCallBack();
		Game.GetAudioManager().PlayUIAudio(700007, 0f);
		boxRewardWnd.gameObject.SetActive(false);
		gameObject.SetActive(false);
        if (mStateWndComp != null)
        {
            mStateWndComp.returnBtn.gameObject.SetActive(true);
        }

		// The world map is refreshed only while the PVE window is open, and only when the mediator
		// lookup returns a PVEUIWnd.
		if ( Game.GetUIManager().IsWndOpen(PVEUIWnd.NAME) ) 
		{
			PVEUIWnd pveWnd = CALNEREN.Patterns.Facade.Instance.RetrieveMediator(PVEUIWnd.NAME) as PVEUIWnd;	
			if ( pveWnd != null ) 
			{
                pveWnd.RefreshPVEWorldMap();

			}
		}
	}

    /// <summary>
    /// Acts only while the box reward popup is showing. It plays the popup's reward animation, then
    /// re-reads the chapter's boxes from the proxy so the slots redraw with current data.
    /// </summary>
    public void ShowOpenBoxAnim()
    {
        if (boxRewardWnd.activeSelf)
        {
            boxRewardWnd.GetComponent<ChapterPointBoxWndComponent>().ShowGetRewardAnim();
            List<PVEProxy.ChapterPrizeBox> boxList = mProxy.GetPrizeBoxByChapterID(chapterID);
            UpdatePrizeBox(boxList);
        }
    }


    private List<PVEProxy.ChapterScene> mChapterScenes;
    private int chapterID;
    private PVEProxy mProxy;
    public PVEUIWndComponent mPveUIWndCmp;
    public void ShowPoints(PVEUIWndComponent pveUIWndCmp,PVEProxy proxy,PVEProxy.ChapterInfo chapterInfo, List<PVEProxy.ChapterPrizeBox> prizeBoxs)
    {
        // Difficulty 1 shows the normal header and 2 shows the hard one; any other value leaves
        // both headers as they were.
        if (proxy.curDifficultyType == 1)
        {
            hardLevelObj.SetActive(false);
            normalLevelObj.SetActive(true);
        }
        else if(proxy.curDifficultyType == 2)
        {
            hardLevelObj.SetActive(true);
            normalLevelObj.SetActive(false);
        }
        mPveUIWndCmp = pveUIWndCmp;
        
        if (mPveUIWndCmp.stateWnd != null)
        {
            mStateWndComp = mPveUIWndCmp.stateWnd.GetComponent<StateWndComponent>();
        }
        mProxy = proxy;
        mPrizeBoxs = prizeBoxs;
        chapterID = chapterInfo.chapter.ChapterID;

        pointsDescLabel.text = "[b]"+Game.GetLanguageByKey(chapterInfo.chapter.ChapterName);

        mChapterScenes = proxy.GetScenesByChpaterID(chapterID);

        // The previous chapter's holder is destroyed together with its loaded points, so points
        // from two chapters never stack under this window.
        if(mPointsAttachObj != null)
        {
            Destroy(mPointsAttachObj);
            mPointsAttachObj = null;
        }

        mPointsAttachObj = new GameObject();

        mPointsAttachObj.layer =  LayerMask.NameToLayer("UI");
        mPointsAttachObj.transform.parent = gameObject.transform;
        mPointsAttachObj.transform.localPosition = Vector3.zero;
        mPointsAttachObj.transform.localScale = Vector3.one;
        mPointsAttachObj.name = "mPointsAttachObj";

        // 显示宝箱
        UpdatePrizeBox(prizeBoxs);


        // The prefab key folds difficulty into the map id: MapID 3 gives 3 on difficulty 1 and 103
        // on difficulty 2, which loads "ChpaterPoints103".
        int chapterPointID = chapterInfo.chapter.MapID + (mProxy.curDifficultyType - 1)*100;
        Game.GetResourceManager().LoadResByKey("ChpaterPoints" + chapterPointID, PointsLoadFinish, null);
		
		pointLightSprite.gameObject.SetActive (false);
    }


    /// <summary>
    /// Slots map to boxes by position: with 3 slots and 2 boxes, slots 0 and 1 show boxes and slot
    /// 2 is hidden.
    /// </summary>
    private void UpdatePrizeBox(List<PVEProxy.ChapterPrizeBox> prizeBoxs)
    {
        mPrizeBoxs = prizeBoxs;
        for (int i = 0; i < boxObjList.Count; ++i)
        {
            if (i < prizeBoxs.Count)
            {
                ChapterPointBoxComponent boxComp = boxObjList[i].GetComponent<ChapterPointBoxComponent>();
                if (boxComp != null)
                {
                    boxComp.ShowPrizeBox(prizeBoxs[i], boxRewardWnd);
                }
            }
            else
            {
                boxObjList[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// prizeBoxIndex is 1-based: index 2 shows mPrizeBoxs[1] in the reward popup.
    /// </summary>
    public void OpenPrizeBox(int prizeBoxIndex)
    {
        if (mPrizeBoxs !=null && mPrizeBoxs.Count > 0 && prizeBoxIndex <= mPrizeBoxs.Count)
        {
            // 打开第prizeBoxIndex宝箱
            boxRewardWnd.SetActive(true);
            boxRewardWnd.GetComponent<ChapterPointBoxWndComponent>().ShowReward(mPrizeBoxs[prizeBoxIndex-1]);
        }
    }

    private GameObject mPointsAttachObj;
    /// <summary>
    /// Load callback for the prefab requested in ShowPoints. A null object leaves the window
    /// without points.
    /// </summary>
    public void PointsLoadFinish(string key, UnityEngine.Object obj, System.Object userData)
    {
        if (obj != null)
        {
            // instant chapter points
            GameObject objPointsList = NGUITools.AddChild(mPointsAttachObj.gameObject, obj as GameObject);

            ChapterPointListComponent pointsComp = objPointsList.GetComponent<ChapterPointListComponent>();

            if (pointsComp != null)
            {

                // Point i is bound to scene i, and points beyond the scene count are hidden.
                // Scenes with a nonzero ExBox use the point-and-box component, which also gets the
                // reward popup; other scenes use the plain info component.
                for (int i = 0; i < pointsComp.points.Count; ++i)
                {
                    if (i < mChapterScenes.Count)
                    {
                        if (mChapterScenes[i].scene.ExBox != 0)
                        {
                            ChapterPointAndBoxComponent pointAndBoxComp = pointsComp.points[i].GetComponent<ChapterPointAndBoxComponent>();
                            if (pointAndBoxComp != null)
                            {
                                pointAndBoxComp.ShowPointInfo(mChapterScenes[i], chapterID, pointLightSprite, boxRewardWnd);
                            }
                        }
                        else
                        {
                            ChapterPointInfoComponent pointComp = pointsComp.points[i].GetComponent<ChapterPointInfoComponent>();
                            if (pointComp != null)
                            {
                                pointComp.ShowPointInfo(mChapterScenes[i], chapterID, pointLightSprite);
                            }
                        }
                    }
                    else
                    {
                        pointsComp.points[i].gameObject.SetActive(false);
                    }
                }
            }
        }
    }
}
