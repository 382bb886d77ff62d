/// <summary>
/// SetAccount lazily creates one shared instance and returns it for every accountId. The setters
/// have empty bodies, so calling them changes nothing.
/// </summary>
public class TDGAAccount {
    public TDGAAccount() {
    }
    public static TDGAAccount sAccount = null;
    public static TDGAAccount SetAccount(string accountId) {
        if (sAccount == null) {
            sAccount = new TDGAAccount();
        }
        return sAccount;
    }
    public void SetAccountName(string accountName) {
    }
    public void SetAccountType(AccountType type) {
    }
    public void SetLevel(int level) {
    }
    public void SetAge(int age) {
    }
    public void SetGender(Gender type) {
    }
    public void SetGameServer(string gameServer) {
    }
}
