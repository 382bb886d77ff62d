/*
 * Shows a countdown for special shop entry 2015. Below the VIP threshold from getSpeBase(3), the
 * remaining seconds are the entry's timestamp plus getSpeBase(5)'s value minus server time. At or
 * above the threshold, the label is blank and the object stays visible. Once the player's level
 * reaches function-open entry 15, a once-per-second timer recomputes the label; when the countdown
 * reaches zero, it notifies MajorMoveCamera and hides the object.
 */
using UnityEngine;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using SanGuo.DB;

public class UISpecialShop : MonoBehaviour {
	public void Initdata()
	{
		mLabel = PublicFunction.GetComponentByLocalPath<UILabel> (gameObject, "Time");
		uint mCurrentTime =(uint) Game.GetTimeManager ().serverTime;
		proxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
		info = proxy.playerBaseInfo;
		Mallproxys=(MallProxy)Facade.Instance.RetrieveProxy (MallProxy.NAME);
		if (info.vipLevel < (DBStore.instance.getSpeBase (3).Value)) {
			if (Mallproxys.mSpecialShopList.ContainsKey (2015)) {
				// Example: timestamp 1000, offset 3600 and server time 4000 give 600 seconds.
				Lesstime = Mallproxys.mSpecialShopList [2015].unRemianTimestamp + DBStore.instance.getSpeBase (5).Value - mCurrentTime;
			} else {
				Lesstime = 0;
			}
			if (Lesstime > 0) {
				mLabel.text = PublicFunction.TransTimeSecondIntToString (Lesstime);
				gameObject.gameObject.SetActive (true);
			} else {
				gameObject.gameObject.SetActive (false);
			}
		} else {
			mLabel.text=null;
			gameObject.gameObject.SetActive (true);
		}

		if (info.level >= DBStore.instance.getFunctionOpen (15).OpenLevel) {
			InvokeRepeating ("fiveSecondRun", 0, 1);
		} else {
			gameObject.gameObject.SetActive (false);
		}

	}
	
	// Use this for initialization
	void Start () {
			Initdata ();
	}
	
	// Update is called once per frame
	void Update () {

	}

	private void fiveSecondRun() {
		if(mLabel!=null)
		{
			if(Lesstime>0 && info.vipLevel < DBStore.instance.getSpeBase(3).Value)
			{
				uint mCurrentTime = (uint)Game.GetTimeManager ().serverTime;
				if(Mallproxys.mSpecialShopList.ContainsKey(2015))
				{
					Lesstime = Mallproxys.mSpecialShopList[2015].unRemianTimestamp + DBStore.instance.getSpeBase(5).Value- mCurrentTime;
				}
				mLabel.text = PublicFunction.TransTimeSecondIntToString(Lesstime);
				// At zero the camera's end handler runs before this object is hidden.
				if(Lesstime <= 0){
					EndMove();
					this.gameObject.SetActive(false);
				}
			}
			if(info.vipLevel >= DBStore.instance.getSpeBase(3).Value)
			{
				mLabel.text = null;
			}
		}
	}

	void EndMove()
	{
		GameObject mMajorCity=GameObject.Find("MajorMoveCamera");
		if(mMajorCity!=null)
		{
			mMajorCity.GetComponent<MajorCityClick>().EndLessTimeDo();
		}
	}
	public long Lesstime;
	private UILabel mLabel;
	private MallProxy Mallproxys;
	private PlayerProxy proxy;
	private PlayerBaseInfo info;
}
