/*
 * Serializes one attack action with protobuf-net and reads it back. It checks that the enum types,
 * the unsigned ids, a negative hp and both damage entries come through unchanged.
 */
using System.IO;
using SanGuo.Battle;
using Xunit;

public class BattleProtocolTests
{
    [Fact]
    public void ActionWithDeadDamageSurvivesRoundTrip()
    {
        var action = new Action { type = Action.eType.Attack };
        var attack = new Attack { type = Attack.eType.Anger, attacker = 7, hp = -30 };
        attack.damages.Add(new Damage { unit = 12, status = Status.Status_Dead });
        attack.damages.Add(new Damage { unit = 13 });
        action.attacks.Add(attack);

        var stream = new MemoryStream();
        ProtoBuf.Serializer.Serialize(stream, action);
        stream.Position = 0;
        var read = ProtoBuf.Serializer.Deserialize<Action>(stream);

        Assert.Equal(Action.eType.Attack, read.type);
        var readAttack = Assert.Single(read.attacks);
        Assert.Equal(Attack.eType.Anger, readAttack.type);
        Assert.Equal(7u, readAttack.attacker);
        Assert.Equal(-30, readAttack.hp);
        Assert.Equal(2, readAttack.damages.Count);
        Assert.Equal(Status.Status_Dead, readAttack.damages[0].status);
        // The second damage never set a status, so it reads back as the default, Normal, while the
        // first keeps Status_Dead.
        Assert.Equal(Status.Normal, readAttack.damages[1].status);
        Assert.Equal(13u, readAttack.damages[1].unit);
    }
}
