/*
 * One seven-day goal entry as a protobuf-net contract. ID, Day and Title are required scalars
 * under tags 1 to 3, and Task is a get-only int list under tag 4. The class only carries data and
 * does not say what each int in Task means.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
/// <summary>
/// 七天目标
/// </summary>
[Serializable, ProtoContract(Name="SevenDayTask")]
public class SevenDayTask : IExtensible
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
	private int _Day;	
	[ProtoMember(2, IsRequired = true, Name = "Day", DataFormat = DataFormat.TwosComplement)]

	public int Day
	{
		get { return _Day; }
		set { _Day = value; }

	}	

	/// <summary>
	/// 标题
	/// </summary>
	private string _Title;	
	[ProtoMember(3, IsRequired = true, Name = "Title", DataFormat = DataFormat.Default)]

	public string Title
	{
		get { return _Title; }
		set { _Title = value; }

	}	
		
	/// <summary>
	/// Never null. An entry with no task ints writes no tag 4 fields at all, and reading such bytes
	/// back yields an empty list rather than null.
	/// </summary>
	private readonly System.Collections.Generic.List<int> _Task = new System.Collections.Generic.List<int>();
	[ProtoMember(4, Name = "Task", DataFormat = DataFormat.TwosComplement)]

	public System.Collections.Generic.List<int> Task
	{
		get { return _Task; }
	}

	private IExtension extensionObject;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
}
