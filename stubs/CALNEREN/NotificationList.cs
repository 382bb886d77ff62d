// Stand-in for the CALNEREN notification framework: its NotificationList ids that the client names.
// SHOW_TIPS is the tip id the client also sends as the literal 1114117; the guild-beast ids are the
// replies GuildBeastProxy forwards under their message ids (NET_ID_DEFINE 0xCB25..0xCB2B), which GuildBeastWnd hears.
namespace CALNEREN
{
    public enum NotificationList
    {
        LEAGUEBOSS_MONSTER_UPDATE = 0xCB25,
        LEAGUEBOSS_MONSTER_SHOW = 0xCB27,
        LEAGUEBOSS_MONSTER_FEED_BACK = 0xCB29,
        LEAGUEBOSS_MONSTER_FIGHT_BACK = 0xCB2B,
        SHOW_TIPS = 1114117,
    }
}
