/// <summary>
/// Notification ids of small loading steps that have no proxy of their own.
/// </summary>
public static class MiscProxy
{
    /// Sent when the font bundle has been loaded (ResourceManager._loadFontsAssetBundle).
    public const int FontsLoaded = (int)NOTIFY_ID_DEFINE.ID.FontsLoadFinished;
}
