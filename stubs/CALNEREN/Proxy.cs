// Stand-in for the CALNEREN notification framework (a renamed PureMVC): Proxy, a named data holder kept by the model.
using CALNEREN.Interfaces;

namespace CALNEREN.Patterns
{
    public class Proxy : Notifier, IProxy
    {
        public const string NAME = "Proxy";

        protected string m_proxyName;
        protected object m_data;

        public Proxy() : this(NAME, null) { }

        public Proxy(string proxyName) : this(proxyName, null) { }

        public Proxy(string proxyName, object data)
        {
            m_proxyName = proxyName ?? NAME;
            m_data = data;
        }

        public virtual string ProxyName { get { return m_proxyName; } }

        public virtual object Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

        /// <summary>Called by the model when the proxy is registered.</summary>
        public virtual void OnRegister() { }

        /// <summary>Called by the model when the proxy is removed.</summary>
        public virtual void OnRemove() { }
    }
}
