/*
 * Describes one camp stage as a protobuf-net contract. It holds its ID, a stage ID, the ID of the
 * next stage, two icon strings, three required ints for coin reward, flop cost and repeat payment,
 * and a repeated IDCount list of flop rewards. Stages link to each other only through the int
 * NextCustomsID. Nothing in this type checks that the target row exists or that the chain ends.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SanGuo.DB
{
    /// <summary>
    /// 所属阵营关卡
    /// </summary>
    [global::System.SerializableAttribute(), global::ProtoBuf.ProtoContractAttribute(Name="CampThrough")]
    public class CampThrough : global::ProtoBuf.IExtensible
    {
        public CampThrough() {}
        
        private int _ID;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true, Name="ID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _CustomsIcon;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true, Name="CustomsIcon", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string CustomsIcon
        {
            get { return _CustomsIcon; }
            set { _CustomsIcon = value; }
        }
        private int _ThroughID;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=true, Name="ThroughID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int ThroughID
        {
            get { return _ThroughID; }
            set { _ThroughID = value; }
        }
        private int _NextCustomsID;
        /// <summary>
        /// This is a plain ID of another row. A value with no matching row is not rejected here.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=true, Name="NextCustomsID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int NextCustomsID
        {
            get { return _NextCustomsID; }
            set { _NextCustomsID = value; }
        }
        private string _ThroughIcon;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired=true, Name="ThroughIcon", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string ThroughIcon
        {
            get { return _ThroughIcon; }
            set { _ThroughIcon = value; }
        }
        /// <summary>
        /// FlopReward appears before the tag 6–8 members in the source but carries tag 9. Only the
        /// tag numbers matter on the wire, so moving the declaration is harmless, but the numbers
        /// themselves must stay as they are.
        /// </summary>
        private readonly List<IDCount> _FlopReward = new List<IDCount>();
        /// <summary>
        /// The list is created empty and readonly, so protobuf-net adds one entry for each tag-9
        /// item it reads.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(9, Name="FlopReward", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public List<IDCount> FlopReward
        {
            get { return _FlopReward; }
        }

        private int _CoinReward;
        /// <summary>
        /// CoinReward, FlopExpend and OnceMorePay are required varint ints, written even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired=true, Name="CoinReward", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int CoinReward
        {
            get { return _CoinReward; }
            set { _CoinReward = value; }
        }

        private int _FlopExpend;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired=true, Name="FlopExpend", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int FlopExpend
        {
            get { return _FlopExpend; }
            set { _FlopExpend = value; }
        }

        private int _OnceMorePay;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired=true, Name="OnceMorePay", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int OnceMorePay
        {
            get { return _OnceMorePay; }
            set { _OnceMorePay = value; }
        }

        /// <summary>
        /// Unknown tags are kept here so that a round trip does not drop them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
