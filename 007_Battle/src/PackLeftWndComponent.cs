/*
 * Drives the left-hand detail panel of the bag window. One of three show methods fills the name,
 * count, description and icon for a bag item, a hero fragment or an empty category, and switches
 * which sub-panels are visible. For usable items the panel keeps a use count that the plus, minus
 * and max buttons move up to a cap. That cap comes from the stack size, the cost items held and
 * the per-use maximum, and updateCountButton greys out buttons at the limits. The use and
 * hero-combine buttons check requirements locally, then either refuse with a sound and a
 * notification or send a request through PlayerBagProxy.
 */
using UnityEngine;
using SanGuo.DB;
using CALNEREN.Protocol.Managers;
using CALNEREN.Protocol;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;

public class PackLeftWndComponent : MonoBehaviour {
	public UILabel itemName;
	public UILabel itemCount;
	public UILabel itemDesc;
	/// <summary>
	/// Looked up under the itemDesc object's "Desc" child by ShowPackItemInfo, so it stays null
	/// until a bag item has been shown; the other show methods only touch it when it is already
	/// set.
	/// </summary>
	private UILabel itemDesc1;
	public GameObject iconAttachNode;
	public UIButton addCountBtn;
	public UIButton minusCountBtn;
	public UIButton maxCountBtn;
	public UIButton useCountBtn;
	public UILabel useCount;
	public GameObject countUseObj;
	public GameObject topIconObj;
	public GameObject combineItemObj;
	public UIButton gemCombineBtn;
	public UILabel itemProperty1;
	public UILabel itemProperty2;
	/// <summary>
	/// Set by ShowPackItemInfo and read by the count buttons, the use button and the combine
	/// windows, so a bag item must be shown before those handlers fire.
	/// </summary>
	public PlayerBagProxy.PackItem packItem;
	public PlayerBagProxy.HeroPackItem heroFragment;

	/// <summary>
	/// Zero means nothing can be used; otherwise it stays between 1 and the cap computed from
	/// ItemUseLimitCount and MaxUse.
	/// </summary>
	int useCountNum = 1;	//使用物品数量
	GameObject iconObj = null;
	public GameObject heroCombineObj;

	public UIButton heroCombineBtn;

	/// <summary>
	/// The gem combine button is not wired here because its target depends on the item type and is
	/// assigned in ShowPackItemInfo.
	/// </summary>
	private void Start() {
		UIEventListener.Get(this.addCountBtn.gameObject).onClick = this.OnClickAddBtn;
		UIEventListener.Get(this.minusCountBtn.gameObject).onClick = this.OnClickMinusBtn;
		UIEventListener.Get(this.maxCountBtn.gameObject).onClick = this.OnClickMaxBtn;
		UIEventListener.Get(this.useCountBtn.gameObject).onClick = this.OnClickCountUseBtn;
		UIEventListener.Get(this.heroCombineBtn.gameObject).onClick = this.OnClickHeroCombineBtn;
	}

	/// <summary>
	/// The cap is the smaller of ItemUseLimitCount and MaxUse, with a MaxUse of 0 meaning no
	/// per-use limit; for example, a limit of 4 with MaxUse 3 gives a cap of 3, while MaxUse 0
	/// leaves it at 4.
	/// </summary>
	public void OnClickAddBtn(GameObject obj) {
		int count = this.ItemUseLimitCount(packItem);
		if (count >= packItem.clientInfo.MaxUse && packItem.clientInfo.MaxUse != 0) {
			count = packItem.clientInfo.MaxUse;
		}
		// At or above the cap the count is left unchanged and only the refusal sound plays.
		if (this.useCountNum < count) {
			this.useCountNum ++;
			this.useCount.text = this.useCountNum.ToString();
			updateCountButton();

			Game.GetAudioManager().PlayUIAudio(1001, 0);
		} else {
			Game.GetAudioManager().PlayUIAudio(1002, 0);
		}
	}

	/// <summary>
	/// The button never takes the count below 1; a count of 0 is only set by ShowPackItemInfo when
	/// nothing is usable.
	/// </summary>
	public void OnClickMinusBtn(GameObject obj) {
		if (this.useCountNum > 1) {
			this.useCountNum --;
			this.useCount.text = this.useCountNum.ToString();
			this.updateCountButton();
			Game.GetAudioManager().PlayUIAudio(1001, 0);
		} else {
			Game.GetAudioManager().PlayUIAudio(1002, 0);
		}
	}
	
	/// <summary>
	/// Uses the same cap as OnClickAddBtn but jumps straight to it instead of stepping by one.
	/// </summary>
	public void OnClickMaxBtn(GameObject obj) {
		int count = this.ItemUseLimitCount(packItem);
		if (count >= packItem.clientInfo.MaxUse && packItem.clientInfo.MaxUse != 0) {
			count = packItem.clientInfo.MaxUse;
		}
		if (this.useCountNum < count) {
			this.useCountNum = count;
			this.useCount.text = this.useCountNum.ToString();
			updateCountButton();
			Game.GetAudioManager().PlayUIAudio(1001, 0);
		} else {
			Game.GetAudioManager().PlayUIAudio(1002, 0);
		}
	}

	/// <summary>
	/// Refreshes the enabled look of the three count buttons from useCountNum and must follow every
	/// change to it.
	/// </summary>
	private void updateCountButton() {
		if (this.useCountNum == 0) {	//不可用
			RecyclingProxy.SetAddAndAppBtn(this.minusCountBtn.gameObject, false);
			RecyclingProxy.SetAddAndAppBtn(this.addCountBtn.gameObject, false);
			RecyclingProxy.SetAddAndAppBtn(this.maxCountBtn.gameObject, false);
			return;
		}
		//-
		if (this.useCountNum == 1) {
			RecyclingProxy.SetAddAndAppBtn(this.minusCountBtn.gameObject, false);
		} else {
			RecyclingProxy.SetAddAndAppBtn(this.minusCountBtn.gameObject, true);
		}
		//+
		int count = this.ItemUseLimitCount(packItem);
		if (count >= packItem.clientInfo.MaxUse && packItem.clientInfo.MaxUse != 0) {
			count = packItem.clientInfo.MaxUse;
		}
		if (this.useCountNum >= count) {
			RecyclingProxy.SetAddAndAppBtn(this.addCountBtn.gameObject, false);
			RecyclingProxy.SetAddAndAppBtn(this.maxCountBtn.gameObject, false);
		} else {
			RecyclingProxy.SetAddAndAppBtn(this.addCountBtn.gameObject, true);
			RecyclingProxy.SetAddAndAppBtn(this.maxCountBtn.gameObject, true);
		}
	}

	/// <summary>
	/// Combining is refused when the hero is already owned or when fewer fragments than one
	/// CombineCount are held.
	/// </summary>
	public void OnClickHeroCombineBtn(GameObject obj) {
		HeroProxy proxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME)as HeroProxy;
		if (proxy != null) {
			if (proxy.InHeroList(heroFragment.clientInfo.HeroID)) {
				Game.GetAudioManager().PlayUIAudio(1002, 0);
				Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("BagUIName00000017"));
			}else{
				Item lIconinfo = DBStore.instance.getItem((int)heroFragment.serverInfo.tid);
				// Integer division gives the number of full combines; 25 fragments with a
				// CombineCount of 10 give 2, which is then forced to 1, so each request combines
				// exactly once.
				ushort lUseCount = (ushort)(heroFragment.serverInfo.count /lIconinfo.CombineCount);

				if (lUseCount > 0) {
					Game.GetAudioManager().PlayUIAudio(1001, 0);
					lUseCount = 1;
					PlayerBagProxy.SendCombineHeroFrag(heroFragment.serverInfo.tid, lUseCount, lIconinfo.CombineCount, (uint)heroFragment.clientInfo.HeroID);
				} else {
					Game.GetAudioManager().PlayUIAudio(1002, 0);
					Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("BagUIName00000007"));
				}
			}
		}
	}

	/// <summary>
	/// Every cost item must be present in the bag with at least its listed count; a missing entry
	/// is handled like a shortfall, naming that item in the notification and stopping before
	/// anything is sent.
	/// </summary>
	public void OnClickCountUseBtn(GameObject obj) {
		PlayerBagProxy proxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME)as PlayerBagProxy;
		foreach (IDCount lItemCost in packItem.clientInfo.ItemPropCost) {
			if (proxy.packItems.ContainsKey((uint)lItemCost.id)) {
				if (proxy.packItems[(uint)lItemCost.id].serverInfo.count < lItemCost.count) {
					Game.GetAudioManager().PlayUIAudio(1002,0);
					Item lResourceItem = DBStore.instance.getItem(lItemCost.id);

					Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey(lResourceItem.ItemName) + Game.GetLanguageByKey("BagUIName00000006"));
					Debug.Log("no more count " + lResourceItem.ItemName);
					return;
				}
			}else {
				Game.GetAudioManager().PlayUIAudio(1002,0);
				Item lResourceItem = DBStore.instance.getItem(lItemCost.id);			
				Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey(lResourceItem.ItemName) + Game.GetLanguageByKey("BagUIName00000006"));
				Debug.Log("no more count " + lResourceItem.ItemName);
				return;
			}
		}

		Game.GetAudioManager().PlayUIAudio(1001,0);
		// Sends the template id and the current use count; the bag update itself is left to the
		// server reply.
		PlayerBagProxy.SendUseItem((int)packItem.serverInfo.tid, useCountNum);
	}

	public void ShowGemCombineWnd(GameObject obj) {
		Game.GetAudioManager().PlayUIAudio(1001,0);
		Game.GetUIManager().OpenWnd(GemCompoundWnd.NAME, true, true, packItem.clientInfo.ItemID, EUILayer.MaxLayer);
	}

	public void ShowHorseCombineWnd(GameObject obj) {
		Game.GetAudioManager().PlayUIAudio(1001,0);
		Game.GetUIManager().OpenWnd(GemCompoundWnd.NAME, true, true, packItem.clientInfo.ItemID, EUILayer.MaxLayer);
	}

	/// <summary>
	/// Returns how many of the item can be used now: the stack size, lowered to what each cost
	/// item's held count allows; it skips the cost check entirely when ItemPropLimit is null.
	/// </summary>
	public int ItemUseLimitCount(PlayerBagProxy.PackItem item) {
		if (item.clientInfo.ItemPropLimit == null) {
			return (int)item.serverInfo.count;
		}
		PlayerBagProxy proxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME)as PlayerBagProxy;

		int maxUse = (int)item.serverInfo.count;
		foreach (IDCount lItemCost in item.clientInfo.ItemPropCost) {
			// Integer division truncates; with a stack of 10 and a cost of 3 of which 8 are held,
			// this gives 2 and the result is 2.
			int useCount = proxy.GetItemCountByID(lItemCost.id) / lItemCost.count;
			if (useCount < maxUse) {
				maxUse = useCount;
			}
		}


		return maxUse;
	}

	/// <summary>
	/// Hides the optional sub-panels first, so only the blocks the item type asks for become
	/// visible again below.
	/// </summary>
	public void ShowPackItemInfo(PlayerBagProxy.PackItem item) {
		NGUITools.SetActive(topIconObj, true);
		NGUITools.SetActive(countUseObj, false);
		NGUITools.SetActive(combineItemObj, false);
		NGUITools.SetActive(heroCombineObj, false);
		packItem = item;
		itemName.text = "[b]" + CommonDefine.NameColor(item.clientInfo.ItemColor, Game.GetLanguageByKey(item.clientInfo.ItemName));
		itemCount.text = "[b][4f392b]" + Game.GetLanguageByKey("BagUIName00000013") + " [4f392b]" + item.serverInfo.count;	
		// Types 5 and 6 fill the description template with a property name and its value taken
		// from the gem or mount-equipment table; if no row is found, the previous description text
		// is kept.
		if (item.clientInfo.ItemType == 5) {//Gem
			Gem gemInfo = DBStore.instance.getGem((int)packItem.serverInfo.tid);
			if (gemInfo != null) {
				string propName = CommonDefine.PropertyType(gemInfo.PropID).name;

				itemDesc.text = string.Format(Game.GetLanguageByKey(item.clientInfo.ItemDes), Game.GetLanguageByKey(propName)+ " +" + gemInfo.PropValue.ToString());
			}
		} else if (item.clientInfo.ItemType == 6) {
			MountsEquip lInfo = DBStore.instance.getMountsEquip((int)packItem.serverInfo.tid);
			if (lInfo != null) {
				MountsEquip mountsInfo = DBStore.instance.getMountsEquip((int)packItem.serverInfo.tid);
				if (mountsInfo != null && mountsInfo.Prop.Count > 0) {
					// Only the first property of the mount equipment is shown.
					string propName = CommonDefine.PropertyType(mountsInfo.Prop[0].id).name;
					itemDesc.text = string.Format(Game.GetLanguageByKey(item.clientInfo.ItemDes), Game.GetLanguageByKey(propName)+ " +" + mountsInfo.Prop[0].count.ToString());
				}
			}
		} else {
			itemDesc.text = Game.GetLanguageByKey(item.clientInfo.ItemDes);
		}

		// Placed 20 units below the printed height of itemDesc, so this must run after
		// itemDesc.text has been set.
		itemDesc1 = PublicFunction.GetComponentByLocalPath<UILabel>(itemDesc.gameObject, "Desc");
		itemDesc1.transform.localPosition = new Vector3(0, -itemDesc.printedSize.y - 20, 0);
		itemDesc1.text = Game.GetLanguageByKey(item.clientInfo.ItemDes1);

		// Property type 0 has no count controls; only types 5 and 6 show the combine block, each
		// pointing the shared button at its own window.
		if (packItem.clientInfo.ItemPropType == 0) {
			NGUITools.SetActive(countUseObj, false);
			if (packItem.clientInfo.ItemType == 5 || packItem.clientInfo.ItemType == 6) {
				NGUITools.SetActive(combineItemObj, true);
				if (packItem.clientInfo.ItemType == 5) {
					NGUITools.SetActive(itemProperty1.gameObject, false);
					NGUITools.SetActive(itemProperty2.gameObject, false);
					UIEventListener.Get(gemCombineBtn.gameObject).onClick = ShowGemCombineWnd;
				} else {
					MountsEquip lInfo = DBStore.instance.getMountsEquip((int)packItem.serverInfo.tid);
					if (lInfo != null) {
						NGUITools.SetActive(itemProperty1.gameObject, false);
						NGUITools.SetActive(itemProperty2.gameObject, false);
					}
					UIEventListener.Get(gemCombineBtn.gameObject).onClick = ShowHorseCombineWnd;
				}
			}
		}

		// Property types 1 and 2 show the count controls, starting the count at 1 only when the
		// stack and the cost limit both allow a use, else at 0, which disables every count button.
		if (packItem.clientInfo.ItemPropType == 1 ||
		    packItem.clientInfo.ItemPropType == 2) {
			NGUITools.SetActive(countUseObj, true);
			NGUITools.SetActive(combineItemObj, false);

			useCountNum = 0;

			if (item.serverInfo.count > 0 && ItemUseLimitCount(item) > 0) {
				useCountNum = 1;
			}

			useCount.text = this.useCountNum.ToString();
			updateCountButton();
		}
		//icon info
		iconObj = PackageWndComponent.ShowItemIconInfo(packItem, iconAttachNode.gameObject, 10);
	}

	/// <summary>
	/// Fills the panel for a hero fragment and shows the hero combine block, which
	/// OnClickHeroCombineBtn acts on through heroFragment.
	/// </summary>
	public void ShowHeroItemInfo(PlayerBagProxy.HeroPackItem item) {
		NGUITools.SetActive(countUseObj, false);
		NGUITools.SetActive(combineItemObj, false);
		NGUITools.SetActive(topIconObj, true);
		NGUITools.SetActive(heroCombineObj, true);
		this.heroFragment = item;
		// The name comes from the item table entry keyed by the fragment's Frag id, coloured by
		// the fragment's own ItemColor.
		itemName.text = "[b]" + CommonDefine.NameColor(item.clientInfo.ItemColor, Game.GetLanguageByKey(DBStore.instance.ItemDic()[item.clientInfo.Frag].ItemName));
		itemCount.text = "[4f392b]" + Game.GetLanguageByKey("BagUIName00000013") + " [4f392b]" + item.serverInfo.count;		

		// The description template receives the fragments needed per combine and the hero's name.
		itemDesc.text = string.Format("[b]" + Game.GetLanguageByKey("BagUIName00000018"), item.itemInfo.CombineCount, Game.GetLanguageByKey(item.clientInfo.NameID));
		if (itemDesc1 != null) {
			itemDesc1 = PublicFunction.GetComponentByLocalPath<UILabel>(itemDesc.gameObject, "Desc");
			itemDesc1.transform.localPosition = new Vector3(0, -itemDesc.printedSize.y - 20, 0);
			itemDesc1.text = string.Empty;
		}

		iconObj = PackageWndComponent.ShowHeroIconInfo(item, iconAttachNode.gameObject, 10);
	}

	/// <summary>
	/// Hides every sub-panel and shows a category-specific empty message; PACK_ITEMS and
	/// ARTIFACT_ITEMS share one text, and any other state leaves the description unchanged.
	/// </summary>
	public void ShowNoItemInfo(PackageWndComponent.ButtonState showType) {
		NGUITools.SetActive(countUseObj, false);
		NGUITools.SetActive(topIconObj, false);
		NGUITools.SetActive(combineItemObj, false);
		NGUITools.SetActive(heroCombineObj, false);
		switch (showType) {
		case PackageWndComponent.ButtonState.PACK_ITEMS:
			itemDesc.text = "[b][4f392b]" + Game.GetLanguageByKey("BagUIName00000009");
			if (itemDesc1 != null) {
				itemDesc1.text = string.Empty;
			}
			break;
		case PackageWndComponent.ButtonState.HORSE_ITEMS:
			itemDesc.text = "[b][4f392b]" + Game.GetLanguageByKey("BagUIName00000008");
			if (itemDesc1 != null) {
				itemDesc1.text = string.Empty;
			}
			break;
		case PackageWndComponent.ButtonState.GEM_ITEMS:
			itemDesc.text = "[b][4f392b]" + Game.GetLanguageByKey("BagUIName00000011");
			if (itemDesc1 != null) {
				itemDesc1.text = string.Empty;
			}
			break;
		case PackageWndComponent.ButtonState.EQUIP_ITEMS:
			itemDesc.text = "[b][4f392b]" + Game.GetLanguageByKey("BagUIName00000010");
			if (itemDesc1 != null) {
				itemDesc1.text = string.Empty;
			}
			break;
		case PackageWndComponent.ButtonState.HERO_ITEMS:
			itemDesc.text = "[b][4f392b]" + Game.GetLanguageByKey("BagUIName00000012");
			if (itemDesc1 != null) {
				itemDesc1.text = string.Empty;
			}
			break;
		case PackageWndComponent.ButtonState.ARTIFACT_ITEMS:
			itemDesc.text = "[b][4f392b]" + Game.GetLanguageByKey("BagUIName00000009");
			if (itemDesc1 != null) {
				itemDesc1.text = string.Empty;
			}
			break;
		}
	}
}
