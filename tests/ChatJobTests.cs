/*
 * Drives a logged-in client through its chat panel, checks the chat proxy on hand-delivered
 * packets, and checks how linked chat text is laid out. The UI facts use the fixture's static
 * helpers (BackToCity, Click, ClickBound, Until, Shown). Each one starts with OpenChat and ends
 * with CloseChat or BackToCity, so the next fact finds the city with the panel shut. The push
 * facts build raw chat replies and pass them through ClientProxyTestBase.Deliver. The "client"
 * collection keeps all of them from running alongside other client tests that share the same
 * global state.
 */
using System.Linq;
using SanGuo.Protocol;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Chat, from the HUD's chat button: a world line is sent and shows in the world tab and the ticker; a
/// private line goes to a player from his card, who is then blacklisted, and a whisper to him is refused; the panel's
/// close slides it back; the role info's blacklist shows its player, who is taken off; the guild tab's item link opens
/// its tip; a player found by id shows his card and becomes the whisper target.</summary>
[Collection("client")]
public class ChatJobTests : IClassFixture<LoggedInClientFixture>
{
    /// <summary>
    /// The fixture is shared by every fact in the class, and each one reads the server's log
    /// through it.
    /// </summary>
    private readonly LoggedInClientFixture client;
    public ChatJobTests(LoggedInClientFixture client) { this.client = client; }

    /// <summary>The HUD's chat button; waits for the panel to slide open and the last line's send cooldown to end.</summary>
    private static HRSceneChatWndComponent OpenChat()
    {
        BackToCity();
        ClickBound("OpenChat");
        // The chat component sits inside the main scene window, so it is reached through that
        // mediator rather than through Shown.
        HRSceneChatWndComponent chat = ((MainSceneWnd)CALNEREN.Patterns.Facade.Instance.RetrieveMediator(MainSceneWnd.NAME)).mMainSceneWndComp.ChatWndComponent;
        // The panel counts as open once its x reaches 475. The private ChatCD field is read by
        // reflection and must be 0; otherwise a send made right after an earlier fact's send could
        // fall inside the cooldown. Until's result is ignored here, so a timeout shows up as a
        // failure further on.
        Until(() => chat.transform.localPosition.x >= 475f && (float)typeof(HRSceneChatWndComponent).GetField("ChatCD", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(chat) == 0f);
        return chat;
    }

    /// <summary>The panel's close; waits for the panel to slide back.</summary>
    private static void CloseChat(HRSceneChatWndComponent chat)
    {
        Click(PublicFunction.GetComponentByLocalPath<Transform>(chat.gameObject, "PanelBg/CloseBtn").gameObject);
        // The panel's closed position is x -215, and the main scene window must be showing again.
        Assert.True(Until(() => chat.transform.localPosition.x <= -215f && Shown<MainSceneWndComponent>() != null), "the close slides the panel back over the city");
    }

    [Fact]
    public void WorldLineIsSentAndShowsInThePanel()
    {
        HRSceneChatWndComponent chat = OpenChat();
        // The input's value is set directly; no typing is simulated.
        PublicFunction.GetComponentByLocalPath<UIInput>(chat.gameObject, "PanelBg/Input1").value = "hello world";
        Click(PublicFunction.GetComponentByLocalPath<Transform>(chat.gameObject, "PanelBg/BtnSend").gameObject);
        // The client is run on so the send can go out and its echo come back before the log and
        // the proxy are checked.
        Player.Run(10);

        Assert.Contains("0xD101", client.ServerLog());
        // This takes the first world-channel line. If there is none, the next line throws instead
        // of failing an assertion.
        var mine = Game.GetProxy<ChatProxy>(ChatProxy.NAME).mGSTNotifyChatListAll.Find(l => l.Type == ChetchankangID.WORLD1);
        Assert.Equal(Game.GetProxy<PlayerProxy>(PlayerProxy.NAME).playerBaseInfo.name, mine.data.user.name);
        // The panel's label holds the localized sender prefix with the name filled in, then a
        // full-width colon and the text.
        Assert.Contains(string.Format(Game.GetLanguageByKey("LingKai1015009"), mine.data.user.name) + "：hello world", PublicFunction.GetComponentByLocalPath<UILabel>(chat.gameObject, "PanelBg/ShowText/Label").text);
        // Row 0 holds the newest line. The server's notice comes after the sent line, so the
        // notice takes row 0 and the player's own line moves to row 1.
        Assert.True(Until(() => PublicFunction.GetComponentByLocalPath<UILabel>(chat.gameObject, "PanelShow/Items/0/Buy/Text").text == "[b][FFC600]" + string.Format(Game.GetLanguageByKey("ChatNotice0002"), "Wei", "Luoyang"))); // the server's notice after the line
        Assert.Equal("[b]hello world", PublicFunction.GetComponentByLocalPath<UILabel>(chat.gameObject, "PanelShow/Items/1/Buy/Text").text); // the world tab's row

        // The guild tab lists the recruit notice; a click on its item link opens the item's tip.
        Click(PublicFunction.GetComponentByLocalPath<Transform>(chat.gameObject, "PanelBg/BtnType3").gameObject);
        UILabel notice = PublicFunction.GetComponentByLocalPath<UILabel>(chat.gameObject, "PanelShow/Items/0/Buy/Text");
        Vector4 d = notice.drawingDimensions;
        // The search scans up to 10 rows, spaced fontSize apart, and every pixel column from the
        // label's top-left drawing corner. It turns each local point into a world point and keeps
        // the first one whose URL is "20001". For example, with fontSize 20 the second row is
        // tried at local y = d.w - 21. First throws if no point carries the link. Setting lastHit
        // makes the click below resolve at that point.
        UICamera.lastHit = new RaycastHit { point = (from y in Enumerable.Range(0, 10) from x in Enumerable.Range(0, notice.width) // the point the engine's ray hit
            select notice.transform.TransformPoint(new Vector3(d.x + x, d.w - 1 - y * notice.fontSize, 0))).First(p => notice.GetUrlAtPosition(p) == "20001") };
        Click(notice.gameObject);
        Assert.True(Until(() => Shown<HRSceneTipWndComponent>()?.GetComponentsInChildren<UILabel>().Any(l => l.text.Contains(Game.GetLanguageByKey("ItemName20001"))) == true));
        // The tip is shut through the UI manager before the panel is closed.
        Game.GetUIManager().CloseWnd(PlayerTIPWnd.NAME);
        CloseChat(chat);
    }

    [Fact]
    public void FindAPlayerByIdShowsHisCardAndMakesHimTheWhisperTarget()
    {
        HRSceneChatWndComponent chat = OpenChat();
        // The path is looked up again on every call, so the helper always returns the current
        // child.
        System.Func<string, GameObject> at = path => PublicFunction.GetComponentByLocalPath<Transform>(chat.gameObject, path).gameObject;
        Click(at("PanelBg/BtnType2"));
        Click(at("PanelBg/BtnFindName"));
        UIInput input = at("PanelBuy/PanelFind/FindInput").GetComponent<UIInput>();
        input.value = "20002";
        Click(at("PanelBuy/PanelFind/BtnFind"));
        // Searching by a known id fills the find panel's card with that player's name.
        Assert.True(Until(() => at("PanelBuy/PanelFind/BigBG/Name").GetComponent<UILabel>().text == "[b]Sun Quan"));
        // The listener exists only inside this block; disposing it removes the mediator so later
        // facts collect nothing.
        using (NotificationsHeard tips = new NotificationsHeard(WndCmdType.FLOATING_TEXT))
        {
            input.value = "77777";
            Click(at("PanelBuy/PanelFind/BtnFind"));
            Assert.True(Until(() => tips.Saw(WndCmdType.FLOATING_TEXT)));
            // An unknown id in a search gives the floating text for "Des0x03".
            Assert.Equal(Game.GetLanguageByKey("Des0x03"), tips.Last(WndCmdType.FLOATING_TEXT).Body); // no such player
        }
        input.value = "20002";
        // Confirming with a found id closes the find panel and puts the name into the whisper
        // target label under Input2.
        Click(at("PanelBuy/PanelFind/BtnFindYes"));
        Assert.True(Until(() => !at("PanelBuy/PanelFind").activeSelf && at("PanelBg/Input2/Name").GetComponent<UILabel>().text == "[b]Sun Quan"));
        Click(at("PanelBg/BtnFindName"));
        // Opening the find panel again and using its close button hides it.
        Click(at("PanelBuy/PanelFind/BtnCloseFind"));
        Assert.False(at("PanelBuy/PanelFind").activeSelf);
        CloseChat(chat);
    }

    [Fact]
    public void AFindAfterAWhisperToAnUnknownIdShowsTheFoundPlayersCard()
    {
        HRSceneChatWndComponent chat = OpenChat();
        System.Func<string, GameObject> at = path => PublicFunction.GetComponentByLocalPath<Transform>(chat.gameObject, path).gameObject;
        Click(at("PanelBg/BtnType2"));
        Click(at("PanelBg/BtnFindName"));
        UIInput input = at("PanelBuy/PanelFind/FindInput").GetComponent<UIInput>();
        using (NotificationsHeard tips = new NotificationsHeard(WndCmdType.FLOATING_TEXT))
        {
            input.value = "77777";
            // Confirming an unknown id, without searching first, gives a different floating text
            // from the search in the previous fact.
            Click(at("PanelBuy/PanelFind/BtnFindYes"));
            Assert.True(Until(() => tips.Saw(WndCmdType.FLOATING_TEXT)));
            Assert.Equal(Game.GetLanguageByKey("TelmeLio1015080"), tips.Last(WndCmdType.FLOATING_TEXT).Body); // no such player to whisper to
        }
        input.value = "20002";
        // After that refusal, a plain search still fills the card. Unlike confirming, it leaves
        // the panel open.
        Click(at("PanelBuy/PanelFind/BtnFind"));
        Assert.True(Until(() => at("PanelBuy/PanelFind/BigBG/Name").GetComponent<UILabel>().text == "[b]Sun Quan"), "the find shows his card");
        Assert.True(at("PanelBuy/PanelFind").activeSelf, "the find panel stays open");
        Click(at("PanelBuy/PanelFind/BtnCloseFind"));
        CloseChat(chat);
    }

    [Fact]
    public void PrivateLineFromAPlayersCardThenHeIsBlacklistedAndAWhisperRefused()
    {
        HRSceneChatWndComponent chat = OpenChat();
        System.Func<string, GameObject> at = path => PublicFunction.GetComponentByLocalPath<Transform>(chat.gameObject, path).gameObject;
        System.Func<string, string> text = path => at(path).GetComponent<UILabel>().text;
        Click(at("PanelBg/BtnType2"));
        // The private tab opens on the line the server's private log holds.
        Assert.Equal("[b]Well met, my lord.", text("PanelShow/Items/0/Buy/Text")); // Sun Quan's line in the server's private log

        // A row's icon opens that player's popup, and the popup shows his name in its color code.
        Click(at("PanelShow/Items/0/Buy/Icon/BtnIcon"));
        Assert.True(Until(() => text("PanelBuy/PanelBuy/mBuyText1") == "[b][4BE201]Sun Quan"));
        // Yes1 makes him the whisper target, so the next send goes from Input2 to him.
        Click(at("PanelBuy/PanelBuy/Yes1"));
        at("PanelBg/Input2").GetComponent<UIInput>().value = "and you";
        Click(at("PanelBg/BtnSend"));
        // The sent line takes row 0, which moves his earlier line to row 1, the row clicked next.
        Assert.True(Until(() => text("PanelShow/Items/0/Buy/Text") == "[b]and you"));

        Click(at("PanelShow/Items/1/Buy/Icon/BtnIcon"));
        // Yes2 is pressed only once the proxy holds the popup's player; Until's result is ignored.
        Until(() => Game.GetProxy<ChatProxy>(ChatProxy.NAME).ChatApponent.Count > 0);
        Click(at("PanelBuy/PanelBuy/Yes2"));
        Assert.True(Until(() => Game.GetProxy<ChatProxy>(ChatProxy.NAME).GetBlackNameList().Exists(u => u.name == "Sun Quan")));
        // Yes1 again, now aimed at a blacklisted player, is refused with the CharUI1000017 pop
        // text.
        Click(at("PanelBuy/PanelBuy/Yes1"));
        Assert.Contains(Game.GetLanguageByKey("CharUI1000017"), Shown<ErrorCodeWndComponent>().popTexts);
        CloseChat(chat);
    }

    [Fact]
    public void GuildTabRefusesALineWithoutAGuildAndTheWorldTabComesBack()
    {
        HRSceneChatWndComponent chat = OpenChat();
        System.Func<string, GameObject> at = path => PublicFunction.GetComponentByLocalPath<Transform>(chat.gameObject, path).gameObject;
        Click(at("PanelBg/BtnType3"));
        at("PanelBg/Input3").GetComponent<UIInput>().value = "guild hello";
        Click(at("PanelBg/BtnSend"));
        // Without a guild, a send on the guild tab is refused with the CharUI1000007 pop text.
        Assert.Contains(Game.GetLanguageByKey("CharUI1000007"), Shown<ErrorCodeWndComponent>().popTexts);
        Click(at("PanelBg/BtnType1"));
        Assert.True(at("PanelBg/Input1").activeSelf && !at("PanelBg/Input3").activeSelf, "the world tab's input is back");
        CloseChat(chat);
    }

    [Fact]
    public void BlacklistFromTheRoleInfoShowsItsPlayerWhoIsTakenOff()
    {
        // The role info is opened by another test class's helper, which clicks its bound blacklist
        // button.
        PlayerInfoJobTests.FromRoleInfo("OnClickBlackListBtn");
        HRSceneBlackListWndComponent black = null;
        // The window is assigned inside the lambda so the later clicks can use it. Until retries
        // until the window exists and row 0 shows the listed player.
        Assert.True(Until(() => (black = Shown<HRSceneBlackListWndComponent>()) != null && black.wrap.transform.Find("Row0/Name").GetComponent<UILabel>().text == "[b]Liu Bei"));

        // The row's button takes the player off the blacklist.
        Click(black.wrap.transform.Find("Row0/Buy").gameObject);

        Assert.Contains(Game.GetLanguageByKey("CharUI1000019"), Shown<ErrorCodeWndComponent>().popTexts);
        Assert.True(Until(() => !Game.GetProxy<ChatProxy>(ChatProxy.NAME).GetBlackNameList().Exists(u => u.name == "Liu Bei")));
        Click(black.transform.Find("CloseBtn").gameObject);
        // Closing the blacklist has to bring the role info back, not the city.
        Assert.True(Until(() => Shown<HRSceneBlackListWndComponent>() == null && Shown<RoleInfoWndComponent>() != null), "its close shows the role info again");
        BackToCity();
    }
}

/// <summary>Chat: channel pushes and the blacklist.</summary>
[Collection("client")]
public class ChatPushTests : ClientProxyTestBase
{
    /// <summary>
    /// Builds a world-channel push carrying one line. The sender's name is "p" followed by the id,
    /// so 78 gives "p78".
    /// </summary>
    private static GSTNotifyChat WorldLine(uint from, string text)
    {
        GSTNotifyChat push = new GSTNotifyChat { channel = (ushort)ChetchankangID.WORLD1 };
        push.msg.Add(new TChatMsg { user = new TChatUser { id = from, name = "p" + from }, text = text });
        return push;
    }

    /// <summary>
    /// xUnit builds a new instance for each fact, so this runs after the base constructor has reset
    /// the proxies and installed a fresh NetManager. The private player info is then set with id 1,
    /// so lines from id 1 count as the player's own.
    /// </summary>
    public ChatPushTests()
    {
        // Chat pushes arrive after the login data (0x6221), which gives the player's own id.
        PlayerBaseInfo me = new PlayerBaseInfo(new NGNtyLoginInitInfo { userID = 1, level = 1, stRecoverTime = new TGameAPStaminaTime() });
        typeof(PlayerProxy).GetField("mPlayerBaseInfo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(Game.GetProxy<PlayerProxy>(PlayerProxy.NAME), me);
    }

    [Fact]
    public void ChannelPushAddsTheLineForTheChatPanel()
    {
        using (NotificationsHeard heard = new NotificationsHeard(ProtoIndexes.CHAT_DATA_RETURN_ZT))
        {
            Deliver((int)NET_ID_DEFINE.ID.ID_GSTNotifyChat, WorldLine(78, "hello"));
            ChatProxy chat = Game.GetProxy<ChatProxy>(ChatProxy.NAME);
            // The delivered line lands at index 0, and exactly one notification for the chat
            // window follows it.
            Assert.Equal("hello", chat.mGSTNotifyChatListAll[0].data.text);
            Assert.Equal(1, heard.Count(ProtoIndexes.CHAT_DATA_RETURN_ZT));
        }
    }

    [Fact]
    public void OwnEchoedLineDoesNotDropTheOthersInItsPush()
    {
        // Id 1 is the player's own id. The push carries his own echoed line first and another
        // player's line after it.
        GSTNotifyChat push = WorldLine(1, "mine");
        push.msg.Add(new TChatMsg { user = new TChatUser { id = 78, name = "p78" }, text = "theirs" });

        Deliver((int)NET_ID_DEFINE.ID.ID_GSTNotifyChat, push);

        ChatProxy chat = Game.GetProxy<ChatProxy>(ChatProxy.NAME);
        // The other player's line must still be stored and must take index 0, ahead of the own
        // line.
        Assert.Equal("theirs", chat.mGSTNotifyChatListAll[0].data.text);
    }

    [Fact]
    public void LinesFromABlacklistedPlayerAreDropped()
    {
        GSTAckBlackList black = new GSTAckBlackList();
        black.users.Add(new TChatUser { id = 77, name = "p77" });
        // The blacklist reply has to arrive before the push so that id 77 is already known.
        Deliver((int)NET_ID_DEFINE.ID.AckBlackList, black);
        ChatProxy chat = Game.GetProxy<ChatProxy>(ChatProxy.NAME);
        // The count is taken first, so the fact does not depend on lines already in the list.
        int before = chat.mGSTNotifyChatListAll.Count;

        Deliver((int)NET_ID_DEFINE.ID.ID_GSTNotifyChat, WorldLine(77, "spam"));

        Assert.Equal(before, chat.mGSTNotifyChatListAll.Count);
    }
}


/// <summary>The text layout of linked lines (HtmlContent): a text or link node is as wide as its text, so a short line
/// keeps one row with the link after its text, and a long one is cut where the row ends.</summary>
[Collection("client")]
public class ChatTextLayoutTests
{
    [Fact]
    public void NodesAreAsWideAsTheirTextAndWrapAtTheRowsEnd()
    {
        UIFont font = new GameObject("Font").AddComponent<UIFont>();
        // With these arguments each character is 10 units wide and a row is 100 wide. "ab"
        // therefore ends at 20, and the three-letter link is 30 wide.
        HtmlContent linked = new HtmlContent("ab<a href='shop' pram='12'/>Buy</a>", font, new Vector3(20, 20, 1), 100);
        Assert.Equal("abBuy", linked.ShowContent);
        HtmlNode link = linked.GetHtmlNodes[1];
        // Boxed values are compared with Equals, so the types must match exactly: int 0 and 30,
        // float 20f.
        Assert.Equal(new object[] { "shop", 0, 20f, 30 }, new object[] { link.HtmlFun, link.RowCount, link.PosX, link.Width });
        // Ten characters fill the 100-wide row, so a 14-character line breaks after "j".
        Assert.Equal("abcdefghij\nklmn", new HtmlContent("abcdefghijklmn", font, new Vector3(20, 20, 1), 100).ShowContent);
    }
}
