/*
 * Converts RoleBase objects to and from the protobuf wire format using the ProtoBuf writer and
 * reader primitives. Write emits the ID as field 1, the three strings as fields 2 to 4, then any
 * stored extension data. Read walks field headers until none remain, storing each known field on
 * the instance. The instance is created on the first field unless one is passed in to be filled.
 * Unknown fields are kept as extension data so that a later Write emits them again.
 */
namespace SanGuo.DB
{
    using System;

    public sealed partial class DBSerializer : ProtoBuf.Meta.TypeModel
    {
        private static void Write(RoleBase role, ProtoBuf.ProtoWriter writer)
        {
            // Only the exact type is accepted, so a derived instance throws instead of being
            // written as a plain RoleBase and losing its extra members.
            if (role.GetType() != typeof(RoleBase))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RoleBase), role.GetType());
            }
            int num = role.ID;
            // The ID is written on every call, even when zero; a zero ID still costs a header plus
            // one varint byte.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            string key = role.Key;
            // A null string is skipped entirely, so after a round trip that member keeps whatever
            // value a new RoleBase gets.
            if (key != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(key, writer);
            }
            string str2 = role.Value;
            if (str2 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(str2, writer);
            }
            string des = role.Des;
            if (des != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(des, writer);
            }
            // Writes out the unknown fields that Read's default case stored.
            ProtoBuf.ProtoWriter.AppendExtensionData(role, writer);
        }

        private static RoleBase Read(RoleBase role, ProtoBuf.ProtoReader reader)
        {
            int num;
            // A header of zero means the message has ended, which stops the loop.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // A caller-supplied role is filled in place; otherwise one is made here
                        // and registered with the reader before any value is set.
                        if (role == null)
                        {
                            RoleBase obj2 = new RoleBase();
                            ProtoBuf.ProtoReader.NoteObject(obj2, reader);
                            role = obj2;
                        }
                        role.ID = reader.ReadInt32();
                        break;

                    case 2:
                    {
                        string str;
                        if (role == null)
                        {
                            RoleBase obj3 = new RoleBase();
                            ProtoBuf.ProtoReader.NoteObject(obj3, reader);
                            role = obj3;
                        }
                        // A null result leaves the current value in place rather than clearing it.
                        if ((str = reader.ReadString()) != null)
                        {
                            role.Key = str;
                        }
                        break;
                    }
                    case 3:
                    {
                        string str2;
                        if (role == null)
                        {
                            RoleBase obj4 = new RoleBase();
                            ProtoBuf.ProtoReader.NoteObject(obj4, reader);
                            role = obj4;
                        }
                        if ((str2 = reader.ReadString()) != null)
                        {
                            role.Value = str2;
                        }
                        break;
                    }
                    case 4:
                    {
                        string str3;
                        if (role == null)
                        {
                            RoleBase obj5 = new RoleBase();
                            ProtoBuf.ProtoReader.NoteObject(obj5, reader);
                            role = obj5;
                        }
                        if ((str3 = reader.ReadString()) != null)
                        {
                            role.Des = str3;
                        }
                        break;
                    }
                    // Fields numbered outside 1 to 4 are stored on the object instead of being
                    // dropped.
                    default:
                        if (role == null)
                        {
                            RoleBase obj6 = new RoleBase();
                            ProtoBuf.ProtoReader.NoteObject(obj6, reader);
                            role = obj6;
                        }
                        reader.AppendExtensionData(role);
                        break;
                }
            }
            // A message with no fields still returns a new, empty instance rather than null.
            if (role == null)
            {
                RoleBase obj7 = new RoleBase();
                ProtoBuf.ProtoReader.NoteObject(obj7, reader);
                role = obj7;
            }
            return role;
        }
    }
}
