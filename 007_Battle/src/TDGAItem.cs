/// <summary>
/// Static item purchase and use hooks, each with an empty body.
/// </summary>
public class TDGAItem {
    public TDGAItem() {
    }
    public static void OnPurchase(string item, int itemNumber, double priceInVirtualCurrency) {
    }
    public static void OnUse(string item, int itemNumber) {
    }
}
