// Stand-in for the CALNEREN notification framework: its NotificationList ids that the client names.
// SHOW_TIPS is the tip id the client also sends as the literal 1114117; the others have no known value
// and no sender in the client (GuildBeastWnd only compares against them).
namespace CALNEREN
{
    public enum NotificationList
    {
        LEAGUEBOSS_MONSTER_UPDATE,
        LEAGUEBOSS_MONSTER_SHOW,
        LEAGUEBOSS_MONSTER_FEED_BACK,
        LEAGUEBOSS_MONSTER_FIGHT_BACK,
        SHOW_TIPS = 1114117,
    }
}
