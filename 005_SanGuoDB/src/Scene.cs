/*
 * Describes one stage as a protobuf-net contract with sixteen tagged members. Scalars use get/set
 * properties. The four repeated members are get-only lists created with the object, so the
 * serializer adds decoded elements to them instead of replacing them. No checks are made, so
 * values such as SpiritNeed or FightMaxTimes are only as sensible as the loaded data.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
/// <summary>
/// 副本关卡基础配置
/// </summary>
[Serializable, ProtoContract(Name="Scene")]
public class Scene : IExtensible
{      
	/// <summary>
	/// 关卡id
	/// </summary>
	private int _ID;	
	[ProtoMember(1, IsRequired = true, Name = "ID", DataFormat = DataFormat.TwosComplement)]

	public int ID
	{
		get { return _ID; }
		set { _ID = value; }

	}	

	/// <summary>
	/// 怪物出生id
	/// </summary>
	private int _MonsterBornID;	
	[ProtoMember(2, IsRequired = true, Name = "MonsterBornID", DataFormat = DataFormat.TwosComplement)]

	public int MonsterBornID
	{
		get { return _MonsterBornID; }
		set { _MonsterBornID = value; }

	}	
		
	/// <summary>
	/// Readonly and initialised inline, so FightSetID is never null, and an empty list writes
	/// nothing for tag 3. Callers add to or clear the returned list, since it cannot be reassigned.
	/// </summary>
	private readonly System.Collections.Generic.List<int> _FightSetID = new System.Collections.Generic.List<int>();
	/// <summary>
	/// A repeated member has no IsRequired flag. IsPacked is not set either, so each element is
	/// written with its own tag 3 header.
	/// </summary>
	[ProtoMember(3, Name = "FightSetID", DataFormat = DataFormat.TwosComplement)]

	public System.Collections.Generic.List<int> FightSetID
	{
		get { return _FightSetID; }
	}
		
		
	/// <summary>
	/// Elements keep their order on the wire. Merging bytes into an instance that already holds
	/// entries appends to them, so a reused instance should be cleared first.
	/// </summary>
	private readonly System.Collections.Generic.List<string> _PlotID = new System.Collections.Generic.List<string>();
	[ProtoMember(4, Name = "PlotID", DataFormat = DataFormat.Default)]

	public System.Collections.Generic.List<string> PlotID
	{
		get { return _PlotID; }
	}
		
	/// <summary>
	/// 怪物ID
	/// </summary>
	private int _MonsterID;	
	[ProtoMember(5, IsRequired = true, Name = "MonsterID", DataFormat = DataFormat.TwosComplement)]

	public int MonsterID
	{
		get { return _MonsterID; }
		set { _MonsterID = value; }

	}	

	/// <summary>
	/// 关卡名称
	/// </summary>
	private string _NameID;	
	[ProtoMember(6, IsRequired = true, Name = "NameID", DataFormat = DataFormat.Default)]

	public string NameID
	{
		get { return _NameID; }
		set { _NameID = value; }

	}	

	/// <summary>
	/// 战力要求
	/// </summary>
	private int _SuggestFighting;	
	/// <summary>
	/// The value is stored as given; no comparison against any other figure is made here.
	/// </summary>
	[ProtoMember(7, IsRequired = true, Name = "SuggestFighting", DataFormat = DataFormat.TwosComplement)]

	public int SuggestFighting
	{
		get { return _SuggestFighting; }
		set { _SuggestFighting = value; }

	}	

	/// <summary>
	/// 关卡标记
	/// </summary>
	private int _StarNum;	
	[ProtoMember(8, IsRequired = true, Name = "StarNum", DataFormat = DataFormat.TwosComplement)]

	public int StarNum
	{
		get { return _StarNum; }
		set { _StarNum = value; }

	}	

	/// <summary>
	/// 创建积分所用包裹ID
	/// </summary>
	private int _DropBoxID;	
	[ProtoMember(9, IsRequired = true, Name = "DropBoxID", DataFormat = DataFormat.TwosComplement)]

	public int DropBoxID
	{
		get { return _DropBoxID; }
		set { _DropBoxID = value; }

	}	
		
	/// <summary>
	/// Each element is an IDCount message written as a length-prefixed nested message under tag 10.
	/// </summary>
	private readonly System.Collections.Generic.List<IDCount> _NumGet = new System.Collections.Generic.List<IDCount>();
	[ProtoMember(10, Name = "NumGet", DataFormat = DataFormat.Default)]

	public System.Collections.Generic.List<IDCount> NumGet
	{
		get { return _NumGet; }
	}
		
	/// <summary>
	/// 副本描述
	/// </summary>
	private string _CarbonDec;	
	[ProtoMember(11, IsRequired = true, Name = "CarbonDec", DataFormat = DataFormat.Default)]

	public string CarbonDec
	{
		get { return _CarbonDec; }
		set { _CarbonDec = value; }

	}	

	/// <summary>
	/// 副本名字
	/// </summary>
	private string _CarbonName;	
	[ProtoMember(12, IsRequired = true, Name = "CarbonName", DataFormat = DataFormat.Default)]

	public string CarbonName
	{
		get { return _CarbonName; }
		set { _CarbonName = value; }

	}	

	/// <summary>
	/// 消耗精力
	/// </summary>
	private int _SpiritNeed;	
	[ProtoMember(13, IsRequired = true, Name = "SpiritNeed", DataFormat = DataFormat.TwosComplement)]

	public int SpiritNeed
	{
		get { return _SpiritNeed; }
		set { _SpiritNeed = value; }

	}	

	/// <summary>
	/// 关卡最大战斗次数
	/// </summary>
	private int _FightMaxTimes;	
	[ProtoMember(14, IsRequired = true, Name = "FightMaxTimes", DataFormat = DataFormat.TwosComplement)]

	public int FightMaxTimes
	{
		get { return _FightMaxTimes; }
		set { _FightMaxTimes = value; }

	}	
		
	/// <summary>
	/// Same shape as NumGet but under tag 15. The two lists are independent and may differ in
	/// length.
	/// </summary>
	private readonly System.Collections.Generic.List<IDCount> _FightResetDiamond = new System.Collections.Generic.List<IDCount>();
	[ProtoMember(15, Name = "FightResetDiamond", DataFormat = DataFormat.Default)]

	public System.Collections.Generic.List<IDCount> FightResetDiamond
	{
		get { return _FightResetDiamond; }
	}
		
	/// <summary>
	/// 额外宝箱小怪
	/// </summary>
	private int _ExBox;	
	[ProtoMember(16, IsRequired = true, Name = "ExBox", DataFormat = DataFormat.TwosComplement)]

	public int ExBox
	{
		get { return _ExBox; }
		set { _ExBox = value; }

	}	

	/// <summary>
	/// Unknown-field store, filled only when protobuf-net meets tags this class does not declare.
	/// </summary>
	private IExtension extensionObject;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
}
