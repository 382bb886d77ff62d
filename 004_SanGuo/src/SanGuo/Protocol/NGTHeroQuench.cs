/*
 * Wraps a list of HeroQuenchesData as a OneBuf contract. It is the top of a three-level tree whose
 * leaves are the state bytes in EquipQuenchesData.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{
  [OneBuf.ProtoContract(Name="NGTHeroQuench")]
  [Serializable]
  public class NGTHeroQuench : OneBuf.IExtensible {
    private OneBuf.IExtension extensionObject;
    /// <summary>
    /// Readonly and created with the object, so heroQuenchsData never returns null. An empty list
    /// means no hero entries.
    /// </summary>
    private readonly List<global::SanGuo.Protocol.HeroQuenchesData> _heroQuenchsData = new List<global::SanGuo.Protocol.HeroQuenchesData>();
    public NGTHeroQuench() {}

    [global::OneBuf.ProtoMember(1, Name="heroQuenchsData", DataFormat = global::OneBuf.DataFormat.Default)]
    public List<global::SanGuo.Protocol.HeroQuenchesData> heroQuenchsData {
      get {
        return _heroQuenchsData;
      }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
