/*
 * Moves several configuration records between objects and the protocol buffer wire format, as part
 * of a serializer derived from protobuf-net's TypeModel: StaminaReward, StaminaRewardBase,
 * StarCondition, SysSwitch and its key enum, Talent and TalentBase. Each Write checks the exact
 * runtime type, emits the known fields in ascending field-number order, then appends any extension
 * data kept from an earlier read. Each Read loops over field headers until the reader reports
 * none, creates the target object on the first field (or at the end if there were none), registers
 * it with the reader, and stores unrecognized tags as extension data. Nested IDCount messages and
 * repeated integers share the same reader or writer, so every sub-item start must be paired with
 * its end before the enclosing message continues.
 */
using System;
using ProtoBuf.Meta;

namespace SanGuo.DB{
	public sealed partial class DBSerializer : TypeModel
	{
			/// <summary>
			/// Builds a StaminaReward from the current message. Field 1 is an int ID, fields 2 and
			/// 3 are repeated ints that may arrive packed or one per header, field 4 is a repeated
			/// nested IDCount, and any other tag is kept as extension data. A non-null obj passed
			/// in is filled rather than replaced.
			/// </summary>
			private static StaminaReward Read(StaminaReward obj, ProtoBuf.ProtoReader reader)
		{
			int tag;
			// ReadFieldHeader returns 0 once the current message or sub-item has no more fields,
			// which ends the loop. The chain of tag tests below then picks the branch for the
			// field number.
			while ((tag = reader.ReadFieldHeader()) > 0)
			{
				if (tag != 1)
				{
					if (tag != 2)
					{
						if (tag != 3)
						{
							if (tag != 4)
							{
								// Unknown tags still need an object to hold them, so the object is
								// created here too before the field is stored as extension data.
								if (obj == null)
								{
									obj = new StaminaReward();
									// NoteObject registers the new instance with the reader as
									// soon as it exists, before any of its fields are read.
									ProtoBuf.ProtoReader.NoteObject(obj, reader);
								}
								reader.AppendExtensionData(obj);
							}
							else
							{
								if (obj == null)
								{
									obj = new StaminaReward();
									ProtoBuf.ProtoReader.NoteObject(obj, reader);
								}
								// Each field-4 entry is one length-delimited IDCount with its own
								// header.
								System.Collections.Generic.List<SanGuo.DB.IDCount> showItemBoxID = obj.ShowItemBoxID;
								if (showItemBoxID == null)
								{
									showItemBoxID = new System.Collections.Generic.List<SanGuo.DB.IDCount>();
								}
								// Saving the field number lets the loop below consume a run of
								// consecutive field-4 entries in one pass. TryReadFieldHeader only
								// takes the next header when it carries this same number;
								// otherwise it leaves that header for the outer loop. For example,
								// three IDCount entries in a row cause three Read calls here.
								int fieldNumber = reader.FieldNumber;
								do
								{
									System.Collections.Generic.List<SanGuo.DB.IDCount> target = showItemBoxID;
									// StartSubItem limits the nested IDCount to its length prefix,
									// so that its own Read loop stops at the end of the item.
									// EndSubItem must follow to return to the enclosing message.
									ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
									// Passing default makes the IDCount Read create a fresh
									// instance for each entry.
									SanGuo.DB.IDCount item = DBSerializer.Read(default(SanGuo.DB.IDCount), reader);
									ProtoBuf.ProtoReader.EndSubItem(token, reader);
									// Items are appended in wire order, so entries decoded earlier
									// stay ahead of later ones.
									target.Add(item);
								}
								while (reader.TryReadFieldHeader(fieldNumber));
							}
						}
						else
						{
							if (obj == null)
							{
								obj = new StaminaReward();
								ProtoBuf.ProtoReader.NoteObject(obj, reader);
							}
							System.Collections.Generic.List<int> luckyValue = obj.LuckyValue;
							if (luckyValue == null)
							{
								luckyValue = new System.Collections.Generic.List<int>();
							}
							// Wire type String means the writer packed all values into one
							// length-delimited block. Each varint inside it is read until
							// HasSubValue reports that the block is used up. For example, a packed
							// block holding 5 and 7 adds 5 and then 7.
							if (reader.WireType == ProtoBuf.WireType.String)
							{
								ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
								while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
								{
									luckyValue.Add(reader.ReadInt32());
								}
								ProtoBuf.ProtoReader.EndSubItem(token2, reader);
							}
							else
							{
								// Otherwise each value came with its own header, and consecutive
								// headers with the same field number are consumed here.
								int fieldNumber2 = reader.FieldNumber;
								do
								{
									luckyValue.Add(reader.ReadInt32());
								}
								while (reader.TryReadFieldHeader(fieldNumber2));
							}
						}
					}
					else
					{
						if (obj == null)
						{
							obj = new StaminaReward();
							ProtoBuf.ProtoReader.NoteObject(obj, reader);
						}
						System.Collections.Generic.List<int> level = obj.Level;
						if (level == null)
						{
							level = new System.Collections.Generic.List<int>();
						}
						// Uses the same packed-or-repeated handling as field 3.
						if (reader.WireType == ProtoBuf.WireType.String)
						{
							ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(reader);
							while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
							{
								level.Add(reader.ReadInt32());
							}
							ProtoBuf.ProtoReader.EndSubItem(token3, reader);
						}
						else
						{
							int fieldNumber3 = reader.FieldNumber;
							do
							{
								level.Add(reader.ReadInt32());
							}
							while (reader.TryReadFieldHeader(fieldNumber3));
						}
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new StaminaReward();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// If field 1 appears more than once, each occurrence overwrites the previous
					// one, so the last ID on the wire wins.
					obj.ID = reader.ReadInt32();
				}
			}
			// An empty message still yields an object, so a null obj never comes back as null.
			if (obj == null)
			{
				obj = new StaminaReward();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			return obj;
		}
	
		/// <summary>
		/// Writes a StaminaRewardBase as field 1 ID, followed by Key, Value and Des as fields 2 to
		/// 4.
		/// </summary>
		private static void Write(StaminaRewardBase obj, ProtoBuf.ProtoWriter writer)
		{
			// Only the exact type is accepted. A derived instance is rejected through
			// ThrowUnexpectedSubtype instead of being written with only these fields.
			if ((object)obj.GetType() != typeof(StaminaRewardBase))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(StaminaRewardBase), obj.GetType());
			}
			int iD = obj.ID;
			// ID is always emitted, even when it is 0, so every record carries field 1.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(iD, writer);
			// A null string is skipped entirely. The field is then absent on the wire, and Read
			// never assigns it.
			if (obj.Key != null)
			{
				string key = obj.Key;
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(key, writer);
			}
			if (obj.Value != null)
			{
				string value = obj.Value;
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
			if (obj.Des != null)
			{
				string des = obj.Des;
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(des, writer);
			}
			// Fields this code does not recognize, collected by an earlier Read, are written back
			// after the known ones so they survive a read-write cycle.
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
	
		/// <summary>
		/// Reads StaminaRewardBase fields 1 to 4. The three strings are assigned only when
		/// ReadString returns non-null; otherwise any existing value stays.
		/// </summary>
		private static StaminaRewardBase Read(StaminaRewardBase obj, ProtoBuf.ProtoReader reader)
		{
			int tag;
			while ((tag = reader.ReadFieldHeader()) > 0)
			{
				if (tag != 1)
				{
					if (tag != 2)
					{
						if (tag != 3)
						{
							if (tag != 4)
							{
								if (obj == null)
								{
									obj = new StaminaRewardBase();
									ProtoBuf.ProtoReader.NoteObject(obj, reader);
								}
								reader.AppendExtensionData(obj);
							}
							else
							{
								if (obj == null)
								{
									obj = new StaminaRewardBase();
									ProtoBuf.ProtoReader.NoteObject(obj, reader);
								}
								string des = reader.ReadString();
								if (des != null)
								{
									obj.Des = des;
								}
							}
						}
						else
						{
							if (obj == null)
							{
								obj = new StaminaRewardBase();
								ProtoBuf.ProtoReader.NoteObject(obj, reader);
							}
							string value = reader.ReadString();
							if (value != null)
							{
								obj.Value = value;
							}
						}
					}
					else
					{
						if (obj == null)
						{
							obj = new StaminaRewardBase();
							ProtoBuf.ProtoReader.NoteObject(obj, reader);
						}
						string key = reader.ReadString();
						if (key != null)
						{
							obj.Key = key;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new StaminaRewardBase();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					obj.ID = reader.ReadInt32();
				}
			}
			if (obj == null)
			{
				obj = new StaminaRewardBase();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			return obj;
		}

			/// <summary>
			/// Writes StarCondition. Id and Type are always written. Then every element of Value1
			/// goes under field 3 and every element of Value2 under field 4, each element with its
			/// own header rather than packed.
			/// </summary>
			private static void Write(StarCondition obj, ProtoBuf.ProtoWriter writer)
		{
			if ((object)obj.GetType() != typeof(SanGuo.DB.StarCondition))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.StarCondition), obj.GetType());
			}
			int id = obj.Id;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(id, writer);
			int type = obj.Type;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(type, writer);
			if (obj.Value1 != null)
			{
				System.Collections.Generic.List<int> value = obj.Value1;
				// The loop runs over an array copy of the list. For example, Value1 = [2, 9]
				// produces two field-3 headers carrying 2 and then 9.
				int[] array = value.ToArray();
				for (int i = 0; i < array.Length; i++)
				{
					int item = array[i];
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(item, writer);
				}
			}
			if (obj.Value2 != null)
			{
				System.Collections.Generic.List<int> value2 = obj.Value2;
				int[] array = value2.ToArray();
				for (int i = 0; i < array.Length; i++)
				{
					int item2 = array[i];
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(item2, writer);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
	
		/// <summary>
		/// Reads StarCondition. Fields 3 and 4 accept both the unpacked form that Write produces
		/// and a packed block, so input in either style decodes.
		/// </summary>
		private static SanGuo.DB.StarCondition Read(SanGuo.DB.StarCondition obj, ProtoBuf.ProtoReader reader)
		{
			int tag;
			while ((tag = reader.ReadFieldHeader()) > 0)
			{
				if (tag != 1)
				{
					if (tag != 2)
					{
						if (tag != 3)
						{
							if (tag != 4)
							{
								if (obj == null)
								{
									obj = new SanGuo.DB.StarCondition();
									ProtoBuf.ProtoReader.NoteObject(obj, reader);
								}
								reader.AppendExtensionData(obj);
							}
							else
							{
								if (obj == null)
								{
									obj = new SanGuo.DB.StarCondition();
									ProtoBuf.ProtoReader.NoteObject(obj, reader);
								}
								// Field 4 belongs to Value2 and field 3 below belongs to Value1.
								// The local names are swapped relative to the properties, so match
								// by the property read, not the local's name.
								System.Collections.Generic.List<int> value = obj.Value2;
								if (value == null)
								{
									value = new System.Collections.Generic.List<int>();
								}
								if (reader.WireType == ProtoBuf.WireType.String)
								{
									ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
									while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
									{
										value.Add(reader.ReadInt32());
									}
									ProtoBuf.ProtoReader.EndSubItem(token, reader);
								}
								else
								{
									int fieldNumber = reader.FieldNumber;
									do
									{
										value.Add(reader.ReadInt32());
									}
									while (reader.TryReadFieldHeader(fieldNumber));
								}
							}
						}
						else
						{
							if (obj == null)
							{
								obj = new SanGuo.DB.StarCondition();
								ProtoBuf.ProtoReader.NoteObject(obj, reader);
							}
							// This is field 3, Value1, read with the same packed-or-repeated logic
							// as field 4.
							System.Collections.Generic.List<int> value2 = obj.Value1;
							if (value2 == null)
							{
								value2 = new System.Collections.Generic.List<int>();
							}
							if (reader.WireType == ProtoBuf.WireType.String)
							{
								ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
								while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
								{
									value2.Add(reader.ReadInt32());
								}
								ProtoBuf.ProtoReader.EndSubItem(token2, reader);
							}
							else
							{
								int fieldNumber2 = reader.FieldNumber;
								do
								{
									value2.Add(reader.ReadInt32());
								}
								while (reader.TryReadFieldHeader(fieldNumber2));
							}
						}
					}
					else
					{
						if (obj == null)
						{
							obj = new SanGuo.DB.StarCondition();
							ProtoBuf.ProtoReader.NoteObject(obj, reader);
						}
						obj.Type = reader.ReadInt32();
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new SanGuo.DB.StarCondition();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					obj.Id = reader.ReadInt32();
				}
			}
			if (obj == null)
			{
				obj = new SanGuo.DB.StarCondition();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			return obj;
		}

			/// <summary>
			/// Writes SysSwitch. ID and Default are ints and are always emitted; Key and Name are
			/// emitted only when non-null. Default is field 4 and comes after the strings, which
			/// keeps the field numbers ascending.
			/// </summary>
			private static void Write(SysSwitch obj, ProtoBuf.ProtoWriter writer)
		{
			if ((object)obj.GetType() != typeof(SanGuo.DB.SysSwitch))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.SysSwitch), obj.GetType());
			}
			int iD = obj.ID;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(iD, writer);
			if (obj.Key != null)
			{
				string key = obj.Key;
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(key, writer);
			}
			if (obj.Name != null)
			{
				string name = obj.Name;
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(name, writer);
			}
			// The @ prefix lets the keyword default serve as a local name.
			int @default = obj.Default;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(@default, writer);
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
	
		/// <summary>
		/// Reads SysSwitch fields 1 to 4 back into the same members that Write took them from;
		/// field 4 is the int Default.
		/// </summary>
		private static SanGuo.DB.SysSwitch Read(SanGuo.DB.SysSwitch obj, ProtoBuf.ProtoReader reader)
		{
			int tag;
			while ((tag = reader.ReadFieldHeader()) > 0)
			{
				if (tag != 1)
				{
					if (tag != 2)
					{
						if (tag != 3)
						{
							if (tag != 4)
							{
								if (obj == null)
								{
									obj = new SanGuo.DB.SysSwitch();
									ProtoBuf.ProtoReader.NoteObject(obj, reader);
								}
								reader.AppendExtensionData(obj);
							}
							else
							{
								if (obj == null)
								{
									obj = new SanGuo.DB.SysSwitch();
									ProtoBuf.ProtoReader.NoteObject(obj, reader);
								}
								obj.Default = reader.ReadInt32();
							}
						}
						else
						{
							if (obj == null)
							{
								obj = new SanGuo.DB.SysSwitch();
								ProtoBuf.ProtoReader.NoteObject(obj, reader);
							}
							string name = reader.ReadString();
							if (name != null)
							{
								obj.Name = name;
							}
						}
					}
					else
					{
						if (obj == null)
						{
							obj = new SanGuo.DB.SysSwitch();
							ProtoBuf.ProtoReader.NoteObject(obj, reader);
						}
						string key = reader.ReadString();
						if (key != null)
						{
							obj.Key = key;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new SanGuo.DB.SysSwitch();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					obj.ID = reader.ReadInt32();
				}
			}
			if (obj == null)
			{
				obj = new SanGuo.DB.SysSwitch();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			return obj;
		}
	
					/// <summary>
					/// Writes a feature-switch key under field 1 using fixed wire numbers chosen by
					/// member name, from SYSSWITCH_MUSIC = 1 to SYSSWITCH_GUILDWAR = 17. For
					/// example, SYSSWITCH_FIGHTEFFECT is written as 3. The wire numbers do not depend on
					/// the enum's underlying values. A member added to the enum must also be mapped
					/// here and in the matching Read, or writing it throws.
					/// </summary>
					private static void Write(SanGuo.DB.SysSwitch.EnumKeys value, ProtoBuf.ProtoWriter writer)
		{
			// The header is written before the value is matched, so an unmapped member reaches the
			// throw only after field 1's header is already in the output.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			if (value != SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_MUSIC)
			{
				if (value != SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_SOUNDEFFECT)
				{
					if (value != SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_FIGHTEFFECT)
					{
						if (value != SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_SPIRITMAX)
						{
							if (value != SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_STAMINAMAX)
							{
								if (value != SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_GETSPIRIT)
								{
									if (value != SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_GUILDCHAPTEROPEN)
									{
										if (value != SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_CHARPRIVATELY)
										{
											if (value != SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_ARENACHANGE)
											{
												if (value != SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_GUILDNOTICE)
												{
													if (value != SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_MINEROB)
													{
														if (value != SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_TALKVIP)
														{
															if (value != SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_WORLD)
															{
																if (value != SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_PRIVATE)
																{
																	if (value != SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_GUILD)
																	{
																		if (value != SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_CAMP)
																		{
																			if (value != SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_GUILDWAR)
																			{
																				// A value equal to none of the 17 named members
																				// reaches ThrowEnumException. This includes integers
																				// cast to the enum that match no member.
																				ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
																			}
																			else
																			{
																				ProtoBuf.ProtoWriter.WriteInt32(17, writer);
																			}
																		}
																		else
																		{
																			ProtoBuf.ProtoWriter.WriteInt32(16, writer);
																		}
																	}
																	else
																	{
																		ProtoBuf.ProtoWriter.WriteInt32(15, writer);
																	}
																}
																else
																{
																	ProtoBuf.ProtoWriter.WriteInt32(14, writer);
																}
															}
															else
															{
																ProtoBuf.ProtoWriter.WriteInt32(13, writer);
															}
														}
														else
														{
															ProtoBuf.ProtoWriter.WriteInt32(12, writer);
														}
													}
													else
													{
														ProtoBuf.ProtoWriter.WriteInt32(11, writer);
													}
												}
												else
												{
													ProtoBuf.ProtoWriter.WriteInt32(10, writer);
												}
											}
											else
											{
												ProtoBuf.ProtoWriter.WriteInt32(9, writer);
											}
										}
										else
										{
											ProtoBuf.ProtoWriter.WriteInt32(8, writer);
										}
									}
									else
									{
										ProtoBuf.ProtoWriter.WriteInt32(7, writer);
									}
								}
								else
								{
									ProtoBuf.ProtoWriter.WriteInt32(6, writer);
								}
							}
							else
							{
								ProtoBuf.ProtoWriter.WriteInt32(5, writer);
							}
						}
						else
						{
							ProtoBuf.ProtoWriter.WriteInt32(4, writer);
						}
					}
					else
					{
						ProtoBuf.ProtoWriter.WriteInt32(3, writer);
					}
				}
				else
				{
					ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				}
			}
			else
			{
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			}
		}
	
		/// <summary>
		/// Maps wire numbers 1 to 17 back to the same members that Write uses. For example, 3
		/// becomes SYSSWITCH_FIGHTEFFECT and 17 becomes SYSSWITCH_GUILDWAR.
		/// </summary>
		private static SanGuo.DB.SysSwitch.EnumKeys Read(SanGuo.DB.SysSwitch.EnumKeys value, ProtoBuf.ProtoReader reader)
		{
			// result starts at the enum's default and is replaced by the matched member.
			SanGuo.DB.SysSwitch.EnumKeys result = default(SanGuo.DB.SysSwitch.EnumKeys);
			int number = reader.ReadInt32();
			if (number != 1)
			{
				if (number != 2)
				{
					if (number != 3)
					{
						if (number != 4)
						{
							if (number != 5)
							{
								if (number != 6)
								{
									if (number != 7)
									{
										if (number != 8)
										{
											if (number != 9)
											{
												if (number != 10)
												{
													if (number != 11)
													{
														if (number != 12)
														{
															if (number != 13)
															{
																if (number != 14)
																{
																	if (number != 15)
																	{
																		if (number != 16)
																		{
																			if (number != 17)
																			{
																				// A number outside 1 to 17, such as 0 or 18, goes to
																				// ThrowEnumException together with the enum type and
																				// the number read.
																				reader.ThrowEnumException(typeof(SanGuo.DB.SysSwitch.EnumKeys), number);
																			}
																			else
																			{
																				result = SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_GUILDWAR;
																			}
																		}
																		else
																		{
																			result = SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_CAMP;
																		}
																	}
																	else
																	{
																		result = SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_GUILD;
																	}
																}
																else
																{
																	result = SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_PRIVATE;
																}
															}
															else
															{
																result = SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_WORLD;
															}
														}
														else
														{
															result = SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_TALKVIP;
														}
													}
													else
													{
														result = SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_MINEROB;
													}
												}
												else
												{
													result = SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_GUILDNOTICE;
												}
											}
											else
											{
												result = SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_ARENACHANGE;
											}
										}
										else
										{
											result = SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_CHARPRIVATELY;
										}
									}
									else
									{
										result = SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_GUILDCHAPTEROPEN;
									}
								}
								else
								{
									result = SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_GETSPIRIT;
								}
							}
							else
							{
								result = SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_STAMINAMAX;
							}
						}
						else
						{
							result = SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_SPIRITMAX;
						}
					}
					else
					{
						result = SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_FIGHTEFFECT;
					}
				}
				else
				{
					result = SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_SOUNDEFFECT;
				}
			}
			else
			{
				result = SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_MUSIC;
			}
			return result;
		}

			/// <summary>
			/// Writes Talent. Four ints are always written. Then each TalentProp entry goes under
			/// field 5 and each Return entry under field 6, each as a length-delimited nested
			/// IDCount.
			/// </summary>
			private static void Write(Talent obj, ProtoBuf.ProtoWriter writer)
		{
			if ((object)obj.GetType() != typeof(SanGuo.DB.Talent))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.Talent), obj.GetType());
			}
			int iD = obj.ID;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(iD, writer);
			int talentID = obj.TalentID;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(talentID, writer);
			int talentLv = obj.TalentLv;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(talentLv, writer);
			int talentExp = obj.TalentExp;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(talentExp, writer);
			// A null list writes nothing, and an empty list also writes nothing, so the reader
			// cannot tell the two apart.
			if (obj.TalentProp != null)
			{
				System.Collections.Generic.List<SanGuo.DB.IDCount> talentProp = obj.TalentProp;
				for (int i = 0; i < talentProp.Count; i++)
				{
					SanGuo.DB.IDCount talentPropItem = talentProp[i];
					ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
					// StartSubItem opens the length-delimited block for this IDCount, and
					// EndSubItem closes it. The nested Write must run between them, and each start
					// needs its matching end.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(talentPropItem, writer);
					// This resolves to the IDCount overload of Write in this class, which writes
					// the entry's own fields inside the sub-item.
					DBSerializer.Write(talentPropItem, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			if (obj.Return != null)
			{
				System.Collections.Generic.List<SanGuo.DB.IDCount> @return = obj.Return;
				for (int i = 0; i < @return.Count; i++)
				{
					SanGuo.DB.IDCount returnItem = @return[i];
					ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(returnItem, writer);
					DBSerializer.Write(returnItem, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
	
		/// <summary>
		/// Reads Talent. Fields 5 and 6 each produce IDCount entries, read one sub-item at a time,
		/// and a run of same-numbered entries is consumed in one pass.
		/// </summary>
		private static SanGuo.DB.Talent Read(SanGuo.DB.Talent obj, ProtoBuf.ProtoReader reader)
		{
			int tag;
			while ((tag = reader.ReadFieldHeader()) > 0)
			{
				if (tag != 1)
				{
					if (tag != 2)
					{
						if (tag != 3)
						{
							if (tag != 4)
							{
								if (tag != 5)
								{
									if (tag != 6)
									{
										if (obj == null)
										{
											obj = new SanGuo.DB.Talent();
											ProtoBuf.ProtoReader.NoteObject(obj, reader);
										}
										reader.AppendExtensionData(obj);
									}
									else
									{
										if (obj == null)
										{
											obj = new SanGuo.DB.Talent();
											ProtoBuf.ProtoReader.NoteObject(obj, reader);
										}
										System.Collections.Generic.List<SanGuo.DB.IDCount> @return = obj.Return;
										if (@return == null)
										{
											@return = new System.Collections.Generic.List<SanGuo.DB.IDCount>();
										}
										// For example, four field-6 entries in a row loop four
										// times before control returns to the outer tag loop.
										int fieldNumber = reader.FieldNumber;
										do
										{
											System.Collections.Generic.List<SanGuo.DB.IDCount> returnTarget = @return;
											ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
											SanGuo.DB.IDCount item = DBSerializer.Read(default(SanGuo.DB.IDCount), reader);
											ProtoBuf.ProtoReader.EndSubItem(token, reader);
											returnTarget.Add(item);
										}
										while (reader.TryReadFieldHeader(fieldNumber));
									}
								}
								else
								{
									if (obj == null)
									{
										obj = new SanGuo.DB.Talent();
										ProtoBuf.ProtoReader.NoteObject(obj, reader);
									}
									System.Collections.Generic.List<SanGuo.DB.IDCount> talentProp = obj.TalentProp;
									if (talentProp == null)
									{
										talentProp = new System.Collections.Generic.List<SanGuo.DB.IDCount>();
									}
									// Field 5 follows the same run-consuming pattern as field 6,
									// for TalentProp.
									int fieldNumber2 = reader.FieldNumber;
									do
									{
										System.Collections.Generic.List<SanGuo.DB.IDCount> talentPropTarget = talentProp;
										ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
										SanGuo.DB.IDCount item2 = DBSerializer.Read(default(SanGuo.DB.IDCount), reader);
										ProtoBuf.ProtoReader.EndSubItem(token2, reader);
										talentPropTarget.Add(item2);
									}
									while (reader.TryReadFieldHeader(fieldNumber2));
								}
							}
							else
							{
								if (obj == null)
								{
									obj = new SanGuo.DB.Talent();
									ProtoBuf.ProtoReader.NoteObject(obj, reader);
								}
								obj.TalentExp = reader.ReadInt32();
							}
						}
						else
						{
							if (obj == null)
							{
								obj = new SanGuo.DB.Talent();
								ProtoBuf.ProtoReader.NoteObject(obj, reader);
							}
							obj.TalentLv = reader.ReadInt32();
						}
					}
					else
					{
						if (obj == null)
						{
							obj = new SanGuo.DB.Talent();
							ProtoBuf.ProtoReader.NoteObject(obj, reader);
						}
						obj.TalentID = reader.ReadInt32();
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new SanGuo.DB.Talent();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Like the other int fields, ID is overwritten by each occurrence of its tag.
					obj.ID = reader.ReadInt32();
				}
			}
			if (obj == null)
			{
				obj = new SanGuo.DB.Talent();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			return obj;
		}

			/// <summary>
			/// Writes TalentBase in field order 1 to 5. ID, Value1 and Value2 are always written;
			/// Key and Des are written only when non-null.
			/// </summary>
			private static void Write(TalentBase obj, ProtoBuf.ProtoWriter writer)
		{
			if ((object)obj.GetType() != typeof(SanGuo.DB.TalentBase))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.TalentBase), obj.GetType());
			}
			int iD = obj.ID;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(iD, writer);
			if (obj.Key != null)
			{
				string key = obj.Key;
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(key, writer);
			}
			// Here Value1 and Value2 are single ints written as varints, unlike the lists with the
			// same names in StarCondition.
			int value = obj.Value1;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(value, writer);
			int value2 = obj.Value2;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
			if (obj.Des != null)
			{
				string des = obj.Des;
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(des, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
	
		/// <summary>
		/// Reads TalentBase fields 1 to 5. The ints are overwritten by each occurrence, and the
		/// strings are set only when non-null.
		/// </summary>
		private static SanGuo.DB.TalentBase Read(SanGuo.DB.TalentBase obj, ProtoBuf.ProtoReader reader)
		{
			int tag;
			while ((tag = reader.ReadFieldHeader()) > 0)
			{
				if (tag != 1)
				{
					if (tag != 2)
					{
						if (tag != 3)
						{
							if (tag != 4)
							{
								if (tag != 5)
								{
									if (obj == null)
									{
										obj = new SanGuo.DB.TalentBase();
										ProtoBuf.ProtoReader.NoteObject(obj, reader);
									}
									reader.AppendExtensionData(obj);
								}
								else
								{
									if (obj == null)
									{
										obj = new SanGuo.DB.TalentBase();
										ProtoBuf.ProtoReader.NoteObject(obj, reader);
									}
									string des = reader.ReadString();
									if (des != null)
									{
										obj.Des = des;
									}
								}
							}
							else
							{
								if (obj == null)
								{
									obj = new SanGuo.DB.TalentBase();
									ProtoBuf.ProtoReader.NoteObject(obj, reader);
								}
								obj.Value2 = reader.ReadInt32();
							}
						}
						else
						{
							if (obj == null)
							{
								obj = new SanGuo.DB.TalentBase();
								ProtoBuf.ProtoReader.NoteObject(obj, reader);
							}
							obj.Value1 = reader.ReadInt32();
						}
					}
					else
					{
						if (obj == null)
						{
							obj = new SanGuo.DB.TalentBase();
							ProtoBuf.ProtoReader.NoteObject(obj, reader);
						}
						string key = reader.ReadString();
						if (key != null)
						{
							obj.Key = key;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new SanGuo.DB.TalentBase();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					obj.ID = reader.ReadInt32();
				}
			}
			// Input with no fields still returns a new TalentBase when none was passed in.
			if (obj == null)
			{
				obj = new SanGuo.DB.TalentBase();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			return obj;
		}
		}
}
