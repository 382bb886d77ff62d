/*
 * Shows one contested city point: two scrolling lists of queued attacker and defender teams, plus
 * one current fighter per side in Item1 and Item2 that slides in by tween. OpenPanelPoint is the
 * entry point. When the data has no attacker entries, it hands the data to the sibling request
 * panel and hides this one. Otherwise it shows this panel, resets the slide-in items and calls
 * InitData, which fills the lists and fighter slots and reloads the countdown from the data's
 * fightcd. A repeating once-per-second call counts that countdown down and, at zero, requests
 * fresh data for the same city, setting selfSend so the next OpenPanelPoint leaves the BtnPoint
 * buttons as they are.
 */
using UnityEngine;
using System.Collections.Generic;
using SanGuo.Protocol;
using System;
using UnityEngine.UI;
using CALNEREN.MVC;

public class UICampPanelPoint : MonoBehaviour {
    public HRSceneCampNewBattleWndComponent mHRSceneCampNewBattleWndComponent;
    public uint Cityid;
    PUIWrapContent wrap1;
    PUIWrapContent wrap2;
    /// <summary>
    /// -99 is a sentinel for "no countdown running": oneOneRun then shows zero and sends nothing.
    /// InitData replaces it with fightcd + 1.
    /// </summary>
    float mTimeLess = -99f;
    /// <summary>
    /// Set just before the timer requests fresh data. OpenPanelPoint skips the BtnPoint visibility
    /// update once while it is true, then clears it.
    /// </summary>
    bool selfSend = false;
    public NGAckCampNewBattleOnePointData mNGAckCampNewBattleOnePointData;
    /// <summary>
    /// Queued teams whose index is nonzero, sorted ascending by index. wrap1 and wrap2 rows read
    /// these lists by position, so they must be filled before the wraps are reset.
    /// </summary>
    public List<CityInfoTeamData> mCityInfoTeamDataatk = new List<CityInfoTeamData>();
    public List<CityInfoTeamData> mCityInfoTeamDatadef = new List<CityInfoTeamData>();
    /// <summary>
    /// The index-0 entries of each side, drawn in Item1 and Item2 rather than in the lists.
    /// </summary>
    public CityInfoTeamData mOneCityInfoTeamDataatk;
    public CityInfoTeamData mOneCityInfoTeamDatadef;
    void Start() {
        // Calls oneOneRun at once and then every second for the object's lifetime. That method
        // acts only while data is set and this object is active.
        InvokeRepeating("oneOneRun", 0, 1f);
    }


    void Update() {
    }

    Transform mBattle;


    /// <summary>
    /// Each tick lowers the remaining seconds by one. Example: fightcd 3 gives mTimeLess 4, and the
    /// ticks show 3, 2, 1 and 0. The next tick finds 0, resets to -99 and requests the point by its
    /// cityid.
    /// </summary>
    void oneOneRun() {
        if (mNGAckCampNewBattleOnePointData != null && this.gameObject.activeSelf) {
            if (mTimeLess == -99f) {
                PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "fightcd").text = string.Format(Game.GetLanguageByKey("CampTaskDes00059"), PublicFunction.TransTimeSecondIntToString(0));

            } else {
                if (mTimeLess > 0) {
                    mTimeLess--;
                    PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "fightcd").text = string.Format(Game.GetLanguageByKey("CampTaskDes00059"), PublicFunction.TransTimeSecondIntToString((int)mTimeLess));

                } else {
                    // Going back to the sentinel before sending stops later ticks from sending
                    // again until InitData loads a new fightcd.
                    mTimeLess = -99;
                    PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "fightcd").text = string.Format(Game.GetLanguageByKey("CampTaskDes00059"), PublicFunction.TransTimeSecondIntToString(0));
                    selfSend = true;
                    PlayerCampNewBattleProxy.SendReqCampNewBattleOnePointData(mNGAckCampNewBattleOnePointData.cityid);
                }
            }
        }

    }

    Transform selfItem1;
    Transform selfItem2;
    public void CloseButton() {
    }

    /// <summary>
    /// bol is forwarded to OpenDuang, and its negation decides whether the four BtnPoint buttons
    /// are shown.
    /// </summary>
    public void OpenPanelPoint(NGAckCampNewBattleOnePointData dat, bool bol) {


        mHRSceneCampNewBattleWndComponent.mUICampPanelPointReq.OpenDuang(false, bol);

        // A point with no attacker entries goes to the request panel instead. The data is still
        // stored here, and the confirmation window and PanelProvocation are closed first.
        if (dat.atk.Count <= 0) {
            mNGAckCampNewBattleOnePointData = dat;
            Game.GetUIManager().CloseWnd(PlayerTIPConfirmationWnd.NAME, false);
            PublicFunction.GetComponentByLocalPath<Transform>(mHRSceneCampNewBattleWndComponent.gameObject, "PanelProvocation").gameObject.SetActive(false);

            mHRSceneCampNewBattleWndComponent.mUICampPanelPointReq.OpenPanelPoint(dat);
            // OpenDuang(true) runs only when this panel was open, that is, when switching from
            // this view to the request view.
            if (this.gameObject.activeSelf) {
                mHRSceneCampNewBattleWndComponent.mUICampPanelPointReq.OpenDuang(true, bol);
                this.gameObject.SetActive(false);
            }


            return;
        }
        mHRSceneCampNewBattleWndComponent.mUICampPanelPointReq.gameObject.SetActive(false);
        this.gameObject.SetActive(true);
        if (mBattle == null) {
            mBattle = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "Battle");
        }
        selfItem1 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "Item1");
        selfItem2 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "Item2");
        // Placing both items back at their tween start positions lets InitData's position checks
        // replay the slide-in for a fighter in the new data.
        selfItem1.transform.localPosition = selfItem1.GetComponent<TweenPosition>().from;
        selfItem2.transform.localPosition = selfItem2.GetComponent<TweenPosition>().from;
        selfItem1.GetComponent<TweenPosition>().ResetToBeginning();
        selfItem2.GetComponent<TweenPosition>().ResetToBeginning();
        // Battle is hidden here; InitData shows it again only when a fighter starts sliding in.
        mBattle.gameObject.SetActive(false);
        InitData(dat);

        if (!selfSend) {
            PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "BtnPoint4").gameObject.SetActive(!bol);
            PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "BtnPoint3").gameObject.SetActive(!bol);
            PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "BtnPoint5").gameObject.SetActive(!bol);
            PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "BtnPoint2").gameObject.SetActive(!bol);
        }
        selfSend = false;
        // Each of the three config values is split on ':' and its second field parsed as one
        // button's price. The value needs at least one ':', or strarr[1] throws.
        string boss1 = SanGuo.DB.DBStore.instance.getCampBase(228).Value;
        string[] strarr = boss1.Split(':');

        string boss2 = SanGuo.DB.DBStore.instance.getCampBase(229).Value;
        string[] strarr2 = boss2.Split(':');

        string boss3 = SanGuo.DB.DBStore.instance.getCampBase(230).Value;
        string[] strarr3 = boss3.Split(':');

        PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "BtnPoint4/god").text = string.Format("[b]{0}", int.Parse(strarr[1]));
        PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "BtnPoint3/god").text = string.Format("[b]{0}", int.Parse(strarr2[1]));
        PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "BtnPoint5/god").text = string.Format("[b]{0}", int.Parse(strarr3[1]));
        // A price above the player's diamond count gets a red color prefix in front of the bold
        // tag. Example: 50 diamonds and a price of 100 gives "[ff0000][b]100".
        if (mHRSceneCampNewBattleWndComponent.mPlayerProxy.playerBaseInfo.diamond < int.Parse(strarr[1])) {
            PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "BtnPoint4/god").text = string.Format("{0}{1}", "[ff0000]", PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "BtnPoint4/god").text);
        }
        if (mHRSceneCampNewBattleWndComponent.mPlayerProxy.playerBaseInfo.diamond < int.Parse(strarr2[1])) {
            PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "BtnPoint3/god").text = string.Format("{0}{1}", "[ff0000]", PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "BtnPoint3/god").text);
        }
        if (mHRSceneCampNewBattleWndComponent.mPlayerProxy.playerBaseInfo.diamond < int.Parse(strarr3[1])) {
            PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "BtnPoint5/god").text = string.Format("{0}{1}", "[ff0000]", PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "BtnPoint5/god").text);
        }
    }
    /// <summary>
    /// Can also be called without OpenPanelPoint, so it looks up Battle and the two item transforms
    /// only if they are not cached yet.
    /// </summary>
    public void InitData(NGAckCampNewBattleOnePointData dat) {
        if (mBattle == null) {
            mBattle = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "Battle");
        }
        if (selfItem1 == null) {
            selfItem1 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "Item1");
        }
        if (selfItem2 == null) {
            selfItem2 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "Item2");
        }
        PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "atkcount").text = string.Format("[b]{0}", dat.atkcount);
        PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "defcount").text = string.Format("[b]{0}", dat.defcount);
        mNGAckCampNewBattleOnePointData = dat;
        // The +1 makes the first timer tick show the full fightcd before it starts counting lower.
        mTimeLess = mNGAckCampNewBattleOnePointData.fightcd + 1;
        wrap1 = PublicFunction.GetComponentByLocalPath<PUIWrapContent>(this.gameObject, "PanelShow1/Items");
        wrap2 = PublicFunction.GetComponentByLocalPath<PUIWrapContent>(this.gameObject, "PanelShow2/Items");
        Debug.Log("倒计时 mTimeLess = " + mTimeLess);
        mCityInfoTeamDataatk.Clear();
        mCityInfoTeamDatadef.Clear();

        // Index-0 entries are kept out of the lists because they are drawn as the current fighters
        // below.
        dat.atk.ForEach(x => {
            if (x.index != 0) {
                mCityInfoTeamDataatk.Add(x);
            }
        });

        dat.def.ForEach(y => {
            if (y.index != 0) {
                mCityInfoTeamDatadef.Add(y);
            }
        });
        mCityInfoTeamDataatk.Sort(CompareList);
        mCityInfoTeamDatadef.Sort(CompareList);
        // Each wrap gets its row count, row callback, start row and click handler before Reset is
        // called.
        wrap1.maxNum = mCityInfoTeamDataatk.Count;
        wrap1.updateItemCallback = InitDataItem;
        wrap1.first = 0;
        wrap1.clickCallback = mHRSceneCampNewBattleWndComponent.DealClickUIButton;
        wrap1.Reset();
        wrap2.maxNum = mCityInfoTeamDatadef.Count;
        wrap2.updateItemCallback = InitDataItem1;
        wrap2.first = 0;
        wrap2.clickCallback = mHRSceneCampNewBattleWndComponent.DealClickUIButton;
        wrap2.Reset();
        // Six or fewer rows turn off scrolling on the parent scroll view. An empty list leaves
        // that scroll view in whatever state the previous data set.
        if (wrap1.maxNum > 0) {
            if (wrap1.maxNum <= 6) {
                wrap1.transform.parent.GetComponent<UIScrollView>().enabled = false;
            } else {
                wrap1.transform.parent.GetComponent<UIScrollView>().enabled = true;
            }
        }
        if (wrap2.maxNum > 0) {
            if (wrap2.maxNum <= 6) {
                wrap2.transform.parent.GetComponent<UIScrollView>().enabled = false;
            } else {
                wrap2.transform.parent.GetComponent<UIScrollView>().enabled = true;
            }
        }
        Cityid = dat.cityid;
        // mCampBattleSpot is indexed by the city id cast to int.
        PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "Tips").text = Game.GetLanguageByKey(mHRSceneCampNewBattleWndComponent.mCampBattleSpot[(int)dat.cityid].CityNameLang);

        bool isSend = false;
        bool isSend2 = false;
        // Only the first index-0 attacker is used. Its tween plays forward only while Item1 is
        // still left of the target x, so an item already in place does not slide again on a
        // repeated InitData call.
        for (int i = 0; i < dat.atk.Count; i++) {
            if (dat.atk[i].index == 0) {
                if (selfItem1.transform.localPosition.x < selfItem1.GetComponent<TweenPosition>().to.x) {
                    mBattle.gameObject.SetActive(true);
                    Debug.Log("进攻者id者id = " + dat.atk[i].uid);
                    selfItem1.GetComponent<TweenPosition>().PlayForward();
                }
                mOneCityInfoTeamDataatk = dat.atk[i];
                MainInitDataItem(mOneCityInfoTeamDataatk, PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "Item1").gameObject, 0);
                isSend = true;
                break;
            }
        }

        for (int i = 0; i < dat.def.Count; i++) {
            if (dat.def[i].index == 0) {
                // The defender slides in from the other side, so the test is "greater than" the
                // target x.
                if (selfItem2.transform.localPosition.x > selfItem2.GetComponent<TweenPosition>().to.x) {
                    mBattle.gameObject.SetActive(true);
                    Debug.Log("防守者id = " + dat.def[i].uid);
                    selfItem2.GetComponent<TweenPosition>().PlayForward();
                }
                mOneCityInfoTeamDatadef = dat.def[i];
                MainInitDataItem(mOneCityInfoTeamDatadef, PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "Item2").gameObject, 0);
                isSend2 = true;
                break;
            }
        }
        // A side with no index-0 entry gets its slot blanked through index -1.
        if (!isSend) {
            InitDataItem(PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "Item1").gameObject, -1);
        }
        if (!isSend2) {
            InitDataItem(PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "Item2").gameObject, -1);
        }
    }
    /// <summary>
    /// Sorts ascending by index, so the lowest queue index becomes row 0.
    /// </summary>
    int CompareList(CityInfoTeamData a, CityInfoTeamData b) {
        return a.index.CompareTo(b.index);
    }
    /// <summary>
    /// Row callback for wrap1. An index of -1 blanks the row; any other index reads the attacker
    /// list at that position.
    /// </summary>
    void InitDataItem(GameObject item, int index) {

        if (index == -1) {
            MainInitDataItem(null, item, index);
        } else {
            MainInitDataItem(mCityInfoTeamDataatk[index], item, index);
        }
    }
    /// <summary>
    /// Row callback for wrap2, reading the defender list the same way.
    /// </summary>
    void InitDataItem1(GameObject item, int index) {

        Debug.Log("mCityInfoTeamDatadef.Count = " + mCityInfoTeamDatadef.Count + "//index = " + index);
        if (index == -1) {
            MainInitDataItem(null, item, index);
        } else {
            MainInitDataItem(mCityInfoTeamDatadef[index], item, index);
        }
    }
    /// <summary>
    /// Shared renderer for list rows and fighter slots. Null data or index -1 clears the name,
    /// hides power and hp, and disables the camp sprite, but leaves the icon, flag and debuff as
    /// they were.
    /// </summary>
    public void MainInitDataItem(CityInfoTeamData data, GameObject item, int index) {
        UISprite camp2 = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Camp");
        if (index == -1 || data == null) {
            PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Name").text = null;
            PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Formid").gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Hp").gameObject.SetActive(false);
            camp2.enabled = false;

            return;
        }
        PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Formid").gameObject.SetActive(true);
        PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Name").text = string.Format("[b]{0}", data.name);
        PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Formid").text = string.Format("[b]{0}", data.power.ToString());
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Hp").gameObject.SetActive(true);
        // The hp bar width is the background width minus 2, scaled by hp out of 100000; the height
        // is kept. Example: a background 202 wide and hp 50000 give a width of 100.
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Hp").SetDimensions((int)((PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Hp/Hp").width - 2) * (float)(data.hp) / 100000), PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Hp").height);
        UISprite fo = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon/Flag");
        UILabel debuff = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Debuff");

        // A debuff of exactly 100000 hides the label; any other value is shown through
        // GetDebuffNum.
        if (data.debuff != 100000) {
            debuff.text = string.Format("[b]{0}", mHRSceneCampNewBattleWndComponent.GetDebuffNum(data.debuff));
            debuff.gameObject.SetActive(true);
        } else {
            debuff.gameObject.SetActive(false);
        }

        // avatarid 0 replaces the name with localized text, masks power as "?????" and takes the
        // icon id from config entry 227. The icon's collider is disabled in both branches.
        if (data.avatarid == 0) {
            PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Name").text = Game.GetLanguageByKey("CampBattle00016");
            PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Formid").text = string.Format("[b]{0}", "?????");
            mHRSceneCampNewBattleWndComponent.SetPic(PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Icon").gameObject, int.Parse(SanGuo.DB.DBStore.instance.getCampBase(227).Value), 20, 0, IconType.HeroIcon, data.camptitle).GetComponent<BoxCollider>().enabled = false;
        } else {
            mHRSceneCampNewBattleWndComponent.SetPic(PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Icon").gameObject, (int)data.avatarid, 20, 0, IconType.HeroIcon, data.camptitle).GetComponent<BoxCollider>().enabled = false;
        }

        // The suffix is appended after whichever name was set above.
        if (data.Phantom == 1) {
            PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Name").text += Game.GetLanguageByKey("CampBattle00022");
        }
        mHRSceneCampNewBattleWndComponent.SetCampSign(data.campid, camp2);
        mHRSceneCampNewBattleWndComponent.SetCampFlag(data.formid, fo);
    }

    /// <summary>
    /// Deactivates both items and then reactivates them within the same call.
    /// </summary>
    public void MoveOver() {
        PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "Item1").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "Item2").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "Item1").gameObject.SetActive(true);
        PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "Item2").gameObject.SetActive(true);
    }
}
