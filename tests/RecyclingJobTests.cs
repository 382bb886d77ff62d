using System.Collections.Generic;
using CALNEREN.Custom;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using Xunit;

/// <summary>Job 15: recycling; the equipment-recycle reply and a refused sale.</summary>
[Collection("client")]
public class RecyclingJobTests : ClientProxyTestBase
{
    [Fact]
    public void EquipRecycleReplyIsKeptAndAnnounced()
    {
        int done = MessageTypeDefine.EVENT_PROTOCOL + OPERATION.NG_ACK_EQUIP_RECYCLE;
        NGAckEquipRecycle ack = new NGAckEquipRecycle();
        ack.vecItemRecycle.Add(new StEquipIdCount { dwId = 10001, dwCount = 5 });
        using (NotificationsHeard notes = new NotificationsHeard(done))
        {
            Deliver(0xDD1B, ack);

            RecyclingProxy proxy = Game.GetProxy<RecyclingProxy>(RecyclingProxy.NAME);
            Assert.Equal(5u, proxy.equipRecycle.vecItemRecycle[0].dwCount);
            Assert.True(notes.Saw(done));
        }
    }

    [Fact]
    public void RefusedHeroSaleTellsTheNpcInsteadOfTheWindow()
    {
        using (NotificationsHeard notes = new NotificationsHeard(OPERATION.OP_ACK_SELL_HERO, OPERATION.OP_NOTIFY_NPC))
        {
            Deliver(0xC304, null, 7);

            Assert.True(notes.Saw(OPERATION.OP_NOTIFY_NPC));
            Assert.False(notes.Saw(OPERATION.OP_ACK_SELL_HERO));
        }
    }
}
