/*
 * Drives the hero upgrade panel. SetHeroUpgradeInfo chooses between two panels. The open panel
 * shows current stats, per-level gains and the experience cost, and is used while the hero is
 * below the level cap in the hero table. The closed panel shows stats only. The open path stores
 * the data in mUpgradeData and uid, which the two button handlers read. The handlers check the
 * level cap and the experience cost before sending a level-up request, with mode 0 for the single
 * button and 1 for the auto button.
 */
using UnityEngine;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;

public class UI_HeroUpgrade : MonoBehaviour {

	public UILabel maxLv;
	public UILabel lv;
	public UILabel hp;
	public UILabel addHp;
	public UILabel atk;
	public UILabel addAtk;
	public UILabel def;
	public UILabel addDef;
	public UILabel matk;
	public UILabel addMatk;
	public UILabel mdef;
	public UILabel addMdef;

	public UILabel needExp;
	public UILabel maxExp;

	public GameObject autoUpgrade;
	public GameObject upgrade;

	//左上侧升级面板
	public GameObject openUI;
	public GameObject closeUI;
	public UILabel closehp;
	public UILabel closeatk;
	public UILabel closedef;
	public UILabel closematk;
	public UILabel closemdef;
	public UILabel closeLv;
    public UISpriteAnimation eff1;
    public UISpriteAnimation eff2;
	/// <summary>
	/// Only OpenUI writes this field, so after the panel switches to the closed layout it still
	/// holds the last open-panel data.
	/// </summary>
	private HeroUpgradeData mUpgradeData;
	private bool conditionBl = false;
	private bool expBl;
	private bool lvBool;

	private ulong uid;
	public UI_EmbattleErr err;
	// Use this for initialization
	void Start () {

		// The handlers are added with +=, which relies on Start running once per component.
		UIEventListener.Get(upgrade).onClick += HeroLevelUp;
		UIEventListener.Get(autoUpgrade).onClick += HeroLevelUpMax;
	}

	// Update is called once per frame
	void Update () {
	
	}

    private void playUIEff()
    {
        // Both effects start only when neither is running, so repeated calls don't restart an
        // effect that is still playing.
        if (!eff1.isPlaying && !eff2.isPlaying)
        {
            eff1.PlayUIEff();
            eff2.PlayUIEff();
        }
    }

	/// <summary>
	/// Writes the closed-panel labels only. It leaves mUpgradeData and uid unchanged.
	/// </summary>
	void CloseUI(HeroUpgradeData upgradeData){
		closeLv.text  = string.Format("[b]Lv.{0}[-]",upgradeData.lv);
		closehp.text  = string.Format("[b]{0}[-]",upgradeData.hp);
		closematk.text  = string.Format("[b]{0}[-]",upgradeData.matk);
		closemdef.text  = string.Format("[b]{0}[-]",upgradeData.mdef);
		closeatk.text  = string.Format("[b]{0}[-]",upgradeData.atk);
		closedef.text  = string.Format("[b]{0}[-]",upgradeData.def);

	}

	void OpenUI(HeroUpgradeData upgradeData){

		// UpgradeLvBl also sets expBl and lvBool as side effects, so those flags follow the most
		// recent data shown.
		conditionBl = UpgradeLvBl(upgradeData.lv,upgradeData.maxLv,upgradeData.needExp,upgradeData.maxExp);
		mUpgradeData = upgradeData;
		maxLv.text = string.Format("[b]{0}/{1}[-]",upgradeData.lv,upgradeData.maxLv);
		lv.text = "Lv." + upgradeData.lv;
		hp.text = string.Format("[b]{0}[-]",upgradeData.hp);
		addAtk.text = string.Format("[b]{0}[-]",upgradeData.addAtk);
		addHp.text = string.Format("[b]{0}[-]",upgradeData.addHp);
		atk.text = string.Format("[b]{0}[-]",upgradeData.atk);
		def.text = string.Format("[b]{0}[-]",upgradeData.def);
		addDef.text = string.Format("[b]{0}[-]",upgradeData.addDef);
		matk.text = string.Format("[b]{0}[-]",upgradeData.matk);
		addMatk.text = string.Format("[b]{0}[-]",upgradeData.addMatk);
		mdef.text = string.Format("[b]{0}[-]",upgradeData.mdef);
		addMdef.text = string.Format("[b]{0}[-]",upgradeData.addMdef);
		needExp.text = string.Format("[b]{0}[-]",upgradeData.needExp);
		// The first colour tag is used when the owned amount covers the cost and the second
		// otherwise. For example, 500 owned against 300 needed takes the first branch and shows
		// "500/300".
		if(upgradeData.maxExp >= upgradeData.needExp){
			maxExp.text = string.Format("[b][148500]{0}/{1}[-][-]",upgradeData.maxExp,upgradeData.needExp);
		}else{
			maxExp.text = string.Format("[b][c60000]{0}/{1}[-][-]",upgradeData.maxExp,upgradeData.needExp);
		}
		uid = upgradeData.uid;
	}

    public void ShowEff()
    {
        if (gameObject.activeSelf)
        {
            playUIEff();
        }
    }
	//设置武将界面左上侧UI
	public void SetHeroUpgradeInfo(HeroUpgradeData upgradeData){
		// The cap here comes from the hero table, looked up by uid cast to int. The click handlers
		// compare against upgradeData.maxLv instead.
		if (upgradeData.lv < SanGuo.DB.DBStore.instance.getHero((int)upgradeData.uid).MaxLV) {
			OpenUI(upgradeData);
			openUI.gameObject.SetActive(true);
			closeUI.gameObject.SetActive(false);
		} else {
			CloseUI(upgradeData);
			openUI.gameObject.SetActive(false);
			closeUI.gameObject.SetActive(true);
		}

	}

	//单击武将升级按钮
	void HeroLevelUp(GameObject go)
	{
	    // At the cap, the handler plays the error sound, posts the localized "Upgrade000006"
	    // message and sends no request.
	    if (mUpgradeData.lv == mUpgradeData.maxLv)
	    {
	        Game.GetAudioManager().PlayUIAudio(1002);
	        ((INotifier)Facade.Instance).SendNotification(1114117, Game.GetLanguageByKey("Upgrade000006"));
	        return;
	    }
		// When the cost exceeds what is owned, PlayerInfoCheck is called on the soul attribute
		// with the needed amount, and no request is sent.
		if(mUpgradeData.needExp > mUpgradeData.maxExp)
		{
		    Game.GetAudioManager().PlayUIAudio(1002);
            ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_SOUL, mUpgradeData.needExp);
			return;
		}
		Game.GetAudioManager().PlayUIAudio(1005);
		// Mode 0 asks the server for a single level-up of the hero stored by OpenUI.
		HeroProxy.SendReqHeroLevelUp(uid,0);
	}

	/// <summary>
	/// Runs the same checks as HeroLevelUp but sends mode 1.
	/// </summary>
	public void HeroLevelUpMax(GameObject go)
	{
	    if (mUpgradeData.lv == mUpgradeData.maxLv)
	    {
	        Game.GetAudioManager().PlayUIAudio(1002);
	        ((INotifier)Facade.Instance).SendNotification(1114117, Game.GetLanguageByKey("Upgrade000006"));
	        return;
	    }
		if(mUpgradeData.needExp > mUpgradeData.maxExp)
		{
		    Game.GetAudioManager().PlayUIAudio(1002);
            ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_SOUL, mUpgradeData.needExp);
			return;
		}
		Game.GetAudioManager().PlayUIAudio(1005);
		HeroProxy.SendReqHeroLevelUp(uid,1);
	} 
	void SetButBox(bool bl){
		Debug.Log(bl);
	}

	//武将升级条件

	bool UpgradeLvBl(int lv,int maxlv,int exp,int maxExp){
		bool bl = false;
		bool bl1 = false;
		bool bl2 = false;

		if(lv >= maxlv){
			bl1 = false;
		}else{
			bl1 = true;
		}
		if(exp > maxExp){
			bl2 = false;
		}else{
			bl2 = true;
		}

		if(bl1 && bl2){
			bl = true;
		}else{
			bl = false;
		}

		expBl = bl2;
		lvBool = bl1;
		return bl;

	}


}
