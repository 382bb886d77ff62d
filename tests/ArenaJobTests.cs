using SanGuo.Protocol;
using Xunit;

/// <summary>Job 22: the arena; the match list with no rivals, and a fight refused for lack of challenges.</summary>
[Collection("client")]
public class ArenaJobTests : ClientProxyTestBase
{
    [Fact]
    public void MatchListWithoutRivalsShowsTheArenaAtOnce()
    {
        using (NotificationsHeard notes = new NotificationsHeard(NGPlayerProtocol.NTF_ARENA_BASE_INFO))
        {
            Deliver(NGPlayerProtocol.NTF_ARENA_BASE_INFO, new NGAckNewArenaMatchList { rank = 12, zone = 2, dwRemainderCount = 4 });

            ArenaProxy proxy = Game.GetProxy<ArenaProxy>(ArenaProxy.NAME);
            Assert.Equal(12u, (uint)proxy.PropArenaBaseInfo.rank);
            Assert.Equal(4u, (uint)proxy.PropArenaBaseInfo.remainderCount);
            Assert.True(notes.Saw(NGPlayerProtocol.NTF_ARENA_BASE_INFO));
        }
    }

    [Fact]
    public void FightWithoutChallengesLeftOffersToBuyMore()
    {
        // The refusal plays a sound through the audio manager that the start makes.
        System.Reflection.FieldInfo audio = typeof(Game).GetField("mAudioMgr", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        object oldAudio = audio.GetValue(Game.Instance());
        audio.SetValue(Game.Instance(), new UnityEngine.GameObject("AudioManager").AddComponent<AudioManager>());
        try
        {
            using (NotificationsHeard notes = new NotificationsHeard(NotifyDefine.BUYPOWERDATA, NGPlayerProtocol.ACK_ARENA_BATTLE))
            {
                Deliver(NGPlayerProtocol.ACK_ARENA_BATTLE, null, (uint)NGModuleRetProtocol.ATPK_ARENA_NO_ENOUGH_CHALLENGE_COUNT);

                Assert.True(notes.Saw(NotifyDefine.BUYPOWERDATA));
                Assert.Equal(NotifyPowerBuyType.TYPE_TIMES, notes.Heard[0].Body);
                Assert.False(notes.Saw(NGPlayerProtocol.ACK_ARENA_BATTLE));
            }
        }
        finally { audio.SetValue(Game.Instance(), oldAudio); }
    }
}
