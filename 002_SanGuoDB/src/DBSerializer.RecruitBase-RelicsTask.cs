/*
 * Reads and writes protobuf-net wire data for the RecruitBase, relics, RelicsStrength and
 * RelicsTask records and for the RecruitBase.EnumKeys enum, as part of the partial DBSerializer
 * type model. Each object Read loops over field headers and dispatches on the field number. It
 * creates its object on the first field and registers it with NoteObject, keeps unknown field
 * numbers as extension data, and never returns null. Each object Write first rejects subclasses.
 * It then emits fields in ascending number order, writes int fields even when they are zero, skips
 * null strings and lists, and ends by appending the stored extension data. Nested IDCount entries
 * are handed to the IDCount overloads of Read and Write, framed by sub-item tokens.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

namespace SanGuo.DB
{
	public sealed partial class DBSerializer : TypeModel
	{
		/// <summary>
		/// Decodes a RecruitBase message with field 1 as ID (int), 2 as Key, 3 as Value and 4 as
		/// Des (strings). Any other field number is kept as extension data. When obj is non-null,
		/// fields are written into that instance; otherwise a new one is made on first use.
		/// </summary>
		private static RecruitBase Read(RecruitBase obj, ProtoReader reader)
		{
			int field;
			// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the
			// loop. If a field number repeats, a later value overwrites an earlier one, so the
			// last occurrence wins.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				int number;
				if (field != 1)
				{
					string text;
					if (field != 2)
					{
						if (field != 3)
						{
							if (field != 4)
							{
								// Unknown field numbers are not skipped and lost.
								// AppendExtensionData stores them on obj so that a later Write can
								// emit them again.
								if (obj == null)
								{
									RecruitBase recruitBase = new RecruitBase();
									// NoteObject registers the new instance with the reader before
									// any of its fields are filled in, so the reader can track it
									// as the object under construction.
									ProtoReader.NoteObject(recruitBase, reader);
									obj = recruitBase;
								}
								reader.AppendExtensionData(obj);
								continue;
							}
							if (obj == null)
							{
								RecruitBase recruitBase = new RecruitBase();
								ProtoReader.NoteObject(recruitBase, reader);
								obj = recruitBase;
							}
							text = reader.ReadString();
							// A null string leaves the property as it was, so a Key, Value or Des
							// set earlier on a passed-in obj survives.
							if (text != null)
							{
								obj.Des = text;
								continue;
							}
							continue;
						}
						else
						{
							if (obj == null)
							{
								RecruitBase recruitBase = new RecruitBase();
								ProtoReader.NoteObject(recruitBase, reader);
								obj = recruitBase;
							}
							text = reader.ReadString();
							if (text != null)
							{
								obj.Value = text;
								continue;
							}
							continue;
						}
					}
					else
					{
						if (obj == null)
						{
							RecruitBase recruitBase = new RecruitBase();
							ProtoReader.NoteObject(recruitBase, reader);
							obj = recruitBase;
						}
						text = reader.ReadString();
						if (text != null)
						{
							obj.Key = text;
							continue;
						}
						continue;
					}
				}
				else
				{
					if (obj == null)
					{
						RecruitBase recruitBase = new RecruitBase();
						ProtoReader.NoteObject(recruitBase, reader);
						obj = recruitBase;
					}
					number = reader.ReadInt32();
					obj.ID = number;
					continue;
				}
			}
			// An empty message (ReadFieldHeader returns 0 at once) still yields a fresh,
			// registered RecruitBase rather than null.
			if (obj == null)
			{
				RecruitBase recruitBase = new RecruitBase();
				ProtoReader.NoteObject(recruitBase, reader);
				obj = recruitBase;
			}
			return obj;
		}
		/// <summary>
		/// Encodes one RecruitBase.EnumKeys value as field 1 with a varint wire number from a fixed
		/// table. For example, RECRUITBASE_OPENWEEK becomes 10 and RECRUITBASE_TODAYHOTDROPID
		/// becomes 32.
		/// </summary>
		private static void Write(RecruitBase.EnumKeys value, ProtoWriter writer)
		{
			// The field header is written before the value is checked, so an unmapped value throws
			// after the header is already in the output.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			if (value == RecruitBase.EnumKeys.RECRUITBASE_FREETIME)
			{
				ProtoWriter.WriteInt32(1, writer);
				return;
			}
			if (value == RecruitBase.EnumKeys.RECRUITBASE_NORMALPRICE)
			{
				ProtoWriter.WriteInt32(2, writer);
				return;
			}
			if (value == RecruitBase.EnumKeys.RECRUITBASE_TENPRICE)
			{
				ProtoWriter.WriteInt32(3, writer);
				return;
			}
			if (value == RecruitBase.EnumKeys.RECRUITBASE_OPENLEVEL)
			{
				ProtoWriter.WriteInt32(4, writer);
				return;
			}
			if (value == RecruitBase.EnumKeys.RECRUITBASE_COSTPRICE)
			{
				ProtoWriter.WriteInt32(5, writer);
				return;
			}
			if (value == RecruitBase.EnumKeys.RECRUITBASE_NORMALDROP)
			{
				ProtoWriter.WriteInt32(6, writer);
				return;
			}
			if (value == RecruitBase.EnumKeys.RECRUITBASE_EVENTNORMALPRICE)
			{
				ProtoWriter.WriteInt32(7, writer);
				return;
			}
			if (value == RecruitBase.EnumKeys.RECRUITBASE_EVENTTENPRICE)
			{
				ProtoWriter.WriteInt32(8, writer);
				return;
			}
			if (value == RecruitBase.EnumKeys.RECRUITBASE_EVENTCOSTPRICE)
			{
				ProtoWriter.WriteInt32(9, writer);
				return;
			}
			if (value == RecruitBase.EnumKeys.RECRUITBASE_OPENWEEK)
			{
				ProtoWriter.WriteInt32(10, writer);
				return;
			}
			if (value == RecruitBase.EnumKeys.RECRUITBASE_CHIPDROPID)
			{
				ProtoWriter.WriteInt32(11, writer);
				return;
			}
			if (value == RecruitBase.EnumKeys.RECRUITBASE_EXTRACTIONSNUM)
			{
				ProtoWriter.WriteInt32(12, writer);
				return;
			}
			if (value == RecruitBase.EnumKeys.RECRUITBASE_EVENTHEROPROB)
			{
				ProtoWriter.WriteInt32(13, writer);
				return;
			}
			if (value == RecruitBase.EnumKeys.RECRUITBASE_EVENTDROP)
			{
				ProtoWriter.WriteInt32(14, writer);
				return;
			}
			if (value == RecruitBase.EnumKeys.RECRUITBASE_RECRUITHERO)
			{
				ProtoWriter.WriteInt32(15, writer);
				return;
			}
			if (value == RecruitBase.EnumKeys.RECRUITBASE_FIRSTRECRUIT)
			{
				ProtoWriter.WriteInt32(16, writer);
				return;
			}
			if (value == RecruitBase.EnumKeys.RECRUITBASE_FIRSTRECRUITTIME)
			{
				ProtoWriter.WriteInt32(17, writer);
				return;
			}
			if (value == RecruitBase.EnumKeys.RECRUITBASE_EVENTGAP)
			{
				ProtoWriter.WriteInt32(18, writer);
				return;
			}
			if (value == RecruitBase.EnumKeys.RECRUITBASE_EVENTOPENVIP)
			{
				ProtoWriter.WriteInt32(19, writer);
				return;
			}
			if (value == RecruitBase.EnumKeys.RECRUITBASE_RECRUITITEMID)
			{
				ProtoWriter.WriteInt32(20, writer);
				return;
			}
			if (value == RecruitBase.EnumKeys.RECRUITBASE_EVENTRECRUITITEMID)
			{
				ProtoWriter.WriteInt32(21, writer);
				return;
			}
			// Wire numbers jump from 21 to 31 here, so RECRUITBASE_LIMITDROPID is written as 31, not 22.
			if (value == RecruitBase.EnumKeys.RECRUITBASE_LIMITDROPID)
			{
				ProtoWriter.WriteInt32(31, writer);
				return;
			}
			if (value == RecruitBase.EnumKeys.RECRUITBASE_TODAYHOTDROPID)
			{
				ProtoWriter.WriteInt32(32, writer);
				return;
			}
			if (value == RecruitBase.EnumKeys.RECRUITBASE_TODAYHOTCHOOSENUM)
			{
				ProtoWriter.WriteInt32(33, writer);
				return;
			}
			if (value == RecruitBase.EnumKeys.RECRUITBASE_NORMALPREVIEW)
			{
				ProtoWriter.WriteInt32(34, writer);
				return;
			}
			if (value == RecruitBase.EnumKeys.RECRUITBASE_LIMITPREVIEW)
			{
				ProtoWriter.WriteInt32(35, writer);
				return;
			}
			// Any value outside the table, such as a cast integer with no named member, reaches
			// this throw instead of being written as a raw number.
			ProtoWriter.ThrowEnumException(writer, value);
		}
		/// <summary>
		/// Reverse of the enum Write. It reads only the varint, so the caller must already have
		/// consumed the field header. The value parameter is not consulted.
		/// </summary>
		private static RecruitBase.EnumKeys Read(RecruitBase.EnumKeys value, ProtoReader reader)
		{
			// RECRUITBASE_FREETIME only gives result a definite value. Every listed number assigns result, and the
			// rest go to the throw.
			RecruitBase.EnumKeys result = RecruitBase.EnumKeys.RECRUITBASE_FREETIME;
			// Example: a wire value of 33 passes the checks for 1 to 21 and then 31 and 32. It
			// matches 33 and returns RECRUITBASE_TODAYHOTCHOOSENUM.
			int num = reader.ReadInt32();
			if (num == 1)
			{
				result = RecruitBase.EnumKeys.RECRUITBASE_FREETIME;
			}
			else
			{
				if (num == 2)
				{
					result = RecruitBase.EnumKeys.RECRUITBASE_NORMALPRICE;
				}
				else
				{
					if (num == 3)
					{
						result = RecruitBase.EnumKeys.RECRUITBASE_TENPRICE;
					}
					else
					{
						if (num == 4)
						{
							result = RecruitBase.EnumKeys.RECRUITBASE_OPENLEVEL;
						}
						else
						{
							if (num == 5)
							{
								result = RecruitBase.EnumKeys.RECRUITBASE_COSTPRICE;
							}
							else
							{
								if (num == 6)
								{
									result = RecruitBase.EnumKeys.RECRUITBASE_NORMALDROP;
								}
								else
								{
									if (num == 7)
									{
										result = RecruitBase.EnumKeys.RECRUITBASE_EVENTNORMALPRICE;
									}
									else
									{
										if (num == 8)
										{
											result = RecruitBase.EnumKeys.RECRUITBASE_EVENTTENPRICE;
										}
										else
										{
											if (num == 9)
											{
												result = RecruitBase.EnumKeys.RECRUITBASE_EVENTCOSTPRICE;
											}
											else
											{
												if (num == 10)
												{
													result = RecruitBase.EnumKeys.RECRUITBASE_OPENWEEK;
												}
												else
												{
													if (num == 11)
													{
														result = RecruitBase.EnumKeys.RECRUITBASE_CHIPDROPID;
													}
													else
													{
														if (num == 12)
														{
															result = RecruitBase.EnumKeys.RECRUITBASE_EXTRACTIONSNUM;
														}
														else
														{
															if (num == 13)
															{
																result = RecruitBase.EnumKeys.RECRUITBASE_EVENTHEROPROB;
															}
															else
															{
																if (num == 14)
																{
																	result = RecruitBase.EnumKeys.RECRUITBASE_EVENTDROP;
																}
																else
																{
																	if (num == 15)
																	{
																		result = RecruitBase.EnumKeys.RECRUITBASE_RECRUITHERO;
																	}
																	else
																	{
																		if (num == 16)
																		{
																			result = RecruitBase.EnumKeys.RECRUITBASE_FIRSTRECRUIT;
																		}
																		else
																		{
																			if (num == 17)
																			{
																				result = RecruitBase.EnumKeys.RECRUITBASE_FIRSTRECRUITTIME;
																			}
																			else
																			{
																				if (num == 18)
																				{
																					result = RecruitBase.EnumKeys.RECRUITBASE_EVENTGAP;
																				}
																				else
																				{
																					if (num == 19)
																					{
																						result = RecruitBase.EnumKeys.RECRUITBASE_EVENTOPENVIP;
																					}
																					else
																					{
																						if (num == 20)
																						{
																							result = RecruitBase.EnumKeys.RECRUITBASE_RECRUITITEMID;
																						}
																						else
																						{
																							if (num == 21)
																							{
																								result = RecruitBase.EnumKeys.RECRUITBASE_EVENTRECRUITITEMID;
																							}
																							else
																							{
																								if (num == 31)
																								{
																									result = RecruitBase.EnumKeys.RECRUITBASE_LIMITDROPID;
																								}
																								else
																								{
																									if (num == 32)
																									{
																										result = RecruitBase.EnumKeys.RECRUITBASE_TODAYHOTDROPID;
																									}
																									else
																									{
																										if (num == 33)
																										{
																											result = RecruitBase.EnumKeys.RECRUITBASE_TODAYHOTCHOOSENUM;
																										}
																										else
																										{
																											if (num == 34)
																											{
																												result = RecruitBase.EnumKeys.RECRUITBASE_NORMALPREVIEW;
																											}
																											else
																											{
																												// Wire numbers 22 through 30, 0, negatives and
																												// anything above 35 all end up here.
																												// ThrowEnumException reports the enum type and the
																												// raw number.
																												if (num != 35)
																												{
																													reader.ThrowEnumException(typeof(RecruitBase.EnumKeys), num);
																												}
																												else
																												{
																													result = RecruitBase.EnumKeys.RECRUITBASE_LIMITPREVIEW;
																												}
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// The table matches the enum Write one to one, so each value written there reads back
			// as the same member.
			return result;
		}
		/// <summary>
		/// Encodes a relics record into fields 1 to 16. Scalars and strings each take one field.
		/// RelicsLevel and Elements are repeated ints, and Cost and ItemCost are repeated IDCount
		/// sub-messages.
		/// </summary>
		private static void Write(relics obj, ProtoWriter writer)
		{
			// Only the exact relics type may be written. A derived instance makes
			// ThrowUnexpectedSubtype throw before any field is emitted. obj must be non-null
			// because GetType is called on it.
			if (obj.GetType() != typeof(relics))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(relics), obj.GetType());
			}
			int relicsId = obj.RelicsId;
			// Int fields are written unconditionally. A RelicsId of 0 still costs a header and a
			// one-byte varint, and Read then sets the property to 0.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(relicsId, writer);
			// Null strings are skipped entirely, so on reading the property keeps whatever value a
			// new relics instance starts with.
			if (obj.RelicsShowName != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(obj.RelicsShowName, writer);
			}
			int showOrder = obj.ShowOrder;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(showOrder, writer);
			if (obj.RelicsLevel != null)
			{
				List<int> relicsLevel = obj.RelicsLevel;
				// Repeated ints are written unpacked, with one field-4 header per element. For
				// example, [3, 5] becomes header 4, varint 3, header 4, varint 5. A null or empty
				// list writes nothing.
				foreach (int level in relicsLevel)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
					ProtoWriter.WriteInt32(level, writer);
				}
			}
			int unlockType = obj.UnlockType;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(unlockType, writer);
			if (obj.Elements != null)
			{
				List<int> elements = obj.Elements;
				foreach (int element in elements)
				{
					ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
					ProtoWriter.WriteInt32(element, writer);
				}
			}
			// Each IDCount in Cost becomes its own field-7 length-delimited entry. A null list
			// writes nothing.
			if (obj.Cost != null)
			{
				List<IDCount> cost = obj.Cost;
				foreach (IDCount item in cost)
				{
					ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
					// StartSubItem opens a length-prefixed frame for the nested IDCount.
					// EndSubItem with the same token closes it, so the two calls must always pair
					// around the nested Write.
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					DBSerializer.Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			if (obj.ItemCost != null)
			{
				List<IDCount> itemCost = obj.ItemCost;
				foreach (IDCount item in itemCost)
				{
					ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
					SubItemToken token2 = ProtoWriter.StartSubItem(item, writer);
					DBSerializer.Write(item, writer);
					ProtoWriter.EndSubItem(token2, writer);
				}
			}
			int levelMax = obj.LevelMax;
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(levelMax, writer);
			int advanceMax = obj.AdvanceMax;
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteInt32(advanceMax, writer);
			int successRate = obj.SuccessRate;
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteInt32(successRate, writer);
			int getExp = obj.GetExp;
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteInt32(getExp, writer);
			if (obj.RelicsAvatar != null)
			{
				ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
				ProtoWriter.WriteString(obj.RelicsAvatar, writer);
			}
			if (obj.RelicsIcon != null)
			{
				ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
				ProtoWriter.WriteString(obj.RelicsIcon, writer);
			}
			if (obj.RelicsStory != null)
			{
				ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
				ProtoWriter.WriteString(obj.RelicsStory, writer);
			}
			if (obj.UpgradeReward != null)
			{
				ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
				ProtoWriter.WriteString(obj.UpgradeReward, writer);
			}
			// Extension data kept by an earlier Read is appended after all known fields, so
			// unknown field numbers survive a read/write round trip.
			ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// Decodes a relics record using the same field numbers as the relics Write. Repeated
		/// fields accept both packed and unpacked forms, and unknown numbers go to extension data.
		/// </summary>
		private static relics Read(relics obj, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field != 1)
				{
					int number;
					if (field == 2)
					{
						if (obj == null)
						{
							relics newRelics = new relics();
							ProtoReader.NoteObject(newRelics, reader);
							obj = newRelics;
						}
						string text = reader.ReadString();
						if (text != null)
						{
							obj.RelicsShowName = text;
							continue;
						}
						continue;
					}
					else
					{
						if (field != 3)
						{
							List<int> list;
							if (field == 4)
							{
								if (obj == null)
								{
									relics newRelics = new relics();
									ProtoReader.NoteObject(newRelics, reader);
									obj = newRelics;
								}
								list = obj.RelicsLevel;
								if (list == null)
								{
									list = new List<int>();
								}
								// A repeated int may arrive unpacked (a varint per header, as the
								// relics Write emits) or packed (one length-delimited block). The
								// wire type of the current header tells the two apart.
								if (reader.WireType != WireType.String)
								{
									number = reader.FieldNumber;
									// For the unpacked form, TryReadFieldHeader(number) consumes
									// the next header only if it has the same field number. A run
									// such as 4:3, 4:5, 5:1 therefore reads 3 and 5 here and
									// leaves field 5 for the outer loop.
									do
									{
										list.Add(reader.ReadInt32());
									}
									while (reader.TryReadFieldHeader(number));
								}
								else
								{
									// For the packed form, HasSubValue keeps returning true until
									// the length-delimited block is used up. For example, the
									// block 03 05 yields 3 and then 5 before EndSubItem closes the
									// frame.
									SubItemToken token = ProtoReader.StartSubItem(reader);
									while (ProtoReader.HasSubValue(WireType.Variant, reader))
									{
										list.Add(reader.ReadInt32());
									}
									ProtoReader.EndSubItem(token, reader);
								}
							}
							else
							{
								if (field != 5)
								{
									string text;
									if (field == 6)
									{
										if (obj == null)
										{
											relics newRelics = new relics();
											ProtoReader.NoteObject(newRelics, reader);
											obj = newRelics;
										}
										list = obj.Elements;
										if (list == null)
										{
											list = new List<int>();
										}
										if (reader.WireType != WireType.String)
										{
											number = reader.FieldNumber;
											do
											{
												list.Add(reader.ReadInt32());
											}
											while (reader.TryReadFieldHeader(number));
										}
										else
										{
											SubItemToken token2 = ProtoReader.StartSubItem(reader);
											while (ProtoReader.HasSubValue(WireType.Variant, reader))
											{
												list.Add(reader.ReadInt32());
											}
											ProtoReader.EndSubItem(token2, reader);
										}
									}
									else
									{
										List<IDCount> counts;
										if (field == 7)
										{
											if (obj == null)
											{
												relics newRelics = new relics();
												ProtoReader.NoteObject(newRelics, reader);
												obj = newRelics;
											}
											counts = obj.Cost;
											if (counts == null)
											{
												counts = new List<IDCount>();
											}
											// The current field number is saved so that the
											// do-while can take consecutive field-7 entries in one
											// pass. Each entry is a length-delimited IDCount
											// framed by its own sub-item token.
											number = reader.FieldNumber;
											do
											{
												SubItemToken token3 = ProtoReader.StartSubItem(reader);
												// Passing null makes the IDCount Read construct a
												// new instance for each entry, so list elements
												// never share an object.
												IDCount item = DBSerializer.Read((IDCount)null, reader);
												ProtoReader.EndSubItem(token3, reader);
												counts.Add(item);
											}
											while (reader.TryReadFieldHeader(number));
										}
										else
										{
											if (field == 8)
											{
												if (obj == null)
												{
													relics newRelics = new relics();
													ProtoReader.NoteObject(newRelics, reader);
													obj = newRelics;
												}
												counts = obj.ItemCost;
												if (counts == null)
												{
													counts = new List<IDCount>();
												}
												number = reader.FieldNumber;
												do
												{
													SubItemToken token4 = ProtoReader.StartSubItem(reader);
													// Same pattern as Cost, but for field 8. Each
													// length-delimited entry becomes a separate IDCount.
													IDCount item2 = DBSerializer.Read((IDCount)null, reader);
													ProtoReader.EndSubItem(token4, reader);
													counts.Add(item2);
												}
												while (reader.TryReadFieldHeader(number));
											}
											else
											{
												if (field == 9)
												{
													if (obj == null)
													{
														relics newRelics = new relics();
														ProtoReader.NoteObject(newRelics, reader);
														obj = newRelics;
													}
													// Fields 9 to 12 are plain varints. Each read
													// overwrites the property, so a repeated header
													// keeps the last value.
													obj.LevelMax = reader.ReadInt32();
												}
												else
												{
													if (field == 10)
													{
														if (obj == null)
														{
															relics newRelics = new relics();
															ProtoReader.NoteObject(newRelics, reader);
															obj = newRelics;
														}
														obj.AdvanceMax = reader.ReadInt32();
													}
													else
													{
														if (field == 11)
														{
															if (obj == null)
															{
																relics newRelics = new relics();
																ProtoReader.NoteObject(newRelics, reader);
																obj = newRelics;
															}
															obj.SuccessRate = reader.ReadInt32();
														}
														else
														{
															if (field == 12)
															{
																if (obj == null)
																{
																	relics newRelics = new relics();
																	ProtoReader.NoteObject(newRelics, reader);
																	obj = newRelics;
																}
																obj.GetExp = reader.ReadInt32();
															}
															else
															{
																if (field == 13)
																{
																	if (obj == null)
																	{
																		relics newRelics = new relics();
																		ProtoReader.NoteObject(newRelics, reader);
																		obj = newRelics;
																	}
																	// Fields 13 to 16 are strings, and each one follows
																	// the rule that a null result leaves the property
																	// unchanged.
																	text = reader.ReadString();
																	if (text != null)
																	{
																		obj.RelicsAvatar = text;
																		continue;
																	}
																	continue;
																}
																else
																{
																	if (field == 14)
																	{
																		if (obj == null)
																		{
																			relics newRelics = new relics();
																			ProtoReader.NoteObject(newRelics, reader);
																			obj = newRelics;
																		}
																		text = reader.ReadString();
																		if (text != null)
																		{
																			obj.RelicsIcon = text;
																			continue;
																		}
																		continue;
																	}
																	else
																	{
																		if (field == 15)
																		{
																			if (obj == null)
																			{
																				relics newRelics = new relics();
																				ProtoReader.NoteObject(newRelics, reader);
																				obj = newRelics;
																			}
																			text = reader.ReadString();
																			if (text != null)
																			{
																				obj.RelicsStory = text;
																				continue;
																			}
																			continue;
																		}
																		else
																		{
																			if (field == 16)
																			{
																				if (obj == null)
																				{
																					relics newRelics = new relics();
																					ProtoReader.NoteObject(newRelics, reader);
																					obj = newRelics;
																				}
																				text = reader.ReadString();
																				if (text != null)
																				{
																					obj.UpgradeReward = text;
																					continue;
																				}
																				continue;
																			}
																			else
																			{
																				// Anything past field 16, or a number with no case
																				// above, is kept as extension data rather than
																				// skipped.
																				if (obj == null)
																				{
																					relics newRelics = new relics();
																					ProtoReader.NoteObject(newRelics, reader);
																					obj = newRelics;
																				}
																				reader.AppendExtensionData(obj);
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
								else
								{
									if (obj == null)
									{
										relics newRelics = new relics();
										ProtoReader.NoteObject(newRelics, reader);
										obj = newRelics;
									}
									obj.UnlockType = reader.ReadInt32();
								}
							}
						}
						else
						{
							if (obj == null)
							{
								relics newRelics = new relics();
								ProtoReader.NoteObject(newRelics, reader);
								obj = newRelics;
							}
							obj.ShowOrder = reader.ReadInt32();
						}
					}
				}
				else
				{
					if (obj == null)
					{
						relics newRelics = new relics();
						ProtoReader.NoteObject(newRelics, reader);
						obj = newRelics;
					}
					obj.RelicsId = reader.ReadInt32();
				}
			}
			// An empty message still produces a new, registered relics instance, so callers never
			// receive null.
			if (obj == null)
			{
				relics newRelics = new relics();
				ProtoReader.NoteObject(newRelics, reader);
				obj = newRelics;
			}
			return obj;
		}
		/// <summary>
		/// Encodes a RelicsStrength record. Four int fields (ID, Type, Level, ExpNeed) are always
		/// written, followed by the repeated IDCount list TotalValue as field 5.
		/// </summary>
		private static void Write(RelicsStrength obj, ProtoWriter writer)
		{
			// Same exact-type rule as the other writers: a subclass instance throws before
			// anything is written.
			if (obj.GetType() != typeof(RelicsStrength))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(RelicsStrength), obj.GetType());
			}
			int id = obj.ID;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(id, writer);
			int type = obj.Type;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(type, writer);
			int level = obj.Level;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(level, writer);
			int expNeed = obj.ExpNeed;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(expNeed, writer);
			if (obj.TotalValue != null)
			{
				List<IDCount> totalValue = obj.TotalValue;
				// One field-5 length-delimited entry is written per IDCount. A null TotalValue
				// writes none, and Read then leaves the property untouched.
				foreach (IDCount item in totalValue)
				{
					ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					DBSerializer.Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// Decodes a RelicsStrength record. Fields 1 to 4 are ints, field 5 holds repeated IDCount
		/// sub-messages, and anything else becomes extension data.
		/// </summary>
		private static RelicsStrength Read(RelicsStrength obj, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				int number;
				if (field != 1)
				{
					if (field == 2)
					{
						if (obj == null)
						{
							RelicsStrength relicsStrength = new RelicsStrength();
							ProtoReader.NoteObject(relicsStrength, reader);
							obj = relicsStrength;
						}
						number = reader.ReadInt32();
						obj.Type = number;
					}
					else
					{
						if (field != 3)
						{
							if (field == 4)
							{
								if (obj == null)
								{
									RelicsStrength relicsStrength = new RelicsStrength();
									ProtoReader.NoteObject(relicsStrength, reader);
									obj = relicsStrength;
								}
								number = reader.ReadInt32();
								obj.ExpNeed = number;
							}
							else
							{
								if (field == 5)
								{
									if (obj == null)
									{
										RelicsStrength relicsStrength = new RelicsStrength();
										ProtoReader.NoteObject(relicsStrength, reader);
										obj = relicsStrength;
									}
									List<IDCount> list = obj.TotalValue;
									if (list == null)
									{
										list = new List<IDCount>();
									}
									// As in the relics reader, consecutive field-5 entries are
									// consumed in one do-while through TryReadFieldHeader. A
									// different header ends the run and returns to the outer loop.
									number = reader.FieldNumber;
									do
									{
										SubItemToken token = ProtoReader.StartSubItem(reader);
										IDCount item = DBSerializer.Read((IDCount)null, reader);
										ProtoReader.EndSubItem(token, reader);
										list.Add(item);
									}
									while (reader.TryReadFieldHeader(number));
								}
								else
								{
									if (obj == null)
									{
										RelicsStrength relicsStrength = new RelicsStrength();
										ProtoReader.NoteObject(relicsStrength, reader);
										obj = relicsStrength;
									}
									// Unknown fields are stored on obj, which is created first if
									// needed so there is an instance to hold them.
									reader.AppendExtensionData(obj);
								}
							}
						}
						else
						{
							if (obj == null)
							{
								RelicsStrength relicsStrength = new RelicsStrength();
								ProtoReader.NoteObject(relicsStrength, reader);
								obj = relicsStrength;
							}
							number = reader.ReadInt32();
							obj.Level = number;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						RelicsStrength relicsStrength = new RelicsStrength();
						ProtoReader.NoteObject(relicsStrength, reader);
						obj = relicsStrength;
					}
					number = reader.ReadInt32();
					obj.ID = number;
				}
			}
			// With no fields at all, an empty RelicsStrength is still created and registered.
			if (obj == null)
			{
				RelicsStrength relicsStrength = new RelicsStrength();
				ProtoReader.NoteObject(relicsStrength, reader);
				obj = relicsStrength;
			}
			return obj;
		}
		/// <summary>
		/// Encodes a RelicsTask record. Fields 1 to 5 and 7 are ints written unconditionally, and
		/// field 6, TaskDes, is written only when it is non-null.
		/// </summary>
		private static void Write(RelicsTask obj, ProtoWriter writer)
		{
			// Rejects derived types exactly as the other writers do, before any output is
			// produced.
			if (obj.GetType() != typeof(RelicsTask))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(RelicsTask), obj.GetType());
			}
			int id = obj.ID;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(id, writer);
			int completeType = obj.CompleteType;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(completeType, writer);
			int value = obj.Value1;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value, writer);
			int value2 = obj.Value2;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value2, writer);
			int value3 = obj.Value3;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value3, writer);
			// A null TaskDes leaves a gap between fields 5 and 7. Field 7 is still written
			// afterward, keeping ascending field order.
			if (obj.TaskDes != null)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				ProtoWriter.WriteString(obj.TaskDes, writer);
			}
			int weightnum = obj.Weightnum;
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(weightnum, writer);
			ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// Decodes a RelicsTask record. Fields 1 to 7 map to ID, CompleteType, Value1, Value2,
		/// Value3, TaskDes and Weightnum, and any other number becomes extension data.
		/// </summary>
		private static RelicsTask Read(RelicsTask obj, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				int number;
				if (field != 1)
				{
					if (field != 2)
					{
						if (field != 3)
						{
							if (field != 4)
							{
								if (field != 5)
								{
									if (field != 6)
									{
										if (field != 7)
										{
											if (obj == null)
											{
												RelicsTask relicsTask = new RelicsTask();
												ProtoReader.NoteObject(relicsTask, reader);
												obj = relicsTask;
											}
											// Field numbers above 7 or 0-free unknowns reach here
											// and are kept for a later Write.
											reader.AppendExtensionData(obj);
										}
										else
										{
											if (obj == null)
											{
												RelicsTask relicsTask = new RelicsTask();
												ProtoReader.NoteObject(relicsTask, reader);
												obj = relicsTask;
											}
											number = reader.ReadInt32();
											obj.Weightnum = number;
										}
									}
									else
									{
										if (obj == null)
										{
											RelicsTask relicsTask = new RelicsTask();
											ProtoReader.NoteObject(relicsTask, reader);
											obj = relicsTask;
										}
										// A null string result leaves TaskDes as it was, matching
										// the string handling in the other readers.
										string text = reader.ReadString();
										if (text != null)
										{
											obj.TaskDes = text;
										}
									}
								}
								else
								{
									if (obj == null)
									{
										RelicsTask relicsTask = new RelicsTask();
										ProtoReader.NoteObject(relicsTask, reader);
										obj = relicsTask;
									}
									number = reader.ReadInt32();
									obj.Value3 = number;
								}
							}
							else
							{
								if (obj == null)
								{
									RelicsTask relicsTask = new RelicsTask();
									ProtoReader.NoteObject(relicsTask, reader);
									obj = relicsTask;
								}
								number = reader.ReadInt32();
								obj.Value2 = number;
							}
						}
						else
						{
							if (obj == null)
							{
								RelicsTask relicsTask = new RelicsTask();
								ProtoReader.NoteObject(relicsTask, reader);
								obj = relicsTask;
							}
							number = reader.ReadInt32();
							obj.Value1 = number;
						}
					}
					else
					{
						if (obj == null)
						{
							RelicsTask relicsTask = new RelicsTask();
							ProtoReader.NoteObject(relicsTask, reader);
							obj = relicsTask;
						}
						number = reader.ReadInt32();
						obj.CompleteType = number;
					}
				}
				else
				{
					if (obj == null)
					{
						RelicsTask relicsTask = new RelicsTask();
						ProtoReader.NoteObject(relicsTask, reader);
						obj = relicsTask;
					}
					number = reader.ReadInt32();
					obj.ID = number;
				}
			}
			// An empty message yields a fresh, registered RelicsTask, so the method never returns
			// null.
			if (obj == null)
			{
				RelicsTask relicsTask = new RelicsTask();
				ProtoReader.NoteObject(relicsTask, reader);
				obj = relicsTask;
			}
			return obj;
		}
	}
}
