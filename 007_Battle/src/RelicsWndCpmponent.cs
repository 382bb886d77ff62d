/*
 * Runs a relic browser window built on NGUI, showing one relic at a time from a list sorted by
 * ShowOrder, with arrow buttons and a row of position dots. InitRelics must be called first: it
 * resolves the child widgets by path, wires the buttons, builds one dot per relic and shows the
 * relic at currentIndex. CurrentRelics is the central step: it updates the dots, name and icon
 * animation, then shows either the locked panel (story, max values, unlock conditions) or the
 * unlocked panel (strengthen rows, totals, costs, advance costs), filling them from DBStore
 * tables. Button handlers check costs locally and send requests through RelicsProxy's static
 * methods. The public methods RefreshRelics, ShowStrongEff, ShowRelicsEff and ShowActivate redraw
 * state or play effects. The state shared across calls is sortRelicsList, currentIndex, oldIndex
 * and currentRelics.
 */
using UnityEngine;
using System.Collections.Generic;
using SanGuo.DB;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;


public class RelicsWndCpmponent : MonoBehaviour
{

	private UILabel relicsDesc;
	private UILabel unlockDesc;
	private Transform lockValuePar;
	private Transform lockGradeValuePar;
	private UISprite lockValueItem;
	private Transform lockConditionPar;
	private Transform lockConditionItem;
	private Transform relicsStrongPar;
	private UISprite relicsStrongItem;
	private Transform relicsPropertyPar;

	private UISprite relicsPropertyItem;
	private Transform relicsUpgradeObj;
	private Transform relicsGradeObj;

	private Transform relicsGradeWnd;
	private UISprite mainBG;
	private UISprite leftBtn;
	private UISprite rightBtn;
	private UISprite unLockBtn;
	private UISprite closeBtn;
	private UILabel name;
	private UITexture relicsIcon;
	private UITexture nextRelicsIcon;

	private Transform relicsPosPar;
	/// <summary>
	/// One dot per relic, filled by InitRelicsPos in the same order as sortRelicsList, so a dot's
	/// index is the relic's index.
	/// </summary>
	private List<UISprite> relicsPosList = new List<UISprite> ();
	/// <summary>
	/// Hidden template that InitRelicsPos clones for each dot.
	/// </summary>
	private UISprite relicsPos;
	private Transform lockRelicsWnd;
	private Transform unlockRelicsWnd;
	private Transform unlockRelicsPropertyWnd;
	private Transform lockRelicsConditionWnd;
	private Transform relicsEffPar;

	private Transform autoStrengBtn;
	private Transform strengBtn;

	private UISprite explainBtn;

	private UILabel strongMax;
	private UILabel gradeMax;

	private Transform eff1;
	private Transform eff2;

	/// <summary>
	/// Index into sortRelicsList of the relic on screen; it starts at 0 and wraps at both ends in
	/// MSGRight and MSGLeft.
	/// </summary>
	private int currentIndex;
	/// <summary>
	/// Set by CurrentRelics and read by every button handler and fill method, so it must be
	/// assigned before any of them runs.
	/// </summary>
	private RelicsProxy.RelicsData currentRelics;


	/// <summary>
	/// Stays -1 until the first CurrentRelics call. That value makes the icon load directly, and
	/// afterwards MoveRelicsIcon reads it as the index of the relic being left.
	/// </summary>
	private int oldIndex = -1;
	private bool bl = true;

	/// <summary>
	/// Holds a separate list built from the proxy's list, so sorting it does not reorder
	/// RelicsProxy.RelicsList itself.
	/// </summary>
	private List<RelicsProxy.RelicsData> sortRelicsList = new List<RelicsProxy.RelicsData> ();
	// Use this for initialization

	void Start ()
	{
	}
	// Update is called once per frame

	void Update ()
	{

	}

	public void ShowActivate ()
	{
		// Switching eff1 off and back on re-runs whatever it plays on activation. eff2 is hidden
		// now and shown one second later through Invoke, which finds ShowoOpen by its name string.
		eff2.gameObject.SetActive (false);
		eff1.gameObject.SetActive (false);
		eff1.gameObject.SetActive (true);
		Invoke ("ShowoOpen", 1f);
	}


	private void ShowoOpen ()
	{
		eff2.gameObject.SetActive (true);
	}

	/// <summary>
	/// Re-reads and re-sorts the proxy's relics, then redraws the current index with select false.
	/// The dots are not rebuilt, and because oldIndex is already set, the icon is not reloaded
	/// here.
	/// </summary>
	public void RefreshRelics ()
	{
		RelicsProxy relicsProxy = Facade.Instance.RetrieveProxy (RelicsProxy.NAME) as RelicsProxy;
		sortRelicsList = new List<RelicsProxy.RelicsData> (relicsProxy.RelicsList);
		sortRelicsList.Sort (SortRelice);
		CurrentRelics (currentIndex);
	}

	public void ShowRelicsEff ()
	{
		// Closes the advance popup first, then restarts eff1 by toggling it off and on.
		MSGCloseRelicsGradeWnd (null);
		eff1.gameObject.SetActive (false);
		eff1.gameObject.SetActive (true);
	}
	public void InitRelics ()
	{

		// InitObj must run before the two panel initialisers, because they search under
		// lockRelicsWnd, lockRelicsConditionWnd, unlockRelicsWnd and unlockRelicsPropertyWnd,
		// which InitObj resolves.
		InitObj ();

		InitUnLockObj ();

		InitLockObj ();

		SelectRelicsSlide ();

		RelicsProxy relicsProxy = Facade.Instance.RetrieveProxy (RelicsProxy.NAME) as RelicsProxy;
		sortRelicsList = new List<RelicsProxy.RelicsData> (relicsProxy.RelicsList);
		sortRelicsList.Sort (SortRelice);
		// The proxy list needs at least one relic, because CurrentRelics indexes sortRelicsList
		// directly. Each call to InitRelicsPos appends that many dots to relicsPosList.
		InitRelicsPos (sortRelicsList.Count);
		CurrentRelics (currentIndex);

	}

	private int SortRelice (RelicsProxy.RelicsData a, RelicsProxy.RelicsData b)
	{
		// Sorts by ascending ShowOrder. For example, orders 3 and 5 give -2, so the relic with
		// order 3 comes first.
		return a.RelicsDB.ShowOrder - b.RelicsDB.ShowOrder;
	}


	private void SelectRelicsSlide ()
	{
		// Plain assignment replaces any earlier onClick handler, so calling this again does not
		// stack handlers.
		UIEventListener.Get (rightBtn.gameObject).onClick = MSGRight;

		UIEventListener.Get (leftBtn.gameObject).onClick = MSGLeft;
	}

	private void OnDrag (GameObject go, Vector2 delta)
	{
	}

	private void MSGRight (GameObject go)
	{
		// Wraps forward. With 4 relics, index 3 goes back to 0.
		if (currentIndex < sortRelicsList.Count - 1) {
			currentIndex++;
		} else {
			currentIndex = 0;
		}

		CurrentRelics (currentIndex, true);
	}


	private void MSGLeft (GameObject go)
	{
		// Wraps backward. With 4 relics, index 0 goes to 3.
		if (currentIndex > 0) {
			currentIndex--;
		} else {
			currentIndex = sortRelicsList.Count - 1;
		}

		CurrentRelics (currentIndex, true);
	}

	private void CurrentRelics (int index, bool select = false)
	{
		SetRelicsPosSpr (index);

		// Throws if index is outside sortRelicsList, so callers keep it within 0..Count-1.
		RelicsProxy.RelicsData data = sortRelicsList [index];

		currentRelics = data;

		// The "+level" suffix appears only when an upgrade row exists and its level is above 0.
		// For example, level 2 gives "[b]Name +2" (an NGUI bold tag). Otherwise only the localized
		// name is shown.
		if (data.RelicsUpgradeDB != null) {
			if (data.RelicsUpgradeDB.RelicsLevel > 0) {
				name.text = string.Format ("[b]{0} +{1}", data.RelicsDB.RelicsShowName.GetLanguageByKey (),
					data.RelicsUpgradeDB.RelicsLevel);
			} else {
				name.text = data.RelicsDB.RelicsShowName.GetLanguageByKey ();
			}

		} else {
			name.text = data.RelicsDB.RelicsShowName.GetLanguageByKey ();
		}

		// On the first display the icon is set and slides in. Later, only arrow presses (select
		// true) run the cross-fade, so a refresh keeps the icon as it is.
		if (oldIndex == -1) {
			SetRelicsIcon (data.RelicsDB.RelicsAvatar);
			relicsIcon.GetComponent<TweenPosition> ().ResetToBeginning ();
			relicsIcon.GetComponent<TweenPosition> ().PlayForward ();
		} else if (select) {
			MoveRelicsIcon ();
		}

		// The locked and unlocked panels are mutually exclusive. Each pair is toggled together,
		// and only the visible side is filled.
		if (data.IsOpen) {
			lockRelicsWnd.gameObject.SetActive (false);
			lockRelicsConditionWnd.gameObject.SetActive (false);
			unlockRelicsWnd.gameObject.SetActive (true);
			unlockRelicsPropertyWnd.gameObject.SetActive (true);
			InitUnlockRelics (data);
		} else {
			lockRelicsWnd.gameObject.SetActive (true);
			lockRelicsConditionWnd.gameObject.SetActive (true);
			unlockRelicsWnd.gameObject.SetActive (false);
			unlockRelicsPropertyWnd.gameObject.SetActive (false);
			InitLockRelics (data);
		}


		// Updated only after MoveRelicsIcon has used the old value as the previous relic.
		oldIndex = index;


		eff2.gameObject.SetActive (data.IsOpen);

		// Re-enables the strengthen buttons that MSGStreng and MSGAutoStreng disable after sending
		// a request.
		ShowUpgradeBtnA (true);
	}

	private void MoveRelicsIcon ()
	{
		if (IsInvoking ("MoveOverRelicsIcon")) {
			CancelInvoke ("MoveOverRelicsIcon");
		}

		RelicsProxy.RelicsData data = sortRelicsList [currentIndex];

		RelicsProxy.RelicsData oldData = sortRelicsList [oldIndex];

		// The main icon is reset to the relic being left, and SetRelicsIcon also restores its full
		// scale and alpha, so the alpha and scale tweens start from a clean state.
		SetRelicsIcon (oldData.RelicsDB.RelicsAvatar);

		// Stops the slide tween so it does not keep moving the icon while the two icons fade and
		// scale.
		relicsIcon.GetComponent<TweenPosition> ().enabled = false;


		SetNextIcon (data.RelicsDB.RelicsAvatar);
		nextRelicsIcon.gameObject.SetActive (true);

		relicsIcon.GetComponent<TweenAlpha> ().ResetToBeginning ();
		relicsIcon.GetComponent<TweenScale> ().ResetToBeginning ();
		nextRelicsIcon.GetComponent<TweenAlpha> ().ResetToBeginning ();
		nextRelicsIcon.GetComponent<TweenScale> ().ResetToBeginning ();



		relicsIcon.GetComponent<TweenAlpha> ().PlayForward ();
		relicsIcon.GetComponent<TweenScale> ().PlayForward ();

		nextRelicsIcon.GetComponent<TweenAlpha> ().PlayForward ();
		nextRelicsIcon.GetComponent<TweenScale> ().PlayForward ();

		// The next icon's scale tween gets a fresh onFinished list with a single delegate that
		// calls MoveOverRelicsIcon on this component by method name. Assigning a new list replaces
		// the handler from any earlier swipe instead of adding another.
		List<EventDelegate> mMethods = new List<EventDelegate> ();
		EventDelegate temp = new EventDelegate ();
		temp.methodName = "MoveOverRelicsIcon";
		temp.target = this.gameObject.GetComponent<RelicsWndCpmponent> ();	
		mMethods.Add (temp);
		nextRelicsIcon.GetComponent<TweenScale> ().onFinished = mMethods;
	}

	private void MoveOverRelicsIcon ()
	{
		// Reads currentIndex when the tween finishes, not when it started, so after quick repeated
		// presses it lands on the latest relic.
		RelicsProxy.RelicsData data = sortRelicsList [currentIndex];

		nextRelicsIcon.gameObject.SetActive (false);
		SetRelicsIcon (data.RelicsDB.RelicsAvatar);
		relicsIcon.transform.localScale = Vector3.one;
		relicsIcon.alpha = 1; 

		relicsIcon.GetComponent<TweenPosition> ().ResetToBeginning ();
		relicsIcon.GetComponent<TweenPosition> ().PlayForward ();
	}

	private void SetRelicsIcon (string icon)
	{
		// Loads from a Resources folder. An avatar value "abc" becomes the path "Textures/abc". If
		// nothing loads, the previous texture stays.
		string path = "Textures/" + icon;
		Texture2D texture = Resources.Load (path, typeof(Texture2D)) as Texture2D;

		if (texture != null) {
			relicsIcon.mainTexture = texture;
			// Resizes the widget to the texture's native size before the scale is reset to one.
			relicsIcon.MakePixelPerfect ();
			relicsIcon.transform.localScale = Vector3.one;
			relicsIcon.alpha = 1; 

		}
	}

	private void SetNextIcon (string icon)
	{
		// Same lookup as SetRelicsIcon, but scale and alpha are left to the tweens MoveRelicsIcon
		// plays on this icon.
		string path = "Textures/" + icon;
		Texture2D texture = Resources.Load (path, typeof(Texture2D)) as Texture2D;

		if (texture != null) {
			nextRelicsIcon.mainTexture = texture;
			nextRelicsIcon.MakePixelPerfect ();
		}
	}




	private void InitObj ()
	{
		// All paths are relative to this GameObject, so renaming or moving a child in the prefab
		// breaks the lookup.
		lockRelicsWnd = this.gameObject.GetComponentByLocalPath<Transform> ("Activate");
		unlockRelicsWnd = this.gameObject.GetComponentByLocalPath<Transform> ("UnLock");
		unlockRelicsPropertyWnd = this.gameObject.GetComponentByLocalPath<Transform> ("Main/RelicsProperty");
		lockRelicsConditionWnd = this.gameObject.GetComponentByLocalPath<Transform> ("Main/Condition");
		leftBtn = this.gameObject.GetComponentByLocalPath<UISprite> ("Main/LeftBtn");
		rightBtn = this.gameObject.GetComponentByLocalPath<UISprite> ("Main/RightBtn");
		closeBtn = this.gameObject.GetComponentByLocalPath<UISprite> ("BG/Close");
		name = this.gameObject.GetComponentByLocalPath<UILabel> ("Main/Name");

		relicsPosPar = this.gameObject.GetComponentByLocalPath<Transform> ("Main/RelicsPosPar");
		relicsPos = this.gameObject.GetComponentByLocalPath<UISprite> ("Main/RelicsPos");

		relicsIcon = this.gameObject.GetComponentByLocalPath<UITexture> ("BG/Icon");

		nextRelicsIcon = this.gameObject.GetComponentByLocalPath<UITexture> ("BG/NextIcon");

		explainBtn = this.gameObject.GetComponentByLocalPath<UISprite> ("BG/ExplainBtn");

		eff1 = this.gameObject.GetComponentByLocalPath<Transform> ("BG/Eff/RelicsOpenEffect01");
		eff2 = this.gameObject.GetComponentByLocalPath<Transform> ("BG/Eff/RelicsOpenEffect02");

		UIEventListener.Get (explainBtn.gameObject).onClick = MSGExplain;


		UIEventListener.Get (closeBtn.gameObject).onClick = MSGClose;

	}

	private void MSGClose (GameObject go)
	{
		// Closes the whole window through the UI manager, keyed by RelicsWnd.NAME.
		Game.GetUIManager ().CloseWnd (RelicsWnd.NAME);
	}

	private void InitRelicsPos (int num)
	{
		for (int i = 0; i < num; i++) {
			// Setting transform.parent keeps the clone's world scale, so localScale is reset to
			// one to match the grid's space.
			GameObject newRelicsPos = Instantiate (relicsPos.gameObject) as GameObject;
			newRelicsPos.transform.parent = relicsPosPar.transform;
			newRelicsPos.transform.localScale = Vector3.one;
			newRelicsPos.SetActive (true);
			relicsPosList.Add (newRelicsPos.GetComponent<UISprite> ());
		}

		// Lays the new dots out in the grid once, after all of them are added.
		relicsPosPar.GetComponent<UIGrid> ().Reposition ();
	}

	private void SetRelicsPosSpr (int index)
	{
		// Only the dot at index gets the first sprite name and every other dot gets the second. An
		// index outside the list leaves every dot on the second.
		for (int i = 0; i < relicsPosList.Count; i++) {
			if (index == i) {
				relicsPosList [i].spriteName = "SG1_Artifactnew_lv";
			} else {
				relicsPosList [i].spriteName = "SG1_Artifactnew_hui";
			}
		}
	}


	private void MSGExplain (GameObject go)
	{
		// Plays UI sound 1001 and opens CampInstructionWnd, passing CampSys.Relics as its extra
		// argument.
		Game.GetAudioManager ().PlayUIAudio (1001);
		Game.GetUIManager ().OpenWnd (CampInstructionWnd.NAME, false, true, CampSys.Relics);
	}




	/// <summary>
	/// 未开启的神器的控件
	/// </summary>
	private void InitLockObj ()
	{
		// The description, value grids and the value row template live under lockRelicsWnd, while
		// the condition grid, its row template and the unlock button live under
		// lockRelicsConditionWnd.
		relicsDesc = lockRelicsWnd.gameObject.GetComponentByLocalPath<UILabel> ("RelicsDesc");
		unlockDesc = lockRelicsWnd.gameObject.GetComponentByLocalPath<UILabel> ("UnlockDesc");
		lockConditionPar = lockRelicsConditionWnd.gameObject.GetComponentByLocalPath <Transform> ("LockConditionPar");
		lockConditionItem = lockRelicsConditionWnd.gameObject.GetComponentByLocalPath <Transform> ("Item");
		lockValuePar = lockRelicsWnd.gameObject.GetComponentByLocalPath<Transform> ("ValuePar");
		lockGradeValuePar = lockRelicsWnd.gameObject.GetComponentByLocalPath<Transform> ("GradeValuePar");
		lockValueItem = lockRelicsWnd.gameObject.GetComponentByLocalPath<UISprite> ("Item");
		unLockBtn = lockRelicsConditionWnd.gameObject.GetComponentByLocalPath<UISprite> ("UnLockBtn");
	}

	private void InitLockRelics (RelicsProxy.RelicsData data)
	{
		ShowDesc (data.RelicsDB.RelicsStory);

		ShowUnlockDesc (data.RelicsDB.UpgradeReward);

		ShowLockValue (data.RelicsDB.Elements);

		ShowLockGradeValue ();

		ShowLockCondition (data.RelicsDB.RelicsLevel, data.RelicsDB.UnlockType);

		// currentRelics was already set to data by CurrentRelics, so the unlock button's look
		// follows this relic's IsActivate flag.
		SetBtnColor (unLockBtn.gameObject , currentRelics.IsActivate);

		UIEventListener.Get (unLockBtn.gameObject).onClick = MSGUnLock;
	}

	private void ShowDesc (string test)
	{

		relicsDesc.text = test.GetLanguageByKey ();
	}

	private void ShowLockValue (List<int> value)
	{

		// Old rows are detached before Destroy because Destroy only takes effect later in the
		// frame. Without detaching, the following Reposition would still lay out the dying
		// children.
		BetterList<Transform> childList = lockValuePar.GetComponent<UIGrid> ().GetChildList ();



		foreach (Transform tran in childList) {
			tran.parent = null;
			GameObject.Destroy (tran.gameObject);
		}

		lockValuePar.GetComponent<UIGrid> ().Reposition ();

		// Creates one row per id in Elements, in list order. An empty list leaves the grid empty.
		for (int i = 0; i < value.Count; i++) {			
			GameObject targetItem = Instantiate (lockValueItem.gameObject) as GameObject;
			targetItem.gameObject.SetActive (true);
			LockValueItem (targetItem, value [i]);
			targetItem.transform.parent = lockValuePar.transform;
			targetItem.transform.localScale = Vector3.one;
		}


		lockValuePar.GetComponent<UIGrid> ().Reposition ();

	}

	private GameObject LockValueItem (GameObject go, int strID)
	{

		// Looks up the strength row for this type at the relic's LevelMax, so a locked relic shows
		// what each property reaches at the strengthen cap. Only the first TotalValue entry is
		// shown. With no matching row, the template's text stays.
		RelicsStrength relicsStrength = DBStore.instance.getRelicsStrengthbyTypeAndLevel (strID, currentRelics.RelicsDB.LevelMax);

		UILabel name = go.GetComponentByLocalPath<UILabel> ("Name");
		UILabel value = go.GetComponentByLocalPath<UILabel> ("Value");
		if (relicsStrength != null) {

			name.text = CommonDefine.PropertyType (relicsStrength.TotalValue [0].id).name.GetLanguageByKey ();
			value.text = string.Format ("[b]{0}", relicsStrength.TotalValue [0].count);
		}

		return go;

	}

	private void ShowLockGradeValue ()
	{
		// Uses the upgrade row at AdvanceMax, so the locked panel shows the values reached at the
		// highest advance level.
		RelicsUpgrade relicsUpgrade = DBStore.instance.getRelicsUpgradebyRelicsIdAndRelicsLevel (currentRelics.RelicsDB.RelicsId, currentRelics.RelicsDB.AdvanceMax);

		BetterList<Transform> childList = lockGradeValuePar.GetComponent<UIGrid> ().GetChildList ();


		foreach (Transform tran in childList) {
			tran.parent = null;
			GameObject.Destroy (tran.gameObject);
		}

		lockGradeValuePar.GetComponent<UIGrid> ().Reposition ();

		// With no row or no BaseElements, the grid stays empty. Each element gets a clone of the
		// same lockValueItem template used by ShowLockValue.
		if (relicsUpgrade != null && relicsUpgrade.BaseElements.Count > 0) {
			for (int i = 0; i < relicsUpgrade.BaseElements.Count; i++) {			
				GameObject targetItem = Instantiate (lockValueItem.gameObject)as GameObject;
				targetItem.gameObject.SetActive (true);
				LockGradeValueItem (targetItem, relicsUpgrade.BaseElements [i].id, relicsUpgrade.BaseElements [i].count);
				targetItem.transform.parent = lockGradeValuePar.transform;
				targetItem.transform.localScale = Vector3.one;
			}
		
			lockGradeValuePar.GetComponent<UIGrid> ().Reposition ();
		}
		
	}

	private GameObject LockGradeValueItem (GameObject go, int propertyID, int propertyValue)
	{

		UILabel name = go.GetComponentByLocalPath<UILabel> ("Name");
		UILabel value = go.GetComponentByLocalPath<UILabel> ("Value");			
		name.text = CommonDefine.PropertyType (propertyID).name.GetLanguageByKey ();
		value.text = string.Format ("[b]{0}", propertyValue);

		return go;

	}

	private void ShowUnlockDesc (string test)
	{

		unlockDesc.text = test.GetLanguageByKey ();
	}

	private void ShowLockCondition (List<int> deblocking, int deblockingType)
	{		
		BetterList<Transform> childList = lockConditionPar.GetComponent<UIGrid> ().GetChildList ();
		foreach (Transform tran in childList) {
			tran.parent = null;
			GameObject.Destroy (tran.gameObject);
		}

		lockConditionPar.GetComponent<UIGrid> ().Reposition ();
		// With type 0, each task id gets its own row through LockAndCondition. Any other type
		// reads the list in pairs, one row per pair through LockORCondition. For example,
		// [11,12,13,14] gives rows (11 or 12) and (13 or 14).
		if (deblockingType == 0) {
			if (deblocking.Count > 0) {
				for (int i = 0; i < deblocking.Count; i++) {
					GameObject targetItem = Instantiate (lockConditionItem.gameObject)as GameObject;
					targetItem.transform.parent = lockConditionPar.transform;
					targetItem.transform.localScale = Vector3.one;
					targetItem.gameObject.SetActive (true);
					LockAndCondition (targetItem, deblocking [i]);
				}
			
				lockConditionPar.GetComponent<UIGrid> ().Reposition ();
			}

		} else {
			if (deblocking.Count > 0) {
				for (int i = 0; i < deblocking.Count; i+=2) {
					GameObject targetItem = Instantiate (lockConditionItem.gameObject)as GameObject;
					targetItem.transform.parent = lockConditionPar.transform;
					targetItem.transform.localScale = Vector3.one;
					targetItem.gameObject.SetActive (true);
					if (i + 1 < deblocking.Count) {
						LockORCondition (targetItem, deblocking [i], deblocking [i + 1]);
					} 

				}
			
				lockConditionPar.GetComponent<UIGrid> ().Reposition ();
			}
		}

	}

	private GameObject LockORCondition (GameObject go, int taskID, int taskID1)
	{

		UILabel labelText = go.GetComponentByLocalPath<UILabel> ("Label");
		UISprite sprite = go.GetComponentByLocalPath<UISprite> ("Sprite");

		sprite.gameObject.SetActive (true);

		// A new, empty RelicsData is used only to call TaskCondition and TaskNum on the two tasks.
		RelicsProxy.RelicsData relics = new RelicsProxy.RelicsData ();

		RelicsTask relicsTask = DBStore.instance.getRelicsTask (taskID);
		bool bl2 = relics.TaskCondition (relicsTask);


		RelicsTask relicsTask1 = DBStore.instance.getRelicsTask (taskID1);
		bool bl3 = relics.TaskCondition (relicsTask1);

		// The check icon appears when either task is met and the lock icon when neither is. In
		// both cases the icon is shown at half scale after MakePixelPerfect.
		if (bl2||bl3) {
			sprite.spriteName = "SG_UI_BSnowman_dui";
			sprite.MakePixelPerfect ();

		} else {
			sprite.spriteName = "SG_UI_Bfight_button_Lock";		
			sprite.MakePixelPerfect ();
		}
		sprite.transform.localScale = Vector3.one * 0.5f;

		// If the first task row is missing, the label keeps its template text. When either task is
		// met, the descriptions are drawn in the met colour tag with the RelicsUI003 text between
		// them. When neither is met, each description is followed by its TaskNum progress pair,
		// shown as (index 0 / index 1).
		if (relicsTask != null) {
			
			if (bl2) {
				if (relicsTask1 != null) {
					labelText.text = string.Format ("[b][6cff00]{0}[-][7eedff]{1}[-][6cff00]{2}[-]",
						relicsTask.TaskDes.GetLanguageByKey(), "RelicsUI003".GetLanguageByKey(), relicsTask1.TaskDes.GetLanguageByKey());
				} else {
					labelText.text = string.Format ("[b][6cff00]{0}[-]",relicsTask.TaskDes.GetLanguageByKey());
				}
			} else {
				if (relicsTask1 != null) {
					if (bl3) {
						labelText.text = string.Format ("[b][6cff00]{0}[-][7eedff]{1}[-][6cff00]{2}[-]",
							relicsTask.TaskDes.GetLanguageByKey(), "RelicsUI003".GetLanguageByKey(), relicsTask1.TaskDes.GetLanguageByKey());
					}else{
						labelText.text = string.Format ("[b][c3c3c3]{0}[-][ff4646]({1}/{2})[-][7eedff]{3}[-][c3c3c3]{4}[-][ff4646]({5}/{6})[-]",
							relicsTask.TaskDes.GetLanguageByKey(), relics.TaskNum (relicsTask)[0],
							relics.TaskNum (relicsTask)[1],
							"RelicsUI003".GetLanguageByKey(),
							relicsTask1.TaskDes.GetLanguageByKey(), relics.TaskNum (relicsTask1)[0], relics.TaskNum (relicsTask1)[1]);}

				} else {
					labelText.text = string.Format ("[b][c3c3c3]{0}[-][ff4646]({1}/{2})[-]", relicsTask.TaskDes.GetLanguageByKey(),
						relics.TaskNum (relicsTask) [0],
						relics.TaskNum (relicsTask) [1]);

				}
			}
		}

		return go;
	}

	private GameObject LockAndCondition (GameObject go, int taskID)
	{

		UILabel labelText = go.GetComponentByLocalPath<UILabel> ("Label");
		UISprite sprite = go.GetComponentByLocalPath<UISprite> ("Sprite");

		sprite.gameObject.SetActive (true);

		// A new RelicsData is used only to call TaskCondition and TaskNum.
		RelicsProxy.RelicsData relics = new RelicsProxy.RelicsData ();

		RelicsTask relicsTask = DBStore.instance.getRelicsTask (taskID);
		bool bl2 = relics.TaskCondition (relicsTask);

		// A met task shows the check icon and the description in the met colour tag. An unmet task
		// shows the lock icon and the description with its TaskNum progress pair.
		if (bl2) {
			sprite.spriteName = "SG_UI_BSnowman_dui";
			sprite.MakePixelPerfect ();
			sprite.transform.localScale = Vector3.one * 0.5f;

			labelText.text = string.Format ("[b][6cff00]{0}[-]", relicsTask.TaskDes.GetLanguageByKey());

		} else {
			sprite.spriteName = "SG_UI_Bfight_button_Lock";		
			sprite.MakePixelPerfect ();
			sprite.transform.localScale = Vector3.one * 0.5f;
			labelText.text = string.Format ("[b][c3c3c3]{0}[-][ff4646]({1}/{2})[-]", relicsTask.TaskDes.GetLanguageByKey(),
				relics.TaskNum (relicsTask) [0],
				relics.TaskNum (relicsTask) [1]);
		}

		return go;
	}

	public void MSGUnLock (GameObject go)
	{
		// Sends the unlock request only when a relic is selected and IsActivate is set. Otherwise
		// it posts notification 1114117 carrying the localized Des0xF310 text.
		if (currentRelics != null && currentRelics.IsActivate) {
			RelicsProxy.SendReqRelicsUnlock ((uint)currentRelics.RelicsID);
		} else {
			((INotifier)Facade.Instance).SendNotification (1114117, "Des0xF310".GetLanguageByKey ());
		}


	}

	private void SetBtnColor (GameObject go, bool bl)
	{

		// go must have a child named Shade; its visibility follows bl.
		UISprite sprite = go.GetComponentByLocalPath<UISprite> ("Shade");
		sprite.gameObject.SetActive (bl);

		// The styling applies to go itself and then to its direct children only, not to deeper
		// descendants. When bl is true, sprites are tinted white and labels get the first colour
		// and effect colour pair. When bl is false, sprites are tinted black and labels get the
		// second pair.
		if (go.transform.GetComponent<UISprite> () != null) {	
			if (bl) {
				go.transform.GetComponent<UISprite> ().color = Color.white;
			} else {
				go.transform.GetComponent<UISprite> ().color = Color.black;
			}
		}

		if (go.transform.GetComponent<UILabel> () != null) {
			if (bl) {
				go.transform.GetComponent<UILabel> ().color = new Color32 (246, 246, 238, 255);
				go.transform.GetComponent<UILabel> ().effectColor = new Color32 (179, 101, 38, 255);
			} else {
				go.transform.GetComponent<UILabel> ().color = new Color32 (253, 253, 253, 255);
				go.transform.GetComponent<UILabel> ().effectColor = new Color32 (103, 103, 103, 255);
			}
		}

		for (int i = 0; i < go.transform.childCount; i++) {
			if (go.transform.GetChild (i).GetComponent<UISprite> () != null) {	
				if (bl) {										
					go.transform.GetChild (i).GetComponent<UISprite> ().color = Color.white;
				} else {	
					go.transform.GetChild (i).GetComponent<UISprite> ().color = Color.black;
				}
			}

			if (go.transform.GetChild (i).GetComponent<UILabel> () != null) {
				if (bl) {
					go.transform.GetChild (i).GetComponent<UILabel> ().color = new Color32 (246, 246, 238, 255);
					go.transform.GetChild (i).GetComponent<UILabel> ().effectColor = new Color32 (179, 101, 38, 255);
				} else {
					go.transform.GetChild (i).GetComponent<UILabel> ().color = new Color32 (253, 253, 253, 255);
					go.transform.GetChild (i).GetComponent<UILabel> ().effectColor = new Color32 (103, 103, 103, 255);
				}
			}
		}
		
	}


	/// <summary>
	/// 开启神器所需控件
	/// </summary>

	private void InitUnLockObj ()
	{
		relicsStrongPar = unlockRelicsWnd.gameObject.GetComponentByLocalPath<Transform> ("RelicsStrongPar");
		relicsStrongItem = unlockRelicsWnd.gameObject.GetComponentByLocalPath<UISprite> ("RelicsStrongItem");

		relicsPropertyPar = unlockRelicsPropertyWnd.gameObject.GetComponentByLocalPath<Transform> ("PropertyPar");
		relicsPropertyItem = unlockRelicsPropertyWnd.gameObject.GetComponentByLocalPath<UISprite> ("Item");
		relicsUpgradeObj = unlockRelicsWnd.gameObject.GetComponentByLocalPath<Transform> ("RelicsUpgradeObj");
		relicsGradeObj = unlockRelicsWnd.gameObject.GetComponentByLocalPath<Transform> ("RelicsGradeObj");
		relicsEffPar = unlockRelicsWnd.gameObject.GetComponentByLocalPath<Transform> ("RelicsEffPar");
		strongMax = unlockRelicsWnd.gameObject.GetComponentByLocalPath<UILabel> ("StrongMax");
		gradeMax = unlockRelicsWnd.gameObject.GetComponentByLocalPath<UILabel> ("GradeMax");
		relicsGradeWnd = unlockRelicsWnd.gameObject.GetComponentByLocalPath<Transform> ("RelicsGradeWnd");

		// relicsUpgradeObj must be resolved before the two button lookups, because they search
		// beneath it.
		autoStrengBtn = relicsUpgradeObj.gameObject.GetComponentByLocalPath<Transform> ("AutoStreng");
		strengBtn = relicsUpgradeObj.gameObject.GetComponentByLocalPath<Transform> ("Streng");
	}

	private void ShowRelicGradeWnd ()
	{
		UILabel name = relicsGradeWnd.gameObject.GetComponentByLocalPath<UILabel> ("Name");
		Transform valuePar = relicsGradeWnd.gameObject.GetComponentByLocalPath<Transform> ("ValuePar");
		Transform cancel = relicsGradeWnd.gameObject.GetComponentByLocalPath<Transform> ("Cancel");
		Transform confirm = relicsGradeWnd.gameObject.GetComponentByLocalPath<Transform> ("Confirm");

		Transform one = relicsGradeWnd.gameObject.GetComponentByLocalPath<Transform> ("ValuePar/1");
		Transform two = relicsGradeWnd.gameObject.GetComponentByLocalPath<Transform> ("ValuePar/2");

		// RelicsUI017 is formatted with the relic's localized name as its argument.
		name.text = "RelicsUI017".GetLanguageByKey (currentRelics.RelicsDB.RelicsShowName.GetLanguageByKey ());

		List<SanGuo.DB.IDCount> idcount = new List<SanGuo.DB.IDCount> ();

		RelicsUpgrade relicsUpgrade = currentRelics.RelicsUpgradeDB;

		// Needs currentRelics.RelicsUpgradeDB and a row for the next level. The popup compares the
		// current level's BaseElements with the next level's.
		RelicsUpgrade relicsUpgreadeAdd = DBStore.instance
			.getRelicsUpgradebyRelicsIdAndRelicsLevel (relicsUpgrade.RelicsId, relicsUpgrade.RelicsLevel + 1);


		// Row one shows the next level's first property. AddValue is the next level's count, and
		// Value is the current level's count for the same property id, or +0 when it is absent.
		// For example, current [{A,100}] and next [{A,150},{B,80}] give row one +100/+150 and row
		// two +0/+80.
		if (relicsUpgreadeAdd.BaseElements.Count > 0) {

			UILabel name1 = one.gameObject.GetComponentByLocalPath<UILabel> ("Name");
			UILabel value1 = one.gameObject.GetComponentByLocalPath<UILabel> ("Value");
			UILabel addValue1 = one.gameObject.GetComponentByLocalPath<UILabel> ("AddValue");

			name1.text = CommonDefine.PropertyType (relicsUpgreadeAdd.BaseElements [0].id).name.GetLanguageByKey ();
			addValue1.text = string.Format ("[b]+{0}", relicsUpgreadeAdd.BaseElements [0].count);

			if (relicsUpgrade.BaseElements.Count > 0) {

				bool bl = false;

				for (int i = 0; i < relicsUpgrade.BaseElements.Count; i++) {
					if (relicsUpgrade.BaseElements [i].id == relicsUpgreadeAdd.BaseElements [0].id) {
						bl = true;
						value1.text = string.Format ("[b]+{0}", relicsUpgrade.BaseElements [i].count);
					}
				}

				if (!bl) {
					value1.text = string.Format ("[b]+0");
				}

			} else {

				value1.text = string.Format ("[b]+0");
			}
			// Row two is hidden here and shown again by the next block only when the next level
			// has a second property.
			two.gameObject.SetActive (false);


		}

		if (relicsUpgreadeAdd.BaseElements.Count > 1) {

			UILabel name1 = two.gameObject.GetComponentByLocalPath<UILabel> ("Name");
			UILabel value1 = two.gameObject.GetComponentByLocalPath<UILabel> ("Value");
			UILabel addValue1 = two.gameObject.GetComponentByLocalPath<UILabel> ("AddValue");

			name1.text = CommonDefine.PropertyType (relicsUpgreadeAdd.BaseElements [1].id).name.GetLanguageByKey ();
			addValue1.text = string.Format ("[b]+{0}", relicsUpgreadeAdd.BaseElements [1].count);

			if (relicsUpgrade.BaseElements.Count > 0) {

				bool bl = false;

				for (int i = 0; i < relicsUpgrade.BaseElements.Count; i++) {

					if (relicsUpgrade.BaseElements [i].id == relicsUpgreadeAdd.BaseElements [1].id) {
						bl = true;
						value1.text = string.Format ("[b]+{0}", relicsUpgrade.BaseElements [i].count);
					}
				}

				if (!bl) {
					value1.text = string.Format ("[b]+0");
				}

			} else {

				value1.text = string.Format ("[b]+0");
			}

			two.gameObject.SetActive (true);
		}


		valuePar.GetComponent<UIGrid> ().Reposition ();


		relicsGradeWnd.gameObject.SetActive (true);
		// The cancel and confirm handlers are reassigned each time the popup opens.
		UIEventListener.Get (cancel.gameObject).onClick = MSGCloseRelicsGradeWnd;
		UIEventListener.Get (confirm.gameObject).onClick = MSGRelicsGradeWnd;


	}

	public void MSGCloseRelicsGradeWnd (GameObject go)
	{
		// Public, and called with null from ShowRelicsEff and SendRelicsGrade.
		relicsGradeWnd.gameObject.SetActive (false);
	}

	private void MSGRelicsGradeWnd (GameObject go)
	{
		SendRelicsGrade ();
	}

	private void InitUnlockRelics (RelicsProxy.RelicsData data)
	{


		ShowCurrentRelicsStrong (data);

		ShowRelicsProperty (data);

		ShowRelicsUpgrade (data.RelicsDB);

		// data.RelicsUpgradeDB must not be null here. The next level's row may be null, and
		// ShowRelicsGrade handles that case.
		RelicsUpgrade relicsUpgrade = DBStore.instance
			.getRelicsUpgradebyRelicsIdAndRelicsLevel (data.RelicsUpgradeDB.RelicsId, 
				data.RelicsUpgradeDB.RelicsLevel + 1);

		ShowRelicsGrade (relicsUpgrade);

		bool bl = false;

		// bl becomes true if any strength property is still below LevelMax. An empty list keeps it
		// false, so the max label shows instead of the strengthen controls.
		if (data.StrengthProList.Count > 0) {

			for (int i = 0; i < data.StrengthProList.Count; i++) {

				if (data.StrengthProList [i].level < data.RelicsDB.LevelMax) {
					bl = true;
				}
			}

		}

		if (bl) {

			relicsUpgradeObj.gameObject.SetActive (true);

			strongMax.gameObject.SetActive (false);

		} else {

			relicsUpgradeObj.gameObject.SetActive (false);

			strongMax.gameObject.SetActive (true);
		}

		// Advance controls show while the current advance level is below AdvanceMax. For example,
		// with AdvanceMax 5, level 4 shows the controls and level 5 shows the max label.
		if (data.RelicsUpgradeDB.RelicsLevel < data.RelicsDB.AdvanceMax) {

			relicsGradeObj.gameObject.SetActive (true);
			gradeMax.gameObject.SetActive (false);

		} else {

			relicsGradeObj.gameObject.SetActive (false);
			gradeMax.gameObject.SetActive (true);
		}
	}

	private void ShowCurrentRelicsStrong (RelicsProxy.RelicsData data)
	{

		BetterList<Transform> childList = relicsStrongPar.GetComponent<UIGrid> ().GetChildList ();

		foreach (Transform tran in childList) {
			tran.parent = null;
			GameObject.Destroy (tran.gameObject);
		}

		relicsStrongPar.GetComponent<UIGrid> ().Reposition ();

		// Creates one row per strength property. ShowRelicsStrongItem names each row so
		// ShowStrongEff can find it later.
		if (data.StrengthProList.Count > 0) {
			for (int i = 0; i < data.StrengthProList.Count; i++) {
				GameObject relicsStrong = Instantiate (relicsStrongItem.gameObject) as GameObject;
				relicsStrong.transform.parent = relicsStrongPar.transform;
				relicsStrong.transform.transform.localScale = Vector3.one;
				relicsStrong.gameObject.SetActive (true);
				ShowRelicsStrongItem (relicsStrong, data.StrengthProList [i]);			
			}

			relicsStrongPar.GetComponent<UIGrid> ().Reposition ();
		}						
	}

	public void ShowStrongEff ()
	{

		// Public. It matches grid rows to strength properties by parsing each row's name as an int
		// and comparing it with the property's type cast to int.
		BetterList<Transform> childList = relicsStrongPar.GetComponent<UIGrid> ().GetChildList ();
		RelicsProxy relicsProxy = Facade.Instance.RetrieveProxy (RelicsProxy.NAME) as RelicsProxy;



		foreach (Transform tran in childList) {
			int id = 0;
			int.TryParse (tran.name, out id);

			if (currentRelics.StrengthProList.Count > 0) {
				for (int i = 0; i < currentRelics.StrengthProList.Count; i++) {

					// Only properties with a non-zero addNeed get a floating label. The value is
					// cleared to 0 afterwards, so the same gain is not floated a second time.
					if (currentRelics.StrengthProList [i].addNeed != 0 &&
					                id == (int)currentRelics.StrengthProList [i].type) {
						UILabel eff = tran.gameObject.GetComponentByLocalPath<UILabel> ("Eff");
						GameObject newEff = Instantiate (eff.gameObject) as GameObject;
						newEff.transform.parent = relicsEffPar.transform;
						newEff.transform.localPosition = tran.transform.localPosition;
						newEff.transform.localScale = Vector3.one;

						// The floating label tweens upward by 20, offset 123 to the right of its
						// row. For example, a row at (10,50) tweens from (133,50) to (133,70).
						newEff.GetComponent <TweenPosition> ().from = new Vector3 (tran.transform.localPosition.x + 123,
							tran.transform.localPosition.y);
						newEff.GetComponent <TweenPosition> ().to = new Vector3 (tran.transform.localPosition.x + 123,
							tran.transform.localPosition.y + 20);
						// The clone is handed to DestroyUIEff.DestroyEff before it is activated.
						newEff.GetComponent<DestroyUIEff> ().DestroyEff ();
						newEff.GetComponent<UILabel> ().text = string.Format ("[b]{0}", currentRelics.StrengthProList [i].addNeed);
						newEff.SetActive (true);
						currentRelics.StrengthProList [i].addNeed = 0;
					}
				}
			}
		}



	}

	private void ShowRelicsStrongItem (GameObject go, RelicsProxy.RelicsData.StrengthProperty property)
	{
		// Reads the rows for the current level and for the next level. The next level's ExpNeed is
		// the target of the progress bar.
		RelicsStrength relicsStrength1 = DBStore.instance.
			getRelicsStrengthbyTypeAndLevel ((int)property.type, ((int)property.level + 1));
		RelicsStrength relicsStrength = DBStore.instance.
			getRelicsStrengthbyTypeAndLevel ((int)property.type, ((int)property.level));

		// The name written here is what ShowStrongEff parses to match rows to properties.
		go.name = property.type.ToString ();

		UILabel name = go.GetComponentByLocalPath<UILabel> ("Name");
		UILabel level = go.GetComponentByLocalPath<UILabel> ("Level");

		UISlider slider = go.GetComponentByLocalPath<UISlider> ("Exp");
		UILabel labelSlider = go.GetComponentByLocalPath<UILabel> ("Exp/ExpLabel");

		if (relicsStrength != null) {
			// A non-zero addLevel passes the name drawing to RelicsStrongItem.ShowNameEff.
			// Otherwise the name shows the property and its total, as "Name+count".
			if (property.addLevel != 0) {
				go.GetComponent<RelicsStrongItem> ().ShowNameEff (property);
			} else {
				name.text = string.Format ("[b]{0}+{1}", CommonDefine.PropertyType (relicsStrength.TotalValue [0].id).name.GetLanguageByKey (),
					relicsStrength.TotalValue [0].count);
			}


			level.text = string.Format ("[b]{0}", property.level);
			// At or above LevelMax, the bar shows the current row's ExpNeed over itself. Below it,
			// the bar is need over the next row's ExpNeed. For example, need 30 with ExpNeed 120
			// gives 0.25 and "30/120". With no next row, the bar is left untouched.
			if ((int)property.level >= currentRelics.RelicsDB.LevelMax) {
				slider.value = (float)relicsStrength.ExpNeed / (float)relicsStrength.ExpNeed;

				labelSlider.text = string.Format ("[b]{0}/{1}", relicsStrength.ExpNeed, relicsStrength.ExpNeed);
			} else {

				if (relicsStrength1 != null) {
					slider.value = (float)property.need / (float)relicsStrength1.ExpNeed;
					labelSlider.text = string.Format ("[b]{0}/{1}", property.need, relicsStrength1.ExpNeed);
				}
			}
		}



	}

	private void ShowRelicsProperty (RelicsProxy.RelicsData data)
	{
		BetterList<Transform> childList = relicsPropertyPar.GetComponent<UIGrid> ().GetChildList ();


		foreach (Transform tran in childList) {
			tran.parent = null;
			GameObject.Destroy (tran.gameObject);
		}

		relicsPropertyPar.GetComponent<UIGrid> ().Reposition ();

		foreach (KeyValuePair<CommonDefine.HeroProperty, int> value in data.AllProperty) {

			// Every property except Fight gets a row, in the dictionary's enumeration order.
			if (value.Key != CommonDefine.HeroProperty.Fight) {
				GameObject items = Instantiate (relicsPropertyItem.gameObject) as GameObject;
				items.transform.parent = relicsPropertyPar.transform;
				items.transform.transform.localScale = Vector3.one;
				items.gameObject.SetActive (true);
				ShowRelicsPropertyItem (items, (int)value.Key, value.Value);
			}
		}

		relicsPropertyPar.GetComponent<UIGrid> ().Reposition ();
	}

	private void ShowRelicsPropertyItem (GameObject go, int name, int value)
	{
		UILabel labelName = go.GetComponentByLocalPath<UILabel> ("Name");
		UILabel labelValue = go.GetComponentByLocalPath<UILabel> ("Value");

		labelName.text = CommonDefine.PropertyType (name).name.GetLanguageByKey ();
		labelValue.text = string.Format ("[b]{0}", value);
	}

	private void ShowRelicsUpgrade (relics relics)
	{
		PlayerBagProxy playerBagPorxy = Facade.Instance.RetrieveProxy (PlayerBagProxy.NAME) as PlayerBagProxy;
		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy (PlayerProxy.NAME) as PlayerProxy;

		UISprite itemIcon = relicsUpgradeObj.gameObject.GetComponentByLocalPath<UISprite> ("ItemIcon");
		UILabel itemSum = relicsUpgradeObj.gameObject.GetComponentByLocalPath<UILabel> ("ItemSum");
		UISprite costIcon = relicsUpgradeObj.gameObject.GetComponentByLocalPath<UISprite> ("CostIcon");
		UILabel costSum = relicsUpgradeObj.gameObject.GetComponentByLocalPath<UILabel> ("CostSum");

		// Only the first ItemCost entry is shown. Any existing child whose name contains ItemIcon
		// is passed to GetIconByKey, so the icon from an earlier call is handed back in.
		if (relics.ItemCost.Count > 0) {
			GameObject iconItem = null;

			SanGuo.DB.Item itemByID = DBStore.instance.getItem (relics.ItemCost [0].id);

			for (int i = 0; i < itemIcon.transform.childCount; i++) {
				if (itemIcon.transform.GetChild (i).name.Contains ("ItemIcon")) {
					iconItem = itemIcon.transform.GetChild (i).gameObject;
				}
			}

			if (itemByID != null) {

				iconItem = Game.GetResourceManager ().GetIconByKey (iconItem, relics.ItemCost [0].id, IconType.ItemIcon, 10, IconSize.Thick);

				iconItem.transform.parent = itemIcon.transform;
				iconItem.transform.localPosition = Vector3.zero;
				iconItem.transform.localScale = Vector3.one * 0.25f;
				itemSum.text = string.Format ("[b]{0}/{1}", playerBagPorxy.GetItemCountByID (relics.ItemCost [0].id),
					relics.ItemCost [0].count);

				// The count text shows owned/needed. The colour comes from PlayerBagCheck with its
				// third argument true: one colour when the check passes, the red-toned one
				// otherwise.
				if (ErrorCodeWnd.PlayerBagCheck (relics.ItemCost [0].id, relics.ItemCost [0].count, true)) {
					itemSum.color = new Color32 (118, 74, 46, 255);
				} else {
					itemSum.color = new Color32 (234, 28, 0, 255);
				}
			}

			itemSum.gameObject.SetActive (true);
			itemIcon.gameObject.SetActive (true);


		} else {
			itemSum.gameObject.SetActive (false);
			itemIcon.gameObject.SetActive (false);
		}

		// Only the first Cost entry is shown. Its icon and text are set only when the coin row
		// exists, but the colour check runs either way.
		if (relics.Cost.Count > 0) {

			Coin coin = DBStore.instance.getCoin (relics.Cost [0].id);

			if (coin != null) {
				costIcon.spriteName = coin.CoinIcon;
				costSum.text = string.Format ("[b]{0}/{1}", ErrorCodeWnd.PlayerInfoCoinCount (relics.Cost [0].id),
					relics.Cost [0].count);
			}

			if (ErrorCodeWnd.PlayerInfoCoin (relics.Cost [0].id, relics.Cost [0].count, true)) {
				costSum.color = new Color32 (118, 74, 46, 255);
			} else {
				costSum.color = new Color32 (234, 28, 0, 255);
			}

			costIcon.gameObject.SetActive (true);
			costSum.gameObject.SetActive (true);


		} else {
			costIcon.gameObject.SetActive (false);
			costSum.gameObject.SetActive (false);
		}
		// Handlers are reassigned on every fill, so there is only one handler for each button.
		UIEventListener.Get (autoStrengBtn.gameObject).onClick = MSGAutoStreng;
		UIEventListener.Get (strengBtn.gameObject).onClick = MSGStreng;

	}

	private void MSGAutoStreng (GameObject go)
	{

		// IsUpgrade takes the request path. Otherwise sound 1002 plays, and the coin check and
		// then the item check run with their third argument false. A failing coin check returns
		// before the item check.
		if (currentRelics.IsUpgrade) {
			Game.GetAudioManager ().PlayUIAudio (1007);
			int sum = 0;
			// JudgeUpgrade works on the list returned by PublicFunction.Clone rather than on
			// currentRelics.StrengthProList, and idcount starts empty, so cost totals accumulate
			// only inside this one simulation.
			List<RelicsProxy.RelicsData.StrengthProperty> data =
				PublicFunction.Clone<List<RelicsProxy.RelicsData.StrengthProperty>> (currentRelics.StrengthProList);

			List<SanGuo.DB.IDCount> idcount = new List<SanGuo.DB.IDCount> ();

			sum = JudgeUpgrade (data, sum, idcount);


			// Sends the number of simulated steps as the strengthen count, then disables both
			// strengthen buttons until CurrentRelics runs again.
			RelicsProxy.SendReqRelicsStrong ((uint)currentRelics.RelicsID, (uint)sum);
			ShowUpgradeBtnA (false);
		} else {
			Game.GetAudioManager ().PlayUIAudio (1002);
			if (currentRelics.RelicsDB.Cost.Count > 0) {
				if (!ErrorCodeWnd.PlayerInfoCoin (currentRelics.RelicsDB.Cost [0].id, currentRelics.RelicsDB.Cost [0].count, false)) {
					return;
				}
			}

			if (currentRelics.RelicsDB.ItemCost.Count > 0) {
				if (!ErrorCodeWnd.PlayerBagCheck (currentRelics.RelicsDB.ItemCost [0].id, currentRelics.RelicsDB.ItemCost [0].count, false)) {
					return;
				}
			}
		}
	

	}

	private void MSGStreng (GameObject go)
	{


		// Same checks as MSGAutoStreng, but it requests exactly one strengthen without simulating.
		if (currentRelics.IsUpgrade) {
			Game.GetAudioManager ().PlayUIAudio (1007);
			RelicsProxy.SendReqRelicsStrong ((uint)currentRelics.RelicsID, 1);
			ShowUpgradeBtnA (false);
		} else {
			Game.GetAudioManager ().PlayUIAudio (1002);
			if (currentRelics.RelicsDB.Cost.Count > 0) {
				if (!ErrorCodeWnd.PlayerInfoCoin (currentRelics.RelicsDB.Cost [0].id, currentRelics.RelicsDB.Cost [0].count, false)) {
					return;
				}
			}

			if (currentRelics.RelicsDB.ItemCost.Count > 0) {
				if (!ErrorCodeWnd.PlayerBagCheck (currentRelics.RelicsDB.ItemCost [0].id, currentRelics.RelicsDB.ItemCost [0].count, false)) {
					return;
				}
			}
		}


	}


	/// <summary>
	/// Each recursive call simulates one more strengthen and returns how many fit. It stops once
	/// sum exceeds 9, so at most 10 steps are counted. It also stops when no property is below
	/// LevelMax, or when the costs accumulated over all steps so far fail a check. Costs are added
	/// before the check and sum is incremented after it, so the returned count is the number of
	/// affordable steps.
	/// </summary>
	private int JudgeUpgrade (List<RelicsProxy.RelicsData.StrengthProperty> strengthProList, int sum, List<SanGuo.DB.IDCount> idcount)
	{       

		if (sum > 9) {
			return sum;
		}

		bool bl = false;

		if (strengthProList.Count > 0) {

			for (int i = 0; i < strengthProList.Count; i++) {

				if (strengthProList [i].level < currentRelics.RelicsDB.LevelMax) {
					bl = true;
				}
			}
		}

		if (!bl) {
			return sum;
		}


		// Merges Cost entries into idcount by id across calls. The first time an id appears, a
		// PublicFunction.Clone of the table entry is added. Later steps add to that entry's count.
		// For example, 100 per step with 250 owned passes at 100 and 200 and fails at 300,
		// returning 2.
		if (currentRelics.RelicsDB.Cost.Count > 0) {

			for (int j = 0; j < currentRelics.RelicsDB.Cost.Count; j++) {

				bool bl1 = false;

				for (int i = 0; i < idcount.Count; i++) {					

					if (idcount [i].id == currentRelics.RelicsDB.Cost [j].id) {
						bl1 = true;
						idcount [i].count += currentRelics.RelicsDB.Cost [j].count;
					}
				}

				if (!bl1) {
					idcount.Add (PublicFunction.Clone<IDCount> (currentRelics.RelicsDB.Cost [j]));
				}

			}
		}

		if (currentRelics.RelicsDB.ItemCost.Count > 0) {

			for (int j = 0; j < currentRelics.RelicsDB.ItemCost.Count; j++) {

				bool bl1 = false;

				for (int i = 0; i < idcount.Count; i++) {

					if (idcount [i].id == currentRelics.RelicsDB.ItemCost [j].id) {
						bl1 = true;
						idcount [i].count += currentRelics.RelicsDB.ItemCost [j].count;
					}
				}

				if (!bl1) {						
					SanGuo.DB.IDCount id = PublicFunction.Clone<IDCount> (currentRelics.RelicsDB.ItemCost [j]);
					idcount.Add (id);
				}

			}
		}

		// An id found in both CoinDic and ItemDic is checked against both. The first failing id
		// ends the simulation.
		if (idcount.Count > 0) {
			for (int i = 0; i < idcount.Count; i++) {
				if (DBStore.instance.CoinDic ().ContainsKey (idcount [i].id)) {
					if (!ErrorCodeWnd.PlayerInfoCoin (idcount [i].id, idcount [i].count, true)) {
						return sum;
					}
				}
				if (DBStore.instance.ItemDic ().ContainsKey (idcount [i].id)) {
					if (!ErrorCodeWnd.PlayerBagCheck (idcount [i].id, idcount [i].count, true)) {
						return sum;
					}
				}
			}
		}


		// Each property below LevelMax gains GetExp. Reaching the current row's ExpNeed raises the
		// level by one and sets need to 0, dropping any surplus. For example, need 90 plus 20
		// against 100 becomes the next level with need 0.
		if (strengthProList.Count > 0) {

			for (int i = 0; i < strengthProList.Count; i++) {
				if (strengthProList [i].level >= currentRelics.RelicsDB.LevelMax) {
					continue;
				}
				RelicsStrength relicsStrength = DBStore.instance.
					getRelicsStrengthbyTypeAndLevel ((int)strengthProList [i].type, ((int)strengthProList [i].level));

				strengthProList [i].need += (uint)currentRelics.RelicsDB.GetExp;
				if (strengthProList [i].need >= relicsStrength.ExpNeed) {
					strengthProList [i].level++;
					strengthProList [i].need = 0;
				}
			}


		}

		sum++;
		sum = JudgeUpgrade (strengthProList, sum, idcount);
		return sum;


	}

	private void ShowRelicsGrade (RelicsUpgrade relicsUpgrade)
	{
		// Rebuilds the advance cost icons for the next level. Only the first LevelUpCost entry and
		// the first ItemCost entry are shown.
		Transform itemPar = relicsGradeObj.gameObject.GetComponentByLocalPath<Transform> ("ItemPar");
		Transform gradeBtn = relicsGradeObj.gameObject.GetComponentByLocalPath<Transform> ("GradeBtn");

		BetterList<Transform> childList = itemPar.GetComponent<UIGrid> ().GetChildList ();


		foreach (Transform tran in childList) {
			tran.parent = null;
			GameObject.Destroy (tran.gameObject);
		}

		itemPar.GetComponent<UIGrid> ().Reposition ();

		// A null row (no next level) leaves the grid empty and does not reassign the advance
		// button's handler.
		if (relicsUpgrade != null) {

			if (relicsUpgrade.LevelUpCost.Count > 0) {

				// The coin cost is drawn with the icon of the coin's OneCoinItemID item. The owned
				// amount comes from PlayerProxy.RoleAttr for the coin id, and a shortfall prefixes
				// the count with a red colour tag.
				Coin coin = DBStore.instance.getCoin (relicsUpgrade.LevelUpCost [0].id);

				if (coin != null) {
					SanGuo.DB.Item itemByID = DBStore.instance.getItem (coin.OneCoinItemID);

					if (itemByID != null) {
						
						PlayerProxy playerPorxy = Facade.Instance.RetrieveProxy (PlayerProxy.NAME) as PlayerProxy;
						GameObject icon = Game.GetResourceManager ().GetIconByKey (null, itemByID.ItemID, IconType.ItemIcon, 10, IconSize.Thick);
						icon.transform.parent = itemPar.transform;
						icon.transform.localScale = Vector3.one * 0.7f;
						icon.transform.localPosition = Vector3.zero;
						if (playerPorxy.RoleAttr (relicsUpgrade.LevelUpCost [0].id) < relicsUpgrade.LevelUpCost [0].count) {
							icon.GetComponent<UIIconManager> ().SetItemNum (string.Format ("[b][ea1c00]{0}/{1}", playerPorxy.RoleAttr (relicsUpgrade.LevelUpCost [0].id), relicsUpgrade.LevelUpCost [0].count));

						} else {
							icon.GetComponent<UIIconManager> ().SetItemNum (string.Format ("[b]{0}/{1}", playerPorxy.RoleAttr (relicsUpgrade.LevelUpCost [0].id), relicsUpgrade.LevelUpCost [0].count));
						}
		
					}
				}
			}

			// The item cost compares the bag count with the required count, using the same red
			// prefix when the player is short.
			if (relicsUpgrade.ItemCost.Count > 0) {

				SanGuo.DB.Item itemByID = DBStore.instance.getItem (relicsUpgrade.ItemCost [0].id);

				if (itemByID != null) {


					PlayerBagProxy playerBagPorxy = Facade.Instance.RetrieveProxy (PlayerBagProxy.NAME) as PlayerBagProxy;
					GameObject icon = Game.GetResourceManager ().GetIconByKey (null, relicsUpgrade.ItemCost [0].id, IconType.ItemIcon, 10, IconSize.Thick);
					icon.transform.parent = itemPar.transform;
					icon.transform.localScale = Vector3.one * 0.7f;
					icon.transform.localPosition = Vector3.zero;
					if (playerBagPorxy.GetItemCountByID (relicsUpgrade.ItemCost [0].id) < relicsUpgrade.ItemCost [0].count) {
						icon.GetComponent<UIIconManager> ().SetItemNum (string.Format ("[b][ea1c00]{0}/{1}", playerBagPorxy.GetItemCountByID (relicsUpgrade.ItemCost [0].id), relicsUpgrade.ItemCost [0].count));		
					} else {
						icon.GetComponent<UIIconManager> ().SetItemNum (string.Format ("[b]{0}/{1}", playerBagPorxy.GetItemCountByID (relicsUpgrade.ItemCost [0].id), relicsUpgrade.ItemCost [0].count));
					}	
				}

			}

			itemPar.GetComponent<UIGrid> ().Reposition ();

			UIEventListener.Get (gradeBtn.gameObject).onClick = MSGRelicsGrade;
		}


	}

	private void MSGRelicsGrade (GameObject go)
	{
		// Opens the confirmation popup. The request is sent only from its confirm button, through
		// SendRelicsGrade.
		ShowRelicGradeWnd ();
	}

	private void SendRelicsGrade ()
	{
		
		// IsGrade sends the advance request. Otherwise every ItemCost and LevelUpCost entry of the
		// next level is checked in turn, and the first failure returns. If all checks pass, or
		// there is no next row, the popup closes and notification 1114117 carries the RelicsUI015
		// text.
		if (currentRelics.IsGrade) {
			Game.GetAudioManager ().PlayUIAudio (1007);
			RelicsProxy.SendReqRelicsGrade ((uint)currentRelics.RelicsID);
		} else {
			Game.GetAudioManager ().PlayUIAudio (1002);
			RelicsUpgrade relicsUpgreadeAdd = DBStore.instance
			.getRelicsUpgradebyRelicsIdAndRelicsLevel (currentRelics.RelicsUpgradeDB.RelicsId,
					currentRelics.RelicsUpgradeDB.RelicsLevel + 1);
			
			if (relicsUpgreadeAdd != null) {
				
				if (relicsUpgreadeAdd.ItemCost.Count > 0) {
					
					for (int i = 0; i < relicsUpgreadeAdd.ItemCost.Count; i++) {
						
						if (!ErrorCodeWnd.PlayerBagCheck (relicsUpgreadeAdd.ItemCost [i].id, relicsUpgreadeAdd.ItemCost [i].count, false)) {
							return;
						}
					}
				}
				
				if (relicsUpgreadeAdd.LevelUpCost.Count > 0) {
					
					for (int i = 0; i < relicsUpgreadeAdd.LevelUpCost.Count; i++) {
						
						if (!ErrorCodeWnd.PlayerInfoCoin (relicsUpgreadeAdd.LevelUpCost [i].id, relicsUpgreadeAdd.LevelUpCost [i].count, false)) {
							
							return;
						}
						
						
					}
				}
				
				
			}		
			
			MSGCloseRelicsGradeWnd (null);
			((INotifier)Facade.Instance).SendNotification (1114117, "RelicsUI015".GetLanguageByKey ());
		}
	}

	public void ShowUpgradeBtnA (bool bl)
	{
		// NGUI only delivers clicks to objects with an enabled collider, so disabling the
		// BoxColliders blocks input, and the half alpha marks the disabled state.
		if (bl) {
			autoStrengBtn.GetComponent<BoxCollider> ().enabled = true;
			strengBtn.GetComponent<BoxCollider> ().enabled = true;
			autoStrengBtn.GetComponent<UISprite> ().alpha = 1;
			strengBtn.GetComponent<UISprite> ().alpha = 1;
		} else {
			autoStrengBtn.GetComponent<BoxCollider> ().enabled = false;
			strengBtn.GetComponent<BoxCollider> ().enabled = false;
			autoStrengBtn.GetComponent<UISprite> ().alpha = 0.5f;
			strengBtn.GetComponent<UISprite> ().alpha = 0.5f;
		}
	}

}
