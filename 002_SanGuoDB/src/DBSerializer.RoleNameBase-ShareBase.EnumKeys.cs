/*
 * Reads and writes several row types and two key enums in the protobuf wire format, one field at a
 * time, through protobuf-net's ProtoReader and ProtoWriter. Each object Write checks for the exact
 * type. It then emits fields in ascending field number, skipping null strings and null lists, and
 * appends any unknown fields kept from an earlier read. Each object Read loops over field headers
 * until the reader reports the end, dispatching on the field number and merging into the instance
 * it was given. Nested IDCount entries go through the IDCount overloads inside length-prefixed
 * sub-items, and both enum pairs map members to fixed wire numbers under field 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace SanGuo.DB{
    public sealed partial class DBSerializer : ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Merges fields from the reader into obj, or into a new RoleNameBase when obj is null, so
        /// the result is never null. Field 1 is ID as a varint, and fields 2 to 4 are Key, Value
        /// and Des as strings. If the same field number appears twice, the later value overwrites
        /// the earlier one.
        /// </summary>
        private static RoleNameBase Read(RoleNameBase obj, ProtoReader reader) {
		int num;
		// ReadFieldHeader returns 0 at the end of the message or of the current sub-item, which
		// ends the loop; any positive number is dispatched below.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			int num2;
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (obj == null)
							{
								RoleNameBase created = new RoleNameBase();
								// NoteObject tells the reader which object is being built, and it
								// does so before any field value is stored on it.
								ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							// A field number other than 1 to 4 is kept as extension data on obj
							// instead of being dropped, so it can be written back out later.
							reader.AppendExtensionData(obj);
						}
						else
						{
							if (obj == null)
							{
								RoleNameBase created = new RoleNameBase();
								ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							string text4;
							if ((text4 = reader.ReadString()) != null)
							{
								obj.Des = text4;
							}
						}
					}
					else
					{
						if (obj == null)
						{
							RoleNameBase created = new RoleNameBase();
							ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						string text3;
						if ((text3 = reader.ReadString()) != null)
						{
							obj.Value = text3;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						RoleNameBase created = new RoleNameBase();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text2;
					if ((text2 = reader.ReadString()) != null)
					{
						obj.Key = text2;
					}
				}
			}
			else
			{
				if (obj == null)
				{
					RoleNameBase created = new RoleNameBase();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// ID is a signed 32-bit varint, matching WriteInt32 on the write side; a negative
				// ID takes ten bytes on the wire.
				num2 = reader.ReadInt32();
				obj.ID = num2;
			}
		}
		// Reached when the message carried no fields at all, for example an empty sub-item: the
		// caller still gets a fresh, registered instance rather than null.
		if (obj == null)
		{
			RoleNameBase result = new RoleNameBase();
			ProtoReader.NoteObject(result, reader);
			obj = result;
		}
		return obj;
        }
        
        
        /// <summary>
        /// Writes one RoleNameBase.EnumKeys as field 1 with a varint from 1 to 7, following this
        /// chain: ROLENAMEBASE_ROLENAMEMINLENGTH is 1, ROLENAMEBASE_SELECTEDPOSITION is 5 and
        /// ROLENAMEBASE_FIRSTCHANGENAMELEVEL is 7. The number depends only on which member matches,
        /// not on the member's declared value, so the Read overload below must keep the same table.
        /// </summary>
        private static void Write(RoleNameBase.EnumKeys value, ProtoWriter writer) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		if (value != RoleNameBase.EnumKeys.ROLENAMEBASE_ROLENAMEMINLENGTH)
		{
			if (value != RoleNameBase.EnumKeys.ROLENAMEBASE_ROLENAMEMAXLENGTH)
			{
				if (value != RoleNameBase.EnumKeys.ROLENAMEBASE_MALEINIPOSITION)
				{
					if (value != RoleNameBase.EnumKeys.ROLENAMEBASE_FEMALEINIPOSITION)
					{
						if (value != RoleNameBase.EnumKeys.ROLENAMEBASE_SELECTEDPOSITION)
						{
							if (value != RoleNameBase.EnumKeys.ROLENAMEBASE_CHANGENAMEDIAMOND)
							{
								if (value != RoleNameBase.EnumKeys.ROLENAMEBASE_FIRSTCHANGENAMELEVEL)
								{
									// A value matching none of the seven members, such as an
									// integer cast to the enum, makes ProtoWriter throw instead of
									// writing an arbitrary number.
									ProtoWriter.ThrowEnumException(writer, value);
								}
								else
								{
									ProtoWriter.WriteInt32(7, writer);
								}
							}
							else
							{
								ProtoWriter.WriteInt32(6, writer);
							}
						}
						else
						{
							ProtoWriter.WriteInt32(5, writer);
						}
					}
					else
					{
						ProtoWriter.WriteInt32(4, writer);
					}
				}
				else
				{
					ProtoWriter.WriteInt32(3, writer);
				}
			}
			else
			{
				ProtoWriter.WriteInt32(2, writer);
			}
		}
		else
		{
			ProtoWriter.WriteInt32(1, writer);
		}
        }
        
        
        /// <summary>
        /// This is the inverse of the writer above. Wire 1 to 7 map back to ROLENAMEBASE_ROLENAMEMINLENGTH to
        /// ROLENAMEBASE_FIRSTCHANGENAMELEVEL. Any
        /// other number, zero included, throws instead of returning the default.
        /// </summary>
        private static RoleNameBase.EnumKeys Read(RoleNameBase.EnumKeys value, ProtoReader reader) {
		// The default only satisfies C# definite assignment; every accepted number overwrites it
		// below.
		RoleNameBase.EnumKeys result = default(RoleNameBase.EnumKeys);
		// Reads the bare varint and no header, so the caller must already have consumed field 1's
		// header.
		int num = reader.ReadInt32();
		if (num != 1)
		{
			if (num != 2)
			{
				if (num != 3)
				{
					if (num != 4)
					{
						if (num != 5)
						{
							if (num != 6)
							{
								if (num != 7)
								{
									reader.ThrowEnumException(typeof(RoleNameBase.EnumKeys), num);
								}
								else
								{
									result = RoleNameBase.EnumKeys.ROLENAMEBASE_FIRSTCHANGENAMELEVEL;
								}
							}
							else
							{
								result = RoleNameBase.EnumKeys.ROLENAMEBASE_CHANGENAMEDIAMOND;
							}
						}
						else
						{
							result = RoleNameBase.EnumKeys.ROLENAMEBASE_SELECTEDPOSITION;
						}
					}
					else
					{
						result = RoleNameBase.EnumKeys.ROLENAMEBASE_FEMALEINIPOSITION;
					}
				}
				else
				{
					result = RoleNameBase.EnumKeys.ROLENAMEBASE_MALEINIPOSITION;
				}
			}
			else
			{
				result = RoleNameBase.EnumKeys.ROLENAMEBASE_ROLENAMEMAXLENGTH;
			}
		}
		else
		{
			result = RoleNameBase.EnumKeys.ROLENAMEBASE_ROLENAMEMINLENGTH;
		}
		return result;
        }
        
        
        /// <summary>
        /// Writes a Scene as sixteen numbered fields in ascending order. Every int field is written
        /// even when it is zero, while strings and lists are written only when they are non-null.
        /// </summary>
        private static void Write(Scene obj, ProtoWriter writer) {
            // Only an exact Scene is accepted. A derived type could carry fields this method never
            // writes, so ThrowUnexpectedSubtype stops the write.
            if (obj.GetType() != typeof(Scene))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Scene), obj.GetType());
		}
		int num = obj.ID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		int num2 = obj.MonsterBornID;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num2, writer);
		// FightSetID is written unpacked: each element gets its own field-3 header and varint, so
		// a list of three ints gives three header-value pairs. Read accepts this form and the
		// packed form alike.
		List<int> fightSetID = obj.FightSetID;
		if (fightSetID != null)
		{
			List<int>.Enumerator enumerator = fightSetID.GetEnumerator();
			while (enumerator.MoveNext())
			{
				int current = enumerator.Current;
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(current, writer);
			}
		}
		// PlotID repeats field 4 once per string in list order, and Read rebuilds the strings in
		// that same order.
		List<string> plotID = obj.PlotID;
		if (plotID != null)
		{
			List<string>.Enumerator enumerator2 = plotID.GetEnumerator();
			while (enumerator2.MoveNext())
			{
				string current2 = enumerator2.Current;
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(current2, writer);
			}
		}
		int num3 = obj.MonsterID;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num3, writer);
		string text = obj.NameID;
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		int num4 = obj.SuggestFighting;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num4, writer);
		int num5 = obj.StarNum;
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num5, writer);
		int num6 = obj.DropBoxID;
		ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num6, writer);
		List<IDCount> numGet = obj.NumGet;
		if (numGet != null)
		{
			List<IDCount>.Enumerator enumerator3 = numGet.GetEnumerator();
			while (enumerator3.MoveNext())
			{
				IDCount current3 = enumerator3.Current;
				// Each IDCount is framed as a length-delimited field 10. StartSubItem opens the
				// frame, the IDCount overload writes its fields, and EndSubItem closes it with the
				// length, so the three calls must stay paired and in this order.
				ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(current3, writer);
				Write(current3, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		string carbonDec = obj.CarbonDec;
		if (carbonDec != null)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
			ProtoWriter.WriteString(carbonDec, writer);
		}
		string carbonName = obj.CarbonName;
		if (carbonName != null)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
			ProtoWriter.WriteString(carbonName, writer);
		}
		int num7 = obj.SpiritNeed;
		ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num7, writer);
		int num8 = obj.FightMaxTimes;
		ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num8, writer);
		// Same framing as NumGet, but under field 15.
		List<IDCount> fightResetDiamond = obj.FightResetDiamond;
		if (fightResetDiamond != null)
		{
			List<IDCount>.Enumerator enumerator4 = fightResetDiamond.GetEnumerator();
			while (enumerator4.MoveNext())
			{
				IDCount current4 = enumerator4.Current;
				ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
				SubItemToken token2 = ProtoWriter.StartSubItem(current4, writer);
				Write(current4, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
		}
		int num9 = obj.ExBox;
		ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num9, writer);
		// Unknown fields kept by an earlier Read are written after field 16, so fields this code
		// does not know survive a read-then-write round trip.
		ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        
        /// <summary>
        /// Merges a Scene from the reader into obj, creating one on first use. Scalar fields
        /// overwrite, while repeated fields add to the list taken from obj. The numbers match
        /// Write(Scene): 3 and 4 are int and string lists, 10 and 15 are IDCount lists, 6, 11 and
        /// 12 are strings, and the rest are ints.
        /// </summary>
        private static Scene Read(Scene obj, ProtoReader reader) {
            int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			int num2;
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (num != 7)
									{
										if (num != 8)
										{
											if (num != 9)
											{
												if (num != 10)
												{
													if (num != 11)
													{
														if (num != 12)
														{
															if (num != 13)
															{
																if (num != 14)
																{
																	if (num != 15)
																	{
																		if (num != 16)
																		{
																			if (obj == null)
																			{
																				Scene created = new Scene();
																				ProtoReader.NoteObject(created, reader);
																				obj = created;
																			}
																			// Any field number above 16 is kept as extension
																			// data for Write(Scene) to emit again.
																			reader.AppendExtensionData(obj);
																		}
																		else
																		{
																			if (obj == null)
																			{
																				Scene created = new Scene();
																				ProtoReader.NoteObject(created, reader);
																				obj = created;
																			}
																			num2 = reader.ReadInt32();
																			obj.ExBox = num2;
																		}
																	}
																	else
																	{
																		if (obj == null)
																		{
																			Scene created = new Scene();
																			ProtoReader.NoteObject(created, reader);
																			obj = created;
																		}
																		List<IDCount> list = obj.FightResetDiamond;
																		if (list == null)
																		{
																			list = new List<IDCount>();
																		}
																		// The current field number is saved so the do-while
																		// can take consecutive field-15 entries in one pass.
																		// TryReadFieldHeader consumes the next header only
																		// when it repeats that number, otherwise it leaves
																		// the header for the outer loop.
																		num2 = reader.FieldNumber;
																		do
																		{
																			List<IDCount> items = list;
																			// StartSubItem bounds the reader to this entry's
																			// length, so the nested Read's header loop ends at
																			// the entry's end; EndSubItem then returns the
																			// reader to the enclosing Scene.
																			SubItemToken token = ProtoReader.StartSubItem(reader);
																			IDCount entry = Read((IDCount)null, reader);
																			ProtoReader.EndSubItem(token, reader);
																			items.Add(entry);
																		}
																		while (reader.TryReadFieldHeader(num2));
																	}
																}
																else
																{
																	if (obj == null)
																	{
																		Scene created = new Scene();
																		ProtoReader.NoteObject(created, reader);
																		obj = created;
																	}
																	num2 = reader.ReadInt32();
																	obj.FightMaxTimes = num2;
																}
															}
															else
															{
																if (obj == null)
																{
																	Scene created = new Scene();
																	ProtoReader.NoteObject(created, reader);
																	obj = created;
																}
																num2 = reader.ReadInt32();
																obj.SpiritNeed = num2;
															}
														}
														else
														{
															if (obj == null)
															{
																Scene created = new Scene();
																ProtoReader.NoteObject(created, reader);
																obj = created;
															}
															string text;
															if ((text = reader.ReadString()) != null)
															{
																obj.CarbonName = text;
															}
														}
													}
													else
													{
														if (obj == null)
														{
															Scene created = new Scene();
															ProtoReader.NoteObject(created, reader);
															obj = created;
														}
														string text2;
														if ((text2 = reader.ReadString()) != null)
														{
															obj.CarbonDec = text2;
														}
													}
												}
												else
												{
													if (obj == null)
													{
														Scene created = new Scene();
														ProtoReader.NoteObject(created, reader);
														obj = created;
													}
													List<IDCount> list3 = obj.NumGet;
													if (list3 == null)
													{
														list3 = new List<IDCount>();
													}
													// Same one-pass pattern as field 15, collecting each
													// consecutive field-10 entry.
													num2 = reader.FieldNumber;
													do
													{
														List<IDCount> items = list3;
														SubItemToken token2 = ProtoReader.StartSubItem(reader);
														IDCount entry = Read((IDCount)null, reader);
														ProtoReader.EndSubItem(token2, reader);
														items.Add(entry);
													}
													while (reader.TryReadFieldHeader(num2));
												}
											}
											else
											{
												if (obj == null)
												{
													Scene created = new Scene();
													ProtoReader.NoteObject(created, reader);
													obj = created;
												}
												num2 = reader.ReadInt32();
												obj.DropBoxID = num2;
											}
										}
										else
										{
											if (obj == null)
											{
												Scene created = new Scene();
												ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											num2 = reader.ReadInt32();
											obj.StarNum = num2;
										}
									}
									else
									{
										if (obj == null)
										{
											Scene created = new Scene();
											ProtoReader.NoteObject(created, reader);
											obj = created;
										}
										num2 = reader.ReadInt32();
										obj.SuggestFighting = num2;
									}
								}
								else
								{
									if (obj == null)
									{
										Scene created = new Scene();
										ProtoReader.NoteObject(created, reader);
										obj = created;
									}
									string text3;
									if ((text3 = reader.ReadString()) != null)
									{
										obj.NameID = text3;
									}
								}
							}
							else
							{
								if (obj == null)
								{
									Scene created = new Scene();
									ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								num2 = reader.ReadInt32();
								obj.MonsterID = num2;
							}
						}
						else
						{
							if (obj == null)
							{
								Scene created = new Scene();
								ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							List<string> list5 = obj.PlotID;
							if (list5 == null)
							{
								list5 = new List<string>();
							}
							// Strings cannot be packed, so PlotID is read only in the
							// repeated-header form, one string per field-4 header, in wire order.
							num2 = reader.FieldNumber;
							do
							{
								list5.Add(reader.ReadString());
							}
							while (reader.TryReadFieldHeader(num2));
						}
					}
					else
					{
						if (obj == null)
						{
							Scene created = new Scene();
							ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						List<int> list7 = obj.FightSetID;
						if (list7 == null)
						{
							list7 = new List<int>();
						}
						// Field 3 accepts both encodings. A varint header means one value per
						// header, which is the form Write produces, while a length-delimited
						// header means a packed block of varints.
						if (reader.WireType != WireType.String)
						{
							num2 = reader.FieldNumber;
							do
							{
								list7.Add(reader.ReadInt32());
							}
							while (reader.TryReadFieldHeader(num2));
						}
						else
						{
							// In the packed form, HasSubValue turns false at the end of the block;
							// for example, a 3-byte block holding 1, 2 and 3 adds three ints.
							SubItemToken token3 = ProtoReader.StartSubItem(reader);
							while (ProtoReader.HasSubValue(WireType.Variant, reader))
							{
								list7.Add(reader.ReadInt32());
							}
							ProtoReader.EndSubItem(token3, reader);
						}
					}
				}
				else
				{
					if (obj == null)
					{
						Scene created = new Scene();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					num2 = reader.ReadInt32();
					obj.MonsterBornID = num2;
				}
			}
			else
			{
				if (obj == null)
				{
					Scene created = new Scene();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				num2 = reader.ReadInt32();
				obj.ID = num2;
			}
		}
		// Reached only when the message had no fields, so an empty Scene is returned instead of
		// null.
		if (obj == null)
		{
			Scene result = new Scene();
			ProtoReader.NoteObject(result, reader);
			obj = result;
		}
		return obj;
        }
        
        
        /// <summary>
        /// Writes a SevenDayShop: Day as field 1, then ShowPrice and Price as unpacked int lists
        /// under fields 2 and 3, then each Item entry as a length-delimited IDCount sub-item under
        /// field 4.
        /// </summary>
        private static void Write(SevenDayShop obj, ProtoWriter writer) {
            // Same exact-type rule as Scene: a subclass is rejected before anything is written.
            if (obj.GetType() != typeof(SevenDayShop))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SevenDayShop), obj.GetType());
		}
		int num = obj.Day;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		List<int> showPrice = obj.ShowPrice;
		if (showPrice != null)
		{
			List<int>.Enumerator enumerator = showPrice.GetEnumerator();
			while (enumerator.MoveNext())
			{
				int current = enumerator.Current;
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(current, writer);
			}
		}
		List<int> price = obj.Price;
		if (price != null)
		{
			List<int>.Enumerator enumerator2 = price.GetEnumerator();
			while (enumerator2.MoveNext())
			{
				int current2 = enumerator2.Current;
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(current2, writer);
			}
		}
		List<IDCount> item = obj.Item;
		if (item != null)
		{
			List<IDCount>.Enumerator enumerator3 = item.GetEnumerator();
			while (enumerator3.MoveNext())
			{
				IDCount current3 = enumerator3.Current;
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(current3, writer);
				Write(current3, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Extension data kept from an earlier read goes last, after field 4.
		ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        
        /// <summary>
        /// Mirror of Write(SevenDayShop). ShowPrice (2) and Price (3) each accept packed or
        /// repeated varints, and Item (4) collects consecutive IDCount sub-items in one pass.
        /// </summary>
        private static SevenDayShop Read(SevenDayShop obj, ProtoReader reader) {
            int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			int num2;
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (obj == null)
							{
								SevenDayShop created = new SevenDayShop();
								ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							// Field numbers above 4 are kept as extension data.
							reader.AppendExtensionData(obj);
						}
						else
						{
							if (obj == null)
							{
								SevenDayShop created = new SevenDayShop();
								ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							List<IDCount> list = obj.Item;
							if (list == null)
							{
								list = new List<IDCount>();
							}
							num2 = reader.FieldNumber;
							do
							{
								List<IDCount> items = list;
								SubItemToken token = ProtoReader.StartSubItem(reader);
								IDCount entry = Read((IDCount)null, reader);
								ProtoReader.EndSubItem(token, reader);
								items.Add(entry);
							}
							while (reader.TryReadFieldHeader(num2));
						}
					}
					else
					{
						if (obj == null)
						{
							SevenDayShop created = new SevenDayShop();
							ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						List<int> list3 = obj.Price;
						if (list3 == null)
						{
							list3 = new List<int>();
						}
						// Unpacked form: reading continues while the next header is also field 3.
						if (reader.WireType != WireType.String)
						{
							num2 = reader.FieldNumber;
							do
							{
								list3.Add(reader.ReadInt32());
							}
							while (reader.TryReadFieldHeader(num2));
						}
						else
						{
							// Packed form: every varint inside the length-delimited block becomes
							// one Price element.
							SubItemToken token2 = ProtoReader.StartSubItem(reader);
							while (ProtoReader.HasSubValue(WireType.Variant, reader))
							{
								list3.Add(reader.ReadInt32());
							}
							ProtoReader.EndSubItem(token2, reader);
						}
					}
				}
				else
				{
					if (obj == null)
					{
						SevenDayShop created = new SevenDayShop();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					List<int> list5 = obj.ShowPrice;
					if (list5 == null)
					{
						list5 = new List<int>();
					}
					// ShowPrice follows the same two-form rule as Price.
					if (reader.WireType != WireType.String)
					{
						num2 = reader.FieldNumber;
						do
						{
							list5.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(num2));
					}
					else
					{
						SubItemToken token3 = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
						{
							list5.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token3, reader);
					}
				}
			}
			else
			{
				if (obj == null)
				{
					SevenDayShop created = new SevenDayShop();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				num2 = reader.ReadInt32();
				obj.Day = num2;
			}
		}
		// An empty message still yields a registered, empty SevenDayShop.
		if (obj == null)
		{
			SevenDayShop result = new SevenDayShop();
			ProtoReader.NoteObject(result, reader);
			obj = result;
		}
		return obj;
        }
        
        
        /// <summary>
        /// Writes a SevenDayTask: ID and Day always, Title only when it is non-null, then each Task
        /// id as its own field-4 varint.
        /// </summary>
        private static void Write(SevenDayTask obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(SevenDayTask))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SevenDayTask), obj.GetType());
		}
		int num = obj.ID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		int num2 = obj.Day;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num2, writer);
		string title = obj.Title;
		if (title != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(title, writer);
		}
		List<int> task = obj.Task;
		if (task != null)
		{
			List<int>.Enumerator enumerator = task.GetEnumerator();
			while (enumerator.MoveNext())
			{
				int current = enumerator.Current;
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(current, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        
        /// <summary>
        /// Reads a SevenDayTask with the same numbers as its writer. Task (4) accepts packed or
        /// repeated varints, so a writer that packs the list still loads.
        /// </summary>
        private static SevenDayTask Read(SevenDayTask obj, ProtoReader reader) {
            int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			int num2;
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (obj == null)
							{
								SevenDayTask created = new SevenDayTask();
								ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							// Numbers above 4 are kept as extension data.
							reader.AppendExtensionData(obj);
						}
						else
						{
							if (obj == null)
							{
								SevenDayTask created = new SevenDayTask();
								ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							List<int> list = obj.Task;
							if (list == null)
							{
								list = new List<int>();
							}
							// A varint header means the repeated form; a length-delimited header
							// means a packed block read until HasSubValue reports its end.
							if (reader.WireType != WireType.String)
							{
								num2 = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								}
								while (reader.TryReadFieldHeader(num2));
							}
							else
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
								{
									list.Add(reader.ReadInt32());
								}
								ProtoReader.EndSubItem(token, reader);
							}
						}
					}
					else
					{
						if (obj == null)
						{
							SevenDayTask created = new SevenDayTask();
							ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						string text;
						if ((text = reader.ReadString()) != null)
						{
							obj.Title = text;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						SevenDayTask created = new SevenDayTask();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					num2 = reader.ReadInt32();
					obj.Day = num2;
				}
			}
			else
			{
				if (obj == null)
				{
					SevenDayTask created = new SevenDayTask();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				num2 = reader.ReadInt32();
				obj.ID = num2;
			}
		}
		// Covers a message with no fields at all.
		if (obj == null)
		{
			SevenDayTask result = new SevenDayTask();
			ProtoReader.NoteObject(result, reader);
			obj = result;
		}
		return obj;
        }
        
        
        /// <summary>
        /// ShareBase uses the same layout as RoleNameBase: ID as field 1, then Key, Value and Des
        /// as strings 2 to 4, each written only when it is non-null.
        /// </summary>
        private static void Write(ShareBase obj, ProtoWriter writer) {
            // Only an exact ShareBase is written; subclasses throw.
            if (obj.GetType() != typeof(ShareBase))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ShareBase), obj.GetType());
		}
		int num = obj.ID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		string key = obj.Key;
		if (key != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(key, writer);
		}
		string value = obj.Value;
		if (value != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(value, writer);
		}
		string des = obj.Des;
		if (des != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(des, writer);
		}
		// Unknown fields from an earlier read are re-emitted last.
		ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        
        /// <summary>
        /// Mirror of Write(ShareBase). Its branches match Read(RoleNameBase) field for field, and
        /// only the created type differs.
        /// </summary>
        private static ShareBase Read(ShareBase obj, ProtoReader reader) {
            int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			int num2;
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (obj == null)
							{
								ShareBase created = new ShareBase();
								ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							// Numbers above 4 go to extension data instead of being lost.
							reader.AppendExtensionData(obj);
						}
						else
						{
							if (obj == null)
							{
								ShareBase created = new ShareBase();
								ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							string text;
							if ((text = reader.ReadString()) != null)
							{
								obj.Des = text;
							}
						}
					}
					else
					{
						if (obj == null)
						{
							ShareBase created = new ShareBase();
							ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						string text2;
						if ((text2 = reader.ReadString()) != null)
						{
							obj.Value = text2;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						ShareBase created = new ShareBase();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text3;
					if ((text3 = reader.ReadString()) != null)
					{
						obj.Key = text3;
					}
				}
			}
			else
			{
				if (obj == null)
				{
					ShareBase created = new ShareBase();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				num2 = reader.ReadInt32();
				obj.ID = num2;
			}
		}
		// An empty message returns a new ShareBase rather than null.
		if (obj == null)
		{
			ShareBase result = new ShareBase();
			ProtoReader.NoteObject(result, reader);
			obj = result;
		}
		return obj;
        }
        
        
        /// <summary>
        /// Same scheme as the role-name keys: SHAREBASE_SHAREGIFT to SHAREBASE_SHAREOPEN become wire numbers 1 to 5 under
        /// field 1, and anything else throws.
        /// </summary>
        private static void Write(ShareBase.EnumKeys value, ProtoWriter writer) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		if (value != ShareBase.EnumKeys.SHAREBASE_SHAREGIFT)
		{
			if (value != ShareBase.EnumKeys.SHAREBASE_SHARESTARTTIME)
			{
				if (value != ShareBase.EnumKeys.SHAREBASE_SHARETITLE)
				{
					if (value != ShareBase.EnumKeys.SHAREBASE_SHAREDES)
					{
						if (value != ShareBase.EnumKeys.SHAREBASE_SHAREOPEN)
						{
							ProtoWriter.ThrowEnumException(writer, value);
						}
						else
						{
							ProtoWriter.WriteInt32(5, writer);
						}
					}
					else
					{
						ProtoWriter.WriteInt32(4, writer);
					}
				}
				else
				{
					ProtoWriter.WriteInt32(3, writer);
				}
			}
			else
			{
				ProtoWriter.WriteInt32(2, writer);
			}
		}
		else
		{
			ProtoWriter.WriteInt32(1, writer);
		}
        }
        
        
        /// <summary>
        /// Decodes field 1's varint back to a ShareBase.EnumKeys: 1 gives SHAREBASE_SHAREGIFT, 3
        /// gives SHAREBASE_SHARETITLE and 5 gives SHAREBASE_SHAREOPEN. A 0, a 6 or a negative
        /// number goes to ThrowEnumException. Like the role-name reader, it reads no header itself.
        /// </summary>
        private static ShareBase.EnumKeys Read(ShareBase.EnumKeys value, ProtoReader reader) {
		// The default only satisfies C# definite assignment; each accepted number replaces it.
		ShareBase.EnumKeys result = default(ShareBase.EnumKeys);
		int num = reader.ReadInt32();
		if (num != 1)
		{
			if (num != 2)
			{
				if (num != 3)
				{
					if (num != 4)
					{
						if (num != 5)
						{
							reader.ThrowEnumException(typeof(ShareBase.EnumKeys), num);
						}
						else
						{
							result = ShareBase.EnumKeys.SHAREBASE_SHAREOPEN;
						}
					}
					else
					{
						result = ShareBase.EnumKeys.SHAREBASE_SHAREDES;
					}
				}
				else
				{
					result = ShareBase.EnumKeys.SHAREBASE_SHARETITLE;
				}
			}
			else
			{
				result = ShareBase.EnumKeys.SHAREBASE_SHARESTARTTIME;
			}
		}
		else
		{
			result = ShareBase.EnumKeys.SHAREBASE_SHAREGIFT;
		}
		return result;
        }
    }
}
