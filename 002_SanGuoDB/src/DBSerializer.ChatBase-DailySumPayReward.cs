/*
 * Converts a set of game data records (chat settings, chat notices, coins, coin purchases, cost
 * entries and daily pay rewards) to and from the protocol buffers wire format through
 * protobuf-net's ProtoWriter and ProtoReader. Each Write overload emits fields in ascending field
 * number, always writes integer fields even when zero, skips null strings and lists, and then
 * appends any preserved unknown fields. Each Read overload loops over field headers until none
 * remain, creates its target lazily on the first field, registers it with the reader, and keeps
 * unrecognized fields as extension data. Nested IDCount entries are handed to their own Write and
 * Read overloads inside sub-item tokens, so every StartSubItem must be matched by an EndSubItem.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace SanGuo.DB
{
	public sealed partial class DBSerializer: ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Writes a ChatBase as fields 1 to 4, with ID and Value as varints and Key and Des as
		/// length-delimited strings.
		/// </summary>
		private static void Write(ChatBase obj, ProtoWriter dest)
		{
			object boxed = obj;
			// The exact-type check means an instance of a subclass throws instead of being written
			// silently with only the base layout.
			if (boxed.GetType() != typeof(ChatBase)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ChatBase), boxed.GetType());

			// ID is written even when it is zero, so field 1 is always present. For example, ID 5
			// becomes tag byte 0x08 followed by 0x05.
			int num = obj.ID;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
			string str = obj.Key;
			// A null Key leaves field 2 out entirely. An empty string is still written, as a
			// header with a length of zero.
			if (str != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(str, dest);
			}
			num = obj.Value;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
			str = obj.Des;
			if (str != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				ProtoWriter.WriteString(str, dest);
			}

			// Unknown fields captured by an earlier Read are re-emitted after the known ones, so a
			// round trip keeps data this code does not model. The cast requires ChatBase to
			// implement IExtensible.
			ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
		}

		/// <summary>
		/// Reads a ChatBase. A null obj makes the method build a new instance; a non-null obj has
		/// the incoming fields merged into it and is returned.
		/// </summary>
		private static ChatBase Read(ChatBase obj, ProtoReader source)
		{
			int fieldnumber;
			string strings;

			// ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item,
			// and that ends the loop.
			while ((fieldnumber = source.ReadFieldHeader()) > 0)
				switch (fieldnumber)
				{
					case 1:
						// The object is created on the first field seen. NoteObject registers it
						// with the reader for reference tracking before any of its fields are
						// filled.
						if (obj == null)
						{
							ChatBase created = new ChatBase();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						// The header variable is reused to hold the value. This works because the
						// loop condition overwrites it before it is compared again. If field 1
						// appears twice, the last value wins.
						fieldnumber = source.ReadInt32();
						obj.ID = fieldnumber;

						break;
					case 2:
						if (obj == null)
						{
							ChatBase created = new ChatBase();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						strings = source.ReadString();
						// A null read leaves the previous Key in place rather than clearing it.
						if (strings != null) obj.Key = strings;

						break;
					case 3:
						if (obj == null)
						{
							ChatBase created = new ChatBase();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						fieldnumber = source.ReadInt32();
						obj.Value = fieldnumber;

						break;
					case 4:
						if (obj == null)
						{
							ChatBase created = new ChatBase();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						strings = source.ReadString();
						if (strings != null) obj.Des = strings;

						break;
					// Any field number not handled above lands here.
					default:
						if (obj == null)
						{
							ChatBase created = new ChatBase();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						// The unknown field is copied into the object's extension data, which the
						// matching Write appends back out.
						source.AppendExtensionData((ProtoBuf.IExtensible)(ChatBase)obj);
						break;
				}

			// An empty message still yields a fresh, registered object instead of null.
			if (obj == null)
			{
				ChatBase created = new ChatBase();
				ProtoReader.NoteObject(created, source);
				obj = created;
			}

			return obj;
		}

		/// <summary>
		/// Encodes a ChatBase.EnumKeys through this explicit table of wire numbers 1 to 25, so the
		/// encoding depends on the table and not on the enum's underlying values. This table and
		/// the Read below must stay in step.
		/// </summary>
		private static void Write(ChatBase.EnumKeys value, ProtoWriter dest)
		{
			// The value is written as field 1 with varint wire type, ahead of the number chosen
			// below.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);

			// For example, CHATBASE_CHATMAXWORD is written as 1 and CHATBASE_GEMLV as 15.
			if (value == ChatBase.EnumKeys.CHATBASE_CHATMAXWORD)
			{
				ProtoWriter.WriteInt32(1, dest);
			}
			else if (value == ChatBase.EnumKeys.CHATBASE_WORLDCHANNELMAXBAR)
			{
				ProtoWriter.WriteInt32(2, dest);
			}
			else if (value == ChatBase.EnumKeys.CHATBASE_PTECHANNELMAXBAR)
			{
				ProtoWriter.WriteInt32(3, dest);
			}
			else if (value == ChatBase.EnumKeys.CHATBASE_PTECHANNELSAVETIME)
			{
				ProtoWriter.WriteInt32(4, dest);
			}
			else if (value == ChatBase.EnumKeys.CHATBASE_GUILDCHANNELMAXBAR)
			{
				ProtoWriter.WriteInt32(5, dest);
			}
			else if (value == ChatBase.EnumKeys.CHATBASE_CHATTALKLEVEL)
			{
				ProtoWriter.WriteInt32(6, dest);
			}
			else if (value == ChatBase.EnumKeys.CHATBASE_WORLDCHANNELFREETALK)
			{
				ProtoWriter.WriteInt32(7, dest);
			}
			else if (value == ChatBase.EnumKeys.CHATBASE_WORLDCHANNELTALKPAY)
			{
				ProtoWriter.WriteInt32(8, dest);
			}
			else if (value == ChatBase.EnumKeys.CHATBASE_SYSCHANNELSTAYTIME)
			{
				ProtoWriter.WriteInt32(9, dest);
			}
			else if (value == ChatBase.EnumKeys.CHATBASE_NOTICETIME)
			{
				ProtoWriter.WriteInt32(10, dest);
			}
			else if (value == ChatBase.EnumKeys.CHATBASE_SYSCHANNELTIME)
			{
				ProtoWriter.WriteInt32(11, dest);
			}
			else if (value == ChatBase.EnumKeys.CHATBASE_EQUIPSTAR)
			{
				ProtoWriter.WriteInt32(12, dest);
			}
			else if (value == ChatBase.EnumKeys.CHATBASE_HEROQUALITY)
			{
				ProtoWriter.WriteInt32(13, dest);
			}
			else if (value == ChatBase.EnumKeys.CHATBASE_HEROGIFTLV)
			{
				ProtoWriter.WriteInt32(14, dest);
			}
			else if (value == ChatBase.EnumKeys.CHATBASE_GEMLV)
			{
				ProtoWriter.WriteInt32(15, dest);
			}
			else if (value == ChatBase.EnumKeys.CHATBASE_ARENARANK)
			{
				ProtoWriter.WriteInt32(16, dest);
			}
			else if (value == ChatBase.EnumKeys.CHATBASE_MOUNTSSTAR)
			{
				ProtoWriter.WriteInt32(17, dest);
			}
			else if (value == ChatBase.EnumKeys.CHATBASE_MOUNTSEQUIPLV)
			{
				ProtoWriter.WriteInt32(18, dest);
			}
			else if (value == ChatBase.EnumKeys.CHATBASE_CAMPCHANNELFREETALK)
			{
				ProtoWriter.WriteInt32(19, dest);
			}
			else if (value == ChatBase.EnumKeys.CHATBASE_CAMPCHANNELTALKPAY)
			{
				ProtoWriter.WriteInt32(20, dest);
			}
			else if (value == ChatBase.EnumKeys.CHATBASE_GUILDCHANNELSAVETIME)
			{
				ProtoWriter.WriteInt32(21, dest);
			}
			else if (value == ChatBase.EnumKeys.CHATBASE_CHATTALKTIMEWORLD)
			{
				ProtoWriter.WriteInt32(22, dest);
			}
			else if (value == ChatBase.EnumKeys.CHATBASE_CHATTALKTIMEPTE)
			{
				ProtoWriter.WriteInt32(23, dest);
			}
			else if (value == ChatBase.EnumKeys.CHATBASE_CHATTALKTIMEGUILD)
			{
				ProtoWriter.WriteInt32(24, dest);
			}
			else if (value == ChatBase.EnumKeys.CHATBASE_CHATTALKTIMECAMP)
			{
				ProtoWriter.WriteInt32(25, dest);
			}
			else
			{
				// Any value missing from the table, such as an integer cast to the enum, raises an
				// enum exception instead of being written.
				ProtoWriter.ThrowEnumException(dest, value);
			}
		}

		/// <summary>
		/// Decodes the inverse of the table above. It reads only the varint value, so the field
		/// header must already have been consumed.
		/// </summary>
		private static ChatBase.EnumKeys Read(ChatBase.EnumKeys value, ProtoReader source)
		{
			ChatBase.EnumKeys result;

			// For example, 15 maps to CHATBASE_GEMLV and 25 to CHATBASE_CHATTALKTIMECAMP. Values
			// of 0, 26 or more, and negative numbers all fall through to the exception.
			int num = source.ReadInt32();
			if (num == 1)
			{
				result = ChatBase.EnumKeys.CHATBASE_CHATMAXWORD;
			}
			else if (num == 2)
			{
				result = ChatBase.EnumKeys.CHATBASE_WORLDCHANNELMAXBAR;
			}
			else if (num == 3)
			{
				result = ChatBase.EnumKeys.CHATBASE_PTECHANNELMAXBAR;
			}
			else if (num == 4)
			{
				result = ChatBase.EnumKeys.CHATBASE_PTECHANNELSAVETIME;
			}
			else if (num == 5)
			{
				result = ChatBase.EnumKeys.CHATBASE_GUILDCHANNELMAXBAR;
			}
			else if (num == 6)
			{
				result = ChatBase.EnumKeys.CHATBASE_CHATTALKLEVEL;
			}
			else if (num == 7)
			{
				result = ChatBase.EnumKeys.CHATBASE_WORLDCHANNELFREETALK;
			}
			else if (num == 8)
			{
				result = ChatBase.EnumKeys.CHATBASE_WORLDCHANNELTALKPAY;
			}
			else if (num == 9)
			{
				result = ChatBase.EnumKeys.CHATBASE_SYSCHANNELSTAYTIME;
			}
			else if (num == 10)
			{
				result = ChatBase.EnumKeys.CHATBASE_NOTICETIME;
			}
			else if (num == 11)
			{
				result = ChatBase.EnumKeys.CHATBASE_SYSCHANNELTIME;
			}
			else if (num == 12)
			{
				result = ChatBase.EnumKeys.CHATBASE_EQUIPSTAR;
			}
			else if (num == 13)
			{
				result = ChatBase.EnumKeys.CHATBASE_HEROQUALITY;
			}
			else if (num == 14)
			{
				result = ChatBase.EnumKeys.CHATBASE_HEROGIFTLV;
			}
			else if (num == 15)
			{
				result = ChatBase.EnumKeys.CHATBASE_GEMLV;
			}
			else if (num == 16)
			{
				result = ChatBase.EnumKeys.CHATBASE_ARENARANK;
			}
			else if (num == 17)
			{
				result = ChatBase.EnumKeys.CHATBASE_MOUNTSSTAR;
			}
			else if (num == 18)
			{
				result = ChatBase.EnumKeys.CHATBASE_MOUNTSEQUIPLV;
			}
			else if (num == 19)
			{
				result = ChatBase.EnumKeys.CHATBASE_CAMPCHANNELFREETALK;
			}
			else if (num == 20)
			{
				result = ChatBase.EnumKeys.CHATBASE_CAMPCHANNELTALKPAY;
			}
			else if (num == 21)
			{
				result = ChatBase.EnumKeys.CHATBASE_GUILDCHANNELSAVETIME;
			}
			else if (num == 22)
			{
				result = ChatBase.EnumKeys.CHATBASE_CHATTALKTIMEWORLD;
			}
			else if (num == 23)
			{
				result = ChatBase.EnumKeys.CHATBASE_CHATTALKTIMEPTE;
			}
			else if (num == 24)
			{
				result = ChatBase.EnumKeys.CHATBASE_CHATTALKTIMEGUILD;
			}
			else if (num == 25)
			{
				result = ChatBase.EnumKeys.CHATBASE_CHATTALKTIMECAMP;
			}
			else
			{
				source.ThrowEnumException(typeof(ChatBase.EnumKeys), num);
				// This assignment only satisfies definite assignment, because the compiler cannot
				// see that the preceding call throws.
				result = default(ChatBase.EnumKeys);
			}

			return result;
		}

		/// <summary>
		/// Writes a ChatNotice: ID as field 1, Key as field 2, each IDCount in Type as field 3,
		/// then Content and Des as fields 4 and 5.
		/// </summary>
		private static void Write(ChatNotice obj, ProtoWriter dest)
		{
			object boxed = obj;
			if (boxed.GetType() != typeof(ChatNotice)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ChatNotice), boxed.GetType());

			int num = obj.ID;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
			string value = obj.Key;
			if (value != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(value, dest);
			}
			// Each list element gets its own field-3 header, so list order is kept on the wire. An
			// empty list writes nothing, exactly like a null one.
			List<IDCount> list = obj.Type;
			if (list != null)
			{
				List<IDCount>.Enumerator enumerator = list.GetEnumerator();
				while (enumerator.MoveNext())
				{
					IDCount item = enumerator.Current;
					ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
					// StartSubItem reserves the length prefix and EndSubItem fills it in once the
					// nested IDCount has been written, so the two calls must wrap exactly one
					// Write.
					SubItemToken token = ProtoWriter.StartSubItem(item, dest);
					Write(item, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
			value = obj.Content;
			if (value != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				ProtoWriter.WriteString(value, dest);
			}
			value = obj.Des;
			if (value != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				ProtoWriter.WriteString(value, dest);
			}

			ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
		}

		/// <summary>
		/// Reads a ChatNotice, following the same lazy-creation and merge rules as the ChatBase
		/// reader.
		/// </summary>
		private static ChatNotice Read(ChatNotice obj, ProtoReader source)
		{
			int num;
			string strong;

			while ((num = source.ReadFieldHeader()) > 0)
				switch (num)
				{
					case 1:
						if (obj == null)
						{
							ChatNotice created = new ChatNotice();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						num = source.ReadInt32();
						obj.ID = num;

						break;
					case 2:
						if (obj == null)
						{
							ChatNotice created = new ChatNotice();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						strong = source.ReadString();
						if (strong != null) obj.Key = strong;

						break;
					// Repeated IDCount entries arrive as separate field-3 sub-messages.
					case 3:
						if (obj == null)
						{
							ChatNotice created = new ChatNotice();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						List<IDCount> items = obj.Type;
						if (items == null) items = new List<IDCount>();

						// The current field number is saved so TryReadFieldHeader can consume
						// further consecutive field-3 headers in the same pass. A header with a
						// different number is left for the outer loop.
						num = source.FieldNumber;

						// For example, three back-to-back field-3 entries are read in one pass. If
						// a field 4 sits between them, the later entries come through case 3
						// again.
						do
						{
							SubItemToken token = ProtoReader.StartSubItem(source);
							// Passing null makes the nested reader create a new IDCount for each
							// entry rather than reusing one.
							IDCount item = Read((IDCount)null, source);
							ProtoReader.EndSubItem(token, source);
							items.Add(item);
						} while (source.TryReadFieldHeader(num));

						break;
					case 4:
						if (obj == null)
						{
							ChatNotice created = new ChatNotice();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						strong = source.ReadString();
						if (strong != null) obj.Content = strong;

						break;
					case 5:
						if (obj == null)
						{
							ChatNotice created = new ChatNotice();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						strong = source.ReadString();
						if (strong != null) obj.Des = strong;

						break;
					default:
						if (obj == null)
						{
							ChatNotice created = new ChatNotice();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						source.AppendExtensionData((ProtoBuf.IExtensible)(ChatNotice)obj);
						break;
				}

			if (obj == null)
			{
				ChatNotice created = new ChatNotice();
				ProtoReader.NoteObject(created, source);
				obj = created;
			}

			return obj;
		}

		/// <summary>
		/// Writes a Coin across fields 1 to 11. Integer fields are always present, strings and
		/// lists only when non-null.
		/// </summary>
		private static void Write(Coin obj, ProtoWriter dest)
		{
			object boxed = obj;
			if (boxed.GetType() != typeof(Coin)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Coin), boxed.GetType());

			int num = obj.ID;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
			string value = obj.CoinName;
			if (value != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(value, dest);
			}
			num = obj.ItemColor;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
			value = obj.ItemDes;
			if (value != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				ProtoWriter.WriteString(value, dest);
			}
			value = obj.ItemIcon;
			if (value != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				ProtoWriter.WriteString(value, dest);
			}
			num = obj.ErrorType;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
			List<IDCount> list = obj.ItemProduce;
			if (list != null)
			{
				List<IDCount>.Enumerator enumerator = list.GetEnumerator();
				while (enumerator.MoveNext())
				{
					IDCount item = enumerator.Current;
					ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(item, dest);
					Write(item, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
			value = obj.ErrorDes;
			if (value != null)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
				ProtoWriter.WriteString(value, dest);
			}
			// ItemID integers are written unpacked: each element gets its own field-9 varint
			// header instead of one length-prefixed block.
			List<int> list2 = obj.ItemID;
			if (list2 != null)
			{
				List<int>.Enumerator enumerator = list2.GetEnumerator();
				while (enumerator.MoveNext())
				{
					int itemId = enumerator.Current;
					ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
					ProtoWriter.WriteInt32(itemId, dest);
				}
			}
			num = obj.OneCoinItemID;
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
			value = obj.CoinIcon;
			if (value != null)
			{
				ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
				ProtoWriter.WriteString(value, dest);
			}

			// The extension data goes last, after field 11.
			ProtoWriter.AppendExtensionData(obj, dest);
		}

		/// <summary>
		/// Reads a Coin. It accepts both packed and unpacked encodings for the integer list in
		/// field 9.
		/// </summary>
		private static Coin Read(Coin obj, ProtoReader source)
		{
			int num;
			string strong;

			while ((num = source.ReadFieldHeader()) > 0)
				switch (num)
				{
					case 1:
						if (obj == null)
						{
							Coin created = new Coin();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						num = source.ReadInt32();
						obj.ID = num;

						break;
					case 2:
						if (obj == null)
						{
							Coin created = new Coin();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						strong = source.ReadString();
						if (strong != null) obj.CoinName = strong;

						break;
					case 3:
						if (obj == null)
						{
							Coin created = new Coin();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						num = source.ReadInt32();
						obj.ItemColor = num;

						break;
					case 4:
						if (obj == null)
						{
							Coin created = new Coin();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						strong = source.ReadString();
						if (strong != null) obj.ItemDes = strong;

						break;
					case 5:
						if (obj == null)
						{
							Coin created = new Coin();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						strong = source.ReadString();
						if (strong != null) obj.ItemIcon = strong;

						break;
					case 6:
						if (obj == null)
						{
							Coin created = new Coin();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						num = source.ReadInt32();
						obj.ErrorType = num;

						break;
					case 7:
						if (obj == null)
						{
							Coin created = new Coin();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						List<IDCount> produce = obj.ItemProduce;
						if (produce == null) produce = new List<IDCount>();

						// As with ChatNotice, consecutive field-7 sub-messages are consumed in one
						// do-while pass.
						num = source.FieldNumber;

						do
						{
							SubItemToken itemToken = ProtoReader.StartSubItem(source);
							IDCount item = Read((IDCount)null, source);
							ProtoReader.EndSubItem(itemToken, source);
							produce.Add(item);
						} while (source.TryReadFieldHeader(num));

						break;
					case 8:
						if (obj == null)
						{
							Coin created = new Coin();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						strong = source.ReadString();
						if (strong != null) obj.ErrorDes = strong;

						break;
					case 9:
						if (obj == null)
						{
							Coin created = new Coin();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						List<int> itemIds = obj.ItemID;
						if (itemIds == null) itemIds = new List<int>();

						// A varint wire type means unpacked values, read one at a time while the
						// field-9 headers continue back to back.
						if (source.WireType != WireType.String)
						{
							num = source.FieldNumber;

							do
							{
								itemIds.Add(source.ReadInt32());
							} while (source.TryReadFieldHeader(num));
						}
						else
						{
							// Length-delimited wire type means a packed block. For example, bytes
							// 0x4A 0x02 0x01 0x02 are field 9 with a length of 2 holding the
							// values 1 and 2.
							SubItemToken token = ProtoReader.StartSubItem(source);

							// HasSubValue returns false once the packed block's length has been
							// used up, which ends the inner loop.
							while (ProtoReader.HasSubValue(WireType.Variant, source))
							{
								itemIds.Add(source.ReadInt32());
							}

							ProtoReader.EndSubItem(token, source);
						}

						break;
					case 10:
						if (obj == null)
						{
							Coin created = new Coin();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						num = source.ReadInt32();
						obj.OneCoinItemID = num;

						break;
					case 11:
						if (obj == null)
						{
							Coin created = new Coin();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						strong = source.ReadString();
						if (strong != null) obj.CoinIcon = strong;

						break;
					default:
						if (obj == null)
						{
							Coin created = new Coin();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						source.AppendExtensionData((ProtoBuf.IExtensible)(Coin)obj);
						break;
				}

			if (obj == null)
			{
				Coin created = new Coin();
				ProtoReader.NoteObject(created, source);
				obj = created;
			}

			return obj;
		}

		/// <summary>
		/// Writes a CoinPurchase as three varint fields (BuyTime, Cost and Add), all always
		/// emitted. Even an all-zero object therefore produces three fields.
		/// </summary>
		private static void Write(CoinPurchase obj, ProtoWriter dest)
		{
			object boxed = obj;
			if (boxed.GetType() != typeof(CoinPurchase)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CoinPurchase), boxed.GetType());

			int num = obj.BuyTime;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
			num = obj.Cost;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
			num = obj.Add;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);

			ProtoWriter.AppendExtensionData(obj, dest);
		}

		/// <summary>
		/// Reads a CoinPurchase. Fields 1 to 3 set BuyTime, Cost and Add, and any other field is
		/// kept as extension data.
		/// </summary>
		private static CoinPurchase Read(CoinPurchase obj, ProtoReader source)
		{
			int num;

			while ((num = source.ReadFieldHeader()) > 0)
				switch (num)
				{
					case 1:
						if (obj == null)
						{
							CoinPurchase created = new CoinPurchase();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						num = source.ReadInt32();
						obj.BuyTime = num;

						break;
					case 2:
						if (obj == null)
						{
							CoinPurchase created = new CoinPurchase();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						num = source.ReadInt32();
						obj.Cost = num;

						break;
					case 3:
						if (obj == null)
						{
							CoinPurchase created = new CoinPurchase();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						num = source.ReadInt32();
						obj.Add = num;

						break;
					default:
						if (obj == null)
						{
							CoinPurchase created = new CoinPurchase();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						source.AppendExtensionData((ProtoBuf.IExtensible)(CoinPurchase)obj);
						break;
				}

			if (obj == null)
			{
				CoinPurchase created = new CoinPurchase();
				ProtoReader.NoteObject(created, source);
				obj = created;
			}

			return obj;
		}

		/// <summary>
		/// Writes a CostBase: ID as field 1, Key, Name and Des as string fields 2 to 4, and Value
		/// as varint field 5.
		/// </summary>
		private static void Write(CostBase obj, ProtoWriter dest)
		{
			object boxed = obj;
			if (boxed.GetType() != typeof(CostBase)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CostBase), boxed.GetType());

			int num = obj.ID;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
			string value = obj.Key;
			if (value != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(value, dest);
			}
			value = obj.Name;
			if (value != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				ProtoWriter.WriteString(value, dest);
			}
			value = obj.Des;
			if (value != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				ProtoWriter.WriteString(value, dest);
			}
			num = obj.Value;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);

			ProtoWriter.AppendExtensionData(obj, dest);
		}

		/// <summary>
		/// Reads a CostBase. Null strings do not overwrite existing values, and a repeated field
		/// keeps its last value.
		/// </summary>
		private static CostBase Read(CostBase obj, ProtoReader source)
		{
			int num;
			string strong;

			while ((num = source.ReadFieldHeader()) > 0)
				switch (num)
				{
					case 1:
						if (obj == null)
						{
							CostBase created = new CostBase();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						num = source.ReadInt32();
						obj.ID = num;

						break;
					case 2:
						if (obj == null)
						{
							CostBase created = new CostBase();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						strong = source.ReadString();
						if (strong != null) obj.Key = strong;

						break;
					case 3:
						if (obj == null)
						{
							CostBase created = new CostBase();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						strong = source.ReadString();
						if (strong != null) obj.Name = strong;

						break;
					case 4:
						if (obj == null)
						{
							CostBase created = new CostBase();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						strong = source.ReadString();
						if (strong != null) obj.Des = strong;

						break;
					case 5:
						if (obj == null)
						{
							CostBase created = new CostBase();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						num = source.ReadInt32();
						obj.Value = num;

						break;
					default:
						if (obj == null)
						{
							CostBase created = new CostBase();
							ProtoReader.NoteObject(created, source);
							obj = created;
						}

						source.AppendExtensionData((ProtoBuf.IExtensible)(CostBase)obj);
						break;
				}

			if (obj == null)
			{
				CostBase created = new CostBase();
				ProtoReader.NoteObject(created, source);
				obj = created;
			}

			return obj;
		}

		/// <summary>
		/// Writes a DailySumPayReward: Id, Day, Index and PaySum as varint fields 1 to 4, always
		/// present, followed by each ItemReward entry as a field-5 sub-message.
		/// </summary>
		private static void Write(DailySumPayReward obj, ProtoWriter dest)
		{
			object boxed = obj;
			if (boxed.GetType() != typeof(DailySumPayReward)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DailySumPayReward), boxed.GetType());

			int num = obj.Id;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
			num = obj.Day;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
			num = obj.Index;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
			num = obj.PaySum;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
			// A null or empty reward list adds nothing after field 4.
			List<IDCount> list = obj.ItemReward;
			if (list != null)
			{
				List<IDCount>.Enumerator enumerator = list.GetEnumerator();
				while (enumerator.MoveNext())
				{
					IDCount item = enumerator.Current;
					ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(item, dest);
					Write(item, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}

			// Preserved unknown fields follow the reward entries, so they always come after field
			// 5.
			ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
		}
	}
}
