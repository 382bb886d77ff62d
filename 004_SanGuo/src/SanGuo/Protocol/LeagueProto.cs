/*
 * Declares the league message classes exchanged through the OneBuf serializer. Small record types
 * cover flags, league summaries, members, applications and log entries, and request and
 * acknowledge classes carry them. Scalar and nested fields sit in private fields behind get/set
 * properties, each marked with a ProtoMember number, a DataFormat and a DefaultValue equal to the
 * field's initializer; list fields are readonly and exposed without setters. Nesting links the
 * classes: NGAckLeagueList, NGAckProLeagueList and NGAckFindLeague hold lists of NGTLeagueSummary,
 * each summary may hold an NGTLeagueFlagInfo, and NGReqCreateLeague holds an NGTLeagueFlag. No
 * class has logic beyond storage and the shared extension hook, so no call order is required.
 */
namespace SanGuo.Protocol
{
  /// <summary>
  /// Flag description with five uint fields numbered 1 to 5. The first four share names and numbers
  /// with NGTLeagueFlag, so values can be copied between the two field by field; level has no
  /// counterpart there, so it is dropped when copying into NGTLeagueFlag and stays 0 when copying
  /// from it.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGTLeagueFlagInfo")]
  public class NGTLeagueFlagInfo : global::OneBuf.IExtensible
  {
    /// <summary>
    /// Holds data outside the declared fields and starts null. Within this class it is touched only
    /// by the explicit IExtensible.GetExtensionObject below, which passes it by reference so the
    /// helper may store an object here.
    /// </summary>
    private global::OneBuf.IExtension extensionObject;
    /// <summary>
    /// Every uint field starts at 0, and its property's DefaultValue attribute also says 0; if
    /// either the initializer or the attribute changes, keep the two equal as every field in this
    /// file does.
    /// </summary>
    private uint _shape = default(uint);
    private uint _color = default(uint);
    private uint _badge = default(uint);
    private uint _badgeColor = default(uint);
    private uint _level = default(uint);
    public NGTLeagueFlagInfo() {}

    /// <summary>
    /// The numbers 1 to 5 on these properties identify the fields within the message. Sender and
    /// receiver must use the same number for the same field, so renumbering or reusing one moves a
    /// value into a different field for a peer that still uses the old numbers.
    /// </summary>
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name="shape", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint shape
    {
      get { return _shape; }
      // Setters store the value without checks; no range, uniqueness or consistency rule for these
      // numbers is kept in this class.
      set { _shape = value; }
    }

    [global::OneBuf.ProtoMember(2, IsRequired = false, Name="color", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint color
    {
      get { return _color; }
      set { _color = value; }
    }

    [global::OneBuf.ProtoMember(3, IsRequired = false, Name="badge", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint badge
    {
      get { return _badge; }
      set { _badge = value; }
    }

    [global::OneBuf.ProtoMember(4, IsRequired = false, Name="badgeColor", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint badgeColor
    {
      get { return _badgeColor; }
      set { _badgeColor = value; }
    }

    /// <summary>
    /// level exists only in this flag type and not in NGTLeagueFlag, taking the next number, 5,
    /// after the four shared fields.
    /// </summary>
    [global::OneBuf.ProtoMember(5, IsRequired = false, Name="level", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    #region Implementation of IExtensible
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through an IExtensible reference.
    /// It hands this instance's extensionObject field by ref, together with createIfMissing, to
    /// Extensible.GetExtensionObject and returns that helper's result. Each class in this file
    /// repeats this same one-line body.
    /// </summary>
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

  /// <summary>
  /// Four-field flag used by NGReqCreateLeague. It matches NGTLeagueFlagInfo's numbers 1 to 4 but
  /// has no level field.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGTLeagueFlag")]
  public class NGTLeagueFlag : global::OneBuf.IExtensible
  {
    private global::OneBuf.IExtension extensionObject;
    private uint _shape = default(uint);
    private uint _color = default(uint);
    private uint _badge = default(uint);
    private uint _badgeColor = default(uint);
    public NGTLeagueFlag() {}

    [global::OneBuf.ProtoMember(1, IsRequired = false, Name="shape", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint shape
    {
      get { return _shape; }
      set { _shape = value; }
    }

    [global::OneBuf.ProtoMember(2, IsRequired = false, Name="color", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint color
    {
      get { return _color; }
      set { _color = value; }
    }

    [global::OneBuf.ProtoMember(3, IsRequired = false, Name="badge", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint badge
    {
      get { return _badge; }
      set { _badge = value; }
    }

    [global::OneBuf.ProtoMember(4, IsRequired = false, Name="badgeColor", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint badgeColor
    {
      get { return _badgeColor; }
      set { _badgeColor = value; }
    }
    #region Implementation of IExtensible
    /// <summary>
    /// Same extension hook as in NGTLeagueFlagInfo, bound to this instance's own extensionObject
    /// field, so extension data is kept per object.
    /// </summary>
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

  /// <summary>
  /// Summary of one league, carried in the lists of NGAckLeagueList, NGAckProLeagueList and
  /// NGAckFindLeague. Its ten fields are numbered 1 to 10 and mix uint, string, byte, NGTCondition
  /// and a nested NGTLeagueFlagInfo.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGTLeagueSummary")]
  public class NGTLeagueSummary : global::OneBuf.IExtensible
  {
    private global::OneBuf.IExtension extensionObject;
    private uint _id = default(uint);
    private uint _rank = default(uint);
    /// <summary>
    /// Strings start as the empty string rather than null, matching the DefaultValue("") on their
    /// properties. Reading name or leaderName on a fresh object therefore gives "" unless a caller
    /// has assigned null.
    /// </summary>
    private string _name = "";
    private string _leaderName = "";
    private uint _level = default(uint);
    private uint _count = default(uint);
    /// <summary>
    /// count and max_count are independent fields. Nothing here keeps count at or below max_count,
    /// so a value such as count 31 with max_count 30 is stored as given.
    /// </summary>
    private uint _max_count = default(uint);
    /// <summary>
    /// autoAgree is a byte encoded with DataFormat.Default rather than FixedSize like the uint
    /// fields. A field with the same name and type appears in NGReqCreateLeague.
    /// </summary>
    private byte _autoAgree = default(byte);
    /// <summary>
    /// default(NGTCondition) gives null if NGTCondition is a class and its zero value if it is a
    /// struct or enum. The condition property's DefaultValue uses the same expression, so the two
    /// always agree.
    /// </summary>
    private NGTCondition _condition = default(NGTCondition);
    /// <summary>
    /// Null until assigned or received. A null value is sent as an empty flag, so a received
    /// summary always has one.
    /// </summary>
    private NGTLeagueFlagInfo _leagueFlag = default(NGTLeagueFlagInfo);
    public NGTLeagueSummary() {}

    [global::OneBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::OneBuf.ProtoMember(2, IsRequired = false, Name="rank", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rank
    {
      get { return _rank; }
      set { _rank = value; }
    }

    /// <summary>
    /// name is a string in this summary, while NGReqCreateLeague and NGReqFindLeague carry names as
    /// byte[]. Converting between them needs a text encoding chosen by the caller, because none is
    /// set in these classes.
    /// </summary>
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name="name", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      // Assigning null is accepted; only the initializer ensures the empty string.
      set { _name = value; }
    }

    [global::OneBuf.ProtoMember(4, IsRequired = false, Name="leaderName", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string leaderName
    {
      get { return _leaderName; }
      set { _leaderName = value; }
    }

    [global::OneBuf.ProtoMember(5, IsRequired = false, Name="level", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }

    [global::OneBuf.ProtoMember(6, IsRequired = false, Name="count", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }

    [global::OneBuf.ProtoMember(7, IsRequired = false, Name="max_count", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint max_count
    {
      get { return _max_count; }
      set { _max_count = value; }
    }

    [global::OneBuf.ProtoMember(8, IsRequired = false, Name="autoAgree", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte autoAgree
    {
      get { return _autoAgree; }
      set { _autoAgree = value; }
    }

    [global::OneBuf.ProtoMember(9, IsRequired = false, Name="condition", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(NGTCondition))]
    public NGTCondition condition
    {
      get { return _condition; }
      set { _condition = value; }
    }

    /// <summary>
    /// leagueFlag holds a reference. The getter returns the stored object itself, so changes made
    /// through the returned flag show up in this summary, and one flag assigned to two summaries is
    /// shared by both.
    /// </summary>
    [global::OneBuf.ProtoMember(10, IsRequired = false, Name="leagueFlag", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(NGTLeagueFlagInfo))]
    public NGTLeagueFlagInfo leagueFlag
    {
      get { return _leagueFlag; }
      set { _leagueFlag = value; }
    }
    #region Implementation of IExtensible
    /// <summary>
    /// Extension hook for the summary, working the same way as in the flag classes.
    /// </summary>
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

  /// <summary>
  /// One league member's record with sixteen fields numbered 1 to 16: fourteen uint values, the
  /// string name at 2 and the byte status at 16.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGTLeagueMember")]
  public class NGTLeagueMember : global::OneBuf.IExtensible
  {
    private global::OneBuf.IExtension extensionObject;
    private uint _uid = default(uint);
    private string _name = "";
    private uint _level = default(uint);
    private uint _vipLevel = default(uint);
    private uint _oposition = default(uint);
    private uint _battlePower = default(uint);
    /// <summary>
    /// contribCount and contrib are separate uint fields numbered 7 and 8. Nothing in this class
    /// derives one from the other, so callers set both.
    /// </summary>
    private uint _contribCount = default(uint);
    private uint _contrib = default(uint);
    private uint _fightCount = default(uint);
    private uint _iconID = default(uint);
    private uint _campid = default(uint);
    private uint _officeID = default(uint);
    private uint _league_gong = default(uint);
    /// <summary>
    /// ctime and offline_time are plain 32-bit unsigned numbers, so they range from 0 to
    /// 4294967295. This class neither converts nor validates them.
    /// </summary>
    private uint _ctime = default(uint);
    private uint _offline_time = default(uint);
    /// <summary>
    /// status is the only byte field in the member record. It holds 0 to 255, and it uses
    /// DataFormat.Default like name rather than FixedSize.
    /// </summary>
    private byte _status = default(byte);
    public NGTLeagueMember() {}

    /// <summary>
    /// uid takes number 1 here, as it does in NGTApplySummary and NGTLeagueLog.
    /// </summary>
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name="uid", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    [global::OneBuf.ProtoMember(2, IsRequired = false, Name="name", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    [global::OneBuf.ProtoMember(3, IsRequired = false, Name="level", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }

    [global::OneBuf.ProtoMember(4, IsRequired = false, Name="vipLevel", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint vipLevel
    {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }

    [global::OneBuf.ProtoMember(5, IsRequired = false, Name="oposition", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint oposition
    {
      get { return _oposition; }
      set { _oposition = value; }
    }

    [global::OneBuf.ProtoMember(6, IsRequired = false, Name="battlePower", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint battlePower
    {
      get { return _battlePower; }
      set { _battlePower = value; }
    }

    [global::OneBuf.ProtoMember(7, IsRequired = false, Name="contribCount", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint contribCount
    {
      get { return _contribCount; }
      set { _contribCount = value; }
    }

    [global::OneBuf.ProtoMember(8, IsRequired = false, Name="contrib", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint contrib
    {
      get { return _contrib; }
      set { _contrib = value; }
    }

    [global::OneBuf.ProtoMember(9, IsRequired = false, Name="fightCount", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint fightCount
    {
      get { return _fightCount; }
      set { _fightCount = value; }
    }

    [global::OneBuf.ProtoMember(10, IsRequired = false, Name="iconID", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint iconID
    {
      get { return _iconID; }
      set { _iconID = value; }
    }

    [global::OneBuf.ProtoMember(11, IsRequired = false, Name="campid", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint campid
    {
      get { return _campid; }
      set { _campid = value; }
    }

    [global::OneBuf.ProtoMember(12, IsRequired = false, Name="officeID", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint officeID
    {
      get { return _officeID; }
      set { _officeID = value; }
    }

    [global::OneBuf.ProtoMember(13, IsRequired = false, Name="league_gong", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint league_gong
    {
      get { return _league_gong; }
      set { _league_gong = value; }
    }

    [global::OneBuf.ProtoMember(14, IsRequired = false, Name="ctime", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ctime
    {
      get { return _ctime; }
      set { _ctime = value; }
    }

    [global::OneBuf.ProtoMember(15, IsRequired = false, Name="offline_time", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint offline_time
    {
      get { return _offline_time; }
      set { _offline_time = value; }
    }

    [global::OneBuf.ProtoMember(16, IsRequired = false, Name="status", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte status
    {
      get { return _status; }
      set { _status = value; }
    }
    #region Implementation of IExtensible
    /// <summary>
    /// Extension hook for the member record, identical in body to the other classes.
    /// </summary>
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

  /// <summary>
  /// Application record with nine fields numbered 1 to 9. It repeats several member fields, but at
  /// different numbers: level is 3 in NGTLeagueMember and 4 here, and vipLevel is 4 there and 3
  /// here. Copying by number between the two classes would therefore swap these values, so copy by
  /// property name instead.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGTApplySummary")]
  public class NGTApplySummary : global::OneBuf.IExtensible
  {
    private global::OneBuf.IExtension extensionObject;
    private uint _uid = default(uint);
    private string _name = "";
    private uint _vipLevel = default(uint);
    private uint _level = default(uint);
    private uint _battlePower = default(uint);
    private uint _act_id = default(uint);
    /// <summary>
    /// camp_id here and campid in NGTLeagueMember are spelled differently and numbered differently
    /// (7 here, 11 there). Code that copies between the two must map them explicitly.
    /// </summary>
    private uint _camp_id = default(uint);
    private uint _officeID = default(uint);
    /// <summary>
    /// atime is a plain uint like the ctime fields of the other records, starting at 0.
    /// </summary>
    private uint _atime = default(uint);
    public NGTApplySummary() {}

    [global::OneBuf.ProtoMember(1, IsRequired = false, Name="uid", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    [global::OneBuf.ProtoMember(2, IsRequired = false, Name="name", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    [global::OneBuf.ProtoMember(3, IsRequired = false, Name="vipLevel", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint vipLevel
    {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }

    [global::OneBuf.ProtoMember(4, IsRequired = false, Name="level", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }

    [global::OneBuf.ProtoMember(5, IsRequired = false, Name="battlePower", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint battlePower
    {
      get { return _battlePower; }
      set { _battlePower = value; }
    }

    [global::OneBuf.ProtoMember(6, IsRequired = false, Name="act_id", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint act_id
    {
      get { return _act_id; }
      set { _act_id = value; }
    }

    [global::OneBuf.ProtoMember(7, IsRequired = false, Name="camp_id", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint camp_id
    {
      get { return _camp_id; }
      set { _camp_id = value; }
    }

    [global::OneBuf.ProtoMember(8, IsRequired = false, Name="officeID", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint officeID
    {
      get { return _officeID; }
      set { _officeID = value; }
    }

    [global::OneBuf.ProtoMember(9, IsRequired = false, Name="atime", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint atime
    {
      get { return _atime; }
      set { _atime = value; }
    }
    #region Implementation of IExtensible
    /// <summary>
    /// Extension hook for the application record.
    /// </summary>
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

  /// <summary>
  /// Log entry holding uid and name, a type number, four uint parameters and ctime, numbered 1 to
  /// 8.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGTLeagueLog")]
  public class NGTLeagueLog : global::OneBuf.IExtensible
  {
    private global::OneBuf.IExtension extensionObject;
    private uint _uid = default(uint);
    private string _name = "";
    private uint _type = default(uint);
    /// <summary>
    /// params1 to params4 are untyped numbers. Nothing in this class ties their meaning to type,
    /// and a parameter that is never set reads as 0, so a 0 alone does not show whether it was
    /// assigned.
    /// </summary>
    private uint _params1 = default(uint);
    private uint _params2 = default(uint);
    private uint _params3 = default(uint);
    private uint _params4 = default(uint);
    private uint _ctime = default(uint);
    public NGTLeagueLog() {}

    [global::OneBuf.ProtoMember(1, IsRequired = false, Name="uid", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    [global::OneBuf.ProtoMember(2, IsRequired = false, Name="name", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    [global::OneBuf.ProtoMember(3, IsRequired = false, Name="type", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }

    [global::OneBuf.ProtoMember(4, IsRequired = false, Name="params1", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint params1
    {
      get { return _params1; }
      set { _params1 = value; }
    }

    [global::OneBuf.ProtoMember(5, IsRequired = false, Name="params2", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint params2
    {
      get { return _params2; }
      set { _params2 = value; }
    }

    [global::OneBuf.ProtoMember(6, IsRequired = false, Name="params3", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint params3
    {
      get { return _params3; }
      set { _params3 = value; }
    }

    [global::OneBuf.ProtoMember(7, IsRequired = false, Name="params4", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint params4
    {
      get { return _params4; }
      set { _params4 = value; }
    }

    [global::OneBuf.ProtoMember(8, IsRequired = false, Name="ctime", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ctime
    {
      get { return _ctime; }
      set { _ctime = value; }
    }
    #region Implementation of IExtensible
    /// <summary>
    /// Extension hook for the log entry.
    /// </summary>
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

  /// <summary>
  /// Request for one page of the league list. Its version (ulong, number 1) and page (uint, number
  /// 2) match the first two fields of NGAckLeagueList, so a reply can be compared with the request
  /// it answers.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGReqLeagueList")]
  public class NGReqLeagueList : global::OneBuf.IExtensible
  {
    private global::OneBuf.IExtension extensionObject;
    /// <summary>
    /// version is 64-bit. ulong appears in this file only in the version fields of the four list
    /// messages; every other numeric field is uint or byte.
    /// </summary>
    private ulong _version = default(ulong);
    /// <summary>
    /// page starts at 0. This class does not fix whether the first page is 0 or 1.
    /// </summary>
    private uint _page = default(uint);
    public NGReqLeagueList() {}

    [global::OneBuf.ProtoMember(1, IsRequired = false, Name="version", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong version
    {
      get { return _version; }
      set { _version = value; }
    }

    [global::OneBuf.ProtoMember(2, IsRequired = false, Name="page", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint page
    {
      get { return _page; }
      set { _page = value; }
    }
    #region Implementation of IExtensible
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

  /// <summary>
  /// Reply holding one page of summaries plus page and totalPage. Nothing here enforces page not
  /// exceeding totalPage, or leagueList holding any particular number of entries.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGAckLeagueList")]
  public class NGAckLeagueList : global::OneBuf.IExtensible
  {
    private global::OneBuf.IExtension extensionObject;
    private ulong _version = default(ulong);
    private uint _page = default(uint);
    private uint _totalPage = default(uint);
    /// <summary>
    /// The list is created once in the field initializer and is readonly, and its property has no
    /// setter. It is therefore never null on any instance, and callers fill it with Add or AddRange
    /// on this same list instead of assigning a new one.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NGTLeagueSummary> _leagueList = new global::System.Collections.Generic.List<NGTLeagueSummary>();
    public NGAckLeagueList() {}

    [global::OneBuf.ProtoMember(1, IsRequired = false, Name="version", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong version
    {
      get { return _version; }
      set { _version = value; }
    }

    [global::OneBuf.ProtoMember(2, IsRequired = false, Name="page", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint page
    {
      get { return _page; }
      set { _page = value; }
    }

    [global::OneBuf.ProtoMember(3, IsRequired = false, Name="totalPage", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint totalPage
    {
      get { return _totalPage; }
      set { _totalPage = value; }
    }

    /// <summary>
    /// Repeated field. Unlike the scalar fields, this attribute sets no IsRequired and has no
    /// DefaultValue; an empty list stands for no entries.
    /// </summary>
    [global::OneBuf.ProtoMember(4, Name="leagueList", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NGTLeagueSummary> leagueList
    {
      get { return _leagueList; }
    }
    #region Implementation of IExtensible
    /// <summary>
    /// Extension hook for the list reply.
    /// </summary>
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

  /// <summary>
  /// Request to create a league from a raw byte name, an autoAgree byte and an NGTLeagueFlag. name
  /// and flag both start null until a caller assigns them.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGReqCreateLeague")]
  public class NGReqCreateLeague : global::OneBuf.IExtensible
  {
    private global::OneBuf.IExtension extensionObject;
    /// <summary>
    /// name is byte[]. The getter returns the stored array itself, so changing its elements after
    /// assignment changes what this request holds.
    /// </summary>
    private byte[] _name = default(byte[]);
    private byte _autoAgree = default(byte);
    private NGTLeagueFlag _flag = default(NGTLeagueFlag);
    public NGReqCreateLeague() {}

    [global::OneBuf.ProtoMember(1, IsRequired = false, Name="name", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    public byte[] name
    {
      get { return _name; }
      set { _name = value; }
    }

    [global::OneBuf.ProtoMember(2, IsRequired = false, Name="autoAgree", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte autoAgree
    {
      get { return _autoAgree; }
      set { _autoAgree = value; }
    }

    /// <summary>
    /// The flag here is the four-field NGTLeagueFlag, without the level carried by
    /// NGTLeagueFlagInfo in summaries.
    /// </summary>
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name="flag", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(NGTLeagueFlag))]
    public NGTLeagueFlag flag
    {
      get { return _flag; }
      set { _flag = value; }
    }
    #region Implementation of IExtensible
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

  /// <summary>
  /// Request paired with NGAckProLeagueList, carrying only a version at number 1, matching that
  /// reply's version number.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGReqProLeagueList")]
  public class NGReqProLeagueList : global::OneBuf.IExtensible
  {
    private global::OneBuf.IExtension extensionObject;
    private ulong _version = default(ulong);
    public NGReqProLeagueList() {}

    [global::OneBuf.ProtoMember(1, IsRequired = false, Name="version", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong version
    {
      get { return _version; }
      set { _version = value; }
    }
    #region Implementation of IExtensible
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

  /// <summary>
  /// Reply with two separate summary lists, activeList at 2 and newList at 3. Both are readonly and
  /// created empty. Because the lists hold references, nothing stops the same NGTLeagueSummary
  /// object from being added to both.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGAckProLeagueList")]
  public class NGAckProLeagueList : global::OneBuf.IExtensible
  {
    private global::OneBuf.IExtension extensionObject;
    private ulong _version = default(ulong);
    private readonly global::System.Collections.Generic.List<NGTLeagueSummary> _activeList = new global::System.Collections.Generic.List<NGTLeagueSummary>();
    private readonly global::System.Collections.Generic.List<NGTLeagueSummary> _newList = new global::System.Collections.Generic.List<NGTLeagueSummary>();
    public NGAckProLeagueList() {}

    [global::OneBuf.ProtoMember(1, IsRequired = false, Name="version", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong version
    {
      get { return _version; }
      set { _version = value; }
    }

    [global::OneBuf.ProtoMember(2, Name="activeList", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NGTLeagueSummary> activeList
    {
      get { return _activeList; }
    }

    [global::OneBuf.ProtoMember(3, Name="newList", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NGTLeagueSummary> newList
    {
      get { return _newList; }
    }
    #region Implementation of IExtensible
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

  /// <summary>
  /// Search request whose only field is the name as bytes at number 1. Its default is null, not an
  /// empty array.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGReqFindLeague")]
  public class NGReqFindLeague : global::OneBuf.IExtensible
  {
    private global::OneBuf.IExtension extensionObject;
    private byte[] _name = default(byte[]);
    public NGReqFindLeague() {}

    [global::OneBuf.ProtoMember(1, IsRequired = false, Name="name", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    public byte[] name
    {
      get { return _name; }
      set { _name = value; }
    }
    #region Implementation of IExtensible
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

  /// <summary>
  /// Search reply with a single list of summaries at number 1. A fresh object holds an empty list,
  /// so an empty result can be read without a null check.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGAckFindLeague")]
  public class NGAckFindLeague : global::OneBuf.IExtensible
  {
    private global::OneBuf.IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<NGTLeagueSummary> _leagueList = new global::System.Collections.Generic.List<NGTLeagueSummary>();
    public NGAckFindLeague() {}

    [global::OneBuf.ProtoMember(1, Name="leagueList", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NGTLeagueSummary> leagueList
    {
      get { return _leagueList; }
    }
    #region Implementation of IExtensible
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

  /// <summary>
  /// Five uint counters numbered 1 to 5: bossCoinNum, bossGoldNum, bossFightNum, donateCoinNum and
  /// donateGoldNum. All start at 0, and unlike the list replies this message carries no version or
  /// list.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name="NGAckLeagueInfo")]
  public class NGAckLeagueInfo : global::OneBuf.IExtensible
  {
    private global::OneBuf.IExtension extensionObject;
    private uint _bossCoinNum = default(uint);
    private uint _bossGoldNum = default(uint);
    private uint _bossFightNum = default(uint);
    private uint _donateCoinNum = default(uint);
    private uint _donateGoldNum = default(uint);
    public NGAckLeagueInfo() {}

    [global::OneBuf.ProtoMember(1, IsRequired = false, Name="bossCoinNum", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bossCoinNum
    {
      get { return _bossCoinNum; }
      set { _bossCoinNum = value; }
    }

    [global::OneBuf.ProtoMember(2, IsRequired = false, Name="bossGoldNum", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bossGoldNum
    {
      get { return _bossGoldNum; }
      set { _bossGoldNum = value; }
    }

    [global::OneBuf.ProtoMember(3, IsRequired = false, Name="bossFightNum", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bossFightNum
    {
      get { return _bossFightNum; }
      set { _bossFightNum = value; }
    }

    [global::OneBuf.ProtoMember(4, IsRequired = false, Name="donateCoinNum", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint donateCoinNum
    {
      get { return _donateCoinNum; }
      set { _donateCoinNum = value; }
    }

    [global::OneBuf.ProtoMember(5, IsRequired = false, Name="donateGoldNum", DataFormat = global::OneBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint donateGoldNum
    {
      get { return _donateGoldNum; }
      set { _donateGoldNum = value; }
    }
    #region Implementation of IExtensible
    /// <summary>
    /// The same extension hook closes this class, bound to its own extensionObject field.
    /// </summary>
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }
}
