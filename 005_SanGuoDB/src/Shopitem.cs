/*
 * One item offered in a shop as a protobuf-net contract with nine tagged members: six required
 * ints and three get-only int lists. The class neither resolves the ID-like numbers to other rows
 * nor checks any value against another.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
/// <summary>
/// 商店物品表
/// </summary>
[Serializable, ProtoContract(Name="Shopitem")]
public class Shopitem : IExtensible
{      
	/// <summary>
	/// 自增长序号
	/// </summary>
	private int _ID;	
	[ProtoMember(1, IsRequired = true, Name = "ID", DataFormat = DataFormat.TwosComplement)]

	public int ID
	{
		get { return _ID; }
		set { _ID = value; }

	}	

	/// <summary>
	/// 对应的商店表的ID
	/// </summary>
	private int _ShopID;	
	[ProtoMember(2, IsRequired = true, Name = "ShopID", DataFormat = DataFormat.TwosComplement)]

	public int ShopID
	{
		get { return _ShopID; }
		set { _ShopID = value; }

	}	

	/// <summary>
	/// 对应Item表
	/// </summary>
	private int _ShopItemID;	
	[ProtoMember(3, IsRequired = true, Name = "ShopItemID", DataFormat = DataFormat.TwosComplement)]

	public int ShopItemID
	{
		get { return _ShopItemID; }
		set { _ShopItemID = value; }

	}	
		
	/// <summary>
	/// CostValue and PayValue are separate lists under tags 4 and 5. Nothing here keeps their
	/// lengths equal or pairs their elements.
	/// </summary>
	private readonly System.Collections.Generic.List<int> _CostValue = new System.Collections.Generic.List<int>();
	[ProtoMember(4, Name = "CostValue", DataFormat = DataFormat.TwosComplement)]

	public System.Collections.Generic.List<int> CostValue
	{
		get { return _CostValue; }
	}
		
		
	private readonly System.Collections.Generic.List<int> _PayValue = new System.Collections.Generic.List<int>();
	[ProtoMember(5, Name = "PayValue", DataFormat = DataFormat.TwosComplement)]

	public System.Collections.Generic.List<int> PayValue
	{
		get { return _PayValue; }
	}
		
	/// <summary>
	/// 剩余数量：0不显示 1显示
	/// </summary>
	private int _CountCondition;	
	/// <summary>
	/// Only 0 and 1 are described, but any int loads. The class never tests this flag against
	/// Count.
	/// </summary>
	[ProtoMember(6, IsRequired = true, Name = "CountCondition", DataFormat = DataFormat.TwosComplement)]

	public int CountCondition
	{
		get { return _CountCondition; }
		set { _CountCondition = value; }

	}	

	/// <summary>
	/// 剩余数量
	/// </summary>
	private int _Count;	
	/// <summary>
	/// Because IsRequired is set, a Count of 0 is still written, so the field is present even for
	/// an empty stock.
	/// </summary>
	[ProtoMember(7, IsRequired = true, Name = "Count", DataFormat = DataFormat.TwosComplement)]

	public int Count
	{
		get { return _Count; }
		set { _Count = value; }

	}	
		
	/// <summary>
	/// Repeated ints under tag 8 with one header per element. Their layout is not interpreted here.
	/// </summary>
	private readonly System.Collections.Generic.List<int> _Limit = new System.Collections.Generic.List<int>();
	[ProtoMember(8, Name = "Limit", DataFormat = DataFormat.TwosComplement)]

	public System.Collections.Generic.List<int> Limit
	{
		get { return _Limit; }
	}
		

	/// <summary>
	/// A required int under tag 9, stored exactly as loaded.
	/// </summary>
	private int _Show;	
	[ProtoMember(9, IsRequired = true, Name = "Show", DataFormat = DataFormat.TwosComplement)]

	public int Show
	{
		get { return _Show; }
		set { _Show = value; }

	}	

	private IExtension extensionObject;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
}
