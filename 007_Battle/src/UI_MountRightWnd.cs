/*
 * Fills the right-hand mount panel from a MountBaseInfo and handles its upgrade buttons.
 * SetMountRightData must run first: it caches the info and skin id that the name label, MountCrit
 * and both upgrade handlers read later. Progress bars and cost labels compare counts from the
 * player bag proxy with the requirements in the mount star table. The button handlers check table
 * limits and requirements before sending a star or grade upgrade request through MountProxy, and
 * show a fly-word message instead when a check fails.
 */
using UnityEngine;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;

public class UI_MountRightWnd : MonoBehaviour {
    public UILabel name;

    public UISlider growSp;
    public UILabel growLb;
    public UILabel maxGrowLb;
    public UILabel value;

    public UISprite materialSp;
    public UILabel materialLb;
    [HideInInspector]
    public bool ifFeed = true;

    public GameObject feedBtn;
    public UISprite feedBtnSp;
    public UILabel feedBtnLb;

    public GameObject consume;

    public UILabel max;
    public UILabel maxLab;

    public UILabel addGrow;
    public UILabel gradeLab;

    public GameObject item1;
    public GameObject item2;
    MountBaseInfo minfo;

    TweenScale[] tweenS = new TweenScale[0];

    public GameObject upgradeGradeBtn;
    public GameObject upgradeStarBtn;

    void Start() {
        // Both item slots open item tips, and the item id is read from each slot's GameObject
        // name, which SetPropsCost sets for item2.
        UIEventListener.Get(item1).onClick = this.MSGItemTipe;
        UIEventListener.Get(item2).onClick = this.MSGItemTipe;
        UIEventListener.Get(upgradeGradeBtn).onClick = this.MSGUpgradeGrade;
        UIEventListener.Get(upgradeStarBtn).onClick = this.MSGUpgradeStar;
    }

    void Update() {
    }

    int skinID;

    public void SetMountRightData(MountBaseInfo info) {
        Mounts mountse = DBStore.instance.getMounts(info.tid);
        skinID = (int)info.NSkin;
        Skin mountse_skin = DBStore.instance.getSkin(skinID);

        maxGrowLb.gameObject.SetActive(true);
        minfo = info;

        {
            MountsStar ms = DBStore.instance.getMountsStar((int)info.DWStar);
            PlayerBagProxy pbp = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
            // Only the first required item counts, and with no required items the progress bar and
            // label keep their previous values.
            if (ms.RequiredItem.Count != 0) {
                SetMountGrow(ms.RequiredItem[0].count, pbp.GetItemCountByID(ms.RequiredItem[0].id));
            }
        }

        SetMountName(Game.GetLanguageByKey(mountse_skin.Name));
        SetMountGrade((int)info.DWGrade);
        OpenUpgradeStar(info.UpgradeStar);
        OpenUpgradeGrade(info.UpgradeGrade);

        // A star value at or above the star table's size is treated as maxed: the count label is
        // swapped for the max label and the bar is filled.
        if (info.DWStar < DBStore.instance.MountsStarDic().Count) {
            maxLab.gameObject.SetActive(false);
            maxGrowLb.gameObject.SetActive(true);
        } else {
            maxLab.gameObject.SetActive(true);
            maxGrowLb.gameObject.SetActive(false);
            growSp.value = 1;
        }
    }

    #region 开启升级按钮特效
    void OpenUpgradeStar(bool bl) {
        GameObject eff = PublicFunction.GetComponentByLocalPath<Transform>(upgradeStarBtn, "Eff").gameObject;
        eff.gameObject.SetActive(bl);
    }

    void OpenUpgradeGrade(bool bl) {
        GameObject eff = PublicFunction.GetComponentByLocalPath<Transform>(upgradeGradeBtn, "Eff").gameObject;
		eff.gameObject.SetActive(bl);
    }
    #endregion

    void EffMount() {
        growLb.alpha = 1;
        for (int i = 0; i < tweenS.Length; i++) {
            tweenS[i].PlayForward();
            tweenS[i].tweenFactor = 0;
            tweenS[i].enabled = true;
        }
    }

    void MaxMount(Mounts mount,Skin skin) {
        SetPropsCost(mount.PropsCost);
        SetMountName(skin.Language);
        MaxMountGrow();
        max.gameObject.SetActive(true);
        feedBtn.SetActive(false);
        consume.gameObject.SetActive(false);
    }

    void UpMount(Mounts mount,MountBaseInfo info,Skin skin) {
        SetPropsCost(mount.PropsCost);
        SetMountName(skin.Language);
        SetFeedCost(mount.FeedCost);
        max.gameObject.SetActive(false);
        consume.gameObject.SetActive(true);
        feedBtn.SetActive(true);
    }

    void SetMountName(string name) {
        // The text is looked up from the skin cached in skinID, so SetMountRightData must have set
        // it first.
        this.name.text = Game.GetLanguageByKey(DBStore.instance.getSkin(skinID).Language);
        this.name.gameObject.SetActive(true);
    }

    void SetMountGrade(int grade) {
        gradeLab.text = string.Format("[b]+{0}", grade);
        gradeLab.gameObject.SetActive(true);
    }

    /// <summary>
    /// grow is the required count and maxGrow the owned count, giving owned/required: needing 10
    /// and owning 4 shows 4/10 and a bar value of 0.4.
    /// </summary>
    void SetMountGrow(int grow, int maxGrow) {
        maxGrowLb.text = string.Format("[b]{0}/{1}", maxGrow, grow);
        growSp.value = (float)maxGrow / (float)grow;
    }

    void MaxMountGrow() {
        growSp.value = 1;
        growSp.alpha = 1;
        maxLab.gameObject.SetActive(true);
        growLb.gameObject.SetActive(false);
        maxGrowLb.gameObject.SetActive(false);
    }

    public void MountCrit() {
        // minfo comes from the last SetMountRightData call.
        growLb.text = string.Format("[b]{0}[-]", minfo.grow);
        for (int i = 0; i < tweenS.Length; i++) {
            tweenS[i].enabled = false;
        }
    }

    void SetFeedCost(int sum) {
    }

    void MSGItemTipe(GameObject go) {
        int tid = 0;
        // A name that is not a number leaves tid at 0.
        int.TryParse(go.name, out tid);
        ErrorCodeWnd.ShowItemGetTips(tid);
    }

    /// <summary>
    /// 设置升阶保底ID上面
    /// </summary>
    void SetPropsCost(List<int> cost) {
        // cost is read as [item id, required amount], and missing entries stay 0.
        int id = 0;
        int sum = 0;

        if (cost.Count > 0) {
            id = cost[0];
        }
        if (cost.Count > 1) {
            sum = cost[1];
        }

        int myFeed = 0;
        item2.name = id.ToString();
        PlayerBagProxy pbp = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        // Scans the whole bag; the count of the entry whose key matches id is used, otherwise 0.
        foreach (KeyValuePair<uint, PlayerBagProxy.PackItem> pi in pbp.packItems) {
            if (id == (int)pi.Key) {
                myFeed = (int)pi.Value.serverInfo.count;
            }
        }
        if (myFeed < sum) {
            ifFeed = false;
        }
        if (Game.GetResourceManager().GetIconAtlasByKey(DBStore.instance.getItem(id).ItemIcon)!=null) {
            materialSp.atlas = Game.GetResourceManager().GetIconAtlasByKey(DBStore.instance.getItem(id).ItemIcon);
            materialSp.spriteName = DBStore.instance.getItem(id).ItemIcon;
        }
		if (myFeed < sum) {
			ifFeed = false;
            // For non-negative counts, a value of 100000 or more adds the TotalUI10001 text after
            // the owned number. Red text marks a shortfall and green an adequate stock, so owning
            // 5 of 8 gives [b][c60000]5/8[-].
            if(myFeed/100000!=0) {
                materialLb.text = string.Format("[b][c60000]{0}{1}/{2}[-]", myFeed, Game.GetLanguageByKey("TotalUI10001"), sum);
            } else {
                materialLb.text = string.Format("[b][c60000]{0}/{1}[-]", myFeed, sum);
            }
		} else {
			ifFeed = true;
            if (myFeed / 100000 != 0) {
                materialLb.text = string.Format("[b][148500]{0}{1}/{2}[-]", myFeed, Game.GetLanguageByKey("TotalUI10001"), sum);
            } else {
                materialLb.text = string.Format("[b][148500]{0}/{1}[-]", myFeed, sum);
            }
		}
    }

    void CloneGrow(int value) {
        // Clones the addGrow label as a child of this panel and shows it as a floating +value
        // text.
        GameObject go = NGUITools.AddChild(gameObject, addGrow.gameObject);
        if(go != null) {
            NGUITools.SetActive(go, true);
            go.GetComponent<TextTipsComponent>().ShowContent("[b]+" + value.ToString() + "[-]", null);
        }
    }

    public void SetMountUpgrade(MountBaseInfo info) {
        MountsStar ms = DBStore.instance.getMountsStar((int)info.DWStar);
        PlayerBagProxy pbp = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        if (ms.RequiredItem.Count != 0) {
            // Unlike SetMountGrow, the arguments here are the owned count and then the required
            // count, and the label shows them in that order.
            ShowUpgradeMaterial(pbp.GetItemCountByID(ms.RequiredItem[0].id), ms.RequiredItem[0].count);
        }
    }

    public UILabel materialLabel;
    void ShowUpgradeMaterial(int mySum, int serSum) {
        materialLabel.text = string.Format("[b]{0}/{1}", mySum, serSum);
    }

    void MaterialIcon(int tid) {
    }

    public UnityEngine.GameObject addMaterial;

    public GameObject mountUpgradeStar;
    public GameObject mountUpgradeGrade;

    void MSGUpgradeStar(GameObject go) {
        MountsStar ms = DBStore.instance.getMountsStar((int)minfo.DWStar);
        PlayerBagProxy pbp = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        // The star limit is the row count of the mounts table, not of the star table.
        int maxMountStar = DBStore.instance.MountsDic().Count;

        if (ms.MountStar >= maxMountStar) {
            Facade.Instance.SendNotification(NotifyCommand.ShowFlyWord, Game.GetLanguageByKey("MountStarMax"));
            return;
        }

        // With no required item, nothing is sent and no message is shown.
        if (ms.RequiredItem.Count != 0) {
            if (ms.RequiredItem[0].count > pbp.GetItemCountByID(ms.RequiredItem[0].id)) {
                Facade.Instance.SendNotification(NotifyCommand.ShowFlyWord, Game.GetLanguageByKey("MountLackingStarStone"));
            } else {
                // The current star, not the target star, is sent, narrowed to a byte.
                MountProxy.SendReqUpgradeStar((byte)ms.MountStar);
            }
        }
    }

    void MSGUpgradeGrade(GameObject go) {
        int maxMountANGrade = DBStore.instance.MountsTrainDic().Count;
        if (minfo.DWGrade >= maxMountANGrade) {
            Facade.Instance.SendNotification(NotifyCommand.ShowFlyWord, Game.GetLanguageByKey("MountLevelMax"));
            return;
        }

        // Every equipment slot must be open, and the first closed one stops the request.
        foreach(KeyValuePair<int,MountBaseInfo.MountEquipData> p in minfo.mountEquip) {
            if (!p.Value.openBl) {
                Facade.Instance.SendNotification(NotifyCommand.ShowFlyWord, Game.GetLanguageByKey("MountLackingEquip"));
                return;
            }
        }
        // Like the star request, this sends the current grade as a byte.
        MountProxy.SendReqUpgradeGrade((byte)minfo.DWGrade);
    }
}
