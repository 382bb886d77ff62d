/*
 * Holds one arena configuration row as a protobuf-net contract. An int ID and the strings Key,
 * Value and Des are serialized under tags 1 to 4, and a nested EnumKeys enum names 38 numeric
 * keys. The object has no logic of its own: a serializer reads and writes the properties. Any tag
 * in incoming data that the contract does not declare is kept in extensionObject through the
 * IExtensible hook, so it is written back out. Tag numbers and enum values form the wire contract,
 * so data written earlier is only read correctly while they stay unchanged.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaBase")]
  public partial class ArenaBase : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Tag 1 is written as a plain varint (TwosComplement), so a negative ID takes ten bytes on the
    /// wire. IsRequired makes the serializer emit it even when it is 0.
    /// </summary>
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    /// <summary>
    /// Key, Value and Des are strings with no initializer, so each stays null on a new instance
    /// until it is set or read from data. All three are stored as length-prefixed UTF-8 under tags
    /// 2, 3 and 4.
    /// </summary>
    private string _Key;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Key {
      get { return _Key; }
      set { _Key = value; }
    }
    /// <summary>
    /// Value is kept as text exactly as read; nothing in this class parses or converts it, so any
    /// reader has to do its own conversion.
    /// </summary>
    private string _Value;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Value {
      get { return _Value; }
      set { _Value = value; }
    }
    private string _Des;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Des {
      get { return _Des; }
      set { _Des = value; }
    }
    /// <summary>
    /// Holds fields from serialized data whose tags this contract does not declare; it stays null
    /// until the serializer asks for it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Each ProtoEnum Value equals the C# value, so a member is sent as that number. Values run
    /// from 1 to 38 with no gaps and no zero member, so default(EnumKeys) is 0, which matches no
    /// name.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EnumKeys")]
    public enum EnumKeys
    {
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_REWARDTIME", Value=1)]
      ARENABASE_REWARDTIME = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_CHALLENGESTAMINA", Value=2)]
      ARENABASE_CHALLENGESTAMINA = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_UPLOCKLEVEL", Value=3)]
      ARENABASE_UPLOCKLEVEL = 3,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_ARENACHALLENGENUM", Value=4)]
      ARENABASE_ARENACHALLENGENUM = 4,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_ARENAREPORTNUM", Value=5)]
      ARENABASE_ARENAREPORTNUM = 5,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_REWARDRESETTIME", Value=6)]
      ARENABASE_REWARDRESETTIME = 6,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_ARENAWARSCENE", Value=7)]
      ARENABASE_ARENAWARSCENE = 7,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_ARENAWARSCENEID", Value=8)]
      ARENABASE_ARENAWARSCENEID = 8,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_DOWNMATCHINGNUM", Value=9)]
      ARENABASE_DOWNMATCHINGNUM = 9,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_UPMATCHINGNUM", Value=10)]
      ARENABASE_UPMATCHINGNUM = 10,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_SUBUPMATCHINGNUM", Value=11)]
      ARENABASE_SUBUPMATCHINGNUM = 11,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_ARENACHALLENGEDIAMOND", Value=12)]
      ARENABASE_ARENACHALLENGEDIAMOND = 12,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_ARENAFIGHTWINDROPBOXID", Value=13)]
      ARENABASE_ARENAFIGHTWINDROPBOXID = 13,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_ARENAFIGHTLOSEDROPBOXID", Value=14)]
      ARENABASE_ARENAFIGHTLOSEDROPBOXID = 14,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_REPORTPRESERVENUM", Value=15)]
      ARENABASE_REPORTPRESERVENUM = 15,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_REPORTPRESERVETIME", Value=16)]
      ARENABASE_REPORTPRESERVETIME = 16,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_MAXRANK", Value=17)]
      ARENABASE_MAXRANK = 17,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_MATCHVALUE", Value=18)]
      ARENABASE_MATCHVALUE = 18,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_MATCHRANK", Value=19)]
      ARENABASE_MATCHRANK = 19,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_UPGRADEREWARD1", Value=20)]
      ARENABASE_UPGRADEREWARD1 = 20,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_UPGRADEREWARD2", Value=21)]
      ARENABASE_UPGRADEREWARD2 = 21,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_ONEDAYCOUNT", Value=22)]
      ARENABASE_ONEDAYCOUNT = 22,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_UPGRADEFIGHTREFRESHTIME", Value=23)]
      ARENABASE_UPGRADEFIGHTREFRESHTIME = 23,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_CLOSECHALLENGEBUTTON", Value=24)]
      ARENABASE_CLOSECHALLENGEBUTTON = 24,
            /// <summary>
            /// ARENA1 through ARENA13 take the consecutive values 25 to 37, so the member for step
            /// n is 24 + n; for example, ARENA5 is 24 + 5 = 29.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_ARENA1", Value=25)]
      ARENABASE_ARENA1 = 25,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_ARENA2", Value=26)]
      ARENABASE_ARENA2 = 26,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_ARENA3", Value=27)]
      ARENABASE_ARENA3 = 27,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_ARENA4", Value=28)]
      ARENABASE_ARENA4 = 28,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_ARENA5", Value=29)]
      ARENABASE_ARENA5 = 29,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_ARENA6", Value=30)]
      ARENABASE_ARENA6 = 30,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_ARENA7", Value=31)]
      ARENABASE_ARENA7 = 31,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_ARENA8", Value=32)]
      ARENABASE_ARENA8 = 32,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_ARENA9", Value=33)]
      ARENABASE_ARENA9 = 33,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_ARENA10", Value=34)]
      ARENABASE_ARENA10 = 34,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_ARENA11", Value=35)]
      ARENABASE_ARENA11 = 35,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_ARENA12", Value=36)]
      ARENABASE_ARENA12 = 36,
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_ARENA13", Value=37)]
      ARENABASE_ARENA13 = 37,
            /// <summary>
            /// This is the last member; a key appended after it would take 39, and every existing
            /// number would keep its meaning.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ARENABASE_ELITEARENAID", Value=38)]
      ARENABASE_ELITEARENAID = 38
    }
  
    /// <summary>
    /// This explicit IExtensible implementation passes the field by ref, so
    /// Extensible.GetExtensionObject can store a newly created extension when createIfMissing is
    /// true. When it is false, the call returns the current value, which may be null. Because the
    /// implementation is explicit, it is reached only through an IExtensible reference.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
