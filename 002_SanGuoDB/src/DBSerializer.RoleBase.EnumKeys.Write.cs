/*
 * Turns each named RoleBase.EnumKeys member into a fixed integer from 1 to 199 and writes it into
 * a protobuf-net ProtoWriter as varint field 1. The private static Write overload sits in a
 * partial part of DBSerializer, a TypeModel, and writes into the writer it is handed without
 * creating or flushing it, so the caller owns dest and its position. The only state involved is
 * dest itself: the field header goes in first, then the number. A reader has to apply the same
 * table in reverse to get the key back, so the numbers here are what stored data depends on.
 */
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
				// The table starts at 1, so no key is ever written as 0. The header for field 1
				// with wire type 0 is one byte, 0x08 (1 shifted left three bits), so
				// ROLEBASE_INIGOLD produces the two bytes 08 01.
				case RoleBase.EnumKeys.ROLEBASE_INIGOLD:
					// WriteInt32 encodes the number under the wire type the header announced.
					// Every number in this table is positive, so each comes out as a plain varint
					// with no sign extension.
					ProtoWriter.WriteInt32(1, dest);
					break;
				// The initial and maximum settings for one resource sit on neighbouring numbers,
				// odd for the initial value and even for the maximum: gold is 1 and 2, coin 3 and
				// 4, gong 5 and 6, honour 7 and 8. Each case states its number outright, so
				// inserting a case never shifts the others.
				case RoleBase.EnumKeys.ROLEBASE_MAXGOLD:
					ProtoWriter.WriteInt32(2, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_INICOIN:
					ProtoWriter.WriteInt32(3, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_MAXCOIN:
					ProtoWriter.WriteInt32(4, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_INIGONG:
					ProtoWriter.WriteInt32(5, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_MAXGONG:
					ProtoWriter.WriteInt32(6, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_INIHONOUR:
					ProtoWriter.WriteInt32(7, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_MAXHONOUR:
					ProtoWriter.WriteInt32(8, dest);
					break;
				// The odd/even pairing stops here. ROLEBASE_INIROLEEXPERIENCE takes 9 with no
				// maximum beside it, so the role level pair lands on 10 and 11. Jade and spirit
				// then pair as 12/13 and 14/15 with the initial value on the even number.
				case RoleBase.EnumKeys.ROLEBASE_INIROLEEXPERIENCE:
					ProtoWriter.WriteInt32(9, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_INIROLELEVEL:
					ProtoWriter.WriteInt32(10, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_MAXROLELEVEL:
					ProtoWriter.WriteInt32(11, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_INIJADE:
					ProtoWriter.WriteInt32(12, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_MAXJADE:
					ProtoWriter.WriteInt32(13, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_INISPIRIT:
					ProtoWriter.WriteInt32(14, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_MAXSPIRIT:
					ProtoWriter.WriteInt32(15, dest);
					break;
				// The spirit recovery keys take 16 to 19 in the order gap, value, timing, then the
				// second value key. The stamina recovery keys repeat that order at 26 to 29.
				case RoleBase.EnumKeys.ROLEBASE_RECOVERSPIRITGAP:
					ProtoWriter.WriteInt32(16, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_RECOVERSPIRITVALUE:
					ProtoWriter.WriteInt32(17, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_RECOVERSPIRITTIMING:
					ProtoWriter.WriteInt32(18, dest);
					break;
				// ROLEBASE_RECOVERSPIRITTVALUE differs from ROLEBASE_RECOVERSPIRITVALUE (17) by
				// one letter, yet it writes 19. The stamina pair at 27 and 29 has the same shape.
				// Swapping the numbers of two such labels still compiles, but it exchanges the two
				// keys on the wire.
				case RoleBase.EnumKeys.ROLEBASE_RECOVERSPIRITTVALUE:
					ProtoWriter.WriteInt32(19, dest);
					break;
				// The midday and night spirit grants each take a time key followed by its amount
				// key, giving 20/21 and 22/23. ROLEBASE_GETSPIRITMIDDAYAS and
				// ROLEBASE_GETSPIRITNIGHTAS are separate keys much further on, at 139 and 140.
				case RoleBase.EnumKeys.ROLEBASE_GETSPIRITMIDDAY:
					ProtoWriter.WriteInt32(20, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_GETSPIRITMIDDAYVALUE:
					ProtoWriter.WriteInt32(21, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_GETSPIRITNIGHT:
					ProtoWriter.WriteInt32(22, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_GETSPIRITNIGHTVALUE:
					ProtoWriter.WriteInt32(23, dest);
					break;
				// Stamina follows spirit with initial 24 and maximum 25, then its recovery keys at
				// 26 to 29. ROLEBASE_NEWMAXSTAMINA is a separate key at 148 and shares nothing
				// with 25 on the wire.
				case RoleBase.EnumKeys.ROLEBASE_INISTAMINA:
					ProtoWriter.WriteInt32(24, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_MAXSTAMINA:
					ProtoWriter.WriteInt32(25, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_RECOVERSTAMINAGAP:
					ProtoWriter.WriteInt32(26, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_RECOVERSTAMINAVALUE:
					ProtoWriter.WriteInt32(27, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_RECOVERSTAMINATIMING:
					ProtoWriter.WriteInt32(28, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_RECOVERSTAMINATVALUE:
					ProtoWriter.WriteInt32(29, dest);
					break;
				// The initial hero and item lists come straight after the stamina block, at 30 and
				// 31.
				case RoleBase.EnumKeys.ROLEBASE_INIHEROLIST:
					ProtoWriter.WriteInt32(30, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_INIITEMLIST:
					ProtoWriter.WriteInt32(31, dest);
					break;
				// ROLEBASE_MAN and ROLEBASE_WOMAN take 32 and 33. The same split repeats for skill
				// reset at 37/38, for the role ids ROLEBASE_MALEROLEID and ROLEBASE_FAMALEROLEID
				// at 41/42, and for the plot camp keys at 96/97. Each time the MAN or MALE label
				// has the lower number.
				case RoleBase.EnumKeys.ROLEBASE_MAN:
					ProtoWriter.WriteInt32(32, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_WOMAN:
					ProtoWriter.WriteInt32(33, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_SKILLS:
					ProtoWriter.WriteInt32(34, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_SKILLRESETLEVEL:
					ProtoWriter.WriteInt32(35, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_SKILLRESETCOST:
					ProtoWriter.WriteInt32(36, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_SKILLRESETMAN:
					ProtoWriter.WriteInt32(37, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_SKILLRESETWOMAN:
					ProtoWriter.WriteInt32(38, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_CHANGEGIFTLV:
					ProtoWriter.WriteInt32(39, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_SWEEPRUNE:
					ProtoWriter.WriteInt32(40, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_MALEROLEID:
					ProtoWriter.WriteInt32(41, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_FAMALEROLEID:
					ProtoWriter.WriteInt32(42, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_SHOPREFRESHCD:
					ProtoWriter.WriteInt32(43, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_UNLOCKSKILL:
					ProtoWriter.WriteInt32(44, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_UPDATESKILL:
					ProtoWriter.WriteInt32(45, dest);
					break;
				// ROLEBASE_SHOPREFRESH (46) and ROLEBASE_SHOPREFRESHCD (43) are distinct keys, as
				// are ROLEBASE_SHOPRESETTIME (104) and ROLEBASE_SHOPRESETDEGREE (105). Labels that
				// share a prefix do not necessarily share a neighbourhood of numbers.
				case RoleBase.EnumKeys.ROLEBASE_SHOPREFRESH:
					ProtoWriter.WriteInt32(46, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_REFRESHCOST:
					ProtoWriter.WriteInt32(47, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_LINEOPENLEVEL:
					ProtoWriter.WriteInt32(48, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_FIGHTINGGRADE:
					ProtoWriter.WriteInt32(49, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_OPENLIMIT:
					ProtoWriter.WriteInt32(50, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_RESURRECTIONNUM:
					ProtoWriter.WriteInt32(51, dest);
					break;
				// ROLEBASE_RESETTIME and ROLEBASE_RESETTIMES differ only by a trailing S and write
				// 52 and 53. Trading these two numbers would make records already stored decode as
				// the other key.
				case RoleBase.EnumKeys.ROLEBASE_RESETTIME:
					ProtoWriter.WriteInt32(52, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_RESETTIMES:
					ProtoWriter.WriteInt32(53, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_CHALLENGESTAMINA:
					ProtoWriter.WriteInt32(54, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_CHALLENGEGOLD:
					ProtoWriter.WriteInt32(55, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_CHALLENGEFIGHTNUM:
					ProtoWriter.WriteInt32(56, dest);
					break;
				// ROLEBASE_FIGHTSCENE takes 57, while ROLEBASE_FIGHTSCENESOUND takes 116.
				// ROLEBASE_FIGHTSPEED, ROLEBASE_FIGHTSPEEDLV and ROLEBASE_FIGHTSPEEDVIP take 128,
				// 145 and 146. Numbers follow position in the table, not families of names, so
				// look a key up by its exact label.
				case RoleBase.EnumKeys.ROLEBASE_FIGHTSCENE:
					ProtoWriter.WriteInt32(57, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_PVESPIRITEXPEND:
					ProtoWriter.WriteInt32(58, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_RESURRECTIONGOLD:
					ProtoWriter.WriteInt32(59, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_MOUNTSOPENLEVEL:
					ProtoWriter.WriteInt32(60, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_DEFAULTMOUNTS:
					ProtoWriter.WriteInt32(61, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_EXPRATE:
					ProtoWriter.WriteInt32(62, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_GUOGONGITEMID:
					ProtoWriter.WriteInt32(63, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_FEEDITEMID:
					ProtoWriter.WriteInt32(64, dest);
					break;
				// ROLEBASE_TRAILMATCHINGNUM (65) shares its prefix with the matching keys at 87 to
				// 90 but not their range. Its TRAIL spelling also differs from the TRIAL keys at
				// 66 to 68, so a search for one spelling misses the other.
				case RoleBase.EnumKeys.ROLEBASE_TRAILMATCHINGNUM:
					ProtoWriter.WriteInt32(65, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_TRIALSCENE:
					ProtoWriter.WriteInt32(66, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_TRIALSCENEID:
					ProtoWriter.WriteInt32(67, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_TRIALFIGHTSCENEID:
					ProtoWriter.WriteInt32(68, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_FIRSTTASKID:
					ProtoWriter.WriteInt32(69, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_HEROOPENLV:
					ProtoWriter.WriteInt32(70, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_BAGOPENLV:
					ProtoWriter.WriteInt32(71, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_SKILLTREEOPENLV:
					ProtoWriter.WriteInt32(72, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_EQUIPOPENLV:
					ProtoWriter.WriteInt32(73, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_EMBATTLEOPENLV:
					ProtoWriter.WriteInt32(74, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_APITEMID:
					ProtoWriter.WriteInt32(75, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_STAMINAITEMID:
					ProtoWriter.WriteInt32(76, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_APONCEBUYNUM:
					ProtoWriter.WriteInt32(77, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_STAMINAONCEBUYNUM:
					ProtoWriter.WriteInt32(78, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_MAXFIGHTROUND:
					ProtoWriter.WriteInt32(79, dest);
					break;
				// The two position keys and the initial position key take 80, 81 and 82 in that
				// order, directly after ROLEBASE_MAXFIGHTROUND at 79.
				case RoleBase.EnumKeys.ROLEBASE_ROLEPOSITION1:
					ProtoWriter.WriteInt32(80, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ROLEPOSITION2:
					ProtoWriter.WriteInt32(81, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ROLEINIPOSITION:
					ProtoWriter.WriteInt32(82, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_WINWORDS:
					ProtoWriter.WriteInt32(83, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_HORSEOPENLV:
					ProtoWriter.WriteInt32(84, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_DAILYTASKINIOPEN:
					ProtoWriter.WriteInt32(85, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_FIRSTRECRUITHERO:
					ProtoWriter.WriteInt32(86, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_TRAILMATCHINGLEVEL:
					ProtoWriter.WriteInt32(87, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_TRAILMATCHINGDOWNLEVEL:
					ProtoWriter.WriteInt32(88, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_TRAILMATCHINGUPLEVEL:
					ProtoWriter.WriteInt32(89, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_TRAILMATCHINGEVERYLEVELNUM:
					ProtoWriter.WriteInt32(90, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_FIRSTTENTHRECRUITHERO:
					ProtoWriter.WriteInt32(91, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_LOSEREWARD:
					ProtoWriter.WriteInt32(92, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_PLOTLIST:
					ProtoWriter.WriteInt32(93, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_PLOTMOUNTS:
					ProtoWriter.WriteInt32(94, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_PLOTMOUNTSFE:
					ProtoWriter.WriteInt32(95, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_PLOTCAMPMALE:
					ProtoWriter.WriteInt32(96, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_PLOTCAMPFEMALE:
					ProtoWriter.WriteInt32(97, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_MOUNTSCRITNUM:
					ProtoWriter.WriteInt32(98, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_SWEEPOPENLV:
					ProtoWriter.WriteInt32(99, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_NOFIGHTHINTLV:
					ProtoWriter.WriteInt32(100, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_DEFAULTMOUNTSSKIN:
					ProtoWriter.WriteInt32(101, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_SWEEPSTARSLIMIT:
					ProtoWriter.WriteInt32(102, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_PLOTPASSSTARS:
					ProtoWriter.WriteInt32(103, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_SHOPRESETTIME:
					ProtoWriter.WriteInt32(104, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_SHOPRESETDEGREE:
					ProtoWriter.WriteInt32(105, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_INISOUL:
					ProtoWriter.WriteInt32(106, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_MAXSOUL:
					ProtoWriter.WriteInt32(107, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_EMAILPRESERVEMAXNUM:
					ProtoWriter.WriteInt32(108, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_DIAMONDITEMID:
					ProtoWriter.WriteInt32(109, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_EXPLOITITEMID:
					ProtoWriter.WriteInt32(110, dest);
					break;
				// The scene sound keys fill 111 to 121 with no gap, and ROLEBASE_KUANGBGM through
				// ROLEBASE_LIANGSOUND continue the run to 125. ROLEBASE_GUILDBATTLESOUND (144) and
				// ROLEBASE_CAMPBATTLESOUND (199) are sound keys that sit outside this run.
				case RoleBase.EnumKeys.ROLEBASE_ACTIVITYFIGHTSCENESOUND:
					ProtoWriter.WriteInt32(111, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_CAMPMINESCENESOUND:
					ProtoWriter.WriteInt32(112, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_CAMPGRAINSCENESOUND:
					ProtoWriter.WriteInt32(113, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_CAMPWARSCENESOUND:
					ProtoWriter.WriteInt32(114, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARENAWARSCENESOUND:
					ProtoWriter.WriteInt32(115, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_FIGHTSCENESOUND:
					ProtoWriter.WriteInt32(116, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_BOSSSCENESOUND:
					ProtoWriter.WriteInt32(117, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_CHALLENGESCENESOUND:
					ProtoWriter.WriteInt32(118, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_TRIALFIGHTSCENESOUND:
					ProtoWriter.WriteInt32(119, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_MAINSCENESOUND:
					ProtoWriter.WriteInt32(120, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_TRIALSCENESOUNDSOUND:
					ProtoWriter.WriteInt32(121, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_KUANGBGM:
					ProtoWriter.WriteInt32(122, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_LIANGBGM:
					ProtoWriter.WriteInt32(123, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_KUANGSOUND:
					ProtoWriter.WriteInt32(124, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_LIANGSOUND:
					ProtoWriter.WriteInt32(125, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_DAILYTASKUNLOCKLV:
					ProtoWriter.WriteInt32(126, dest);
					break;
				// At 127 the value still fits in one varint byte, so ROLEBASE_CHOOSEBGM goes out
				// as the two bytes 08 7F, header included.
				case RoleBase.EnumKeys.ROLEBASE_CHOOSEBGM:
					ProtoWriter.WriteInt32(127, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_FIGHTSPEED:
					// As a varint, 1 to 127 take one byte and 128 and above take two. ROLEBASE_CHOOSEBGM
					// (127) is the last key that encodes in one byte, and every key from
					// ROLEBASE_FIGHTSPEED on takes two.
					ProtoWriter.WriteInt32(128, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_REFRESHSIGNTIME:
					// Two-byte example: 129 is binary 1000 0001. The first varint byte carries the
					// low seven bits, 000 0001, with the continuation bit set, giving 0x81, and
					// the remaining bit follows as 0x01. ROLEBASE_REFRESHSIGNTIME therefore writes
					// 08 81 01.
					ProtoWriter.WriteInt32(129, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_PAYRENEWDAY:
					ProtoWriter.WriteInt32(130, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_MOUNTCARDID:
					ProtoWriter.WriteInt32(131, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_LIFTTIMECARDID:
					ProtoWriter.WriteInt32(132, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_FIRSTPAYAWARD:
					ProtoWriter.WriteInt32(133, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_DAILYPAYPAYAWARD:
					ProtoWriter.WriteInt32(134, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_APBUYREFRESHTIME:
					ProtoWriter.WriteInt32(135, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_STAMINABUYREFRESHTIME:
					ProtoWriter.WriteInt32(136, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_PVEEXTERMINATORREFRESHTIME:
					ProtoWriter.WriteInt32(137, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_DAILYTASKREFRESH:
					ProtoWriter.WriteInt32(138, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_GETSPIRITMIDDAYAS:
					ProtoWriter.WriteInt32(139, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_GETSPIRITNIGHTAS:
					ProtoWriter.WriteInt32(140, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_BBQSHOWTIME:
					ProtoWriter.WriteInt32(141, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_BBQSTOPTIME:
					ProtoWriter.WriteInt32(142, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_MYSTICSHOPREFRESHTIME:
					ProtoWriter.WriteInt32(143, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_GUILDBATTLESOUND:
					ProtoWriter.WriteInt32(144, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_FIGHTSPEEDLV:
					ProtoWriter.WriteInt32(145, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_FIGHTSPEEDVIP:
					ProtoWriter.WriteInt32(146, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ELITESCENELINE:
					ProtoWriter.WriteInt32(147, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_NEWMAXSTAMINA:
					ProtoWriter.WriteInt32(148, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_OPENCLASS:
					ProtoWriter.WriteInt32(149, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_PURCHASECOST:
					ProtoWriter.WriteInt32(150, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ITEMRECYCLETABSUNLOCKLV:
					ProtoWriter.WriteInt32(151, dest);
					break;
				// The tower keys form one run, 152 to 155, ending with ROLEBASE_TOWERTOPFLOOR.
				case RoleBase.EnumKeys.ROLEBASE_TOWERAUTOFIGHTRESETTIME:
					ProtoWriter.WriteInt32(152, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_TOWERUNLOCKLEVEL:
					ProtoWriter.WriteInt32(153, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_TOWERMOREGETVIPLEVEL:
					ProtoWriter.WriteInt32(154, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_TOWERTOPFLOOR:
					ProtoWriter.WriteInt32(155, dest);
					break;
				// ROLEBASE_MYSTICSHOPREFRESHITEMID (156) is the last number before the unused 157
				// to 160. The other mystic shop keys sit at 143 and 198.
				case RoleBase.EnumKeys.ROLEBASE_MYSTICSHOPREFRESHITEMID:
					ProtoWriter.WriteInt32(156, dest);
					break;
				// The numbers 157 to 160 are not written for any key. Single keys start at 161
				// rather than continuing straight on from 156.
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTUNLOCKLEVEL:
					ProtoWriter.WriteInt32(161, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTSTARUNLOCKLEVEL:
					ProtoWriter.WriteInt32(162, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTWASHUNLOCKLEVEL:
					ProtoWriter.WriteInt32(163, dest);
					break;
				// The artifact unlock-level keys run 161 to 165. ROLEBASE_ARTIFACTINHERITPRICE
				// follows at 166, and the strengthen and star bless keys at 167 to 170 each put
				// the max key first.
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTINHERITUNLOCKLEVEL:
					ProtoWriter.WriteInt32(164, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTUPGRADEUNLOCKLEVEL:
					ProtoWriter.WriteInt32(165, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTINHERITPRICE:
					ProtoWriter.WriteInt32(166, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTSTRENGTHENBLESSMAX:
					ProtoWriter.WriteInt32(167, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTSTRENGTHENBLESS:
					ProtoWriter.WriteInt32(168, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTSTARBLESSMAX:
					ProtoWriter.WriteInt32(169, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTSTARBLESS:
					ProtoWriter.WriteInt32(170, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTMAXPACK:
					ProtoWriter.WriteInt32(171, dest);
					break;
				// The gold treasure keys run 172 to 179 in the order normal loot, special loot,
				// super get time, once cost, CD, ten cost, ten cost item, luck. The money treasure
				// keys at 180 to 188 keep that order without the ten cost item and add the once
				// and ten times limits at 187 and 188.
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTGOLDTREASURENORMALLOOT:
					ProtoWriter.WriteInt32(172, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTGOLDTREASURESPECIALLOOT:
					ProtoWriter.WriteInt32(173, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTGOLDTREASURESUPERGETTIME:
					ProtoWriter.WriteInt32(174, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTGOLDTREASUREONCECOST:
					ProtoWriter.WriteInt32(175, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTGOLDTREASURECD:
					ProtoWriter.WriteInt32(176, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTGOLDTREASURETENCOST:
					ProtoWriter.WriteInt32(177, dest);
					break;
				// The four AutoSubmit keys hold consecutive numbers 178 to 181.
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTGOLDTREASURETENCOSTITEM:
					ProtoWriter.WriteInt32(178, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTGOLDTREASURELUCK:
					ProtoWriter.WriteInt32(179, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTMONEYTREASURENORMALLOOT:
					ProtoWriter.WriteInt32(180, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTMONEYTREASURESPECIALLOOT:
					ProtoWriter.WriteInt32(181, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTMONEYTREASURESUPERGETTIME:
					ProtoWriter.WriteInt32(182, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTMONEYTREASUREONCECOST:
					ProtoWriter.WriteInt32(183, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTMONEYTREASURECD:
					ProtoWriter.WriteInt32(184, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTMONEYTREASURETENCOST:
					ProtoWriter.WriteInt32(185, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTMONEYTREASURELUCK:
					ProtoWriter.WriteInt32(186, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTMONEYTREASUREONCETIMESMAX:
					ProtoWriter.WriteInt32(187, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTMONEYTREASURETENTIMESMAX:
					ProtoWriter.WriteInt32(188, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTWASHTIMES:
					ProtoWriter.WriteInt32(189, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_SEVENDAYOPENLV:
					ProtoWriter.WriteInt32(190, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_SEVENDAYTIME:
					ProtoWriter.WriteInt32(191, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_BACKREWARDOPENLV:
					ProtoWriter.WriteInt32(192, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_STARCOST:
					ProtoWriter.WriteInt32(193, dest);
					break;
				// These last artifact keys, 194 to 196, are separated from the rest of the
				// artifact numbers by the seven-day, back reward and star cost keys at 190 to 193.
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTFIRSTDRAWITEM:
					ProtoWriter.WriteInt32(194, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTNORMALALARMSTAR:
					ProtoWriter.WriteInt32(195, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_ARTIFACTPROPERTYSHOW:
					ProtoWriter.WriteInt32(196, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_SIGNREWARD:
					ProtoWriter.WriteInt32(197, dest);
					break;
				case RoleBase.EnumKeys.ROLEBASE_MYSTICSHOPREFRESHLIMITPRICE:
					ProtoWriter.WriteInt32(198, dest);
					break;
				// ROLEBASE_CAMPBATTLESOUND (199) is the highest number this method writes.
				case RoleBase.EnumKeys.ROLEBASE_CAMPBATTLESOUND:
					// 199 is hex C7. Its low seven bits are 0x47, which becomes 0xC7 with the
					// continuation bit set, and 0x01 follows, so the field is 08 C7 01. Because
					// 199 is the highest number written, every key takes at most three bytes
					// including the header.
					ProtoWriter.WriteInt32(199, dest);
					break;
				// Any value without a case lands here. That covers a new enum member with no case
				// yet, an integer cast to the enum, and a combination of members. In each of these
				// situations the key fails rather than being written under a guessed number, and
				// field 1's header has already been written to dest when the exception is raised.
				default:
					ProtoWriter.ThrowEnumException(dest, value);
					// C# requires the end of every switch section to be unreachable, and a method
					// call does not make it so, hence the break after ThrowEnumException.
					break;
			}
		}
	}
}
