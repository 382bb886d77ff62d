/*
 * Window side of role creation. It listens for the create-role reply. On success, it finishes the
 * 3D selection. In the prologue, it simply closes itself. Otherwise, it asks the loading window to
 * fade, and at fade end closes itself, switches to the main scene and opens the main window. It
 * also forwards male and female selection to its component and can read the login reply's card
 * list into a list with no duplicates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using OneBuf.Meta;
using SanGuo.Protocol;
using SanGuo.DB;
using CALNEREN.Interfaces;
using CALNEREN.Misc;

public class SelectRoleWnd : BaseWnd
{
    private SelectRoleWndComponent mSelectRoleWndComp = null;
    /// <summary>
    /// Holds unique card ids from the login reply. It is set to null on close and recreated on
    /// open.
    /// </summary>
    private List<uint> mSelectRoleList = new List<uint>();

    public static string NAME = "SelectRoleWnd";

    /// <summary>
    /// Set by SelectRoleMainLogic through PropSelectRoleMainLogic, so that a successful create can
    /// end the 3D selection.
    /// </summary>
    private SelectRoleMainLogic m_selectRoleMainLogic;

    private List<int> mListNotification = new List<int> { GameEvent.Event_AskCreateRole };

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        UnityEngine.Debug.Log(String.Format("Notification ID {0}", notification.ID));
        if (notification.ID == GameEvent.Event_AskCreateRole)
        {
            // Bodies that are not NetEventData are ignored.
            NetEventData data = notification.Body as NetEventData;
            if(data != null)
            {
                HandleAckCreateRole(data);
            }
        }
    }

    public void HandleAckLoginGame(NetEventData data)
    {
        // Parses the reply only when the head's error number is 1.
        if (data.head.uMsgErrno == 1u)
        {
            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            // Rewinds to the start, because the write left the position at the end and
            // deserializing from there would read nothing.
            ms.Seek(0, SeekOrigin.Begin);

            ProtocolSerializer serializer = new ProtocolSerializer();
            NGAckLoginGame ackData = new NGAckLoginGame();
            ackData = serializer.Deserialize(ms, null, typeof(NGAckLoginGame)) as NGAckLoginGame;
            mSelectRoleList.Clear();
            foreach (uint cardId in ackData.cardIDList)
            {
                // Duplicate ids in the reply are kept once, in first-seen order.
                if (!mSelectRoleList.Contains(cardId))
                {
                    mSelectRoleList.Add(cardId);
                }
            }
        }
    }

    /// <summary>
    /// Runs as the loading window's fade-in end callback. It closes this window before changing
    /// scene, and opens the main window after the change.
    /// </summary>
    public void FadeInSceneLoadingEnd()
    {
        Game.GetUIManager().CloseWnd(SelectRoleWnd.NAME, false);
        Game.GetScenesManager().ChangeScene(MainScene.NAME);
        Game.GetUIManager().OpenWnd(MainSceneWnd.NAME);
    }

    private void HandleAckCreateRole(NetEventData data)
    {
        if (data.head.uMsgErrno == (uint)EERRORCODE.UM_EC_OK)
        {
            if (m_selectRoleMainLogic != null)
            {
                // Ends the 3D selection first, so the chosen-role callback runs before the window
                // closes or the scene changes.
                m_selectRoleMainLogic.ChooseRoleFinished();
            }
            if (Game.Instance().prologue)
            {
                Game.GetUIManager().CloseWnd(SelectRoleWnd.NAME, false);
            }
            else
            {
                Facade.SendNotification(BaseViewEvent.Event_Close_Scene_Loading_Wnd, new TopLoadingWnd.SceneLoadingFadeInEnd(FadeInSceneLoadingEnd));
            }
        }
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mSelectRoleWndComp = WndRootGameobject.GetComponent<SelectRoleWndComponent>();
        if (mSelectRoleList == null)
        {
            mSelectRoleList = new List<uint>();
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Cleared here and recreated in OnOpen.
        mSelectRoleList = null;
    }

    public void ClickMale()
    {
        if (mSelectRoleWndComp != null)
        {
            // Passing false makes the component play the click sound, as for a user click.
            mSelectRoleWndComp.ClickMale(false);
        }
    }

    public void ClickFemale()
    {
        if (mSelectRoleWndComp != null)
        {
            mSelectRoleWndComp.ClickFemale();
        }
    }

    public SelectRoleMainLogic PropSelectRoleMainLogic
    {
        set { m_selectRoleMainLogic = value; }
    }
}
