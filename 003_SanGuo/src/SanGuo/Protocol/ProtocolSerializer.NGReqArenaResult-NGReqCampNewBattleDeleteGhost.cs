/*
 * Converts NGReq message objects to and from a stream through OneBuf's ProtoWriter and
 * ProtoReader, as static helpers of the ProtocolSerializer type model. Write methods first insist
 * that the object is exactly the declared type, then emit its fields in a fixed order, with one
 * width-specific call per field and no call that names the field. Read methods create and register
 * an instance when handed null, then read the fields back in the same order with the matching
 * width call. Nothing on the wire names a field, so a writer and its reader must agree on field
 * order and widths, or later values land in the wrong fields.
 */
using OneBuf;
using OneBuf.Meta;
using SanGuo.Protocol;

namespace SanGuo.Protocol {
public sealed partial class ProtocolSerializer : TypeModel {
        /// <summary>
        /// Reads a single UInt32 into version. When message is null, a new instance is created and
        /// passed to ProtoReader.NoteObject before any field is read, so the reader has the object
        /// noted before it is filled. A non-null message is filled in place, and that same
        /// reference is returned.
        /// </summary>
        private static NGReqArenaResult ReadNGReqArenaResult(NGReqArenaResult message, ProtoReader reader) { if ((message == null)) { NGReqArenaResult created = new NGReqArenaResult(); ProtoReader.NoteObject(created, reader); message = created; } if ((message == null)) { NGReqArenaResult created = new NGReqArenaResult(); ProtoReader.NoteObject(created, reader); message = created; } uint value = reader.ReadUInt32(); message.version = value; if ((message == null)) { NGReqArenaResult created = new NGReqArenaResult(); ProtoReader.NoteObject(created, reader); message = created; } return message; }

        /// <summary>
        /// message must be non-null, because GetType on null throws NullReferenceException before
        /// anything is written. A derived instance is refused through ThrowUnexpectedSubtype rather
        /// than being written with only these four fields. The fields go out as four UInt32 writes
        /// in the order type, id, chapterID, sceneID, which ReadNGReqBattlePVE mirrors.
        /// </summary>
        private static void WriteNGReqBattlePVE(NGReqBattlePVE message, ProtoWriter writer) { if ((message.GetType() != typeof(NGReqBattlePVE))) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqBattlePVE), message.GetType()); } ProtoWriter.WriteUInt32(message.type, writer); ProtoWriter.WriteUInt32(message.id, writer); ProtoWriter.WriteUInt32(message.chapterID, writer); ProtoWriter.WriteUInt32(message.sceneID, writer); }
		/// <summary>
		/// Reads four UInt32 values and assigns them strictly by position, so a stream carrying 2,
		/// 7, 3, 15 yields type 2, id 7, chapterID 3 and sceneID 15. Reusing the one value local
		/// across reads works because each value is stored into its field before the next read.
		/// </summary>
		private static NGReqBattlePVE ReadNGReqBattlePVE(NGReqBattlePVE message, ProtoReader reader) { if ((message == null)) { NGReqBattlePVE created = new NGReqBattlePVE(); ProtoReader.NoteObject(created, reader); message = created; } if ((message == null)) { NGReqBattlePVE created = new NGReqBattlePVE(); ProtoReader.NoteObject(created, reader); message = created; } uint value = reader.ReadUInt32(); message.type = value; if ((message == null)) { NGReqBattlePVE created = new NGReqBattlePVE(); ProtoReader.NoteObject(created, reader); message = created; } value = reader.ReadUInt32(); message.id = value; if ((message == null)) { NGReqBattlePVE created = new NGReqBattlePVE(); ProtoReader.NoteObject(created, reader); message = created; } value = reader.ReadUInt32(); message.chapterID = value; if ((message == null)) { NGReqBattlePVE created = new NGReqBattlePVE(); ProtoReader.NoteObject(created, reader); message = created; } value = reader.ReadUInt32(); message.sceneID = value; if ((message == null)) { NGReqBattlePVE created = new NGReqBattlePVE(); ProtoReader.NoteObject(created, reader); message = created; } return message; }
		
        /// <summary>
        /// Writes consumableType and then count, each through WriteByte. ReadNGReqBuyConsumable
        /// reads them back with ReadByte in the same order, so swapping these two calls on one side
        /// only would hand the count to consumableType.
        /// </summary>
        private static void WriteNGReqBuyConsumable(NGReqBuyConsumable message, ProtoWriter writer) { if ((message.GetType() != typeof(NGReqBuyConsumable))) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqBuyConsumable), message.GetType()); } ProtoWriter.WriteByte(message.consumableType, writer); ProtoWriter.WriteByte(message.count, writer); }
		
        /// <summary>
        /// Both reads land in a byte local, so each field comes back in the range 0 to 255. The
        /// first byte read is taken as consumableType and the second as count.
        /// </summary>
        private static NGReqBuyConsumable ReadNGReqBuyConsumable(NGReqBuyConsumable message, ProtoReader reader) { if ((message == null)) { NGReqBuyConsumable created = new NGReqBuyConsumable(); ProtoReader.NoteObject(created, reader); message = created; } if ((message == null)) { NGReqBuyConsumable created = new NGReqBuyConsumable(); ProtoReader.NoteObject(created, reader); message = created; } byte value = reader.ReadByte(); message.consumableType = value; if ((message == null)) { NGReqBuyConsumable created = new NGReqBuyConsumable(); ProtoReader.NoteObject(created, reader); message = created; } value = reader.ReadByte(); message.count = value; if ((message == null)) { NGReqBuyConsumable created = new NGReqBuyConsumable(); ProtoReader.NoteObject(created, reader); message = created; } return message; }

        /// <summary>
        /// NGReqBuyFund has no fields, so nothing is written after the exact-type check, and
        /// ReadNGReqBuyFund likewise consumes nothing from the stream.
        /// </summary>
        private static void WriteNGReqBuyFund(NGReqBuyFund message, ProtoWriter writer) { if ((message.GetType() != typeof(NGReqBuyFund))) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqBuyFund), message.GetType()); } }
		/// <summary>
		/// Consumes no input. It only supplies an instance: it creates one and registers it through
		/// NoteObject when message is null, or returns the given one untouched.
		/// </summary>
		private static NGReqBuyFund ReadNGReqBuyFund(NGReqBuyFund message, ProtoReader reader) { if ((message == null)) { NGReqBuyFund created = new NGReqBuyFund(); ProtoReader.NoteObject(created, reader); message = created; } if ((message == null)) { NGReqBuyFund created = new NGReqBuyFund(); ProtoReader.NoteObject(created, reader); message = created; } return message; }
		/// <summary>
		/// Writes dwHeroId and then dwPaimaryKey as two UInt32 values, and the read side depends on
		/// this exact order.
		/// </summary>
		private static void WriteNGReqBuyHeroFashion(NGReqBuyHeroFashion message, ProtoWriter writer) { if ((message.GetType() != typeof(NGReqBuyHeroFashion))) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqBuyHeroFashion), message.GetType()); } ProtoWriter.WriteUInt32(message.dwHeroId, writer); ProtoWriter.WriteUInt32(message.dwPaimaryKey, writer); }
		/// <summary>
		/// The first UInt32 read becomes dwHeroId and the second dwPaimaryKey. For a stream holding
		/// 1001 then 5, the result has dwHeroId 1001 and dwPaimaryKey 5.
		/// </summary>
		private static NGReqBuyHeroFashion ReadNGReqBuyHeroFashion(NGReqBuyHeroFashion message, ProtoReader reader) { if ((message == null)) { NGReqBuyHeroFashion created = new NGReqBuyHeroFashion(); ProtoReader.NoteObject(created, reader); message = created; } if ((message == null)) { NGReqBuyHeroFashion created = new NGReqBuyHeroFashion(); ProtoReader.NoteObject(created, reader); message = created; } uint value = reader.ReadUInt32(); message.dwHeroId = value; if ((message == null)) { NGReqBuyHeroFashion created = new NGReqBuyHeroFashion(); ProtoReader.NoteObject(created, reader); message = created; } value = reader.ReadUInt32(); message.dwPaimaryKey = value; if ((message == null)) { NGReqBuyHeroFashion created = new NGReqBuyHeroFashion(); ProtoReader.NoteObject(created, reader); message = created; } return message; }

        /// <summary>
        /// Writes only nBuyCount, using WriteUInt16. The reader must use ReadUInt16 for it, because
        /// a width mismatch would misread this value.
        /// </summary>
        private static void WriteNGReqBuyRelive(NGReqBuyRelive message, ProtoWriter writer) { if ((message.GetType() != typeof(NGReqBuyRelive))) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqBuyRelive), message.GetType()); } ProtoWriter.WriteUInt16(message.nBuyCount, writer); }
		/// <summary>
		/// nBuyCount comes back through a ushort local, so on this path it is limited to 0 to
		/// 65535.
		/// </summary>
		private static NGReqBuyRelive ReadNGReqBuyRelive(NGReqBuyRelive message, ProtoReader reader) { if ((message == null)) { NGReqBuyRelive created = new NGReqBuyRelive(); ProtoReader.NoteObject(created, reader); message = created; } if ((message == null)) { NGReqBuyRelive created = new NGReqBuyRelive(); ProtoReader.NoteObject(created, reader); message = created; } ushort value = reader.ReadUInt16(); message.nBuyCount = value; if ((message == null)) { NGReqBuyRelive created = new NGReqBuyRelive(); ProtoReader.NoteObject(created, reader); message = created; } return message; }

        /// <summary>
        /// Writes the single taskID as a UInt32 after the exact-type check.
        /// </summary>
        private static void WriteNGReqC2SIntroduce(NGReqC2SIntroduce message, ProtoWriter writer) { if ((message.GetType() != typeof(NGReqC2SIntroduce))) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqC2SIntroduce), message.GetType()); } ProtoWriter.WriteUInt32(message.taskID, writer); }
		/// <summary>
		/// Reads one UInt32 into taskID. A null message gets a new registered instance first;
		/// otherwise the caller's object is updated and returned.
		/// </summary>
		private static NGReqC2SIntroduce ReadNGReqC2SIntroduce(NGReqC2SIntroduce message, ProtoReader reader) { if ((message == null)) { NGReqC2SIntroduce created = new NGReqC2SIntroduce(); ProtoReader.NoteObject(created, reader); message = created; } if ((message == null)) { NGReqC2SIntroduce created = new NGReqC2SIntroduce(); ProtoReader.NoteObject(created, reader); message = created; } uint value = reader.ReadUInt32(); message.taskID = value; if ((message == null)) { NGReqC2SIntroduce created = new NGReqC2SIntroduce(); ProtoReader.NoteObject(created, reader); message = created; } return message; }
		/// <summary>
		/// Writes actId with WriteUInt16, and ReadNGReqCampActCampRank matches it with ReadUInt16.
		/// </summary>
		private static void WriteNGReqCampActCampRank(NGReqCampActCampRank message, ProtoWriter writer) { if ((message.GetType() != typeof(NGReqCampActCampRank))) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampActCampRank), message.GetType()); } ProtoWriter.WriteUInt16(message.actId, writer); }
		/// <summary>
		/// actId is read through a ushort local, which matches the UInt16 write.
		/// </summary>
		private static NGReqCampActCampRank ReadNGReqCampActCampRank(NGReqCampActCampRank message, ProtoReader reader) { if ((message == null)) { NGReqCampActCampRank created = new NGReqCampActCampRank(); ProtoReader.NoteObject(created, reader); message = created; } if ((message == null)) { NGReqCampActCampRank created = new NGReqCampActCampRank(); ProtoReader.NoteObject(created, reader); message = created; } ushort value = reader.ReadUInt16(); message.actId = value; if ((message == null)) { NGReqCampActCampRank created = new NGReqCampActCampRank(); ProtoReader.NoteObject(created, reader); message = created; } return message; }
		/// <summary>
		/// Writes two UInt16 values, actId then campId, followed by the UInt32 version. Because the
		/// widths are mixed, reordering these calls without changing the reader would assign values
		/// to the wrong fields and read them at the wrong widths.
		/// </summary>
		private static void WriteNGReqCampActRoleRank(NGReqCampActRoleRank message, ProtoWriter writer) { if ((message.GetType() != typeof(NGReqCampActRoleRank))) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampActRoleRank), message.GetType()); } ProtoWriter.WriteUInt16(message.actId, writer); ProtoWriter.WriteUInt16(message.campId, writer); ProtoWriter.WriteUInt32(message.version, writer); }
		/// <summary>
		/// Uses separate shortValue and intValue locals because the fields differ in width. A
		/// stream of 3, 2, 40 gives actId 3, campId 2 and version 40.
		/// </summary>
		private static NGReqCampActRoleRank ReadNGReqCampActRoleRank(NGReqCampActRoleRank message, ProtoReader reader) { if ((message == null)) { NGReqCampActRoleRank created = new NGReqCampActRoleRank(); ProtoReader.NoteObject(created, reader); message = created; } if ((message == null)) { NGReqCampActRoleRank created = new NGReqCampActRoleRank(); ProtoReader.NoteObject(created, reader); message = created; } ushort shortValue = reader.ReadUInt16(); message.actId = shortValue; if ((message == null)) { NGReqCampActRoleRank created = new NGReqCampActRoleRank(); ProtoReader.NoteObject(created, reader); message = created; } shortValue = reader.ReadUInt16(); message.campId = shortValue; if ((message == null)) { NGReqCampActRoleRank created = new NGReqCampActRoleRank(); ProtoReader.NoteObject(created, reader); message = created; } uint intValue = reader.ReadUInt32(); message.version = intValue; if ((message == null)) { NGReqCampActRoleRank created = new NGReqCampActRoleRank(); ProtoReader.NoteObject(created, reader); message = created; } return message; }
		/// <summary>
		/// Writes only actId, as a UInt16, after the exact-type check.
		/// </summary>
		private static void WriteNGReqCampActSelfRank(NGReqCampActSelfRank message, ProtoWriter writer) { if ((message.GetType() != typeof(NGReqCampActSelfRank))) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampActSelfRank), message.GetType()); } ProtoWriter.WriteUInt16(message.actId, writer); }
		/// <summary>
		/// Reads one UInt16 into actId, first creating and registering an instance when message is
		/// null.
		/// </summary>
		private static NGReqCampActSelfRank ReadNGReqCampActSelfRank(NGReqCampActSelfRank message, ProtoReader reader) { if ((message == null)) { NGReqCampActSelfRank created = new NGReqCampActSelfRank(); ProtoReader.NoteObject(created, reader); message = created; } if ((message == null)) { NGReqCampActSelfRank created = new NGReqCampActSelfRank(); ProtoReader.NoteObject(created, reader); message = created; } ushort value = reader.ReadUInt16(); message.actId = value; if ((message == null)) { NGReqCampActSelfRank created = new NGReqCampActSelfRank(); ProtoReader.NoteObject(created, reader); message = created; } return message; }
		/// <summary>
		/// NGReqCampFightRecord has no fields to write, so only the type check runs, and a subtype
		/// still throws even though nothing would be emitted.
		/// </summary>
		private static void WriteNGReqCampFightRecord(NGReqCampFightRecord message, ProtoWriter writer) { if ((message.GetType() != typeof(NGReqCampFightRecord))) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampFightRecord), message.GetType()); } }
		/// <summary>
		/// Reads nothing. Returns the given message, or a new instance registered with NoteObject.
		/// </summary>
		private static NGReqCampFightRecord ReadNGReqCampFightRecord(NGReqCampFightRecord message, ProtoReader reader) { if ((message == null)) { NGReqCampFightRecord created = new NGReqCampFightRecord(); ProtoReader.NoteObject(created, reader); message = created; } if ((message == null)) { NGReqCampFightRecord created = new NGReqCampFightRecord(); ProtoReader.NoteObject(created, reader); message = created; } return message; }
		/// <summary>
		/// Writes the single refresh field with WriteByte.
		/// </summary>
		private static void WriteNGReqCampFightSelect(NGReqCampFightSelect message, ProtoWriter writer) { if ((message.GetType() != typeof(NGReqCampFightSelect))) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampFightSelect), message.GetType()); } ProtoWriter.WriteByte(message.refresh, writer); }
		/// <summary>
		/// refresh is read into a byte local, so it arrives in the range 0 to 255.
		/// </summary>
		private static NGReqCampFightSelect ReadNGReqCampFightSelect(NGReqCampFightSelect message, ProtoReader reader) { if ((message == null)) { NGReqCampFightSelect created = new NGReqCampFightSelect(); ProtoReader.NoteObject(created, reader); message = created; } if ((message == null)) { NGReqCampFightSelect created = new NGReqCampFightSelect(); ProtoReader.NoteObject(created, reader); message = created; } byte value = reader.ReadByte(); message.refresh = value; if ((message == null)) { NGReqCampFightSelect created = new NGReqCampFightSelect(); ProtoReader.NoteObject(created, reader); message = created; } return message; }
		/// <summary>
		/// Emits no data for NGReqCampFightSelf beyond enforcing the exact type.
		/// </summary>
		private static void WriteNGReqCampFightSelf(NGReqCampFightSelf message, ProtoWriter writer) { if ((message.GetType() != typeof(NGReqCampFightSelf))) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampFightSelf), message.GetType()); } }
		/// <summary>
		/// Returns an instance without reading from the stream. A null message is replaced by a new
		/// one registered with the reader.
		/// </summary>
		private static NGReqCampFightSelf ReadNGReqCampFightSelf(NGReqCampFightSelf message, ProtoReader reader) { if ((message == null)) { NGReqCampFightSelf created = new NGReqCampFightSelf(); ProtoReader.NoteObject(created, reader); message = created; } if ((message == null)) { NGReqCampFightSelf created = new NGReqCampFightSelf(); ProtoReader.NoteObject(created, reader); message = created; } return message; }
		/// <summary>
		/// Writes costType with WriteByte.
		/// </summary>
		private static void WriteNGReqCampFightTarget(NGReqCampFightTarget message, ProtoWriter writer) { if ((message.GetType() != typeof(NGReqCampFightTarget))) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampFightTarget), message.GetType()); } ProtoWriter.WriteByte(message.costType, writer); }
		/// <summary>
		/// Reads costType back with ReadByte, the width used by WriteNGReqCampFightTarget.
		/// </summary>
		private static NGReqCampFightTarget ReadNGReqCampFightTarget(NGReqCampFightTarget message, ProtoReader reader) { if ((message == null)) { NGReqCampFightTarget created = new NGReqCampFightTarget(); ProtoReader.NoteObject(created, reader); message = created; } if ((message == null)) { NGReqCampFightTarget created = new NGReqCampFightTarget(); ProtoReader.NoteObject(created, reader); message = created; } byte value = reader.ReadByte(); message.costType = value; if ((message == null)) { NGReqCampFightTarget created = new NGReqCampFightTarget(); ProtoReader.NoteObject(created, reader); message = created; } return message; }
		/// <summary>
		/// Writes type as a UInt32 and then costType as a byte. ReadNGReqCampGrainGet expects this
		/// uint-then-byte order.
		/// </summary>
		private static void WriteNGReqCampGrainGet(NGReqCampGrainGet message, ProtoWriter writer) { if ((message.GetType() != typeof(NGReqCampGrainGet))) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampGrainGet), message.GetType()); } ProtoWriter.WriteUInt32(message.type, writer); ProtoWriter.WriteByte(message.costType, writer); }
		/// <summary>
		/// intValue and byteValue hold the two differently sized reads, so a stream of 4 then 1
		/// yields type 4 and costType 1.
		/// </summary>
		private static NGReqCampGrainGet ReadNGReqCampGrainGet(NGReqCampGrainGet message, ProtoReader reader) { if ((message == null)) { NGReqCampGrainGet created = new NGReqCampGrainGet(); ProtoReader.NoteObject(created, reader); message = created; } if ((message == null)) { NGReqCampGrainGet created = new NGReqCampGrainGet(); ProtoReader.NoteObject(created, reader); message = created; } uint intValue = reader.ReadUInt32(); message.type = intValue; if ((message == null)) { NGReqCampGrainGet created = new NGReqCampGrainGet(); ProtoReader.NoteObject(created, reader); message = created; } byte byteValue = reader.ReadByte(); message.costType = byteValue; if ((message == null)) { NGReqCampGrainGet created = new NGReqCampGrainGet(); ProtoReader.NoteObject(created, reader); message = created; } return message; }
		/// <summary>
		/// Writes version as a UInt32 before refresh as a byte.
		/// </summary>
		private static void WriteNGReqCampGrainInfo(NGReqCampGrainInfo message, ProtoWriter writer) { if ((message.GetType() != typeof(NGReqCampGrainInfo))) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampGrainInfo), message.GetType()); } ProtoWriter.WriteUInt32(message.version, writer); ProtoWriter.WriteByte(message.refresh, writer); }
		/// <summary>
		/// Reads version and then refresh in the write order. Only these two fields are assigned on
		/// the returned object.
		/// </summary>
		private static NGReqCampGrainInfo ReadNGReqCampGrainInfo(NGReqCampGrainInfo message, ProtoReader reader) { if ((message == null)) { NGReqCampGrainInfo created = new NGReqCampGrainInfo(); ProtoReader.NoteObject(created, reader); message = created; } if ((message == null)) { NGReqCampGrainInfo created = new NGReqCampGrainInfo(); ProtoReader.NoteObject(created, reader); message = created; } uint intValue = reader.ReadUInt32(); message.version = intValue; if ((message == null)) { NGReqCampGrainInfo created = new NGReqCampGrainInfo(); ProtoReader.NoteObject(created, reader); message = created; } byte byteValue = reader.ReadByte(); message.refresh = byteValue; if ((message == null)) { NGReqCampGrainInfo created = new NGReqCampGrainInfo(); ProtoReader.NoteObject(created, reader); message = created; } return message; }
		/// <summary>
		/// Writes roleId as a UInt32 and then costType as a byte, the same layout as
		/// NGReqCampGrainGet with roleId in the first slot.
		/// </summary>
		private static void WriteNGReqCampGrainRob(NGReqCampGrainRob message, ProtoWriter writer) { if ((message.GetType() != typeof(NGReqCampGrainRob))) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampGrainRob), message.GetType()); } ProtoWriter.WriteUInt32(message.roleId, writer); ProtoWriter.WriteByte(message.costType, writer); }
		/// <summary>
		/// Reads roleId and then costType, using the widths WriteNGReqCampGrainRob wrote them with.
		/// </summary>
		private static NGReqCampGrainRob ReadNGReqCampGrainRob(NGReqCampGrainRob message, ProtoReader reader) { if ((message == null)) { NGReqCampGrainRob created = new NGReqCampGrainRob(); ProtoReader.NoteObject(created, reader); message = created; } if ((message == null)) { NGReqCampGrainRob created = new NGReqCampGrainRob(); ProtoReader.NoteObject(created, reader); message = created; } uint intValue = reader.ReadUInt32(); message.roleId = intValue; if ((message == null)) { NGReqCampGrainRob created = new NGReqCampGrainRob(); ProtoReader.NoteObject(created, reader); message = created; } byte byteValue = reader.ReadByte(); message.costType = byteValue; if ((message == null)) { NGReqCampGrainRob created = new NGReqCampGrainRob(); ProtoReader.NoteObject(created, reader); message = created; } return message; }
		/// <summary>
		/// Writes only version, as a UInt32.
		/// </summary>
		private static void WriteNGReqCampGrainSelfCar(NGReqCampGrainSelfCar message, ProtoWriter writer) { if ((message.GetType() != typeof(NGReqCampGrainSelfCar))) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampGrainSelfCar), message.GetType()); } ProtoWriter.WriteUInt32(message.version, writer); }
		/// <summary>
		/// Reads one UInt32 into version after making sure an instance exists.
		/// </summary>
		private static NGReqCampGrainSelfCar ReadNGReqCampGrainSelfCar(NGReqCampGrainSelfCar message, ProtoReader reader) { if ((message == null)) { NGReqCampGrainSelfCar created = new NGReqCampGrainSelfCar(); ProtoReader.NoteObject(created, reader); message = created; } if ((message == null)) { NGReqCampGrainSelfCar created = new NGReqCampGrainSelfCar(); ProtoReader.NoteObject(created, reader); message = created; } uint value = reader.ReadUInt32(); message.version = value; if ((message == null)) { NGReqCampGrainSelfCar created = new NGReqCampGrainSelfCar(); ProtoReader.NoteObject(created, reader); message = created; } return message; }
		/// <summary>
		/// Writes carId with WriteUInt16.
		/// </summary>
		private static void WriteNGReqCampGrainStart(NGReqCampGrainStart message, ProtoWriter writer) { if ((message.GetType() != typeof(NGReqCampGrainStart))) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampGrainStart), message.GetType()); } ProtoWriter.WriteUInt16(message.carId, writer); }
		/// <summary>
		/// carId comes back through a ushort local, so values above 65535 cannot arrive on this
		/// path.
		/// </summary>
		private static NGReqCampGrainStart ReadNGReqCampGrainStart(NGReqCampGrainStart message, ProtoReader reader) { if ((message == null)) { NGReqCampGrainStart created = new NGReqCampGrainStart(); ProtoReader.NoteObject(created, reader); message = created; } if ((message == null)) { NGReqCampGrainStart created = new NGReqCampGrainStart(); ProtoReader.NoteObject(created, reader); message = created; } ushort value = reader.ReadUInt16(); message.carId = value; if ((message == null)) { NGReqCampGrainStart created = new NGReqCampGrainStart(); ProtoReader.NoteObject(created, reader); message = created; } return message; }
		/// <summary>
		/// NGReqCampInfo writes no fields, so the call only checks the exact type.
		/// </summary>
		private static void WriteNGReqCampInfo(NGReqCampInfo message, ProtoWriter writer) { if ((message.GetType() != typeof(NGReqCampInfo))) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampInfo), message.GetType()); } }
		/// <summary>
		/// Produces an instance without consuming any input.
		/// </summary>
		private static NGReqCampInfo ReadNGReqCampInfo(NGReqCampInfo message, ProtoReader reader) { if ((message == null)) { NGReqCampInfo created = new NGReqCampInfo(); ProtoReader.NoteObject(created, reader); message = created; } if ((message == null)) { NGReqCampInfo created = new NGReqCampInfo(); ProtoReader.NoteObject(created, reader); message = created; } return message; }
		/// <summary>
		/// Writes campId as a UInt16 and then flag as a byte.
		/// </summary>
		private static void WriteNGReqCampJoin(NGReqCampJoin message, ProtoWriter writer) { if ((message.GetType() != typeof(NGReqCampJoin))) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampJoin), message.GetType()); } ProtoWriter.WriteUInt16(message.campId, writer); ProtoWriter.WriteByte(message.flag, writer); }
		/// <summary>
		/// Reads campId into shortValue and flag into byteValue in write order, so a stream of 2
		/// then 1 gives campId 2 and flag 1.
		/// </summary>
		private static NGReqCampJoin ReadNGReqCampJoin(NGReqCampJoin message, ProtoReader reader) { if ((message == null)) { NGReqCampJoin created = new NGReqCampJoin(); ProtoReader.NoteObject(created, reader); message = created; } if ((message == null)) { NGReqCampJoin created = new NGReqCampJoin(); ProtoReader.NoteObject(created, reader); message = created; } ushort shortValue = reader.ReadUInt16(); message.campId = shortValue; if ((message == null)) { NGReqCampJoin created = new NGReqCampJoin(); ProtoReader.NoteObject(created, reader); message = created; } byte byteValue = reader.ReadByte(); message.flag = byteValue; if ((message == null)) { NGReqCampJoin created = new NGReqCampJoin(); ProtoReader.NoteObject(created, reader); message = created; } return message; }
		/// <summary>
		/// Writes zoneId as a single UInt32.
		/// </summary>
		private static void WriteNGReqCampMineJoin(NGReqCampMineJoin message, ProtoWriter writer) { if ((message.GetType() != typeof(NGReqCampMineJoin))) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampMineJoin), message.GetType()); } ProtoWriter.WriteUInt32(message.zoneId, writer); }
		/// <summary>
		/// Reads one UInt32 into zoneId.
		/// </summary>
		private static NGReqCampMineJoin ReadNGReqCampMineJoin(NGReqCampMineJoin message, ProtoReader reader) { if ((message == null)) { NGReqCampMineJoin created = new NGReqCampMineJoin(); ProtoReader.NoteObject(created, reader); message = created; } if ((message == null)) { NGReqCampMineJoin created = new NGReqCampMineJoin(); ProtoReader.NoteObject(created, reader); message = created; } uint value = reader.ReadUInt32(); message.zoneId = value; if ((message == null)) { NGReqCampMineJoin created = new NGReqCampMineJoin(); ProtoReader.NoteObject(created, reader); message = created; } return message; }
		/// <summary>
		/// Writes mineId and then roleId, both as UInt32, so the two are told apart only by
		/// position.
		/// </summary>
		private static void WriteNGReqCampMineRob(NGReqCampMineRob message, ProtoWriter writer) { if ((message.GetType() != typeof(NGReqCampMineRob))) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampMineRob), message.GetType()); } ProtoWriter.WriteUInt32(message.mineId, writer); ProtoWriter.WriteUInt32(message.roleId, writer); }
		/// <summary>
		/// Both fields share a width, so a reversed order would still read without error but would
		/// silently swap mineId and roleId. For input 12 then 900, mineId is 12 and roleId is 900.
		/// </summary>
		private static NGReqCampMineRob ReadNGReqCampMineRob(NGReqCampMineRob message, ProtoReader reader) { if ((message == null)) { NGReqCampMineRob created = new NGReqCampMineRob(); ProtoReader.NoteObject(created, reader); message = created; } if ((message == null)) { NGReqCampMineRob created = new NGReqCampMineRob(); ProtoReader.NoteObject(created, reader); message = created; } uint value = reader.ReadUInt32(); message.mineId = value; if ((message == null)) { NGReqCampMineRob created = new NGReqCampMineRob(); ProtoReader.NoteObject(created, reader); message = created; } value = reader.ReadUInt32(); message.roleId = value; if ((message == null)) { NGReqCampMineRob created = new NGReqCampMineRob(); ProtoReader.NoteObject(created, reader); message = created; } return message; }
		/// <summary>
		/// Writes on as a UInt32 after the exact-type check.
		/// </summary>
		private static void WriteNGReqCampNewBattleChangeSign(NGReqCampNewBattleChangeSign message, ProtoWriter writer) { if ((message.GetType() != typeof(NGReqCampNewBattleChangeSign))) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampNewBattleChangeSign), message.GetType()); } ProtoWriter.WriteUInt32(message.on, writer); }
		/// <summary>
		/// Reads one UInt32 into on. Any value is accepted here, and nothing in this method limits
		/// it to 0 or 1.
		/// </summary>
		private static NGReqCampNewBattleChangeSign ReadNGReqCampNewBattleChangeSign(NGReqCampNewBattleChangeSign message, ProtoReader reader) { if ((message == null)) { NGReqCampNewBattleChangeSign created = new NGReqCampNewBattleChangeSign(); ProtoReader.NoteObject(created, reader); message = created; } if ((message == null)) { NGReqCampNewBattleChangeSign created = new NGReqCampNewBattleChangeSign(); ProtoReader.NoteObject(created, reader); message = created; } uint value = reader.ReadUInt32(); message.on = value; if ((message == null)) { NGReqCampNewBattleChangeSign created = new NGReqCampNewBattleChangeSign(); ProtoReader.NoteObject(created, reader); message = created; } return message; }
		/// <summary>
		/// Writes teamid as a UInt32. As in the other writers, a null message throws at GetType
		/// before anything is written.
		/// </summary>
		private static void WriteNGReqCampNewBattleDeleteGhost(NGReqCampNewBattleDeleteGhost message, ProtoWriter writer) { if ((message.GetType() != typeof(NGReqCampNewBattleDeleteGhost))) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampNewBattleDeleteGhost), message.GetType()); } ProtoWriter.WriteUInt32(message.teamid, writer); }
    }
}
