/*
 * Confirmation popup for resetting the hero trial. SetRestTrialData shows it with the used
 * free-relive count. Confirm hides it and sends the reset request only when the diamond check
 * passes; cancel just hides it.
 */
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.DB;

public class UI_ResetTrialWnd : MonoBehaviour {

	public UILabel expenditureNum;
	public UILabel resetNum;
	public GameObject confirmBtn;
	public GameObject cancelBtn;

	void Start () {
		UIEventListener.Get(confirmBtn).onClick = MSGConfirm;
		UIEventListener.Get(cancelBtn).onClick = MSGCancel;
	}

	public void SetRestTrialData()
	{
		this.gameObject.SetActive(true);
		var player = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		var heroTry = Facade.Instance.RetrieveProxy(HeroTrialProxy.NAME) as HeroTrialProxy;
		int resetNumber = heroTry.trialTollgate.freeReliveUsedCount;
		resetNum.text = Game.GetLanguageByKeyValue("TrialUI00000015",resetNumber);
	}

	// Update is called once per frame
	void Update () {
	
	}
	
	void MSGConfirm(GameObject go)
	{
		this.gameObject.SetActive(false);
		// The cost is role-base entry 55 read through int.Parse, which throws on a non-numeric
		// value. The popup is already hidden whether or not the check passes.
		if(ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, int.Parse(DBStore.instance.getRoleBase(55).Value), false))
		{
			HeroTrialProxy.SendTrialsRest();
		}
	}

	void MSGCancel(GameObject go)
	{
		this.gameObject.SetActive(false);
	}
}
