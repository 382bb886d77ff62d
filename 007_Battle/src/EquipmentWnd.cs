/*
 * Shows the equipment of a hero and refreshes it when equipment operations report back. OnOpen
 * refreshes the hero list and initializes the component from a comma-separated argument or from
 * defaults, then wires the close button and a key-press callback. Most notifications call
 * RefreshHeroAttribute with the hero and slot held by EquipmentProxy, plus a mode number. Quench,
 * gem inlay and compound results add or swap in their own refreshes. CloseWnd undoes the key-press
 * callback pushed on open, sends a request through EquipmentProxy, readies the guide and plays a
 * sound. During one forced guide step it also returns to the main scene.
 */
using UnityEngine; 
using System.Collections; 
using System.Collections.Generic; 
using CALNEREN.Interfaces ; 
public class EquipmentWnd : BaseWnd 
{ 
    public static  string NAME = "EquipmentWnd" ; 
    /// <summary>First field of the open argument: 1 opens the given hero's equipment (OnOpen).</summary>
    public enum PageType { PT_FORGE = 1 }
	public EquipmentSceneWndComponent mEquipWndComp ; 
    /// <summary>
    /// Each ID here has its own branch in HandleNotification, and a new ID needs both an entry here
    /// and a branch there.
    /// </summary>
    private List<int> mListNotification = new List<int>()
    {
        PLAYER_ATTRIBUTE.PIECEINTENSIFY,
        PLAYER_ATTRIBUTE.NOTIFICATION_UPSTARREQUESTRESSULT,
        PLAYER_ATTRIBUTE.RS_EQUIPQUENCH,
        PLAYER_ATTRIBUTE.RS_KOWLEDGEDATA,
        PLAYER_ATTRIBUTE.GEMINLAYREQUESTRESULT,
        PLAYER_ATTRIBUTE.RESPONSE_COMPOUND
    };  
    
    public override IList<int> ListNotificationInterests ()  
    { 
		return mListNotification  ; 
	}

 
	public override void HandleNotification (INotification notification) 
	{ 
		base.HandleNotification (notification) ;
		
		if(notification.ID == PLAYER_ATTRIBUTE.PIECEINTENSIFY)
		{
			HeroProxy heroproxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            EquipmentProxy equipmentproxy = Facade.RetrieveProxy(EquipmentProxy.NAME) as EquipmentProxy;
			if(WndRootGameobject != null)
			{
				WndRootGameobject.SetActive(true) ;
				if(mEquipWndComp != null)
				{
					// The last argument tells the refresh which operation finished: 1 here, 2 for
					// up-star, 3 for quench, and 4 for both knowledge data and gem inlay. Hero and
					// slot come from EquipmentProxy, so it must already hold the current
					// selection.
					mEquipWndComp.RefreshHeroAttribute(heroproxy.heroBaseInfo,equipmentproxy.heroID , equipmentproxy.pos , 1 );
				}
			}
		}
		
		if(notification.ID == PLAYER_ATTRIBUTE.NOTIFICATION_UPSTARREQUESTRESSULT)
		{
			HeroProxy heroproxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            EquipmentProxy equipmentproxy = Facade.RetrieveProxy(EquipmentProxy.NAME) as EquipmentProxy;
			if(WndRootGameobject != null)
			{
				WndRootGameobject.SetActive(true) ;
				if(mEquipWndComp != null)
				{
					mEquipWndComp.RefreshHeroAttribute(heroproxy.heroBaseInfo , equipmentproxy.heroID , equipmentproxy.pos , 2 );
				}
			}
		}
		
		if(notification.ID == PLAYER_ATTRIBUTE.RS_EQUIPQUENCH)
		{
			HeroProxy heroproxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            EquipmentProxy equipmentproxy = Facade.RetrieveProxy(EquipmentProxy.NAME) as EquipmentProxy;
			if(WndRootGameobject != null)
			{
				WndRootGameobject.SetActive(true) ;
				if(mEquipWndComp != null)
				{
					// equipquench stays 0 when the body is null or not an unsigned number. Zero
					// leads to a full attribute refresh, and any other value such as "5" only
					// restores the quench button.
					uint equipquench = new uint() ;
					if(notification.Body != null)
					{
						uint.TryParse(notification.Body.ToString() , out equipquench) ;
					}
					if(equipquench == 0)
					{
						mEquipWndComp.RefreshHeroAttribute(heroproxy.heroBaseInfo , equipmentproxy.heroID , equipmentproxy.pos , 3 );
					}
					else
					{
						mEquipWndComp.equipQuench.RecoverQuenchBtn() ;
					}
						
				}
			}
		}
		
		if(notification.ID == PLAYER_ATTRIBUTE.RS_KOWLEDGEDATA)
		{
			HeroProxy heroproxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            EquipmentProxy equipmentproxy = Facade.RetrieveProxy(EquipmentProxy.NAME) as EquipmentProxy;
			if(WndRootGameobject != null)
			{
				WndRootGameobject.SetActive(true) ;
				if(mEquipWndComp != null)
				{
					mEquipWndComp.RefreshHeroAttribute(heroproxy.heroBaseInfo , equipmentproxy.heroID , equipmentproxy.pos , 4 );
				}
			}
		}
		
		if(notification.ID == PLAYER_ATTRIBUTE.GEMINLAYREQUESTRESULT)
		{
			HeroProxy heroproxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            EquipmentProxy equipmentproxy = Facade.RetrieveProxy(EquipmentProxy.NAME) as EquipmentProxy;
			if(WndRootGameobject != null)
			{
				WndRootGameobject.SetActive(true) ;
				if(mEquipWndComp != null)
				{
					mEquipWndComp.RefreshHeroAttribute(heroproxy.heroBaseInfo , equipmentproxy.heroID , equipmentproxy.pos , 4 );
					// After the attribute refresh, the inlay view is updated with the gem id and
					// gem index the proxy holds.
					mEquipWndComp.RefreshGemUpdata(equipmentproxy.heroID , equipmentproxy.pos , equipmentproxy.gemId ,equipmentproxy.gemindex );
				}
			}
		}
		
		if(notification.ID == PLAYER_ATTRIBUTE.RESPONSE_COMPOUND)
		{
			if(WndRootGameobject != null)
			{
				WndRootGameobject.SetActive(true) ;
				if(mEquipWndComp != null)
				{
					// A compound result only refreshes the gem inlay part of this window.
					mEquipWndComp.RefreshGemInlay() ;
				}
			}
		}
		
	} 
 
 
	protected override void OnOpen(object transData) 
	{
		base.OnOpen (transData) ;  
		mEquipWndComp = WndRootGameobject.GetComponent<EquipmentSceneWndComponent>() ;
		HeroProxy heroproxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
		heroproxy.RefreshHeroList() ;
		
		if(heroproxy != null)
		{
			WndRootGameobject.SetActive(true) ;
			if(transData != null)
			{
				// Expected form is "1,uid,heroIndex,index"; e.g. "1,42,3,2" gives uid 42,
				// heroIndex 3 and index 2. A first field other than 1 skips initialization, and a
				// first field of 1 needs all four fields present.
				string[] str = transData.ToString().Split(new char[]{','}) ;
				int valuePair = 0 ;
				int.TryParse(str[0] , out valuePair) ;
				if(valuePair == 1)
				{
					int uid = 0 ;
					int index = 0 ;
					int heroIndex = 0 ;
					int.TryParse(str[1] , out uid) ;
					int.TryParse(str[2] , out heroIndex) ;
					int.TryParse(str[3] , out index) ;
					
					// The pre-decrement turns the 1-based hero index from the argument into
					// 0-based, so 3 becomes 2.
					mEquipWndComp.SetEquipMentMainProperty(heroproxy.heroBaseInfo ,(ulong)uid, --heroIndex ,index );
				}
			}
			else
			{
				// With no argument the component starts with uid 0, the first hero and 1 as the
				// last argument.
				mEquipWndComp.SetEquipMentMainProperty(heroproxy.heroBaseInfo,0 , 0 , 1 );
			}
		}
		else
		{
			WndRootGameobject.SetActive(false) ;
		}
		// Runs after either branch, so the close handlers exist even when the window was hidden.
		AddEventListener() ;
		
	} 
	
	public override void OnRefresh()  
	{ 
 		base.OnRefresh(); 
 		
 		HeroProxy heroproxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
 		EquipmentProxy equipmentproxy = Facade.RetrieveProxy(EquipmentProxy.NAME) as EquipmentProxy;
		// The hero list is reloaded before the current slot's attributes are redrawn from
		// EquipmentProxy.pos.
		heroproxy.RefreshHeroList() ;
 		
 		if(WndRootGameobject != null)
		{
			WndRootGameobject.SetActive(true) ;
			if(mEquipWndComp != null)
			{
				mEquipWndComp.RefreshEquipAttribute(equipmentproxy.pos) ;
			}
		}
	} 
	
	protected override void OnClose () 
	{ 
		base.OnClose () ; 
	} 
	
	
	/// <summary>
	/// 添加事件监听
	/// </summary>
	private void AddEventListener()
	{
		if(mEquipWndComp != null)
		{
			UIEventListener.Get(mEquipWndComp.close).onClick = CloseWnd ; 
			// The callback closes the window like the close button. CloseWnd pops it again,
			// pairing each push with a pop.
			Game.Instance().PushKeyPressedCallBack(delegate ( ) { CloseWnd(null) ; })  ;
		}
	}
	
	/// <summary>
	/// 关闭弹出界面
	/// </summary>
	private void CloseWnd(GameObject go)
	{	
		Game.GetUIManager().CloseWnd(NAME) ;
		// Removes the key-press callback pushed in AddEventListener.
		Game.Instance().PopKeyPressedCallBack() ;		
		
		EquipmentProxy equipmentproxy = Facade.RetrieveProxy(EquipmentProxy.NAME) as EquipmentProxy;
        equipmentproxy.SendReqRecordEquipBuffByKey();

       
		GuideProxy guideProxy = Facade.RetrieveProxy("GuideProxy") as GuideProxy;
        guideProxy.ReadyForGuide();

        
		
		Game.GetAudioManager().PlayUIAudio(700007 , 0) ;  //关闭强化界面 播放关闭界面音效
        // Only for this top forced guide step does closing also clear all but the top window,
        // switch to the main scene and open the main scene window.
        if (guideProxy.topForceGuideStep != null && guideProxy.topForceGuideStep.guideID == 101122)
        {
            Game.GetUIManager().CloseAllWndExceptTop();
            Game.GetScenesManager().ChangeScene(MainScene.NAME);
            Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false);
        }
	}
}
