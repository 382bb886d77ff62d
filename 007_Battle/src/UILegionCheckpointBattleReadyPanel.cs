/*
 * Fills a ready panel for one checkpoint spot of the legion dungeon and handles its clicks.
 * InitData takes an index into the proxy's boss spot list and looks up the matching
 * GuildDungeonSpot. It records that spot's id on the shared proxy and writes stars, texts, power
 * and a reward grid. The grid calls back InitItemData for each cell, which places an icon through
 * SetPic. Every collider in the panel, and every icon SetPic places, sends clicks to
 * DealClickUIButton. InitData must run before any click or grid callback, since those read the
 * fields it sets.
 */
using UnityEngine;
using SanGuo.DB;
using CALNEREN.Patterns;
using SanGuo.Protocol;
public class UILegionCheckpointBattleReadyPanel : MonoBehaviour {
    /// <summary>
    /// Found on the parent object in InitData, so the panel must sit directly under the object
    /// carrying that component; its proxy is also used by the boss and difficulty panels.
    /// </summary>
    private HRSceneLegionCheckpointWndComponent mHRSceneLegionCheckpointWndComponent;
    /// <summary>
    /// Table row for the chosen spot; InitItemData reads its AwardReview list for each reward cell.
    /// </summary>
    private GuildDungeonSpot mGuildDungeonSpot;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void InitData(int i)
    {
        mHRSceneLegionCheckpointWndComponent = transform.parent.GetComponent<HRSceneLegionCheckpointWndComponent>();

        // Passing true also collects colliders on inactive children, so buttons hidden at this
        // point still get the click handler.
        BoxCollider[] mBoxColliders = base.gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider boxCollider in mBoxColliders)
        {
            UIEventListener mUIEventListener = UIEventListener.Get(boxCollider.gameObject);
            mUIEventListener.onClick = this.DealClickUIButton;
        }

        // An i outside the spot list throws here, before any label is written.
        TPVEBossSpot tpveBossSpot = mHRSceneLegionCheckpointWndComponent.proxy.GetTPVEBossSpotList()[i];
        mGuildDungeonSpot = DBStore.instance.getGuildDungeonSpot(((int)tpveBossSpot.spotid));
        mHRSceneLegionCheckpointWndComponent.proxy.NowChoosId = mGuildDungeonSpot.SpotId;
        UISprite stars = PublicFunction.GetComponentByLocalPath<UISprite>(base.gameObject, "PanelBg/Star1");
        // Width grows by 70 per star at a fixed height of 62, so 3 stars give 210x62; zero stars
        // hide the sprite instead.
        if (tpveBossSpot.stars >= 1)
        {
            stars.enabled = true;
            stars.SetDimensions(70*(int) tpveBossSpot.stars, 62);
        }
        else
        {
            stars.enabled = false;
        }
        PublicFunction.GetComponentByLocalPath<UILabel>(base.gameObject, "PanelBg/LessTime").text = string.Format(Game.GetLanguageByKey("GuildDungeonTitle00018"));
        PublicFunction.GetComponentByLocalPath<UILabel>(base.gameObject, "PanelBg/Text").text = string.Format("[b]{0}", Game.GetLanguageByKey(mGuildDungeonSpot.SpotDes));
        PublicFunction.GetComponentByLocalPath<UILabel>(base.gameObject, "PanelBg/Tips").text = string.Format("[b]{0}", Game.GetLanguageByKey(mGuildDungeonSpot.SpotName));
        PublicFunction.GetComponentByLocalPath<UILabel>(base.gameObject, "PanelBg/fightNun").text = string.Format("[b]{0}", mGuildDungeonSpot.Power);
      
        PUIWrapContent mpuiWrapContent = PublicFunction.GetComponentByLocalPath<PUIWrapContent>(base.gameObject , "PanelShow/PanelShow/Items");
        // The reward count sizes the grid, and InitItemData receives each cell's index into
        // AwardReview; cell clicks go to the same dispatcher.
        PublicFunction.SetPUIWrapContent(mpuiWrapContent, false, mGuildDungeonSpot.AwardReview.Count, 4, this.DealClickUIButton, this.InitItemData);

    }
    /// <summary>
    /// 初始化内容数据
    /// </summary>
    /// <param name="item">Game对象</param>
    /// <param name="index">索引</param>
    private void InitItemData(GameObject item, int index)
    {
        item.GetComponent<UILabel>().text = index.ToString();
        GameObject mRewardIcon = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Icon").gameObject;
        // The icon is drawn only when the proxy's current pvebosslv is a key of GuildDungeonDic;
        // otherwise the cell keeps just its index label.
        if (DBStore.instance.GuildDungeonDic().ContainsKey((int)mHRSceneLegionCheckpointWndComponent.proxy.GetNGAckPvebossBaseInfo().pvebosslv))
        {
            SetPic(mRewardIcon, mGuildDungeonSpot.AwardReview[index].id, mGuildDungeonSpot.AwardReview[index].count, 25, IconType.ItemIcon);
        }
    }
    /// <summary>
    /// 创建图片
    /// </summary>
    private GameObject SetPic(GameObject objs, int id, int num, int ph, IconType icon)
    {
        bool result = false;
        GameObject value = null;
        Transform myTransform = objs.transform;
        // Reuses a child named BtnIcon if one exists, and the last match wins when several do;
        // with none, null is passed to GetIconByKey in place of an existing object.
        for (int i = 0; i < myTransform.childCount; i++)
        {
            GameObject go = myTransform.GetChild(i).gameObject;
            if (go.name == "BtnIcon")
            {
                value = Game.GetResourceManager().GetIconByKey(go, id, icon, ph, IconSize.Fine);
                result = true;
            }
        }
        if (result == false)
        {
            value = Game.GetResourceManager().GetIconByKey(value, id, icon, ph, IconSize.Fine);
        }
        value.transform.parent = objs.transform;
        value.transform.localPosition = new Vector3(0, 0, 0);
        value.transform.localScale = new Vector3(1, 1, 1);
        // Renaming to BtnIcon lets a later call for the same cell find and reuse this object, and
        // lets DealClickUIButton recognise clicks on it.
        value.name = "BtnIcon";
        value.GetComponent<BoxCollider>().enabled = true;
        // A count of zero or less leaves the icon's count untouched.
        if (num > 0)
        {
            value.GetComponent<UIIconManager>().SetIconCount(num);
        }
        UIEventListener mUIEventListener = UIEventListener.Get(value.gameObject);
        mUIEventListener.onClick = this.DealClickUIButton;
        return value;
    }
    private void DealClickUIButton(GameObject clickBtn)
    {
        // Dispatches on the clicked object's name; names that match no branch are ignored.
        if (clickBtn.name.Equals("CloseBattleReadyPanel"))
        {
            Game.GetAudioManager().PlayUIAudio(700007, 0.0f);
            this.gameObject.SetActive(false);
        }
        else if (clickBtn.name.Equals("BtnIcon"))
        {
            VIPProxy vipProxy = (VIPProxy)Facade.Instance.RetrieveProxy(VIPProxy.NAME);
            // The tip is keyed by the tid on the icon's UIIconManager, not by the cell index.
            int id = clickBtn.GetComponent<UIIconManager>().tid;
            Game.GetAudioManager().PlayUIAudio(1001, 0.0f);
            vipProxy.OpenTipById(id);
        }
        else if (clickBtn.name.Equals("battleBtn"))
        {
            // Marks the choice as type 1 (the boss panel uses 2), alongside the NowChoosId set in
            // InitData, then opens the embattle window in LegionCheckpoint mode and hides this
            // panel.
            mHRSceneLegionCheckpointWndComponent.proxy.NowChooseType = 1;
            EmbattleSceneWnd.OpenEmbattleData openEmbattleData = new EmbattleSceneWnd.OpenEmbattleData();
            openEmbattleData.embattleType = EmbattleProxy.EmbattleType.LegionCheckpoint;
            Game.GetUIManager().OpenWnd(EmbattleSceneWnd.NAME, true, true, openEmbattleData, EUILayer.MaxLayer);
            Game.GetAudioManager().PlayUIAudio(1001, 0.0f);
            this.gameObject.SetActive(false);
        }
    }
}
