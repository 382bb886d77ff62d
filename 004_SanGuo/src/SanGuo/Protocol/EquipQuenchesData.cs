/*
 * Holds one equipment value and a list of state bytes as a OneBuf contract. It is the element type
 * that HeroQuenchesData collects, and NGTHeroQuench in turn collects HeroQuenchesData.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{
  [OneBuf.ProtoContract(Name="EquipQuenchesData")]
  [Serializable]
  public class EquipQuenchesData : OneBuf.IExtensible {
    private OneBuf.IExtension extensionObject;
    private uint _equipment = default(uint);
    /// <summary>
    /// Created once with the object and readonly, so the states property never returns null and is
    /// filled by adding to this same list. Each entry is limited to 0 through 255.
    /// </summary>
    private readonly List<byte> _states = new List<byte>();
    public EquipQuenchesData() {}

    [global::OneBuf.ProtoMember(1, IsRequired = false, Name="equipment", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint equipment {
      get {
        return _equipment;
      }
      set {
        _equipment = value;
      }
    }

    [global::OneBuf.ProtoMember(2, Name="states", DataFormat = global::OneBuf.DataFormat.Default)]
    public List<byte> states {
      get {
        return _states;
      }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
