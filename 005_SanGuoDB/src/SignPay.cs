/*
 * One cumulative-spending reward threshold as a protobuf-net contract, with three required ints,
 * ID, SignTime and Cost, under tags 1 to 3 and an unknown-field store. The class holds data only.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
/// <summary>
/// 领取累积消费奖励
/// </summary>
[Serializable, ProtoContract(Name="SignPay")]
public class SignPay : IExtensible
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
	/// 领取累积消费奖励所需
	/// </summary>
	private int _SignTime;	
	/// <summary>
	/// Encoded as a plain varint: values from 0 to 127 take one byte, larger values take more, and
	/// negatives take ten.
	/// </summary>
	[ProtoMember(2, IsRequired = true, Name = "SignTime", DataFormat = DataFormat.TwosComplement)]

	public int SignTime
	{
		get { return _SignTime; }
		set { _SignTime = value; }

	}	

	/// <summary>
	/// 每天消费消费量
	/// </summary>
	private int _Cost;	
	[ProtoMember(3, IsRequired = true, Name = "Cost", DataFormat = DataFormat.TwosComplement)]

	public int Cost
	{
		get { return _Cost; }
		set { _Cost = value; }

	}	

	private IExtension extensionObject;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
}
