/*
 * Confirmation popup for buying a trial relive with diamonds. Role-base entry 59 is used both as
 * the price shown and as the amount checked and sent.
 */
using UnityEngine;
using SanGuo.DB;

public class UI_ResurrectionTrialWnd : MonoBehaviour {

	public UILabel resurrectionNum;
	public GameObject confirmBtn;
    public GameObject cancelBtn;

	void Start () {
		UIEventListener.Get(confirmBtn).onClick = MSGConfirm;
        UIEventListener.Get(cancelBtn).onClick = MSGCancel;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SetResurrectionTrialData()
	{
		this.gameObject.SetActive(true);
		resurrectionNum.text = DBStore.instance.getRoleBase(59).Value;
	}

	void MSGConfirm(GameObject go)
	{
		this.gameObject.SetActive(false);
		// The window is hidden before the check, so a failed diamond check just closes it without
		// sending a request.
		if(ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, int.Parse(DBStore.instance.getRoleBase(59).Value), false))
		{
			HeroTrialProxy.SendReqBuyRelive(int.Parse(DBStore.instance.getRoleBase(59).Value));
		}
	}

	void MSGCancel(GameObject go)
	{
		this.gameObject.SetActive(false);
	}
}
