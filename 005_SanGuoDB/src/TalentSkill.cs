/*
 * Describes a talent skill record for protobuf-net: an int TalentSkillID and four required strings
 * under tags 1 to 5. These are followed by a repeated string list under tag 6 and a repeated
 * IDCount list under tag 7. As in the other DB types here, the lists are created with the object
 * and filled in place when data is read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SanGuo.DB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TalentSkill")]
    public partial class TalentSkill : global::ProtoBuf.IExtensible
    {
        private int _TalentSkillID;
        private string _TalentName;
        /// <summary>
        /// SkillLv is stored as a string, not an int, so any numeric comparison needs parsing
        /// first. Compared as strings, "10" sorts before "9".
        /// </summary>
        private string _SkillLv;
        private string _TalentIcon;
        private string _SkillDes;
        /// <summary>
        /// Readonly and never null. Each string in SkillDesEff is written as a separate
        /// length-prefixed field with tag 6, and the list order is kept on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _SkillDesEff = new global::System.Collections.Generic.List<string>();
        private readonly global::System.Collections.Generic.List<IDCount> _Absolute = new global::System.Collections.Generic.List<IDCount>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"TalentSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TalentSkillID
        {
            get { return _TalentSkillID; }
            set { _TalentSkillID = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TalentName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string TalentName
        {
            get { return _TalentName; }
            set { _TalentName = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"SkillLv", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string SkillLv
        {
            get { return _SkillLv; }
            set { _SkillLv = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"TalentIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string TalentIcon
        {
            get { return _TalentIcon; }
            set { _TalentIcon = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"SkillDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string SkillDes
        {
            get { return _SkillDes; }
            set { _SkillDes = value; }
        }

        [global::ProtoBuf.ProtoMember(6, Name=@"SkillDesEff", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> SkillDesEff
        {
            get { return _SkillDesEff; }
        }

        /// <summary>
        /// Tag 7 holds nested IDCount messages, and an empty list writes no bytes at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"Absolute", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<IDCount> Absolute
        {
            get { return _Absolute; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
