/*
 * Encodes and decodes a group of acknowledgement message types for a binary protocol, pairing a
 * Write method that emits each field through ProtoWriter with a Read method that pulls the same
 * fields back through ProtoReader. No field tags are written, so a message is a bare sequence of
 * values and each Read must consume fields in exactly the order and width its Write produced them.
 * Lists travel as a UInt16 element count followed by the elements, and nested element types are
 * handed to their own Write and Read helpers on the same writer or reader. Read methods accept an
 * existing instance to fill, or null, in which case they create one and pass it to
 * ProtoReader.NoteObject before reading any field.
 */
namespace SanGuo.Protocol
{

    using System;
    using System.Collections.Generic;
    using SanGuo.Protocol;
    using OneBuf;
    using OneBuf.Meta;


    public sealed partial class ProtocolSerializer : TypeModel
    {

        #region Read/Write Methods

        /// <summary>
        /// Decodes a message whose only content is a counted list of UInt64 values: a UInt16 count,
        /// then that many ReadUInt64 calls. With a count of 3 the loop runs three times and three
        /// ids are added; a count of 0 reads nothing past the count.
        /// </summary>
        static NGAckDelEquipOneOrMore ReadNGAckDelEquipOneOrMore(NGAckDelEquipOneOrMore value, ProtoReader reader)
        {
            // A caller may pass an instance to decode into; only when it passes null is a new
            // message created and registered with the reader through NoteObject, and that happens
            // before any field is consumed.
            if (value == null)
            {
                NGAckDelEquipOneOrMore NGAckDelEquipOneOrMoreTmp1 = new NGAckDelEquipOneOrMore();
                ProtoReader.NoteObject(NGAckDelEquipOneOrMoreTmp1,reader);
                value = NGAckDelEquipOneOrMoreTmp1;
            }
            if (value == null)
            {
                NGAckDelEquipOneOrMore NGAckDelEquipOneOrMoreTmp2 = new NGAckDelEquipOneOrMore();
                ProtoReader.NoteObject(NGAckDelEquipOneOrMoreTmp2,reader);
                value = NGAckDelEquipOneOrMoreTmp2;
            }
            
            // The list already held by the field is used as is, so when it is non-null the decoded
            // ids are appended after any entries it already contains rather than replacing them.
            List<UInt64> Tuint64Tmp = value.vecDelEquipList;
            if (Tuint64Tmp == null)
            {
                Tuint64Tmp = new List<UInt64>();
            }
            
            // The count is a UInt16, so at most 65535 elements can follow; the loop counts it down
            // to zero with one ReadUInt64 per step, which leaves the reader positioned just after
            // the last id.
            UInt16 rtag = reader.ReadUInt16();
            while ( rtag != 0 )
            {            
                
                Tuint64Tmp.Add(reader.ReadUInt64());

                rtag-=1;
            }


            if (value == null)
            {
                NGAckDelEquipOneOrMore NGAckDelEquipOneOrMoreTmp3 = new NGAckDelEquipOneOrMore();
                ProtoReader.NoteObject(NGAckDelEquipOneOrMoreTmp3,reader);
                value = NGAckDelEquipOneOrMoreTmp3;
            }
            
            // When the caller passed a non-null instance, that same instance comes back, since
            // value is only reassigned when it is null.
            return value;
        }

        /// <summary>
        /// Writes the four scalar fields in the fixed order fid, fpos, tid, tpos, alternating
        /// UInt64 and UInt16; ReadNGAckEnterCamp reads them back in the same order, so reordering
        /// or retyping any line here needs the same change there.
        /// </summary>
        static void WriteNGAckEnterCamp(NGAckEnterCamp value, ProtoWriter writer)
        {
            // Rejects any instance whose runtime type is not exactly NGAckEnterCamp, as the layout
            // below covers only the fields written here; value must be non-null, or the GetType
            // call throws NullReferenceException before the check.
            if (value.GetType() != typeof(NGAckEnterCamp))
                TypeModel.ThrowUnexpectedSubtype(typeof(NGAckEnterCamp), value.GetType());

            {        
            ProtoWriter.WriteUInt64(value.fid, writer);

            }

            {        
            // fpos goes out as a UInt16, so its reader counterpart must use ReadUInt16; reading it
            // as a wider type would shift tid and tpos.
            ProtoWriter.WriteUInt16(value.fpos, writer);

            }

            {        
            ProtoWriter.WriteUInt64(value.tid, writer);

            }

            {        
            ProtoWriter.WriteUInt16(value.tpos, writer);

            }

        }

        /// <summary>
        /// Fills fid, fpos, tid and tpos in the order WriteNGAckEnterCamp emitted them, each with
        /// the read method matching its written width: UInt64 for fid and tid, UInt16 for fpos and
        /// tpos.
        /// </summary>
        static NGAckEnterCamp ReadNGAckEnterCamp(NGAckEnterCamp value, ProtoReader reader)
        {
            if (value == null)
            {
                NGAckEnterCamp NGAckEnterCampTmp1 = new NGAckEnterCamp();
                ProtoReader.NoteObject(NGAckEnterCampTmp1,reader);
                value = NGAckEnterCampTmp1;
            }
            if (value == null)
            {
                NGAckEnterCamp NGAckEnterCampTmp2 = new NGAckEnterCamp();
                ProtoReader.NoteObject(NGAckEnterCampTmp2,reader);
                value = NGAckEnterCampTmp2;
            }
            
            // Assigns straight onto the message, overwriting whatever a caller-supplied instance
            // held for this field.
            value.fid = reader.ReadUInt64();
            

            if (value == null)
            {
                NGAckEnterCamp NGAckEnterCampTmp3 = new NGAckEnterCamp();
                ProtoReader.NoteObject(NGAckEnterCampTmp3,reader);
                value = NGAckEnterCampTmp3;
            }
            
            
            value.fpos = reader.ReadUInt16();
            

            if (value == null)
            {
                NGAckEnterCamp NGAckEnterCampTmp4 = new NGAckEnterCamp();
                ProtoReader.NoteObject(NGAckEnterCampTmp4,reader);
                value = NGAckEnterCampTmp4;
            }
            
            
            value.tid = reader.ReadUInt64();
            

            if (value == null)
            {
                NGAckEnterCamp NGAckEnterCampTmp5 = new NGAckEnterCamp();
                ProtoReader.NoteObject(NGAckEnterCampTmp5,reader);
                value = NGAckEnterCampTmp5;
            }
            
            
            value.tpos = reader.ReadUInt16();
            

            if (value == null)
            {
                NGAckEnterCamp NGAckEnterCampTmp6 = new NGAckEnterCamp();
                ProtoReader.NoteObject(NGAckEnterCampTmp6,reader);
                value = NGAckEnterCampTmp6;
            }
            
            return value;
        }

        /// <summary>
        /// Writes qwEquipId as a UInt64 and then the vecPropVal list as a UInt16 count followed by
        /// each AutoWashValInfo through WriteAutoWashValInfo, so every element's own fields sit
        /// between this count and whatever the writer receives next.
        /// </summary>
        static void WriteNGAckEquipAutoWash(NGAckEquipAutoWash value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(NGAckEquipAutoWash))
                TypeModel.ThrowUnexpectedSubtype(typeof(NGAckEquipAutoWash), value.GetType());

            {        
            ProtoWriter.WriteUInt64(value.qwEquipId, writer);

            }

            {        
            List<AutoWashValInfo> Tautowashvalinfo2 = value.vecPropVal;
            // A null vecPropVal makes the method return before any count is written, so only
            // qwEquipId reaches the writer; an empty list instead writes a count of 0 and no
            // elements.
            if ( Tautowashvalinfo2 == null )  return;            List<AutoWashValInfo> Taux = Tautowashvalinfo2;
            int Tauxlength = Taux.Count;

            // Count is an int cast to UInt16, and the reader takes it back as a 16-bit count, so
            // lists are expected to hold at most 65535 elements for both sides to agree.
            ProtoWriter.WriteUInt16((UInt16)Tauxlength,writer);
            
            foreach( AutoWashValInfo Tx in Taux )
            {
                // Elements are written in list order, and ReadNGAckEquipAutoWash adds them in that
                // same order.
                WriteAutoWashValInfo(Tx, writer);
            }
            }

        }

        /// <summary>
        /// Reads qwEquipId, then a UInt16 count and that many AutoWashValInfo records, each decoded
        /// by ReadAutoWashValInfo into a new instance because null is passed as its target.
        /// </summary>
        static NGAckEquipAutoWash ReadNGAckEquipAutoWash(NGAckEquipAutoWash value, ProtoReader reader)
        {
            if (value == null)
            {
                NGAckEquipAutoWash NGAckEquipAutoWashTmp1 = new NGAckEquipAutoWash();
                ProtoReader.NoteObject(NGAckEquipAutoWashTmp1,reader);
                value = NGAckEquipAutoWashTmp1;
            }
            if (value == null)
            {
                NGAckEquipAutoWash NGAckEquipAutoWashTmp2 = new NGAckEquipAutoWash();
                ProtoReader.NoteObject(NGAckEquipAutoWashTmp2,reader);
                value = NGAckEquipAutoWashTmp2;
            }
            
            value.qwEquipId = reader.ReadUInt64();
            

            if (value == null)
            {
                NGAckEquipAutoWash NGAckEquipAutoWashTmp3 = new NGAckEquipAutoWash();
                ProtoReader.NoteObject(NGAckEquipAutoWashTmp3,reader);
                value = NGAckEquipAutoWashTmp3;
            }
            
            List<AutoWashValInfo> Tautowashvalinfo2 = value.vecPropVal;
            if (Tautowashvalinfo2 == null)
            {
                Tautowashvalinfo2 = new List<AutoWashValInfo>();
            }
            
            // Example: a count of 2 makes the loop call ReadAutoWashValInfo twice as rtag goes 2,
            // 1, 0, after which the reader stands just past the second record.
            UInt16 rtag = reader.ReadUInt16();
            while ( rtag != 0 )
            {            
                
                Tautowashvalinfo2.Add(ReadAutoWashValInfo(null,reader));

                rtag-=1;
            }


            if (value == null)
            {
                NGAckEquipAutoWash NGAckEquipAutoWashTmp4 = new NGAckEquipAutoWash();
                ProtoReader.NoteObject(NGAckEquipAutoWashTmp4,reader);
                value = NGAckEquipAutoWashTmp4;
            }
            
            return value;
        }

        /// <summary>
        /// Writes indexID as a UInt32 and then awardItems as a counted list of IdCount records; the
        /// layout of each record is up to WriteIdCount, and this method only puts the count in
        /// front.
        /// </summary>
        static void WriteNGAckEquipAward(NGAckEquipAward value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(NGAckEquipAward))
                TypeModel.ThrowUnexpectedSubtype(typeof(NGAckEquipAward), value.GetType());

            {        
            ProtoWriter.WriteUInt32(value.indexID, writer);

            }

            {        
            List<IdCount> Tiidcount2 = value.awardItems;
            // With awardItems null the method stops after indexID and writes no count; with five
            // entries it writes 5 followed by five IdCount records.
            if ( Tiidcount2 == null )  return;            List<IdCount> Taux = Tiidcount2;
            int Tauxlength = Taux.Count;

            ProtoWriter.WriteUInt16((UInt16)Tauxlength,writer);
            
            foreach( IdCount Tx in Taux )
            {
                WriteIdCount(Tx, writer);
            }
            }

        }

        /// <summary>
        /// Reads indexID as a UInt32 before the award list, mirroring the write order, then decodes
        /// the list element by element through ReadIdCount.
        /// </summary>
        static NGAckEquipAward ReadNGAckEquipAward(NGAckEquipAward value, ProtoReader reader)
        {
            if (value == null)
            {
                NGAckEquipAward NGAckEquipAwardTmp1 = new NGAckEquipAward();
                ProtoReader.NoteObject(NGAckEquipAwardTmp1,reader);
                value = NGAckEquipAwardTmp1;
            }
            if (value == null)
            {
                NGAckEquipAward NGAckEquipAwardTmp2 = new NGAckEquipAward();
                ProtoReader.NoteObject(NGAckEquipAwardTmp2,reader);
                value = NGAckEquipAwardTmp2;
            }
            
            value.indexID = reader.ReadUInt32();
            

            if (value == null)
            {
                NGAckEquipAward NGAckEquipAwardTmp3 = new NGAckEquipAward();
                ProtoReader.NoteObject(NGAckEquipAwardTmp3,reader);
                value = NGAckEquipAwardTmp3;
            }
            
            List<IdCount> Tiidcount2 = value.awardItems;
            if (Tiidcount2 == null)
            {
                Tiidcount2 = new List<IdCount>();
            }
            
            // rtag is unsigned and the loop tests for zero before each decrement, so a count of 0
            // skips the loop entirely and rtag never wraps below zero.
            UInt16 rtag = reader.ReadUInt16();
            while ( rtag != 0 )
            {            
                
                Tiidcount2.Add(ReadIdCount(null,reader));

                rtag-=1;
            }


            if (value == null)
            {
                NGAckEquipAward NGAckEquipAwardTmp4 = new NGAckEquipAward();
                ProtoReader.NoteObject(NGAckEquipAwardTmp4,reader);
                value = NGAckEquipAwardTmp4;
            }
            
            return value;
        }

        /// <summary>
        /// Serializes buyTimes as a UInt32, then the awards list as a UInt16 count followed by each
        /// NGTEquipBuyAwardInfo through WriteNGTEquipBuyAwardInfo.
        /// </summary>
        static void WriteNGAckEquipBuyBaseInfo(NGAckEquipBuyBaseInfo value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(NGAckEquipBuyBaseInfo))
                TypeModel.ThrowUnexpectedSubtype(typeof(NGAckEquipBuyBaseInfo), value.GetType());

            {        
            ProtoWriter.WriteUInt32(value.buyTimes, writer);

            }

            {        
            List<NGTEquipBuyAwardInfo> TNGTequipbuyawardinfo2 = value.awards;
            // A null awards list ends the method after buyTimes with no count written.
            if ( TNGTequipbuyawardinfo2 == null )  return;            List<NGTEquipBuyAwardInfo> Taux = TNGTequipbuyawardinfo2;
            int Tauxlength = Taux.Count;

            ProtoWriter.WriteUInt16((UInt16)Tauxlength,writer);
            
            foreach( NGTEquipBuyAwardInfo Tx in Taux )
            {
                WriteNGTEquipBuyAwardInfo(Tx, writer);
            }
            }

        }

        /// <summary>
        /// Restores buyTimes and then the awards list in the order WriteNGAckEquipBuyBaseInfo
        /// produced them; each award record is created new by ReadNGTEquipBuyAwardInfo since null
        /// is passed as its target.
        /// </summary>
        static NGAckEquipBuyBaseInfo ReadNGAckEquipBuyBaseInfo(NGAckEquipBuyBaseInfo value, ProtoReader reader)
        {
            if (value == null)
            {
                NGAckEquipBuyBaseInfo NGAckEquipBuyBaseInfoTmp1 = new NGAckEquipBuyBaseInfo();
                ProtoReader.NoteObject(NGAckEquipBuyBaseInfoTmp1,reader);
                value = NGAckEquipBuyBaseInfoTmp1;
            }
            if (value == null)
            {
                NGAckEquipBuyBaseInfo NGAckEquipBuyBaseInfoTmp2 = new NGAckEquipBuyBaseInfo();
                ProtoReader.NoteObject(NGAckEquipBuyBaseInfoTmp2,reader);
                value = NGAckEquipBuyBaseInfoTmp2;
            }
            
            // buyTimes is read as a UInt32 because it was written with WriteUInt32; a width
            // mismatch here would misplace the count that follows.
            value.buyTimes = reader.ReadUInt32();
            

            if (value == null)
            {
                NGAckEquipBuyBaseInfo NGAckEquipBuyBaseInfoTmp3 = new NGAckEquipBuyBaseInfo();
                ProtoReader.NoteObject(NGAckEquipBuyBaseInfoTmp3,reader);
                value = NGAckEquipBuyBaseInfoTmp3;
            }
            
            List<NGTEquipBuyAwardInfo> TNGTequipbuyawardinfo2 = value.awards;
            if (TNGTequipbuyawardinfo2 == null)
            {
                TNGTequipbuyawardinfo2 = new List<NGTEquipBuyAwardInfo>();
            }
            
            UInt16 rtag = reader.ReadUInt16();
            while ( rtag != 0 )
            {            
                
                TNGTequipbuyawardinfo2.Add(ReadNGTEquipBuyAwardInfo(null,reader));

                rtag-=1;
            }


            if (value == null)
            {
                NGAckEquipBuyBaseInfo NGAckEquipBuyBaseInfoTmp4 = new NGAckEquipBuyBaseInfo();
                ProtoReader.NoteObject(NGAckEquipBuyBaseInfoTmp4,reader);
                value = NGAckEquipBuyBaseInfoTmp4;
            }
            
            return value;
        }

        /// <summary>
        /// Carries nothing but the awardItems list, so the output is a UInt16 count and the IdCount
        /// records; a null list produces no output at all.
        /// </summary>
        static void WriteNGAckEquipBuyRankAward(NGAckEquipBuyRankAward value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(NGAckEquipBuyRankAward))
                TypeModel.ThrowUnexpectedSubtype(typeof(NGAckEquipBuyRankAward), value.GetType());

            {        
            List<IdCount> Tiidcount1 = value.awardItems;
            if ( Tiidcount1 == null )  return;            List<IdCount> Taux = Tiidcount1;
            int Tauxlength = Taux.Count;

            ProtoWriter.WriteUInt16((UInt16)Tauxlength,writer);
            
            foreach( IdCount Tx in Taux )
            {
                WriteIdCount(Tx, writer);
            }
            }

        }

        /// <summary>
        /// Reads a single counted list of IdCount records; with no scalar fields in front, the
        /// first value consumed is the element count.
        /// </summary>
        static NGAckEquipBuyRankAward ReadNGAckEquipBuyRankAward(NGAckEquipBuyRankAward value, ProtoReader reader)
        {
            if (value == null)
            {
                NGAckEquipBuyRankAward NGAckEquipBuyRankAwardTmp1 = new NGAckEquipBuyRankAward();
                ProtoReader.NoteObject(NGAckEquipBuyRankAwardTmp1,reader);
                value = NGAckEquipBuyRankAwardTmp1;
            }
            if (value == null)
            {
                NGAckEquipBuyRankAward NGAckEquipBuyRankAwardTmp2 = new NGAckEquipBuyRankAward();
                ProtoReader.NoteObject(NGAckEquipBuyRankAwardTmp2,reader);
                value = NGAckEquipBuyRankAwardTmp2;
            }
            
            List<IdCount> Tiidcount1 = value.awardItems;
            if (Tiidcount1 == null)
            {
                Tiidcount1 = new List<IdCount>();
            }
            
            UInt16 rtag = reader.ReadUInt16();
            while ( rtag != 0 )
            {            
                
                Tiidcount1.Add(ReadIdCount(null,reader));

                rtag-=1;
            }


            if (value == null)
            {
                NGAckEquipBuyRankAward NGAckEquipBuyRankAwardTmp3 = new NGAckEquipBuyRankAward();
                ProtoReader.NoteObject(NGAckEquipBuyRankAwardTmp3,reader);
                value = NGAckEquipBuyRankAwardTmp3;
            }
            
            return value;
        }

        /// <summary>
        /// Emits four scalars before the list, buyTimes as UInt32, awardFlag as a single byte,
        /// endRankSeconds and rankNeedTimes as UInt32, then the rankInfos list of
        /// NGTEquipBuyRankInfo records after its UInt16 count.
        /// </summary>
        static void WriteNGAckEquipBuyRankInfo(NGAckEquipBuyRankInfo value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(NGAckEquipBuyRankInfo))
                TypeModel.ThrowUnexpectedSubtype(typeof(NGAckEquipBuyRankInfo), value.GetType());

            {        
            ProtoWriter.WriteUInt32(value.buyTimes, writer);

            }

            {        
            // awardFlag is written through WriteByte, so its value lies in 0 to 255 and the reader
            // takes it back with ReadByte.
            ProtoWriter.WriteByte(value.awardFlag, writer);

            }

            {        
            ProtoWriter.WriteUInt32(value.endRankSeconds, writer);

            }

            {        
            ProtoWriter.WriteUInt32(value.rankNeedTimes, writer);

            }

            {        
            List<NGTEquipBuyRankInfo> TNGTequipbuyrankinfo5 = value.rankInfos;
            // When rankInfos is null the method returns after rankNeedTimes, so the four scalars
            // are the whole output.
            if ( TNGTequipbuyrankinfo5 == null )  return;            List<NGTEquipBuyRankInfo> Taux = TNGTequipbuyrankinfo5;
            int Tauxlength = Taux.Count;

            ProtoWriter.WriteUInt16((UInt16)Tauxlength,writer);
            
            foreach( NGTEquipBuyRankInfo Tx in Taux )
            {
                WriteNGTEquipBuyRankInfo(Tx, writer);
            }
            }

        }

        /// <summary>
        /// Reads buyTimes, awardFlag, endRankSeconds and rankNeedTimes in write order, then a
        /// UInt16 count of NGTEquipBuyRankInfo records, each decoded by ReadNGTEquipBuyRankInfo.
        /// </summary>
        static NGAckEquipBuyRankInfo ReadNGAckEquipBuyRankInfo(NGAckEquipBuyRankInfo value, ProtoReader reader)
        {
            if (value == null)
            {
                NGAckEquipBuyRankInfo NGAckEquipBuyRankInfoTmp1 = new NGAckEquipBuyRankInfo();
                ProtoReader.NoteObject(NGAckEquipBuyRankInfoTmp1,reader);
                value = NGAckEquipBuyRankInfoTmp1;
            }
            if (value == null)
            {
                NGAckEquipBuyRankInfo NGAckEquipBuyRankInfoTmp2 = new NGAckEquipBuyRankInfo();
                ProtoReader.NoteObject(NGAckEquipBuyRankInfoTmp2,reader);
                value = NGAckEquipBuyRankInfoTmp2;
            }
            
            value.buyTimes = reader.ReadUInt32();
            

            if (value == null)
            {
                NGAckEquipBuyRankInfo NGAckEquipBuyRankInfoTmp3 = new NGAckEquipBuyRankInfo();
                ProtoReader.NoteObject(NGAckEquipBuyRankInfoTmp3,reader);
                value = NGAckEquipBuyRankInfoTmp3;
            }
            
            
            // The single-byte awardFlag sits between two UInt32 fields; reading it with a wider
            // method would shift endRankSeconds and everything after it.
            value.awardFlag = reader.ReadByte();
            

            if (value == null)
            {
                NGAckEquipBuyRankInfo NGAckEquipBuyRankInfoTmp4 = new NGAckEquipBuyRankInfo();
                ProtoReader.NoteObject(NGAckEquipBuyRankInfoTmp4,reader);
                value = NGAckEquipBuyRankInfoTmp4;
            }
            
            
            value.endRankSeconds = reader.ReadUInt32();
            

            if (value == null)
            {
                NGAckEquipBuyRankInfo NGAckEquipBuyRankInfoTmp5 = new NGAckEquipBuyRankInfo();
                ProtoReader.NoteObject(NGAckEquipBuyRankInfoTmp5,reader);
                value = NGAckEquipBuyRankInfoTmp5;
            }
            
            
            value.rankNeedTimes = reader.ReadUInt32();
            

            if (value == null)
            {
                NGAckEquipBuyRankInfo NGAckEquipBuyRankInfoTmp6 = new NGAckEquipBuyRankInfo();
                ProtoReader.NoteObject(NGAckEquipBuyRankInfoTmp6,reader);
                value = NGAckEquipBuyRankInfoTmp6;
            }
            
            List<NGTEquipBuyRankInfo> TNGTequipbuyrankinfo5 = value.rankInfos;
            if (TNGTequipbuyrankinfo5 == null)
            {
                TNGTequipbuyrankinfo5 = new List<NGTEquipBuyRankInfo>();
            }
            
            // Example: a count of 10 reads ten rank records in a row, each ReadNGTEquipBuyRankInfo
            // call consuming what its writer produced before the next one starts.
            UInt16 rtag = reader.ReadUInt16();
            while ( rtag != 0 )
            {            
                
                TNGTequipbuyrankinfo5.Add(ReadNGTEquipBuyRankInfo(null,reader));

                rtag-=1;
            }


            if (value == null)
            {
                NGAckEquipBuyRankInfo NGAckEquipBuyRankInfoTmp7 = new NGAckEquipBuyRankInfo();
                ProtoReader.NoteObject(NGAckEquipBuyRankInfoTmp7,reader);
                value = NGAckEquipBuyRankInfoTmp7;
            }
            
            return value;
        }

        /// <summary>
        /// Writes dwCompoundResult as a UInt32 and then two lists in sequence, vecItemId as
        /// StEquipIdCount records and vecEquipId as plain UInt64 values, each preceded by its own
        /// UInt16 count.
        /// </summary>
        static void WriteNGAckEquipCompound(NGAckEquipCompound value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(NGAckEquipCompound))
                TypeModel.ThrowUnexpectedSubtype(typeof(NGAckEquipCompound), value.GetType());

            {        
            ProtoWriter.WriteUInt32(value.dwCompoundResult, writer);

            }

            {        
            List<StEquipIdCount> TSTequipidcount2 = value.vecItemId;
            // Unlike the second list, a null vecItemId does not end the method: its count and
            // elements are skipped and writing continues with vecEquipId.
            if ( TSTequipidcount2 != null ) {List<StEquipIdCount> Taux = TSTequipidcount2;
            int Tauxlength = Taux.Count;

            ProtoWriter.WriteUInt16((UInt16)Tauxlength,writer);
            
            foreach( StEquipIdCount Tx in Taux )
            {
                WriteStEquipIdCount(Tx, writer);
            }
            }

            {List<UInt64> Tuint641 = value.vecEquipId;
            // A null vecEquipId returns here, after dwCompoundResult and whatever vecItemId
            // produced.
            if ( Tuint641 == null )  return;            List<UInt64> Tauxj = Tuint641;
            int Tpostempj = Tauxj.Count;

            ProtoWriter.WriteUInt16((UInt16)Tpostempj,writer);
            
            foreach( UInt64 Txj in Tauxj )
            {
                // The UInt64 ids are written directly with WriteUInt64 rather than through a
                // helper, matching the plain ReadUInt64 calls on the read side.
                ProtoWriter.WriteUInt64(Txj, writer);
            }
            }
            }

        }

        /// <summary>
        /// Reads dwCompoundResult, then the vecItemId list, then the vecEquipId list; both lists
        /// follow the same count-then-elements pattern and share the rtag counter.
        /// </summary>
        static NGAckEquipCompound ReadNGAckEquipCompound(NGAckEquipCompound value, ProtoReader reader)
        {
            if (value == null)
            {
                NGAckEquipCompound NGAckEquipCompoundTmp1 = new NGAckEquipCompound();
                ProtoReader.NoteObject(NGAckEquipCompoundTmp1,reader);
                value = NGAckEquipCompoundTmp1;
            }
            if (value == null)
            {
                NGAckEquipCompound NGAckEquipCompoundTmp2 = new NGAckEquipCompound();
                ProtoReader.NoteObject(NGAckEquipCompoundTmp2,reader);
                value = NGAckEquipCompoundTmp2;
            }
            
            value.dwCompoundResult = reader.ReadUInt32();
            

            if (value == null)
            {
                NGAckEquipCompound NGAckEquipCompoundTmp3 = new NGAckEquipCompound();
                ProtoReader.NoteObject(NGAckEquipCompoundTmp3,reader);
                value = NGAckEquipCompoundTmp3;
            }
            
            List<StEquipIdCount> TSTequipidcount2 = value.vecItemId;
            if (TSTequipidcount2 == null)
            {
                TSTequipidcount2 = new List<StEquipIdCount>();
            }
            
            UInt16 rtag = reader.ReadUInt16();
            while ( rtag != 0 )
            {            
                
                TSTequipidcount2.Add(ReadStEquipIdCount(null,reader));

                rtag-=1;
            }

            if (value == null)
            {
                NGAckEquipCompound NGAckEquipCompoundTmp4 = new NGAckEquipCompound();
                ProtoReader.NoteObject(NGAckEquipCompoundTmp4,reader);
                value = NGAckEquipCompoundTmp4;
            }
            
            List<UInt64> Tuint641 = value.vecEquipId;
            if (Tuint641 == null)
            {
                Tuint641 = new List<UInt64>();
            }
            
            // rtag is reused for the second count; the first loop has already brought it to zero,
            // so the new count starts the vecEquipId loop afresh. Example: counts 2 and 3 read two
            // StEquipIdCount records, then three UInt64 ids.
            rtag = reader.ReadUInt16();
            while ( rtag != 0 )
            {            
                
                Tuint641.Add(reader.ReadUInt64());

                rtag-=1;
            }


            if (value == null)
            {
                NGAckEquipCompound NGAckEquipCompoundTmp5 = new NGAckEquipCompound();
                ProtoReader.NoteObject(NGAckEquipCompoundTmp5,reader);
                value = NGAckEquipCompoundTmp5;
            }
            
            return value;
        }

        /// <summary>
        /// Writes hero as a UInt64 followed by part, index and gemID as UInt32 values; there is no
        /// list, so an accepted instance always produces these four scalars in this order.
        /// </summary>
        static void WriteNGAckEquipGemInsert(NGAckEquipGemInsert value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(NGAckEquipGemInsert))
                TypeModel.ThrowUnexpectedSubtype(typeof(NGAckEquipGemInsert), value.GetType());

            {        
            ProtoWriter.WriteUInt64(value.hero, writer);

            }

            {        
            ProtoWriter.WriteUInt32(value.part, writer);

            }

            {        
            ProtoWriter.WriteUInt32(value.index, writer);

            }

            {        
            ProtoWriter.WriteUInt32(value.gemID, writer);

            }

        }

        /// <summary>
        /// Reads hero, part, index and gemID back in write order, the UInt64 first and then three
        /// UInt32 values.
        /// </summary>
        static NGAckEquipGemInsert ReadNGAckEquipGemInsert(NGAckEquipGemInsert value, ProtoReader reader)
        {
            if (value == null)
            {
                NGAckEquipGemInsert NGAckEquipGemInsertTmp1 = new NGAckEquipGemInsert();
                ProtoReader.NoteObject(NGAckEquipGemInsertTmp1,reader);
                value = NGAckEquipGemInsertTmp1;
            }
            if (value == null)
            {
                NGAckEquipGemInsert NGAckEquipGemInsertTmp2 = new NGAckEquipGemInsert();
                ProtoReader.NoteObject(NGAckEquipGemInsertTmp2,reader);
                value = NGAckEquipGemInsertTmp2;
            }
            
            value.hero = reader.ReadUInt64();
            

            if (value == null)
            {
                NGAckEquipGemInsert NGAckEquipGemInsertTmp3 = new NGAckEquipGemInsert();
                ProtoReader.NoteObject(NGAckEquipGemInsertTmp3,reader);
                value = NGAckEquipGemInsertTmp3;
            }
            
            
            value.part = reader.ReadUInt32();
            

            if (value == null)
            {
                NGAckEquipGemInsert NGAckEquipGemInsertTmp4 = new NGAckEquipGemInsert();
                ProtoReader.NoteObject(NGAckEquipGemInsertTmp4,reader);
                value = NGAckEquipGemInsertTmp4;
            }
            
            
            value.index = reader.ReadUInt32();
            

            if (value == null)
            {
                NGAckEquipGemInsert NGAckEquipGemInsertTmp5 = new NGAckEquipGemInsert();
                ProtoReader.NoteObject(NGAckEquipGemInsertTmp5,reader);
                value = NGAckEquipGemInsertTmp5;
            }
            
            
            value.gemID = reader.ReadUInt32();
            

            if (value == null)
            {
                NGAckEquipGemInsert NGAckEquipGemInsertTmp6 = new NGAckEquipGemInsert();
                ProtoReader.NoteObject(NGAckEquipGemInsertTmp6,reader);
                value = NGAckEquipGemInsertTmp6;
            }
            
            return value;
        }

        /// <summary>
        /// Uses the same field layout as WriteNGAckEquipGemInsert, hero as UInt64 then part, index
        /// and gemID as UInt32; the two types have separate methods, so a layout change to one does
        /// not reach the other.
        /// </summary>
        static void WriteNGAckEquipGemUpgrade(NGAckEquipGemUpgrade value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(NGAckEquipGemUpgrade))
                TypeModel.ThrowUnexpectedSubtype(typeof(NGAckEquipGemUpgrade), value.GetType());

            {        
            ProtoWriter.WriteUInt64(value.hero, writer);

            }

            {        
            ProtoWriter.WriteUInt32(value.part, writer);

            }

            {        
            ProtoWriter.WriteUInt32(value.index, writer);

            }

            {        
            ProtoWriter.WriteUInt32(value.gemID, writer);

            }

        }

        /// <summary>
        /// Decodes the four scalars hero, part, index and gemID in the order
        /// WriteNGAckEquipGemUpgrade wrote them.
        /// </summary>
        static NGAckEquipGemUpgrade ReadNGAckEquipGemUpgrade(NGAckEquipGemUpgrade value, ProtoReader reader)
        {
            if (value == null)
            {
                NGAckEquipGemUpgrade NGAckEquipGemUpgradeTmp1 = new NGAckEquipGemUpgrade();
                ProtoReader.NoteObject(NGAckEquipGemUpgradeTmp1,reader);
                value = NGAckEquipGemUpgradeTmp1;
            }
            if (value == null)
            {
                NGAckEquipGemUpgrade NGAckEquipGemUpgradeTmp2 = new NGAckEquipGemUpgrade();
                ProtoReader.NoteObject(NGAckEquipGemUpgradeTmp2,reader);
                value = NGAckEquipGemUpgradeTmp2;
            }
            
            value.hero = reader.ReadUInt64();
            

            if (value == null)
            {
                NGAckEquipGemUpgrade NGAckEquipGemUpgradeTmp3 = new NGAckEquipGemUpgrade();
                ProtoReader.NoteObject(NGAckEquipGemUpgradeTmp3,reader);
                value = NGAckEquipGemUpgradeTmp3;
            }
            
            
            value.part = reader.ReadUInt32();
            

            if (value == null)
            {
                NGAckEquipGemUpgrade NGAckEquipGemUpgradeTmp4 = new NGAckEquipGemUpgrade();
                ProtoReader.NoteObject(NGAckEquipGemUpgradeTmp4,reader);
                value = NGAckEquipGemUpgradeTmp4;
            }
            
            
            value.index = reader.ReadUInt32();
            

            if (value == null)
            {
                NGAckEquipGemUpgrade NGAckEquipGemUpgradeTmp5 = new NGAckEquipGemUpgrade();
                ProtoReader.NoteObject(NGAckEquipGemUpgradeTmp5,reader);
                value = NGAckEquipGemUpgradeTmp5;
            }
            
            
            value.gemID = reader.ReadUInt32();
            

            if (value == null)
            {
                NGAckEquipGemUpgrade NGAckEquipGemUpgradeTmp6 = new NGAckEquipGemUpgrade();
                ProtoReader.NoteObject(NGAckEquipGemUpgradeTmp6,reader);
                value = NGAckEquipGemUpgradeTmp6;
            }
            
            return value;
        }

        /// <summary>
        /// Writes two UInt64 ids, qwEquipIdInHeritBefore and then qwEquipIdInheritAfter; swapping
        /// these lines would swap the values on the reading side, because nothing written marks
        /// which is which.
        /// </summary>
        static void WriteNGAckEquipInherit(NGAckEquipInherit value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(NGAckEquipInherit))
                TypeModel.ThrowUnexpectedSubtype(typeof(NGAckEquipInherit), value.GetType());

            {        
            ProtoWriter.WriteUInt64(value.qwEquipIdInHeritBefore, writer);

            }

            {        
            ProtoWriter.WriteUInt64(value.qwEquipIdInheritAfter, writer);

            }

        }

        /// <summary>
        /// Reads the two UInt64 ids in the before-then-after order the writer used and assigns each
        /// to its field.
        /// </summary>
        static NGAckEquipInherit ReadNGAckEquipInherit(NGAckEquipInherit value, ProtoReader reader)
        {
            if (value == null)
            {
                NGAckEquipInherit NGAckEquipInheritTmp1 = new NGAckEquipInherit();
                ProtoReader.NoteObject(NGAckEquipInheritTmp1,reader);
                value = NGAckEquipInheritTmp1;
            }
            if (value == null)
            {
                NGAckEquipInherit NGAckEquipInheritTmp2 = new NGAckEquipInherit();
                ProtoReader.NoteObject(NGAckEquipInheritTmp2,reader);
                value = NGAckEquipInheritTmp2;
            }
            
            value.qwEquipIdInHeritBefore = reader.ReadUInt64();
            

            if (value == null)
            {
                NGAckEquipInherit NGAckEquipInheritTmp3 = new NGAckEquipInherit();
                ProtoReader.NoteObject(NGAckEquipInheritTmp3,reader);
                value = NGAckEquipInheritTmp3;
            }
            
            
            value.qwEquipIdInheritAfter = reader.ReadUInt64();
            

            if (value == null)
            {
                NGAckEquipInherit NGAckEquipInheritTmp4 = new NGAckEquipInherit();
                ProtoReader.NoteObject(NGAckEquipInheritTmp4,reader);
                value = NGAckEquipInheritTmp4;
            }
            
            return value;
        }

        /// <summary>
        /// Writes only vecEquipList, as a UInt16 count and each StEquipInfo through
        /// WriteStEquipInfo; a null list writes nothing.
        /// </summary>
        static void WriteNGAckEquipList(NGAckEquipList value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(NGAckEquipList))
                TypeModel.ThrowUnexpectedSubtype(typeof(NGAckEquipList), value.GetType());

            {        
            List<StEquipInfo> TSTequipinfo2 = value.vecEquipList;
            if ( TSTequipinfo2 == null )  return;            List<StEquipInfo> Taux = TSTequipinfo2;
            int Tauxlength = Taux.Count;

            ProtoWriter.WriteUInt16((UInt16)Tauxlength,writer);
            
            foreach( StEquipInfo Tx in Taux )
            {
                WriteStEquipInfo(Tx, writer);
            }
            }

        }

        /// <summary>
        /// Reads one counted list of StEquipInfo records, each built new by ReadStEquipInfo.
        /// </summary>
        static NGAckEquipList ReadNGAckEquipList(NGAckEquipList value, ProtoReader reader)
        {
            if (value == null)
            {
                NGAckEquipList NGAckEquipListTmp1 = new NGAckEquipList();
                ProtoReader.NoteObject(NGAckEquipListTmp1,reader);
                value = NGAckEquipListTmp1;
            }
            if (value == null)
            {
                NGAckEquipList NGAckEquipListTmp2 = new NGAckEquipList();
                ProtoReader.NoteObject(NGAckEquipListTmp2,reader);
                value = NGAckEquipListTmp2;
            }
            
            List<StEquipInfo> TSTequipinfo2 = value.vecEquipList;
            if (TSTequipinfo2 == null)
            {
                TSTequipinfo2 = new List<StEquipInfo>();
            }
            
            UInt16 rtag = reader.ReadUInt16();
            while ( rtag != 0 )
            {            
                
                TSTequipinfo2.Add(ReadStEquipInfo(null,reader));

                rtag-=1;
            }


            if (value == null)
            {
                NGAckEquipList NGAckEquipListTmp3 = new NGAckEquipList();
                ProtoReader.NoteObject(NGAckEquipListTmp3,reader);
                value = NGAckEquipListTmp3;
            }
            
            return value;
        }

        /// <summary>
        /// Produces the same layout as WriteNGAckEquipList, a UInt16 count then StEquipInfo
        /// records, for a separate message type, with both going through the same StEquipInfo
        /// helpers.
        /// </summary>
        static void WriteNGAckEquipListOneOrMore(NGAckEquipListOneOrMore value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(NGAckEquipListOneOrMore))
                TypeModel.ThrowUnexpectedSubtype(typeof(NGAckEquipListOneOrMore), value.GetType());

            {        
            List<StEquipInfo> TSTequipinfo1 = value.vecEquipList;
            if ( TSTequipinfo1 == null )  return;            List<StEquipInfo> Taux = TSTequipinfo1;
            int Tauxlength = Taux.Count;

            ProtoWriter.WriteUInt16((UInt16)Tauxlength,writer);
            
            foreach( StEquipInfo Tx in Taux )
            {
                WriteStEquipInfo(Tx, writer);
            }
            }

        }

        /// <summary>
        /// Mirrors ReadNGAckEquipList for this message type: a UInt16 count followed by that many
        /// StEquipInfo records.
        /// </summary>
        static NGAckEquipListOneOrMore ReadNGAckEquipListOneOrMore(NGAckEquipListOneOrMore value, ProtoReader reader)
        {
            if (value == null)
            {
                NGAckEquipListOneOrMore NGAckEquipListOneOrMoreTmp1 = new NGAckEquipListOneOrMore();
                ProtoReader.NoteObject(NGAckEquipListOneOrMoreTmp1,reader);
                value = NGAckEquipListOneOrMoreTmp1;
            }
            if (value == null)
            {
                NGAckEquipListOneOrMore NGAckEquipListOneOrMoreTmp2 = new NGAckEquipListOneOrMore();
                ProtoReader.NoteObject(NGAckEquipListOneOrMoreTmp2,reader);
                value = NGAckEquipListOneOrMoreTmp2;
            }
            
            List<StEquipInfo> TSTequipinfo1 = value.vecEquipList;
            if (TSTequipinfo1 == null)
            {
                TSTequipinfo1 = new List<StEquipInfo>();
            }
            
            UInt16 rtag = reader.ReadUInt16();
            while ( rtag != 0 )
            {            
                
                TSTequipinfo1.Add(ReadStEquipInfo(null,reader));

                rtag-=1;
            }


            if (value == null)
            {
                NGAckEquipListOneOrMore NGAckEquipListOneOrMoreTmp3 = new NGAckEquipListOneOrMore();
                ProtoReader.NoteObject(NGAckEquipListOneOrMoreTmp3,reader);
                value = NGAckEquipListOneOrMoreTmp3;
            }
            
            return value;
        }

        /// <summary>
        /// Writes hero as UInt64, part as UInt32 and times as UInt16, then the quenches list of
        /// Quenches records and finally the keys list of UInt32 values, each list after its own
        /// UInt16 count.
        /// </summary>
        static void WriteNGAckEquipQuench(NGAckEquipQuench value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(NGAckEquipQuench))
                TypeModel.ThrowUnexpectedSubtype(typeof(NGAckEquipQuench), value.GetType());

            {        
            ProtoWriter.WriteUInt64(value.hero, writer);

            }

            {        
            ProtoWriter.WriteUInt32(value.part, writer);

            }

            {        
            // times is narrower than part, so the read side must use ReadUInt16 here to stay
            // aligned for the lists that follow.
            ProtoWriter.WriteUInt16(value.times, writer);

            }

            {        
            List<Quenches> TQuenches3 = value.quenches;
            // A null quenches list is skipped without a count and writing moves on to keys; only a
            // null keys list ends the method early.
            if ( TQuenches3 != null ) {List<Quenches> Taux = TQuenches3;
            int Tauxlength = Taux.Count;

            ProtoWriter.WriteUInt16((UInt16)Tauxlength,writer);
            
            foreach( Quenches Tx in Taux )
            {
                WriteQuenches(Tx, writer);
            }
            }

            {List<UInt32> Tuint322 = value.keys;
            if ( Tuint322 == null )  return;            List<UInt32> Tauxj = Tuint322;
            int Tpostempj = Tauxj.Count;

            ProtoWriter.WriteUInt16((UInt16)Tpostempj,writer);
            
            foreach( UInt32 Txj in Tauxj )
            {
                // Keys go out one UInt32 each in list order; a keys list of 7 and 9 is written as
                // count 2, then 7, then 9.
                ProtoWriter.WriteUInt32(Txj, writer);
            }
            }
            }

        }

        /// <summary>
        /// Reads hero, part and times, then the quenches list through ReadQuenches, then the keys
        /// list of UInt32 values, each list led by its own UInt16 count in the order the writer
        /// emitted them.
        /// </summary>
        static NGAckEquipQuench ReadNGAckEquipQuench(NGAckEquipQuench value, ProtoReader reader)
        {
            if (value == null)
            {
                NGAckEquipQuench NGAckEquipQuenchTmp1 = new NGAckEquipQuench();
                ProtoReader.NoteObject(NGAckEquipQuenchTmp1,reader);
                value = NGAckEquipQuenchTmp1;
            }
            if (value == null)
            {
                NGAckEquipQuench NGAckEquipQuenchTmp2 = new NGAckEquipQuench();
                ProtoReader.NoteObject(NGAckEquipQuenchTmp2,reader);
                value = NGAckEquipQuenchTmp2;
            }
            
            value.hero = reader.ReadUInt64();
            

            if (value == null)
            {
                NGAckEquipQuench NGAckEquipQuenchTmp3 = new NGAckEquipQuench();
                ProtoReader.NoteObject(NGAckEquipQuenchTmp3,reader);
                value = NGAckEquipQuenchTmp3;
            }
            
            
            value.part = reader.ReadUInt32();
            

            if (value == null)
            {
                NGAckEquipQuench NGAckEquipQuenchTmp4 = new NGAckEquipQuench();
                ProtoReader.NoteObject(NGAckEquipQuenchTmp4,reader);
                value = NGAckEquipQuenchTmp4;
            }
            
            
            // times is read with ReadUInt16 to match WriteUInt16 and is the last scalar before the
            // two counted lists.
            value.times = reader.ReadUInt16();
            

            if (value == null)
            {
                NGAckEquipQuench NGAckEquipQuenchTmp5 = new NGAckEquipQuench();
                ProtoReader.NoteObject(NGAckEquipQuenchTmp5,reader);
                value = NGAckEquipQuenchTmp5;
            }
            
            List<Quenches> TQuenches3 = value.quenches;
            if (TQuenches3 == null)
            {
                TQuenches3 = new List<Quenches>();
            }
            
            UInt16 rtag = reader.ReadUInt16();
            while ( rtag != 0 )
            {            
                
                TQuenches3.Add(ReadQuenches(null,reader));

                rtag-=1;
            }

            if (value == null)
            {
                NGAckEquipQuench NGAckEquipQuenchTmp6 = new NGAckEquipQuench();
                ProtoReader.NoteObject(NGAckEquipQuenchTmp6,reader);
                value = NGAckEquipQuenchTmp6;
            }
            
            List<UInt32> Tuint322 = value.keys;
            if (Tuint322 == null)
            {
                Tuint322 = new List<UInt32>();
            }
            
            // rtag, already counted down to zero by the quenches loop, takes the keys count here;
            // a keys count of 0 leaves the loop unentered and the method returns with no further
            // reads.
            rtag = reader.ReadUInt16();
            while ( rtag != 0 )
            {            
                
                Tuint322.Add(reader.ReadUInt32());

                rtag-=1;
            }


            if (value == null)
            {
                NGAckEquipQuench NGAckEquipQuenchTmp7 = new NGAckEquipQuench();
                ProtoReader.NoteObject(NGAckEquipQuenchTmp7,reader);
                value = NGAckEquipQuenchTmp7;
            }
            
            return value;
        }
        #endregion
    }
}
