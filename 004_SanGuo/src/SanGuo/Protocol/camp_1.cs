/*
 * Declares the OneBuf data contracts for camp mine zones and camp fights. Each class is a plain
 * holder with no logic beyond getters and setters, and ProtoContract and ProtoMember attributes
 * tie its properties to numbered members. Smaller types travel inside the lists or fields of outer
 * ones: zone states, role pairs, battle and hero info, and fight records. Each class has a private
 * extension slot that is reached only through its explicit IExtensible method. New instances start
 * with scalars at 0, strings at an empty string, byte arrays and nested objects at null, and lists
 * as fresh empty lists.
 */
using System;

namespace SanGuo.Protocol
{
  /// <summary>
  /// Holds one zone number and a current count, and instances are the elements of
  /// NGAckCampMineZoneState.states. The contract name is passed as a string literal, so renaming
  /// the class leaves the contract name unchanged.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGTCampMineZoneState")]
  public class NGTCampMineZoneState : global::OneBuf.IExtensible
  {
    /// <summary>
    /// Starts null. Because it is private, only GetExtensionObject below touches it, and it
    /// receives the field by ref.
    /// </summary>
    private OneBuf.IExtension extensionObject;
    /// <summary>
    /// Does nothing, so a new instance holds only the field initializer values: zoneId 0 and
    /// currCount 0.
    /// </summary>
    public NGTCampMineZoneState() {}
    
    /// <summary>
    /// default(uint) is 0, the same value the DefaultValue attribute states. Change both together,
    /// or the declared default and the real starting value will differ.
    /// </summary>
    private uint _zoneId = default(uint);
    /// <summary>
    /// Optional member number 1, written with TwosComplement format. A uint holds 0 to 4294967295.
    /// </summary>
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"zoneId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint zoneId
    {
      get { return _zoneId; }
      set { _zoneId = value; }
    }
    /// <summary>
    /// Also starts at 0, so a state whose count was never set reads the same as a real count of
    /// zero.
    /// </summary>
    private uint _currCount = default(uint);
    /// <summary>
    /// Member number 2. Each member in a class needs its own number, so a new property here would
    /// take 3 or higher.
    /// </summary>
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"currCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint currCount
    {
      get { return _currCount; }
      set { _currCount = value; }
    }

    /// <summary>
    /// Explicit interface implementation, so it can be called only through an IExtensible
    /// reference. Passing the field by ref lets the helper assign extensionObject itself, so any
    /// extension object it creates stays attached to this instance for later calls.
    /// </summary>
    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Reply wrapping any number of zone states in a single list.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGAckCampMineZoneState")]
  public class NGAckCampMineZoneState : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    public NGAckCampMineZoneState() {}
    
    /// <summary>
    /// Readonly and created with the object, so states is not null after construction. Callers fill
    /// it with Add instead of assigning a new list, and an empty list means no states.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NGTCampMineZoneState> _states = new global::System.Collections.Generic.List<NGTCampMineZoneState>();
    /// <summary>
    /// Unlike the scalar members, the list members carry no IsRequired or DefaultValue setting.
    /// Their starting value is simply the empty list.
    /// </summary>
    [global::OneBuf.ProtoMember(1, Name=@"states", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NGTCampMineZoneState> states
    {
      // Get-only: the list instance cannot be swapped out, only its contents changed.
      get { return _states; }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Request with one zone number. NGAckCampMineJoin uses the same type and member number 1 for
  /// zoneId, so the value copies across unchanged.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGReqCampMineJoin")]
  public class NGReqCampMineJoin : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    public NGReqCampMineJoin() {}
    
    /// <summary>
    /// A zoneId of 0 is both the unset default and a possible real value, and nothing in this class
    /// tells them apart.
    /// </summary>
    private uint _zoneId = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"zoneId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint zoneId
    {
      get { return _zoneId; }
      set { _zoneId = value; }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Reply to NGReqCampMineJoin, carrying only the zone number at member 1.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGAckCampMineJoin")]
  public class NGAckCampMineJoin : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    public NGAckCampMineJoin() {}
    
    private uint _zoneId = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"zoneId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint zoneId
    {
      get { return _zoneId; }
      set { _zoneId = value; }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Pairs a mine number with a role number, and NGAckCampZoneInfo.mines holds a list of these.
  /// NGReqCampMineRob has the same two members with the same numbers 1 and 2, so a pair's values
  /// copy straight into a request.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGTMineRolePair")]
  public class NGTMineRolePair : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    public NGTMineRolePair() {}
    
    private uint _mineId = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"mineId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mineId
    {
      get { return _mineId; }
      set { _mineId = value; }
    }
    /// <summary>
    /// Member number 2. An unset roleId reads 0, just like mineId.
    /// </summary>
    private uint _roleId = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"roleId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint roleId
    {
      get { return _roleId; }
      set { _roleId = value; }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Request whose only content is a single byte flag.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGReqCampZoneInfo")]
  public class NGReqCampZoneInfo : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    public NGReqCampZoneInfo() {}
    
    /// <summary>
    /// A byte ranges from 0 to 255 and starts at 0. Byte members here use Default format, while
    /// wider integers use TwosComplement.
    /// </summary>
    private byte _refresh = default(byte);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"refresh", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte refresh
    {
      get { return _refresh; }
      set { _refresh = value; }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Reply with five members: a ushort count at 1, two lists at 2 and 3, and two ulong values at 4
  /// and 5.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGAckCampZoneInfo")]
  public class NGAckCampZoneInfo : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    public NGAckCampZoneInfo() {}
    
    /// <summary>
    /// A ushort limits robCount to 0 through 65535. C# has no implicit conversion from int to
    /// ushort except for in-range constants, so assigning an int variable needs a cast, and an
    /// unchecked cast of 70000 gives 4464.
    /// </summary>
    private ushort _robCount = default(ushort);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"robCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort robCount
    {
      get { return _robCount; }
      set { _robCount = value; }
    }
    /// <summary>
    /// Starts empty and is never null after construction. Entries are added with Add, and the same
    /// mine number may appear more than once because List allows duplicates.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NGTMineRolePair> _mines = new global::System.Collections.Generic.List<NGTMineRolePair>();
    [global::OneBuf.ProtoMember(2, Name=@"mines", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NGTMineRolePair> mines
    {
      get { return _mines; }
    }

    /// <summary>
    /// A second independent list whose elements are NGTCampResRoleInfo objects. Nothing here links
    /// its entries to those in mines by position or id.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NGTCampResRoleInfo> _roles = new global::System.Collections.Generic.List<NGTCampResRoleInfo>();
    [global::OneBuf.ProtoMember(3, Name=@"roles", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NGTCampResRoleInfo> roles
    {
      get { return _roles; }
    }
  
    /// <summary>
    /// A ulong holds 0 to 18446744073709551615, so no time value fits in a narrower member type.
    /// </summary>
    private ulong _duTime = default(ulong);
    [global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"duTime", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong duTime
    {
      get { return _duTime; }
      set { _duTime = value; }
    }
    /// <summary>
    /// Member number 5, the highest in this class, so a new member would start at 6.
    /// </summary>
    private ulong _totalTime = default(ulong);
    [global::OneBuf.ProtoMember(5, IsRequired = false, Name=@"totalTime", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong totalTime
    {
      get { return _totalTime; }
      set { _totalTime = value; }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Request naming a mine and a role, with members 1 and 2 matching NGTMineRolePair.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGReqCampMineRob")]
  public class NGReqCampMineRob : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    public NGReqCampMineRob() {}
    
    private uint _mineId = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"mineId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mineId
    {
      get { return _mineId; }
      set { _mineId = value; }
    }
    private uint _roleId = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"roleId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint roleId
    {
      get { return _roleId; }
      set { _roleId = value; }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Result of a rob request: a mine number, a win byte, a report byte array and a ulong duTime, at
  /// members 1 through 4.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGAckCampMineRob")]
  public class NGAckCampMineRob : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    public NGAckCampMineRob() {}
    
    private uint _mineId = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"mineId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mineId
    {
      get { return _mineId; }
      set { _mineId = value; }
    }
    /// <summary>
    /// A byte, so its value range is 0 to 255 and not a bool. It starts at 0.
    /// </summary>
    private byte _win = default(byte);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"win", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte win
    {
      get { return _win; }
      set { _win = value; }
    }
    /// <summary>
    /// Starts null rather than as an empty array, matching DefaultValue(null). Code that reads
    /// report.Length must check for null first.
    /// </summary>
    private byte[] _report = null;
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"report", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] report
    {
      get { return _report; }
      set { _report = value; }
    }
    /// <summary>
    /// Same name and type as NGAckCampZoneInfo.duTime, but here it is member number 4.
    /// </summary>
    private ulong _duTime = default(ulong);
    [global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"duTime", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong duTime
    {
      get { return _duTime; }
      set { _duTime = value; }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Carries a mine number and the role info of a user.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGNtyCampMineRobbed")]
  public class NGNtyCampMineRobbed : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    public NGNtyCampMineRobbed() {}
    
    private uint _mineId = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"mineId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mineId
    {
      get { return _mineId; }
      set { _mineId = value; }
    }
    /// <summary>
    /// Null until assigned, so a receiver must check for null before reading user's members.
    /// </summary>
    private NGTCampResRoleInfo _user = null;
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"user", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public NGTCampResRoleInfo user
    {
      get { return _user; }
      set { _user = value; }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Carries only a mine number at member 1.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGNtyCampMineEmpty")]
  public class NGNtyCampMineEmpty : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    public NGNtyCampMineEmpty() {}
    
    private uint _mineId = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"mineId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mineId
    {
      get { return _mineId; }
      set { _mineId = value; }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Carries only a zone number at member 1, with the same layout as NGReqCampMineJoin.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGNtyCampMineZone")]
  public class NGNtyCampMineZone : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    public NGNtyCampMineZone() {}
    
    private uint _zoneId = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"zoneId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint zoneId
    {
      get { return _zoneId; }
      set { _zoneId = value; }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Has no data members. An instance holds only its extension slot, so its type is its whole
  /// content.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGReqCampFightSelf")]
  public class NGReqCampFightSelf : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    public NGReqCampFightSelf() {}
    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Reply holding remainFightCount, score and winNum.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGAckCampFightSelf")]
  public class NGAckCampFightSelf : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    public NGAckCampFightSelf() {}
    
    /// <summary>
    /// A ushort, so remainFightCount runs from 0 to 65535.
    /// </summary>
    private ushort _remainFightCount = default(ushort);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"remainFightCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort remainFightCount
    {
      get { return _remainFightCount; }
      set { _remainFightCount = value; }
    }
    /// <summary>
    /// This class uses member numbers 1, 3 and 4, and no member here takes number 2.
    /// </summary>
    private uint _score = default(uint);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }
    private uint _winNum = default(uint);
    [global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"winNum", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint winNum
    {
      get { return _winNum; }
      set { _winNum = value; }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Request with a single refresh byte at member 1, the same layout as NGReqCampZoneInfo.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGReqCampFightSelect")]
  public class NGReqCampFightSelect : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    public NGReqCampFightSelect() {}
    
    private byte _refresh = default(byte);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"refresh", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte refresh
    {
      get { return _refresh; }
      set { _refresh = value; }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Reply with score, winNum and an opponent description. score and winNum are members 1 and 2
  /// here but 3 and 4 in NGAckCampFightSelf, so the two types do not share member numbering.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGAckCampFightSelect")]
  public class NGAckCampFightSelect : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    public NGAckCampFightSelect() {}
    
    private uint _score = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"score", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }
    private uint _winNum = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"winNum", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint winNum
    {
      get { return _winNum; }
      set { _winNum = value; }
    }
    /// <summary>
    /// Null until a UserBattleInfo is assigned, so a reply without a target leaves it null.
    /// </summary>
    private UserBattleInfo _target = null;
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"target", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public UserBattleInfo target
    {
      get { return _target; }
      set { _target = value; }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Describes a role for battle display: ids, name, camp, power, levels, a list of heroes and a
  /// list of uint values in form.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="UserBattleInfo")]
  public class UserBattleInfo : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    public UserBattleInfo() {}
    
    private uint _roleId = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint roleId
    {
      get { return _roleId; }
      set { _roleId = value; }
    }
    /// <summary>
    /// Starts as an empty string, matching DefaultValue(""). It becomes null only if a caller
    /// assigns null.
    /// </summary>
    private string _roleName = "";
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"roleName", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string roleName
    {
      get { return _roleName; }
      set { _roleName = value; }
    }
    /// <summary>
    /// A ushort, so campId runs from 0 to 65535.
    /// </summary>
    private ushort _campId = default(ushort);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"campId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort campId
    {
      get { return _campId; }
      set { _campId = value; }
    }
    /// <summary>
    /// A uint, so battlePower runs from 0 to 4294967295.
    /// </summary>
    private uint _battlePower = default(uint);
    [global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"battlePower", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint battlePower
    {
      get { return _battlePower; }
      set { _battlePower = value; }
    }
    /// <summary>
    /// Holds a hero id of the same type as HeroShowInfo.tid.
    /// </summary>
    private uint _mainHeroTid = default(uint);
    [global::OneBuf.ProtoMember(5, IsRequired = false, Name=@"mainHeroTid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mainHeroTid
    {
      get { return _mainHeroTid; }
      set { _mainHeroTid = value; }
    }
    /// <summary>
    /// level and vipLevel are both ushort, each running from 0 to 65535.
    /// </summary>
    private ushort _level = default(ushort);
    [global::OneBuf.ProtoMember(6, IsRequired = false, Name=@"level", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort level
    {
      get { return _level; }
      set { _level = value; }
    }
    private ushort _vipLevel = default(ushort);
    [global::OneBuf.ProtoMember(7, IsRequired = false, Name=@"vipLevel", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort vipLevel
    {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }
    /// <summary>
    /// Member 8, a list of HeroShowInfo objects that starts empty and cannot be replaced.
    /// </summary>
    private readonly global::System.Collections.Generic.List<HeroShowInfo> _heros = new global::System.Collections.Generic.List<HeroShowInfo>();
    [global::OneBuf.ProtoMember(8, Name=@"heros", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroShowInfo> heros
    {
      get { return _heros; }
    }

    /// <summary>
    /// The only list in this file whose elements are scalars. Its TwosComplement format applies to
    /// each uint element, and it starts empty like the other lists.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _form = new global::System.Collections.Generic.List<uint>();
    [global::OneBuf.ProtoMember(9, Name=@"form", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> form
    {
      get { return _form; }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Hero display data. Its members 1 to 3 match CampHeroShowInfo's tid, grade and level, and it
  /// adds star at 4 and dwFashionId at 5.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="HeroShowInfo")]
  public class HeroShowInfo : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    public HeroShowInfo() {}
    
    private uint _tid = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"tid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tid
    {
      get { return _tid; }
      set { _tid = value; }
    }
    private ushort _grade = default(ushort);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"grade", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort grade
    {
      get { return _grade; }
      set { _grade = value; }
    }
    private ushort _level = default(ushort);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// A byte holding 0 to 255, written with Default format like the other byte members.
    /// </summary>
    private byte _star = default(byte);
    [global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"star", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte star
    {
      get { return _star; }
      set { _star = value; }
    }
    /// <summary>
    /// Member number 5, a uint that starts at 0.
    /// </summary>
    private uint _dwFashionId = default(uint);
    [global::OneBuf.ProtoMember(5, IsRequired = false, Name=@"dwFashionId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwFashionId
    {
      get { return _dwFashionId; }
      set { _dwFashionId = value; }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// A smaller hero record with only tid, grade and level, at the same numbers and types as the
  /// first three members of HeroShowInfo.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="CampHeroShowInfo")]
  public class CampHeroShowInfo : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    public CampHeroShowInfo() {}
    
    private uint _tid = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"tid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tid
    {
      get { return _tid; }
      set { _tid = value; }
    }
    private ushort _grade = default(ushort);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"grade", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort grade
    {
      get { return _grade; }
      set { _grade = value; }
    }
    private ushort _level = default(ushort);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort level
    {
      get { return _level; }
      set { _level = value; }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Request with a single costType byte at member 1.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGReqCampFightTarget")]
  public class NGReqCampFightTarget : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    public NGReqCampFightTarget() {}
    
    /// <summary>
    /// A byte, so costType is limited to 0 to 255.
    /// </summary>
    private byte _costType = default(byte);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"costType", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte costType
    {
      get { return _costType; }
      set { _costType = value; }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Reply with win, report, score and winNum at members 1 through 4.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGAckCampFightTarget")]
  public class NGAckCampFightTarget : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    public NGAckCampFightTarget() {}
    
    private byte _win = default(byte);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"win", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte win
    {
      get { return _win; }
      set { _win = value; }
    }
    /// <summary>
    /// Starts null like the report in NGAckCampMineRob, so check for null before use.
    /// </summary>
    private byte[] _report = null;
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"report", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] report
    {
      get { return _report; }
      set { _report = value; }
    }
    /// <summary>
    /// score and winNum here are members 3 and 4, unlike NGAckCampFightSelect, where they are 1 and
    /// 2.
    /// </summary>
    private uint _score = default(uint);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }
    private uint _winNum = default(uint);
    [global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"winNum", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint winNum
    {
      get { return _winNum; }
      set { _winNum = value; }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// A single fight entry: attacker id and name, defender id and name, and a win byte.
  /// NGAckCampFightRecord.records holds a list of these.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="FightRecord")]
  public class FightRecord : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    public FightRecord() {}
    
    private uint _attackerId = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"attackerId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint attackerId
    {
      get { return _attackerId; }
      set { _attackerId = value; }
    }
    /// <summary>
    /// Starts as an empty string, as does defenderName. Ids and names are separate members, so
    /// nothing here keeps them consistent.
    /// </summary>
    private string _attackerName = "";
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"attackerName", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string attackerName
    {
      get { return _attackerName; }
      set { _attackerName = value; }
    }
    private uint _defenderId = default(uint);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"defenderId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint defenderId
    {
      get { return _defenderId; }
      set { _defenderId = value; }
    }
    private string _defenderName = "";
    [global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"defenderName", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string defenderName
    {
      get { return _defenderName; }
      set { _defenderName = value; }
    }
    /// <summary>
    /// Member number 5, a byte starting at 0.
    /// </summary>
    private byte _win = default(byte);
    [global::OneBuf.ProtoMember(5, IsRequired = false, Name=@"win", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte win
    {
      get { return _win; }
      set { _win = value; }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Has no data members, so the request is identified only by its type.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGReqCampFightRecord")]
  public class NGReqCampFightRecord : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    public NGReqCampFightRecord() {}
    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Reply holding the fight records list.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGAckCampFightRecord")]
  public class NGAckCampFightRecord : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    public NGAckCampFightRecord() {}
    /// <summary>
    /// Readonly and starts empty, so the reply with no records is an empty list, not null. Entries
    /// keep the order in which they are added.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FightRecord> _records = new global::System.Collections.Generic.List<FightRecord>();
    [global::OneBuf.ProtoMember(1, Name=@"records", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FightRecord> records
    {
      get { return _records; }
    }

    /// <summary>
    /// Same explicit extension accessor as every other class here: the field is passed by ref so
    /// the helper can store an extension object on this instance.
    /// </summary>
    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
