/*
 * Exercises the client's network layer through the base class's net field: how proxies subscribe
 * to message ids, how a delivered bag reply fills PlayerBagProxy, and how NetSocket handles its
 * event queue, a stalled send and reconnects. The socket tests listen on loopback port 0, so the
 * system picks a free port. They put sockets or buffer state into NetSocket's private fields by
 * reflection and then call socket.Run to handle what is queued. Seeing item 50001 reach a count of
 * 3 in the bag is the sign that a bag list packet was parsed and dispatched.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using CALNEREN.Custom;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.DataCenter.Proxy;
using SanGuo.DB;
using SanGuo.Protocol;
using UnityEngine;
using Xunit;

/// <summary>The data-center proxies: NetManager.RegistNetProxys subscribes each to its message ids, and a reply changes the proxy's data.</summary>
[Collection("client")]
public class ProxyTests : ClientProxyTestBase
{
    [Fact]
    public void EveryRegisteredProxyObservesItsMessageIds()
    {
        // Failures are collected first, so one run reports every missing subscription rather than
        // stopping at the first.
        List<string> unsubscribed = new List<string>();
        foreach (string name in new[] { PlayerBagProxy.NAME, PlayerProxy.NAME, HeroProxy.NAME, GameLobbyProxy.NAME, GameServerProxy.NAME, TaskProxy.NAME })
        {
            NetProxy proxy = CustomFacade.Instance.RetrieveProxy(name) as NetProxy;
            Assert.NotNull(proxy);
            Assert.NotEmpty(proxy.ListMSGInterests());
            foreach (int id in proxy.ListMSGInterests())
            {
                IList<IObserver> observers;
                // An id counts as unsubscribed if it has no entry in the observer map, or if no
                // observer in its entry has this proxy as its context.
                if (!net.Observers.TryGetValue(id, out observers) || !System.Linq.Enumerable.Any(observers, o => o.CompareNotifyContext(proxy)))
                    unsubscribed.Add(name + ":" + id);
            }
        }
        Assert.Empty(unsubscribed);
        // The bag proxy must listen for the bag list id, because the later tests rely on it.
        Assert.Contains((int)NetMsgEnum.Client_Reslut_BagList, ((NetProxy)CustomFacade.Instance.RetrieveProxy(PlayerBagProxy.NAME)).ListMSGInterests());
    }

    [Fact]
    public void BagListReplyFillsTheBag()
    {
        NGAckBagList ack = new NGAckBagList();
        ack.items.Add(new TPackItem { tid = 50001, count = 3 });
        ack.items.Add(new TPackItem { tid = 424242, count = 1 }); // not in the item table: skipped

        Deliver((int)NetMsgEnum.Client_Reslut_BagList, ack);

        PlayerBagProxy bag = (PlayerBagProxy)CustomFacade.Instance.RetrieveProxy(PlayerBagProxy.NAME);
        Assert.True(bag.isRecvData);
        Assert.Equal(3, bag.GetItemCountByID(50001));
        // Only the item found in the item table is kept, so one entry remains.
        Assert.Single(bag.packItems);
    }

    [Fact]
    public void ResendAfterReloginEndsWhileTheLinkIsStillDown()
    {
        // With no link up, this send is queued for the resend.
        net.SendProtocolToGS(new MemoryStream(), (ushort)0xB401, 4); // no link: queued for the resend

        // A background thread keeps a resend that never ends from holding the test process open,
        // and Join bounds the wait to five seconds.
        System.Threading.Thread resend = new System.Threading.Thread(net.ReSendFailMsgQueue) { IsBackground = true };
        resend.Start();
        Assert.True(resend.Join(5000), "the resend ends");
    }

    [Fact]
    public void EventsQueuedByAHandlerLeaveTheHandledEventsOutOfTheQueue()
    {
        NetSocket socket = net.GetNetSocket();
        TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        Socket link = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        link.Connect(server.LocalEndpoint);
        Socket serverSide = server.AcceptSocket();
        // A zero-second linger makes Close abort the connection with a reset instead of shutting
        // it down gracefully.
        serverSide.LingerState = new LingerOption(true, 0);
        serverSide.Close(); // the peer resets the link, so the login that the connect event sends fails
        server.Stop();
        // Puts the client end of the link in place as the socket's game-server socket.
        typeof(NetSocket).GetField("mGameServerSocket", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(socket, link);

        byte[] packet = BagListPacket();
        LoopBuffer recv = (LoopBuffer)typeof(NetSocket).GetField("mRecvLoopBuffer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(socket);
        // Puts the packet into the receive buffer as if it had arrived, so the receive event below
        // has bytes to parse.
        Assert.True(recv.Push(packet, 0, packet.Length));
        MethodInfo push = typeof(NetSocket).GetMethod("PushEvent", BindingFlags.NonPublic | BindingFlags.Instance);
        // An error, a bag reply, then a connect whose login send fails and so queues an error and a close.
        push.Invoke(socket, new object[] { eNetEvent.EVENT_ERROR, 0 });
        // The event's length matches the bytes placed in the buffer.
        push.Invoke(socket, new object[] { eNetEvent.EVENT_RECV_GS, packet.Length });
        push.Invoke(socket, new object[] { eNetEvent.EVENT_CONNECT_GS, 0 });

        // Handles the three queued events in order. The error and close that the failed login send
        // adds while this runs must stay in the queue, while the handled events are removed.
        socket.Run();

        Assert.Equal(3, ((PlayerBagProxy)CustomFacade.Instance.RetrieveProxy(PlayerBagProxy.NAME)).GetItemCountByID(50001));
        System.Collections.ArrayList left = (System.Collections.ArrayList)typeof(NetSocket).GetField("mEvents", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(socket);
        // Exactly the two events added during handling remain, in this order.
        Assert.Equal(new[] { eNetEvent.EVENT_ERROR_GS, eNetEvent.EVENT_CLOSE_GS }, left.Cast<NetEvent>().Select(e => e.eEvent));
    }

    [Fact]
    public void StalledLobbySendGivesUp()
    {
        NetSocket socket = net.GetNetSocket();
        TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        // Small buffers on both ends let 400000 bytes fill them quickly, so the send blocks.
        server.Server.ReceiveBufferSize = 4096;
        server.Start();
        Socket link = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp) { SendBufferSize = 4096 };
        link.Connect(server.LocalEndpoint);
        Socket serverSide = server.AcceptSocket(); // reads nothing, so the send stalls
        typeof(NetSocket).GetField("mLobbySocket", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(socket, link);

        bool sent = true;
        // sent starts as true, so the assert below passes only if the method itself returned
        // false.
        System.Threading.Thread send = new System.Threading.Thread(() => sent = socket.SendProtocol_Lobby(new byte[400000], 400000)) { IsBackground = true };
        send.Start();
        bool ended = send.Join(5000);
        serverSide.Close();
        server.Stop();
        Assert.True(ended, "the send gives up");
        Assert.False(sent);
    }

    [Fact]
    public void GameReconnectAfterAPartialPacketReadsTheNewLink()
    {
        NetSocket socket = net.GetNetSocket();
        // A read position of 10 is left over as if part of a packet from the old link were
        // pending.
        typeof(NetSocket).GetField("mGameNowPos", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(socket, 10); // the old link's partial packet
        TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        socket.ConnectGameServer("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port);
        Socket serverSide = server.AcceptSocket();
        serverSide.Send(BagListPacket());

        PlayerBagProxy bag = (PlayerBagProxy)CustomFacade.Instance.RetrieveProxy(PlayerBagProxy.NAME);
        // Polls up to 100 times at 50 ms, about five seconds, calling Run each time because
        // received packets are handled only there.
        for (int i = 0; i < 100 && bag.GetItemCountByID(50001) != 3; i++) { System.Threading.Thread.Sleep(50); socket.Run(); }
        serverSide.Close();
        server.Stop();
        Assert.Equal(3, bag.GetItemCountByID(50001));
    }

    [Fact]
    public void LobbyReconnectKeepsTheGamePacketsNotYetHandled()
    {
        NetSocket socket = net.GetNetSocket();
        TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        int port = ((IPEndPoint)server.LocalEndpoint).Port;
        socket.ConnectGameServer("127.0.0.1", port);
        Socket serverSide = server.AcceptSocket();
        serverSide.Send(BagListPacket());
        System.Collections.ArrayList events = (System.Collections.ArrayList)typeof(NetSocket).GetField("mEvents", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(socket);
        // Two events are expected, the connect and the receive. SpinUntil gives up after 5000 ms.
        Assert.True(System.Threading.SpinWait.SpinUntil(() => events.Count == 2, 5000), "the game link's connect and its reply are queued");

        socket.ConnectLobbyServer("127.0.0.1", port); // a login retry while the game link is open
        // The bag count of 3 shows that the game reply queued before the lobby connect was still
        // handled.
        socket.Run();
        serverSide.Close();
        server.Stop();
        Assert.Equal(3, ((PlayerBagProxy)CustomFacade.Instance.RetrieveProxy(PlayerBagProxy.NAME)).GetItemCountByID(50001));
    }

    /// <summary>A bag list reply with 3 of item 50001, framed as the game server sends it.</summary>
    private static byte[] BagListPacket()
    {
        NGAckBagList ack = new NGAckBagList();
        ack.items.Add(new TPackItem { tid = 50001, count = 3 });
        MemoryStream body = new MemoryStream();
        new ProtocolSerializer().Serialize(body, ack);
        MemoryStream packet = new MemoryStream();
        // The size in the head covers the head plus the body, so it gives the whole packet's
        // length. The body is then written after the head.
        new ProtocolSerializer().Serialize(packet, new MSGHead { uMsgSize = MSGHeadInfo.HeadLen + (uint)body.Length, uMsgMagic = MSGHeadInfo.MagicNum, uMsgCmd = (ushort)NetMsgEnum.Client_Reslut_BagList });
        body.WriteTo(packet);
        return packet.ToArray();
    }
}
