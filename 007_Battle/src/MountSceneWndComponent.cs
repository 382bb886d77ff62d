/*
 * Runs the mount screen. It pushes a MountBaseInfo into the centre and right sub-panels, wires
 * button and back-key callbacks, and answers clicks by playing UI sounds, posting tip
 * notifications, or handing work to the inlay, upgrade, preview and bag windows. The owning window
 * calls SetMountData first and then one of the Refresh* methods as server responses arrive. Each
 * of these stores the info and the cached mountTid that later click handlers read. Re-registration
 * through AddEventList assigns onClick with "=", so repeated calls replace click handlers rather
 * than stacking them.
 */
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.DB;

public class MountSceneWndComponent : MonoBehaviour {

	public UI_MountCentreWnd	centreWnd;			//中间
	public UI_MountProperty		propertyWnd;		//属性
	public UI_MountRightWnd		rightWnd;			//右边
	public UI_MountEquipInlayWnd	inlayWnd;		//镶嵌
	public UI_MountEquipUpgrade		upgradeWnd;		//装备升级

	public GameObject			mainWnd;
	public UI_MountPreviewWnd	previewWnd;
	public Transform			model;
	public GameObject			close;
	public GameObject			operation;
	public GameObject			upgrade;
	public GameObject			replace;
	public GameObject			returnBtn;
	public GameObject			previewBtn;
	public GameObject			mountEquipBtn;
	public GameObject			BG;
	public UILabel				name;
	public Transform			star;
	public GameObject			explainBtn;			//说明按钮
	public GameObject 			explainObj;			//说明界面
	public GameObject 			explainClose;		//说明界面关闭按钮

	/// <summary>
	/// mountTid is overwritten by SetMountData and by the Refresh* methods that take info; equipTid
	/// and pos are only passed through to the upgrade and inlay windows.
	/// </summary>
	int							equipTid;
	int							mountTid;
	int							skinId;
	int							pos;
	
	
	/// <summary>
	/// Starts as a fresh instance rather than null. It is replaced by reference whenever new info
	/// arrives and is read by ChangeSkin and ShowPreview.
	/// </summary>
	MountBaseInfo				mountInfo = new MountBaseInfo();

	public GameObject feedObj;
	/// <summary>
	/// While this is true, OnPressMount leaves the feed button at its pressed scale when the finger
	/// is released.
	/// </summary>
	bool isFeed=false;

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}
	
	/// <summary>
	/// 初始化坐骑信息.
	/// </summary>
	/// <param name="info">坐骑基本信息.</param>
	public void SetMountData(MountBaseInfo info)
	{
		// Cache before the sub-panels and handlers run, so every handler registered by
		// AddEventList below reads the new mount's tid.
		mountInfo = info;
		mountTid = info.tid;
		centreWnd.MountCentreData (info);
		rightWnd.SetMountRightData (info);
		AddEventList ();
	}

	//添加坐骑可操作事件
	private void AddEventList()
	{
		RegisterMountFeedEvent();													//注册喂养事件
		RegisterCloseEvent ();														//注册关闭按钮
		RegisterPreviewEvent ();													//注册预览按钮
		RegisterBGEvent ();															//注册遮罩按钮
		RegisterMountEquip ();														//注册托管按钮

		RegisterExplainEvent();														//说明按钮事件
	}

	//装备物品事件
	private void RegisterMountEquipItemEvent()
	{
		// All six slot widgets share one handler; MSGMountEquipItem tells them apart by the pos of
		// the UI_MountEquipItem on the clicked object.
		UIEventListener.Get (centreWnd.equip_1.gameObject).onClick = MSGMountEquipItem;
		UIEventListener.Get (centreWnd.equip_2.gameObject).onClick = MSGMountEquipItem;
		UIEventListener.Get (centreWnd.equip_3.gameObject).onClick = MSGMountEquipItem;
		UIEventListener.Get (centreWnd.equip_4.gameObject).onClick = MSGMountEquipItem;
		UIEventListener.Get (centreWnd.equip_5.gameObject).onClick = MSGMountEquipItem;
		UIEventListener.Get (centreWnd.equip_6.gameObject).onClick = MSGMountEquipItem;
	}
	//点击坐骑物品事件
	private void MSGMountEquipItem(GameObject go)
	{
		// Scans every bag entry whose type is mount equipment, using the bag key as the equipment
		// table id, and sets isMatch when an entry's slot equals the clicked slot's pos. The loop
		// does not stop at the first hit, so the flag only means at least one piece fits.
		bool isMatch = false;

		PlayerBagProxy playerBagProxy = (PlayerBagProxy)Facade.Instance.RetrieveProxy (PlayerBagProxy.NAME);
		//点击背包里装备物品，检测是否符合属七部位
		foreach (KeyValuePair<uint, PlayerBagProxy.PackItem> kvp in playerBagProxy.packItems) {
			if(kvp.Value.clientInfo.ItemType == ConstDefine.PackItemType.MountEquip)
			{
				MountsEquip equip = DBStore.instance.getMountsEquip((int)kvp.Key);
				if( equip.slot == go.GetComponent<UI_MountEquipItem>().pos ) {
					
					isMatch = true;
				}
			}
		}

		// Locked slot: show the unlock tip, play sound 1002 and stop. Each case passes a number
		// one higher than pos plus that slot's name key, e.g. pos 3 sends "4" and
		// MountsUI00000025. A pos outside 1 to 6 plays the sound with no tip.
		if (go.GetComponent<UI_MountEquipItem> ().lockBl) {
			switch (go.GetComponent<UI_MountEquipItem> ().pos) {
			case 1:
				Facade.Instance.SendNotification (NotifySubject.UI_TIPS_OPEN_TIP, Game.GetLanguageByKey ("MountsUI00000020", "2", Game.GetLanguageByKey ("MountsUI00000023")));
				break;
			case 2:
				Facade.Instance.SendNotification (NotifySubject.UI_TIPS_OPEN_TIP, Game.GetLanguageByKey ("MountsUI00000020", "3", Game.GetLanguageByKey ("MountsUI00000024")));
				break;
			case 3:
				Facade.Instance.SendNotification (NotifySubject.UI_TIPS_OPEN_TIP, Game.GetLanguageByKey ("MountsUI00000020", "4", Game.GetLanguageByKey ("MountsUI00000025")));
				break;
			case 4:
				Facade.Instance.SendNotification (NotifySubject.UI_TIPS_OPEN_TIP, Game.GetLanguageByKey ("MountsUI00000020", "5", Game.GetLanguageByKey ("MountsUI00000026")));
				break;
			case 5:
				Facade.Instance.SendNotification (NotifySubject.UI_TIPS_OPEN_TIP, Game.GetLanguageByKey ("MountsUI00000020", "6", Game.GetLanguageByKey ("MountsUI00000027")));
				break;
			case 6:
				Facade.Instance.SendNotification (NotifySubject.UI_TIPS_OPEN_TIP, Game.GetLanguageByKey ("MountsUI00000020", "7", Game.GetLanguageByKey ("MountsUI00000028")));
				break;
			}

			Game.GetAudioManager().PlayUIAudio(1002,0);
			return;
		} else {
			//镶嵌装备
			if(go.GetComponent<UI_MountEquipItem>().tid != 0)
			{
				// A non-zero tid means the slot is filled, so the click asks the server to unequip
				// that item. An empty slot opens the inlay window only when the bag holds a
				// fitting piece; otherwise it plays 1002 and tips which slot type is missing.
				Game.GetAudioManager().PlayUIAudio(1001,0);
				MountProxy.SendReqUnMount(go.GetComponent<UI_MountEquipItem>().tid);
			}
			else if( isMatch ) {
				Game.GetAudioManager().PlayUIAudio(1001,0);
				// In this branch the slot's tid is always 0, because non-zero tids were handled
				// above.
				inlayWnd.SetMountEquipInlay(mountTid, go.GetComponent<UI_MountEquipItem>().tid, go.GetComponent<UI_MountEquipItem>().pos);
			} else {
				Game.GetAudioManager().PlayUIAudio(1002,0);
				switch(go.GetComponent<UI_MountEquipItem> ().pos) {
				case 1:
					Facade.Instance.SendNotification(NotifySubject.UI_TIPS_OPEN_TIP, Game.GetLanguageByKey("MountsUI00000022", Game.GetLanguageByKey("MountsUI00000023")));
					break;
				case 2:
					Facade.Instance.SendNotification(NotifySubject.UI_TIPS_OPEN_TIP, Game.GetLanguageByKey("MountsUI00000022", Game.GetLanguageByKey("MountsUI00000024")));
					break;
				case 3:
					Facade.Instance.SendNotification(NotifySubject.UI_TIPS_OPEN_TIP, Game.GetLanguageByKey("MountsUI00000022", Game.GetLanguageByKey("MountsUI00000025")));
					break;
				case 4:
					Facade.Instance.SendNotification(NotifySubject.UI_TIPS_OPEN_TIP, Game.GetLanguageByKey("MountsUI00000022", Game.GetLanguageByKey("MountsUI00000026")));
					break;
				case 5:
					Facade.Instance.SendNotification(NotifySubject.UI_TIPS_OPEN_TIP, Game.GetLanguageByKey("MountsUI00000022", Game.GetLanguageByKey("MountsUI00000027")));
					break;
				case 6:
					Facade.Instance.SendNotification(NotifySubject.UI_TIPS_OPEN_TIP, Game.GetLanguageByKey("MountsUI00000022", Game.GetLanguageByKey("MountsUI00000028")));
					break;
				}
			}
		}
	}
	
	//注册坐骑喂养事件
	private void RegisterMountFeedEvent()
	{
		// Click and press are separate delegates on the same listener; the press delegate drives
		// only the scale tween.
		UIEventListener.Get( rightWnd.feedBtn ).onClick = MSGMountFeed;
		UIEventListener.Get (rightWnd.feedBtn).onPress = OnPressMount;
	}
	//点击坐骑喂养事件
	private void MSGMountFeed(GameObject go)
	{
	}
	/// <summary>
	/// 喂养按钮手指动作监听
	/// </summary>
	/// <param name="go">Go.</param>
	/// <param name="isPressed">If set to <c>true</c> is pressed.</param>
	private void OnPressMount(GameObject go, bool isPressed){
		// A press shrinks the button to 0.9 over 0.2 seconds. A release tweens it back to 1 only
		// when isFeed is false.
		if(isPressed){
			
			TweenScale.Begin(rightWnd.feedBtn.gameObject,0.2f,new Vector3(0.9f,0.9f,0.9f));
		}else if(!isFeed){
			
			TweenScale.Begin(rightWnd.feedBtn.gameObject,0.2f, Vector3.one);
		}
	}
	/// <summary>
	/// 打开暴击特效
	/// </summary>
	public void MountCrit(){
		// Restores the feed button to full scale and opacity and re-enables its BoxCollider, so it
		// can be clicked again.
		TweenScale.Begin(rightWnd.feedBtn.gameObject,0.2f,Vector3.one);
		TweenAlpha.Begin(rightWnd.feedBtnSp.gameObject,0.2f,1);
		TweenAlpha.Begin(rightWnd.feedBtnLb.gameObject,0.2f,1);
		rightWnd.feedBtn.GetComponent<BoxCollider>().enabled=true;
	}
	
	//注册坐骑升级事件
	private void RegisterUpgradeMount( )
	{
		UIEventListener.Get (upgrade).onClick = MSGMountUpgrade;
	}
	//打开坐骑升级界面
	private void MSGMountUpgrade( GameObject go ) {
		// Also called with null from the refresh methods to reopen the upgrade panel with the
		// current mountTid and equipTid; the go argument is not read.
		upgradeWnd.SetUpgradeData (mountTid, equipTid);
	}

	//注册关闭按钮事件
	private void RegisterCloseEvent()
	{
		UIEventListener.Get (close).onClick = MSGClose;

		// The back key closes the screen the same way the close button does; MSGClose pops this
		// callback again.
		Game.Instance ().PushKeyPressedCallBack(delegate()
		                                        {
			MSGClose (null);
		}
		);
	}

	/// <summary>
	/// 注册说明按钮
	/// </summary>
	private void RegisterExplainEvent() {
		UIEventListener.Get(explainBtn).onClick = MSGShowExplain;
	}

	/// <summary>
	/// 关闭说明界面
	/// </summary>
	/// <param name="go">Go.</param>
	private void MSGExplainClose(GameObject go) {
		Game.GetAudioManager ().PlayUIAudio (700007, 0);
		explainObj.SetActive (false);
	}

	/// <summary>
	/// 点击说明
	/// </summary>
	/// <param name="go">Go.</param>
	private void MSGShowExplain(GameObject go) {
		Game.GetAudioManager().PlayUIAudio(1001,0);
		// The explain button opens the shared CampInstructionWnd with CampSys.Mount instead of
		// toggling explainObj.
		Game.GetUIManager().OpenWnd(CampInstructionWnd.NAME, false, true, CampSys.Mount);
	}

	private void MSGClose(GameObject go) {
		
		// Closes MountWnd and resumes the forced guide when its top step has guideID 101103; the
		// null check covers the case of no active forced step. It then pops the key callback
		// pushed in RegisterCloseEvent.
		Game.GetAudioManager().PlayUIAudio(700007,0);
		Game.GetUIManager().CloseWnd(MountWnd.NAME, false);
		
		GuideProxy guideProxy = (GuideProxy)Facade.Instance.RetrieveProxy("GuideProxy");
		if (guideProxy.topForceGuideStep != null && guideProxy.topForceGuideStep.guideID == 101103)
		{
			Facade.Instance.SendNotification(NotifySubject.BEGIN_FORCE_GUIDE);
		}
		
		CloseOperation ();

		Game.Instance ().PopKeyPressedCallBack ();
	}
	
	//关闭幻化预览
	private void RegisterReturnEvent()
	{
	}

	/// <summary>
	/// 更换相应的皮肤
	/// </summary>
	public void ChangeSkin () {
		// Returns from preview to the main panel, hides the feed effect and redraws both panels
		// from the cached mountInfo reference, without receiving new info.
		ClosePreview ();
		CloseOperation ();
		feedObj.gameObject.SetActive(false);
		centreWnd.MountCentreData (mountInfo);
		rightWnd.SetMountRightData (mountInfo);
	}

	//广播刷新
	public void RefreshMountEquip(MountBaseInfo info)
	{
		// Unlike SetMountData, this uses centreWnd.RefreshMountData and leaves the right panel as
		// it is.
		mountInfo = info;
		mountTid = info.tid;
		centreWnd.RefreshMountData (info);
		AddEventList ();
	}
	
	//刷新
	public void RefreshMount(MountBaseInfo info)
	{
		// Redraws both panels but does not re-register any events.
		mountInfo = info;
		mountTid = info.tid;
		rightWnd.SetMountRightData (info);
		centreWnd.RefreshMountData (info);
	}

	//刷新镶嵌
	public void RefreshMountEquipInlay(MountBaseInfo info)
	{
		// Re-syncs the equipment view and then reopens the upgrade panel for the current mount.
		RefreshMountEquip (info);
		MSGMountUpgrade (null);
	}
	
	//刷新强化
	public void RefreshMountEquipUpgrade(MountBaseInfo info)
	{
		mountInfo = info;
		mountTid = info.tid;
		// Only the equipment section of the centre panel is redrawn, from info.mountEquip.
		centreWnd.RefreshMountEquip (info.mountEquip);
		MSGMountUpgrade (null);
		AddEventList ();
	}
	
	//刷新喂养
	public void RefreshMountFeed(MountBaseInfo info)
	{
		
		// Turning feedObj off and then on re-runs its enable logic, so the feed effect restarts
		// even if it was already showing.
		feedObj.gameObject.SetActive(false);
		feedObj.gameObject.SetActive(true);
		// When feedBl is false, the feed button becomes clickable and fully opaque again; when it
		// is true, the button is left as it is.
		if (info.feedBl)
        {
		}
		else
        {
			rightWnd.feedBtn.GetComponent<BoxCollider>().enabled=true;
			rightWnd.feedBtnLb.alpha=1;
			rightWnd.feedBtnSp.alpha=1;
        }
		
		// upgradeBl sets the scope. On a level-up the cache, both panels and the events are
		// refreshed. Otherwise only the right panel is redrawn and mountInfo keeps its previous
		// reference.
		if (info.upgradeBl)	
        {
			mountInfo = info;
			mountTid = info.tid;
			centreWnd.RefreshMountData (info);
			rightWnd.SetMountRightData (info);
			AddEventList ();
		}
		else
        {
			rightWnd.SetMountRightData (info);
        }
	}
	
	//预览
	private void RegisterPreviewEvent()
	{
		UIEventListener.Get (previewBtn).onClick = MSGPreview;
	}
	public void MSGPreview( GameObject go ) {
		Game.GetAudioManager().PlayUIAudio(1001,0);
		// The parameterless overload swaps mainWnd for previewWnd; the bool overload below is a
		// separate layout switch.
		ShowPreview ();
		CloseOperation ();
	}
	
	//替换装备
	private void RegisterReplaceEvent()
	{
		UIEventListener.Get (replace).onClick = MSGReplace;
	}
	private void MSGReplace(GameObject go)
	{
		// Reopens the inlay window with the cached equipTid and pos.
		inlayWnd.SetMountEquipInlay (mountTid, equipTid, pos);
		CloseOperation ();
	}
	
	//遮罩消失
	private void RegisterBGEvent()
	{
		UIEventListener.Get (BG).onClick = MSGBG;
	}
	private void MSGBG(GameObject go)
	{
		CloseOperation();
	}
	
	//托管事件
	private void RegisterMountEquip()
	{
		UIEventListener.Get (mountEquipBtn).onClick = MSGMountEquip;
	}
	/// <summary>
	/// 快捷装备诸侯部件
	/// </summary>
	/// <param name="part">Part.</param>
	public void MSGGuildMountEquip(int part)
	{

		// Slot widgets do not follow the part order: neck maps to equip_5, legs guard to equip_3,
		// feet to equip_6 and fetters to equip_4. Any other part does nothing.
		switch (part) {
		case ConstDefine.PackItemEquipPart.MountHead:
			centreWnd.equip_1.MSGClickMountEquip(null);
			break;
		case ConstDefine.PackItemEquipPart.MountBody:
			centreWnd.equip_2.MSGClickMountEquip(null);
			break;
		case ConstDefine.PackItemEquipPart.MountNeck:
			centreWnd.equip_5.MSGClickMountEquip(null);
			break;
		case ConstDefine.PackItemEquipPart.MountLegsGuard:
			centreWnd.equip_3.MSGClickMountEquip(null);
			break;
		case ConstDefine.PackItemEquipPart.MountFeet:
			centreWnd.equip_6.MSGClickMountEquip(null);
			break;
		case ConstDefine.PackItemEquipPart.MountFetters:
			centreWnd.equip_4.MSGClickMountEquip(null);
			break;
		}
	}

	private void MSGMountEquip(GameObject go)
	{
		Game.GetAudioManager().PlayUIAudio(1001,0);
		// Sets the bag's static tab state before opening, so the bag opens on mount items.
		PackageWndComponent.buttonState = PackageWndComponent.ButtonState.HORSE_ITEMS;
		Game.GetUIManager().OpenWnd(PlayerBagWnd.NAME, true, true);
	}
	
	/// <summary>
	/// 坐骑预览
	/// </summary>
	private void ShowPreview( ) {
		mainWnd.SetActive (false);
		previewWnd.gameObject.SetActive (true);
		// The preview shows the current skin from mountInfo.NSkin, cast to int.
		previewWnd.SetMountPreviewData ((int)mountInfo.NSkin);
	}
	
	private void ClosePreview( ) {
		mainWnd.SetActive (true);
		previewWnd.gameObject.SetActive (false);
	}
	
	/// <summary>
	/// 显示预览
	/// </summary>
	/// <param name="bl">If set to <c>true</c> bl.</param>
	private void ShowPreview(bool bl)
	{
		// true switches to the next-tier layout: slots 1 to 4, the right panel, the preview button
		// and the close button are hidden, and the name and return button are shown. The stars
		// then come from the upgrade target, with fixed offsets for name, model and stars. false
		// restores the normal layout.
		centreWnd.equip_1.gameObject.SetActive (!bl);
		centreWnd.equip_2.gameObject.SetActive (!bl);
		centreWnd.equip_3.gameObject.SetActive (!bl);
		centreWnd.equip_4.gameObject.SetActive (!bl);
		
		rightWnd.gameObject.SetActive (!bl);
		name.gameObject.SetActive (bl);
		
		previewBtn.gameObject.SetActive (!bl);
		returnBtn.gameObject.SetActive (bl);
		close.gameObject.SetActive (!bl);
		
		if (bl) {
			centreWnd.ShowStar (DBStore.instance.getMounts (DBStore.instance.getMounts (mountTid).UpgradeID).Star);
			CalculateMountProperty ();
			name.transform.localPosition = new Vector3(150, 178, 0);
			model.transform.localPosition = new Vector3(100, -53, 0);
			star.localPosition = new Vector3(115, 220, 0);
		} else {
			centreWnd.ShowStar (DBStore.instance.getMounts (mountTid).Star);
			name.transform.localPosition = new Vector3(0, 178, 0);
			model.transform.localPosition = new Vector3(0, 0, 0);
			star.localPosition = new Vector3(-23, 220, 0);
		}
	}

	/// <summary>
	/// 计算下一阶坐骑属性
	/// </summary>
	private void CalculateMountProperty()
	{
		MountProxy mountProxy = (MountProxy)Facade.Instance.RetrieveProxy (MountProxy.NAME);
		// The Dictionary copy constructor is used so the proxy's own maps are not modified.
		Dictionary<CommonDefine.HeroProperty, int> equipProperty = new Dictionary<CommonDefine.HeroProperty, int> (mountProxy.mountBaseInfo.MountEquipPeoperty);
		Dictionary<CommonDefine.HeroProperty, int> mountProperty = new Dictionary<CommonDefine.HeroProperty, int> (mountProxy.mountBaseInfo.MountProperty);
		Dictionary<CommonDefine.HeroProperty, int> allProperty = new Dictionary<CommonDefine.HeroProperty, int> (mountProxy.mountBaseInfo.AllMountProperty);

		// Removes the current mount's own values from the totals. Example: total attack 500 with
		// mount attack 200 leaves 300.
		foreach (KeyValuePair<CommonDefine.HeroProperty, int> kvp in mountProperty) {
			allProperty[kvp.Key] -= kvp.Value;
		}
		mountProperty.Clear ();

		// Adds the next tier's Power entries, inserting keys that were missing. Example: a
		// next-tier attack of 260 turns 300 into 560.
		Mounts nextMount = DBStore.instance.getMounts (DBStore.instance.getMounts (mountTid).UpgradeID);
		for (int i = 0; i < nextMount.Power.Count; i++) {
			CommonDefine.HeroProperty key = (CommonDefine.HeroProperty)nextMount.Power[i].id;
			mountProperty.Add (key, nextMount.Power[i].count);
			if (allProperty.ContainsKey (key)) {
				allProperty[key] += nextMount.Power[i].count;
			} else {
				allProperty.Add (key, nextMount.Power[i].count);
			}
		}
		// Combat power of the projected totals, computed by CommonDefine.ComputeFight.
		int fight = CommonDefine.ComputeFight (allProperty);
	}
	
	
	//关闭可操作模型
	private void CloseOperation()
	{

	}
}
