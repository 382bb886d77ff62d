/// <summary>
/// Error tips: the body of ID_ERROR_CODE is the text that ErrorCodeWnd shows.
/// </summary>
public static class ErrorCodeProxy
{
    public const int ID_ERROR_CODE = GameCommand.SHOW_ERRORCODESTRINGTIPS;
}
