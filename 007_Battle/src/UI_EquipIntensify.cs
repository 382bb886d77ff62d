/*
 * Drives the equipment upgrade panel. SetEquipIntensify takes a data snapshot and fills the
 * upgrade view through OpenEquipIntensify. When the level has reached the equip's LevelLimit, it
 * also fills the max-level view through CloseEquipImtensify and shows the close root instead of
 * the open root. OpenEquipIntensify copies heroID, part, lv, tid and the data into fields, which
 * the two button handlers read later, so it must run before either button is clicked. Each handler
 * either reports why no upgrade happened or copies fight into originalFight and sends an upgrade
 * request; originalFight then drives the animated fighting number on the next refresh.
 */
using UnityEngine;
using SanGuo.DB;
using CALNEREN.Patterns;

public class UI_EquipIntensify : MonoBehaviour {
    public Transform icon;
    public UILabel name;
    public UILabel nextLv;
    public UILabel rawLv;
    public UILabel property;
    public UILabel value;
    public UILabel addValue;
    public UISprite addvalueSp;
    public UILabel property1;
    public UILabel value1;
    public UILabel addValue1;
    public UISprite SFBSp;
    public UILabel consumeSFB;
    public GameObject autoIntensify;
    public GameObject intensify;

    private ulong heroID;
    private int part;
    public GameObject open;
    public GameObject close;
    private GameObject go;
    public UISpriteAnimation eff1;
    public UISpriteAnimation eff2;
    public UISpriteAnimation eff3;
    private int lv;
    private int tid;
    public UILabel addFighting;
    public UILabel fighting;
    public UISprite[] activate;
    public UILabel addProperty;
    public UILabel price;
    public UILabel addPrice;
    public UILabel maxSFB;
    [HideInInspector]
    public float originalFight;
    private float fight;
    public UILabel hint;
    public UILabel closeFight;
    public Transform closeIcon;
    public UILabel closeLevel;
    public UILabel closeProperty;
    public UILabel closeValue;
    private EquipIntensifyData intensifyData = new EquipIntensifyData();
    // Use this for initialization
    void Start () {
        // Both handlers read the fields filled by OpenEquipIntensify, so a click before the first
        // SetEquipIntensify works on default values.
        UIEventListener.Get(intensify).onClick = Intensify;
        UIEventListener.Get(autoIntensify).onClick = AutoIntensify;
    }
    
    // Update is called once per frame
	void Update () {
	}

    /// <summary>
    /// With refreshBl true, eff1 plays only while this object is active, so an initial fill on a
    /// hidden panel shows no effect.
    /// </summary>
    public void SetEquipIntensify(EquipIntensifyData data, bool refreshBl = false) {
        if (refreshBl && gameObject.activeSelf) {
            PlayerEff();
      }
        Equip equip = (DBStore.instance).getEquip(data.tid);
        // Example: with a LevelLimit of 80, lv 80 shows the close root with the max-level values,
        // and lv 79 shows the open root. OpenEquipIntensify also sets these roots, and the two
        // lines after each call set them the same way again.
        if (data.lv >= equip.LevelLimit) {
            OpenEquipIntensify(data); //如果已到达强化上限，就直接打开强化界面
            CloseEquipImtensify(data);
            open.gameObject.SetActive(false);
            close.gameObject.SetActive(true);
        }
        else {
            OpenEquipIntensify(data);
            open.gameObject.SetActive(true);
            close.gameObject.SetActive(false);
        }
    }
    void CloseEquipImtensify(EquipIntensifyData data) {
        // The go field is handed back to the resource manager. The result is parented under
        // closeIcon, after OpenEquipIntensify has just parented its own result under icon.
        go = Game.GetResourceManager().GetIconByKey(go, data.tid, IconType.EquipIcon, 10, IconSize.Fine);
        go.transform.parent = closeIcon.transform;
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.zero;
        // A nonzero originalFight means an upgrade was sent from this panel. The label counts up
        // from 0 to the gain, and MoveMaxFightValue adds it back onto originalFight. Example: 1200
        // before and 1350 now gives a result of 150, so the label runs from 1200 to 1350 over 0.5
        // s. The cast to int drops any fraction.
        if (originalFight != 0) {
            int result = (int)(data.fighting - originalFight);
            iTween.ValueTo(gameObject, iTween.Hash("name", "MoveMaxFightValue", "from", 0, "to", result, "time", 0.5, "onupdate", "MoveMaxFightValue"));
        }
        else {
            closeFight.text = data.fighting.ToString();
        }
        closeProperty.text = string.Format("[b]{0}[-]", data.property);
        closeValue.text = string.Format("[b]{0}[-]", data.value);
        closeLevel.text = string.Format("[b]{0}[-]", data.lv);
    }
    void OpenEquipIntensify(EquipIntensifyData data) {
        // These copies are the state that Intensify and AutoIntensify act on.
        intensifyData = data;
        heroID = data.heroID;
        part = data.part;
        lv = data.lv;
        tid = data.tid;
        go = Game.GetResourceManager().GetIconByKey(go, data.tid, IconType.EquipIcon, 10, IconSize.Fine);
        go.transform.parent = icon.transform;
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.zero;
        // A nonzero star appends a pink "+star" suffix to the colored name.
        if (data.star != 0) {
            name.text = string.Format("[b]{0} [ff6d85]+{1}[-][-]", CommonDefine.NameColor((DBStore.instance).getEquip(data.tid).Colour, Game.GetLanguageByKey((DBStore.instance).getEquip(data.tid).NameID)), data.star);
        }
        else {
            name.text = string.Format("[b]{0}[-]", CommonDefine.NameColor((DBStore.instance).getEquip(data.tid).Colour, Game.GetLanguageByKey((DBStore.instance).getEquip(data.tid).NameID)));
        }
        rawLv.text = Game.GetLanguageByKeyValue("EquipUI000053", data.lv);
        property.text = string.Format("[b]{0}[-]", data.property);
        value.text = string.Format("[b]+{0}[-]", data.value);
        if (data.property1 != string.Empty) {
            property1.text = string.Format("[b]{0}[-]", data.property1);
            addValue1.text = string.Format("[b]+{0}[-]", data.addValue1);
            value1.text = string.Format("[b]+{0}[-]", data.value1);
            property1.gameObject.SetActive(true) ;
            addValue1.gameObject.SetActive(true);
            value1.gameObject.SetActive(true);
            addvalueSp.gameObject.SetActive(true);
        }
        else {
            property1.gameObject.SetActive(false);
            addValue1.gameObject.SetActive(false);
            value1.gameObject.SetActive(false);
            addvalueSp.gameObject.SetActive(false);
        }
        Equip equip = (DBStore.instance).getEquip(data.tid);
        if (lv < equip.LevelLimit) {
            // The label shows maxSFB, then consumeSFB. It is green when consumeSFB is at most
            // maxSFB and red otherwise. Example: maxSFB 50 and consumeSFB 30 gives a green
            // "50/30".
            if (data.consumeSFB <= data.maxSFB) {
                consumeSFB.text = string.Format("[b][148500]{0}/{1}[-][-]", data.maxSFB, data.consumeSFB);
            }
            else {
                consumeSFB.text = string.Format("[b][c60000]{0}/{1}[-][-]", data.maxSFB, data.consumeSFB);
            }
            int SFBNum = 0;
            SFBNum = (int)data.consumeSFB / 10;
            SFBNum = SFBNum + data.maxSFB / 10;
                addValue.text = string.Format("[b]+{0}[-]", data.addValue);
                nextLv.text = Game.GetLanguageByKeyValue("EquipUI000053", (data.lv + 1).ToString());
                open.gameObject.SetActive(true);
                close.gameObject.SetActive(false);
        }
        else {
            open.gameObject.SetActive(false);
            close.gameObject.SetActive(true);
        }
        // Only the last digit of the level lights the activate sprites. Example: lv 23 lights the
        // first 3, and lv 30 lights none.
        int panduan = data.lv % 10;
        for (int i = 0; i < activate.Length; i++) {
            if (i < panduan) {
                activate[i].gameObject.SetActive(true);
            }
            else {
                activate[i].gameObject.SetActive(false);
            }
        }
        addProperty.text = string.Format("[b]{0}[-]", data.addProperty);
        price.text = string.Format("[b]{0}[-]", data.price);
        addPrice.text = string.Format("[b]+{0}[-]", data.addPrice);
    }
    /// <summary>
    /// Same counting scheme as MoveMaxFightValue, but written to the fighting label.
    /// </summary>
    void MoveFightValue(float value) {
        int result = (int)value;
        fighting.text = (originalFight + result).ToString();
    }
    /// <summary>
    /// Named as the onupdate callback in CloseEquipImtensify. It receives the tweened offset,
    /// truncates it and adds originalFight.
    /// </summary>
    void MoveMaxFightValue(float value) {
        int result = (int)value;
        closeFight.text = (originalFight + result).ToString();
    }
    /// <summary>
    /// When intensifyData.btnBl is false, only the error sound plays, plus a message for the first
    /// check that fails. The level cap is the player level times the Value of hero-base entry 18.
    /// Example: level 30 with a Value of 2 makes any lv of 60 or more post the cap message. If
    /// neither check fails, only the sound plays.
    /// </summary>
    public void Intensify(GameObject go) {
        PlayerProxy m_PlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        Equip equip = (DBStore.instance).getEquip(tid);
        // The cost is computed before the branch, but only the rejection branch compares it with
        // the player's silver.
        double silver = CommonDefine.EquipIntensifyCost(equip.CoinCostIndex, lv);
        if (!intensifyData.btnBl) {
            Game.GetAudioManager().PlayUIAudio(1002, 0);
            if (lv >= m_PlayerProxy.level * (DBStore.instance).getHeroBase(18).Value || lv >= equip.LevelLimit) {
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("EquipUI000007"));
            }
            else if (m_PlayerProxy.silver < silver) {
                Facade.Instance.SendNotification(1114116, 2);
            }
        }
        else {
            Game.GetAudioManager().PlayUIAudio(1007, 0);
            // The fighting value is captured before the request, so the refresh that follows can
            // animate from it.
            originalFight = fight;
            // The last argument is 1 here and 0 in AutoIntensify; this is the only difference
            // between the two requests.
            EquipmentProxy.SendEquipUpLevel(heroID, part, 1);
        }
    }
    /// <summary>
    /// The play call is skipped while eff1 is still running, so repeated refreshes do not restart
    /// it.
    /// </summary>
    void PlayerEff() {
        if (!eff1.isPlaying) {
            eff1.PlayUIEff();
        }
    }
    /// <summary>
    /// Mirrors Intensify check for check, differing only in the last argument it sends.
    /// </summary>
    public void AutoIntensify(GameObject go) {
        PlayerProxy m_PlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        Equip equip = (DBStore.instance).getEquip(tid);
        double silver = CommonDefine.EquipIntensifyCost(equip.CoinCostIndex, lv);
        if (!intensifyData.btnBl) {
            Game.GetAudioManager().PlayUIAudio(1002, 0);
            if (lv >= m_PlayerProxy.level * (DBStore.instance).getHeroBase(18).Value || lv >= equip.LevelLimit) {
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("EquipUI000007"));
            }
            else if(m_PlayerProxy.silver < silver){
                Facade.Instance.SendNotification(1114116, 2);
            }
        }
        else {
            Game.GetAudioManager().PlayUIAudio(1007, 0);
            originalFight = fight;
            EquipmentProxy.SendEquipUpLevel(heroID, part, 0);
        }
    }
}
