/*
 * Shows the reward list for a box chosen in ChapterPointBoxComponent and lets the player claim it.
 * ShowSceneReward or ShowReward clears the grid, builds one icon per reward, and sets the claim
 * button or status label from the box state. OnClickGetBtn sends the claim through
 * PVEProxy.SendOpenChapterBox. ShowGetRewardAnim plays a collect animation from the icon
 * positions, marks the box as claimed and hides the window. Each way of closing pops the back-key
 * callback pushed in OnEnable.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SanGuo.DB;
using CALNEREN.Patterns;

public class ChapterPointBoxWndComponent : MonoBehaviour
{
    public UIGrid gridItemSet;
    public GameObject getBtn;
    public UILabel getLabel;
    public UISprite bgSprite;
    public UILabel titleLabel;
    private PVEProxy.ChapterPrizeBox mBoxInfo;
    private bool isSceneBox;
    private PVEProxy.ChapterScene mScene;
    private List<IDCount> mRewards;
    private ChapterPointBoxComponent mPointBoxComp;

    /// <summary>
    /// Reward icons in the same order as mRewards; ShowGetRewardAnim pairs them by index.
    /// </summary>
    private List<GameObject> rewardGameList = new List<GameObject>();
    private Vector3 itemLocalScale = new Vector3(1, 1, 1);

    /// <summary>
    /// The back key and a click on the background both close the window. Each close pops one key
    /// callback, so the push here runs each time the window is enabled.
    /// </summary>
    void Start()
    {
        UIEventListener.Get(bgSprite.gameObject).onClick = OnClickCloseBtn;
    }

    void OnEnable()
    {
        Game.Instance().PushKeyPressedCallBack(() =>
        {
            OnClickCloseBtn(null);
        });
    }

    void Update()
    {
    }

    /// <summary>
    /// Used by the background click, the back key and the shown handlers. It pops the callback
    /// pushed when the window was enabled.
    /// </summary>
    public void OnClickCloseBtn(GameObject obj)
    {
        Game.Instance().PopKeyPressedCallBack();
		Game.GetAudioManager ().PlayUIAudio (700007);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Sends the drop box id of whichever kind was shown last: the scene's ExBox or the prize box's
    /// DropboxID.
    /// </summary>
    public void OnClickGetBtn(GameObject obj)
    {
		Game.GetAudioManager().PlayUIAudio(1001);
        PVEProxy pveProxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        uint dropBoxId = 0;
        if (isSceneBox)
        {
            dropBoxId = (uint)mScene.scene.ExBox;
        }
        else
        {
            dropBoxId = (uint)mBoxInfo.box.DropboxID;
        }
        pveProxy.SendOpenChapterBox(dropBoxId);
    }

    public void ShowGetRewardAnim()
    {
        // With no icons the collect animation is skipped, but the box is still marked claimed and
        // the window closed.
        if (rewardGameList.Count > 0)
        {
            if (mBoxInfo != null || mScene != null)
            {
                ErrorCodeWnd.ItemCoinCollect itemcoincollect = new ErrorCodeWnd.ItemCoinCollect();
                itemcoincollect.collects = new List<ErrorCodeWnd.ItemCoinCollectInfo>();
                itemcoincollect.useItemPos = true;
                itemcoincollect.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;
                itemcoincollect.playItemScale = false;
                for (int i = 0; i < mRewards.Count; ++i)
                {
                    // The index guard keeps reward i paired with icon i. Rewards that DBStore
                    // knows neither as an item nor as a coin are left out of the animation.
                    if (i < rewardGameList.Count)
                    {
                        ErrorCodeWnd.ItemCoinCollectInfo itemcoincollectinfo = new ErrorCodeWnd.ItemCoinCollectInfo();

                        IDCount idcount = mRewards[i];
                        if (DBStore.instance.getItem(idcount.id) != null)
                        {
                            itemcoincollectinfo.type = 0;
                        }
                        else if (DBStore.instance.getCoin(idcount.id) != null)
                        {
                            itemcoincollectinfo.type = 1;
                        }
                        else
                        {
							continue;
                        }

                        itemcoincollectinfo.tid = (uint)mRewards[i].id;
                        itemcoincollectinfo.count = mRewards[i].count;
                        itemcoincollectinfo.pos = rewardGameList[i].transform.position;
                        itemcoincollectinfo.localScale = rewardGameList[i].transform.localScale;                        
                        itemcoincollect.collects.Add(itemcoincollectinfo);
                    }
                }                
                // The collect data carries each icon's world position and scale as the start
                // point, anchored to the right.
                Facade.Instance.SendNotification(1114119, itemcoincollect);
            }
        }
        if (isSceneBox)
        {
            PVEProxy pveProxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
            // Removing ExBox from chapterAndSceneBoxs makes the refreshed box compute type 2. The
            // window is not passed, so the box keeps its current window reference.
            pveProxy.chapterAndSceneBoxs.Remove((uint)mScene.scene.ExBox);
            mPointBoxComp.ShowSceneBox(mScene);
        }
        else
        {
            // PASS is set on the same object the box component holds, so the next ShowPrizeBox or
            // ShowReward treats the box as claimed.
            mBoxInfo.openSate = PVEProxy.ChapterPrizeBox.OpenSate.PASS;
        }
        // This close path pops the back-key callback itself rather than going through
        // OnClickCloseBtn, so no close sound plays.
        Game.Instance().PopKeyPressedCallBack();
        gameObject.SetActive(false);
    }

    public void ShowSceneReward(PVEProxy.ChapterScene scene, List<IDCount> rewards, ChapterPointBoxComponent pointBoxComp)
    {
        isSceneBox = true;
        mScene = scene;
        mRewards = rewards;
        mPointBoxComp = pointBoxComp;
        BetterList<Transform> childList = gridItemSet.GetChildList();
        foreach (Transform trans in childList)
        {
            // Children are unparented before Destroy because Destroy only takes effect later in
            // the frame. Unparenting removes them from the grid at once, so Reposition lays out
            // only the new icons.
            trans.parent = null;
            GameObject.Destroy(trans.gameObject);
        }
        gridItemSet.Reposition();
        rewardGameList.Clear();
        titleLabel.text = Game.GetLanguageByKeyValue("ExboxReward", Game.GetLanguageByKey(mScene.scene.CarbonName));
        PVEProxy pveProxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;

        // Same three-way rule as ChapterPointBoxComponent.ShowSceneBox; keep the two in step so
        // the window matches the box icon.
        int type = 0;   //0:灰 1:亮2:开
        if (scene.curStar != 0)
        {
            if (pveProxy.chapterAndSceneBoxs.Contains((uint)mScene.scene.ExBox))
            {
                type = 1;
            }
            else
            {
                type = 2;
            }
        }

        // A null reward list leaves the button and label from the previous show untouched.
        if (mRewards != null)
        {
            //道具图标
            for (int i = 0; i < mRewards.Count; ++i)
            {
                GameObject go = IconManager.GetInstance().GetIconByKey(null, mRewards[i].id, IconType.ItemIcon, 10, IconSize.Fine);
                go.transform.parent = gridItemSet.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = itemLocalScale;
                go.SetActive(true);
                go.GetComponent<UIIconManager>().SetIconQuantity(mRewards[i].count.ToString());
                go.GetComponent<UIIconManager>().ActiveIconName(false);
                rewardGameList.Add(go);
            }
            gridItemSet.Reposition();
            getLabel.gameObject.SetActive(true);
            switch (type)
            {
                // Type 2 and type 0 hide the button and show a status text instead. Only type 1
                // binds and shows the claim button.
                case 2: { getBtn.gameObject.SetActive(false);
                    getLabel.text = Game.GetLanguageByKey("CustomsPointUI00000016"); break; }
                case 1: { UIEventListener.Get(getBtn).onClick = OnClickGetBtn;
                    getBtn.gameObject.SetActive(true); 
                    getLabel.text = string.Empty; break; }
                case 0: { getBtn.gameObject.SetActive(false);
                   getLabel.text = Game.GetLanguageByKey("CustomsPointUI00000015"); break; }
            }
        }
    }
    public void ShowReward(PVEProxy.ChapterPrizeBox boxInfo)
    {
        mBoxInfo = boxInfo;
        isSceneBox = false;
        BetterList<Transform> childList = gridItemSet.GetChildList();
        foreach (Transform trans in childList)
        {
            trans.parent = null;
            GameObject.Destroy(trans.gameObject);
        }
        gridItemSet.Reposition();
        rewardGameList.Clear();
        // The title is formatted with the box's star requirement.
        titleLabel.text = Game.GetLanguageByKeyValue("CustomsPointUI00000100", boxInfo.needStar);
        if (mBoxInfo.box != null)
        {
            mRewards = mBoxInfo.box.Items;
            //道具图标
            for (int i = 0; i < mRewards.Count; ++i)
            {

                GameObject go = IconManager.GetInstance().GetIconByKey(null, mRewards[i].id, IconType.ItemIcon, 10, IconSize.Fine);
                go.transform.parent = gridItemSet.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = itemLocalScale;
                go.SetActive(true);
                go.GetComponent<UIIconManager>().SetIconQuantity(mRewards[i].count.ToString());
                go.GetComponent<UIIconManager>().ActiveIconName(false);
                rewardGameList.Add(go);
            }
            gridItemSet.Reposition(); 
            //领取按钮状态
            getLabel.gameObject.SetActive(true);
            // The state comes straight from openSate, which ShowPrizeBox may already have changed
            // from OPEN to PASS.
            switch (mBoxInfo.openSate)
            {
                case PVEProxy.ChapterPrizeBox.OpenSate.PASS: { getBtn.gameObject.SetActive(false); 
                    getLabel.text = Game.GetLanguageByKey("CustomsPointUI00000016"); break; }
                case PVEProxy.ChapterPrizeBox.OpenSate.OPEN: { UIEventListener.Get(getBtn).onClick = OnClickGetBtn; 
                    getBtn.gameObject.SetActive(true); 
                    getLabel.text = string.Empty; break; }
                case PVEProxy.ChapterPrizeBox.OpenSate.CLOSE: { getBtn.gameObject.SetActive(false);
                    getLabel.text = Game.GetLanguageByKey("CustomsPointUI00000015"); break; }
            }
        }
    }
}
