/*
 * Fills a panel with one reward row per stage for the player's current level, and has two modes.
 * Show adds a button that either claims the clearance reward or starts a run, depending on
 * isGetReward. ShowInfo is read-only: tapping the background returns to the card window.
 * ShowRewardItems rebuilds the rows from the rewardItemObj template and collects each icon's item
 * data. When getRewardBack is true, it sends that data as a notification and hides the panel.
 * CollectBack then runs as the animation's end callback and reopens the camp-through window.
 */
using System.Collections.Generic;
using UnityEngine;
using SanGuo.DB;
using SanGuo.Protocol;
using CALNEREN.Patterns;

public class CampThroughRewardComponent : MonoBehaviour
{
    public UILabel descConentLabel;
    public GameObject rewardAttachObj;
    public UIButton rewardButton;
    public UISprite bgSprite;
    public GameObject rewardItemObj;

    /// <summary>
    /// Decides in OnClickRewardBtn between requesting the clearance reward (true) and starting a
    /// run (false). Both Show methods reset it to false.
    /// </summary>
    private bool isGetReward = false;

    private NewCampThroughWndComponent mNewCampThroughWndComp;

	void Start () {
	
	}
	
    /// <summary>
    /// Interactive mode: shows the button and builds the rows. With getRewardBack true, it also
    /// sends the collect data immediately.
    /// </summary>
    public void Show(NewCampThroughWndComponent comp, NGAckCampThroughInfo msg,bool getRewardBack=false)
    {
        mNewCampThroughWndComp = comp;
        isGetReward = false;
        if (descConentLabel != null)
        {
            descConentLabel.text = Game.GetLanguageByKey("CampThroughUI00000004");
        }
        rewardButton.gameObject.SetActive(true);
        if (bgSprite != null)
        {
            // Clears any background handler that ShowInfo installed, so only the button reacts in
            // this mode.
            UIEventListener.Get(bgSprite.gameObject).onClick = null;
        }
        UIEventListener.Get(rewardButton.gameObject).onClick = OnClickRewardBtn;
        ShowRewardItems(getRewardBack);
    }

    /// <summary>
    /// Read-only mode: hides the button. The background tap re-enables comp.cardWnd and hides this
    /// panel.
    /// </summary>
    public void ShowInfo(NewCampThroughWndComponent comp, NGAckCampThroughInfo msg)
    {
        mNewCampThroughWndComp = comp;
        isGetReward = false;
        if (descConentLabel != null)
        {
            descConentLabel.text = Game.GetLanguageByKey("CampThroughUI00000004");
        }
        ShowRewardItems(false);
        rewardButton.gameObject.SetActive(false);
        if (bgSprite != null)
        {
            UIEventListener.Get(bgSprite.gameObject).onClick = delegate(GameObject go) 
            {
                comp.cardWnd.gameObject.SetActive(true);
                this.gameObject.SetActive(false);
            };
        }
    }

    /// <summary>
    /// Registered as playEndCallBack in ShowRewardItems. Reopens the window through
    /// ShowCampThrough(true, null) once the collect animation ends.
    /// </summary>
    public  void CollectBack()
    {
        CampThroughProxy campThroughProxy = Facade.Instance.RetrieveProxy(CampThroughProxy.NAME) as CampThroughProxy;
        mNewCampThroughWndComp.ShowCampThrough(true, null);
    }

    private void ShowRewardItems(bool getRewardBack=false)
    {
        // Gathers one entry per reward icon, but it is only dispatched when getRewardBack is true.
        ErrorCodeWnd.ItemCoinCollect collect = new ErrorCodeWnd.ItemCoinCollect();
        collect.collects = new List<ErrorCodeWnd.ItemCoinCollectInfo>();
        collect.useItemPos = true;
        collect.bagAnchor = ErrorCodeWnd.POSANCHOR.LEFT;
        collect.playItemScale = false;
        collect.playEndCallBack = new ErrorCodeWnd.ItemCoinCollect.PlayEndCallBack(CollectBack);

        PlayerProxy playProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        int playerLevel = playProxy.level;

        // Removes rows from a previous call but keeps the template, which is also a child of
        // rewardAttachObj. Destroy is deferred to the end of the frame.
        foreach (Transform child in rewardAttachObj.transform)
        {
            if (child != rewardItemObj.transform)
            {
                Destroy(child.gameObject);
            }
        }

        // Builds one row per stage from startThroughID to endThroughID inclusive, stacked 37 units
        // apart. For example, stage 1 sits at y 0 and stage 3 at y -74.
        for (int startID = CampThroughProxy.startThroughID; startID <= CampThroughProxy.endThroughID; startID++)
        {
            CampThroughItem campThroughItem = DBStore.instance.getCampThroughItembyLevelAndThrough(playerLevel, startID);
            List<IDCount> rewards = campThroughItem.ItemGet;
            GameObject go = GameObject.Instantiate(rewardItemObj) as GameObject;
            go.transform.parent = rewardAttachObj.transform;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = new Vector3(0, ((startID - 1) * -37), 0);
            go.gameObject.SetActive(true);

            // Even-numbered stages hide their "Sprite" child, so only odd rows show it.
            if(startID%2 == 0)
            {
                go.transform.FindChild("Sprite").gameObject.SetActive(false);
            }

            int posIndex=0;
            // The title is set inside the reward loop, so a stage with no rewards keeps the
            // template's title text.
            foreach (IDCount reward in rewards)
            {
                GameObject attach = go.transform.FindChild("Icons").gameObject;
                UILabel titleLabel = go.transform.FindChild("title").gameObject.GetComponent<UILabel>();
                titleLabel.text = Game.GetLanguageByKeyValue("CampThroughUI00000019",startID);


                GameObject icon = Game.GetResourceManager().GetIconByKey(null, reward.id, IconType.ItemIcon, 10, IconSize.Fine);
                icon.GetComponent<UIIconManager>().SetIconCount(reward.count);

                icon.GetComponent<UIIconManager>().quantity.transform.localPosition = new Vector3(-330, 0f, 0f);
                icon.GetComponent<UIIconManager>().quantity.text =  string.Format("[b]{0}x[-]", reward.count);
                icon.GetComponent<UIIconManager>().quantity.transform.localScale = new Vector3(4, 4, 4);
                icon.GetComponent<UIIconManager>().ActiveIconName(false);
                icon.transform.parent = attach.transform;
                icon.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
                // Icons are laid out leftward 150 units apart: the first at 0, the second at -150,
                // the third at -300.
                icon.transform.localPosition = new Vector3(posIndex * -150,0f, 0f);
                // OnClickRewardIcon reads the reward id back from this name.
                icon.name = reward.id.ToString();


                ErrorCodeWnd.ItemCoinCollectInfo collectInfo = new ErrorCodeWnd.ItemCoinCollectInfo();
                collectInfo.type = 0;
                collectInfo.tid = (uint)reward.id;
                collectInfo.count = reward.count;
                // The world position is recorded to go with useItemPos = true set above.
                collectInfo.pos = icon.transform.position;
                collect.collects.Add(collectInfo);
                posIndex++;

            }
        }

        // Claim path: sends the gathered collect data as a notification, then hides the panel.
        // CollectBack follows when the animation ends.
        if (getRewardBack)
        {
            Facade.Instance.SendNotification(1114119, collect);
            this.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Parses the reward id from the icon's name. A non-numeric or zero name leaves id at 0 and
    /// opens no tip.
    /// </summary>
    public void OnClickRewardIcon(GameObject go)
    {
        int id = 0;
        int.TryParse(go.name, out id);
        if (id > 0)
        {
            VIPProxy proxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
            if (proxy != null)
            {
                proxy.OpenTipById(id);
            }
        }
    }

    public void OnClickRewardBtn(GameObject go)
    {
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (isGetReward)
        {
            // Removing the start key before the request means a later ShowCampThrough can treat
            // the state as fresh again.
            PlayerPrefs.DeleteKey(CampThroughProxy.START_CAMPTHROUGH_KEY);//消除状态
            CampThroughProxy proxy = Facade.Instance.RetrieveProxy(CampThroughProxy.NAME) as CampThroughProxy;
            proxy.SendReqGetClearanceReward();
        }
        else
        {
            // Start path: hides the panel and stores the start key. Only the key's presence
            // matters to the scene's HasKey check, so the value 0 is arbitrary. Then it begins the
            // run.
            this.gameObject.SetActive(false);
            PlayerPrefs.SetInt(CampThroughProxy.START_CAMPTHROUGH_KEY, 0);
            mNewCampThroughWndComp.StartCampThrough();
        }
    }
}
