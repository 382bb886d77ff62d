/// <summary>
/// Cross-server arena: the notification ArenaWnd sends when it opens to ask for the base info.
/// </summary>
public static class CrossArenaProxy
{
    public const int REQ_CROSS_BASE_INFO = 2097200; // heard by no code in the project
}
