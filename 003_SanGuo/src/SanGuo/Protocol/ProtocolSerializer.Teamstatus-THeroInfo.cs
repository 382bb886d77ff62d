/*
 * Converts several game records to and from the OneBuf binary stream as private static members of
 * the partial ProtocolSerializer. These records include team status, gift rewards, fight logs,
 * hero cards and similar. Each type has a Write method that emits its fields one after another in
 * a fixed order, and a Read method that consumes them in that same order. The Read method sets the
 * values on a given object, or on a new one when it receives null. Scalar fields carry no tag or
 * name on the wire, so only their position identifies them, and the order and width of every Write
 * call must match its Read counterpart exactly. Lists go out as a UInt16 count followed by their
 * elements, and nested records are handled by calling the matching helper, such as WriteIdCount or
 * ReadEquipKV.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using OneBuf.Meta;

    public sealed partial class ProtocolSerializer : TypeModel
    {
        /// <summary>
        /// Writes a Teamstatus as formid, status and totalhp, then the path list, then distance,
        /// lastnext, power, heroId and debuff. ReadTeamstatus reads them back in exactly this
        /// order, so reordering a field or changing its width here needs the same change there.
        /// </summary>
        private static void WriteTeamstatus(Teamstatus obj, ProtoWriter writer)
        {
            // Only the exact Teamstatus type is accepted, and a derived instance goes to
            // ThrowUnexpectedSubtype instead of being written with just its base fields. obj must
            // be non-null, since GetType is called on it before anything else.
            if (obj.GetType() != typeof(Teamstatus)) ThrowUnexpectedSubtype(typeof(Teamstatus), obj.GetType());
            ProtoWriter.WriteUInt32(obj.formid, writer);
            // status is a single byte on the wire, matching the ReadByte call on the read side.
            ProtoWriter.WriteByte(obj.status, writer);
            ProtoWriter.WriteUInt32(obj.totalhp, writer);
            System.Collections.Generic.List<uint> path;
            path = obj.path;
            // When path is null nothing at all is emitted for it, not even a zero count, while an
            // empty list emits a count of 0 and no entries.
            if (path != null)
            {
                System.Collections.Generic.List<uint> list0;
                list0 = path;
                int count0;
                count0 = list0.Count;
                // The prefix is two bytes and holds Count modulo 65536, so this layout only
                // carries lists of up to 65,535 entries.
                ProtoWriter.WriteUInt16((ushort)count0, writer);
                System.Collections.Generic.List<uint>.Enumerator enum0;
                enum0 = list0.GetEnumerator();
                // Walks the List struct enumerator directly and writes each entry as a UInt32 in
                // list order, right after the count.
                for (; (enum0.MoveNext() == true); )
                {
                    ProtoWriter.WriteUInt32(enum0.Current, writer);
                }
            }
            // The five fields after path are all UInt32 values.
            ProtoWriter.WriteUInt32(obj.distance, writer);
            ProtoWriter.WriteUInt32(obj.lastnext, writer);
            ProtoWriter.WriteUInt32(obj.power, writer);
            ProtoWriter.WriteUInt32(obj.heroId, writer);
            ProtoWriter.WriteUInt32(obj.debuff, writer);
        }

        /// <summary>
        /// Fills obj with fields read in the order WriteTeamstatus produced them, or creates and
        /// registers a new Teamstatus when obj is null. It returns that same instance. Values
        /// already present on a passed-in obj are overwritten field by field.
        /// </summary>
        private static Teamstatus ReadTeamstatus(Teamstatus obj, ProtoReader reader)
        {
            // A newly created instance is registered with the reader through NoteObject before any
            // of its fields are read.
            if ((obj == null))
            {
                obj = new Teamstatus();
                ProtoReader.NoteObject(obj, reader);
            }
            // Once obj has been assigned above, this check and each later one of the same kind
            // finds it non-null and does nothing.
            if ((obj == null))
            {
                obj = new Teamstatus();
                ProtoReader.NoteObject(obj, reader);
            }
            uint _pFastTag0;
            // _pFastTag0 serves as the temporary for every UInt32 field that follows.
            _pFastTag0 = reader.ReadUInt32();
            obj.formid = _pFastTag0;
            if ((obj == null))
            {
                obj = new Teamstatus();
                ProtoReader.NoteObject(obj, reader);
            }
            byte _pFastTag1;
            _pFastTag1 = reader.ReadByte();
            obj.status = _pFastTag1;
            if ((obj == null))
            {
                obj = new Teamstatus();
                ProtoReader.NoteObject(obj, reader);
            }
            // totalhp reuses the UInt32 temporary declared for formid.
            _pFastTag0 = reader.ReadUInt32();
            obj.totalhp = _pFastTag0;
            if ((obj == null))
            {
                obj = new Teamstatus();
                ProtoReader.NoteObject(obj, reader);
            }
            System.Collections.Generic.List<uint> path;
            path = obj.path;
            // If obj.path already holds entries, the values read below are appended after them
            // instead of replacing them.
            if (path == null) path = new System.Collections.Generic.List<uint>(); ushort _pFastTag2;
            // Reads the two-byte count written by WriteTeamstatus. A count of 0 skips the loop and
            // consumes no entries.
            _pFastTag2 = reader.ReadUInt16();
            for (; (_pFastTag2 > 0); )
            {
                path.Add(reader.ReadUInt32());
                // Adding 65535 to a ushort wraps around and acts as a decrement by one. With a
                // count of 3, 3 + 65535 = 65538, which is stored as 2, then 1, and 0 ends the
                // loop.
                _pFastTag2 += 65535;
            }
            if ((obj == null))
            {
                obj = new Teamstatus();
                ProtoReader.NoteObject(obj, reader);
            }
            // distance comes directly after the path entries, so the count read above must equal
            // the number of UInt32 entries the writer emitted.
            _pFastTag0 = reader.ReadUInt32();
            obj.distance = _pFastTag0;
            if ((obj == null))
            {
                obj = new Teamstatus();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag0 = reader.ReadUInt32();
            obj.lastnext = _pFastTag0;
            if ((obj == null))
            {
                obj = new Teamstatus();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag0 = reader.ReadUInt32();
            obj.power = _pFastTag0;
            if ((obj == null))
            {
                obj = new Teamstatus();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag0 = reader.ReadUInt32();
            obj.heroId = _pFastTag0;
            if ((obj == null))
            {
                obj = new Teamstatus();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag0 = reader.ReadUInt32();
            obj.debuff = _pFastTag0;
            if ((obj == null))
            {
                obj = new Teamstatus();
                ProtoReader.NoteObject(obj, reader);
            }
            // When obj was passed in non-null, this is the same instance, so callers may use
            // either the argument or the result.
            return obj;
        }

        /// <summary>
        /// Writes slotid, then the nested IdCount record through WriteIdCount. A null ic
        /// contributes no bytes.
        /// </summary>
        private static void WriteTExtGiftRwd(TExtGiftRwd obj, ProtoWriter writer)
        {
            // Derived types are rejected here in the same way as in the other Write methods.
            if (obj.GetType() != typeof(TExtGiftRwd)) ThrowUnexpectedSubtype(typeof(TExtGiftRwd), obj.GetType());
            ProtoWriter.WriteUInt32(obj.slotid, writer);
            IdCount ic;
            ic = obj.ic;
            if (ic != null)
                WriteIdCount(ic, writer);
        }

        /// <summary>
        /// Reads slotid, then hands the existing obj.ic to ReadIdCount so the nested record is read
        /// with that instance as its target.
        /// </summary>
        private static TExtGiftRwd ReadTExtGiftRwd(TExtGiftRwd obj, ProtoReader reader)
        {
            if ((obj == null))
            {
                obj = new TExtGiftRwd();
                ProtoReader.NoteObject(obj, reader);
            }
            if ((obj == null))
            {
                obj = new TExtGiftRwd();
                ProtoReader.NoteObject(obj, reader);
            }
            uint _pFastTag0;
            _pFastTag0 = reader.ReadUInt32();
            obj.slotid = _pFastTag0;
            if ((obj == null))
            {
                obj = new TExtGiftRwd();
                ProtoReader.NoteObject(obj, reader);
            }
            IdCount _pFastTag1;
            _pFastTag1 = ReadIdCount(obj.ic, reader);
            // The result is stored only when it is non-null, so a null return leaves any existing
            // ic in place.
            if ((_pFastTag1 != null)) obj.ic = _pFastTag1;
            if ((obj == null))
            {
                obj = new TExtGiftRwd();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes id and status, then the optional nested IdCount, in the order
        /// ReadTExtractGiftItem expects. Here status is a full UInt32, unlike the byte-wide status
        /// of Teamstatus.
        /// </summary>
        private static void WriteTExtractGiftItem(TExtractGiftItem obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(TExtractGiftItem)) ThrowUnexpectedSubtype(typeof(TExtractGiftItem), obj.GetType());
            ProtoWriter.WriteUInt32(obj.id, writer);
            ProtoWriter.WriteUInt32(obj.status, writer);
            IdCount ic;
            ic = obj.ic;
            if (ic != null)
                WriteIdCount(ic, writer);
        }

        /// <summary>
        /// Mirrors WriteTExtractGiftItem: it reads id and status as UInt32 values, then the nested
        /// IdCount with obj.ic as its target.
        /// </summary>
        private static TExtractGiftItem ReadTExtractGiftItem(TExtractGiftItem obj, ProtoReader reader)
        {
            if ((obj == null))
            {
                obj = new TExtractGiftItem();
                ProtoReader.NoteObject(obj, reader);
            }
            if ((obj == null))
            {
                obj = new TExtractGiftItem();
                ProtoReader.NoteObject(obj, reader);
            }
            uint _pFastTag0;
            _pFastTag0 = reader.ReadUInt32();
            obj.id = _pFastTag0;
            if ((obj == null))
            {
                obj = new TExtractGiftItem();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag0 = reader.ReadUInt32();
            obj.status = _pFastTag0;
            if ((obj == null))
            {
                obj = new TExtractGiftItem();
                ProtoReader.NoteObject(obj, reader);
            }
            IdCount _pFastTag1;
            // Passing obj.ic gives ReadIdCount the current nested record rather than null.
            _pFastTag1 = ReadIdCount(obj.ic, reader);
            if ((_pFastTag1 != null)) obj.ic = _pFastTag1;
            if ((obj == null))
            {
                obj = new TExtractGiftItem();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes the five UInt32 fields unLayer, unMonster, unType, unTypeValue and unID, with
        /// szName last.
        /// </summary>
        private static void WriteTFightLog(TFightLog obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(TFightLog)) ThrowUnexpectedSubtype(typeof(TFightLog), obj.GetType());
            ProtoWriter.WriteUInt32(obj.unLayer, writer);
            ProtoWriter.WriteUInt32(obj.unMonster, writer);
            ProtoWriter.WriteUInt32(obj.unType, writer);
            ProtoWriter.WriteUInt32(obj.unTypeValue, writer);
            ProtoWriter.WriteUInt32(obj.unID, writer);
            string szName;
            szName = obj.szName;
            // A null szName is skipped entirely rather than being written as an empty string.
            if (szName != null)
                ProtoWriter.WriteString(szName, writer);
        }

        /// <summary>
        /// Reads the five UInt32 fields in write order, then szName.
        /// </summary>
        private static TFightLog ReadTFightLog(TFightLog obj, ProtoReader reader)
        {
            if ((obj == null))
            {
                obj = new TFightLog();
                ProtoReader.NoteObject(obj, reader);
            }
            if ((obj == null))
            {
                obj = new TFightLog();
                ProtoReader.NoteObject(obj, reader);
            }
            uint _pFastTag0;
            _pFastTag0 = reader.ReadUInt32();
            obj.unLayer = _pFastTag0;
            if ((obj == null))
            {
                obj = new TFightLog();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag0 = reader.ReadUInt32();
            obj.unMonster = _pFastTag0;
            if ((obj == null))
            {
                obj = new TFightLog();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag0 = reader.ReadUInt32();
            obj.unType = _pFastTag0;
            if ((obj == null))
            {
                obj = new TFightLog();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag0 = reader.ReadUInt32();
            obj.unTypeValue = _pFastTag0;
            if ((obj == null))
            {
                obj = new TFightLog();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag0 = reader.ReadUInt32();
            obj.unID = _pFastTag0;
            if ((obj == null))
            {
                obj = new TFightLog();
                ProtoReader.NoteObject(obj, reader);
            }
            string _pFastTag1;
            _pFastTag1 = reader.ReadString();
            // A null result from ReadString leaves obj.szName unchanged instead of clearing it.
            if ((_pFastTag1 != null)) obj.szName = _pFastTag1;
            if ((obj == null))
            {
                obj = new TFightLog();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes unFightID as a UInt32 and nStart as a single byte.
        /// </summary>
        private static void WritetFightStar(tFightStar obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(tFightStar)) ThrowUnexpectedSubtype(typeof(tFightStar), obj.GetType());
            ProtoWriter.WriteUInt32(obj.unFightID, writer);
            ProtoWriter.WriteByte(obj.nStart, writer);
        }

        /// <summary>
        /// Reads unFightID, then the one-byte nStart, matching WritetFightStar.
        /// </summary>
        private static tFightStar ReadtFightStar(tFightStar obj, ProtoReader reader)
        {
            if ((obj == null))
            {
                obj = new tFightStar();
                ProtoReader.NoteObject(obj, reader);
            }
            if ((obj == null))
            {
                obj = new tFightStar();
                ProtoReader.NoteObject(obj, reader);
            }
            uint _pFastTag0;
            _pFastTag0 = reader.ReadUInt32();
            obj.unFightID = _pFastTag0;
            if ((obj == null))
            {
                obj = new tFightStar();
                ProtoReader.NoteObject(obj, reader);
            }
            // A separate byte temporary is needed here because _pFastTag0 is typed uint.
            byte _pFastTag1;
            _pFastTag1 = reader.ReadByte();
            obj.nStart = _pFastTag1;
            if ((obj == null))
            {
                obj = new tFightStar();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes tid and count as UInt32 values, followed by the one-byte type.
        /// </summary>
        private static void WriteTFragment(TFragment obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(TFragment)) ThrowUnexpectedSubtype(typeof(TFragment), obj.GetType());
            ProtoWriter.WriteUInt32(obj.tid, writer);
            ProtoWriter.WriteUInt32(obj.count, writer);
            ProtoWriter.WriteByte(obj.type, writer);
        }

        /// <summary>
        /// Reads tid, count and type in the order WriteTFragment emits them.
        /// </summary>
        private static TFragment ReadTFragment(TFragment obj, ProtoReader reader)
        {
            if ((obj == null))
            {
                obj = new TFragment();
                ProtoReader.NoteObject(obj, reader);
            }
            if ((obj == null))
            {
                obj = new TFragment();
                ProtoReader.NoteObject(obj, reader);
            }
            uint _pFastTag0;
            _pFastTag0 = reader.ReadUInt32();
            obj.tid = _pFastTag0;
            if ((obj == null))
            {
                obj = new TFragment();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag0 = reader.ReadUInt32();
            obj.count = _pFastTag0;
            if ((obj == null))
            {
                obj = new TFragment();
                ProtoReader.NoteObject(obj, reader);
            }
            byte _pFastTag1;
            _pFastTag1 = reader.ReadByte();
            obj.type = _pFastTag1;
            if ((obj == null))
            {
                obj = new TFragment();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes recoverStartTime as a UInt32, the two recovery gaps as UInt16 values, and the
        /// four AM and PM point values as single bytes, in that order.
        /// </summary>
        private static void WriteTGameAPStaminaTime(TGameAPStaminaTime obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(TGameAPStaminaTime)) ThrowUnexpectedSubtype(typeof(TGameAPStaminaTime), obj.GetType());
            ProtoWriter.WriteUInt32(obj.recoverStartTime, writer);
            // apRecoverGap and staminaRecoverGap are two-byte fields, and ReadTGameAPStaminaTime
            // reads them with ReadUInt16 in the same order.
            ProtoWriter.WriteUInt16(obj.apRecoverGap, writer);
            ProtoWriter.WriteUInt16(obj.staminaRecoverGap, writer);
            // The AP pair comes before the stamina pair, with AM before PM within each. Swapping
            // any two of these byte fields would leave the byte count unchanged but exchange their
            // values on read.
            ProtoWriter.WriteByte(obj.apRecoverAMPoint, writer);
            ProtoWriter.WriteByte(obj.apRecoverPMPoint, writer);
            ProtoWriter.WriteByte(obj.staminaRecoverAMPoint, writer);
            ProtoWriter.WriteByte(obj.staminaRecoverPMPoint, writer);
        }

        /// <summary>
        /// Reads the seven fields of WriteTGameAPStaminaTime in the same sequence. It uses one
        /// temporary for each wire width: uint, ushort and byte.
        /// </summary>
        private static TGameAPStaminaTime ReadTGameAPStaminaTime(TGameAPStaminaTime obj, ProtoReader reader)
        {
            if ((obj == null))
            {
                obj = new TGameAPStaminaTime();
                ProtoReader.NoteObject(obj, reader);
            }
            if ((obj == null))
            {
                obj = new TGameAPStaminaTime();
                ProtoReader.NoteObject(obj, reader);
            }
            uint _pFastTag0;
            _pFastTag0 = reader.ReadUInt32();
            obj.recoverStartTime = _pFastTag0;
            if ((obj == null))
            {
                obj = new TGameAPStaminaTime();
                ProtoReader.NoteObject(obj, reader);
            }
            ushort _pFastTag1;
            _pFastTag1 = reader.ReadUInt16();
            obj.apRecoverGap = _pFastTag1;
            if ((obj == null))
            {
                obj = new TGameAPStaminaTime();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag1 = reader.ReadUInt16();
            obj.staminaRecoverGap = _pFastTag1;
            if ((obj == null))
            {
                obj = new TGameAPStaminaTime();
                ProtoReader.NoteObject(obj, reader);
            }
            byte _pFastTag2;
            _pFastTag2 = reader.ReadByte();
            obj.apRecoverAMPoint = _pFastTag2;
            if ((obj == null))
            {
                obj = new TGameAPStaminaTime();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag2 = reader.ReadByte();
            obj.apRecoverPMPoint = _pFastTag2;
            if ((obj == null))
            {
                obj = new TGameAPStaminaTime();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag2 = reader.ReadByte();
            obj.staminaRecoverAMPoint = _pFastTag2;
            if ((obj == null))
            {
                obj = new TGameAPStaminaTime();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag2 = reader.ReadByte();
            obj.staminaRecoverPMPoint = _pFastTag2;
            if ((obj == null))
            {
                obj = new TGameAPStaminaTime();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes unHeroID and unStatus as two UInt32 values.
        /// </summary>
        private static void WriteTGetStarHeroList(TGetStarHeroList obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(TGetStarHeroList)) ThrowUnexpectedSubtype(typeof(TGetStarHeroList), obj.GetType());
            ProtoWriter.WriteUInt32(obj.unHeroID, writer);
            ProtoWriter.WriteUInt32(obj.unStatus, writer);
        }

        /// <summary>
        /// Reads unHeroID, then unStatus, in write order.
        /// </summary>
        private static TGetStarHeroList ReadTGetStarHeroList(TGetStarHeroList obj, ProtoReader reader)
        {
            if ((obj == null))
            {
                obj = new TGetStarHeroList();
                ProtoReader.NoteObject(obj, reader);
            }
            if ((obj == null))
            {
                obj = new TGetStarHeroList();
                ProtoReader.NoteObject(obj, reader);
            }
            uint _pFastTag0;
            _pFastTag0 = reader.ReadUInt32();
            obj.unHeroID = _pFastTag0;
            if ((obj == null))
            {
                obj = new TGetStarHeroList();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag0 = reader.ReadUInt32();
            obj.unStatus = _pFastTag0;
            if ((obj == null))
            {
                obj = new TGetStarHeroList();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes uid, score and rank as three UInt32 values, in that order.
        /// </summary>
        private static void WriteTGetStarRank(TGetStarRank obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(TGetStarRank)) ThrowUnexpectedSubtype(typeof(TGetStarRank), obj.GetType());
            ProtoWriter.WriteUInt32(obj.uid, writer);
            ProtoWriter.WriteUInt32(obj.score, writer);
            ProtoWriter.WriteUInt32(obj.rank, writer);
        }

        /// <summary>
        /// Reads uid, score and rank in write order. Since only position identifies them, a swap of
        /// two of these same-width fields would go unnoticed on the wire.
        /// </summary>
        private static TGetStarRank ReadTGetStarRank(TGetStarRank obj, ProtoReader reader)
        {
            if ((obj == null))
            {
                obj = new TGetStarRank();
                ProtoReader.NoteObject(obj, reader);
            }
            if ((obj == null))
            {
                obj = new TGetStarRank();
                ProtoReader.NoteObject(obj, reader);
            }
            uint _pFastTag0;
            _pFastTag0 = reader.ReadUInt32();
            obj.uid = _pFastTag0;
            if ((obj == null))
            {
                obj = new TGetStarRank();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag0 = reader.ReadUInt32();
            obj.score = _pFastTag0;
            if ((obj == null))
            {
                obj = new TGetStarRank();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag0 = reader.ReadUInt32();
            obj.rank = _pFastTag0;
            if ((obj == null))
            {
                obj = new TGetStarRank();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes unLayer, then unStatus, both as UInt32 values.
        /// </summary>
        private static void WriteTGiftList(TGiftList obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(TGiftList)) ThrowUnexpectedSubtype(typeof(TGiftList), obj.GetType());
            ProtoWriter.WriteUInt32(obj.unLayer, writer);
            ProtoWriter.WriteUInt32(obj.unStatus, writer);
        }

        /// <summary>
        /// Reads unLayer, then unStatus, into obj.
        /// </summary>
        private static TGiftList ReadTGiftList(TGiftList obj, ProtoReader reader)
        {
            if ((obj == null))
            {
                obj = new TGiftList();
                ProtoReader.NoteObject(obj, reader);
            }
            if ((obj == null))
            {
                obj = new TGiftList();
                ProtoReader.NoteObject(obj, reader);
            }
            uint _pFastTag0;
            _pFastTag0 = reader.ReadUInt32();
            obj.unLayer = _pFastTag0;
            if ((obj == null))
            {
                obj = new TGiftList();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag0 = reader.ReadUInt32();
            obj.unStatus = _pFastTag0;
            if ((obj == null))
            {
                obj = new TGiftList();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes uid, times, itemid and count as UInt32 values, then szName when it is non-null.
        /// </summary>
        private static void WriteTGlobalRouletteLog(TGlobalRouletteLog obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(TGlobalRouletteLog)) ThrowUnexpectedSubtype(typeof(TGlobalRouletteLog), obj.GetType());
            ProtoWriter.WriteUInt32(obj.uid, writer);
            ProtoWriter.WriteUInt32(obj.times, writer);
            ProtoWriter.WriteUInt32(obj.itemid, writer);
            ProtoWriter.WriteUInt32(obj.count, writer);
            string szName;
            szName = obj.szName;
            if (szName != null)
                ProtoWriter.WriteString(szName, writer);
        }

        /// <summary>
        /// Reads the four UInt32 fields, then szName, matching WriteTGlobalRouletteLog.
        /// </summary>
        private static TGlobalRouletteLog ReadTGlobalRouletteLog(TGlobalRouletteLog obj, ProtoReader reader)
        {
            if ((obj == null))
            {
                obj = new TGlobalRouletteLog();
                ProtoReader.NoteObject(obj, reader);
            }
            if ((obj == null))
            {
                obj = new TGlobalRouletteLog();
                ProtoReader.NoteObject(obj, reader);
            }
            uint _pFastTag0;
            _pFastTag0 = reader.ReadUInt32();
            obj.uid = _pFastTag0;
            if ((obj == null))
            {
                obj = new TGlobalRouletteLog();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag0 = reader.ReadUInt32();
            obj.times = _pFastTag0;
            if ((obj == null))
            {
                obj = new TGlobalRouletteLog();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag0 = reader.ReadUInt32();
            obj.itemid = _pFastTag0;
            if ((obj == null))
            {
                obj = new TGlobalRouletteLog();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag0 = reader.ReadUInt32();
            obj.count = _pFastTag0;
            if ((obj == null))
            {
                obj = new TGlobalRouletteLog();
                ProtoReader.NoteObject(obj, reader);
            }
            string _pFastTag1;
            _pFastTag1 = reader.ReadString();
            // As in ReadTFightLog, a null string leaves the existing szName untouched.
            if ((_pFastTag1 != null)) obj.szName = _pFastTag1;
            if ((obj == null))
            {
                obj = new TGlobalRouletteLog();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes a hero card as a UInt64 uuid, four UInt32 values, four bytes (level, grade, star,
        /// pos), two booleans and four more UInt32 values. The umapSkillLevel list and then the
        /// equips list come last.
        /// </summary>
        private static void WriteTHeroCard(THeroCard obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(THeroCard)) ThrowUnexpectedSubtype(typeof(THeroCard), obj.GetType());
            ProtoWriter.WriteUInt64(obj.uuid, writer);
            ProtoWriter.WriteUInt32(obj.tid, writer);
            ProtoWriter.WriteUInt32(obj.exp, writer);
            ProtoWriter.WriteUInt32(obj.gift_id, writer);
            ProtoWriter.WriteUInt32(obj.quenchCount, writer);
            // level, grade, star and pos are single bytes here, whereas THeroInfo writes its level
            // and grade as UInt16 values.
            ProtoWriter.WriteByte(obj.level, writer);
            ProtoWriter.WriteByte(obj.grade, writer);
            ProtoWriter.WriteByte(obj.star, writer);
            ProtoWriter.WriteByte(obj.pos, writer);
            // is_leader and state are written as booleans between the byte block and dwFashionId.
            ProtoWriter.WriteBoolean(obj.is_leader, writer);
            ProtoWriter.WriteBoolean(obj.state, writer);
            ProtoWriter.WriteUInt32(obj.dwFashionId, writer);
            ProtoWriter.WriteUInt32(obj.talentLv, writer);
            ProtoWriter.WriteUInt32(obj.talentExp, writer);
            ProtoWriter.WriteUInt32(obj.awakeLv, writer);
            System.Collections.Generic.List<IDCCampRes> umapSkillLevel;
            umapSkillLevel = obj.umapSkillLevel;
            // Each list gets its own UInt16 count prefix, and a null list emits neither a count
            // nor any elements.
            if (umapSkillLevel != null)
            {
                System.Collections.Generic.List<IDCCampRes> list0;
                list0 = umapSkillLevel;
                int count0;
                count0 = list0.Count;
                // As with Teamstatus.path, this count prefix holds Count modulo 65536.
                ProtoWriter.WriteUInt16((ushort)count0, writer);
                System.Collections.Generic.List<IDCCampRes>.Enumerator enum0;
                enum0 = list0.GetEnumerator();
                for (; (enum0.MoveNext() == true); )
                {
                    // Each element is passed to WriteIDCCampRes, which writes the nested record's
                    // own fields.
                    WriteIDCCampRes(enum0.Current, writer);
                }
            }
            System.Collections.Generic.List<EquipKV> equips;
            equips = obj.equips;
            // equips follows umapSkillLevel, so the reader reads all of the skill entries before
            // it reads the equips count.
            if (equips != null)
            {
                System.Collections.Generic.List<EquipKV> list1;
                list1 = equips;
                int count1;
                count1 = list1.Count;
                ProtoWriter.WriteUInt16((ushort)count1, writer);
                System.Collections.Generic.List<EquipKV>.Enumerator enum1;
                enum1 = list1.GetEnumerator();
                for (; (enum1.MoveNext() == true); )
                {
                    WriteEquipKV(enum1.Current, writer);
                }
            }
        }

        /// <summary>
        /// Reads the THeroCard fields in the order WriteTHeroCard emits them. It uses separate
        /// temporaries for the ulong, uint, byte and bool widths.
        /// </summary>
        private static THeroCard ReadTHeroCard(THeroCard obj, ProtoReader reader)
        {
            if ((obj == null))
            {
                obj = new THeroCard();
                ProtoReader.NoteObject(obj, reader);
            }
            if ((obj == null))
            {
                obj = new THeroCard();
                ProtoReader.NoteObject(obj, reader);
            }
            ulong _pFastTag0;
            _pFastTag0 = reader.ReadUInt64();
            obj.uuid = _pFastTag0;
            if ((obj == null))
            {
                obj = new THeroCard();
                ProtoReader.NoteObject(obj, reader);
            }
            uint _pFastTag1;
            _pFastTag1 = reader.ReadUInt32();
            obj.tid = _pFastTag1;
            if ((obj == null))
            {
                obj = new THeroCard();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag1 = reader.ReadUInt32();
            obj.exp = _pFastTag1;
            if ((obj == null))
            {
                obj = new THeroCard();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag1 = reader.ReadUInt32();
            obj.gift_id = _pFastTag1;
            if ((obj == null))
            {
                obj = new THeroCard();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag1 = reader.ReadUInt32();
            obj.quenchCount = _pFastTag1;
            if ((obj == null))
            {
                obj = new THeroCard();
                ProtoReader.NoteObject(obj, reader);
            }
            byte _pFastTag2;
            _pFastTag2 = reader.ReadByte();
            obj.level = _pFastTag2;
            if ((obj == null))
            {
                obj = new THeroCard();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag2 = reader.ReadByte();
            obj.grade = _pFastTag2;
            if ((obj == null))
            {
                obj = new THeroCard();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag2 = reader.ReadByte();
            obj.star = _pFastTag2;
            if ((obj == null))
            {
                obj = new THeroCard();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag2 = reader.ReadByte();
            obj.pos = _pFastTag2;
            if ((obj == null))
            {
                obj = new THeroCard();
                ProtoReader.NoteObject(obj, reader);
            }
            // The two booleans are read with ReadBoolean directly after pos.
            bool _pFastTag3;
            _pFastTag3 = reader.ReadBoolean();
            obj.is_leader = _pFastTag3;
            if ((obj == null))
            {
                obj = new THeroCard();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag3 = reader.ReadBoolean();
            obj.state = _pFastTag3;
            if ((obj == null))
            {
                obj = new THeroCard();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag1 = reader.ReadUInt32();
            obj.dwFashionId = _pFastTag1;
            if ((obj == null))
            {
                obj = new THeroCard();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag1 = reader.ReadUInt32();
            obj.talentLv = _pFastTag1;
            if ((obj == null))
            {
                obj = new THeroCard();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag1 = reader.ReadUInt32();
            obj.talentExp = _pFastTag1;
            if ((obj == null))
            {
                obj = new THeroCard();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag1 = reader.ReadUInt32();
            obj.awakeLv = _pFastTag1;
            if ((obj == null))
            {
                obj = new THeroCard();
                ProtoReader.NoteObject(obj, reader);
            }
            System.Collections.Generic.List<IDCCampRes> umapSkillLevel;
            umapSkillLevel = obj.umapSkillLevel;
            // Entries already on obj.umapSkillLevel are kept, and the entries read below are
            // appended after them.
            if (umapSkillLevel == null) umapSkillLevel = new System.Collections.Generic.List<IDCCampRes>(); ushort _pFastTag4;
            _pFastTag4 = reader.ReadUInt16();
            for (; (_pFastTag4 > 0); )
            {
                // Each element is read with a null target, so ReadIDCCampRes receives no existing
                // instance to fill.
                umapSkillLevel.Add(ReadIDCCampRes(null, reader));
                // This is the same wrapping decrement as in ReadTeamstatus: adding 65535 to the
                // ushort lowers it by one.
                _pFastTag4 += 65535;
            }
            if ((obj == null))
            {
                obj = new THeroCard();
                ProtoReader.NoteObject(obj, reader);
            }
            System.Collections.Generic.List<EquipKV> equips;
            equips = obj.equips;
            // _pFastTag4 is reused for the equips count. The skill loop has already brought it
            // down to 0, and the new count overwrites it.
            if (equips == null) equips = new System.Collections.Generic.List<EquipKV>(); _pFastTag4 = reader.ReadUInt16();
            for (; (_pFastTag4 > 0); )
            {
                // Each equip entry is read with a null target and appended in stream order.
                equips.Add(ReadEquipKV(null, reader));
                _pFastTag4 += 65535;
            }
            if ((obj == null))
            {
                obj = new THeroCard();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes tid as a UInt32 and level and grade as UInt16 values, a wider layout than the
        /// byte-wide level and grade of THeroCard.
        /// </summary>
        private static void WriteTHeroInfo(THeroInfo obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(THeroInfo)) ThrowUnexpectedSubtype(typeof(THeroInfo), obj.GetType());
            ProtoWriter.WriteUInt32(obj.tid, writer);
            ProtoWriter.WriteUInt16(obj.level, writer);
            ProtoWriter.WriteUInt16(obj.grade, writer);
        }

        /// <summary>
        /// Reads tid, level and grade in the order WriteTHeroInfo writes them, reusing one ushort
        /// temporary for both UInt16 fields.
        /// </summary>
        private static THeroInfo ReadTHeroInfo(THeroInfo obj, ProtoReader reader)
        {
            if ((obj == null))
            {
                obj = new THeroInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            if ((obj == null))
            {
                obj = new THeroInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            uint _pFastTag0;
            _pFastTag0 = reader.ReadUInt32();
            obj.tid = _pFastTag0;
            if ((obj == null))
            {
                obj = new THeroInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            ushort _pFastTag1;
            _pFastTag1 = reader.ReadUInt16();
            obj.level = _pFastTag1;
            if ((obj == null))
            {
                obj = new THeroInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            _pFastTag1 = reader.ReadUInt16();
            obj.grade = _pFastTag1;
            if ((obj == null))
            {
                obj = new THeroInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            // Returns the filled instance, which is the one passed in or the one created at the
            // start.
            return obj;
        }
    }
}
