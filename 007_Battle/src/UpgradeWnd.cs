/*
 * Window opened by NAME that hands a JSON string to its UI_UpgradeWnd component, shows the root,
 * and closes itself through the UI manager when the background is tapped.
 */
using UnityEngine;
using CALNEREN.Interfaces;

public class UpgradeWnd : BaseWnd
{
    public static string NAME = "UpgradeWnd";
    public UI_UpgradeWnd upgradeWnd = null;
    public UpgradeWnd():base(NAME)
    {
    }
    #region 打开界面
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        upgradeWnd = WndRootGameobject.GetComponent<UI_UpgradeWnd>();
        if (transData != null)
        {
            // transData must be a string here; any other type throws on this cast.
            string oJson = (string)transData;
            upgradeWnd.SetUpgradeData(oJson);
            WndRootGameobject.SetActive(true);
        }

        AddEventListener();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    private void AddEventListener()
    {
        if (upgradeWnd != null)
        {
             // Assigning onClick replaces any earlier handler, so reopening the window does not
             // stack close callbacks.
             UIEventListener.Get(upgradeWnd.bg.gameObject).onClick = this.OnCloseUpgradeWnd;
      
        }
    }

    private void OnCloseUpgradeWnd(GameObject go)
    {
        Game.GetUIManager().CloseWnd(NAME);
    }
  


    #endregion 打开界面
}
