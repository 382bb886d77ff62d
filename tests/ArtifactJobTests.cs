using SanGuo.Protocol;
using Xunit;

/// <summary>Job 16: artifacts; the equipment list, then a change that brings a new artifact into the bag.</summary>
[Collection("client")]
public class ArtifactJobTests : ClientProxyTestBase
{
    [Fact]
    public void ListThenChangePutsTheNewArtifactInTheBag()
    {
        NGAckEquipList list = new NGAckEquipList();
        list.vecEquipList.Add(new StEquipInfo { qwEquipId = 7, dwItemId = 999999 }); // no table row: dropped
        NGAckEquipListOneOrMore change = new NGAckEquipListOneOrMore();
        change.vecEquipList.Add(new StEquipInfo { qwEquipId = 8, dwItemId = 999999 });
        using (NotificationsHeard notes = new NotificationsHeard(EventTypes.ACK_S2C_EQUIP_CHANGE_EQUIP_BODY))
        {
            Deliver(EventTypes.ACK_S2C_EQUIP_LIST, list);
            ArtifactProxy proxy = Game.GetProxy<ArtifactProxy>(ArtifactProxy.NAME);
            Assert.Empty(proxy.BagArtufactDic);

            Deliver(EventTypes.ACK_S2C_EQUIP_CHANGE_EQUIP_BODY, change);
            Assert.True(proxy.BagArtufactDic.ContainsKey(8));
            Assert.True(notes.Saw(EventTypes.ACK_S2C_EQUIP_CHANGE_EQUIP_BODY));
        }
    }
}
