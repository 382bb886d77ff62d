/*
 * Stores one snowman quiz question: a required int ID and Type, the Question text, three choice
 * texts and an Answer text, plus an int ID for each choice and for the answer. protobuf-net writes
 * the eleven fields in tag order 1 to 11, strings length-delimited and ints as varints.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SnowmanQuestion")]
  public partial class SnowmanQuestion : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _Type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Type {
      get { return _Type; }
      set { _Type = value; }
    }
    private string _Question;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Question", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Question {
      get { return _Question; }
      set { _Question = value; }
    }
    /// <summary>
    /// Choice1 to Choice3 are fixed separate fields, so a question always has exactly three choice
    /// slots; a fourth would need a new tag.
    /// </summary>
    private string _Choice1;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Choice1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Choice1 {
      get { return _Choice1; }
      set { _Choice1 = value; }
    }
    private string _Choice2;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Choice2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Choice2 {
      get { return _Choice2; }
      set { _Choice2 = value; }
    }
    private string _Choice3;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Choice3", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Choice3 {
      get { return _Choice3; }
      set { _Choice3 = value; }
    }
    /// <summary>
    /// Answer is a free string; nothing in this class checks that it equals one of Choice1 to
    /// Choice3.
    /// </summary>
    private string _Answer;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"Answer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Answer {
      get { return _Answer; }
      set { _Answer = value; }
    }
    /// <summary>
    /// Choice1ID pairs with Choice1 by position only: the texts sit at tags 4 to 6 and the matching
    /// IDs at tags 8 to 10.
    /// </summary>
    private int _Choice1ID;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"Choice1ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Choice1ID {
      get { return _Choice1ID; }
      set { _Choice1ID = value; }
    }
    private int _Choice2ID;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"Choice2ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Choice2ID {
      get { return _Choice2ID; }
      set { _Choice2ID = value; }
    }
    private int _Choice3ID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Choice3ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Choice3ID {
      get { return _Choice3ID; }
      set { _Choice3ID = value; }
    }
    /// <summary>
    /// AnswerID is likewise not checked against Choice1ID to Choice3ID; both Answer and AnswerID
    /// are stored as given.
    /// </summary>
    private int _AnswerID;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"AnswerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AnswerID {
      get { return _AnswerID; }
      set { _AnswerID = value; }
    }
    /// <summary>
    /// Null until protobuf-net asks for it with createIfMissing true; it keeps tags outside 1 to 11
    /// so they are written back on save.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
