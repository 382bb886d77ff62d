using System.Collections.Generic;
using System.IO;
using System.Reflection;
using CALNEREN.Custom;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.DataCenter.Proxy;
using SanGuo.DB;
using SanGuo.Protocol;
using UnityEngine;
using Xunit;

/// <summary>
/// The client's NetManager with the proxies NetManager.RegistNetProxys registers, over the shipped tables;
/// Deliver hands a reply to NetManager.HandleRecvMSG as the socket would.
/// </summary>
public abstract class ClientProxyTestBase : System.IDisposable
{
    /// <summary>Exposes the manager's observer map to the test.</summary>
    protected class ProbeNetManager : NetManager
    {
        public IDictionary<int, IList<IObserver>> Observers { get { return mObserverMap; } }
    }

    private static readonly FieldInfo NetMgrField = typeof(Game).GetField("mNetMgr", BindingFlags.NonPublic | BindingFlags.Instance);
    private readonly object oldNetMgr;
    protected readonly ProbeNetManager net;

    protected ClientProxyTestBase()
    {
        CustomFacade.Instance.ClearProxys();
        DBStore.instance = new DBStoreEx(); // the shipped tables; DBStoreTests may have left another store
        // Game's managers are made by its private CreateManagers during the start; only the NetManager is needed here.
        oldNetMgr = NetMgrField.GetValue(Game.Instance());
        net = new GameObject("NetManager").AddComponent<ProbeNetManager>();
        NetMgrField.SetValue(Game.Instance(), net);
        net.RegistNetProxys(true);
    }

    public void Dispose()
    {
        CustomFacade.Instance.ClearProxys();
        NetMgrField.SetValue(Game.Instance(), oldNetMgr);
        Object.DestroyImmediate(net.gameObject);
    }

    /// <summary>A 24-byte header and the message's body, given to HandleRecvMSG.</summary>
    protected void Deliver(int cmd, object message, uint errno = 0)
    {
        MemoryStream body = new MemoryStream();
        if (message != null) new ProtocolSerializer().Serialize(body, message);
        MemoryStream packet = new MemoryStream();
        new ProtocolSerializer().Serialize(packet, new MSGHead { uMsgSize = MSGHeadInfo.HeadLen + (uint)body.Length, uMsgMagic = MSGHeadInfo.MagicNum, uMsgCmd = (ushort)cmd, uMsgErrno = errno });
        body.WriteTo(packet);
        byte[] recv = packet.ToArray();
        net.HandleRecvMSG(recv, recv.Length);
    }
}

/// <summary>Collects the notifications with the given ids that the proxies send to their windows.</summary>
public class NotificationsHeard : Mediator, System.IDisposable
{
    private static int count;
    private readonly List<int> ids;
    public readonly List<INotification> Heard = new List<INotification>();

    public NotificationsHeard(params int[] ids) : base("NotificationsHeard" + (++count))
    {
        this.ids = new List<int>(ids);
        CustomFacade.Instance.RegisterMediator(this);
    }

    public override IList<int> ListNotificationInterests() { return ids; }
    public override void HandleNotification(INotification notification) { Heard.Add(notification); }
    public bool Saw(int id) { return Heard.Exists(n => n.ID == id); }
    public int Count(int id) { return Heard.FindAll(n => n.ID == id).Count; }
    public INotification Last(int id) { return Heard.FindLast(n => n.ID == id); }
    public void Dispose() { CustomFacade.Instance.RemoveMediator(MediatorName); }
}
