/*
 * Fills the boss panel of the legion dungeon and gates the boss battle. InitData reads the proxy's
 * boss base info, looks up the boss row and records the boss id on the shared proxy. It then
 * writes battle power, remaining attempts, name, text, an HP label and an HP bar, and builds a
 * reward grid from ChallengeAwardShow. Grid cells call InitItemData, which places icons through
 * SetPic; all panel colliders and placed icons send clicks to DealClickUIButton. Starting a battle
 * needs boss HP above zero and attempts left, both read again from the proxy at click time.
 */
using UnityEngine;
using SanGuo.DB;
using CALNEREN.Patterns;
using SanGuo.Protocol;
public class UILegionCheckpointBossPanel : MonoBehaviour {
    /// <summary>
    /// Taken from the parent in InitData; the click handler reads it, so clicks before InitData
    /// would find it null.
    /// </summary>
    private HRSceneLegionCheckpointWndComponent mHRSceneLegionCheckpointWndComponent;
    /// <summary>
    /// Boss table row looked up by the proxy's bossid; the reward grid indexes its
    /// ChallengeAwardShow list.
    /// </summary>
    private GuildDungeonBoss mbossdatadic;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void InitData()
    {
        mHRSceneLegionCheckpointWndComponent = transform.parent.GetComponent<HRSceneLegionCheckpointWndComponent>();

        BoxCollider[] mBoxColliders = base.gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider boxCollider in mBoxColliders)
        {
            UIEventListener mUIEventListener = UIEventListener.Get(boxCollider.gameObject);
            mUIEventListener.onClick = this.DealClickUIButton;
        }
        mbossdatadic = DBStore.instance.getGuildDungeonBoss(((int)mHRSceneLegionCheckpointWndComponent.proxy.GetNGAckPvebossBaseInfo().bossid));

        mHRSceneLegionCheckpointWndComponent.proxy.NowChoosId = (int) mHRSceneLegionCheckpointWndComponent.proxy.GetNGAckPvebossBaseInfo().bossid;

        int num = 0;
        // The attempt limit comes from GuildBaseDic entry 113; if its Value is not an integer,
        // TryParse leaves num at 0 and the remaining count shown is zero or below.
        int.TryParse(DBStore.instance.GuildBaseDic()[113].Value, out num);
        PlayerProxy proxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
        // Shows the player's own battle power, not a value from the boss row.
        PublicFunction.GetComponentByLocalPath<UILabel>(base.gameObject, "PanelBg/fightNun").text = string.Format("[b]{0}", proxy.playerBaseInfo.battlePower);
        // Remaining attempts are the limit minus bosscount, e.g. a limit of 5 with 2 used shows 3.
        PublicFunction.GetComponentByLocalPath<UILabel>(base.gameObject, "PanelBg/LessTime").text = string.Format("[b]{0}{1}", Game.GetLanguageByKey("GuildDungeonTitle00002"), num- mHRSceneLegionCheckpointWndComponent.proxy.GetNGAckPvebossBaseInfo().bosscount);
        PublicFunction.GetComponentByLocalPath<UILabel>(base.gameObject, "PanelBg/Tips").text = Game.GetLanguageByKey(mbossdatadic.Name);
        PublicFunction.GetComponentByLocalPath<UILabel>(base.gameObject, "PanelBg/Text").text = Game.GetLanguageByKey(mbossdatadic.FightDes);
        // Current and original HP are shown raw, e.g. 250/1000.
        PublicFunction.GetComponentByLocalPath<UILabel>(base.gameObject, "PanelBg/HP").text = string.Format("[b]{0}/{1}", mHRSceneLegionCheckpointWndComponent.proxy.GetNGAckPvebossBaseInfo().bosshp, mHRSceneLegionCheckpointWndComponent.proxy.GetNGAckPvebossBaseInfo().oribosshp);
        UISprite mStarT = PublicFunction.GetComponentByLocalPath<UISprite>(base.gameObject, "PanelBg/StarT");
        if (((float) mHRSceneLegionCheckpointWndComponent.proxy.GetNGAckPvebossBaseInfo().bosshp)> 0)
        {
            mStarT.gameObject.SetActive(true);
         // Bar width is 400 scaled by the HP fraction and truncated, e.g. 250/1000 gives 100; the
         // result is clamped to 20..400, so a tiny remainder such as 1/1000 (0.4, truncated to 0)
         // still shows width 20.
         int   mhpzhanbi = (int)(400f*((float) mHRSceneLegionCheckpointWndComponent.proxy.GetNGAckPvebossBaseInfo().bosshp)
                                /
                                ((float) mHRSceneLegionCheckpointWndComponent.proxy.GetNGAckPvebossBaseInfo().oribosshp));
            if (mhpzhanbi <= 20)
            {
                mhpzhanbi = 20;
            }else if (mhpzhanbi >= 400)
            {
                mhpzhanbi = 400;
            }
            mStarT.SetDimensions(mhpzhanbi, 25);
        }
        else
        {
            // A boss at zero HP hides the bar entirely instead of showing the minimum width of 20.
            mStarT.gameObject.SetActive(false);
        }
        PUIWrapContent mpuiWrapContent = PublicFunction.GetComponentByLocalPath<PUIWrapContent>(base.gameObject, "PanelShow/PanelShow/Items");
        PublicFunction.SetPUIWrapContent(mpuiWrapContent, false, mbossdatadic.ChallengeAwardShow.Count, 4, this.DealClickUIButton, this.InitItemData);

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
        // No dungeon-key check gates the icon here, and the index must fall within
        // ChallengeAwardShow.
        SetPic(mRewardIcon, mbossdatadic.ChallengeAwardShow[index].id, mbossdatadic.ChallengeAwardShow[index].count, 25, IconType.ItemIcon);
    }
    /// <summary>
    /// 创建图片
    /// </summary>
    private GameObject SetPic(GameObject objs, int id, int num, int ph, IconType icon)
    {
        bool result = false;
        GameObject value = null;
        Transform myTransform = objs.transform;
        for (int i = 0; i < myTransform.childCount; i++)
        {
            GameObject go = myTransform.GetChild(i).gameObject;
            // An existing BtnIcon child is handed to GetIconByKey for reuse; with none, null is
            // passed instead.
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
        value.name = "BtnIcon";
        value.GetComponent<BoxCollider>().enabled = true;
        // The count is set even when it is zero or negative, unlike the ready panel's version.
        value.GetComponent<UIIconManager>().SetIconCount(num);

        UIEventListener mUIEventListener = UIEventListener.Get(value.gameObject);
        mUIEventListener.onClick = this.DealClickUIButton;
        return value;
    }
    private void DealClickUIButton(GameObject clickBtn)
    {
        if (clickBtn.name.Equals("CloseBossPanel"))
        {
            Game.GetAudioManager().PlayUIAudio(700007, 0.0f);
            this.gameObject.SetActive(false);
        }
        else if (clickBtn.name.Equals("BtnIcon"))
        {
            VIPProxy vipProxy = (VIPProxy)Facade.Instance.RetrieveProxy(VIPProxy.NAME);
            int id = clickBtn.GetComponent<UIIconManager>().tid;
            Game.GetAudioManager().PlayUIAudio(1001, 0.0f);
            vipProxy.OpenTipById(id);
        }
        else if (clickBtn.name.Equals("battleBtn"))
        {
            // HP is checked first, so a boss at zero HP reports its message even when attempts are
            // also used up.
            if (((float) mHRSceneLegionCheckpointWndComponent.proxy.GetNGAckPvebossBaseInfo().bosshp) <= 0f)
            {
                Game.GetAudioManager().PlayUIAudio(1002, 0.0f);
                Facade.Instance.SendNotification(1114117,
                    Game.GetLanguageByKey("Des0xF20c"));
            }
            else
            {
                 int num = 0;
                // The limit is re-read here instead of cached from InitData, so the check uses the
                // proxy's current bosscount.
                int.TryParse(DBStore.instance.GuildBaseDic()[113].Value, out num);
                if (num - mHRSceneLegionCheckpointWndComponent.proxy.GetNGAckPvebossBaseInfo().bosscount<=0)
                {
                    Game.GetAudioManager().PlayUIAudio(1002, 0.0f);
                    Facade.Instance.SendNotification(1114117,
                        Game.GetLanguageByKey("Arena00000033"));
                }else
                {
                    // Type 2 pairs with the boss id stored as NowChoosId in InitData; the embattle
                    // window opens in LegionCheckpointBOSS mode and this panel hides.
                    mHRSceneLegionCheckpointWndComponent.proxy.NowChooseType = 2;
                    EmbattleSceneWnd.OpenEmbattleData openEmbattleData = new EmbattleSceneWnd.OpenEmbattleData();
                    openEmbattleData.embattleType = EmbattleProxy.EmbattleType.LegionCheckpointBOSS;
                    Game.GetUIManager().OpenWnd(EmbattleSceneWnd.NAME, true, true, openEmbattleData, EUILayer.MaxLayer);
                    Game.GetAudioManager().PlayUIAudio(1001, 0.0f);
                    this.gameObject.SetActive(false);
                }
            }
          
        }
    }
}
