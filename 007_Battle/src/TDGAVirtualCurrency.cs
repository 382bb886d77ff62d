/// <summary>
/// Static hooks for charge requests, charge success and virtual currency rewards, each with an
/// empty body, so calls have no effect.
/// </summary>
public class TDGAVirtualCurrency {
    public TDGAVirtualCurrency() {
    }
    public static void OnChargeRequest(string orderId, string iapId, double currencyAmount, string currencyType, double virtualCurrencyAmount, string paymentType) {
    }
    public static void OnChargeSuccess(string orderId) {
    }
    public static void OnReward(double virtualCurrencyAmount, string reason) {
    }
}
