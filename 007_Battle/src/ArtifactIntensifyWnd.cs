/*
 * Builds an NGUI window that previews and requests the next strengthening level of one artifact.
 * SetIntensifyData must be called first: it stores the equipment, fills the property rows from the
 * config row for level dwStrength+1, and shows the item and silver cost of that level. ShowIcon
 * also saves the required item in the item field, and the click handler later checks that field
 * against the bag. The msgBl flag allows only one request per SetIntensifyData call.
 */
using UnityEngine;
using System.Collections.Generic;
using SanGuo.DB;
using CALNEREN.Patterns;
using SanGuo.Protocol;

public class ArtifactIntensifyWnd : MonoBehaviour {
	/// <summary>
	/// Row labels, one per previewed property; each row has child labels CValue and NValue.
	/// </summary>
	public UILabel[] propertyName;


	public GameObject iconPar;
	public UILabel prompt;

	public GameObject strengthBtn;

	/// <summary>
	/// Set by SetIntensifyData and read by every later method, so none of them should run before
	/// it.
	/// </summary>
	private ArtifactProxy.EquipBase mEquipBase;

	/// <summary>
	/// Kept so that GetIconByKey receives the previous icon on each refresh.
	/// </summary>
	GameObject icon;
	/// <summary>
	/// Id and count of the first CostItem1 entry, written by ShowIcon and checked by MSGIntensify.
	/// </summary>
	IDCount item = new IDCount();
	private int heroID = 0;
	/// <summary>
	/// Set when a request is sent and cleared only by SetIntensifyData, which blocks repeated
	/// clicks until the window is refreshed.
	/// </summary>
	private bool msgBl = false;
	// Use this for initialization
	void Start () {
		UIEventListener.Get(strengthBtn).onClick = this.MSGIntensify;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SetIntensifyData(ArtifactProxy.EquipBase equipBase,int heroID)
	{
		msgBl = false;
		mEquipBase = equipBase;
		ShowProperty(equipBase.StarPro);
		ShowIcon(equipBase);
	}

	/// <summary>
	/// Fills each row with the current value from info and the gain, which is the projected value
	/// minus the current one.
	/// </summary>
	void ShowProperty(Dictionary<CommonDefine.HeroProperty, int> info)
	{

		int count = 0;

		//得到强化配置表格
		ArtifactStrengthen strength = DBStore.instance.getArtifactStrengthenbyTypeAndLevel(mEquipBase.Artifact.StrengthenId, (int)mEquipBase.ServerEquipInfo.dwStrength+1);

		// The projected values come from a fresh EquipBase: first the next level's strengthen
		// bonus, then the star bonus for the same star and artifact.
		Dictionary<CommonDefine.HeroProperty, int> _info = new Dictionary<CommonDefine.HeroProperty, int>();
		ArtifactProxy.EquipBase tempEquipBase = new ArtifactProxy.EquipBase();
		_info =tempEquipBase.CalculateStrengthePro(strength);
		

		_info = tempEquipBase.CalculateStarPro(_info,mEquipBase.Star,mEquipBase.Artifact);

		List<CommonDefine.HeroProperty> mlist = new List<CommonDefine.HeroProperty>(_info.Keys);
		if (strength != null)
		{
			if (strength.Prop.Count > 0 && mlist.Count > 0)
			{
				for (int i = 0; i < mlist.Count; i++)
				{
					// Stops at the row count or the config property count, whichever is smaller,
					// so extra keys get no row.
					if (propertyName.Length > i && strength.Prop.Count > i)
					{
						propertyName[i].text = Game.GetLanguageByKey(CommonDefine.PropertyType(strength.Prop[i].id).name);
						UILabel CText = PublicFunction.GetComponentByLocalPath<UILabel>(propertyName[i].gameObject, "CValue");
						UILabel NText = PublicFunction.GetComponentByLocalPath<UILabel>(propertyName[i].gameObject, "NValue");

						//原属性值
						if (info.ContainsKey((CommonDefine.HeroProperty)strength.Prop[i].id))
						{
							CText.text = string.Format("[b]{0}",info[mlist[i]]);
						}
						else
						{
							CText.text = string.Format("[b]0");
						}

						//加成属性值
						if (_info.ContainsKey(mlist[i]))
						{
							// Example: a current value of 120 and a projected 150 show "+30".
							NText.text = string.Format("[b]+{0}", string.Format("[b]{0}", _info[mlist[i]]-info[mlist[i]]));
						}
						else
						{
							NText.text = string.Format("[b]+{0}", string.Format("[b]0"));
						}

						propertyName[i].gameObject.SetActive(true);

						count++;
					}
				}
			}
			// Rows that were not filled are hidden, but only when a config row exists for the next
			// level.
			for (int i = count; i < propertyName.Length; i++)
			{
				propertyName[i].gameObject.SetActive(false);
			}
		}
	}

	void ShowIcon(ArtifactProxy.EquipBase info)
	{
		// Does nothing when there is no next level or it needs no item.
		ArtifactStrengthen strengthenInfo = DBStore.instance.getArtifactStrengthenbyTypeAndLevel(info.Artifact.StrengthenId, (int)info.ServerEquipInfo.dwStrength+1);
		if (strengthenInfo != null && strengthenInfo.CostItem1.Count > 0)
		{
			PlayerBagProxy bag = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
			PlayerProxy play = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;

			GameObject targetIcon = PublicFunction.GetComponentByLocalPath<Transform>(iconPar, "IconPar").gameObject;

			icon = Game.GetResourceManager().GetIconByKey(icon, strengthenInfo.CostItem1[0].id, IconType.ItemIcon, 10, IconSize.Thick);
			icon.transform.parent = targetIcon.transform;
			icon.transform.localScale = Vector3.one;
			icon.transform.localPosition = Vector3.zero;

			UILabel ItemNum = PublicFunction.GetComponentByLocalPath<UILabel>(iconPar, "Num");

			// The count turns red when the bag holds fewer items than needed, and uses a fixed
			// dark colour otherwise.
			if (bag.GetItemCountByID(strengthenInfo.CostItem1[0].id) >= strengthenInfo.CostItem1[0].count)
			{
				ItemNum.color = new Color32(89, 65, 49, 255);
			}
			else
			{
				ItemNum.color = Color.red;
			}
			item = new IDCount();
			item.id = strengthenInfo.CostItem1[0].id;
			item.count = strengthenInfo.CostItem1[0].count;

			// Shown as owned/needed, for example "3/5".
			ItemNum.text = string.Format("[b]{0}/{1}", bag.GetItemCountByID(strengthenInfo.CostItem1[0].id), strengthenInfo.CostItem1[0].count);

			UILabel MoneyLabel = PublicFunction.GetComponentByLocalPath<UILabel>(iconPar, "Consume");

			if (info.Strengthen.CostResourse.Count > 0)
			{
				if (play.silver >= strengthenInfo.CostResourse[0].count)
				{
					MoneyLabel.color = new Color32(89, 65, 49, 255);
				}
				else
				{
					MoneyLabel.color = Color.red;
				}

				MoneyLabel.text = string.Format("[b]{0}", strengthenInfo.CostResourse[0].count);
			}
		}
	}

	/// <summary>
	/// Click handler wired in Start. It checks the level and gold requirements, then the saved item
	/// cost, and sends a strengthen request carrying the current level.
	/// </summary>
	public void MSGIntensify(GameObject go)
	{
		PlayerBagProxy bag = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
		PlayerProxy play = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;

		ArtifactStrengthen strengthenInfo = DBStore.instance.getArtifactStrengthenbyTypeAndLevel(mEquipBase.Artifact.StrengthenId, (int)mEquipBase.ServerEquipInfo.dwStrength+1);
		if (strengthenInfo != null && ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_LEVEL, strengthenInfo.RequiredLevel, false) && ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_GOLD, strengthenInfo.CostResourse[0].count, false))
		{
			//强化
			if (bag.GetItemCountByID(item.id) >= item.count)
			{
				if (!msgBl)
				{
					msgBl = true;
					NGReqEquipStrength msg = new NGReqEquipStrength()
					{
						qwEquipId = mEquipBase.ServerEquipInfo.qwEquipId,
						dwStrengthType = 1,
						dwCurrentLevel = mEquipBase.ServerEquipInfo.dwStrength
					};
					ArtifactProxy.SendReqEquipStrength(msg);
				}
			}
			else
			{
				//材料不足
				Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("EquipUI000025"));
			}
		}

	}
}
