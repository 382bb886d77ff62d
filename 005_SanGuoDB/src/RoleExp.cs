/*
 * Holds one row of per-level experience and cost settings as a protobuf-net contract. It has eight
 * integer members, each bound to a fixed tag from 1 to 8 and exposed through a plain get/set
 * property, plus a store for fields it does not recognise. The protobuf-net serializer or a caller
 * fills it, and the class does no validation or arithmetic on any value.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
/// <summary>
/// 角色等级经验消耗创建
/// </summary>
[Serializable, ProtoContract(Name="RoleExp")]
public class RoleExp : IExtensible
{      
	/// <summary>
	/// 等级
	/// </summary>
	private int _Level;	
	/// <summary>
	/// Tag 1 identifies this member on the wire. Renaming the property is harmless, but changing
	/// the number makes data already serialized load into the wrong member. IsRequired makes
	/// protobuf-net write the value even when it is 0.
	/// </summary>
	[ProtoMember(1, IsRequired = true, Name = "Level", DataFormat = DataFormat.TwosComplement)]

	public int Level
	{
		get { return _Level; }
		set { _Level = value; }

	}	

	/// <summary>
	/// 升级所需经验
	/// </summary>
	private int _ExpNeed;	
	[ProtoMember(2, IsRequired = true, Name = "ExpNeed", DataFormat = DataFormat.TwosComplement)]

	public int ExpNeed
	{
		get { return _ExpNeed; }
		set { _ExpNeed = value; }

	}	

	/// <summary>
	/// 每1精力所获经验
	/// </summary>
	private int _ExpGetPerSpirit;	
	/// <summary>
	/// TwosComplement writes the int as a plain varint, so a small positive value takes one byte
	/// and a negative value takes ten.
	/// </summary>
	[ProtoMember(3, IsRequired = true, Name = "ExpGetPerSpirit", DataFormat = DataFormat.TwosComplement)]

	public int ExpGetPerSpirit
	{
		get { return _ExpGetPerSpirit; }
		set { _ExpGetPerSpirit = value; }

	}	

	/// <summary>
	/// 每1活力所获经验
	/// </summary>
	private int _ExpGetPerStamina;	
	[ProtoMember(4, IsRequired = true, Name = "ExpGetPerStamina", DataFormat = DataFormat.TwosComplement)]

	public int ExpGetPerStamina
	{
		get { return _ExpGetPerStamina; }
		set { _ExpGetPerStamina = value; }

	}	

	/// <summary>
	/// 每完成一次任务所获经验
	/// </summary>
	private int _ExpGetTask;	
	[ProtoMember(5, IsRequired = true, Name = "ExpGetTask", DataFormat = DataFormat.TwosComplement)]

	public int ExpGetTask
	{
		get { return _ExpGetTask; }
		set { _ExpGetTask = value; }

	}	

	/// <summary>
	/// 每完成一次任务所获金币
	/// </summary>
	private int _GoldGetTask;	
	[ProtoMember(6, IsRequired = true, Name = "GoldGetTask", DataFormat = DataFormat.TwosComplement)]

	public int GoldGetTask
	{
		get { return _GoldGetTask; }
		set { _GoldGetTask = value; }

	}	

	/// <summary>
	/// 每招募1武将消耗精力
	/// </summary>
	private int _ExpSpiritHero;	
	[ProtoMember(7, IsRequired = true, Name = "ExpSpiritHero", DataFormat = DataFormat.TwosComplement)]

	public int ExpSpiritHero
	{
		get { return _ExpSpiritHero; }
		set { _ExpSpiritHero = value; }

	}	

	/// <summary>
	/// 每招募1武将消耗活力
	/// </summary>
	private int _ExpStaminaHero;	
	[ProtoMember(8, IsRequired = true, Name = "ExpStaminaHero", DataFormat = DataFormat.TwosComplement)]

	public int ExpStaminaHero
	{
		get { return _ExpStaminaHero; }
		set { _ExpStaminaHero = value; }

	}	

	/// <summary>
	/// Created lazily to hold fields whose tags this class does not declare, so data written by a
	/// contract with extra members survives a read and re-write.
	/// </summary>
	private IExtension extensionObject;

	/// <summary>
	/// Explicit interface member used by protobuf-net. When createIfMissing is false and nothing
	/// has been stored, it returns null instead of allocating a store.
	/// </summary>
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
}
