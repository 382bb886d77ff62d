// Stand-in for the CALNEREN notification framework (a renamed PureMVC): Mediator, which the view registers for its notification interests.
using System.Collections.Generic;
using CALNEREN.Interfaces;

namespace CALNEREN.Patterns
{
    public class Mediator : Notifier, IMediator
    {
        public const string NAME = "Mediator";

        protected string m_mediatorName;
        protected object m_viewComponent;

        public Mediator() : this(NAME, null) { }

        public Mediator(string mediatorName) : this(mediatorName, null) { }

        public Mediator(string mediatorName, object viewComponent)
        {
            m_mediatorName = mediatorName ?? NAME;
            m_viewComponent = viewComponent;
        }

        public virtual string MediatorName { get { return m_mediatorName; } }

        public virtual object ViewComponent
        {
            get { return m_viewComponent; }
            set { m_viewComponent = value; }
        }

        /// <summary>The notification ids this mediator receives; read once when it is registered.</summary>
        public virtual IList<int> ListNotificationInterests()
        {
            return new List<int>();
        }

        public virtual void HandleNotification(INotification notification) { }

        public virtual void OnRegister() { }

        public virtual void OnRemove() { }
    }
}
