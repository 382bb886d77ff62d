/*
 * Lists ghost teams for the camp battle in a wrap content and sizes its background to fit.
 * InitData sorts the given list in place by team id, binds the wrap's row and click callbacks,
 * resets it, and then shows up to eight rows' worth of background or an empty-state label. Each
 * row is filled by building a CityInfoTeamData and handing it to the point-request panel's row
 * filler, then overwriting its "Text" label with the team's city name. Opening plays the panel's
 * position and scale tweens from their start.
 */
using System;
using System.Collections.Generic;
using SanGuo.Protocol;
using UnityEngine;
using SanGuo.Common;
using SanGuo.DB;

public class UICampPanelGhost : MonoBehaviour
{
    public HRSceneCampNewBattleWndComponent mHRSceneCampNewBattleWndComponent;

    private PUIWrapContent wrap;

    /// <summary>
    /// Holds the caller's list itself, so the sort in InitData reorders the caller's list too.
    /// </summary>
    public List<CampNewBattleGhostData> mCampNewBattleGhostData = new List<CampNewBattleGhostData>();

    void Start()
    {

    }

    void Update()
    {

    }

    public void InitData(List<CampNewBattleGhostData> list)
    {
        mCampNewBattleGhostData = list;
        wrap = PublicFunction.GetComponentByLocalPath<PUIWrapContent>(gameObject, "GameObject/PanelShow/Items");
        // Sorting by teamid ascending makes the wrap index order match team order, e.g. teams 3,
        // 1, 2 show as 1, 2, 3.
        mCampNewBattleGhostData.Sort(this.CompareList);
        wrap.maxNum = mCampNewBattleGhostData.Count;
        wrap.updateItemCallback = InitDataItem;
        wrap.first = 0;
        wrap.clickCallback = mHRSceneCampNewBattleWndComponent.DealClickUIButton;

        // The wrap reset comes after maxNum, callbacks and first are set, so it runs with the new
        // settings.
        wrap.Reset(false);

        UISprite bg = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "GameObject/bg");
        // Eight or fewer teams fit without scrolling, so the scroll view is turned off; more teams
        // turn it on.
        if (wrap.maxNum > 0)
        {
            if (wrap.maxNum <= 8)
            {
                wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;

            }
            else
            {
                wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
            }

            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "GameObject/Label").gameObject.SetActive(false);
            int num = wrap.maxNum;
            if (num >= 8)
            {
                num = 8;
            }
            // Height is 80 plus 60 per visible row, capped at eight rows: 3 teams give 260, 12
            // teams give 560.
            bg.SetDimensions(300, 80 + num * 60);
        }
        else
        {
            // With no teams the background keeps a fixed 140 height and the empty-state label is
            // shown instead.
            bg.SetDimensions(300, 140);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "GameObject/Label").gameObject.SetActive(true);
        }
    }
    public void InitData(List<CampNewBattleGhostData> list, bool bol)
    {
        mCampNewBattleGhostData = list;
        wrap = PublicFunction.GetComponentByLocalPath<PUIWrapContent>(gameObject, "GameObject/PanelShow/Items");
        mCampNewBattleGhostData.Sort(this.CompareList);
        wrap.maxNum = mCampNewBattleGhostData.Count;
        wrap.updateItemCallback = InitDataItem;

        // Unlike the other overload, a list longer than eight keeps the starting item from
        // wrap.GetNowSize() instead of returning to the first row.
        if (mCampNewBattleGhostData.Count <= 8)
        {
            wrap.first = 0;
        }
        else
        {
            wrap.first = wrap.GetNowSize();
        }

        wrap.clickCallback = mHRSceneCampNewBattleWndComponent.DealClickUIButton;

        wrap.Reset(false);

        UISprite bg = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "GameObject/bg");
        if (wrap.maxNum > 0)
        {
            if (wrap.maxNum <= 8)
            {
                wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;

            }
            else
            {
                wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
            }

            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "GameObject/Label").gameObject.SetActive(false);
            int num = wrap.maxNum;
            if (num >= 8)
            {
                num = 8;
            }
            bg.SetDimensions(300, 80 + num * 60);
        }
        else
        {
            bg.SetDimensions(300, 140);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "GameObject/Label").gameObject.SetActive(true);
        }
    }

    int CompareList(CampNewBattleGhostData a, CampNewBattleGhostData b)
    {
        // Ascending order by teamid; equal ids compare as 0, and List.Sort does not keep their
        // original order.
        return a.teamid.CompareTo(b.teamid);
    }

    public void OpenUICampPanelGhost()
    {
        gameObject.SetActive(true);
        TweenPosition mTweenPosition = PublicFunction.GetComponentByLocalPath<TweenPosition>(gameObject, "GameObject");
        TweenScale mTweenScale = PublicFunction.GetComponentByLocalPath<TweenScale>(gameObject, "GameObject");

        mTweenPosition.transform.localPosition = mTweenPosition.from;
        mTweenScale.transform.localPosition = mTweenScale.from;

        // Rewinding both tweens before PlayForward makes every open replay the animation from the
        // start.
        mTweenPosition.ResetToBeginning();
        mTweenScale.ResetToBeginning();

        mTweenPosition.PlayForward();
        mTweenScale.PlayForward();
    }

    public void CloseUICampPanelGhost()
    {
        gameObject.SetActive(false);
    }


    public void Moveup()
    {
        // Deactivating then reactivating PanelShow makes Unity run OnDisable and OnEnable on its
        // components.
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "GameObject/PanelShow").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "GameObject/PanelShow").gameObject.SetActive(true);
    }

    private void InitDataItem(GameObject item, int index)
    {
        CityInfoTeamData teamajShowInfo7 = new CityInfoTeamData();

        teamajShowInfo7.avatarid = mCampNewBattleGhostData[index].avatarid;
        teamajShowInfo7.debuff = mCampNewBattleGhostData[index].debuff;
        teamajShowInfo7.hp = mCampNewBattleGhostData[index].hp;
        // The row name is a localized format string filled with the hero's localized name, looked
        // up in HeroDic by the team's avatarid.
        teamajShowInfo7.name = string.Format(Game.GetLanguageByKey("CampBattle00023"), Game.GetLanguageByKey(DBStore.instance.HeroDic()[(int)teamajShowInfo7.avatarid].NameID));
        teamajShowInfo7.Phantom = 0;
        teamajShowInfo7.power = mCampNewBattleGhostData[index].power;
        teamajShowInfo7.teamid = mCampNewBattleGhostData[index].teamid;
        mHRSceneCampNewBattleWndComponent.mUICampPanelPointReq.MainInitDataItem(teamajShowInfo7, item, index);
        // Set after the shared row filler so the city name from mCampBattleSpot, keyed by the
        // team's cityid, is what "Text" ends up showing.
        PublicFunction.GetComponentByLocalPath<UILabel>(item.transform.gameObject, "Text").text = string.Format("[b]{0}", Game.GetLanguageByKey(mHRSceneCampNewBattleWndComponent.mCampBattleSpot[(int)mCampNewBattleGhostData[index].cityid].CityNameLang));
    }
}
