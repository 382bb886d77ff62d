/*
 * Shows a point whose data had no attacker entries: one scrolling list of all its defender teams,
 * the city name and a single priced button. UICampPanelPoint calls OpenDuang to toggle the Duang
 * child and OpenPanelPoint to fill and show this panel. OpenPanelPoint sets the button from the
 * chosen team's status and price, activates the panel, then calls InitData, which copies and sorts
 * the defenders and drives the wrap, whose row callback renders each entry through
 * MainInitDataItem.
 */
using UnityEngine;
using System.Collections.Generic;
using SanGuo.Protocol;
using System;
using UnityEngine.UI;
using CALNEREN.MVC;

public class UICampPanelPointReq : MonoBehaviour {
    public HRSceneCampNewBattleWndComponent mHRSceneCampNewBattleWndComponent;
    public uint Cityid;
    PUIWrapContent wrap;
    public NGAckCampNewBattleOnePointData mNGAckCampNewBattleOnePointData;
    /// <summary>
    /// Unlike the battle panel, this list keeps every defender, index 0 included.
    /// </summary>
    List<CityInfoTeamData> mCityInfoTeamDatadef = new List<CityInfoTeamData>();
    void Start() {
    }


    void Update() {

    }
    /// <summary>
    /// Sets the Duang child's active state to bol.
    /// </summary>
    public void OpenDuang(bool bol,bool look) {
        GameObject a = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "Duang").gameObject;
        a.gameObject.SetActive(bol); 
    }
    public void OpenPanelPoint(NGAckCampNewBattleOnePointData dat) {
        Teamstatus v;
        // Reads the status of the team chosen by mNowChooseId; a key missing from the dictionary
        // throws. BtnPoint4 shows only when the status is 2 and the last city on that team's path
        // is this city.
        v = mHRSceneCampNewBattleWndComponent.mPlayerCampNewBattleProxy.mTeamstatusDic[mHRSceneCampNewBattleWndComponent.mNowChooseId];
        PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "BtnPoint4").gameObject.SetActive(v.status ==  2 && v.path[v.path.Count - 1] == dat.cityid);
        // The price is the second ':'-separated field of config entry 228. It is shown bold and
        // gets a red prefix when the player's diamonds fall below it.
        string boss1 = SanGuo.DB.DBStore.instance.getCampBase(228).Value;
        string[] strarr = boss1.Split(':');
        
        PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "BtnPoint4/god").text = string.Format("[b]{0}", int.Parse(strarr[1]));
        if (mHRSceneCampNewBattleWndComponent.mPlayerProxy.playerBaseInfo.diamond < int.Parse(strarr[1])) {
            PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "BtnPoint4/god").text = string.Format("{0}{1}", "[ff0000]", PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "BtnPoint4/god").text);
        }
        // The panel is activated before InitData fills its list.
        this.gameObject.SetActive(true);
        InitData(dat);
    }
    public void InitData(NGAckCampNewBattleOnePointData dat) {
        mNGAckCampNewBattleOnePointData = dat;
        wrap = PublicFunction.GetComponentByLocalPath<PUIWrapContent>(this.gameObject, "PanelShow/Items");
        mCityInfoTeamDatadef.Clear();
        // Copied without filtering and sorted ascending by index, so the lowest index becomes row
        // 0.
        dat.def.ForEach(y => {
            mCityInfoTeamDatadef.Add(y);
        });
        mCityInfoTeamDatadef.Sort(CompareList);
        wrap.maxNum = mCityInfoTeamDatadef.Count;
        wrap.updateItemCallback = InitDataItem1;
        wrap.first = 0;
        wrap.clickCallback = mHRSceneCampNewBattleWndComponent.DealClickUIButton;
        wrap.Reset();
        // Six or fewer rows turn off scrolling. An empty list leaves the scroll view as the
        // previous data set it.
        if (wrap.maxNum > 0) {
            if (wrap.maxNum <= 6) {
                wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
            } else {
                wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
            }
        }
        Cityid = dat.cityid;
        PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "Tips").text = string.Format("{0}", Game.GetLanguageByKey(mHRSceneCampNewBattleWndComponent.mCampBattleSpot[(int)dat.cityid].CityNameLang));
    }
    int CompareList(CityInfoTeamData a, CityInfoTeamData b) {
        return a.index.CompareTo(b.index);
    }
    /// <summary>
    /// Row callback for the wrap. An index of -1 blanks the row; any other index reads the defender
    /// list at that position.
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
    /// Same rendering rules as the battle panel: blank on -1 or null, hp width scaled out of
    /// 100000, a debuff of 100000 hidden, and avatarid 0 masked with the icon from config entry
    /// 227.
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
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Hp").SetDimensions((int)((PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Hp/Hp").width - 2) * (float)(data.hp) / 100000), PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Hp").height);
        UISprite fo = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon/Flag");
        UILabel debuff = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Debuff");

        if (data.debuff != 100000) {
            debuff.text = string.Format("[b]{0}", mHRSceneCampNewBattleWndComponent.GetDebuffNum(data.debuff));
            debuff.gameObject.SetActive(true);
        } else {
            debuff.gameObject.SetActive(false);
        }
        if (data.avatarid == 0) {
            PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Name").text = Game.GetLanguageByKey("CampBattle00016");
            PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Formid").text = string.Format("[b]{0}", "?????");
            mHRSceneCampNewBattleWndComponent.SetPic(PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Icon").gameObject, int.Parse(SanGuo.DB.DBStore.instance.getCampBase(227).Value), 20, 0, IconType.HeroIcon, data.camptitle).GetComponent<BoxCollider>().enabled = false;
        } else {
            mHRSceneCampNewBattleWndComponent.SetPic(PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Icon").gameObject, (int)data.avatarid, 20, 0, IconType.HeroIcon, data.camptitle).GetComponent<BoxCollider>().enabled = false;
        }

        if (data.Phantom == 1) {
            PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Name").text += Game.GetLanguageByKey("CampBattle00022");
        }
        mHRSceneCampNewBattleWndComponent.SetCampSign(data.campid, camp2);
        mHRSceneCampNewBattleWndComponent.SetCampFlag(data.formid, fo);
    }
}
