using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.Protocol;

/// <summary>
/// One applicant row. It keeps the applicant's uid so the approve and refuse requests target that
/// applicant.
/// </summary>
public class GuildPreNewApprovalItem : MonoBehaviour {

	public UILabel name;
	public UISprite vip;
	public UISprite one;
	public UISprite two;
	public UILabel lv;
	public UILabel fight;
	public GameObject consentBtn;
	public GameObject refuseBtn;
	
	private uint uid;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// 设置新条目
	/// </summary>
	/// <param name='info'>
	/// Info.
	/// </param>
	public void SetNewApprovalItem(NGTApplySummary info,bool colonel)
	{
		uid = info.uid;
		
		SetName(info.name);
		SetVip((int)info.vipLevel);
		SetFight((int)info.battlePower);
		SetColonelJurisdiction(colonel);
		
		gameObject.SetActive(true);
	}
	
	/// <summary>
	/// 设置名字
	/// </summary>
	/// <param name='name'>
	/// Name.
	/// </param>
	private void SetName(string name)
	{
		this.name.text = string.Format("[b]{0}[-]",name);
	}
	
	/// <summary>
	/// 设置VIP
	/// </summary>
	/// <param name='value'>
	/// Value.
	/// </param>
	private void SetVip(int value)
	{
		if(value == 0)
		{
			vip.gameObject.SetActive(false);
			one.gameObject.SetActive(false);
			two.gameObject.SetActive(false);
		}
		else
		{
			vip.gameObject.SetActive(true);
			
			var vipLvInfo = CommonDefine.VipNumSp(value);
			// VipNumSp returns one sprite name for one-digit levels and two otherwise. Only the
			// first two entries are used.
			if (vipLvInfo.Count != 1) {
				one.spriteName = vipLvInfo[0];
				two.spriteName = vipLvInfo[1];
				one.gameObject.SetActive(true);
				two.gameObject.SetActive(true);
			}else {
				one.spriteName = vipLvInfo[0];
				one.gameObject.SetActive(true);
				two.gameObject.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// 设置战力
	/// </summary>
	/// <param name='value'>
	/// Value.
	/// </param>
	private void SetFight(int value)
	{
		fight.text = string.Format("[b]{0}[-]",value);
	}
	
	/// <summary>
	/// 设置权限，调出是否同意按钮
	/// </summary>
	/// <param name='colonel'>
	/// Colonel.
	/// </param>
	private void SetColonelJurisdiction(bool colonel)
	{
		if(colonel)
		{
			// Handlers are attached only for leaders, so the hidden buttons of other members have
			// none.
			UIEventListener.Get(consentBtn).onClick = MSGConsent;
			UIEventListener.Get(refuseBtn).onClick = MSGRefuse;
			
			consentBtn.gameObject.SetActive (true);
			refuseBtn.gameObject.SetActive (true);
		}
		else
		{
			consentBtn.gameObject.SetActive (false);
			refuseBtn.gameObject.SetActive (false);
		}
	}
	
	/// <summary>
	/// 响应同意点击
	/// </summary>
	/// <param name='go'>
	/// Go.
	/// </param>
	private void MSGConsent(GameObject go)
	{
		GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
		// Leader operation 1 approves the applicant; operation 2 in MSGRefuse refuses them.
		guildProxy.SenReqGuildLeaderOP(uid,1,null,0,0,null);
	}
	
	/// <summary>
	/// 响应拒绝点击
	/// </summary>
	/// <param name='go'>
	/// Go.
	/// </param>
	private void MSGRefuse(GameObject go)
	{
		GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
		guildProxy.SenReqGuildLeaderOP(uid,2,null,0,0,null);
	}
}
