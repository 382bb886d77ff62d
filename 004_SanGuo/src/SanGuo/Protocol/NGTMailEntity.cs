/*
 * Describes one mail as a OneBuf contract: an id, type, tag, time, an opaque info byte array, a
 * list of NGTMailAttach entries and a status, numbered 1 to 7 in declaration order. Scalars start
 * at 0, info starts as null, and attachs starts as an empty list, so a new entity has no
 * attachments until entries are added to that list.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{
  [OneBuf.ProtoContract(Name="NGTMailEntity")]
  [Serializable]
  public class NGTMailEntity : OneBuf.IExtensible {
    private OneBuf.IExtension extensionObject;
    private ulong _id = default(ulong);
    private uint _type = default(uint);
    private uint _tag = default(uint);
    /// <summary>
    /// A ulong that reads 0 until assigned; nothing here gives it a unit.
    /// </summary>
    private ulong _time = default(ulong);
    /// <summary>
    /// Null until set, and its DefaultValue is null as well. The setter stores the array reference
    /// it is given without copying it, so later changes to that array are seen through info.
    /// </summary>
    private byte[] _info = null;
    /// <summary>
    /// Readonly, so attachs has no setter; attachments are added to or removed from this same list.
    /// </summary>
    private readonly List<global::SanGuo.Protocol.NGTMailAttach> _attachs = new List<global::SanGuo.Protocol.NGTMailAttach>();
    /// <summary>
    /// Field number 7, declared after attachs. It reads 0 until set.
    /// </summary>
    private uint _status = default(uint);
    public NGTMailEntity() {}

    [global::OneBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong id {
      get {
        return _id;
      }
      set {
        _id = value;
      }
    }

    [global::OneBuf.ProtoMember(2, IsRequired = false, Name="type", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type {
      get {
        return _type;
      }
      set {
        _type = value;
      }
    }

    [global::OneBuf.ProtoMember(3, IsRequired = false, Name="tag", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tag {
      get {
        return _tag;
      }
      set {
        _tag = value;
      }
    }

    [global::OneBuf.ProtoMember(4, IsRequired = false, Name="time", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong time {
      get {
        return _time;
      }
      set {
        _time = value;
      }
    }

    [global::OneBuf.ProtoMember(5, IsRequired = false, Name="info", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] info {
      get {
        return _info;
      }
      set {
        _info = value;
      }
    }

    [global::OneBuf.ProtoMember(6, Name="attachs", DataFormat = global::OneBuf.DataFormat.Default)]
    public List<global::SanGuo.Protocol.NGTMailAttach> attachs {
      get {
        return _attachs;
      }
    }

    [global::OneBuf.ProtoMember(7, IsRequired = false, Name="status", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint status {
      get {
        return _status;
      }
      set {
        _status = value;
      }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
