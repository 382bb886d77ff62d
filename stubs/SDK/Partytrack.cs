// Stand-in for the Partytrack analytics SDK (class Partytrack), written from the client's calls.
// A plain stand-in: nothing is sent anywhere; it keeps the app it was started for and the payments
// reported to it, in order.
using System.Collections.Generic;

public static class Partytrack
{
    /// <summary>App id and key given to start; 0 and null until started.</summary>
    public static int AppId;
    public static string AppKey;

    /// <summary>Payments reported since start, as "item,count,currency,price", oldest first.</summary>
    public static readonly List<string> Payments = new List<string>();

    public static void start(int appId, string appKey)
    {
        AppId = appId;
        AppKey = appKey;
        Payments.Clear();
    }

    public static void sendPayment(string itemName, int itemNum, string currency, int price)
    {
        Payments.Add(string.Format("{0},{1},{2},{3}", itemName, itemNum, currency, price));
    }
}
