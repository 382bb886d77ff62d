/*
 * One sign-in reward row as a protobuf-net contract with six members under tags 1 to 6. ID, Days,
 * Month and HeroShow are required ints. ItemReward is a get-only list of IDCount messages, and
 * VipTimes is a get-only int list. Each row stands alone, and nothing here groups rows by Month or
 * orders them by Days.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
/// <summary>
/// 签到奖励
/// </summary>
[Serializable, ProtoContract(Name="SignReward")]
public class SignReward : IExtensible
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
	/// 天数
	/// </summary>
	private int _Days;	
	[ProtoMember(2, IsRequired = true, Name = "Days", DataFormat = DataFormat.TwosComplement)]

	public int Days
	{
		get { return _Days; }
		set { _Days = value; }

	}	

	/// <summary>
	/// 月份索引
	/// </summary>
	private int _Month;	
	[ProtoMember(3, IsRequired = true, Name = "Month", DataFormat = DataFormat.TwosComplement)]

	public int Month
	{
		get { return _Month; }
		set { _Month = value; }

	}	
		
	/// <summary>
	/// Each reward is a nested IDCount message under tag 4. An empty list writes nothing for that
	/// tag.
	/// </summary>
	private readonly System.Collections.Generic.List<IDCount> _ItemReward = new System.Collections.Generic.List<IDCount>();
	[ProtoMember(4, Name = "ItemReward", DataFormat = DataFormat.Default)]

	public System.Collections.Generic.List<IDCount> ItemReward
	{
		get { return _ItemReward; }
	}
		
	/// <summary>
	/// 额外展示武将
	/// </summary>
	private int _HeroShow;	
	[ProtoMember(5, IsRequired = true, Name = "HeroShow", DataFormat = DataFormat.TwosComplement)]

	public int HeroShow
	{
		get { return _HeroShow; }
		set { _HeroShow = value; }

	}	
		
	/// <summary>
	/// Repeated ints under tag 6. Neither the length nor the values are checked here.
	/// </summary>
	private readonly System.Collections.Generic.List<int> _VipTimes = new System.Collections.Generic.List<int>();
	[ProtoMember(6, Name = "VipTimes", DataFormat = DataFormat.TwosComplement)]

	public System.Collections.Generic.List<int> VipTimes
	{
		get { return _VipTimes; }
	}

	private IExtension extensionObject;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
}
