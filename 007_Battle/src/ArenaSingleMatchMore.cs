using UnityEngine;
using System.Collections.Generic;
using SanGuo.Protocol;

public class ArenaSingleMatchMore : MonoBehaviour
{
	/// <summary>
	/// Role name.
	/// </summary>
	public UILabel m_name;
	/// <summary>
	/// The rank.
	/// </summary>
	public UILabel m_rank;
	/// <summary>
	/// The uid.
	/// </summary>
	public UILabel m_uid;
	/// <summary>
	/// Fight value.
	/// </summary>
	public UILabel m_fightValue;
	/// <summary>
	/// The first position x.
	/// </summary>
	public float m_firstPosX;
	/// <summary>
	/// The width
	/// </summary>
	public float m_iconWidth;
	/// <summary>
	/// The m_hero icons.
	/// </summary>
	private List<GameObject> m_heroIcons = new List<GameObject>();

	/// <summary>
	/// Players the info more.
	/// </summary>
	/// <param name='player'>
	/// Player.
	/// </param>
	public void PlayerInfoMore(NGTRoleFormInfo player){
		m_name.text = "[b]" + player.showInfo.roleName;
		m_rank.text = "[b]" + player.showInfo.arenaZoneRank;
		m_uid.text = "[b]" + "ID:" + player.showInfo.roleId;
		m_fightValue.text = "[b]" + player.showInfo.mainFormPower;
		
		PlayerProxy playerProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy (PlayerProxy.NAME) as PlayerProxy;
		PlayerBaseInfo myInfo = playerProxy.playerBaseInfo;
		
		// For the own entry the local name replaces the server one.
		bool isSelf = myInfo.userID == player.showInfo.roleId;
		EmbattleProxy embattleProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy( EmbattleProxy.NAME) as EmbattleProxy;
		if(isSelf){
			m_name.text = "[b]" + playerProxy.playerBaseInfo.name;
		}
		createHeros(player.heros,player.showInfo.campTitle);
	}
	/// <summary>
	/// Createunits the heros menu.
	/// </summary>
	/// <param name='heros'>
	/// Heros.
	/// </param>
	private void createHeros(List<HeroShowInfo> heros,int campTitle)
	{
		destroyHeroIcons ();
		// Icons may be null; the index still lines up because null entries are added too.
		for (int i = 0; i < heros.Count; i ++) 
		{
			m_heroIcons.Add(Game.GetResourceManager().GetIconByKey (null, (int)heros[i].dwFashionId, IconType.HeroIcon,10,IconSize.Fine));
				
			if (m_heroIcons[i] != null)
			{
				m_heroIcons[i].GetComponent<UIIconManager>().SetNewHeroLv (heros[i].level);
				m_heroIcons[i].GetComponent<UIIconManager>().SetPlayerIcon((int)heros[i].dwFashionId, campTitle);
				m_heroIcons[i].GetComponent<UIIconManager>().SetStar(heros[i].star);
				m_heroIcons[i].GetComponent<UIIconManager>().SetNewHeroQuantity (heros[i].grade);		
				Transform newTransform = m_heroIcons[i].transform;
				newTransform.parent = gameObject.transform;
				// Icons are laid out left to right from m_firstPosX, e.g. 0, 100, 200 for width
				// 100.
				newTransform.localPosition = new Vector3(m_firstPosX + m_iconWidth * i, 0, 0);
				newTransform.localRotation = Quaternion.identity;
				newTransform.localScale = Vector3.one * 0.9f;
			}
		}
	}
	/// <summary>
	/// Raises the close button event.
	/// </summary>
	public void OnClose()
	{
		Game.GetAudioManager().PlayUIAudio(700007,0);
		destroyHeroIcons ();
		Resources.UnloadUnusedAssets();
		gameObject.SetActive(false);
	}
	/// <summary>
	/// Destroys the hero icons.
	/// </summary>
	private void destroyHeroIcons()
	{
		// Destroys icons from the end, then empties the list so later indices begin at zero.
		for(int i = m_heroIcons.Count - 1; i >= 0; i -- ) 
		{
			Destroy(m_heroIcons[i]);
			m_heroIcons[i] = null;
		}
		m_heroIcons.Clear ();
	}
}
