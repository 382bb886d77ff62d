using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;

/// <summary>
/// Drives the start-up loading. ResourceManager reports its steps with the ids below (the values of
/// NOTIFY_ID_DEFINE.ID, which the login window also listens to for the resource update). When the
/// resource lists are merged, the loading scene opens and bundle loading counts as done (atlases come
/// next, through GameStartLoad); when the DB and language are loaded (FontsLoaded), the battle
/// configs are loaded. Game.GameStart registers it before GameStartLoad.Start.
/// </summary>
public class LaunchProxy : Mediator
{
    public new const string NAME = "LaunchProxy";

    public const int ResMerged = (int)NOTIFY_ID_DEFINE.ID.ResPreLoadFinished;
    public const int FontsLoaded = (int)NOTIFY_ID_DEFINE.ID.FontsLoadFinished;
    public const int ParseVersionEnded = (int)NOTIFY_ID_DEFINE.ID.ResCheckUpdateFinish;
    public const int FileListFailure = (int)NOTIFY_ID_DEFINE.ID.ResCheckUpdateError;
    public const int ResLoaded = (int)NOTIFY_ID_DEFINE.ID.ResUpdateProgress;
    public const int ResUpdatesEnded = (int)NOTIFY_ID_DEFINE.ID.ResUpdateFinish;
    public const int DownLoadFileFailed = (int)NOTIFY_ID_DEFINE.ID.ResUpdateError;

    public LaunchProxy() : base(NAME)
    {
    }

    public override IList<int> ListNotificationInterests()
    {
        return new List<int> { ResMerged, FontsLoaded };
    }

    public override void HandleNotification(INotification notification)
    {
        switch (notification.ID)
        {
            case ResMerged:
                SendNotification(NotificationID.Notif_OpenLoadingScene);
                SendNotification(NotificationID.Notif_AfterLoadBundle);
                break;
            case FontsLoaded:
                SendNotification(NotificationID.Notif_BattleResLoad);
                break;
        }
    }
}
