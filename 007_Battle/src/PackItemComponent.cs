/*
 * Fills a bag item entry from a PlayerBagProxy.PackItem: the count, the icon atlas and sprite, a
 * tint chosen by ItemColor for both frame and background, and optionally the name. ShowSelected
 * toggles the selection sprite.
 */
using UnityEngine;

public class PackItemComponent : MonoBehaviour {

	public	UISprite	selectBg;
	public	UISprite	icon;
	public	UISprite	frame;
	public UISprite backgroud; 
	public	UILabel		lv;
	public	UILabel		count;
	public	UILabel		nameLabel;
	public	PlayerBagProxy.PackItem itemInfo;



	/// <summary>
	/// 显示是否选中
	/// </summary>
	/// <param name='show'>
	/// If set to <c>true</c> show.
	/// </param>
	public void ShowSelected(bool show)
	{

		// The null check allows prefabs that have no selection sprite.
		if(selectBg!=null)
		{
			NGUITools.SetActive(selectBg.gameObject,show);
		}

	}


	public	void	ShowPackItem(PlayerBagProxy.PackItem item,bool hideNum=false,bool showName=false)
	{
		itemInfo = item;
		count.text = item.serverInfo.count.ToString();
		NGUITools.SetActive(lv.gameObject,false);
		UIAtlas icon_altas = Game.GetResourceManager().GetIconAtlasByKey(item.clientInfo.ItemIcon);
		if(icon_altas!= null)
			icon.atlas = icon_altas;
		
		icon.spriteName = item.clientInfo.ItemIcon;
		// ItemColor values 2 to 5 tint the frame and background alike. Other values leave both
		// colours unchanged.
		switch(item.clientInfo.ItemColor)
		{
		case 2:
			frame.color = new Color(1f , 1f , 1f );
			backgroud.color = new Color(1f , 1f , 1f);
			break;
		case 3:
			frame.color = new Color(0.447f, 1f, 0f);
			backgroud.color = new Color(0.447f, 1f, 0f);
			break;
		case 4:
			frame.color = new Color(0f, 0.710f, 1f);
			backgroud.color = new Color(0f, 0.710f, 1f);
			break;
		case 5:
			frame.color = new Color(1f, 0f, 1f);
			backgroud.color = new Color(1f, 0f, 1f);
			break;
		}
		
		// When hideNum is false nothing here reactivates the count label, so its visibility stays
		// as before.
		if(hideNum)
		{
			NGUITools.SetActive(lv.gameObject,false);
			NGUITools.SetActive(count.gameObject,false);
		}
		
		
		// The name label is optional on the prefab. When present, it is shown only with showName.
		if(nameLabel!=null)
		{
			if(showName)
			{
				NGUITools.SetActive(nameLabel.gameObject,true);
				nameLabel.text = Game.GetLanguageByKey(item.clientInfo.ItemName);
			}else{
				NGUITools.SetActive(nameLabel.gameObject,false);
			}
		}


	}
}
