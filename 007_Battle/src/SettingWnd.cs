/*
 * Registers the settings window under its name, adding nothing to BaseWnd.
 */
using CALNEREN.Interfaces;

public class SettingWnd : BaseWnd
{
    public static string NAME = "SettingWnd";

    public SettingWnd() : base(NAME)
    {

    }
}
