/*
 * Stores one key/value configuration row for role naming as a protobuf-net contract: an integer ID
 * and three strings under tags 1 to 4, plus an unknown-field store. Every value is held as text,
 * so any numeric setting must be parsed by whoever reads it. The nested EnumKeys type supplies
 * named constants numbered 1 to 7, which travel on the wire as those integers.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
/// <summary>
/// 角色名称基础配置表
/// </summary>
[Serializable, ProtoContract(Name="RoleNameBase")]
public class RoleNameBase : IExtensible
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

	/// <summary>
	/// roleName_Key
	/// </summary>
	private string _Key;	
	/// <summary>
	/// Nothing in this class ties Key or ID to an EnumKeys member or checks that they match one.
	/// </summary>
	[ProtoMember(2, IsRequired = true, Name = "Key", DataFormat = DataFormat.Default)]

	public string Key
	{
		get { return _Key; }
		set { _Key = value; }

	}	

	/// <summary>
	/// value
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
    /// Nesting gives the enum the full name RoleNameBase.EnumKeys. ProtoContract lets protobuf-net
    /// serialize it wherever it is used as a member type.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EnumKeys")]
		public enum EnumKeys
		{
					
			/// <summary>
			/// protobuf-net writes the number given by Value, so Value must stay equal to the C#
			/// constant; otherwise the wire number and the enum value would differ.
			/// </summary>
			[global::ProtoBuf.ProtoEnum(Name=@"ROLENAMEBASE_ROLENAMEMINLENGTH", Value=1)]
			ROLENAMEBASE_ROLENAMEMINLENGTH = 1,
					
			[global::ProtoBuf.ProtoEnum(Name=@"ROLENAMEBASE_ROLENAMEMAXLENGTH", Value=2)]
			ROLENAMEBASE_ROLENAMEMAXLENGTH = 2,
					
			[global::ProtoBuf.ProtoEnum(Name=@"ROLENAMEBASE_MALEINIPOSITION", Value=3)]
			ROLENAMEBASE_MALEINIPOSITION = 3,
					
			[global::ProtoBuf.ProtoEnum(Name=@"ROLENAMEBASE_FEMALEINIPOSITION", Value=4)]
			ROLENAMEBASE_FEMALEINIPOSITION = 4,
					
			[global::ProtoBuf.ProtoEnum(Name=@"ROLENAMEBASE_SELECTEDPOSITION", Value=5)]
			ROLENAMEBASE_SELECTEDPOSITION = 5,
					
			[global::ProtoBuf.ProtoEnum(Name=@"ROLENAMEBASE_CHANGENAMEDIAMOND", Value=6)]
			ROLENAMEBASE_CHANGENAMEDIAMOND = 6,
					
			[global::ProtoBuf.ProtoEnum(Name=@"ROLENAMEBASE_FIRSTCHANGENAMELEVEL", Value=7)]
			ROLENAMEBASE_FIRSTCHANGENAMELEVEL = 7
		}
	
}
}
