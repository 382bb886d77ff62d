/*
 * One row of shop ordering as a protobuf-net contract: Turn, ShopID and OpenLv as required ints
 * under tags 1 to 3, and a Des string under tag 4. The class has no sorting logic, so rows come
 * back in whatever order they were stored until a caller sorts them by Turn.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
/// <summary>
/// 商店顺序表
/// </summary>
[Serializable, ProtoContract(Name="Shopturn")]
public class Shopturn : IExtensible
{      
	/// <summary>
	/// 序列号
	/// </summary>
	private int _Turn;	
	[ProtoMember(1, IsRequired = true, Name = "Turn", DataFormat = DataFormat.TwosComplement)]

	public int Turn
	{
		get { return _Turn; }
		set { _Turn = value; }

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
	/// 解锁等级
	/// </summary>
	private int _OpenLv;	
	/// <summary>
	/// Not compared with anything here. A value of 0 or below loads like any other.
	/// </summary>
	[ProtoMember(3, IsRequired = true, Name = "OpenLv", DataFormat = DataFormat.TwosComplement)]

	public int OpenLv
	{
		get { return _OpenLv; }
		set { _OpenLv = value; }

	}	

	/// <summary>
	/// 相应解锁extend
	/// </summary>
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
}
}
