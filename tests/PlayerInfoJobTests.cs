/*
 * Drives the logged-in client's role-info screens the way a player would: it clicks bound buttons,
 * waits with Until for each window to show, and then checks the proxies, window fields and audio
 * manager that the clicks and replies change. FromRoleInfo is the shared way in for three of the
 * tests. The classes sit in the "client" collection, so they run one after another and share state
 * across tests. RedeemCodeTests skips the screens: it delivers a message straight to the proxies
 * and counts the notifications that follow.
 */
using SanGuo.Protocol;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Player info, from the HUD's role-info button: rename (an empty or shielded name refused with its tip),
/// the music switch, a redeem code whose items are shown, the avatar list whose hero icon makes it the role's picture.</summary>
[Collection("client")]
public class PlayerInfoJobTests : IClassFixture<LoggedInClientFixture>
{
    /// <summary>The HUD's role-info button, then this button of the role info.</summary>
    internal static void FromRoleInfo(string button)
    {
        BackToCity();
        ClickBound("OnClickRoleInfoBtn");
        // The second click targets a button of the role-info window, so it waits until that window
        // is shown.
        Until(() => Shown<RoleInfoWndComponent>() != null);
        ClickBound(button);
    }

    [Fact]
    public void AvatarListShowsTheOfficeBadgesAndHeroesAndAHeroBecomesTheRolesPicture()
    {
        FromRoleInfo("OnclickChangeIconBtn");
        ChangeIconWndComponent icons = null;
        // The assignment inside the lambda keeps the window for the asserts below. Also requiring
        // Long1 above zero means the counts are filled before they are compared.
        Assert.True(Until(() => (icons = Shown<ChangeIconWndComponent>()) != null && icons.Long1 > 0));
        Assert.Equal(6, icons.Long1); // CampOfficeRight rows 1-6
        Assert.Equal(4, icons.Long2); // heroes 1002, 1003 and 1005 (1001 is the main role) and the server's icon 1002

        // The private tid field is read by reflection to pick hero 1003's item. The cast to ulong
        // unboxes, so that field must hold a ulong.
        ChangeIconItem hero = System.Array.Find(icons.wrap.GetComponentsInChildren<ChangeIconItem>(), i => (ulong)typeof(ChangeIconItem).GetField("tid", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(i) == 1003);
        Click(hero.transform.Find("Icon/IconPrefab(Clone)").gameObject);

        Assert.True(Until(() => Game.GetProxy<PlayerProxy>(PlayerProxy.NAME).playerPicID == 1003)); // the server's role update after the reply
        // Picking an icon also closes the avatar list.
        Assert.Null(Shown<ChangeIconWndComponent>());
    }
    [Fact]
    public void RenameRefusesEmptyAndShieldedNamesThenTheProfileShowsTheNewOne()
    {
        FromRoleInfo("OnclickChangeNameBtn");
        Until(() => Shown<ChangeNameWndComponent>() != null);
        ChangeNameWndComponent rename = Shown<ChangeNameWndComponent>();

        rename.name.value = "";
        Click(rename.sureBtn.gameObject);
        // Each refused name adds its tip to the error window's popTexts. Contains is used because
        // earlier tips may still be listed there.
        Assert.Contains(Game.GetLanguageByKey("Des0xB117"), Shown<ErrorCodeWndComponent>().popTexts);
        rename.name.value = "admin77";
        Click(rename.sureBtn.gameObject);
        Assert.Contains(Game.GetLanguageByKey("RoleInformCode0004"), Shown<ErrorCodeWndComponent>().popTexts);
        rename.name.value = "Hero77";
        Click(rename.sureBtn.gameObject);

        // Only a valid name closes the rename window. Waiting for that makes sure the profile
        // label has been updated before it is read.
        Assert.True(Until(() => Shown<ChangeNameWndComponent>() == null));
        Assert.Equal("[b]Hero77", Shown<RoleInfoWndComponent>().name.text);
    }

    [Fact]
    public void SettingsToggleTheMusicAndARedeemCodeShowsItsItems()
    {
        FromRoleInfo("OnclickSystemSettingBtn");
        Assert.True(Until(() => Shown<AudioSetWndComponent>() != null));
        // The current state is recorded first, so the check holds whichever way the music started.
        bool music = Game.GetAudioManager().isPlayMusic;
        Click(Shown<AudioSetWndComponent>().musicTog);
        // This is checked with no wait, so the toggle must take effect within the click itself.
        Assert.Equal(!music, Game.GetAudioManager().isPlayMusic);

        ClickBound("OnclickRedeemCodeBtn");
        Until(() => Shown<RedeemCodeWndComponent>() != null);
        RedeemCodeWndComponent redeem = Shown<RedeemCodeWndComponent>();
        redeem.code.value = "ABC123";
        Click(redeem.sureBtn.gameObject);

        Assert.True(Until(() => Shown<HRSceneBagTipWndComponent>() != null));
        // A successful code lists its goods in the recycling proxy, and the first entry must be
        // item 10201.
        Assert.Equal(10201, Game.GetProxy<RecyclingProxy>(RecyclingProxy.NAME).mRecyclingGoodsList[0].tid);
    }

    [Fact]
    public void UISoundsPlayAtTheSetUIVolume()
    {
        AudioManager audio = Game.GetAudioManager();
        audio.fUIAudioVolume = 0.4f;
        audio.PlayUIAudio(202); // Sound 202: volume 1
        // Runs frames so the sound is started before its source is inspected.
        UnityEngine.Player.Run(10);
        var sources = (System.Collections.Generic.List<UnityEngine.AudioSource>)typeof(AudioManager).GetField("mUIAudioSourceList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(audio);
        // Every UI source must take fUIAudioVolume (0.4), not the sound's own volume of 1.
        Assert.All(sources, s => Assert.Equal(0.4f, s.volume));
    }
}

/// <summary>Player info: a used redeem code.</summary>
[Collection("client")]
public class RedeemCodeTests : ClientProxyTestBase
{
    [Fact]
    public void UsedRedeemCodeShowsItsMessageInsteadOfItems()
    {
        using (NotificationsHeard heard = new NotificationsHeard(0x110005, 0xD202))
        {
            // The test expects one notification with id 0x110005 and none that echoes the
            // delivered id 0xD202.
            Deliver(0xD202, null, 0xD203);
            Assert.Equal(1, heard.Count(0x110005));
            Assert.Equal(0, heard.Count(0xD202));
        }
    }
}
