/*
 * Checks the pending-order bookkeeping. VIPProxy is pointed at a fresh temporary order file and
 * two orders are saved there; the pay server's verification reply is fed through the net
 * observers, and the file is read back. An order answered 0 under ret 0 leaves the file and one
 * answered 3 stays, while ret 1 keeps every order.
 */
using System.Collections;
using System.IO;
using CALNEREN.Patterns;
using Xunit;

/// <summary>§5 pending-order verification: a locally kept order goes only when the pay server confirms it.</summary>
[Collection("client")]
public class PayCheckTests : ClientProxyTestBase, System.IDisposable
{
    /// <summary>
    /// Field initializers run before the constructor body, so this holds the real path before it is
    /// replaced, and Dispose can put it back.
    /// </summary>
    private readonly string oldFile = VIPProxy.mGuideFilePath;

    public PayCheckTests()
    {
        VIPProxy.mGuideFilePath = Path.Combine(Path.GetTempPath(), "PayListData-" + System.Guid.NewGuid().ToString("N"));
        VIPProxy.SavePayBillToLocal("order1", "item 60");
        VIPProxy.SavePayBillToLocal("order2", "item 300");
    }

    /// <summary>
    /// The class lists System.IDisposable itself, so this new method, not the base one, receives
    /// Dispose calls; that is why it must call base.Dispose.
    /// </summary>
    public new void Dispose()
    {
        File.Delete(VIPProxy.mGuideFilePath);
        VIPProxy.mGuideFilePath = oldFile;
        base.Dispose();
    }

    /// <summary>The pay server's answer to VerificationPayBill's POST, handed over as NetManager.ReqHTTP does.</summary>
    private void VerifyReply(string json) { net.NotifyObservers(new Notification(MessageTypes.MSGTYPE_VERIFICATIONBILLIDSUCCESS, json)); }

    [Fact]
    public void OnlyOrdersTheServerConfirmsAreDeleted()
    {
        VerifyReply("{\"ret\":0,\"orders\":{\"order1\":0,\"order2\":3}}");

        Hashtable pending = VIPProxy.GetLocalPayBill();
        Assert.False(pending.ContainsKey("order1"));
        Assert.True(pending.ContainsKey("order2"));
    }

    [Fact]
    public void RefusedVerificationKeepsEveryOrder()
    {
        VerifyReply("{\"ret\":1,\"orders\":{\"order1\":0,\"order2\":0}}");

        Hashtable pending = VIPProxy.GetLocalPayBill();
        Assert.Equal("item 60", pending["order1"]);
        Assert.Equal("item 300", pending["order2"]);
    }
}
