/*
 * Describes one role model row as a protobuf-net contract with four integer members and one
 * string, under tags 1 to 5, each behind a plain get/set property. The class only carries data and
 * checks nothing, including whether RoleModID holds one of the documented values.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
/// <summary>
/// 角色原始模型配置表
/// </summary>
[Serializable, ProtoContract(Name="RoleModel")]
public class RoleModel : IExtensible
{      
	/// <summary>
	/// 序号索引
	/// </summary>
	private int _ID;	
	[ProtoMember(1, IsRequired = true, Name = "ID", DataFormat = DataFormat.TwosComplement)]

	public int ID
	{
		get { return _ID; }
		set { _ID = value; }

	}	

	/// <summary>
	/// 角色ID代表性别 3000=male 4000=female
	/// </summary>
	private int _RoleModID;	
	[ProtoMember(2, IsRequired = true, Name = "RoleModID", DataFormat = DataFormat.TwosComplement)]

	public int RoleModID
	{
		get { return _RoleModID; }
		set { _RoleModID = value; }

	}	

	/// <summary>
	/// 官职
	/// </summary>
	private int _Official;	
	[ProtoMember(3, IsRequired = true, Name = "Official", DataFormat = DataFormat.TwosComplement)]

	public int Official
	{
		get { return _Official; }
		set { _Official = value; }

	}	

	/// <summary>
	/// 星数
	/// </summary>
	private int _Index;	
	/// <summary>
	/// Tag 4, not the property name, is what matches this member against stored data.
	/// </summary>
	[ProtoMember(4, IsRequired = true, Name = "Index", DataFormat = DataFormat.TwosComplement)]

	public int Index
	{
		get { return _Index; }
		set { _Index = value; }

	}	

	/// <summary>
	/// 角色模型ID
	/// </summary>
	private string _RoleModelID;	
	/// <summary>
	/// DataFormat.Default writes the string as length-prefixed UTF-8.
	/// </summary>
	[ProtoMember(5, IsRequired = true, Name = "RoleModelID", DataFormat = DataFormat.Default)]

	public string RoleModelID
	{
		get { return _RoleModelID; }
		set { _RoleModelID = value; }

	}	

	private IExtension extensionObject;

	/// <summary>
	/// Returns the unknown-field store and creates it only when createIfMissing is true.
	/// </summary>
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
}
