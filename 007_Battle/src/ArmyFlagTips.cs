/*
 * Drives one tip panel with three layouts: ShowOne for a confirmable flag upgrade, ShowTwo when
 * the cost can't be met, and ShowThree for a level requirement. Each Show hides the background
 * held in lastActObj, shows its own and stores it there, so only one layout is visible. lastActObj
 * must already reference an object before the first call.
 */
using UnityEngine;

public class ArmyFlagTips : MonoBehaviour {

	public GameObject vacancy;				// 空白处对象

	public UILabel lableT3;					// 提示文字部分
	public UILabel lableB3;
	public UILabel useAct2;			        // 使用行动力提升旗帜
	public UILabel levelArmy2;		        // 旗帜等级
	public UILabel useAct;			        // 使用行动力升级
	public UILabel levelArmy;		        // 军团提升等级
	public UILabel maxLevelarmy;		    // 旗帜最高等级

	public GameObject sureBtn;		        // 确定升级按钮
	public GameObject cancelBtn;	        // 取消按钮

	public GameObject bg1;			        // 提示框背景1
	public GameObject bg2;			        // 提示框背景2
	public GameObject bg3;			        // 提示框背景3

	public GameObject lastActObj;	        // 原先某个活动对象

	void start()
	{

	}

	// 关掉当前对象
	void OnClickcancelBtn(GameObject obj)
	{
		gameObject.SetActive( false );
	}

	// 发包升级旗帜等级
	void OnClicksureBtn(GameObject obj)
	{
		gameObject.SetActive( false );
		// Argument 1 is the value sent for the guild flag; the personal flag button in
		// ArmyFlagWndComponent sends 0.
		ArmyFlagProxy.SendReqUpLeagueFlag(1);//服务器在这个时候回传数据
	}

	// 显示第一种提示框
	public void ShowOne(int useact,int level,int maxlevel)
	{
		// 先交换当前的活动对象
		lastActObj.SetActive(false);
		bg1.SetActive(true);
		lastActObj = bg1;

		// 更新列表显示元素
		useAct.text =string.Format(Game.GetLanguageByKey("GuildFlagUI0006"),useact);
		levelArmy.text = string.Format(Game.GetLanguageByKey("GuildFlagUI0007"),level);
		maxLevelarmy.text = string.Format(Game.GetLanguageByKey("GuildFlagUI0008"),maxlevel);

		// 成功或取消都关闭当前这个类
		UIEventListener.Get(sureBtn).onClick = OnClicksureBtn;
		UIEventListener.Get(cancelBtn).onClick = OnClickcancelBtn;
	}

	//显示第二种提示框
	public void ShowTwo(int useact,int level)
	{
        // 先交换当前的活动对象
		lastActObj.SetActive(false);
		bg2.SetActive(true);
		lastActObj = bg2;

        // 更新列表显示元素
		useAct2.text = string.Format(Game.GetLanguageByKey("GuildFlagUI0006"),useact);
		levelArmy2.text = string.Format(Game.GetLanguageByKey("GuildFlagUI0007"),level);

		// 点击空白处关闭
		UIEventListener.Get(vacancy).onClick = OnClickcancelBtn; 
	}

	// 显示第三种提示框
	public void ShowThree(bool isOwnFlag)
	{
		// 先交换当前的活动对象
		lastActObj.SetActive(false);
		bg3.SetActive(true);
		lastActObj = bg3;
		// isOwnFlag picks the personal flag texts over the guild flag texts.
		if(isOwnFlag)
		{
			lableT3.text = Game.GetLanguageByKey("GuildFlagUI0012");
			lableB3.text = Game.GetLanguageByKey("GuildFlagUI0013");
		}
		else
		{
			lableT3.text = Game.GetLanguageByKey("GuildFlagUI0010");
			lableB3.text = Game.GetLanguageByKey("GuildFlagUI0011");
		}
		// 点击空白处关闭
		UIEventListener.Get(vacancy).onClick = OnClickcancelBtn;
	}

}
