/*
 * Shows one equipment slot out of six. SelectEquipORTreasure compares the player level with the
 * slot's unlock level. An open slot is filled by SetTreasure and takes clicks; a closed slot gets
 * a gray icon, the required level and a disabled collider. When the fight value of a slot that is
 * already shown changes, an iTween counts the label from the old value to the new one and moves
 * the fight icon to fit the digit count.
 */
using UnityEngine;
using SanGuo.DB;
using CALNEREN.Patterns;


public class UI_EquipmentItem : MonoBehaviour 
{
	public Transform icon;//图标
	public UILabel    name;//姓名
	public UILabel    lv;//等级
	public UISprite   bg;//背景框
	public UISprite   upgradeSp;//升级标志
	public UILabel    figh;//战斗力
	public UISprite   fighSp;//战斗力图标
	public GameObject open;//开启状态
	public GameObject close;//未开启状态
	public UILabel    conditionLabel;//未开启条件
	public UILabel star;//星级
	public UISprite checkedSp;//选中状态
	public UILabel quench;//淬火
	public UISprite[] gem;//开启的孔标志
	public UISprite[] gemLock;//未开启的孔标志
	public UISprite lockItem;//装备可洗练标识
	[HideInInspector]
	public int originalFight;//原战斗力
	[HideInInspector]
	public int pos;//格子位置
	private GameObject iconSp;//图标

	// Use this for initialization
	void Start () 
	{
	
	}

	// Update is called once per frame
	void Update () 
	{
	
	}

	/// <summary>
	/// 数据
	/// </summary>
	public void SelectEquipORTreasure(EquipmentBaseInfo data)
	{
		PlayerProxy proxyPlayer = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		// Slot pos 0 to 5 reads equip base entry pos+4 (4 to 9) as its unlock level. For example,
		// if entry 6 holds 30, pos 2 is closed for a level 25 player and shows 30. Any other pos
		// changes nothing.
		switch(data.pos)
		{
		case 0:
			if(proxyPlayer.level < DBStore.instance.getEquipBase(4).Value )
			{
				CloseEquipItem(data,DBStore.instance.getEquipBase(4).Value );
			}
			else
			{
				OpenEquipItem(data);
			}
			break;
		case 1:
			if(proxyPlayer.level < DBStore.instance.getEquipBase(5).Value )
			{
				CloseEquipItem(data,DBStore.instance.getEquipBase(5).Value );
			}
			else
			{
				OpenEquipItem(data);
			}
			break;
		case 2:
			if(proxyPlayer.level < DBStore.instance.getEquipBase(6).Value )
			{
				CloseEquipItem(data,DBStore.instance.getEquipBase(6).Value );
			}
			else
			{
				OpenEquipItem(data);
			}
			break;
		case 3:
			if(proxyPlayer.level < DBStore.instance.getEquipBase(7).Value )
			{
				CloseEquipItem(data,DBStore.instance.getEquipBase(7).Value );
			}
			else
			{
				OpenEquipItem(data);
			}
			break;
		case 4:
			if(proxyPlayer.level < DBStore.instance.getEquipBase(8).Value )
			{
				CloseEquipItem(data,DBStore.instance.getEquipBase(8).Value );
			}
			else
			{
				OpenEquipItem(data);
			}
			break;
		case 5:
			if(proxyPlayer.level < DBStore.instance.getEquipBase(9).Value )
			{
				CloseEquipItem(data,DBStore.instance.getEquipBase(9).Value );
			}
			else
			{
				OpenEquipItem(data);
			}
			break;
		}
	}
	/// <summary>
	/// 开启状态
	/// </summary>
	private void OpenEquipItem(EquipmentBaseInfo data)
	{
		SetTreasure(data);
		open.gameObject.SetActive(true);
		close.gameObject.SetActive(false);
		// The collider is on only for open slots, so closed slots cannot be clicked.
		GetComponent<BoxCollider> ().enabled = true;
	}

	/// <summary>
	/// 关闭状态
	/// </summary>
	private void CloseEquipItem(EquipmentBaseInfo data,int value)
	{
		// The previous icon object is passed in, and the returned object replaces it in iconSp.
		iconSp=Game.GetResourceManager ().GetIconByKey (iconSp,data.tid,IconType.EquipIcon,10, IconSize.Thick);
		iconSp.transform.parent=icon.transform;
		iconSp.transform.localPosition=Vector3.zero;
		iconSp.transform.localScale=Vector3.one;
		iconSp.GetComponent<BoxCollider>().enabled= false;
		iconSp.GetComponent<UIIconManager>().IconGray(true);
		iconSp.GetComponent<UIIconManager>().IconFrame.gameObject.SetActive(false);
		conditionLabel.text=Game.GetLanguageByKeyValue ("EquipUI000043",value);
		open.gameObject.SetActive(false);
		close.gameObject.SetActive(true);
		GetComponent<BoxCollider> ().enabled = false;
	}

	/// <summary>
	/// 装备数据初始化
	/// </summary>
	private void SetEquipmentItemData(EquipmentItemData data)
	{
		GameObject go=Game.GetResourceManager().GetIconByKey(iconSp,data.tid,IconType.EquipIcon,10, IconSize.Thick);
		go.transform.parent=icon.transform;
		go.transform.localPosition=Vector3.zero;
		go.transform.localScale=Vector3.one;
		go.GetComponent<BoxCollider>().enabled= false;
		iconSp=go;
		name.text=data.name;
		pos = data.pos;
		lv.text="Lv."+data.lv;
		if(data.star!=0)
		{
			star.text="+"+data.star.ToString();
			star.gameObject.SetActive(true);
		}
		else
		{
			star.gameObject.SetActive(false);
		}
		quench.text=data.quench.ToString()+"%";
	}

	public void ChangeBg(bool bl)
	{
		bg.spriteName=bl==true ? "SG_UI_BEquip_XuanEQ" : "SG_UI_BEquip_EQBAR";
	}

	private void SetTreasure(EquipmentBaseInfo data)
	{
		iconSp=Game.GetResourceManager ().GetIconByKey (iconSp,data.tid,IconType.EquipIcon,10, IconSize.Thick);
		iconSp.transform.parent=icon.transform;
		iconSp.transform.localPosition=Vector3.zero;
		iconSp.transform.localScale=Vector3.one;
		iconSp.GetComponent<BoxCollider>().enabled= false;
		iconSp.GetComponent<UIIconManager>().IconGray(false);

		if(data.equipData.Star!=0)
		{
			// A non-zero Star adds a +Star suffix after the colored name.
			name.text=string.Format ("[b]{0} [ff6d85]+{1}[-][-]",CommonDefine.NameColor( data.equipData.Colour,Game.GetLanguageByKey (data.equipData.NameID)),data.equipData.Star);
		}
		else
		{
			name.text=string.Format ("[b]{0}[-]",CommonDefine.NameColor( data.equipData.Colour,Game.GetLanguageByKey (data.equipData.NameID)));
		}


		pos = data.pos;
		// Parts above 4 show filled gem sockets instead of a level. Non-zero gem ids are counted,
		// so gems [101,0,205] with GemCount 3 show 2/3.
		if(data.equipData.Part>4)
		{
			if(data.godCastBl||data.gemInlayBl) 
			{
				upgradeSp.gameObject.SetActive(true);
			}
			else
			{
				upgradeSp.gameObject.SetActive(false);
			}

			int l=0;
			for(int i=0;i<data.gem.Count;i++)
			{
				if(data.gem[i]!=0)
				{
					l++;
				}
			}

			lv.text= string.Format ("{0}{1}/{2}",Game.GetLanguageByKey("AdditionalWord27"),l,data.equipData.GemCount);

			lv.gameObject.SetActive(true);

		}
		else
		{
			// && binds tighter than ||, so the badge shows for godCastBl alone, or for quenchBl
			// and quenchesBl together.
			if(data.godCastBl||data.quenchBl&&data.quenchesBl) 
			{
				upgradeSp.gameObject.SetActive(true);
			}
			else
			{
				upgradeSp.gameObject.SetActive(false);
			}


			lv.text=Game.GetLanguageByKeyValue("EquipUI000053",data.level); 
			lv.gameObject.SetActive(true);
		}


		// Animates the difference: the tween runs from 0 to the new value minus the old, and
		// MoveMaxFightValue adds that offset to originalFight. From 1200 to 1350 the tween goes
		// from 0 to 150 and shows 1275 halfway.
		if(originalFight!=0)
		{
			int from=(int)(data.equipFighing-originalFight);	

			iTween.ValueTo(this.gameObject,iTween.Hash("name","MoveMaxFightValue","from",0,"to",from,"time",0.5,"onupdate","MoveMaxFightValue","oncomplete","FightMoveOver",
			                                           "oncompleteparams",data.equipFighing));

		}
		else
		{
			// Stops any running count tween before writing the value directly, so a late update
			// cannot overwrite it.
			Component [] components=this.gameObject.GetComponents(typeof(iTween));
			if(components.Length>0)
			{
				iTween.StopByName(this.gameObject,"MoveMaxFightValue");
			}
			figh.text=string.Format ("[b]{0}[-]",data.equipFighing);
			int length=NumberLength((int)data.equipFighing)-1;
			// Moves the fight icon 15 units left for each digit after the first: 1350 has 4
			// digits, so x = 125 - 45 = 80.
			fighSp.transform.localPosition=new Vector3(125-length*15,-19,0);
			originalFight=(int)data.equipFighing;
		}

	}

	/// <summary>
	/// Counts decimal digits recursively, one per division by 10: 0 gives 1, 1350 gives 4, and a
	/// negative number counts its digits without the sign.
	/// </summary>
	private int NumberLength(int a)
	{
		int length=0;
		int t=a/10;
		length++;
		if(t!=0)
		{
			length+=NumberLength(t);
		}
		return length;
	}

	/// <summary>
	/// iTween onupdate callback. a is the current offset from originalFight, truncated to int, and
	/// the icon is moved again as the digit count grows.
	/// </summary>
	private void MoveMaxFightValue(float  a)
	{
		int to=(int)a;
		int length=NumberLength(originalFight+to)-1;
		fighSp.transform.localPosition=new Vector3(125-length*15,-19,0);
		figh.text=string.Format ("[b]{0}[-]", originalFight+to);
	}

	/// <summary>
	/// iTween oncomplete callback. value is the equipFighing passed as oncompleteparams and becomes
	/// the base for the next animation.
	/// </summary>
	private void FightMoveOver(object value)
	{
		originalFight=System.Convert.ToInt32(value);
		figh.text=string.Format ("[b]{0}", originalFight);
	}

	/// <summary>
	/// 宝物数据的显示
	/// </summary>
	private void ShowTreasure(int i,int gemId)
	{
		if(gemId!=0)
		{
			Item itemT=DBStore.instance.getItem(gemId);

			if(Game.GetResourceManager ().GetIconAtlasByKey(itemT.ItemIcon)!=null)
			{
				gem[i].atlas=Game.GetResourceManager ().GetIconAtlasByKey(itemT.ItemIcon);
				gem[i].spriteName=itemT.ItemIcon;
				SanGuo.DB.Gem gemT=DBStore.instance.getGem(gemId);
				if(gemT!=null)
				{
					Color color = new Color(gemT.H/360f, gemT.S/100f, 0);
					gem[i].color=color;
				}
				gem[i].gameObject.SetActive(true);
				gemLock[i].gameObject.SetActive(false);
			}
		}
		else
		{
			gem[i].gameObject.SetActive(false);
			gemLock[i].gameObject.SetActive(true);
			gemLock[i].spriteName="SG_UI_BGEMInlay_Add";
		}
	}
}
