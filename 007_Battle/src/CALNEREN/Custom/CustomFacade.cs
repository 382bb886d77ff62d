/*
 * Application-wide facade built on the base Facade class. Reading Instance creates it once and
 * stores it in the inherited m_instance. InitializeFacade brings up the model, view and controller
 * in that order, and the view is the CustomView singleton, so notifications go through its
 * window-aware dispatch. Proxy, command, mediator and notification calls are passed to the base
 * class, except RegisterProxy, which goes straight to the model. GameEntry reads Instance at
 * startup, before the rest of the game uses the facade.
 */
using System;

using CALNEREN.Patterns;
using CALNEREN.Core;
using CALNEREN.Interfaces;

namespace CALNEREN.Custom {
    public class CustomFacade : Facade, IFacade {
        /// <summary>
        /// Guards Instance so only the first read constructs a facade; every later read returns the
        /// stored one.
        /// </summary>
        private static bool isInit = false;

        public static IFacade Instance {
            get {
                if (!isInit) {
                    m_instance = new CustomFacade();
                    isInit = true;
                }

                return m_instance;
            }
        }

        public override void RegisterProxy(IProxy proxy) {
            // Registers on the inherited model directly rather than going through
            // base.RegisterProxy.
            m_model.RegisterProxy(proxy);
        }

        public override IProxy RetrieveProxy(String proxyName) {
            return base.RetrieveProxy(proxyName);
        }

        public override IProxy RemoveProxy(String proxyName) {
            return base.RemoveProxy(proxyName);
        }

        public override bool HasProxy(String proxyName) {
            return base.HasProxy(proxyName);
        }

        public override void ClearProxys() {
            base.ClearProxys();
        }

        public override void RegisterCommand(int id, Type commandType) {
            base.RegisterCommand(id, commandType);
        }

        public override void RemoveCommand(int id) {
            base.RemoveCommand(id);
        }

        public override bool HasCommand(int id) {
            return base.HasCommand(id);
        }

        public override void RegisterMediator(IMediator mediator) {
            base.RegisterMediator(mediator);
        }

        public override IMediator RetrieveMediator(String mediatorName) {
            return base.RetrieveMediator(mediatorName);
        }

        public override IMediator RemoveMediator(string mediatorName) {
            return base.RemoveMediator(mediatorName);
        }

        public override bool HasMediator(string mediatorName) {
            return base.HasMediator(mediatorName);
        }

        public override void NotifyObservers(INotification notification) {
            base.NotifyObservers(notification);
        }

        public override void SendNotification(int id) {
            base.SendNotification(id);
        }

        public override void SendNotification(int id, Object body)
        {
            base.SendNotification(id, body);
        }

        /// <summary>
        /// 消息发送的时候传递了类型 type
        /// 比如传递Common.STRING 则强制取出为数组的第一个元素
        /// 比如传递Common.COMMA  则以数值方式分解取出
        /// 比如传递Common.COMMA_STRING 则以String数值取出
        /// </summary>
        /// <param name="id"></param>
        /// <param name="body"></param>
        /// <param name="type"></param>
        public override void SendNotification(int id, Object body, string type)
        {
            base.SendNotification(id, body, type);
        }
        
        protected override void InitializeFacade() {            
            // The view comes second, and InitializeView below puts the CustomView singleton in
            // place of a plain view.
            InitializeModel();
            InitializeView();
            InitializeController();
        }

        protected override void InitializeView() {
            // Keeps a view that is already set, so a second initialization does not replace it.
            if (m_view != null) {
                return;
            }
            // CustomView.Instance creates the view on first use and returns that same object
            // afterwards.
            m_view = CustomView.Instance;
        }
    }
}
