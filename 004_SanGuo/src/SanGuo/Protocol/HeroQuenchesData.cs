/*
 * Groups EquipQuenchesData entries under one hero value, forming the middle level of the
 * NGTHeroQuench tree: NGTHeroQuench lists heroes, each hero lists equipment, and each equipment
 * lists state bytes.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{
  [OneBuf.ProtoContract(Name="HeroQuenchesData")]
  [Serializable]
  public class HeroQuenchesData : OneBuf.IExtensible {
    private OneBuf.IExtension extensionObject;
    /// <summary>
    /// A uint here, while the equipment request and reply messages carry hero as a ulong, so a
    /// value passed between them must fit in 32 bits.
    /// </summary>
    private uint _hero = default(uint);
    private readonly List<global::SanGuo.Protocol.EquipQuenchesData> _quencheDatas = new List<global::SanGuo.Protocol.EquipQuenchesData>();
    public HeroQuenchesData() {}

    [global::OneBuf.ProtoMember(1, IsRequired = false, Name="hero", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hero {
      get {
        return _hero;
      }
      set {
        _hero = value;
      }
    }

    [global::OneBuf.ProtoMember(2, Name="quencheDatas", DataFormat = global::OneBuf.DataFormat.Default)]
    public List<global::SanGuo.Protocol.EquipQuenchesData> quencheDatas {
      get {
        return _quencheDatas;
      }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
