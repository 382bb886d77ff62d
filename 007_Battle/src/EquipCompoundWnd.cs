/*
 * Shows the compound view for one item equipped on a mount. OnOpen reads a mount equipment slot
 * index from its argument and hands that slot to the UI component, or hides and closes the window
 * when the slot is empty. Afterwards a compound response is forwarded to the component, and a
 * material-window refresh closes the window.
 */
using UnityEngine; 
using System.Collections; 
using System.Collections.Generic; 
using CALNEREN.Interfaces ; 
 
public class EquipCompoundWnd : BaseWnd 
{ 
    public static  string NAME = "EquipCompoundWnd" ; 
    public UI_EquipCompoundWndComponent m_EquipWndCmp ; 
     /// <summary>
     /// Only these IDs are returned by ListNotificationInterests, so only they reach
     /// HandleNotification.
     /// </summary>
     private List<int> mListNotification = new List<int>()
    {
        PLAYER_ATTRIBUTE.RESPONSE_COMPOUND,
        PLAYER_ATTRIBUTE.RS_MATERIALWNDREFRESH
    };  
    
    public override IList<int> ListNotificationInterests ()  
    { 
		return mListNotification  ; 
	}

 
    public override void HandleNotification (INotification notification) 
    { 
		base.HandleNotification (notification) ;
		
		if( notification.ID == PLAYER_ATTRIBUTE.RESPONSE_COMPOUND )
		{
			// Skips the call while the root or the component is absent.
			if(WndRootGameobject != null && m_EquipWndCmp != null)
			{
				m_EquipWndCmp.SeverItemCompound() ;
			}
		}
		//出售物品 合成界面关闭
		if(notification.ID == PLAYER_ATTRIBUTE.RS_MATERIALWNDREFRESH)
		{
			Game.GetUIManager().CloseWnd(NAME) ;
		}
	} 
     
    protected override void OnOpen (object transData ) 
    {
		base.OnOpen (transData ) ;
		m_EquipWndCmp = WndRootGameobject.GetComponent<UI_EquipCompoundWndComponent>() ;
		if(m_EquipWndCmp != null)
		{
			if(transData != null)
			{
				int mountIndex = 0 ;
				// TryParse leaves 0 when the text is not a number, so "2" selects mountEquip[2]
				// but any non-numeric argument selects slot 0.
				int.TryParse(transData.ToString() , out mountIndex) ;
				MountProxy mountProxy = Facade.RetrieveProxy(MountProxy.NAME) as MountProxy;
                if (mountProxy.mountBaseInfo.mountEquip[mountIndex].equip != null)
				{
					WndRootGameobject.SetActive(true) ;
					
					m_EquipWndCmp.EquipClick(mountProxy.mountBaseInfo.mountEquip[mountIndex]); 
				}
				else
				{
					// An empty slot has nothing to compound, so the window is hidden and closed
					// instead of shown.
					WndRootGameobject.SetActive(false) ;
					Game.GetUIManager().CloseWnd(NAME); 
				}
			}
		}
		else
		{
			// Without the component on the root object the window stays hidden.
			WndRootGameobject.SetActive(false) ;
		}
		
	} 
    
    public override void OnRefresh() 
    { 
 		base.OnRefresh();
 		
 		if(WndRootGameobject != null)
		{
			WndRootGameobject.SetActive(true) ;
			if(m_EquipWndCmp != null)
			{
				m_EquipWndCmp.RefreshGetItem() ;
			}
		}
	} 
    
    protected override void OnClose () 
    { 
		base.OnClose () ; 
	} 
} 
