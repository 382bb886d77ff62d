/*
 * Fills the lobby's lower info panel from GuildLobbyData. It shows the leader name, guild level
 * and experience bar, funds, the player's position, position experience and merit, member count
 * against the level's cap, and rank. It also decides whether the quit or transfer button is shown.
 * The parent component binds the buttons exposed here. Labels are wrapped in NGUI's [b]…[-] bold
 * markup.
 */
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.DB;

public class GuildPreLobbyLiftWnd : MonoBehaviour {
	
	public UILabel			colonel;
	public UILabel 			tempColonel;
	public GameObject		tempColonelBtn;
	public GameObject		OutgoingBtn;
	public UILabel			guildRank;
	public UILabel			guildPopulation;
	public UILabel			guildMoney;
	public UILabel			guildLv;
	public UILabel			guildExp;
	public UISlider			guildExpSdr;
	public UILabel			myExploit;
	public UILabel			office;
	public UILabel			myExp;
	public UISlider			myExpSdr;
	
	//军团界面下方的按钮
	public GameObject	donateBtn;
	public GameObject 	quitCorpsBtn;
	public GameObject	transferBtn;
	
	/// <summary>
	/// Stored so SetMyPermission can read memberCount.
	/// </summary>
	private GuildLobbyData mInfo;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// 设置军团大厅内条目
	/// </summary>
	/// <param name='info'>
	/// Info.
	/// </param>
	public void SetLiftWnd(GuildLobbyData info)
	{
		// mInfo has to be assigned before SetMyPermission runs, which is why this comes first.
		mInfo = info;
		SetColonel(info.serverInfo.leaderName);
		SetGuildLv((int)info.serverInfo.exp,(int)info.serverInfo.level);
		SetGuildMoney((int)info.serverInfo.money);
		// oposition doubles as the GuildMember table key for the experience this position needs.
		SetMyExp((int)info.serverInfo.gongExp,(int)info.serverInfo.oposition);
		SetMyExploit();
		SetOffice((int)info.serverInfo.oposition);
		SetPopulation(info.serverInfo.memberCount,(int)info.serverInfo.level);
		SetRank((int)info.serverInfo.rank);
		SetMyPermission(info.colonel);
	}
	
	/// <summary>
	/// 设置军团长
	/// </summary>
	/// <param name='name'>
	/// Name.
	/// </param>
	private void SetColonel(string name)
	{
		colonel.text = string.Format("[b]{0}[-]", name);
	}
	
	/// <summary>
	/// 设置军团代理
	/// </summary>
	/// <param name='name'>
	/// Name.
	/// </param>
	private void SetTempColonel(uint id,bool colonel,string name)
	{
		if(id == 0)
		{
			tempColonel.text = string.Format("[b]暂无[-]");
			
			if(colonel)
			{
				tempColonelBtn.gameObject.SetActive(true);
				OutgoingBtn.gameObject.SetActive(false);
			}
			else
			{
				tempColonelBtn.gameObject.SetActive(false);
				OutgoingBtn.gameObject.SetActive(false);
			}
		}
		else
		{
			tempColonel.text = string.Format("[b]{0}[-]", name);
			
			if(colonel)
			{
				tempColonelBtn.gameObject.SetActive(false);
				OutgoingBtn.gameObject.SetActive(true);
			}
			else
			{
				tempColonelBtn.gameObject.SetActive(false);
				OutgoingBtn.gameObject.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// 设置军团排名
	/// </summary>
	/// <param name='value'>
	/// Value.
	/// </param>
	private void SetRank(int value)
	{
		guildRank.text = string.Format("[b]{0}[-]", value);
	}
	
	/// <summary>
	/// 设置军团人数
	/// </summary>
	/// <param name='value'>
	/// Value.
	/// </param>
	private void SetPopulation(int value,int lv)
	{
		// The cap comes from the level table; for example, 12 members at a level whose MaxMember
		// is 30 shows "12/30".
		int maxmem = DBStore.instance.getGuildLv(lv).MaxMember;
		guildPopulation.text = string.Format("[b]{0}/{1}[-]", value, maxmem);
	}
	
	/// <summary>
	/// 设置军团资金
	/// </summary>
	/// <param name='value'>
	/// Value.
	/// </param>
	private void SetGuildMoney(int value)
	{
		guildMoney.text = string.Format("[b]{0}[-]", value);
	}
	
	/// <summary>
	/// 设置军团等级
	/// </summary>
	/// <param name='value'>
	/// Value.
	/// </param>
	private void SetGuildLv(int value, int lv)
	{
		// value1 is a float, so value/value1 divides as floats: 300 exp against 1000 gives 0.3.
		// The bar is hidden by alpha when progress is 0.
		float value1 = DBStore.instance.getGuildLv(lv).GuildExp;
		
		guildLv.text = string.Format("[b]Lv.{0}[-]",lv);
		guildExp.text = string.Format("[b]{0}/{1}[-]", value,value1);
		guildExpSdr.value = value/value1;
		if (value/value1 > 0) {
			guildExpSdr.alpha = 1;
		}else {
			guildExpSdr.alpha = 0;
		}
	}
	
	/// <summary>
	/// 设置个人功勋
	/// </summary>
	private void SetMyExploit()
	{
		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		myExploit.text = string.Format("[b]{0}[-]",playerProxy.playerBaseInfo.gong);
	}
	
	/// <summary>
	/// 设置个人职位
	/// </summary>
	/// <param name='value'>
	/// Value.
	/// </param>
	private void SetOffice(int value)
	{
		string name = DBStore.instance.getGuildMember(value).PositionName;
		office.text = string.Format("[b]{0}[-]", Game.GetLanguageByKey(name));
	}
	
	/// <summary>
	/// 设置个人经验
	/// </summary>
	/// <param name='value'>
	/// Value.
	/// </param>
	private void SetMyExp(int value, int lv)
	{
		// Same bar logic, with the goal taken from the position table instead of the guild level
		// table.
		float value1 = DBStore.instance.getGuildMember(lv).PositionExp;
		
		myExp.text = string.Format("[b]{0}/{1}[-]", value,value1);
		myExpSdr.value = value/value1;
		if (value/value1 > 0) {
			myExpSdr.alpha = 1;
		}else {
			myExpSdr.alpha = 0;
		}
	}
	
	/// <summary>
	/// A colonel with other members gets the transfer button instead of quit. A colonel alone, or
	/// any non-colonel, gets quit.
	/// </summary>
	private void SetMyPermission(bool colonel)
	{
		if(colonel)
		{
			if(mInfo.serverInfo.memberCount > 1)
			{
				transferBtn.gameObject.SetActive(true);
				quitCorpsBtn.gameObject.SetActive(false);
			}
			else
			{
				quitCorpsBtn.gameObject.SetActive(true);
				transferBtn.gameObject.SetActive(false);
			}
		}
		else
		{
			quitCorpsBtn.gameObject.SetActive(true);
			transferBtn.gameObject.SetActive(false);
		}
	}
	
	
}
