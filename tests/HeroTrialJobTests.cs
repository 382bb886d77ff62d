using SanGuo.Protocol;
using Xunit;

/// <summary>Job 25: the hero trial; the trial report and a refused report.</summary>
[Collection("client")]
public class HeroTrialJobTests : ClientProxyTestBase
{
    [Fact]
    public void TrialReportSetsTheTollgateAndTheEnemy()
    {
        NGAckTrials ack = new NGAckTrials { nHistoryCount = 10 };
        ack.TrialsRecordList.Add(new TTrialsRecod { nState = 1, unUserID = 5 });
        ack.TrialsRecordList.Add(new TTrialsRecod { nState = 0, unUserID = 6 });
        using (NotificationsHeard notes = new NotificationsHeard(CMD2_T.CMD_SC_REQ_HERO_TRIALS))
        {
            Deliver(0xBF02, ack);

            HeroTrialProxy.TrialTollgate trial = Game.GetProxy<HeroTrialProxy>(HeroTrialProxy.NAME).trialTollgate;
            Assert.Equal(2, trial.tollgateCount);
            Assert.Equal(6ul, trial.currentEmeny);
            Assert.True(notes.Saw(CMD2_T.CMD_SC_REQ_HERO_TRIALS));
        }
    }

    [Fact]
    public void RefusedReportEndsTheLoading()
    {
        using (NotificationsHeard notes = new NotificationsHeard(1245187, CMD2_T.CMD_SC_REQ_HERO_TRIALS))
        {
            Deliver(0xBF02, new NGAckTrials(), 4);

            Assert.True(notes.Saw(1245187));
            Assert.Null(Game.GetProxy<HeroTrialProxy>(HeroTrialProxy.NAME).trialTollgate);
        }
    }
}
