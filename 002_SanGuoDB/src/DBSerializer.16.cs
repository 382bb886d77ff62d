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
            // The written number equals the suffix of the member name for every case in this
            // switch. The accepted set is 1 to 187, 191 to 196, 201 to 205 and 211 to 218, with no
            // zero and no negatives. For example, GUIDE_SUB_STEP_INIT_01 goes out as the two bytes
            // 08 01: the tag, then 1 as a one-byte varint.
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_01:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_02:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_03:
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_04:
                ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_05:
                ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_06:
                ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_07:
                ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_08:
                ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_09:
                ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_10:
                ProtoBuf.ProtoWriter.WriteInt32(10, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_11:
                ProtoBuf.ProtoWriter.WriteInt32(11, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_12:
                ProtoBuf.ProtoWriter.WriteInt32(12, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_13:
                ProtoBuf.ProtoWriter.WriteInt32(13, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_14:
                ProtoBuf.ProtoWriter.WriteInt32(14, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_15:
                ProtoBuf.ProtoWriter.WriteInt32(15, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_16:
                ProtoBuf.ProtoWriter.WriteInt32(16, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_17:
                ProtoBuf.ProtoWriter.WriteInt32(17, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_18:
                ProtoBuf.ProtoWriter.WriteInt32(18, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_19:
                ProtoBuf.ProtoWriter.WriteInt32(19, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_20:
                ProtoBuf.ProtoWriter.WriteInt32(20, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_21:
                ProtoBuf.ProtoWriter.WriteInt32(21, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_22:
                ProtoBuf.ProtoWriter.WriteInt32(22, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_23:
                ProtoBuf.ProtoWriter.WriteInt32(23, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_24:
                ProtoBuf.ProtoWriter.WriteInt32(24, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_25:
                ProtoBuf.ProtoWriter.WriteInt32(25, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_26:
                ProtoBuf.ProtoWriter.WriteInt32(26, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_27:
                ProtoBuf.ProtoWriter.WriteInt32(27, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_28:
                ProtoBuf.ProtoWriter.WriteInt32(28, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_29:
                ProtoBuf.ProtoWriter.WriteInt32(29, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_30:
                ProtoBuf.ProtoWriter.WriteInt32(30, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_31:
                ProtoBuf.ProtoWriter.WriteInt32(31, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_32:
                ProtoBuf.ProtoWriter.WriteInt32(32, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_33:
                ProtoBuf.ProtoWriter.WriteInt32(33, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_34:
                ProtoBuf.ProtoWriter.WriteInt32(34, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_35:
                ProtoBuf.ProtoWriter.WriteInt32(35, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_36:
                ProtoBuf.ProtoWriter.WriteInt32(36, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_37:
                ProtoBuf.ProtoWriter.WriteInt32(37, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_38:
                ProtoBuf.ProtoWriter.WriteInt32(38, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_39:
                ProtoBuf.ProtoWriter.WriteInt32(39, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_40:
                ProtoBuf.ProtoWriter.WriteInt32(40, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_41:
                ProtoBuf.ProtoWriter.WriteInt32(41, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_42:
                ProtoBuf.ProtoWriter.WriteInt32(42, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_43:
                ProtoBuf.ProtoWriter.WriteInt32(43, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_44:
                ProtoBuf.ProtoWriter.WriteInt32(44, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_45:
                ProtoBuf.ProtoWriter.WriteInt32(45, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_46:
                ProtoBuf.ProtoWriter.WriteInt32(46, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_47:
                ProtoBuf.ProtoWriter.WriteInt32(47, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_48:
                ProtoBuf.ProtoWriter.WriteInt32(48, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_49:
                ProtoBuf.ProtoWriter.WriteInt32(49, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_50:
                ProtoBuf.ProtoWriter.WriteInt32(50, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_51:
                ProtoBuf.ProtoWriter.WriteInt32(51, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_52:
                ProtoBuf.ProtoWriter.WriteInt32(52, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_53:
                ProtoBuf.ProtoWriter.WriteInt32(53, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_54:
                ProtoBuf.ProtoWriter.WriteInt32(54, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_55:
                ProtoBuf.ProtoWriter.WriteInt32(55, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_56:
                ProtoBuf.ProtoWriter.WriteInt32(56, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_57:
                ProtoBuf.ProtoWriter.WriteInt32(57, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_58:
                ProtoBuf.ProtoWriter.WriteInt32(58, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_59:
                ProtoBuf.ProtoWriter.WriteInt32(59, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_60:
                ProtoBuf.ProtoWriter.WriteInt32(60, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_61:
                ProtoBuf.ProtoWriter.WriteInt32(61, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_62:
                ProtoBuf.ProtoWriter.WriteInt32(62, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_63:
                ProtoBuf.ProtoWriter.WriteInt32(63, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_64:
                ProtoBuf.ProtoWriter.WriteInt32(64, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_65:
                ProtoBuf.ProtoWriter.WriteInt32(65, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_66:
                ProtoBuf.ProtoWriter.WriteInt32(66, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_67:
                ProtoBuf.ProtoWriter.WriteInt32(67, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_68:
                ProtoBuf.ProtoWriter.WriteInt32(68, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_69:
                ProtoBuf.ProtoWriter.WriteInt32(69, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_70:
                ProtoBuf.ProtoWriter.WriteInt32(70, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_71:
                ProtoBuf.ProtoWriter.WriteInt32(71, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_72:
                ProtoBuf.ProtoWriter.WriteInt32(72, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_73:
                ProtoBuf.ProtoWriter.WriteInt32(73, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_74:
                ProtoBuf.ProtoWriter.WriteInt32(74, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_75:
                ProtoBuf.ProtoWriter.WriteInt32(75, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_76:
                ProtoBuf.ProtoWriter.WriteInt32(76, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_77:
                ProtoBuf.ProtoWriter.WriteInt32(77, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_78:
                ProtoBuf.ProtoWriter.WriteInt32(78, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_79:
                ProtoBuf.ProtoWriter.WriteInt32(79, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_80:
                ProtoBuf.ProtoWriter.WriteInt32(80, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_81:
                ProtoBuf.ProtoWriter.WriteInt32(81, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_82:
                ProtoBuf.ProtoWriter.WriteInt32(82, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_83:
                ProtoBuf.ProtoWriter.WriteInt32(83, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_84:
                ProtoBuf.ProtoWriter.WriteInt32(84, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_85:
                ProtoBuf.ProtoWriter.WriteInt32(85, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_86:
                ProtoBuf.ProtoWriter.WriteInt32(86, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_87:
                ProtoBuf.ProtoWriter.WriteInt32(87, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_88:
                ProtoBuf.ProtoWriter.WriteInt32(88, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_89:
                ProtoBuf.ProtoWriter.WriteInt32(89, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_90:
                ProtoBuf.ProtoWriter.WriteInt32(90, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_91:
                ProtoBuf.ProtoWriter.WriteInt32(91, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_92:
                ProtoBuf.ProtoWriter.WriteInt32(92, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_93:
                ProtoBuf.ProtoWriter.WriteInt32(93, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_94:
                ProtoBuf.ProtoWriter.WriteInt32(94, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_95:
                ProtoBuf.ProtoWriter.WriteInt32(95, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_96:
                ProtoBuf.ProtoWriter.WriteInt32(96, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_97:
                ProtoBuf.ProtoWriter.WriteInt32(97, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_98:
                ProtoBuf.ProtoWriter.WriteInt32(98, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_99:
                ProtoBuf.ProtoWriter.WriteInt32(99, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_100:
                ProtoBuf.ProtoWriter.WriteInt32(100, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_101:
                ProtoBuf.ProtoWriter.WriteInt32(101, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_102:
                ProtoBuf.ProtoWriter.WriteInt32(102, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_103:
                ProtoBuf.ProtoWriter.WriteInt32(103, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_104:
                ProtoBuf.ProtoWriter.WriteInt32(104, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_105:
                ProtoBuf.ProtoWriter.WriteInt32(105, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_106:
                ProtoBuf.ProtoWriter.WriteInt32(106, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_107:
                ProtoBuf.ProtoWriter.WriteInt32(107, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_108:
                ProtoBuf.ProtoWriter.WriteInt32(108, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_109:
                ProtoBuf.ProtoWriter.WriteInt32(109, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_110:
                ProtoBuf.ProtoWriter.WriteInt32(110, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_111:
                ProtoBuf.ProtoWriter.WriteInt32(111, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_112:
                ProtoBuf.ProtoWriter.WriteInt32(112, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_113:
                ProtoBuf.ProtoWriter.WriteInt32(113, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_114:
                ProtoBuf.ProtoWriter.WriteInt32(114, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_115:
                ProtoBuf.ProtoWriter.WriteInt32(115, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_116:
                ProtoBuf.ProtoWriter.WriteInt32(116, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_117:
                ProtoBuf.ProtoWriter.WriteInt32(117, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_118:
                ProtoBuf.ProtoWriter.WriteInt32(118, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_119:
                ProtoBuf.ProtoWriter.WriteInt32(119, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_120:
                ProtoBuf.ProtoWriter.WriteInt32(120, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_121:
                ProtoBuf.ProtoWriter.WriteInt32(121, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_122:
                ProtoBuf.ProtoWriter.WriteInt32(122, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_123:
                ProtoBuf.ProtoWriter.WriteInt32(123, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_124:
                ProtoBuf.ProtoWriter.WriteInt32(124, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_125:
                ProtoBuf.ProtoWriter.WriteInt32(125, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_126:
                ProtoBuf.ProtoWriter.WriteInt32(126, dest);
                return;
            // 127 is the largest number that fits in a single varint byte. This member encodes as
            // 08 7F, two bytes in all for the field.
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_127:
                ProtoBuf.ProtoWriter.WriteInt32(127, dest);
                return;
            // From here on each value needs a two-byte varint, so the field takes three bytes.
            // Here 128 goes out as 08 80 01. A further example, 150: the low seven bits 0x16 with
            // the continuation bit set give 0x96, and the remaining 150 >> 7 = 1 gives 0x01, so
            // the field is 08 96 01.
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_128:
                ProtoBuf.ProtoWriter.WriteInt32(128, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_129:
                ProtoBuf.ProtoWriter.WriteInt32(129, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_130:
                ProtoBuf.ProtoWriter.WriteInt32(130, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_131:
                ProtoBuf.ProtoWriter.WriteInt32(131, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_132:
                ProtoBuf.ProtoWriter.WriteInt32(132, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_133:
                ProtoBuf.ProtoWriter.WriteInt32(133, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_134:
                ProtoBuf.ProtoWriter.WriteInt32(134, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_135:
                ProtoBuf.ProtoWriter.WriteInt32(135, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_136:
                ProtoBuf.ProtoWriter.WriteInt32(136, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_137:
                ProtoBuf.ProtoWriter.WriteInt32(137, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_138:
                ProtoBuf.ProtoWriter.WriteInt32(138, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_139:
                ProtoBuf.ProtoWriter.WriteInt32(139, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_140:
                ProtoBuf.ProtoWriter.WriteInt32(140, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_141:
                ProtoBuf.ProtoWriter.WriteInt32(141, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_142:
                ProtoBuf.ProtoWriter.WriteInt32(142, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_143:
                ProtoBuf.ProtoWriter.WriteInt32(143, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_144:
                ProtoBuf.ProtoWriter.WriteInt32(144, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_145:
                ProtoBuf.ProtoWriter.WriteInt32(145, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_146:
                ProtoBuf.ProtoWriter.WriteInt32(146, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_147:
                ProtoBuf.ProtoWriter.WriteInt32(147, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_148:
                ProtoBuf.ProtoWriter.WriteInt32(148, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_149:
                ProtoBuf.ProtoWriter.WriteInt32(149, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_150:
                ProtoBuf.ProtoWriter.WriteInt32(150, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_151:
                ProtoBuf.ProtoWriter.WriteInt32(151, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_152:
                ProtoBuf.ProtoWriter.WriteInt32(152, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_153:
                ProtoBuf.ProtoWriter.WriteInt32(153, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_154:
                ProtoBuf.ProtoWriter.WriteInt32(154, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_155:
                ProtoBuf.ProtoWriter.WriteInt32(155, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_156:
                ProtoBuf.ProtoWriter.WriteInt32(156, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_157:
                ProtoBuf.ProtoWriter.WriteInt32(157, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_158:
                ProtoBuf.ProtoWriter.WriteInt32(158, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_159:
                ProtoBuf.ProtoWriter.WriteInt32(159, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_160:
                ProtoBuf.ProtoWriter.WriteInt32(160, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_161:
                ProtoBuf.ProtoWriter.WriteInt32(161, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_162:
                ProtoBuf.ProtoWriter.WriteInt32(162, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_163:
                ProtoBuf.ProtoWriter.WriteInt32(163, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_164:
                ProtoBuf.ProtoWriter.WriteInt32(164, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_165:
                ProtoBuf.ProtoWriter.WriteInt32(165, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_166:
                ProtoBuf.ProtoWriter.WriteInt32(166, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_167:
                ProtoBuf.ProtoWriter.WriteInt32(167, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_168:
                ProtoBuf.ProtoWriter.WriteInt32(168, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_169:
                ProtoBuf.ProtoWriter.WriteInt32(169, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_170:
                ProtoBuf.ProtoWriter.WriteInt32(170, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_171:
                ProtoBuf.ProtoWriter.WriteInt32(171, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_172:
                ProtoBuf.ProtoWriter.WriteInt32(172, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_173:
                ProtoBuf.ProtoWriter.WriteInt32(173, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_174:
                ProtoBuf.ProtoWriter.WriteInt32(174, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_175:
                ProtoBuf.ProtoWriter.WriteInt32(175, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_176:
                ProtoBuf.ProtoWriter.WriteInt32(176, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_177:
                ProtoBuf.ProtoWriter.WriteInt32(177, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_178:
                ProtoBuf.ProtoWriter.WriteInt32(178, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_179:
                ProtoBuf.ProtoWriter.WriteInt32(179, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_180:
                ProtoBuf.ProtoWriter.WriteInt32(180, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_181:
                ProtoBuf.ProtoWriter.WriteInt32(181, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_182:
                ProtoBuf.ProtoWriter.WriteInt32(182, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_183:
                ProtoBuf.ProtoWriter.WriteInt32(183, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_184:
                ProtoBuf.ProtoWriter.WriteInt32(184, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_185:
                ProtoBuf.ProtoWriter.WriteInt32(185, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_186:
                ProtoBuf.ProtoWriter.WriteInt32(186, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_187:
                ProtoBuf.ProtoWriter.WriteInt32(187, dest);
                return;
            // The numbers jump from 187 to 191 here. No case exists for 188, 189 or 190, so none
            // of those numbers can ever be written by this method. A member that should map to one
            // of them has to be added as its own case.
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_191:
                ProtoBuf.ProtoWriter.WriteInt32(191, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_192:
                ProtoBuf.ProtoWriter.WriteInt32(192, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_193:
                ProtoBuf.ProtoWriter.WriteInt32(193, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_194:
                ProtoBuf.ProtoWriter.WriteInt32(194, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_195:
                ProtoBuf.ProtoWriter.WriteInt32(195, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_196:
                ProtoBuf.ProtoWriter.WriteInt32(196, dest);
                return;
            // A second gap: 197 to 200 have no case and cannot be produced. The next accepted
            // number after 196 is 201.
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_201:
                ProtoBuf.ProtoWriter.WriteInt32(201, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_202:
                ProtoBuf.ProtoWriter.WriteInt32(202, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_203:
                ProtoBuf.ProtoWriter.WriteInt32(203, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_204:
                ProtoBuf.ProtoWriter.WriteInt32(204, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_205:
                ProtoBuf.ProtoWriter.WriteInt32(205, dest);
                return;
            // Third gap: 206 to 210 have no case. The accepted run resumes at 211 and ends at 218.
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_211:
                ProtoBuf.ProtoWriter.WriteInt32(211, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_212:
                ProtoBuf.ProtoWriter.WriteInt32(212, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_213:
                ProtoBuf.ProtoWriter.WriteInt32(213, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_214:
                ProtoBuf.ProtoWriter.WriteInt32(214, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_215:
                ProtoBuf.ProtoWriter.WriteInt32(215, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_216:
                ProtoBuf.ProtoWriter.WriteInt32(216, dest);
                return;
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_217:
                ProtoBuf.ProtoWriter.WriteInt32(217, dest);
                return;
            // This is the last accepted member and also the largest number the method emits. 218
            // encodes as the varint DA 01, giving 08 DA 01 for the whole field. Every value this
            // method can write therefore fits in at most three bytes including the tag.
            case SanGuo.DB.GuideSubStep.EnumKeys.GUIDE_SUB_STEP_INIT_218:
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
