/*
 * Converts a group of request messages to and from a ProtoWriter/ProtoReader stream, with one
 * Write and one Read method per message type inside the partial ProtocolSerializer TypeModel. Each
 * Write method first refuses any instance whose runtime type is not exactly the declared message
 * type. It then emits the message's fields one after another, passing no field number. Each Read
 * method pulls the same values back in the same order and assigns them to a message it was given,
 * or to a new one it creates and registers with the reader when given null. Nothing but position
 * and width links a written value to its field, so any change to order or width in a Write method
 * needs the same change in its Read partner.
 */
namespace SanGuo.Protocol
{
    using System.Runtime.CompilerServices;
    using OneBuf;
    using OneBuf.Meta;
    using SanGuo.Protocol;
    
    
    public sealed partial class ProtocolSerializer : TypeModel
    {
        
        /// <summary>
        /// Writes the single pageindex field as one UInt32. ReadNGReqFigthSpotLog reads exactly one
        /// UInt32 back into the same field, so the two methods describe the whole layout of this
        /// message.
        /// </summary>
        private static void WriteNGReqFigthSpotLog(SanGuo.Protocol.NGReqFigthSpotLog message, ProtoWriter writer)
        {
            // The test compares exact runtime types, so an instance of a class derived from
            // NGReqFigthSpotLog goes to ThrowUnexpectedSubtype instead of being written with the
            // base layout. A null message never reaches this test, because calling GetType on null
            // throws first.
            if ((message.GetType() != typeof(SanGuo.Protocol.NGReqFigthSpotLog)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGReqFigthSpotLog), message.GetType());
            }
            ProtoWriter.WriteUInt32(message.pageindex, writer);
        }
        
        /// <summary>
        /// Returns the message it was handed, or a newly created one when handed null, with
        /// pageindex overwritten by the next UInt32 taken from the reader.
        /// </summary>
        private static SanGuo.Protocol.NGReqFigthSpotLog ReadNGReqFigthSpotLog(SanGuo.Protocol.NGReqFigthSpotLog message, ProtoReader reader)
        {
            if ((message == null))
            {
                // When no message is supplied, the new instance is passed to
                // ProtoReader.NoteObject before any field is read, and from then on it is the
                // object that gets filled and returned.
                SanGuo.Protocol.NGReqFigthSpotLog created = new SanGuo.Protocol.NGReqFigthSpotLog();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqFigthSpotLog created = new SanGuo.Protocol.NGReqFigthSpotLog();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // The read must use the same type as WriteUInt32 in the writer, since order and type
            // are all the reader has to locate this value in the stream.
            uint value = reader.ReadUInt32();
            message.pageindex = value;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqFigthSpotLog created = new SanGuo.Protocol.NGReqFigthSpotLog();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// Writes only the name byte array, handing it to WriteBytes as is. Any text encoding of
        /// the name is therefore left to the code that fills name and the code that reads it.
        /// </summary>
        private static void WriteNGReqFindLeague(SanGuo.Protocol.NGReqFindLeague message, ProtoWriter writer)
        {
            if ((message.GetType() != typeof(SanGuo.Protocol.NGReqFindLeague)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGReqFindLeague), message.GetType());
            }
            byte[] bytes = message.name;
            // A null name takes the empty branch, so nothing at all is written for this message.
            // An empty but non-null array still goes through WriteBytes.
            if ((bytes == null))
            {
            }
            else
            {
                ProtoWriter.WriteBytes(bytes, writer);
            }
        }
        
        /// <summary>
        /// Fills name from the stream and returns the message, creating and registering one first
        /// when the caller passes null.
        /// </summary>
        private static SanGuo.Protocol.NGReqFindLeague ReadNGReqFindLeague(SanGuo.Protocol.NGReqFindLeague message, ProtoReader reader)
        {
            if ((message == null))
            {
                SanGuo.Protocol.NGReqFindLeague created = new SanGuo.Protocol.NGReqFindLeague();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqFindLeague created = new SanGuo.Protocol.NGReqFindLeague();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // The current name array is handed to AppendBytes together with the reader, and the
            // result replaces name only when it is non-null. A null result therefore keeps
            // whatever name already held, for example the array on a reused message.
            byte[] bytes = ProtoReader.AppendBytes(message.name, reader);
            if ((bytes != null))
            {
                message.name = bytes;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqFindLeague created = new SanGuo.Protocol.NGReqFindLeague();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// NGReqFundStatus is written with no fields: after the type check the call leaves the
        /// stream untouched.
        /// </summary>
        private static void WriteNGReqFundStatus(SanGuo.Protocol.NGReqFundStatus message, ProtoWriter writer)
        {
            if ((message.GetType() != typeof(SanGuo.Protocol.NGReqFundStatus)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGReqFundStatus), message.GetType());
            }
        }
        
        /// <summary>
        /// Reads nothing from the stream. The result is the passed message unchanged, or a fresh
        /// instance registered through NoteObject when message is null.
        /// </summary>
        private static SanGuo.Protocol.NGReqFundStatus ReadNGReqFundStatus(SanGuo.Protocol.NGReqFundStatus message, ProtoReader reader)
        {
            if ((message == null))
            {
                SanGuo.Protocol.NGReqFundStatus created = new SanGuo.Protocol.NGReqFundStatus();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqFundStatus created = new SanGuo.Protocol.NGReqFundStatus();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// Writes unActID as one UInt32. This is the only value the matching reader expects for
        /// this message.
        /// </summary>
        private static void WriteNGReqGetActiveFightStarList(SanGuo.Protocol.NGReqGetActiveFightStarList message, ProtoWriter writer)
        {
            if ((message.GetType() != typeof(SanGuo.Protocol.NGReqGetActiveFightStarList)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGReqGetActiveFightStarList), message.GetType());
            }
            ProtoWriter.WriteUInt32(message.unActID, writer);
        }
        
        /// <summary>
        /// Overwrites unActID with the next UInt32 from the reader and returns the message,
        /// creating one when given null.
        /// </summary>
        private static SanGuo.Protocol.NGReqGetActiveFightStarList ReadNGReqGetActiveFightStarList(SanGuo.Protocol.NGReqGetActiveFightStarList message, ProtoReader reader)
        {
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetActiveFightStarList created = new SanGuo.Protocol.NGReqGetActiveFightStarList();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetActiveFightStarList created = new SanGuo.Protocol.NGReqGetActiveFightStarList();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uint value = reader.ReadUInt32();
            message.unActID = value;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetActiveFightStarList created = new SanGuo.Protocol.NGReqGetActiveFightStarList();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// nActType goes out through WriteByte, so this message occupies one byte-width value.
        /// ReadNGReqGetActivityList mirrors it with ReadByte.
        /// </summary>
        private static void WriteNGReqGetActivityList(SanGuo.Protocol.NGReqGetActivityList message, ProtoWriter writer)
        {
            if ((message.GetType() != typeof(SanGuo.Protocol.NGReqGetActivityList)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGReqGetActivityList), message.GetType());
            }
            ProtoWriter.WriteByte(message.nActType, writer);
        }
        
        /// <summary>
        /// Reads one byte into nActType. The message may be supplied by the caller or created here
        /// when null.
        /// </summary>
        private static SanGuo.Protocol.NGReqGetActivityList ReadNGReqGetActivityList(SanGuo.Protocol.NGReqGetActivityList message, ProtoReader reader)
        {
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetActivityList created = new SanGuo.Protocol.NGReqGetActivityList();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetActivityList created = new SanGuo.Protocol.NGReqGetActivityList();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // ReadByte must pair with WriteByte in the writer. Changing the width on only one side
            // would make the reader take its value from a different part of the stream than the
            // writer used.
            byte value = reader.ReadByte();
            message.nActType = value;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetActivityList created = new SanGuo.Protocol.NGReqGetActivityList();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// Writes spotid as a single UInt32 and nothing else.
        /// </summary>
        private static void WriteNGReqGetCommPveBattleGround(SanGuo.Protocol.NGReqGetCommPveBattleGround message, ProtoWriter writer)
        {
            if ((message.GetType() != typeof(SanGuo.Protocol.NGReqGetCommPveBattleGround)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGReqGetCommPveBattleGround), message.GetType());
            }
            ProtoWriter.WriteUInt32(message.spotid, writer);
        }
        
        /// <summary>
        /// Sets spotid from the next UInt32 and returns the filled message.
        /// </summary>
        private static SanGuo.Protocol.NGReqGetCommPveBattleGround ReadNGReqGetCommPveBattleGround(SanGuo.Protocol.NGReqGetCommPveBattleGround message, ProtoReader reader)
        {
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetCommPveBattleGround created = new SanGuo.Protocol.NGReqGetCommPveBattleGround();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetCommPveBattleGround created = new SanGuo.Protocol.NGReqGetCommPveBattleGround();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uint value = reader.ReadUInt32();
            message.spotid = value;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetCommPveBattleGround created = new SanGuo.Protocol.NGReqGetCommPveBattleGround();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// Writes the type field through WriteByte. NGreqGetDailyLogin uses the same one-byte
        /// layout under a different message type.
        /// </summary>
        private static void WriteNGReqGetCostSum(SanGuo.Protocol.NGReqGetCostSum message, ProtoWriter writer)
        {
            if ((message.GetType() != typeof(SanGuo.Protocol.NGReqGetCostSum)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGReqGetCostSum), message.GetType());
            }
            ProtoWriter.WriteByte(message.type, writer);
        }
        
        /// <summary>
        /// Reads type back with ReadByte, the same width the writer used, and returns the message.
        /// </summary>
        private static SanGuo.Protocol.NGReqGetCostSum ReadNGReqGetCostSum(SanGuo.Protocol.NGReqGetCostSum message, ProtoReader reader)
        {
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetCostSum created = new SanGuo.Protocol.NGReqGetCostSum();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetCostSum created = new SanGuo.Protocol.NGReqGetCostSum();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            byte value = reader.ReadByte();
            message.type = value;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetCostSum created = new SanGuo.Protocol.NGReqGetCostSum();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// Writes type first and costnum second. The reader assigns values in that order, so
        /// swapping these two lines without changing the reader would make it take type from where
        /// costnum was written, and the reverse.
        /// </summary>
        private static void WriteNGReqGetCostSumGift(SanGuo.Protocol.NGReqGetCostSumGift message, ProtoWriter writer)
        {
            if ((message.GetType() != typeof(SanGuo.Protocol.NGReqGetCostSumGift)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGReqGetCostSumGift), message.GetType());
            }
            ProtoWriter.WriteByte(message.type, writer);
            ProtoWriter.WriteUInt32(message.costnum, writer);
        }
        
        /// <summary>
        /// Reads type and then costnum, each into its own local, and stores each on the message as
        /// soon as it is read.
        /// </summary>
        private static SanGuo.Protocol.NGReqGetCostSumGift ReadNGReqGetCostSumGift(SanGuo.Protocol.NGReqGetCostSumGift message, ProtoReader reader)
        {
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetCostSumGift created = new SanGuo.Protocol.NGReqGetCostSumGift();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetCostSumGift created = new SanGuo.Protocol.NGReqGetCostSumGift();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // type comes first here because WriteByte for type comes before WriteUInt32 for
            // costnum in the writer.
            byte type = reader.ReadByte();
            message.type = type;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetCostSumGift created = new SanGuo.Protocol.NGReqGetCostSumGift();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // costnum is read as a UInt32, matching WriteUInt32 in the writer. For example, a
            // costnum of 500 written there comes back as 500 here only because both sides use the
            // same width.
            uint costNum = reader.ReadUInt32();
            message.costnum = costNum;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetCostSumGift created = new SanGuo.Protocol.NGReqGetCostSumGift();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// Writes one byte-width field named type. The type name uses a lower-case "req", and
        /// lookups of this Write/Read pair must use that exact spelling.
        /// </summary>
        private static void WriteNGreqGetDailyLogin(SanGuo.Protocol.NGreqGetDailyLogin message, ProtoWriter writer)
        {
            if ((message.GetType() != typeof(SanGuo.Protocol.NGreqGetDailyLogin)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGreqGetDailyLogin), message.GetType());
            }
            ProtoWriter.WriteByte(message.type, writer);
        }
        
        /// <summary>
        /// Reads the single type byte and returns the message, creating one when given null.
        /// </summary>
        private static SanGuo.Protocol.NGreqGetDailyLogin ReadNGreqGetDailyLogin(SanGuo.Protocol.NGreqGetDailyLogin message, ProtoReader reader)
        {
            if ((message == null))
            {
                SanGuo.Protocol.NGreqGetDailyLogin created = new SanGuo.Protocol.NGreqGetDailyLogin();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGreqGetDailyLogin created = new SanGuo.Protocol.NGreqGetDailyLogin();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            byte value = reader.ReadByte();
            message.type = value;
            if ((message == null))
            {
                SanGuo.Protocol.NGreqGetDailyLogin created = new SanGuo.Protocol.NGreqGetDailyLogin();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// Writes type as a byte, then days as a UInt16. The wire layout is therefore one
        /// byte-width value followed by one 16-bit value, in that order.
        /// </summary>
        private static void WriteNGReqGetDailyLoginGift(SanGuo.Protocol.NGReqGetDailyLoginGift message, ProtoWriter writer)
        {
            if ((message.GetType() != typeof(SanGuo.Protocol.NGReqGetDailyLoginGift)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGReqGetDailyLoginGift), message.GetType());
            }
            ProtoWriter.WriteByte(message.type, writer);
            ProtoWriter.WriteUInt16(message.days, writer);
        }
        
        /// <summary>
        /// Reads type and then days in the order the writer emitted them, and returns the filled
        /// message.
        /// </summary>
        private static SanGuo.Protocol.NGReqGetDailyLoginGift ReadNGReqGetDailyLoginGift(SanGuo.Protocol.NGReqGetDailyLoginGift message, ProtoReader reader)
        {
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetDailyLoginGift created = new SanGuo.Protocol.NGReqGetDailyLoginGift();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetDailyLoginGift created = new SanGuo.Protocol.NGReqGetDailyLoginGift();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            byte type = reader.ReadByte();
            message.type = type;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetDailyLoginGift created = new SanGuo.Protocol.NGReqGetDailyLoginGift();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // days is read with ReadUInt16 to match WriteUInt16. A value of 30 written by the
            // writer comes back as 30 here because both sides agree on the 16-bit width.
            ushort days = reader.ReadUInt16();
            message.days = days;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetDailyLoginGift created = new SanGuo.Protocol.NGReqGetDailyLoginGift();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// Writes level as one UInt32.
        /// </summary>
        private static void WriteNGReqGetFundReward(SanGuo.Protocol.NGReqGetFundReward message, ProtoWriter writer)
        {
            if ((message.GetType() != typeof(SanGuo.Protocol.NGReqGetFundReward)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGReqGetFundReward), message.GetType());
            }
            ProtoWriter.WriteUInt32(message.level, writer);
        }
        
        /// <summary>
        /// Overwrites level with the next UInt32 and returns the message.
        /// </summary>
        private static SanGuo.Protocol.NGReqGetFundReward ReadNGReqGetFundReward(SanGuo.Protocol.NGReqGetFundReward message, ProtoReader reader)
        {
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetFundReward created = new SanGuo.Protocol.NGReqGetFundReward();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetFundReward created = new SanGuo.Protocol.NGReqGetFundReward();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uint value = reader.ReadUInt32();
            message.level = value;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetFundReward created = new SanGuo.Protocol.NGReqGetFundReward();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// NGReqGetMount carries no fields, so the call writes nothing once the type check passes.
        /// </summary>
        private static void WriteNGReqGetMount(SanGuo.Protocol.NGReqGetMount message, ProtoWriter writer)
        {
            if ((message.GetType() != typeof(SanGuo.Protocol.NGReqGetMount)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGReqGetMount), message.GetType());
            }
        }
        
        /// <summary>
        /// Consumes nothing from the reader. The result is the given message, or a new registered
        /// instance when the argument is null.
        /// </summary>
        private static SanGuo.Protocol.NGReqGetMount ReadNGReqGetMount(SanGuo.Protocol.NGReqGetMount message, ProtoReader reader)
        {
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetMount created = new SanGuo.Protocol.NGReqGetMount();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetMount created = new SanGuo.Protocol.NGReqGetMount();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// Writes unRecruitCount as one UInt32.
        /// </summary>
        private static void WriteNGReqGetRecruitGift(SanGuo.Protocol.NGReqGetRecruitGift message, ProtoWriter writer)
        {
            if ((message.GetType() != typeof(SanGuo.Protocol.NGReqGetRecruitGift)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGReqGetRecruitGift), message.GetType());
            }
            ProtoWriter.WriteUInt32(message.unRecruitCount, writer);
        }
        
        /// <summary>
        /// Sets unRecruitCount from the next UInt32 and returns the message.
        /// </summary>
        private static SanGuo.Protocol.NGReqGetRecruitGift ReadNGReqGetRecruitGift(SanGuo.Protocol.NGReqGetRecruitGift message, ProtoReader reader)
        {
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetRecruitGift created = new SanGuo.Protocol.NGReqGetRecruitGift();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetRecruitGift created = new SanGuo.Protocol.NGReqGetRecruitGift();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uint value = reader.ReadUInt32();
            message.unRecruitCount = value;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetRecruitGift created = new SanGuo.Protocol.NGReqGetRecruitGift();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// NGReqGetStarBaseInfo has no fields to write, so only the exact-type check runs.
        /// </summary>
        private static void WriteNGReqGetStarBaseInfo(SanGuo.Protocol.NGReqGetStarBaseInfo message, ProtoWriter writer)
        {
            if ((message.GetType() != typeof(SanGuo.Protocol.NGReqGetStarBaseInfo)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGReqGetStarBaseInfo), message.GetType());
            }
        }
        
        /// <summary>
        /// Reads nothing and returns either the supplied message or a newly created and registered
        /// one.
        /// </summary>
        private static SanGuo.Protocol.NGReqGetStarBaseInfo ReadNGReqGetStarBaseInfo(SanGuo.Protocol.NGReqGetStarBaseInfo message, ProtoReader reader)
        {
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarBaseInfo created = new SanGuo.Protocol.NGReqGetStarBaseInfo();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarBaseInfo created = new SanGuo.Protocol.NGReqGetStarBaseInfo();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// Writes four UInt32 values in the order unLayer, unMonsterID, unType, uid. The reader
        /// assigns them back in that same order, so this sequence is part of the wire layout.
        /// </summary>
        private static void WriteNGReqGetStarBattleReport(SanGuo.Protocol.NGReqGetStarBattleReport message, ProtoWriter writer)
        {
            if ((message.GetType() != typeof(SanGuo.Protocol.NGReqGetStarBattleReport)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGReqGetStarBattleReport), message.GetType());
            }
            ProtoWriter.WriteUInt32(message.unLayer, writer);
            ProtoWriter.WriteUInt32(message.unMonsterID, writer);
            ProtoWriter.WriteUInt32(message.unType, writer);
            ProtoWriter.WriteUInt32(message.uid, writer);
        }
        
        /// <summary>
        /// Fills the four UInt32 fields in writer order and returns the message, creating one when
        /// given null.
        /// </summary>
        private static SanGuo.Protocol.NGReqGetStarBattleReport ReadNGReqGetStarBattleReport(SanGuo.Protocol.NGReqGetStarBattleReport message, ProtoReader reader)
        {
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarBattleReport created = new SanGuo.Protocol.NGReqGetStarBattleReport();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarBattleReport created = new SanGuo.Protocol.NGReqGetStarBattleReport();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uint value = reader.ReadUInt32();
            message.unLayer = value;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarBattleReport created = new SanGuo.Protocol.NGReqGetStarBattleReport();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // The single local value is reused for each read. Each assignment takes the most
            // recent read, so the order of these assignments is what ties a stream position to a
            // field: the second UInt32 becomes unMonsterID, the third unType, the fourth uid.
            value = reader.ReadUInt32();
            message.unMonsterID = value;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarBattleReport created = new SanGuo.Protocol.NGReqGetStarBattleReport();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            value = reader.ReadUInt32();
            message.unType = value;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarBattleReport created = new SanGuo.Protocol.NGReqGetStarBattleReport();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            value = reader.ReadUInt32();
            message.uid = value;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarBattleReport created = new SanGuo.Protocol.NGReqGetStarBattleReport();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// Writes unLayer and unMonsterID as UInt32, then bufLen as UInt16, then the fightbuf
        /// bytes. bufLen is written exactly as it is set on the message; nothing here derives it
        /// from the length of fightbuf.
        /// </summary>
        private static void WriteNGReqGetStarCommitFight(SanGuo.Protocol.NGReqGetStarCommitFight message, ProtoWriter writer)
        {
            if ((message.GetType() != typeof(SanGuo.Protocol.NGReqGetStarCommitFight)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGReqGetStarCommitFight), message.GetType());
            }
            ProtoWriter.WriteUInt32(message.unLayer, writer);
            ProtoWriter.WriteUInt32(message.unMonsterID, writer);
            ProtoWriter.WriteUInt16(message.bufLen, writer);
            // A null fightbuf writes nothing after bufLen. A non-null array, even one of length
            // zero, goes through WriteBytes.
            byte[] fightBuffer = message.fightbuf;
            if ((fightBuffer == null))
            {
            }
            else
            {
                ProtoWriter.WriteBytes(fightBuffer, writer);
            }
        }
        
        /// <summary>
        /// Reads the three fixed-width fields into locals declared up front and stores each on the
        /// message straight after reading it. fightbuf is filled last, matching the writer's order.
        /// </summary>
        private static SanGuo.Protocol.NGReqGetStarCommitFight ReadNGReqGetStarCommitFight(SanGuo.Protocol.NGReqGetStarCommitFight message, ProtoReader reader)
        {
            uint layer;
            uint monsterId;
            ushort bufferLength;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarCommitFight created = new SanGuo.Protocol.NGReqGetStarCommitFight();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarCommitFight created = new SanGuo.Protocol.NGReqGetStarCommitFight();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            layer = reader.ReadUInt32();
            message.unLayer = layer;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarCommitFight created = new SanGuo.Protocol.NGReqGetStarCommitFight();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            monsterId = reader.ReadUInt32();
            message.unMonsterID = monsterId;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarCommitFight created = new SanGuo.Protocol.NGReqGetStarCommitFight();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // bufLen is stored as read and is not used to size or check fightbuf. The byte array
            // is obtained from AppendBytes independently of this value.
            bufferLength = reader.ReadUInt16();
            message.bufLen = bufferLength;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarCommitFight created = new SanGuo.Protocol.NGReqGetStarCommitFight();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // As in ReadNGReqFindLeague, the existing fightbuf is passed to AppendBytes and is
            // replaced only when the result is non-null.
            byte[] fightBuffer = ProtoReader.AppendBytes(message.fightbuf, reader);
            if ((fightBuffer != null))
            {
                message.fightbuf = fightBuffer;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarCommitFight created = new SanGuo.Protocol.NGReqGetStarCommitFight();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// Writes three UInt32 ids (unLayer, unMonsterID, unGiftID), then Form as a 16-bit count
        /// followed by one UInt32 per entry. For example, Form = [7, 9] produces the three ids,
        /// then 2, then 7, then 9.
        /// </summary>
        private static void WriteNGReqGetStarFight(SanGuo.Protocol.NGReqGetStarFight message, ProtoWriter writer)
        {
            if ((message.GetType() != typeof(SanGuo.Protocol.NGReqGetStarFight)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGReqGetStarFight), message.GetType());
            }
            ProtoWriter.WriteUInt32(message.unLayer, writer);
            ProtoWriter.WriteUInt32(message.unMonsterID, writer);
            ProtoWriter.WriteUInt32(message.unGiftID, writer);
            System.Collections.Generic.List<uint> form = message.Form;
            // When Form is null, neither the count nor any entries are written.
            if ((form == null))
            {
            }
            else
            {
                System.Collections.Generic.List<uint> items = form;
                int count = items.Count;
                // The cast to ushort keeps only the low 16 bits of Count, so the prefix equals the
                // list length for lists of up to 65535 entries.
                ProtoWriter.WriteUInt16(((ushort)(count)), writer);
                // Entries are written in list order. The reader rebuilds that order by appending
                // each value as it is read.
                foreach (uint item in items)
                {
                    ProtoWriter.WriteUInt32(item, writer);
                }
            }
        }
        
        /// <summary>
        /// Reads the three ids in writer order, then a UInt16 count and that many UInt32 entries,
        /// and returns the message.
        /// </summary>
        private static SanGuo.Protocol.NGReqGetStarFight ReadNGReqGetStarFight(SanGuo.Protocol.NGReqGetStarFight message, ProtoReader reader)
        {
            uint layer;
            uint monsterId;
            uint giftId;
            System.Collections.Generic.List<uint> form;
            ushort remaining;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarFight created = new SanGuo.Protocol.NGReqGetStarFight();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarFight created = new SanGuo.Protocol.NGReqGetStarFight();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            layer = reader.ReadUInt32();
            message.unLayer = layer;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarFight created = new SanGuo.Protocol.NGReqGetStarFight();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            monsterId = reader.ReadUInt32();
            message.unMonsterID = monsterId;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarFight created = new SanGuo.Protocol.NGReqGetStarFight();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            giftId = reader.ReadUInt32();
            message.unGiftID = giftId;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarFight created = new SanGuo.Protocol.NGReqGetStarFight();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            form = message.Form;
            // Form is get-only and initialised, so it is never null; the fallback list below is
            // not attached to the message.
            if ((form == null))
            {
                System.Collections.Generic.List<uint> newForm = new System.Collections.Generic.List<uint>();
                form = newForm;
            }
            // remaining starts at the count prefix and drops by one per entry. With a prefix of 3
            // the loop reads three UInt32 values and stops at 0, and a prefix of 0 reads no
            // entries at all.
            remaining = reader.ReadUInt16();
            while ((remaining > 0))
            {
                uint item = reader.ReadUInt32();
                // Entries are added to the list already on the message rather than to an emptied
                // one. Reading into a message whose Form already holds [1] with incoming [7, 9]
                // therefore leaves [1, 7, 9].
                form.Add(item);
                remaining = ((ushort)((remaining - 1)));
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarFight created = new SanGuo.Protocol.NGReqGetStarFight();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// Writes unLayer as one UInt32, the same single-field layout as NGReqGetStarGift.
        /// </summary>
        private static void WriteNGReqGetStarFightLog(SanGuo.Protocol.NGReqGetStarFightLog message, ProtoWriter writer)
        {
            if ((message.GetType() != typeof(SanGuo.Protocol.NGReqGetStarFightLog)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGReqGetStarFightLog), message.GetType());
            }
            ProtoWriter.WriteUInt32(message.unLayer, writer);
        }
        
        /// <summary>
        /// Overwrites unLayer from the next UInt32 and returns the message.
        /// </summary>
        private static SanGuo.Protocol.NGReqGetStarFightLog ReadNGReqGetStarFightLog(SanGuo.Protocol.NGReqGetStarFightLog message, ProtoReader reader)
        {
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarFightLog created = new SanGuo.Protocol.NGReqGetStarFightLog();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarFightLog created = new SanGuo.Protocol.NGReqGetStarFightLog();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uint value = reader.ReadUInt32();
            message.unLayer = value;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarFightLog created = new SanGuo.Protocol.NGReqGetStarFightLog();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// Writes unLayer as one UInt32. The stream bytes alone do not tell this message apart from
        /// NGReqGetStarFightLog, so the caller has to know which Read method to use.
        /// </summary>
        private static void WriteNGReqGetStarGift(SanGuo.Protocol.NGReqGetStarGift message, ProtoWriter writer)
        {
            if ((message.GetType() != typeof(SanGuo.Protocol.NGReqGetStarGift)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGReqGetStarGift), message.GetType());
            }
            ProtoWriter.WriteUInt32(message.unLayer, writer);
        }
        
        /// <summary>
        /// Reads unLayer back as a UInt32 and returns the message, creating one when given null.
        /// </summary>
        private static SanGuo.Protocol.NGReqGetStarGift ReadNGReqGetStarGift(SanGuo.Protocol.NGReqGetStarGift message, ProtoReader reader)
        {
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarGift created = new SanGuo.Protocol.NGReqGetStarGift();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarGift created = new SanGuo.Protocol.NGReqGetStarGift();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uint value = reader.ReadUInt32();
            message.unLayer = value;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarGift created = new SanGuo.Protocol.NGReqGetStarGift();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// Writes pageindex as one UInt32, the same layout as NGReqFigthSpotLog.
        /// </summary>
        private static void WriteNGReqGetStarRank(SanGuo.Protocol.NGReqGetStarRank message, ProtoWriter writer)
        {
            if ((message.GetType() != typeof(SanGuo.Protocol.NGReqGetStarRank)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGReqGetStarRank), message.GetType());
            }
            ProtoWriter.WriteUInt32(message.pageindex, writer);
        }
        
        /// <summary>
        /// Sets pageindex from the next UInt32 and returns the message.
        /// </summary>
        private static SanGuo.Protocol.NGReqGetStarRank ReadNGReqGetStarRank(SanGuo.Protocol.NGReqGetStarRank message, ProtoReader reader)
        {
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarRank created = new SanGuo.Protocol.NGReqGetStarRank();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarRank created = new SanGuo.Protocol.NGReqGetStarRank();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uint value = reader.ReadUInt32();
            message.pageindex = value;
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarRank created = new SanGuo.Protocol.NGReqGetStarRank();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// NGReqGetStarReset is written as nothing beyond the exact-type check.
        /// </summary>
        private static void WriteNGReqGetStarReset(SanGuo.Protocol.NGReqGetStarReset message, ProtoWriter writer)
        {
            if ((message.GetType() != typeof(SanGuo.Protocol.NGReqGetStarReset)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGReqGetStarReset), message.GetType());
            }
        }
        
        /// <summary>
        /// Reads no fields and returns the supplied message, or a new registered one when message
        /// is null.
        /// </summary>
        private static SanGuo.Protocol.NGReqGetStarReset ReadNGReqGetStarReset(SanGuo.Protocol.NGReqGetStarReset message, ProtoReader reader)
        {
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarReset created = new SanGuo.Protocol.NGReqGetStarReset();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarReset created = new SanGuo.Protocol.NGReqGetStarReset();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// NGReqGetStarSweet has no fields, so the writer only checks the runtime type.
        /// </summary>
        private static void WriteNGReqGetStarSweet(SanGuo.Protocol.NGReqGetStarSweet message, ProtoWriter writer)
        {
            if ((message.GetType() != typeof(SanGuo.Protocol.NGReqGetStarSweet)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGReqGetStarSweet), message.GetType());
            }
        }
        
        /// <summary>
        /// Reads nothing and hands back the given or newly created message.
        /// </summary>
        private static SanGuo.Protocol.NGReqGetStarSweet ReadNGReqGetStarSweet(SanGuo.Protocol.NGReqGetStarSweet message, ProtoReader reader)
        {
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarSweet created = new SanGuo.Protocol.NGReqGetStarSweet();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetStarSweet created = new SanGuo.Protocol.NGReqGetStarSweet();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// NGReqGetTrialsCampHostoryList carries no fields and writes nothing after the type check.
        /// </summary>
        private static void WriteNGReqGetTrialsCampHostoryList(SanGuo.Protocol.NGReqGetTrialsCampHostoryList message, ProtoWriter writer)
        {
            if ((message.GetType() != typeof(SanGuo.Protocol.NGReqGetTrialsCampHostoryList)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGReqGetTrialsCampHostoryList), message.GetType());
            }
        }
        
        /// <summary>
        /// Consumes nothing from the reader and returns the given message, or a new one registered
        /// through NoteObject.
        /// </summary>
        private static SanGuo.Protocol.NGReqGetTrialsCampHostoryList ReadNGReqGetTrialsCampHostoryList(SanGuo.Protocol.NGReqGetTrialsCampHostoryList message, ProtoReader reader)
        {
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetTrialsCampHostoryList created = new SanGuo.Protocol.NGReqGetTrialsCampHostoryList();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetTrialsCampHostoryList created = new SanGuo.Protocol.NGReqGetTrialsCampHostoryList();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// NGReqGetVipDayGift has no fields, so only the exact-type check runs here.
        /// </summary>
        private static void WriteNGReqGetVipDayGift(SanGuo.Protocol.NGReqGetVipDayGift message, ProtoWriter writer)
        {
            if ((message.GetType() != typeof(SanGuo.Protocol.NGReqGetVipDayGift)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGReqGetVipDayGift), message.GetType());
            }
        }
        
        /// <summary>
        /// Reads nothing and returns either the caller's message or a newly created one registered
        /// with the reader.
        /// </summary>
        private static SanGuo.Protocol.NGReqGetVipDayGift ReadNGReqGetVipDayGift(SanGuo.Protocol.NGReqGetVipDayGift message, ProtoReader reader)
        {
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetVipDayGift created = new SanGuo.Protocol.NGReqGetVipDayGift();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((message == null))
            {
                SanGuo.Protocol.NGReqGetVipDayGift created = new SanGuo.Protocol.NGReqGetVipDayGift();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
    }
}
