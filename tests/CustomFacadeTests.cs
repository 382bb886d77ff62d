/*
 * Checks how CustomFacade delivers a notification to a window mediator, depending on whether the
 * window is open. A probe window records each body it handles. A registered window that is not
 * open keeps notifications in notDealNotifications until SetWndStatus opens it; they are then
 * handled and the queue empties. An open window handles a notification at once. Each test
 * registers the probe under its own name and removes it in finally, so the shared facade instance
 * keeps no probe.
 */
using System.Collections.Generic;
using CALNEREN.Custom;
using CALNEREN.Interfaces;
using Xunit;

/// <summary>CustomFacade's delivery rule for windows: a closed window queues, an open one handles.</summary>
[Collection("client")]
public class CustomFacadeTests
{
    /// <summary>
    /// The only notification id the probe lists as an interest.
    /// </summary>
    private const int Id = 0x8F40;

    private class ProbeWnd : BaseWnd
    {
        public readonly List<object> handled = new List<object>();

        public ProbeWnd(string name) : base(name) { }

        public override IList<int> ListNotificationInterests() { return new List<int> { Id }; }

        public override void HandleNotification(INotification notification) { handled.Add(notification.Body); }

        // The probe has no prefab; opening only changes its status.
        protected override void OnOpen(object transData) { }
    }

    [Fact]
    public void NotificationToClosedWindowIsQueuedAndHandledOnOpen()
    {
        IFacade facade = CustomFacade.Instance;
        ProbeWnd wnd = new ProbeWnd("ProbeWndClosed");
        facade.RegisterMediator(wnd);
        try
        {
            facade.SendNotification(Id, "while closed");
            Assert.Single(wnd.notDealNotifications);
            Assert.Empty(wnd.handled);

            // Opening the window must replay the queued notification and clear the queue.
            wnd.SetWndStatus(BaseWnd.eWndStatus.WS_OPEN);
            Assert.Equal(new object[] { "while closed" }, wnd.handled);
            Assert.Empty(wnd.notDealNotifications);
        }
        finally
        {
            facade.RemoveMediator("ProbeWndClosed");
        }
    }

    [Fact]
    public void NotificationToOpenWindowIsHandledAtOnce()
    {
        IFacade facade = CustomFacade.Instance;
        ProbeWnd wnd = new ProbeWnd("ProbeWndOpen");
        facade.RegisterMediator(wnd);
        try
        {
            wnd.SetWndStatus(BaseWnd.eWndStatus.WS_OPEN);
            facade.SendNotification(Id, "while open");
            Assert.Equal(new object[] { "while open" }, wnd.handled);
            Assert.Empty(wnd.notDealNotifications);
        }
        finally
        {
            facade.RemoveMediator("ProbeWndOpen");
        }
    }
}
