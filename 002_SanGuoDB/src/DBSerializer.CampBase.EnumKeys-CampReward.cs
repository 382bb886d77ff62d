/*
 * Serializes a set of camp configuration records with protobuf-net by explicit Write and Read
 * pairs, one pair per type, plus a pair that maps every CampBase.EnumKeys member to a fixed wire
 * number. Each Write refuses subclasses and always emits int fields, even when 0. It skips null
 * strings and lists, writes each IDCount element as a nested length-delimited message through the
 * IDCount overload of Write, and ends by re-emitting unknown fields kept from an earlier read.
 * Each Read loops over field headers until the reader reports 0, creates the instance on the first
 * field, sends each known number to its property and stores the rest as extension data. The field
 * numbers in a Write and its Read must agree, so changing one side alone puts data into the wrong
 * property.
 */
namespace SanGuo.DB {
  // Write/Read pairs for CampBase.EnumKeys, CampBattleKillAward, CampBattlePersonalTask, CampBattleSlot, CampBattleSpot, CampBattleSpotLine, CampBattleTask, CampBattleTaskOpen, CampBattleTaskType, CampGrain, CampMine, CampMineProduction, CampMineScore, CampMineUnlock, CampMineUpgrade, CampOfficeRank, CampOfficeRight, CampPost, CampReward, in the pattern of the other fragments.
  public sealed partial class DBSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Each case writes a fixed wire number and returns, so only a value with no case reaches the
    /// throw at the end. Such a value could come from casting an arbitrary int to EnumKeys. Adding
    /// a member to EnumKeys needs a new case here and a matching case in Read with the same number;
    /// missing the first makes writing throw, missing the second makes reading throw.
    /// </summary>
    private static void Write(global::SanGuo.DB.CampBase.EnumKeys value, global::ProtoBuf.ProtoWriter writer) {
      // The method writes its own field 1 Variant header, so an EnumKeys is encoded like a message
      // with a single field. For example, CAMPBASE_RANDOMCAMP becomes the bytes 0x08 0x01. Read
      // does not consume a header, so its caller must already have read one.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      // Wire numbers up to 127 take one varint byte and larger ones take two. CAMPBASE_RELICSSTART
      // goes out as 0x08 0x96 0x01 for 150, and CAMPBASE_BATTLEOPENWEEKDAY as 0x08 0xEE 0x01 for
      // 238.
      switch (value) {
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_RANDOMCAMP:
          global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CHANGECAMP:
          global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CUSTOMSCLEARANCE:
          global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_ONCEMORE:
          global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_TURNTABLEONCE:
          global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_TURNTABLERANKING:
          global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEREFRESH:
          global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINECAMPRANKING:
          global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINETOTALREWARD:
          global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CHANGECOLOR1:
          global::ProtoBuf.ProtoWriter.WriteInt32(10, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CHANGECOLOR2:
          global::ProtoBuf.ProtoWriter.WriteInt32(11, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_DIRECTGOLD:
          global::ProtoBuf.ProtoWriter.WriteInt32(12, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_DIRECTGOLDID:
          global::ProtoBuf.ProtoWriter.WriteInt32(13, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINREFRESH:
          global::ProtoBuf.ProtoWriter.WriteInt32(14, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINCAMP:
          global::ProtoBuf.ProtoWriter.WriteInt32(15, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINTOTALREWARD:
          global::ProtoBuf.ProtoWriter.WriteInt32(16, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_WARMATCHING:
          global::ProtoBuf.ProtoWriter.WriteInt32(17, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_INITIALSCORE:
          global::ProtoBuf.ProtoWriter.WriteInt32(18, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_WARWIN:
          global::ProtoBuf.ProtoWriter.WriteInt32(19, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_WARLOSE:
          global::ProtoBuf.ProtoWriter.WriteInt32(20, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_WARREWARD:
          global::ProtoBuf.ProtoWriter.WriteInt32(21, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_WARCAMPRANKING:
          global::ProtoBuf.ProtoWriter.WriteInt32(22, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_PLAYERRANKINGNUM:
          global::ProtoBuf.ProtoWriter.WriteInt32(23, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPOUTOFFICE:
          global::ProtoBuf.ProtoWriter.WriteInt32(24, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GETGRAINONCETIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(25, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINOPENTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(26, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_STARTCUSTOMS:
          global::ProtoBuf.ProtoWriter.WriteInt32(27, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_ENDINGCUSTOMS:
          global::ProtoBuf.ProtoWriter.WriteInt32(28, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEREFRESHTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(29, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPWARSCENE:
          global::ProtoBuf.ProtoWriter.WriteInt32(30, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GUOGONGITEMID:
          global::ProtoBuf.ProtoWriter.WriteInt32(31, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINENUM:
          global::ProtoBuf.ProtoWriter.WriteInt32(32, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_TURNRANKOPENDAYS:
          global::ProtoBuf.ProtoWriter.WriteInt32(33, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPWARSCENEID:
          global::ProtoBuf.ProtoWriter.WriteInt32(34, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_THROUGHRESETNUM:
          global::ProtoBuf.ProtoWriter.WriteInt32(35, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_THROUGHRESETDIAMOND:
          global::ProtoBuf.ProtoWriter.WriteInt32(36, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINROBBEDMAX:
          global::ProtoBuf.ProtoWriter.WriteInt32(37, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINTRANSDIAMOND:
          global::ProtoBuf.ProtoWriter.WriteInt32(38, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINROBDIAMOND:
          global::ProtoBuf.ProtoWriter.WriteInt32(39, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAININITIALCARID:
          global::ProtoBuf.ProtoWriter.WriteInt32(40, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_WARCHALLENGEDIAMOND:
          global::ProtoBuf.ProtoWriter.WriteInt32(41, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINETOTALREWARDPAR:
          global::ProtoBuf.ProtoWriter.WriteInt32(42, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINTOTALREWARDPAR:
          global::ProtoBuf.ProtoWriter.WriteInt32(43, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_WARTOTALREWARDPAR:
          global::ProtoBuf.ProtoWriter.WriteInt32(44, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEOCCUPATIONLIMIT:
          global::ProtoBuf.ProtoWriter.WriteInt32(45, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINESETTLEMENTTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(46, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_COINID:
          global::ProtoBuf.ProtoWriter.WriteInt32(47, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPMINESCENEID:
          global::ProtoBuf.ProtoWriter.WriteInt32(48, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPGRAINSCENEID:
          global::ProtoBuf.ProtoWriter.WriteInt32(49, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_THROUGHMAP:
          global::ProtoBuf.ProtoWriter.WriteInt32(50, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINNUM:
          global::ProtoBuf.ProtoWriter.WriteInt32(51, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_FIGHTSTAMINA:
          global::ProtoBuf.ProtoWriter.WriteInt32(52, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_FIGHTWINGUOGONG:
          global::ProtoBuf.ProtoWriter.WriteInt32(53, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_FIGHTLOSEGUOGONG:
          global::ProtoBuf.ProtoWriter.WriteInt32(54, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_WARMATCHDIAMOND:
          global::ProtoBuf.ProtoWriter.WriteInt32(55, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPMINEROBGOLDFACTOR:
          global::ProtoBuf.ProtoWriter.WriteInt32(56, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPMINEROBGOLDLEVELFACTOR:
          global::ProtoBuf.ProtoWriter.WriteInt32(57, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPTURNTABLESURPRISETIMES:
          global::ProtoBuf.ProtoWriter.WriteInt32(58, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPTURNTABLESURPRISEITEMS:
          global::ProtoBuf.ProtoWriter.WriteInt32(59, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINREFRESHCDTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(60, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINFREETIMES:
          global::ProtoBuf.ProtoWriter.WriteInt32(61, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_HEROPROPERTYADDPERCENT:
          global::ProtoBuf.ProtoWriter.WriteInt32(62, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPFIGHTWINDROPBOXID:
          global::ProtoBuf.ProtoWriter.WriteInt32(63, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPFIGHTLOSEDROPBOXID:
          global::ProtoBuf.ProtoWriter.WriteInt32(64, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_TURNTABLEOPENTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(65, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINESWITCHTIMEOUT:
          global::ProtoBuf.ProtoWriter.WriteInt32(66, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINERANKINGNUM:
          global::ProtoBuf.ProtoWriter.WriteInt32(67, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINRANKINGNUM:
          global::ProtoBuf.ProtoWriter.WriteInt32(68, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_WARRANKINGNUM:
          global::ProtoBuf.ProtoWriter.WriteInt32(69, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_THROUGHREFRESHTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(70, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_TURNTABLEFREEREFRESHTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(71, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_THROUGHOPENLV:
          global::ProtoBuf.ProtoWriter.WriteInt32(72, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_TURNTABLEOPENLV:
          global::ProtoBuf.ProtoWriter.WriteInt32(73, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPFIGHTOPENLV:
          global::ProtoBuf.ProtoWriter.WriteInt32(74, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEOPENLV:
          global::ProtoBuf.ProtoWriter.WriteInt32(75, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINOPENLV:
          global::ProtoBuf.ProtoWriter.WriteInt32(76, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEOPENTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(77, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_WAROPENTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(78, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINETOTALREWARDPARTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(79, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINTOTALREWARDPARTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(80, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_WARTOTALREWARDPARTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(81, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINECAMPRANKINGTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(82, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINCAMPRANKINGTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(83, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_WARCAMPRANKINGTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(84, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINGIVE:
          global::ProtoBuf.ProtoWriter.WriteInt32(85, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_TURNTABLEGIVEREFRESHTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(86, writer);
          return;
        // The numbering jumps from 86 to 90 here, so 87 to 89 belong to no member. Read has no
        // case for them either, and it throws if it meets one.
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEROBMONEYCONVERTRATE:
          global::ProtoBuf.ProtoWriter.WriteInt32(90, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEROBSOULCONVERTRATE:
          global::ProtoBuf.ProtoWriter.WriteInt32(91, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEROBGEMCONVERTRATE:
          global::ProtoBuf.ProtoWriter.WriteInt32(92, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GETRATIO:
          global::ProtoBuf.ProtoWriter.WriteInt32(93, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINE2UNLOCKCONDITION:
          global::ProtoBuf.ProtoWriter.WriteInt32(94, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINE3UNLOCK:
          global::ProtoBuf.ProtoWriter.WriteInt32(95, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_ONCEROBTIMES:
          global::ProtoBuf.ProtoWriter.WriteInt32(96, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEREFRESHPRICE:
          global::ProtoBuf.ProtoWriter.WriteInt32(97, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINECHALLENGETIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(98, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEUPGRADERATE:
          global::ProtoBuf.ProtoWriter.WriteInt32(99, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEROBPROTECTCD:
          global::ProtoBuf.ProtoWriter.WriteInt32(100, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINESEARCHSECTIONUP:
          global::ProtoBuf.ProtoWriter.WriteInt32(101, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINESEARCHSECTIONDOWN:
          global::ProtoBuf.ProtoWriter.WriteInt32(102, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEUPGRADEFREETIMES:
          global::ProtoBuf.ProtoWriter.WriteInt32(103, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEUPGRADEFREETIMESRESTTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(104, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEOPENLEVEL:
          global::ProtoBuf.ProtoWriter.WriteInt32(105, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINECHALLENGECOSTSTAMINA:
          global::ProtoBuf.ProtoWriter.WriteInt32(106, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINECHALLENGEWINDROPBOXID:
          global::ProtoBuf.ProtoWriter.WriteInt32(107, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINECHALLENGEFAILDROPBOXID:
          global::ProtoBuf.ProtoWriter.WriteInt32(108, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINESEARCHMINTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(109, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEREFRESHPRICEC:
          global::ProtoBuf.ProtoWriter.WriteInt32(110, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEROBWINSCORE:
          global::ProtoBuf.ProtoWriter.WriteInt32(111, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEROBPREPARETIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(112, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEROBREVENGEPRICE:
          global::ProtoBuf.ProtoWriter.WriteInt32(113, writer);
          return;
        // Another gap follows: after 113 the next number is 150. Nothing maps 114 to 149, so those
        // values are rejected both when written from an EnumKeys and when read from the wire.
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_RELICSSTART:
          global::ProtoBuf.ProtoWriter.WriteInt32(150, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_RELICSSTRMAX:
          global::ProtoBuf.ProtoWriter.WriteInt32(151, writer);
          return;
        // From here the numbers resume at 201 after 151, leaving 152 to 200 unmapped. New members
        // placed in any gap must use the same number in this switch and in Read.
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEWALKSPEED:
          global::ProtoBuf.ProtoWriter.WriteInt32(201, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEKEYSPODE:
          global::ProtoBuf.ProtoWriter.WriteInt32(202, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEOPENLEVEL:
          global::ProtoBuf.ProtoWriter.WriteInt32(203, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEOPENTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(204, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEENDTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(205, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLETASK:
          global::ProtoBuf.ProtoWriter.WriteInt32(206, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEREGAINPACE:
          global::ProtoBuf.ProtoWriter.WriteInt32(207, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEREGAINPER:
          global::ProtoBuf.ProtoWriter.WriteInt32(208, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLELEAVINGHEALTH:
          global::ProtoBuf.ProtoWriter.WriteInt32(209, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEBIRTHCITY:
          global::ProtoBuf.ProtoWriter.WriteInt32(210, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLECITYPROTECTTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(211, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEFIGHTCD:
          global::ProtoBuf.ProtoWriter.WriteInt32(212, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLESCENEID:
          global::ProtoBuf.ProtoWriter.WriteInt32(213, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEKILLAWARD:
          global::ProtoBuf.ProtoWriter.WriteInt32(214, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLESUNDAYTYPE:
          global::ProtoBuf.ProtoWriter.WriteInt32(215, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEMONDAYTYPE:
          global::ProtoBuf.ProtoWriter.WriteInt32(216, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLETUESDAYTYPE:
          global::ProtoBuf.ProtoWriter.WriteInt32(217, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEWEDNESDAYTYPE:
          global::ProtoBuf.ProtoWriter.WriteInt32(218, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLETHURSDAYTYPE:
          global::ProtoBuf.ProtoWriter.WriteInt32(219, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEFRIDAYTYPE:
          global::ProtoBuf.ProtoWriter.WriteInt32(220, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLESATURDAYTYPE:
          global::ProtoBuf.ProtoWriter.WriteInt32(221, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLETASKGETTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(222, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLETASKSOLVETIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(223, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLECITYLISTLIMIT:
          global::ProtoBuf.ProtoWriter.WriteInt32(224, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEPERSONALTASKTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(225, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLESHADOWMAXNUM:
          global::ProtoBuf.ProtoWriter.WriteInt32(226, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEDEFENDERICON:
          global::ProtoBuf.ProtoWriter.WriteInt32(227, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLESHADOWPRICE:
          global::ProtoBuf.ProtoWriter.WriteInt32(228, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLETURBOPRICE:
          global::ProtoBuf.ProtoWriter.WriteInt32(229, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEPKPRICE:
          global::ProtoBuf.ProtoWriter.WriteInt32(230, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEWINDEBUFF:
          global::ProtoBuf.ProtoWriter.WriteInt32(231, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEWINDEBUFFPROPERTY:
          global::ProtoBuf.ProtoWriter.WriteInt32(232, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLELEASTHERONUM:
          global::ProtoBuf.ProtoWriter.WriteInt32(233, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEFASTHP:
          global::ProtoBuf.ProtoWriter.WriteInt32(234, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPCHANGELIMIT:
          global::ProtoBuf.ProtoWriter.WriteInt32(235, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEPERSONALTASKDAILYTIMES:
          global::ProtoBuf.ProtoWriter.WriteInt32(236, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEPERSONALTASKRESETPRICE:
          global::ProtoBuf.ProtoWriter.WriteInt32(237, writer);
          return;
        case global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEOPENWEEKDAY:
          global::ProtoBuf.ProtoWriter.WriteInt32(238, writer);
          return;
      }
      // Reached only by a value matched by no case above. It throws instead of writing, so an
      // unknown key never reaches the stream as a number that Read could not map back.
      global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
    }

    /// <summary>
    /// The value parameter is not used. The result depends only on the int read from the stream,
    /// and the same mapping as Write, run in reverse, turns it into an EnumKeys member.
    /// </summary>
    private static global::SanGuo.DB.CampBase.EnumKeys Read(global::SanGuo.DB.CampBase.EnumKeys value, global::ProtoBuf.ProtoReader reader) {
      // The reader must be positioned on the varint payload, with the field header already
      // consumed by the caller. Unlike Write, this method reads no header itself.
      int num = reader.ReadInt32();
      switch (num) {
        case 1:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_RANDOMCAMP;
        case 2:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CHANGECAMP;
        case 3:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CUSTOMSCLEARANCE;
        case 4:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_ONCEMORE;
        case 5:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_TURNTABLEONCE;
        case 6:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_TURNTABLERANKING;
        case 7:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEREFRESH;
        case 8:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINECAMPRANKING;
        case 9:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINETOTALREWARD;
        case 10:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CHANGECOLOR1;
        case 11:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CHANGECOLOR2;
        case 12:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_DIRECTGOLD;
        case 13:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_DIRECTGOLDID;
        case 14:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINREFRESH;
        case 15:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINCAMP;
        case 16:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINTOTALREWARD;
        case 17:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_WARMATCHING;
        case 18:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_INITIALSCORE;
        case 19:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_WARWIN;
        case 20:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_WARLOSE;
        case 21:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_WARREWARD;
        case 22:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_WARCAMPRANKING;
        case 23:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_PLAYERRANKINGNUM;
        case 24:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPOUTOFFICE;
        case 25:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GETGRAINONCETIME;
        case 26:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINOPENTIME;
        case 27:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_STARTCUSTOMS;
        case 28:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_ENDINGCUSTOMS;
        case 29:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEREFRESHTIME;
        case 30:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPWARSCENE;
        case 31:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GUOGONGITEMID;
        case 32:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINENUM;
        case 33:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_TURNRANKOPENDAYS;
        case 34:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPWARSCENEID;
        case 35:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_THROUGHRESETNUM;
        case 36:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_THROUGHRESETDIAMOND;
        case 37:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINROBBEDMAX;
        case 38:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINTRANSDIAMOND;
        case 39:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINROBDIAMOND;
        case 40:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAININITIALCARID;
        case 41:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_WARCHALLENGEDIAMOND;
        case 42:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINETOTALREWARDPAR;
        case 43:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINTOTALREWARDPAR;
        case 44:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_WARTOTALREWARDPAR;
        case 45:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEOCCUPATIONLIMIT;
        case 46:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINESETTLEMENTTIME;
        case 47:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_COINID;
        case 48:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPMINESCENEID;
        case 49:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPGRAINSCENEID;
        case 50:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_THROUGHMAP;
        case 51:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINNUM;
        case 52:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_FIGHTSTAMINA;
        case 53:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_FIGHTWINGUOGONG;
        case 54:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_FIGHTLOSEGUOGONG;
        case 55:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_WARMATCHDIAMOND;
        case 56:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPMINEROBGOLDFACTOR;
        case 57:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPMINEROBGOLDLEVELFACTOR;
        case 58:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPTURNTABLESURPRISETIMES;
        case 59:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPTURNTABLESURPRISEITEMS;
        case 60:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINREFRESHCDTIME;
        case 61:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINFREETIMES;
        case 62:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_HEROPROPERTYADDPERCENT;
        case 63:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPFIGHTWINDROPBOXID;
        case 64:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPFIGHTLOSEDROPBOXID;
        case 65:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_TURNTABLEOPENTIME;
        case 66:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINESWITCHTIMEOUT;
        case 67:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINERANKINGNUM;
        case 68:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINRANKINGNUM;
        case 69:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_WARRANKINGNUM;
        case 70:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_THROUGHREFRESHTIME;
        case 71:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_TURNTABLEFREEREFRESHTIME;
        case 72:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_THROUGHOPENLV;
        case 73:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_TURNTABLEOPENLV;
        case 74:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPFIGHTOPENLV;
        case 75:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEOPENLV;
        case 76:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINOPENLV;
        case 77:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEOPENTIME;
        case 78:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_WAROPENTIME;
        case 79:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINETOTALREWARDPARTIME;
        case 80:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINTOTALREWARDPARTIME;
        case 81:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_WARTOTALREWARDPARTIME;
        case 82:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINECAMPRANKINGTIME;
        case 83:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINCAMPRANKINGTIME;
        case 84:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_WARCAMPRANKINGTIME;
        case 85:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GRAINGIVE;
        case 86:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_TURNTABLEGIVEREFRESHTIME;
        // There are no cases for 87, 88 or 89, so those numbers fall through to the throw below.
        // Here 90 maps back to CAMPBASE_MINEROBMONEYCONVERTRATE, matching the Write case.
        case 90:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEROBMONEYCONVERTRATE;
        case 91:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEROBSOULCONVERTRATE;
        case 92:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEROBGEMCONVERTRATE;
        case 93:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_GETRATIO;
        case 94:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINE2UNLOCKCONDITION;
        case 95:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINE3UNLOCK;
        case 96:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_ONCEROBTIMES;
        case 97:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEREFRESHPRICE;
        case 98:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINECHALLENGETIME;
        case 99:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEUPGRADERATE;
        case 100:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEROBPROTECTCD;
        case 101:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINESEARCHSECTIONUP;
        case 102:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINESEARCHSECTIONDOWN;
        case 103:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEUPGRADEFREETIMES;
        case 104:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEUPGRADEFREETIMESRESTTIME;
        case 105:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEOPENLEVEL;
        case 106:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINECHALLENGECOSTSTAMINA;
        case 107:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINECHALLENGEWINDROPBOXID;
        case 108:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINECHALLENGEFAILDROPBOXID;
        case 109:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINESEARCHMINTIME;
        case 110:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEREFRESHPRICEC;
        case 111:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEROBWINSCORE;
        case 112:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEROBPREPARETIME;
        case 113:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_MINEROBREVENGEPRICE;
        // 150 and 151 are the only values in their range, so any number from 114 to 149 read from
        // the stream throws.
        case 150:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_RELICSSTART;
        case 151:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_RELICSSTRMAX;
        // Numbers from 152 to 200 have no case, so reading them throws. The mapping resumes at
        // 201, as in Write.
        case 201:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEWALKSPEED;
        case 202:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEKEYSPODE;
        case 203:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEOPENLEVEL;
        case 204:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEOPENTIME;
        case 205:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEENDTIME;
        case 206:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLETASK;
        case 207:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEREGAINPACE;
        case 208:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEREGAINPER;
        case 209:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLELEAVINGHEALTH;
        case 210:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEBIRTHCITY;
        case 211:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLECITYPROTECTTIME;
        case 212:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEFIGHTCD;
        case 213:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLESCENEID;
        case 214:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEKILLAWARD;
        case 215:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLESUNDAYTYPE;
        case 216:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEMONDAYTYPE;
        case 217:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLETUESDAYTYPE;
        case 218:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEWEDNESDAYTYPE;
        case 219:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLETHURSDAYTYPE;
        case 220:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEFRIDAYTYPE;
        case 221:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLESATURDAYTYPE;
        case 222:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLETASKGETTIME;
        case 223:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLETASKSOLVETIME;
        case 224:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLECITYLISTLIMIT;
        case 225:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEPERSONALTASKTIME;
        case 226:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLESHADOWMAXNUM;
        case 227:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEDEFENDERICON;
        case 228:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLESHADOWPRICE;
        case 229:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLETURBOPRICE;
        case 230:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEPKPRICE;
        case 231:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEWINDEBUFF;
        case 232:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEWINDEBUFFPROPERTY;
        case 233:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLELEASTHERONUM;
        case 234:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEFASTHP;
        case 235:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_CAMPCHANGELIMIT;
        case 236:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEPERSONALTASKDAILYTIMES;
        case 237:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEPERSONALTASKRESETPRICE;
        case 238:
          return global::SanGuo.DB.CampBase.EnumKeys.CAMPBASE_BATTLEOPENWEEKDAY;
      }
      // An unmapped number, such as 87 or 0, gets here and ThrowEnumException raises an error that
      // names the enum type and the number.
      reader.ThrowEnumException(typeof(global::SanGuo.DB.CampBase.EnumKeys), num);
      // C# requires a value on every path of the method, so this line is needed even though
      // ThrowEnumException on the line before throws.
      return default(global::SanGuo.DB.CampBase.EnumKeys);
    }

    /// <summary>
    /// Writes Num as field 1, then each Award entry as a nested message in field 2, then any stored
    /// unknown fields. If instance is null, GetType throws a NullReferenceException before anything
    /// is written.
    /// </summary>
    private static void Write(global::SanGuo.DB.CampBattleKillAward instance, global::ProtoBuf.ProtoWriter writer) {
      // The exact-type check makes any subclass of CampBattleKillAward fail through
      // ThrowUnexpectedSubtype. The layout below covers only this class's own fields, so a
      // subclass's extra data would otherwise be lost silently.
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.CampBattleKillAward)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.CampBattleKillAward), type);
      }
        {
          // Num is written even when it is 0, because there is no default check. For example, Num
          // = 3 with an empty Award gives the bytes 0x08 0x03, and Num = 0 still gives 0x08 0x00.
          int value = instance.Num;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // A null Award writes nothing. An empty list also writes nothing, so after a round trip
        // the two cannot be told apart.
        if(instance.Award != null)
        {
          foreach (var value in instance.Award)
          {
            // Each element repeats the field 2 header with wire type String (length-delimited), as
            // the byte 0x12. A list of two IDCount entries therefore produces two separate field 2
            // records, not one packed block.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            // StartSubItem opens the nested message and returns a token. EndSubItem closes it with
            // that token and sets the length prefix, so the IDCount bytes must be written in
            // between and the two calls must stay paired.
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
      // Re-emits the raw bytes of any field numbers that Read stored as extension data. This keeps
      // fields this code does not know about intact across a read and a write.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Builds a CampBattleKillAward, or fills the one passed in. When an instance is given, Num is
    /// overwritten and Award entries are added after any it already holds.
    /// </summary>
    private static global::SanGuo.DB.CampBattleKillAward Read(global::SanGuo.DB.CampBattleKillAward instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
      // loop. Each case consumes exactly its own field's payload before continue, so the next
      // header starts where that payload ended.
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            // The instance is created only once a field actually arrives. Every case repeats this
            // check, so whichever field number comes first triggers the creation.
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleKillAward();
                // NoteObject registers the new object with the reader right after construction,
                // before any field is set, as protobuf-net requires for objects it builds during a
                // read.
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // If field 1 appears twice in the stream, the later value overwrites the earlier one.
            instance.Num = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleKillAward();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Entries read here are added to the instance's existing Award list, one per field 2
            // record.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> newField = instance.Award;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
            // Remembers the current field number, so the loop below can keep taking records of the
            // same field that follow back to back.
            int field = reader.FieldNumber;
            // The first record's header was already read by the outer loop, so a do-while handles
            // it first. TryReadFieldHeader then consumes the next header only if it is also field
            // 2; otherwise it leaves the header for the outer loop.
            do {
                // Limits the reader to the length-prefixed bytes of one IDCount. EndSubItem then
                // checks that exactly those bytes were consumed and moves past them.
                var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                // Passing null makes the IDCount overload of Read create a fresh element for every
                // record, so no two list entries share an object.
                var newField3 = Read((global::SanGuo.DB.IDCount)null, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                newField.Add(newField3);
            } while (reader.TryReadFieldHeader(field));
              continue;
          }
          // Any field number not handled above, for example one added later by a newer writer, is
          // kept as raw extension data rather than dropped or rejected.
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleKillAward();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Copies the current field's bytes into the instance's extension store. Write later
            // appends them again through AppendExtensionData.
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      // An empty message, with no fields at all, never enters the switch. This still yields a new
      // instance, so Read never returns null.
      if (instance == null) {
        instance = new global::SanGuo.DB.CampBattleKillAward();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes ID, TaskName, TaskType, Value1 and Value2 as fields 1 to 5, then the Reward entries
    /// as nested messages in field 6.
    /// </summary>
    private static void Write(global::SanGuo.DB.CampBattlePersonalTask instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.CampBattlePersonalTask)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.CampBattlePersonalTask), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // A null TaskName is skipped, but an empty string is written as 0x12 0x00, a header and a
        // zero length. On reading, the empty string replaces whatever the instance held, while an
        // absent field leaves it unchanged.
        if(instance.TaskName != null)
        {
          string value = instance.TaskName;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        {
          // TaskType, Value1 and Value2 are plain ints written as varints every time. A negative
          // value such as -1 takes ten payload bytes after its one-byte header.
          int value = instance.TaskType;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Value1;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Value2;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // Reward uses the same element-by-element nested layout as Award in CampBattleKillAward,
        // with field number 6 and header byte 0x32.
        if(instance.Reward != null)
        {
          foreach (var value in instance.Reward)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Same loop-and-switch pattern as the CampBattleKillAward Read. Cases 1 to 5 set the scalar
    /// and string properties, and case 6 adds Reward entries.
    /// </summary>
    private static global::SanGuo.DB.CampBattlePersonalTask Read(global::SanGuo.DB.CampBattlePersonalTask instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattlePersonalTask();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattlePersonalTask();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // ReadString consumes the length prefix and the text. Only a non-null result is
            // assigned, so the property keeps its old value unless a string was actually produced.
            var newField = reader.ReadString();
            if(newField!=null)
                instance.TaskName = newField;
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattlePersonalTask();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.TaskType = reader.ReadInt32();
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattlePersonalTask();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Value1 = reader.ReadInt32();
              continue;
          }
          case 5: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattlePersonalTask();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Value2 = reader.ReadInt32();
              continue;
          }
          case 6: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattlePersonalTask();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // As with the other IDCount lists, the entries are added one per consecutive field 6
            // record by the do-while below.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> newField = instance.Reward;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
            int field = reader.FieldNumber;
            do {
                var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                var newField3 = Read((global::SanGuo.DB.IDCount)null, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                newField.Add(newField3);
            } while (reader.TryReadFieldHeader(field));
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattlePersonalTask();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.CampBattlePersonalTask();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes three int fields and nothing else besides the extension data. For example, ID = 5
    /// with UnlockLevel and UnlockVip both 0 gives the six bytes 0x08 0x05 0x10 0x00 0x18 0x00,
    /// since zeros are still written.
    /// </summary>
    private static void Write(global::SanGuo.DB.CampBattleSlot instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.CampBattleSlot)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.CampBattleSlot), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          // UnlockLevel and UnlockVip are numbered 2 and 3. Their Read cases must use the same
          // numbers, or a level would be read back as a VIP requirement.
          int value = instance.UnlockLevel;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.UnlockVip;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Example: the bytes 0x08 0x05 0x18 0x02 set ID to 5 and UnlockVip to 2, and UnlockLevel keeps
    /// the value it had before. ReadFieldHeader then returns 0 and the loop ends.
    /// </summary>
    private static global::SanGuo.DB.CampBattleSlot Read(global::SanGuo.DB.CampBattleSlot instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleSlot();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleSlot();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.UnlockLevel = reader.ReadInt32();
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleSlot();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.UnlockVip = reader.ReadInt32();
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleSlot();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.CampBattleSlot();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes ID, three optional strings (CityName, CityNameLang, CityIcon) and InitialCountry.
    /// Field 4 sits between strings 3 and 5, so the fields are written in number order, not grouped
    /// by type.
    /// </summary>
    private static void Write(global::SanGuo.DB.CampBattleSpot instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.CampBattleSpot)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.CampBattleSpot), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // Each string field is checked for null on its own. A record with only CityIcon set
        // therefore writes fields 1, 4 and 5, and nothing for 2 and 3.
        if(instance.CityName != null)
        {
          string value = instance.CityName;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        // CityNameLang is field 3, with header byte 0x1A: field 3 shifted left by three, plus wire
        // type 2.
        if(instance.CityNameLang != null)
        {
          string value = instance.CityNameLang;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        {
          int value = instance.InitialCountry;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // CityIcon is field 5 with header byte 0x2A. It is the last string written before the
        // extension data.
        if(instance.CityIcon != null)
        {
          string value = instance.CityIcon;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Strings arrive through cases 2, 3 and 5 and ints through 1 and 4. The order in which fields
    /// arrive does not matter, because each header picks its case.
    /// </summary>
    private static global::SanGuo.DB.CampBattleSpot Read(global::SanGuo.DB.CampBattleSpot instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleSpot();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleSpot();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // A present but empty CityName overwrites the current value with an empty string. When
            // field 2 is absent, the previous value stays.
            var newField = reader.ReadString();
            if(newField!=null)
                instance.CityName = newField;
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleSpot();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Same guarded assignment for CityNameLang: only a non-null result replaces the
            // property.
            var newField = reader.ReadString();
            if(newField!=null)
                instance.CityNameLang = newField;
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleSpot();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.InitialCountry = reader.ReadInt32();
              continue;
          }
          case 5: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleSpot();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // CityIcon is read like the other two strings. A repeated field 5 keeps only the last
            // value in the stream.
            var newField = reader.ReadString();
            if(newField!=null)
                instance.CityIcon = newField;
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleSpot();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.CampBattleSpot();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes ID and then the LineSpot entries as nested IDCount messages under field 2. The list
    /// order is kept on the wire and rebuilt on read.
    /// </summary>
    private static void Write(global::SanGuo.DB.CampBattleSpotLine instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.CampBattleSpotLine)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.CampBattleSpotLine), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // A null or empty LineSpot writes nothing past field 1, so the record costs only its ID
        // bytes plus any extension data.
        if(instance.LineSpot != null)
        {
          foreach (var value in instance.LineSpot)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Case 2 collects one IDCount per consecutive field 2 record into the instance's LineSpot
    /// list. Records that are not next to each other reach case 2 again and are added the same way.
    /// </summary>
    private static global::SanGuo.DB.CampBattleSpotLine Read(global::SanGuo.DB.CampBattleSpotLine instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleSpotLine();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleSpotLine();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Entries go to the end of LineSpot, so reading into an instance that already has
            // entries keeps the old entries first.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> newField = instance.LineSpot;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
            int field = reader.FieldNumber;
            do {
                var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                var newField3 = Read((global::SanGuo.DB.IDCount)null, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                newField.Add(newField3);
            } while (reader.TryReadFieldHeader(field));
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleSpotLine();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.CampBattleSpotLine();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes ID, TaskName, TaskDes, TaskType, Value1, Value2 and the Reward list as fields 1 to 7,
    /// in that order.
    /// </summary>
    private static void Write(global::SanGuo.DB.CampBattleTask instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.CampBattleTask)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.CampBattleTask), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        if(instance.TaskName != null)
        {
          string value = instance.TaskName;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        // TaskDes is field 3 with header 0x1A. Like TaskName it is skipped when null and written,
        // with zero length, when empty.
        if(instance.TaskDes != null)
        {
          string value = instance.TaskDes;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        {
          int value = instance.TaskType;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Value1;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Value2;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // Reward here is field 7, while the matching list in CampBattlePersonalTask is field 6.
        // Each type's Read uses its own number, so these must not be copied between the two.
        if(instance.Reward != null)
        {
          foreach (var value in instance.Reward)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Cases 2 and 3 read strings, cases 1 and 4 to 6 read ints, and case 7 adds Reward entries.
    /// Anything else goes to the extension data.
    /// </summary>
    private static global::SanGuo.DB.CampBattleTask Read(global::SanGuo.DB.CampBattleTask instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleTask();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleTask();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.TaskName = newField;
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleTask();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.TaskDes = newField;
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleTask();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.TaskType = reader.ReadInt32();
              continue;
          }
          case 5: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleTask();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Value1 = reader.ReadInt32();
              continue;
          }
          case 6: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleTask();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Value2 = reader.ReadInt32();
              continue;
          }
          // Collects Reward entries from consecutive field 7 records. Each record is bounded by
          // StartSubItem and EndSubItem, so a short IDCount cannot read into the next record.
          case 7: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleTask();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> newField = instance.Reward;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
            int field = reader.FieldNumber;
            do {
                var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                var newField3 = Read((global::SanGuo.DB.IDCount)null, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                newField.Add(newField3);
            } while (reader.TryReadFieldHeader(field));
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleTask();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.CampBattleTask();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes OpenTime and three int lists, Type, Open and Close, as fields 2 to 4. Each list
    /// element gets its own Variant header; the lists are not written packed.
    /// </summary>
    private static void Write(global::SanGuo.DB.CampBattleTaskOpen instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.CampBattleTaskOpen)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.CampBattleTaskOpen), type);
      }
        {
          int value = instance.OpenTime;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // For example, Type = [1, 2] writes 0x10 0x01 0x10 0x02. An empty or null list writes
        // nothing, so on reading no elements are added.
        if(instance.Type != null)
        {
          foreach (var value in instance.Type)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // Open is written the same way as Type, with header byte 0x18 before each value. The
        // values keep their list order.
        if(instance.Open != null)
        {
          foreach (var value in instance.Open)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // Close uses header byte 0x20 before each element. Nothing here requires Open and Close to
        // have the same length; they are written as they stand.
        if(instance.Close != null)
        {
          foreach (var value in instance.Close)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// The three list cases accept both encodings of a repeated int: one Variant record per value,
    /// or a single packed length-delimited block. Write produces only the first.
    /// </summary>
    private static global::SanGuo.DB.CampBattleTaskOpen Read(global::SanGuo.DB.CampBattleTaskOpen instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleTaskOpen();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.OpenTime = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleTaskOpen();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Values are added to the instance's existing Type list, whichever encoding they
            // arrive in.
            global::System.Collections.Generic.List<int> newField = instance.Type;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<int>();
            // Any wire type other than String means one varint per record, which is the layout
            // Write uses.
            if(reader.WireType != global::ProtoBuf.WireType.String) {
              // Keeps reading while the next header is also field 2, so [1, 2] written as 0x10
              // 0x01 0x10 0x02 yields both values in one pass of this case.
              int field = reader.FieldNumber;
              do {
                  newField.Add(reader.ReadInt32());
              } while (reader.TryReadFieldHeader(field));
            } else {
              // A String wire type means a packed block. The same two values would arrive as 0x12
              // 0x02 0x01 0x02: one header, a length of 2, then the varints.
              var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              // HasSubValue stays true while bytes remain inside the packed block, so each varint
              // is read until the length prefix is used up.
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                  newField.Add(reader.ReadInt32());
              global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
            }
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleTaskOpen();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Open is read exactly like Type, accepting either encoding for field 3.
            global::System.Collections.Generic.List<int> newField = instance.Open;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<int>();
            if(reader.WireType != global::ProtoBuf.WireType.String) {
              int field = reader.FieldNumber;
              do {
                  newField.Add(reader.ReadInt32());
              } while (reader.TryReadFieldHeader(field));
            } else {
              var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                  newField.Add(reader.ReadInt32());
              global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
            }
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleTaskOpen();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Close is read the same way for field 4. Any mix of packed and unpacked records adds
            // to the list in the order they arrive.
            global::System.Collections.Generic.List<int> newField = instance.Close;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<int>();
            if(reader.WireType != global::ProtoBuf.WireType.String) {
              int field = reader.FieldNumber;
              do {
                  newField.Add(reader.ReadInt32());
              } while (reader.TryReadFieldHeader(field));
            } else {
              var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                  newField.Add(reader.ReadInt32());
              global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
            }
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleTaskOpen();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.CampBattleTaskOpen();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes ID and DropId, then TaskId as nested IDCount messages in field 3, then Value as field
    /// 4. Value comes after the list on the wire, but Read accepts the fields in any order.
    /// </summary>
    private static void Write(global::SanGuo.DB.CampBattleTaskType instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.CampBattleTaskType)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.CampBattleTaskType), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.DropId;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // TaskId is a list of IDCount messages, not a list of ints, and each element is written as
        // its own field 3 record with header 0x1A.
        if(instance.TaskId != null)
        {
          foreach (var value in instance.TaskId)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
        {
          // Value is written after the TaskId list. It still uses the Variant header 0x20 and is
          // written even when 0.
          int value = instance.Value;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Case 3 adds the TaskId entries, while cases 1, 2 and 4 overwrite their int properties.
    /// </summary>
    private static global::SanGuo.DB.CampBattleTaskType Read(global::SanGuo.DB.CampBattleTaskType instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleTaskType();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleTaskType();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.DropId = reader.ReadInt32();
              continue;
          }
          // Each IDCount in TaskId is read as a bounded sub-item. A damaged length prefix makes
          // EndSubItem fail instead of shifting the rest of the record.
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleTaskType();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> newField = instance.TaskId;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
            int field = reader.FieldNumber;
            do {
                var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                var newField3 = Read((global::SanGuo.DB.IDCount)null, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                newField.Add(newField3);
            } while (reader.TryReadFieldHeader(field));
              continue;
          }
          // Field 4 can arrive before or after the TaskId records; the switch handles either
          // order.
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleTaskType();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Value = reader.ReadInt32();
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampBattleTaskType();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.CampBattleTaskType();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes the int fields ID, GrainType, RewardNum, RobRewardNum, NextGrain, PayType and PayNum,
    /// with GrainName as the only string, at field 2. There is no list, so every field is a single
    /// record.
    /// </summary>
    private static void Write(global::SanGuo.DB.CampGrain instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.CampGrain)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.CampGrain), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // GrainName is skipped when null. An instance with all ints at 0 and no name still writes
        // seven zero-valued int fields, fourteen bytes in all.
        if(instance.GrainName != null)
        {
          string value = instance.GrainName;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        {
          // Every int from here to PayNum is written with no default check. A 0 is therefore sent
          // explicitly and reads back as 0, not as "absent".
          int value = instance.GrainType;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.RewardNum;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.RobRewardNum;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.NextGrain;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.PayType;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.PayNum;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Example: the bytes 0x08 0x07 0x38 0x02 set ID to 7 and PayType to 2. Every other property
    /// keeps its prior value, or its constructor value for a new instance.
    /// </summary>
    private static global::SanGuo.DB.CampGrain Read(global::SanGuo.DB.CampGrain instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampGrain();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampGrain();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // GrainName is read with the same non-null guard as the other strings.
            var newField = reader.ReadString();
            if(newField!=null)
                instance.GrainName = newField;
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampGrain();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.GrainType = reader.ReadInt32();
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampGrain();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.RewardNum = reader.ReadInt32();
              continue;
          }
          case 5: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampGrain();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.RobRewardNum = reader.ReadInt32();
              continue;
          }
          case 6: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampGrain();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.NextGrain = reader.ReadInt32();
              continue;
          }
          case 7: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampGrain();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.PayType = reader.ReadInt32();
              continue;
          }
          case 8: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampGrain();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.PayNum = reader.ReadInt32();
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampGrain();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.CampGrain();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes ID, the string MineName, then six int fields, the last being RobExtraDiamond as field
    /// 8.
    /// </summary>
    private static void Write(global::SanGuo.DB.CampMine instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.CampMine)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.CampMine), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        if(instance.MineName != null)
        {
          string value = instance.MineName;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        {
          int value = instance.MineNum;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.PayType;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.PayNum;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Produce;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.RobReward;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          // RobExtraDiamond is field 8, so its header is the single byte 0x40. Negative values are
          // allowed by the int type and would take ten payload bytes.
          int value = instance.RobExtraDiamond;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Eight fields are handled. A field 9 or higher from a newer writer is kept as extension data
    /// and written back by Write.
    /// </summary>
    private static global::SanGuo.DB.CampMine Read(global::SanGuo.DB.CampMine instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMine();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMine();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.MineName = newField;
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMine();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.MineNum = reader.ReadInt32();
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMine();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.PayType = reader.ReadInt32();
              continue;
          }
          case 5: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMine();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.PayNum = reader.ReadInt32();
              continue;
          }
          case 6: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMine();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Produce = reader.ReadInt32();
              continue;
          }
          case 7: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMine();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.RobReward = reader.ReadInt32();
              continue;
          }
          // A repeated field 8 keeps only its last value.
          case 8: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMine();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.RobExtraDiamond = reader.ReadInt32();
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMine();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.CampMine();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes Id, MineType and PlayerLevel, then the Award list under field 4, then ScoreRate,
    /// MaxNum, RobedRate, DropBox and DropRatio as fields 5 to 9. The list sits in the middle of
    /// the numbering.
    /// </summary>
    private static void Write(global::SanGuo.DB.CampMineProduction instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.CampMineProduction)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.CampMineProduction), type);
      }
        {
          int value = instance.Id;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.MineType;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.PlayerLevel;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // Award appears between the int fields on the wire. Readers match fields by number, so
        // this position does not constrain how Read handles the record.
        if(instance.Award != null)
        {
          foreach (var value in instance.Award)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
        {
          // ScoreRate is stored and sent as a plain int. Nothing here scales it or checks its
          // range.
          int value = instance.ScoreRate;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.MaxNum;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.RobedRate;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.DropBox;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.DropRatio;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Nine numbered cases: case 4 adds the Award entries and the rest overwrite int properties.
    /// </summary>
    private static global::SanGuo.DB.CampMineProduction Read(global::SanGuo.DB.CampMineProduction instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMineProduction();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Id = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMineProduction();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.MineType = reader.ReadInt32();
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMineProduction();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.PlayerLevel = reader.ReadInt32();
              continue;
          }
          // Award records for field 4 are gathered as they arrive. Records separated by other
          // fields are still added in stream order.
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMineProduction();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> newField = instance.Award;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
            int field = reader.FieldNumber;
            do {
                var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                var newField3 = Read((global::SanGuo.DB.IDCount)null, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                newField.Add(newField3);
            } while (reader.TryReadFieldHeader(field));
              continue;
          }
          case 5: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMineProduction();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ScoreRate = reader.ReadInt32();
              continue;
          }
          case 6: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMineProduction();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.MaxNum = reader.ReadInt32();
              continue;
          }
          case 7: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMineProduction();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.RobedRate = reader.ReadInt32();
              continue;
          }
          case 8: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMineProduction();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.DropBox = reader.ReadInt32();
              continue;
          }
          // DropRatio, field 9 with header 0x48, is the highest number this Read knows for
          // CampMineProduction.
          case 9: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMineProduction();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.DropRatio = reader.ReadInt32();
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMineProduction();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.CampMineProduction();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes just ID, ScoreRate and WinScore as varint fields 1 to 3, plus extension data.
    /// </summary>
    private static void Write(global::SanGuo.DB.CampMineScore instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.CampMineScore)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.CampMineScore), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.ScoreRate;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.WinScore;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Fields that are absent keep the values of the passed-in instance, or of a new instance when
    /// null was passed.
    /// </summary>
    private static global::SanGuo.DB.CampMineScore Read(global::SanGuo.DB.CampMineScore instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMineScore();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMineScore();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ScoreRate = reader.ReadInt32();
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMineScore();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.WinScore = reader.ReadInt32();
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMineScore();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.CampMineScore();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes ID, RequiredLevel and RequiredVipLevel as fields 1 to 3. The layout matches
    /// CampBattleSlot's but is a separate method, so a change to one does not affect the other.
    /// </summary>
    private static void Write(global::SanGuo.DB.CampMineUnlock instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.CampMineUnlock)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.CampMineUnlock), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.RequiredLevel;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.RequiredVipLevel;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// The exact-type check in Write has no counterpart here: Read always constructs a
    /// CampMineUnlock itself when none is passed.
    /// </summary>
    private static global::SanGuo.DB.CampMineUnlock Read(global::SanGuo.DB.CampMineUnlock instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMineUnlock();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMineUnlock();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.RequiredLevel = reader.ReadInt32();
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMineUnlock();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.RequiredVipLevel = reader.ReadInt32();
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMineUnlock();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.CampMineUnlock();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes Id, MineName, then LastTime, Price, Score and FreeTimes as fields 3 to 6.
    /// </summary>
    private static void Write(global::SanGuo.DB.CampMineUpgrade instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.CampMineUpgrade)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.CampMineUpgrade), type);
      }
        {
          int value = instance.Id;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // MineName is field 2 here as in CampMine, but each type has its own Read, so the numbers
        // only need to match within a pair.
        if(instance.MineName != null)
        {
          string value = instance.MineName;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        {
          int value = instance.LastTime;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Price;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Score;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.FreeTimes;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Case 2 sets MineName through the null-guarded string read. The other cases overwrite ints.
    /// </summary>
    private static global::SanGuo.DB.CampMineUpgrade Read(global::SanGuo.DB.CampMineUpgrade instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMineUpgrade();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Id = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMineUpgrade();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // An empty MineName on the wire replaces the current name with an empty string.
            var newField = reader.ReadString();
            if(newField!=null)
                instance.MineName = newField;
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMineUpgrade();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.LastTime = reader.ReadInt32();
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMineUpgrade();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Price = reader.ReadInt32();
              continue;
          }
          case 5: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMineUpgrade();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Score = reader.ReadInt32();
              continue;
          }
          case 6: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMineUpgrade();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.FreeTimes = reader.ReadInt32();
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampMineUpgrade();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.CampMineUpgrade();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes only PersonRanking and Office as fields 1 and 2. For example, ranking 3 and office 0
    /// give 0x08 0x03 0x10 0x00.
    /// </summary>
    private static void Write(global::SanGuo.DB.CampOfficeRank instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.CampOfficeRank)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.CampOfficeRank), type);
      }
        {
          int value = instance.PersonRanking;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Office;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// With two known fields, everything from field 3 upward goes to extension data.
    /// </summary>
    private static global::SanGuo.DB.CampOfficeRank Read(global::SanGuo.DB.CampOfficeRank instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampOfficeRank();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.PersonRanking = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampOfficeRank();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Office = reader.ReadInt32();
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampOfficeRank();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.CampOfficeRank();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes ID, OfficeName and Model as fields 1 to 3, seven int counters as fields 4 to 10, and
    /// OfficeIcon as field 11.
    /// </summary>
    private static void Write(global::SanGuo.DB.CampOfficeRight instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.CampOfficeRight)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.CampOfficeRight), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // OfficeName and Model are each skipped when null and are checked one at a time.
        if(instance.OfficeName != null)
        {
          string value = instance.OfficeName;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.Model != null)
        {
          string value = instance.Model;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        {
          int value = instance.ThroughNum;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.ThroughOnceMoreNum;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.RobMineNum;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.GrainTransNum;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.GrainCarColorNum;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.RobGrainNum;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          // WarNum is field 10, with header 0x50, still a single byte since every field number
          // below 16 fits in one header byte.
          int value = instance.WarNum;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // OfficeIcon is field 11 with header 0x5A. It is the only string that comes after the int
        // counters.
        if(instance.OfficeIcon != null)
        {
          string value = instance.OfficeIcon;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Eleven numbered cases: strings at 2, 3 and 11, ints at the rest.
    /// </summary>
    private static global::SanGuo.DB.CampOfficeRight Read(global::SanGuo.DB.CampOfficeRight instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampOfficeRight();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampOfficeRight();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.OfficeName = newField;
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampOfficeRight();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Model = newField;
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampOfficeRight();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ThroughNum = reader.ReadInt32();
              continue;
          }
          case 5: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampOfficeRight();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ThroughOnceMoreNum = reader.ReadInt32();
              continue;
          }
          case 6: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampOfficeRight();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.RobMineNum = reader.ReadInt32();
              continue;
          }
          case 7: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampOfficeRight();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.GrainTransNum = reader.ReadInt32();
              continue;
          }
          case 8: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampOfficeRight();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.GrainCarColorNum = reader.ReadInt32();
              continue;
          }
          case 9: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampOfficeRight();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.RobGrainNum = reader.ReadInt32();
              continue;
          }
          case 10: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampOfficeRight();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.WarNum = reader.ReadInt32();
              continue;
          }
          // OfficeIcon is read with the same non-null guard as OfficeName and Model.
          case 11: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampOfficeRight();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.OfficeIcon = newField;
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampOfficeRight();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.CampOfficeRight();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes PostID, the Absolute list of IDCount under field 2, then the strings ShowName,
    /// ShowDes and ShowDes1 as fields 3 to 5.
    /// </summary>
    private static void Write(global::SanGuo.DB.CampPost instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.CampPost)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.CampPost), type);
      }
        {
          int value = instance.PostID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // Absolute entries are written one nested record each, in list order, before any of the
        // strings.
        if(instance.Absolute != null)
        {
          foreach (var value in instance.Absolute)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
        // Each of the three strings is skipped when null and written with its length when not.
        if(instance.ShowName != null)
        {
          string value = instance.ShowName;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.ShowDes != null)
        {
          string value = instance.ShowDes;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.ShowDes1 != null)
        {
          string value = instance.ShowDes1;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Case 2 adds Absolute entries. Cases 3 to 5 replace strings only when a non-null value is
    /// read.
    /// </summary>
    private static global::SanGuo.DB.CampPost Read(global::SanGuo.DB.CampPost instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampPost();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.PostID = reader.ReadInt32();
              continue;
          }
          // Absolute entries are added after any the instance already holds, one per consecutive
          // field 2 record.
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampPost();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> newField = instance.Absolute;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
            int field = reader.FieldNumber;
            do {
                var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                var newField3 = Read((global::SanGuo.DB.IDCount)null, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                newField.Add(newField3);
            } while (reader.TryReadFieldHeader(field));
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampPost();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.ShowName = newField;
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampPost();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.ShowDes = newField;
              continue;
          }
          // ShowDes1, field 5, is read like the other two strings.
          case 5: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampPost();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.ShowDes1 = newField;
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampPost();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.CampPost();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes ID, RewardID and Rank as varint fields 1 to 3, then the ItemReward entries as nested
    /// IDCount messages in field 4.
    /// </summary>
    private static void Write(global::SanGuo.DB.CampReward instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.CampReward)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.CampReward), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.RewardID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Rank;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // ItemReward is the last field written before the extension data. A null list leaves the
        // record at three int fields.
        if(instance.ItemReward != null)
        {
          foreach (var value in instance.ItemReward)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Cases 1 to 3 overwrite the ints and case 4 adds to ItemReward. Unknown numbers are kept as
    /// extension data.
    /// </summary>
    private static global::SanGuo.DB.CampReward Read(global::SanGuo.DB.CampReward instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampReward();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampReward();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.RewardID = reader.ReadInt32();
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampReward();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Rank = reader.ReadInt32();
              continue;
          }
          // Each ItemReward record is read as its own bounded IDCount and added in stream order.
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampReward();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> newField = instance.ItemReward;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
            int field = reader.FieldNumber;
            do {
                var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                var newField3 = Read((global::SanGuo.DB.IDCount)null, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                newField.Add(newField3);
            } while (reader.TryReadFieldHeader(field));
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.CampReward();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      // A CampReward message with no fields, zero bytes inside its sub-item, still returns a new
      // instance whose properties hold their constructor values.
      if (instance == null) {
        instance = new global::SanGuo.DB.CampReward();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

  }
}
