// Stand-in for the CALNEREN notification framework (a renamed PureMVC): the Model, View and Controller singletons.
using System;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;

namespace CALNEREN.Core
{
    /// <summary>Keeps the proxies by name.</summary>
    public class Model : IModel
    {
        protected static volatile IModel m_instance;
        protected static readonly object m_staticSyncRoot = new object();
        protected IDictionary<string, IProxy> m_proxyMap = new Dictionary<string, IProxy>();
        protected readonly object m_syncRoot = new object();

        protected Model() { }

        public static IModel Instance
        {
            get
            {
                if (m_instance == null)
                {
                    lock (m_staticSyncRoot)
                    {
                        if (m_instance == null) m_instance = new Model();
                    }
                }
                return m_instance;
            }
        }

        public virtual void RegisterProxy(IProxy proxy)
        {
            lock (m_syncRoot)
            {
                m_proxyMap[proxy.ProxyName] = proxy;
            }
            proxy.OnRegister();
        }

        public virtual IProxy RetrieveProxy(string proxyName)
        {
            lock (m_syncRoot)
            {
                IProxy proxy;
                return proxyName != null && m_proxyMap.TryGetValue(proxyName, out proxy) ? proxy : null;
            }
        }

        public virtual IProxy RemoveProxy(string proxyName)
        {
            IProxy proxy;
            lock (m_syncRoot)
            {
                if (proxyName == null || !m_proxyMap.TryGetValue(proxyName, out proxy)) return null;
                m_proxyMap.Remove(proxyName);
            }
            proxy.OnRemove();
            return proxy;
        }

        public virtual bool HasProxy(string proxyName)
        {
            lock (m_syncRoot)
            {
                return proxyName != null && m_proxyMap.ContainsKey(proxyName);
            }
        }

        /// <summary>Removes every proxy, calling OnRemove on each.</summary>
        public virtual void ClearProxys()
        {
            List<IProxy> proxies;
            lock (m_syncRoot)
            {
                proxies = new List<IProxy>(m_proxyMap.Values);
                m_proxyMap.Clear();
            }
            foreach (IProxy proxy in proxies) proxy.OnRemove();
        }
    }

    /// <summary>Keeps the mediators by name and the observers by notification id, and delivers notifications.</summary>
    public class View : IView
    {
        protected static volatile IView m_instance;
        protected static readonly object m_staticSyncRoot = new object();
        protected IDictionary<string, IMediator> m_mediatorMap = new Dictionary<string, IMediator>();
        protected IDictionary<int, IList<IObserver>> m_observerMap = new Dictionary<int, IList<IObserver>>();
        protected readonly object m_syncRoot = new object();

        protected View() { }

        public static IView Instance
        {
            get
            {
                if (m_instance == null)
                {
                    lock (m_staticSyncRoot)
                    {
                        if (m_instance == null) m_instance = new View();
                    }
                }
                return m_instance;
            }
        }

        public virtual void RegisterObserver(int id, IObserver observer)
        {
            lock (m_syncRoot)
            {
                IList<IObserver> observers;
                if (!m_observerMap.TryGetValue(id, out observers))
                {
                    observers = new List<IObserver>();
                    m_observerMap[id] = observers;
                }
                observers.Add(observer);
            }
        }

        public virtual void NotifyObservers(INotification notification)
        {
            IList<IObserver> observers;
            lock (m_syncRoot)
            {
                IList<IObserver> observersRef;
                if (!m_observerMap.TryGetValue(notification.ID, out observersRef)) return;
                observers = new List<IObserver>(observersRef);
            }
            for (int i = 0; i < observers.Count; i++)
            {
                observers[i].NotifyObserver(notification);
            }
        }

        /// <summary>Removes the observer of notifyContext from the list for id; an emptied list is dropped.</summary>
        public virtual void RemoveObserver(int id, object notifyContext)
        {
            lock (m_syncRoot)
            {
                IList<IObserver> observers;
                if (!m_observerMap.TryGetValue(id, out observers)) return;
                for (int i = 0; i < observers.Count; i++)
                {
                    if (observers[i].CompareNotifyContext(notifyContext))
                    {
                        observers.RemoveAt(i);
                        break;
                    }
                }
                if (observers.Count == 0) m_observerMap.Remove(id);
            }
        }

        /// <summary>Registers the mediator once under its name, observes its interests with HandleNotification, then calls OnRegister.</summary>
        public virtual void RegisterMediator(IMediator mediator)
        {
            lock (m_syncRoot)
            {
                if (m_mediatorMap.ContainsKey(mediator.MediatorName)) return;
                m_mediatorMap[mediator.MediatorName] = mediator;
            }
            IList<int> interests = mediator.ListNotificationInterests();
            if (interests != null && interests.Count > 0)
            {
                IObserver observer = new Patterns.Observer("HandleNotification", mediator);
                for (int i = 0; i < interests.Count; i++)
                {
                    RegisterObserver(interests[i], observer);
                }
            }
            mediator.OnRegister();
        }

        public virtual IMediator RetrieveMediator(string mediatorName)
        {
            lock (m_syncRoot)
            {
                IMediator mediator;
                return mediatorName != null && m_mediatorMap.TryGetValue(mediatorName, out mediator) ? mediator : null;
            }
        }

        /// <summary>Removes the mediator and its observers, then calls OnRemove; null when none is registered under the name.</summary>
        public virtual IMediator RemoveMediator(string mediatorName)
        {
            IMediator mediator;
            lock (m_syncRoot)
            {
                if (mediatorName == null || !m_mediatorMap.TryGetValue(mediatorName, out mediator)) return null;
                m_mediatorMap.Remove(mediatorName);
            }
            IList<int> interests = mediator.ListNotificationInterests();
            if (interests != null)
            {
                for (int i = 0; i < interests.Count; i++)
                {
                    RemoveObserver(interests[i], mediator);
                }
            }
            mediator.OnRemove();
            return mediator;
        }

        public virtual bool HasMediator(string mediatorName)
        {
            lock (m_syncRoot)
            {
                return mediatorName != null && m_mediatorMap.ContainsKey(mediatorName);
            }
        }
    }

    /// <summary>Maps notification ids to command types; a new command instance runs for each such notification.</summary>
    public class Controller : IController
    {
        protected static volatile IController m_instance;
        protected static readonly object m_staticSyncRoot = new object();
        protected IDictionary<int, Type> m_commandMap = new Dictionary<int, Type>();
        protected readonly object m_syncRoot = new object();

        protected Controller() { }

        public static IController Instance
        {
            get
            {
                if (m_instance == null)
                {
                    lock (m_staticSyncRoot)
                    {
                        if (m_instance == null) m_instance = new Controller();
                    }
                }
                return m_instance;
            }
        }

        public virtual void ExecuteCommand(INotification notification)
        {
            Type commandType;
            lock (m_syncRoot)
            {
                if (!m_commandMap.TryGetValue(notification.ID, out commandType)) return;
            }
            // The created instance is cast straight to ICommand, so a mapped type that does not
            // implement it throws InvalidCastException here; PureMVC's C# controller instead tests
            // the instance with is ICommand and skips such a type silently.
            ICommand command = (ICommand)Activator.CreateInstance(commandType);
            command.Execute(notification);
        }

        public virtual void RegisterCommand(int id, Type commandType)
        {
            lock (m_syncRoot)
            {
                if (!m_commandMap.ContainsKey(id))
                {
                    View.Instance.RegisterObserver(id, new Patterns.Observer("ExecuteCommand", this));
                }
                m_commandMap[id] = commandType;
            }
        }

        public virtual void RemoveCommand(int id)
        {
            lock (m_syncRoot)
            {
                if (!m_commandMap.ContainsKey(id)) return;
                View.Instance.RemoveObserver(id, this);
                m_commandMap.Remove(id);
            }
        }

        public virtual bool HasCommand(int id)
        {
            lock (m_syncRoot)
            {
                return m_commandMap.ContainsKey(id);
            }
        }
    }
}
