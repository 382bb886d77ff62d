/*
 * Fills a hero entry of the bag from a PlayerBagProxy.HeroPackItem: the tid, the count text, the
 * icon atlas and sprite, a frame tint chosen by StartStar, a profession sprite chosen by Job, and
 * optionally the name and count. ShowSelected toggles the selection sprite, while ChangeBg swaps
 * its image.
 */
using UnityEngine;

public class HeroItemComponent : MonoBehaviour
{

	public UISprite backgroud;
	public	UISprite selectBg;
	public	UISprite icon;
	public	UISprite frame;
	public	UILabel lv;
	public	UILabel count;
	public	uint	tid;
	public	int		uid;
	public	UILabel nameLabel;
	public	UISprite professionBG;
	public	UISprite professionIcon;
	public	PlayerBagProxy.HeroPackItem itemInfo;
	// Use this for initialization
	void Start ()
	{

	}


	// Update is called once per frame
	void Update ()
	{

	}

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
	public	void ShowHeroItem( PlayerBagProxy.HeroPackItem item,bool hideNum=false,bool showName=false)
	{
		tid = item.serverInfo.tid;
		itemInfo = item;
		count.text = item.serverInfo.count.ToString();


		// The level label is always hidden for heroes.
		NGUITools.SetActive(lv.gameObject,false);
		Debug.Log(item.clientInfo.Icon);
		UIAtlas icon_altas = Game.GetResourceManager().GetIconAtlasByKey(itemInfo.clientInfo.Icon);
		// The atlas is replaced only when one is found, and the sprite name is set either way.
		if(icon_altas!= null)
			icon.atlas = icon_altas;

		icon.spriteName = item.clientInfo.Icon;

		// StartStar values 2 to 5 each get a tint. Other values leave the frame colour as it was.
		switch(item.clientInfo.StartStar)
		{
		case 2:
			frame.color = new Color(1f , 1f , 1f);
			break;
		case 3:
			frame.color = new Color(0.447f, 1f, 0f);
			break;
		case 4:
			frame.color = new Color(0f, 0.710f, 1f);
			break;
		case 5:
			frame.color = new Color(1f, 0f, 1f);
			break;
		}

		// Job values 0 to 5 each pick a profession sprite. Other values keep the current sprite.
		switch(item.clientInfo.Job)
		{
			case 0:
			professionIcon.spriteName = "SG_UI_Bfight_RoleJob";
			break;
			case 1:
			professionIcon.spriteName = "SG_UI_Bfight_Alistair";
			break;
			case 2:
			professionIcon.spriteName = "SG_UI_Bfight_warrior";
			break;
			case 3:
			professionIcon.spriteName = "SG_UI_Bfight_Archer";
			break;
			case 4:
			professionIcon.spriteName = "SG_UI_Bfight_pastor";
			break;
			case 5:
			professionIcon.spriteName = "SG_UI_Bfight_wizard";
			break;
		}


		if(nameLabel!=null)
		{
			if(showName)
			{
				NGUITools.SetActive(nameLabel.gameObject,true);
				nameLabel.text =Game.GetLanguageByKey(item.clientInfo.NameID);
			}else{
				NGUITools.SetActive(nameLabel.gameObject,false);
			}
		}

		// Both branches set the count's visibility, so a reused entry follows the current hideNum.
		if(hideNum)
		{
			NGUITools.SetActive(count.gameObject,false);
		}else{
			NGUITools.SetActive(count.gameObject,true);
		}

	}
	public	void	ChangeBg(bool bl) {
		// Swaps the sprite instead of hiding it, so the background stays visible in both states.
		selectBg.spriteName = ( bl == true) ? "SG_UI_BBag_xuanzhong" : "SG_UI_BBag_kong";
	}





}
