/*
 * Drives the main city's bottom navigation bar and its collapsible side menu. Awake pairs each
 * system type with its button, and builds navBtnList and levelLimit in the same index order, so
 * index i names both a button and the record whose Value is its unlock level. ShowNavUpdate lays
 * the unlocked buttons out from right to left. On later calls it hands newly unlocked buttons to
 * BtnAni for slide and pop-in animations. IsBoundBtn toggles the side menu with position tweens
 * and an arrow rotation, and turns button colliders off while it runs; the isNavOpen and
 * MoveSign1bol flags carry state between these calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SanGuo.DB;
using CALNEREN.Patterns;

public class BottomNavigationComponent : MonoBehaviour {
	public UIButton boundBtn;
	public UIButton heroBtn;
	public UIButton skillBtn;
	public UIButton equipBtn;
	public UIButton emBattleBtn;
	public UIButton bagButton;
	public UIButton taskBtn;
	public UIButton relicsBtn;
	public UISprite navbg;

	public UISprite arrowsSpr;

	/// <summary>
	/// Indices unlocked during the current HandleNavigation call; cleared at its start and merged
	/// into navOpenList once they are animated.
	/// </summary>
	private List<int> newNavopenlist = new List<int>(); //新开启的按钮标识
	/// <summary>
	/// Indices into navBtnList, kept sorted after each merge; an empty list tells HandleNavigation
	/// it is doing the first layout.
	/// </summary>
	public List<int> navOpenList = new List<int>(); //开启了的按钮标识
	public List<UIButton> navBtnList = new List<UIButton>();
	public List<int> navCloseList = new List<int>(); //没开启的按钮标识
	/// <summary>
	/// Entry i holds the unlock level for navBtnList[i], so both lists must keep the same order and
	/// length.
	/// </summary>
	List<RoleBase> levelLimit = new List<RoleBase>();

	/// <summary>
	/// Maps each system type to the button that carries its notice dot; it is null until Awake
	/// runs, which NoticeSpriteUpdate checks for.
	/// </summary>
	private Dictionary<UpdateSytemType, GameObject> upSysDic;
	/// <summary>
	/// Static, so every instance shares it and each Awake replaces it; it records which notice dots
	/// are showing so a closing menu can sum them onto the bound button.
	/// </summary>
	private static Dictionary<UpdateSytemType, bool> isSprite;

	/// <summary>
	/// True when the side menu is out; IsBoundBtn reads it to choose the close or open animation,
	/// and MoveSign1 reads it to choose the overshoot direction.
	/// </summary>
	private bool isNavOpen = false;
	private bool isStartRotate = false;

	/// <summary>
	/// Set while the arrow's first rotation tween runs; IsBoundBtn ignores clicks until MoveSign11
	/// clears it.
	/// </summary>
	private bool MoveSign1bol = false;
	/// <summary>
	/// Angle the arrow settles on after its overshoot: 90 when the menu is open, 0 when it is
	/// closed.
	/// </summary>
	private float debes = 0; //箭头转的角度
	private float speed = 1;

	void Awake () {
		upSysDic = new Dictionary<UpdateSytemType,GameObject> ();
		upSysDic.Add (UpdateSytemType.UP_BAG, bagButton.gameObject);
		upSysDic.Add (UpdateSytemType.UP_HERO, heroBtn.gameObject);
		upSysDic.Add (UpdateSytemType.Up_RELICS, relicsBtn.gameObject);
		upSysDic.Add (UpdateSytemType.UP_SKILL, skillBtn.gameObject);
		upSysDic.Add (UpdateSytemType.UP_EQUIP, equipBtn.gameObject);
		upSysDic.Add (UpdateSytemType.UP_EMBATTLE, emBattleBtn.gameObject);
		upSysDic.Add (UpdateSytemType.UP_BOUND, boundBtn.gameObject);
		upSysDic.Add (UpdateSytemType.UP_TASK, taskBtn.gameObject);

		isSprite = new Dictionary<UpdateSytemType, bool>() {
			{UpdateSytemType.UP_TASK,false},{UpdateSytemType.UP_BAG,false},{UpdateSytemType.UP_HERO,false},{UpdateSytemType.UP_SKILL,false},
			{UpdateSytemType.UP_EQUIP, false},{UpdateSytemType.UP_EMBATTLE, false},{UpdateSytemType.Up_RELICS, false}
		};
		// The order here fixes each button's index and must match levelLimit below; the bound and
		// relics buttons are handled separately.
		navBtnList = new List<UIButton>() { taskBtn,bagButton,emBattleBtn,skillBtn,equipBtn,heroBtn };


		// Records are added in navBtnList order, so task and bag both read record 71.
		RoleBase taskRoleBase = DBStore.instance.getRoleBase(71);
		levelLimit.Add(taskRoleBase);
		RoleBase mxBase = DBStore.instance.getRoleBase(71);
		levelLimit.Add(mxBase);
		RoleBase bbBase = DBStore.instance.getRoleBase(74);
		levelLimit.Add(bbBase);
		RoleBase yjBase = DBStore.instance.getRoleBase(72);
		levelLimit.Add(yjBase);
		RoleBase wqBase = DBStore.instance.getRoleBase(73);
		levelLimit.Add(wqBase);
		RoleBase yxBase = DBStore.instance.getRoleBase(70);
		levelLimit.Add(yxBase);
	}
	void Start() {
		UIEventListener.Get(heroBtn.gameObject).onClick = ShowHeroWnd;
		UIEventListener.Get(skillBtn.gameObject).onClick = ShowSkillWnd;
		UIEventListener.Get(equipBtn.gameObject).onClick = ShowEquipWnd;
		UIEventListener.Get(emBattleBtn.gameObject).onClick = ShowEmbattleWnd;
		UIEventListener.Get(bagButton.gameObject).onClick = ShowBagWnd;
		UIEventListener.Get(taskBtn.gameObject).onClick = OpenTask;
		UIEventListener.Get(relicsBtn.gameObject).onClick = OpenRelics;
		UIEventListener.Get(boundBtn.gameObject).onClick = IsBoundBtn;//"右侧按钮的监听"
	}
	/// <summary>
	/// When isShow is false, runs one toggle of the side menu. Whether that opens or closes it
	/// depends on isNavOpen at that moment, so calling it after ShowNavUpdate, which sets the flag
	/// true, closes the menu.
	/// </summary>
	public void Init(bool isShow) { //只让主城执行这个操作
		if (isShow == false) {
			GameObject itemBtn = PublicFunction.FindChildByNameInTager (boundBtn.gameObject, "BottonRightMenu");
			IsBoundBtn(boundBtn.gameObject);
		}
	}
	/// <summary>
	/// 进入主城-隐藏的大按钮除英雄按钮出来 等级不够不做展示
	/// </summary>
	public void ShowNavUpdate(int level) {
		// Layout runs first; the flag is then set so the next bound-button click plays the closing
		// animation.
		HandleNavigation(level);
		isNavOpen = true;
	}
	/// <summary>
	/// Shows the child named Sprite under the mapped button when count is non-zero, hides it at
	/// zero, and records the state in isSprite; an unmapped type or a missing child changes
	/// nothing.
	/// </summary>
	public void NoticeSpriteUpdate(UpdateSytemType type, int count) {
		GameObject u = null;
		if (upSysDic!=null) {
			upSysDic.TryGetValue(type,out u);
		}
		if( u != null ) {
			GameObject sprite = PublicFunction.FindChildByNameInTager(u,"Sprite");
			if( count != 0 ) {
				if( sprite != null ) {
					sprite.SetActive(true);
					// Indexer assignment also adds a type that is missing from the initial table,
					// such as UP_BOUND.
					isSprite[type] = true;
				}
			} else if( count == 0 && sprite != null ) {
				sprite.SetActive(false);
				isSprite[type] = false;
			}
		}
	}
	/// <summary>
	/// Handles three cases: the first call, calls while some buttons are still locked, and calls
	/// once all are unlocked. Slot i sits at x = (4 - i) * 90 + 14, so slot 0 is at 374 and slot 5
	/// at -76, filling from right to left.
	/// </summary>
	private void HandleNavigation(int level) {
		int space = 90;
		newNavopenlist.Clear ();
		int m_level = 0;
		// A failed parse leaves m_level at 0, which shows the relics button at any level.
		int.TryParse (DBStore.instance.getCampBase (150).Value, out m_level);
		//首次进入膜拜开启处理
		GameObject posObje = PublicFunction.FindChildByNameInTager (boundBtn.gameObject, "BottonMenu");
		if (posObje == null) {
			return;
		}
		if (m_level <= level) {
			posObje.transform.localPosition = new Vector3 (-457f, 269f, 0f);
			relicsBtn.gameObject.SetActive (true);
		} else {
			posObje.transform.localPosition = new Vector3 (-457f, 75f, 0f);
			relicsBtn.gameObject.SetActive (false);
		}
		//先开启的
		if (navOpenList.Count == 0) {
			navCloseList.Clear ();
			for(int i=0;i<levelLimit.Count;i++) {
				//如果按钮等级限制小于当前等级，开启该按钮
				int l = 0;
				int.TryParse(levelLimit[i].Value,out l);
				if(level>= l)
				{
					navOpenList.Add(i);
				}
				else{
					navCloseList.Add(i);
				}
			}
			//最初要隐藏的
			for(int i=0;i<navCloseList.Count;i++) {
				NGUITools.SetActive(navBtnList[navCloseList[i]].gameObject,false);
			}
			//最初要显示的
			for (int i=0;i<navOpenList.Count;i++) {
				NGUITools.SetActive(navBtnList[navOpenList[i]].gameObject,true);
				navBtnList[navOpenList[i]].gameObject.GetComponent<Transform>().localPosition = new Vector3((4-i)*space+14,-270,0);
			}
			// Background width is 90 per open button plus 50; for example, three open buttons give
			// 320.
			navbg.GetComponent<UISprite>().SetRect(0, -305, navOpenList.Count*space +50, 73);
			navbg.transform.localPosition = new Vector3 (468 ,-305,0);
		} else if (navOpenList.Count < navBtnList.Count) { //开启应该开启的
			for (int i=0;i<navCloseList.Count;i++) { //要隐藏的
				NGUITools.SetActive(navBtnList[navCloseList[i]].gameObject,false);
			}
			for (int i=0;i<navOpenList.Count;i++) { //要显示的
				NGUITools.SetActive(navBtnList[navOpenList[i]].gameObject,true);
				navBtnList[navOpenList[i]].gameObject.GetComponent<Transform>().localPosition = new Vector3((4-i)*space+14,-270,0);
			}
			navbg.GetComponent<UISprite>().SetRect(0, -305, navOpenList.Count*space +50, 73);
			navbg.transform.localPosition = new Vector3 (468 ,-305,0);
			for(int i=0;i<levelLimit.Count;i++) { //升级开启的变量
				int l = 0;
				int.TryParse(levelLimit[i].Value,out l);
				if(level>= l)
				{
					if(!navOpenList.Contains(i))
					{
						newNavopenlist.Add(i);
					}
				}
			}
			//播放动画
			if(newNavopenlist.Count !=0)
			{
				// BtnAni runs before the merge because it uses navOpenList.Contains to tell old
				// buttons from new ones; merging first would make every button look old.
				BtnAni btnAttackTxtEft = new BtnAni ();
				btnAttackTxtEft.ShowInsertBtnAni (newNavopenlist,navOpenList,navBtnList);
				navbg.GetComponent<UISprite>().SetRect(0, -305, (navOpenList.Count+newNavopenlist.Count) *space +50, 73);
				navbg.transform.localPosition = new Vector3 (468 ,-305,0);
				navOpenList.AddRange(newNavopenlist);
				navOpenList.Sort();
			}
		} else { //开启完毕
			for (int i=0;i<navOpenList.Count;i++) { //要显示的
				if(navBtnList[navOpenList[i]] != null)
				{
					
					NGUITools.SetActive(navBtnList[navOpenList[i]].gameObject,true);
					navBtnList[navOpenList[i]].gameObject.GetComponent<Transform>().localPosition = new Vector3((4-i)*space+14,-270,0);
				}
			}
		}
	}


	/// <summary>
	/// 右上下角按钮伸缩
	/// </summary>
	public void IsBoundBtn(GameObject obj) {
		int m_level = 0;
		int.TryParse (DBStore.instance.getCampBase (150).Value, out m_level);
		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy (PlayerProxy.NAME) as PlayerProxy;
		if (!MoveSign1bol) {
			GameObject posObje = PublicFunction.FindChildByNameInTager (boundBtn.gameObject, "BottonRightMenu");
			GameObject posObje1 = PublicFunction.FindChildByNameInTager (boundBtn.gameObject, "BottonMenu");
			if (posObje1 == null) {
				return;
			}
			isStartRotate = true;
			Game.GetAudioManager().PlayUIAudio(1001, 0);
			if (isNavOpen) { //关闭时的动画
				// The arrow heads for 0; because isNavOpen is still true here, MoveSign1
				// overshoots to -30 first.
				MoveSign1(0);
				TweenPosition tweenPosition = posObje.GetComponent<TweenPosition> ();
				if (tweenPosition != null) {
					Destroy (tweenPosition);
				}
				tweenPosition = posObje.gameObject.AddComponent<TweenPosition> ();
				tweenPosition.from = new Vector3 (-457, 269, 0);
				tweenPosition.to = new Vector3 (153, 269, 0);
				tweenPosition.duration = 0.5f;
				tweenPosition.ignoreTimeScale = false;
				// Slope 0 at time 0 and 2 at time 1 make the slide start slowly and speed up
				// toward its end.
				Keyframe[] anim = new Keyframe[2];
				anim [0] = new Keyframe (0, 0);  //在时间为0时变化为0
				anim [0].inTangent = 0;          //左切线
				anim [0].outTangent = 0;         //右切线
				anim [1] = new Keyframe (1, 1);  //在时间为1时变化为1
				anim [1].inTangent = 2;          //左切线  左切线越大则动画开始速度越快，可以大于1
				anim [1].outTangent = 2;         //右切线  右切线越大则动画结束速度月快，可以大于1
				tweenPosition.animationCurve = new AnimationCurve (anim);

				// BottonMenu moves only when the relics level is met, which matches
				// HandleNavigation placing it at y 269 in that case.
				if (m_level <= playerProxy.level) {
					TweenPosition tweenPosition1 = posObje1.GetComponent<TweenPosition> ();
					if (tweenPosition1 != null) {
						Destroy (tweenPosition1);
					}
					tweenPosition1 = posObje1.gameObject.AddComponent<TweenPosition> ();
					tweenPosition1.from = new Vector3 (-457, 269, 0);
					tweenPosition1.to = new Vector3 (-457, 75, 0);
					tweenPosition1.duration = 0.5f;
					tweenPosition1.ignoreTimeScale = false;
					Keyframe[] anim1 = new Keyframe[2];
					anim1 [0] = new Keyframe (0, 0);  //在时间为0时变化为0
					anim1 [0].inTangent = 0;          //左切线
					anim1 [0].outTangent = 0;         //右切线
					anim1 [1] = new Keyframe (1, 1);  //在时间为1时变化为1
					anim1 [1].inTangent = 2;          //左切线  左切线越大则动画开始速度越快，可以大于1
					anim1 [1].outTangent = 2;         //右切线  右切线越大则动画结束速度月快，可以大于1
					tweenPosition1.animationCurve = new AnimationCurve (anim1);
				}

				// No finish callback is attached on this path, so the colliders stay off while the
				// menu is closed.
				isBtnEnabled (false);
				// The collider is 100 wide while the menu is closed and 75 while it is open.
				boundBtn.GetComponent<BoxCollider> ().size = new Vector3 (100, 106, 0);
				// Counts the dots that are showing and puts the total on the bound button, so a
				// hidden menu still signals pending notices.
				int n = 0;
				foreach (bool value in isSprite.Values) {
					if (value) {
						n++;
					}
				}
				NoticeSpriteUpdate (UpdateSytemType.UP_BOUND, n);
				isNavOpen = false;
			} else { //开启时的动画
				// The arrow heads for 90 and overshoots to 120, because isNavOpen is still false
				// here.
				MoveSign1(90);
				TweenPosition tweenPosition = posObje.GetComponent<TweenPosition> ();

				if (tweenPosition != null) {
					Destroy (tweenPosition);
				}
				tweenPosition = posObje.gameObject.AddComponent<TweenPosition> ();
				tweenPosition.from = new Vector3 (153, 269, 0);
				tweenPosition.to = new Vector3 (-457, 269, 0);
				tweenPosition.duration = 0.5f;
				tweenPosition.ignoreTimeScale = false;
				// Here the start slope is 2 and the end slope is 0, so the slide starts fast and
				// eases to a stop.
				Keyframe[] anim = new Keyframe[2];
				anim [0] = new Keyframe (0, 0);  //在时间为0时变化为0
				anim [0].inTangent = 2;          //左切线
				anim [0].outTangent = 2;         //右切线
				anim [1] = new Keyframe (1, 1);  //在时间为1时变化为1
				anim [1].inTangent = 0;          //左切线  左切线越大则动画开始速度越快，可以大于1
				anim [1].outTangent = 0;         //右切线  右切线越大则动画结束速度月快，可以大于1
				tweenPosition.animationCurve = new AnimationCurve (anim);
				if (m_level <= playerProxy.level) {
					TweenPosition tweenPosition1 = posObje1.GetComponent<TweenPosition> ();
					if (tweenPosition1 != null) {
						Destroy (tweenPosition1);
					}
					tweenPosition1 = posObje1.gameObject.AddComponent<TweenPosition> ();
					tweenPosition1.from = new Vector3 (-457, 75, 0);
					tweenPosition1.to = new Vector3 (-457, 269, 0);
					tweenPosition1.duration = 0.5f;
					tweenPosition1.ignoreTimeScale = false;
					Keyframe[] anim1 = new Keyframe[2];
					anim1 [0] = new Keyframe (0, 0);  //在时间为0时变化为0
					anim1 [0].inTangent = 0;          //左切线
					anim1 [0].outTangent = 0;         //右切线
					anim1 [1] = new Keyframe (1, 1);  //在时间为1时变化为1
					anim1 [1].inTangent = 2;          //左切线  左切线越大则动画开始速度越快，可以大于1
					anim1 [1].outTangent = 2;         //右切线  右切线越大则动画结束速度月快，可以大于1
					tweenPosition1.animationCurve = new AnimationCurve (anim1);
				}

				isBtnEnabled (false); //添加伸缩动画比较耗时  在这时间不让点击按钮

				// The delegate is resolved by method name when the tween finishes, so renaming
				// BtnEnabled stops the colliders from being turned back on.
				List<EventDelegate> delList = new List<EventDelegate>();
				EventDelegate del = new EventDelegate();
				del.methodName = "BtnEnabled";
				del.target = base.gameObject.GetComponent<BottomNavigationComponent> ();
				delList.Add(del);

				tweenPosition.onFinished = delList;
				boundBtn.GetComponent<BoxCollider> ().size = new Vector3 (75, 106, 0);
				// Clears the bound button's dot while the individual dots are visible.
				NoticeSpriteUpdate (UpdateSytemType.UP_BOUND, 0);
				isNavOpen = true;
			}
		}
	}

	/// <summary>
	/// Covers the seven navigation buttons, including relics, but not the bound button, so the
	/// toggle itself stays clickable.
	/// </summary>
	void isBtnEnabled(bool enabled) {
		heroBtn.collider.enabled = enabled;
		skillBtn.collider.enabled = enabled;
		equipBtn.collider.enabled = enabled;
		emBattleBtn.collider.enabled = enabled;
		bagButton.collider.enabled = enabled;
		taskBtn.collider.enabled = enabled;
		relicsBtn.collider.enabled = enabled;
	}
	
	//on complete tween position calls this
	void BtnEnabled() {
		heroBtn.collider.enabled = true;
		skillBtn.collider.enabled = true;
		equipBtn.collider.enabled = true;
		emBattleBtn.collider.enabled = true;
		bagButton.collider.enabled = true;
		taskBtn.collider.enabled = true;
		relicsBtn.collider.enabled = true;
	}

	/// <summary>
	/// First stage of the arrow animation: it rotates from the current z angle to 30 degrees past
	/// the target in 0.5 s, then chains MoveSign11 by name to settle. For example, opening from 0
	/// with deb 90 turns the arrow to 120.
	/// </summary>
	private void MoveSign1(float deb){
		MoveSign1bol = true;
		debes = deb;
		TweenRotation tweenRotation;
		if (arrowsSpr.GetComponent<TweenRotation>() == null) {
			tweenRotation = arrowsSpr.gameObject.AddComponent<TweenRotation>();
		} else {
			Destroy(arrowsSpr.gameObject.GetComponent<TweenRotation>());
			tweenRotation = arrowsSpr.gameObject.AddComponent<TweenRotation>();
		}

		Keyframe[] anim = new Keyframe[2];
		anim [0] = new Keyframe (0, 0);  //在时间为0时变化为0
		anim [0].inTangent = 0;          //左切线
		anim [0].outTangent = 0;         //右切线
		anim [1] = new Keyframe (1, 1);  //在时间为1时变化为1
		anim [1].inTangent = 2;          //左切线  左切线越大则动画开始速度越快，可以大于1
		anim [1].outTangent = 2;         //右切线  右切线越大则动画结束速度月快，可以大于1
		tweenRotation.animationCurve = new AnimationCurve (anim);

		tweenRotation.from = new Vector3(0, 0,arrowsSpr.transform.localEulerAngles.z);//原来值
		float m_adddeb = 0;
		if (isNavOpen) {
			m_adddeb = debes-30;
		} else {
			m_adddeb = debes+30;
		}
		tweenRotation.to = new Vector3(0, 0, m_adddeb);//设置值
		tweenRotation.duration = 0.5f;
		tweenRotation.ignoreTimeScale = false;

		EventDelegate delegateOne = new EventDelegate();
		delegateOne.target =this;
		delegateOne.methodName = "MoveSign11";
		tweenRotation.onFinished.Add(delegateOne);
	}
	/// <summary>
	/// Second stage: settles from the overshoot to debes in 0.15 s and clears MoveSign1bol, so
	/// bound-button clicks are accepted again.
	/// </summary>
	private void MoveSign11()
	{
		MoveSign1bol = false;
		TweenRotation tweenRotation;
		if (arrowsSpr.GetComponent<TweenRotation>() == null) {
			tweenRotation = arrowsSpr.gameObject.AddComponent<TweenRotation>();
		} else {
			Destroy(arrowsSpr.gameObject.GetComponent<TweenRotation>());
			tweenRotation = arrowsSpr.gameObject.AddComponent<TweenRotation>();
		}
		Keyframe[] anim = new Keyframe[2];
		anim [0] = new Keyframe (0, 0);  //在时间为0时变化为0
		anim [0].inTangent = 2;          //左切线
		anim [0].outTangent = 2;         //右切线
		anim [1] = new Keyframe (1, 1);  //在时间为1时变化为1
		anim [1].inTangent = 0;          //左切线  左切线越大则动画开始速度越快，可以大于1
		anim [1].outTangent = 0;         //右切线  右切线越大则动画结束速度月快，可以大于1
		tweenRotation.animationCurve = new AnimationCurve (anim);

		float m_adddeb = arrowsSpr.transform.localEulerAngles.z;
		// Euler z is reported from 0 to 360, so a -30 overshoot reads as 330; mapping it back to
		// -30 makes the tween turn 30 degrees to 0 instead of 330 degrees the other way.
		if (m_adddeb > 180) {
			m_adddeb -= 360;
		}
		tweenRotation.from = new Vector3(0, 0,m_adddeb);//原来值
		
		tweenRotation.to = new Vector3(0, 0, debes);//设置值
		tweenRotation.duration = 0.15f;
		tweenRotation.ignoreTimeScale = false;
		
		EventDelegate delegateOne = new EventDelegate();
		delegateOne.target =this;
		delegateOne.methodName = "MoveSign111";
		tweenRotation.onFinished.Add(delegateOne);
	}
	/// <summary>
	/// Reached by name when the settle tween finishes; it clears the flag again.
	/// </summary>
	private void MoveSign111()
	{
		MoveSign1bol = false;
	}
	//iTween 右侧按钮下边的边框 小箭头的动画
	void BoundBtnRotate(int angle1, int angle2) {
		Hashtable ui = new Hashtable();
		ui.Add("rotation", new Vector3(0, 0, angle1));
		ui.Add("time", 0.2f);
		ui.Add("oncomplete", "BoundBtnRotateCallback");
		ui.Add("oncompletetarget", base.gameObject);
		ui.Add("oncompleteparams", angle2);
		iTween.RotateTo(arrowsSpr.gameObject, ui);
	}
	
	void BoundBtnRotateCallback(int angle2) {
		Hashtable ui = new Hashtable();
		ui.Add("rotation", new Vector3(0, 0, angle2));
		ui.Add("time", 0.08f);
		iTween.RotateTo(arrowsSpr.gameObject, ui);
	}
	
	/// <summary>
	/// Marks the bag data as not received and requests it before the window opens; the window still
	/// opens when the proxy is missing.
	/// </summary>
	public void ShowBagWnd(GameObject obj) {
		Game.GetAudioManager().PlayUIAudio(700023);
	      PlayerBagProxy proxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
		if (proxy != null)
		{
			proxy.isRecvData = false;
			     proxy.SendReqBagItems();
		}

		Game.GetUIManager().OpenWnd(PlayerBagWnd.NAME);
	}
	
	/// <summary>
	/// Same pattern as the bag: reset the received flag, request role skills for 0, then open the
	/// window.
	/// </summary>
	public void ShowSkillWnd(GameObject obj) {
		Game.GetAudioManager().PlayUIAudio(1001);
		SkillTreeProxy proxy = Facade.Instance.RetrieveProxy(SkillTreeProxy.NAME) as SkillTreeProxy;
		if (proxy != null)
		{
			proxy.isRecvData = false;
           proxy.SendReqRoleSkills(0);
		}
		
		Game.GetUIManager().OpenWnd(SkillTreeWnd.NAME);
	}
	
	public void ShowHeroWnd(GameObject go) {
		Game.GetAudioManager().PlayUIAudio(1001);
		Game.GetUIManager().OpenWnd(AllHeroWnd.NAME);
	}
	
	public void ShowEquipWnd(GameObject go) {
		Game.GetAudioManager().PlayUIAudio(1001);
		Game.GetUIManager().OpenWnd(EquipmentWnd.NAME);
	}
	
	/// <summary>
	/// Sets the static formation type and also passes the same type in the open data.
	/// </summary>
	public void ShowEmbattleWnd(GameObject obj) {
		Game.GetAudioManager().PlayUIAudio(1001);
		EmbattleProxy.mEmbattleType = EmbattleProxy.EmbattleType.kMainFormId;
		
		EmbattleSceneWnd.OpenEmbattleData ebData = new EmbattleSceneWnd.OpenEmbattleData ();
		
		ebData.embattleType = EmbattleProxy.EmbattleType.kMainFormId;
		
		Game.GetUIManager().OpenWnd(EmbattleSceneWnd.NAME,true,true,ebData);
	}
	
	public void OpenTask(GameObject go) {
		Game.GetAudioManager().PlayUIAudio(1001);
		TaskWnd.s_taskType = TaskProxy.TaskType.Task;
		Game.GetUIManager().OpenWnd(TaskWnd.NAME);
	}

	/// <summary>
	/// Sends the relics info request before opening the relics window.
	/// </summary>
	public void OpenRelics(GameObject go) {
		Game.GetAudioManager().PlayUIAudio(1001);
		RelicsProxy.SendReqRelicsInfo();
		Game.GetUIManager().OpenWnd(RelicsWnd.NAME,true,false);
	}

}

/// <summary>
/// Animates newly unlocked buttons into the bar. Old and new indices are merged and sorted, and
/// each index's position in that order is its slot, using the same x formula as HandleNavigation.
/// For example, open [0,1,5] and new [3] give [0,1,3,5]: button 5 slides from x 194 to 104, and
/// button 3 appears at 194.
/// </summary>
public class BtnAni
{
	//调用之前隐藏所有的按钮, 显示开启按钮,开启按钮适当移位.合并两个数组,有序调用滚帘动画,位移动画
	
	//每个按钮之间的间距
	private List<UIButton> navBtnList;
	private int BTN_SPQACE = 90;
	//一颗星出现的开始速度
	private float starScaleTime = 0.4f;
	//一颗星出现总延时
	private float starDelay = 0.4f;
	//一颗星出现缩放的方式
	private iTween.EaseType starScaleEaseType = iTween.EaseType.easeOutElastic;
	List<int> combineList = new List<int>();
	
	
	public BtnAni(){
		
	}
	
	/// <summary>
	/// Expects navOpenList not to contain the new indices yet; any index found there is treated as
	/// already shown and only slides.
	/// </summary>
	public void ShowInsertBtnAni(List<int> newNavopenList,List<int> navOpenList,List<UIButton> navBtnList)
	{
		this.combineList.Clear ();
		this.combineList.AddRange (newNavopenList);
		this.combineList.AddRange (navOpenList);
		this.combineList.Sort ();
		int navOpenListNum = navBtnList.Count - newNavopenList.Count - navOpenList.Count;
		//要先显示出来才能Transform.setLocalPosition
		this.navBtnList = navBtnList;
		for (int i=0;i<combineList.Count;i++)
		{
			if(navOpenList.Contains(combineList[i]))  //contain 是否已经开启过
			{
				for(int j=0;j<navOpenList.Count;j++)
				{
					if(combineList[i].Equals(navOpenList[j])) //显示开启过的是按钮
					{
						NGUITools.SetActive(navBtnList[navOpenList[j]].gameObject,true); 
						//重新定位前面开启的按钮位置 动画
						movetoNum(i,navOpenList[j]);
					}
				}
			}
			else if(newNavopenList.Contains(combineList[i]))
			{
				for(int j=0;j<newNavopenList.Count;j++)
				{
					if(combineList[i].Equals(newNavopenList[j])) //开启当前开启按钮 navOpenList 没包含当前这个按钮但是刚开启
					{
						NGUITools.SetActive(navBtnList[newNavopenList[j]].gameObject,true);  //设置激活
						insertNum(i,newNavopenList[j]); //添加新的按钮出现动画
					}
				}
			}
		}

	}
	
	
	
	//插入按钮的淡入和滚入动画
	private void insertNum(int pos,int num)
	{
		// The button starts at its final slot at near-zero scale. After 0.4 s it fades to full
		// alpha over 0.05 s, then scales to 1 with an elastic ease over 0.4 s.
		navBtnList[num].gameObject.GetComponent<Transform>().localPosition = new Vector3((4-pos)*BTN_SPQACE+14,-270,0);
		navBtnList[num].gameObject.transform.localScale = new Vector3 (0.01f,0.01f,0.01f);
		Hashtable ifad = new Hashtable();
		ifad.Add("alpha", 1f);
		ifad.Add("delay", starDelay);
		
		ifad.Add("time", 0.05f);
		ifad.Add("easetype", iTween.EaseType.linear);
		ifad.Add("islocal", true);
		ifad.Add("loopType", "none");
		iTween.FadeTo(navBtnList[num].gameObject, ifad);
		
		Hashtable ists = new Hashtable();
		ists.Add("scale", Vector3.one);
		ists.Add("delay", starDelay+0.05f);
		ists.Add("time", starScaleTime);
		ists.Add("easetype", starScaleEaseType);
		ists.Add("islocal", true);
		
		ists.Add("loopType", "none");
		iTween.ScaleTo(navBtnList[num].gameObject, ists);
	}
	
	
	
	//移动到某个特定的位置
	private void movetoNum(int pos,int num){
		
		// Moves only x, over 0.2 s (half of starDelay), so old buttons are in place before new
		// ones pop in at 0.4 s.
		Hashtable ists = new Hashtable();
		ists.Add("x",(4-pos)*BTN_SPQACE+14);
		ists.Add("time",starDelay/2);
		ists.Add("islocal", true);
		ists.Add("loopType", "none");
		iTween.MoveTo(navBtnList[num].gameObject, ists);
	}
}
