/*
 * Drives the quench panel for one equipment slot. SetEquipQuenchInfo rebuilds the panel from an
 * EquipQuenchData: item rows, their lock states in lockPos, the total cost, the icon, the fighting
 * number and the material stock line. Clicking an item row toggles its lock and adjusts cost
 * locally. The single and multi buttons require lockBl (star of at least 1) and enough stock
 * before sending lockPos with a request. After a request, quenchBl and the quench list let the
 * next refresh show each slot's change, and quenchCrit keeps the single button disabled until
 * QuenchCrit has cleared every flagged slot.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SanGuo.DB;
using CALNEREN.Patterns;

public class UI_EquipQuench : MonoBehaviour {
    public UI_EquipQuenchIcon quenchIcon;
    public UI_EquipQuenchItem[] quenchItems;
    public UILabel fighting;
    public UILabel quenchCost;
    public UILabel maxQuench;
    public GameObject quenchBtn;
    public GameObject tenQuenchBtn;
    public UILabel quenchBtnLabel;
    public UISprite quenchBtnSp;
    public UISprite quenchCostIcon;
    public UISprite maxQuenchIcon;
    public UILabel tipeLabel;
    public GameObject tipeObj;
    public UISpriteAnimation eff1;
    private List<byte> lockPos;
    private List<int> quench;
    [HideInInspector]
    public bool quenchBl;
    private List<bool> quenchCrit;
    private int cost;
    private ulong heroid;
    private int part;
    [HideInInspector]
    public float originalFight;
    private float fight;
    private int serverQuench;
    private bool lockBl;
    private bool isQuench;
    /// <summary>
    /// quenchCrit starts with three entries because it is indexed by slot 0 to 2, both in
    /// SetEquipQuenchInfo and in QuenchCrit.
    /// </summary>
    public UI_EquipQuench() {
        lockPos = new List<byte>();
        quench = new List<int>();
        quenchCrit = new List<bool>{false,false,false};
    }
    // Use this for initialization
    void Start() {
        // Only the single button gets a press handler, which shrinks it while held.
        UIEventListener.Get(quenchBtn).onClick = MSGEquipQuench;
        UIEventListener.Get(quenchBtn).onPress = OnPressEquipQuench;
       UIEventListener.Get(tenQuenchBtn).onClick = MSGTenEquipQuench;
    }

    // Update is called once per frame
    void Update() {

    }
    void PlayerEff() {
        if (!eff1.isPlaying) {
            eff1.PlayUIEff();
        }
    }
    public void SetEquipQuenchInfo(EquipQuenchData data, bool refreshBl = false) {
        // Equipment below star 1 shows the hint label instead of tipeObj. lockBl false makes both
        // quench buttons reject with message EquipUI000070.
        if (data.info.equipData.Star < 1) {
            tipeObj.gameObject.SetActive(false);
            tipeLabel.gameObject.SetActive(true);
            lockBl = false;
        } else {
            tipeObj.gameObject.SetActive(true);
            tipeLabel.gameObject.SetActive(false);
            lockBl = true;
        }
        // Crit flags are reset on every refresh, so only keys from this data can disable the
        // single button.
        quenchCrit = new List<bool> { false, false, false };
        heroid = data.uid;
        part = data.info.pos;
        lockPos.Clear();
        // The multi button is re-enabled here because its click handler leaves it disabled after
        // sending a request.
        tenQuenchBtn.GetComponent<BoxCollider>().enabled = true;
        Dictionary<int, EquipBase> equipBase = (DBStore.instance).EquipBaseDic();
        // Cost is rebuilt from scratch below from the slot count and the lock states.
        cost = 0;
        int result = 0;
        fight = data.info.equipFighing;
        // On a refresh, a key at or above the Value of equip-base entry 14 flags that slot. Keys
        // must have at most three entries, as quenchCrit has only three.
        if (refreshBl) {
            for (int i = 0; i < data.info.keys.Count; i++) {
                if (data.info.keys[i] >= (uint)(DBStore.instance).getEquipBase(14).Value) {
                    quenchCrit[i] = true;
                }
            }
            // The single button comes back only when no slot is flagged; otherwise QuenchCrit
            // restores it later.
            if (!quenchCrit.Contains(true)) {
                quenchBtn.GetComponent<BoxCollider>().enabled = true;
                TweenScale.Begin(quenchBtn.gameObject, 0.2f, Vector3.Scale(quenchBtn.transform.localScale, Vector3.one));
                TweenAlpha.Begin(quenchBtnLabel.gameObject, 0.2f, 1);
                TweenAlpha.Begin(quenchBtnSp.gameObject, 0.2f, 1);
            }
        }
        else {
            quenchBtn.GetComponent<BoxCollider>().enabled = true;
            quenchBtnLabel.alpha = 1;
            quenchBtnSp.alpha = 1;
        }
        float delayTime = 0;
        // Rows below quenches.Count are filled slots; states must have an entry for each of them.
        for (int i = 0; i < quenchItems.Length; i++) {
            if (i < data.info.quenches.Count) {
                bool lockSp = data.info.states[i] == 0 ? false : true;
                lockPos.Add(data.info.states[i]);
                // After a request, each slot that has a previous percentage in quench gets it for
                // comparison, with a stagger of 0.3 s, 0.6 s and 0.9 s for slots 0 to 2.
                if (quenchBl) {
                    if (quench.Count > i) {
                        delayTime += 0.3f;
                        quenchItems[i].SetQuenchItem(quenchItemData(data.info.quenches[i], lockSp, data.info.percent, i, quench[i], true), quenchCrit[i], this, delayTime, refreshBl);
                    }
                    else {
                        quenchItems[i].SetQuenchItem(quenchItemData(data.info.quenches[i], lockSp, data.info.percent, i, 0, true), false, this, 0, refreshBl);
                    }
                }
                else {
                    quenchItems[i].SetQuenchItem(quenchItemData(data.info.quenches[i], lockSp, data.info.percent, i, 0, false), false, this, 0, refreshBl);
                }
                result = result + data.info.quenches[i].percent;
                // Every filled slot adds equip-base entry 1, and a locked slot adds entry 2 on
                // top. Example: with Values of 10 and 20, three slots with one locked cost 3 × 10
                // + 20 = 50.
                cost += data.info.states[i] == 0?0:equipBase[2].Value;
                cost += equipBase[1].Value;
                quenchItems[i].GetComponent<BoxCollider>().enabled = true;
                // Assigning onClick replaces the handler, so repeated refreshes do not stack
                // clicks.
                UIEventListener.Get(quenchItems[i].gameObject).onClick = MSGQuenchItems;
            }
            else {
                // Empty slots cannot be clicked and show a lock count from equip-base entries 15,
                // 16 or 17. Rows past index 2 get no update.
                quenchItems[i].GetComponent<BoxCollider>().enabled = false;
                EquipQuenchItemData item = new EquipQuenchItemData();
                if (i == 0) {
                    item.propertyName = string.Empty;
                    item.locksum = (DBStore.instance).getEquipBase(15).Value;
                    quenchItems[i].SetQuenchItem(item, false, this, 0, refreshBl);
                }
                if (i == 1) {
                    item.propertyName = string.Empty;
                    item.locksum = (DBStore.instance).getEquipBase(16).Value;
                    quenchItems[i].SetQuenchItem(item, false, this, 0, refreshBl);
                }
                if (i == 2) {
                    item.propertyName = string.Empty;
                    item.locksum = (DBStore.instance).getEquipBase(17).Value;
                    quenchItems[i].SetQuenchItem(item, false, this, 0, refreshBl);
                }
            }
        }
        // The snapshot is taken only after the rows have used the old list, so the next refresh
        // compares against these values.
        quench.Clear();
        for (int i = 0; i < data.info.quenches.Count; i++) {
            quench.Add(data.info.quenches[i].percent);
        }
        SetQuenchIcon(data.info.tid, (int)data.info.level, data.info.percent);
        HeroProxy m_HeroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        PlayerBagProxy m_PlayerBagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        // After a request, the effect plays. The number animates only for a positive gain; a loss
        // or no change is written directly.
        if (originalFight != 0) {
            int fightResult = (int)(data.info.equipFighing - originalFight);
            PlayerEff();
            if (fightResult > 0) {
                iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", fightResult, "time", 0.5, "onupdate", "MoveFrightValue"));
            }
            else {
                fighting.text = string.Format("[b]{0}[-]", data.info.equipFighing);
            }
        }
        else {
            fighting.text = string.Format("[b]{0}[-]", data.info.equipFighing);
        }
        quenchCost.text = cost.ToString();
        if (Game.GetResourceManager().GetIconAtlasByKey((DBStore.instance).getItem(equipBase[3].Value).ItemIcon) != null) {
        }
        // The bag is keyed by the item ID from equip-base entry 3, and the count comes from the
        // first entry whose ItemID matches. The line turns red when the stock is below cost and
        // green otherwise.
        if (m_PlayerBagProxy.packItems.ContainsKey((uint)equipBase[3].Value)) {
           foreach (KeyValuePair<uint, PlayerBagProxy.PackItem> p in m_PlayerBagProxy.packItems) {
               if (p.Value.clientInfo.ItemID == equipBase[3].Value) {
                   serverQuench = (int)p.Value.serverInfo.count;
                   if (serverQuench < cost) {
                       maxQuench.text = string.Format("[b][c60000]{0}/{1}[-][-]", p.Value.serverInfo.count, cost);
                   }
                   else {
                       maxQuench.text = string.Format("[b][148500]{0}/{1}[-][-]", p.Value.serverInfo.count, cost);
                   }
                   break;
                }
            }
        }
        else {
            // Without the item, the stock is 0 and the line is red, so any positive cost blocks
            // both buttons.
            serverQuench = 0;
            maxQuench.text = string.Format("[b][c60000]{0}/{1}[-][-]", 0, cost);
        }
    }
    /// <summary>
    /// Named as the onupdate callback above; it adds the truncated tween value onto originalFight.
    /// </summary>
    void MoveFrightValue(float value) {
        int result = (int)value;
        fighting.text = string.Format("[b]{0}[-]", (originalFight + result));
    }
    private void SetQuenchIcon(int tid, int lv, float quenchPercent) {
        EquipQuenchIconData iconData = new EquipQuenchIconData();
        Equip equip = (DBStore.instance).getEquip(tid);
        iconData.icon = equip.Icon;
        iconData.star = equip.Star;
        iconData.quenchPercent = quenchPercent;
        iconData.lv = lv;
        iconData.tid = tid;
        quenchIcon.SetEquipQuenchIconInfo(iconData);
    }
    /// <summary>
    /// Percentages arrive in thousandths and are rounded to one decimal through a string round
    /// trip. Example: 1234 becomes 1.2 and a previous 987 becomes 1.0, so addPercent is 0.2. When
    /// rawBl is false, the change is 0.
    /// </summary>
    EquipQuenchItemData quenchItemData(QuenchesData data,bool bl,float percent,int pos,int rawPercent,bool rawBl) {
        EquipQuenchItemData itemData = new EquipQuenchItemData();
        itemData.locksp = bl;
        itemData.pos = pos;
        itemData.maxPropertValue = data.maxValue;
        itemData.propertValue = data.value;
        itemData.percent = double.Parse((data.percent / 1000.0).ToString("0.0"));
        if (rawBl) {
            double addPercent = double.Parse((data.percent/1000.0).ToString("0.0")) - double.Parse((rawPercent / 1000.0).ToString("0.0"));
            itemData.addPercent = double.Parse(addPercent.ToString("0.0"));
        }
        else {
            itemData.addPercent = 0;
        }
        itemData.propertyName = Game.GetLanguageByKey(CommonDefine.PropertyType(data.propID).name);
        return itemData;
    }
    /// <summary>
    /// The release restores full size only while isQuench is false. The click handlers set isQuench
    /// true and clear it only on their rejection paths.
    /// </summary>
    void OnPressEquipQuench(GameObject go, bool isPressed) {
        if (isPressed) {
            TweenScale.Begin(quenchBtn.gameObject, 0.2f, new Vector3(0.9f, 0.9f, 0.9f));
        }
        else if (!isQuench) {
            TweenScale.Begin(quenchBtn.gameObject, 0.2f, Vector3.one);
        }
    }
    void OnPressTenEquipQuench(GameObject go, bool isPressed) {
        if (isPressed) {
            TweenScale.Begin(tenQuenchBtn.gameObject, 0.2f, new Vector3(0.9f, 0.9f, 0.9f));
        }
        else if (!isQuench) {
            TweenScale.Begin(tenQuenchBtn.gameObject, 0.2f, Vector3.one);
        }
    }
    /// <summary>
    /// Called per slot with pos 0 to 2. Once no flag remains, the single button fades back in and
    /// accepts clicks.
    /// </summary>
    public void QuenchCrit(int pos) {
        quenchCrit[pos] = false;
        if (!quenchCrit.Contains(true)) {
            TweenScale.Begin(quenchBtn.gameObject, 0.2f, Vector3.one);
            TweenAlpha.Begin(quenchBtnLabel.gameObject, 0.2f, 1);
            TweenAlpha.Begin(quenchBtnSp.gameObject, 0.2f, 1);
            quenchBtn.GetComponent<BoxCollider>().enabled = true;
        }
    }
    /// <summary>
    /// The single button is disabled and dimmed first. Either rejection restores it and returns; a
    /// sent request leaves it disabled until a refresh or RecoverQuenchBtn.
    /// </summary>
    public void MSGEquipQuench(GameObject go) {
        isQuench = true;
        quenchBtn.GetComponent<BoxCollider>().enabled = false;
        Dictionary<int, EquipBase> itemBase = (DBStore.instance).EquipBaseDic();
        quenchBtnLabel.alpha = 0.3f;
        quenchBtnSp.alpha = 0.3f;
        if (!lockBl) {
            Game.GetAudioManager().PlayUIAudio(1002, 0f);
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("EquipUI000070"));
            quenchBtn.GetComponent<BoxCollider>().enabled = true;
            quenchBtnLabel.alpha = 1;
            quenchBtnSp.alpha = 1;
            isQuench = false;
            return;
        }
        else if (serverQuench < cost) {
            Game.GetAudioManager().PlayUIAudio(1002, 0f);
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("EquipUI000031"));
            quenchBtn.GetComponent<BoxCollider>().enabled = true;
            quenchBtnLabel.alpha = 1;
            quenchBtnSp.alpha = 1;
            isQuench = false;
            return;
        }
        else {
            Game.GetAudioManager().PlayUIAudio(700019, 0f);
            EquipmentProxy m_EquipmentProxy = Facade.Instance.RetrieveProxy(EquipmentProxy.NAME) as EquipmentProxy;
            // quenchBl and originalFight are set before sending, so the refresh that follows shows
            // per-slot changes and animates the fighting number.
            quenchBl = true;
            originalFight = fight;
            // The full current cost is sent with a count of 1, along with the lockPos list.
            EquipmentProxy.SendEquipQuench(heroid, part, lockPos, cost, 1);
        }
    }
    public void RecoverQuenchBtn() {
        quenchBtn.GetComponent<BoxCollider>().enabled = true;
        tenQuenchBtn.GetComponent<BoxCollider>().enabled = true;
        quenchBtnLabel.alpha = 1;
        quenchBtnSp.alpha = 1;
    }
    /// <summary>
    /// Unlike the single button, this handler only disables its collider and never dims its label
    /// or sprite.
    /// </summary>
    public void MSGTenEquipQuench(GameObject go) {
        isQuench = true;
        tenQuenchBtn.GetComponent<BoxCollider>().enabled = false;
        Dictionary<int, EquipBase> itemBase = (DBStore.instance).EquipBaseDic();
        if (!lockBl) {
            Game.GetAudioManager().PlayUIAudio(1002, 0f);
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("EquipUI000070"));
            tenQuenchBtn.GetComponent<BoxCollider>().enabled = true;
            isQuench = false;
            return;
        }
        else if (serverQuench < cost) {
            Game.GetAudioManager().PlayUIAudio(1002, 0f);
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("EquipUI000031"));
            tenQuenchBtn.GetComponent<BoxCollider>().enabled = true;
            isQuench = false;
            return;
        }
        else {
            Game.GetAudioManager().PlayUIAudio(700019, 0f);
            EquipmentProxy m_EquipmentProxy = Facade.Instance.RetrieveProxy(EquipmentProxy.NAME) as EquipmentProxy;
            quenchBl = true;
            originalFight = fight;
            // The count is the lesser of 5 and serverQuench / cost, and the cost scales with it.
            // Example: a stock of 23 at cost 5 gives 4 rounds costing 20; a stock of 40 gives 5
            // rounds costing 25. Cost must be nonzero here, because integer division by zero
            // throws.
            int resultCost = 0;
            int resultCount = 5;
            if (serverQuench / cost >= 5) {
                resultCost = cost * 5;
            }
            else {
                resultCount = serverQuench / cost;
                resultCost = cost * resultCount;
            }
            EquipmentProxy.SendEquipQuench(heroid, part, lockPos, resultCost, resultCount);
        }
    }
    /// <summary>
    /// Toggles one row's lock. It writes the new state into both the hero's equipment info and
    /// lockPos, moves cost by equip-base entry 2, and redraws the stock line. The hero must have an
    /// equipment entry whose pos equals part.
    /// </summary>
    void MSGQuenchItems(GameObject go) {
        Game.GetAudioManager().PlayUIAudio(1001, 0);
        Dictionary<int, EquipBase> itemBase = (DBStore.instance).EquipBaseDic();
        HeroProxy m_HeroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        EquipmentBaseInfo m_EquipmentBaseInfo = m_HeroProxy.getHeroBaseInfo(heroid).equipBaseInfo.Find(delegate(EquipmentBaseInfo s) {
            if (s.pos == part) {
                return true;
            }
            else {
                return false;
            }
        });
        if (go.GetComponent<UI_EquipQuenchItem>().lockBl) {
            m_EquipmentBaseInfo.states[go.GetComponent<UI_EquipQuenchItem>().pos] = 0;
            lockPos[go.GetComponent<UI_EquipQuenchItem>().pos] = 0;
            cost -= itemBase[2].Value;
            if (serverQuench < cost) {
                // A stock of 100000 or more is shown in units of 10000 with the EquipUI suffix
                // text. Example: 250000 shows as 25 plus the suffix, while 99999 shows as is.
                if (serverQuench / 100000 != 0) {
                    int truemacost = (serverQuench) / (10000);
                    maxQuench.text = string.Format("[b][c60000]{0}{1}/{2}[-][-]", truemacost, Game.GetLanguageByKey("TotalUI10001"), cost);
                }
                else {
                    maxQuench.text = string.Format("[b][c60000]{0}/{1}[-][-]", serverQuench, cost);
                }
            }
            else {
                if (serverQuench / 100000 != 0) {
                    int truemacost = (serverQuench) / (10000);
                    maxQuench.text = string.Format("[b][148500]{0}{1}/{2}[-][-]", truemacost, Game.GetLanguageByKey("TotalUI10001"), cost);
                }
                else {
                    maxQuench.text = string.Format("[b][148500]{0}/{1}[-][-]", serverQuench, cost);
                }
            }
            // Tells the row its new unlocked state so it can update its own display.
            go.GetComponent<UI_EquipQuenchItem>().ClockQuenchItem(false);
        }
        else {
            m_EquipmentBaseInfo.states[go.GetComponent<UI_EquipQuenchItem>().pos] = 1;
            lockPos[go.GetComponent<UI_EquipQuenchItem>().pos] = 1;
            cost += itemBase[2].Value;
            if (serverQuench < cost) {
                if (serverQuench / 100000 != 0) {
                    int truemacost = (serverQuench) / (10000);
                    maxQuench.text = string.Format("[b][c60000]{0}{1}/{2}[-][-]", truemacost, Game.GetLanguageByKey("TotalUI10001"), cost);
                }
                else {
                    maxQuench.text = string.Format("[b][c60000]{0}/{1}[-][-]", serverQuench, cost);
                }
            }
            else {
                if (serverQuench / 100000 != 0) {
                    int truemacost = (serverQuench) / (10000);
                    maxQuench.text = string.Format("[b][148500]{0}{1}/{2}[-][-]", truemacost, Game.GetLanguageByKey("TotalUI10001"), cost);
                }
                else {
                    maxQuench.text = string.Format("[b][148500]{0}/{1}[-][-]", serverQuench, cost);
                }
            }
            // Same redraw as the unlock branch, after adding the lock cost instead of removing it.
            go.GetComponent<UI_EquipQuenchItem>().ClockQuenchItem(true);
        }
    }
}
