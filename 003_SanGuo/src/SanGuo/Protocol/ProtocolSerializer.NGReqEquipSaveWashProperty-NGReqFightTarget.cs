/*
 * Turns game request messages into a flat field stream through a OneBuf writer and builds them
 * back from a OneBuf reader. Each message type has a Write method and a Read method whose field
 * sequences mirror each other, and that order is the whole format: the writers emit raw values
 * with no field tags, so a reader takes values purely by position. Every Write first checks that
 * the object is exactly the declared type before touching fields. Every Read either fills the
 * instance it is given or creates one and hands it to the reader with NoteObject before any field
 * is read. List fields go out as a 16-bit count followed by that many elements.
 */
namespace SanGuo.Protocol
{
	public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel
	{
        /// <summary>
        /// Reads a wash-property save request as three positional fields: a 64-bit equipment id, a
        /// counted list of StEquipIdCount entries, and a one-byte flag. The stream must hold them
        /// in exactly that order, because nothing in the data marks where one field ends and the
        /// next begins.
        /// </summary>
        private static NGReqEquipSaveWashProperty ReadNGReqEquipSaveWashProperty(NGReqEquipSaveWashProperty a, OneBuf.ProtoReader b)
        {
            // When the caller passes null, a new message is created and given to the reader
            // through NoteObject before anything is read from the stream. When the caller passes
            // an existing instance, its fields are overwritten in place and that same object is
            // returned.
            if (a == null)
            {
                NGReqEquipSaveWashProperty instance = new NGReqEquipSaveWashProperty();
                OneBuf.ProtoReader.NoteObject(instance, b);
                a = instance;
            }
            if (a == null)
            {
                NGReqEquipSaveWashProperty instance1 = new NGReqEquipSaveWashProperty();
                OneBuf.ProtoReader.NoteObject(instance1, b);
                a = instance1;
            }
            // The 64-bit id is the first value in the stream, so it has to be read before the list
            // count.
            ulong num1 = (ulong)b.ReadUInt64();
            a.qwEquipId = (num1);
            if (a == null)
            {
                NGReqEquipSaveWashProperty instance2 = new NGReqEquipSaveWashProperty();
                OneBuf.ProtoReader.NoteObject(instance2, b);
                a = instance2;
            }
            // The list is taken from the message if it already has one, and a fresh empty list is
            // created otherwise.
            System.Collections.Generic.List<StEquipIdCount> vecPropertyToSave = (System.Collections.Generic.List<StEquipIdCount>)a.vecPropertyToSave;
            if (vecPropertyToSave == null)
            {
                vecPropertyToSave = new System.Collections.Generic.List<StEquipIdCount>();
            }
            // The element count is an unsigned 16-bit value, so a single message holds at most
            // 65535 entries.
            ushort num2 = b.ReadUInt16();
            // Post-decrement runs the body exactly count times: with a count of 3 the tests see 3,
            // 2 and 1 as true and 0 as false, and a count of 0 reads no elements.
            while (num2-- > 0)
            {
                // A null target is passed for each element, so every entry comes from a fresh
                // StEquipIdCount read that consumes that entry's own fields from the same stream.
                vecPropertyToSave.Add((StEquipIdCount)ReadStEquipIdCount((StEquipIdCount)null, b));
            }
            if (a == null)
            {
                NGReqEquipSaveWashProperty instance3 = new NGReqEquipSaveWashProperty();
                OneBuf.ProtoReader.NoteObject(instance3, b);
                a = instance3;
            }
            // The flag byte sits after every list element, so the reader reaches it only once all
            // count entries have been consumed.
            byte num3 = (byte)b.ReadByte();
            a.bySaveFlag = (num3);
            if (a == null)
            {
                NGReqEquipSaveWashProperty instance4 = new NGReqEquipSaveWashProperty();
                OneBuf.ProtoReader.NoteObject(instance4, b);
                a = instance4;
            }
            return (NGReqEquipSaveWashProperty)a;
        }

        /// <summary>
        /// Writes a sell request as a 16-bit count followed by one 64-bit id per element.
        /// </summary>
        private static void WriteNGReqEquipSell(NGReqEquipSell a, OneBuf.ProtoWriter b)
        {
            // The argument must be non-null, because GetType on a null reference throws
            // NullReferenceException before anything is written. An instance of a subclass is
            // handed to ThrowUnexpectedSubtype together with the expected type, since this layout
            // covers only the declared type's fields.
            if (((object)a).GetType() != (typeof(NGReqEquipSell)))
            {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqEquipSell), ((object)a).GetType());
            }
            System.Collections.Generic.List<ulong> vecEquipId = (System.Collections.Generic.List<ulong>)a.vecEquipId;
            // A null list makes the method return with nothing written at all, not even a zero
            // count.
            if (vecEquipId == null)
                return;

            System.Collections.Generic.List<ulong> elems = (System.Collections.Generic.List<ulong>)vecEquipId;
            int num1 = (int)elems.Count;
            // The count is narrowed to 16 bits and only its low 16 bits survive, so it matches
            // what the reader reads back only while the list holds 65535 items or fewer. For
            // example, 65537 items would be announced as 1.
            OneBuf.ProtoWriter.WriteUInt16((ushort)num1, b);
            // The loop uses the int count taken before the cast, so it writes every element in
            // list order.
            for (int index = 0; index < num1; ++index)
            {
                OneBuf.ProtoWriter.WriteUInt64((ulong)elems[index], b);
            }
        }

        /// <summary>
        /// Reads a sell request as a 16-bit count followed by that many 64-bit equipment ids, in
        /// the order SequenceWriteNGReqEquipSell emits them.
        /// </summary>
        private static NGReqEquipSell ReadNGReqEquipSell(NGReqEquipSell a, OneBuf.ProtoReader b)
        {
            if (a == null)
            {
                NGReqEquipSell instance = new NGReqEquipSell();
                OneBuf.ProtoReader.NoteObject(instance, b);
                a = instance;
            }
            if (a == null)
            {
                NGReqEquipSell instance1 = new NGReqEquipSell();
                OneBuf.ProtoReader.NoteObject(instance1, b);
                a = instance1;
            }
            // The existing list is used when the message already carries one, and a new list is
            // created otherwise.
            System.Collections.Generic.List<ulong> vecEquipId = (System.Collections.Generic.List<ulong>)a.vecEquipId;
            if (vecEquipId == null)
            {
                vecEquipId = new System.Collections.Generic.List<ulong>();
            }
            // The count must be read before any id, because it is the only thing that tells the
            // reader how many 64-bit values follow. A count of 0 consumes nothing further.
            ushort num1 = b.ReadUInt16();
            while (num1-- > 0)
            {
                // Each pass reads one 64-bit id, so a count of 2 consumes two ids and then stops.
                vecEquipId.Add((ulong)b.ReadUInt64());
            }
            if (a == null)
            {
                NGReqEquipSell instance2 = new NGReqEquipSell();
                OneBuf.ProtoReader.NoteObject(instance2, b);
                a = instance2;
            }
            return (NGReqEquipSell)a;
        }
        /// <summary>
        /// Writes an equipment star request as one 64-bit id followed by two 32-bit values: star
        /// type, then current star. The reader expects exactly this order.
        /// </summary>
        private static void WriteNGReqEquipStar(NGReqEquipStar a, OneBuf.ProtoWriter b)
        {
            // A null argument throws at GetType. A subclass instance is passed to
            // ThrowUnexpectedSubtype before any field is written.
            if (((object)a).GetType() != (typeof(NGReqEquipStar)))
            {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqEquipStar), ((object)a).GetType());
            }
            OneBuf.ProtoWriter.WriteUInt64((ulong)a.qwEquipId, b);
            OneBuf.ProtoWriter.WriteUInt32((uint)a.dwStarType, b);
            OneBuf.ProtoWriter.WriteUInt32((uint)a.dwCurrentStar, b);
        }

        /// <summary>
        /// Rebuilds a star request by reading the id, the star type and the current star in the
        /// same order WriteNGReqEquipStar writes them. A given instance is filled in place, and
        /// null yields a new instance registered through NoteObject.
        /// </summary>
        private static NGReqEquipStar ReadNGReqEquipStar(NGReqEquipStar a, OneBuf.ProtoReader b)
        {
            if (a == null)
            {
                NGReqEquipStar instance = new NGReqEquipStar();
                OneBuf.ProtoReader.NoteObject(instance, b);
                a = instance;
            }
            if (a == null)
            {
                NGReqEquipStar instance1 = new NGReqEquipStar();
                OneBuf.ProtoReader.NoteObject(instance1, b);
                a = instance1;
            }
            ulong num1 = (ulong)b.ReadUInt64();
            a.qwEquipId = (num1);
            if (a == null)
            {
                NGReqEquipStar instance2 = new NGReqEquipStar();
                OneBuf.ProtoReader.NoteObject(instance2, b);
                a = instance2;
            }
            uint num2 = (uint)b.ReadUInt32();
            a.dwStarType = (num2);
            if (a == null)
            {
                NGReqEquipStar instance3 = new NGReqEquipStar();
                OneBuf.ProtoReader.NoteObject(instance3, b);
                a = instance3;
            }
            // The 32-bit local is reused for the second value, and the read itself advances the
            // stream to the current-star field.
            num2 = (uint)b.ReadUInt32();
            a.dwCurrentStar = (num2);
            if (a == null)
            {
                NGReqEquipStar instance4 = new NGReqEquipStar();
                OneBuf.ProtoReader.NoteObject(instance4, b);
                a = instance4;
            }
            return (NGReqEquipStar)a;
        }


        /// <summary>
        /// Writes a strengthen request as a 64-bit equipment id, then a 32-bit strength type, then
        /// a 32-bit current level.
        /// </summary>
        private static void WriteNGReqEquipStrength(NGReqEquipStrength a, OneBuf.ProtoWriter b)
        {
            if (((object)a).GetType() != (typeof(NGReqEquipStrength)))
            {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqEquipStrength), ((object)a).GetType());
            }
            OneBuf.ProtoWriter.WriteUInt64((ulong)a.qwEquipId, b);
            OneBuf.ProtoWriter.WriteUInt32((uint)a.dwStrengthType, b);
            OneBuf.ProtoWriter.WriteUInt32((uint)a.dwCurrentLevel, b);
        }

        /// <summary>
        /// Reads a strengthen request field by field in the writer's order: id, strength type,
        /// current level. Swapping any two reads would put each value into the wrong field, because
        /// the stream carries no field markers.
        /// </summary>
        private static NGReqEquipStrength ReadNGReqEquipStrength(NGReqEquipStrength a, OneBuf.ProtoReader b)
        {
            if (a == null)
            {
                NGReqEquipStrength instance = new NGReqEquipStrength();
                OneBuf.ProtoReader.NoteObject(instance, b);
                a = instance;
            }
            if (a == null)
            {
                NGReqEquipStrength instance1 = new NGReqEquipStrength();
                OneBuf.ProtoReader.NoteObject(instance1, b);
                a = instance1;
            }
            ulong num1 = (ulong)b.ReadUInt64();
            a.qwEquipId = (num1);
            if (a == null)
            {
                NGReqEquipStrength instance2 = new NGReqEquipStrength();
                OneBuf.ProtoReader.NoteObject(instance2, b);
                a = instance2;
            }
            uint num2 = (uint)b.ReadUInt32();
            a.dwStrengthType = (num2);
            if (a == null)
            {
                NGReqEquipStrength instance3 = new NGReqEquipStrength();
                OneBuf.ProtoReader.NoteObject(instance3, b);
                a = instance3;
            }
            // This third read consumes the current level, which the writer places last.
            num2 = (uint)b.ReadUInt32();
            a.dwCurrentLevel = (num2);
            if (a == null)
            {
                NGReqEquipStrength instance4 = new NGReqEquipStrength();
                OneBuf.ProtoReader.NoteObject(instance4, b);
                a = instance4;
            }
            return (NGReqEquipStrength)a;
        }
        /// <summary>
        /// Writes an upgrade request as a 64-bit hero value followed by a 32-bit part value.
        /// </summary>
        private static void WriteNGReqEquipUpgrade(NGReqEquipUpgrade a, OneBuf.ProtoWriter b)
        {
            // A null argument throws at GetType, and a subclass instance goes to
            // ThrowUnexpectedSubtype before either field is written.
            if (((object)a).GetType() != (typeof(NGReqEquipUpgrade)))
            {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqEquipUpgrade), ((object)a).GetType());
            }
            OneBuf.ProtoWriter.WriteUInt64((ulong)a.hero, b);
            OneBuf.ProtoWriter.WriteUInt32((uint)a.part, b);
        }

        /// <summary>
        /// Reads an upgrade request as two positional values: a 64-bit hero field, then a 32-bit
        /// part field.
        /// </summary>
        private static NGReqEquipUpgrade ReadNGReqEquipUpgrade(NGReqEquipUpgrade a, OneBuf.ProtoReader b)
        {
            if (a == null)
            {
                NGReqEquipUpgrade instance = new NGReqEquipUpgrade();
                OneBuf.ProtoReader.NoteObject(instance, b);
                a = instance;
            }
            if (a == null)
            {
                NGReqEquipUpgrade instance1 = new NGReqEquipUpgrade();
                OneBuf.ProtoReader.NoteObject(instance1, b);
                a = instance1;
            }
            ulong num1 = (ulong)b.ReadUInt64();
            a.hero = (num1);
            if (a == null)
            {
                NGReqEquipUpgrade instance2 = new NGReqEquipUpgrade();
                OneBuf.ProtoReader.NoteObject(instance2, b);
                a = instance2;
            }
            // The part value is read only after the 64-bit hero value has been consumed, matching
            // the writer.
            uint num2 = (uint)b.ReadUInt32();
            a.part = (num2);
            if (a == null)
            {
                NGReqEquipUpgrade instance3 = new NGReqEquipUpgrade();
                OneBuf.ProtoReader.NoteObject(instance3, b);
                a = instance3;
            }
            return (NGReqEquipUpgrade)a;
        }

        /// <summary>
        /// Writes a level-up request with the same leading pair as the upgrade request (64-bit
        /// hero, 32-bit part), followed by a 32-bit times value.
        /// </summary>
        private static void WriteNGReqEquipUpLevel(NGReqEquipUpLevel a, OneBuf.ProtoWriter b)
        {
            if (((object)a).GetType() != (typeof(NGReqEquipUpLevel)))
            {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqEquipUpLevel), ((object)a).GetType());
            }
            OneBuf.ProtoWriter.WriteUInt64((ulong)a.hero, b);
            OneBuf.ProtoWriter.WriteUInt32((uint)a.part, b);
            OneBuf.ProtoWriter.WriteUInt32((uint)a.times, b);
        }

        /// <summary>
        /// Reads a level-up request as hero, part and times in the writer's order, either filling
        /// the given instance or creating a noted one.
        /// </summary>
        private static NGReqEquipUpLevel ReadNGReqEquipUpLevel(NGReqEquipUpLevel a, OneBuf.ProtoReader b)
        {
            if (a == null)
            {
                NGReqEquipUpLevel instance = new NGReqEquipUpLevel();
                OneBuf.ProtoReader.NoteObject(instance, b);
                a = instance;
            }
            if (a == null)
            {
                NGReqEquipUpLevel instance1 = new NGReqEquipUpLevel();
                OneBuf.ProtoReader.NoteObject(instance1, b);
                a = instance1;
            }
            ulong num1 = (ulong)b.ReadUInt64();
            a.hero = (num1);
            if (a == null)
            {
                NGReqEquipUpLevel instance2 = new NGReqEquipUpLevel();
                OneBuf.ProtoReader.NoteObject(instance2, b);
                a = instance2;
            }
            uint num2 = (uint)b.ReadUInt32();
            a.part = (num2);
            if (a == null)
            {
                NGReqEquipUpLevel instance3 = new NGReqEquipUpLevel();
                OneBuf.ProtoReader.NoteObject(instance3, b);
                a = instance3;
            }
            // The local is reused for times, which is the last 32-bit value in this message.
            num2 = (uint)b.ReadUInt32();
            a.times = (num2);
            if (a == null)
            {
                NGReqEquipUpLevel instance4 = new NGReqEquipUpLevel();
                OneBuf.ProtoReader.NoteObject(instance4, b);
                a = instance4;
            }
            return (NGReqEquipUpLevel)a;
        }
        /// <summary>
        /// Writes a wash request as a 64-bit equipment id followed by a 32-bit wash type.
        /// </summary>
        private static void WriteNGReqEquipWash(NGReqEquipWash a, OneBuf.ProtoWriter b)
        {
            if (((object)a).GetType() != (typeof(NGReqEquipWash)))
            {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqEquipWash), ((object)a).GetType());
            }
            OneBuf.ProtoWriter.WriteUInt64((ulong)a.qwEquipId, b);
            OneBuf.ProtoWriter.WriteUInt32((uint)a.dwWashType, b);
        }

        /// <summary>
        /// Reads a wash request as the 64-bit id and then the 32-bit wash type, the mirror image of
        /// WriteNGReqEquipWash.
        /// </summary>
        private static NGReqEquipWash ReadNGReqEquipWash(NGReqEquipWash a, OneBuf.ProtoReader b)
        {
            if (a == null)
            {
                NGReqEquipWash instance = new NGReqEquipWash();
                OneBuf.ProtoReader.NoteObject(instance, b);
                a = instance;
            }
            if (a == null)
            {
                NGReqEquipWash instance1 = new NGReqEquipWash();
                OneBuf.ProtoReader.NoteObject(instance1, b);
                a = instance1;
            }
            ulong num1 = (ulong)b.ReadUInt64();
            a.qwEquipId = (num1);
            if (a == null)
            {
                NGReqEquipWash instance2 = new NGReqEquipWash();
                OneBuf.ProtoReader.NoteObject(instance2, b);
                a = instance2;
            }
            // The wash type is read second because the writer emits it after the id.
            uint num2 = (uint)b.ReadUInt32();
            a.dwWashType = (num2);
            if (a == null)
            {
                NGReqEquipWash instance3 = new NGReqEquipWash();
                OneBuf.ProtoReader.NoteObject(instance3, b);
                a = instance3;
            }
            return (NGReqEquipWash)a;
        }
        /// <summary>
        /// Writes a hero-recruit request, which carries a single field written as one byte.
        /// </summary>
        private static void WriteNGReqEventHeroRecruit(NGReqEventHeroRecruit a, OneBuf.ProtoWriter b)
        {
            // A null argument throws at GetType, and a subclass instance is passed to
            // ThrowUnexpectedSubtype before the byte is written.
            if (((object)a).GetType() != (typeof(NGReqEventHeroRecruit)))
            {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqEventHeroRecruit), ((object)a).GetType());
            }
            OneBuf.ProtoWriter.WriteByte((byte)a.ten, b);
        }

        /// <summary>
        /// Reads a hero-recruit request by consuming exactly one byte into its only field.
        /// </summary>
        private static NGReqEventHeroRecruit ReadNGReqEventHeroRecruit(NGReqEventHeroRecruit a, OneBuf.ProtoReader b)
        {
            if (a == null)
            {
                NGReqEventHeroRecruit instance = new NGReqEventHeroRecruit();
                OneBuf.ProtoReader.NoteObject(instance, b);
                a = instance;
            }
            if (a == null)
            {
                NGReqEventHeroRecruit instance1 = new NGReqEventHeroRecruit();
                OneBuf.ProtoReader.NoteObject(instance1, b);
                a = instance1;
            }
            byte num1 = (byte)b.ReadByte();
            a.ten = (num1);
            if (a == null)
            {
                NGReqEventHeroRecruit instance2 = new NGReqEventHeroRecruit();
                OneBuf.ProtoReader.NoteObject(instance2, b);
                a = instance2;
            }
            return (NGReqEventHeroRecruit)a;
        }
        /// <summary>
        /// Writes an exchange request, which carries only a 32-bit id.
        /// </summary>
        private static void WriteNGReqExchangeItem(NGReqExchangeItem a, OneBuf.ProtoWriter b)
        {
            if (((object)a).GetType() != (typeof(NGReqExchangeItem)))
            {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqExchangeItem), ((object)a).GetType());
            }
            OneBuf.ProtoWriter.WriteUInt32((uint)a.id, b);
        }

        /// <summary>
        /// Reads an exchange request by consuming a single 32-bit id, filling the given instance or
        /// a new noted one.
        /// </summary>
        private static NGReqExchangeItem ReadNGReqExchangeItem(NGReqExchangeItem a, OneBuf.ProtoReader b)
        {
            if (a == null)
            {
                NGReqExchangeItem instance = new NGReqExchangeItem();
                OneBuf.ProtoReader.NoteObject(instance, b);
                a = instance;
            }
            if (a == null)
            {
                NGReqExchangeItem instance1 = new NGReqExchangeItem();
                OneBuf.ProtoReader.NoteObject(instance1, b);
                a = instance1;
            }
            uint num1 = (uint)b.ReadUInt32();
            a.id = (num1);
            if (a == null)
            {
                NGReqExchangeItem instance2 = new NGReqExchangeItem();
                OneBuf.ProtoReader.NoteObject(instance2, b);
                a = instance2;
            }
            return (NGReqExchangeItem)a;
        }
        /// <summary>
        /// Writes a shop request as a 32-bit item id followed by a 32-bit count.
        /// </summary>
        private static void WriteNGReqExpShoping(NGReqExpShoping a, OneBuf.ProtoWriter b)
        {
            if (((object)a).GetType() != (typeof(NGReqExpShoping)))
            {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqExpShoping), ((object)a).GetType());
            }
            OneBuf.ProtoWriter.WriteUInt32((uint)a.unItemID, b);
            OneBuf.ProtoWriter.WriteUInt32((uint)a.count, b);
        }

        /// <summary>
        /// Reads a shop request as item id then count. Both are 32-bit, so if the order differed
        /// from the writer's, the two values would be swapped without any error.
        /// </summary>
        private static NGReqExpShoping ReadNGReqExpShoping(NGReqExpShoping a, OneBuf.ProtoReader b)
        {
            if (a == null)
            {
                NGReqExpShoping instance = new NGReqExpShoping();
                OneBuf.ProtoReader.NoteObject(instance, b);
                a = instance;
            }
            if (a == null)
            {
                NGReqExpShoping instance1 = new NGReqExpShoping();
                OneBuf.ProtoReader.NoteObject(instance1, b);
                a = instance1;
            }
            uint num1 = (uint)b.ReadUInt32();
            a.unItemID = (num1);
            if (a == null)
            {
                NGReqExpShoping instance2 = new NGReqExpShoping();
                OneBuf.ProtoReader.NoteObject(instance2, b);
                a = instance2;
            }
            // The local is reused, and this second 32-bit read yields the count.
            num1 = (uint)b.ReadUInt32();
            a.count = (num1);
            if (a == null)
            {
                NGReqExpShoping instance3 = new NGReqExpShoping();
                OneBuf.ProtoReader.NoteObject(instance3, b);
                a = instance3;
            }
            return (NGReqExpShoping)a;
        }
        /// <summary>
        /// Writes a fashion-info request containing one 32-bit hero id.
        /// </summary>
        private static void WriteNGReqFashionBuyInfo(NGReqFashionBuyInfo a, OneBuf.ProtoWriter b)
        {
            if (((object)a).GetType() != (typeof(NGReqFashionBuyInfo)))
            {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqFashionBuyInfo), ((object)a).GetType());
            }
            OneBuf.ProtoWriter.WriteUInt32((uint)a.dwHeroId, b);
        }

        /// <summary>
        /// Reads a fashion-info request by consuming one 32-bit hero id.
        /// </summary>
        private static NGReqFashionBuyInfo ReadNGReqFashionBuyInfo(NGReqFashionBuyInfo a, OneBuf.ProtoReader b)
        {
            if (a == null)
            {
                NGReqFashionBuyInfo instance = new NGReqFashionBuyInfo();
                OneBuf.ProtoReader.NoteObject(instance, b);
                a = instance;
            }
            if (a == null)
            {
                NGReqFashionBuyInfo instance1 = new NGReqFashionBuyInfo();
                OneBuf.ProtoReader.NoteObject(instance1, b);
                a = instance1;
            }
            uint num1 = (uint)b.ReadUInt32();
            a.dwHeroId = (num1);
            if (a == null)
            {
                NGReqFashionBuyInfo instance2 = new NGReqFashionBuyInfo();
                OneBuf.ProtoReader.NoteObject(instance2, b);
                a = instance2;
            }
            return (NGReqFashionBuyInfo)a;
        }
        /// <summary>
        /// Writes a league boss feeding request as a single byte taken from nType.
        /// </summary>
        private static void WriteNGReqFeedLeagueBossMonster(NGReqFeedLeagueBossMonster a, OneBuf.ProtoWriter b)
        {
            if (((object)a).GetType() != (typeof(NGReqFeedLeagueBossMonster)))
            {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqFeedLeagueBossMonster), ((object)a).GetType());
            }
            OneBuf.ProtoWriter.WriteByte((byte)a.nType, b);
        }

        /// <summary>
        /// Reads a league boss feeding request by consuming exactly one byte into nType.
        /// </summary>
        private static NGReqFeedLeagueBossMonster ReadNGReqFeedLeagueBossMonster(NGReqFeedLeagueBossMonster a, OneBuf.ProtoReader b)
        {
            if (a == null)
            {
                NGReqFeedLeagueBossMonster instance = new NGReqFeedLeagueBossMonster();
                OneBuf.ProtoReader.NoteObject(instance, b);
                a = instance;
            }
            if (a == null)
            {
                NGReqFeedLeagueBossMonster instance1 = new NGReqFeedLeagueBossMonster();
                OneBuf.ProtoReader.NoteObject(instance1, b);
                a = instance1;
            }
            byte num1 = (byte)b.ReadByte();
            a.nType = (num1);
            if (a == null)
            {
                NGReqFeedLeagueBossMonster instance2 = new NGReqFeedLeagueBossMonster();
                OneBuf.ProtoReader.NoteObject(instance2, b);
                a = instance2;
            }
            return (NGReqFeedLeagueBossMonster)a;
        }
        /// <summary>
        /// Writes a mount feeding request as one byte taken from auto_Max.
        /// </summary>
        private static void WriteNGReqFeedMount(NGReqFeedMount a, OneBuf.ProtoWriter b)
        {
            if (((object)a).GetType() != (typeof(NGReqFeedMount)))
            {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqFeedMount), ((object)a).GetType());
            }
            OneBuf.ProtoWriter.WriteByte((byte)a.auto_Max, b);
        }

        /// <summary>
        /// Reads a mount feeding request by consuming one byte into auto_Max.
        /// </summary>
        private static NGReqFeedMount ReadNGReqFeedMount(NGReqFeedMount a, OneBuf.ProtoReader b)
        {
            if (a == null)
            {
                NGReqFeedMount instance = new NGReqFeedMount();
                OneBuf.ProtoReader.NoteObject(instance, b);
                a = instance;
            }
            if (a == null)
            {
                NGReqFeedMount instance1 = new NGReqFeedMount();
                OneBuf.ProtoReader.NoteObject(instance1, b);
                a = instance1;
            }
            byte num1 = (byte)b.ReadByte();
            a.auto_Max = (num1);
            if (a == null)
            {
                NGReqFeedMount instance2 = new NGReqFeedMount();
                OneBuf.ProtoReader.NoteObject(instance2, b);
                a = instance2;
            }
            return (NGReqFeedMount)a;
        }
        /// <summary>
        /// Writes a boss fight request holding a single 32-bit boss id.
        /// </summary>
        private static void WriteNGReqFightBoss(NGReqFightBoss a, OneBuf.ProtoWriter b)
        {
            if (((object)a).GetType() != (typeof(NGReqFightBoss)))
            {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqFightBoss), ((object)a).GetType());
            }
            OneBuf.ProtoWriter.WriteUInt32((uint)a.bossid, b);
        }

        /// <summary>
        /// Reads a boss fight request by consuming one 32-bit boss id.
        /// </summary>
        private static NGReqFightBoss ReadNGReqFightBoss(NGReqFightBoss a, OneBuf.ProtoReader b)
        {
            if (a == null)
            {
                NGReqFightBoss instance = new NGReqFightBoss();
                OneBuf.ProtoReader.NoteObject(instance, b);
                a = instance;
            }
            if (a == null)
            {
                NGReqFightBoss instance1 = new NGReqFightBoss();
                OneBuf.ProtoReader.NoteObject(instance1, b);
                a = instance1;
            }
            uint num1 = (uint)b.ReadUInt32();
            a.bossid = (num1);
            if (a == null)
            {
                NGReqFightBoss instance2 = new NGReqFightBoss();
                OneBuf.ProtoReader.NoteObject(instance2, b);
                a = instance2;
            }
            return (NGReqFightBoss)a;
        }

        /// <summary>
        /// Writes nothing beyond the type check, because this request has no fields on the wire.
        /// The argument must still be non-null, since GetType is called on it.
        /// </summary>
        private static void WriteNGReqFightHigherTarget(NGReqFightHigherTarget a, OneBuf.ProtoWriter b)
        {
            if (((object)a).GetType() != (typeof(NGReqFightHigherTarget)))
            {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqFightHigherTarget), ((object)a).GetType());
            }
        }

        /// <summary>
        /// Reads nothing from the stream. The result is the given instance, or a new one registered
        /// through NoteObject, so the message contributes zero bytes in either direction.
        /// </summary>
        private static NGReqFightHigherTarget ReadNGReqFightHigherTarget(NGReqFightHigherTarget a, OneBuf.ProtoReader b)
        {
            if (a == null)
            {
                NGReqFightHigherTarget instance = new NGReqFightHigherTarget();
                OneBuf.ProtoReader.NoteObject(instance, b);
                a = instance;
            }
            if (a == null)
            {
                NGReqFightHigherTarget instance1 = new NGReqFightHigherTarget();
                OneBuf.ProtoReader.NoteObject(instance1, b);
                a = instance1;
            }
            return (NGReqFightHigherTarget)a;
        }
        /// <summary>
        /// Writes a league PvE fight request holding a single 32-bit PvE id.
        /// </summary>
        private static void WriteNGReqFightLeaguePve(NGReqFightLeaguePve a, OneBuf.ProtoWriter b)
        {
            if (((object)a).GetType() != (typeof(NGReqFightLeaguePve)))
            {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqFightLeaguePve), ((object)a).GetType());
            }
            OneBuf.ProtoWriter.WriteUInt32((uint)a.unPveID, b);
        }

        /// <summary>
        /// Reads a league PvE fight request by consuming one 32-bit id into unPveID.
        /// </summary>
        private static NGReqFightLeaguePve ReadNGReqFightLeaguePve(NGReqFightLeaguePve a, OneBuf.ProtoReader b)
        {
            if (a == null)
            {
                NGReqFightLeaguePve instance = new NGReqFightLeaguePve();
                OneBuf.ProtoReader.NoteObject(instance, b);
                a = instance;
            }
            if (a == null)
            {
                NGReqFightLeaguePve instance1 = new NGReqFightLeaguePve();
                OneBuf.ProtoReader.NoteObject(instance1, b);
                a = instance1;
            }
            uint num1 = (uint)b.ReadUInt32();
            a.unPveID = (num1);
            if (a == null)
            {
                NGReqFightLeaguePve instance2 = new NGReqFightLeaguePve();
                OneBuf.ProtoReader.NoteObject(instance2, b);
                a = instance2;
            }
            return (NGReqFightLeaguePve)a;
        }
        /// <summary>
        /// Writes a boss battle commit as a 32-bit boss id, then a 16-bit bufLen field, then the
        /// byte payload through WriteBytes.
        /// </summary>
        private static void WriteNGReqFightPvebossBattleCommit(NGReqFightPvebossBattleCommit a, OneBuf.ProtoWriter b)
        {
            if (((object)a).GetType() != (typeof(NGReqFightPvebossBattleCommit)))
            {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqFightPvebossBattleCommit), ((object)a).GetType());
            }
            OneBuf.ProtoWriter.WriteUInt32((uint)a.bossid, b);
            // bufLen is written from its own field rather than from the array, so it goes out even
            // when buf is null, and the caller is responsible for keeping it consistent with the
            // payload.
            OneBuf.ProtoWriter.WriteUInt16((ushort)a.bufLen, b);
            byte[] buf = (byte[])a.buf;
            // A null payload ends the message after the id and bufLen, with no byte block written.
            if (buf == null)
                return;

            OneBuf.ProtoWriter.WriteBytes((byte[])buf, b);
        }

        /// <summary>
        /// Reads a boss battle commit as the boss id, the 16-bit bufLen, and then a byte block
        /// obtained from AppendBytes.
        /// </summary>
        private static NGReqFightPvebossBattleCommit ReadNGReqFightPvebossBattleCommit(NGReqFightPvebossBattleCommit a, OneBuf.ProtoReader b)
        {
            if (a == null)
            {
                NGReqFightPvebossBattleCommit instance = new NGReqFightPvebossBattleCommit();
                OneBuf.ProtoReader.NoteObject(instance, b);
                a = instance;
            }
            if (a == null)
            {
                NGReqFightPvebossBattleCommit instance1 = new NGReqFightPvebossBattleCommit();
                OneBuf.ProtoReader.NoteObject(instance1, b);
                a = instance1;
            }
            uint num1 = (uint)b.ReadUInt32();
            a.bossid = (num1);
            if (a == null)
            {
                NGReqFightPvebossBattleCommit instance2 = new NGReqFightPvebossBattleCommit();
                OneBuf.ProtoReader.NoteObject(instance2, b);
                a = instance2;
            }
            // bufLen is stored on the message as read. The byte block that follows is obtained
            // through AppendBytes and does not take this value as an argument.
            ushort num2 = (ushort)b.ReadUInt16();
            a.bufLen = (num2);
            if (a == null)
            {
                NGReqFightPvebossBattleCommit instance3 = new NGReqFightPvebossBattleCommit();
                OneBuf.ProtoReader.NoteObject(instance3, b);
                a = instance3;
            }
            // AppendBytes receives the message's current buf along with the reader. Its result
            // replaces buf only when it is non-null, so a null result leaves any existing array in
            // place.
            byte[] num3 = OneBuf.ProtoReader.AppendBytes((byte[])a.buf, b);
            if (num3 != null)
            {
                a.buf = (num3);
            }
            if (a == null)
            {
                NGReqFightPvebossBattleCommit instance4 = new NGReqFightPvebossBattleCommit();
                OneBuf.ProtoReader.NoteObject(instance4, b);
                a = instance4;
            }
            return (NGReqFightPvebossBattleCommit)a;
        }
        /// <summary>
        /// Writes a boss battleground request holding a single 32-bit boss id.
        /// </summary>
        private static void WriteNGReqFightPvebossBattleGround(NGReqFightPvebossBattleGround a, OneBuf.ProtoWriter b)
        {
            if (((object)a).GetType() != (typeof(NGReqFightPvebossBattleGround)))
            {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqFightPvebossBattleGround), ((object)a).GetType());
            }
            OneBuf.ProtoWriter.WriteUInt32((uint)a.bossid, b);
        }

        /// <summary>
        /// Reads a boss battleground request by consuming one 32-bit boss id.
        /// </summary>
        private static NGReqFightPvebossBattleGround ReadNGReqFightPvebossBattleGround(NGReqFightPvebossBattleGround a, OneBuf.ProtoReader b)
        {
            if (a == null)
            {
                NGReqFightPvebossBattleGround instance = new NGReqFightPvebossBattleGround();
                OneBuf.ProtoReader.NoteObject(instance, b);
                a = instance;
            }
            if (a == null)
            {
                NGReqFightPvebossBattleGround instance1 = new NGReqFightPvebossBattleGround();
                OneBuf.ProtoReader.NoteObject(instance1, b);
                a = instance1;
            }
            uint num1 = (uint)b.ReadUInt32();
            a.bossid = (num1);
            if (a == null)
            {
                NGReqFightPvebossBattleGround instance2 = new NGReqFightPvebossBattleGround();
                OneBuf.ProtoReader.NoteObject(instance2, b);
                a = instance2;
            }
            return (NGReqFightPvebossBattleGround)a;
        }
        /// <summary>
        /// Writes a soul level-up request as three 32-bit values in this order: hero id, skill id,
        /// current level.
        /// </summary>
        private static void WriteNGReqFightSoulLevelUp(NGReqFightSoulLevelUp a, OneBuf.ProtoWriter b)
        {
            if (((object)a).GetType() != (typeof(NGReqFightSoulLevelUp)))
            {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqFightSoulLevelUp), ((object)a).GetType());
            }
            OneBuf.ProtoWriter.WriteUInt32((uint)a.dwHeroId, b);
            OneBuf.ProtoWriter.WriteUInt32((uint)a.dwSkillId, b);
            OneBuf.ProtoWriter.WriteUInt32((uint)a.dwCurrentLevel, b);
        }

        /// <summary>
        /// Reads the three 32-bit values in the writer's order. Because all three have the same
        /// width, a misordered read would still succeed but would assign values to the wrong
        /// fields.
        /// </summary>
        private static NGReqFightSoulLevelUp ReadNGReqFightSoulLevelUp(NGReqFightSoulLevelUp a, OneBuf.ProtoReader b)
        {
            if (a == null)
            {
                NGReqFightSoulLevelUp instance = new NGReqFightSoulLevelUp();
                OneBuf.ProtoReader.NoteObject(instance, b);
                a = instance;
            }
            if (a == null)
            {
                NGReqFightSoulLevelUp instance1 = new NGReqFightSoulLevelUp();
                OneBuf.ProtoReader.NoteObject(instance1, b);
                a = instance1;
            }
            uint num1 = (uint)b.ReadUInt32();
            a.dwHeroId = (num1);
            if (a == null)
            {
                NGReqFightSoulLevelUp instance2 = new NGReqFightSoulLevelUp();
                OneBuf.ProtoReader.NoteObject(instance2, b);
                a = instance2;
            }
            // The same local carries the skill id, the second of the three values.
            num1 = (uint)b.ReadUInt32();
            a.dwSkillId = (num1);
            if (a == null)
            {
                NGReqFightSoulLevelUp instance3 = new NGReqFightSoulLevelUp();
                OneBuf.ProtoReader.NoteObject(instance3, b);
                a = instance3;
            }
            // The last read yields the current level, completing the message.
            num1 = (uint)b.ReadUInt32();
            a.dwCurrentLevel = (num1);
            if (a == null)
            {
                NGReqFightSoulLevelUp instance4 = new NGReqFightSoulLevelUp();
                OneBuf.ProtoReader.NoteObject(instance4, b);
                a = instance4;
            }
            return (NGReqFightSoulLevelUp)a;
        }
        /// <summary>
        /// Writes a fight-target request as three single bytes (city id, city step, strong point
        /// id) followed by three 32-bit values (target user, target copy, monster id).
        /// </summary>
        private static void WriteNGReqFightTarget(NGReqFightTarget a, OneBuf.ProtoWriter b)
        {
            // A null argument throws at GetType, and a subclass instance goes to
            // ThrowUnexpectedSubtype before any of the six fields is written.
            if (((object)a).GetType() != (typeof(NGReqFightTarget)))
            {
                OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqFightTarget), ((object)a).GetType());
            }
            OneBuf.ProtoWriter.WriteByte((byte)a.byCityId, b);
            OneBuf.ProtoWriter.WriteByte((byte)a.byCityStep, b);
            OneBuf.ProtoWriter.WriteByte((byte)a.byStrongPointId, b);
            OneBuf.ProtoWriter.WriteUInt32((uint)a.dwTargetUserId, b);
            OneBuf.ProtoWriter.WriteUInt32((uint)a.dwTargetCopyId, b);
            OneBuf.ProtoWriter.WriteUInt32((uint)a.dwMonsterId, b);
        }

        /// <summary>
        /// Reads a fight-target request as three bytes and then three 32-bit values, in exactly the
        /// writer's order. The byte fields have to be consumed first, or the 32-bit reads would
        /// start at the wrong position in the stream.
        /// </summary>
        private static NGReqFightTarget ReadNGReqFightTarget(NGReqFightTarget a, OneBuf.ProtoReader b)
        {
            if (a == null)
            {
                NGReqFightTarget instance = new NGReqFightTarget();
                OneBuf.ProtoReader.NoteObject(instance, b);
                a = instance;
            }
            if (a == null)
            {
                NGReqFightTarget instance1 = new NGReqFightTarget();
                OneBuf.ProtoReader.NoteObject(instance1, b);
                a = instance1;
            }
            byte num1 = (byte)b.ReadByte();
            a.byCityId = (num1);
            if (a == null)
            {
                NGReqFightTarget instance2 = new NGReqFightTarget();
                OneBuf.ProtoReader.NoteObject(instance2, b);
                a = instance2;
            }
            // The byte local is reused for each of the three leading byte fields, and each read
            // advances the stream by one field.
            num1 = (byte)b.ReadByte();
            a.byCityStep = (num1);
            if (a == null)
            {
                NGReqFightTarget instance3 = new NGReqFightTarget();
                OneBuf.ProtoReader.NoteObject(instance3, b);
                a = instance3;
            }
            num1 = (byte)b.ReadByte();
            a.byStrongPointId = (num1);
            if (a == null)
            {
                NGReqFightTarget instance4 = new NGReqFightTarget();
                OneBuf.ProtoReader.NoteObject(instance4, b);
                a = instance4;
            }
            // The first 32-bit value, the target user id, begins right after the third byte field.
            uint num2 = (uint)b.ReadUInt32();
            a.dwTargetUserId = (num2);
            if (a == null)
            {
                NGReqFightTarget instance5 = new NGReqFightTarget();
                OneBuf.ProtoReader.NoteObject(instance5, b);
                a = instance5;
            }
            num2 = (uint)b.ReadUInt32();
            a.dwTargetCopyId = (num2);
            if (a == null)
            {
                NGReqFightTarget instance6 = new NGReqFightTarget();
                OneBuf.ProtoReader.NoteObject(instance6, b);
                a = instance6;
            }
            // The monster id is the final field, so after this read the reader sits at the end of
            // this message.
            num2 = (uint)b.ReadUInt32();
            a.dwMonsterId = (num2);
            if (a == null)
            {
                NGReqFightTarget instance7 = new NGReqFightTarget();
                OneBuf.ProtoReader.NoteObject(instance7, b);
                a = instance7;
            }
            return (NGReqFightTarget)a;
        }
    }
}
