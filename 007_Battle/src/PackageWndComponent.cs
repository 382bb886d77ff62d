/*
 * Drives the bag window's item grid. Six tabs (pack, equip, gem, horse, hero fragment and
 * artifact) each filter proxy data into a sorted list and lay it out in rows of a PUIWrapContent.
 * The chosen entry goes to PackLeftWndComponent, or for artifacts to an inline top panel. A tab
 * click goes through OnClickChangeSprite or OnClickArtifactBtn, which restyle the tabs and reach a
 * Show* method. That method rebuilds the list and calls a Build*ByWrap method, which sets the row
 * count and the row callback, and the wrap then calls Init*DataMain for each visible row. The
 * static buttonState keeps the open tab across window instances until the close button clears it,
 * and InitProxy must supply the bag proxy before any bag or hero tab is shown.
 */
using System;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.DB;
using UnityEngine;

public class PackageWndComponent : MonoBehaviour
{
	/// <summary>
	/// Tab identifiers. The integer value of each member is also the child name of its tab button
	/// under "Btns", so Start finds a button from the value and OnClickChangeSprite parses the
	/// value back out of the clicked button's name. NULL (0) means no tab is open.
	/// </summary>
	public enum ButtonState
	{
		NULL,
		PACK_ITEMS,
		EQUIP_ITEMS,
		GEM_ITEMS,
		HORSE_ITEMS,
		HERO_ITEMS,
		ARTIFACT_ITEMS
	}

	public UIButton equipBtn;

	public UIButton packTtemBtn;

	public UIButton babyBtn;

	public UIButton horseBtn;

	public UIButton heroBtn;

	public UIButton ArtifactBtn;

	public UIButton closeBtn;

	/// <summary>
	/// Button that currently shows the active-tab sprite. Both click handlers compare against it to
	/// ignore a second click on the open tab, and swap sprites between it and the newly clicked
	/// button.
	/// </summary>
	private UIButton lastClickBtn;

	public GameObject leftWnd;

	/// <summary>
	/// Static, so the open tab outlives this component. Start uses it to highlight the matching
	/// button, ShowItems() reopens it, and only OnClickReturnBtn resets it to NULL.
	/// </summary>
	public static PackageWndComponent.ButtonState buttonState = PackageWndComponent.ButtonState.NULL;

	/// <summary>
	/// Bag proxy supplied by InitProxy. The bag and hero tabs read packItems and heroFragmentItems
	/// from it, and look up the selected tid in those dictionaries.
	/// </summary>
	private PlayerBagProxy proxy;

	private ArtifactProxy mArtifactProxy;

	private GameObject mArtifactObject;

	/// <summary>
	/// Position in the current list of the selected cell. It is read back from the cell label's
	/// text on click and clamped to the last index when the list shrinks. Artifact selection relies
	/// on this index alone.
	/// </summary>
	private int LKlastSelectedItemID;

	/// <summary>
	/// tid of the selected bag or hero item, or qwEquipId truncated to uint for artifacts. Bag
	/// cells mark themselves checked by matching it, and tab clicks reset it to 0 so a new tab
	/// selects its first entry.
	/// </summary>
	private uint lastSelectedItemID;

	/// <summary>
	/// Power and stamina snapshots taken in Start. RefreshGolds compares against them to announce
	/// gains.
	/// </summary>
	private int mpower;

	private int mstamina;

	/// <summary>
	/// Timer behind the BlackBand overlay. Show* methods set it to 0 to start a cycle, Update
	/// counts it up, and 99 marks the idle state in which Update changes nothing.
	/// </summary>
	private float tm = 99f;

	public UISprite BlackBand;

	public PUIWrapContent wrap;

	/// <summary>
	/// Number of grid slots being laid out. On the equip tab it includes the padding slots that
	/// BuildItemByWrap adds, so it can exceed packItemDatas.size.
	/// </summary>
	public int num;

	/// <summary>
	/// Slots per row and horizontal spacing between them, copied from wrap.EachPageNum and
	/// wrap.EachPageSpacing. The row builders use them to clone cells and turn a row index into an
	/// item index.
	/// </summary>
	protected int EachTypeNum;

	protected int EachTypeSpacing;

	/// <summary>
	/// Cleared by each Show* method and set once the row at wrap.to has been built. Until then
	/// every built row gets the fly-in effect from PlayerShopWnd.AddPanelBoxPosEffect.
	/// </summary>
	public bool AddPanelBoxPosEffectBol;

	/// <summary>
	/// Transform of the row at wrap.to. Update watches its y position to decide when the fly-in has
	/// travelled far enough to hide BlackBand.
	/// </summary>
	protected Transform mMainFlyObj;

	/// <summary>
	/// One list shared by the pack, equip, gem and horse tabs. AddpackItemDatas replaces it for
	/// whichever tab is open, so it only ever holds the current tab's items.
	/// </summary>
	private BetterList<PlayerBagProxy.PackItem> packItemDatas = new BetterList<PlayerBagProxy.PackItem>();

	private BetterList<PlayerBagProxy.HeroPackItem> heroItemDatas = new BetterList<PlayerBagProxy.HeroPackItem>();

	private BetterList<ArtifactProxy.EquipBase> ArtifactDatas = new BetterList<ArtifactProxy.EquipBase>();

	/// <summary>
	/// Takes the power and stamina snapshots and wires the tab and close buttons. It hides the
	/// artifact tab when it is locked and restores the highlight of the tab saved in buttonState.
	/// Label colours are reset to white first, and only the active tab is then tinted dark brown.
	/// </summary>
	private void Start()
	{
		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		PlayerBaseInfo playerBaseInfo = playerProxy.playerBaseInfo;
		this.mArtifactProxy = (Facade.Instance.RetrieveProxy(ArtifactProxy.NAME) as ArtifactProxy);
		this.mpower = playerBaseInfo.power;
		this.mstamina = playerBaseInfo.stamina;
		UIEventListener.Get(this.equipBtn.gameObject).onClick += new UIEventListener.VoidDelegate(this.OnClickChangeSprite);
		UIEventListener.Get(this.packTtemBtn.gameObject).onClick += new UIEventListener.VoidDelegate(this.OnClickChangeSprite);
		UIEventListener.Get(this.babyBtn.gameObject).onClick += new UIEventListener.VoidDelegate(this.OnClickChangeSprite);
		UIEventListener.Get(this.horseBtn.gameObject).onClick += new UIEventListener.VoidDelegate(this.OnClickChangeSprite);
		UIEventListener.Get(this.heroBtn.gameObject).onClick += new UIEventListener.VoidDelegate(this.OnClickChangeSprite);
		UIEventListener.Get(this.ArtifactBtn.gameObject).onClick += new UIEventListener.VoidDelegate(this.OnClickArtifactBtn);
		// Assigned with = rather than +=, so the close button never runs more than this one
		// handler.
		UIEventListener.Get(this.closeBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnClickReturnBtn);
		this.mArtifactObject = PublicFunction.GetComponentByLocalPath<Transform>(base.gameObject, "ArtifactObject").gameObject;
		this.mArtifactObject.gameObject.SetActive(PackageWndComponent.buttonState == PackageWndComponent.ButtonState.ARTIFACT_ITEMS);
		this.lastClickBtn = this.packTtemBtn;
		PlayerProxy playerProxy2 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		// The artifact tab stays hidden while the player's level is below the value stored under
		// role-base key 161, or while Game.openHeroArtifact is false. The three remaining buttons
		// then shift one slot each: hero takes equip's place, equip takes baby's and baby takes
		// the hidden artifact button's place, which closes the gap.
		if (playerProxy2.playerBaseInfo.level < int.Parse(DBStore.instance.getRoleBase(161).Value) || !Game.Instance().openHeroArtifact)
		{
			this.ArtifactBtn.gameObject.SetActive(false);
			this.heroBtn.transform.localPosition = this.equipBtn.transform.localPosition;
			this.equipBtn.transform.localPosition = this.babyBtn.transform.localPosition;
			this.babyBtn.transform.localPosition = this.ArtifactBtn.transform.localPosition;
		}
		PublicFunction.GetComponentByLocalPath<UILabel>(this.equipBtn.gameObject, "Label").color = new Color(1f, 1f, 1f);
		PublicFunction.GetComponentByLocalPath<UILabel>(this.packTtemBtn.gameObject, "Label").color = new Color(1f, 1f, 1f);
		PublicFunction.GetComponentByLocalPath<UILabel>(this.babyBtn.gameObject, "Label").color = new Color(1f, 1f, 1f);
		PublicFunction.GetComponentByLocalPath<UILabel>(this.horseBtn.gameObject, "Label").color = new Color(1f, 1f, 1f);
		PublicFunction.GetComponentByLocalPath<UILabel>(this.heroBtn.gameObject, "Label").color = new Color(1f, 1f, 1f);
		PublicFunction.GetComponentByLocalPath<UILabel>(this.ArtifactBtn.gameObject, "Label").color = new Color(1f, 1f, 1f);
		// Finds the saved tab's button by numeric path, e.g. "Btns/3" when buttonState is
		// GEM_ITEMS. With buttonState NULL the path is "Btns/0".
		UIButton componentByLocalPath = PublicFunction.GetComponentByLocalPath<UIButton>(base.gameObject, "Btns/" + (int)PackageWndComponent.buttonState);
		UILabel componentInChildren = componentByLocalPath.GetComponentInChildren<UILabel>();
		if (componentByLocalPath != null)
		{
			// lastClickBtn starts as the pack button. If the saved tab is the pack tab, only its
			// label needs recolouring. Otherwise the sprites are swapped and lastClickBtn moves to
			// the saved tab's button.
			if (componentByLocalPath == this.lastClickBtn)
			{
				PublicFunction.GetComponentByLocalPath<UILabel>(this.packTtemBtn.gameObject, "Label").color = new Color(0.30980393f, 0.22352941f, 0.17254902f);
			}
			else
			{
				componentByLocalPath.normalSprite = "SG_UI_BARMY_Tab1";
				this.lastClickBtn.normalSprite = "SG_UI_BARMY_Tab2";
				PublicFunction.GetComponentByLocalPath<UILabel>(componentByLocalPath.gameObject, "Label").color = new Color(0.30980393f, 0.22352941f, 0.17254902f);
				this.lastClickBtn = componentByLocalPath;
			}
		}
	}

	/// <summary>
	/// Hides BlackBand once the fly-in has settled. After a Show* method sets tm to 0, tm grows by
	/// deltaTime until it reaches 0.3 s. After that the y position of mMainFlyObj is checked each
	/// frame against 196 - wrap.to * 120, so with wrap.to = 3 the row must reach y &lt;= -164.
	/// Hiding the band also sets tm to 99, which puts both branches to rest until the next Show*
	/// call.
	/// </summary>
	private void Update()
	{
		if (this.BlackBand.gameObject.activeSelf)
		{
			if ((double)this.tm >= 0.3 && this.tm < 10f)
			{
				if (this.mMainFlyObj != null && this.mMainFlyObj.transform.localPosition.y <= (float)(196 - this.wrap.to * 120))
				{
					this.BlackBand.gameObject.SetActive(false);
					this.tm = 99f;
				}
			}
			else if (this.tm < 10f)
			{
				this.tm += Time.deltaTime;
			}
		}
	}

	/// <summary>
	/// Click handler that SetArtifactTopNode binds to every collider in the artifact panel, so it
	/// filters by the clicked object's name. Only BtnSell and BtnMerge do anything. The sell branch
	/// acts on the artifact at LKlastSelectedItemID.
	/// </summary>
	private void DealClickUIButton(GameObject clickBtn)
	{
		if (clickBtn.name.Equals("BtnSell"))
		{
			ArtifactProxy.EquipBase equipBase = this.ArtifactDatas[this.LKlastSelectedItemID];
			// A confirmation dialog comes first when the artifact has been strengthened past level
			// 1 or has any stars. Otherwise a confirmation with a different message comes when its
			// item colour grade is 2 or more. Only an unupgraded item below grade 2 is sold at
			// once.
			if (equipBase.Strengthen.Level > 1 || equipBase.ServerEquipInfo.dwStar > 0u)
			{
				ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("Artifact00061"), new ErrorCodeWnd.Callback(this.ClickBtnSell));
			}
			else if (DBStore.instance.ItemDic()[equipBase.ItemID].ItemColor >= 2)
			{
				ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("Artifact00062"), new ErrorCodeWnd.Callback(this.ClickBtnSell));
			}
			else
			{
				this.ClickBtnSell();
			}
		}
		else if (clickBtn.name.Equals("BtnMerge"))
		{
			// SetArtifactTopNode writes the localized Artifact00042 text into this label, so in
			// that case the fuse window opens. Any other label text leads to the recycling window.
			// In both cases the bag window is closed first.
			if (PublicFunction.GetComponentByLocalPath<UILabel>(clickBtn.gameObject, "Label").text == Game.GetLanguageByKey("Artifact00042"))
			{
				this.OnClickReturnBtn(null);
				Game.GetUIManager().OpenWnd(PlayerFuseWnd.NAME, true, false, null, EUILayer.MaxLayer);
			}
			else
			{
				// Set before the recycling window opens, so RecyclingProxy can tell the window was
				// reached from the bag.
				RecyclingProxy.JumpBagSign = true;
				this.OnClickReturnBtn(null);
				Game.GetUIManager().OpenWnd(PlayerRecyclingWnd.NAME, true, false, null, EUILayer.MaxLayer);
			}
		}
	}

	/// <summary>
	/// Sends a sell request for the one selected artifact, identified by its server equip id. The
	/// list refresh happens later, in RetrunAckEquipSell, when the server acknowledges.
	/// </summary>
	private void ClickBtnSell()
	{
		ArtifactProxy.EquipBase equipBase = this.ArtifactDatas[this.LKlastSelectedItemID];
		List<ulong> list = new List<ulong>();
		list.Add(equipBase.ServerEquipInfo.qwEquipId);
		PlayerBagProxy.SendReqEquipSell(list);
	}

	/// <summary>
	/// Fills the artifact detail panel (TopNode) for the selected artifact. It is called from
	/// InitArtifactData when the selected row is drawn.
	/// </summary>
	private void SetArtifactTopNode(ArtifactProxy.EquipBase data)
	{
		// Includes inactive children. onClick is assigned with = rather than +=, so redrawing the
		// selection again and again keeps exactly one DealClickUIButton handler per collider.
		BoxCollider[] componentsInChildren = this.mArtifactObject.gameObject.GetComponentsInChildren<BoxCollider>(true);
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			BoxCollider boxCollider = componentsInChildren[i];
			UIEventListener.Get(boxCollider.gameObject).onClick = new UIEventListener.VoidDelegate(this.DealClickUIButton);
		}
		GameObject gameObject = PublicFunction.GetComponentByLocalPath<Transform>(this.mArtifactObject.gameObject, "PanelBG/TopNode").gameObject;
		PublicFunction.GetComponentByLocalPath<UILabel>(gameObject.gameObject, "Count").text = string.Format(Game.GetLanguageByKey("EquipUI000053"), data.Strengthen.Level);
		// Artifacts that have RecycleItem entries show the first entry's count as the sale price
		// and keep the sell button white and clickable. Those without entries get a black button
		// with its collider disabled, and show the NoSell label instead.
		if (DBStore.instance.ItemDic()[data.ItemID].RecycleItem.Count > 0)
		{
			PublicFunction.GetComponentByLocalPath<UISprite>(gameObject.gameObject, "BtnSell").color = new Color(1f, 1f, 1f);
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject.gameObject, "Sell/Sell").text = string.Format("[b]{0}", DBStore.instance.ItemDic()[data.ItemID].RecycleItem[0].count.ToString());
		}
		else
		{
			PublicFunction.GetComponentByLocalPath<UISprite>(gameObject.gameObject, "BtnSell").color = new Color(0f, 0f, 0f);
		}
		// Shows how many artifacts are in the bag next to the value stored under role-base key
		// 171.
		PublicFunction.GetComponentByLocalPath<UILabel>(gameObject.gameObject, "Max").text = string.Format(Game.GetLanguageByKey("Artifact00055"), this.mArtifactProxy.BagArtufactDic.Count, DBStore.instance.getRoleBase(171).Value);
		PublicFunction.GetComponentByLocalPath<BoxCollider>(gameObject.gameObject, "BtnSell").enabled = (DBStore.instance.ItemDic()[data.ItemID].RecycleItem.Count > 0);
		PublicFunction.GetComponentByLocalPath<UILabel>(gameObject.gameObject, "Sell").gameObject.SetActive(DBStore.instance.ItemDic()[data.ItemID].RecycleItem.Count > 0);
		PublicFunction.GetComponentByLocalPath<UILabel>(gameObject.gameObject, "NoSell").gameObject.SetActive(DBStore.instance.ItemDic()[data.ItemID].RecycleItem.Count <= 0);
		PublicFunction.GetComponentByLocalPath<UILabel>(gameObject.gameObject, "BtnMerge/Label").text = Game.GetLanguageByKey("Artifact00042");
		PublicFunction.GetComponentByLocalPath<UILabel>(gameObject.gameObject, "Name").text = CommonDefine.NameColor(DBStore.instance.ItemDic()[data.ItemID].ItemColor, Game.GetLanguageByKey(DBStore.instance.ItemDic()[data.ItemID].ItemName));
		// SetPic disables the icon's collider, so the large icon in the detail panel does not
		// react to clicks.
		this.SetPic(PublicFunction.GetComponentByLocalPath<Transform>(gameObject.gameObject, "Icon").gameObject, data.ItemID, 20, IconType.ItemIcon);
		ArtifactInheritItemWnd componentByLocalPath = PublicFunction.GetComponentByLocalPath<ArtifactInheritItemWnd>(gameObject.gameObject, "Info");
		if (componentByLocalPath != null)
		{
			componentByLocalPath.h = 145f;
			componentByLocalPath.SetArtifact(data, 0.75f, false, true, false, 10);
		}
		gameObject.SetActive(true);
	}

	/// <summary>
	/// Empty-list form of the method: it hides the detail panel, looking up the artifact object
	/// first if Start has not done so yet.
	/// </summary>
	private void SetArtifactTopNode()
	{
		if (this.mArtifactObject == null)
		{
			this.mArtifactObject = PublicFunction.GetComponentByLocalPath<Transform>(base.gameObject, "ArtifactObject").gameObject;
		}
		GameObject gameObject = PublicFunction.GetComponentByLocalPath<Transform>(this.mArtifactObject.gameObject, "PanelBG/TopNode").gameObject;
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Puts an icon under objs. If a child named BtnIcon already exists it is passed to
	/// GetIconByKey to be refilled; otherwise null is passed so a new icon is made. The result is
	/// renamed BtnIcon, so the next call on the same parent finds and reuses it. When several
	/// children carry that name, the last one wins.
	/// </summary>
	private GameObject SetPic(GameObject objs, int id, int ph, IconType icon)
	{
		bool reused = false;
		GameObject iconObject = null;
		Transform parentTransform = objs.transform;
		for (int i = 0; i < parentTransform.childCount; i++)
		{
			GameObject child = parentTransform.GetChild(i).gameObject;
			if (child.name == "BtnIcon")
			{
				iconObject = Game.GetResourceManager().GetIconByKey(child, id, icon, ph, IconSize.Fine);
				reused = true;
			}
		}
		if (!reused)
		{
			iconObject = Game.GetResourceManager().GetIconByKey(iconObject, id, icon, ph, IconSize.Fine);
		}
		iconObject.transform.parent = objs.transform;
		iconObject.transform.localPosition = Vector3.zero;
		iconObject.transform.localEulerAngles = Vector3.zero;
		iconObject.transform.localScale = Vector3.one;
		iconObject.name = "BtnIcon";
		iconObject.GetComponent<BoxCollider>().enabled = false;
		return iconObject;
	}

	/// <summary>
	/// Artifact tab as reached through ShowItems, e.g. when the window reopens with buttonState
	/// already ARTIFACT_ITEMS. It starts the BlackBand cycle and selects index 0. It returns early,
	/// leaving the old list in place, when the artifact proxy or its bag dictionary is null. The
	/// artifact panel is shown only when at least one artifact exists.
	/// </summary>
	private void ShowArtifactItems()
	{
		this.mArtifactProxy = (Facade.Instance.RetrieveProxy(ArtifactProxy.NAME) as ArtifactProxy);
		PackageWndComponent.buttonState = PackageWndComponent.ButtonState.ARTIFACT_ITEMS;
		this.AddPanelBoxPosEffectBol = false;
		this.BlackBand.gameObject.SetActive(true);
		this.tm = 0f;
		this.LKlastSelectedItemID = 0;
		if (this.mArtifactProxy == null)
		{
			return;
		}
		if (this.mArtifactProxy.BagArtufactDic == null)
		{
			return;
		}
		this.ArtifactDatas = new BetterList<ArtifactProxy.EquipBase>();
		// Only bag entries with an Artifact record are listed. The list is then sorted by
		// CompareList before the grid is built from it.
		foreach (ArtifactProxy.EquipBase current in this.mArtifactProxy.BagArtufactDic.Values)
		{
			if (current.Artifact != null)
			{
				this.ArtifactDatas.Add(current);
			}
		}
		this.ArtifactDatas.Sort(new BetterList<ArtifactProxy.EquipBase>.CompareFunc(this.CompareList));
		this.BuildArtifactByWrap();
		if (this.ArtifactDatas.size > 0)
		{
			this.mArtifactObject = PublicFunction.GetComponentByLocalPath<Transform>(base.gameObject, "ArtifactObject").gameObject;
			this.mArtifactObject.gameObject.SetActive(true);
		}
		else
		{
			this.mArtifactObject = PublicFunction.GetComponentByLocalPath<Transform>(base.gameObject, "ArtifactObject").gameObject;
			this.mArtifactObject.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Artifact tab click. It plays the click sound and colours the labels like
	/// OnClickChangeSprite. It returns early when the artifact tab is already active, so a repeated
	/// click neither rebuilds the list nor moves the selection. Unlike ShowArtifactItems, it shows
	/// the artifact panel even when the list turns out empty; BuildArtifactByWrap then hides the
	/// top node.
	/// </summary>
	public void OnClickArtifactBtn(GameObject obj)
	{
		PackageWndComponent.buttonState = PackageWndComponent.ButtonState.ARTIFACT_ITEMS;
		this.AddPanelBoxPosEffectBol = false;
		this.BlackBand.gameObject.SetActive(true);
		this.tm = 0f;
		this.LKlastSelectedItemID = 0;
		Game.GetAudioManager().PlayUIAudio(1001, 0f);
		PublicFunction.GetComponentByLocalPath<UILabel>(this.equipBtn.gameObject, "Label").color = new Color(1f, 1f, 1f);
		PublicFunction.GetComponentByLocalPath<UILabel>(this.packTtemBtn.gameObject, "Label").color = new Color(1f, 1f, 1f);
		PublicFunction.GetComponentByLocalPath<UILabel>(this.babyBtn.gameObject, "Label").color = new Color(1f, 1f, 1f);
		PublicFunction.GetComponentByLocalPath<UILabel>(this.horseBtn.gameObject, "Label").color = new Color(1f, 1f, 1f);
		PublicFunction.GetComponentByLocalPath<UILabel>(this.heroBtn.gameObject, "Label").color = new Color(1f, 1f, 1f);
		PublicFunction.GetComponentByLocalPath<UILabel>(this.ArtifactBtn.gameObject, "Label").color = new Color(1f, 1f, 1f);
		PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "Label").color = new Color(0.30980393f, 0.22352941f, 0.17254902f);
		UIButton component = UICamera.currentTouch.current.GetComponent<UIButton>();
		UILabel componentInChildren = component.GetComponentInChildren<UILabel>();
		if (component != null)
		{
			if (component == this.lastClickBtn)
			{
				return;
			}
			component.normalSprite = "SG_UI_BARMY_Tab1";
			this.lastClickBtn.normalSprite = "SG_UI_BARMY_Tab2";
			this.lastClickBtn = component;
		}
		this.lastSelectedItemID = 0u;
		if (this.mArtifactObject == null)
		{
			this.mArtifactObject = PublicFunction.GetComponentByLocalPath<Transform>(base.gameObject, "ArtifactObject").gameObject;
		}
		this.mArtifactObject.gameObject.SetActive(true);
		if (this.mArtifactProxy == null)
		{
			return;
		}
		if (this.mArtifactProxy.BagArtufactDic == null)
		{
			return;
		}
		this.ArtifactDatas = new BetterList<ArtifactProxy.EquipBase>();
		foreach (ArtifactProxy.EquipBase current in this.mArtifactProxy.BagArtufactDic.Values)
		{
			if (current.Artifact != null)
			{
				this.ArtifactDatas.Add(current);
			}
		}
		this.ArtifactDatas.Sort(new BetterList<ArtifactProxy.EquipBase>.CompareFunc(this.CompareList));
		this.BuildArtifactByWrap();
	}

	/// <summary>
	/// Comparer for BetterList.Sort; the parameters are named (b, a), so every comparison is
	/// between the second argument and the first. BetterList's bubble sort swaps when the result is
	/// positive, so higher star counts come first. Equal stars fall back to higher ItemColor, then
	/// to higher dwItemId.
	/// </summary>
	private int CompareList(ArtifactProxy.EquipBase b, ArtifactProxy.EquipBase a)
	{
		if (a.ServerEquipInfo.dwStar.CompareTo(b.ServerEquipInfo.dwStar) == 0)
		{
			if (DBStore.instance.ItemDic()[a.ItemID].ItemColor.CompareTo(DBStore.instance.ItemDic()[b.ItemID].ItemColor) == 0)
			{
				return a.ServerEquipInfo.dwItemId.CompareTo(b.ServerEquipInfo.dwItemId);
			}
			return DBStore.instance.ItemDic()[a.ItemID].ItemColor.CompareTo(DBStore.instance.ItemDic()[b.ItemID].ItemColor);
		}
		else
		{
			return a.ServerEquipInfo.dwStar.CompareTo(b.ServerEquipInfo.dwStar);
		}
	}

	/// <summary>
	/// Lays the artifact list into the wrap. It preselects the first artifact's id, or hides the
	/// top node when the list is empty. The row count is num / EachTypeNum rounded up: 13 artifacts
	/// at 5 per row gives 13 % 5 = 3, and (13 + 2) / 5 = 3 rows. An empty list gives 0 rows. The
	/// row callback becomes InitArtifactDataMain, and scrolling stays off at four rows or fewer.
	/// </summary>
	private void BuildArtifactByWrap()
	{
		if (this.ArtifactDatas.size > 0)
		{
			this.lastSelectedItemID = (uint)this.ArtifactDatas[0].ServerEquipInfo.qwEquipId;
		}
		else
		{
			this.SetArtifactTopNode();
		}
		this.num = this.ArtifactDatas.size;
		this.EachTypeNum = this.wrap.EachPageNum;
		this.EachTypeSpacing = this.wrap.EachPageSpacing;
		if (this.num % this.EachTypeNum == 0)
		{
			this.wrap.maxNum = this.num / this.EachTypeNum;
		}
		else
		{
			this.wrap.maxNum = (this.num + (this.EachTypeNum - this.num % this.EachTypeNum)) / this.EachTypeNum;
		}
		if (this.num <= this.EachTypeNum && this.num > 0)
		{
			this.wrap.maxNum = 1;
		}
		this.wrap.first = 0f;
		this.wrap.updateItemCallback = new PUIWrapContent.Callback(this.InitArtifactDataMain);
		this.wrap.clickCallback = new UIEventListener.VoidDelegate(this.OnClickArtifactItem);
		if (this.wrap.maxNum <= 4)
		{
			this.wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
		}
		else
		{
			this.wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
		}
		// Reset(true) after wrap.first = 0 starts the rebuilt list from its first row.
		this.wrap.Reset(true);
	}

	/// <summary>
	/// Cells carry their list index as UILabel text, written by InitArtifactData. The index is
	/// parsed back here to make that artifact the selection. Redrawing the visible rows then moves
	/// the checked frame and refills the top node. A label that does not parse gives index 0.
	/// </summary>
	public void OnClickArtifactItem(GameObject obj)
	{
		Game.GetAudioManager().PlayUIAudio(1001, 0f);
		UIIconManager component = obj.GetComponent<UIIconManager>();
		if (component != null)
		{
			int num = 0;
			int.TryParse(obj.transform.parent.GetComponent<UILabel>().text, out num);
			this.LKlastSelectedItemID = num;
			this.lastSelectedItemID = (uint)component.tid;
			this.wrap.RefreshList();
		}
	}

	/// <summary>
	/// Builds one wrap row of artifacts. On the first pass each row gets the fly-in effect, and row
	/// 4 also gets MoveFin as its completion callback. The row's "Item" child is the template. Any
	/// missing siblings "Item0".."Item(N-2)" are cloned from it, each (l + 1) * EachTypeSpacing to
	/// the right, giving N cells per row.
	/// </summary>
	private void InitArtifactDataMain(GameObject item, int index)
	{
		if (!this.AddPanelBoxPosEffectBol)
		{
			if (index == 4)
			{
				PlayerShopWnd.AddPanelBoxPosEffect(item, new PlayerShopWnd.FlyCallback(this.MoveFin), base.gameObject);
			}
			else
			{
				PlayerShopWnd.AddPanelBoxPosEffect(item);
			}
		}
		if (index == this.wrap.to)
		{
			this.mMainFlyObj = item.transform;
			this.AddPanelBoxPosEffectBol = true;
		}
		List<bool> cloneExists = new List<bool>();
		GameObject template = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").gameObject;
		List<GameObject> cells = new List<GameObject>();
		for (int i = 0; i < this.EachTypeNum - 1; i++)
		{
			cloneExists.Add(false);
		}
		Transform parent = template.transform.parent;
		for (int j = 0; j < parent.childCount; j++)
		{
			GameObject child = parent.GetChild(j).gameObject;
			for (int k = 0; k < this.EachTypeNum; k++)
			{
				if (child.name == "Item" + k)
				{
					cloneExists[k] = true;
					cells.Add(child);
				}
			}
		}
		for (int l = 0; l < cloneExists.Count; l++)
		{
			if (!cloneExists[l])
			{
				GameObject clone = UnityEngine.Object.Instantiate(template) as GameObject;
				clone.transform.parent = template.transform.parent;
				clone.transform.localPosition = new Vector3(template.transform.localPosition.x + (float)((l + 1) * this.EachTypeSpacing), template.transform.localPosition.y, template.transform.localPosition.z);
				clone.transform.localScale = Vector3.one;
				clone.name = "Item" + l;
				cloneExists[l] = true;
				cells.Add(clone);
			}
		}
		// Turns the row index into the first item index. With 5 per row, row 2 starts at item 10:
		// the template shows item 10, cells[0..3] show items 11..14, and any cell whose index
		// reaches num is hidden.
		index *= this.EachTypeNum;
		this.InitArtifactData(template, index);
		for (int m = 0; m < cells.Count; m++)
		{
			if (index + m + 1 >= this.num)
			{
				cells[m].SetActive(false);
			}
			else
			{
				cells[m].SetActive(true);
				this.InitArtifactData(cells[m], index + m + 1);
			}
		}
	}

	/// <summary>
	/// Fills one artifact cell. It stores the list index in the cell label so a click can recover
	/// it, and binds the icon's click handler. It adds UIDragScrollView so dragging on an icon
	/// still scrolls the list.
	/// </summary>
	private void InitArtifactData(GameObject item, int index)
	{
		item.GetComponent<UILabel>().text = index.ToString();
		ArtifactProxy.EquipBase artifact = this.ArtifactDatas[index];
		GameObject iconObject = PackageWndComponent.ShowArtifactIconInfo(artifact, item, 10, true);
		if (iconObject.GetComponent<UIDragScrollView>() == null)
		{
			iconObject.AddComponent<UIDragScrollView>();
		}
		UIEventListener.Get(iconObject).onClick = new UIEventListener.VoidDelegate(this.OnClickArtifactItem);
		// Keeps the selection inside the list after it shrinks, e.g. after a sale leaves 4
		// artifacts while index 5 was selected. The selection then becomes index 3. The cell at
		// that index gets the checked frame and feeds the top panel.
		if (this.LKlastSelectedItemID >= this.ArtifactDatas.size - 1)
		{
			this.LKlastSelectedItemID = this.ArtifactDatas.size - 1;
		}
		if (index == this.LKlastSelectedItemID)
		{
			item.GetComponentInChildren<UIIconManager>().checkedFrame.gameObject.SetActive(true);
			this.SetArtifactTopNode(artifact);
		}
		else
		{
			item.GetComponentInChildren<UIIconManager>().checkedFrame.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Shared icon builder for artifact cells. It reuses a BtnIcon child just as SetPic does and
	/// shows the artifact's stars. It stores qwEquipId, cast to int, as the icon's tid so click
	/// handlers can identify it.
	/// </summary>
	public static GameObject ShowArtifactIconInfo(ArtifactProxy.EquipBase item, GameObject parent, int depth, bool showCount = true)
	{
		bool reused = false;
		GameObject iconObject = null;
		Transform parentTransform = parent.transform;
		for (int i = 0; i < parentTransform.childCount; i++)
		{
			GameObject child = parentTransform.GetChild(i).gameObject;
			if (child.name == "BtnIcon")
			{
				iconObject = Game.GetResourceManager().GetIconByKey(child, item.ItemID, IconType.ItemIcon, depth, IconSize.Fine);
				reused = true;
			}
		}
		if (!reused)
		{
			iconObject = Game.GetResourceManager().GetIconByKey(iconObject, item.ItemID, IconType.ItemIcon, depth, IconSize.Fine);
		}
		iconObject.transform.parent = parent.transform;
		iconObject.transform.localPosition = Vector3.zero;
		iconObject.transform.localScale = Vector3.one;
		iconObject.name = "BtnIcon";
		iconObject.GetComponent<UIIconManager>().SetStar((int)item.ServerEquipInfo.dwStar);
		iconObject.GetComponent<UIIconManager>().tid = (int)item.ServerEquipInfo.qwEquipId;
		return iconObject;
	}

	/// <summary>
	/// Handler for the five bag tabs. It hides the artifact panel and turns every tab label white
	/// except the clicked one, which goes dark brown. It returns early when the clicked button is
	/// already the active tab. Otherwise it swaps the tab sprites, clears the selected tid and
	/// opens the tab whose number is the button's name.
	/// </summary>
	public void OnClickChangeSprite(GameObject obj)
	{
		Game.GetAudioManager().PlayUIAudio(1001, 0f);
		if (this.mArtifactObject == null)
		{
			this.mArtifactObject = PublicFunction.GetComponentByLocalPath<Transform>(base.gameObject, "ArtifactObject").gameObject;
		}
		this.mArtifactObject.gameObject.SetActive(false);
		PublicFunction.GetComponentByLocalPath<UILabel>(this.equipBtn.gameObject, "Label").color = new Color(1f, 1f, 1f);
		PublicFunction.GetComponentByLocalPath<UILabel>(this.packTtemBtn.gameObject, "Label").color = new Color(1f, 1f, 1f);
		PublicFunction.GetComponentByLocalPath<UILabel>(this.babyBtn.gameObject, "Label").color = new Color(1f, 1f, 1f);
		PublicFunction.GetComponentByLocalPath<UILabel>(this.horseBtn.gameObject, "Label").color = new Color(1f, 1f, 1f);
		PublicFunction.GetComponentByLocalPath<UILabel>(this.heroBtn.gameObject, "Label").color = new Color(1f, 1f, 1f);
		PublicFunction.GetComponentByLocalPath<UILabel>(this.ArtifactBtn.gameObject, "Label").color = new Color(1f, 1f, 1f);
		PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "Label").color = new Color(0.30980393f, 0.22352941f, 0.17254902f);
		UIButton component = UICamera.currentTouch.current.GetComponent<UIButton>();
		UILabel componentInChildren = component.GetComponentInChildren<UILabel>();
		if (component != null)
		{
			if (component == this.lastClickBtn)
			{
				return;
			}
			component.normalSprite = "SG_UI_BARMY_Tab1";
			this.lastClickBtn.normalSprite = "SG_UI_BARMY_Tab2";
			this.lastClickBtn = component;
		}
		this.lastSelectedItemID = 0u;
		int num = 1;
		// int.TryParse writes 0 when the name is not a number, which is ButtonState.NULL.
		// ShowItems(NULL, false) then does nothing.
		int.TryParse(obj.name, out num);
		this.ShowItems((PackageWndComponent.ButtonState)num, false, null);
	}

	/// <summary>
	/// Closes the bag window and clears buttonState, so the next opening starts on the pack tab.
	/// DealClickUIButton calls this with null before switching windows.
	/// </summary>
	public void OnClickReturnBtn(GameObject obj)
	{
		Game.GetAudioManager().PlayUIAudio(700007, 0f);
		Game.GetUIManager().CloseWnd(PlayerBagWnd.NAME, false);
		PackageWndComponent.buttonState = PackageWndComponent.ButtonState.NULL;
	}

	/// <summary>
	/// Runs after the server acknowledges an artifact sale. It rebuilds and resorts the artifact
	/// list from the proxy and recomputes the row count in the same way as BuildArtifactByWrap.
	/// wrap.first is set from GetNowSize and Reset(false) is used, so the visible region is rebuilt
	/// without returning to the first row. When no artifacts remain, the top panel is hidden.
	/// </summary>
	public void RetrunAckEquipSell()
	{
		Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("[b]出售成功"));
		this.ArtifactDatas = new BetterList<ArtifactProxy.EquipBase>();
		foreach (ArtifactProxy.EquipBase current in this.mArtifactProxy.BagArtufactDic.Values)
		{
			if (current.Artifact != null)
			{
				this.ArtifactDatas.Add(current);
			}
		}
		this.ArtifactDatas.Sort(new BetterList<ArtifactProxy.EquipBase>.CompareFunc(this.CompareList));
		this.wrap.updateItemCallback = new PUIWrapContent.Callback(this.InitArtifactDataMain);
		this.wrap.clickCallback = new UIEventListener.VoidDelegate(this.OnClickArtifactItem);
		this.wrap.first = (float)this.wrap.GetNowSize();
		this.num = this.ArtifactDatas.size;
		this.EachTypeNum = this.wrap.EachPageNum;
		this.EachTypeSpacing = this.wrap.EachPageSpacing;
		if (this.num % this.EachTypeNum == 0)
		{
			this.wrap.maxNum = this.num / this.EachTypeNum;
		}
		else
		{
			this.wrap.maxNum = (this.num + (this.EachTypeNum - this.num % this.EachTypeNum)) / this.EachTypeNum;
		}
		if (this.num <= this.EachTypeNum && this.num > 0)
		{
			this.wrap.maxNum = 1;
		}
		this.wrap.Reset(false);
		if (this.ArtifactDatas.size <= 0)
		{
			this.SetArtifactTopNode();
		}
	}

	/// <summary>
	/// Must run before any bag or hero tab is shown, since those paths read the proxy's
	/// dictionaries without a null check.
	/// </summary>
	public void InitProxy(PlayerBagProxy proxy)
	{
		this.proxy = proxy;
	}

	/// <summary>
	/// Opens the pack tab when no tab is saved. Otherwise it forces a rebuild of the saved tab,
	/// which is how RefreshList(true) redraws the current view.
	/// </summary>
	public void ShowItems()
	{
		if (PackageWndComponent.buttonState == PackageWndComponent.ButtonState.NULL)
		{
			this.ShowItems(PackageWndComponent.ButtonState.PACK_ITEMS, false, null);
		}
		else
		{
			this.ShowItems(PackageWndComponent.buttonState, true, null);
		}
	}

	/// <summary>
	/// Decides between a full tab rebuild and an item-count update. A rebuild happens when
	/// froceReflash is set or when state names a tab other than buttonState. A NULL state with
	/// froceReflash rebuilds the saved tab, or the pack tab if none is saved. Without a rebuild, a
	/// non-null packItemChange leads to UpdateItemCount. A NULL state without froceReflash does
	/// nothing.
	/// </summary>
	public void ShowItems(PackageWndComponent.ButtonState state, bool froceReflash = false, PlayerBagProxy.PackItemChange packItemChange = null)
	{
		bool flag = froceReflash;
		if (state != PackageWndComponent.ButtonState.NULL)
		{
			if (state != PackageWndComponent.buttonState)
			{
				flag = true;
			}
		}
		else if (froceReflash)
		{
			if (PackageWndComponent.buttonState == PackageWndComponent.ButtonState.NULL)
			{
				state = PackageWndComponent.ButtonState.PACK_ITEMS;
				PackageWndComponent.buttonState = PackageWndComponent.ButtonState.PACK_ITEMS;
			}
			else if (state == PackageWndComponent.ButtonState.NULL)
			{
				state = PackageWndComponent.buttonState;
			}
		}
		if (flag)
		{
			switch (state)
			{
			case PackageWndComponent.ButtonState.PACK_ITEMS:
				this.ShowPackItem();
				break;
			case PackageWndComponent.ButtonState.EQUIP_ITEMS:
				this.ShowEquipItems();
				break;
			case PackageWndComponent.ButtonState.GEM_ITEMS:
				this.ShowGemItems();
				break;
			case PackageWndComponent.ButtonState.HORSE_ITEMS:
				this.ShowHorseItems();
				break;
			case PackageWndComponent.ButtonState.HERO_ITEMS:
				this.ShowHeroItems();
				break;
			case PackageWndComponent.ButtonState.ARTIFACT_ITEMS:
				this.ShowArtifactItems();
				break;
			}
		}
		else if (packItemChange != null)
		{
			this.UpdateItemCount(packItemChange.changeList);
		}
	}

	/// <summary>
	/// Refreshes the bag or hero view after the data changes; the artifact tab is left to its own
	/// handlers. With bol true the whole tab is rebuilt through ShowItems(). With false, the lists
	/// are rebuilt and the wrap is resized in place, keeping the scroll position where possible.
	/// </summary>
	public void RefreshList(bool bol)
	{
		if (PackageWndComponent.buttonState == PackageWndComponent.ButtonState.ARTIFACT_ITEMS)
		{
			return;
		}
		if (bol)
		{
			this.ShowItems();
		}
		else
		{
			// oldSize holds the old size. It is captured before AddpackItemDatas replaces the list.
			int oldSize = 0;
			bool grew = false;
			if (PackageWndComponent.buttonState == PackageWndComponent.ButtonState.HERO_ITEMS)
			{
				oldSize = this.heroItemDatas.size;
			}
			else
			{
				oldSize = this.packItemDatas.size;
			}
			this.AddpackItemDatas();
			if (PackageWndComponent.buttonState == PackageWndComponent.ButtonState.HERO_ITEMS)
			{
				this.num = this.heroItemDatas.size;
			}
			else
			{
				this.num = this.packItemDatas.size;
			}
			// Rows needed for the new item count, rounded up. E.g. 11 items at 5 per row need 3
			// rows.
			int rowCount = 0;
			if (this.num % this.EachTypeNum == 0)
			{
				rowCount = this.num / this.EachTypeNum;
			}
			else
			{
				rowCount = (this.num + (this.EachTypeNum - this.num % this.EachTypeNum)) / this.EachTypeNum;
			}
			if (this.num <= this.EachTypeNum && this.num > 0)
			{
				rowCount = 1;
			}
			// Moves the end marker one item height per row added or removed, at most 10 rows per
			// call. grew records growth, which needs a full Reset.
			for (int i = 0; i < 10; i++)
			{
				// Example: maxNum 3 and rowCount 5. Two passes lower the end marker by two item
				// heights and raise maxNum to 5, then the third pass stops.
				if (this.wrap.maxNum - rowCount < 0)
				{
					this.wrap.spriteEnd.transform.localPosition -= new Vector3(0f, this.wrap.itemSize.y, 0f);
					this.wrap.maxNum++;
					grew = true;
				}
				else if (this.wrap.maxNum - rowCount > 0)
				{
					this.wrap.spriteEnd.transform.localPosition += new Vector3(0f, this.wrap.itemSize.y, 0f);
					this.wrap.maxNum--;
				}
				else if (this.wrap.maxNum - rowCount == 0)
				{
					break;
				}
			}
			// Reselects by list position. If the old index is now at or past the last entry, the
			// last entry is chosen, so with 4 items and index 6 the item at index 3 is shown. The
			// tid taken from that entry is then looked up in the proxy dictionary to feed the left
			// panel.
			if (PackageWndComponent.buttonState == PackageWndComponent.ButtonState.HERO_ITEMS)
			{
				if (this.heroItemDatas.size > 0)
				{
					if (this.LKlastSelectedItemID >= this.heroItemDatas.size - 1)
					{
						this.lastSelectedItemID = this.heroItemDatas[this.heroItemDatas.size - 1].serverInfo.tid;
					}
					else
					{
						this.lastSelectedItemID = this.heroItemDatas[this.LKlastSelectedItemID].serverInfo.tid;
					}
					PlayerBagProxy.HeroPackItem heroPackItem = this.proxy.heroFragmentItems[this.lastSelectedItemID];
					this.leftWnd.GetComponent<PackLeftWndComponent>().ShowHeroItemInfo(heroPackItem);
				}
				else
				{
					// The list is empty, so the grid is rebuilt from scratch and the left panel
					// shows its no-item state for the tab.
					this.AddpackItemDatas(PackageWndComponent.buttonState);
					this.BuildHeroByWrap();
					this.leftWnd.GetComponent<PackLeftWndComponent>().ShowNoItemInfo(PackageWndComponent.buttonState);
				}
			}
			else if (this.packItemDatas.size > 0)
			{
				if (this.LKlastSelectedItemID >= this.packItemDatas.size - 1)
				{
					this.lastSelectedItemID = this.packItemDatas[this.packItemDatas.size - 1].serverInfo.tid;
				}
				else
				{
					this.lastSelectedItemID = this.packItemDatas[this.LKlastSelectedItemID].serverInfo.tid;
				}
				PlayerBagProxy.PackItem packItem = this.proxy.packItems[this.lastSelectedItemID];
				this.leftWnd.GetComponent<PackLeftWndComponent>().ShowPackItemInfo(packItem);
			}
			else
			{
				this.AddpackItemDatas(PackageWndComponent.buttonState);
				this.BuildItemByWrap();
				this.leftWnd.GetComponent<PackLeftWndComponent>().ShowNoItemInfo(PackageWndComponent.buttonState);
			}
			// Growth needs a Reset from the current wrap.from row so the new rows are created, and
			// the scroll lock is rechecked against the new maxNum. Shrinking or an unchanged size
			// only needs the visible rows redrawn.
			if (grew)
			{
				this.wrap.first = this.wrap.from;
				this.wrap.Reset(false);
				if (this.wrap.maxNum <= 4)
				{
					this.wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
				}
				else
				{
					this.wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
				}
			}
			else
			{
				this.wrap.RefreshList();
			}
		}
	}

	/// <summary>
	/// The change list itself is not examined; every change leads to a full in-place refresh of the
	/// current tab.
	/// </summary>
	public void UpdateItemCount(List<uint> changeList)
	{
		this.RefreshList(false);
	}

	/// <summary>
	/// Comparer for BetterList.Sort. It returns 1, which makes the bubble sort swap, only when a's
	/// ItemSequence is lower than b's, so higher ItemSequence values end up first.
	/// </summary>
	public int PackItemDataCompareFunc(PlayerBagProxy.PackItem a, PlayerBagProxy.PackItem b)
	{
		if (a.clientInfo.ItemSequence < b.clientInfo.ItemSequence)
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Same ordering rule as PackItemDataCompareFunc, applied to hero fragments by
	/// itemInfo.ItemSequence.
	/// </summary>
	public int HeroItemDataCompareFunc(PlayerBagProxy.HeroPackItem a, PlayerBagProxy.HeroPackItem b)
	{
		if (a.itemInfo.ItemSequence < b.itemInfo.ItemSequence)
		{
			return 1;
		}
		return 0;
	}

	private void AddpackItemDatas()
	{
		this.AddpackItemDatas(PackageWndComponent.buttonState);
	}

	/// <summary>
	/// Rebuilds the list for a tab. The four bag tabs take from packItems the entries whose
	/// clientInfo.ItemSave is 1 (pack), 2 (equip), 3 (gem) or 4 (horse). The hero tab takes every
	/// fragment that has clientInfo. Entries without clientInfo are skipped, and a NULL or artifact
	/// state leaves both lists unchanged.
	/// </summary>
	private void AddpackItemDatas(PackageWndComponent.ButtonState state)
	{
		switch (state)
		{
		case PackageWndComponent.ButtonState.PACK_ITEMS:
			this.packItemDatas = new BetterList<PlayerBagProxy.PackItem>();
			foreach (PlayerBagProxy.PackItem current in this.proxy.packItems.Values)
			{
				if (current.clientInfo != null && current.clientInfo.ItemSave == 1)
				{
					this.packItemDatas.Add(current);
				}
			}
			this.packItemDatas.Sort(new BetterList<PlayerBagProxy.PackItem>.CompareFunc(this.PackItemDataCompareFunc));
			break;
		case PackageWndComponent.ButtonState.EQUIP_ITEMS:
			this.packItemDatas = new BetterList<PlayerBagProxy.PackItem>();
			foreach (PlayerBagProxy.PackItem current5 in this.proxy.packItems.Values)
			{
				if (current5.clientInfo != null && current5.clientInfo.ItemSave == 2)
				{
					this.packItemDatas.Add(current5);
				}
			}
			this.packItemDatas.Sort(new BetterList<PlayerBagProxy.PackItem>.CompareFunc(this.PackItemDataCompareFunc));
			break;
		case PackageWndComponent.ButtonState.GEM_ITEMS:
			this.packItemDatas = new BetterList<PlayerBagProxy.PackItem>();
			foreach (PlayerBagProxy.PackItem current2 in this.proxy.packItems.Values)
			{
				if (current2.clientInfo != null && current2.clientInfo.ItemSave == 3)
				{
					this.packItemDatas.Add(current2);
				}
			}
			this.packItemDatas.Sort(new BetterList<PlayerBagProxy.PackItem>.CompareFunc(this.PackItemDataCompareFunc));
			break;
		case PackageWndComponent.ButtonState.HORSE_ITEMS:
			this.packItemDatas = new BetterList<PlayerBagProxy.PackItem>();
			foreach (PlayerBagProxy.PackItem current3 in this.proxy.packItems.Values)
			{
				if (current3.clientInfo != null && current3.clientInfo.ItemSave == 4)
				{
					this.packItemDatas.Add(current3);
				}
			}
			this.packItemDatas.Sort(new BetterList<PlayerBagProxy.PackItem>.CompareFunc(this.PackItemDataCompareFunc));
			break;
		case PackageWndComponent.ButtonState.HERO_ITEMS:
			this.heroItemDatas = new BetterList<PlayerBagProxy.HeroPackItem>();
			foreach (PlayerBagProxy.HeroPackItem current4 in this.proxy.heroFragmentItems.Values)
			{
				if (current4.clientInfo != null)
				{
					this.heroItemDatas.Add(current4);
				}
			}
			this.heroItemDatas.Sort(new BetterList<PlayerBagProxy.HeroPackItem>.CompareFunc(this.HeroItemDataCompareFunc));
			break;
		}
	}

	/// <summary>
	/// Opens the pack tab. It starts the BlackBand cycle and resets the list index. It rebuilds the
	/// list and grid, then shows the selected item, or the no-item state, in the left panel.
	/// </summary>
	private void ShowPackItem()
	{
		PackageWndComponent.buttonState = PackageWndComponent.ButtonState.PACK_ITEMS;
		this.AddPanelBoxPosEffectBol = false;
		this.BlackBand.gameObject.SetActive(true);
		this.tm = 0f;
		this.LKlastSelectedItemID = 0;
		PackLeftWndComponent component = this.leftWnd.GetComponent<PackLeftWndComponent>();
		if (this.proxy.packItems.Count > 0 && this.proxy.packItems.Values != null)
		{
			this.AddpackItemDatas(PackageWndComponent.ButtonState.PACK_ITEMS);
			int selectedIndex = 0;
			int listedIndex = 0;
			// Finds where the previously selected tid sits, counting only entries with a positive
			// count; selectedIndex stays 0 when nothing matches. After a tab click
			// lastSelectedItemID is 0, so the first entry is chosen.
			foreach (PlayerBagProxy.PackItem current in this.packItemDatas)
			{
				if (current.serverInfo.count > 0u)
				{
					if (current.serverInfo.tid == this.lastSelectedItemID)
					{
						selectedIndex = listedIndex;
					}
					listedIndex++;
				}
			}
			// The grid is built before the selection is shown. That selection's tid is stored
			// again so the checked frame follows it on later redraws.
			this.BuildItemByWrap();
			if (this.packItemDatas.size > 0)
			{
				component.ShowPackItemInfo(this.packItemDatas[selectedIndex]);
				this.lastSelectedItemID = this.packItemDatas[selectedIndex].serverInfo.tid;
				return;
			}
			component.ShowNoItemInfo(PackageWndComponent.ButtonState.PACK_ITEMS);
			return;
		}
		else
		{
			this.AddpackItemDatas(PackageWndComponent.ButtonState.PACK_ITEMS);
			this.BuildItemByWrap();
			component.ShowNoItemInfo(PackageWndComponent.ButtonState.PACK_ITEMS);
			return;
		}
	}

	/// <summary>
	/// Click on a bag item icon. The icon's tid keys into packItems for the left panel. The cell
	/// label gives the list index, and a redraw moves the checked frame to the matching tid.
	/// </summary>
	public void OnClickPackItem(GameObject obj)
	{
		Game.GetAudioManager().PlayUIAudio(1001, 0f);
		UIIconManager component = obj.GetComponent<UIIconManager>();
		if (component != null)
		{
			PlayerBagProxy.PackItem item = this.proxy.packItems[(uint)component.tid];
			this.leftWnd.GetComponent<PackLeftWndComponent>().ShowPackItemInfo(item);
			int num = 0;
			int.TryParse(obj.transform.parent.GetComponent<UILabel>().text, out num);
			this.LKlastSelectedItemID = num;
			this.lastSelectedItemID = (uint)component.tid;
			this.wrap.RefreshList();
		}
	}

	/// <summary>
	/// Gem tab; same flow as ShowPackItem with GEM_ITEMS as the filter.
	/// </summary>
	private void ShowGemItems()
	{
		PackageWndComponent.buttonState = PackageWndComponent.ButtonState.GEM_ITEMS;
		this.AddPanelBoxPosEffectBol = false;
		this.BlackBand.gameObject.SetActive(true);
		this.tm = 0f;
		this.LKlastSelectedItemID = 0;
		PackLeftWndComponent component = this.leftWnd.GetComponent<PackLeftWndComponent>();
		if (this.proxy.packItems.Count > 0 && this.proxy.packItems.Values != null)
		{
			this.AddpackItemDatas(PackageWndComponent.ButtonState.GEM_ITEMS);
			int selectedIndex = 0;
			int listedIndex = 0;
			foreach (PlayerBagProxy.PackItem current in this.packItemDatas)
			{
				if (current.serverInfo.count > 0u)
				{
					if (current.serverInfo.tid == this.lastSelectedItemID)
					{
						selectedIndex = listedIndex;
					}
					listedIndex++;
				}
			}
			this.BuildItemByWrap();
			if (this.packItemDatas.size > 0)
			{
				component.ShowPackItemInfo(this.packItemDatas[selectedIndex]);
				this.lastSelectedItemID = this.packItemDatas[selectedIndex].serverInfo.tid;
				return;
			}
			component.ShowNoItemInfo(PackageWndComponent.ButtonState.GEM_ITEMS);
			return;
		}
		else
		{
			this.AddpackItemDatas(PackageWndComponent.ButtonState.GEM_ITEMS);
			this.BuildItemByWrap();
			component.ShowNoItemInfo(PackageWndComponent.ButtonState.GEM_ITEMS);
			return;
		}
	}

	/// <summary>
	/// Horse tab; same flow as ShowPackItem with HORSE_ITEMS as the filter.
	/// </summary>
	private void ShowHorseItems()
	{
		PackageWndComponent.buttonState = PackageWndComponent.ButtonState.HORSE_ITEMS;
		this.AddPanelBoxPosEffectBol = false;
		this.BlackBand.gameObject.SetActive(true);
		this.tm = 0f;
		this.LKlastSelectedItemID = 0;
		PackLeftWndComponent component = this.leftWnd.GetComponent<PackLeftWndComponent>();
		if (this.proxy.packItems.Count > 0 && this.proxy.packItems.Values != null)
		{
			this.AddpackItemDatas(PackageWndComponent.ButtonState.HORSE_ITEMS);
			int selectedIndex = 0;
			int listedIndex = 0;
			foreach (PlayerBagProxy.PackItem current in this.packItemDatas)
			{
				if (current.serverInfo.count > 0u)
				{
					if (current.serverInfo.tid == this.lastSelectedItemID)
					{
						selectedIndex = listedIndex;
					}
					listedIndex++;
				}
			}
			this.BuildItemByWrap();
			if (this.packItemDatas.size > 0)
			{
				component.ShowPackItemInfo(this.packItemDatas[selectedIndex]);
				this.lastSelectedItemID = this.packItemDatas[selectedIndex].serverInfo.tid;
				return;
			}
			component.ShowNoItemInfo(PackageWndComponent.ButtonState.HORSE_ITEMS);
			return;
		}
		else
		{
			this.AddpackItemDatas(PackageWndComponent.ButtonState.HORSE_ITEMS);
			this.BuildItemByWrap();
			component.ShowNoItemInfo(PackageWndComponent.ButtonState.HORSE_ITEMS);
			return;
		}
	}

	/// <summary>
	/// Shared bag icon builder. It reuses a BtnIcon child when one exists, as SetPic does. ItemType
	/// 5 loads a gem icon for the tid, and every other type loads an item icon. The stack count is
	/// set, and its label is shown only when showCount is true. The icon keeps the tid so
	/// OnClickPackItem can look the item up.
	/// </summary>
	public static GameObject ShowItemIconInfo(PlayerBagProxy.PackItem item, GameObject parent, int depth, bool showCount = true)
	{
		if (item.clientInfo.ItemType == 5)
		{
			bool gemReused = false;
			GameObject gemIconObject = null;
			Transform gemParentTransform = parent.transform;
			for (int i = 0; i < gemParentTransform.childCount; i++)
			{
				GameObject gemChild = gemParentTransform.GetChild(i).gameObject;
				if (gemChild.name == "BtnIcon")
				{
					gemIconObject = Game.GetResourceManager().GetIconByKey(gemChild, (int)item.serverInfo.tid, IconType.GemIcon, depth, IconSize.Fine);
					gemReused = true;
				}
			}
			if (!gemReused)
			{
				gemIconObject = Game.GetResourceManager().GetIconByKey(gemIconObject, (int)item.serverInfo.tid, IconType.GemIcon, depth, IconSize.Fine);
			}
			gemIconObject.transform.parent = parent.transform;
			gemIconObject.transform.localPosition = new Vector3(0f, 0f, 0f);
			gemIconObject.transform.localScale = Vector3.one;
			gemIconObject.name = "BtnIcon";
			gemIconObject.GetComponent<UIIconManager>().SetIconCount((int)item.serverInfo.count);
			if (showCount)
			{
				gemIconObject.GetComponent<UIIconManager>().quantity.gameObject.SetActive(true);
			}
			else
			{
				gemIconObject.GetComponent<UIIconManager>().quantity.gameObject.SetActive(false);
			}
			gemIconObject.GetComponent<UIIconManager>().tid = (int)item.serverInfo.tid;
			return gemIconObject;
		}
		bool reused = false;
		GameObject iconObject = null;
		Transform parentTransform = parent.transform;
		for (int j = 0; j < parentTransform.childCount; j++)
		{
			GameObject child = parentTransform.GetChild(j).gameObject;
			if (child.name == "BtnIcon")
			{
				iconObject = Game.GetResourceManager().GetIconByKey(child, (int)item.serverInfo.tid, IconType.ItemIcon, depth, IconSize.Fine);
				reused = true;
			}
		}
		if (!reused)
		{
			iconObject = Game.GetResourceManager().GetIconByKey(iconObject, (int)item.serverInfo.tid, IconType.ItemIcon, depth, IconSize.Fine);
		}
		iconObject.transform.parent = parent.transform;
		iconObject.transform.localPosition = new Vector3(0f, 0f, 0f);
		iconObject.transform.localScale = Vector3.one;
		iconObject.name = "BtnIcon";
		iconObject.GetComponent<UIIconManager>().SetIconCount((int)item.serverInfo.count);
		if (showCount)
		{
			iconObject.GetComponent<UIIconManager>().quantity.gameObject.SetActive(true);
		}
		else
		{
			iconObject.GetComponent<UIIconManager>().quantity.gameObject.SetActive(false);
		}
		iconObject.GetComponent<UIIconManager>().tid = (int)item.serverInfo.tid;
		return iconObject;
	}

	/// <summary>
	/// Equip tab; same flow as ShowPackItem with EQUIP_ITEMS as the filter. The grid adds padding
	/// slots for this tab in BuildItemByWrap.
	/// </summary>
	private void ShowEquipItems()
	{
		PackageWndComponent.buttonState = PackageWndComponent.ButtonState.EQUIP_ITEMS;
		this.AddPanelBoxPosEffectBol = false;
		this.BlackBand.gameObject.SetActive(true);
		this.tm = 0f;
		this.LKlastSelectedItemID = 0;
		PackLeftWndComponent component = this.leftWnd.GetComponent<PackLeftWndComponent>();
		if (this.proxy.packItems.Count > 0 && this.proxy.packItems.Values != null)
		{
			this.AddpackItemDatas(PackageWndComponent.ButtonState.EQUIP_ITEMS);
			int selectedIndex = 0;
			int listedIndex = 0;
			foreach (PlayerBagProxy.PackItem current in this.packItemDatas)
			{
				if (current.serverInfo.count > 0u)
				{
					if (current.serverInfo.tid == this.lastSelectedItemID)
					{
						selectedIndex = listedIndex;
					}
					listedIndex++;
				}
			}
			this.BuildItemByWrap();
			if (this.packItemDatas.size > 0)
			{
				component.ShowPackItemInfo(this.packItemDatas[selectedIndex]);
				this.lastSelectedItemID = this.packItemDatas[selectedIndex].serverInfo.tid;
				return;
			}
			component.ShowNoItemInfo(PackageWndComponent.ButtonState.EQUIP_ITEMS);
			return;
		}
		else
		{
			this.AddpackItemDatas(PackageWndComponent.ButtonState.EQUIP_ITEMS);
			this.BuildItemByWrap();
			component.ShowNoItemInfo(PackageWndComponent.ButtonState.EQUIP_ITEMS);
			return;
		}
	}

	/// <summary>
	/// Click on a hero fragment icon. It looks the tid up in heroFragmentItems for the left panel
	/// and stores the list index from the cell label. It redraws the rows so the checked frame
	/// moves.
	/// </summary>
	public void OnClickHeroFragmentItem(GameObject obj)
	{
		Game.GetAudioManager().PlayUIAudio(1001, 0f);
		UIIconManager component = obj.GetComponent<UIIconManager>();
		if (component != null)
		{
			PlayerBagProxy.HeroPackItem item = this.proxy.heroFragmentItems[(uint)component.tid];
			this.leftWnd.GetComponent<PackLeftWndComponent>().ShowHeroItemInfo(item);
			int num = 0;
			int.TryParse(obj.transform.parent.GetComponent<UILabel>().text, out num);
			this.LKlastSelectedItemID = num;
			this.lastSelectedItemID = (uint)component.tid;
			this.wrap.RefreshList();
		}
	}

	/// <summary>
	/// Hero fragment icon builder. It follows the same reuse and count rules as ShowItemIconInfo,
	/// using the hero-fragment icon type.
	/// </summary>
	public static GameObject ShowHeroIconInfo(PlayerBagProxy.HeroPackItem item, GameObject parent, int depth, bool showCount = true)
	{
		bool reused = false;
		GameObject iconObject = null;
		Transform parentTransform = parent.transform;
		for (int i = 0; i < parentTransform.childCount; i++)
		{
			GameObject child = parentTransform.GetChild(i).gameObject;
			if (child.name == "BtnIcon")
			{
				iconObject = Game.GetResourceManager().GetIconByKey(child, (int)item.serverInfo.tid, IconType.HeroDebrisIcon, depth, IconSize.Fine);
				reused = true;
			}
		}
		if (!reused)
		{
			iconObject = Game.GetResourceManager().GetIconByKey(iconObject, (int)item.serverInfo.tid, IconType.HeroDebrisIcon, depth, IconSize.Fine);
		}
		iconObject.transform.parent = parent.transform;
		iconObject.transform.localPosition = Vector3.zero;
		iconObject.transform.localScale = Vector3.one;
		iconObject.name = "BtnIcon";
		iconObject.GetComponent<UIIconManager>().SetIconCount((int)item.serverInfo.count);
		if (showCount)
		{
			iconObject.GetComponent<UIIconManager>().quantity.gameObject.SetActive(true);
		}
		else
		{
			iconObject.GetComponent<UIIconManager>().quantity.gameObject.SetActive(false);
		}
		iconObject.GetComponent<UIIconManager>().tid = (int)item.serverInfo.tid;
		return iconObject;
	}

	/// <summary>
	/// Hero fragment tab. It follows ShowPackItem's flow but reads heroFragmentItems. While looking
	/// for the previous selection it counts only entries with a positive count and a clientInfo.
	/// </summary>
	private void ShowHeroItems()
	{
		PackageWndComponent.buttonState = PackageWndComponent.ButtonState.HERO_ITEMS;
		this.AddPanelBoxPosEffectBol = false;
		this.BlackBand.gameObject.SetActive(true);
		this.tm = 0f;
		this.LKlastSelectedItemID = 0;
		PackLeftWndComponent component = this.leftWnd.GetComponent<PackLeftWndComponent>();
		if (this.proxy.heroFragmentItems.Count > 0 && this.proxy.heroFragmentItems.Values != null)
		{
			this.AddpackItemDatas(PackageWndComponent.ButtonState.HERO_ITEMS);
			int selectedIndex = 0;
			int listedIndex = 0;
			foreach (PlayerBagProxy.HeroPackItem current in this.heroItemDatas)
			{
				if (current.serverInfo.count > 0u && current.clientInfo != null)
				{
					if (current.serverInfo.tid == this.lastSelectedItemID)
					{
						selectedIndex = listedIndex;
					}
					listedIndex++;
				}
			}
			this.BuildHeroByWrap();
			if (this.heroItemDatas.size > 0)
			{
				component.ShowHeroItemInfo(this.heroItemDatas[selectedIndex]);
				this.lastSelectedItemID = this.heroItemDatas[selectedIndex].serverInfo.tid;
				return;
			}
			component.ShowNoItemInfo(PackageWndComponent.ButtonState.HERO_ITEMS);
			return;
		}
		else
		{
			this.AddpackItemDatas(PackageWndComponent.ButtonState.HERO_ITEMS);
			this.BuildHeroByWrap();
			component.ShowNoItemInfo(PackageWndComponent.ButtonState.HERO_ITEMS);
			return;
		}
	}

	/// <summary>
	/// Turns a box-opening reward list into RecyclingProxy goods so a reward tip window can show
	/// them. It clears the old goods first, then copies each tid and count.
	/// PlayerBagProxy.BagBoxBol selects PlayerBagTipWnd or PlayerRecyclingTIPWnd, and the flag is
	/// cleared afterwards so the next opening defaults to the recycling tip.
	/// </summary>
	public void OpenBoxGetGift(List<ErrorCodeWnd.ItemCoinCollectInfo> collects)
	{
		RecyclingProxy recyclingProxy = Facade.Instance.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
		recyclingProxy.mRecyclingGoodsList.Clear();
		recyclingProxy.mRecyclingGoodsTips = Game.GetLanguageByKey("CampWar00000010");
		for (int i = 0; i < collects.Count; i++)
		{
			HeroBaseInfo.RecycleItem recycleItem = new HeroBaseInfo.RecycleItem();
			recycleItem.tid = (int)collects[i].tid;
			recycleItem.count = collects[i].count;
			recyclingProxy.mRecyclingGoodsList.Add(recycleItem);
		}
		if (PlayerBagProxy.BagBoxBol)
		{
			Game.GetUIManager().OpenWnd(PlayerBagTipWnd.NAME, true, false, null, EUILayer.MaxLayer);
		}
		else
		{
			Game.GetUIManager().OpenWnd(PlayerRecyclingTIPWnd.NAME, true, false, null, EUILayer.MaxLayer);
		}
		PlayerBagProxy.BagBoxBol = false;
	}

	/// <summary>
	/// Announces gains in power and stamina since the last snapshot, e.g. snapshot 50 and current
	/// 70 posts the ErrorCode0018 text formatted with 20. The snapshot moves only on a gain, so
	/// after a drop to 40 a later rise to 60 is still measured from 50 and reports 10.
	/// </summary>
	public void RefreshGolds()
	{
		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		PlayerBaseInfo playerBaseInfo = playerProxy.playerBaseInfo;
		if (playerBaseInfo.power - this.mpower > 0)
		{
			Facade.Instance.SendNotification(1114117, string.Format(Game.GetLanguageByKey("ErrorCode0018"), playerBaseInfo.power - this.mpower));
			this.mpower = playerBaseInfo.power;
		}
		if (playerBaseInfo.stamina - this.mstamina > 0)
		{
			Facade.Instance.SendNotification(1114117, string.Format(Game.GetLanguageByKey("ErrorCode0019"), playerBaseInfo.stamina - this.mstamina));
			this.mstamina = playerBaseInfo.stamina;
		}
	}

	/// <summary>
	/// Builds one row for the bag tabs. It follows the same cloning, indexing and fly-in rules as
	/// InitArtifactDataMain, but fills cells through InitItemData, so on the equip tab num includes
	/// the padding slots.
	/// </summary>
	private void InitItemDataMain(GameObject item, int index)
	{
		if (!this.AddPanelBoxPosEffectBol)
		{
			if (index == 4)
			{
				PlayerShopWnd.AddPanelBoxPosEffect(item, new PlayerShopWnd.FlyCallback(this.MoveFin), base.gameObject);
			}
			else
			{
				PlayerShopWnd.AddPanelBoxPosEffect(item);
			}
		}
		if (index == this.wrap.to)
		{
			this.mMainFlyObj = item.transform;
			this.AddPanelBoxPosEffectBol = true;
		}
		List<bool> cloneExists = new List<bool>();
		GameObject template = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").gameObject;
		List<GameObject> cells = new List<GameObject>();
		for (int i = 0; i < this.EachTypeNum - 1; i++)
		{
			cloneExists.Add(false);
		}
		Transform parent = template.transform.parent;
		for (int j = 0; j < parent.childCount; j++)
		{
			GameObject child = parent.GetChild(j).gameObject;
			for (int k = 0; k < this.EachTypeNum; k++)
			{
				if (child.name == "Item" + k)
				{
					cloneExists[k] = true;
					cells.Add(child);
				}
			}
		}
		for (int l = 0; l < cloneExists.Count; l++)
		{
			if (!cloneExists[l])
			{
				GameObject clone = UnityEngine.Object.Instantiate(template) as GameObject;
				clone.transform.parent = template.transform.parent;
				clone.transform.localPosition = new Vector3(template.transform.localPosition.x + (float)((l + 1) * this.EachTypeSpacing), template.transform.localPosition.y, template.transform.localPosition.z);
				clone.transform.localScale = Vector3.one;
				clone.name = "Item" + l;
				cloneExists[l] = true;
				cells.Add(clone);
			}
		}
		index *= this.EachTypeNum;
		this.InitItemData(template, index);
		for (int m = 0; m < cells.Count; m++)
		{
			if (index + m + 1 >= this.num)
			{
				cells[m].SetActive(false);
			}
			else
			{
				cells[m].SetActive(true);
				this.InitItemData(cells[m], index + m + 1);
			}
		}
	}

	/// <summary>
	/// Builds one hero fragment row with the same cloning, indexing and fly-in rules as
	/// InitArtifactDataMain, filling cells through InitHeroData.
	/// </summary>
	private void InitHeroDataMain(GameObject item, int index)
	{
		if (!this.AddPanelBoxPosEffectBol)
		{
			if (index == 4)
			{
				PlayerShopWnd.AddPanelBoxPosEffect(item, new PlayerShopWnd.FlyCallback(this.MoveFin), base.gameObject);
			}
			else
			{
				PlayerShopWnd.AddPanelBoxPosEffect(item);
			}
		}
		if (index == this.wrap.to)
		{
			this.mMainFlyObj = item.transform;
			this.AddPanelBoxPosEffectBol = true;
		}
		List<bool> cloneExists = new List<bool>();
		GameObject template = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").gameObject;
		List<GameObject> cells = new List<GameObject>();
		for (int i = 0; i < this.EachTypeNum - 1; i++)
		{
			cloneExists.Add(false);
		}
		Transform parent = template.transform.parent;
		for (int j = 0; j < parent.childCount; j++)
		{
			GameObject child = parent.GetChild(j).gameObject;
			for (int k = 0; k < this.EachTypeNum; k++)
			{
				if (child.name == "Item" + k)
				{
					cloneExists[k] = true;
					cells.Add(child);
				}
			}
		}
		for (int l = 0; l < cloneExists.Count; l++)
		{
			if (!cloneExists[l])
			{
				GameObject clone = UnityEngine.Object.Instantiate(template) as GameObject;
				clone.transform.parent = template.transform.parent;
				clone.transform.localPosition = new Vector3(template.transform.localPosition.x + (float)((l + 1) * this.EachTypeSpacing), template.transform.localPosition.y, template.transform.localPosition.z);
				clone.transform.localScale = Vector3.one;
				clone.name = "Item" + l;
				cloneExists[l] = true;
				cells.Add(clone);
			}
		}
		index *= this.EachTypeNum;
		this.InitHeroData(template, index);
		for (int m = 0; m < cells.Count; m++)
		{
			if (index + m + 1 >= this.num)
			{
				cells[m].SetActive(false);
			}
			else
			{
				cells[m].SetActive(true);
				this.InitHeroData(cells[m], index + m + 1);
			}
		}
	}

	/// <summary>
	/// Fills one bag cell. On the equip tab the grid treats the first combineType0Count entries as
	/// a group and pads that group to a full row, so later entries start on a new row.
	/// </summary>
	private void InitItemData(GameObject item, int index)
	{
		if (PackageWndComponent.buttonState == PackageWndComponent.ButtonState.EQUIP_ITEMS)
		{
			int combineType0Count = 0;
			for (int i = 0; i < this.packItemDatas.size; i++)
			{
				if (this.packItemDatas[i].clientInfo.CombineType == 0)
				{
					combineType0Count++;
				}
			}
			// Example with 5 per row and 7 entries of CombineType 0, which gives 3 padding slots.
			// Slot indexes 7, 8 and 9 are hidden, and slot 10 becomes data index 10 - 3 = 7. When
			// the count is a multiple of the row size, no padding exists and indexes are used as
			// they are.
			if (index + 1 > combineType0Count && combineType0Count % this.EachTypeNum != 0)
			{
				if (index + 1 <= combineType0Count + (this.EachTypeNum - combineType0Count % this.EachTypeNum))
				{
					item.gameObject.SetActive(false);
					return;
				}
				item.gameObject.SetActive(true);
				index -= this.EachTypeNum - combineType0Count % this.EachTypeNum;
			}
		}
		// The label records the data index after padding is removed, which is what OnClickPackItem
		// parses back as the list index.
		item.GetComponent<UILabel>().text = index.ToString();
		PlayerBagProxy.PackItem packItem = this.packItemDatas[index];
		GameObject iconObject = PackageWndComponent.ShowItemIconInfo(packItem, item, 10, true);
		if (iconObject.GetComponent<UIDragScrollView>() == null)
		{
			iconObject.AddComponent<UIDragScrollView>();
		}
		UIEventListener.Get(iconObject).onClick = new UIEventListener.VoidDelegate(this.OnClickPackItem);
		// Bag selection is matched by tid rather than index, so the checked frame stays on the
		// same item even when sorting or padding moves it.
		if (this.lastSelectedItemID == packItem.serverInfo.tid)
		{
			item.GetComponentInChildren<UIIconManager>().checkedFrame.gameObject.SetActive(true);
		}
		else
		{
			item.GetComponentInChildren<UIIconManager>().checkedFrame.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Fills one hero fragment cell. It writes the list index to the label and binds
	/// OnClickHeroFragmentItem. The cell gets the checked frame when its tid is the selection.
	/// </summary>
	private void InitHeroData(GameObject item, int index)
	{
		item.GetComponent<UILabel>().text = index.ToString();
		PlayerBagProxy.HeroPackItem heroItem = this.heroItemDatas[index];
		GameObject iconObject = PackageWndComponent.ShowHeroIconInfo(heroItem, item, 10, true);
		if (iconObject.GetComponent<UIDragScrollView>() == null)
		{
			iconObject.AddComponent<UIDragScrollView>();
		}
		UIEventListener.Get(iconObject).onClick = new UIEventListener.VoidDelegate(this.OnClickHeroFragmentItem);
		if (this.lastSelectedItemID == heroItem.serverInfo.tid)
		{
			item.GetComponentInChildren<UIIconManager>().checkedFrame.gameObject.SetActive(true);
		}
		else
		{
			item.GetComponentInChildren<UIIconManager>().checkedFrame.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Lays the current bag list into the wrap. On the equip tab num is raised by the padding
	/// InitItemData expects, e.g. 7 CombineType-0 entries at 5 per row add 3 slots. The row count
	/// is then num divided by the row size, rounded up. The row and click callbacks point at the
	/// bag handlers, and Reset(true) starts again from the first row.
	/// </summary>
	private void BuildItemByWrap()
	{
		this.num = this.packItemDatas.size;
		this.EachTypeNum = this.wrap.EachPageNum;
		if (PackageWndComponent.buttonState == PackageWndComponent.ButtonState.EQUIP_ITEMS)
		{
			int combineType0Count = 0;
			for (int i = 0; i < this.num; i++)
			{
				if (this.packItemDatas[i].clientInfo.CombineType == 0)
				{
					combineType0Count++;
				}
			}
			if (combineType0Count % this.EachTypeNum != 0)
			{
				this.num += this.EachTypeNum - combineType0Count % this.EachTypeNum;
			}
		}
		this.EachTypeNum = this.wrap.EachPageNum;
		this.EachTypeSpacing = this.wrap.EachPageSpacing;
		if (this.num % this.EachTypeNum == 0)
		{
			this.wrap.maxNum = this.num / this.EachTypeNum;
		}
		else
		{
			this.wrap.maxNum = (this.num + (this.EachTypeNum - this.num % this.EachTypeNum)) / this.EachTypeNum;
		}
		if (this.num <= this.EachTypeNum && this.num > 0)
		{
			this.wrap.maxNum = 1;
		}
		this.wrap.first = 0f;
		this.wrap.updateItemCallback = new PUIWrapContent.Callback(this.InitItemDataMain);
		this.wrap.clickCallback = new UIEventListener.VoidDelegate(this.OnClickPackItem);
		if (this.wrap.maxNum <= 4)
		{
			this.wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
		}
		else
		{
			this.wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
		}
		this.wrap.Reset(true);
	}

	/// <summary>
	/// Hero version of BuildItemByWrap. It has no padding, and it points the wrap's callbacks at
	/// the hero handlers.
	/// </summary>
	private void BuildHeroByWrap()
	{
		this.num = this.heroItemDatas.size;
		this.EachTypeNum = this.wrap.EachPageNum;
		this.EachTypeSpacing = this.wrap.EachPageSpacing;
		if (this.num % this.EachTypeNum == 0)
		{
			this.wrap.maxNum = this.num / this.EachTypeNum;
		}
		else
		{
			this.wrap.maxNum = (this.num + (this.EachTypeNum - this.num % this.EachTypeNum)) / this.EachTypeNum;
		}
		if (this.num <= this.EachTypeNum && this.num > 0)
		{
			this.wrap.maxNum = 1;
		}
		this.wrap.first = 0f;
		this.wrap.updateItemCallback = new PUIWrapContent.Callback(this.InitHeroDataMain);
		this.wrap.clickCallback = new UIEventListener.VoidDelegate(this.OnClickHeroFragmentItem);
		if (this.wrap.maxNum <= 4)
		{
			this.wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
		}
		else
		{
			this.wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
		}
		this.wrap.Reset(true);
	}

	/// <summary>
	/// Completion callback of the fly-in started on row 4. It rechecks the scroll lock against the
	/// current row count, keeping scrolling off at four rows or fewer.
	/// </summary>
	private void MoveFin()
	{
		if (this.wrap.maxNum <= 4)
		{
			this.wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
		}
		else
		{
			this.wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
		}
	}
}
