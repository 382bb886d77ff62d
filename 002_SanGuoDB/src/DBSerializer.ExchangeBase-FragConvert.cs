/*
 * Converts several record types to and from the protobuf wire format, using static Write and Read
 * overloads on this TypeModel. Each Write checks that the object is exactly the expected type. It
 * then emits the known fields in ascending field-number order and finishes with any extension
 * data. Each Read loops over field headers until the reader reports the end of the message. It
 * creates and registers the target object the first time it needs one, and stores unrecognised
 * fields as extension data so a later Write can emit them again. Lists of integers and lists of
 * nested messages share one read pattern. An enum is translated through explicit number tables in
 * both directions.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace SanGuo.DB
{
	public sealed partial class DBSerializer : TypeModel
	{
		/// <summary>
		/// Fills ID, Key, Value and Des from fields 1 to 4. A non-null instance is updated in
		/// place. With a null instance, the object is created as soon as any field header arrives.
		/// </summary>
		private static ExchangeBase Read(ExchangeBase instance, ProtoReader reader)
		{
			int fieldNumber;
			// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
			// the loop. Any positive value is the field number to dispatch on.
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						// Every case repeats this lazy creation because any field may arrive
						// first. NoteObject registers the new object with the reader before any
						// value is stored in it, so the reader can track it for object references.
						if (instance == null) ProtoReader.NoteObject(instance = new ExchangeBase(), reader);
						instance.ID = reader.ReadInt32();
						continue;
					case 2:
						if (instance == null) ProtoReader.NoteObject(instance = new ExchangeBase(), reader);
						string _scbLocalVarScratch0;
						// A null string from the reader leaves the current Key as it is, rather
						// than clearing it.
						if ((_scbLocalVarScratch0 = reader.ReadString()) != null) instance.Key = _scbLocalVarScratch0;
						continue;
					case 3:
						if (instance == null) ProtoReader.NoteObject(instance = new ExchangeBase(), reader);
						string _scbLocalVarScratch1;
						if ((_scbLocalVarScratch1 = reader.ReadString()) != null) instance.Value = _scbLocalVarScratch1;
						continue;
					case 4:
						if (instance == null) ProtoReader.NoteObject(instance = new ExchangeBase(), reader);
						string _scbLocalVarScratch2;
						if ((_scbLocalVarScratch2 = reader.ReadString()) != null) instance.Des = _scbLocalVarScratch2;
						continue;
					default:
						// Unrecognised field numbers are kept on the instance instead of being
						// dropped. This lets data written with extra fields pass through a read
						// and write round trip unchanged.
						if (instance == null) ProtoReader.NoteObject(instance = new ExchangeBase(), reader);
						reader.AppendExtensionData(instance);
						continue;
				}
			}
			// A message with no fields at all still produces a new, registered object, so this
			// method never returns null.
			if (instance == null) ProtoReader.NoteObject(instance = new ExchangeBase(), reader);
			return instance;
		}
		
		/// <summary>
		/// Writes ID as varint field 1 and Name as string field 2.
		/// </summary>
		private static void Write(FemaleFirstName instance, ProtoWriter writer)
		{
			// Only the exact type is accepted. A derived object makes this throw rather than
			// produce a message that holds only the base fields.
			if (instance.GetType() != typeof(FemaleFirstName)) TypeModel.ThrowUnexpectedSubtype(typeof(FemaleFirstName), instance.GetType());
			int _scbLocalVarScratch0 = instance.ID;
			// Integer fields are written even when they are zero. For example, ID 0 emits the
			// field-1 header followed by a single varint 0.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_scbLocalVarScratch0, writer);
			string _scbLocalVarScratch1 = instance.Name;
			// A null Name emits no field 2, and Read then never assigns Name for this record.
			if (_scbLocalVarScratch1 != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(_scbLocalVarScratch1, writer);
			}
			// Extension data gathered by an earlier Read is written after all known fields.
			ProtoWriter.AppendExtensionData(instance, writer);
		}
		
		/// <summary>
		/// Mirrors the Write above: field 1 sets ID, field 2 sets Name, and any other field becomes
		/// extension data.
		/// </summary>
		private static FemaleFirstName Read(FemaleFirstName instance, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						if (instance == null) ProtoReader.NoteObject(instance = new FemaleFirstName(), reader);
						instance.ID = reader.ReadInt32();
						continue;
					case 2:
						if (instance == null) ProtoReader.NoteObject(instance = new FemaleFirstName(), reader);
						string _scbLocalVarScratch0;
						if ((_scbLocalVarScratch0 = reader.ReadString()) != null) instance.Name = _scbLocalVarScratch0;
						continue;
					default:
						if (instance == null) ProtoReader.NoteObject(instance = new FemaleFirstName(), reader);
						reader.AppendExtensionData(instance);
						continue;
				}
			}
			if (instance == null) ProtoReader.NoteObject(instance = new FemaleFirstName(), reader);
			return instance;
		}

		/// <summary>
		/// Writes MonsterBornID, FightScene, the two integer lists MonsterBorn and Boss, and Pvp,
		/// as fields 1 to 5.
		/// </summary>
		private static void Write(FightBorn instance, ProtoWriter writer)
		{
			if (instance.GetType() != typeof(FightBorn)) TypeModel.ThrowUnexpectedSubtype(typeof(FightBorn), instance.GetType());
			int _scbLocalVarScratch0 = instance.MonsterBornID;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_scbLocalVarScratch0, writer);
			string _scbLocalVarScratch1 = instance.FightScene;
			if (_scbLocalVarScratch1 != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(_scbLocalVarScratch1, writer);
			}
			List<int> _scbLocalVarScratch2 = instance.MonsterBorn;
			// A null list writes nothing, and so does an empty list, so on the wire the two cases
			// look the same.
			if (_scbLocalVarScratch2 != null)
			{
				// Lists are written unpacked, with one header per element. For example,
				// MonsterBorn [5, 7] becomes header 3, 5, header 3, 7.
				foreach (int _scbLocalVarScratch3 in _scbLocalVarScratch2)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
					ProtoWriter.WriteInt32(_scbLocalVarScratch3, writer);
				}
			}
			List<int> _scbLocalVarScratch4 = instance.Boss;
			if (_scbLocalVarScratch4 != null)
			{
				foreach (int _scbLocalVarScratch5 in _scbLocalVarScratch4)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
					ProtoWriter.WriteInt32(_scbLocalVarScratch5, writer);
				}
			}
			int _scbLocalVarScratch6 = instance.Pvp;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_scbLocalVarScratch6, writer);
			ProtoWriter.AppendExtensionData(instance, writer);
		}
		
		/// <summary>
		/// Reads fields 1 to 5 back. Each list field accepts both packed and unpacked input.
		/// </summary>
		private static FightBorn Read(FightBorn instance, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						if (instance == null) ProtoReader.NoteObject(instance = new FightBorn(), reader);
						instance.MonsterBornID = reader.ReadInt32();
						continue;
					case 2:
						if (instance == null) ProtoReader.NoteObject(instance = new FightBorn(), reader);
						string _scbLocalVarScratch0;
						if ((_scbLocalVarScratch0 = reader.ReadString()) != null) instance.FightScene = _scbLocalVarScratch0;
						continue;
					case 3:
						if (instance == null) ProtoReader.NoteObject(instance = new FightBorn(), reader);
						List<int> _scbLocalVarScratch1;
						// Values are appended to the list the instance already holds, or to a
						// newly created list when that property is null.
						if ((_scbLocalVarScratch1 = instance.MonsterBorn) == null) _scbLocalVarScratch1 = new List<int>();
						// A wire type other than String means unpacked input, with one varint per
						// header. A String wire type means a packed block of consecutive varints
						// behind one length prefix.
						if (reader.WireType != WireType.String)
						{
							// The current field number is kept so that TryReadFieldHeader consumes
							// the next header only when it carries the same number. A different
							// header is left for the outer loop.
							int _scbLocalVarScratch2 = reader.FieldNumber;
							// This is a do-while loop because the current header has already been
							// read, so its value must be consumed before looking for more. For
							// example, headers 3, 3, 5 give two adds, and then field 5 goes
							// through the switch.
							do
							{
								_scbLocalVarScratch1.Add(reader.ReadInt32());
							}
							while (reader.TryReadFieldHeader(_scbLocalVarScratch2));
						}
						else
						{
							// StartSubItem limits reading to the packed block's length.
							// HasSubValue turns false at the end of that block, and EndSubItem
							// restores the outer limit. Without this pairing, the outer loop would
							// resume at the wrong position.
							SubItemToken _scbLocalVarScratch3 = ProtoReader.StartSubItem(reader);
							while (ProtoReader.HasSubValue(WireType.Variant, reader))
							{
								_scbLocalVarScratch1.Add(reader.ReadInt32());
							}
							ProtoReader.EndSubItem(_scbLocalVarScratch3, reader);
						}
						continue;
					case 4:
						if (instance == null) ProtoReader.NoteObject(instance = new FightBorn(), reader);
						List<int> _scbLocalVarScratch4;
						// This repeats the case-3 pattern for the Boss list.
						if ((_scbLocalVarScratch4 = instance.Boss) == null) _scbLocalVarScratch4 = new List<int>();
						if (reader.WireType != WireType.String)
						{
							int _scbLocalVarScratch5 = reader.FieldNumber;
							do
							{
								_scbLocalVarScratch4.Add(reader.ReadInt32());
							}
							while (reader.TryReadFieldHeader(_scbLocalVarScratch5));
						}
						else
						{
							SubItemToken _scbLocalVarScratch6 = ProtoReader.StartSubItem(reader);
							while (ProtoReader.HasSubValue(WireType.Variant, reader))
							{
								_scbLocalVarScratch4.Add(reader.ReadInt32());
							}
							ProtoReader.EndSubItem(_scbLocalVarScratch6, reader);
						}
						continue;
					case 5:
						if (instance == null) ProtoReader.NoteObject(instance = new FightBorn(), reader);
						// Pvp is a plain varint, and a later field-5 value overwrites an earlier
						// one.
						instance.Pvp = reader.ReadInt32();
						continue;
					default:
						if (instance == null) ProtoReader.NoteObject(instance = new FightBorn(), reader);
						reader.AppendExtensionData(instance);
						continue;
				}
			}
			if (instance == null) ProtoReader.NoteObject(instance = new FightBorn(), reader);
			return instance;
		}

		/// <summary>
		/// Writes FightSetID as field 1. Monster1 to Monster6 go to fields 2 to 7 in that order,
		/// each as unpacked varints and each skipped when null.
		/// </summary>
		private static void Write(FightSet instance, ProtoWriter writer)
		{
			if (instance.GetType() != typeof(FightSet)) TypeModel.ThrowUnexpectedSubtype(typeof(FightSet), instance.GetType());
			int _scbLocalVarScratch0 = instance.FightSetID;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_scbLocalVarScratch0, writer);
			List<int> _scbLocalVarScratch1 = instance.Monster1;
			if (_scbLocalVarScratch1 != null)
			{
				foreach (int _scbLocalVarScratch2 in _scbLocalVarScratch1)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(_scbLocalVarScratch2, writer);
				}
			}
			List<int> _scbLocalVarScratch3 = instance.Monster2;
			if (_scbLocalVarScratch3 != null)
			{
				foreach (int _scbLocalVarScratch4 in _scbLocalVarScratch3)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
					ProtoWriter.WriteInt32(_scbLocalVarScratch4, writer);
				}
			}
			List<int> _scbLocalVarScratch5 = instance.Monster3;
			if (_scbLocalVarScratch5 != null)
			{
				foreach (int _scbLocalVarScratch6 in _scbLocalVarScratch5)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
					ProtoWriter.WriteInt32(_scbLocalVarScratch6, writer);
				}
			}
			List<int> _scbLocalVarScratch7 = instance.Monster4;
			if (_scbLocalVarScratch7 != null)
			{
				foreach (int _scbLocalVarScratch8 in _scbLocalVarScratch7)
				{
					ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
					ProtoWriter.WriteInt32(_scbLocalVarScratch8, writer);
				}
			}
			List<int> _scbLocalVarScratch9 = instance.Monster5;
			if (_scbLocalVarScratch9 != null)
			{
				foreach (int _scbLocalVarScratch10 in _scbLocalVarScratch9)
				{
					ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
					ProtoWriter.WriteInt32(_scbLocalVarScratch10, writer);
				}
			}
			List<int> _scbLocalVarScratch11 = instance.Monster6;
			if (_scbLocalVarScratch11 != null)
			{
				foreach (int _scbLocalVarScratch12 in _scbLocalVarScratch11)
				{
					ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
					ProtoWriter.WriteInt32(_scbLocalVarScratch12, writer);
				}
			}
			ProtoWriter.AppendExtensionData(instance, writer);
		}
		
		/// <summary>
		/// Reads fields 1 to 7. Each list field uses the same packed-or-unpacked pattern as
		/// FightBorn, and field n+1 maps to list Monster n.
		/// </summary>
		private static FightSet Read(FightSet instance, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						if (instance == null) ProtoReader.NoteObject(instance = new FightSet(), reader);
						instance.FightSetID = reader.ReadInt32();
						continue;
					case 2:
						if (instance == null) ProtoReader.NoteObject(instance = new FightSet(), reader);
						List<int> _scbLocalVarScratch0;
						// Monster1 receives field 2. Each following case shifts by one field and
						// one list, up to field 7 for Monster6.
						if ((_scbLocalVarScratch0 = instance.Monster1) == null) _scbLocalVarScratch0 = new List<int>();
						if (reader.WireType != WireType.String)
						{
							int _scbLocalVarScratch1 = reader.FieldNumber;
							do
							{
								_scbLocalVarScratch0.Add(reader.ReadInt32());
							}
							while (reader.TryReadFieldHeader(_scbLocalVarScratch1));
						}
						else
						{
							SubItemToken _scbLocalVarScratch2 = ProtoReader.StartSubItem(reader);
							while (ProtoReader.HasSubValue(WireType.Variant, reader))
							{
								_scbLocalVarScratch0.Add(reader.ReadInt32());
							}
							ProtoReader.EndSubItem(_scbLocalVarScratch2, reader);
						}
						continue;
					case 3:
						if (instance == null) ProtoReader.NoteObject(instance = new FightSet(), reader);
						List<int> _scbLocalVarScratch3;
						if ((_scbLocalVarScratch3 = instance.Monster2) == null) _scbLocalVarScratch3 = new List<int>();
						if (reader.WireType != WireType.String)
						{
							int _scbLocalVarScratch4 = reader.FieldNumber;
							do
							{
								_scbLocalVarScratch3.Add(reader.ReadInt32());
							}
							while (reader.TryReadFieldHeader(_scbLocalVarScratch4));
						}
						else
						{
							SubItemToken _scbLocalVarScratch5 = ProtoReader.StartSubItem(reader);
							while (ProtoReader.HasSubValue(WireType.Variant, reader))
							{
								_scbLocalVarScratch3.Add(reader.ReadInt32());
							}
							ProtoReader.EndSubItem(_scbLocalVarScratch5, reader);
						}
						continue;
					case 4:
						if (instance == null) ProtoReader.NoteObject(instance = new FightSet(), reader);
						List<int> _scbLocalVarScratch6;
						if ((_scbLocalVarScratch6 = instance.Monster3) == null) _scbLocalVarScratch6 = new List<int>();
						if (reader.WireType != WireType.String)
						{
							int _scbLocalVarScratch7 = reader.FieldNumber;
							do
							{
								_scbLocalVarScratch6.Add(reader.ReadInt32());
							}
							while (reader.TryReadFieldHeader(_scbLocalVarScratch7));
						}
						else
						{
							SubItemToken _scbLocalVarScratch8 = ProtoReader.StartSubItem(reader);
							while (ProtoReader.HasSubValue(WireType.Variant, reader))
							{
								_scbLocalVarScratch6.Add(reader.ReadInt32());
							}
							ProtoReader.EndSubItem(_scbLocalVarScratch8, reader);
						}
						continue;
					case 5:
						if (instance == null) ProtoReader.NoteObject(instance = new FightSet(), reader);
						List<int> _scbLocalVarScratch9;
						if ((_scbLocalVarScratch9 = instance.Monster4) == null) _scbLocalVarScratch9 = new List<int>();
						if (reader.WireType != WireType.String)
						{
							int _scbLocalVarScratch10 = reader.FieldNumber;
							do
							{
								_scbLocalVarScratch9.Add(reader.ReadInt32());
							}
							while (reader.TryReadFieldHeader(_scbLocalVarScratch10));
						}
						else
						{
							SubItemToken _scbLocalVarScratch11 = ProtoReader.StartSubItem(reader);
							while (ProtoReader.HasSubValue(WireType.Variant, reader))
							{
								_scbLocalVarScratch9.Add(reader.ReadInt32());
							}
							ProtoReader.EndSubItem(_scbLocalVarScratch11, reader);
						}
						continue;
					case 6:
						if (instance == null) ProtoReader.NoteObject(instance = new FightSet(), reader);
						List<int> _scbLocalVarScratch12;
						if ((_scbLocalVarScratch12 = instance.Monster5) == null) _scbLocalVarScratch12 = new List<int>();
						if (reader.WireType != WireType.String)
						{
							int _scbLocalVarScratch13 = reader.FieldNumber;
							do
							{
								_scbLocalVarScratch12.Add(reader.ReadInt32());
							}
							while (reader.TryReadFieldHeader(_scbLocalVarScratch13));
						}
						else
						{
							SubItemToken _scbLocalVarScratch14 = ProtoReader.StartSubItem(reader);
							while (ProtoReader.HasSubValue(WireType.Variant, reader))
							{
								_scbLocalVarScratch12.Add(reader.ReadInt32());
							}
							ProtoReader.EndSubItem(_scbLocalVarScratch14, reader);
						}
						continue;
					case 7:
						if (instance == null) ProtoReader.NoteObject(instance = new FightSet(), reader);
						List<int> _scbLocalVarScratch15;
						if ((_scbLocalVarScratch15 = instance.Monster6) == null) _scbLocalVarScratch15 = new List<int>();
						if (reader.WireType != WireType.String)
						{
							int _scbLocalVarScratch16 = reader.FieldNumber;
							do
							{
								_scbLocalVarScratch15.Add(reader.ReadInt32());
							}
							while (reader.TryReadFieldHeader(_scbLocalVarScratch16));
						}
						else
						{
							SubItemToken _scbLocalVarScratch17 = ProtoReader.StartSubItem(reader);
							while (ProtoReader.HasSubValue(WireType.Variant, reader))
							{
								_scbLocalVarScratch15.Add(reader.ReadInt32());
							}
							ProtoReader.EndSubItem(_scbLocalVarScratch17, reader);
						}
						continue;
					default:
						if (instance == null) ProtoReader.NoteObject(instance = new FightSet(), reader);
						reader.AppendExtensionData(instance);
						continue;
				}
			}
			if (instance == null) ProtoReader.NoteObject(instance = new FightSet(), reader);
			return instance;
		}

		/// <summary>
		/// Writes ID, FormNum and RoleLevel unconditionally as fields 1 to 3. FormLockDescID is
		/// written as field 4 only when it is not null.
		/// </summary>
		private static void Write(Form instance, ProtoWriter writer)
		{
			if (instance.GetType() != typeof(Form)) TypeModel.ThrowUnexpectedSubtype(typeof(Form), instance.GetType());
			int _scbLocalVarScratch0 = instance.ID;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_scbLocalVarScratch0, writer);
			int _scbLocalVarScratch1 = instance.FormNum;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_scbLocalVarScratch1, writer);
			int _scbLocalVarScratch2 = instance.RoleLevel;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_scbLocalVarScratch2, writer);
			string _scbLocalVarScratch3 = instance.FormLockDescID;
			if (_scbLocalVarScratch3 != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(_scbLocalVarScratch3, writer);
			}
			ProtoWriter.AppendExtensionData(instance, writer);
		}
		
		/// <summary>
		/// Reads the four Form fields. A field number that repeats overwrites the earlier value.
		/// </summary>
		private static Form Read(Form instance, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						if (instance == null) ProtoReader.NoteObject(instance = new Form(), reader);
						instance.ID = reader.ReadInt32();
						continue;
					case 2:
						if (instance == null) ProtoReader.NoteObject(instance = new Form(), reader);
						instance.FormNum = reader.ReadInt32();
						continue;
					case 3:
						if (instance == null) ProtoReader.NoteObject(instance = new Form(), reader);
						instance.RoleLevel = reader.ReadInt32();
						continue;
					case 4:
						if (instance == null) ProtoReader.NoteObject(instance = new Form(), reader);
						string _scbLocalVarScratch0;
						if ((_scbLocalVarScratch0 = reader.ReadString()) != null) instance.FormLockDescID = _scbLocalVarScratch0;
						continue;
					default:
						if (instance == null) ProtoReader.NoteObject(instance = new Form(), reader);
						reader.AppendExtensionData(instance);
						continue;
				}
			}
			if (instance == null) ProtoReader.NoteObject(instance = new Form(), reader);
			return instance;
		}

		/// <summary>
		/// Writes ID, Key, the Restrict list and Langrage as fields 1 to 4. Each Restrict element
		/// is an IDCount message nested inside field 3.
		/// </summary>
		private static void Write(FormRestrict instance, ProtoWriter writer)
		{
			if (instance.GetType() != typeof(FormRestrict)) TypeModel.ThrowUnexpectedSubtype(typeof(FormRestrict), instance.GetType());
			int _scbLocalVarScratch0 = instance.ID;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_scbLocalVarScratch0, writer);
			string _scbLocalVarScratch1 = instance.Key;
			if (_scbLocalVarScratch1 != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(_scbLocalVarScratch1, writer);
			}
			List<IDCount> _scbLocalVarScratch2 = instance.Restrict;
			if (_scbLocalVarScratch2 != null)
			{
				foreach (IDCount _scbLocalVarScratch3 in _scbLocalVarScratch2)
				{
					// A nested message travels as a length-delimited String field, one per
					// element, so a list of two IDCount values gives two field-3 entries.
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					// StartSubItem and EndSubItem must bracket the nested Write so that the length
					// prefix matches the bytes the nested Write produces.
					SubItemToken _scbLocalVarScratch4 = ProtoWriter.StartSubItem(_scbLocalVarScratch3, writer);
					Write(_scbLocalVarScratch3, writer);
					ProtoWriter.EndSubItem(_scbLocalVarScratch4, writer);
				}
			}
			string _scbLocalVarScratch5 = instance.Langrage;
			if (_scbLocalVarScratch5 != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(_scbLocalVarScratch5, writer);
			}
			ProtoWriter.AppendExtensionData(instance, writer);
		}
		
		/// <summary>
		/// Reads FormRestrict. Field 3 gathers nested IDCount messages into the Restrict list.
		/// </summary>
		private static FormRestrict Read(FormRestrict instance, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						if (instance == null) ProtoReader.NoteObject(instance = new FormRestrict(), reader);
						instance.ID = reader.ReadInt32();
						continue;
					case 2:
						if (instance == null) ProtoReader.NoteObject(instance = new FormRestrict(), reader);
						string _scbLocalVarScratch0;
						if ((_scbLocalVarScratch0 = reader.ReadString()) != null) instance.Key = _scbLocalVarScratch0;
						continue;
					case 3:
						if (instance == null) ProtoReader.NoteObject(instance = new FormRestrict(), reader);
						List<IDCount> _scbLocalVarScratch1;
						if ((_scbLocalVarScratch1 = instance.Restrict) == null) _scbLocalVarScratch1 = new List<IDCount>();
						// There is no packed branch here, because each element is its own
						// length-delimited message. Consecutive field-3 entries are collected
						// through TryReadFieldHeader instead.
						int _scbLocalVarScratch2 = reader.FieldNumber;
						do
						{
							List<IDCount> _scbLocalVarScratch4 = _scbLocalVarScratch1;
							SubItemToken _scbLocalVarScratch5 = ProtoReader.StartSubItem(reader);
							// The nested Read is given the type's default value, so each element
							// is built on its own and not merged into an earlier one.
							IDCount _scbLocalVarScratch6 = Read(default(IDCount), reader);
							ProtoReader.EndSubItem(_scbLocalVarScratch5, reader);
							// The element is added only after EndSubItem, when the nested read has
							// finished and the outer limit has been restored.
							_scbLocalVarScratch4.Add(_scbLocalVarScratch6);
						}
						while (reader.TryReadFieldHeader(_scbLocalVarScratch2));
						continue;
					case 4:
						if (instance == null) ProtoReader.NoteObject(instance = new FormRestrict(), reader);
						string _scbLocalVarScratch7;
						if ((_scbLocalVarScratch7 = reader.ReadString()) != null) instance.Langrage = _scbLocalVarScratch7;
						continue;
					default:
						if (instance == null) ProtoReader.NoteObject(instance = new FormRestrict(), reader);
						reader.AppendExtensionData(instance);
						continue;
				}
			}
			if (instance == null) ProtoReader.NoteObject(instance = new FormRestrict(), reader);
			return instance;
		}
		
		/// <summary>
		/// Maps each named EnumKeys member to a fixed wire number, for example Level to 2, HasEquip
		/// to 22 and Profession to 41. Any other value, such as an integer cast to the enum,
		/// throws. The field-1 header is written before the switch runs.
		/// </summary>
		private static void Write(FormRestrict .EnumKeys instance, ProtoWriter writer)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			switch (instance)
			{
				case FormRestrict .EnumKeys .UnLock:
					ProtoWriter.WriteInt32(1, writer);
					break;
				case FormRestrict .EnumKeys .Level:
					ProtoWriter.WriteInt32(2, writer);
					break;
				case FormRestrict .EnumKeys .Weather:
					ProtoWriter.WriteInt32(11, writer);
					break;
				case FormRestrict .EnumKeys .HasItem:
					ProtoWriter.WriteInt32(21, writer);
					break;
				case FormRestrict .EnumKeys .HasEquip:
					ProtoWriter.WriteInt32(22, writer);
					break;
				case FormRestrict .EnumKeys .HasEquipSuit:
					ProtoWriter.WriteInt32(23, writer);
					break;
				case FormRestrict .EnumKeys .HasFate:
					ProtoWriter.WriteInt32(24, writer);
					break;
				case FormRestrict .EnumKeys .HasSkill:
					ProtoWriter.WriteInt32(25, writer);
					break;
				case FormRestrict .EnumKeys .Belief:
					ProtoWriter.WriteInt32(31, writer);
					break;
				case FormRestrict .EnumKeys .Profession:
					ProtoWriter.WriteInt32(41, writer);
					break;
				default:
					ProtoWriter.ThrowEnumException(writer, instance);
					break;
			}
		}
		
		/// <summary>
		/// Does the reverse of the Write above, for example turning wire value 24 into HasFate and
		/// 31 into Belief. A number without a case, such as 3, goes to ThrowEnumException. The two
		/// switches must list the same pairs, or values will not survive a round trip.
		/// </summary>
		private static FormRestrict .EnumKeys Read(FormRestrict .EnumKeys instance, ProtoReader reader)
		{
			FormRestrict .EnumKeys returnVal = default (FormRestrict .EnumKeys );
			int wireValue = reader.ReadInt32();
			switch (wireValue)
			{
				case 1:
					returnVal = FormRestrict.EnumKeys.UnLock;
					break;
				case 2:
					returnVal = FormRestrict.EnumKeys.Level;
					break;
				case 11:
					returnVal = FormRestrict.EnumKeys.Weather;
					break;
				case 21:
					returnVal = FormRestrict.EnumKeys.HasItem;
					break;
				case 22:
					returnVal = FormRestrict.EnumKeys.HasEquip;
					break;
				case 23:
					returnVal = FormRestrict.EnumKeys.HasEquipSuit;
					break;
				case 24:
					returnVal = FormRestrict.EnumKeys.HasFate;
					break;
				case 25:
					returnVal = FormRestrict.EnumKeys.HasSkill;
					break;
				case 31:
					returnVal = FormRestrict.EnumKeys.Belief;
					break;
				case 41:
					returnVal = FormRestrict.EnumKeys.Profession;
					break;
				default:
					reader.ThrowEnumException(typeof(FormRestrict .EnumKeys ), wireValue);
					break;
			}
			return returnVal;
		}

		/// <summary>
		/// Writes GiftItem and Convert as varint fields 1 and 2, including zero values.
		/// </summary>
		private static void Write(FragConvert instance, ProtoWriter writer)
		{
			if (instance.GetType() != typeof(FragConvert)) TypeModel.ThrowUnexpectedSubtype(typeof(FragConvert), instance.GetType());
			int _scbLocalVarScratch0 = instance.GiftItem;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_scbLocalVarScratch0, writer);
			int _scbLocalVarScratch1 = instance.Convert;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_scbLocalVarScratch1, writer);
			ProtoWriter.AppendExtensionData(instance, writer);
		}
		
		/// <summary>
		/// Reads GiftItem from field 1 and Convert from field 2. Any other field is kept as
		/// extension data.
		/// </summary>
		private static FragConvert Read(FragConvert instance, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						if (instance == null) ProtoReader.NoteObject(instance = new FragConvert(), reader);
						instance.GiftItem = reader.ReadInt32();
						continue;
					case 2:
						if (instance == null) ProtoReader.NoteObject(instance = new FragConvert(), reader);
						instance.Convert = reader.ReadInt32();
						continue;
					default:
						if (instance == null) ProtoReader.NoteObject(instance = new FragConvert(), reader);
						reader.AppendExtensionData(instance);
						continue;
				}
			}
			if (instance == null) ProtoReader.NoteObject(instance = new FragConvert(), reader);
			return instance;
		}
	}
}
