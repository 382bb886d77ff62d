/*
 * A key/value configuration row for sharing, laid out like RoleNameBase: an integer ID plus Key,
 * Value and Des strings under tags 1 to 4, with an unknown-field store. The nested EnumKeys type
 * lists five named constants numbered 1 to 5. Nothing in this class ties them to a row's ID or
 * Key.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
/// <summary>
/// 基础信息配置表
/// </summary>
[Serializable, ProtoContract(Name="ShareBase")]
public class ShareBase : IExtensible
{      
	/// <summary>
	/// 序号
	/// </summary>
	private int _ID;	
	[ProtoMember(1, IsRequired = true, Name = "ID", DataFormat = DataFormat.TwosComplement)]

	public int ID
	{
		get { return _ID; }
		set { _ID = value; }

	}	

	private string _Key;	
	[ProtoMember(2, IsRequired = true, Name = "Key", DataFormat = DataFormat.Default)]

	public string Key
	{
		get { return _Key; }
		set { _Key = value; }

	}	

	/// <summary>
	/// Every setting is held as text, so any number or flag in Value must be parsed by the
	/// consumer.
	/// </summary>
	private string _Value;	
	[ProtoMember(3, IsRequired = true, Name = "Value", DataFormat = DataFormat.Default)]

	public string Value
	{
		get { return _Value; }
		set { _Value = value; }

	}	

	private string _Des;	
	[ProtoMember(4, IsRequired = true, Name = "Des", DataFormat = DataFormat.Default)]

	public string Des
	{
		get { return _Des; }
		set { _Des = value; }

	}

	private IExtension extensionObject;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

    /// <summary>
    /// Nesting makes the name ShareBase.EnumKeys, so it does not clash with RoleNameBase.EnumKeys
    /// in the same namespace.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EnumKeys")]
		public enum EnumKeys
		{
					
			/// <summary>
			/// The ProtoEnum Value must stay equal to the constant so that the number written on
			/// the wire matches the C# value.
			/// </summary>
			[global::ProtoBuf.ProtoEnum(Name=@"SHAREBASE_SHAREGIFT", Value=1)]
			SHAREBASE_SHAREGIFT = 1,
					
			[global::ProtoBuf.ProtoEnum(Name=@"SHAREBASE_SHARESTARTTIME", Value=2)]
			SHAREBASE_SHARESTARTTIME = 2,
					
			[global::ProtoBuf.ProtoEnum(Name=@"SHAREBASE_SHARETITLE", Value=3)]
			SHAREBASE_SHARETITLE = 3,
					
			[global::ProtoBuf.ProtoEnum(Name=@"SHAREBASE_SHAREDES", Value=4)]
			SHAREBASE_SHAREDES = 4,
					
			[global::ProtoBuf.ProtoEnum(Name=@"SHAREBASE_SHAREOPEN", Value=5)]
			SHAREBASE_SHAREOPEN = 5
		}
	
}
}
