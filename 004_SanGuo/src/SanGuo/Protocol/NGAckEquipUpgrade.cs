/*
 * Carries hero, part, a tid value and a list of Quenches entries as a OneBuf contract.
 * NGReqEquipUpgrade shares only the first two fields, hero and part, under the same numbers 1 and
 * 2.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{
  [OneBuf.ProtoContract(Name="NGAckEquipUpgrade")]
  [Serializable]
  public class NGAckEquipUpgrade : OneBuf.IExtensible {
    private OneBuf.IExtension extensionObject;
    private ulong _hero = default(ulong);
    private uint _part = default(uint);
    /// <summary>
    /// Field number 3. It has no counterpart in the request, so it is known only from this reply,
    /// and it reads 0 until set.
    /// </summary>
    private uint _tid = default(uint);
    /// <summary>
    /// Readonly and created with the object, so the quenches property has no setter and never
    /// returns null. Entries are added to this same list and keep the order in which they were
    /// added.
    /// </summary>
    private readonly List<global::SanGuo.Protocol.Quenches> _quenches = new List<global::SanGuo.Protocol.Quenches>();
    public NGAckEquipUpgrade() {}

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

    [global::OneBuf.ProtoMember(3, IsRequired = false, Name="tid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tid {
      get {
        return _tid;
      }
      set {
        _tid = value;
      }
    }

    [global::OneBuf.ProtoMember(4, Name="quenches", DataFormat = global::OneBuf.DataFormat.Default)]
    public List<global::SanGuo.Protocol.Quenches> quenches {
      get {
        return _quenches;
      }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
