/*
 * Carries three uint values, heroID, talentLv and talentExp, under field numbers 1 to 3 as a
 * OneBuf contract.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
  [OneBuf.ProtoContract(Name="NGAckTalentLevelUp")]
  [Serializable]
  public class NGAckTalentLevelUp : OneBuf.IExtensible {
    private OneBuf.IExtension extensionObject;
    private uint _heroID = default(uint);
    private uint _talentLv = default(uint);
    /// <summary>
    /// Field number 3. Like the others it reads 0 until set, so a reply that never sets it leaves
    /// the property equal to its DefaultValue.
    /// </summary>
    private uint _talentExp = default(uint);
    public NGAckTalentLevelUp() {}

    [global::OneBuf.ProtoMember(1, IsRequired = false, Name="heroID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint heroID {
      get {
        return _heroID;
      }
      set {
        _heroID = value;
      }
    }

    [global::OneBuf.ProtoMember(2, IsRequired = false, Name="talentLv", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint talentLv {
      get {
        return _talentLv;
      }
      set {
        _talentLv = value;
      }
    }

    [global::OneBuf.ProtoMember(3, IsRequired = false, Name="talentExp", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint talentExp {
      get {
        return _talentExp;
      }
      set {
        _talentExp = value;
      }
    }

    /// <summary>
    /// Explicit IExtensible member, so callers reach it only through the interface. The ref
    /// argument lets the helper create and store the extension object on demand when
    /// createIfMissing asks for it.
    /// </summary>
    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
