/*
 * Shows the camp battle kill ranking: opening the panel activates it and sends a rank request
 * through PlayerCampNewBattleProxy, and InitData later builds the list from the proxy's rank data.
 * InitData binds MainInitDataItem as the per-row callback of a PUIWrapContent and also fills a
 * fixed "Self" row for the local player. Both the list rows and the "Self" row are drawn by
 * SetDataInfo, which reads role details from the proxy's mRankRoleShowInfo dictionary keyed by
 * role id.
 */
using System;
using System.Collections.Generic;
using SanGuo.Protocol;
using UnityEngine;
using SanGuo.Common;
using SanGuo.DB;

public class UICampPanelCampRank : MonoBehaviour
{
    public HRSceneCampNewBattleWndComponent mHRSceneCampNewBattleWndComponent;

    /// <summary>
    /// Replaced in InitData by the proxy's own list reference, so rows always read the proxy's
    /// current entries by wrap index.
    /// </summary>
    private List<CampNewBattleRankData> mCampNewBattleRankData = new List<CampNewBattleRankData>();

    private PUIWrapContent wrap;

    public uint Cityid = 0;

    void Start()
    {

    }

    void Update()
    {

    }

    public void OpenUICampPanelCampRank()
    {
        // Activation comes before the request because InitData does nothing while the panel is
        // inactive.
        gameObject.transform.gameObject.SetActive(true);

        PlayerCampNewBattleProxy.SendReqCampNewBattleRank();
    }

    public void CloseUICampPanelCampRank()
    {
        gameObject.transform.gameObject.SetActive(false);
    }

    public void InitData()
    {
        // An inactive panel skips the rebuild entirely, leaving list, wrap and "Self" row as they
        // were.
        if (gameObject.activeSelf == false)
        {
            return;
        }

        mCampNewBattleRankData = mHRSceneCampNewBattleWndComponent.mPlayerCampNewBattleProxy.mCampNewBattleRankData;
        wrap = PublicFunction.GetComponentByLocalPath<PUIWrapContent>(gameObject, "ScrollView/Items");
        PublicFunction.SetPUIWrapContent(wrap, false, mCampNewBattleRankData.Count, 5, DealClickUIButton, MainInitDataItem, 0);

        // The "Self" row is built from the player's user id plus killrank and killscore from the
        // battle init data, not from the rank list.
        CampNewBattleRankData mCampNewBattleRankData2 = new CampNewBattleRankData();
        mCampNewBattleRankData2.id = mHRSceneCampNewBattleWndComponent.mPlayerProxy.playerBaseInfo.userID;
        mCampNewBattleRankData2.rank = mHRSceneCampNewBattleWndComponent.mPlayerCampNewBattleProxy.mNGAckCampNewBattleInitData.killrank;
        mCampNewBattleRankData2.score = mHRSceneCampNewBattleWndComponent.mPlayerCampNewBattleProxy.mNGAckCampNewBattleInitData.killscore;

        RoleShowInfo info = mHRSceneCampNewBattleWndComponent.mPlayerCampNewBattleProxy.mRankRoleShowInfo[mCampNewBattleRankData2.id];

        SetDataInfo(mCampNewBattleRankData2, info, PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Self").gameObject);

    }

    public void MainInitDataItem(GameObject item, int index)
    {
        // The index is the data index supplied by the wrap content, within 0 to
        // mCampNewBattleRankData.Count minus one.
        CampNewBattleRankData mData = mCampNewBattleRankData[index];

        // A row whose id has no RoleShowInfo only logs a warning and leaves the item's widgets
        // untouched.
        if (!mHRSceneCampNewBattleWndComponent.mPlayerCampNewBattleProxy.mRankRoleShowInfo.ContainsKey(mData.id))
        {
            Debug.LogWarning("角色id异常 = " + mData.id);
            return;
        }

        RoleShowInfo info = mHRSceneCampNewBattleWndComponent.mPlayerCampNewBattleProxy.mRankRoleShowInfo[mData.id];

        SetDataInfo(mData, info, item);
    }

    private void SetDataInfo(CampNewBattleRankData data, RoleShowInfo info, GameObject item)
    {
        {
            // The local player's own row gets a distinct background sprite, whether in the list or
            // in the "Self" row.
            if (info.roleId == mHRSceneCampNewBattleWndComponent.mPlayerProxy.playerBaseInfo.userID)
                PublicFunction.GetComponentByLocalPath<UISprite>(item.transform.gameObject, "Background").spriteName = "SG_UI_BRANK_db1";
            else
                PublicFunction.GetComponentByLocalPath<UISprite>(item.transform.gameObject, "Background").spriteName = "SG_UI_BARMY_bar";

            UILabel mRankLabelText = PublicFunction.GetComponentByLocalPath<UILabel>(item.transform.gameObject, "rankLabel");
            UISprite mRankIndexImage = PublicFunction.GetComponentByLocalPath<UISprite>(item.transform.gameObject, "rankSprite");

            // Ranks 1 to 3 use medal sprites, e.g. rank 2 gives "SG_UI_BPVP_2" with the label
            // cleared; ranks above 300 show "-"; any other rank shows as bold text, e.g. 57 gives
            // "[b]57".
            if (data.rank >= 1 && data.rank <= 3)
            {
                mRankLabelText.text = null;
                mRankIndexImage.spriteName = string.Format("SG_UI_BPVP_{0}", data.rank);
                mRankIndexImage.enabled = true;
            }
            else if (data.rank > 300)
            {
                mRankLabelText.text = string.Format("[b]" + "-");
                mRankIndexImage.enabled = false;
            }
            else
            {
                mRankLabelText.text = string.Format("[b]" + "{0}", data.rank);
                mRankIndexImage.enabled = false;
            }

            PublicFunction.GetComponentByLocalPath<UILabel>(item.transform.gameObject, "nameLabel").text = string.Format("[b]" + "{0}", info.roleName);
            PublicFunction.GetComponentByLocalPath<UILabel>(item.transform.gameObject, "countLabel").text = string.Format("[b]" + "{0}", data.score);
            UILabel label = (PublicFunction.GetComponentByLocalPath<UILabel>(item.transform.gameObject, "Label"));
            // A guild-name line is shown: a localized prefix in one colour, then the league name,
            // or a localized fallback text when the name is empty.
            if (info.leagueName != string.Empty)
            {
                label.text = string.Format("[b][8D7871]{1}[513B2D]{0}", info.leagueName, Game.GetLanguageByKey("IngameUI0018"));
            }
            else
            {
                label.text = string.Format("[b][8D7871]{1}[513B2D]{0}", Game.GetLanguageByKey("CampUI00000016"), Game.GetLanguageByKey("IngameUI0018"));
            }
            GameObject HalfPic = mHRSceneCampNewBattleWndComponent.SetPic(PublicFunction.GetComponentByLocalPath<Transform>(item.transform.gameObject, "Icon").gameObject, (int)info.avatarId, 15, 0, IconType.HeroIcon, info.campTitle);
            // Disabling the icon's collider keeps the avatar picture from taking clicks on the
            // row.
            HalfPic.GetComponent<BoxCollider>().enabled = false;
        }
    }

    /// <summary>
    /// Passed to the wrap content as its click callback; rows do nothing when clicked.
    /// </summary>
    public void DealClickUIButton(GameObject clickBtn)
    {

    }
}
