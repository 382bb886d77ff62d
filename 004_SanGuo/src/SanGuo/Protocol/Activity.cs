/*
 * Declares message classes for activities, fight stars, activity and league PvE battles, rank
 * lists, PvE records and a two-flag state reply, each a plain holder of public properties marked
 * with OneBuf contract attributes. Most come as NGReq/NGAck pairs that share identifier fields
 * such as unActID, unFightID or unPveID, and several carry opaque byte buffers or lists of the
 * smaller item types tActivity, tFightStar, TRankItem and NGTPVERecordEx. No class holds logic:
 * each property reads and writes its own backing field, list properties expose a list created with
 * the instance, and every class keeps a private extension slot behind an explicit IExtensible
 * implementation. The only ties between the classes are the list element types and the field names
 * they share.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol{
/// <summary>
/// One activity entry, used as the element type of NGAckGetActivityList.ActArray. The ProtoContract
/// Name and each ProtoMember number and Name make up the declared contract. Renumbering or renaming
/// a member makes this class disagree with any peer built from the old declaration, even though the
/// C# still compiles.
/// </summary>
[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"tActivity")]
  public class tActivity : global::OneBuf.IExtensible
  {
    /// <summary>
    /// Empty on purpose: every field starts from its initializer, so a new instance holds 0 in all
    /// five numbers and a null extension slot.
    /// </summary>
    public tActivity() {}
    
    /// <summary>
    /// Member 1 with TwosComplement format, as for every uint in this file. The DefaultValue
    /// attribute states 0, which matches the initializer. Keep the two equal if either changes, or
    /// the declared default will differ from what a fresh instance actually holds.
    /// </summary>
    private uint _unActID = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unActID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unActID
    {
      get { return _unActID; }
      set { _unActID = value; }
    }
    /// <summary>
    /// Held only as a raw number; no named values for it are defined in this file, so any meaning
    /// of 0 versus other values lives with whoever reads it.
    /// </summary>
    private uint _unState = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"unState", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unState
    {
      get { return _unState; }
      set { _unState = value; }
    }
    /// <summary>
    /// A plain counter; this class does no clock or time arithmetic of its own, so converting it to
    /// a moment is left to the caller.
    /// </summary>
    private uint _unTimeOutSec = default(uint);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"unTimeOutSec", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unTimeOutSec
    {
      get { return _unTimeOutSec; }
      set { _unTimeOutSec = value; }
    }
    /// <summary>
    /// Unsigned, so it cannot go below 0; code that decrements it elsewhere must check for 0 first,
    /// or the uint wraps to 4294967295 in an unchecked context.
    /// </summary>
    private uint _unRemainFightNum = default(uint);
    [global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"unRemainFightNum", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unRemainFightNum
    {
      get { return _unRemainFightNum; }
      set { _unRemainFightNum = value; }
    }
    /// <summary>
    /// Member 5, the last in tActivity; a new member added to this class needs a number not already
    /// used here.
    /// </summary>
    private uint _unWeedDay = default(uint);
    [global::OneBuf.ProtoMember(5, IsRequired = false, Name=@"unWeedDay", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unWeedDay
    {
      get { return _unWeedDay; }
      set { _unWeedDay = value; }
    }
    /// <summary>
    /// Per-instance extension slot; it starts null. The method below passes it by ref, so
    /// Extensible.GetExtensionObject can store an object into this field; the createIfMissing flag
    /// is passed through unchanged.
    /// </summary>
    private global::OneBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through an IExtensible reference,
    /// not as a public method on tActivity.
    /// </summary>
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One fight entry, the element type of NGAckGetActiveFightStartList.fightStar, pairing a fight
  /// id with a single byte.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"tFightStar")]
  public class tFightStar : global::OneBuf.IExtensible
  {
    public tFightStar() {}
    
    /// <summary>
    /// The same field name as in the battle request and ack classes below, each of which also
    /// declares it as member 2 after unActID.
    /// </summary>
    private uint _unFightID = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unFightID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unFightID
    {
      get { return _unFightID; }
      set { _unFightID = value; }
    }
    /// <summary>
    /// A byte, so it holds 0 to 255. Its format is Default, not TwosComplement; in this file every
    /// byte member is declared that way, while uint and ushort members use TwosComplement.
    /// </summary>
    private byte _nStart = default(byte);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"nStart", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte nStart
    {
      get { return _nStart; }
      set { _nStart = value; }
    }
    /// <summary>
    /// Same per-instance extension slot and explicit accessor as in tActivity.
    /// </summary>
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request carrying only an activity id; its reply type is NGAckGetActiveFightStartList, which
  /// repeats unActID as member 1.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqGetActiveFightStarList")]
  public class NGReqGetActiveFightStarList : global::OneBuf.IExtensible
  {
    public NGReqGetActiveFightStarList() {}
    
    /// <summary>
    /// The only member; an instance never assigned sends the default 0.
    /// </summary>
    private uint _unActID = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unActID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unActID
    {
      get { return _unActID; }
      set { _unActID = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply holding the activity id and a list of tFightStar entries.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckGetActiveFightStartList")]
  public class NGAckGetActiveFightStartList : global::OneBuf.IExtensible
  {
    public NGAckGetActiveFightStartList() {}
    
    private uint _unActID = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unActID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unActID
    {
      get { return _unActID; }
      set { _unActID = value; }
    }
    /// <summary>
    /// Readonly and exposed without a setter, so the list can't be replaced or set to null. It is
    /// created with the instance and starts empty. Callers fill it with Add or AddRange and clear
    /// it with Clear. Any code that kept a reference to it sees every later change.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SanGuo.Protocol.tFightStar> _fightStar = new global::System.Collections.Generic.List<SanGuo.Protocol.tFightStar>();
    /// <summary>
    /// Unlike the scalar members, this one carries no IsRequired or DefaultValue attribute; an
    /// empty list is its default state.
    /// </summary>
    [global::OneBuf.ProtoMember(2, Name=@"fightStar", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SanGuo.Protocol.tFightStar> fightStar
    {
      get { return _fightStar; }
    }
  
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request for a list of activities, filtered by a single byte type value.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqGetActivityList")]
  public class NGReqGetActivityList : global::OneBuf.IExtensible
  {
    public NGReqGetActivityList() {}
    
    /// <summary>
    /// Byte range 0 to 255; the values are not named in this file.
    /// </summary>
    private byte _nActType = default(byte);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"nActType", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte nActType
    {
      get { return _nActType; }
      set { _nActType = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply carrying the same nActType as member 1 and the matching activities as member 2.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckGetActivityList")]
  public class NGAckGetActivityList : global::OneBuf.IExtensible
  {
    public NGAckGetActivityList() {}
    
    private byte _nActType = default(byte);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"nActType", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte nActType
    {
      get { return _nActType; }
      set { _nActType = value; }
    }
    /// <summary>
    /// Getter-only list of tActivity, created empty with the instance; add entries rather than
    /// assigning a new list, which the missing setter does not allow.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SanGuo.Protocol.tActivity> _ActArray = new global::System.Collections.Generic.List<SanGuo.Protocol.tActivity>();
    [global::OneBuf.ProtoMember(2, Name=@"ActArray", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SanGuo.Protocol.tActivity> ActArray
    {
      get { return _ActArray; }
    }
  
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request to start an activity battle, naming the activity, the fight and a formation list of
  /// uint values.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqAcitivityBattleGround")]
  public class NGReqAcitivityBattleGround : global::OneBuf.IExtensible
  {
    public NGReqAcitivityBattleGround() {}
    
    private uint _unActID = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unActID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unActID
    {
      get { return _unActID; }
      set { _unActID = value; }
    }
    /// <summary>
    /// Member 2 here, the same number unFightID has in NGAckAcitivityBattleGround and both submit
    /// classes.
    /// </summary>
    private uint _unFightID = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"unFightID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unFightID
    {
      get { return _unFightID; }
      set { _unFightID = value; }
    }
    /// <summary>
    /// A list of uints in TwosComplement format, the same format the scalar uints use. The List
    /// keeps insertion order, so [5, 9, 2] is held in that order. Nothing here limits its length or
    /// checks for duplicates.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _form = new global::System.Collections.Generic.List<uint>();
    [global::OneBuf.ProtoMember(3, Name=@"form", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> form
    {
      get { return _form; }
    }
  
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply to the battle request: the same two ids as members 1 and 2, plus an opaque battle buffer
  /// as member 3.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckAcitivityBattleGround")]
  public class NGAckAcitivityBattleGround : global::OneBuf.IExtensible
  {
    public NGAckAcitivityBattleGround() {}
    
    private uint _unActID = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unActID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unActID
    {
      get { return _unActID; }
      set { _unActID = value; }
    }
    private uint _unFightID = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"unFightID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unFightID
    {
      get { return _unFightID; }
      set { _unFightID = value; }
    }
    /// <summary>
    /// Defaults to null, and DefaultValue(null) agrees. In memory a null array and a zero-length
    /// array are different values, so readers should test for null before using Length. The bytes
    /// are held as given; this class never parses or copies them.
    /// </summary>
    private byte[] _cBattleBuf = default(byte[]);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"cBattleBuf", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] cBattleBuf
    {
      get { return _cBattleBuf; }
      set { _cBattleBuf = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request that submits a battle result: activity id, fight id, a length and the result buffer.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqAcitivityBattleSubmit")]
  public class NGReqAcitivityBattleSubmit : global::OneBuf.IExtensible
  {
    public NGReqAcitivityBattleSubmit() {}
    
    private uint _unActID = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unActID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unActID
    {
      get { return _unActID; }
      set { _unActID = value; }
    }
    private uint _unFightID = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"unFightID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unFightID
    {
      get { return _unFightID; }
      set { _unFightID = value; }
    }
    /// <summary>
    /// A ushort, so it holds 0 to 65535. Nothing in this class keeps it equal to cBattleBuf.Length;
    /// code that sets the buffer must set this too. A 70000-byte buffer cannot be described: an
    /// unchecked cast of 70000 to ushort gives 4464.
    /// </summary>
    private ushort _nBattleBufLen = default(ushort);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"nBattleBufLen", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort nBattleBufLen
    {
      get { return _nBattleBufLen; }
      set { _nBattleBufLen = value; }
    }
    /// <summary>
    /// Member 4 here, while cBattleBuf is member 3 in NGAckAcitivityBattleGround; the same name
    /// does not imply the same number across classes.
    /// </summary>
    private byte[] _cBattleBuf = default(byte[]);
    [global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"cBattleBuf", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] cBattleBuf
    {
      get { return _cBattleBuf; }
      set { _cBattleBuf = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Submit reply with only the two ids. It has no result or status field, so the outcome is not
  /// part of this message.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckAcitivityBattleSubmit")]
  public class NGAckAcitivityBattleSubmit : global::OneBuf.IExtensible
  {
    public NGAckAcitivityBattleSubmit() {}
    
    private uint _unActID = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unActID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unActID
    {
      get { return _unActID; }
      set { _unActID = value; }
    }
    private uint _unFightID = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"unFightID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unFightID
    {
      get { return _unFightID; }
      set { _unFightID = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// League PvE battle request, keyed by a single unPveID instead of the activity and fight pair
  /// used above.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqOnLeaguePveBattleGround")]
  public class NGReqOnLeaguePveBattleGround : global::OneBuf.IExtensible
  {
    public NGReqOnLeaguePveBattleGround() {}
    
    /// <summary>
    /// The only member; the matching ack and both submit classes also declare unPveID as member 1.
    /// </summary>
    private uint _unPveID = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unPveID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unPveID
    {
      get { return _unPveID; }
      set { _unPveID = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply carrying the PvE id and a battle buffer. Here the buffer is member 2, not member 3 as in
  /// NGAckAcitivityBattleGround.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckOnLeaguePveBattleGround")]
  public class NGAckOnLeaguePveBattleGround : global::OneBuf.IExtensible
  {
    public NGAckOnLeaguePveBattleGround() {}
    
    private uint _unPveID = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unPveID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unPveID
    {
      get { return _unPveID; }
      set { _unPveID = value; }
    }
    /// <summary>
    /// Null until set; check for null before reading Length or indexing.
    /// </summary>
    private byte[] _cBattleBuf = default(byte[]);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"cBattleBuf", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] cBattleBuf
    {
      get { return _cBattleBuf; }
      set { _cBattleBuf = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// League PvE submit request: id, buffer length and buffer, numbered 1 to 3.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqOnLeaguePveBattleSubmit")]
  public class NGReqOnLeaguePveBattleSubmit : global::OneBuf.IExtensible
  {
    public NGReqOnLeaguePveBattleSubmit() {}
    
    private uint _unPveID = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unPveID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unPveID
    {
      get { return _unPveID; }
      set { _unPveID = value; }
    }
    /// <summary>
    /// The same ushort limit as nBattleBufLen applies: 0 to 65535. Nothing here ties it to
    /// cBattleBuf.Length, so the two are set separately.
    /// </summary>
    private ushort _bufLen = default(ushort);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"bufLen", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort bufLen
    {
      get { return _bufLen; }
      set { _bufLen = value; }
    }
    /// <summary>
    /// Opaque bytes; this class neither checks them against bufLen nor copies them.
    /// </summary>
    private byte[] _cBattleBuf = default(byte[]);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"cBattleBuf", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] cBattleBuf
    {
      get { return _cBattleBuf; }
      set { _cBattleBuf = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Submit reply with only the PvE id, so success or failure is not carried in this message.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckOnLeaguePveBattleSubmit")]
  public class NGAckOnLeaguePveBattleSubmit : global::OneBuf.IExtensible
  {
    public NGAckOnLeaguePveBattleSubmit() {}
    
    private uint _unPveID = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unPveID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unPveID
    {
      get { return _unPveID; }
      set { _unPveID = value; }
    }
    /// <summary>
    /// Same per-instance extension slot and explicit accessor as in the other classes.
    /// </summary>
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One row of a rank list, the element type of NGAckRankList.listdata.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"TRankItem")]
  public class TRankItem : global::OneBuf.IExtensible
  {
    public TRankItem() {}
    
    /// <summary>
    /// A ushort, so positions run 0 to 65535, while uid and score below are uint. A rank above
    /// 65535 cannot be stored; an unchecked cast of 65536 gives 0.
    /// </summary>
    private ushort _rank = default(ushort);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    /// <summary>
    /// Member 2; a plain uint identifier with no lookup done here.
    /// </summary>
    private uint _uid = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// Unsigned, so a score cannot be negative in this type.
    /// </summary>
    private uint _score = default(uint);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Rank list request: a byte list type and a from/to range.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqRankList")]
  public class NGReqRankList : global::OneBuf.IExtensible
  {
    public NGReqRankList() {}
    
    private byte _type = default(byte);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Both ends are plain uints. Nothing here checks that from is not greater than to or caps the
    /// span, so from 1 and to 50 are just two stored numbers, and so are from 50 and to 1.
    /// </summary>
    private uint _from = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"from", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint from
    {
      get { return _from; }
      set { _from = value; }
    }
    /// <summary>
    /// Member 3; it keeps only the value it is given, the same as from.
    /// </summary>
    private uint _to = default(uint);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"to", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint to
    {
      get { return _to; }
      set { _to = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply with the list type, a total, the caller's own score and the rows.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckRankList")]
  public class NGAckRankList : global::OneBuf.IExtensible
  {
    public NGAckRankList() {}
    
    private byte _type = default(byte);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Independent of listdata.Count. A reply can hold total 500 with 20 rows, so paging code
    /// should use total for the full size and Count for the rows actually present.
    /// </summary>
    private uint _total = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"total", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint total
    {
      get { return _total; }
      set { _total = value; }
    }
    /// <summary>
    /// A separate uint, not derived from any TRankItem in listdata.
    /// </summary>
    private uint _selfscore = default(uint);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"selfscore", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint selfscore
    {
      get { return _selfscore; }
      set { _selfscore = value; }
    }
    /// <summary>
    /// Getter-only and created empty with the instance; it is filled by adding TRankItem entries.
    /// The List keeps the order in which the rows were added; nothing here sorts them by rank.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SanGuo.Protocol.TRankItem> _listdata = new global::System.Collections.Generic.List<SanGuo.Protocol.TRankItem>();
    [global::OneBuf.ProtoMember(4, Name=@"listdata", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SanGuo.Protocol.TRankItem> listdata
    {
      get { return _listdata; }
    }
  
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// PvE record with line, chapter and scene ids numbered 1 to 3.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTPVENewRecord")]
  public class NGTPVENewRecord : global::OneBuf.IExtensible
  {
    public NGTPVENewRecord() {}
    
    /// <summary>
    /// Member 1 here, but member 2 in NGTPVERecordEx.
    /// </summary>
    private uint _lineID = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"lineID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint lineID
    {
      get { return _lineID; }
      set { _lineID = value; }
    }
    private uint _chapterID = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"chapterID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint chapterID
    {
      get { return _chapterID; }
      set { _chapterID = value; }
    }
    private uint _sceneID = default(uint);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"sceneID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sceneID
    {
      get { return _sceneID; }
      set { _sceneID = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Extends the NGTPVENewRecord fields with a difficulty at member 1, which moves lineID,
  /// chapterID and sceneID to members 2, 3 and 4. Data declared for one of the two classes
  /// therefore does not line up with the other. For example, sceneID is member 3 in
  /// NGTPVENewRecord, and member 3 here is chapterID.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTPVERecordEx")]
  public class NGTPVERecordEx : global::OneBuf.IExtensible
  {
    public NGTPVERecordEx() {}
    
    /// <summary>
    /// Member 1, placed ahead of the three ids that NGTPVENewRecord also has.
    /// </summary>
    private uint _difficulty = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"difficulty", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint difficulty
    {
      get { return _difficulty; }
      set { _difficulty = value; }
    }
    private uint _lineID = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"lineID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint lineID
    {
      get { return _lineID; }
      set { _lineID = value; }
    }
    private uint _chapterID = default(uint);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"chapterID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint chapterID
    {
      get { return _chapterID; }
      set { _chapterID = value; }
    }
    private uint _sceneID = default(uint);
    [global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"sceneID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sceneID
    {
      get { return _sceneID; }
      set { _sceneID = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wrapper whose only member is a list of NGTPVERecordEx, so several records can travel as one
  /// message.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTPVERecordArray")]
  public class NGTPVERecordArray : global::OneBuf.IExtensible
  {
    public NGTPVERecordArray() {}
    
    /// <summary>
    /// Getter-only list created empty; add NGTPVERecordEx items, not NGTPVENewRecord, since the
    /// element type and member numbers differ.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SanGuo.Protocol.NGTPVERecordEx> _records = new global::System.Collections.Generic.List<SanGuo.Protocol.NGTPVERecordEx>();
    [global::OneBuf.ProtoMember(1, Name=@"records", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SanGuo.Protocol.NGTPVERecordEx> records
    {
      get { return _records; }
    }
  
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply with two byte flags, one for AM and one for PM; no request class for it appears in this
  /// file.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckGetBunState")]
  public class NGAckGetBunState : global::OneBuf.IExtensible
  {
    public NGAckGetBunState() {}
    
    /// <summary>
    /// A byte, 0 to 255. The meaning of each value is not defined in this class.
    /// </summary>
    private byte _bunStateAM = default(byte);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"bunStateAM", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte bunStateAM
    {
      get { return _bunStateAM; }
      set { _bunStateAM = value; }
    }
    /// <summary>
    /// Member 2, stored separately from bunStateAM; the class does not relate the two.
    /// </summary>
    private byte _bunStatePM = default(byte);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"bunStatePM", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte bunStatePM
    {
      get { return _bunStatePM; }
      set { _bunStatePM = value; }
    }
    /// <summary>
    /// Same per-instance extension slot and explicit accessor as in the other classes.
    /// </summary>
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
