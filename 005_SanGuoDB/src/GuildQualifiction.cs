/*
 * Defines a protobuf-net message with three required int fields, an ID, a player level and a
 * player force value, tagged 1 to 3 and encoded as varints; unknown tags go to the extension
 * object so they survive a round trip.
 */
namespace SanGuo.DB
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildQualifiction")]
	public class GuildQualifiction : global::ProtoBuf.IExtensible
	{
		public GuildQualifiction() {}
		
		private int _ID;
		/// <summary>
		/// Under TwosComplement any negative value here takes ten bytes on the wire, while 0 to 127
		/// take one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		private int _PlayerLv;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PlayerLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int PlayerLv
		{
			get { return _PlayerLv; }
			set { _PlayerLv = value; }
		}
		private int _PlayerForce;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"PlayerForce", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int PlayerForce
		{
			get { return _PlayerForce; }
			set { _PlayerForce = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
