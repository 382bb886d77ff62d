/*
 * Runs the single-recruit result window. ShowOne clones a hidden "Item" template, fills in the
 * cost and remaining-count labels for the current mode, and hands the server record to the clone's
 * ShowHeroInfoWnd. Two flags, isevent and isactive, choose between normal, event and active
 * recruiting, which differ in cost, label text and the request sent. The sure button and the back
 * key close the window and return to the main or the limited recruit view. The again button spends
 * diamonds or the free draw, destroys the clone and sends another recruit request. After that, the
 * overload with parameters has to run to rebuild the clone before the parameterless ShowOne can be
 * used.
 */
using UnityEngine;
using SanGuo.Protocol;
using SanGuo.DB;
using CALNEREN.Patterns;


public class ShowOneHeroWndComponent : MonoBehaviour
{
	public GameObject againBtn;
	public GameObject sureBtn;
	public UILabel diaUSE;
	public UILabel purpleTimesLable;
	public UILabel free;
	private GameObject item;
	private GameObject cItem;
	/// <summary>
	/// The last record passed to ShowOne; the parameterless ShowOne shows it again.
	/// </summary>
	NGTRecruitHero oneInfo;
	private HeroRecruitWndComponent recruitComp;
	private bool isevent;
	private bool isactive;
	private string heroname = string.Empty;
	private bool keyCallbackPushed;
	void Start ()
	{
		// Only the again button is wired once here; the sure button is wired again on every
		// ShowOne.
		UIEventListener.Get (againBtn.gameObject).onClick = OnClickAgainBtn;
	}

	public void ShowOne (NGTRecruitHero info, bool isEvent, bool isActive = false, string heroName = "")
	{

		UIEventListener.Get (sureBtn.gameObject).onClick = OnClickSureBtn;
		// Back key acts like the sure button. OnClickSureBtn pops this callback, so it is pushed
		// only once until the next close.
		if (!keyCallbackPushed) {
			Game.Instance ().PushKeyPressedCallBack (delegate{
				OnClickSureBtn (null);
			});
			keyCallbackPushed = true;
		}
		heroname = heroName;
		isactive = isActive;
		isevent = isEvent;
		oneInfo = info;
		// This parent component supplies the costs, the free flag, the replacement items and the
		// sibling windows used below, so one must exist above this object.
		recruitComp = base.gameObject.GetComponentInParent<HeroRecruitWndComponent> ();
		item = PublicFunction.FindChildByNameInTager (base.gameObject, "Item");

		// The clone is only built when absent. Both buttons destroy it, and a destroyed Unity
		// object compares equal to null, so the next call builds a fresh copy from the template.
		if (cItem == null) {
			cItem = NGUITools.AddChild (base.gameObject, item);
			cItem.transform.localPosition = item.transform.localPosition;
			// Rotation and scale come from this window's own transform, not from the template's.
			cItem.transform.localRotation = base.transform.localRotation;
			cItem.transform.localScale = base.transform.localScale;
		}
		
		item.SetActive (false);
		cItem.SetActive (true);
		
		PlayerProxy player = Facade.Instance.RetrieveProxy (PlayerProxy.NAME) as PlayerProxy;
		RefreshDia (player.diamond);
		HandlePurpleTimes ();
		
		Hero hero = DBStore.instance.getHero ((int)info.tid);
		
		GameObject hitem = PublicFunction.FindChildByNameInTager (PublicFunction.FindChildByNameInTager (cItem, "modle"), "model");
		// The hero model details are filled in only for active recruits.
		if (hitem != null && isactive) {
			hitem.GetComponent<HeroModelInfo> ().ShowHeroModelInfo (hero, false, info.status, -1);
		}

		//加载音效资源执行播放
		Game.GetAudioManager().PlayUIAudio(700008, 0);

		ShowOne ();
	}

	public void ShowOne ()
	{
		// Needs cItem. After the again button sets it to null, only the overload with parameters
		// rebuilds it.
		cItem.GetComponent<ShowHeroInfoWnd> ().ShowHeroInfo (oneInfo, true, isevent, recruitComp);
		if(isactive){
			cItem.GetComponent<ShowHeroInfoWnd>().ShowLight();
		}
	}

	public void OnClickSureBtn (GameObject obj)
	{
		// Popping the callback and clearing the flag lets the next ShowOne push the back-key
		// callback exactly once again.
		Game.Instance ().PopKeyPressedCallBack ();
		keyCallbackPushed = false;

		//加载音效资源执行播放
		Game.GetAudioManager().PlayUIAudio(700007, 0);

		base.gameObject.SetActive (false);
		DestroyImmediate (cItem);
		// A non-active recruit asks the server for fresh recruit info and returns to the main
		// view. An active recruit reopens the limited window and refreshes its diamond and count
		// labels.
		if (!isactive) {
			HeroRecruitProxy.SendReqGetRecruitInfo ();
			recruitComp.oneTenShare.SetActive (false);
			recruitComp.main.SetActive (true);
		} else {
			recruitComp.oneTenShare.SetActive (false);
			recruitComp.limitRecruitWnd.SetActive (true);
			recruitComp.limitRecruitWnd.GetComponentInParent<LimitRecruitWndComponent> ().RefreshDia ();
			recruitComp.limitRecruitWnd.GetComponentInParent<LimitRecruitWndComponent> ().RefreshPurpleTimes ();
		}
		// Frees the assets left by the destroyed clone.
		Resources.UnloadUnusedAssets ();
		System.GC.Collect ();
	}

	public void OnClickAgainBtn (GameObject obj)
	{
		PlayerProxy player = Facade.Instance.RetrieveProxy (PlayerProxy.NAME) as PlayerProxy;
		// Active without event falls through to the normal branches. Each paid branch checks
		// diamonds against its cost, destroys the clone, records the spend, then sends the
		// request. The window and its back-key callback stay in place.
		if (isevent && !isactive) {
			if (player.diamond >= recruitComp.m_oneUseEv) {

				DestroyImmediate (cItem);
				cItem = null;

				PlayerProxy playerPro = Facade.Instance.RetrieveProxy (PlayerProxy.NAME) as PlayerProxy;
				playerPro.SetDiamondUse (PlayerProxy.DiamondUse.LIMIT_ONE_RECRUIT, 1, recruitComp.m_oneUseEv);

				HeroRecruitProxy.SendReqEventRecruit(0);
			} else {
				//加载音效资源执行播放
				Game.GetAudioManager().PlayUIAudio(1002, 0);

				// Not enough diamonds: shows a confirmation, and HandleTwoSure runs if it is
				// accepted.
				ErrorCodeWnd.OpenSecondaryConfirmation (Game.GetLanguageByKey ("RecruitCode00000011"), HandleTwoSure);
			}
		} else if (isactive && isevent) {
			if (player.diamond >= recruitComp.m_oneUseAc) {

				DestroyImmediate (cItem);
				cItem = null;

				PlayerProxy playerPro = Facade.Instance.RetrieveProxy (PlayerProxy.NAME) as PlayerProxy;
				playerPro.SetDiamondUse (PlayerProxy.DiamondUse.ACTIVE_ONE_RECRUIT, 1, recruitComp.m_oneUseAc);

				HeroRecruitProxy.SendReqActiveRecruit (0);
			} else {
				//加载音效资源执行播放
				Game.GetAudioManager().PlayUIAudio(1002, 0);

				ErrorCodeWnd.OpenSecondaryConfirmation (Game.GetLanguageByKey ("RecruitCode00000011"), HandleTwoSure);
			}
		} else if (!recruitComp.isFree) {
			if (player.diamond >= recruitComp.m_oneUse) {
				
				DestroyImmediate (cItem);
				cItem = null;

				PlayerProxy playerPro = Facade.Instance.RetrieveProxy (PlayerProxy.NAME) as PlayerProxy;
				playerPro.SetDiamondUse (PlayerProxy.DiamondUse.ONE_RECRUIT, 1, recruitComp.m_oneUse);

				HeroRecruitProxy.SendReqRecruit(0);
			} else {
				//加载音效资源执行播放
				Game.GetAudioManager().PlayUIAudio(1002, 0);

				ErrorCodeWnd.OpenSecondaryConfirmation (Game.GetLanguageByKey ("RecruitCode00000011"), HandleTwoSure);
			}
		} else {
			// Free draw: uses up the free flag and restarts the countdown from the Value of
			// recruit base row 1; int.Parse throws if that value is not an integer.
			recruitComp.isFree = false;
			RecruitBase coolTime = DBStore.instance.getRecruitBase(1);
			recruitComp.countDown = int.Parse(coolTime.Value);

			DestroyImmediate (cItem);
			cItem = null;

			HeroRecruitProxy.SendReqRecruit(0);
		}
		Resources.UnloadUnusedAssets ();
		System.GC.Collect ();
	}

	public void HandleTwoSure ()
	{
		// Sets the recharge flag and opens the VIP window at the top layer only when the diamond
		// check for 1 returns true.
		if (ErrorCodeWnd.PlayerInfoCheck (PlayerProxy.RoleAttrType.RA_DIAMOND, 1, false)) {
			VIPProxy.mPanelRechargeSign = true;
			Game.GetUIManager().OpenWnd(PlayerVIPWnd.NAME, true, true, null, EUILayer.MaxLayer);
		}
	}

   
	private void HandlePurpleTimes ()
	{
		HeroRecruitProxy proxy = Facade.Instance.RetrieveProxy (HeroRecruitProxy.NAME) as HeroRecruitProxy;
		// A count of 1 uses its own text key with no number. Any case with isactive set shows
		// activePurpleTime together with the hero name.
		if (isevent && !isactive) {
			if (proxy.purpleTime == 1) {
				purpleTimesLable.text = Game.GetLanguageByKey ("RecruitUI00000017");
			} else {
				purpleTimesLable.text = string.Format (Game.GetLanguageByKey ("RecruitUI00000016"), proxy.purpleTime.ToString ());
			}
		} else if (!isevent && !isactive) {
			if (proxy.purpleTime == 1) {
				purpleTimesLable.text = Game.GetLanguageByKey ("RecruitUI00000012");
			} else {
				purpleTimesLable.text = string.Format (Game.GetLanguageByKey ("RecruitUI00000002"), proxy.purpleTime.ToString ());
			}
		} else {
			if (proxy.activePurpleTime == 1) {
				purpleTimesLable.text = string.Format (Game.GetLanguageByKey ("ActiveRecruit1000013"), heroname);
			} else {
				purpleTimesLable.text = string.Format (Game.GetLanguageByKey ("ActiveRecruit1000007"), proxy.activePurpleTime.ToString (), heroname);
			}
		}
	}

	public void RefreshDia (int diamond)
	{
		// Cost labels use [ffdb00] when affordable and red otherwise; for example, 250 diamonds
		// against a cost of 280 gives "[b][ff0000]280".
		if (isevent && !isactive) {
			if (diamond >= recruitComp.m_oneUseEv) {
				diaUSE.text = "[b][ffdb00]" + recruitComp.m_oneUseEv.ToString ();
			} else {
				diaUSE.text = "[b][ff0000]" + recruitComp.m_oneUseEv.ToString ();
			}
			// isactive is false in this branch, so the event replacement item is passed with its
			// bag count and true.
			if (!isactive) {
				recruitComp.changePeplaceState (diaUSE, recruitComp.oneEvReplaceItemID, recruitComp.GetBagNum (recruitComp.oneEvReplaceItemID), true);
			} else {
				recruitComp.changePeplaceState (diaUSE, recruitComp.oneEvReplaceItemID, 0, true);
			}
			
		} else if (isactive && isevent) {
			if (diamond >= recruitComp.m_oneUseAc) {
				diaUSE.text = "[b][ffdb00]" + recruitComp.m_oneUseAc.ToString ();
			} else {
				diaUSE.text = "[b][ff0000]" + recruitComp.m_oneUseAc.ToString ();
			}
			// isactive is true in this branch, so the event replacement item is passed with a
			// count of 0.
			if (!isactive) {
				recruitComp.changePeplaceState (diaUSE, recruitComp.oneReplaceItemID, recruitComp.GetBagNum (recruitComp.oneReplaceItemID), false);
			} else {
				recruitComp.changePeplaceState (diaUSE, recruitComp.oneEvReplaceItemID, 0, true);
			}
		} else {
			if (diamond >= recruitComp.m_oneUse) {
				diaUSE.text = "[b][ffdb00]" + recruitComp.m_oneUse.ToString ();
			} else {
				diaUSE.text = "[b][ff0000]" + recruitComp.m_oneUse.ToString ();
			} 
			// This branch covers normal mode and active without event; the non-active case passes
			// the normal replacement item's bag count and false.
			if (!isactive) {
				recruitComp.changePeplaceState (diaUSE, recruitComp.oneReplaceItemID, recruitComp.GetBagNum (recruitComp.oneReplaceItemID), false);
			} else {
				recruitComp.changePeplaceState (diaUSE, recruitComp.oneEvReplaceItemID, 0, true);
			}
		}
	}
}
