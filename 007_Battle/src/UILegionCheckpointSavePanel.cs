/*
 * Asks whether to save the star result of a finished checkpoint battle. InitData reads the proxy's
 * CommitCommPveBattleData, which holds the spot id and the new stars. It shows the remaining saves
 * and the spot name, then compares the new stars with the stars already saved for that spot.
 * BtnSaveYes sends the save request with itemCoinCollect. Both save buttons clear the pending
 * data. SetPic and InitItemData build reward icons whose clicks open item tips through the BtnIcon
 * branch.
 */
using UnityEngine;
using SanGuo.DB;
using System.Collections.Generic;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using SanGuo.Live;

public class UILegionCheckpointSavePanel : MonoBehaviour
{
    private HRSceneLegionCheckpointWndComponent mHRSceneLegionCheckpointWndComponent;
    /// <summary>
    /// Table row for the spot under review; InitItemData reads its award list.
    /// </summary>
    private GuildDungeonSpot mGuildDungeonSpot;

    /// <summary>
    /// Collection info passed with the save request. RecyclingListRef rebuilds its list from reward
    /// data and icon positions.
    /// </summary>
    private ErrorCodeWnd.ItemCoinCollect itemCoinCollect = new ErrorCodeWnd.ItemCoinCollect();
    void Start()
    {

    }
    

    void Update()
    {

    }

    public void InitData()
    {
        mHRSceneLegionCheckpointWndComponent = transform.parent.GetComponent<HRSceneLegionCheckpointWndComponent>();

        foreach (var obj in this.gameObject.GetComponentsInChildren<BoxCollider>(true))
        {
            UIEventListener listener = UIEventListener.Get(obj.gameObject);
            listener.onClick = DealClickUIButton;
        }
        // Needs CommitCommPveBattleData to be set. Both save buttons null it, so this must run
        // before either is pressed.
        uint spotId = mHRSceneLegionCheckpointWndComponent.proxy.CommitCommPveBattleData.spotid;
        mGuildDungeonSpot = DBStore.instance.getGuildDungeonSpot((int)mHRSceneLegionCheckpointWndComponent.proxy.CommitCommPveBattleData.spotid);
        PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelBg/LessTime").text = string.Format(Game.GetLanguageByKey("GuildDungeonTitle00008"), int.Parse(DBStore.instance.getGuildBase(112).Value) - mHRSceneLegionCheckpointWndComponent.proxy.GetNGAckPvebossBaseInfo().savecount,int.Parse(DBStore.instance.getGuildBase(112).Value));

        PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelBg/Tip1").text = string.Format(Game.GetLanguageByKey("GuildDungeonTitle00005"), Game.GetLanguageByKey(mGuildDungeonSpot.SpotName));

        // The star sprite's width is stars times 65. For example, 3 new stars give 195 by 62.
        PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "PanelBg/Star").SetDimensions((int)mHRSceneLegionCheckpointWndComponent.proxy.CommitCommPveBattleData.stars * 65, 62);

        // Star1 is first shrunk to width 1, so a spot missing from the list shows almost nothing.
        // The loop then widens it to the saved stars of the matching spot; 2 saved stars give 130.
        PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "PanelBg/Star1").SetDimensions(1, 62);



        mHRSceneLegionCheckpointWndComponent.proxy.GetTPVEBossSpotList().ForEach(x =>
        {
            if (x.spotid == spotId)
            {
                PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "PanelBg/Star1").SetDimensions((int)x.stars * 65, 62);
            }

        });
    }

    private void InitItemData(GameObject item, int index)
    {
        item.GetComponent<UILabel>().text = index.ToString();
        GameObject equipment = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Icon").gameObject;

        // The icon is built only when the guild dungeon table has the current boss level. The
        // label still shows the index either way.
        if (DBStore.instance.GuildDungeonDic().ContainsKey((int)mHRSceneLegionCheckpointWndComponent.proxy.GetNGAckPvebossBaseInfo().pvebosslv))
        {
            SetPic(equipment, mGuildDungeonSpot.AwardReview[index].id, mGuildDungeonSpot.AwardReview[index].count, 25, IconType.ItemIcon);
        }
    }

    private GameObject SetPic(GameObject objs, int id, int num, int ph, IconType icon)
    {
        bool isObj = false;
        GameObject eq = null;
        Transform tran = objs.transform;
        // A child already named BtnIcon is handed to GetIconByKey for reuse. When there is none, a
        // null target is passed instead.
        for (int i = 0; i < tran.childCount; ++i)
        {
            GameObject ctrl = tran.GetChild(i).gameObject;
            if (ctrl.name == "BtnIcon")
            {
                eq = Game.GetResourceManager().GetIconByKey(ctrl, id, icon, ph, IconSize.Fine);
                isObj = true;
            }
        }
        if (!isObj)
        {
            eq = Game.GetResourceManager().GetIconByKey(eq, id, icon, ph, IconSize.Fine);
        }

        eq.transform.parent = objs.transform;
        eq.transform.localPosition = new Vector3(0, 0, 0);
        eq.transform.localScale = new Vector3(1f, 1f, 1f);
        // Renaming the result BtnIcon lets the next SetPic call find and reuse it, and routes its
        // clicks to the BtnIcon branch.
        eq.name = "BtnIcon";
        eq.GetComponent<BoxCollider>().enabled = true;
        // A count is shown only when it is positive.
        if (num > 0)
        {
            eq.GetComponent<UIIconManager>().SetIconCount(num);
        }
        UIEventListener clickeventListener = UIEventListener.Get(eq.gameObject);
        clickeventListener.onClick = DealClickUIButton;
        return eq;
    }
    private void RecyclingListRef(List<IDCount> WinAward, List<GameObject> obj)
    {
        // The list is cleared first so repeated calls do not pile up entries. obj must have at
        // least as many entries as WinAward, because both are indexed together.
        itemCoinCollect.collects.Clear();
        for (int i = 0; i < WinAward.Count; ++i)
        {
            ErrorCodeWnd.ItemCoinCollectInfo itemCoinCollectInfo = new ErrorCodeWnd.ItemCoinCollectInfo();
            itemCoinCollectInfo.tid = (uint)WinAward[i].id;
            itemCoinCollectInfo.pos = obj[i].transform.position;
            itemCoinCollectInfo.localScale = obj[i].transform.localScale;
            itemCoinCollectInfo.type = 0;
            itemCoinCollectInfo.count = WinAward[i].count;
            itemCoinCollect.collects.Add(itemCoinCollectInfo);
        }
        itemCoinCollect.useItemPos = true;
        itemCoinCollect.playItemScale = false;
        itemCoinCollect.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;
    }
    private void DealClickUIButton(GameObject clickBtn)
    {
        if (clickBtn.name.Equals("BtnSaveNo"))
        {
            // Declining discards the pending result and hides the panel without sending anything.
            mHRSceneLegionCheckpointWndComponent.proxy.CommitCommPveBattleData = null;

            Game.GetAudioManager().PlayUIAudio(700007);
            this.gameObject.SetActive(false);         
            return;
        }
        else if (clickBtn.name.Equals("BtnSaveYes"))
        {

            Game.GetAudioManager().PlayUIAudio(1001);

            // Sends the pending spot id and stars, then clears the pending data. This branch does
            // not hide the panel.
            mHRSceneLegionCheckpointWndComponent.proxy.SendReqSaveSpotStars(mHRSceneLegionCheckpointWndComponent.proxy.CommitCommPveBattleData.spotid, mHRSceneLegionCheckpointWndComponent.proxy.CommitCommPveBattleData.stars, itemCoinCollect);
            mHRSceneLegionCheckpointWndComponent.proxy.CommitCommPveBattleData = null;

                return;
        }
        else if (clickBtn.name.Equals("BtnIcon"))
        {
            VIPProxy vip = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
            // The tid comes from the UIIconManager on the icon that SetPic created.
            int exchangeNpcId = clickBtn.GetComponent<UIIconManager>().tid;
            Game.GetAudioManager().PlayUIAudio(1001);
            vip.OpenTipById(exchangeNpcId);
        }
    }
}
