/*
 * Converts several monster and mount records to and from the protobuf wire format by hand, one
 * Write/Read pair per record type (MountsEquipment has only a Write here). Each Write checks the
 * exact runtime type, then emits every scalar field as a varint in ascending field-number order.
 * Repeated IDCount entries are nested length-delimited messages handled by the IDCount Write and
 * Read overloads. Each Read loops over field headers until the reader reports none left, creating
 * the target object on first need. Unknown fields go to extension data on read and are written
 * back after the known fields on write, so they survive a round trip.
 */
using System.Collections.Generic;

namespace SanGuo.DB
{
public sealed partial class DBSerializer:global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes all sixteen MonsterProperty ints as fields 1 to 16, each as a header plus a varint. A
    /// zero is still written, because no default check is made, so every field is always present in
    /// the output. A negative value costs ten bytes under standard protobuf int32 varint rules.
    /// </summary>
    private static void Write(MonsterProperty obj, global::ProtoBuf.ProtoWriter dest){
        // Only the exact MonsterProperty type is accepted. A derived instance throws instead of
        // being written with only the base fields.
        if((object)obj.GetType()!=(object)typeof(MonsterProperty))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MonsterProperty), obj.GetType());
        
        int ID0 = obj.ID;
        // The header packs field number and wire type as (number << 3) | type. Field 1 as a varint
        // is the single byte 0x08, and field 5 is 0x28. A value such as 300 then follows as the
        // two varint bytes 0xAC 0x02.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(ID0, dest);
        int Job1 = obj.Job;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(Job1, dest);
        int MonsterLv2 = obj.MonsterLv;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(MonsterLv2, dest);
        // Job13 is only a local holding obj.Job1. It goes out as field 4, not field 13, and Read's
        // case 4 sets it back into Job1.
        int Job13 = obj.Job1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(Job13, dest);
        int HP4 = obj.HP;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(HP4, dest);
        int Atk5 = obj.Atk;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(Atk5, dest);
        int Matk6 = obj.Matk;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(Matk6, dest);
        int DEF7 = obj.DEF;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(DEF7, dest);
        int MDEF8 = obj.MDEF;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(MDEF8, dest);
        int Hit9 = obj.Hit;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(Hit9, dest);
        int Duck10 = obj.Duck;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(Duck10, dest);
        int Crit11 = obj.Crit;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(Crit11, dest);
        int CounterCrit12 = obj.CounterCrit;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(CounterCrit12, dest);
        int CounterATK13 = obj.CounterATK;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(CounterATK13, dest);
        int DCounterATK14 = obj.DCounterATK;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(DCounterATK14, dest);
        int Parry15 = obj.Parry;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(Parry15, dest);

        // Runs after the known fields so that any unrecognized fields kept on obj by an earlier
        // Read are written again. Fields the model does not know are therefore not lost on a
        // read-modify-write cycle.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Merges a MonsterProperty from source into obj. If obj is null, a new instance is created; if
    /// obj is given, fields missing from the stream keep their current values. Each case reads one
    /// varint and assigns it to the property its field number maps to, so a field repeated in the
    /// stream ends with its last value.
    /// </summary>
    private static MonsterProperty Read(MonsterProperty obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns zero or less when the current message or sub-item has no more
        // fields, which ends the loop. Fields may arrive in any order, since each one is
        // dispatched by number.
        while((num = source.ReadFieldHeader())> 0)
        switch(num) {
            case (int)1: {
                // The instance is created only when the first field arrives and is passed to
                // NoteObject so the reader can track it. This same guard repeats in every case
                // because it is not known which field comes first.
                if((object)obj== null){MonsterProperty tmp = new MonsterProperty(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int ID2 = source.ReadInt32();
                obj.ID = ID2; break; }
            case (int)2: {
                if((object)obj== null){MonsterProperty tmp = new MonsterProperty(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int Job3 = source.ReadInt32();
                obj.Job = Job3; break; }
            case (int)3: {
                if((object)obj== null){MonsterProperty tmp = new MonsterProperty(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int MonsterLv4 = source.ReadInt32();
                obj.MonsterLv = MonsterLv4; break; }
            case (int)4: {
                if((object)obj== null){MonsterProperty tmp = new MonsterProperty(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int Job15 = source.ReadInt32();
                obj.Job1 = Job15; break; }
            case (int)5: {
                if((object)obj== null){MonsterProperty tmp = new MonsterProperty(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int HP6 = source.ReadInt32();
                obj.HP = HP6; break; }
            case (int)6: {
                if((object)obj== null){MonsterProperty tmp = new MonsterProperty(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int Atk7 = source.ReadInt32();
                obj.Atk = Atk7; break; }
            case (int)7: {
                if((object)obj== null){MonsterProperty tmp = new MonsterProperty(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int Matk8 = source.ReadInt32();
                obj.Matk = Matk8; break; }
            case (int)8: {
                if((object)obj== null){MonsterProperty tmp = new MonsterProperty(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int DEF9 = source.ReadInt32();
                obj.DEF = DEF9; break; }
            case (int)9: {
                if((object)obj== null){MonsterProperty tmp = new MonsterProperty(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int MDEF10 = source.ReadInt32();
                obj.MDEF = MDEF10; break; }
            case (int)10: {
                if((object)obj== null){MonsterProperty tmp = new MonsterProperty(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int Hit11 = source.ReadInt32();
                obj.Hit = Hit11; break; }
            case (int)11: {
                if((object)obj== null){MonsterProperty tmp = new MonsterProperty(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int Duck12 = source.ReadInt32();
                obj.Duck = Duck12; break; }
            case (int)12: {
                if((object)obj== null){MonsterProperty tmp = new MonsterProperty(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int Crit13 = source.ReadInt32();
                obj.Crit = Crit13; break; }
            case (int)13: {
                if((object)obj== null){MonsterProperty tmp = new MonsterProperty(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int CounterCrit14 = source.ReadInt32();
                obj.CounterCrit = CounterCrit14; break; }
            case (int)14: {
                if((object)obj== null){MonsterProperty tmp = new MonsterProperty(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int CounterATK15 = source.ReadInt32();
                obj.CounterATK = CounterATK15; break; }
            case (int)15: {
                if((object)obj== null){MonsterProperty tmp = new MonsterProperty(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int DCounterATK16 = source.ReadInt32();
                obj.DCounterATK = DCounterATK16; break; }
            case (int)16: {
                if((object)obj== null){MonsterProperty tmp = new MonsterProperty(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int Parry17 = source.ReadInt32();
                obj.Parry = Parry17; break; }
            // Any field number outside 1 to 16 is stored through AppendExtensionData on obj rather
            // than dropped. Write later emits it again.
            default:if((object)obj== null){MonsterProperty tmp = new MonsterProperty(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;} source.AppendExtensionData(obj); break;
        }
        // An empty message, or one with no fields at all, still yields a new registered instance,
        // so this method never returns null.
        if((object)obj== null){MonsterProperty tmp= new MonsterProperty(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); return tmp;}
        return obj;
    }

    /// <summary>
    /// Same pattern as MonsterProperty with fifteen fields, but the numbering differs. HP is field
    /// 2 here, not 5, and Difficulty and Strength take fields 14 and 15. Data of one type therefore
    /// cannot be read as the other.
    /// </summary>
    private static void Write(MonsterStrength obj, global::ProtoBuf.ProtoWriter dest)
    {
        if((object)obj.GetType()!=(object)typeof(MonsterStrength))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MonsterStrength), obj.GetType());
        int ID18 = obj.ID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(ID18, dest);
        int HP19 = obj.HP;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(HP19, dest);
        int Atk20 = obj.Atk;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(Atk20, dest);
        int Matk21 = obj.Matk;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(Matk21, dest);
        int DEF22 = obj.DEF;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(DEF22, dest);
        int MDEF23 = obj.MDEF;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(MDEF23, dest);
        int Hit24 = obj.Hit;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(Hit24, dest);
        int Duck25 = obj.Duck;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(Duck25, dest);
        int Crit26 = obj.Crit;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(Crit26, dest);
        int CounterCrit27 = obj.CounterCrit;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(CounterCrit27, dest);
        int CounterATK28 = obj.CounterATK;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(CounterATK28, dest);
        int DCounterATK29 = obj.DCounterATK;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(DCounterATK29, dest);
        int Parry30 = obj.Parry;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(Parry30, dest);
        int Difficulty31 = obj.Difficulty;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(Difficulty31, dest);
        int Strength32 = obj.Strength;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(Strength32, dest);

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Merges a MonsterStrength from source. It follows the same lazy creation and last-value-wins
    /// rules as the MonsterProperty reader, with cases 1 to 15 matching the field numbers used by
    /// the writer above.
    /// </summary>
    private static MonsterStrength Read(MonsterStrength obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader())> 0)
        switch(num) {
            case (int)1: {
                if((object)obj== null){MonsterStrength tmp = new MonsterStrength(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int ID33 = source.ReadInt32();
                obj.ID = ID33; break; }
            case (int)2: {
                if((object)obj== null){MonsterStrength tmp = new MonsterStrength(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int HP34 = source.ReadInt32();
                obj.HP = HP34; break; }
            case (int)3: {
                if((object)obj== null){MonsterStrength tmp = new MonsterStrength(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int Atk35 = source.ReadInt32();
                obj.Atk = Atk35; break; }
            case (int)4: {
                if((object)obj== null){MonsterStrength tmp = new MonsterStrength(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int Matk36 = source.ReadInt32();
                obj.Matk = Matk36; break; }
            case (int)5: {
                if((object)obj== null){MonsterStrength tmp = new MonsterStrength(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int DEF37 = source.ReadInt32();
                obj.DEF = DEF37; break; }
            case (int)6: {
                if((object)obj== null){MonsterStrength tmp = new MonsterStrength(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int MDEF38 = source.ReadInt32();
                obj.MDEF = MDEF38; break; }
            case (int)7: {
                if((object)obj== null){MonsterStrength tmp = new MonsterStrength(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int Hit39 = source.ReadInt32();
                obj.Hit = Hit39; break; }
            case (int)8: {
                if((object)obj== null){MonsterStrength tmp = new MonsterStrength(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int Duck40 = source.ReadInt32();
                obj.Duck = Duck40; break; }
            case (int)9: {
                if((object)obj== null){MonsterStrength tmp = new MonsterStrength(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int Crit41 = source.ReadInt32();
                obj.Crit = Crit41; break; }
            case (int)10: {
                if((object)obj== null){MonsterStrength tmp = new MonsterStrength(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int CounterCrit42 = source.ReadInt32();
                obj.CounterCrit = CounterCrit42; break; }
            case (int)11: {
                if((object)obj== null){MonsterStrength tmp = new MonsterStrength(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int CounterATK43 = source.ReadInt32();
                obj.CounterATK = CounterATK43; break; }
            case (int)12: {
                if((object)obj== null){MonsterStrength tmp = new MonsterStrength(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int DCounterATK44 = source.ReadInt32();
                obj.DCounterATK = DCounterATK44; break; }
            case (int)13: {
                if((object)obj== null){MonsterStrength tmp = new MonsterStrength(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int Parry45 = source.ReadInt32();
                obj.Parry = Parry45; break; }
            case (int)14: {
                if((object)obj== null){MonsterStrength tmp = new MonsterStrength(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int Difficulty46 = source.ReadInt32();
                obj.Difficulty = Difficulty46; break; }
            case (int)15: {
                if((object)obj== null){MonsterStrength tmp = new MonsterStrength(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int Strength47 = source.ReadInt32();
                obj.Strength = Strength47; break; }
            // Field numbers above 15, or any the switch does not list, are kept as extension data
            // on the object.
            default:if((object)obj== null){MonsterStrength tmp = new MonsterStrength(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;} source.AppendExtensionData(obj); break;
        }
        // With no fields read, an empty registered MonsterStrength is returned instead of null.
        if((object)obj== null){MonsterStrength tmp= new MonsterStrength(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); return tmp;}
        return obj;
    }

    /// <summary>
    /// Writes a Mounts record as fields 1 to 11 in ascending order. Two of these fields are
    /// repeated: PropsCost is field 8 and Power is field 10.
    /// </summary>
    private static void Write(Mounts obj, global::ProtoBuf.ProtoWriter dest){
        if((object)obj.GetType()!=(object)typeof(Mounts))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Mounts), obj.GetType());
        
        int ID48 = obj.ID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(ID48, dest);
        int Index49 = obj.Index;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(Index49, dest);
        int Star50 = obj.Star;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(Star50, dest);
        int EquipCount51 = obj.EquipCount;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(EquipCount51, dest);
        int MaxLevel52 = obj.MaxLevel;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(MaxLevel52, dest);
        int Growing53 = obj.Growing;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(Growing53, dest);
        int FeedCost54 = obj.FeedCost;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(FeedCost54, dest);
        
        // Each int is written with its own field-8 header, which is the unpacked form. A list [3,
        // 7] becomes 0x40 0x03 0x40 0x07. A null list and an empty list both write nothing, so the
        // two cannot be told apart after a round trip.
        List<int> PropsCost55 = obj.PropsCost;
        if (PropsCost55 != null)
		{
			List<int> l = PropsCost55;
			foreach (int item in l)
			{
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
			}
		}
        // Prob is written after the PropsCost entries so field numbers stay in ascending order.
        int Prob56 = obj.Prob;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(Prob56, dest);
        
        // Each IDCount goes out as field 10 with wire type String, which gives header byte 0x52
        // followed by a length-prefixed nested message. A null or empty Power list emits no field
        // 10 at all.
        List<IDCount> Power57 = obj.Power;
        if (Power57 != null)
		{
			List<IDCount> l = Power57;
			foreach (IDCount item in l)
			{
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
                // StartSubItem opens the length-delimited block and EndSubItem closes it, so the
                // nested Write must happen between them. The token ties the two calls to the same
                // block.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
        int UpgradeID58 = obj.UpgradeID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(UpgradeID58, dest);

        // Extension data kept from a previous read goes out after field 11.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Merges a Mounts record from source. Scalar fields are assigned directly. The two repeated
    /// fields gather their items into a list taken from the object or newly created when the
    /// property is null.
    /// </summary>
    private static Mounts Read(Mounts obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader())> 0)
        switch(num) {
            case (int)1: {
                if((object)obj== null){Mounts tmp = new Mounts(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int ID59 = source.ReadInt32();
                obj.ID = ID59; break; }
            case (int)2: {
                if((object)obj== null){Mounts tmp = new Mounts(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int Index60 = source.ReadInt32();
                obj.Index = Index60; break; }
            case (int)3: {
                if((object)obj== null){Mounts tmp = new Mounts(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int Star61 = source.ReadInt32();
                obj.Star = Star61; break; }
            case (int)4: {
                if((object)obj== null){Mounts tmp = new Mounts(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int EquipCount62 = source.ReadInt32();
                obj.EquipCount = EquipCount62; break; }
            case (int)5: {
                if((object)obj== null){Mounts tmp = new Mounts(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int MaxLevel63 = source.ReadInt32();
                obj.MaxLevel = MaxLevel63; break; }
            case (int)6: {
                if((object)obj== null){Mounts tmp = new Mounts(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int Growing64 = source.ReadInt32();
                obj.Growing = Growing64; break; }
            case (int)7: {
                if((object)obj== null){Mounts tmp = new Mounts(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int FeedCost65 = source.ReadInt32();
                obj.FeedCost = FeedCost65; break; }
            case (int)8: {
                if((object)obj== null){Mounts tmp = new Mounts(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                // If PropsCost is null, a fresh list is started for the values that follow.
                List<int> PropsCost66 = obj.PropsCost;
                if (PropsCost66 == null)
        		{
        			PropsCost66 = new List<int>();
        		}

                // A non-String wire type means the unpacked form, with one varint per header. The
                // first header has already been read by the outer loop, so a do-while reads that
                // value before checking for more.
                if (source.WireType != global::ProtoBuf.WireType.String)
				{
					int key = source.FieldNumber;
					// TryReadFieldHeader consumes the next header only if it has the same field
					// number. A run such as 0x40 0x03 0x40 0x07 is read in one pass, and a
					// different field ends the loop and is left for the outer switch.
					do
					{
                        PropsCost66.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(key));
				}
				else
				{
                // Wire type String means the packed form: one length-delimited block holding only
                // varints. HasSubValue keeps reading values until that block is used up. Reading
                // both forms lets this reader accept packed input even though the writer never
                // produces it.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) 
					PropsCost66.Add(source.ReadInt32());
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				} break; }
            case (int)9: {
                if((object)obj== null){Mounts tmp = new Mounts(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int Prob67 = source.ReadInt32();
                obj.Prob = Prob67; break; }
            case (int)10: {
                if((object)obj== null){Mounts tmp = new Mounts(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                // If Power is null, a fresh list is started for the nested items.
                List<IDCount> Power68 = obj.Power;
                if (Power68 == null)
		      	{
			      	Power68 = new List<IDCount>();
			      }

				// Each item is a length-delimited IDCount message bracketed by StartSubItem and
				// EndSubItem. Consecutive field-10 entries are gathered in one pass, the same way
				// as PropsCost. No packed branch exists here, since nested messages are never
				// packed.
				int key = source.FieldNumber;
				do
				{
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing null makes the IDCount reader build a new object for each entry, so
                    // each item in the list is a separate instance.
                    IDCount item = Read((IDCount) null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    Power68.Add(item);
				}
				while (source.TryReadFieldHeader(key));  break; }
            case (int)11: {
                if((object)obj== null){Mounts tmp = new Mounts(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int UpgradeID69 = source.ReadInt32();
                obj.UpgradeID = UpgradeID69; break; }
            // Unlisted field numbers are kept on the Mounts object as extension data.
            default:if((object)obj== null){Mounts tmp = new Mounts(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;} source.AppendExtensionData(obj); break;
        }
        // A Mounts message with no fields still returns a new registered object.
        if((object)obj== null){Mounts tmp= new Mounts(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); return tmp;}
        return obj;
    }

    /// <summary>
    /// Writes a MountsEquip record as three varint fields followed by its Prop entries as repeated
    /// field 4, each one a nested IDCount message.
    /// </summary>
    private static void Write(MountsEquip obj, global::ProtoBuf.ProtoWriter dest){
        if((object)obj.GetType()!=(object)typeof(MountsEquip))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MountsEquip), obj.GetType());
        
        int ID70 = obj.ID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(ID70, dest);
        int slot71 = obj.slot;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(slot71, dest);
        int Level72 = obj.Level;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(Level72, dest);
        
        List<IDCount> Prop73 = obj.Prop;
        if (Prop73 != null)
		{
			List<IDCount> l = Prop73;
			foreach (IDCount item in l)
			{
                // Header byte for field 4 with wire type String is 0x22. One header and one
                // length-prefixed block are written per list item, and a null Prop list writes
                // nothing.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}

        // Unknown fields kept from an earlier read come after field 4.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Merges a MountsEquip record from source. Fields 1 to 3 are plain varints. Field 4 collects
    /// nested IDCount messages, gathering a run of consecutive field-4 entries in one pass.
    /// </summary>
    private static MountsEquip Read(MountsEquip obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader())> 0)
        switch(num) {
            case (int)1: {
                if((object)obj== null){MountsEquip tmp = new MountsEquip(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int ID74 = source.ReadInt32();
                obj.ID = ID74; break; }
            case (int)2: {
                if((object)obj== null){MountsEquip tmp = new MountsEquip(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int slot75 = source.ReadInt32();
                obj.slot = slot75; break; }
            case (int)3: {
                if((object)obj== null){MountsEquip tmp = new MountsEquip(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                int Level76 = source.ReadInt32();
                obj.Level = Level76; break; }
            case (int)4: {
                if((object)obj== null){MountsEquip tmp = new MountsEquip(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
                // If Prop is null, a fresh list is started for the nested entries.
                List<IDCount> Prop77 = obj.Prop;
                if (Prop77 == null)
		      	{
			      	Prop77 = new List<IDCount>();
			      }

				// The field-4 header has already been read, so the first nested item is read
				// before TryReadFieldHeader checks whether the next field is also 4.
				int key = source.FieldNumber;
				do
				{
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    IDCount item = Read((IDCount) null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    Prop77.Add(item);
				}
				while (source.TryReadFieldHeader(key));  break; }
            // Any other field number becomes extension data on the MountsEquip object.
            default:if((object)obj== null){MountsEquip tmp = new MountsEquip(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;} source.AppendExtensionData(obj); break;
        }
        // Returns an empty registered MountsEquip when the stream held no fields.
        if((object)obj== null){MountsEquip tmp= new MountsEquip(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); return tmp;}
        return obj;
    }

    /// <summary>
    /// Writes a MountsEquipment record with the same type check: MountsEquipmentId and ItemID as
    /// varint fields 1 and 2, then each Prop entry as a nested IDCount message under field 3.
    /// </summary>
    private static void Write(MountsEquipment obj, global::ProtoBuf.ProtoWriter dest){
        if((object)obj.GetType()!=(object)typeof(MountsEquipment))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MountsEquipment), obj.GetType());
        
        int MountsEquipmentId78 = obj.MountsEquipmentId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(MountsEquipmentId78, dest);
        int ItemID79 = obj.ItemID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(ItemID79, dest);
        
        List<IDCount> Prop80 = obj.Prop;
        if (Prop80 != null)
		{
			List<IDCount> l = Prop80;
			foreach (IDCount item in l)
			{
                // Field 3 with wire type String gives header byte 0x1A. Each entry gets its own
                // header and length prefix.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}

        // Unrecognized fields kept on the object are appended after field 3.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

}
}
