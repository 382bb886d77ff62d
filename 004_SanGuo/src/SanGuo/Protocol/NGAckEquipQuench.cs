/*
 * Carries hero, part and times together with two lists, Quenches entries and uint keys, as a
 * OneBuf contract. It repeats the first three fields of NGReqEquipQuench under the same numbers,
 * but the request's fourth field is a states byte list rather than Quenches.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{
  [OneBuf.ProtoContract(Name="NGAckEquipQuench")]
  [Serializable]
  public class NGAckEquipQuench : OneBuf.IExtensible {
    private OneBuf.IExtension extensionObject;
    private ulong _hero = default(ulong);
    private uint _part = default(uint);
    /// <summary>
    /// A ushort, as in NGReqEquipQuench, so times ranges from 0 to 65535; NGAckEquipUpLevel uses a
    /// uint for its times.
    /// </summary>
    private ushort _times = default(ushort);
    /// <summary>
    /// Both lists are readonly and created with the object, so the get-only properties never return
    /// null and callers add to them in place. An empty list means no entries.
    /// </summary>
    private readonly List<global::SanGuo.Protocol.Quenches> _quenches = new List<global::SanGuo.Protocol.Quenches>();
    private readonly List<uint> _keys = new List<uint>();
    public NGAckEquipQuench() {}

    [global::OneBuf.ProtoMember(1, IsRequired = false, Name="hero", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong hero {
      get {
        return _hero;
      }
      set {
        _hero = value;
      }
    }

    [global::OneBuf.ProtoMember(2, IsRequired = false, Name="part", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint part {
      get {
        return _part;
      }
      set {
        _part = value;
      }
    }

    [global::OneBuf.ProtoMember(3, IsRequired = false, Name="times", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort times {
      get {
        return _times;
      }
      set {
        _times = value;
      }
    }

    [global::OneBuf.ProtoMember(4, Name="quenches", DataFormat = global::OneBuf.DataFormat.Default)]
    public List<global::SanGuo.Protocol.Quenches> quenches {
      get {
        return _quenches;
      }
    }

    [global::OneBuf.ProtoMember(5, Name="keys", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public List<uint> keys {
      get {
        return _keys;
      }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
