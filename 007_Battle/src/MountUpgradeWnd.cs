/*
 * On open, parses the passed data as a mount tid (0 if parsing fails) and gives it to the
 * UI_MountUpgradeWnd component. The root is shown only when both the data and the component are
 * present.
 */
using UnityEngine;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;


public class MountUpgradeWnd:BaseWnd
{
	public static string Name = "MountUpgradeWnd";

	UI_MountUpgradeWnd mMountUpgradeComp;

	public MountUpgradeWnd() : base(Name)
	{

	}
	
	protected override void OnOpen(object transData)
	{
		base.OnOpen(transData);

		mMountUpgradeComp = WndRootGameobject.GetComponent<UI_MountUpgradeWnd> ();
		if (transData != null) {
			int tid = 0;
			int.TryParse(transData.ToString (), out tid);

			if(mMountUpgradeComp != null) {
				mMountUpgradeComp.SetMountData(tid);
				WndRootGameobject.SetActive(true);
			}
		}

	}

	protected override void OnClose()
	{
		base.OnClose();
	}

}
