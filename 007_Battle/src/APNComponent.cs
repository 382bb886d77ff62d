using UnityEngine;

/// <summary>
/// Push-notification registration. The device id comes from the platform's push service; until
/// it has given one there is nothing to report to the game server.
/// </summary>
public class APNComponent : MonoBehaviour
{
    public bool isLogin = false;
    public string deviceToken = string.Empty;

    public void SendNotifyDeviceID()
    {
        if (!isLogin || string.IsNullOrEmpty(deviceToken))
        {
            return;
        }
        Debug.Log("APN device id: " + deviceToken);
    }
}
