/// <summary>
/// Static hooks for mission begin, completion and failure, each with an empty body.
/// </summary>
public class TDGAMission {
    public TDGAMission() {
    }
    public static void OnBegin(string missionId) {
    }
    public static void OnCompleted(string missionId) {
    }
    public static void OnFailed(string missionId, string failedCause) {
    }
}
