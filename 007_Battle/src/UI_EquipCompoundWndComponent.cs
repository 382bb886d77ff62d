/*
 * Hosts the compound window and routes calls to its two panels. EquipClick shows UI_EquipProperty
 * for a mount equipment and hides UI_EquipCompose, and BagClick hands a bag item to the compose
 * panel. After a craft, SeverItemCompound refreshes the property panel and starts the compose
 * animation. Clicking BG closes the window through the UI manager.
 */
using System.Collections.Generic;
using UnityEngine;
using SanGuo.DB;
using CALNEREN.Patterns;

public class UI_EquipCompoundWndComponent : MonoBehaviour {
	[HideInInspector]
	public MountBaseInfo.MountEquipData mdata;
	private int index;
	public UI_EquipCompose equipCompose;
	public UI_EquipProperty equipProperty;
	public GameObject BG;
	/// <summary>
	/// Init replaces this with the registered proxy; until then, BagEquipContain reads the instance
	/// created here.
	/// </summary>
	PlayerBagProxy playerBagProxy = new PlayerBagProxy();

	List<int> tidList = new List<int>();


	// Use this for initialization
	void Start () {

		UIEventListener.Get(BG).onClick = MSGClose;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void  Init(){
		playerBagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
		tidList = new List<int>();
	}
	/// <summary>
	/// 带属性的坐骑材料;III类
	/// </summary>
	/// <param name="data">Data.</param>
	public void EquipClick(MountBaseInfo.MountEquipData data){
		mdata = data;
		equipProperty.SetMountEquip (data);
		equipCompose.gameObject.SetActive(false);
		equipProperty.gameObject.SetActive(true);
	}
	/// <summary>
	/// 背包过来的无属性坐骑材料合！.
	/// </summary>
	/// <param name="tid">装备TID</param>
	/// <param name="data">没有 使用 null</param>
	public void BagClick(int tid,MountBaseInfo.MountEquipData data)
	{
		equipCompose.SetComposeItem(tid,data);
	}
	//背包 是否有装备
	bool BagEquipContain(int tid,int count){
		bool bol = false;
		bol = playerBagProxy.GetItemCountByID (tid) >= count;
		return bol;
	}
	void EquipmentItem(int tid){

	}
	void EquipmentLeverErr(int tid){

	}
	//是否满足合成条件
	bool WhetherCompound(int tid,int count)
	{
		bool bol = false;
		CommonDefine define = new CommonDefine();
		bol = define.MountEquipContent (tid, count);
		return bol;
	}

	public void SeverItemCompound(){
		equipProperty.SeverEquipCompound ();//刷新
		equipCompose.StartMove ();//开启动画
	}
	/// <summary>
	/// Refreshes the property panel, and redraws the compose panel's materials only while that
	/// panel is active.
	/// </summary>
	public void RefreshGetItem()
	{
		equipProperty.SeverEquipCompound ();//刷新
		if(equipCompose.gameObject.activeSelf){
			equipCompose.RefreshMaterial ();
		}
	}
	//合成的  一层   二层  三层  材料 ！
	void MSGClickMaterial(GameObject go)
	{
		int tid = 0;
		int.TryParse (go.name, out tid);
		// Records the clicked id parsed from the object name; a name that is not a number records
		// 0.
		tidList.Add (tid);
	}
	void MSGClickItem(GameObject go)
	{
		int tid = 0;
		int.TryParse (go.name, out tid);
		int index = tidList.IndexOf (tid);
	}

	void ShowMaterial(int tid){
		Item item = DBStore.instance.getItem (tid);
		if(item.CombineRequire.Count != 0)
		{
		}

	}

	void MSGClose(GameObject go)
	{
		Game.GetUIManager().CloseWnd(EquipCompoundWnd.NAME, false);
	}
}
