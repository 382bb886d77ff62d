// Stand-in for the CALNEREN notification framework (a renamed PureMVC): Notification, Notifier, Observer and SimpleCommand.
using System;
using System.Reflection;
using CALNEREN.Interfaces;

namespace CALNEREN.Patterns
{
    public class Notification : INotification
    {
        private readonly int m_id;

        public Notification(int id) : this(id, null, null) { }

        public Notification(int id, object body) : this(id, body, null) { }

        public Notification(int id, object body, string type)
        {
            m_id = id;
            Body = body;
            Type = type;
        }

        public virtual int ID { get { return m_id; } }
        public virtual object Body { get; set; }
        public virtual string Type { get; set; }

        public override string ToString()
        {
            return "Notification ID: " + m_id + " Body: " + (Body == null ? "null" : Body.ToString()) + " Type: " + (Type ?? "null");
        }
    }

    /// <summary>Base of facade, proxies, mediators and commands: sends notifications through the facade.</summary>
    public class Notifier : INotifier
    {
        /// <summary>The facade singleton (the one CustomFacade installs, once it has been created).</summary>
        public Facade Facade { get { return Facade.Instance; } }

        protected Facade facade { get { return Facade.Instance; } }

        public virtual void SendNotification(int id)
        {
            Facade.SendNotification(id);
        }

        public virtual void SendNotification(int id, object body)
        {
            Facade.SendNotification(id, body);
        }

        public virtual void SendNotification(int id, object body, string type)
        {
            Facade.SendNotification(id, body, type);
        }
    }

    /// <summary>Calls the method named notifyMethod on notifyContext with the notification.</summary>
    public class Observer : IObserver
    {
        private readonly string m_notifyMethod;
        private readonly object m_notifyContext;

        public Observer(string notifyMethod, object notifyContext)
        {
            m_notifyMethod = notifyMethod;
            m_notifyContext = notifyContext;
        }

        public virtual string NotifyMethod { get { return m_notifyMethod; } }
        public virtual object NotifyContext { get { return m_notifyContext; } }

        public virtual void NotifyObserver(INotification notification)
        {
            MethodInfo method = m_notifyContext.GetType().GetMethod(m_notifyMethod,
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(INotification) }, null);
            if (method == null)
            {
                throw new MissingMethodException(m_notifyContext.GetType().FullName, m_notifyMethod);
            }
            try
            {
                method.Invoke(m_notifyContext, new object[] { notification });
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        public virtual bool CompareNotifyContext(object obj)
        {
            return ReferenceEquals(m_notifyContext, obj);
        }
    }

    public class SimpleCommand : Notifier, ICommand
    {
        public virtual void Execute(INotification notification) { }
    }
}
