/*
 * Checks the proxies NetManager wires up. Each named NetProxy must sit among net's observers for
 * every message id it lists, a bag-list reply must fill PlayerBagProxy, and a resend started with
 * no link must return. Misses are gathered into one list, so a single failure names every proxy
 * and id left unsubscribed.
 */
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

/// <summary>The data-center proxies: NetManager.RegistNetProxys subscribes each to its message ids, and a reply changes the proxy's data.</summary>
[Collection("client")]
public class ProxyTests : ClientProxyTestBase
{
    [Fact]
    public void EveryRegisteredProxyObservesItsMessageIds()
    {
        List<string> unsubscribed = new List<string>();
        foreach (string name in new[] { PlayerBagProxy.NAME, PlayerProxy.NAME, HeroProxy.NAME, GameLobbyProxy.NAME, GameServerProxy.NAME, TaskProxy.NAME })
        {
            NetProxy proxy = CustomFacade.Instance.RetrieveProxy(name) as NetProxy;
            Assert.NotNull(proxy);
            Assert.NotEmpty(proxy.ListMSGInterests());
            foreach (int id in proxy.ListMSGInterests())
            {
                IList<IObserver> observers;
                // A miss is either no observer list for the id, or a list with no observer whose
                // notify context is this proxy.
                if (!net.Observers.TryGetValue(id, out observers) || !System.Linq.Enumerable.Any(observers, o => o.CompareNotifyContext(proxy)))
                    unsubscribed.Add(name + ":" + id);
            }
        }
        Assert.Empty(unsubscribed);
        // Ties the check to one known id, so a proxy listing the wrong ids would not pass
        // unnoticed.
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
        Assert.Single(bag.packItems);
    }

    [Fact]
    public void ResendAfterReloginEndsWhileTheLinkIsStillDown()
    {
        net.SendProtocolToGS(new MemoryStream(), (ushort)0xB401, 4); // no link: queued for the resend

        // Runs on a background thread so a resend that never ends is abandoned after the 5-second
        // Join instead of keeping the test process alive.
        System.Threading.Thread resend = new System.Threading.Thread(net.ReSendFailMsgQueue) { IsBackground = true };
        resend.Start();
        Assert.True(resend.Join(5000), "the resend ends");
    }
}
