/*
 * Converts arena configuration records (Arena, ArenaBase with its EnumKeys, ArenaReward and
 * ArenaTopReward) to and from the protobuf wire format as part of the DBSerializer type model.
 * Each Read loops over field headers until the reader reports the end of the message and
 * dispatches on the field number. It creates the target object on the first field it meets and
 * registers it with NoteObject; field numbers it does not recognise are stored on the object as
 * extension data. Each Write first insists on the exact declared type, then emits fields in
 * ascending field-number order, and finally appends the stored extension data so unknown fields
 * survive a read-then-write round trip. Repeated IDCount fields go through the IDCount Read and
 * Write overloads one element at a time, each element bracketed by a sub-item token.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
namespace SanGuo.DB
{
	public sealed partial class DBSerializer : TypeModel
	{
		/// <summary>
		/// Reads one Arena message. When obj is non-null, incoming fields are merged into it;
		/// otherwise an Arena is created on the first field. The result is never null, even for an
		/// empty message.
		/// </summary>
		private static Arena Read(Arena obj, ProtoReader source)
		{
			int fieldNumber;
			// ReadFieldHeader yields 0 once the current message or sub-item is exhausted, which
			// ends the loop; any positive value is a field number to dispatch on.
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						// Each case repeats this lazy creation because any field may arrive first.
						// NoteObject registers the new instance with the reader before its fields
						// are filled.
						if (obj == null)
						{
							obj = new Arena();
							ProtoReader.NoteObject(obj, source);
						}
						int intValue = source.ReadInt32();
						obj.ID = intValue;
						continue;
					case 2:
						if (obj == null)
						{
							obj = new Arena();
							ProtoReader.NoteObject(obj, source);
						}
						intValue = source.ReadInt32();
						obj.RobotGroupID = intValue;
						continue;
					case 3:
						if (obj == null)
						{
							obj = new Arena();
							ProtoReader.NoteObject(obj, source);
						}
						intValue = source.ReadInt32();
						obj.Level = intValue;
						continue;
					case 4:
						if (obj == null)
						{
							obj = new Arena();
							ProtoReader.NoteObject(obj, source);
						}
						string name = source.ReadString();
						// A null string leaves the Name already on the object untouched rather
						// than clearing it.
						if (name != null)
						{
							obj.Name = name;
						}
						continue;
					case 5:
						if (obj == null)
						{
							obj = new Arena();
							ProtoReader.NoteObject(obj, source);
						}
						intValue = source.ReadInt32();
						obj.Capacity = intValue;
						continue;
					case 6:
						if (obj == null)
						{
							obj = new Arena();
							ProtoReader.NoteObject(obj, source);
						}
						intValue = source.ReadInt32();
						obj.UpgradeArenaID = intValue;
						continue;
					case 7:
						if (obj == null)
						{
							obj = new Arena();
							ProtoReader.NoteObject(obj, source);
						}
						intValue = source.ReadInt32();
						obj.UpgradeNum = intValue;
						continue;
					case 8:
						if (obj == null)
						{
							obj = new Arena();
							ProtoReader.NoteObject(obj, source);
						}
						intValue = source.ReadInt32();
						obj.OutNum = intValue;
						continue;
					case 9:
						if (obj == null)
						{
							obj = new Arena();
							ProtoReader.NoteObject(obj, source);
						}
						intValue = source.ReadInt32();
						obj.RankNum = intValue;
						continue;
					case 10:
						if (obj == null)
						{
							obj = new Arena();
							ProtoReader.NoteObject(obj, source);
						}
						intValue = source.ReadInt32();
						obj.RankRewardID = intValue;
						continue;
					case 11:
						{
							if (obj == null)
							{
								obj = new Arena();
								ProtoReader.NoteObject(obj, source);
							}
							// Elements are gathered into the list currently held by
							// WinRewardValue, or into a new list when that property is null.
							List<IDCount> winRewardValue = obj.WinRewardValue;
							if (winRewardValue == null)
							{
								winRewardValue = new List<IDCount>();
							}
							// The field number is captured so the do/while keeps consuming entries
							// while the next header carries the same number. For example, three
							// consecutive field-11 entries become three items in one pass through
							// this case.
							int listField = source.FieldNumber;
							do
							{
								List<IDCount> list = winRewardValue;
								// StartSubItem confines the reader to this element's
								// length-delimited bytes. EndSubItem must follow to restore the
								// outer message position before the next header is read.
								SubItemToken token = ProtoReader.StartSubItem(source);
								// Passing null makes the IDCount reader build a fresh instance for
								// every element instead of merging into a shared one.
								IDCount item = Read((IDCount)null, source);
								ProtoReader.EndSubItem(token, source);
								list.Add(item);
							}
							while (source.TryReadFieldHeader(listField));
							continue;
						}
					case 12:
						{
							if (obj == null)
							{
								obj = new Arena();
								ProtoReader.NoteObject(obj, source);
							}
							List<IDCount> loseRewardValue = obj.LoseRewardValue;
							if (loseRewardValue == null)
							{
								loseRewardValue = new List<IDCount>();
							}
							int listField = source.FieldNumber;
							do
							{
								List<IDCount> list = loseRewardValue;
								SubItemToken token = ProtoReader.StartSubItem(source);
								IDCount item = Read((IDCount)null, source);
								ProtoReader.EndSubItem(token, source);
								list.Add(item);
							}
							while (source.TryReadFieldHeader(listField));
							continue;
						}
				}
				// Only field numbers with no case above reach this point; the raw field is kept as
				// extension data on the object.
				if (obj == null)
				{
					obj = new Arena();
					ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData(obj);
			}
			// An empty message never enters the loop body, so the object is created here to honour
			// the non-null result.
			if (obj == null)
			{
				obj = new Arena();
				ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		/// <summary>
		/// Writes an ArenaBase as field 1 (ID, varint) followed by fields 2 to 4 (Key, Value, Des,
		/// length-delimited strings).
		/// </summary>
		private static void Write(ArenaBase obj, ProtoWriter dest)
		{
			// Only the exact ArenaBase type is accepted. A derived instance is rejected through
			// ThrowUnexpectedSubtype, since any extra members it has would otherwise be written as
			// if they were a plain ArenaBase.
			if (obj.GetType() != typeof(ArenaBase))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(ArenaBase), obj.GetType());
			}
			// ID is written unconditionally, so a value of 0 still produces a field.
			int id = obj.ID;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(id, dest);
			string key = obj.Key;
			// Null strings are omitted entirely. Because the matching Read assigns only non-null
			// strings, an omitted field leaves whatever value the new object starts with.
			if (key != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(key, dest);
			}
			string value = obj.Value;
			if (value != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				ProtoWriter.WriteString(value, dest);
			}
			string des = obj.Des;
			if (des != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				ProtoWriter.WriteString(des, dest);
			}
			// Unknown fields captured by the matching Read are written back after the known ones.
			ProtoWriter.AppendExtensionData(obj, dest);
		}

		/// <summary>
		/// Reads one ArenaBase message with the same lazy-creation, merge and extension-data rules
		/// as the Arena reader; the string fields are assigned only when non-null.
		/// </summary>
		private static ArenaBase Read(ArenaBase obj, ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						if (obj == null)
						{
							obj = new ArenaBase();
							ProtoReader.NoteObject(obj, source);
						}
						int intValue = source.ReadInt32();
						obj.ID = intValue;
						continue;
					case 2:
						if (obj == null)
						{
							obj = new ArenaBase();
							ProtoReader.NoteObject(obj, source);
						}
						string key = source.ReadString();
						if (key != null)
						{
							obj.Key = key;
						}
						continue;
					case 3:
						if (obj == null)
						{
							obj = new ArenaBase();
							ProtoReader.NoteObject(obj, source);
						}
						string value = source.ReadString();
						if (value != null)
						{
							obj.Value = value;
						}
						continue;
					case 4:
						if (obj == null)
						{
							obj = new ArenaBase();
							ProtoReader.NoteObject(obj, source);
						}
						string des = source.ReadString();
						if (des != null)
						{
							obj.Des = des;
						}
						continue;
				}
				if (obj == null)
				{
					obj = new ArenaBase();
					ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData(obj);
			}
			if (obj == null)
			{
				obj = new ArenaBase();
				ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		/// <summary>
		/// Encodes an EnumKeys value as field 1 with a varint whose number is fixed per member,
		/// independent of the enum's own numeric values. For example, ARENABASE_MAXRANK is written
		/// as 17 and ARENABASE_ELITEARENAID as 38.
		/// </summary>
		private static void Write(ArenaBase.EnumKeys obj, ProtoWriter dest)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			// The mapping runs 1 to 38 in the order listed. The Read overload below must keep
			// exactly the same pairs, or values will change meaning on a round trip.
			switch (obj)
			{
				case ArenaBase.EnumKeys.ARENABASE_REWARDTIME:
					ProtoWriter.WriteInt32(1, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_CHALLENGESTAMINA:
					ProtoWriter.WriteInt32(2, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_UPLOCKLEVEL:
					ProtoWriter.WriteInt32(3, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_ARENACHALLENGENUM:
					ProtoWriter.WriteInt32(4, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_ARENAREPORTNUM:
					ProtoWriter.WriteInt32(5, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_REWARDRESETTIME:
					ProtoWriter.WriteInt32(6, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_ARENAWARSCENE:
					ProtoWriter.WriteInt32(7, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_ARENAWARSCENEID:
					ProtoWriter.WriteInt32(8, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_DOWNMATCHINGNUM:
					ProtoWriter.WriteInt32(9, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_UPMATCHINGNUM:
					ProtoWriter.WriteInt32(10, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_SUBUPMATCHINGNUM:
					ProtoWriter.WriteInt32(11, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_ARENACHALLENGEDIAMOND:
					ProtoWriter.WriteInt32(12, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_ARENAFIGHTWINDROPBOXID:
					ProtoWriter.WriteInt32(13, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_ARENAFIGHTLOSEDROPBOXID:
					ProtoWriter.WriteInt32(14, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_REPORTPRESERVENUM:
					ProtoWriter.WriteInt32(15, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_REPORTPRESERVETIME:
					ProtoWriter.WriteInt32(16, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_MAXRANK:
					ProtoWriter.WriteInt32(17, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_MATCHVALUE:
					ProtoWriter.WriteInt32(18, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_MATCHRANK:
					ProtoWriter.WriteInt32(19, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_UPGRADEREWARD1:
					ProtoWriter.WriteInt32(20, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_UPGRADEREWARD2:
					ProtoWriter.WriteInt32(21, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_ONEDAYCOUNT:
					ProtoWriter.WriteInt32(22, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_UPGRADEFIGHTREFRESHTIME:
					ProtoWriter.WriteInt32(23, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_CLOSECHALLENGEBUTTON:
					ProtoWriter.WriteInt32(24, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_ARENA1:
					ProtoWriter.WriteInt32(25, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_ARENA2:
					ProtoWriter.WriteInt32(26, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_ARENA3:
					ProtoWriter.WriteInt32(27, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_ARENA4:
					ProtoWriter.WriteInt32(28, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_ARENA5:
					ProtoWriter.WriteInt32(29, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_ARENA6:
					ProtoWriter.WriteInt32(30, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_ARENA7:
					ProtoWriter.WriteInt32(31, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_ARENA8:
					ProtoWriter.WriteInt32(32, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_ARENA9:
					ProtoWriter.WriteInt32(33, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_ARENA10:
					ProtoWriter.WriteInt32(34, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_ARENA11:
					ProtoWriter.WriteInt32(35, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_ARENA12:
					ProtoWriter.WriteInt32(36, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_ARENA13:
					ProtoWriter.WriteInt32(37, dest);
					break;
				case ArenaBase.EnumKeys.ARENABASE_ELITEARENAID:
					ProtoWriter.WriteInt32(38, dest);
					break;
				// Any value outside the 38 listed members is handed to ThrowEnumException together
				// with the offending value.
				default:
					ProtoWriter.ThrowEnumException(dest, obj);
					break;
			}
		}

		/// <summary>
		/// Decodes a varint into an EnumKeys member using the reverse of the Write mapping. The obj
		/// argument is not consulted; the result depends only on the wire value.
		/// </summary>
		private static ArenaBase.EnumKeys Read(ArenaBase.EnumKeys obj, ProtoReader source)
		{
			// The result starts at the enum's default and is overwritten by the matching case.
			ArenaBase.EnumKeys result = default(ArenaBase.EnumKeys);
			// The caller is expected to have already consumed the field header; only the value is
			// read here.
			int wireValue = source.ReadInt32();
			switch (wireValue)
			{
				// Tracing one value: a wire value of 17 falls to case 17 and returns
				// ARENABASE_MAXRANK.
				case 1:
					result = ArenaBase.EnumKeys.ARENABASE_REWARDTIME;
					break;
				case 2:
					result = ArenaBase.EnumKeys.ARENABASE_CHALLENGESTAMINA;
					break;
				case 3:
					result = ArenaBase.EnumKeys.ARENABASE_UPLOCKLEVEL;
					break;
				case 4:
					result = ArenaBase.EnumKeys.ARENABASE_ARENACHALLENGENUM;
					break;
				case 5:
					result = ArenaBase.EnumKeys.ARENABASE_ARENAREPORTNUM;
					break;
				case 6:
					result = ArenaBase.EnumKeys.ARENABASE_REWARDRESETTIME;
					break;
				case 7:
					result = ArenaBase.EnumKeys.ARENABASE_ARENAWARSCENE;
					break;
				case 8:
					result = ArenaBase.EnumKeys.ARENABASE_ARENAWARSCENEID;
					break;
				case 9:
					result = ArenaBase.EnumKeys.ARENABASE_DOWNMATCHINGNUM;
					break;
				case 10:
					result = ArenaBase.EnumKeys.ARENABASE_UPMATCHINGNUM;
					break;
				case 11:
					result = ArenaBase.EnumKeys.ARENABASE_SUBUPMATCHINGNUM;
					break;
				case 12:
					result = ArenaBase.EnumKeys.ARENABASE_ARENACHALLENGEDIAMOND;
					break;
				case 13:
					result = ArenaBase.EnumKeys.ARENABASE_ARENAFIGHTWINDROPBOXID;
					break;
				case 14:
					result = ArenaBase.EnumKeys.ARENABASE_ARENAFIGHTLOSEDROPBOXID;
					break;
				case 15:
					result = ArenaBase.EnumKeys.ARENABASE_REPORTPRESERVENUM;
					break;
				case 16:
					result = ArenaBase.EnumKeys.ARENABASE_REPORTPRESERVETIME;
					break;
				case 17:
					result = ArenaBase.EnumKeys.ARENABASE_MAXRANK;
					break;
				case 18:
					result = ArenaBase.EnumKeys.ARENABASE_MATCHVALUE;
					break;
				case 19:
					result = ArenaBase.EnumKeys.ARENABASE_MATCHRANK;
					break;
				case 20:
					result = ArenaBase.EnumKeys.ARENABASE_UPGRADEREWARD1;
					break;
				case 21:
					result = ArenaBase.EnumKeys.ARENABASE_UPGRADEREWARD2;
					break;
				case 22:
					result = ArenaBase.EnumKeys.ARENABASE_ONEDAYCOUNT;
					break;
				case 23:
					result = ArenaBase.EnumKeys.ARENABASE_UPGRADEFIGHTREFRESHTIME;
					break;
				case 24:
					result = ArenaBase.EnumKeys.ARENABASE_CLOSECHALLENGEBUTTON;
					break;
				case 25:
					result = ArenaBase.EnumKeys.ARENABASE_ARENA1;
					break;
				case 26:
					result = ArenaBase.EnumKeys.ARENABASE_ARENA2;
					break;
				case 27:
					result = ArenaBase.EnumKeys.ARENABASE_ARENA3;
					break;
				case 28:
					result = ArenaBase.EnumKeys.ARENABASE_ARENA4;
					break;
				case 29:
					result = ArenaBase.EnumKeys.ARENABASE_ARENA5;
					break;
				case 30:
					result = ArenaBase.EnumKeys.ARENABASE_ARENA6;
					break;
				case 31:
					result = ArenaBase.EnumKeys.ARENABASE_ARENA7;
					break;
				case 32:
					result = ArenaBase.EnumKeys.ARENABASE_ARENA8;
					break;
				case 33:
					result = ArenaBase.EnumKeys.ARENABASE_ARENA9;
					break;
				case 34:
					result = ArenaBase.EnumKeys.ARENABASE_ARENA10;
					break;
				case 35:
					result = ArenaBase.EnumKeys.ARENABASE_ARENA11;
					break;
				case 36:
					result = ArenaBase.EnumKeys.ARENABASE_ARENA12;
					break;
				case 37:
					result = ArenaBase.EnumKeys.ARENABASE_ARENA13;
					break;
				case 38:
					result = ArenaBase.EnumKeys.ARENABASE_ELITEARENAID;
					break;
				// Wire values with no member, such as 0 or 39, go to ThrowEnumException along with
				// the enum type.
				default:
					source.ThrowEnumException(typeof(ArenaBase.EnumKeys), wireValue);
					break;
			}
			return result;
		}

		/// <summary>
		/// Writes an ArenaReward: four int fields (1 to 4), three repeated IDCount fields (5 to 7)
		/// and RankShow as field 8.
		/// </summary>
		private static void Write(ArenaReward obj, ProtoWriter dest)
		{
			if (obj.GetType() != typeof(ArenaReward))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(ArenaReward), obj.GetType());
			}
			// The int fields are always written, zero included.
			int id = obj.ID;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(id, dest);
			int rewardID = obj.RewardID;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(rewardID, dest);
			int rank = obj.Rank;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(rank, dest);
			int rewardNum = obj.RewardNum;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(rewardNum, dest);
			List<IDCount> numGet = obj.NumGet;
			// A null list writes nothing, and so does an empty one, because the loop body never
			// runs. The reader therefore sees no field 5 in either case.
			if (numGet != null)
			{
				foreach (IDCount item in numGet)
				{
					// Every element gets its own header, so the repeated field is written
					// unpacked, one length-delimited entry per IDCount. This is the layout the
					// reader's do/while expects.
					ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
					// StartSubItem opens a length-prefixed region for this element, and EndSubItem
					// closes it; the pair must stay balanced around the nested Write.
					SubItemToken token = ProtoWriter.StartSubItem(item, dest);
					Write(item, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
			List<IDCount> numGet1 = obj.NumGet1;
			if (numGet1 != null)
			{
				foreach (IDCount item in numGet1)
				{
					ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(item, dest);
					Write(item, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
			List<IDCount> rewardItem = obj.RewardItem;
			if (rewardItem != null)
			{
				foreach (IDCount item in rewardItem)
				{
					ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(item, dest);
					Write(item, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
			// RankShow is written after the lists because its field number, 8, is the highest in
			// this message.
			int rankShow = obj.RankShow;
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt32(rankShow, dest);
			// Any extension data kept from a previous read is appended last.
			ProtoWriter.AppendExtensionData(obj, dest);
		}

		/// <summary>
		/// Reads one ArenaReward message, merging into obj when one is given. Each of the three
		/// list fields is consumed in runs of consecutive entries with the same field number.
		/// </summary>
		private static ArenaReward Read(ArenaReward obj, ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						if (obj == null)
						{
							obj = new ArenaReward();
							ProtoReader.NoteObject(obj, source);
						}
						int intValue = source.ReadInt32();
						obj.ID = intValue;
						continue;
					case 2:
						if (obj == null)
						{
							obj = new ArenaReward();
							ProtoReader.NoteObject(obj, source);
						}
						intValue = source.ReadInt32();
						obj.RewardID = intValue;
						continue;
					case 3:
						if (obj == null)
						{
							obj = new ArenaReward();
							ProtoReader.NoteObject(obj, source);
						}
						intValue = source.ReadInt32();
						obj.Rank = intValue;
						continue;
					case 4:
						if (obj == null)
						{
							obj = new ArenaReward();
							ProtoReader.NoteObject(obj, source);
						}
						intValue = source.ReadInt32();
						obj.RewardNum = intValue;
						continue;
					case 5:
						{
							if (obj == null)
							{
								obj = new ArenaReward();
								ProtoReader.NoteObject(obj, source);
							}
							// Elements are added to the list held by NumGet, or to a new list when
							// that property is null.
							List<IDCount> numGet = obj.NumGet;
							if (numGet == null)
							{
								numGet = new List<IDCount>();
							}
							int listField = source.FieldNumber;
							do
							{
								List<IDCount> list = numGet;
								SubItemToken token = ProtoReader.StartSubItem(source);
								IDCount item = Read((IDCount)null, source);
								ProtoReader.EndSubItem(token, source);
								list.Add(item);
							}
							while (source.TryReadFieldHeader(listField));
							continue;
						}
					case 6:
						{
							if (obj == null)
							{
								obj = new ArenaReward();
								ProtoReader.NoteObject(obj, source);
							}
							// NumGet1 follows the same collection rule as NumGet above.
							List<IDCount> numGet1 = obj.NumGet1;
							if (numGet1 == null)
							{
								numGet1 = new List<IDCount>();
							}
							int listField = source.FieldNumber;
							do
							{
								List<IDCount> list = numGet1;
								SubItemToken token = ProtoReader.StartSubItem(source);
								IDCount item = Read((IDCount)null, source);
								ProtoReader.EndSubItem(token, source);
								list.Add(item);
							}
							while (source.TryReadFieldHeader(listField));
							continue;
						}
					case 7:
						{
							if (obj == null)
							{
								obj = new ArenaReward();
								ProtoReader.NoteObject(obj, source);
							}
							// RewardItem follows the same collection rule as NumGet above.
							List<IDCount> rewardItem = obj.RewardItem;
							if (rewardItem == null)
							{
								rewardItem = new List<IDCount>();
							}
							// Entries of field 7 that are separated by other fields are handled by
							// separate visits to this case.
							int listField = source.FieldNumber;
							do
							{
								List<IDCount> list = rewardItem;
								SubItemToken token = ProtoReader.StartSubItem(source);
								IDCount item = Read((IDCount)null, source);
								ProtoReader.EndSubItem(token, source);
								list.Add(item);
							}
							while (source.TryReadFieldHeader(listField));
							continue;
						}
					// RankShow can arrive before or after the lists; the dispatch does not depend
					// on the order of fields.
					case 8:
						if (obj == null)
						{
							obj = new ArenaReward();
							ProtoReader.NoteObject(obj, source);
						}
						intValue = source.ReadInt32();
						obj.RankShow = intValue;
						continue;
				}
				if (obj == null)
				{
					obj = new ArenaReward();
					ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData(obj);
			}
			if (obj == null)
			{
				obj = new ArenaReward();
				ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		/// <summary>
		/// Writes an ArenaTopReward as three varint fields with no conditions. For example, ID=5,
		/// Rank=1 and DiamondReward=0 produce fields 1, 2 and 3 carrying 5, 1 and 0.
		/// </summary>
		private static void Write(ArenaTopReward obj, ProtoWriter dest)
		{
			// Only the exact ArenaTopReward type passes this check; a subclass instance is
			// rejected.
			if (obj.GetType() != typeof(ArenaTopReward))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(ArenaTopReward), obj.GetType());
			}
			int id = obj.ID;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(id, dest);
			int rank = obj.Rank;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(rank, dest);
			int diamondReward = obj.DiamondReward;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(diamondReward, dest);
			ProtoWriter.AppendExtensionData(obj, dest);
		}

		/// <summary>
		/// Reads one ArenaTopReward message. Fields 1 to 3 fill ID, Rank and DiamondReward, and any
		/// other field number is kept as extension data.
		/// </summary>
		private static ArenaTopReward Read(ArenaTopReward obj, ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						if (obj == null)
						{
							obj = new ArenaTopReward();
							ProtoReader.NoteObject(obj, source);
						}
						int intValue = source.ReadInt32();
						obj.ID = intValue;
						continue;
					case 2:
						if (obj == null)
						{
							obj = new ArenaTopReward();
							ProtoReader.NoteObject(obj, source);
						}
						intValue = source.ReadInt32();
						obj.Rank = intValue;
						continue;
					case 3:
						if (obj == null)
						{
							obj = new ArenaTopReward();
							ProtoReader.NoteObject(obj, source);
						}
						intValue = source.ReadInt32();
						obj.DiamondReward = intValue;
						continue;
				}
				// Lazy creation is repeated here so that a message holding only unknown fields
				// still yields an object to store them on.
				if (obj == null)
				{
					obj = new ArenaTopReward();
					ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData(obj);
			}
			// An empty message returns a freshly created ArenaTopReward rather than null.
			if (obj == null)
			{
				obj = new ArenaTopReward();
				ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}
	}
}
