/*
 * Hand-written protobuf-net read and write routines for one enum and one message type, all running
 * against the ProtoReader or ProtoWriter the caller passes in. The enum reader takes a varint and
 * accepts only 1–187, 191–196, 201–205 and 211–218; any other number goes to the reader's enum
 * exception. The GuildBase writer always emits field 1, emits string fields 2–4 only when they are
 * non-null, and then re-emits any stored extension data. The GuildBase reader loops over field
 * headers until the message ends, creating the object lazily, and keeps unknown fields as
 * extension data so a read-then-write round trip preserves them.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace SanGuo.DB
{

    public sealed partial class DBSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// The incoming value argument is never used to form the result: every accepted case
        /// overwrites it, and the default branch resets it before raising the error.
        /// </summary>
        private static GuideSubStep.EnumKeys Read(global::SanGuo.DB.GuideSubStep.EnumKeys value, ProtoBuf.ProtoReader source)
        {
            // Only the value is read here, with no field header, so the reader must already be
            // positioned on the payload of an enum-typed field.
            int num = source.ReadInt32();
            // The switch acts as a whitelist of wire numbers, not a range check. For example, 100
            // hits its own case and comes back as EnumKeys 100, while 0 has no case and falls to
            // default.
            switch (num)
            {
                case 1: value = (GuideSubStep.EnumKeys)(1); break;
                case 2: value = (GuideSubStep.EnumKeys)(2); break;
                case 3: value = (GuideSubStep.EnumKeys)(3); break;
                case 4: value = (GuideSubStep.EnumKeys)(4); break;
                case 5: value = (GuideSubStep.EnumKeys)(5); break;
                case 6: value = (GuideSubStep.EnumKeys)(6); break;
                case 7: value = (GuideSubStep.EnumKeys)(7); break;
                case 8: value = (GuideSubStep.EnumKeys)(8); break;
                case 9: value = (GuideSubStep.EnumKeys)(9); break;
                case 10: value = (GuideSubStep.EnumKeys)(10); break;
                case 11: value = (GuideSubStep.EnumKeys)(11); break;
                case 12: value = (GuideSubStep.EnumKeys)(12); break;
                case 13: value = (GuideSubStep.EnumKeys)(13); break;
                case 14: value = (GuideSubStep.EnumKeys)(14); break;
                case 15: value = (GuideSubStep.EnumKeys)(15); break;
                case 16: value = (GuideSubStep.EnumKeys)(16); break;
                case 17: value = (GuideSubStep.EnumKeys)(17); break;
                case 18: value = (GuideSubStep.EnumKeys)(18); break;
                case 19: value = (GuideSubStep.EnumKeys)(19); break;
                case 20: value = (GuideSubStep.EnumKeys)(20); break;
                case 21: value = (GuideSubStep.EnumKeys)(21); break;
                case 22: value = (GuideSubStep.EnumKeys)(22); break;
                case 23: value = (GuideSubStep.EnumKeys)(23); break;
                case 24: value = (GuideSubStep.EnumKeys)(24); break;
                case 25: value = (GuideSubStep.EnumKeys)(25); break;
                case 26: value = (GuideSubStep.EnumKeys)(26); break;
                case 27: value = (GuideSubStep.EnumKeys)(27); break;
                case 28: value = (GuideSubStep.EnumKeys)(28); break;
                case 29: value = (GuideSubStep.EnumKeys)(29); break;
                case 30: value = (GuideSubStep.EnumKeys)(30); break;
                case 31: value = (GuideSubStep.EnumKeys)(31); break;
                case 32: value = (GuideSubStep.EnumKeys)(32); break;
                case 33: value = (GuideSubStep.EnumKeys)(33); break;
                case 34: value = (GuideSubStep.EnumKeys)(34); break;
                case 35: value = (GuideSubStep.EnumKeys)(35); break;
                case 36: value = (GuideSubStep.EnumKeys)(36); break;
                case 37: value = (GuideSubStep.EnumKeys)(37); break;
                case 38: value = (GuideSubStep.EnumKeys)(38); break;
                case 39: value = (GuideSubStep.EnumKeys)(39); break;
                case 40: value = (GuideSubStep.EnumKeys)(40); break;
                case 41: value = (GuideSubStep.EnumKeys)(41); break;
                case 42: value = (GuideSubStep.EnumKeys)(42); break;
                case 43: value = (GuideSubStep.EnumKeys)(43); break;
                case 44: value = (GuideSubStep.EnumKeys)(44); break;
                case 45: value = (GuideSubStep.EnumKeys)(45); break;
                case 46: value = (GuideSubStep.EnumKeys)(46); break;
                case 47: value = (GuideSubStep.EnumKeys)(47); break;
                case 48: value = (GuideSubStep.EnumKeys)(48); break;
                case 49: value = (GuideSubStep.EnumKeys)(49); break;
                case 50: value = (GuideSubStep.EnumKeys)(50); break;
                case 51: value = (GuideSubStep.EnumKeys)(51); break;
                case 52: value = (GuideSubStep.EnumKeys)(52); break;
                case 53: value = (GuideSubStep.EnumKeys)(53); break;
                case 54: value = (GuideSubStep.EnumKeys)(54); break;
                case 55: value = (GuideSubStep.EnumKeys)(55); break;
                case 56: value = (GuideSubStep.EnumKeys)(56); break;
                case 57: value = (GuideSubStep.EnumKeys)(57); break;
                case 58: value = (GuideSubStep.EnumKeys)(58); break;
                case 59: value = (GuideSubStep.EnumKeys)(59); break;
                case 60: value = (GuideSubStep.EnumKeys)(60); break;
                case 61: value = (GuideSubStep.EnumKeys)(61); break;
                case 62: value = (GuideSubStep.EnumKeys)(62); break;
                case 63: value = (GuideSubStep.EnumKeys)(63); break;
                case 64: value = (GuideSubStep.EnumKeys)(64); break;
                case 65: value = (GuideSubStep.EnumKeys)(65); break;
                case 66: value = (GuideSubStep.EnumKeys)(66); break;
                case 67: value = (GuideSubStep.EnumKeys)(67); break;
                case 68: value = (GuideSubStep.EnumKeys)(68); break;
                case 69: value = (GuideSubStep.EnumKeys)(69); break;
                case 70: value = (GuideSubStep.EnumKeys)(70); break;
                case 71: value = (GuideSubStep.EnumKeys)(71); break;
                case 72: value = (GuideSubStep.EnumKeys)(72); break;
                case 73: value = (GuideSubStep.EnumKeys)(73); break;
                case 74: value = (GuideSubStep.EnumKeys)(74); break;
                case 75: value = (GuideSubStep.EnumKeys)(75); break;
                case 76: value = (GuideSubStep.EnumKeys)(76); break;
                case 77: value = (GuideSubStep.EnumKeys)(77); break;
                case 78: value = (GuideSubStep.EnumKeys)(78); break;
                case 79: value = (GuideSubStep.EnumKeys)(79); break;
                case 80: value = (GuideSubStep.EnumKeys)(80); break;
                case 81: value = (GuideSubStep.EnumKeys)(81); break;
                case 82: value = (GuideSubStep.EnumKeys)(82); break;
                case 83: value = (GuideSubStep.EnumKeys)(83); break;
                case 84: value = (GuideSubStep.EnumKeys)(84); break;
                case 85: value = (GuideSubStep.EnumKeys)(85); break;
                case 86: value = (GuideSubStep.EnumKeys)(86); break;
                case 87: value = (GuideSubStep.EnumKeys)(87); break;
                case 88: value = (GuideSubStep.EnumKeys)(88); break;
                case 89: value = (GuideSubStep.EnumKeys)(89); break;
                case 90: value = (GuideSubStep.EnumKeys)(90); break;
                case 91: value = (GuideSubStep.EnumKeys)(91); break;
                case 92: value = (GuideSubStep.EnumKeys)(92); break;
                case 93: value = (GuideSubStep.EnumKeys)(93); break;
                case 94: value = (GuideSubStep.EnumKeys)(94); break;
                case 95: value = (GuideSubStep.EnumKeys)(95); break;
                case 96: value = (GuideSubStep.EnumKeys)(96); break;
                case 97: value = (GuideSubStep.EnumKeys)(97); break;
                case 98: value = (GuideSubStep.EnumKeys)(98); break;
                case 99: value = (GuideSubStep.EnumKeys)(99); break;
                case 100: value = (GuideSubStep.EnumKeys)(100); break;
                case 101: value = (GuideSubStep.EnumKeys)(101); break;
                case 102: value = (GuideSubStep.EnumKeys)(102); break;
                case 103: value = (GuideSubStep.EnumKeys)(103); break;
                case 104: value = (GuideSubStep.EnumKeys)(104); break;
                case 105: value = (GuideSubStep.EnumKeys)(105); break;
                case 106: value = (GuideSubStep.EnumKeys)(106); break;
                case 107: value = (GuideSubStep.EnumKeys)(107); break;
                case 108: value = (GuideSubStep.EnumKeys)(108); break;
                case 109: value = (GuideSubStep.EnumKeys)(109); break;
                case 110: value = (GuideSubStep.EnumKeys)(110); break;
                case 111: value = (GuideSubStep.EnumKeys)(111); break;
                case 112: value = (GuideSubStep.EnumKeys)(112); break;
                case 113: value = (GuideSubStep.EnumKeys)(113); break;
                case 114: value = (GuideSubStep.EnumKeys)(114); break;
                case 115: value = (GuideSubStep.EnumKeys)(115); break;
                case 116: value = (GuideSubStep.EnumKeys)(116); break;
                case 117: value = (GuideSubStep.EnumKeys)(117); break;
                case 118: value = (GuideSubStep.EnumKeys)(118); break;
                case 119: value = (GuideSubStep.EnumKeys)(119); break;
                case 120: value = (GuideSubStep.EnumKeys)(120); break;
                case 121: value = (GuideSubStep.EnumKeys)(121); break;
                case 122: value = (GuideSubStep.EnumKeys)(122); break;
                case 123: value = (GuideSubStep.EnumKeys)(123); break;
                case 124: value = (GuideSubStep.EnumKeys)(124); break;
                case 125: value = (GuideSubStep.EnumKeys)(125); break;
                case 126: value = (GuideSubStep.EnumKeys)(126); break;
                case 127: value = (GuideSubStep.EnumKeys)(127); break;
                case 128: value = (GuideSubStep.EnumKeys)(128); break;
                case 129: value = (GuideSubStep.EnumKeys)(129); break;
                case 130: value = (GuideSubStep.EnumKeys)(130); break;
                case 131: value = (GuideSubStep.EnumKeys)(131); break;
                case 132: value = (GuideSubStep.EnumKeys)(132); break;
                case 133: value = (GuideSubStep.EnumKeys)(133); break;
                case 134: value = (GuideSubStep.EnumKeys)(134); break;
                case 135: value = (GuideSubStep.EnumKeys)(135); break;
                case 136: value = (GuideSubStep.EnumKeys)(136); break;
                case 137: value = (GuideSubStep.EnumKeys)(137); break;
                case 138: value = (GuideSubStep.EnumKeys)(138); break;
                case 139: value = (GuideSubStep.EnumKeys)(139); break;
                case 140: value = (GuideSubStep.EnumKeys)(140); break;
                case 141: value = (GuideSubStep.EnumKeys)(141); break;
                case 142: value = (GuideSubStep.EnumKeys)(142); break;
                case 143: value = (GuideSubStep.EnumKeys)(143); break;
                case 144: value = (GuideSubStep.EnumKeys)(144); break;
                case 145: value = (GuideSubStep.EnumKeys)(145); break;
                case 146: value = (GuideSubStep.EnumKeys)(146); break;
                case 147: value = (GuideSubStep.EnumKeys)(147); break;
                case 148: value = (GuideSubStep.EnumKeys)(148); break;
                case 149: value = (GuideSubStep.EnumKeys)(149); break;
                case 150: value = (GuideSubStep.EnumKeys)(150); break;
                case 151: value = (GuideSubStep.EnumKeys)(151); break;
                case 152: value = (GuideSubStep.EnumKeys)(152); break;
                case 153: value = (GuideSubStep.EnumKeys)(153); break;
                case 154: value = (GuideSubStep.EnumKeys)(154); break;
                case 155: value = (GuideSubStep.EnumKeys)(155); break;
                case 156: value = (GuideSubStep.EnumKeys)(156); break;
                case 157: value = (GuideSubStep.EnumKeys)(157); break;
                case 158: value = (GuideSubStep.EnumKeys)(158); break;
                case 159: value = (GuideSubStep.EnumKeys)(159); break;
                case 160: value = (GuideSubStep.EnumKeys)(160); break;
                case 161: value = (GuideSubStep.EnumKeys)(161); break;
                case 162: value = (GuideSubStep.EnumKeys)(162); break;
                case 163: value = (GuideSubStep.EnumKeys)(163); break;
                case 164: value = (GuideSubStep.EnumKeys)(164); break;
                case 165: value = (GuideSubStep.EnumKeys)(165); break;
                case 166: value = (GuideSubStep.EnumKeys)(166); break;
                case 167: value = (GuideSubStep.EnumKeys)(167); break;
                case 168: value = (GuideSubStep.EnumKeys)(168); break;
                case 169: value = (GuideSubStep.EnumKeys)(169); break;
                case 170: value = (GuideSubStep.EnumKeys)(170); break;
                case 171: value = (GuideSubStep.EnumKeys)(171); break;
                case 172: value = (GuideSubStep.EnumKeys)(172); break;
                case 173: value = (GuideSubStep.EnumKeys)(173); break;
                case 174: value = (GuideSubStep.EnumKeys)(174); break;
                case 175: value = (GuideSubStep.EnumKeys)(175); break;
                case 176: value = (GuideSubStep.EnumKeys)(176); break;
                case 177: value = (GuideSubStep.EnumKeys)(177); break;
                case 178: value = (GuideSubStep.EnumKeys)(178); break;
                case 179: value = (GuideSubStep.EnumKeys)(179); break;
                case 180: value = (GuideSubStep.EnumKeys)(180); break;
                case 181: value = (GuideSubStep.EnumKeys)(181); break;
                case 182: value = (GuideSubStep.EnumKeys)(182); break;
                case 183: value = (GuideSubStep.EnumKeys)(183); break;
                case 184: value = (GuideSubStep.EnumKeys)(184); break;
                case 185: value = (GuideSubStep.EnumKeys)(185); break;
                case 186: value = (GuideSubStep.EnumKeys)(186); break;
                case 187: value = (GuideSubStep.EnumKeys)(187); break;
                // Numbers 188 through 190 have no case, so a payload of 189 is rejected by the
                // default branch even though its neighbours 187 and 191 are accepted.
                case 191: value = (GuideSubStep.EnumKeys)(191); break;
                case 192: value = (GuideSubStep.EnumKeys)(192); break;
                case 193: value = (GuideSubStep.EnumKeys)(193); break;
                case 194: value = (GuideSubStep.EnumKeys)(194); break;
                case 195: value = (GuideSubStep.EnumKeys)(195); break;
                case 196: value = (GuideSubStep.EnumKeys)(196); break;
                // The accepted set jumps again here: 197 through 200 are not listed and are
                // treated as unknown values.
                case 201: value = (GuideSubStep.EnumKeys)(201); break;
                case 202: value = (GuideSubStep.EnumKeys)(202); break;
                case 203: value = (GuideSubStep.EnumKeys)(203); break;
                case 204: value = (GuideSubStep.EnumKeys)(204); break;
                case 205: value = (GuideSubStep.EnumKeys)(205); break;
                // 206 through 210 are likewise unlisted, so the highest contiguous run accepted is
                // 211 to 218; anything above 218 or any negative number is rejected.
                case 211: value = (GuideSubStep.EnumKeys)(211); break;
                case 212: value = (GuideSubStep.EnumKeys)(212); break;
                case 213: value = (GuideSubStep.EnumKeys)(213); break;
                case 214: value = (GuideSubStep.EnumKeys)(214); break;
                case 215: value = (GuideSubStep.EnumKeys)(215); break;
                case 216: value = (GuideSubStep.EnumKeys)(216); break;
                case 217: value = (GuideSubStep.EnumKeys)(217); break;
                case 218: value = (GuideSubStep.EnumKeys)(218); break;
                // Assigning the default first keeps value definitely assigned for the compiler.
                // ThrowEnumException then receives both the enum type and the raw number, so the
                // reported error names the value that was not recognised.
                default: value = default(GuideSubStep.EnumKeys); source.ThrowEnumException(typeof(global::SanGuo.DB.GuideSubStep.EnumKeys), num); break;
            }
            // Execution only reaches this return for one of the whitelisted numbers, and the
            // returned enum holds the same integer that was read.
            return value;
        }
        /// <summary>
        /// Serialises one GuildBase as fields 1 to 4 followed by its extension data. obj must be
        /// non-null, since GetType on a null reference throws before anything is written.
        /// </summary>
        private static void Write(GuildBase obj, ProtoBuf.ProtoWriter dest)
        {
            // The check compares exact types, so a subclass of GuildBase is rejected rather than
            // silently written with only the base fields this method knows about.
            if (obj.GetType() != typeof(GuildBase)) TypeModel.ThrowUnexpectedSubtype(typeof(GuildBase), obj.GetType());
            global::System.Int32 guildBaseID = obj.GuildBaseID;

            // Field 1 is written unconditionally, so a GuildBaseID of 0 still appears on the wire
            // as a header plus a zero varint instead of being omitted.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // The ID is encoded as a plain varint. Under protobuf varint encoding a negative ID
            // such as -1 is sign-extended and costs ten bytes, while small positive IDs take one.
            ProtoBuf.ProtoWriter.WriteInt32(guildBaseID, dest);
            global::System.String key = obj.Key;
            // A null Key is skipped entirely, so a reader leaves its Key untouched. An empty
            // string is still written, as a header followed by a zero length.
            if (key != null)
            {
                // WireType.String is protobuf's length-delimited wire type: the UTF-8 byte count
                // is written before the characters.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(key, dest);
            }
            global::System.String value = obj.Value;
            if (value != null)
            {
                // Same null-skip rule as Key: a null Value produces no bytes at all for field 3.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(value, dest);
            }
            global::System.String des = obj.Des;
            if (des != null)
            {
                // Field 4 follows the same rule, and the ascending field order 1–4 matches the
                // numbering the reader switches on.
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(des, dest);
            }
            // Writes back whatever unknown fields Read stored on the object, so data with field
            // numbers other than 1–4 survives a read-then-write cycle. The cast requires GuildBase
            // to implement IExtensible and would throw an InvalidCastException if it did not.
            ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
        }

        /// <summary>
        /// obj may be null, which asks for a new instance, or an existing instance to merge into.
        /// Fields present on the wire overwrite that instance's properties, and fields absent from
        /// the wire leave its current values in place.
        /// </summary>
        private static GuildBase Read(global::SanGuo.DB.GuildBase obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns 0 when the current message or stream is exhausted, which
            // ends the loop. Each positive result is a field number whose payload has not yet been
            // read.
            while ((num = source.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        // The object is created on the first field seen rather than up front.
                        // NoteObject registers the new instance with the reader so protobuf-net's
                        // reference tracking can resolve it.
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GuildBase(), source);
                        global::System.Int32 guildBaseID = source.ReadInt32();
                        obj.GuildBaseID = guildBaseID;
                        // continue jumps straight back to the loop condition to read the next
                        // field header.
                        continue;
                    case 2:
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GuildBase(), source);
                        global::System.String key = source.ReadString();
                        // The assignment only happens for a non-null string, so an existing Key on
                        // a merged instance is never replaced with null.
                        if (key != null) obj.Key = key;
                        continue;
                    case 3:
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GuildBase(), source);
                        global::System.String value = source.ReadString();
                        // Same guard as Key: a null Value read from the wire does not clear the
                        // property.
                        if (value != null) obj.Value = value;
                        continue;
                    case 4:
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GuildBase(), source);
                        global::System.String des = source.ReadString();
                        // Des follows the identical pattern. If a field number repeats in the
                        // stream, the last occurrence wins because each one overwrites the
                        // property.
                        if (des != null) obj.Des = des;
                        continue;
                    // Every field number other than 1–4 lands here, including numbers that later
                    // versions of the schema may add.
                    default: 
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GuildBase(), source);
                        // Copies the unknown field's raw bytes into the object's extension
                        // storage. This also consumes that field's payload, so the next
                        // ReadFieldHeader starts at a fresh header.
                        source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                        // This break leaves only the switch, not the while loop, so reading
                        // continues with the next field just as continue does in the other cases.
                        break;
                }
            // Covers an empty message. With no fields the loop body never runs, so a null obj
            // would still be null here; a zero-length payload therefore yields a new GuildBase
            // holding only default property values.
            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GuildBase(), source);
            // The same instance that was passed in is returned when obj was non-null; otherwise
            // the instance created above is returned.
            return obj;
        }
    }
}
