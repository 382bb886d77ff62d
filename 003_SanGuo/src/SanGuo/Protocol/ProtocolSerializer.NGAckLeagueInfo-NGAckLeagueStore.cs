/*
 * Converts league-related acknowledgement messages to and from a compact positional binary form,
 * as one part of the shared ProtocolSerializer type model. Each Write method checks that the
 * object is exactly the expected class, then emits its fields one after another with no field
 * tags, so the matching Read method must consume the same fields in the same order and with the
 * same widths. Lists go out as a 16-bit element count followed by each element, through the
 * element type's own Write or Read method. Nested records and list elements are handed to sibling
 * serializer methods, so a change to one message's layout has to be made in its Write and Read
 * methods together.
 */
using System.Collections.Generic;
using SanGuo.Protocol;
using OneBuf;
using OneBuf.Meta;

namespace SanGuo.Protocol
{
	public sealed partial class ProtocolSerializer : TypeModel
	{
		/// <summary>
		/// Fills an NGAckLeagueInfo from the reader, creating and registering a new one through
		/// ProtoReader.NoteObject when the caller passes null; a non-null instance is overwritten
		/// in place. Five 32-bit unsigned values are read in a fixed order, with no tags or length
		/// on the wire, so the stream must hold them in exactly this sequence.
		/// </summary>
		static NGAckLeagueInfo ReadNGAckLeagueInfo(NGAckLeagueInfo instance, ProtoReader reader)
		{
			if(instance == null)
			{
				instance = new NGAckLeagueInfo();
				ProtoReader.NoteObject(instance, reader);
			}
			if(instance == null)
			{
				instance = new NGAckLeagueInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				// The first value is bossCoinNum; the next four go to bossGoldNum, bossFightNum,
				// donateCoinNum and donateGoldNum, so 20 bytes of payload are taken in all if each
				// UInt32 is a fixed four bytes.
				uint newvalue = reader.ReadUInt32();
				instance.bossCoinNum = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				uint newvalue = reader.ReadUInt32();
				instance.bossGoldNum = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				uint newvalue = reader.ReadUInt32();
				instance.bossFightNum = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				uint newvalue = reader.ReadUInt32();
				instance.donateCoinNum = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				uint newvalue = reader.ReadUInt32();
				instance.donateGoldNum = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			return instance;
		}
		/// <summary>
		/// Writes the single operation byte of a leader operation acknowledgement.
		/// </summary>
		static void WriteNGAckLeagueLeaderOP(NGAckLeagueLeaderOP instance, ProtoWriter writer)
		{
			// Only an object whose runtime type is exactly NGAckLeagueLeaderOP is accepted; a
			// subclass goes to ThrowUnexpectedSubtype before anything is written, so the stream
			// never carries fields this layout does not describe.
			if(instance.GetType() != typeof(NGAckLeagueLeaderOP)) ThrowUnexpectedSubtype(typeof(NGAckLeagueLeaderOP), instance.GetType());
			ProtoWriter.WriteByte(instance.operation, writer);
		}
		/// <summary>
		/// Reads back the one byte written by WriteNGAckLeagueLeaderOP into operation, on the
		/// supplied instance or on a new one when null is passed.
		/// </summary>
		static NGAckLeagueLeaderOP ReadNGAckLeagueLeaderOP(NGAckLeagueLeaderOP instance, ProtoReader reader)
		{
			if(instance == null)
			{
				instance = new NGAckLeagueLeaderOP();
				ProtoReader.NoteObject(instance, reader);
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLeaderOP();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				byte newvalue = reader.ReadByte();
				instance.operation = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLeaderOP();
				ProtoReader.NoteObject(instance, reader);

			}
			return instance;
		}
		/// <summary>
		/// Writes a paged league list: 64-bit version, 32-bit page and totalPage, then the league
		/// summaries.
		/// </summary>
		static void WriteNGAckLeagueList(NGAckLeagueList instance, ProtoWriter writer)
		{
			if(instance.GetType() != typeof(NGAckLeagueList)) ThrowUnexpectedSubtype(typeof(NGAckLeagueList), instance.GetType());
			ProtoWriter.WriteUInt64(instance.version, writer);
			ProtoWriter.WriteUInt32(instance.page, writer);
			ProtoWriter.WriteUInt32(instance.totalPage, writer);
			if(instance.leagueList != null)
			{
				var list1 = instance.leagueList;
				int count1 = list1.Count;
				// The count is cast to 16 bits, so it holds 0 to 65535; a list of 65536 entries
				// would go out with a count of 0 while every entry is still written by the loop
				// below.
				ProtoWriter.WriteUInt16((ushort)count1, writer);
				// Each summary is written in list order by WriteNGTLeagueSummary, and the reader
				// rebuilds them in that same order.
				foreach(var valueToWrite in list1)
				{
					WriteNGTLeagueSummary(valueToWrite, writer);
				}
			}
		}
		
		/// <summary>
		/// Reads the fields in the order WriteNGAckLeagueList writes them: version, page,
		/// totalPage, then the summary count and the summaries.
		/// </summary>
		static NGAckLeagueList ReadNGAckLeagueList(NGAckLeagueList instance, ProtoReader reader)
		{
			if(instance == null)
			{
				instance = new NGAckLeagueList();
				ProtoReader.NoteObject(instance, reader);
			}
			if(instance == null)
			{
				instance = new NGAckLeagueList();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				// version is read as a full 64-bit value to match the WriteUInt64 on the writing
				// side.
				ulong newvalue = reader.ReadUInt64();
				instance.version = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueList();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				uint newvalue = reader.ReadUInt32();
				instance.page = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueList();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				uint newvalue = reader.ReadUInt32();
				instance.totalPage = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueList();
				ProtoReader.NoteObject(instance, reader);

			}
			// An existing leagueList on the instance is reused and appended to; new summaries go
			// to a fresh local list only when that field is null.
			var list1 = instance.leagueList;
			if(list1 == null)
				list1 = new System.Collections.Generic.List<NGTLeagueSummary>();
			// The element count is always read here, so the stream must contain a 16-bit count at
			// this point.
			ushort count2 = reader.ReadUInt16();
			// Postfix decrement runs the body exactly count times: a count of 3 tests 3, 2 and 1
			// as true and stops at 0, and a count of 0 reads no elements.
			while(count2-- > 0)
			{
				// Passing null makes ReadNGTLeagueSummary build a fresh object for each entry, so
				// no element reuses another's instance.
				NGTLeagueSummary newvalue = ReadNGTLeagueSummary(null, reader);
				list1.Add(newvalue);
			}
			if(instance == null)
			{
				instance = new NGAckLeagueList();
				ProtoReader.NoteObject(instance, reader);

			}
			return instance;
		}
		/// <summary>
		/// Writes the lobby view of a league. Numeric fields are fixed in order and width;
		/// memberCount and maxCount are 16-bit while the other counters are 32-bit, and the reader
		/// depends on those exact widths.
		/// </summary>
		static void WriteNGAckLeagueLobbyInfo(NGAckLeagueLobbyInfo instance, ProtoWriter writer)
		{
			if(instance.GetType() != typeof(NGAckLeagueLobbyInfo)) ThrowUnexpectedSubtype(typeof(NGAckLeagueLobbyInfo), instance.GetType());
			ProtoWriter.WriteUInt32(instance.id, writer);
			ProtoWriter.WriteUInt32(instance.rank, writer);
			ProtoWriter.WriteUInt32(instance.level, writer);
			ProtoWriter.WriteUInt32(instance.exp, writer);
			ProtoWriter.WriteUInt32(instance.autoAgree, writer);
			ProtoWriter.WriteUInt16(instance.memberCount, writer);
			ProtoWriter.WriteUInt16(instance.maxCount, writer);
			ProtoWriter.WriteUInt32(instance.money, writer);
			ProtoWriter.WriteUInt32(instance.leaderID, writer);
			// Strings and the condition are written only when non-null. Nothing else is written
			// in their place. A null leagueFlag is written as an empty one, as the reader always
			// reads one.
			if(instance.leaderName != null)
				ProtoWriter.WriteString(instance.leaderName, writer);
			ProtoWriter.WriteUInt32(instance.ctime, writer);
			ProtoWriter.WriteUInt32(instance.gongExp, writer);
			ProtoWriter.WriteUInt32(instance.oposition, writer);
			if(instance.name != null)
				ProtoWriter.WriteString(instance.name, writer);
			if(instance.broad != null)
				ProtoWriter.WriteString(instance.broad, writer);
			if(instance.condition != null)
				WriteNGTCondition(instance.condition, writer);
			// The nested flag record is delegated to WriteNGTLeagueFlagInfo, so its own layout
			// sits inline between condition and leaderoffline_time.
			WriteNGTLeagueFlagInfo(instance.leagueFlag ?? new NGTLeagueFlagInfo(), writer);
			ProtoWriter.WriteUInt32(instance.leaderoffline_time, writer);
			ProtoWriter.WriteUInt32(instance.rights, writer);
			if(instance.tleaders != null)
			{
				var list1 = instance.tleaders;
				int count3 = list1.Count;
				// tleaders uses the same 16-bit count prefix as the other lists, holding at most
				// 65535 entries.
				ProtoWriter.WriteUInt16((ushort)count3, writer);
				foreach(var valueToWrite in list1)
				{
					WriteTTempRights(valueToWrite, writer);
				}
			}
		}
		
		/// <summary>
		/// Reads a lobby record in exactly the writer's order: nine numeric fields, leaderName,
		/// three more numbers, name, broad, condition, leagueFlag, two more numbers, then the
		/// tleaders list.
		/// </summary>
		static NGAckLeagueLobbyInfo ReadNGAckLeagueLobbyInfo(NGAckLeagueLobbyInfo instance, ProtoReader reader)
		{
			if(instance == null)
			{
				instance = new NGAckLeagueLobbyInfo();
				ProtoReader.NoteObject(instance, reader);
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLobbyInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				uint newvalue = reader.ReadUInt32();
				instance.id = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLobbyInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				uint newvalue = reader.ReadUInt32();
				instance.rank = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLobbyInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				uint newvalue = reader.ReadUInt32();
				instance.level = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLobbyInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				uint newvalue = reader.ReadUInt32();
				instance.exp = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLobbyInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				uint newvalue = reader.ReadUInt32();
				instance.autoAgree = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLobbyInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				// These two counts are 16-bit on the wire, unlike their 32-bit neighbours; reading
				// them with ReadUInt32 would shift every later field.
				ushort newvalue = reader.ReadUInt16();
				instance.memberCount = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLobbyInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				ushort newvalue = reader.ReadUInt16();
				instance.maxCount = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLobbyInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				uint newvalue = reader.ReadUInt32();
				instance.money = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLobbyInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				uint newvalue = reader.ReadUInt32();
				instance.leaderID = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLobbyInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				// A null result from ReadString leaves any leaderName already on the instance in
				// place instead of clearing it.
				string newvalue = reader.ReadString();
				if(newvalue != null)
				instance.leaderName = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLobbyInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				uint newvalue = reader.ReadUInt32();
				instance.ctime = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLobbyInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				uint newvalue = reader.ReadUInt32();
				instance.gongExp = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLobbyInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				uint newvalue = reader.ReadUInt32();
				instance.oposition = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLobbyInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				string newvalue = reader.ReadString();
				if(newvalue != null)
				instance.name = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLobbyInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				string newvalue = reader.ReadString();
				if(newvalue != null)
				instance.broad = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLobbyInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				// The current condition is handed to ReadNGTCondition so it can fill that object
				// rather than allocate; the field is replaced only when a non-null result comes
				// back.
				NGTCondition newvalue = ReadNGTCondition(instance.condition, reader);
				if(newvalue != null)
				instance.condition = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLobbyInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				// The flag record is read the same way, reusing instance.leagueFlag when present.
				NGTLeagueFlagInfo newvalue = ReadNGTLeagueFlagInfo(instance.leagueFlag, reader);
				if(newvalue != null)
				instance.leagueFlag = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLobbyInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				uint newvalue = reader.ReadUInt32();
				instance.leaderoffline_time = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLobbyInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				uint newvalue = reader.ReadUInt32();
				instance.rights = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLobbyInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			// As with the other lists, an existing tleaders list is added to, so rereading into a
			// populated instance appends to it rather than replacing it.
			var list2 = instance.tleaders;
			if(list2 == null)
				list2 = new System.Collections.Generic.List<TTempRights>();
			ushort count3 = reader.ReadUInt16();
			while(count3-- > 0)
			{
				// Each TTempRights is read as a fresh object via ReadTTempRights(null, ...).
				TTempRights newvalue = ReadTTempRights(null, reader);
				list2.Add(newvalue);
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLobbyInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			return instance;
		}
		/// <summary>
		/// Writes the lobby info of other leagues as a counted list of NGAckBattleLeagueLobbyInfo
		/// records; this message has no fields besides the list.
		/// </summary>
		static void WriteNGAckLeagueLobbyInfoOther(NGAckLeagueLobbyInfoOther instance, ProtoWriter writer)
		{
			if(instance.GetType() != typeof(NGAckLeagueLobbyInfoOther)) ThrowUnexpectedSubtype(typeof(NGAckLeagueLobbyInfoOther), instance.GetType());
			if(instance.LeagueInfoList != null)
			{
				var list1 = instance.LeagueInfoList;
				int count1 = list1.Count;
				ProtoWriter.WriteUInt16((ushort)count1, writer);
				foreach(var valueToWrite in list1)
				{
					WriteNGAckBattleLeagueLobbyInfo(valueToWrite, writer);
				}
			}
		}
		
		/// <summary>
		/// Reads a 16-bit count and then that many NGAckBattleLeagueLobbyInfo records, each built
		/// fresh; a count of 0 reads nothing more.
		/// </summary>
		static NGAckLeagueLobbyInfoOther ReadNGAckLeagueLobbyInfoOther(NGAckLeagueLobbyInfoOther instance, ProtoReader reader)
		{
			if(instance == null)
			{
				instance = new NGAckLeagueLobbyInfoOther();
				ProtoReader.NoteObject(instance, reader);
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLobbyInfoOther();
				ProtoReader.NoteObject(instance, reader);

			}
			var list1 = instance.LeagueInfoList;
			if(list1 == null)
				list1 = new System.Collections.Generic.List<NGAckBattleLeagueLobbyInfo>();
			ushort count2 = reader.ReadUInt16();
			while(count2-- > 0)
			{
				NGAckBattleLeagueLobbyInfo newvalue = ReadNGAckBattleLeagueLobbyInfo(null, reader);
				list1.Add(newvalue);
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLobbyInfoOther();
				ProtoReader.NoteObject(instance, reader);

			}
			return instance;
		}
		/// <summary>
		/// Writes a league log list: a 64-bit version followed by the counted NGTLeagueLog entries.
		/// </summary>
		static void WriteNGAckLeagueLogList(NGAckLeagueLogList instance, ProtoWriter writer)
		{
			if(instance.GetType() != typeof(NGAckLeagueLogList)) ThrowUnexpectedSubtype(typeof(NGAckLeagueLogList), instance.GetType());
			ProtoWriter.WriteUInt64(instance.version, writer);
			if(instance.logs != null)
			{
				var list1 = instance.logs;
				int count1 = list1.Count;
				ProtoWriter.WriteUInt16((ushort)count1, writer);
				foreach(var valueToWrite in list1)
				{
					WriteNGTLeagueLog(valueToWrite, writer);
				}
			}
		}
		
		/// <summary>
		/// Reads the version, then the log count and each NGTLeagueLog entry in stream order,
		/// mirroring WriteNGAckLeagueLogList.
		/// </summary>
		static NGAckLeagueLogList ReadNGAckLeagueLogList(NGAckLeagueLogList instance, ProtoReader reader)
		{
			if(instance == null)
			{
				instance = new NGAckLeagueLogList();
				ProtoReader.NoteObject(instance, reader);
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLogList();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				ulong newvalue = reader.ReadUInt64();
				instance.version = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLogList();
				ProtoReader.NoteObject(instance, reader);

			}
			var list1 = instance.logs;
			if(list1 == null)
				list1 = new System.Collections.Generic.List<NGTLeagueLog>();
			ushort count2 = reader.ReadUInt16();
			while(count2-- > 0)
			{
				NGTLeagueLog newvalue = ReadNGTLeagueLog(null, reader);
				list1.Add(newvalue);
			}
			if(instance == null)
			{
				instance = new NGAckLeagueLogList();
				ProtoReader.NoteObject(instance, reader);

			}
			return instance;
		}
		/// <summary>
		/// Writes the league main-screen state: donate_left, boss_status, boss_left, lflag_level,
		/// carbon_status, then the broad text.
		/// </summary>
		static void WriteNGAckLeagueMainInfo(NGAckLeagueMainInfo instance, ProtoWriter writer)
		{
			if(instance.GetType() != typeof(NGAckLeagueMainInfo)) ThrowUnexpectedSubtype(typeof(NGAckLeagueMainInfo), instance.GetType());
			ProtoWriter.WriteUInt32(instance.donate_left, writer);
			// boss_status and carbon_status are single bytes, so they hold 0 to 255 and take one
			// byte each, between 32-bit neighbours.
			ProtoWriter.WriteByte(instance.boss_status, writer);
			ProtoWriter.WriteUInt32(instance.boss_left, writer);
			ProtoWriter.WriteUInt32(instance.lflag_level, writer);
			ProtoWriter.WriteByte(instance.carbon_status, writer);
			if(instance.broad != null)
				ProtoWriter.WriteString(instance.broad, writer);
		}
		
		/// <summary>
		/// Reads the six main-info fields back in the writer's order, mixing UInt32 and byte reads
		/// at the same positions as the writer.
		/// </summary>
		static NGAckLeagueMainInfo ReadNGAckLeagueMainInfo(NGAckLeagueMainInfo instance, ProtoReader reader)
		{
			if(instance == null)
			{
				instance = new NGAckLeagueMainInfo();
				ProtoReader.NoteObject(instance, reader);
			}
			if(instance == null)
			{
				instance = new NGAckLeagueMainInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				uint newvalue = reader.ReadUInt32();
				instance.donate_left = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueMainInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				byte newvalue = reader.ReadByte();
				instance.boss_status = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueMainInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				uint newvalue = reader.ReadUInt32();
				instance.boss_left = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueMainInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				uint newvalue = reader.ReadUInt32();
				instance.lflag_level = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueMainInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				byte newvalue = reader.ReadByte();
				instance.carbon_status = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueMainInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				// broad is the last field; a null read keeps the instance's current broad.
				string newvalue = reader.ReadString();
				if(newvalue != null)
				instance.broad = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueMainInfo();
				ProtoReader.NoteObject(instance, reader);

			}
			return instance;
		}
		/// <summary>
		/// Writes a paged member list with the same header as the league list (version, page,
		/// totalPage) followed by counted NGTLeagueMember entries.
		/// </summary>
		static void WriteNGAckLeagueMemberList(NGAckLeagueMemberList instance, ProtoWriter writer)
		{
			if(instance.GetType() != typeof(NGAckLeagueMemberList)) ThrowUnexpectedSubtype(typeof(NGAckLeagueMemberList), instance.GetType());
			ProtoWriter.WriteUInt64(instance.version, writer);
			ProtoWriter.WriteUInt32(instance.page, writer);
			ProtoWriter.WriteUInt32(instance.totalPage, writer);
			if(instance.members != null)
			{
				var list1 = instance.members;
				int count1 = list1.Count;
				ProtoWriter.WriteUInt16((ushort)count1, writer);
				foreach(var valueToWrite in list1)
				{
					WriteNGTLeagueMember(valueToWrite, writer);
				}
			}
		}
		
		/// <summary>
		/// Reads version, page and totalPage, then the member count and each NGTLeagueMember, in
		/// the order WriteNGAckLeagueMemberList emits them.
		/// </summary>
		static NGAckLeagueMemberList ReadNGAckLeagueMemberList(NGAckLeagueMemberList instance, ProtoReader reader)
		{
			if(instance == null)
			{
				instance = new NGAckLeagueMemberList();
				ProtoReader.NoteObject(instance, reader);
			}
			if(instance == null)
			{
				instance = new NGAckLeagueMemberList();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				ulong newvalue = reader.ReadUInt64();
				instance.version = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueMemberList();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				uint newvalue = reader.ReadUInt32();
				instance.page = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueMemberList();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				uint newvalue = reader.ReadUInt32();
				instance.totalPage = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueMemberList();
				ProtoReader.NoteObject(instance, reader);

			}
			var list1 = instance.members;
			if(list1 == null)
				list1 = new System.Collections.Generic.List<NGTLeagueMember>();
			ushort count2 = reader.ReadUInt16();
			while(count2-- > 0)
			{
				NGTLeagueMember newvalue = ReadNGTLeagueMember(null, reader);
				list1.Add(newvalue);
			}
			if(instance == null)
			{
				instance = new NGAckLeagueMemberList();
				ProtoReader.NoteObject(instance, reader);

			}
			return instance;
		}
		/// <summary>
		/// Writes a member operation result: leagueID, then the operation byte, then state.
		/// </summary>
		static void WriteNGAckLeagueMemberOP(NGAckLeagueMemberOP instance, ProtoWriter writer)
		{
			if(instance.GetType() != typeof(NGAckLeagueMemberOP)) ThrowUnexpectedSubtype(typeof(NGAckLeagueMemberOP), instance.GetType());
			ProtoWriter.WriteUInt32(instance.leagueID, writer);
			// operation is one byte between two 32-bit values, so the reader must switch to
			// ReadByte at exactly this position.
			ProtoWriter.WriteByte(instance.operation, writer);
			ProtoWriter.WriteUInt32(instance.state, writer);
		}
		
		/// <summary>
		/// Reads leagueID, operation and state in that order onto the supplied or newly created
		/// instance.
		/// </summary>
		static NGAckLeagueMemberOP ReadNGAckLeagueMemberOP(NGAckLeagueMemberOP instance, ProtoReader reader)
		{
			if(instance == null)
			{
				instance = new NGAckLeagueMemberOP();
				ProtoReader.NoteObject(instance, reader);
			}
			if(instance == null)
			{
				instance = new NGAckLeagueMemberOP();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				uint newvalue = reader.ReadUInt32();
				instance.leagueID = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueMemberOP();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				byte newvalue = reader.ReadByte();
				instance.operation = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueMemberOP();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				uint newvalue = reader.ReadUInt32();
				instance.state = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAckLeagueMemberOP();
				ProtoReader.NoteObject(instance, reader);

			}
			return instance;
		}
		/// <summary>
		/// Writes the PvE entries as a counted list of TLeaguePve records; the list is the
		/// message's only content.
		/// </summary>
		static void WriteNGAckLeaguePveList(NGAckLeaguePveList instance, ProtoWriter writer)
		{
			if(instance.GetType() != typeof(NGAckLeaguePveList)) ThrowUnexpectedSubtype(typeof(NGAckLeaguePveList), instance.GetType());
			if(instance.LeaguePveList != null)
			{
				var list1 = instance.LeaguePveList;
				int count1 = list1.Count;
				ProtoWriter.WriteUInt16((ushort)count1, writer);
				foreach(var valueToWrite in list1)
				{
					WriteTLeaguePve(valueToWrite, writer);
				}
			}
		}
		
		/// <summary>
		/// Reads the 16-bit count and then each TLeaguePve, appending to an existing LeaguePveList
		/// when the instance already has one.
		/// </summary>
		static NGAckLeaguePveList ReadNGAckLeaguePveList(NGAckLeaguePveList instance, ProtoReader reader)
		{
			if(instance == null)
			{
				instance = new NGAckLeaguePveList();
				ProtoReader.NoteObject(instance, reader);
			}
			if(instance == null)
			{
				instance = new NGAckLeaguePveList();
				ProtoReader.NoteObject(instance, reader);

			}
			var list1 = instance.LeaguePveList;
			if(list1 == null)
				list1 = new System.Collections.Generic.List<TLeaguePve>();
			ushort count2 = reader.ReadUInt16();
			while(count2-- > 0)
			{
				TLeaguePve newvalue = ReadTLeaguePve(null, reader);
				list1.Add(newvalue);
			}
			if(instance == null)
			{
				instance = new NGAckLeaguePveList();
				ProtoReader.NoteObject(instance, reader);

			}
			return instance;
		}
		/// <summary>
		/// Writes the broad text of a set-broad acknowledgement; this type name uses a capital K,
		/// and both methods here match that exact spelling.
		/// </summary>
		static void WriteNGAcKLeagueSetBroad(NGAcKLeagueSetBroad instance, ProtoWriter writer)
		{
			if(instance.GetType() != typeof(NGAcKLeagueSetBroad)) ThrowUnexpectedSubtype(typeof(NGAcKLeagueSetBroad), instance.GetType());
			if(instance.broad != null)
				ProtoWriter.WriteString(instance.broad, writer);
		}
		
		/// <summary>
		/// Reads the single broad string; when ReadString yields null the instance keeps its
		/// previous broad.
		/// </summary>
		static NGAcKLeagueSetBroad ReadNGAcKLeagueSetBroad(NGAcKLeagueSetBroad instance, ProtoReader reader)
		{
			if(instance == null)
			{
				instance = new NGAcKLeagueSetBroad();
				ProtoReader.NoteObject(instance, reader);
			}
			if(instance == null)
			{
				instance = new NGAcKLeagueSetBroad();
				ProtoReader.NoteObject(instance, reader);

			}
			{
				string newvalue = reader.ReadString();
				if(newvalue != null)
				instance.broad = newvalue;
			}
			if(instance == null)
			{
				instance = new NGAcKLeagueSetBroad();
				ProtoReader.NoteObject(instance, reader);

			}
			return instance;
		}
		/// <summary>
		/// Writes the league store: one byCanDistribute byte followed by the counted wGoods list.
		/// </summary>
		static void WriteNGAckLeagueStore(NGAckLeagueStore instance, ProtoWriter writer)
		{
			if(instance.GetType() != typeof(NGAckLeagueStore)) ThrowUnexpectedSubtype(typeof(NGAckLeagueStore), instance.GetType());
			// byCanDistribute is a single byte, so its value range is 0 to 255.
			ProtoWriter.WriteByte(instance.byCanDistribute, writer);
			if(instance.wGoods != null)
			{
				var list2 = instance.wGoods;
				int count3 = list2.Count;
				// The goods count is cast to 16 bits like the other list counts, and each entry is
				// then written by WriteSTLFIdCount in list order.
				ProtoWriter.WriteUInt16((ushort)count3, writer);
				foreach(var valueToWrite in list2)
				{
					WriteSTLFIdCount(valueToWrite, writer);
				}
			}
		}
	}
}
