/*
 * Converts ActivityBase records, their EnumKeys values, and ActivityFight, ActivityOpen, AllRank
 * and Arena records to and from the protobuf wire format through protobuf-net's ProtoWriter and
 * ProtoReader. Each Write method emits fields in ascending field-number order and finishes by
 * re-emitting any unknown fields kept from an earlier read. Each Read method loops over field
 * headers, creates its instance on the first field it sees, and registers that instance with
 * NoteObject. Nested IDCount entries are framed with StartSubItem and EndSubItem, and handed to
 * the IDCount overloads of Write and Read within this class. The field numbers used in each Write
 * must match those tested in the corresponding Read, or data will land in extension data instead
 * of properties.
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
		/// Serializes one ActivityBase as fields 1 to 4. The int fields ID and Value are written
		/// unconditionally, while Key and Des are written only when non-null. For example, ID 7,
		/// Key null, Value 0 and Des "x" produce field 1 = 7, field 3 = 0 and field 4 = "x".
		/// </summary>
		private static void Write(ActivityBase instance, ProtoWriter writer)
		{
			// Only the exact type is accepted. A derived instance is rejected here rather than
			// being written with this layout, which would drop the fields of the derived type.
			if (instance.GetType() != typeof(ActivityBase))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(ActivityBase), instance.GetType());
			}
			int iD = instance.ID;
			// Ints are written even when zero, so a reader always sees fields 1 and 3. A negative
			// int32 goes out as a ten-byte varint, because plain int32 is not zigzag encoded.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(iD, writer);
			string key = instance.Key;
			// A null string has no protobuf representation, so the field is omitted. On read, the
			// property then keeps whatever value the constructor gave it.
			if (key != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(key, writer);
			}
			int value = instance.Value;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value, writer);
			string des = instance.Des;
			if (des != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(des, writer);
			}
			// Re-emits fields with numbers this method does not know, which Read stored on the
			// instance. Without this, a read-then-write round trip would silently drop them.
			ProtoWriter.AppendExtensionData(instance, writer);
		}

		/// <summary>
		/// Fills the instance passed in, or a new one when null, from the current message or
		/// sub-message. Fields may arrive in any order and may repeat; a later scalar overwrites an
		/// earlier one, as protobuf merge rules require.
		/// </summary>
		private static ActivityBase Read(ActivityBase instance, ProtoReader reader)
		{
			int fieldNumber;
			// ReadFieldHeader returns 0 at the end of the stream or at the end of the enclosing
			// sub-item. That is how a nested read stops without knowing its own length.
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				if (fieldNumber != 1)
				{
					if (fieldNumber != 2)
					{
						if (fieldNumber != 3)
						{
							if (fieldNumber != 4)
							{
								// Any field number other than 1 to 4 is kept as extension data
								// rather than skipped, so that Write can reproduce it later.
								if (instance == null)
								{
									ActivityBase activityBase5 = new ActivityBase();
									// NoteObject registers the new object with the reader before
									// its fields are filled. This allows reference tracking to
									// resolve back-references to it.
									ProtoReader.NoteObject(activityBase5, reader);
									instance = activityBase5;
								}
								reader.AppendExtensionData(instance);
							}
							else
							{
								if (instance == null)
								{
									ActivityBase activityBase4 = new ActivityBase();
									ProtoReader.NoteObject(activityBase4, reader);
									instance = activityBase4;
								}
								string text2 = reader.ReadString();
								// A null result leaves the current Des unchanged, mirroring Write,
								// which never emits a null string.
								if (text2 != null)
								{
									instance.Des = text2;
								}
							}
						}
						else
						{
							if (instance == null)
							{
								ActivityBase activityBase3 = new ActivityBase();
								ProtoReader.NoteObject(activityBase3, reader);
								instance = activityBase3;
							}
							int value = reader.ReadInt32();
							instance.Value = value;
						}
					}
					else
					{
						if (instance == null)
						{
							ActivityBase activityBase2 = new ActivityBase();
							ProtoReader.NoteObject(activityBase2, reader);
							instance = activityBase2;
						}
						string text = reader.ReadString();
						if (text != null)
						{
							instance.Key = text;
						}
					}
				}
				else
				{
					if (instance == null)
					{
						ActivityBase activityBase = new ActivityBase();
						ProtoReader.NoteObject(activityBase, reader);
						instance = activityBase;
					}
					int iD = reader.ReadInt32();
					instance.ID = iD;
				}
			}
			// An empty message, or one consisting only of an end marker, still yields a
			// default-constructed object rather than null.
			if (instance == null)
			{
				ActivityBase activityBase6 = new ActivityBase();
				ProtoReader.NoteObject(activityBase6, reader);
				instance = activityBase6;
			}
			return instance;
		}

		/// <summary>
		/// Writes an EnumKeys value as field 1, using an explicit member-to-number table from 1 to
		/// 9. The wire number therefore comes from this mapping and not from the enum's underlying
		/// integer. ACTIVITYBASE_RESETTIME, for instance, is sent as 9 whatever its C# value is.
		/// </summary>
		private static void Write(ActivityBase.EnumKeys value, ProtoWriter writer)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			if (value == ActivityBase.EnumKeys.ACTIVITYBASE_ACTIVITY1OPENLIMIT)
			{
				ProtoWriter.WriteInt32(1, writer);
			}
			else if (value == ActivityBase.EnumKeys.ACTIVITYBASE_ACTIVITY2OPENLIMIT)
			{
				ProtoWriter.WriteInt32(2, writer);
			}
			else if (value == ActivityBase.EnumKeys.ACTIVITYBASE_ACTIVITYBATTLE)
			{
				ProtoWriter.WriteInt32(3, writer);
			}
			else if (value == ActivityBase.EnumKeys.ACTIVITYBASE_ACTIVITYCRUSADE)
			{
				ProtoWriter.WriteInt32(4, writer);
			}
			else if (value == ActivityBase.EnumKeys.ACTIVITYBASE_LEVELREWARDVALID)
			{
				ProtoWriter.WriteInt32(5, writer);
			}
			else if (value == ActivityBase.EnumKeys.ACTIVITYBASE_DAILYSUMPAYREWARDVALID)
			{
				ProtoWriter.WriteInt32(6, writer);
			}
			else if (value == ActivityBase.EnumKeys.ACTIVITYBASE_ACTIVITY1REFRESHTIME)
			{
				ProtoWriter.WriteInt32(7, writer);
			}
			else if (value == ActivityBase.EnumKeys.ACTIVITYBASE_ACTIVITY2REFRESHTIME)
			{
				ProtoWriter.WriteInt32(8, writer);
			}
			else
			{
				// Any value that matches none of the nine members, such as an integer cast to
				// EnumKeys, is passed to ThrowEnumException instead of being written.
				if (value != ActivityBase.EnumKeys.ACTIVITYBASE_RESETTIME)
				{
					ProtoWriter.ThrowEnumException(writer, value);
					return;
				}
				ProtoWriter.WriteInt32(9, writer);
			}
		}

		/// <summary>
		/// This is the inverse of the table above: wire numbers 1 to 9 map back to the members in
		/// the same order. The incoming value parameter is ignored.
		/// </summary>
		private static ActivityBase.EnumKeys Read(ActivityBase.EnumKeys value, ProtoReader reader)
		{
			// result starts at the enum default and is replaced only when the number is
			// recognised.
			ActivityBase.EnumKeys result = default(ActivityBase.EnumKeys);
			int num = reader.ReadInt32();
			if (num == 1)
			{
				result = ActivityBase.EnumKeys.ACTIVITYBASE_ACTIVITY1OPENLIMIT;
			}
			else if (num == 2)
			{
				result = ActivityBase.EnumKeys.ACTIVITYBASE_ACTIVITY2OPENLIMIT;
			}
			else if (num == 3)
			{
				result = ActivityBase.EnumKeys.ACTIVITYBASE_ACTIVITYBATTLE;
			}
			else if (num == 4)
			{
				result = ActivityBase.EnumKeys.ACTIVITYBASE_ACTIVITYCRUSADE;
			}
			else if (num == 5)
			{
				result = ActivityBase.EnumKeys.ACTIVITYBASE_LEVELREWARDVALID;
			}
			else if (num == 6)
			{
				result = ActivityBase.EnumKeys.ACTIVITYBASE_DAILYSUMPAYREWARDVALID;
			}
			else if (num == 7)
			{
				result = ActivityBase.EnumKeys.ACTIVITYBASE_ACTIVITY1REFRESHTIME;
			}
			else if (num == 8)
			{
				result = ActivityBase.EnumKeys.ACTIVITYBASE_ACTIVITY2REFRESHTIME;
			}
			else
			{
				// Numbers outside 1 to 9, including 0 and negatives, are reported through
				// ThrowEnumException with the raw number.
				if (num != 9)
				{
					reader.ThrowEnumException(typeof(ActivityBase.EnumKeys), num);
					return result;
				}
				result = ActivityBase.EnumKeys.ACTIVITYBASE_RESETTIME;
			}
			return result;
		}

		/// <summary>
		/// Serializes one ActivityFight. FightID (field 1) and DropBoxID (field 3) are always
		/// written. FightSetID (field 2) and Award (field 8) are repeated ints, RewardNum (field 4)
		/// is a repeated IDCount sub-message, and MonsterIcon, Icon and Name (fields 5 to 7) are
		/// written only when non-null.
		/// </summary>
		private static void Write(ActivityFight instance, ProtoWriter writer)
		{
			if (instance.GetType() != typeof(ActivityFight))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(ActivityFight), instance.GetType());
			}
			int fightID = instance.FightID;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(fightID, writer);
			// List elements are written unpacked, with one header per element. A list holding 4
			// and 9 therefore produces two field-2 entries. A null or empty list writes nothing,
			// so the two cases cannot be told apart after a round trip.
			List<int> fightSetID = instance.FightSetID;
			if (fightSetID != null)
			{
				List<int>.Enumerator enumerator = fightSetID.GetEnumerator();
				while (enumerator.MoveNext())
				{
					int item = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}
			int dropBoxID = instance.DropBoxID;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(dropBoxID, writer);
			// Each IDCount becomes its own length-delimited field-4 entry. Element order in the
			// list is preserved on the wire.
			List<IDCount> rewardNum = instance.RewardNum;
			if (rewardNum != null)
			{
				List<IDCount>.Enumerator enumerator2 = rewardNum.GetEnumerator();
				while (enumerator2.MoveNext())
				{
					IDCount reward = enumerator2.Current;
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					// StartSubItem reserves space for the length prefix. EndSubItem must be called
					// with the same token after the nested Write, so that the length gets
					// backfilled and the nesting stays balanced.
					SubItemToken token = ProtoWriter.StartSubItem(reward, writer);
					Write(reward, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			string monsterIcon = instance.MonsterIcon;
			if (monsterIcon != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteString(monsterIcon, writer);
			}
			string icon = instance.Icon;
			if (icon != null)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				ProtoWriter.WriteString(icon, writer);
			}
			string name = instance.Name;
			if (name != null)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
				ProtoWriter.WriteString(name, writer);
			}
			List<int> award = instance.Award;
			if (award != null)
			{
				List<int>.Enumerator enumerator3 = award.GetEnumerator();
				while (enumerator3.MoveNext())
				{
					int item2 = enumerator3.Current;
					ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item2, writer);
				}
			}
			ProtoWriter.AppendExtensionData(instance, writer);
		}

		/// <summary>
		/// Reads ActivityFight fields 1 to 8 in any order. The repeated fields accept every
		/// encoding a protobuf writer may use, so data from other writers can also be read.
		/// </summary>
		private static ActivityFight Read(ActivityFight instance, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				if (fieldNumber != 1)
				{
					if (fieldNumber != 2)
					{
						if (fieldNumber != 3)
						{
							if (fieldNumber != 4)
							{
								if (fieldNumber != 5)
								{
									if (fieldNumber != 6)
									{
										if (fieldNumber != 7)
										{
											if (fieldNumber != 8)
											{
												if (instance == null)
												{
													ActivityFight activityFight5 = new ActivityFight();
													ProtoReader.NoteObject(activityFight5, reader);
													instance = activityFight5;
												}
												reader.AppendExtensionData(instance);
											}
											else
											{
												if (instance == null)
												{
													ActivityFight activityFight6 = new ActivityFight();
													ProtoReader.NoteObject(activityFight6, reader);
													instance = activityFight6;
												}
												// The existing Award list is reused when present.
												// Otherwise a new List is started, and decoded
												// values are added to it.
												List<int> list5 = instance.Award;
												if (list5 == null)
												{
													list5 = new List<int>();
												}
												// A length-delimited header on an int field means
												// packed encoding: one block of varints. HasSubValue
												// keeps reading until that block's length is used
												// up; for example, a block of three varints adds
												// three elements.
												if (reader.WireType == WireType.String)
												{
													SubItemToken token = ProtoReader.StartSubItem(reader);
													while (ProtoReader.HasSubValue(WireType.Variant, reader))
													{
														list5.Add(reader.ReadInt32());
													}
													ProtoReader.EndSubItem(token, reader);
												}
												else
												{
													// Unpacked encoding: the value under the current
													// header is read first, then TryReadFieldHeader
													// consumes every directly following header with the
													// same field number. A run of field-8 entries is
													// therefore gathered in a single pass.
													int fieldNumber2 = reader.FieldNumber;
													do
													{
														list5.Add(reader.ReadInt32());
													}
													while (reader.TryReadFieldHeader(fieldNumber2));
												}
											}
										}
										else
										{
											if (instance == null)
											{
												ActivityFight activityFight7 = new ActivityFight();
												ProtoReader.NoteObject(activityFight7, reader);
												instance = activityFight7;
											}
											string text = reader.ReadString();
											if (text != null)
											{
												instance.Name = text;
											}
										}
									}
									else
									{
										if (instance == null)
										{
											ActivityFight activityFight8 = new ActivityFight();
											ProtoReader.NoteObject(activityFight8, reader);
											instance = activityFight8;
										}
										string text2 = reader.ReadString();
										if (text2 != null)
										{
											instance.Icon = text2;
										}
									}
								}
								else
								{
									if (instance == null)
									{
										ActivityFight activityFight9 = new ActivityFight();
										ProtoReader.NoteObject(activityFight9, reader);
										instance = activityFight9;
									}
									string text3 = reader.ReadString();
									if (text3 != null)
									{
										instance.MonsterIcon = text3;
									}
								}
							}
							else
							{
								if (instance == null)
								{
									ActivityFight activityFight10 = new ActivityFight();
									ProtoReader.NoteObject(activityFight10, reader);
									instance = activityFight10;
								}
								List<IDCount> list6 = instance.RewardNum;
								if (list6 == null)
								{
									list6 = new List<IDCount>();
								}
								// Each field-4 entry is a separate sub-message. The loop keeps
								// going while the next header is also field 4, reading one IDCount
								// per pass.
								int fieldNumber3 = reader.FieldNumber;
								do
								{
									List<IDCount> list7 = list6;
									SubItemToken token2 = ProtoReader.StartSubItem(reader);
									// Passing null makes the IDCount reader create a fresh object
									// for every entry. Entries therefore never share or overwrite
									// one another.
									IDCount item = Read((IDCount)null, reader);
									ProtoReader.EndSubItem(token2, reader);
									list7.Add(item);
								}
								while (reader.TryReadFieldHeader(fieldNumber3));
							}
						}
						else
						{
							if (instance == null)
							{
								ActivityFight activityFight11 = new ActivityFight();
								ProtoReader.NoteObject(activityFight11, reader);
								instance = activityFight11;
							}
							int dropBoxID = reader.ReadInt32();
							instance.DropBoxID = dropBoxID;
						}
					}
					else
					{
						if (instance == null)
						{
							ActivityFight activityFight12 = new ActivityFight();
							ProtoReader.NoteObject(activityFight12, reader);
							instance = activityFight12;
						}
						List<int> list8 = instance.FightSetID;
						if (list8 == null)
						{
							list8 = new List<int>();
						}
						if (reader.WireType == WireType.String)
						{
							SubItemToken token3 = ProtoReader.StartSubItem(reader);
							while (ProtoReader.HasSubValue(WireType.Variant, reader))
							{
								list8.Add(reader.ReadInt32());
							}
							ProtoReader.EndSubItem(token3, reader);
						}
						else
						{
							int fieldNumber4 = reader.FieldNumber;
							do
							{
								list8.Add(reader.ReadInt32());
							}
							while (reader.TryReadFieldHeader(fieldNumber4));
						}
					}
				}
				else
				{
					if (instance == null)
					{
						ActivityFight activityFight13 = new ActivityFight();
						ProtoReader.NoteObject(activityFight13, reader);
						instance = activityFight13;
					}
					int fightID = reader.ReadInt32();
					instance.FightID = fightID;
				}
			}
			if (instance == null)
			{
				ActivityFight activityFight14 = new ActivityFight();
				ProtoReader.NoteObject(activityFight14, reader);
				instance = activityFight14;
			}
			return instance;
		}

		/// <summary>
		/// Serializes ActivityOpen. OpenTime is always written as field 1. Activity1ID and
		/// Activity2ID go out as separate repeated IDCount fields, 2 and 3, so the two lists stay
		/// apart on the wire even though they share an element type.
		/// </summary>
		private static void Write(ActivityOpen instance, ProtoWriter writer)
		{
			if (instance.GetType() != typeof(ActivityOpen))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(ActivityOpen), instance.GetType());
			}
			int openTime = instance.OpenTime;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(openTime, writer);
			List<IDCount> activity1ID = instance.Activity1ID;
			if (activity1ID != null)
			{
				List<IDCount>.Enumerator enumerator = activity1ID.GetEnumerator();
				while (enumerator.MoveNext())
				{
					IDCount entry = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(entry, writer);
					Write(entry, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			List<IDCount> activity2ID = instance.Activity2ID;
			if (activity2ID != null)
			{
				List<IDCount>.Enumerator enumerator2 = activity2ID.GetEnumerator();
				while (enumerator2.MoveNext())
				{
					IDCount entry2 = enumerator2.Current;
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					SubItemToken token2 = ProtoWriter.StartSubItem(entry2, writer);
					Write(entry2, writer);
					ProtoWriter.EndSubItem(token2, writer);
				}
			}
			ProtoWriter.AppendExtensionData(instance, writer);
		}

		/// <summary>
		/// Reads ActivityOpen fields 1 to 3 in any order. Entries numbered 2 go to the Activity1ID
		/// list and entries numbered 3 to the Activity2ID list, and all other numbers become
		/// extension data.
		/// </summary>
		private static ActivityOpen Read(ActivityOpen instance, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				if (fieldNumber != 1)
				{
					if (fieldNumber != 2)
					{
						if (fieldNumber != 3)
						{
							if (instance == null)
							{
								ActivityOpen activityOpen4 = new ActivityOpen();
								ProtoReader.NoteObject(activityOpen4, reader);
								instance = activityOpen4;
							}
							reader.AppendExtensionData(instance);
						}
						else
						{
							if (instance == null)
							{
								ActivityOpen activityOpen3 = new ActivityOpen();
								ProtoReader.NoteObject(activityOpen3, reader);
								instance = activityOpen3;
							}
							List<IDCount> list3 = instance.Activity2ID;
							if (list3 == null)
							{
								list3 = new List<IDCount>();
							}
							// The field number is captured before the loop so that
							// TryReadFieldHeader only keeps consuming field-3 entries. A following
							// field-2 entry ends the loop and is routed on the next pass of the
							// outer loop.
							int fieldNumber2 = reader.FieldNumber;
							do
							{
								List<IDCount> list4 = list3;
								SubItemToken token = ProtoReader.StartSubItem(reader);
								IDCount item = Read((IDCount)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list4.Add(item);
							}
							while (reader.TryReadFieldHeader(fieldNumber2));
						}
					}
					else
					{
						if (instance == null)
						{
							ActivityOpen activityOpen2 = new ActivityOpen();
							ProtoReader.NoteObject(activityOpen2, reader);
							instance = activityOpen2;
						}
						List<IDCount> list = instance.Activity1ID;
						if (list == null)
						{
							list = new List<IDCount>();
						}
						int fieldNumber3 = reader.FieldNumber;
						do
						{
							List<IDCount> list2 = list;
							SubItemToken token2 = ProtoReader.StartSubItem(reader);
							IDCount item2 = Read((IDCount)null, reader);
							ProtoReader.EndSubItem(token2, reader);
							list2.Add(item2);
						}
						while (reader.TryReadFieldHeader(fieldNumber3));
					}
				}
				else
				{
					if (instance == null)
					{
						ActivityOpen activityOpen = new ActivityOpen();
						ProtoReader.NoteObject(activityOpen, reader);
						instance = activityOpen;
					}
					int openTime = reader.ReadInt32();
					instance.OpenTime = openTime;
				}
			}
			if (instance == null)
			{
				ActivityOpen activityOpen5 = new ActivityOpen();
				ProtoReader.NoteObject(activityOpen5, reader);
				instance = activityOpen5;
			}
			return instance;
		}

		/// <summary>
		/// Serializes AllRank as fields 1 to 11. The ints ID, Title, OpenLv, ClentValue and Show
		/// are always written, and the strings Key, ListLanguage, Content, Des, Icon and Sign only
		/// when non-null. The output order follows field number, not the type of the value.
		/// </summary>
		private static void Write(AllRank instance, ProtoWriter writer)
		{
			if (instance.GetType() != typeof(AllRank))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(AllRank), instance.GetType());
			}
			int iD = instance.ID;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(iD, writer);
			string key = instance.Key;
			if (key != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(key, writer);
			}
			string listLanguage = instance.ListLanguage;
			if (listLanguage != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(listLanguage, writer);
			}
			string content = instance.Content;
			if (content != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(content, writer);
			}
			int title = instance.Title;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(title, writer);
			int openLv = instance.OpenLv;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(openLv, writer);
			string des = instance.Des;
			if (des != null)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
				ProtoWriter.WriteString(des, writer);
			}
			int clentValue = instance.ClentValue;
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(clentValue, writer);
			string icon = instance.Icon;
			if (icon != null)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
				ProtoWriter.WriteString(icon, writer);
			}
			string sign = instance.Sign;
			if (sign != null)
			{
				ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
				ProtoWriter.WriteString(sign, writer);
			}
			int show = instance.Show;
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteInt32(show, writer);
			ProtoWriter.AppendExtensionData(instance, writer);
		}

		/// <summary>
		/// Reads AllRank by testing the field number against 1 to 11 in turn. Each branch creates
		/// the instance if needed and then assigns a single property, so a field that is absent
		/// leaves its property at the constructor's value.
		/// </summary>
		private static AllRank Read(AllRank instance, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				if (fieldNumber != 1)
				{
					if (fieldNumber != 2)
					{
						if (fieldNumber != 3)
						{
							if (fieldNumber != 4)
							{
								if (fieldNumber != 5)
								{
									if (fieldNumber != 6)
									{
										if (fieldNumber != 7)
										{
											if (fieldNumber != 8)
											{
												if (fieldNumber != 9)
												{
													if (fieldNumber != 10)
													{
														if (fieldNumber != 11)
														{
															// Numbers 12 and above, or any gap, are kept as
															// extension data so that a later Write of this
															// AllRank can re-emit them.
															if (instance == null)
															{
																AllRank allRank13 = new AllRank();
																ProtoReader.NoteObject(allRank13, reader);
																instance = allRank13;
															}
															reader.AppendExtensionData(instance);
														}
														else
														{
															if (instance == null)
															{
																AllRank allRank14 = new AllRank();
																ProtoReader.NoteObject(allRank14, reader);
																instance = allRank14;
															}
															int show = reader.ReadInt32();
															instance.Show = show;
														}
													}
													else
													{
														if (instance == null)
														{
															AllRank allRank15 = new AllRank();
															ProtoReader.NoteObject(allRank15, reader);
															instance = allRank15;
														}
														string text5 = reader.ReadString();
														if (text5 != null)
														{
															instance.Sign = text5;
														}
													}
												}
												else
												{
													if (instance == null)
													{
														AllRank allRank16 = new AllRank();
														ProtoReader.NoteObject(allRank16, reader);
														instance = allRank16;
													}
													string text6 = reader.ReadString();
													if (text6 != null)
													{
														instance.Icon = text6;
													}
												}
											}
											else
											{
												if (instance == null)
												{
													AllRank allRank17 = new AllRank();
													ProtoReader.NoteObject(allRank17, reader);
													instance = allRank17;
												}
												int clentValue = reader.ReadInt32();
												instance.ClentValue = clentValue;
											}
										}
										else
										{
											if (instance == null)
											{
												AllRank allRank18 = new AllRank();
												ProtoReader.NoteObject(allRank18, reader);
												instance = allRank18;
											}
											string text7 = reader.ReadString();
											if (text7 != null)
											{
												instance.Des = text7;
											}
										}
									}
									else
									{
										if (instance == null)
										{
											AllRank allRank19 = new AllRank();
											ProtoReader.NoteObject(allRank19, reader);
											instance = allRank19;
										}
										int openLv = reader.ReadInt32();
										instance.OpenLv = openLv;
									}
								}
								else
								{
									if (instance == null)
									{
										AllRank allRank20 = new AllRank();
										ProtoReader.NoteObject(allRank20, reader);
										instance = allRank20;
									}
									int title = reader.ReadInt32();
									instance.Title = title;
								}
							}
							else
							{
								if (instance == null)
								{
									AllRank allRank21 = new AllRank();
									ProtoReader.NoteObject(allRank21, reader);
									instance = allRank21;
								}
								string text8 = reader.ReadString();
								if (text8 != null)
								{
									instance.Content = text8;
								}
							}
						}
						else
						{
							if (instance == null)
							{
								AllRank allRank22 = new AllRank();
								ProtoReader.NoteObject(allRank22, reader);
								instance = allRank22;
							}
							string text9 = reader.ReadString();
							if (text9 != null)
							{
								instance.ListLanguage = text9;
							}
						}
					}
					else
					{
						if (instance == null)
						{
							AllRank allRank23 = new AllRank();
							ProtoReader.NoteObject(allRank23, reader);
							instance = allRank23;
						}
						string text10 = reader.ReadString();
						if (text10 != null)
						{
							instance.Key = text10;
						}
					}
				}
				else
				{
					if (instance == null)
					{
						AllRank allRank24 = new AllRank();
						ProtoReader.NoteObject(allRank24, reader);
						instance = allRank24;
					}
					int iD = reader.ReadInt32();
					instance.ID = iD;
				}
			}
			// This covers an AllRank message with no fields at all, which still returns a new
			// instance.
			if (instance == null)
			{
				AllRank allRank25 = new AllRank();
				ProtoReader.NoteObject(allRank25, reader);
				instance = allRank25;
			}
			return instance;
		}

		/// <summary>
		/// Serializes Arena. The ten int fields, ID through RankRewardID (fields 1 to 10 except 4),
		/// are always written, and Name (field 4) only when non-null. The two reward lists follow
		/// as repeated IDCount fields.
		/// </summary>
		private static void Write(Arena instance, ProtoWriter writer)
		{
			if (instance.GetType() != typeof(Arena))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Arena), instance.GetType());
			}
			int iD = instance.ID;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(iD, writer);
			// Because ints are written unconditionally, a zero RobotGroupID still costs two bytes
			// on the wire: one for the header and one for the varint 0.
			int robotGroupID = instance.RobotGroupID;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(robotGroupID, writer);
			int level = instance.Level;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(level, writer);
			string name = instance.Name;
			if (name != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(name, writer);
			}
			int capacity = instance.Capacity;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(capacity, writer);
			int upgradeArenaID = instance.UpgradeArenaID;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(upgradeArenaID, writer);
			int upgradeNum = instance.UpgradeNum;
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(upgradeNum, writer);
			int outNum = instance.OutNum;
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(outNum, writer);
			int rankNum = instance.RankNum;
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(rankNum, writer);
			int rankRewardID = instance.RankRewardID;
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteInt32(rankRewardID, writer);
			// Win rewards use field 11 and lose rewards use field 12. A reader separates the two
			// lists only by field number, so these numbers must stay distinct.
			List<IDCount> winRewardValue = instance.WinRewardValue;
			if (winRewardValue != null)
			{
				List<IDCount>.Enumerator enumerator = winRewardValue.GetEnumerator();
				while (enumerator.MoveNext())
				{
					IDCount winReward = enumerator.Current;
					ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(winReward, writer);
					Write(winReward, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			List<IDCount> loseRewardValue = instance.LoseRewardValue;
			if (loseRewardValue != null)
			{
				List<IDCount>.Enumerator enumerator2 = loseRewardValue.GetEnumerator();
				while (enumerator2.MoveNext())
				{
					IDCount loseReward = enumerator2.Current;
					ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
					SubItemToken token2 = ProtoWriter.StartSubItem(loseReward, writer);
					Write(loseReward, writer);
					ProtoWriter.EndSubItem(token2, writer);
				}
			}
			// This is placed after every known field, so unknown fields are written back at the
			// end of the Arena message.
			ProtoWriter.AppendExtensionData(instance, writer);
		}
	}
}
