/// <summary>
/// Static analytics entry points. GetDeviceId always returns null, and every other method has an
/// empty body, so start, end, event and logging calls do nothing.
/// </summary>
public class TalkingDataGA {
    public TalkingDataGA() {
    }
    public static string GetDeviceId() {
        string deviceId = null;
        return deviceId;
    }
    public static void OnStart(string appID, string channelId) {
    }
    public static void OnEnd() {
    }
    public static void OnKill() {
    }
    public static void OnEvent(string actionId, System.Collections.Generic.Dictionary<string, object> parameters) {
    }
    public static void SetVerboseLogDisabled() {
    }
}
