/*
 * Converts a set of game protocol records (league PvE state, PvE spot records, activity data,
 * top-arena logs, teams, ranks and targets, pack items, boss spots, rank items and relic data) to
 * and from a positional binary stream. Each type here has a Write method that first checks the
 * exact runtime type and then emits its fields in a fixed order with fixed widths. Its paired Read
 * method pulls the same fields in the same order into a passed or newly created object. The write
 * calls carry no field number, so a Write and its Read must list the same fields with the same
 * widths in the same sequence. Nested records go through the matching Write or Read method, and
 * lists travel as a 16-bit count followed by their items.
 */
#pragma warning disable 1591

namespace SanGuo.Protocol {
    using System;
    using System.Collections.Generic;
    using OneBuf.Meta;

    public sealed partial class ProtocolSerializer:TypeModel {
        /// <summary>
        /// Writes five values of mixed width: a 32-bit id, one state byte, two more 32-bit values
        /// and a closing 16-bit remainfightnum. ReadTLeaguePve reads exactly these widths in this
        /// order, so changing the type of any field here means changing the read there too.
        /// </summary>
        private static void WriteTLeaguePve(TLeaguePve instance, OneBuf.ProtoWriter dest) {
            // Compares the Type objects by reference, so only an object whose runtime type is
            // exactly TLeaguePve passes; an instance of a derived class is handed to
            // ThrowUnexpectedSubtype instead of being written as its base. A null instance fails
            // earlier, at GetType, with a NullReferenceException.
            if((object)(instance.GetType()) != (object)(typeof(TLeaguePve))) {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TLeaguePve), instance.GetType());
            }
            // Each field is copied into a local of its declared type and passed to the writer
            // method of that width, so the C# type of the field decides how many bytes it takes on
            // the wire.
            System.UInt32 val1 = instance.unPveID;
            OneBuf.ProtoWriter.WriteUInt32(val1, dest);
            System.Byte val2 = instance.nState;
            OneBuf.ProtoWriter.WriteByte(val2, dest);
            System.UInt32 val3 = instance.unTimeSeconds;
            OneBuf.ProtoWriter.WriteUInt32(val3, dest);
            System.UInt32 val4 = instance.progress;
            OneBuf.ProtoWriter.WriteUInt32(val4, dest);
            System.UInt16 val5 = instance.remainfightnum;
            OneBuf.ProtoWriter.WriteUInt16(val5, dest);
        }
        /// <summary>
        /// Fills the object it is given, or a new one when passed null, and returns it, so a caller
        /// can either reuse an existing record or take the result. Every numeric field is
        /// overwritten from the stream; nothing is merged with the previous value.
        /// </summary>
        private static TLeaguePve ReadTLeaguePve(TLeaguePve instance, OneBuf.ProtoReader source) {
            // A newly created object is passed to ProtoReader.NoteObject together with the reader
            // before any field is taken from the stream.
            if(null == instance) {
                TLeaguePve _tmp9 = new TLeaguePve();
                OneBuf.ProtoReader.NoteObject(_tmp9, source);
                instance = _tmp9;
            }
            if(null == instance) {
                TLeaguePve _tmp10 = new TLeaguePve();
                OneBuf.ProtoReader.NoteObject(_tmp10, source);
                instance = _tmp10;
            }
            // Reads follow WriteTLeaguePve exactly: 32-bit, byte, 32-bit, 32-bit, then 16-bit.
            // Reading nState as 32 bits, for example, would consume three bytes of unTimeSeconds
            // and shift every later field.
            System.UInt32 val1 = source.ReadUInt32();
            instance.unPveID = val1;
            if(null == instance) {
                TLeaguePve _tmp11 = new TLeaguePve();
                OneBuf.ProtoReader.NoteObject(_tmp11, source);
                instance = _tmp11;
            }
            System.Byte val2 = source.ReadByte();
            instance.nState = val2;
            if(null == instance) {
                TLeaguePve _tmp12 = new TLeaguePve();
                OneBuf.ProtoReader.NoteObject(_tmp12, source);
                instance = _tmp12;
            }
            System.UInt32 val3 = source.ReadUInt32();
            instance.unTimeSeconds = val3;
            if(null == instance) {
                TLeaguePve _tmp13 = new TLeaguePve();
                OneBuf.ProtoReader.NoteObject(_tmp13, source);
                instance = _tmp13;
            }
            System.UInt32 val4 = source.ReadUInt32();
            instance.progress = val4;
            if(null == instance) {
                TLeaguePve _tmp14 = new TLeaguePve();
                OneBuf.ProtoReader.NoteObject(_tmp14, source);
                instance = _tmp14;
            }
            // remainfightnum is the only 16-bit value in this record and is read last, matching
            // its position as the final write.
            System.UInt16 val5 = source.ReadUInt16();
            instance.remainfightnum = val5;
            if(null == instance) {
                TLeaguePve _tmp15 = new TLeaguePve();
                OneBuf.ProtoReader.NoteObject(_tmp15, source);
                instance = _tmp15;
            }
            return instance;
        }
        /// <summary>
        /// Six 32-bit numbers come first (uid, spot id, stars, level, picture id, camp title id)
        /// and the name string closes the record. The string is the only value of this record that
        /// can be left out of the output, which happens when name is null.
        /// </summary>
        private static void WriteTLPVESPOTRecord(TLPVESPOTRecord instance, OneBuf.ProtoWriter dest) {
            if((object)(instance.GetType()) != (object)(typeof(TLPVESPOTRecord))) {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TLPVESPOTRecord), instance.GetType());
            }
            System.UInt32 val1 = instance.uid;
            OneBuf.ProtoWriter.WriteUInt32(val1, dest);
            System.UInt32 val2 = instance.spotid;
            OneBuf.ProtoWriter.WriteUInt32(val2, dest);
            System.UInt32 val3 = instance.stars;
            OneBuf.ProtoWriter.WriteUInt32(val3, dest);
            System.UInt32 val4 = instance.level;
            OneBuf.ProtoWriter.WriteUInt32(val4, dest);
            System.UInt32 val5 = instance.picid;
            OneBuf.ProtoWriter.WriteUInt32(val5, dest);
            System.UInt32 val6 = instance.camptitleid;
            OneBuf.ProtoWriter.WriteUInt32(val6, dest);
            System.String val7 = instance.name;
            if((null != val7)) {
                OneBuf.ProtoWriter.WriteString(val7, dest);
            }
        }
        /// <summary>
        /// Reads the six 32-bit values and then the string in the writer's order, filling the
        /// passed instance or a new one, and returns it.
        /// </summary>
        private static TLPVESPOTRecord ReadTLPVESPOTRecord(TLPVESPOTRecord instance, OneBuf.ProtoReader source) {
            if(null == instance) {
                TLPVESPOTRecord _tmp16 = new TLPVESPOTRecord();
                OneBuf.ProtoReader.NoteObject(_tmp16, source);
                instance = _tmp16;
            }
            if(null == instance) {
                TLPVESPOTRecord _tmp17 = new TLPVESPOTRecord();
                OneBuf.ProtoReader.NoteObject(_tmp17, source);
                instance = _tmp17;
            }
            System.UInt32 val1 = source.ReadUInt32();
            instance.uid = val1;
            if(null == instance) {
                TLPVESPOTRecord _tmp18 = new TLPVESPOTRecord();
                OneBuf.ProtoReader.NoteObject(_tmp18, source);
                instance = _tmp18;
            }
            System.UInt32 val2 = source.ReadUInt32();
            instance.spotid = val2;
            if(null == instance) {
                TLPVESPOTRecord _tmp19 = new TLPVESPOTRecord();
                OneBuf.ProtoReader.NoteObject(_tmp19, source);
                instance = _tmp19;
            }
            System.UInt32 val3 = source.ReadUInt32();
            instance.stars = val3;
            if(null == instance) {
                TLPVESPOTRecord _tmp20 = new TLPVESPOTRecord();
                OneBuf.ProtoReader.NoteObject(_tmp20, source);
                instance = _tmp20;
            }
            System.UInt32 val4 = source.ReadUInt32();
            instance.level = val4;
            if(null == instance) {
                TLPVESPOTRecord _tmp21 = new TLPVESPOTRecord();
                OneBuf.ProtoReader.NoteObject(_tmp21, source);
                instance = _tmp21;
            }
            System.UInt32 val5 = source.ReadUInt32();
            instance.picid = val5;
            if(null == instance) {
                TLPVESPOTRecord _tmp22 = new TLPVESPOTRecord();
                OneBuf.ProtoReader.NoteObject(_tmp22, source);
                instance = _tmp22;
            }
            System.UInt32 val6 = source.ReadUInt32();
            instance.camptitleid = val6;
            if(null == instance) {
                TLPVESPOTRecord _tmp23 = new TLPVESPOTRecord();
                OneBuf.ProtoReader.NoteObject(_tmp23, source);
                instance = _tmp23;
            }
            // A null result from ReadString leaves the name a reused instance already held; any
            // non-null result replaces it.
            System.String val7 = source.ReadString();
            if(null != val7) {
                instance.name = val7;
            }
            if(null == instance) {
                TLPVESPOTRecord _tmp24 = new TLPVESPOTRecord();
                OneBuf.ProtoReader.NoteObject(_tmp24, source);
                instance = _tmp24;
            }
            return instance;
        }
        /// <summary>
        /// Emits eleven values, the most of any record here: four 32-bit numbers, the two strings
        /// strenName and strdes, the single bytes passday and timetag, and three more 32-bit
        /// numbers timesec, openhour and closehour.
        /// </summary>
        private static void WriteTopActive(TopActive instance, OneBuf.ProtoWriter dest) {
            if((object)(instance.GetType()) != (object)(typeof(TopActive))) {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TopActive), instance.GetType());
            }
            System.UInt32 val1 = instance.activeID;
            OneBuf.ProtoWriter.WriteUInt32(val1, dest);
            System.UInt32 val2 = instance.state;
            OneBuf.ProtoWriter.WriteUInt32(val2, dest);
            System.UInt32 val3 = instance.startTime;
            OneBuf.ProtoWriter.WriteUInt32(val3, dest);
            System.UInt32 val4 = instance.endTime;
            OneBuf.ProtoWriter.WriteUInt32(val4, dest);
            // Each string is written only when it is non-null, and the two are checked separately,
            // so either one can be present or absent in the output on its own.
            System.String val5 = instance.strenName;
            if((null != val5)) {
                OneBuf.ProtoWriter.WriteString(val5, dest);
            }
            System.String val6 = instance.strdes;
            if((null != val6)) {
                OneBuf.ProtoWriter.WriteString(val6, dest);
            }
            // passday and timetag are byte fields and travel as single bytes, unlike the 32-bit
            // values on either side of them.
            System.Byte val7 = instance.passday;
            OneBuf.ProtoWriter.WriteByte(val7, dest);
            System.Byte val8 = instance.timetag;
            OneBuf.ProtoWriter.WriteByte(val8, dest);
            System.UInt32 val9 = instance.timesec;
            OneBuf.ProtoWriter.WriteUInt32(val9, dest);
            System.UInt32 val10 = instance.openhour;
            OneBuf.ProtoWriter.WriteUInt32(val10, dest);
            System.UInt32 val11 = instance.closehour;
            OneBuf.ProtoWriter.WriteUInt32(val11, dest);
        }
        /// <summary>
        /// Rebuilds a TopActive by reading the eleven values in the same order WriteTopActive
        /// writes them and returns the filled object.
        /// </summary>
        private static TopActive ReadTopActive(TopActive instance, OneBuf.ProtoReader source) {
            if(null == instance) {
                TopActive _tmp30 = new TopActive();
                OneBuf.ProtoReader.NoteObject(_tmp30, source);
                instance = _tmp30;
            }
            if(null == instance) {
                TopActive _tmp31 = new TopActive();
                OneBuf.ProtoReader.NoteObject(_tmp31, source);
                instance = _tmp31;
            }
            System.UInt32 val1 = source.ReadUInt32();
            instance.activeID = val1;
            if(null == instance) {
                TopActive _tmp32 = new TopActive();
                OneBuf.ProtoReader.NoteObject(_tmp32, source);
                instance = _tmp32;
            }
            System.UInt32 val2 = source.ReadUInt32();
            instance.state = val2;
            if(null == instance) {
                TopActive _tmp33 = new TopActive();
                OneBuf.ProtoReader.NoteObject(_tmp33, source);
                instance = _tmp33;
            }
            System.UInt32 val3 = source.ReadUInt32();
            instance.startTime = val3;
            if(null == instance) {
                TopActive _tmp34 = new TopActive();
                OneBuf.ProtoReader.NoteObject(_tmp34, source);
                instance = _tmp34;
            }
            System.UInt32 val4 = source.ReadUInt32();
            instance.endTime = val4;
            if(null == instance) {
                TopActive _tmp35 = new TopActive();
                OneBuf.ProtoReader.NoteObject(_tmp35, source);
                instance = _tmp35;
            }
            // The two strings are read back to back; a null result for either one keeps that
            // field's current value on the instance and does not affect the other.
            System.String val5 = source.ReadString();
            if(null != val5) {
                instance.strenName = val5;
            }
            if(null == instance) {
                TopActive _tmp36 = new TopActive();
                OneBuf.ProtoReader.NoteObject(_tmp36, source);
                instance = _tmp36;
            }
            System.String val6 = source.ReadString();
            if(null != val6) {
                instance.strdes = val6;
            }
            if(null == instance) {
                TopActive _tmp37 = new TopActive();
                OneBuf.ProtoReader.NoteObject(_tmp37, source);
                instance = _tmp37;
            }
            // The two byte reads must stay between the second string and timesec, mirroring the
            // writer, or every following 32-bit value would be read from the wrong offset.
            System.Byte val7 = source.ReadByte();
            instance.passday = val7;
            if(null == instance) {
                TopActive _tmp38 = new TopActive();
                OneBuf.ProtoReader.NoteObject(_tmp38, source);
                instance = _tmp38;
            }
            System.Byte val8 = source.ReadByte();
            instance.timetag = val8;
            if(null == instance) {
                TopActive _tmp39 = new TopActive();
                OneBuf.ProtoReader.NoteObject(_tmp39, source);
                instance = _tmp39;
            }
            System.UInt32 val9 = source.ReadUInt32();
            instance.timesec = val9;
            if(null == instance) {
                TopActive _tmp40 = new TopActive();
                OneBuf.ProtoReader.NoteObject(_tmp40, source);
                instance = _tmp40;
            }
            System.UInt32 val10 = source.ReadUInt32();
            instance.openhour = val10;
            if(null == instance) {
                TopActive _tmp41 = new TopActive();
                OneBuf.ProtoReader.NoteObject(_tmp41, source);
                instance = _tmp41;
            }
            System.UInt32 val11 = source.ReadUInt32();
            instance.closehour = val11;
            if(null == instance) {
                TopActive _tmp42 = new TopActive();
                OneBuf.ProtoReader.NoteObject(_tmp42, source);
                instance = _tmp42;
            }
            return instance;
        }
        /// <summary>
        /// Writes seven values; dwIndex is the only 64-bit value in this file and leads the record.
        /// strUserId is a UInt32 field and goes out through WriteUInt32 like the other 32-bit
        /// numbers.
        /// </summary>
        private static void WriteTopArenaFightLog(TopArenaFightLog instance, OneBuf.ProtoWriter dest) {
            if((object)(instance.GetType()) != (object)(typeof(TopArenaFightLog))) {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TopArenaFightLog), instance.GetType());
            }
            System.UInt64 val1 = instance.dwIndex;
            OneBuf.ProtoWriter.WriteUInt64(val1, dest);
            System.UInt32 val2 = instance.dwTime;
            OneBuf.ProtoWriter.WriteUInt32(val2, dest);
            System.UInt32 val3 = instance.strUserId;
            OneBuf.ProtoWriter.WriteUInt32(val3, dest);
            // Three single-byte values follow the time and user id, and the 32-bit dwRank closes
            // the record.
            System.Byte val4 = instance.byBeAttack;
            OneBuf.ProtoWriter.WriteByte(val4, dest);
            System.Byte val5 = instance.byWin;
            OneBuf.ProtoWriter.WriteByte(val5, dest);
            System.Byte val6 = instance.byUpgradeFlag;
            OneBuf.ProtoWriter.WriteByte(val6, dest);
            System.UInt32 val7 = instance.dwRank;
            OneBuf.ProtoWriter.WriteUInt32(val7, dest);
        }
        /// <summary>
        /// Reads the fight log back in write order: one 64-bit index, two 32-bit values, three
        /// bytes and a 32-bit rank.
        /// </summary>
        private static TopArenaFightLog ReadTopArenaFightLog(TopArenaFightLog instance, OneBuf.ProtoReader source) {
            if(null == instance) {
                TopArenaFightLog _tmp43 = new TopArenaFightLog();
                OneBuf.ProtoReader.NoteObject(_tmp43, source);
                instance = _tmp43;
            }
            if(null == instance) {
                TopArenaFightLog _tmp44 = new TopArenaFightLog();
                OneBuf.ProtoReader.NoteObject(_tmp44, source);
                instance = _tmp44;
            }
            // ReadUInt64 pairs with the WriteUInt64 of dwIndex; every other numeric read in this
            // method is 32-bit or a single byte.
            System.UInt64 val1 = source.ReadUInt64();
            instance.dwIndex = val1;
            if(null == instance) {
                TopArenaFightLog _tmp45 = new TopArenaFightLog();
                OneBuf.ProtoReader.NoteObject(_tmp45, source);
                instance = _tmp45;
            }
            System.UInt32 val2 = source.ReadUInt32();
            instance.dwTime = val2;
            if(null == instance) {
                TopArenaFightLog _tmp46 = new TopArenaFightLog();
                OneBuf.ProtoReader.NoteObject(_tmp46, source);
                instance = _tmp46;
            }
            System.UInt32 val3 = source.ReadUInt32();
            instance.strUserId = val3;
            if(null == instance) {
                TopArenaFightLog _tmp47 = new TopArenaFightLog();
                OneBuf.ProtoReader.NoteObject(_tmp47, source);
                instance = _tmp47;
            }
            System.Byte val4 = source.ReadByte();
            instance.byBeAttack = val4;
            if(null == instance) {
                TopArenaFightLog _tmp48 = new TopArenaFightLog();
                OneBuf.ProtoReader.NoteObject(_tmp48, source);
                instance = _tmp48;
            }
            System.Byte val5 = source.ReadByte();
            instance.byWin = val5;
            if(null == instance) {
                TopArenaFightLog _tmp49 = new TopArenaFightLog();
                OneBuf.ProtoReader.NoteObject(_tmp49, source);
                instance = _tmp49;
            }
            System.Byte val6 = source.ReadByte();
            instance.byUpgradeFlag = val6;
            if(null == instance) {
                TopArenaFightLog _tmp50 = new TopArenaFightLog();
                OneBuf.ProtoReader.NoteObject(_tmp50, source);
                instance = _tmp50;
            }
            System.UInt32 val7 = source.ReadUInt32();
            instance.dwRank = val7;
            if(null == instance) {
                TopArenaFightLog _tmp51 = new TopArenaFightLog();
                OneBuf.ProtoReader.NoteObject(_tmp51, source);
                instance = _tmp51;
            }
            return instance;
        }
        /// <summary>
        /// The nested team heroes are written last, a null as an empty camp, as ReadTopArenaOneTeam
        /// always calls ReadNGReqSaveCamp in that slot.
        /// </summary>
        private static void WriteTopArenaOneTeam(TopArenaOneTeam instance, OneBuf.ProtoWriter dest) {
            // Same exact-type rule as the other writers: an object of a class derived from
            // TopArenaOneTeam is not accepted as a TopArenaOneTeam here.
            if((object)(instance.GetType()) != (object)(typeof(TopArenaOneTeam))) {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TopArenaOneTeam), instance.GetType());
            }
            // Form id, a one-byte gift id and the 32-bit team power come before the nested camp,
            // which is the order ReadTopArenaOneTeam expects.
            System.UInt32 val1 = instance.dwFormId;
            OneBuf.ProtoWriter.WriteUInt32(val1, dest);
            System.Byte val2 = instance.byGiftId;
            OneBuf.ProtoWriter.WriteByte(val2, dest);
            System.UInt32 val3 = instance.dwTeamPower;
            OneBuf.ProtoWriter.WriteUInt32(val3, dest);
            // The empty substitute created for a null vecTeamHero is used only for this write; it
            // is not stored back on the instance, so the field is still null afterwards.
            NGReqSaveCamp val4 = instance.vecTeamHero ?? new NGReqSaveCamp();
            WriteNGReqSaveCamp(val4, dest);
        }
        /// <summary>
        /// Reads three scalar values and then the nested camp, filling the passed team or a new
        /// one. It is called with null for each list element by ReadTopArenaType.
        /// </summary>
        private static TopArenaOneTeam ReadTopArenaOneTeam(TopArenaOneTeam instance, OneBuf.ProtoReader source) {
            if(null == instance) {
                TopArenaOneTeam _tmp52 = new TopArenaOneTeam();
                OneBuf.ProtoReader.NoteObject(_tmp52, source);
                instance = _tmp52;
            }
            if(null == instance) {
                TopArenaOneTeam _tmp53 = new TopArenaOneTeam();
                OneBuf.ProtoReader.NoteObject(_tmp53, source);
                instance = _tmp53;
            }
            System.UInt32 val1 = source.ReadUInt32();
            instance.dwFormId = val1;
            if(null == instance) {
                TopArenaOneTeam _tmp54 = new TopArenaOneTeam();
                OneBuf.ProtoReader.NoteObject(_tmp54, source);
                instance = _tmp54;
            }
            System.Byte val2 = source.ReadByte();
            instance.byGiftId = val2;
            if(null == instance) {
                TopArenaOneTeam _tmp55 = new TopArenaOneTeam();
                OneBuf.ProtoReader.NoteObject(_tmp55, source);
                instance = _tmp55;
            }
            System.UInt32 val3 = source.ReadUInt32();
            instance.dwTeamPower = val3;
            if(null == instance) {
                TopArenaOneTeam _tmp56 = new TopArenaOneTeam();
                OneBuf.ProtoReader.NoteObject(_tmp56, source);
                instance = _tmp56;
            }
            // ReadNGReqSaveCamp is handed the team's current vecTeamHero, which may be null. The
            // camp it returns is stored only when non-null, so a null return keeps whatever camp
            // the instance held before.
            NGReqSaveCamp val4 = ReadNGReqSaveCamp(instance.vecTeamHero, source);
            if(null != val4) {
                instance.vecTeamHero = val4;
            }
            if(null == instance) {
                TopArenaOneTeam _tmp57 = new TopArenaOneTeam();
                OneBuf.ProtoReader.NoteObject(_tmp57, source);
                instance = _tmp57;
            }
            return instance;
        }
        /// <summary>
        /// Writes the user id and rank as 32-bit values, then strSelfNotify last, and only when
        /// that string is non-null.
        /// </summary>
        private static void WriteTopArenaRankInfo(TopArenaRankInfo instance, OneBuf.ProtoWriter dest) {
            if((object)(instance.GetType()) != (object)(typeof(TopArenaRankInfo))) {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TopArenaRankInfo), instance.GetType());
            }
            System.UInt32 val1 = instance.dwUserId;
            OneBuf.ProtoWriter.WriteUInt32(val1, dest);
            System.UInt32 val2 = instance.dwRank;
            OneBuf.ProtoWriter.WriteUInt32(val2, dest);
            System.String val3 = instance.strSelfNotify;
            if((null != val3)) {
                OneBuf.ProtoWriter.WriteString(val3, dest);
            }
        }
        /// <summary>
        /// Reads user id and rank, then the string, in the order WriteTopArenaRankInfo writes them.
        /// </summary>
        private static TopArenaRankInfo ReadTopArenaRankInfo(TopArenaRankInfo instance, OneBuf.ProtoReader source) {
            if(null == instance) {
                TopArenaRankInfo _tmp58 = new TopArenaRankInfo();
                OneBuf.ProtoReader.NoteObject(_tmp58, source);
                instance = _tmp58;
            }
            if(null == instance) {
                TopArenaRankInfo _tmp59 = new TopArenaRankInfo();
                OneBuf.ProtoReader.NoteObject(_tmp59, source);
                instance = _tmp59;
            }
            System.UInt32 val1 = source.ReadUInt32();
            instance.dwUserId = val1;
            if(null == instance) {
                TopArenaRankInfo _tmp60 = new TopArenaRankInfo();
                OneBuf.ProtoReader.NoteObject(_tmp60, source);
                instance = _tmp60;
            }
            System.UInt32 val2 = source.ReadUInt32();
            instance.dwRank = val2;
            if(null == instance) {
                TopArenaRankInfo _tmp61 = new TopArenaRankInfo();
                OneBuf.ProtoReader.NoteObject(_tmp61, source);
                instance = _tmp61;
            }
            // A null string result leaves strSelfNotify as it was on the instance; only a non-null
            // value is assigned.
            System.String val3 = source.ReadString();
            if(null != val3) {
                instance.strSelfNotify = val3;
            }
            if(null == instance) {
                TopArenaRankInfo _tmp62 = new TopArenaRankInfo();
                OneBuf.ProtoReader.NoteObject(_tmp62, source);
                instance = _tmp62;
            }
            return instance;
        }
        /// <summary>
        /// The whole record is a single string; when strSelfNotify is null this method writes
        /// nothing at all beyond the type check.
        /// </summary>
        private static void WriteTopArenaReqSaveSelfNotify(TopArenaReqSaveSelfNotify instance, OneBuf.ProtoWriter dest) {
            if((object)(instance.GetType()) != (object)(typeof(TopArenaReqSaveSelfNotify))) {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TopArenaReqSaveSelfNotify), instance.GetType());
            }
            System.String val1 = instance.strSelfNotify;
            if((null != val1)) {
                OneBuf.ProtoWriter.WriteString(val1, dest);
            }
        }
        /// <summary>
        /// Reads the single string into a passed or new instance; a null result returns the
        /// instance with strSelfNotify unchanged.
        /// </summary>
        private static TopArenaReqSaveSelfNotify ReadTopArenaReqSaveSelfNotify(TopArenaReqSaveSelfNotify instance, OneBuf.ProtoReader source) {
            if(null == instance) {
                TopArenaReqSaveSelfNotify _tmp65 = new TopArenaReqSaveSelfNotify();
                OneBuf.ProtoReader.NoteObject(_tmp65, source);
                instance = _tmp65;
            }
            if(null == instance) {
                TopArenaReqSaveSelfNotify _tmp66 = new TopArenaReqSaveSelfNotify();
                OneBuf.ProtoReader.NoteObject(_tmp66, source);
                instance = _tmp66;
            }
            System.String val1 = source.ReadString();
            if(null != val1) {
                instance.strSelfNotify = val1;
            }
            if(null == instance) {
                TopArenaReqSaveSelfNotify _tmp67 = new TopArenaReqSaveSelfNotify();
                OneBuf.ProtoReader.NoteObject(_tmp67, source);
                instance = _tmp67;
            }
            return instance;
        }
        /// <summary>
        /// Unlike TopArenaRankInfo, the string sits second here, between the 32-bit user id and the
        /// three trailing 32-bit values power, rank and victory count.
        /// </summary>
        private static void WriteTopArenaTargetInfo(TopArenaTargetInfo instance, OneBuf.ProtoWriter dest) {
            if((object)(instance.GetType()) != (object)(typeof(TopArenaTargetInfo))) {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TopArenaTargetInfo), instance.GetType());
            }
            System.UInt32 val1 = instance.dwUserId;
            OneBuf.ProtoWriter.WriteUInt32(val1, dest);
            System.String val2 = instance.strSelfNotify;
            if((null != val2)) {
                OneBuf.ProtoWriter.WriteString(val2, dest);
            }
            System.UInt32 val3 = instance.dwPower;
            OneBuf.ProtoWriter.WriteUInt32(val3, dest);
            System.UInt32 val4 = instance.dwRank;
            OneBuf.ProtoWriter.WriteUInt32(val4, dest);
            System.UInt32 val5 = instance.dwVictoryNum;
            OneBuf.ProtoWriter.WriteUInt32(val5, dest);
        }
        private static TopArenaTargetInfo ReadTopArenaTargetInfo(TopArenaTargetInfo instance, OneBuf.ProtoReader source) {
            if(null == instance) {
                TopArenaTargetInfo _tmp68 = new TopArenaTargetInfo();
                OneBuf.ProtoReader.NoteObject(_tmp68, source);
                instance = _tmp68;
            }
            if(null == instance) {
                TopArenaTargetInfo _tmp69 = new TopArenaTargetInfo();
                OneBuf.ProtoReader.NoteObject(_tmp69, source);
                instance = _tmp69;
            }
            System.UInt32 val1 = source.ReadUInt32();
            instance.dwUserId = val1;
            if(null == instance) {
                TopArenaTargetInfo _tmp70 = new TopArenaTargetInfo();
                OneBuf.ProtoReader.NoteObject(_tmp70, source);
                instance = _tmp70;
            }
            // The string read lies between two 32-bit reads, so the order here differs from
            // ReadTopArenaRankInfo, where the string comes last; the two readers are not
            // interchangeable.
            System.String val2 = source.ReadString();
            if(null != val2) {
                instance.strSelfNotify = val2;
            }
            if(null == instance) {
                TopArenaTargetInfo _tmp71 = new TopArenaTargetInfo();
                OneBuf.ProtoReader.NoteObject(_tmp71, source);
                instance = _tmp71;
            }
            System.UInt32 val3 = source.ReadUInt32();
            instance.dwPower = val3;
            if(null == instance) {
                TopArenaTargetInfo _tmp72 = new TopArenaTargetInfo();
                OneBuf.ProtoReader.NoteObject(_tmp72, source);
                instance = _tmp72;
            }
            System.UInt32 val4 = source.ReadUInt32();
            instance.dwRank = val4;
            if(null == instance) {
                TopArenaTargetInfo _tmp73 = new TopArenaTargetInfo();
                OneBuf.ProtoReader.NoteObject(_tmp73, source);
                instance = _tmp73;
            }
            // dwVictoryNum is the fifth and last value, matching the final WriteUInt32 of the
            // writer.
            System.UInt32 val5 = source.ReadUInt32();
            instance.dwVictoryNum = val5;
            if(null == instance) {
                TopArenaTargetInfo _tmp74 = new TopArenaTargetInfo();
                OneBuf.ProtoReader.NoteObject(_tmp74, source);
                instance = _tmp74;
            }
            return instance;
        }
        /// <summary>
        /// Writes the fight-type byte, then the team list as a 16-bit count followed by each team
        /// through WriteTopArenaOneTeam, so every team carries its own nested camp.
        /// </summary>
        private static void WriteTopArenaType(TopArenaType instance, OneBuf.ProtoWriter dest) {
            if((object)(instance.GetType()) != (object)(typeof(TopArenaType))) {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TopArenaType), instance.GetType());
            }
            System.Byte val1 = instance.byFightType;
            OneBuf.ProtoWriter.WriteByte(val1, dest);
            System.Collections.Generic.List<TopArenaOneTeam> val2 = instance.vecTeams;
            // When vecTeams is null, neither the count nor any team is written; only the
            // fight-type byte goes out.
            if((null != val2)) {
                System.Collections.Generic.List<TopArenaOneTeam> _tmpa5 = val2;
                System.Int32 _tmpa6 = _tmpa5.Count;
                // The Int32 count is cast to UInt16 with no range check; when overflow checking is
                // not enabled in the build, the cast keeps only the low 16 bits, so a list of
                // 70000 teams would be announced as 4464 while all 70000 are still written below.
                OneBuf.ProtoWriter.WriteUInt16(((System.UInt16)(_tmpa6)), dest);
                // Teams are written in list order, each through WriteTopArenaOneTeam, so a null
                // entry in the list fails at GetType inside that method.
                foreach(TopArenaOneTeam _tmpa7 in _tmpa5) {
                    WriteTopArenaOneTeam(_tmpa7, dest);
                }
            }
        }
        /// <summary>
        /// Reads the fight-type byte and then a 16-bit team count followed by that many teams, each
        /// produced by ReadTopArenaOneTeam.
        /// </summary>
        private static TopArenaType ReadTopArenaType(TopArenaType instance, OneBuf.ProtoReader source) {
            if(null == instance) {
                TopArenaType _tmp75 = new TopArenaType();
                OneBuf.ProtoReader.NoteObject(_tmp75, source);
                instance = _tmp75;
            }
            if(null == instance) {
                TopArenaType _tmp76 = new TopArenaType();
                OneBuf.ProtoReader.NoteObject(_tmp76, source);
                instance = _tmp76;
            }
            System.Byte val1 = source.ReadByte();
            instance.byFightType = val1;
            if(null == instance) {
                TopArenaType _tmp77 = new TopArenaType();
                OneBuf.ProtoReader.NoteObject(_tmp77, source);
                instance = _tmp77;
            }
            // Teams are appended after any the instance's list already holds; when vecTeams is
            // null, a new list is created locally to receive them.
            System.Collections.Generic.List<TopArenaOneTeam> val2 = instance.vecTeams;
            if(null == val2) {
                val2 = (new System.Collections.Generic.List<TopArenaOneTeam>());
            }
            // The count is read as 16 bits and counted down to zero: a stored 3 runs the loop
            // three times (3, 2, 1) and stops at 0, and a stored 0 reads no teams at all.
            System.UInt16 _tmpb6 = source.ReadUInt16();
            for(; (_tmpb6 != 0); _tmpb6 = ((System.UInt16)((_tmpb6 - 1)))) {
                // Each team is read with a null instance, so every entry is a newly created
                // TopArenaOneTeam rather than a reuse of an existing list element.
                val2.Add(ReadTopArenaOneTeam(null, source));
            }
            if(null == instance) {
                TopArenaType _tmp78 = new TopArenaType();
                OneBuf.ProtoReader.NoteObject(_tmp78, source);
                instance = _tmp78;
            }
            return instance;
        }
        /// <summary>
        /// Two 32-bit values, tid then count, with no optional part, so every TPackItem takes the
        /// same two writes.
        /// </summary>
        private static void WriteTPackItem(TPackItem instance, OneBuf.ProtoWriter dest) {
            if((object)(instance.GetType()) != (object)(typeof(TPackItem))) {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TPackItem), instance.GetType());
            }
            System.UInt32 val1 = instance.tid;
            OneBuf.ProtoWriter.WriteUInt32(val1, dest);
            System.UInt32 val2 = instance.count;
            OneBuf.ProtoWriter.WriteUInt32(val2, dest);
        }
        /// <summary>
        /// Reads tid and count in write order into a passed or new TPackItem and returns it.
        /// </summary>
        private static TPackItem ReadTPackItem(TPackItem instance, OneBuf.ProtoReader source) {
            if(null == instance) {
                TPackItem _tmpbd = new TPackItem();
                OneBuf.ProtoReader.NoteObject(_tmpbd, source);
                instance = _tmpbd;
            }
            if(null == instance) {
                TPackItem _tmpbe = new TPackItem();
                OneBuf.ProtoReader.NoteObject(_tmpbe, source);
                instance = _tmpbe;
            }
            System.UInt32 val1 = source.ReadUInt32();
            instance.tid = val1;
            if(null == instance) {
                TPackItem _tmpbf = new TPackItem();
                OneBuf.ProtoReader.NoteObject(_tmpbf, source);
                instance = _tmpbf;
            }
            System.UInt32 val2 = source.ReadUInt32();
            instance.count = val2;
            if(null == instance) {
                TPackItem _tmpc0 = new TPackItem();
                OneBuf.ProtoReader.NoteObject(_tmpc0, source);
                instance = _tmpc0;
            }
            return instance;
        }
        /// <summary>
        /// Same two-value shape as TPackItem (spotid then stars), but the exact-type check accepts
        /// only TPVEBossSpot.
        /// </summary>
        private static void WriteTPVEBossSpot(TPVEBossSpot instance, OneBuf.ProtoWriter dest) {
            if((object)(instance.GetType()) != (object)(typeof(TPVEBossSpot))) {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TPVEBossSpot), instance.GetType());
            }
            System.UInt32 val1 = instance.spotid;
            OneBuf.ProtoWriter.WriteUInt32(val1, dest);
            System.UInt32 val2 = instance.stars;
            OneBuf.ProtoWriter.WriteUInt32(val2, dest);
        }
        /// <summary>
        /// Reads spotid then stars into a passed or new TPVEBossSpot and returns it.
        /// </summary>
        private static TPVEBossSpot ReadTPVEBossSpot(TPVEBossSpot instance, OneBuf.ProtoReader source) {
            if(null == instance) {
                TPVEBossSpot _tmpc6 = new TPVEBossSpot();
                OneBuf.ProtoReader.NoteObject(_tmpc6, source);
                instance = _tmpc6;
            }
            if(null == instance) {
                TPVEBossSpot _tmpc7 = new TPVEBossSpot();
                OneBuf.ProtoReader.NoteObject(_tmpc7, source);
                instance = _tmpc7;
            }
            System.UInt32 val1 = source.ReadUInt32();
            instance.spotid = val1;
            if(null == instance) {
                TPVEBossSpot _tmpc8 = new TPVEBossSpot();
                OneBuf.ProtoReader.NoteObject(_tmpc8, source);
                instance = _tmpc8;
            }
            System.UInt32 val2 = source.ReadUInt32();
            instance.stars = val2;
            if(null == instance) {
                TPVEBossSpot _tmpc9 = new TPVEBossSpot();
                OneBuf.ProtoReader.NoteObject(_tmpc9, source);
                instance = _tmpc9;
            }
            return instance;
        }
        /// <summary>
        /// rank leads as a 16-bit value, followed by the 32-bit uid and score, so the record is 16,
        /// 32, 32 in width order.
        /// </summary>
        private static void WriteTRankItem(TRankItem instance, OneBuf.ProtoWriter dest) {
            if((object)(instance.GetType()) != (object)(typeof(TRankItem))) {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TRankItem), instance.GetType());
            }
            System.UInt16 val1 = instance.rank;
            OneBuf.ProtoWriter.WriteUInt16(val1, dest);
            System.UInt32 val2 = instance.uid;
            OneBuf.ProtoWriter.WriteUInt32(val2, dest);
            System.UInt32 val3 = instance.score;
            OneBuf.ProtoWriter.WriteUInt32(val3, dest);
        }
        /// <summary>
        /// rank is read with ReadUInt16 to match its 16-bit write; uid and score follow as 32-bit
        /// reads.
        /// </summary>
        private static TRankItem ReadTRankItem(TRankItem instance, OneBuf.ProtoReader source) {
            if(null == instance) {
                TRankItem _tmpcc = new TRankItem();
                OneBuf.ProtoReader.NoteObject(_tmpcc, source);
                instance = _tmpcc;
            }
            if(null == instance) {
                TRankItem _tmpcd = new TRankItem();
                OneBuf.ProtoReader.NoteObject(_tmpcd, source);
                instance = _tmpcd;
            }
            System.UInt16 val1 = source.ReadUInt16();
            instance.rank = val1;
            if(null == instance) {
                TRankItem _tmpce = new TRankItem();
                OneBuf.ProtoReader.NoteObject(_tmpce, source);
                instance = _tmpce;
            }
            System.UInt32 val2 = source.ReadUInt32();
            instance.uid = val2;
            if(null == instance) {
                TRankItem _tmpcf = new TRankItem();
                OneBuf.ProtoReader.NoteObject(_tmpcf, source);
                instance = _tmpcf;
            }
            System.UInt32 val3 = source.ReadUInt32();
            instance.score = val3;
            if(null == instance) {
                TRankItem _tmpd0 = new TRankItem();
                OneBuf.ProtoReader.NoteObject(_tmpd0, source);
                instance = _tmpd0;
            }
            return instance;
        }
        /// <summary>
        /// Three 32-bit header values (relicsid, state, grade) come first, then relicsSubList uses
        /// the same list layout as TopArenaType's teams: a 16-bit count followed by each TRelicsSub
        /// through WriteTRelicsSub.
        /// </summary>
        private static void WriteTRelicsBase(TRelicsBase instance, OneBuf.ProtoWriter dest) {
            if((object)(instance.GetType()) != (object)(typeof(TRelicsBase))) {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TRelicsBase), instance.GetType());
            }
            System.UInt32 val1 = instance.relicsid;
            OneBuf.ProtoWriter.WriteUInt32(val1, dest);
            System.UInt32 val2 = instance.state;
            OneBuf.ProtoWriter.WriteUInt32(val2, dest);
            System.UInt32 val3 = instance.grade;
            OneBuf.ProtoWriter.WriteUInt32(val3, dest);
            System.Collections.Generic.List<TRelicsSub> val4 = instance.relicsSubList;
            // A null relicsSubList writes no count and no entries, leaving only the three header
            // values.
            if((null != val4)) {
                System.Collections.Generic.List<TRelicsSub> _tmpd5 = val4;
                System.Int32 _tmpd6 = _tmpd5.Count;
                // The same unchecked narrowing as in WriteTopArenaType applies: a list of 65536
                // entries would be announced as 0, while every entry is still written.
                OneBuf.ProtoWriter.WriteUInt16(((System.UInt16)(_tmpd6)), dest);
                foreach(TRelicsSub _tmpd7 in _tmpd5) {
                    WriteTRelicsSub(_tmpd7, dest);
                }
            }
        }
        /// <summary>
        /// Reads the three header values and then the 16-bit count followed by that many TRelicsSub
        /// records, the layout WriteTRelicsBase produces.
        /// </summary>
        private static TRelicsBase ReadTRelicsBase(TRelicsBase instance, OneBuf.ProtoReader source) {
            if(null == instance) {
                TRelicsBase _tmpd8 = new TRelicsBase();
                OneBuf.ProtoReader.NoteObject(_tmpd8, source);
                instance = _tmpd8;
            }
            if(null == instance) {
                TRelicsBase _tmpd9 = new TRelicsBase();
                OneBuf.ProtoReader.NoteObject(_tmpd9, source);
                instance = _tmpd9;
            }
            System.UInt32 val1 = source.ReadUInt32();
            instance.relicsid = val1;
            if(null == instance) {
                TRelicsBase _tmpda = new TRelicsBase();
                OneBuf.ProtoReader.NoteObject(_tmpda, source);
                instance = _tmpda;
            }
            System.UInt32 val2 = source.ReadUInt32();
            instance.state = val2;
            if(null == instance) {
                TRelicsBase _tmpdb = new TRelicsBase();
                OneBuf.ProtoReader.NoteObject(_tmpdb, source);
                instance = _tmpdb;
            }
            System.UInt32 val3 = source.ReadUInt32();
            instance.grade = val3;
            if(null == instance) {
                TRelicsBase _tmpdc = new TRelicsBase();
                OneBuf.ProtoReader.NoteObject(_tmpdc, source);
                instance = _tmpdc;
            }
            // Read entries are added after any already in relicsSubList; when that list is null, a
            // new list is created locally to receive them.
            System.Collections.Generic.List<TRelicsSub> val4 = instance.relicsSubList;
            if(null == val4) {
                val4 = (new System.Collections.Generic.List<TRelicsSub>());
            }
            // Count-down loop: a stored 2 reads exactly two TRelicsSub records (2, then 1,
            // stopping at 0), each built fresh by ReadTRelicsSub with a null instance.
            System.UInt16 _tmpe7 = source.ReadUInt16();
            for(; (_tmpe7 != 0); _tmpe7 = ((System.UInt16)((_tmpe7 - 1)))) {
                val4.Add(ReadTRelicsSub(null, source));
            }
            if(null == instance) {
                TRelicsBase _tmpdd = new TRelicsBase();
                OneBuf.ProtoReader.NoteObject(_tmpdd, source);
                instance = _tmpdd;
            }
            return instance;
        }
        /// <summary>
        /// Three 32-bit values, slot id, level and current experience, forming the element layout
        /// nested inside TRelicsBase's list.
        /// </summary>
        private static void WriteTRelicsSub(TRelicsSub instance, OneBuf.ProtoWriter dest) {
            if((object)(instance.GetType()) != (object)(typeof(TRelicsSub))) {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TRelicsSub), instance.GetType());
            }
            System.UInt32 val1 = instance.relicsSlotID;
            OneBuf.ProtoWriter.WriteUInt32(val1, dest);
            System.UInt32 val2 = instance.level;
            OneBuf.ProtoWriter.WriteUInt32(val2, dest);
            System.UInt32 val3 = instance.curexp;
            OneBuf.ProtoWriter.WriteUInt32(val3, dest);
        }
        /// <summary>
        /// Called with null from ReadTRelicsBase, so there it always builds its own object. It
        /// reads slot id, level and current experience in write order.
        /// </summary>
        private static TRelicsSub ReadTRelicsSub(TRelicsSub instance, OneBuf.ProtoReader source) {
            if(null == instance) {
                TRelicsSub _tmpe8 = new TRelicsSub();
                OneBuf.ProtoReader.NoteObject(_tmpe8, source);
                instance = _tmpe8;
            }
            if(null == instance) {
                TRelicsSub _tmpe9 = new TRelicsSub();
                OneBuf.ProtoReader.NoteObject(_tmpe9, source);
                instance = _tmpe9;
            }
            System.UInt32 val1 = source.ReadUInt32();
            instance.relicsSlotID = val1;
            if(null == instance) {
                TRelicsSub _tmpea = new TRelicsSub();
                OneBuf.ProtoReader.NoteObject(_tmpea, source);
                instance = _tmpea;
            }
            System.UInt32 val2 = source.ReadUInt32();
            instance.level = val2;
            if(null == instance) {
                TRelicsSub _tmpeb = new TRelicsSub();
                OneBuf.ProtoReader.NoteObject(_tmpeb, source);
                instance = _tmpeb;
            }
            System.UInt32 val3 = source.ReadUInt32();
            instance.curexp = val3;
            if(null == instance) {
                TRelicsSub _tmpec = new TRelicsSub();
                OneBuf.ProtoReader.NoteObject(_tmpec, source);
                instance = _tmpec;
            }
            return instance;
        }
    }
}

#pragma warning restore 1591
