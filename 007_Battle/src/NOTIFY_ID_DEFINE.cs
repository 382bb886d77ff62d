/// <summary>
/// Defines the integer notification IDs that the rest of the program uses to name events, such as
/// resource loading and update progress, text tips, guides, navigation and level changes, loading
/// screens, network data and SDK login or payment results. Each member has an explicit value, and
/// the values are neither contiguous nor in numeric order. For example, ResUpdateFinish is 1048585
/// while ResUpdateError is 1048592, and CheckNavUpdate (1179649) is listed after CheckArenaNonForce
/// (1310740). A new member therefore needs a value checked against every existing one, because two
/// members with the same number would be indistinguishable at runtime. The outer class only wraps
/// the nested enum and holds no state.
/// </summary>
public class NOTIFY_ID_DEFINE {
    public NOTIFY_ID_DEFINE() {
    }
    public enum ID : int {
        VersionUpdateStart = 1048577,
        VersionInitComplete = 1048578,
        SerListLoadSuccess = 1048580,
        SerListLoadFail = 1048581,
        BattleResLoadFinish = 1048582,
        FontsLoadFinished = 1048583,
        ResUpdateProgress = 1048584,
        ResUpdateFinish = 1048585,
        ResUpdateError = 1048592,
        ResCheckUpdateError = 1048593,
        ResCheckUpdateFinish = 1048594,
        BattleSceneLoadPer = 1048597,
        ResPreLoadFinished = 1048608,
        ResAfterLoadFinished = 1048609,
        AtlasLoadEnd = 1048610,
        TextTipsNetErrorNotify = 1114113,
        ItemToOtherModlueTips = 1114114,
        CoinToOtherModlueTips = 1114115,
        CoinToBuyAndUseTips = 1114116,
        PopTextTipsNotify = 1114117,
        ItemCoinCollectAnim = 1114119,
        DoNextForceGuide = 1310729,
        CheckNonForceGuide = 1310736,
        CheckEquipNonForce = 1310737,
        CheckHeroNonForce = 1310738,
        CheckHeroTrialNonForce = 1310739,
        CheckArenaNonForce = 1310740,
        CheckNavUpdate = 1179649,
        CheckNotNavUpdate = 1179650,
        LevelUpdate = 1179651,
        ChangeGuildFlag = 1179652,
        ChangeGuildRankData = 1179653,
        VIPLevelUpdate = 1179654,
        ShowNetLoading = 1245185,
        ShowSceneLoading = 1245186,
        CloseSceneLoading = 1245187,
        ArenaSingleHeros = 1310721,
        AllNetDataInit = 1376257,
        AckLoginNoticeSuccess = 1376258,
        AckLoginNoticeFail = 1376259,
        SdkInitFinshBack = 2097153,
        SdkLoginSuccessCallBack = 2097154,
        SdkLoginFailCallBack = 2097155,
        SdkPaySuccessBack = 2097156,
        SdkPayFailBack = 2097157,
        SdkLogoutBack = 2097158,
        AckGetPayBillIdSuccess = 2097159,
        AckGetPayBillIdFail = 2097160,
        AckGetVerificationBillIdSuccess = 2097161,
        AckGetVerificationBillIdFail = 2097168,
        AckConnectLobbyFail = 2097169,
        AckConnectGSFail = 2097170,
        AckCampResDataError = 2097171,
        AckCampRankDataError = 2097172,
        NextTurnPVPBattle = 2097173,
        LotteryOpen = 2097174,
        SnowManState = 2097175,
        ActiveRecruitOpen = 2097176,
        ActiveTableOpen = 2097177,
        SevenTaskOpen = 2097184,
        ActiveShoOpen = 2097185,
        AckItemRefresh = 2097186,
    }
}
