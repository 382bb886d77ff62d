/*
 * Observer registry that holds back notifications from closed windows. Observers whose context is
 * a BaseWnd are called only while that window is open; otherwise the notification is added to the
 * window's notDealNotifications list. Other observers are called straight away. The remaining
 * members forward to the base View, and Instance keeps one shared view in the inherited
 * m_instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using CALNEREN.Core;
using CALNEREN.Interfaces;

namespace CALNEREN.Custom {
    public class CustomView : View, IView {
        private static bool isInit = false;

        /// <summary>
        /// Declared new to hide View.Instance, so callers going through this type get the
        /// CustomView object.
        /// </summary>
        public new static IView Instance {
            get {
                if (!isInit) {
                    m_instance = new CustomView();
                    isInit = true;
                }

                return m_instance;
            }
        }

        public override void RegisterObserver(int id, IObserver observer) {
            base.RegisterObserver(id, observer);
        }

        public override void NotifyObservers(INotification notification) {
            IList<IObserver> observers = null;
            if (m_observerMap.ContainsKey(notification.ID)) {
                IList<IObserver> observers_ref = m_observerMap[notification.ID];
                // Loops over a copy, so observers registered or removed during a callback do not
                // change this loop.
                observers = new List<IObserver>(observers_ref);                
            }  
                   
            // An ID with no registered observers leaves the list null, and nothing is sent.
            if(observers != null) {
				for(var i = 0; i < observers.Count; i++) {
                    IObserver observer = observers[i];
					if(observer.NotifyContext is BaseWnd){
                        BaseWnd wnd = (BaseWnd)observer.NotifyContext;
						if(wnd.IsOpen() == true){
                            observer.NotifyObserver(notification);
						}else{
                            wnd.notDealNotifications.Add(notification);
						}
					}else{
						if(observer != null){
                            observer.NotifyObserver(notification);
						}
					}
                }
            }
        }

        public override void RemoveObserver(int id, object notifyContext) {
            base.RemoveObserver(id, notifyContext);
        }

        public override void RegisterMediator(IMediator mediator) {
            base.RegisterMediator(mediator);
        }

        public override IMediator RetrieveMediator(string mediatorName) {
            return base.RetrieveMediator(mediatorName);
        }

        public override IMediator RemoveMediator(string mediatorName) {
            return base.RemoveMediator(mediatorName);
        }

        public override bool HasMediator(string mediatorName) {
            return base.HasMediator(mediatorName);
        }
    }
}
