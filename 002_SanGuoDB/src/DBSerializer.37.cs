using ProtoBuf;
using ProtoBuf.Meta;

namespace SanGuo.DB {
	public sealed partial class DBSerializer : TypeModel {
		/// <summary>
		/// Writes one RoleBase.EnumKeys value as field 1 of dest, translating each named member to
		/// a fixed wire number in the range 1 to 199. The number comes from this table, not from
		/// the member's underlying value. Renaming or reordering enum members leaves the output
		/// unchanged as long as each case keeps its number. Changing a number here makes previously
		/// stored records decode as a different key.
		/// </summary>
		private static void Write(RoleBase.EnumKeys value, ProtoWriter dest) {
			// The header goes out before the switch, so every path through the switch, including
			// the throwing default, runs with field 1 already started in dest. Variant is the
			// varint wire type that the WriteInt32 calls below expect.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			// Each case writes exactly one int and breaks. Adding a key means adding a case with a
			// number not used anywhere else in this switch, because a duplicate would make two
			// keys indistinguishable on the wire.
			switch (value) {
				// The thirteen slot groups from ITEM through bench each take a block of twelve
				// numbers in group order. The number is group index times 12 plus the slot, with
				// ITEM as group 0. For example, Cloth3 is group 4, so 4 * 12 + 3 = 51, and horse1
				// is group 9, so 9 * 12 + 1 = 109. The last block ends at bench12 = 13 * 12 = 156.
				case RoleBase.EnumKeys.ITEM1:
					ProtoWriter.WriteInt32(1, dest);
					break;
				case RoleBase.EnumKeys.ITEM2:
					ProtoWriter.WriteInt32(2, dest);
					break;
				case RoleBase.EnumKeys.ITEM3:
					ProtoWriter.WriteInt32(3, dest);
					break;
				case RoleBase.EnumKeys.ITEM4:
					ProtoWriter.WriteInt32(4, dest);
					break;
				case RoleBase.EnumKeys.ITEM5:
					ProtoWriter.WriteInt32(5, dest);
					break;
				case RoleBase.EnumKeys.ITEM6:
					ProtoWriter.WriteInt32(6, dest);
					break;
				case RoleBase.EnumKeys.ITEM7:
					ProtoWriter.WriteInt32(7, dest);
					break;
				case RoleBase.EnumKeys.ITEM8:
					ProtoWriter.WriteInt32(8, dest);
					break;
				case RoleBase.EnumKeys.ITEM9:
					ProtoWriter.WriteInt32(9, dest);
					break;
				case RoleBase.EnumKeys.ITEM10:
					ProtoWriter.WriteInt32(10, dest);
					break;
				case RoleBase.EnumKeys.ITEM11:
					ProtoWriter.WriteInt32(11, dest);
					break;
				case RoleBase.EnumKeys.ITEM12:
					ProtoWriter.WriteInt32(12, dest);
					break;
				// WEAPON is group 1, so its block runs from 13 to 24, even though its member names
				// are upper case like ITEM and unlike the later groups.
				case RoleBase.EnumKeys.WEAPON1:
					ProtoWriter.WriteInt32(13, dest);
					break;
				case RoleBase.EnumKeys.WEAPON2:
					ProtoWriter.WriteInt32(14, dest);
					break;
				case RoleBase.EnumKeys.WEAPON3:
					ProtoWriter.WriteInt32(15, dest);
					break;
				case RoleBase.EnumKeys.WEAPON4:
					ProtoWriter.WriteInt32(16, dest);
					break;
				case RoleBase.EnumKeys.WEAPON5:
					ProtoWriter.WriteInt32(17, dest);
					break;
				case RoleBase.EnumKeys.WEAPON6:
					ProtoWriter.WriteInt32(18, dest);
					break;
				case RoleBase.EnumKeys.WEAPON7:
					ProtoWriter.WriteInt32(19, dest);
					break;
				case RoleBase.EnumKeys.WEAPON8:
					ProtoWriter.WriteInt32(20, dest);
					break;
				case RoleBase.EnumKeys.WEAPON9:
					ProtoWriter.WriteInt32(21, dest);
					break;
				case RoleBase.EnumKeys.WEAPON10:
					ProtoWriter.WriteInt32(22, dest);
					break;
				case RoleBase.EnumKeys.WEAPON11:
					ProtoWriter.WriteInt32(23, dest);
					break;
				case RoleBase.EnumKeys.WEAPON12:
					ProtoWriter.WriteInt32(24, dest);
					break;
				case RoleBase.EnumKeys.SHOE1:
					ProtoWriter.WriteInt32(25, dest);
					break;
				case RoleBase.EnumKeys.SHOE2:
					ProtoWriter.WriteInt32(26, dest);
					break;
				case RoleBase.EnumKeys.SHOE3:
					ProtoWriter.WriteInt32(27, dest);
					break;
				case RoleBase.EnumKeys.SHOE4:
					ProtoWriter.WriteInt32(28, dest);
					break;
				case RoleBase.EnumKeys.SHOE5:
					ProtoWriter.WriteInt32(29, dest);
					break;
				case RoleBase.EnumKeys.SHOE6:
					ProtoWriter.WriteInt32(30, dest);
					break;
				case RoleBase.EnumKeys.SHOE7:
					ProtoWriter.WriteInt32(31, dest);
					break;
				case RoleBase.EnumKeys.SHOE8:
					ProtoWriter.WriteInt32(32, dest);
					break;
				case RoleBase.EnumKeys.SHOE9:
					ProtoWriter.WriteInt32(33, dest);
					break;
				case RoleBase.EnumKeys.SHOE10:
					ProtoWriter.WriteInt32(34, dest);
					break;
				case RoleBase.EnumKeys.SHOE11:
					ProtoWriter.WriteInt32(35, dest);
					break;
				case RoleBase.EnumKeys.SHOE12:
					ProtoWriter.WriteInt32(36, dest);
					break;
				case RoleBase.EnumKeys.Head1:
					ProtoWriter.WriteInt32(37, dest);
					break;
				case RoleBase.EnumKeys.Head2:
					ProtoWriter.WriteInt32(38, dest);
					break;
				case RoleBase.EnumKeys.Head3:
					ProtoWriter.WriteInt32(39, dest);
					break;
				case RoleBase.EnumKeys.Head4:
					ProtoWriter.WriteInt32(40, dest);
					break;
				case RoleBase.EnumKeys.Head5:
					ProtoWriter.WriteInt32(41, dest);
					break;
				case RoleBase.EnumKeys.Head6:
					ProtoWriter.WriteInt32(42, dest);
					break;
				case RoleBase.EnumKeys.Head7:
					ProtoWriter.WriteInt32(43, dest);
					break;
				case RoleBase.EnumKeys.Head8:
					ProtoWriter.WriteInt32(44, dest);
					break;
				case RoleBase.EnumKeys.Head9:
					ProtoWriter.WriteInt32(45, dest);
					break;
				case RoleBase.EnumKeys.Head10:
					ProtoWriter.WriteInt32(46, dest);
					break;
				case RoleBase.EnumKeys.Head11:
					ProtoWriter.WriteInt32(47, dest);
					break;
				case RoleBase.EnumKeys.Head12:
					ProtoWriter.WriteInt32(48, dest);
					break;
				case RoleBase.EnumKeys.Cloth1:
					ProtoWriter.WriteInt32(49, dest);
					break;
				case RoleBase.EnumKeys.Cloth2:
					ProtoWriter.WriteInt32(50, dest);
					break;
				case RoleBase.EnumKeys.Cloth3:
					ProtoWriter.WriteInt32(51, dest);
					break;
				case RoleBase.EnumKeys.Cloth4:
					ProtoWriter.WriteInt32(52, dest);
					break;
				case RoleBase.EnumKeys.Cloth5:
					ProtoWriter.WriteInt32(53, dest);
					break;
				case RoleBase.EnumKeys.Cloth6:
					ProtoWriter.WriteInt32(54, dest);
					break;
				case RoleBase.EnumKeys.Cloth7:
					ProtoWriter.WriteInt32(55, dest);
					break;
				case RoleBase.EnumKeys.Cloth8:
					ProtoWriter.WriteInt32(56, dest);
					break;
				case RoleBase.EnumKeys.Cloth9:
					ProtoWriter.WriteInt32(57, dest);
					break;
				case RoleBase.EnumKeys.Cloth10:
					ProtoWriter.WriteInt32(58, dest);
					break;
				case RoleBase.EnumKeys.Cloth11:
					ProtoWriter.WriteInt32(59, dest);
					break;
				case RoleBase.EnumKeys.Cloth12:
					ProtoWriter.WriteInt32(60, dest);
					break;
				case RoleBase.EnumKeys.Bag1:
					ProtoWriter.WriteInt32(61, dest);
					break;
				case RoleBase.EnumKeys.Bag2:
					ProtoWriter.WriteInt32(62, dest);
					break;
				case RoleBase.EnumKeys.Bag3:
					ProtoWriter.WriteInt32(63, dest);
					break;
				case RoleBase.EnumKeys.Bag4:
					ProtoWriter.WriteInt32(64, dest);
					break;
				case RoleBase.EnumKeys.Bag5:
					ProtoWriter.WriteInt32(65, dest);
					break;
				case RoleBase.EnumKeys.Bag6:
					ProtoWriter.WriteInt32(66, dest);
					break;
				case RoleBase.EnumKeys.Bag7:
					ProtoWriter.WriteInt32(67, dest);
					break;
				case RoleBase.EnumKeys.Bag8:
					ProtoWriter.WriteInt32(68, dest);
					break;
				case RoleBase.EnumKeys.Bag9:
					ProtoWriter.WriteInt32(69, dest);
					break;
				case RoleBase.EnumKeys.Bag10:
					ProtoWriter.WriteInt32(70, dest);
					break;
				case RoleBase.EnumKeys.Bag11:
					ProtoWriter.WriteInt32(71, dest);
					break;
				case RoleBase.EnumKeys.Bag12:
					ProtoWriter.WriteInt32(72, dest);
					break;
				case RoleBase.EnumKeys.JewelryBox1:
					ProtoWriter.WriteInt32(73, dest);
					break;
				case RoleBase.EnumKeys.JewelryBox2:
					ProtoWriter.WriteInt32(74, dest);
					break;
				case RoleBase.EnumKeys.JewelryBox3:
					ProtoWriter.WriteInt32(75, dest);
					break;
				case RoleBase.EnumKeys.JewelryBox4:
					ProtoWriter.WriteInt32(76, dest);
					break;
				case RoleBase.EnumKeys.JewelryBox5:
					ProtoWriter.WriteInt32(77, dest);
					break;
				case RoleBase.EnumKeys.JewelryBox6:
					ProtoWriter.WriteInt32(78, dest);
					break;
				case RoleBase.EnumKeys.JewelryBox7:
					ProtoWriter.WriteInt32(79, dest);
					break;
				case RoleBase.EnumKeys.JewelryBox8:
					ProtoWriter.WriteInt32(80, dest);
					break;
				case RoleBase.EnumKeys.JewelryBox9:
					ProtoWriter.WriteInt32(81, dest);
					break;
				case RoleBase.EnumKeys.JewelryBox10:
					ProtoWriter.WriteInt32(82, dest);
					break;
				case RoleBase.EnumKeys.JewelryBox11:
					ProtoWriter.WriteInt32(83, dest);
					break;
				case RoleBase.EnumKeys.JewelryBox12:
					ProtoWriter.WriteInt32(84, dest);
					break;
				case RoleBase.EnumKeys.Ring1:
					ProtoWriter.WriteInt32(85, dest);
					break;
				case RoleBase.EnumKeys.Ring2:
					ProtoWriter.WriteInt32(86, dest);
					break;
				case RoleBase.EnumKeys.Ring3:
					ProtoWriter.WriteInt32(87, dest);
					break;
				case RoleBase.EnumKeys.Ring4:
					ProtoWriter.WriteInt32(88, dest);
					break;
				case RoleBase.EnumKeys.Ring5:
					ProtoWriter.WriteInt32(89, dest);
					break;
				case RoleBase.EnumKeys.Ring6:
					ProtoWriter.WriteInt32(90, dest);
					break;
				case RoleBase.EnumKeys.Ring7:
					ProtoWriter.WriteInt32(91, dest);
					break;
				case RoleBase.EnumKeys.Ring8:
					ProtoWriter.WriteInt32(92, dest);
					break;
				case RoleBase.EnumKeys.Ring9:
					ProtoWriter.WriteInt32(93, dest);
					break;
				case RoleBase.EnumKeys.Ring10:
					ProtoWriter.WriteInt32(94, dest);
					break;
				case RoleBase.EnumKeys.Ring11:
					ProtoWriter.WriteInt32(95, dest);
					break;
				case RoleBase.EnumKeys.Ring12:
					ProtoWriter.WriteInt32(96, dest);
					break;
				case RoleBase.EnumKeys.Book1:
					ProtoWriter.WriteInt32(97, dest);
					break;
				case RoleBase.EnumKeys.Book2:
					ProtoWriter.WriteInt32(98, dest);
					break;
				case RoleBase.EnumKeys.Book3:
					ProtoWriter.WriteInt32(99, dest);
					break;
				case RoleBase.EnumKeys.Book4:
					ProtoWriter.WriteInt32(100, dest);
					break;
				case RoleBase.EnumKeys.Book5:
					ProtoWriter.WriteInt32(101, dest);
					break;
				case RoleBase.EnumKeys.Book6:
					ProtoWriter.WriteInt32(102, dest);
					break;
				case RoleBase.EnumKeys.Book7:
					ProtoWriter.WriteInt32(103, dest);
					break;
				case RoleBase.EnumKeys.Book8:
					ProtoWriter.WriteInt32(104, dest);
					break;
				case RoleBase.EnumKeys.Book9:
					ProtoWriter.WriteInt32(105, dest);
					break;
				case RoleBase.EnumKeys.Book10:
					ProtoWriter.WriteInt32(106, dest);
					break;
				case RoleBase.EnumKeys.Book11:
					ProtoWriter.WriteInt32(107, dest);
					break;
				case RoleBase.EnumKeys.Book12:
					ProtoWriter.WriteInt32(108, dest);
					break;
				case RoleBase.EnumKeys.horse1:
					ProtoWriter.WriteInt32(109, dest);
					break;
				case RoleBase.EnumKeys.horse2:
					ProtoWriter.WriteInt32(110, dest);
					break;
				case RoleBase.EnumKeys.horse3:
					ProtoWriter.WriteInt32(111, dest);
					break;
				case RoleBase.EnumKeys.horse4:
					ProtoWriter.WriteInt32(112, dest);
					break;
				case RoleBase.EnumKeys.horse5:
					ProtoWriter.WriteInt32(113, dest);
					break;
				case RoleBase.EnumKeys.horse6:
					ProtoWriter.WriteInt32(114, dest);
					break;
				case RoleBase.EnumKeys.horse7:
					ProtoWriter.WriteInt32(115, dest);
					break;
				case RoleBase.EnumKeys.horse8:
					ProtoWriter.WriteInt32(116, dest);
					break;
				case RoleBase.EnumKeys.horse9:
					ProtoWriter.WriteInt32(117, dest);
					break;
				case RoleBase.EnumKeys.horse10:
					ProtoWriter.WriteInt32(118, dest);
					break;
				case RoleBase.EnumKeys.horse11:
					ProtoWriter.WriteInt32(119, dest);
					break;
				case RoleBase.EnumKeys.horse12:
					ProtoWriter.WriteInt32(120, dest);
					break;
				case RoleBase.EnumKeys.armor1:
					ProtoWriter.WriteInt32(121, dest);
					break;
				case RoleBase.EnumKeys.armor2:
					ProtoWriter.WriteInt32(122, dest);
					break;
				case RoleBase.EnumKeys.armor3:
					ProtoWriter.WriteInt32(123, dest);
					break;
				case RoleBase.EnumKeys.armor4:
					ProtoWriter.WriteInt32(124, dest);
					break;
				case RoleBase.EnumKeys.armor5:
					ProtoWriter.WriteInt32(125, dest);
					break;
				case RoleBase.EnumKeys.armor6:
					ProtoWriter.WriteInt32(126, dest);
					break;
				case RoleBase.EnumKeys.armor7:
					ProtoWriter.WriteInt32(127, dest);
					break;
				case RoleBase.EnumKeys.armor8:
					// As a varint, 1 to 127 take one byte and 128 and above take two. armor7 (127)
					// is the last key that encodes in one byte, and every key from armor8 on takes
					// two.
					ProtoWriter.WriteInt32(128, dest);
					break;
				case RoleBase.EnumKeys.armor9:
					ProtoWriter.WriteInt32(129, dest);
					break;
				case RoleBase.EnumKeys.armor10:
					ProtoWriter.WriteInt32(130, dest);
					break;
				case RoleBase.EnumKeys.armor11:
					ProtoWriter.WriteInt32(131, dest);
					break;
				case RoleBase.EnumKeys.armor12:
					ProtoWriter.WriteInt32(132, dest);
					break;
				case RoleBase.EnumKeys.shield1:
					ProtoWriter.WriteInt32(133, dest);
					break;
				case RoleBase.EnumKeys.shield2:
					ProtoWriter.WriteInt32(134, dest);
					break;
				case RoleBase.EnumKeys.shield3:
					ProtoWriter.WriteInt32(135, dest);
					break;
				case RoleBase.EnumKeys.shield4:
					ProtoWriter.WriteInt32(136, dest);
					break;
				case RoleBase.EnumKeys.shield5:
					ProtoWriter.WriteInt32(137, dest);
					break;
				case RoleBase.EnumKeys.shield6:
					ProtoWriter.WriteInt32(138, dest);
					break;
				case RoleBase.EnumKeys.shield7:
					ProtoWriter.WriteInt32(139, dest);
					break;
				case RoleBase.EnumKeys.shield8:
					ProtoWriter.WriteInt32(140, dest);
					break;
				case RoleBase.EnumKeys.shield9:
					ProtoWriter.WriteInt32(141, dest);
					break;
				case RoleBase.EnumKeys.shield10:
					ProtoWriter.WriteInt32(142, dest);
					break;
				case RoleBase.EnumKeys.shield11:
					ProtoWriter.WriteInt32(143, dest);
					break;
				case RoleBase.EnumKeys.shield12:
					ProtoWriter.WriteInt32(144, dest);
					break;
				case RoleBase.EnumKeys.bench1:
					ProtoWriter.WriteInt32(145, dest);
					break;
				case RoleBase.EnumKeys.bench2:
					ProtoWriter.WriteInt32(146, dest);
					break;
				case RoleBase.EnumKeys.bench3:
					ProtoWriter.WriteInt32(147, dest);
					break;
				case RoleBase.EnumKeys.bench4:
					ProtoWriter.WriteInt32(148, dest);
					break;
				case RoleBase.EnumKeys.bench5:
					ProtoWriter.WriteInt32(149, dest);
					break;
				case RoleBase.EnumKeys.bench6:
					ProtoWriter.WriteInt32(150, dest);
					break;
				case RoleBase.EnumKeys.bench7:
					ProtoWriter.WriteInt32(151, dest);
					break;
				case RoleBase.EnumKeys.bench8:
					ProtoWriter.WriteInt32(152, dest);
					break;
				case RoleBase.EnumKeys.bench9:
					ProtoWriter.WriteInt32(153, dest);
					break;
				case RoleBase.EnumKeys.bench10:
					ProtoWriter.WriteInt32(154, dest);
					break;
				case RoleBase.EnumKeys.bench11:
					ProtoWriter.WriteInt32(155, dest);
					break;
				case RoleBase.EnumKeys.bench12:
					ProtoWriter.WriteInt32(156, dest);
					break;
				// The numbers 157 to 160 are not written for any key. Single keys start at 161
				// rather than continuing straight on from bench12.
				case RoleBase.EnumKeys.PKBOX:
					ProtoWriter.WriteInt32(161, dest);
					break;
				case RoleBase.EnumKeys.autoPK:
					ProtoWriter.WriteInt32(162, dest);
					break;
				case RoleBase.EnumKeys.Badge:
					ProtoWriter.WriteInt32(163, dest);
					break;
				case RoleBase.EnumKeys.state:
					ProtoWriter.WriteInt32(164, dest);
					break;
				case RoleBase.EnumKeys.exploit:
					ProtoWriter.WriteInt32(165, dest);
					break;
				case RoleBase.EnumKeys.pt:
					ProtoWriter.WriteInt32(166, dest);
					break;
				case RoleBase.EnumKeys.pkCD:
					ProtoWriter.WriteInt32(167, dest);
					break;
				case RoleBase.EnumKeys.pkBan:
					ProtoWriter.WriteInt32(168, dest);
					break;
				case RoleBase.EnumKeys.trainDuration:
					ProtoWriter.WriteInt32(169, dest);
					break;
				case RoleBase.EnumKeys.trainSlot:
					ProtoWriter.WriteInt32(170, dest);
					break;
				case RoleBase.EnumKeys.trainReward:
					ProtoWriter.WriteInt32(171, dest);
					break;
				case RoleBase.EnumKeys.trainStart:
					ProtoWriter.WriteInt32(172, dest);
					break;
				case RoleBase.EnumKeys.accessoryEX:
					ProtoWriter.WriteInt32(173, dest);
					break;
				case RoleBase.EnumKeys.arms:
					ProtoWriter.WriteInt32(174, dest);
					break;
				case RoleBase.EnumKeys.gem:
					ProtoWriter.WriteInt32(175, dest);
					break;
				case RoleBase.EnumKeys.nominate:
					ProtoWriter.WriteInt32(176, dest);
					break;
				case RoleBase.EnumKeys.embezzle:
					ProtoWriter.WriteInt32(177, dest);
					break;
				// The four AutoSubmit keys hold consecutive numbers 178 to 181.
				case RoleBase.EnumKeys.AutoSubmitState:
					ProtoWriter.WriteInt32(178, dest);
					break;
				case RoleBase.EnumKeys.AutoSubmitPreMapId:
					ProtoWriter.WriteInt32(179, dest);
					break;
				case RoleBase.EnumKeys.AutoSubmitMode:
					ProtoWriter.WriteInt32(180, dest);
					break;
				case RoleBase.EnumKeys.AutoSubmitItemIdList:
					ProtoWriter.WriteInt32(181, dest);
					break;
				// The _use keys, 182 to 194, follow the order head, cloth, Weapon, shoe, bag,
				// jewelrybox, ring, book, horse, armor, shield, bench, Badge. This is not the
				// order of the twelve-slot blocks above, where WEAPON and SHOE come before Head
				// and Cloth. A _use number therefore cannot be derived from a block's position. No
				// _use key is written for the ITEM group, while Badge, which has no slot block,
				// does have one.
				case RoleBase.EnumKeys.head_use:
					ProtoWriter.WriteInt32(182, dest);
					break;
				case RoleBase.EnumKeys.cloth_use:
					ProtoWriter.WriteInt32(183, dest);
					break;
				case RoleBase.EnumKeys.Weapon_use:
					ProtoWriter.WriteInt32(184, dest);
					break;
				case RoleBase.EnumKeys.shoe_use:
					ProtoWriter.WriteInt32(185, dest);
					break;
				case RoleBase.EnumKeys.bag_use:
					ProtoWriter.WriteInt32(186, dest);
					break;
				case RoleBase.EnumKeys.jewelrybox_use:
					ProtoWriter.WriteInt32(187, dest);
					break;
				case RoleBase.EnumKeys.ring_use:
					ProtoWriter.WriteInt32(188, dest);
					break;
				case RoleBase.EnumKeys.book_use:
					ProtoWriter.WriteInt32(189, dest);
					break;
				case RoleBase.EnumKeys.horse_use:
					ProtoWriter.WriteInt32(190, dest);
					break;
				case RoleBase.EnumKeys.armor_use:
					ProtoWriter.WriteInt32(191, dest);
					break;
				case RoleBase.EnumKeys.shield_use:
					ProtoWriter.WriteInt32(192, dest);
					break;
				case RoleBase.EnumKeys.bench_use:
					ProtoWriter.WriteInt32(193, dest);
					break;
				case RoleBase.EnumKeys.Badge_use:
					ProtoWriter.WriteInt32(194, dest);
					break;
				case RoleBase.EnumKeys.rename_statistics:
					ProtoWriter.WriteInt32(195, dest);
					break;
				case RoleBase.EnumKeys.proficiency:
					ProtoWriter.WriteInt32(196, dest);
					break;
				case RoleBase.EnumKeys.achievements:
					ProtoWriter.WriteInt32(197, dest);
					break;
				case RoleBase.EnumKeys.last_accessoryEX_today:
					ProtoWriter.WriteInt32(198, dest);
					break;
				// last_accessoryEX (199) is the highest number this method writes. It sits after
				// last_accessoryEX_today (198), not next to accessoryEX (173).
				case RoleBase.EnumKeys.last_accessoryEX:
					ProtoWriter.WriteInt32(199, dest);
					break;
				// Any value without a case lands here. That covers a new enum member with no case
				// yet, an integer cast to the enum, and a combination of members. In each of these
				// situations the key fails rather than being written under a guessed number, and
				// field 1's header has already been written to dest when the exception is raised.
				default:
					ProtoWriter.ThrowEnumException(dest, value);
					break;
			}
		}
	}
}
