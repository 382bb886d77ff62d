/*
 * One day's entry of a seven-day shop as a protobuf-net contract: a required Day int under tag 1
 * and three get-only repeated members, two int lists and a list of IDCount messages. The lists are
 * never null. Nothing here requires ShowPrice, Price and Item to have matching lengths or lines up
 * their indices.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
/// <summary>
/// 七天商店
/// </summary>
[Serializable, ProtoContract(Name="SevenDayShop")]
public class SevenDayShop : IExtensible
{      
	/// <summary>
	/// 天数
	/// </summary>
	private int _Day;	
	[ProtoMember(1, IsRequired = true, Name = "Day", DataFormat = DataFormat.TwosComplement)]

	public int Day
	{
		get { return _Day; }
		set { _Day = value; }

	}	
		
	/// <summary>
	/// Repeated ints under tag 2, written with one tag header per element because IsPacked is not
	/// set.
	/// </summary>
	private readonly System.Collections.Generic.List<int> _ShowPrice = new System.Collections.Generic.List<int>();
	[ProtoMember(2, Name = "ShowPrice", DataFormat = DataFormat.TwosComplement)]

	public System.Collections.Generic.List<int> ShowPrice
	{
		get { return _ShowPrice; }
	}
		
		
	private readonly System.Collections.Generic.List<int> _Price = new System.Collections.Generic.List<int>();
	[ProtoMember(3, Name = "Price", DataFormat = DataFormat.TwosComplement)]

	public System.Collections.Generic.List<int> Price
	{
		get { return _Price; }
	}
		
		
	/// <summary>
	/// Each IDCount is written as a nested length-prefixed message under tag 4.
	/// </summary>
	private readonly System.Collections.Generic.List<IDCount> _Item = new System.Collections.Generic.List<IDCount>();
	[ProtoMember(4, Name = "Item", DataFormat = DataFormat.Default)]

	public System.Collections.Generic.List<IDCount> Item
	{
		get { return _Item; }
	}

	private IExtension extensionObject;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
}
