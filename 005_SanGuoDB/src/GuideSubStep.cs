/*
 * Defines the serialisation shape of one guide sub-step record, which protobuf-net reads and
 * writes by the numeric tags in its attributes, not by member names. The nested EnumKeys gives
 * named constants whose wire form is the integer in each Value. The record itself is a flat set of
 * eleven tagged properties: ten single values (ints and strings) and one repeated string list.
 * Each property wraps a private backing field with no checks, so any value the setter or the
 * deserialiser supplies is stored as is. Fields present in a stream but not declared here go into
 * the extension object, so they can be written back out again.
 */
namespace SanGuo.DB {
  /// <summary>
  /// Serializable allows .NET formatters to handle the type, while ProtoContract lets protobuf-net
  /// map it by tag; the contract Name is the message name used when a schema is generated from this
  /// type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuideSubStep")]
  public class GuideSubStep : global::ProtoBuf.IExtensible {
    /// <summary>
    /// On the wire protobuf-net writes each member of this enum as the varint of its Value, not its
    /// name. For example, GUIDESUBSTEP_SHENQI_01 (191) goes out as the two bytes 0xBF 0x01.
    /// Renumbering a member changes how data already stored is read back, while renaming it only
    /// changes the generated schema text.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EnumKeys")]
    public enum EnumKeys {
      /// <summary>
      /// Values run densely from 1 upward in declaration order, and each group of related names
      /// takes a consecutive block. The integer, not the order of lines, fixes the wire identity.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_PVE_101", Value=1)]GUIDESUBSTEP_PVE_101 = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_PVE_102", Value=2)]GUIDESUBSTEP_PVE_102 = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_PVE_103", Value=3)]GUIDESUBSTEP_PVE_103 = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_PVE_104", Value=4)]GUIDESUBSTEP_PVE_104 = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_PVE_105", Value=5)]GUIDESUBSTEP_PVE_105 = 5,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_PVE_201", Value=6)]GUIDESUBSTEP_PVE_201 = 6,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_PVE_202", Value=7)]GUIDESUBSTEP_PVE_202 = 7,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_PVE_203", Value=8)]GUIDESUBSTEP_PVE_203 = 8,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_PVE_204", Value=9)]GUIDESUBSTEP_PVE_204 = 9,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_PVE_205", Value=10)]GUIDESUBSTEP_PVE_205 = 10,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SKILL_101", Value=11)]GUIDESUBSTEP_SKILL_101 = 11,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SKILL_102", Value=12)]GUIDESUBSTEP_SKILL_102 = 12,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SKILL_103", Value=13)]GUIDESUBSTEP_SKILL_103 = 13,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SKILL_104", Value=14)]GUIDESUBSTEP_SKILL_104 = 14,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SKILL_105", Value=15)]GUIDESUBSTEP_SKILL_105 = 15,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SKILL_201", Value=16)]GUIDESUBSTEP_SKILL_201 = 16,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SKILL_202", Value=17)]GUIDESUBSTEP_SKILL_202 = 17,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SKILL_203", Value=18)]GUIDESUBSTEP_SKILL_203 = 18,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SKILL_204", Value=19)]GUIDESUBSTEP_SKILL_204 = 19,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SKILL_205", Value=20)]GUIDESUBSTEP_SKILL_205 = 20,
      /// <summary>
      /// A three-member block, 21 to 23, follows the two five-member blocks before it; the suffix
      /// digits restart at 01 here, unlike the 101 to 205 style above.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_RECRUIT_01", Value=21)]GUIDESUBSTEP_RECRUIT_01 = 21,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_RECRUIT_02", Value=22)]GUIDESUBSTEP_RECRUIT_02 = 22,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_RECRUIT_03", Value=23)]GUIDESUBSTEP_RECRUIT_03 = 23,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EMBATTLE_01", Value=24)]GUIDESUBSTEP_EMBATTLE_01 = 24,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EMBATTLE_02", Value=25)]GUIDESUBSTEP_EMBATTLE_02 = 25,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EMBATTLE_03", Value=26)]GUIDESUBSTEP_EMBATTLE_03 = 26,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EMBATTLE_04", Value=27)]GUIDESUBSTEP_EMBATTLE_04 = 27,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EQUIP_LEVEL_01", Value=28)]GUIDESUBSTEP_EQUIP_LEVEL_01 = 28,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EQUIP_LEVEL_02", Value=29)]GUIDESUBSTEP_EQUIP_LEVEL_02 = 29,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EQUIP_LEVEL_03", Value=30)]GUIDESUBSTEP_EQUIP_LEVEL_03 = 30,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EQUIP_LEVEL_04", Value=31)]GUIDESUBSTEP_EQUIP_LEVEL_04 = 31,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EQUIP_LEVEL_05", Value=32)]GUIDESUBSTEP_EQUIP_LEVEL_05 = 32,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_LEVEL_01", Value=33)]GUIDESUBSTEP_HERO_LEVEL_01 = 33,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_LEVEL_02", Value=34)]GUIDESUBSTEP_HERO_LEVEL_02 = 34,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_LEVEL_03", Value=35)]GUIDESUBSTEP_HERO_LEVEL_03 = 35,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_LEVEL_04", Value=36)]GUIDESUBSTEP_HERO_LEVEL_04 = 36,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_LEVEL_05", Value=37)]GUIDESUBSTEP_HERO_LEVEL_05 = 37,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_LEVEL_06", Value=38)]GUIDESUBSTEP_HERO_LEVEL_06 = 38,
      /// <summary>
      /// These names repeat the EMBATTLE prefix of 24 to 27 but use a 201 to 204 suffix and take
      /// fresh values 39 to 42. Lookups by prefix alone would therefore mix two blocks.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EMBATTLE_201", Value=39)]GUIDESUBSTEP_EMBATTLE_201 = 39,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EMBATTLE_202", Value=40)]GUIDESUBSTEP_EMBATTLE_202 = 40,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EMBATTLE_203", Value=41)]GUIDESUBSTEP_EMBATTLE_203 = 41,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EMBATTLE_204", Value=42)]GUIDESUBSTEP_EMBATTLE_204 = 42,
      /// <summary>
      /// From here several groups follow a TIPS, HAND, 01, 02 pattern of four consecutive values,
      /// for example 43 to 46 and 47 to 50.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARENA_TIPS", Value=43)]GUIDESUBSTEP_ARENA_TIPS = 43,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARENA_HAND", Value=44)]GUIDESUBSTEP_ARENA_HAND = 44,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARENA_01", Value=45)]GUIDESUBSTEP_ARENA_01 = 45,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARENA_02", Value=46)]GUIDESUBSTEP_ARENA_02 = 46,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EQUIP_AD_TIPS", Value=47)]GUIDESUBSTEP_EQUIP_AD_TIPS = 47,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EQUIP_AD_HAND", Value=48)]GUIDESUBSTEP_EQUIP_AD_HAND = 48,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EQUIP_AD_01", Value=49)]GUIDESUBSTEP_EQUIP_AD_01 = 49,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EQUIP_AD_02", Value=50)]GUIDESUBSTEP_EQUIP_AD_02 = 50,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_BREAK_TIPS", Value=51)]GUIDESUBSTEP_HERO_BREAK_TIPS = 51,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_BREAK_HAND", Value=52)]GUIDESUBSTEP_HERO_BREAK_HAND = 52,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_BREAK_01", Value=53)]GUIDESUBSTEP_HERO_BREAK_01 = 53,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_BREAK_02", Value=54)]GUIDESUBSTEP_HERO_BREAK_02 = 54,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_BREAK_03", Value=55)]GUIDESUBSTEP_HERO_BREAK_03 = 55,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_BREAK_04", Value=56)]GUIDESUBSTEP_HERO_BREAK_04 = 56,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EQUIP_QUENCH_TIPS", Value=57)]GUIDESUBSTEP_EQUIP_QUENCH_TIPS = 57,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EQUIP_QUENCH_HAND", Value=58)]GUIDESUBSTEP_EQUIP_QUENCH_HAND = 58,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EQUIP_QUENCH_01", Value=59)]GUIDESUBSTEP_EQUIP_QUENCH_01 = 59,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EQUIP_QUENCH_02", Value=60)]GUIDESUBSTEP_EQUIP_QUENCH_02 = 60,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_TRIAL_TIPS", Value=61)]GUIDESUBSTEP_HERO_TRIAL_TIPS = 61,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_TRIAL_HAND", Value=62)]GUIDESUBSTEP_HERO_TRIAL_HAND = 62,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_TRIAL_01", Value=63)]GUIDESUBSTEP_HERO_TRIAL_01 = 63,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_TRIAL_02", Value=64)]GUIDESUBSTEP_HERO_TRIAL_02 = 64,
      /// <summary>
      /// The four-digit SKILL suffixes, 65 to 74, form blocks separate from the three-digit SKILL
      /// suffixes at 11 to 20, even though the digits look alike.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SKILL_0101", Value=65)]GUIDESUBSTEP_SKILL_0101 = 65,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SKILL_0102", Value=66)]GUIDESUBSTEP_SKILL_0102 = 66,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SKILL_0103", Value=67)]GUIDESUBSTEP_SKILL_0103 = 67,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SKILL_0104", Value=68)]GUIDESUBSTEP_SKILL_0104 = 68,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SKILL_0105", Value=69)]GUIDESUBSTEP_SKILL_0105 = 69,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SKILL_0201", Value=70)]GUIDESUBSTEP_SKILL_0201 = 70,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SKILL_0202", Value=71)]GUIDESUBSTEP_SKILL_0202 = 71,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SKILL_0203", Value=72)]GUIDESUBSTEP_SKILL_0203 = 72,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SKILL_0204", Value=73)]GUIDESUBSTEP_SKILL_0204 = 73,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SKILL_0205", Value=74)]GUIDESUBSTEP_SKILL_0205 = 74,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_MOUNT_01", Value=75)]GUIDESUBSTEP_MOUNT_01 = 75,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_MOUNT_02", Value=76)]GUIDESUBSTEP_MOUNT_02 = 76,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_REANME_01", Value=77)]GUIDESUBSTEP_REANME_01 = 77,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_REANME_02", Value=78)]GUIDESUBSTEP_REANME_02 = 78,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_REANME_03", Value=79)]GUIDESUBSTEP_REANME_03 = 79,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_CAMP_01", Value=80)]GUIDESUBSTEP_CAMP_01 = 80,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_CAMP_02", Value=81)]GUIDESUBSTEP_CAMP_02 = 81,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_CAMP_03", Value=82)]GUIDESUBSTEP_CAMP_03 = 82,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_CAMP_04", Value=83)]GUIDESUBSTEP_CAMP_04 = 83,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_RECYCLING_01", Value=84)]GUIDESUBSTEP_RECYCLING_01 = 84,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_RECYCLING_02", Value=85)]GUIDESUBSTEP_RECYCLING_02 = 85,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_RECYCLING_03", Value=86)]GUIDESUBSTEP_RECYCLING_03 = 86,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_RECYCLING_04", Value=87)]GUIDESUBSTEP_RECYCLING_04 = 87,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARMY_01", Value=88)]GUIDESUBSTEP_ARMY_01 = 88,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARMY_02", Value=89)]GUIDESUBSTEP_ARMY_02 = 89,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARMY_03", Value=90)]GUIDESUBSTEP_ARMY_03 = 90,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARMY_04", Value=91)]GUIDESUBSTEP_ARMY_04 = 91,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_AM_PVE_01", Value=92)]GUIDESUBSTEP_AM_PVE_01 = 92,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_AM_PVE_02", Value=93)]GUIDESUBSTEP_AM_PVE_02 = 93,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_AM_PVE_03", Value=94)]GUIDESUBSTEP_AM_PVE_03 = 94,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_AC_PVE_01", Value=95)]GUIDESUBSTEP_AC_PVE_01 = 95,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_AC_PVE_02", Value=96)]GUIDESUBSTEP_AC_PVE_02 = 96,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_AC_PVE_03", Value=97)]GUIDESUBSTEP_AC_PVE_03 = 97,
      /// <summary>
      /// GUIDESUBSTEP_SKILL_0206 takes 98, far from the 0201 to 0205 block at 70 to 74.
      /// EQUIP_LEVEL_06 on the next line takes 99, away from EQUIP_LEVEL_01 to 05 at 28 to 32. Name
      /// order and numeric order diverge here.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SKILL_0206", Value=98)]GUIDESUBSTEP_SKILL_0206 = 98,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EQUIP_LEVEL_06", Value=99)]GUIDESUBSTEP_EQUIP_LEVEL_06 = 99,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_GIFT_01", Value=100)]GUIDESUBSTEP_HERO_GIFT_01 = 100,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_GIFT_02", Value=101)]GUIDESUBSTEP_HERO_GIFT_02 = 101,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_GIFT_03", Value=102)]GUIDESUBSTEP_HERO_GIFT_03 = 102,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_GIFT_04", Value=103)]GUIDESUBSTEP_HERO_GIFT_04 = 103,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_GIFT_05", Value=104)]GUIDESUBSTEP_HERO_GIFT_05 = 104,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_DAY_TASK_101", Value=105)]GUIDESUBSTEP_DAY_TASK_101 = 105,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_DAY_TASK_102", Value=106)]GUIDESUBSTEP_DAY_TASK_102 = 106,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_DAY_TASK_103", Value=107)]GUIDESUBSTEP_DAY_TASK_103 = 107,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_DAY_TASK_104", Value=108)]GUIDESUBSTEP_DAY_TASK_104 = 108,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_DAY_TASK_201", Value=109)]GUIDESUBSTEP_DAY_TASK_201 = 109,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_DAY_TASK_202", Value=110)]GUIDESUBSTEP_DAY_TASK_202 = 110,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_DAY_TASK_203", Value=111)]GUIDESUBSTEP_DAY_TASK_203 = 111,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_DAY_TASK_204", Value=112)]GUIDESUBSTEP_DAY_TASK_204 = 112,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_MOUNT_101", Value=113)]GUIDESUBSTEP_MOUNT_101 = 113,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_MOUNT_102", Value=114)]GUIDESUBSTEP_MOUNT_102 = 114,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_MOUNT_103", Value=115)]GUIDESUBSTEP_MOUNT_103 = 115,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_MOUNT_104", Value=116)]GUIDESUBSTEP_MOUNT_104 = 116,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_MOUNT_201", Value=117)]GUIDESUBSTEP_MOUNT_201 = 117,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_MOUNT_202", Value=118)]GUIDESUBSTEP_MOUNT_202 = 118,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_MOUNT_203", Value=119)]GUIDESUBSTEP_MOUNT_203 = 119,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_MOUNT_204", Value=120)]GUIDESUBSTEP_MOUNT_204 = 120,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_MOUNT_205", Value=121)]GUIDESUBSTEP_MOUNT_205 = 121,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_MOUNT_206", Value=122)]GUIDESUBSTEP_MOUNT_206 = 122,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_MOUNT_301", Value=123)]GUIDESUBSTEP_MOUNT_301 = 123,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_MOUNT_302", Value=124)]GUIDESUBSTEP_MOUNT_302 = 124,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_MOUNT_303", Value=125)]GUIDESUBSTEP_MOUNT_303 = 125,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_MOUNT_304", Value=126)]GUIDESUBSTEP_MOUNT_304 = 126,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_MOUNT_305", Value=127)]GUIDESUBSTEP_MOUNT_305 = 127,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_MOUNT_306", Value=128)]GUIDESUBSTEP_MOUNT_306 = 128,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EQUIP_INLAY1", Value=129)]GUIDESUBSTEP_EQUIP_INLAY1 = 129,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EQUIP_INLAY2", Value=130)]GUIDESUBSTEP_EQUIP_INLAY2 = 130,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EQUIP_INLAY3", Value=131)]GUIDESUBSTEP_EQUIP_INLAY3 = 131,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EQUIP_INLAY4", Value=132)]GUIDESUBSTEP_EQUIP_INLAY4 = 132,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EQUIP_INLAY5", Value=133)]GUIDESUBSTEP_EQUIP_INLAY5 = 133,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_EQUIP_INLAY6", Value=134)]GUIDESUBSTEP_EQUIP_INLAY6 = 134,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SKILL_0301", Value=135)]GUIDESUBSTEP_SKILL_0301 = 135,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SKILL_0302", Value=136)]GUIDESUBSTEP_SKILL_0302 = 136,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SKILL_0303", Value=137)]GUIDESUBSTEP_SKILL_0303 = 137,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SKILL_0304", Value=138)]GUIDESUBSTEP_SKILL_0304 = 138,
      /// <summary>
      /// ARENA_03 is 139, while ARENA_01 and ARENA_02 are 45 and 46. Sorting by value does not keep
      /// a group together.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARENA_03", Value=139)]GUIDESUBSTEP_ARENA_03 = 139,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_CAMP_MINE_01", Value=140)]GUIDESUBSTEP_CAMP_MINE_01 = 140,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_CAMP_MINE_02", Value=141)]GUIDESUBSTEP_CAMP_MINE_02 = 141,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_CAMP_MINE_03", Value=142)]GUIDESUBSTEP_CAMP_MINE_03 = 142,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_CAMP_MINE_04", Value=143)]GUIDESUBSTEP_CAMP_MINE_04 = 143,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_CAMP_MINE_05", Value=144)]GUIDESUBSTEP_CAMP_MINE_05 = 144,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_CAMP_MINE_06", Value=145)]GUIDESUBSTEP_CAMP_MINE_06 = 145,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_CAMP_MINE_07", Value=146)]GUIDESUBSTEP_CAMP_MINE_07 = 146,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_CAMP_MINE_08", Value=147)]GUIDESUBSTEP_CAMP_MINE_08 = 147,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_CAMP_MINE_09", Value=148)]GUIDESUBSTEP_CAMP_MINE_09 = 148,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_LEVEL_STAR01", Value=149)]GUIDESUBSTEP_HERO_LEVEL_STAR01 = 149,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_LEVEL_STAR02", Value=150)]GUIDESUBSTEP_HERO_LEVEL_STAR02 = 150,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_LEVEL_STAR03", Value=151)]GUIDESUBSTEP_HERO_LEVEL_STAR03 = 151,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_LEVEL_STAR04", Value=152)]GUIDESUBSTEP_HERO_LEVEL_STAR04 = 152,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_LEVEL_STAR05", Value=153)]GUIDESUBSTEP_HERO_LEVEL_STAR05 = 153,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HERO_LEVEL_STAR06", Value=154)]GUIDESUBSTEP_HERO_LEVEL_STAR06 = 154,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_TOP_BATTLE01", Value=155)]GUIDESUBSTEP_TOP_BATTLE01 = 155,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_TOP_BATTLE02", Value=156)]GUIDESUBSTEP_TOP_BATTLE02 = 156,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_TOP_BATTLE03", Value=157)]GUIDESUBSTEP_TOP_BATTLE03 = 157,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_TOP_BATTLE04", Value=158)]GUIDESUBSTEP_TOP_BATTLE04 = 158,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_TOP_BATTLE05", Value=159)]GUIDESUBSTEP_TOP_BATTLE05 = 159,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HARD_PVE01", Value=160)]GUIDESUBSTEP_HARD_PVE01 = 160,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HARD_PVE02", Value=161)]GUIDESUBSTEP_HARD_PVE02 = 161,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HARD_PVE03", Value=162)]GUIDESUBSTEP_HARD_PVE03 = 162,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HARD_PVE04", Value=163)]GUIDESUBSTEP_HARD_PVE04 = 163,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HARD_PVE05", Value=164)]GUIDESUBSTEP_HARD_PVE05 = 164,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_HARD_PVE06", Value=165)]GUIDESUBSTEP_HARD_PVE06 = 165,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_STAR_FIGHT01", Value=166)]GUIDESUBSTEP_STAR_FIGHT01 = 166,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_STAR_FIGHT02", Value=167)]GUIDESUBSTEP_STAR_FIGHT02 = 167,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_STAR_FIGHT03", Value=168)]GUIDESUBSTEP_STAR_FIGHT03 = 168,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_STAR_FIGHT04", Value=169)]GUIDESUBSTEP_STAR_FIGHT04 = 169,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARTIFACT_GET01", Value=170)]GUIDESUBSTEP_ARTIFACT_GET01 = 170,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARTIFACT_GET02", Value=171)]GUIDESUBSTEP_ARTIFACT_GET02 = 171,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARTIFACT_GET03", Value=172)]GUIDESUBSTEP_ARTIFACT_GET03 = 172,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARTIFACT_GET04", Value=173)]GUIDESUBSTEP_ARTIFACT_GET04 = 173,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARTIFACT_WEAR01", Value=174)]GUIDESUBSTEP_ARTIFACT_WEAR01 = 174,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARTIFACT_WEAR02", Value=175)]GUIDESUBSTEP_ARTIFACT_WEAR02 = 175,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARTIFACT_WEAR03", Value=176)]GUIDESUBSTEP_ARTIFACT_WEAR03 = 176,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARTIFACT_WEAR04", Value=177)]GUIDESUBSTEP_ARTIFACT_WEAR04 = 177,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARTIFACT_WEAR05", Value=178)]GUIDESUBSTEP_ARTIFACT_WEAR05 = 178,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARTIFACT_WEAR06", Value=179)]GUIDESUBSTEP_ARTIFACT_WEAR06 = 179,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARTIFACT_WEAR07", Value=180)]GUIDESUBSTEP_ARTIFACT_WEAR07 = 180,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARTIFACT_LEVEL01", Value=181)]GUIDESUBSTEP_ARTIFACT_LEVEL01 = 181,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARTIFACT_LEVEL02", Value=182)]GUIDESUBSTEP_ARTIFACT_LEVEL02 = 182,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARTIFACT_LEVEL03", Value=183)]GUIDESUBSTEP_ARTIFACT_LEVEL03 = 183,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARTIFACT_LEVEL04", Value=184)]GUIDESUBSTEP_ARTIFACT_LEVEL04 = 184,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARTIFACT_LEVEL05", Value=185)]GUIDESUBSTEP_ARTIFACT_LEVEL05 = 185,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARTIFACT_LEVEL06", Value=186)]GUIDESUBSTEP_ARTIFACT_LEVEL06 = 186,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_ARTIFACT_LEVEL07", Value=187)]GUIDESUBSTEP_ARTIFACT_LEVEL07 = 187,
      /// <summary>
      /// Numbering jumps from 187 to 191, so 188 to 190 have no named member. Protobuf-net reading
      /// one of those numbers into this enum type does not map it to a name.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SHENQI_01", Value=191)]GUIDESUBSTEP_SHENQI_01 = 191,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SHENQI_02", Value=192)]GUIDESUBSTEP_SHENQI_02 = 192,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SHENQI_03", Value=193)]GUIDESUBSTEP_SHENQI_03 = 193,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SHENQI_04", Value=194)]GUIDESUBSTEP_SHENQI_04 = 194,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SHENQI_05", Value=195)]GUIDESUBSTEP_SHENQI_05 = 195,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_SHENQI_06", Value=196)]GUIDESUBSTEP_SHENQI_06 = 196,
      /// <summary>
      /// Another gap: 197 to 200 are unassigned, and this block starts at 201.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_TALENT_GET01", Value=201)]GUIDESUBSTEP_TALENT_GET01 = 201,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_TALENT_GET02", Value=202)]GUIDESUBSTEP_TALENT_GET02 = 202,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_TALENT_GET03", Value=203)]GUIDESUBSTEP_TALENT_GET03 = 203,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_TALENT_GET04", Value=204)]GUIDESUBSTEP_TALENT_GET04 = 204,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_TALENT_GET05", Value=205)]GUIDESUBSTEP_TALENT_GET05 = 205,
      /// <summary>
      /// Values 206 to 210 are unassigned. This block starts at 211 and ends the enum at 218, which
      /// is the highest defined value.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_TALENT01", Value=211)]GUIDESUBSTEP_TALENT01 = 211,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_TALENT02", Value=212)]GUIDESUBSTEP_TALENT02 = 212,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_TALENT03", Value=213)]GUIDESUBSTEP_TALENT03 = 213,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_TALENT04", Value=214)]GUIDESUBSTEP_TALENT04 = 214,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_TALENT05", Value=215)]GUIDESUBSTEP_TALENT05 = 215,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_TALENT06", Value=216)]GUIDESUBSTEP_TALENT06 = 216,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_TALENT07", Value=217)]GUIDESUBSTEP_TALENT07 = 217,
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDESUBSTEP_TALENT08", Value=218)]GUIDESUBSTEP_TALENT08 = 218
    }
    
    /// <summary>
    /// Tag 1, varint wire type, so the field key byte is (1&lt;&lt;3)|0 = 0x08. An ID of 150
    /// encodes as 0x08 0x96 0x01. TwosComplement means a negative int is sign-extended to 64 bits
    /// and takes ten varint bytes. IsRequired makes protobuf-net write the field even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    /// <summary>
    /// Backing store for ID, zero until a setter or the deserialiser assigns it.
    /// </summary>
    private int _ID;
    /// <summary>
    /// Tag 2, length-delimited wire type, giving a key byte of (2&lt;&lt;3)|2 = 0x12. The string is
    /// written as its UTF-8 byte length followed by those bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Key {
      get { return _Key; }
      set { _Key = value; }
    }
    /// <summary>
    /// Starts as null on a new instance and stays null unless the stream or a caller supplies a
    /// value.
    /// </summary>
    private string _Key;
    /// <summary>
    /// Tag 3, varint key byte 0x18. Stored as a plain int with no range check, so any int the
    /// stream carries is accepted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Force", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Force {
      get { return _Force; }
      set { _Force = value; }
    }
    private int _Force;
    /// <summary>
    /// Tag 4, key byte 0x20, same varint TwosComplement encoding as ID. Being required, a 0 is
    /// still written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ShowBG", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ShowBG {
      get { return _ShowBG; }
      set { _ShowBG = value; }
    }
    private int _ShowBG;
    /// <summary>
    /// Tag 5, key byte 0x28. This is a plain int passthrough; nothing in this type limits it to
    /// particular values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Remember", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Remember {
      get { return _Remember; }
      set { _Remember = value; }
    }
    private int _Remember;
    /// <summary>
    /// Tag 6, key byte 0x30. Held as an int with no bounds. A stream that omits the tag leaves it
    /// at 0, because the backing field starts there.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"OpenLV", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int OpenLV {
      get { return _OpenLV; }
      set { _OpenLV = value; }
    }
    private int _OpenLV;
    /// <summary>
    /// Tag 7, key byte 0x38, varint encoded like the other int members.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"SceneORMenu", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SceneORMenu {
      get { return _SceneORMenu; }
      set { _SceneORMenu = value; }
    }
    private int _SceneORMenu;
    /// <summary>
    /// The list is created once per instance and the field is readonly, so the reference never
    /// changes. Callers and the deserialiser fill it in place rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _Tips = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// Tag 8 is a repeated string with no IsRequired. An empty list writes nothing, and each
    /// element is written as its own length-delimited entry with key byte (8&lt;&lt;3)|2 = 0x42.
    /// When deserialising into an existing instance, protobuf-net adds to whatever entries the list
    /// already holds.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, Name=@"Tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> Tips {
      // With no setter, protobuf-net reaches this list through the getter and appends to it. Code
      // that wants to reset it must call Clear instead of assigning a new list.
      get { return _Tips; }
    }
    
    /// <summary>
    /// Tag 9, length-delimited, key byte 0x4A. The value is kept as one opaque string; this type
    /// does not split or parse it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"HandPosAndSize", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string HandPosAndSize {
      get { return _HandPosAndSize; }
      set { _HandPosAndSize = value; }
    }
    /// <summary>
    /// Starts as null, like the other string backing fields.
    /// </summary>
    private string _HandPosAndSize;
    /// <summary>
    /// Tag 10, varint, key byte (10&lt;&lt;3)|0 = 0x50. Tags up to 15 still fit in a single key
    /// byte, so this costs no more than the earlier int tags.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"HandAnchor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int HandAnchor {
      get { return _HandAnchor; }
      set { _HandAnchor = value; }
    }
    private int _HandAnchor;
    /// <summary>
    /// Tag 11, length-delimited, key byte (11&lt;&lt;3)|2 = 0x5A. This is the highest tag in the
    /// contract. It is a raw string with no parsing here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"TipsPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string TipsPos {
      get { return _TipsPos; }
      set { _TipsPos = value; }
    }
    /// <summary>
    /// Starts as null until assigned, like Key and HandPosAndSize.
    /// </summary>
    private string _TipsPos;
    /// <summary>
    /// Holds tags found in a stream that this contract does not declare. Protobuf-net keeps them
    /// here so they can be written back out when the instance is serialised again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so this is reachable only through the IExtensible interface. The
    /// call passes the field by ref, which lets protobuf-net store an extension object there on
    /// first use when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
