/*
 * Serializes and deserializes a set of protocol message and record types as flat sequences of
 * typed fields. Most types have a Write method that emits fields in a fixed order, paired with a
 * Read method that consumes them in that same order, with no tags between fields. Nested lists are
 * written as a UInt16 element count followed by each element through that element type's own Write
 * method. They are read back by taking the count and calling the element's Read with a null
 * target. Write methods accept only the exact declared type and call ThrowUnexpectedSubtype
 * otherwise; Read methods fill a supplied instance or create and note a new one.
 */
namespace SanGuo.Protocol
{
    using System;
    using System.Collections.Generic;
    using OneBuf;
    using OneBuf.Meta;

    public sealed partial class ProtocolSerializer : TypeModel
    {
        /// <summary>
        /// Writes hero, then the quench list as a UInt16 count followed by each element via
        /// WriteEquipQuenchesData; the whole list step is skipped when quencheDatas is null, so no
        /// count is emitted in that case.
        /// </summary>
        private static void WriteHeroQuenchesData(HeroQuenchesData obj, ProtoWriter dest)
        {
            // Compares the runtime type exactly, so a subclass instance is rejected rather than
            // written with the base layout; a null obj throws NullReferenceException at GetType
            // before this check can run.
            if (obj.GetType() != typeof(HeroQuenchesData))
            {
                ThrowUnexpectedSubtype(typeof(HeroQuenchesData), obj.GetType());
            }
            ProtoWriter.WriteUInt32(obj.hero, dest);
            List<EquipQuenchesData> quencheDatas = obj.quencheDatas;
            if (quencheDatas != null)
            {
                // The count precedes the elements so the reader knows how many element records
                // follow; Count is narrowed to ushort to match the 16-bit ReadUInt16 on the read
                // side.
                ProtoWriter.WriteUInt16((ushort)quencheDatas.Count, dest);
                // Elements are written in list order and the reader adds them in that same order,
                // so each element keeps its position.
                foreach (EquipQuenchesData item in quencheDatas)
                {
                    WriteEquipQuenchesData(item, dest);
                }
            }
        }

        /// <summary>
        /// Reads fields in the order WriteHeroQuenchesData wrote them; a caller may pass an
        /// existing instance to be overwritten in place, or null to have one created.
        /// </summary>
        private static HeroQuenchesData ReadHeroQuenchesData(HeroQuenchesData obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new HeroQuenchesData();
                // Only instances created here are passed to NoteObject, and this happens before
                // any field is read, so the object is handed to the reader before its nested
                // elements are read.
                ProtoReader.NoteObject(obj, source);
            }
            obj.hero = source.ReadUInt32();
            List<EquipQuenchesData> quencheDatas = obj.quencheDatas;
            if (quencheDatas == null)
            {
                quencheDatas = new List<EquipQuenchesData>();
            }
            // For a count of 3 the loop calls ReadEquipQuenchesData three times, each with null so
            // every element is a fresh instance; a count of 0 reads nothing further.
            ushort count = source.ReadUInt16();
            while (count != 0)
            {
                quencheDatas.Add(ReadEquipQuenchesData(null, source));
                count--;
            }
            return obj;
        }

        /// <summary>
        /// Writes five fields with no count or presence marker, so ReadHeroShowInfo must read tid,
        /// grade, level, star and dwFashionId in exactly this order and width.
        /// </summary>
        private static void WriteHeroShowInfo(HeroShowInfo obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(HeroShowInfo))
            {
                ThrowUnexpectedSubtype(typeof(HeroShowInfo), obj.GetType());
            }
            ProtoWriter.WriteUInt32(obj.tid, dest);
            ProtoWriter.WriteUInt16(obj.grade, dest);
            ProtoWriter.WriteUInt16(obj.level, dest);
            ProtoWriter.WriteByte(obj.star, dest);
            ProtoWriter.WriteUInt32(obj.dwFashionId, dest);
        }

        /// <summary>
        /// Mirrors WriteHeroShowInfo field by field; changing the type or position of any one field
        /// on either side shifts every later field.
        /// </summary>
        private static HeroShowInfo ReadHeroShowInfo(HeroShowInfo obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new HeroShowInfo();
                ProtoReader.NoteObject(obj, source);
            }
            obj.tid = source.ReadUInt32();
            obj.grade = source.ReadUInt16();
            obj.level = source.ReadUInt16();
            obj.star = source.ReadByte();
            obj.dwFashionId = source.ReadUInt32();
            return obj;
        }

        /// <summary>
        /// IDCCampRes, IdCount and MemberCount share the same layout of two UInt32 values, id then
        /// count, and these methods write no type marker, so the reader must know from context
        /// which type to expect.
        /// </summary>
        private static void WriteIDCCampRes(IDCCampRes obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(IDCCampRes))
            {
                ThrowUnexpectedSubtype(typeof(IDCCampRes), obj.GetType());
            }
            ProtoWriter.WriteUInt32(obj.id, dest);
            ProtoWriter.WriteUInt32(obj.count, dest);
        }

        /// <summary>
        /// Returns the same instance it was given when obj is non-null, overwriting id and count in
        /// place.
        /// </summary>
        private static IDCCampRes ReadIDCCampRes(IDCCampRes obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new IDCCampRes();
                ProtoReader.NoteObject(obj, source);
            }
            obj.id = source.ReadUInt32();
            obj.count = source.ReadUInt32();
            return obj;
        }

        /// <summary>
        /// Same layout as WriteIDCCampRes; only the accepted runtime type differs.
        /// </summary>
        private static void WriteIdCount(IdCount obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(IdCount))
            {
                ThrowUnexpectedSubtype(typeof(IdCount), obj.GetType());
            }
            ProtoWriter.WriteUInt32(obj.id, dest);
            ProtoWriter.WriteUInt32(obj.count, dest);
        }

        private static IdCount ReadIdCount(IdCount obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new IdCount();
                ProtoReader.NoteObject(obj, source);
            }
            obj.id = source.ReadUInt32();
            obj.count = source.ReadUInt32();
            return obj;
        }

        /// <summary>
        /// The read side takes a UInt16 and then a single byte; changing either width or order
        /// would misalign every following record when levelgift entries sit in a list.
        /// </summary>
        private static void Writelevelgift(levelgift obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(levelgift))
            {
                ThrowUnexpectedSubtype(typeof(levelgift), obj.GetType());
            }
            ProtoWriter.WriteUInt16(obj.level, dest);
            ProtoWriter.WriteByte(obj.status, dest);
        }

        private static levelgift Readlevelgift(levelgift obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new levelgift();
                ProtoReader.NoteObject(obj, source);
            }
            obj.level = source.ReadUInt16();
            obj.status = source.ReadByte();
            return obj;
        }

        /// <summary>
        /// LFAckBuyAlive carries one byte, and LFReqBuyAlive carries that same leading byte plus
        /// byUseItem, so the request layout is the acknowledgement layout with one trailing byte.
        /// </summary>
        private static void WriteLFAckBuyAlive(LFAckBuyAlive obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(LFAckBuyAlive))
            {
                ThrowUnexpectedSubtype(typeof(LFAckBuyAlive), obj.GetType());
            }
            ProtoWriter.WriteByte(obj.byCityId, dest);
        }

        private static LFAckBuyAlive ReadLFAckBuyAlive(LFAckBuyAlive obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new LFAckBuyAlive();
                ProtoReader.NoteObject(obj, source);
            }
            obj.byCityId = source.ReadByte();
            return obj;
        }

        private static void WriteLFReqBuyAlive(LFReqBuyAlive obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(LFReqBuyAlive))
            {
                ThrowUnexpectedSubtype(typeof(LFReqBuyAlive), obj.GetType());
            }
            ProtoWriter.WriteByte(obj.byCityId, dest);
            ProtoWriter.WriteByte(obj.byUseItem, dest);
        }

        private static LFReqBuyAlive ReadLFReqBuyAlive(LFReqBuyAlive obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new LFReqBuyAlive();
                ProtoReader.NoteObject(obj, source);
            }
            obj.byCityId = source.ReadByte();
            obj.byUseItem = source.ReadByte();
            return obj;
        }

        /// <summary>
        /// Same id/count layout as IdCount and IDCCampRes, accepting only MemberCount instances.
        /// </summary>
        private static void WriteMemberCount(MemberCount obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(MemberCount))
            {
                ThrowUnexpectedSubtype(typeof(MemberCount), obj.GetType());
            }
            ProtoWriter.WriteUInt32(obj.id, dest);
            ProtoWriter.WriteUInt32(obj.count, dest);
        }

        private static MemberCount ReadMemberCount(MemberCount obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new MemberCount();
                ProtoReader.NoteObject(obj, source);
            }
            obj.id = source.ReadUInt32();
            obj.count = source.ReadUInt32();
            return obj;
        }

        /// <summary>
        /// Writes a header of seven fields: two UInt32, two UInt16, then three UInt32. The values
        /// are emitted as stored on obj, and nothing in this method computes uMsgSize or uMsgMagic.
        /// </summary>
        private static void WriteMSGHead(MSGHead obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(MSGHead))
            {
                ThrowUnexpectedSubtype(typeof(MSGHead), obj.GetType());
            }
            ProtoWriter.WriteUInt32(obj.uMsgSize, dest);
            ProtoWriter.WriteUInt32(obj.uMsgMagic, dest);
            ProtoWriter.WriteUInt16(obj.uMsgType, dest);
            ProtoWriter.WriteUInt16(obj.uMsgCmd, dest);
            ProtoWriter.WriteUInt32(obj.uMsgErrno, dest);
            ProtoWriter.WriteUInt32(obj.uMsgParams1, dest);
            ProtoWriter.WriteUInt32(obj.uMsgParams2, dest);
        }

        /// <summary>
        /// Copies each header value into the object as received, in the order WriteMSGHead emitted
        /// them.
        /// </summary>
        private static MSGHead ReadMSGHead(MSGHead obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new MSGHead();
                ProtoReader.NoteObject(obj, source);
            }
            obj.uMsgSize = source.ReadUInt32();
            obj.uMsgMagic = source.ReadUInt32();
            obj.uMsgType = source.ReadUInt16();
            obj.uMsgCmd = source.ReadUInt16();
            obj.uMsgErrno = source.ReadUInt32();
            obj.uMsgParams1 = source.ReadUInt32();
            obj.uMsgParams2 = source.ReadUInt32();
            return obj;
        }

        private static void WriteNGAckAcitivityBattleGround(NGAckAcitivityBattleGround obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(NGAckAcitivityBattleGround))
            {
                ThrowUnexpectedSubtype(typeof(NGAckAcitivityBattleGround), obj.GetType());
            }
            ProtoWriter.WriteUInt32(obj.unActID, dest);
            ProtoWriter.WriteUInt32(obj.unFightID, dest);
            // The battle buffer is optional on write: a null array contributes nothing, while a
            // non-null one, even of length zero, is passed to WriteBytes.
            byte[] battleBuf = obj.cBattleBuf;
            if (battleBuf != null)
            {
                ProtoWriter.WriteBytes(battleBuf, dest);
            }
        }

        /// <summary>
        /// Reads the two UInt32 ids first, then the buffer, matching the write order.
        /// </summary>
        private static NGAckAcitivityBattleGround ReadNGAckAcitivityBattleGround(NGAckAcitivityBattleGround obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new NGAckAcitivityBattleGround();
                ProtoReader.NoteObject(obj, source);
            }
            obj.unActID = source.ReadUInt32();
            obj.unFightID = source.ReadUInt32();
            // Passes the current cBattleBuf to AppendBytes along with the reader and stores the
            // result only when it is non-null; a null result leaves whatever array obj already
            // held.
            byte[] battleBuf = ProtoReader.AppendBytes(obj.cBattleBuf, source);
            if (battleBuf != null)
            {
                obj.cBattleBuf = battleBuf;
            }
            return obj;
        }

        /// <summary>
        /// Carries the same two leading UInt32 ids as NGAckAcitivityBattleGround but no buffer.
        /// </summary>
        private static void WriteNGAckAcitivityBattleSubmit(NGAckAcitivityBattleSubmit obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(NGAckAcitivityBattleSubmit))
            {
                ThrowUnexpectedSubtype(typeof(NGAckAcitivityBattleSubmit), obj.GetType());
            }
            ProtoWriter.WriteUInt32(obj.unActID, dest);
            ProtoWriter.WriteUInt32(obj.unFightID, dest);
        }

        private static NGAckAcitivityBattleSubmit ReadNGAckAcitivityBattleSubmit(NGAckAcitivityBattleSubmit obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new NGAckAcitivityBattleSubmit();
                ProtoReader.NoteObject(obj, source);
            }
            obj.unActID = source.ReadUInt32();
            obj.unFightID = source.ReadUInt32();
            return obj;
        }

        /// <summary>
        /// Writes amount, then two independent lists, each as its own UInt16 count followed by its
        /// elements; a null list contributes no count.
        /// </summary>
        private static void WriteNGAckActAccCharge(NGAckActAccCharge obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(NGAckActAccCharge))
            {
                ThrowUnexpectedSubtype(typeof(NGAckActAccCharge), obj.GetType());
            }
            ProtoWriter.WriteUInt32(obj.amount, dest);
            List<AccGift> gifts = obj.gifts;
            if (gifts != null)
            {
                ProtoWriter.WriteUInt16((ushort)gifts.Count, dest);
                foreach (AccGift item in gifts)
                {
                    WriteAccGift(item, dest);
                }
            }
            List<PaySum> rewards = obj.rewards;
            if (rewards != null)
            {
                ProtoWriter.WriteUInt16((ushort)rewards.Count, dest);
                foreach (PaySum item in rewards)
                {
                    WritePaySum(item, dest);
                }
            }
        }

        /// <summary>
        /// For a gift count of 2 and a reward count of 1, this consumes amount, a count, two
        /// AccGift records, another count and one PaySum record, in that order.
        /// </summary>
        private static NGAckActAccCharge ReadNGAckActAccCharge(NGAckActAccCharge obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new NGAckActAccCharge();
                ProtoReader.NoteObject(obj, source);
            }
            obj.amount = source.ReadUInt32();
            List<AccGift> gifts = obj.gifts;
            if (gifts == null)
            {
                gifts = new List<AccGift>();
            }
            ushort count = source.ReadUInt16();
            while (count != 0)
            {
                gifts.Add(ReadAccGift(null, source));
                count--;
            }
            List<PaySum> rewards = obj.rewards;
            if (rewards == null)
            {
                rewards = new List<PaySum>();
            }
            // The single count variable is reused: it is exactly zero after the gifts loop and is
            // overwritten here before the rewards loop starts.
            count = source.ReadUInt16();
            while (count != 0)
            {
                rewards.Add(ReadPaySum(null, source));
                count--;
            }
            return obj;
        }

        /// <summary>
        /// The message body is only the item list; when itemList is null, nothing is emitted beyond
        /// the type check.
        /// </summary>
        private static void WriteNGAckActCode(NGAckActCode obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(NGAckActCode))
            {
                ThrowUnexpectedSubtype(typeof(NGAckActCode), obj.GetType());
            }
            List<NGTCodeBackItem> itemList = obj.itemList;
            if (itemList != null)
            {
                ProtoWriter.WriteUInt16((ushort)itemList.Count, dest);
                foreach (NGTCodeBackItem item in itemList)
                {
                    WriteNGTCodeBackItem(item, dest);
                }
            }
        }

        /// <summary>
        /// Each of the counted elements is read with a null target, so every entry is created fresh
        /// rather than reused.
        /// </summary>
        private static NGAckActCode ReadNGAckActCode(NGAckActCode obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new NGAckActCode();
                ProtoReader.NoteObject(obj, source);
            }
            List<NGTCodeBackItem> itemList = obj.itemList;
            if (itemList == null)
            {
                itemList = new List<NGTCodeBackItem>();
            }
            ushort count = source.ReadUInt16();
            while (count != 0)
            {
                itemList.Add(ReadNGTCodeBackItem(null, source));
                count--;
            }
            return obj;
        }

        /// <summary>
        /// Carries no fields: the write only enforces the exact type and emits no data, and the
        /// read only produces an instance.
        /// </summary>
        private static void WriteNGAckActGetGift(NGAckActGetGift obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(NGAckActGetGift))
            {
                ThrowUnexpectedSubtype(typeof(NGAckActGetGift), obj.GetType());
            }
        }

        private static NGAckActGetGift ReadNGAckActGetGift(NGAckActGetGift obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new NGAckActGetGift();
                ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }

        /// <summary>
        /// Another field-less message; its read and write do nothing beyond the type check and
        /// instance creation.
        /// </summary>
        private static void WriteNGAckActGetLevelGift(NGAckActGetLevelGift obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(NGAckActGetLevelGift))
            {
                ThrowUnexpectedSubtype(typeof(NGAckActGetLevelGift), obj.GetType());
            }
        }

        private static NGAckActGetLevelGift ReadNGAckActGetLevelGift(NGAckActGetLevelGift obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new NGAckActGetLevelGift();
                ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }

        /// <summary>
        /// Writes one byte, then five UInt32 values, then the sign list; the reader takes the byte
        /// first, so type must stay the leading field.
        /// </summary>
        private static void WriteNGAckActGiftRecord(NGAckActGiftRecord obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(NGAckActGiftRecord))
            {
                ThrowUnexpectedSubtype(typeof(NGAckActGiftRecord), obj.GetType());
            }
            ProtoWriter.WriteByte(obj.type, dest);
            ProtoWriter.WriteUInt32(obj.sign_times, dest);
            ProtoWriter.WriteUInt32(obj.Mon, dest);
            ProtoWriter.WriteUInt32(obj.Day, dest);
            ProtoWriter.WriteUInt32(obj.Days, dest);
            ProtoWriter.WriteUInt32(obj.qian, dest);
            List<TRewardRecord> sign = obj.sign;
            if (sign != null)
            {
                ProtoWriter.WriteUInt16((ushort)sign.Count, dest);
                foreach (TRewardRecord item in sign)
                {
                    WriteTRewardRecord(item, dest);
                }
            }
        }

        private static NGAckActGiftRecord ReadNGAckActGiftRecord(NGAckActGiftRecord obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new NGAckActGiftRecord();
                ProtoReader.NoteObject(obj, source);
            }
            obj.type = source.ReadByte();
            obj.sign_times = source.ReadUInt32();
            obj.Mon = source.ReadUInt32();
            obj.Day = source.ReadUInt32();
            obj.Days = source.ReadUInt32();
            obj.qian = source.ReadUInt32();
            List<TRewardRecord> sign = obj.sign;
            if (sign == null)
            {
                sign = new List<TRewardRecord>();
            }
            // This count comes after the five UInt32 fields. Each loop pass calls
            // ReadTRewardRecord with null, so every record is freshly created.
            ushort count = source.ReadUInt16();
            while (count != 0)
            {
                sign.Add(ReadTRewardRecord(null, source));
                count--;
            }
            return obj;
        }

        /// <summary>
        /// Writes five UInt32 fields in a fixed order, then the rewards list as a UInt16 count
        /// followed by each element through WriteNGTActiveRecruitReward.
        /// </summary>
        private static void WriteNGAckActiveRecruitInfo(NGAckActiveRecruitInfo obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(NGAckActiveRecruitInfo))
            {
                ThrowUnexpectedSubtype(typeof(NGAckActiveRecruitInfo), obj.GetType());
            }
            ProtoWriter.WriteUInt32(obj.heroType, dest);
            ProtoWriter.WriteUInt32(obj.event_hero_id, dest);
            ProtoWriter.WriteUInt32(obj.purple_times, dest);
            ProtoWriter.WriteUInt32(obj.count, dest);
            ProtoWriter.WriteUInt32(obj.times, dest);
            // When rewards is null, neither a count nor any elements are written, so the encoded
            // message ends after times.
            List<NGTActiveRecruitReward> rewards = obj.rewards;
            if (rewards != null)
            {
                ProtoWriter.WriteUInt16((ushort)rewards.Count, dest);
                foreach (NGTActiveRecruitReward item in rewards)
                {
                    WriteNGTActiveRecruitReward(item, dest);
                }
            }
        }
    }
}
