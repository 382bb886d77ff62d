/*
 * Turns one GuideSubStep.EnumKeys value into protobuf-net's wire format. A switch maps each
 * accepted member to a fixed integer, and that integer is written as varint field 1 on the
 * ProtoWriter the caller supplies. The method is a static member of the partial DBSerializer,
 * which derives from protobuf-net's TypeModel, and it keeps no state of its own: everything it
 * produces goes straight into dest. A value takes one of two paths. A matched member gets the
 * header and one number, and an unmatched value gets the header and then the exception.
 */
using ProtoBuf.Meta;

namespace SanGuo.DB {
public sealed partial class DBSerializer : TypeModel {
    /// <summary>
    /// Writes one GuideSubStep.EnumKeys as field 1 of the current message, with the number spelled
    /// out in each case rather than taken from the enum's underlying value. Renumbering, reordering
    /// or inserting members in EnumKeys therefore leaves the bytes on the wire unchanged. Changing
    /// a literal here does change them, and whatever reads this field will then see a different
    /// step for the same member. Only members listed in the switch can be written; any other value
    /// ends in ThrowEnumException. A member added to EnumKeys must also get a case here, or writing
    /// it throws even though it compiles.
    /// </summary>
    private static void Write(GuideSubStep.EnumKeys value, ProtoBuf.ProtoWriter dest) {
        // The header goes out before the value is looked at, so every path through the method,
        // including the one that ends in the exception, has already put field 1's header into
        // dest. Field 1 with wire type Variant packs into the single tag byte (1 << 3) | 0 = 0x08.
        // The number that follows has to be encoded as a varint to match that header, which is why
        // every case writes through WriteInt32 and never through a fixed-width or length-prefixed
        // writer.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // Matching is by enum member, one case per accepted member. Every case writes exactly one
        // varint and returns at once, so a matched value writes nothing further. Reaching the code
        // after the switch means the value matched none of them. Keep the one-return-per-case
        // shape: a case that fell through or broke out would run on into the throw after its value
        // had been written.
        switch (value) {
            // The accepted set is 1 to 187, 191 to 196, 201 to 205 and 211 to 218, with no
            // zero and no negatives. For example, GUIDESUBSTEP_PVE_101 goes out as the two bytes
            // 08 01: the tag, then 1 as a one-byte varint.
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_PVE_101:
                // WriteInt32 sign-extends a negative number to a ten-byte varint, but every
                // literal in this switch is positive. Each call here therefore emits one or two
                // bytes after the tag byte, never more.
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_PVE_102:
                // Only the literal decides the wire number. The incoming enum value is compared
                // but never written, so PVE_102 always produces 08 02, whatever underlying value
                // EnumKeys gives it. From 1 upward, each literal in listing order is exactly one
                // more than the case before, up to 187.
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_PVE_103:
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_PVE_104:
                ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_PVE_105:
                ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_PVE_201:
                // The digits in a member's name are not its wire number. PVE_201 writes 6, right
                // after PVE_105's 5, giving the bytes 08 06. Nothing in this method reads the
                // name, so a new member cannot get its number by following the pattern of its
                // name. Its literal has to be chosen against the numbers already in use.
                ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_PVE_202:
                ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_PVE_203:
                ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_PVE_204:
                ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_PVE_205:
                ProtoBuf.ProtoWriter.WriteInt32(10, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SKILL_101:
                // Each literal must stay unique across the whole switch. If two cases wrote the
                // same number, both members would produce identical bytes, and field 1 alone could
                // no longer tell them apart. SKILL_101 owns 11, encoded as 08 0B, and no other
                // case writes 11.
                ProtoBuf.ProtoWriter.WriteInt32(11, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SKILL_102:
                ProtoBuf.ProtoWriter.WriteInt32(12, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SKILL_103:
                ProtoBuf.ProtoWriter.WriteInt32(13, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SKILL_104:
                ProtoBuf.ProtoWriter.WriteInt32(14, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SKILL_105:
                ProtoBuf.ProtoWriter.WriteInt32(15, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SKILL_201:
                ProtoBuf.ProtoWriter.WriteInt32(16, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SKILL_202:
                ProtoBuf.ProtoWriter.WriteInt32(17, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SKILL_203:
                ProtoBuf.ProtoWriter.WriteInt32(18, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SKILL_204:
                ProtoBuf.ProtoWriter.WriteInt32(19, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SKILL_205:
                ProtoBuf.ProtoWriter.WriteInt32(20, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_RECRUIT_01:
                // C# rejects a switch whose case constants repeat. If two EnumKeys members ever
                // shared an underlying value, only one of them could be listed, and both would
                // then match that case and write its literal. RECRUIT_01 goes out as 08 15, since
                // 21 is 0x15.
                ProtoBuf.ProtoWriter.WriteInt32(21, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_RECRUIT_02:
                ProtoBuf.ProtoWriter.WriteInt32(22, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_RECRUIT_03:
                ProtoBuf.ProtoWriter.WriteInt32(23, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EMBATTLE_01:
                // Which case runs does not depend on where it sits, because a switch on constants
                // jumps straight to the matching label. Moving this case elsewhere keeps
                // EMBATTLE_01 at 08 18 (24 is 0x18); only the literal fixes the bytes.
                ProtoBuf.ProtoWriter.WriteInt32(24, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EMBATTLE_02:
                ProtoBuf.ProtoWriter.WriteInt32(25, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EMBATTLE_03:
                ProtoBuf.ProtoWriter.WriteInt32(26, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EMBATTLE_04:
                ProtoBuf.ProtoWriter.WriteInt32(27, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EQUIP_LEVEL_01:
                // EQUIP_LEVEL_01 to _05 take 28 to 32, encoded as 08 1C to 08 20. The sixth member
                // of that name run is not next to them: EQUIP_LEVEL_06 writes 99 further down. A
                // run of related names does not imply a contiguous block of numbers.
                ProtoBuf.ProtoWriter.WriteInt32(28, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EQUIP_LEVEL_02:
                ProtoBuf.ProtoWriter.WriteInt32(29, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EQUIP_LEVEL_03:
                ProtoBuf.ProtoWriter.WriteInt32(30, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EQUIP_LEVEL_04:
                ProtoBuf.ProtoWriter.WriteInt32(31, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EQUIP_LEVEL_05:
                ProtoBuf.ProtoWriter.WriteInt32(32, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_LEVEL_01:
                // HERO_LEVEL_01 to _06 write 33 to 38, encoded as 08 21 to 08 26. The separate
                // HERO_LEVEL_STAR01 to 06 members write 149 to 154 later in the switch. Those are
                // past the one-byte limit, so each of them costs one byte more on the wire than
                // these.
                ProtoBuf.ProtoWriter.WriteInt32(33, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_LEVEL_02:
                ProtoBuf.ProtoWriter.WriteInt32(34, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_LEVEL_03:
                ProtoBuf.ProtoWriter.WriteInt32(35, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_LEVEL_04:
                ProtoBuf.ProtoWriter.WriteInt32(36, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_LEVEL_05:
                ProtoBuf.ProtoWriter.WriteInt32(37, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_LEVEL_06:
                ProtoBuf.ProtoWriter.WriteInt32(38, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EMBATTLE_201:
                // EMBATTLE_201 writes 39 (08 27), while EMBATTLE_01 wrote 24. The two runs are
                // distinct members with distinct literals, and the switch matches by member alone.
                // EMBATTLE_201 to _204 cover 39 to 42.
                ProtoBuf.ProtoWriter.WriteInt32(39, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EMBATTLE_202:
                ProtoBuf.ProtoWriter.WriteInt32(40, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EMBATTLE_203:
                ProtoBuf.ProtoWriter.WriteInt32(41, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EMBATTLE_204:
                ProtoBuf.ProtoWriter.WriteInt32(42, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARENA_TIPS:
                // ARENA_TIPS, ARENA_HAND, ARENA_01 and ARENA_02 take 43 to 46, which encode as 08
                // 2B to 08 2E. ARENA_03 sits far away at 139 and costs three bytes, 08 8B 01. Its
                // low seven bits are 139 - 128 = 11, and setting the continuation bit on them
                // gives 0x8B.
                ProtoBuf.ProtoWriter.WriteInt32(43, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARENA_HAND:
                ProtoBuf.ProtoWriter.WriteInt32(44, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARENA_01:
                ProtoBuf.ProtoWriter.WriteInt32(45, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARENA_02:
                ProtoBuf.ProtoWriter.WriteInt32(46, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EQUIP_AD_TIPS:
                // The TIPS, HAND, numbered-steps shape repeats in four runs: EQUIP_AD at 47 to 50,
                // HERO_BREAK at 51 to 56 with four numbered steps, EQUIP_QUENCH at 57 to 60 and
                // HERO_TRIAL at 61 to 64. Every one of these stays below 128, so each writes a
                // two-byte field, here 08 2F.
                ProtoBuf.ProtoWriter.WriteInt32(47, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EQUIP_AD_HAND:
                ProtoBuf.ProtoWriter.WriteInt32(48, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EQUIP_AD_01:
                ProtoBuf.ProtoWriter.WriteInt32(49, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EQUIP_AD_02:
                ProtoBuf.ProtoWriter.WriteInt32(50, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_BREAK_TIPS:
                ProtoBuf.ProtoWriter.WriteInt32(51, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_BREAK_HAND:
                ProtoBuf.ProtoWriter.WriteInt32(52, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_BREAK_01:
                ProtoBuf.ProtoWriter.WriteInt32(53, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_BREAK_02:
                ProtoBuf.ProtoWriter.WriteInt32(54, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_BREAK_03:
                ProtoBuf.ProtoWriter.WriteInt32(55, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_BREAK_04:
                ProtoBuf.ProtoWriter.WriteInt32(56, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EQUIP_QUENCH_TIPS:
                ProtoBuf.ProtoWriter.WriteInt32(57, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EQUIP_QUENCH_HAND:
                ProtoBuf.ProtoWriter.WriteInt32(58, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EQUIP_QUENCH_01:
                ProtoBuf.ProtoWriter.WriteInt32(59, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EQUIP_QUENCH_02:
                ProtoBuf.ProtoWriter.WriteInt32(60, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_TRIAL_TIPS:
                ProtoBuf.ProtoWriter.WriteInt32(61, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_TRIAL_HAND:
                ProtoBuf.ProtoWriter.WriteInt32(62, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_TRIAL_01:
                ProtoBuf.ProtoWriter.WriteInt32(63, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_TRIAL_02:
                // 64 is 0x40, the first value here with bit 6 set. It still fits in the seven
                // payload bits of one varint byte, so HERO_TRIAL_02 is 08 40 with the continuation
                // bit clear.
                ProtoBuf.ProtoWriter.WriteInt32(64, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SKILL_0101:
                // SKILL_0101 to SKILL_0205 at 65 to 74 are separate members from SKILL_101 to
                // SKILL_205 at 11 to 20, despite the similar names. Each writes its own literal:
                // 08 41 here, against 08 0B for SKILL_101.
                ProtoBuf.ProtoWriter.WriteInt32(65, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SKILL_0102:
                ProtoBuf.ProtoWriter.WriteInt32(66, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SKILL_0103:
                ProtoBuf.ProtoWriter.WriteInt32(67, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SKILL_0104:
                ProtoBuf.ProtoWriter.WriteInt32(68, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SKILL_0105:
                ProtoBuf.ProtoWriter.WriteInt32(69, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SKILL_0201:
                ProtoBuf.ProtoWriter.WriteInt32(70, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SKILL_0202:
                ProtoBuf.ProtoWriter.WriteInt32(71, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SKILL_0203:
                ProtoBuf.ProtoWriter.WriteInt32(72, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SKILL_0204:
                ProtoBuf.ProtoWriter.WriteInt32(73, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SKILL_0205:
                ProtoBuf.ProtoWriter.WriteInt32(74, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_MOUNT_01:
                // MOUNT_01 and MOUNT_02 write 75 and 76, encoded as 08 4B and 08 4C. The MOUNT_101
                // to MOUNT_306 members further down run from 113 to 128, and they are the ones
                // that reach the two-byte varint boundary.
                ProtoBuf.ProtoWriter.WriteInt32(75, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_MOUNT_02:
                ProtoBuf.ProtoWriter.WriteInt32(76, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_REANME_01:
                // REANME_01 to _03 take 77 to 79, encoded as 08 4D to 08 4F. The case label names
                // the member directly. Renaming it in EnumKeys therefore needs the same rename
                // here, and the wire number stays 77 because the literal does not change.
                ProtoBuf.ProtoWriter.WriteInt32(77, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_REANME_02:
                ProtoBuf.ProtoWriter.WriteInt32(78, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_REANME_03:
                ProtoBuf.ProtoWriter.WriteInt32(79, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_CAMP_01:
                // CAMP_01 to _04 write 80 to 83, encoded as 08 50 to 08 53. CAMP_MINE_01 to _09
                // are unrelated cases at 140 to 148, so a CAMP step and a CAMP_MINE step never
                // share a number, even though one name contains the other.
                ProtoBuf.ProtoWriter.WriteInt32(80, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_CAMP_02:
                ProtoBuf.ProtoWriter.WriteInt32(81, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_CAMP_03:
                ProtoBuf.ProtoWriter.WriteInt32(82, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_CAMP_04:
                ProtoBuf.ProtoWriter.WriteInt32(83, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_RECYCLING_01:
                // RECYCLING_01 to _04 take 84 to 87, and ARMY_01 to _04 take 88 to 91. A case
                // inserted between two runs needs a fresh, unused literal; it cannot shift the
                // literals after it up by one, because that would change the bytes of every later
                // member.
                ProtoBuf.ProtoWriter.WriteInt32(84, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_RECYCLING_02:
                ProtoBuf.ProtoWriter.WriteInt32(85, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_RECYCLING_03:
                ProtoBuf.ProtoWriter.WriteInt32(86, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_RECYCLING_04:
                ProtoBuf.ProtoWriter.WriteInt32(87, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARMY_01:
                ProtoBuf.ProtoWriter.WriteInt32(88, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARMY_02:
                ProtoBuf.ProtoWriter.WriteInt32(89, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARMY_03:
                ProtoBuf.ProtoWriter.WriteInt32(90, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARMY_04:
                ProtoBuf.ProtoWriter.WriteInt32(91, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_AM_PVE_01:
                // AM_PVE_01 to _03 write 92 to 94, and AC_PVE_01 to _03 write 95 to 97. 95 is
                // 0x5F, so AC_PVE_01 goes out as 08 5F.
                ProtoBuf.ProtoWriter.WriteInt32(92, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_AM_PVE_02:
                ProtoBuf.ProtoWriter.WriteInt32(93, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_AM_PVE_03:
                ProtoBuf.ProtoWriter.WriteInt32(94, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_AC_PVE_01:
                ProtoBuf.ProtoWriter.WriteInt32(95, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_AC_PVE_02:
                ProtoBuf.ProtoWriter.WriteInt32(96, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_AC_PVE_03:
                ProtoBuf.ProtoWriter.WriteInt32(97, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SKILL_0206:
                // SKILL_0206 writes 98 (08 62), not 75, even though SKILL_0205 wrote 74; 75
                // already belongs to MOUNT_01. A member that extends a name run takes whatever
                // literal is written here, so neighbours by name can sit far apart by number.
                ProtoBuf.ProtoWriter.WriteInt32(98, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EQUIP_LEVEL_06:
                // EQUIP_LEVEL_06 writes 99 (08 63), while EQUIP_LEVEL_05 wrote 32. The numeric
                // order of the written values follows the listing order of this switch, not the
                // suffix in the name.
                ProtoBuf.ProtoWriter.WriteInt32(99, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_GIFT_01:
                // 100 is 0x64, so HERO_GIFT_01 is 08 64. HERO_GIFT_01 to _05 cover 100 to 104, all
                // still inside the one-byte varint range.
                ProtoBuf.ProtoWriter.WriteInt32(100, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_GIFT_02:
                ProtoBuf.ProtoWriter.WriteInt32(101, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_GIFT_03:
                ProtoBuf.ProtoWriter.WriteInt32(102, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_GIFT_04:
                ProtoBuf.ProtoWriter.WriteInt32(103, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_GIFT_05:
                ProtoBuf.ProtoWriter.WriteInt32(104, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_DAY_TASK_101:
                // DAY_TASK_101 to _104 write 105 to 108, and DAY_TASK_201 to _204 write 109 to
                // 112, starting with 08 69. As with the PVE and SKILL runs, the hundreds digit in
                // the name appears nowhere in the number.
                ProtoBuf.ProtoWriter.WriteInt32(105, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_DAY_TASK_102:
                ProtoBuf.ProtoWriter.WriteInt32(106, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_DAY_TASK_103:
                ProtoBuf.ProtoWriter.WriteInt32(107, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_DAY_TASK_104:
                ProtoBuf.ProtoWriter.WriteInt32(108, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_DAY_TASK_201:
                ProtoBuf.ProtoWriter.WriteInt32(109, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_DAY_TASK_202:
                ProtoBuf.ProtoWriter.WriteInt32(110, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_DAY_TASK_203:
                ProtoBuf.ProtoWriter.WriteInt32(111, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_DAY_TASK_204:
                ProtoBuf.ProtoWriter.WriteInt32(112, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_MOUNT_101:
                // The MOUNT_101 to MOUNT_306 members write 113 to 128 and straddle the boundary.
                // MOUNT_101 to MOUNT_305 each fit in one payload byte (113 is 08 71), while
                // MOUNT_306 needs two.
                ProtoBuf.ProtoWriter.WriteInt32(113, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_MOUNT_102:
                ProtoBuf.ProtoWriter.WriteInt32(114, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_MOUNT_103:
                ProtoBuf.ProtoWriter.WriteInt32(115, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_MOUNT_104:
                ProtoBuf.ProtoWriter.WriteInt32(116, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_MOUNT_201:
                ProtoBuf.ProtoWriter.WriteInt32(117, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_MOUNT_202:
                ProtoBuf.ProtoWriter.WriteInt32(118, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_MOUNT_203:
                ProtoBuf.ProtoWriter.WriteInt32(119, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_MOUNT_204:
                ProtoBuf.ProtoWriter.WriteInt32(120, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_MOUNT_205:
                ProtoBuf.ProtoWriter.WriteInt32(121, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_MOUNT_206:
                ProtoBuf.ProtoWriter.WriteInt32(122, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_MOUNT_301:
                ProtoBuf.ProtoWriter.WriteInt32(123, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_MOUNT_302:
                ProtoBuf.ProtoWriter.WriteInt32(124, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_MOUNT_303:
                ProtoBuf.ProtoWriter.WriteInt32(125, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_MOUNT_304:
                // MOUNT_304 writes 126, encoded as 08 7E, one below the largest value a single
                // varint byte can hold.
                ProtoBuf.ProtoWriter.WriteInt32(126, dest);
                return;
            // 127 is the largest number that fits in a single varint byte. This member encodes as
            // 08 7F, two bytes in all for the field.
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_MOUNT_305:
                ProtoBuf.ProtoWriter.WriteInt32(127, dest);
                return;
            // From here on each value needs a two-byte varint, so the field takes three bytes.
            // Here 128 goes out as 08 80 01. A further example, 150: the low seven bits 0x16 with
            // the continuation bit set give 0x96, and the remaining 150 >> 7 = 1 gives 0x01, so
            // the field is 08 96 01.
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_MOUNT_306:
                ProtoBuf.ProtoWriter.WriteInt32(128, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EQUIP_INLAY1:
                // 129 has low seven bits 1, and setting the continuation bit gives 0x81. The byte
                // that follows is 129 >> 7 = 1, so EQUIP_INLAY1 goes out as 08 81 01. EQUIP_INLAY1
                // to 6 write 129 to 134, ending at 08 86 01.
                ProtoBuf.ProtoWriter.WriteInt32(129, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EQUIP_INLAY2:
                ProtoBuf.ProtoWriter.WriteInt32(130, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EQUIP_INLAY3:
                ProtoBuf.ProtoWriter.WriteInt32(131, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EQUIP_INLAY4:
                ProtoBuf.ProtoWriter.WriteInt32(132, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EQUIP_INLAY5:
                ProtoBuf.ProtoWriter.WriteInt32(133, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_EQUIP_INLAY6:
                ProtoBuf.ProtoWriter.WriteInt32(134, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SKILL_0301:
                // SKILL_0301 to SKILL_0304 write 135 to 138. For example, 135 - 128 = 7 gives 08
                // 87 01. This is a third SKILL run, separate from both SKILL_101 and SKILL_0101,
                // and it has its own block of literals.
                ProtoBuf.ProtoWriter.WriteInt32(135, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SKILL_0302:
                ProtoBuf.ProtoWriter.WriteInt32(136, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SKILL_0303:
                ProtoBuf.ProtoWriter.WriteInt32(137, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SKILL_0304:
                ProtoBuf.ProtoWriter.WriteInt32(138, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARENA_03:
                ProtoBuf.ProtoWriter.WriteInt32(139, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_CAMP_MINE_01:
                // CAMP_MINE_01 to _09 write 140 to 148. For 140 the low bits are 12, so the first
                // payload byte is 0x8C and the field is 08 8C 01. 148 gives 08 94 01. Every value
                // from 128 to 255 ends in the byte 01, because 255 >> 7 is still 1.
                ProtoBuf.ProtoWriter.WriteInt32(140, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_CAMP_MINE_02:
                ProtoBuf.ProtoWriter.WriteInt32(141, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_CAMP_MINE_03:
                ProtoBuf.ProtoWriter.WriteInt32(142, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_CAMP_MINE_04:
                ProtoBuf.ProtoWriter.WriteInt32(143, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_CAMP_MINE_05:
                ProtoBuf.ProtoWriter.WriteInt32(144, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_CAMP_MINE_06:
                ProtoBuf.ProtoWriter.WriteInt32(145, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_CAMP_MINE_07:
                ProtoBuf.ProtoWriter.WriteInt32(146, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_CAMP_MINE_08:
                ProtoBuf.ProtoWriter.WriteInt32(147, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_CAMP_MINE_09:
                ProtoBuf.ProtoWriter.WriteInt32(148, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_LEVEL_STAR01:
                // HERO_LEVEL_STAR01 to 06 take 149 to 154. 149 is 21 past 128, which gives 0x95
                // with the continuation bit, so the field is 08 95 01.
                ProtoBuf.ProtoWriter.WriteInt32(149, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_LEVEL_STAR02:
                ProtoBuf.ProtoWriter.WriteInt32(150, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_LEVEL_STAR03:
                ProtoBuf.ProtoWriter.WriteInt32(151, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_LEVEL_STAR04:
                ProtoBuf.ProtoWriter.WriteInt32(152, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_LEVEL_STAR05:
                ProtoBuf.ProtoWriter.WriteInt32(153, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HERO_LEVEL_STAR06:
                ProtoBuf.ProtoWriter.WriteInt32(154, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_TOP_BATTLE01:
                // TOP_BATTLE01 to 05 write 155 to 159, encoded as 08 9B 01 to 08 9F 01. HARD_PVE01
                // to 06 follow at 160 to 165, where 160 - 128 = 32 gives 08 A0 01.
                ProtoBuf.ProtoWriter.WriteInt32(155, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_TOP_BATTLE02:
                ProtoBuf.ProtoWriter.WriteInt32(156, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_TOP_BATTLE03:
                ProtoBuf.ProtoWriter.WriteInt32(157, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_TOP_BATTLE04:
                ProtoBuf.ProtoWriter.WriteInt32(158, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_TOP_BATTLE05:
                ProtoBuf.ProtoWriter.WriteInt32(159, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HARD_PVE01:
                ProtoBuf.ProtoWriter.WriteInt32(160, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HARD_PVE02:
                ProtoBuf.ProtoWriter.WriteInt32(161, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HARD_PVE03:
                ProtoBuf.ProtoWriter.WriteInt32(162, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HARD_PVE04:
                ProtoBuf.ProtoWriter.WriteInt32(163, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HARD_PVE05:
                ProtoBuf.ProtoWriter.WriteInt32(164, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_HARD_PVE06:
                ProtoBuf.ProtoWriter.WriteInt32(165, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_STAR_FIGHT01:
                // STAR_FIGHT01 to 04 write 166 to 169. 166 is 38 past 128, so the first is 08 A6
                // 01, and the run ends at 08 A9 01.
                ProtoBuf.ProtoWriter.WriteInt32(166, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_STAR_FIGHT02:
                ProtoBuf.ProtoWriter.WriteInt32(167, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_STAR_FIGHT03:
                ProtoBuf.ProtoWriter.WriteInt32(168, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_STAR_FIGHT04:
                ProtoBuf.ProtoWriter.WriteInt32(169, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARTIFACT_GET01:
                // The ARTIFACT members fill 170 to 187 in three runs: GET01 to 04 at 170 to 173,
                // WEAR01 to 07 at 174 to 180, and LEVEL01 to 07 at 181 to 187. 170 is 42 past 128,
                // giving 08 AA 01.
                ProtoBuf.ProtoWriter.WriteInt32(170, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARTIFACT_GET02:
                ProtoBuf.ProtoWriter.WriteInt32(171, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARTIFACT_GET03:
                ProtoBuf.ProtoWriter.WriteInt32(172, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARTIFACT_GET04:
                ProtoBuf.ProtoWriter.WriteInt32(173, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARTIFACT_WEAR01:
                ProtoBuf.ProtoWriter.WriteInt32(174, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARTIFACT_WEAR02:
                ProtoBuf.ProtoWriter.WriteInt32(175, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARTIFACT_WEAR03:
                ProtoBuf.ProtoWriter.WriteInt32(176, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARTIFACT_WEAR04:
                ProtoBuf.ProtoWriter.WriteInt32(177, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARTIFACT_WEAR05:
                ProtoBuf.ProtoWriter.WriteInt32(178, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARTIFACT_WEAR06:
                ProtoBuf.ProtoWriter.WriteInt32(179, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARTIFACT_WEAR07:
                ProtoBuf.ProtoWriter.WriteInt32(180, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARTIFACT_LEVEL01:
                ProtoBuf.ProtoWriter.WriteInt32(181, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARTIFACT_LEVEL02:
                ProtoBuf.ProtoWriter.WriteInt32(182, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARTIFACT_LEVEL03:
                ProtoBuf.ProtoWriter.WriteInt32(183, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARTIFACT_LEVEL04:
                ProtoBuf.ProtoWriter.WriteInt32(184, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARTIFACT_LEVEL05:
                ProtoBuf.ProtoWriter.WriteInt32(185, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARTIFACT_LEVEL06:
                ProtoBuf.ProtoWriter.WriteInt32(186, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_ARTIFACT_LEVEL07:
                // ARTIFACT_LEVEL07 writes 187, encoded as 08 BB 01. It is the last value of the
                // unbroken run that began at 1.
                ProtoBuf.ProtoWriter.WriteInt32(187, dest);
                return;
            // The numbers jump from 187 to 191 here. No case exists for 188, 189 or 190, so none
            // of those numbers can ever be written by this method. A member that should map to one
            // of them has to be added as its own case.
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SHENQI_01:
                // 191 - 128 = 63 gives 0xBF, so SHENQI_01 is 08 BF 01. SHENQI_01 to 06 cover 191
                // to 196, ending at 08 C4 01.
                ProtoBuf.ProtoWriter.WriteInt32(191, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SHENQI_02:
                ProtoBuf.ProtoWriter.WriteInt32(192, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SHENQI_03:
                ProtoBuf.ProtoWriter.WriteInt32(193, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SHENQI_04:
                ProtoBuf.ProtoWriter.WriteInt32(194, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SHENQI_05:
                ProtoBuf.ProtoWriter.WriteInt32(195, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_SHENQI_06:
                ProtoBuf.ProtoWriter.WriteInt32(196, dest);
                return;
            // A second gap: 197 to 200 have no case and cannot be produced. The next accepted
            // number after 196 is 201.
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_TALENT_GET01:
                // TALENT_GET01 to 05 write 201 to 205, encoded as 08 C9 01 to 08 CD 01. They are a
                // separate block from the TALENT01 to 08 members that follow.
                ProtoBuf.ProtoWriter.WriteInt32(201, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_TALENT_GET02:
                ProtoBuf.ProtoWriter.WriteInt32(202, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_TALENT_GET03:
                ProtoBuf.ProtoWriter.WriteInt32(203, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_TALENT_GET04:
                ProtoBuf.ProtoWriter.WriteInt32(204, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_TALENT_GET05:
                ProtoBuf.ProtoWriter.WriteInt32(205, dest);
                return;
            // Third gap: 206 to 210 have no case. The accepted run resumes at 211 and ends at 218.
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_TALENT01:
                // TALENT01 to 08 write 211 to 218. 211 - 128 = 83 is 0x53, and the continuation
                // bit makes it 0xD3, so TALENT01 is 08 D3 01.
                ProtoBuf.ProtoWriter.WriteInt32(211, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_TALENT02:
                ProtoBuf.ProtoWriter.WriteInt32(212, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_TALENT03:
                ProtoBuf.ProtoWriter.WriteInt32(213, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_TALENT04:
                ProtoBuf.ProtoWriter.WriteInt32(214, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_TALENT05:
                ProtoBuf.ProtoWriter.WriteInt32(215, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_TALENT06:
                ProtoBuf.ProtoWriter.WriteInt32(216, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_TALENT07:
                ProtoBuf.ProtoWriter.WriteInt32(217, dest);
                return;
            // This is the last accepted member and also the largest number the method emits. 218
            // encodes as the varint DA 01, giving 08 DA 01 for the whole field. Every value this
            // method can write therefore fits in at most three bytes including the tag.
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDESUBSTEP_TALENT08:
                ProtoBuf.ProtoWriter.WriteInt32(218, dest);
                return;
        }
        // Only reached when the switch matched nothing. That covers a member of EnumKeys not
        // listed above, or any integer cast to EnumKeys that names no listed member. This includes
        // default(EnumKeys) unless one of the listed members happens to have the underlying value
        // 0. The exception leaves this method without writing a value, and field 1's header has
        // already been written by then.
        ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
    }
}
}
