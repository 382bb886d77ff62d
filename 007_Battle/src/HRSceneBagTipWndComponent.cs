/*
 * Shows a popup of recycled goods taken from RecyclingProxy. The list is built at once in Start
 * when PlayerBagProxy.CampResSign is set, or after a timed box sequence that WhenStar starts and
 * Update drives through the fot timer. InitData clones a template entry for each good, up to 32,
 * fills in its icon, sizes the grid and routes every collider's click to DealClickUIButton.
 * Closing by the back key or by CloseBtn pops the key callback, closes the window and sends each
 * shown item's position and count in an ItemCoinCollect through the ViewShowError notification.
 * mListData and objlist are read by index in the close handlers, so entry i of each must describe
 * the same item.
 */
using UnityEngine;
using System.Collections.Generic;
using SanGuo.DB;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;

public class HRSceneBagTipWndComponent : MonoBehaviour {
	/// <summary>
	/// Sequence timer: 0 means idle, and any positive value makes Update advance it by deltaTime
	/// each frame. WhenStar sets it to 1.5, so boxspr1 shows for 0.5 s, the swap state lasts 0.2 s,
	/// and then the list is built.
	/// </summary>
	private	float	fot = 0;
	public	UISprite	boxspr1;
	public	UISprite	boxspr2;
	public	UISprite	boxspr3;
	public	UISprite	boxspr4;

	public	PUIWrapContent		wrap;
	/// <summary>
	/// Count of entries actually shown, capped at 32. The close handlers loop up to it and index
	/// both mListData and objlist.
	/// </summary>
	public	int		numm;
	protected int EachTypeNum;
    protected int EachTypeSpacing;

	/// <summary>
	/// InitData replaces this with a reference to the proxy's list object, so it is shared with the
	/// proxy rather than copied.
	/// </summary>
	private	List<HeroBaseInfo.RecycleItem> mListData = new List<HeroBaseInfo.RecycleItem>();
	private	List<GameObject> objlist = new List<GameObject>();
	/// <summary>
	/// Created once with the component. The close handlers add one entry per shown item to its
	/// collects and then send it.
	/// </summary>
	private	ErrorCodeWnd.ItemCoinCollect itemCoinCollect = new ErrorCodeWnd.ItemCoinCollect();
	void Start () {
		// DealClickUIButtonAndr pops this back-key handler; CloseBtn pops it as well.
		Game.Instance().PushKeyPressedCallBack(delegate() { DealClickUIButtonAndr();});
		Game.GetAudioManager().PlayUIAudio(700017) ;
		// Skips the timed sequence: the final box state and the list are shown at once. The flag
		// is cleared so this applies to one opening only.
		if(PlayerBagProxy.CampResSign) 
		{
			PublicFunction.GetComponentByLocalPath<Transform>(gameObject,"SpriteBG1").gameObject.SetActive(false);
	       	boxspr1.gameObject.SetActive(false);
	       	boxspr2.gameObject.SetActive(true);
			boxspr3.gameObject.SetActive(false);
			boxspr4.gameObject.SetActive(true);
			wrap.transform.parent.parent.gameObject.SetActive(true);
			InitData();
			// Keeps Update from running the sequence again over the list already built.
			this.fot = 0;
			PlayerBagProxy.CampResSign = false;

		}
		// Hides boxspr4 and moves boxspr2 and PanelShow to x = -180, keeping y and z. The grid is
		// set to 120-unit cells, 5 per line. When both flags are set, this replaces the layout
		// InitData just applied. If the list is built later by Update, InitData overwrites it
		// again.
		if(PlayerBagProxy.CampResSignShow) 
		{
			this.boxspr4.gameObject.SetActive(false);
	

		Transform		Pbody = PublicFunction.GetComponentByLocalPath<Transform>(gameObject,"PanelShow");
		this.boxspr2.transform.localPosition = new Vector3(-180, this.boxspr2.transform.localPosition.y, this.boxspr2.transform.localPosition.z);
		Pbody.localPosition = new Vector3(-180, Pbody.localPosition.y, Pbody.localPosition.z);

			PlayerBagProxy.CampResSignShow = false;

			this.wrap.GetComponent<UIGrid>().cellHeight = 120f;
			this.wrap.GetComponent<UIGrid>().cellWidth = 120f;
			this.wrap.GetComponent<UIGrid>().maxPerLine = 5;
			this.wrap.GetComponent<UIGrid>().Reposition();
		}
	}

	// Update is called once per frame
	void Update () {
		// The phases assume fot starts at 1.5 from WhenStar. A value of 0 skips them entirely.
		if(this.fot > 0) {
			this.fot += Time.deltaTime;

			if(this.fot < 2 ) {
			    // Below 2 s only the spinning boxspr1 is shown.
			    boxspr1.gameObject.SetActive(true);
				boxspr2.gameObject.SetActive(false);
			}
			else if(this.fot < 2.2) {
				// Between 2 and 2.2 s boxspr1 gives way to boxspr2 through boxspr4.
				boxspr1.gameObject.SetActive(false);
				boxspr2.gameObject.SetActive(true);
				boxspr3.gameObject.SetActive(true);
				boxspr4.gameObject.SetActive(true);
			}
			else {
				// From 2.2 s the list panel is revealed and filled. Resetting fot to 0 ends the
				// sequence, so InitData runs once.
				boxspr1.gameObject.SetActive(false);
				boxspr3.gameObject.SetActive(true);
				boxspr4.gameObject.SetActive(true);
				wrap.transform.parent.parent.gameObject.SetActive(true);
				InitData();
				this.fot = 0;
			}




		}
	}

	public	void	WhenStar() {

		// The TweenRotation on boxspr1 must exist, and it spins for the first phase of the timer.
		boxspr1.GetComponent<TweenRotation>().enabled = true;
		// Starting at 1.5 rather than 0 matters, because Update only advances a positive fot.
		this.fot = 1.5f;

	}
	    
	/// <summary>
	/// Orders by ItemColor, looking each tid up in the item table first and then the hero table.
	/// The colour stays 0 when neither entry is non-null. The parameters are swapped, so a comparer
	/// call (x, y) returns colour(y).CompareTo(colour(x)). For example, x colour 5 and y colour 3
	/// give 3.CompareTo(5) = -1, so higher colours sort first.
	/// </summary>
	private int CompareList(HeroBaseInfo.RecycleItem b, HeroBaseInfo.RecycleItem a)
	{

		Dictionary<int, SanGuo.DB.Item> itemdic = new Dictionary<int, SanGuo.DB.Item>();
		Dictionary<int, Hero> heroDic = new Dictionary<int, Hero>();
		itemdic = DBStore.instance.ItemDic();
		heroDic = DBStore.instance.HeroDic();

		int c = 0;
		int d = 0;
		
		if (itemdic[a.tid] != null)
		{
			c = itemdic[a.tid].ItemColor;
		}
		else if (heroDic[a.tid] != null)
		{
			c = heroDic[a.tid].ItemColor;
		}
		if (itemdic[b.tid] != null)
		{
			d = itemdic[b.tid].ItemColor;
        }
		else if (heroDic[b.tid] != null)
		{
			d = heroDic[b.tid].ItemColor;
		}
		
		return c.CompareTo(d);

    }

	public void InitData() {

		// The Tips label shows the proxy's tips text. The close button label falls back to a
		// language key when the proxy gives no text.
		UILabel	label1 = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject,
			 "Tips");

		UILabel	label2 = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject,
			 "PanelShow/CloseBtn/Label");
		RecyclingProxy  proxy = Facade.Instance.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;


		mListData = proxy.mRecyclingGoodsList ;
		label1.text = proxy.mRecyclingGoodsTips;

		if(proxy.mRecyclingGoodsLabelText != null)
			label2.text = proxy.mRecyclingGoodsLabelText;
		else
			label2.text = Game.GetLanguageByKey("CampMineUI00000018");
		// The proxy's one-shot texts are cleared after use, so the next popup falls back to
		// defaults unless they are set again.
		proxy.mRecyclingGoodsLabelText = null;
		proxy.mRecyclingGoodsTips = null;
		numm = mListData.Count;
		objlist.Clear();
		// The template "Item" is a sibling of the wrap under its parent. Each clone is parented to
		// the wrap so the grid can lay it out.
		GameObject Obj = PublicFunction.GetComponentByLocalPath<Transform>(wrap.transform.parent.gameObject, "Item").gameObject; 
		if(numm >= 32)
			numm = 32;

		for (int i = 0; i < numm; i++)
		{	
			GameObject Item = Object.Instantiate(Obj) as GameObject;
			Item.transform.parent = wrap.transform;
			Item.transform.localPosition = new Vector3(0,0,0);
			Item.transform.localScale = Vector3.one;
			// Named by index, so the grid order follows list order.
			Item.name = ""+i;
			Item.SetActive(true);
			objlist.Add(Item);
			InitItemDataMain(Item,i);
	    }
		// Up to 18 entries use 140-unit cells, 6 per line. More entries use 120-unit cells, 8 per
		// line. For example, 20 goods give rows of 8, 8 and 4.
		if(numm <= 18)
		{
			this.wrap.GetComponent<UIGrid>().cellHeight = 140f;
			this.wrap.GetComponent<UIGrid>().cellWidth = 140f;
			this.wrap.GetComponent<UIGrid>().maxPerLine = 6;
		}
		else
		{
			this.wrap.GetComponent<UIGrid>().cellHeight = 120f;
			this.wrap.GetComponent<UIGrid>().cellWidth = 120f;
			this.wrap.GetComponent<UIGrid>().maxPerLine = 8;
		}
			this.wrap.GetComponent<UIGrid>().Reposition();

		// true includes inactive children, so CloseBtn and every icon collider get the handler.
		// Assigning onClick replaces any earlier handler rather than adding to it.
		BoxCollider[] lay = this.gameObject.GetComponentsInChildren<BoxCollider>(true);
		
		foreach (BoxCollider collect in lay)
		{
			UIEventListener listener = UIEventListener.Get(collect.gameObject);
			listener.onClick = DealClickUIButton;
		}

	}

	void	InitItemDataMain(GameObject item,int index)
	{ 
		// Each clone holds an inner "Item" child that carries the label and the Icon node.
		GameObject	innItem = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").gameObject;
		InitItemData(innItem,index); 
    }
		void	InitItemData(GameObject item,int index)
	{ 
		// The inner label shows the entry's index.
		item.GetComponent<UILabel>().text = index.ToString ();
	HeroBaseInfo.RecycleItem	cell =	mListData[index];
	int	Itemtid =	cell.tid;

	GameObject parent = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Icon").gameObject; 
	bool isNotDuplicate = false;
	GameObject OBJItem = null;
	Transform child = parent.transform;
	// An existing "BtnIcon" under Icon is handed to GetIconByKey so it can be reused. Without one,
	// null is passed instead. If several exist, the last one found wins.
	for (int i = 0; i < child.childCount; ++i)
	{
		GameObject kid = child.GetChild(i).gameObject;
		if (kid.name == "BtnIcon")
		{
			OBJItem = Game.GetResourceManager().GetIconByKey(kid, Itemtid, IconType.ItemIcon, 8, IconSize.Fine);
			isNotDuplicate = true;
		}
	}//end of for
	
	if (!isNotDuplicate)
	{
		OBJItem = Game.GetResourceManager().GetIconByKey(OBJItem, Itemtid, IconType.ItemIcon, 8, IconSize.Fine);
	}
	
	// The collider is enabled and the icon is named "BtnIcon" so that DealClickUIButton recognises
	// the click and a later fill finds this icon.
	OBJItem.GetComponent<BoxCollider>().enabled = true;

	OBJItem.transform.parent = parent.transform;
	OBJItem.transform.localPosition= Vector3.zero;
	OBJItem.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
	OBJItem.name = "BtnIcon";
	
	// The count is shown on the icon while its built-in name is hidden.
	OBJItem.GetComponent<UIIconManager>().SetIconCount(cell.count);
	OBJItem.GetComponent<UIIconManager>().ActiveIconName(false);
	
	// A name is set only for tids in the item table; other tids keep whatever name the icon had.
	if (DBStore.instance.ItemDic().ContainsKey(cell.tid))
	{
		OBJItem.GetComponent<UIIconManager>().SetIconName (Game.GetLanguageByKey (DBStore.instance.ItemDic()[cell.tid].ItemName));
	}

    }

	/// <summary>
	/// Back-key path: it does the same work as CloseBtn. Each shown item becomes a type-0 entry at
	/// its world position with scale 0.8. PlayerBagProxy.mCallback is handed to the animation's end
	/// callback and then cleared, so it is passed on only once.
	/// </summary>
	private void DealClickUIButtonAndr()
	{
		Game.Instance().PopKeyPressedCallBack();
		Game.GetAudioManager().PlayUIAudio(1001) ;
		
		Game.GetUIManager().CloseWnd(PlayerBagTipWnd.NAME);
			for (int i = 0; i < numm; i++)
			{
				ErrorCodeWnd.ItemCoinCollectInfo itemCoin = new ErrorCodeWnd.ItemCoinCollectInfo();
				itemCoin.tid = (uint)this.mListData[i].tid;
				itemCoin.type = 0;
				itemCoin.pos = this.objlist[i].transform.position;
				itemCoin.localScale = new Vector3(0.8f, 0.8f, 0.8f);
				itemCoin.count = this.mListData[i].count;
				this.itemCoinCollect.collects.Add(itemCoin);
			}
			itemCoinCollect.playEndCallBack = PlayerBagProxy.mCallback;
			itemCoinCollect.useItemPos = true;
			itemCoinCollect.playItemScale = false;
			itemCoinCollect.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;
			Facade.Instance.SendNotification(CommandList.ViewShowError, itemCoinCollect);   
			PlayerBagProxy.mCallback = null;
			Game.GetAudioManager().PlayUIAudio(700009) ;
    }


	/// <summary>
	/// Dispatches on the clicked object's name. Colliders with other names do nothing.
	/// </summary>
	private void DealClickUIButton(GameObject clickBtn)
	{

		if (clickBtn.name.Equals("CloseBtn"))
		{
			Game.GetAudioManager().PlayUIAudio(1001) ;
			Game.GetUIManager().CloseWnd(PlayerBagTipWnd.NAME);
			Game.Instance().PopKeyPressedCallBack();
			for (int i = 0; i < numm; i++)
	        {
	            ErrorCodeWnd.ItemCoinCollectInfo itemCoin = new ErrorCodeWnd.ItemCoinCollectInfo();
	            itemCoin.tid = (uint)this.mListData[i].tid;
                itemCoin.type = 0;
                itemCoin.pos = this.objlist[i].transform.position;
                itemCoin.localScale = new Vector3(0.8f, 0.8f, 0.8f);
				itemCoin.count = this.mListData[i].count;
				this.itemCoinCollect.collects.Add(itemCoin);
	        }
            itemCoinCollect.playEndCallBack = PlayerBagProxy.mCallback;
            itemCoinCollect.useItemPos = true;
            itemCoinCollect.playItemScale = false;
            itemCoinCollect.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;
			Facade.Instance.SendNotification(CommandList.ViewShowError, itemCoinCollect);   
            PlayerBagProxy.mCallback = null;
			Game.GetAudioManager().PlayUIAudio(700009) ;
		}
		else if(clickBtn.name.Equals("BtnIcon"))
		{
			// The icon's own tid picks the tip. Nothing plays or opens when VIPProxy is not
			// registered.
			int tid = clickBtn.GetComponent<UIIconManager>().tid;
			VIPProxy proxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
			
			if (proxy != null)
			{
				Game.GetAudioManager().PlayUIAudio(1001) ;
				proxy.OpenTipById(tid);
			}
			
		}

	}


}
