/*
 * Window wrapper that subscribes to six notification IDs and forwards each one to a refresh method
 * of the HRSceneVIPWndComponent on its root object. The value passed on open is parsed into i and
 * handed on to InitPropsList, and closing resets it to -1.
 */
using CALNEREN.Interfaces;
using System.Collections.Generic;
using UnityEngine;

   public class PlayerVIPWnd : BaseWnd
   {
       public static string NAME = "PlayerVIPWnd";
       public static int mVIPType;
       private HRSceneVIPWndComponent mMainSceneWndComp;
       /// <summary>
       /// Kept in step with the IDs that HandleNotification checks.
       /// </summary>
       private List<int> mListNotification = new List<int>() { 0xc202, 0xc204, 0xc206, 0xbd02, 0x621e, 0xd853 };
 
       public bool mLogSign;
       private int i;
 
       public override IList<int> ListNotificationInterests()
       {
           return this.mListNotification;
       }
 
       public override void HandleNotification(INotification notification)
       {
           base.HandleNotification(notification);
           if (notification.ID == 0xc202)
           {
               Debug.Log("已领取");
               this.mMainSceneWndComp.InitDataRefreshList(1);
           }
           else if (notification.ID == 0xc204)
           {
               this.mMainSceneWndComp.InitDataRefreshList(3);
           }
           else if (notification.ID == 0xc206)
           {
               // Only positive values are passed on, so the -1 left by OnClose becomes 0.
               if (this.i > 0)
               {
                   this.mMainSceneWndComp.InitPropsList(false, this.i);
               }
               else
               {
                   this.mMainSceneWndComp.InitPropsList(false, 0);
               }
           }
           else if (notification.ID == 0xbd02)
           {
               this.mMainSceneWndComp.InitDataRefreshList(2);
           }
           else if (notification.ID == 0x621e)
           {
               this.mMainSceneWndComp.RefreshGolds();
           }
           else if (notification.ID == 0xd853)
           {
               this.mMainSceneWndComp.InitDataRecharge();
           }
       }
 
       protected override void OnOpen(object transData)
       {
           base.OnOpen(transData);
           if (transData != null)
           {
               // A failed parse leaves i at 0, since TryParse always sets its out value.
               int.TryParse(transData.ToString(), out this.i);
           }
           this.mMainSceneWndComp = base.WndRootGameobject.GetComponent<HRSceneVIPWndComponent>();
       }
 
       protected override void OnClose()
       {
           base.OnClose();
           this.i = -1;
       }
 
       private void AddEventListener()
       {
       }
   }
