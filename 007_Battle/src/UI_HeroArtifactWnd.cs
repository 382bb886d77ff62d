/*
 * Shows a hero's artifact slots and routes slot clicks to the right window. Init rebuilds a
 * wear-position map from the hero's artifacts and sets each slot's add or lock sprite by comparing
 * the player level with the slot's required level. Only after that does SetArtifactItem build or
 * reuse slot icons and pick each slot's click handler, because it reads the add sprite's active
 * state that Init just set. The slot handlers read the 1-based slot number from the clicked
 * object's name. Start wires the inherit and compound buttons when they are assigned.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using bag = PlayerBagProxy;
using store = SanGuo.DB.DBStore;
using pro = PlayerProxy;
using DB = SanGuo.DB;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;

public class UI_HeroArtifactWnd : MonoBehaviour
{
	public GameObject[] itemS;
	public HeroBaseInfo mInfo;
	public GameObject inheritBtn;
	public GameObject compoundBtn;
	/// <summary>
	/// Keyed by wear position, which is 1-based: slot index i in itemS matches key i+1.
	/// </summary>
	private Dictionary<int,ArtifactProxy.EquipBase> equipDic = new Dictionary<int, ArtifactProxy.EquipBase>();
	
	
	void  Start  (){
		if(inheritBtn != null){
			UIEventListener.Get(inheritBtn.gameObject).onClick = MSGOpenArtifactSwitchWnd;
		}
	
		if(compoundBtn != null){
			UIEventListener.Get(compoundBtn.gameObject).onClick = MSGOpenArtifactCompoundWnd;
		}
	}
	void  Update  (){
		
	}
	
	public void Init(HeroBaseInfo info){
		equipDic.Clear();
		mInfo = info;
		PlayerProxy playerProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		foreach(KeyValuePair<ulong,ArtifactProxy.EquipBase> dic in info.artifactBaseDic){
			// If two artifacts share a wear position, the one enumerated later replaces the
			// earlier, so each slot holds one artifact.
			if(equipDic.ContainsKey((int)dic.Value.ServerEquipInfo.dwWearPosition))
				equipDic[(int)dic.Value.ServerEquipInfo.dwWearPosition] = dic.Value;
			else
				equipDic.Add((int)dic.Value.ServerEquipInfo.dwWearPosition,dic.Value);
		}
		
		for(int i = 0;i<itemS.Length;i++){
			UISprite addBtn = PublicFunction.GetComponentByLocalPath <UISprite> (itemS[i].gameObject, "AddSpr");
			UISprite lockBtn = PublicFunction.GetComponentByLocalPath <UISprite> (itemS[i].gameObject, "lock");
			// Slot config is looked up with the 1-based position; when it is null, both sprites
			// keep their current state.
			DB.ArtifactSlot artifactSlot = store.instance.getArtifactSlot(i+1);
			if(artifactSlot != null){
				if(playerProxy.level >= artifactSlot.RequiredLevel){
					addBtn.gameObject.SetActive(true);
					lockBtn.gameObject.SetActive(false);
				}else{
					addBtn.gameObject.SetActive(false);
					lockBtn.gameObject.SetActive(true);
				}
			}
		}
		SetArtifactItem(equipDic);
		
	}
	
	/// <summary>
	/// pos is 1-based, so pos 1 replays the scale tween on itemS[0]'s icon parent.
	/// </summary>
	public void RefreshIcon(int pos){
		Transform iconPar = PublicFunction.GetComponentByLocalPath <Transform> (itemS[pos-1].gameObject, "IconPar");
		if(iconPar.GetComponent<TweenScale>() != null){
			iconPar.GetComponent<TweenScale>().ResetToBeginning();
			iconPar.GetComponent<TweenScale>().PlayForward();
			iconPar.GetComponent<TweenScale>().enabled = true;
		}
	}
	
	private void SetArtifactItem(Dictionary<int,ArtifactProxy.EquipBase> equipDic ){
		
		for(int i = 0;i<itemS.Length;i++){

			Transform iconPar = PublicFunction.GetComponentByLocalPath <Transform> (itemS[i].gameObject, "IconPar");
			UISprite addBtn = PublicFunction.GetComponentByLocalPath <UISprite> (itemS[i].gameObject, "AddSpr");
			
			GameObject icon = null;
			bool buttonFlag = false;
			if(equipDic.ContainsKey(i+1)){
				// A child already named "BtnIcon" is passed to GetIconByKey so the existing icon
				// is reused. When there is none, icon is still null at the second call, so a new
				// one is requested.
				for(int j = 0;j< iconPar.childCount;j++){
					GameObject btnIcon = iconPar.GetChild(j).gameObject;
					if(btnIcon.name.Equals("BtnIcon")){
						icon = Game.GetResourceManager().GetIconByKey(btnIcon, equipDic[i+1].ItemID, IconType.ItemIcon, 10,IconSize.Thick);
						buttonFlag = true;
					}
				}
				
				if(!buttonFlag) {
				    icon = Game.GetResourceManager().GetIconByKey(icon, equipDic[i+1].ItemID, IconType.ItemIcon, 10,IconSize.Thick);
				}
				
				// The rename lets the next refresh find and reuse this icon through the child
				// search above.
				icon.name = "BtnIcon";
				icon.transform.parent = iconPar.transform;
				icon.transform.localScale = Vector3.one*.75f;
				icon.transform.localPosition = Vector3.zero;
				icon.GetComponent<UIIconManager>().SetStar((int)equipDic[i+1].ServerEquipInfo.dwStar);
				icon.GetComponent<UIIconManager>().SetNewHeroLv((int)equipDic[i+1].ServerEquipInfo.dwStrength);
				iconPar.gameObject.SetActive(true);
				icon.GetComponent<BoxCollider>().enabled = false;
				
				UIEventListener.Get(itemS[i]).onClick = MSGOpenArtifactMainWnd;
				addBtn.gameObject.SetActive(false);
				
			}else{
				// An empty slot whose add sprite Init left active is unlocked and opens artifact
				// selection; otherwise it is locked and only shows the level requirement.
				if(addBtn.gameObject.activeSelf){
					iconPar.gameObject.SetActive(false);
					UIEventListener.Get(itemS[i]).onClick = MSGOpenArtifactSelect;
				}else{
					iconPar.gameObject.SetActive(false);
					UIEventListener.Get(itemS[i]).onClick = MSGLockArtifact;
				}
			}
		}
	}
	/**
	 * 打开神器替换界面
	 */
	private void MSGOpenArtifactSwitchWnd(GameObject go){
		Game.GetUIManager().OpenWnd(ArtifactSwitchWnd.NAME, true, false, null, EUILayer.MaxLayer);
	}
	/**
	 * 打开神器合成界面
	 */ 
	private void MSGOpenArtifactCompoundWnd(GameObject go){
		PackageWndComponent.buttonState = PackageWndComponent.ButtonState.ARTIFACT_ITEMS;
		Game.GetUIManager().OpenWnd(PlayerBagWnd.NAME,true,true);
	}
	
	
	private void MSGOpenArtifactSelect(GameObject go){
		// The slot object's name must parse as an int; otherwise int.Parse throws FormatException.
		int pos = int.Parse (go.name);
		// Passes the argument string "heroUid,pos,1,0", e.g. hero uid 42 in slot 3 gives
		// "42,3,1,0".
		Game.GetUIManager ().OpenWnd (SelectArtifactWnd.NAME, true, true, mInfo.heroUid+","+pos + ","+ 1 +","+0);
	}

	
	//解锁
	private void MSGLockArtifact(GameObject go){
		int pos = int.Parse (go.name);
		SanGuo.DB.ArtifactSlot artifactSlot = SanGuo.DB.DBStore.instance.getArtifactSlot(pos);
		// The localized "Artifact00065" text is formatted with the slot's required level and sent
		// as notification 1114117.
		CALNEREN.Patterns.Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Artifact00065", artifactSlot.RequiredLevel));
	}
	
	
	//或者打开英雄神器详细信息
	private void MSGOpenArtifactMainWnd(GameObject go){
		int pos = int.Parse (go.name);
		// Passes "heroUid,pos", e.g. "42,3", to the hero artifact window.
		Game.GetUIManager().OpenWnd(HeroArtifactWnd.NAME ,true,true ,mInfo.heroUid + "," + pos);
	}
	
	
	
}
