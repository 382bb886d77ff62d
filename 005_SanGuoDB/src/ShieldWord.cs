/*
 * One blocked word as a protobuf-net contract, with an integer ID under tag 1, the word text under
 * tag 2, and an unknown-field store.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
/// <summary>
/// 记录屏蔽词
/// </summary>
[Serializable, ProtoContract(Name="ShieldWord")]
public class ShieldWord : IExtensible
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
	/// 屏蔽词
	/// </summary>
	private string _Words;	
	/// <summary>
	/// Written as length-prefixed UTF-8. No trimming or case folding happens here, so any matching
	/// rules belong to the code that uses the word.
	/// </summary>
	[ProtoMember(2, IsRequired = true, Name = "Words", DataFormat = DataFormat.Default)]

	public string Words
	{
		get { return _Words; }
		set { _Words = value; }

	}	

	private IExtension extensionObject;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
}
