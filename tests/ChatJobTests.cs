using SanGuo.Protocol;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Job 44, chat, from the HUD's chat button: a world line is sent, the player's own line is added and the chat's ticker label carries it.</summary>
[Collection("client")]
public class ChatJobTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public ChatJobTests(LoggedInClientFixture client) { this.client = client; }

    [Fact]
    public void WorldLineIsSentAndShowsInThePanel()
    {
        BackToCity();
        MainSceneWnd main = (MainSceneWnd)CALNEREN.Patterns.Facade.Instance.RetrieveMediator(MainSceneWnd.NAME);
        main.OpenChat(null);
        HRSceneChatWndComponent chat = main.mMainSceneWndComp.ChatWndComponent;
        Player.Run(5);
        PublicFunction.GetComponentByLocalPath<UIInput>(chat.gameObject, "PanelBg/Input1").value = "hello world";
        Click(PublicFunction.GetComponentByLocalPath<Transform>(chat.gameObject, "PanelBg/BtnSend").gameObject);
        Player.Run(10);

        Assert.Contains("0xD101", client.ServerLog());
        var mine = Game.GetProxy<ChatProxy>(ChatProxy.NAME).mGSTNotifyChatListAll[0];
        Assert.Equal(Game.GetProxy<PlayerProxy>(PlayerProxy.NAME).playerBaseInfo.name, mine.data.user.name);
        Assert.StartsWith("[b]" + Game.GetLanguageByKey("LingKai1015009") + "：hello world", PublicFunction.GetComponentByLocalPath<UILabel>(chat.gameObject, "PanelBg/ShowText/Label").text);
    }
}

/// <summary>Job 44, chat: channel pushes and the blacklist.</summary>
[Collection("client")]
public class ChatPushTests : ClientProxyTestBase
{
    private static GSTNotifyChat WorldLine(uint from, string text)
    {
        GSTNotifyChat push = new GSTNotifyChat { channel = (ushort)ChetchankangID.WORLD1 };
        push.msg.Add(new TChatMsg { user = new TChatUser { id = from, name = "p" + from }, text = text });
        return push;
    }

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
            Assert.Equal("hello", chat.mGSTNotifyChatListAll[0].data.text);
            Assert.Equal(1, heard.Count(ProtoIndexes.CHAT_DATA_RETURN_ZT));
        }
    }

    [Fact]
    public void LinesFromABlacklistedPlayerAreDropped()
    {
        GSTAckBlackList black = new GSTAckBlackList();
        black.users.Add(new TChatUser { id = 77, name = "p77" });
        Deliver((int)NET_ID_DEFINE.ID.AckBlackList, black);
        ChatProxy chat = Game.GetProxy<ChatProxy>(ChatProxy.NAME);
        int before = chat.mGSTNotifyChatListAll.Count;

        Deliver((int)NET_ID_DEFINE.ID.ID_GSTNotifyChat, WorldLine(77, "spam"));

        Assert.Equal(before, chat.mGSTNotifyChatListAll.Count);
    }
}

