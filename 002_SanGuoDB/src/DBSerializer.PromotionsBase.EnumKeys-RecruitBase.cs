/*
 * Converts several game data records to and from the protobuf wire format with protobuf-net's
 * ProtoWriter and ProtoReader. Each record gets a Write/Read pair with fixed field numbers, and
 * one enum gets a Read that maps wire integers to members. Writers put integer fields on the wire
 * unconditionally and skip null strings and lists. Readers create the object on demand and keep
 * unrecognised fields as extension data, so those fields are written out again later. List fields
 * of IDCount go through the IDCount Write/Read overloads of this same partial class, with each
 * element framed as a length-prefixed sub-message.
 */
using System;
namespace SanGuo.DB
{
	public sealed partial class DBSerializer : global::ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Decodes an EnumKeys value from a varint by matching each case explicitly, so the wire
		/// numbers 1 to 7 are fixed here and do not depend on the numeric values the enum members
		/// carry in C#.
		/// </summary>
		private static global::SanGuo.DB.PromotionsBase.EnumKeys Read(global::SanGuo.DB.PromotionsBase.EnumKeys x, global::ProtoBuf.ProtoReader source)
		{
			global::SanGuo.DB.PromotionsBase.EnumKeys result = default(global::SanGuo.DB.PromotionsBase.EnumKeys);
			int value = source.ReadInt32();
			switch (value)
			{
			// The wire order is TALLYTIME, then OPENTIME3, 2, 1, then CLOSETIME3, 2, 1. For
			// example, wire 2 yields OPENTIME3 and wire 4 yields OPENTIME1.
			case 1:
				result = global::SanGuo.DB.PromotionsBase.EnumKeys.PROMOTIONSBASE_TALLYTIME;

				break;
			case 2:
				result = global::SanGuo.DB.PromotionsBase.EnumKeys.PROMOTIONSBASE_OPENTIME3;

				break;
			case 3:
				result = global::SanGuo.DB.PromotionsBase.EnumKeys.PROMOTIONSBASE_OPENTIME2;

				break;
			case 4:
				result = global::SanGuo.DB.PromotionsBase.EnumKeys.PROMOTIONSBASE_OPENTIME1;

				break;
			case 5:
				result = global::SanGuo.DB.PromotionsBase.EnumKeys.PROMOTIONSBASE_CLOSETIME3;

				break;
			case 6:
				result = global::SanGuo.DB.PromotionsBase.EnumKeys.PROMOTIONSBASE_CLOSETIME2;

				break;
			case 7:
				result = global::SanGuo.DB.PromotionsBase.EnumKeys.PROMOTIONSBASE_CLOSETIME1;

				break;
			// Any other number, including 0 or a negative value, goes to protobuf-net's enum error
			// path instead of being mapped to a member.
			default:
				source.ThrowEnumException(typeof(global::SanGuo.DB.PromotionsBase.EnumKeys), value);

				break;
			}
			return result;
		}
		/// <summary>
		/// Writes a PromotionsTurn as fields 1 to 8. The integer fields ID, Turn and UILink use
		/// varints, and the string fields Key, Des, Icon, Tital and LinkName use length-delimited
		/// encoding.
		/// </summary>
		private static void Write(global::SanGuo.DB.PromotionsTurn obj, global::ProtoBuf.ProtoWriter dest)
		{
			// Only the exact PromotionsTurn type is accepted, and a derived instance is rejected.
			// Subtype fields would otherwise be silently dropped, because this method knows only
			// these eight fields.
			if (obj.GetType() != typeof(global::SanGuo.DB.PromotionsTurn))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.PromotionsTurn), obj.GetType());
			}
			// Integer fields are written even when zero. With ID = 5, the output starts with tag
			// byte 0x08 (field 1, varint) and then 0x05.
			int num = obj.ID;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			string key = obj.Key;
			// A null string leaves the field off the wire entirely, so the reader keeps whatever
			// default the object has. An empty string is still written, as tag 0x12 followed by a
			// zero length.
			if (key != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(key, dest);
			}
			num = obj.Turn;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			string des = obj.Des;
			if (des != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(des, dest);
			}
			string icon = obj.Icon;
			if (icon != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(icon, dest);
			}
			string tital = obj.Tital;
			if (tital != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(tital, dest);
			}
			string linkName = obj.LinkName;
			if (linkName != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(linkName, dest);
			}
			num = obj.UILink;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			// Emits any unknown fields that a previous Read stored on this object, so data from a
			// newer schema survives a read-then-write round trip.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Reads PromotionsTurn fields in whatever order they arrive. A field number that repeats
		/// overwrites the earlier value, because every case assigns directly.
		/// </summary>
		private static global::SanGuo.DB.PromotionsTurn Read(global::SanGuo.DB.PromotionsTurn obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			// ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the
			// loop.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					// The object is created lazily on the first field. NoteObject registers the
					// new instance with the reader, as protobuf-net requires for objects it builds
					// during a read.
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.PromotionsTurn(), source);
					}
					int iD = source.ReadInt32();
					obj.ID = iD;
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.PromotionsTurn(), source);
					}
					string key = source.ReadString();
					// A null result leaves the existing property untouched rather than clearing
					// it.
					if (key != null)
					{
						obj.Key = key;
					}
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.PromotionsTurn(), source);
					}
					int turn = source.ReadInt32();
					obj.Turn = turn;
					break;
				}
				case 4:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.PromotionsTurn(), source);
					}
					string des = source.ReadString();
					if (des != null)
					{
						obj.Des = des;
					}
					break;
				}
				case 5:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.PromotionsTurn(), source);
					}
					string icon = source.ReadString();
					if (icon != null)
					{
						obj.Icon = icon;
					}
					break;
				}
				case 6:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.PromotionsTurn(), source);
					}
					string tital = source.ReadString();
					if (tital != null)
					{
						obj.Tital = tital;
					}
					break;
				}
				case 7:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.PromotionsTurn(), source);
					}
					string linkName = source.ReadString();
					if (linkName != null)
					{
						obj.LinkName = linkName;
					}
					break;
				}
				case 8:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.PromotionsTurn(), source);
					}
					int uILink = source.ReadInt32();
					obj.UILink = uILink;
					break;
				}
				// Unrecognised field numbers are not discarded. They are buffered on the object
				// and written back out by AppendExtensionData in Write.
				default:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.PromotionsTurn(), source);
					}
					source.AppendExtensionData(obj);
					break;
				}
				}
			}
			// A message with no fields at all still produces a fresh instance, so this method
			// never returns null.
			if (obj == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.PromotionsTurn(), source);
			}
			return obj;
		}
		/// <summary>
		/// Writes PushMessages as field 1 MessagesID and field 4 Time as varints, and fields 2 Key
		/// and 3 MessagesDes as strings, which are skipped when null.
		/// </summary>
		private static void Write(global::SanGuo.DB.PushMessages obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(global::SanGuo.DB.PushMessages))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.PushMessages), obj.GetType());
			}
			int num = obj.MessagesID;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			string key = obj.Key;
			if (key != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(key, dest);
			}
			string messagesDes = obj.MessagesDes;
			if (messagesDes != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(messagesDes, dest);
			}
			num = obj.Time;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Same lazy-create, field-loop and extension-data pattern as the other readers, for
		/// PushMessages fields 1 to 4.
		/// </summary>
		private static global::SanGuo.DB.PushMessages Read(global::SanGuo.DB.PushMessages obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				int num2 = num;
				// The nested inequality checks act as a switch. 1 reaches the outermost else, 2
				// the next one, and so on, while any number other than 1 to 4 falls through to
				// extension data.
				if (num2 != 1)
				{
					if (num2 != 2)
					{
						if (num2 != 3)
						{
							if (num2 != 4)
							{
								if (obj == null)
								{
									global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.PushMessages(), source);
								}
								source.AppendExtensionData(obj);
							}
							else
							{
								if (obj == null)
								{
									global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.PushMessages(), source);
								}
								int time = source.ReadInt32();
								obj.Time = time;
							}
						}
						else
						{
							if (obj == null)
							{
								global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.PushMessages(), source);
							}
							string messagesDes = source.ReadString();
							if (messagesDes != null)
							{
								obj.MessagesDes = messagesDes;
							}
						}
					}
					else
					{
						if (obj == null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.PushMessages(), source);
						}
						string key = source.ReadString();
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
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.PushMessages(), source);
					}
					int messagesID = source.ReadInt32();
					obj.MessagesID = messagesID;
				}
			}
			if (obj == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.PushMessages(), source);
			}
			return obj;
		}
		/// <summary>
		/// Writes the five QuenchProp integers, ID, Index, PropID, PropTopValue and PropWeight, as
		/// fields 1 to 5. Each one always appears on the wire, and a negative value costs the full
		/// ten-byte varint under protobuf's int32 encoding.
		/// </summary>
		private static void Write(global::SanGuo.DB.QuenchProp obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(global::SanGuo.DB.QuenchProp))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.QuenchProp), obj.GetType());
			}
			int num = obj.ID;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			num = obj.Index;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			num = obj.PropID;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			num = obj.PropTopValue;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			num = obj.PropWeight;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Restores QuenchProp integer fields 1 to 5 by direct assignment, and any other field
		/// number is kept as extension data.
		/// </summary>
		private static global::SanGuo.DB.QuenchProp Read(global::SanGuo.DB.QuenchProp obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.QuenchProp(), source);
					}
					int iD = source.ReadInt32();
					obj.ID = iD;
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.QuenchProp(), source);
					}
					int index = source.ReadInt32();
					obj.Index = index;
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.QuenchProp(), source);
					}
					int propID = source.ReadInt32();
					obj.PropID = propID;
					break;
				}
				case 4:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.QuenchProp(), source);
					}
					int propTopValue = source.ReadInt32();
					obj.PropTopValue = propTopValue;
					break;
				}
				case 5:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.QuenchProp(), source);
					}
					int propWeight = source.ReadInt32();
					obj.PropWeight = propWeight;
					break;
				}
				default:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.QuenchProp(), source);
					}
					source.AppendExtensionData(obj);
					break;
				}
				}
			}
			if (obj == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.QuenchProp(), source);
			}
			return obj;
		}
		/// <summary>
		/// Writes QuenchRand as five varint fields. Here Key is an integer in field 5, unlike the
		/// string Key fields of the other records in this file.
		/// </summary>
		private static void Write(global::SanGuo.DB.QuenchRand obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(global::SanGuo.DB.QuenchRand))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.QuenchRand), obj.GetType());
			}
			int num = obj.ID;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			num = obj.Index;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			num = obj.Percent;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			num = obj.Weight;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			num = obj.Key;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Reads QuenchRand fields 1 to 5 as integers. An unknown field does not stop the loop; it
		/// is kept and the next header is read.
		/// </summary>
		private static global::SanGuo.DB.QuenchRand Read(global::SanGuo.DB.QuenchRand obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.QuenchRand(), source);
					}
					int iD = source.ReadInt32();
					obj.ID = iD;
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.QuenchRand(), source);
					}
					int index = source.ReadInt32();
					obj.Index = index;
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.QuenchRand(), source);
					}
					int percent = source.ReadInt32();
					obj.Percent = percent;
					break;
				}
				case 4:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.QuenchRand(), source);
					}
					int weight = source.ReadInt32();
					obj.Weight = weight;
					break;
				}
				case 5:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.QuenchRand(), source);
					}
					int key = source.ReadInt32();
					obj.Key = key;
					break;
				}
				default:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.QuenchRand(), source);
					}
					source.AppendExtensionData(obj);
					break;
				}
				}
			}
			if (obj == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.QuenchRand(), source);
			}
			return obj;
		}
		/// <summary>
		/// Writes QuestionPoints as three varints, Countdown, WinPoints and LosePoints in fields 1
		/// to 3. No field is optional, so even an all-zero record produces six bytes.
		/// </summary>
		private static void Write(global::SanGuo.DB.QuestionPoints obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(global::SanGuo.DB.QuestionPoints))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.QuestionPoints), obj.GetType());
			}
			int num = obj.Countdown;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			num = obj.WinPoints;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			num = obj.LosePoints;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Nested if/else dispatch over fields 1 to 3. Numbers outside that range become extension
		/// data, and an empty message still yields a new instance.
		/// </summary>
		private static global::SanGuo.DB.QuestionPoints Read(global::SanGuo.DB.QuestionPoints obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				int num2 = num;
				if (num2 != 1)
				{
					if (num2 != 2)
					{
						if (num2 != 3)
						{
							if (obj == null)
							{
								global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.QuestionPoints(), source);
							}
							source.AppendExtensionData(obj);
						}
						else
						{
							if (obj == null)
							{
								global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.QuestionPoints(), source);
							}
							int losePoints = source.ReadInt32();
							obj.LosePoints = losePoints;
						}
					}
					else
					{
						if (obj == null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.QuestionPoints(), source);
						}
						int winPoints = source.ReadInt32();
						obj.WinPoints = winPoints;
					}
				}
				else
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.QuestionPoints(), source);
					}
					int countdown = source.ReadInt32();
					obj.Countdown = countdown;
				}
			}
			if (obj == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.QuestionPoints(), source);
			}
			return obj;
		}
		/// <summary>
		/// Writes QuestionRank as field 1 ID, then the Rank integers as field 2 and the ItemReward
		/// entries as field 3. A null list writes nothing, and so does an empty list.
		/// </summary>
		private static void Write(global::SanGuo.DB.QuestionRank obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(global::SanGuo.DB.QuestionRank))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.QuestionRank), obj.GetType());
			}
			int num = obj.ID;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			System.Collections.Generic.List<int> rank = obj.Rank;
			if (rank != null)
			{
				// Rank is written unpacked, with one field-2 header per element. The list [3, 7]
				// becomes 0x10 0x03 0x10 0x07.
				foreach (int current in rank)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(current, dest);
				}
			}
			global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> itemReward = obj.ItemReward;
			if (itemReward != null)
			{
				// Each IDCount goes inside a length-delimited field 3. StartSubItem and EndSubItem
				// bracket the nested Write so the element's length prefix can be filled in; the
				// two calls must stay paired and in this order.
				foreach (global::SanGuo.DB.IDCount current2 in itemReward)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current2, dest);
					global::SanGuo.DB.DBSerializer.Write(current2, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Reads QuestionRank. Repeated fields are appended to list objects element by element
		/// rather than replacing them wholesale.
		/// </summary>
		private static global::SanGuo.DB.QuestionRank Read(global::SanGuo.DB.QuestionRank obj, global::ProtoBuf.ProtoReader source)
		{
			for (int num2; (num2 = source.ReadFieldHeader()) > 0; )
			{
				switch (num2)
				{
				case 1:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.QuestionRank(), source);
					}
					int iD = source.ReadInt32();
					obj.ID = iD;
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.QuestionRank(), source);
					}
					// Starts from the object's current Rank list, so entries already present are
					// kept and the new values are appended after them.
					System.Collections.Generic.List<int> list = obj.Rank;
					if (list == null)
					{
						list = new global::System.Collections.Generic.List<int>();
					}
					// A length-delimited field 2 means a packed encoding, with all integers inside
					// one length prefix. The reader accepts it even though Write produces the
					// unpacked form.
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					else
					{
						// Unpacked form: read one value, then keep reading while the very next
						// header is also field 2. A field-2 run broken by another field is resumed
						// by a later pass through this case.
						int fieldNumber = source.FieldNumber;
						do
						{
							list.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber));
					}
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.QuestionRank(), source);
					}
					System.Collections.Generic.List<global::SanGuo.DB.IDCount> list2 = obj.ItemReward;
					if (list2 == null)
					{
						list2 = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
					}
					// Each field-3 occurrence is one length-prefixed IDCount, and consecutive
					// occurrences are consumed in this one loop through TryReadFieldHeader.
					int fieldNumber = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Passing null makes the IDCount reader create a new element for each
						// entry instead of filling an existing object.
						global::SanGuo.DB.IDCount item = global::SanGuo.DB.DBSerializer.Read((global::SanGuo.DB.IDCount)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
						list2.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				default:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.QuestionRank(), source);
					}
					source.AppendExtensionData(obj);
					break;
				}
				}
			}
			if (obj == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.QuestionRank(), source);
			}
			return obj;
		}
		/// <summary>
		/// Writes a Ranking as fields 1 to 9. The repeated RankingReward sub-messages go in field
		/// 6, between the scalar fields, following field-number order.
		/// </summary>
		private static void Write(global::SanGuo.DB.Ranking obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(global::SanGuo.DB.Ranking))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.Ranking), obj.GetType());
			}
			int num = obj.ID;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			num = obj.RankingID;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			num = obj.RankingType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			num = obj.RankingMax;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			num = obj.RankingMin;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			// A null RankingReward is skipped; each entry becomes its own length-delimited field 6
			// framed by a sub-item token.
			System.Collections.Generic.List<global::SanGuo.DB.IDCount> rankingReward = obj.RankingReward;
			if (rankingReward != null)
			{
				foreach (global::SanGuo.DB.IDCount current in rankingReward)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
					global::SanGuo.DB.DBSerializer.Write(current, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			num = obj.ResetType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			num = obj.RefreshRewardType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			string rankingDes = obj.RankingDes;
			if (rankingDes != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(rankingDes, dest);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Reads Ranking fields 1 to 9. Scalars overwrite, rewards are appended in field 6, and the
		/// string description is assigned only when non-null.
		/// </summary>
		private static global::SanGuo.DB.Ranking Read(global::SanGuo.DB.Ranking obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Ranking(), source);
					}
					int iD = source.ReadInt32();
					obj.ID = iD;
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Ranking(), source);
					}
					int rankingID = source.ReadInt32();
					obj.RankingID = rankingID;
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Ranking(), source);
					}
					int rankingType = source.ReadInt32();
					obj.RankingType = rankingType;
					break;
				}
				case 4:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Ranking(), source);
					}
					int rankingMax = source.ReadInt32();
					obj.RankingMax = rankingMax;
					break;
				}
				case 5:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Ranking(), source);
					}
					int rankingMin = source.ReadInt32();
					obj.RankingMin = rankingMin;
					break;
				}
				case 6:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Ranking(), source);
					}
					System.Collections.Generic.List<global::SanGuo.DB.IDCount> list = obj.RankingReward;
					if (list == null)
					{
						list = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
					}
					// Consumes consecutive field-6 entries in one pass. A reward list with two
					// entries arrives as two field-6 headers, and both are handled here before
					// control returns to the outer loop.
					int fieldNumber = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Each reward is decoded by the IDCount Read overload into a new instance
						// within the sub-item bounds set by StartSubItem.
						global::SanGuo.DB.IDCount item = global::SanGuo.DB.DBSerializer.Read((global::SanGuo.DB.IDCount)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 7:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Ranking(), source);
					}
					int resetType = source.ReadInt32();
					obj.ResetType = resetType;
					break;
				}
				case 8:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Ranking(), source);
					}
					int refreshRewardType = source.ReadInt32();
					obj.RefreshRewardType = refreshRewardType;
					break;
				}
				case 9:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Ranking(), source);
					}
					string rankingDes = source.ReadString();
					if (rankingDes != null)
					{
						obj.RankingDes = rankingDes;
					}
					break;
				}
				default:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Ranking(), source);
					}
					source.AppendExtensionData(obj);
					break;
				}
				}
			}
			if (obj == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Ranking(), source);
			}
			return obj;
		}
		/// <summary>
		/// Writes RecruitBase as field 1 ID as a varint, followed by three optional strings, Key,
		/// Value and Des, in fields 2 to 4, and then any stored extension data.
		/// </summary>
		private static void Write(global::SanGuo.DB.RecruitBase obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(global::SanGuo.DB.RecruitBase))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.RecruitBase), obj.GetType());
			}
			int num = obj.ID;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			string key = obj.Key;
			if (key != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(key, dest);
			}
			// Value here is a string and is omitted when null, so a record with only an ID encodes
			// as just the field-1 header and its varint.
			string value = obj.Value;
			if (value != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(value, dest);
			}
			string des = obj.Des;
			if (des != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(des, dest);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
	}
}
