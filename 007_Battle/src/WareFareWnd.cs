/*
 * Shows either a purchase-progress panel or a daily-reward panel built from the player's
 * wareFareStatus. When WareFareWnd opens, it finds WareFareWndComponent on its root. It calls Show
 * again whenever a user-info update or a WareFare notice arrives, and a WareFare notice also posts
 * a diamond reward message. Show reads the status from PlayerProxy through the Facade and switches
 * between the buy node and the reward node, driving a WareFareProgress bar in each. Start wires up
 * the close paths and pushes a key-press callback that must be popped once when the window closes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;

public class WareFareWnd : BaseWnd
{
    public static string NAME = "WareFareWnd";

    private WareFareWndComponent wndComponent;

    /// <summary>
    /// These are the only message IDs this window subscribes to, and HandleNotification reacts to
    /// each of them.
    /// </summary>
    private List<int> mListNotification = new List<int>() { EMsgID.MsgID_UserInfo_UpdateNotice, EMsgID.MsgID_WareFare_Notice };
    public override IList<int> ListNotificationInterests()
    {
        return this.mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        if (notification.ID == EMsgID.MsgID_UserInfo_UpdateNotice)
        {
            // Both branches skip the refresh while wndComponent is still null, which is the case
            // until OnOpen has looked it up.
            if (wndComponent != null)
            {
                wndComponent.Show();
            }
        }
        if (notification.ID == EMsgID.MsgID_WareFare_Notice)
        {
            if (wndComponent != null)
            {
                wndComponent.Show(true);
            }
        }
    }
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        wndComponent = WndRootGameobject.GetComponent<WareFareWndComponent>();
        if (wndComponent != null)
        {
            wndComponent.Show();
        }
    }
}

public class WareFareProgress : MonoBehaviour
{
    public UISprite progressSprite;
    public uint progress;
    public UILabel progressLabel;

    public int totalWidth = 512;

    public void SetProgress(uint progress)
    {
        this.progress = progress;
        // Values above 100 are clamped so the bar never grows past totalWidth.
        if (this.progress > 100)
        {
            this.progress = 100;
        }
        if (progressSprite != null)
        {
            // Integer math truncates: with totalWidth 512 and progress 45, 512*45 = 23040, and
            // dividing by 100 gives a width of 230.
            progressSprite.width = (int)(totalWidth * this.progress / 100);
        }
    }
}

public class WareFareWndComponent : MonoBehaviour
{
    public WareFareProgress buyProgressBar;
    public WareFareProgress rewardProgressBar;

    public UIButton goToBuyBtn;
    public UIButton getRewardBtn;
    public UIButton closeBtn;

    public GameObject hasGetReardSprite;

    public UISprite bgSprite;

    public GameObject buyNode;
    public GameObject rewardNode;

    public UILabel buyNeedLabel;
    public UILabel buyDaimondLabel;

    public UILabel rewardDaimondLabel;
    public UILabel rewardDescLabel;

    private int rewarDiamond = 0;
    private int needRMB = 0;

    public void Start()
    {
        if(bgSprite != null)
        {
            UIEventListener.Get(bgSprite.gameObject).onClick = (GameObject go) =>
            {
                Game.GetAudioManager().PlayUIAudio(1001, 0);
                if (closeBtn != null)
                {
                    // The key-press callback is pushed in Start only when closeBtn exists, so it
                    // is popped under the same condition to keep the callback stack balanced.
                    Game.Instance().PopKeyPressedCallBack();
                }
                Game.GetUIManager().CloseWnd(WareFareWnd.NAME);
            };
        }
         
        if(closeBtn != null)
        {
            // Pushes a key-press callback that closes the window; OnClickCloseBtn and the background tap pop it.
            Game.Instance().PushKeyPressedCallBack(() =>
            {
                OnClickCloseBtn(null);
            });
            UIEventListener.Get(closeBtn.gameObject).onClick = this.OnClickCloseBtn;
        }
    }

    /// <summary>
    /// The key-press callback pushed in Start also calls this with a null GameObject; it closes the
    /// window and then pops that callback.
    /// </summary>
    public void OnClickCloseBtn(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001, 0);
        Game.GetUIManager().CloseWnd(WareFareWnd.NAME);
        Game.Instance().PopKeyPressedCallBack();
    }


    //未购买的时候reward为false, 购买一瞬间的时候reward为true
    public void Show(bool reward = false)
    {
        PlayerProxy player = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (player != null && player.wareFareStatus != null)
        {
            //第一个就是钻石
            foreach (var v in player.wareFareStatus.items)
            {
                // The first item with the diamond ID sets rewarDiamond; if none matches, the value
                // from an earlier Show call (initially 0) remains.
                if (v.id == GameConstDefine.ItemID.Diamond)
                {
                    rewarDiamond = (int)v.count;
                    break;
                }
            }


            //未购买
            if (player.wareFareStatus.status == 0u)
            {
                 
                rewardNode.SetActive(false);

                buyNode.SetActive(true);
                buyProgressBar.gameObject.SetActive(true);
                // This is the percentage of current toward need: for example, current 30 and need
                // 60 gives 3000/60 = 50, which is a 256-pixel bar at the default width. Results
                // over 100 are clamped by SetProgress.
                buyProgressBar.SetProgress(player.wareFareStatus.current * 100 / player.wareFareStatus.need);
                buyProgressBar.progressLabel.text = string.Format("[b]{0}/{1}", player.wareFareStatus.current, player.wareFareStatus.need);

                // Assigning onClick replaces the previous handler, so repeated Show calls do not
                // add duplicates. The click sets VIPProxy.mPanelRechargeSign before opening
                // PlayerVIPWnd on the max layer.
                UIEventListener.Get(goToBuyBtn.gameObject).onClick = (GameObject go) =>
                {
                    Game.GetAudioManager().PlayUIAudio(1001, 0);
                    Game.GetUIManager().CloseWnd(WareFareWnd.NAME);
                    VIPProxy.mPanelRechargeSign = true;
                    Game.GetUIManager().OpenWnd(PlayerVIPWnd.NAME, true, false, null, EUILayer.MaxLayer); 
                };

                
                 

                buyNeedLabel.text = Game.GetLanguageByKey("WareFare003", player.wareFareStatus.need);
                buyDaimondLabel.text = Game.GetLanguageByKey("WareFare004", rewarDiamond);
            }
            else
            {
                //购买后

                rewardNode.SetActive(true);
                buyNode.SetActive(false);
                rewardDescLabel.text = Game.GetLanguageByKey("WareFare005", player.wareFareStatus.leftDays);
                rewardDaimondLabel.text = rewarDiamond.ToString();

                rewardProgressBar.gameObject.SetActive(true);
                // This is the share of days left: for example, 10 of 30 days gives 1000/30 = 33
                // percent.
                rewardProgressBar.SetProgress(player.wareFareStatus.leftDays * 100 / player.wareFareStatus.totalDays);
                rewardProgressBar.progressLabel.text = string.Format("[b]{0}/{1}", player.wareFareStatus.leftDays, player.wareFareStatus.totalDays);
                // A rewardStatus of 0 shows the claim button; any other value shows the
                // already-claimed sprite instead.
                if (player.wareFareStatus.rewardStatus == 0u)
                {
                    hasGetReardSprite.gameObject.SetActive(false);
                    getRewardBtn.gameObject.SetActive(true);
                    UIEventListener.Get(getRewardBtn.gameObject).onClick = (GameObject go) =>
                    {
                        Game.GetAudioManager().PlayUIAudio(1001, 0);
                        // The click only sends the claim request; this method does not change the
                        // panel itself.
                        player.SendReqWareFareReward();
                        
                    };
                }
                else
                {
                    hasGetReardSprite.gameObject.SetActive(true);
                    getRewardBtn.gameObject.SetActive(false);
                }
            }

            // Set on the WareFare notice path, this posts a message with the reward diamond count
            // after the panel is refreshed.
            if (reward)
            {
                Facade.Instance.SendNotification(MsgID.MsgID_Message, Game.GetLanguageByKey("WareFare008", rewarDiamond));
            }
        }
        else
        {
            // Without a player proxy or status data there is nothing to show, so the window
            // closes.
            Game.GetUIManager().CloseWnd(WareFareWnd.NAME);
        }
       
    }

    

}
