/*
 * Fills a player info popup from the chat proxy's mRPGData, and closes it on the back key or on a
 * click on an object named "No". Start registers a back-key callback and sends clicks from every
 * child BoxCollider, inactive ones included, to one handler. InitRPGData writes the name, power
 * and id labels and picks a camp flag sprite from campId. It then hides all six hero slots and
 * shows and fills one slot per hero through SetPic. Both close paths pop the callback pushed in
 * Start before closing PlayerRPGWnd, so the push and the pop stay paired.
 */
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Patterns;

public class HRSceneRPGWndComponent : MonoBehaviour
{

	public bool DebugSign = true;
	/// <summary>
	/// Resolved in the field initializer, so ChatProxy must already be registered with the facade
	/// when this component is created; every read of mRPGData goes through it.
	/// </summary>
	private ChatProxy mProxy = Facade.Instance.RetrieveProxy (ChatProxy.NAME) as ChatProxy;
	
	void Start(){
		Game.Instance().PushKeyPressedCallBack (() => {
			DealClickUIButtonAndr ();
		});

		DebugSign = false;

		// The true argument includes inactive children, so colliders that are hidden now still get
		// the click handler.
		BoxCollider[] allChildBoxcollider = this.gameObject.GetComponentsInChildren<BoxCollider> (true);
		foreach (BoxCollider child in allChildBoxcollider) {
			UIEventListener uiEventLister = UIEventListener.Get (child.gameObject);
			// Assignment replaces any click handler already on each listener rather than adding to
			// it.
			uiEventLister.onClick = DealClickUIButton;
		}
	}

	public void InitRPGData(){
		UILabel mNameText=PublicFunction.GetComponentByLocalPath<UILabel>(base.gameObject, "mBuyText1");
		UILabel mFightingText=PublicFunction.GetComponentByLocalPath<UILabel>(base.gameObject, "mBuyText2");
		UILabel mHeadText=PublicFunction.GetComponentByLocalPath<UILabel>(base.gameObject, "mBuyText3");
		UISprite mSign=PublicFunction.GetComponentByLocalPath<UISprite>(base.gameObject, "mBuyText2/Sign");
		UISprite camp=PublicFunction.GetComponentByLocalPath<UISprite>(base.gameObject, "Camp");
		mNameText.text = string.Format("[b][4BE201]{0}",mProxy.mRPGData.user.name);
		mFightingText.text = string.Format("[b][CC5C00]{0}",mProxy.mRPGData.power);
		// Sets the Sign sprite's x from the power label's drawingDimensions, read after the new
		// text has been assigned.
		mSign.transform.localPosition=new Vector3(mFightingText.drawingDimensions.x,0f,0f);
		mHeadText.text = string.Format ("[b]Id：{0}",mProxy.mRPGData.user.id);
			camp.enabled=true;
			// campId values 1 to 4 each pick a flag sprite; any other value hides the camp sprite.
			if (mProxy.mRPGData.campId == 1) {
				camp.spriteName = "SG_UI_BCAMP_Flag_wei";
			} else if (mProxy.mRPGData.campId == 2) {
				camp.spriteName = "SG_UI_BCAMP_Flag_shu";
			} else if (mProxy.mRPGData.campId == 3) {
				camp.spriteName = "SG_UI_BCAMP_Flag_wu";
			} else if (mProxy.mRPGData.campId == 4) {
				camp.spriteName = "SG_UI_BCAMP_Flag_qun";
			} else {
				camp.enabled=false;
			}
		List<UISprite> objsIcon = new List<UISprite> ();
		// i runs from 1 to 6, matching Icon1..Icon6 and BigBG/Icon1bg..Icon6bg, so objsIcon[0]
		// holds Icon1.
		for (int i = 1; i < 7; i++) {
			PublicFunction.GetComponentByLocalPath<UISprite> (base.gameObject, string.Format("BigBG/Icon{0}bg",i)).enabled=false;
			objsIcon.Add(PublicFunction.GetComponentByLocalPath<UISprite> (base.gameObject, "Icon"+i));
			PublicFunction.GetComponentByLocalPath<UISprite> (base.gameObject, "Icon"+i).gameObject.SetActive(false);
		}
		// heros.Count must not exceed six, the number of slots collected above; hero i goes into
		// objsIcon[i].
		for (int i = 0; i < mProxy.mRPGData.heros.Count; i++) {
			objsIcon[i].gameObject.SetActive(true);
			// Fashion id, star and grade come from ChatApponent keyed by each hero's tid, which
			// must be present there; the icon that SetPic returns then gets the hero's level.
			SetPic (objsIcon[i].gameObject, mProxy.ChatApponent [mProxy.mRPGData.heros[i].tid].dwFashionId, 16,(int) mProxy.mRPGData.user.tetile, mProxy.ChatApponent [mProxy.mRPGData.heros[i].tid].star,mProxy.ChatApponent [mProxy.mRPGData.heros[i].tid].grade).GetComponent<UIIconManager> ().SetNewHeroLv(mProxy.mRPGData.heros[i].level);
		}
	}

	/// <summary>
	/// Reuses a child named BtnIcon if one exists and passes it to GetIconByKey; if none exists, it
	/// passes null. The result is reparented under objs at the origin with unit scale. It is
	/// renamed BtnIcon so the next call finds it, has its collider disabled, and gets the id, tld,
	/// star and grade.
	/// </summary>
	private GameObject SetPic(GameObject objs,uint id,int ph,int tld,int star,int grade){
		bool statu = false;
		GameObject iconobj = null;
		Transform objchild = objs.transform;
		// If several children are named BtnIcon, the result for the last one is kept.
		for (int i = 0; i < objchild.childCount; ++i) {
			GameObject obj = objchild.GetChild (i).gameObject;
			if (obj.name == "BtnIcon") {
				iconobj = Game.GetResourceManager ().GetIconByKey (obj, (int)id, IconType.HeroIcon, ph, IconSize.Fine);
				statu = true;
			}
		}
		if (!statu) {
			iconobj = Game.GetResourceManager().GetIconByKey(iconobj, (int)id, IconType.HeroIcon, ph, IconSize.Fine);
		}
		iconobj.transform.parent = objs.transform;
		iconobj.transform.localPosition = new Vector3 (0, 0,0);
		iconobj.transform.localScale = Vector3.one;
		iconobj.name = "BtnIcon";
		iconobj.GetComponent<BoxCollider> ().enabled=false;
		iconobj.GetComponent<UIIconManager>().SetPlayerIcon((int)id, tld);
		iconobj.GetComponent<UIIconManager> ().SetStar (star);
		iconobj.GetComponent<UIIconManager>().SetNewHeroQuantity(grade);
		return iconobj;
	}

	/// <summary>
	/// Back-key path: pops the callback pushed in Start, plays a sound and closes the window.
	/// </summary>
	void DealClickUIButtonAndr(){
		Game.Instance().PopKeyPressedCallBack();
		Game.GetAudioManager().PlayUIAudio(700007);
		Game.GetUIManager().CloseWnd(PlayerRPGWnd.NAME);
	}

	void DealClickUIButton(GameObject clickBtn)
	{
		// Only the object named No closes the window; clicks on other colliders do nothing.
		if (clickBtn.name.Equals("No")) {
			Game.Instance().PopKeyPressedCallBack();
			Game.GetAudioManager().PlayUIAudio(700007);
			Game.GetUIManager().CloseWnd(PlayerRPGWnd.NAME);
		}
	}
}
