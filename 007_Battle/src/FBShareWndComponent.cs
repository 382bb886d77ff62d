/*
 * Runs the share-for-reward panel. ShowReward loads the reward list and share texts from ShareBase
 * rows 1, 3 and 4, sets which buttons show from shareStatus, binds the click handlers and rebuilds
 * one icon per reward in the grid. Sharing goes through the SDK; on success the status becomes 1
 * locally, the panel is redrawn and a report is sent. The get button asks FBShareProxy for the
 * reward. ShowGetRewardAnim turns the displayed icons into a collect animation and depends on
 * ShowReward having filled mRewards and rewardGameList in the same order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo;
using SanGuo.Protocol;

public class FBShareWndComponent : MonoBehaviour
{
    public GameObject closeBtn;
    public GameObject shareBtn;
    public GameObject getBtn;
    public GameObject bgSprite;
    public UIGrid gridItemSet;
    public UILabel hasGetLabel;

    /// <summary>
    /// Icons built by the last ShowReward; entry i belongs to mRewards[i].
    /// </summary>
    List<GameObject> rewardGameList = new List<GameObject>();
    Vector3 itemLocalScale = new Vector3(0.8f, 0.8f, 1f);

    List<IDCount> mRewards = new List<IDCount>();

    string shareTitle = string.Empty;
    string shareDes = string.Empty;

    /// <summary>
    /// Only rewards found in the item table (type 0) or the coin table (type 1) are animated, each
    /// starting from its icon's world position and scale. Other rewards are skipped, and nothing is
    /// sent when no icons exist.
    /// </summary>
    public void ShowGetRewardAnim()
    {
        if (rewardGameList.Count > 0)
        {
            ErrorCodeWnd.ItemCoinCollect itemCollect = new ErrorCodeWnd.ItemCoinCollect();
            itemCollect.collects = new List<ErrorCodeWnd.ItemCoinCollectInfo>();
            itemCollect.useItemPos = true;
            itemCollect.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;
            itemCollect.playItemScale = false;

            for (int i = 0; i < mRewards.Count; i++)
            {
                if (i < rewardGameList.Count)
                {
                    ErrorCodeWnd.ItemCoinCollectInfo itemCollectInfo = new ErrorCodeWnd.ItemCoinCollectInfo();

                    IDCount temp = mRewards[i];
                    if (DBStore.instance.getItem(temp.id) != null)
                    {
                        itemCollectInfo.type = 0;
                    }
                    else if (DBStore.instance.getCoin(temp.id) != null)
                    {
                        itemCollectInfo.type = 1;
                    }
                    else
                    {
                        continue;
                    }
                    itemCollectInfo.tid = (uint)temp.id;
                    itemCollectInfo.count = temp.count;
                    itemCollectInfo.pos = rewardGameList[i].transform.position;
                    itemCollectInfo.localScale = rewardGameList[i].transform.localScale;
                    itemCollect.collects.Add(itemCollectInfo);
                }
            }
            Facade.Instance.SendNotification(NotifyTypes.ITEM_COIN_COLLECT, itemCollect);
        }
    }

    public void ShowReward(NGAckShareInfo shareInfo)
    {
        // If ShareBase row 1 is missing, the reward list stays empty and no icons are built.
        mRewards.Clear();
        ShareBase sbase = DBStore.instance.getShareBase(1);
        if (sbase != null)
        {
            DBStore.StringSplitIDCountListValue(sbase.Value, mRewards);
        }
        sbase = DBStore.instance.getShareBase(3);
        if (sbase != null)
        {
            shareTitle = sbase.Value;
        }
        sbase = DBStore.instance.getShareBase(4);
        if (sbase != null)
        {
            shareDes = sbase.Value;
        }

        FBShareProxy fbShareProxy = Facade.Instance.RetrieveProxy(FBShareProxy.NAME) as FBShareProxy;

        if (hasGetLabel != null)
        {
            hasGetLabel.gameObject.SetActive(false);
        }
        // Status 0 shows the share button, 1 shows the get button, and 2 shows neither and
        // displays the "already got" label. Any other value leaves the buttons as they were.
        if (shareInfo.shareStatus == 0)
        {
            shareBtn.SetActive(true);
            getBtn.SetActive(false);
        }
        if (shareInfo.shareStatus == 1)
        {
            shareBtn.SetActive(false);
            getBtn.SetActive(true);
        }
        if (shareInfo.shareStatus == 2)
        {
            shareBtn.SetActive(false);
            getBtn.SetActive(false);
            if (hasGetLabel != null)
            {
                hasGetLabel.gameObject.SetActive(true);
            }
        }

        // The handlers are reassigned on every call. Each lambda captures this call's shareInfo
        // and fbShareProxy.
        UIEventListener.Get(shareBtn).onClick = delegate (GameObject go)
        {
            PlayerProxy proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            if (proxy != null)
            {
                Game.GetSDKProxy().ShowThridShare(proxy.playerBaseInfo.name,
                    Game.GetLanguageByKey(shareTitle), Game.GetLanguageByKey(shareDes), delegate (bool success) {
                        if (success)
                        {
                            // The captured status is set to 1 before the report is sent, so the
                            // redraw shows the get button at once.
                            shareInfo.shareStatus = 1;
                            ShowReward(shareInfo);
                            fbShareProxy.SendReqShareReport();
                        }
                    });
            }
        };

        UIEventListener.Get(closeBtn).onClick = delegate (GameObject go)
        {
            Game.GetUIManager().CloseWnd(FBShareWnd.NAME);
        };
        if (bgSprite != null)
        {
            UIEventListener.Get(bgSprite).onClick = delegate (GameObject go)
            {
                Game.GetUIManager().CloseWnd(FBShareWnd.NAME);
            };
        }

        UIEventListener.Get(getBtn).onClick = delegate (GameObject go)
        {
            fbShareProxy.SendShareReward();
        };

        BetterList<Transform> childList = gridItemSet.GetChildList();
        foreach (Transform t in childList)
        {
            // Each old icon is unparented before Destroy because Unity only destroys objects at
            // the end of the frame; unparenting keeps the Reposition below from counting them.
            t.parent = null;
            Destroy(t.gameObject);
        }
        gridItemSet.Reposition();

        rewardGameList.Clear();

        for (int i = 0; i < mRewards.Count; i++)
        {
            GameObject icon = IconManager.GetInstance().GetIconByKey(null, mRewards[i].id, IconType.ItemIcon, 10, IconSize.Fine);
            icon.transform.parent = gridItemSet.transform;
            icon.transform.localPosition = Vector3.zero;
            icon.transform.localScale = itemLocalScale;
            icon.SetActive(true);
            icon.GetComponent<UIIconManager>().SetIconQuantity(mRewards[i].count.ToString());
            icon.GetComponent<UIIconManager>().ActiveIconName(false);
            // Each icon is named with its item id so OnClickRewardIcon can parse the id back.
            icon.name = mRewards[i].id.ToString();
            UIEventListener.Get(icon).onClick = OnClickRewardIcon;
            rewardGameList.Add(icon);
        }
        gridItemSet.Reposition();
    }

    public void OnClickRewardIcon(GameObject go)
    {
        int tid = 0;
        // A name that is not numeric parses to 0, so no tip opens.
        int.TryParse(go.name, out tid);
        if (tid > 0)
        {
            VIPProxy proxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
            if (proxy != null)
            {
                Game.GetAudioManager().PlayUIAudio(1001);//播放物品点击的音乐
				proxy.OpenTipById(tid);
            }
        }
    }
}
