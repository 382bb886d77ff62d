using System.Collections.Generic;
using CALNEREN.Custom;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using Xunit;

/// <summary>Records the notifications with the given ids that the proxies send to their windows.</summary>
internal sealed class SentNotes : Mediator, System.IDisposable
{
    private static int count;
    private readonly List<int> ids;
    public readonly List<INotification> Got = new List<INotification>();

    public SentNotes(params int[] ids) : base("SentNotes" + (++count)) { this.ids = new List<int>(ids); CustomFacade.Instance.RegisterMediator(this); }
    public override IList<int> ListNotificationInterests() { return ids; }
    public override void HandleNotification(INotification notification) { Got.Add(notification); }
    public bool Saw(int id) { return Got.Exists(n => n.ID == id); }
    public void Dispose() { CustomFacade.Instance.RemoveMediator(MediatorName); }
}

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
        using (SentNotes notes = new SentNotes(done))
        {
            Deliver(0xDD1B, ack);

            RecyclingProxy proxy = Proxy<RecyclingProxy>(RecyclingProxy.NAME);
            Assert.Equal(5u, proxy.equipRecycle.vecItemRecycle[0].dwCount);
            Assert.True(notes.Saw(done));
        }
    }

    [Fact]
    public void RefusedHeroSaleTellsTheNpcInsteadOfTheWindow()
    {
        using (SentNotes notes = new SentNotes(OPERATION.OP_ACK_SELL_HERO, OPERATION.OP_NOTIFY_NPC))
        {
            Deliver(0xC304, null, 7);

            Assert.True(notes.Saw(OPERATION.OP_NOTIFY_NPC));
            Assert.False(notes.Saw(OPERATION.OP_ACK_SELL_HERO));
        }
    }
}
