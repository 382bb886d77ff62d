/*
 * Reset settings for one shop as a protobuf-net contract. ID, ShopID and ResetTime are required
 * ints under tags 1 to 3, and CostType is a get-only int list under tag 4. ShopID is only a
 * number; no shop is looked up or checked here.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
/// <summary>
/// 商店重置表
/// </summary>
[Serializable, ProtoContract(Name="ShopReset")]
public class ShopReset : IExtensible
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
	/// 商店ID
	/// </summary>
	private int _ShopID;	
	[ProtoMember(2, IsRequired = true, Name = "ShopID", DataFormat = DataFormat.TwosComplement)]

	public int ShopID
	{
		get { return _ShopID; }
		set { _ShopID = value; }

	}	

	/// <summary>
	/// 每天可重置次数
	/// </summary>
	private int _ResetTime;	
	/// <summary>
	/// Kept as a signed int, and nothing here stops a zero or negative count from loading.
	/// </summary>
	[ProtoMember(3, IsRequired = true, Name = "ResetTime", DataFormat = DataFormat.TwosComplement)]

	public int ResetTime
	{
		get { return _ResetTime; }
		set { _ResetTime = value; }

	}	
		
	/// <summary>
	/// Never null. Merging bytes into an existing instance appends to whatever CostType already
	/// holds.
	/// </summary>
	private readonly System.Collections.Generic.List<int> _CostType = new System.Collections.Generic.List<int>();
	[ProtoMember(4, Name = "CostType", DataFormat = DataFormat.TwosComplement)]

	public System.Collections.Generic.List<int> CostType
	{
		get { return _CostType; }
	}

	private IExtension extensionObject;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
}
