/*
 * Protobuf-net contract pairing two required integers, ChallengeTime as field 1 and Cost as field
 * 2. Each is written as a varint even when it is zero.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BossChallengeCost")]
  public partial class BossChallengeCost : global::ProtoBuf.IExtensible {
    private int _ChallengeTime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ChallengeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ChallengeTime {
      get { return _ChallengeTime; }
      set { _ChallengeTime = value; }
    }
    private int _Cost;
    /// <summary>
    /// Field 2 with varint wire type has tag 0x10, so a Cost of 300 is written as 0x10 0xAC 0x02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Cost {
      get { return _Cost; }
      set { _Cost = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
