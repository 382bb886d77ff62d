/*
 * Window for artifact conversion: it holds the source and target equipment and passes them to its
 * ArtifactSwitchWndComponent for display. The component sets lastSelectSide before opening the
 * selector, and SetSelectEquipInfo uses it to fill the right slot. One listened notification
 * redraws both sides with effects and shows a message.
 */
using UnityEngine;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using SanGuo.Protocol;

/// <summary>
/// 神器转换界面
/// </summary>
public class ArtifactSwitchWnd : BaseWnd
{
    public static string NAME = "ArtifactSwitchWnd";
    public ArtifactProxy.EquipBase fromEquip = null;
    public ArtifactProxy.EquipBase toEquip = null;
    public int lastSelectSide = 0;
    public ArtifactSwitchWndComponent mSwitchWndComp;

    /// <summary>
    /// The only notification this window takes; HandleNotification redraws with refresh set.
    /// </summary>
    private List<int> mListNotification = new List<int>()
    {
        56595
    };

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        if (notification.ID == 56595)
        {
            //刷新界面
            mSwitchWndComp.ShowInfo(fromEquip, toEquip, true);

            Facade.SendNotification(1114117, Game.GetLanguageByKey("ArtifactSwitchWnd002"));

        }
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        // Clears both selections so each opening starts empty.
        fromEquip = null;
        toEquip = null;
        mSwitchWndComp = WndRootGameobject.GetComponent<ArtifactSwitchWndComponent>();
        if (mSwitchWndComp != null)
        {
            mSwitchWndComp.gameObject.SetActive(true);
            mSwitchWndComp.Init(this);
        }
        else
        {
            // Without the component the window root is hidden.
            WndRootGameobject.SetActive(false);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    public void SetSelectEquipInfo(ArtifactProxy.EquipBase equipInfo)
    {
        // Side 1 fills the source and side 2 the target; any other value changes neither but still
        // redraws. It resets to 0 so a later call without a side click changes nothing.
        if (lastSelectSide == 1)
        {
            fromEquip = equipInfo;
        }
        else if (lastSelectSide == 2)
        {
            toEquip = equipInfo;
        }
        mSwitchWndComp.ShowInfo(fromEquip, toEquip);
        lastSelectSide = 0;
    }

}
