/*
 * Checks ProtocolSerializer's binary wire format by writing messages into a MemoryStream with
 * Write and reading them back with Deserialize for the target type. The asserted byte layouts show
 * fields written in declaration order, little-endian, with no padding, and strings and lists
 * prefixed with a two-byte count. A list left null writes no bytes at all, while an empty list
 * writes only its zero count. Several tests leave nested records, byte arrays or lists unset, then
 * check that they read back as empty or default values and that the fields after them still read
 * back unchanged.
 */
using System;
using System.IO;
using System.Reflection;
using SanGuo.Protocol;
using Xunit;

public class ProtocolTests
{
    /// <summary>
    /// ToArray returns every byte written, whatever the stream's position is.
    /// </summary>
    private static byte[] Write(object message)
    {
        var stream = new MemoryStream();
        new ProtocolSerializer().Serialize(stream, message);
        return stream.ToArray();
    }

    [Fact]
    public void UserBattleInfoWithHeroesAndFormRoundTrips()
    {
        // The two-character name takes 3 UTF-8 bytes per character, which gives the 6 bytes
        // counted below.
        var info = new UserBattleInfo { roleId = 70001, roleName = "关羽", campId = 2, battlePower = 123456, mainHeroTid = 1001, level = 45, vipLevel = 3 };
        info.heros.Add(new HeroShowInfo { tid = 1001, grade = 5, level = 45, star = 4, dwFashionId = 9 });
        // Star 255 checks that the largest byte value survives the round trip unsigned.
        info.heros.Add(new HeroShowInfo { tid = 1002, grade = 3, level = 40, star = 255, dwFashionId = 0 });
        info.form.AddRange(new uint[] { 1001, 0, 1002 });

        // Each hero is 13 bytes: tid 4, grade 2, level 2, star 1 and dwFashionId 4. The total is 4
        // + 8 + 14 + 28 + 14 = 68.
        byte[] bytes = Write(info);
        // 4 roleId + (2 + 6 UTF-8 bytes) roleName + 2+4+4+2+2 + (2 + 2 x 13) heros + (2 + 3 x 4) form
        Assert.Equal(68, bytes.Length);

        var read = (UserBattleInfo)new ProtocolSerializer().Deserialize(new MemoryStream(bytes), null, typeof(UserBattleInfo));
        Assert.Equal(70001u, read.roleId);
        Assert.Equal("关羽", read.roleName);
        Assert.Equal((ushort)2, read.campId);
        Assert.Equal(123456u, read.battlePower);
        Assert.Equal(1001u, read.mainHeroTid);
        Assert.Equal((ushort)45, read.level);
        Assert.Equal((ushort)3, read.vipLevel);
        Assert.Equal(2, read.heros.Count);
        Assert.Equal(1002u, read.heros[1].tid);
        Assert.Equal((ushort)3, read.heros[1].grade);
        Assert.Equal((ushort)40, read.heros[1].level);
        Assert.Equal((byte)255, read.heros[1].star);
        // The first hero's last field is checked here. A wrong width in it would shift every byte
        // of the second hero.
        Assert.Equal(9u, read.heros[0].dwFashionId);
        Assert.Equal(new uint[] { 1001, 0, 1002 }, read.form);
    }

    [Fact]
    public void MsgHeadIs24LittleEndianBytesAtFixedOffsets()
    {
        // Every field gets distinct byte values, so a swapped field or a wrong byte order shows up
        // in the slices below. The last field also sets the top bit.
        var head = new MSGHead { uMsgSize = 0x11223344, uMsgMagic = 0xA1B2C3D4, uMsgType = 0x0102, uMsgCmd = 0x0304, uMsgErrno = 5, uMsgParams1 = 6, uMsgParams2 = 0xFFFFFFFF };

        byte[] bytes = Write(head);
        // The 24 bytes are size 4, magic 4, type 2, cmd 2, then errno, params1 and params2 at 4
        // bytes each.
        Assert.Equal(24, bytes.Length);
        Assert.Equal(new byte[] { 0x44, 0x33, 0x22, 0x11 }, bytes[0..4]);
        Assert.Equal(new byte[] { 0xD4, 0xC3, 0xB2, 0xA1 }, bytes[4..8]);
        // Type and cmd are two ushorts, each in little-endian order.
        Assert.Equal(new byte[] { 0x02, 0x01, 0x04, 0x03 }, bytes[8..12]);
        // BitConverter reads in the host's byte order, so these two checks assume a little-endian
        // host.
        Assert.Equal(5, BitConverter.ToInt32(bytes, 12));
        Assert.Equal(6, BitConverter.ToInt32(bytes, 16));
        Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }, bytes[20..24]);

        var read = (MSGHead)new ProtocolSerializer().Deserialize(new MemoryStream(bytes), null, typeof(MSGHead));
        Assert.Equal(0x11223344u, read.uMsgSize);
        Assert.Equal(0xA1B2C3D4u, read.uMsgMagic);
        Assert.Equal((ushort)0x0102, read.uMsgType);
        Assert.Equal((ushort)0x0304, read.uMsgCmd);
        Assert.Equal(5u, read.uMsgErrno);
        Assert.Equal(6u, read.uMsgParams1);
        Assert.Equal(0xFFFFFFFFu, read.uMsgParams2);
    }

    [Fact]
    public void NullListWritesNothingAndEmptyListWritesZeroCount()
    {
        var empty = new NGReqSellItem();
        // A new message's list is empty, so only its two-byte zero count is written.
        Assert.Equal(new byte[] { 0, 0 }, Write(empty));

        // The message classes never leave a list null (get-only, initialised), so the writer's
        // null branch is reached here through the private field.
        var none = new NGReqSellItem();
        typeof(NGReqSellItem).GetField("_len", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(none, null);
        // A null list writes no bytes, not even a zero count, so on the wire it differs from an
        // empty list.
        Assert.Empty(Write(none));
    }

    [Fact]
    public void NullNestedRecordsReadBackTheFieldsAfterThem()
    {
        // Only the scalar fields are set, and the record's other members keep their defaults.
        byte[] bytes = Write(new NtyCampFightRecord { score = 120, streakNum = 3 });
        var read = (NtyCampFightRecord)new ProtocolSerializer().Deserialize(new MemoryStream(bytes), null, typeof(NtyCampFightRecord));
        Assert.Equal(120u, read.score);
        Assert.Equal(3u, read.streakNum);

        var reply = new NGAckCampMineRob { mineId = 7, win = 1, duTime = 3600 };
        var rob = (NGAckCampMineRob)new ProtocolSerializer().Deserialize(new MemoryStream(Write(reply)), null, typeof(NGAckCampMineRob));
        Assert.Equal(7u, rob.mineId);
        // The unset report reads back as empty, and duTime after it still reads back as 3600.
        Assert.Empty(rob.report);
        Assert.Equal(3600ul, rob.duTime);
    }

    [Fact]
    public void NullArenaResultAndReportReadBackAsEmpty()
    {
        var reply = new NGAckFightHigherTarget { report = new byte[] { 7, 8, 9 } };
        var read = (NGAckFightHigherTarget)new ProtocolSerializer().Deserialize(new MemoryStream(Write(reply)), null, typeof(NGAckFightHigherTarget));
        // The unset result reads back as an object with default values, not as null.
        Assert.Equal(0u, read.result.zoneId);
        Assert.Equal(new byte[] { 7, 8, 9 }, read.report);

        var none = (NGAckFightHigherTarget)new ProtocolSerializer().Deserialize(new MemoryStream(Write(new NGAckFightHigherTarget())), null, typeof(NGAckFightHigherTarget));
        // A message with nothing set still reads back with an empty report, not a null one.
        Assert.Empty(none.report);
    }

    [Fact]
    public void NullLeagueFlagReadsBackAsEmpty()
    {
        var read = (NGAckLeagueFlagInfo)new ProtocolSerializer().Deserialize(new MemoryStream(Write(new NGAckLeagueFlagInfo())), null, typeof(NGAckLeagueFlagInfo));
        Assert.Equal(0u, read.flag.level);

        // The condition here is an empty record, not null. The two fields after it must still come
        // back as 5 and 6.
        var lobby = new NGAckLeagueLobbyInfo { condition = new NGTCondition(), leaderoffline_time = 5, rights = 6 };
        var info = (NGAckLeagueLobbyInfo)new ProtocolSerializer().Deserialize(new MemoryStream(Write(lobby)), null, typeof(NGAckLeagueLobbyInfo));
        Assert.Equal(5u, info.leaderoffline_time);
        Assert.Equal(6u, info.rights);
    }

    [Fact]
    public void NullSaveCampReadsBackAsEmpty()
    {
        var reply = new NGAckMatrixFrom { dwType = 2, dwGiftId = 9 };
        var read = (NGAckMatrixFrom)new ProtocolSerializer().Deserialize(new MemoryStream(Write(reply)), null, typeof(NGAckMatrixFrom));
        Assert.Equal(2u, read.dwType);
        Assert.Equal(9u, read.dwGiftId);
        // The unset heros record reads back with its ids at zero.
        Assert.Equal(0ul, read.heros.id1);

        var request = new NGReqSaveFromFormat { dwType = 3, dwGiftId = 4 };
        var sent = (NGReqSaveFromFormat)new ProtocolSerializer().Deserialize(new MemoryStream(Write(request)), null, typeof(NGReqSaveFromFormat));
        Assert.Equal(4u, sent.dwGiftId);
        Assert.Equal(0ul, sent.form.id6);
    }

    [Fact]
    public void NullRegistrationFieldsKeepTheGuestFieldsInPlace()
    {
        var register = new NLReqMsgRegisterAccount { strAccount = new byte[] { 1 }, strPassword = new byte[] { 2 }, strGuestUniqueID = new byte[] { 4 }, strGuestPassword = new byte[] { 5 } };
        var read = (NLReqMsgRegisterAccount)new ProtocolSerializer().Deserialize(new MemoryStream(Write(register)), null, typeof(NLReqMsgRegisterAccount));
        // The unset invite number reads back empty, and the guest fields after it keep their
        // values.
        Assert.Empty(read.strInviteNumber);
        Assert.Equal(new byte[] { 4 }, read.strGuestUniqueID);
        Assert.Equal(new byte[] { 5 }, read.strGuestPassword);
    }
}
