// Stand-in for the CALNEREN notification framework (a renamed PureMVC): Facade, the singleton in front of model, view and controller.
using System;
using CALNEREN.Interfaces;

namespace CALNEREN.Patterns
{
    public class Facade : Notifier, IFacade
    {
        protected static volatile IFacade m_instance;
        protected static readonly object m_staticSyncRoot = new object();

        protected IModel m_model;
        protected IView m_view;
        protected IController m_controller;

        protected Facade()
        {
            InitializeFacade();
        }

        /// <summary>The facade singleton; a plain Facade is made only if none (e.g. CustomFacade) was installed first.</summary>
        public static Facade Instance
        {
            get
            {
                if (m_instance == null)
                {
                    lock (m_staticSyncRoot)
                    {
                        if (m_instance == null) m_instance = new Facade();
                    }
                }
                return m_instance as Facade;
            }
        }

        protected virtual void InitializeFacade()
        {
            InitializeModel();
            InitializeController();
            InitializeView();
        }

        protected virtual void InitializeModel()
        {
            if (m_model != null) return;
            m_model = CALNEREN.Core.Model.Instance;
        }

        protected virtual void InitializeController()
        {
            if (m_controller != null) return;
            m_controller = CALNEREN.Core.Controller.Instance;
        }

        protected virtual void InitializeView()
        {
            if (m_view != null) return;
            m_view = CALNEREN.Core.View.Instance;
        }

        public virtual void RegisterProxy(IProxy proxy) { m_model.RegisterProxy(proxy); }
        public virtual IProxy RetrieveProxy(string proxyName) { return m_model.RetrieveProxy(proxyName); }
        public virtual IProxy RemoveProxy(string proxyName) { return m_model.RemoveProxy(proxyName); }
        public virtual bool HasProxy(string proxyName) { return m_model.HasProxy(proxyName); }
        public virtual void ClearProxys() { m_model.ClearProxys(); }

        public virtual void RegisterCommand(int id, Type commandType) { m_controller.RegisterCommand(id, commandType); }
        public virtual void RemoveCommand(int id) { m_controller.RemoveCommand(id); }
        public virtual bool HasCommand(int id) { return m_controller.HasCommand(id); }

        public virtual void RegisterMediator(IMediator mediator) { m_view.RegisterMediator(mediator); }
        public virtual IMediator RetrieveMediator(string mediatorName) { return m_view.RetrieveMediator(mediatorName); }
        public virtual IMediator RemoveMediator(string mediatorName) { return m_view.RemoveMediator(mediatorName); }
        public virtual bool HasMediator(string mediatorName) { return m_view.HasMediator(mediatorName); }

        public virtual void NotifyObservers(INotification notification) { m_view.NotifyObservers(notification); }

        public override void SendNotification(int id) { NotifyObservers(new Notification(id)); }
        public override void SendNotification(int id, object body) { NotifyObservers(new Notification(id, body)); }
        public override void SendNotification(int id, object body, string type) { NotifyObservers(new Notification(id, body, type)); }
    }
}
