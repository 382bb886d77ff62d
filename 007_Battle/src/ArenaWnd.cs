/*
 * Opens the arena window, hooks the back key and close button, requests cross-arena base info, and
 * routes its subscribed notifications to ArenaWndComponent. Each notification handler runs only
 * when the component was found on open; battle and higher-target acks share HandleAckClickPk.
 */
using System.Collections.Generic;

public class ArenaWnd : BaseWnd
{
	public static string NAME = "ArenaWnd";
	public ArenaWndComponent mArenaWndCmp;
	/// <summary>
	/// The only notifications HandleNotification acts on; ListNotificationInterests returns this
	/// list.
	/// </summary>
	private List<int> mListNotification = new List<int>()
	{
		NGPlayerProtocol.NTF_ARENA_BASE_INFO, NGPlayerProtocol.ACK_ARENA_RESULT, NGPlayerProtocol.ACK_ARENA_ZONE_RANKS, NGPlayerProtocol.ACK_ARENA_BATTLE,
		NGPlayerProtocol.ACK_FIGHT_HIGHER_TARGET, NGPlayerProtocol.ACK_SINGLE_RECORD_REPORT, GameEvent.SEND_PROTOCOL_SAVE_FORM_RESULT
	};
	protected override void OnOpen (object transData)
	{
		base.OnOpen (transData);	
		// Looked up on each open; if it is null, the close hooks and all handlers below are
		// skipped.
		mArenaWndCmp = this.WndRootGameobject.GetComponent<ArenaWndComponent>();
		if(mArenaWndCmp != null)
		{
			// Both the back key and the close button pop the key callback pushed here before
			// closing, then unload unused assets.
			Game.Instance().PushKeyPressedCallBack(delegate() {
				Game.Instance().PopKeyPressedCallBack();
				Game.GetAudioManager().PlayUIAudio(700007,0);
				Game.GetUIManager().CloseWnd(NAME,false);
				UnityEngine.Resources.UnloadUnusedAssets();
			});
			UIEventListener.Get(mArenaWndCmp.m_close).onClick = delegate(UnityEngine.GameObject go) {
				Game.Instance().PopKeyPressedCallBack();
				Game.GetAudioManager().PlayUIAudio(700007,0);
				Game.GetUIManager().CloseWnd(NAME,false);
				UnityEngine.Resources.UnloadUnusedAssets();
			};
		}
		// Sent even when no component was found.
		this.SendNotification(CrossArenaProxy.REQ_CROSS_BASE_INFO);
	}
	
	public override System.Collections.Generic.IList<int> ListNotificationInterests()
	{
		return mListNotification;
	}
	
	public override void HandleNotification (CALNEREN.Interfaces.INotification notification)
	{
		// Base handling runs before the component-specific dispatch.
		base.HandleNotification (notification);
		if(notification.ID == NGPlayerProtocol.NTF_ARENA_BASE_INFO)
		{
			if(mArenaWndCmp != null)
			{
				mArenaWndCmp.HandleAckMatchList();
			}
		}
		else if(notification.ID == NGPlayerProtocol.ACK_ARENA_RESULT)
		{
			if(mArenaWndCmp != null)
			{
				mArenaWndCmp.HandleAckReports();
			}
		}
		else if(notification.ID == NGPlayerProtocol.ACK_ARENA_ZONE_RANKS)
		{
			if(mArenaWndCmp != null)
			{
				mArenaWndCmp.HandleAckArenaRanks();
			}
		}
		else if(notification.ID == NGPlayerProtocol.ACK_ARENA_BATTLE)
		{
			if(mArenaWndCmp != null)
			{
				mArenaWndCmp.HandleAckClickPk();
			}
		}
		else if(notification.ID == NGPlayerProtocol.ACK_FIGHT_HIGHER_TARGET)
		{
			if(mArenaWndCmp != null)
			{
				// Same handler as ACK_ARENA_BATTLE.
				mArenaWndCmp.HandleAckClickPk();
			}
		}
		else if (notification.ID == NGPlayerProtocol.ACK_SINGLE_RECORD_REPORT)
		{
			if(mArenaWndCmp != null)
			{
				mArenaWndCmp.HandleAckSeeResult();
			}
		}
		else if(notification.ID == GameEvent.SEND_PROTOCOL_SAVE_FORM_RESULT)
		{
			if(mArenaWndCmp != null)
			{
				// Refreshes the formation prompt after a save result.
				mArenaWndCmp.m_arenaMatch.SetPromptSpr();
			}
		}
	}
}
