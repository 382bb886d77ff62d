/*
 * These routines hand-code protobuf-net serialization for several table record types inside the
 * partial DBSerializer TypeModel. Every Write first checks that the object's runtime type is
 * exactly the declared type. It then emits each field with a header carrying its number and wire
 * type, and finishes by re-emitting any stored extension data. Every Read loops over field headers
 * until the message ends, creating and registering the instance when the first field arrives and
 * sending unknown fields to extension data. Nested IDCount entries are framed with
 * StartSubItem/EndSubItem around the IDCount overloads. EquipBase.EnumKeys is mapped to and from
 * the fixed wire numbers 1 to 23.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

namespace SanGuo.DB
{
    public sealed partial class DBSerializer : TypeModel
    {
		/// <summary>
		/// Serializes an EquipBase as field 1 ID (varint), 2 Key (string), 3 Value (varint) and 4
		/// Des (string), written in ascending field order.
		/// </summary>
		private static void Write(EquipBase a, global::ProtoBuf.ProtoWriter b)
		{
			// The comparison uses exact type equality, so a subclass instance is rejected by
			// ThrowUnexpectedSubtype rather than written with the base layout.
			if((object)((object)a).GetType() != (object)typeof(EquipBase))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(EquipBase), ((object)a).GetType());
			}
			// Integer fields have no default check, so ID is written even when it is 0; a record
			// with ID 0 still costs a header byte plus a one-byte varint.
			int ID = a.ID;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(ID, b);
			string Key = a.Key;
			// A null string is omitted entirely, while an empty string is still written; on read,
			// an absent field 2 leaves Key as whatever the instance already held.
			if(Key != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(Key, b);
			}
			int Value = a.Value;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(Value, b);
			string Des = a.Des;
			if(Des != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(Des, b);
			}
			// Appends unknown fields kept from an earlier read so they survive a round trip; the
			// cast requires EquipBase to implement IExtensible, otherwise the cast throws
			// InvalidCastException.
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)a, b);
		}

		/// <summary>
		/// Deserializes into a, or into a new EquipBase when a is null; passing an existing
		/// instance merges, so only the fields present in the stream overwrite its values.
		/// </summary>
		private static EquipBase Read(EquipBase a, global::ProtoBuf.ProtoReader b)
		{
			int num;
			// ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the
			// loop; fields may arrive in any order and repeats simply overwrite.
			while((num = b.ReadFieldHeader()) > 0)
			{
				int iD;
				if(num == 1)
				{
					// The instance is created only when the first field arrives, and NoteObject
					// registers it with the reader before any field is assigned.
					if((object)a == null)
					{
						EquipBase equipBase = new EquipBase();
						global::ProtoBuf.ProtoReader.NoteObject((object)equipBase, b);
						a = equipBase;
					}
					iD = b.ReadInt32();
					a.ID = iD;
					continue;
				}
				string key;
				if(num == 2)
				{
					if((object)a == null)
					{
						EquipBase equipBase2 = new EquipBase();
						global::ProtoBuf.ProtoReader.NoteObject((object)equipBase2, b);
						a = equipBase2;
					}
					key = b.ReadString();
					// A null check guards the assignment so a null read cannot clear a value that
					// is already set.
					if(key != null)
					{
						a.Key = key;
					}
					continue;
				}
				if(num == 3)
				{
					if((object)a == null)
					{
						EquipBase equipBase3 = new EquipBase();
						global::ProtoBuf.ProtoReader.NoteObject((object)equipBase3, b);
						a = equipBase3;
					}
					iD = b.ReadInt32();
					a.Value = iD;
					continue;
				}
				if(num == 4)
				{
					if((object)a == null)
					{
						EquipBase equipBase4 = new EquipBase();
						global::ProtoBuf.ProtoReader.NoteObject((object)equipBase4, b);
						a = equipBase4;
					}
					key = b.ReadString();
					if(key != null)
					{
						a.Des = key;
					}
					continue;
				}
				// Any field number other than 1 to 4 is not skipped; AppendExtensionData stores it
				// on the instance so Write can emit it again later.
				if((object)a == null)
				{
					EquipBase equipBase5 = new EquipBase();
					global::ProtoBuf.ProtoReader.NoteObject((object)equipBase5, b);
					a = equipBase5;
				}
				b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
			}
			// An empty message never enters the loop, so this still returns a fresh default
			// EquipBase rather than null.
			if((object)a == null)
			{
				EquipBase equipBase6 = new EquipBase();
				global::ProtoBuf.ProtoReader.NoteObject((object)equipBase6, b);
				a = equipBase6;
			}
			return a;
		}

		/// <summary>
		/// Writes an EquipBase.EnumKeys as field 1 holding a fixed number, for example
		/// EQUIPBASE_EQUIP1OPENLEVEL becomes 4 and EQUIPBASE_EQUIP6GEM3UNLOCK becomes 23.
		/// </summary>
		private static void Write(EquipBase.EnumKeys a, global::ProtoBuf.ProtoWriter b)
		{
			// The header is written before the value is matched, so an unmatched value fails after
			// the header has already gone to the writer.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			if(a == EquipBase.EnumKeys.EQUIPBASE_QUENCHOPENCOST)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
				return;
			}
			if(a == EquipBase.EnumKeys.EQUIPBASE_QUENCHLOCKCOST)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
				return;
			}
			if(a == EquipBase.EnumKeys.EQUIPBASE_QUENCHCOSTITEM)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(3, b);
				return;
			}
			if(a == EquipBase.EnumKeys.EQUIPBASE_EQUIP1OPENLEVEL)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(4, b);
				return;
			}
			if(a == EquipBase.EnumKeys.EQUIPBASE_EQUIP2OPENLEVEL)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(5, b);
				return;
			}
			if(a == EquipBase.EnumKeys.EQUIPBASE_EQUIP3OPENLEVEL)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(6, b);
				return;
			}
			if(a == EquipBase.EnumKeys.EQUIPBASE_EQUIP4OPENLEVEL)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(7, b);
				return;
			}
			if(a == EquipBase.EnumKeys.EQUIPBASE_EQUIP5OPENLEVEL)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(8, b);
				return;
			}
			if(a == EquipBase.EnumKeys.EQUIPBASE_EQUIP6OPENLEVEL)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(9, b);
				return;
			}
			if(a == EquipBase.EnumKeys.EQUIPBASE_INTENSIFYOPENLEVEL)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(10, b);
				return;
			}
			if(a == EquipBase.EnumKeys.EQUIPBASE_PLATEOPENLEVEL)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(11, b);
				return;
			}
			if(a == EquipBase.EnumKeys.EQUIPBASE_QUENCHOPENLEVEL)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(12, b);
				return;
			}
			if(a == EquipBase.EnumKeys.EQUIPBASE_GEMOPENLEVEL)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(13, b);
				return;
			}
			if(a == EquipBase.EnumKeys.EQUIPBASE_QUENCHCRITKEY)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(14, b);
				return;
			}
			if(a == EquipBase.EnumKeys.EQUIPBASE_QUENCH1UNLOCK)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(15, b);
				return;
			}
			if(a == EquipBase.EnumKeys.EQUIPBASE_QUENCH2UNLOCK)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(16, b);
				return;
			}
			if(a == EquipBase.EnumKeys.EQUIPBASE_QUENCH3UNLOCK)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(17, b);
				return;
			}
			if(a == EquipBase.EnumKeys.EQUIPBASE_EQUIP5GEM1UNLOCK)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(18, b);
				return;
			}
			if(a == EquipBase.EnumKeys.EQUIPBASE_EQUIP5GEM2UNLOCK)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(19, b);
				return;
			}
			if(a == EquipBase.EnumKeys.EQUIPBASE_EQUIP5GEM3UNLOCK)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(20, b);
				return;
			}
			if(a == EquipBase.EnumKeys.EQUIPBASE_EQUIP6GEM1UNLOCK)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(21, b);
				return;
			}
			if(a == EquipBase.EnumKeys.EQUIPBASE_EQUIP6GEM2UNLOCK)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(22, b);
				return;
			}
			if(a == EquipBase.EnumKeys.EQUIPBASE_EQUIP6GEM3UNLOCK)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(23, b);
				return;
			}
			// Reached only when none of the 23 known members matched; ThrowEnumException reports
			// the value instead of writing an undefined number.
			global::ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
		}

		/// <summary>
		/// Reverses the mapping above; the reader must already be positioned on the value, because
		/// this method reads no header of its own.
		/// </summary>
		private static EquipBase.EnumKeys Read(EquipBase.EnumKeys a, global::ProtoBuf.ProtoReader b)
		{
			EquipBase.EnumKeys result = default(EquipBase.EnumKeys);
			// For example, a wire value of 12 returns EQUIPBASE_QUENCHOPENLEVEL and 13 returns
			// EQUIPBASE_GEMOPENLEVEL; the members come back in the same 1 to 23 order used by
			// Write.
			int value = b.ReadInt32();
			if(value == 1)
			{
				return EquipBase.EnumKeys.EQUIPBASE_QUENCHOPENCOST;
			}
			if(value == 2)
			{
				return EquipBase.EnumKeys.EQUIPBASE_QUENCHLOCKCOST;
			}
			if(value == 3)
			{
				return EquipBase.EnumKeys.EQUIPBASE_QUENCHCOSTITEM;
			}
			if(value == 4)
			{
				return EquipBase.EnumKeys.EQUIPBASE_EQUIP1OPENLEVEL;
			}
			if(value == 5)
			{
				return EquipBase.EnumKeys.EQUIPBASE_EQUIP2OPENLEVEL;
			}
			if(value == 6)
			{
				return EquipBase.EnumKeys.EQUIPBASE_EQUIP3OPENLEVEL;
			}
			if(value == 7)
			{
				return EquipBase.EnumKeys.EQUIPBASE_EQUIP4OPENLEVEL;
			}
			if(value == 8)
			{
				return EquipBase.EnumKeys.EQUIPBASE_EQUIP5OPENLEVEL;
			}
			if(value == 9)
			{
				return EquipBase.EnumKeys.EQUIPBASE_EQUIP6OPENLEVEL;
			}
			if(value == 10)
			{
				return EquipBase.EnumKeys.EQUIPBASE_INTENSIFYOPENLEVEL;
			}
			if(value == 11)
			{
				return EquipBase.EnumKeys.EQUIPBASE_PLATEOPENLEVEL;
			}
			if(value == 12)
			{
				return EquipBase.EnumKeys.EQUIPBASE_QUENCHOPENLEVEL;
			}
			if(value == 13)
			{
				return EquipBase.EnumKeys.EQUIPBASE_GEMOPENLEVEL;
			}
			if(value == 14)
			{
				return EquipBase.EnumKeys.EQUIPBASE_QUENCHCRITKEY;
			}
			if(value == 15)
			{
				return EquipBase.EnumKeys.EQUIPBASE_QUENCH1UNLOCK;
			}
			if(value == 16)
			{
				return EquipBase.EnumKeys.EQUIPBASE_QUENCH2UNLOCK;
			}
			if(value == 17)
			{
				return EquipBase.EnumKeys.EQUIPBASE_QUENCH3UNLOCK;
			}
			if(value == 18)
			{
				return EquipBase.EnumKeys.EQUIPBASE_EQUIP5GEM1UNLOCK;
			}
			if(value == 19)
			{
				return EquipBase.EnumKeys.EQUIPBASE_EQUIP5GEM2UNLOCK;
			}
			if(value == 20)
			{
				return EquipBase.EnumKeys.EQUIPBASE_EQUIP5GEM3UNLOCK;
			}
			if(value == 21)
			{
				return EquipBase.EnumKeys.EQUIPBASE_EQUIP6GEM1UNLOCK;
			}
			if(value == 22)
			{
				return EquipBase.EnumKeys.EQUIPBASE_EQUIP6GEM2UNLOCK;
			}
			if(value == 23)
			{
				return EquipBase.EnumKeys.EQUIPBASE_EQUIP6GEM3UNLOCK;
			}
			// Any number outside 1 to 23 is reported through ThrowEnumException; the default
			// result after it only gives this path a return value.
			b.ThrowEnumException(typeof(EquipBase.EnumKeys), value);
			return result;
		}

		/// <summary>
		/// Serializes an EquipCoinCost as field 1 ID (varint) and field 2 Parameters (string), with
		/// Parameters omitted when null.
		/// </summary>
		private static void Write(EquipCoinCost a, global::ProtoBuf.ProtoWriter b)
		{
			if((object)((object)a).GetType() != (object)typeof(EquipCoinCost))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(EquipCoinCost), ((object)a).GetType());
			}
			int iD = a.ID;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(iD, b);
			string parameters = a.Parameters;
			if(parameters != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(parameters, b);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)a, b);
		}

		/// <summary>
		/// Follows the same lazy-create, field-dispatch and extension-data pattern as the EquipBase
		/// reader, but handles only fields 1 and 2.
		/// </summary>
		private static EquipCoinCost Read(EquipCoinCost a, global::ProtoBuf.ProtoReader b)
		{
			int num;
			while((num = b.ReadFieldHeader()) > 0)
			{
				int iD;
				if(num == 1)
				{
					if((object)a == null)
					{
						EquipCoinCost equipCoinCost = new EquipCoinCost();
						global::ProtoBuf.ProtoReader.NoteObject((object)equipCoinCost, b);
						a = equipCoinCost;
					}
					iD = b.ReadInt32();
					a.ID = iD;
					continue;
				}
				string parameters;
				if(num == 2)
				{
					if((object)a == null)
					{
						EquipCoinCost equipCoinCost2 = new EquipCoinCost();
						global::ProtoBuf.ProtoReader.NoteObject((object)equipCoinCost2, b);
						a = equipCoinCost2;
					}
					parameters = b.ReadString();
					if(parameters != null)
					{
						a.Parameters = parameters;
					}
					continue;
				}
				if((object)a == null)
				{
					EquipCoinCost equipCoinCost3 = new EquipCoinCost();
					global::ProtoBuf.ProtoReader.NoteObject((object)equipCoinCost3, b);
					a = equipCoinCost3;
				}
				b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
			}
			if((object)a == null)
			{
				EquipCoinCost equipCoinCost4 = new EquipCoinCost();
				global::ProtoBuf.ProtoReader.NoteObject((object)equipCoinCost4, b);
				a = equipCoinCost4;
			}
			return a;
		}

		/// <summary>
		/// Serializes an EquipMaterialGroup as field 1 Id followed by each IDCount in Items as a
		/// separate, length-delimited field 2 entry.
		/// </summary>
		private static void Write(EquipMaterialGroup a, global::ProtoBuf.ProtoWriter b)
		{
			if((object)((object)a).GetType() != (object)typeof(EquipMaterialGroup))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(EquipMaterialGroup), ((object)a).GetType());
			}
			int id = a.Id;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, b);
			List<IDCount> items = a.Items;
			// A null Items list writes no field 2 entries at all, and an empty list produces the
			// same bytes, so a reader cannot tell the two apart.
			if(items != null)
			{
				foreach(IDCount current in items)
				{
					// Every element gets its own header, so a list of three items produces three
					// field 2 entries, each holding one embedded message.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
					// StartSubItem opens a length-delimited frame and EndSubItem closes it using
					// the token, so the two calls must stay paired around the nested Write.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, b);
					DBSerializer.Write(current, b);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)a, b);
		}

		/// <summary>
		/// Reads an EquipMaterialGroup; field 2 entries are decoded as nested IDCount messages, and
		/// anything other than fields 1 and 2 goes to extension data.
		/// </summary>
		private static EquipMaterialGroup Read(EquipMaterialGroup a, global::ProtoBuf.ProtoReader b)
		{
			int num;
			while((num = b.ReadFieldHeader()) > 0)
			{
				int id;
				if(num == 1)
				{
					if((object)a == null)
					{
						EquipMaterialGroup equipMaterialGroup = new EquipMaterialGroup();
						global::ProtoBuf.ProtoReader.NoteObject((object)equipMaterialGroup, b);
						a = equipMaterialGroup;
					}
					id = b.ReadInt32();
					a.Id = id;
					continue;
				}
				if(num == 2)
				{
					if((object)a == null)
					{
						EquipMaterialGroup equipMaterialGroup2 = new EquipMaterialGroup();
						global::ProtoBuf.ProtoReader.NoteObject((object)equipMaterialGroup2, b);
						a = equipMaterialGroup2;
					}
					// A list is only created here when Items is null; each decoded element is then
					// appended to that local list reference.
					List<IDCount> list = a.Items;
					if(list == null)
					{
						list = new List<IDCount>();
					}
					// The current field number is captured so the loop below can keep consuming
					// consecutive field 2 entries without going back to the outer dispatch.
					id = b.FieldNumber;
					// TryReadFieldHeader advances only when the next header matches this number,
					// so a run of field 2 entries is read in a single pass.
					do
					{
						List<IDCount> items = list;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
						// Passing null makes the IDCount reader build a new object for each
						// element instead of merging into a shared one.
						IDCount item = DBSerializer.Read((IDCount)null, b);
						global::ProtoBuf.ProtoReader.EndSubItem(token, b);
						items.Add(item);
					}
					while(b.TryReadFieldHeader(id));
					continue;
				}
				if((object)a == null)
				{
					EquipMaterialGroup equipMaterialGroup3 = new EquipMaterialGroup();
					global::ProtoBuf.ProtoReader.NoteObject((object)equipMaterialGroup3, b);
					a = equipMaterialGroup3;
				}
				b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
			}
			if((object)a == null)
			{
				EquipMaterialGroup equipMaterialGroup4 = new EquipMaterialGroup();
				global::ProtoBuf.ProtoReader.NoteObject((object)equipMaterialGroup4, b);
				a = equipMaterialGroup4;
			}
			return a;
		}

		/// <summary>
		/// Serializes an EquipRecycle as varint fields 1 to 4 (Id, Star, Job, Part), then each
		/// MaterialGroup integer as its own field 5 entry.
		/// </summary>
		private static void Write(EquipRecycle a, global::ProtoBuf.ProtoWriter b)
		{
			if((object)((object)a).GetType() != (object)typeof(EquipRecycle))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(EquipRecycle), ((object)a).GetType());
			}
			int id = a.Id;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, b);
			int star = a.Star;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(star, b);
			int job = a.Job;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(job, b);
			int part = a.Part;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(part, b);
			List<int> materialGroup = a.MaterialGroup;
			if(materialGroup != null)
			{
				// Elements are written unpacked, one header per value, so MaterialGroup [7, 9]
				// becomes two separate field 5 varints.
				foreach(int current in materialGroup)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
					global::ProtoBuf.ProtoWriter.WriteInt32(current, b);
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)a, b);
		}

		/// <summary>
		/// Reads an EquipRecycle, accepting both the unpacked form this file writes and a packed
		/// form of field 5.
		/// </summary>
		private static EquipRecycle Read(EquipRecycle a, global::ProtoBuf.ProtoReader b)
		{
			int num;
			while((num = b.ReadFieldHeader()) > 0)
			{
				int i;
				if(num == 1)
				{
					if((object)a == null)
					{
						EquipRecycle equipRecycle = new EquipRecycle();
						global::ProtoBuf.ProtoReader.NoteObject((object)equipRecycle, b);
						a = equipRecycle;
					}
					i = b.ReadInt32();
					a.Id = i;
					continue;
				}
				if(num == 2)
				{
					if((object)a == null)
					{
						EquipRecycle equipRecycle2 = new EquipRecycle();
						global::ProtoBuf.ProtoReader.NoteObject((object)equipRecycle2, b);
						a = equipRecycle2;
					}
					i = b.ReadInt32();
					a.Star = i;
					continue;
				}
				if(num == 3)
				{
					if((object)a == null)
					{
						EquipRecycle equipRecycle3 = new EquipRecycle();
						global::ProtoBuf.ProtoReader.NoteObject((object)equipRecycle3, b);
						a = equipRecycle3;
					}
					i = b.ReadInt32();
					a.Job = i;
					continue;
				}
				if(num == 4)
				{
					if((object)a == null)
					{
						EquipRecycle equipRecycle4 = new EquipRecycle();
						global::ProtoBuf.ProtoReader.NoteObject((object)equipRecycle4, b);
						a = equipRecycle4;
					}
					i = b.ReadInt32();
					a.Part = i;
					continue;
				}
				if(num == 5)
				{
					if((object)a == null)
					{
						EquipRecycle equipRecycle5 = new EquipRecycle();
						global::ProtoBuf.ProtoReader.NoteObject((object)equipRecycle5, b);
						a = equipRecycle5;
					}
					List<int> list = a.MaterialGroup;
					if(list == null)
					{
						list = new List<int>();
					}
					// A String wire type on field 5 means a packed block: a single length prefix
					// followed by back-to-back varints. Any other wire type is read one value per
					// header.
					if(b.WireType != global::ProtoBuf.WireType.String)
					{
						i = b.FieldNumber;
						// The unpacked branch keeps reading while the next header is still field
						// 5, so [7, 9] written above comes back as two appended values.
						do
						{
							list.Add(b.ReadInt32());
						}
						while(b.TryReadFieldHeader(i));
					}
					else
					{
						// The packed branch frames the block as a sub-item, and HasSubValue
						// reports whether varints remain before the block's length is used up.
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
						while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, b))
						{
							list.Add(b.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token, b);
					}
					continue;
				}
				if((object)a == null)
				{
					EquipRecycle equipRecycle6 = new EquipRecycle();
					global::ProtoBuf.ProtoReader.NoteObject((object)equipRecycle6, b);
					a = equipRecycle6;
				}
				b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
			}
			if((object)a == null)
			{
				EquipRecycle equipRecycle7 = new EquipRecycle();
				global::ProtoBuf.ProtoReader.NoteObject((object)equipRecycle7, b);
				a = equipRecycle7;
			}
			return a;
		}

		/// <summary>
		/// Serializes an Errorcode as CodeID (1), Des (2), ErrorType (3), ErrorDesc (4) and
		/// ErrorDes (5), followed by the JumpUI entries as field 6.
		/// </summary>
		private static void Write(Errorcode a, global::ProtoBuf.ProtoWriter b)
		{
			if((object)((object)a).GetType() != (object)typeof(Errorcode))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Errorcode), ((object)a).GetType());
			}
			int codeID = a.CodeID;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(codeID, b);
			string des = a.Des;
			if(des != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(des, b);
			}
			int errorType = a.ErrorType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(errorType, b);
			string errorDesc = a.ErrorDesc;
			if(errorDesc != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(errorDesc, b);
			}
			// ErrorDes and ErrorDesc are separate properties on separate field numbers, 5 and 4,
			// so swapping them would change what readers receive.
			string errorDes = a.ErrorDes;
			if(errorDes != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(errorDes, b);
			}
			// Each JumpUI IDCount is written as its own length-delimited field 6 entry, framed in
			// the same way as EquipMaterialGroup items.
			List<IDCount> jumpUI = a.JumpUI;
			if(jumpUI != null)
			{
				foreach(IDCount current in jumpUI)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, b);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, b);
					DBSerializer.Write(current, b);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)a, b);
		}

		/// <summary>
		/// Reads an Errorcode; string fields 2, 4 and 5 share one local, and field 6 decodes
		/// repeated nested IDCount messages.
		/// </summary>
		private static Errorcode Read(Errorcode a, global::ProtoBuf.ProtoReader b)
		{
			int num;
			while((num = b.ReadFieldHeader()) > 0)
			{
				int result;
				if(num == 1)
				{
					if((object)a == null)
					{
						Errorcode errorcode = new Errorcode();
						global::ProtoBuf.ProtoReader.NoteObject((object)errorcode, b);
						a = errorcode;
					}
					result = b.ReadInt32();
					a.CodeID = result;
					continue;
				}
				string text;
				if(num == 2)
				{
					if((object)a == null)
					{
						Errorcode errorcode2 = new Errorcode();
						global::ProtoBuf.ProtoReader.NoteObject((object)errorcode2, b);
						a = errorcode2;
					}
					text = b.ReadString();
					if(text != null)
					{
						a.Des = text;
					}
					continue;
				}
				if(num == 3)
				{
					if((object)a == null)
					{
						Errorcode errorcode3 = new Errorcode();
						global::ProtoBuf.ProtoReader.NoteObject((object)errorcode3, b);
						a = errorcode3;
					}
					result = b.ReadInt32();
					a.ErrorType = result;
					continue;
				}
				if(num == 4)
				{
					if((object)a == null)
					{
						Errorcode errorcode4 = new Errorcode();
						global::ProtoBuf.ProtoReader.NoteObject((object)errorcode4, b);
						a = errorcode4;
					}
					text = b.ReadString();
					if(text != null)
					{
						a.ErrorDesc = text;
					}
					continue;
				}
				if(num == 5)
				{
					if((object)a == null)
					{
						Errorcode errorcode5 = new Errorcode();
						global::ProtoBuf.ProtoReader.NoteObject((object)errorcode5, b);
						a = errorcode5;
					}
					text = b.ReadString();
					if(text != null)
					{
						a.ErrorDes = text;
					}
					continue;
				}
				if(num == 6)
				{
					if((object)a == null)
					{
						Errorcode errorcode6 = new Errorcode();
						global::ProtoBuf.ProtoReader.NoteObject((object)errorcode6, b);
						a = errorcode6;
					}
					List<IDCount> list = a.JumpUI;
					if(list == null)
					{
						list = new List<IDCount>();
					}
					// Consecutive field 6 entries are consumed together through
					// TryReadFieldHeader, with each one read as a fresh IDCount between
					// StartSubItem and EndSubItem.
					int fieldNumber = b.FieldNumber;
					do
					{
						List<IDCount> items = list;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
						IDCount item = DBSerializer.Read((IDCount)null, b);
						global::ProtoBuf.ProtoReader.EndSubItem(token, b);
						items.Add(item);
					}
					while(b.TryReadFieldHeader(fieldNumber));
					continue;
				}
				// Unrecognised field numbers are stored as extension data rather than dropped,
				// after the instance has been created if needed.
				if((object)a == null)
				{
					Errorcode errorcode7 = new Errorcode();
					global::ProtoBuf.ProtoReader.NoteObject((object)errorcode7, b);
					a = errorcode7;
				}
				b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
			}
			if((object)a == null)
			{
				Errorcode errorcode8 = new Errorcode();
				global::ProtoBuf.ProtoReader.NoteObject((object)errorcode8, b);
				a = errorcode8;
			}
			return a;
		}

		/// <summary>
		/// Serializes an EventRecruit as two varint fields, 1 ID and 2 HeroID, each written even
		/// when zero.
		/// </summary>
		private static void Write(EventRecruit a, global::ProtoBuf.ProtoWriter b)
		{
			if((object)((object)a).GetType() != (object)typeof(EventRecruit))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(EventRecruit), ((object)a).GetType());
			}
			int iD = a.ID;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(iD, b);
			int heroID = a.HeroID;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(heroID, b);
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)a, b);
		}

		/// <summary>
		/// Reads an EventRecruit using the same lazy-create and extension-data pattern; an empty
		/// message still yields a new instance.
		/// </summary>
		private static EventRecruit Read(EventRecruit a, global::ProtoBuf.ProtoReader b)
		{
			int num;
			while((num = b.ReadFieldHeader()) > 0)
			{
				int i;
				if(num == 1)
				{
					if((object)a == null)
					{
						EventRecruit eventRecruit = new EventRecruit();
						global::ProtoBuf.ProtoReader.NoteObject((object)eventRecruit, b);
						a = eventRecruit;
					}
					i = b.ReadInt32();
					a.ID = i;
					continue;
				}
				if(num == 2)
				{
					if((object)a == null)
					{
						EventRecruit eventRecruit2 = new EventRecruit();
						global::ProtoBuf.ProtoReader.NoteObject((object)eventRecruit2, b);
						a = eventRecruit2;
					}
					i = b.ReadInt32();
					a.HeroID = i;
					continue;
				}
				if((object)a == null)
				{
					EventRecruit eventRecruit3 = new EventRecruit();
					global::ProtoBuf.ProtoReader.NoteObject((object)eventRecruit3, b);
					a = eventRecruit3;
				}
				b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
			}
			if((object)a == null)
			{
				EventRecruit eventRecruit4 = new EventRecruit();
				global::ProtoBuf.ProtoReader.NoteObject((object)eventRecruit4, b);
				a = eventRecruit4;
			}
			return a;
		}

		/// <summary>
		/// Serializes an Exchange as five varint fields, 1 to 5 (ID, ShopID, ShopItemID, CostValue,
		/// Count), with no fields skipped.
		/// </summary>
		private static void Write(Exchange a, global::ProtoBuf.ProtoWriter b)
		{
			if((object)((object)a).GetType() != (object)typeof(Exchange))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Exchange), ((object)a).GetType());
			}
			int iD = a.ID;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(iD, b);
			int shopID = a.ShopID;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(shopID, b);
			int shopItemID = a.ShopItemID;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(shopItemID, b);
			int costValue = a.CostValue;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(costValue, b);
			int count = a.Count;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(count, b);
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)a, b);
		}

		/// <summary>
		/// Reads an Exchange field by field; a repeated field number overwrites the earlier value,
		/// because each branch assigns directly.
		/// </summary>
		private static Exchange Read(Exchange a, global::ProtoBuf.ProtoReader b)
		{
			int num;
			while((num = b.ReadFieldHeader()) > 0)
			{
				int i;
				if(num == 1)
				{
					if((object)a == null)
					{
						Exchange exchange = new Exchange();
						global::ProtoBuf.ProtoReader.NoteObject((object)exchange, b);
						a = exchange;
					}
					i = b.ReadInt32();
					a.ID = i;
					continue;
				}
				if(num == 2)
				{
					if((object)a == null)
					{
						Exchange exchange2 = new Exchange();
						global::ProtoBuf.ProtoReader.NoteObject((object)exchange2, b);
						a = exchange2;
					}
					i = b.ReadInt32();
					a.ShopID = i;
					continue;
				}
				if(num == 3)
				{
					if((object)a == null)
					{
						Exchange exchange3 = new Exchange();
						global::ProtoBuf.ProtoReader.NoteObject((object)exchange3, b);
						a = exchange3;
					}
					i = b.ReadInt32();
					a.ShopItemID = i;
					continue;
				}
				if(num == 4)
				{
					if((object)a == null)
					{
						Exchange exchange4 = new Exchange();
						global::ProtoBuf.ProtoReader.NoteObject((object)exchange4, b);
						a = exchange4;
					}
					i = b.ReadInt32();
					a.CostValue = i;
					continue;
				}
				if(num == 5)
				{
					if((object)a == null)
					{
						Exchange exchange5 = new Exchange();
						global::ProtoBuf.ProtoReader.NoteObject((object)exchange5, b);
						a = exchange5;
					}
					i = b.ReadInt32();
					a.Count = i;
					continue;
				}
				if((object)a == null)
				{
					Exchange exchange6 = new Exchange();
					global::ProtoBuf.ProtoReader.NoteObject((object)exchange6, b);
					a = exchange6;
				}
				b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
			}
			if((object)a == null)
			{
				Exchange exchange7 = new Exchange();
				global::ProtoBuf.ProtoReader.NoteObject((object)exchange7, b);
				a = exchange7;
			}
			return a;
		}

		/// <summary>
		/// Serializes an ExchangeBase as field 1 ID, then Key, Value and Des as string fields 2 to
		/// 4, each omitted when null.
		/// </summary>
		private static void Write(ExchangeBase a, global::ProtoBuf.ProtoWriter b)
		{
			if((object)((object)a).GetType() != (object)typeof(ExchangeBase))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ExchangeBase), ((object)a).GetType());
			}
			int iD = a.ID;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(iD, b);
			string key = a.Key;
			if(key != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(key, b);
			}
			// Unlike EquipBase, whose field 3 is a varint, Value here is a string and is written
			// with the String wire type, so the two layouts are not interchangeable.
			string value = a.Value;
			if(value != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(value, b);
			}
			string des = a.Des;
			if(des != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(des, b);
			}
			// Appends any preserved unknown fields after the known ones, matching the order used
			// by every other Write in this class.
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)a, b);
		}
	}
}
