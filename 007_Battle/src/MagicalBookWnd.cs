/*
 * Window mediator for the magical book screen. On open it finds MagicalBookWndComp on the window
 * root, asks it to load its data and wires the close button to close the window by name. It
 * registers no notification IDs, so HandleNotification only defers to the base class.
 */
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using SanGuo.Protocol;
using UnityEngine;
using SanGuo.DB;

public class MagicalBookWnd : BaseWnd
{
    public static string NAME = "MagicalBookWnd";
    private MagicalBookWndComp mMagicalBookComp;

    private ArtifactProxy proxy;
    
    private List<int> mlistNotification = new List<int> ();

    /// <summary>
    /// Registers the window under NAME with the base class.
    /// </summary>
    public MagicalBookWnd() : base(NAME)
    {
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        if (WndRootGameobject != null)
        {
            mMagicalBookComp = WndRootGameobject.GetComponent<MagicalBookWndComp>();
            if (mMagicalBookComp != null)
            {
                mMagicalBookComp.InitData();
                UIEventListener.Get(mMagicalBookComp.m_close).onClick = onclose;
            }
        }
    }
    
    private void onclose(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(700007);
        Game.GetUIManager().CloseWnd(NAME);
    }
    

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
    }

    public override IList<int> ListNotificationInterests()
    {
        return mlistNotification;
    }
}
