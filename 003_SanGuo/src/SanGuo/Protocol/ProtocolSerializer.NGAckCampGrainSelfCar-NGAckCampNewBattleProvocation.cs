/*
 * Converts a set of camp and camp-battle acknowledgement messages to and from a binary stream.
 * Each field is written and read in a fixed order with a fixed primitive type and no tags, so a
 * Write method and its Read counterpart must list the same fields in the same order and types.
 * Each Write method first rejects any runtime type other than the exact message class, then emits
 * scalars, byte arrays and lists in declaration order. Each Read method creates and registers a
 * new instance when handed null, otherwise it overwrites the given instance in place. Lists are
 * framed as a UInt16 element count followed by the elements, and each element is handled by the
 * Write/Read method for its own type in this partial class.
 */
namespace SanGuo.Protocol
{
	using System;
	using System.Collections.Generic;
	using OneBuf;


	public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel
	{
		/// <summary>
		/// Reads four fields in this order: version (UInt32), robbedCount (UInt16), remainCount
		/// (UInt32), then a counted run of robbed events. Any reordering here must be mirrored on
		/// the sending side, because nothing in the stream marks where one field ends and the next
		/// starts.
		/// </summary>
		static NGAckCampGrainSelfCar ReadNGAckCampGrainSelfCar(NGAckCampGrainSelfCar value, ProtoReader source)
		{			
			// A null argument means "build a new message": the fresh instance goes to
			// ProtoReader.NoteObject before any field is read. Once value is non-null, this check
			// and the later identical ones create nothing.
			if (value == null) { NGAckCampGrainSelfCar newValue = new NGAckCampGrainSelfCar(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			if (value == null) { NGAckCampGrainSelfCar newValue = new NGAckCampGrainSelfCar(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp3 = source.ReadUInt32();
			value.version = tmp3;
			if (value == null) { NGAckCampGrainSelfCar newValue = new NGAckCampGrainSelfCar(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp7 = source.ReadUInt16();
			value.robbedCount = tmp7;
			if (value == null) { NGAckCampGrainSelfCar newValue = new NGAckCampGrainSelfCar(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp11 = source.ReadUInt32();
			value.remainCount = tmp11;
			if (value == null) { NGAckCampGrainSelfCar newValue = new NGAckCampGrainSelfCar(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			// When the instance already holds a robEvents list, decoded events are appended to it,
			// so a reused message keeps its earlier entries ahead of the new ones.
			var tmp15 = value.robEvents;
			if (tmp15 == null)
				tmp15 = new List<NGTCampRobbedEvent>();			
			// The UInt16 count decides how many element reads follow. For example, a count of 3
			// runs ReadNGTCampRobbedEvent three times and appends the results in stream order. A
			// count of 0 skips the loop and reads no element bytes.
			var readPackedLength = source.ReadUInt16();
			while (readPackedLength > 0)
			{
				// Null is passed so that each element is decoded into its own new
				// NGTCampRobbedEvent instead of overwriting a shared one.
				var tmp = ReadNGTCampRobbedEvent(null, source);
				tmp15.Add(tmp);
				readPackedLength--;
			}			
			if (value == null) { NGAckCampGrainSelfCar newValue = new NGAckCampGrainSelfCar(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			return value;
		}
		/// <summary>
		/// Writes a single UInt16 carId. ReadNGAckCampGrainStart reads exactly this one field back.
		/// </summary>
		static void WriteNGAckCampGrainStart(NGAckCampGrainStart value, ProtoWriter source)
		{
			// value must be non-null, because calling GetType on a null reference throws
			// NullReferenceException before anything is written.
			var actualType = value.GetType(); // must be exact
			// A derived instance is refused with ThrowUnexpectedSubtype instead of being written
			// as its base class, so the bytes always describe exactly NGAckCampGrainStart.
			if(actualType != typeof(NGAckCampGrainStart)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckCampGrainStart), actualType);
			var tmp = value.carId;
			ProtoWriter.WriteUInt16(tmp, source);
		}
		static NGAckCampGrainStart ReadNGAckCampGrainStart(NGAckCampGrainStart value, ProtoReader source)
		{			
			// Builds and registers a fresh instance when null is passed. After that, the single
			// UInt16 read fills carId.
			if (value == null) { NGAckCampGrainStart newValue = new NGAckCampGrainStart(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			if (value == null) { NGAckCampGrainStart newValue = new NGAckCampGrainStart(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp3 = source.ReadUInt16();
			value.carId = tmp3;
			if (value == null) { NGAckCampGrainStart newValue = new NGAckCampGrainStart(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			return value;
		}
		/// <summary>
		/// Writes actId and selfRank as UInt16 values, then the campInfos list as a UInt16 count
		/// followed by one WriteNGCampInfo per element. This is the same order that
		/// ReadNGAckCampInfo consumes.
		/// </summary>
		static void WriteNGAckCampInfo(NGAckCampInfo value, ProtoWriter source)
		{
			var actualType = value.GetType(); // must be exact
			if(actualType != typeof(NGAckCampInfo)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckCampInfo), actualType);
			var tmp = value.actId;
			ProtoWriter.WriteUInt16(tmp, source);
			var tmp1 = value.selfRank;
			ProtoWriter.WriteUInt16(tmp1, source);
			var tmpCollection0 = value.campInfos;
			// When campInfos is null, neither a count nor any element is written, and the method
			// ends after selfRank.
			if (tmpCollection0 == null) 
			{
				{
				}
			}
			else
			{	
				var count = tmpCollection0.Count;
				// The count is cast to UInt16, so the list must hold at most 65535 entries for the
				// count to match the elements that follow. For example, 70000 entries would be
				// announced as 4464 while all 70000 are still written.
				ProtoWriter.WriteUInt16((UInt16) count, source);
				foreach (var tmpElement0 in tmpCollection0)
				{
							// Elements go out in enumeration order, which is the order the reader
							// appends them, so list order survives a round trip.
							WriteNGCampInfo(tmpElement0, source);
				}
			}
		}
		/// <summary>
		/// Mirrors WriteNGAckCampInfo: actId (UInt16), selfRank (UInt16), then a UInt16 count and
		/// that many NGCampInfo elements.
		/// </summary>
		static NGAckCampInfo ReadNGAckCampInfo(NGAckCampInfo value, ProtoReader source)
		{			
			if (value == null) { NGAckCampInfo newValue = new NGAckCampInfo(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			if (value == null) { NGAckCampInfo newValue = new NGAckCampInfo(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp3 = source.ReadUInt16();
			value.actId = tmp3;
			if (value == null) { NGAckCampInfo newValue = new NGAckCampInfo(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp7 = source.ReadUInt16();
			value.selfRank = tmp7;
			if (value == null) { NGAckCampInfo newValue = new NGAckCampInfo(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			// An existing campInfos list on a reused instance is appended to, not cleared.
			var tmp11 = value.campInfos;
			if (tmp11 == null)
				tmp11 = new List<NGCampInfo>();			
			var readPackedLength = source.ReadUInt16();
			while (readPackedLength > 0)
			{
				// Each element is read into a new NGCampInfo, because null is passed as the
				// target.
				var tmp = ReadNGCampInfo(null, source);
				tmp11.Add(tmp);
				readPackedLength--;
			}			
			if (value == null) { NGAckCampInfo newValue = new NGAckCampInfo(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			return value;
		}
		/// <summary>
		/// Writes one UInt16 campId. This is the whole message body, and ReadNGAckCampJoin reads
		/// the same single field.
		/// </summary>
		static void WriteNGAckCampJoin(NGAckCampJoin value, ProtoWriter source)
		{
			var actualType = value.GetType(); // must be exact
			if(actualType != typeof(NGAckCampJoin)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckCampJoin), actualType);
			var tmp = value.campId;
			ProtoWriter.WriteUInt16(tmp, source);
		}
		/// <summary>
		/// Creates and registers an instance when null is passed, then fills campId from one
		/// UInt16.
		/// </summary>
		static NGAckCampJoin ReadNGAckCampJoin(NGAckCampJoin value, ProtoReader source)
		{			
			if (value == null) { NGAckCampJoin newValue = new NGAckCampJoin(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			if (value == null) { NGAckCampJoin newValue = new NGAckCampJoin(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp3 = source.ReadUInt16();
			value.campId = tmp3;
			if (value == null) { NGAckCampJoin newValue = new NGAckCampJoin(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			return value;
		}
		/// <summary>
		/// Writes zoneId as a UInt32. Unlike the UInt16 ids elsewhere in this class, the reader
		/// must use ReadUInt32 to stay aligned.
		/// </summary>
		static void WriteNGAckCampMineJoin(NGAckCampMineJoin value, ProtoWriter source)
		{
			var actualType = value.GetType(); // must be exact
			if(actualType != typeof(NGAckCampMineJoin)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckCampMineJoin), actualType);
			var tmp = value.zoneId;
			ProtoWriter.WriteUInt32(tmp, source);
		}
		/// <summary>
		/// Reads the single UInt32 zoneId into a new or supplied instance.
		/// </summary>
		static NGAckCampMineJoin ReadNGAckCampMineJoin(NGAckCampMineJoin value, ProtoReader source)
		{			
			if (value == null) { NGAckCampMineJoin newValue = new NGAckCampMineJoin(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			if (value == null) { NGAckCampMineJoin newValue = new NGAckCampMineJoin(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp3 = source.ReadUInt32();
			value.zoneId = tmp3;
			if (value == null) { NGAckCampMineJoin newValue = new NGAckCampMineJoin(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			return value;
		}
		/// <summary>
		/// Writes, in order: mineId (UInt32), win (one byte), report (a byte array), and duTime
		/// (UInt64). The byte array sits between fixed-width fields, so the reader relies on the
		/// array's own framing to find duTime.
		/// </summary>
		static void WriteNGAckCampMineRob(NGAckCampMineRob value, ProtoWriter source)
		{
			var actualType = value.GetType(); // must be exact
			if(actualType != typeof(NGAckCampMineRob)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckCampMineRob), actualType);
			var tmp = value.mineId;
			ProtoWriter.WriteUInt32(tmp, source);
			var tmp1 = value.win;
			ProtoWriter.WriteByte(tmp1, source);
			var tmp2 = value.report;
			// When report is null, an empty report is written, so the reader still finds its framing.
			if (tmp2 == null) 
			{
				{
					ProtoWriter.WriteBytes(new byte[0], source);
				}
			}
			else
			{				
				ProtoWriter.WriteBytes(tmp2, source);
			}
			var tmp3 = value.duTime;
			ProtoWriter.WriteUInt64(tmp3, source);
		}
		/// <summary>
		/// Reads mineId, win, report and duTime in the same order the writer emits them.
		/// </summary>
		static NGAckCampMineRob ReadNGAckCampMineRob(NGAckCampMineRob value, ProtoReader source)
		{			
			if (value == null) { NGAckCampMineRob newValue = new NGAckCampMineRob(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			if (value == null) { NGAckCampMineRob newValue = new NGAckCampMineRob(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp3 = source.ReadUInt32();
			value.mineId = tmp3;
			if (value == null) { NGAckCampMineRob newValue = new NGAckCampMineRob(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			// win is carried as a single byte, so only values from 0 to 255 survive the round
			// trip.
			var tmp7 = source.ReadByte();
			value.win = tmp7;
			if (value == null) { NGAckCampMineRob newValue = new NGAckCampMineRob(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			// The current report array is handed to AppendBytes together with the reader. The
			// returned array replaces value.report only when it is non-null, so a null result
			// leaves the previous report untouched.
			var tmp12 = ProtoReader.AppendBytes(value.report, source);
			if (tmp12 != null)
				value.report = tmp12;			
			if (value == null) { NGAckCampMineRob newValue = new NGAckCampMineRob(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			// duTime is read as the last field, after the byte array has been consumed.
			var tmp17 = source.ReadUInt64();
			value.duTime = tmp17;
			if (value == null) { NGAckCampMineRob newValue = new NGAckCampMineRob(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			return value;
		}
		/// <summary>
		/// The message body is only the states list, written as a UInt16 count followed by one
		/// WriteNGTCampMineZoneState per element.
		/// </summary>
		static void WriteNGAckCampMineZoneState(NGAckCampMineZoneState value, ProtoWriter source)
		{
			var actualType = value.GetType(); // must be exact
			if(actualType != typeof(NGAckCampMineZoneState)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckCampMineZoneState), actualType);
			var tmpCollection0 = value.states;
			// A null states list writes no bytes at all, so the message body is empty.
			if (tmpCollection0 == null) 
			{
				{
				}
			}
			else
			{	
				var count = tmpCollection0.Count;
				ProtoWriter.WriteUInt16((UInt16) count, source);
				foreach (var tmpElement0 in tmpCollection0)
				{
							WriteNGTCampMineZoneState(tmpElement0, source);
				}
			}
		}
		/// <summary>
		/// Reads a UInt16 count and then that many NGTCampMineZoneState elements, appending them to
		/// any list the instance already holds.
		/// </summary>
		static NGAckCampMineZoneState ReadNGAckCampMineZoneState(NGAckCampMineZoneState value, ProtoReader source)
		{			
			if (value == null) { NGAckCampMineZoneState newValue = new NGAckCampMineZoneState(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			if (value == null) { NGAckCampMineZoneState newValue = new NGAckCampMineZoneState(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp3 = value.states;
			if (tmp3 == null)
				tmp3 = new List<NGTCampMineZoneState>();			
			var readPackedLength = source.ReadUInt16();
			while (readPackedLength > 0)
			{
				var tmp = ReadNGTCampMineZoneState(null, source);
				tmp3.Add(tmp);
				readPackedLength--;
			}			
			if (value == null) { NGAckCampMineZoneState newValue = new NGAckCampMineZoneState(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			return value;
		}
		/// <summary>
		/// Writes the single UInt32 teamid.
		/// </summary>
		static void WriteNGAckCampNewBattleDeleteGhost(NGAckCampNewBattleDeleteGhost value, ProtoWriter source)
		{
			var actualType = value.GetType(); // must be exact
			if(actualType != typeof(NGAckCampNewBattleDeleteGhost)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckCampNewBattleDeleteGhost), actualType);
			var tmp = value.teamid;
			ProtoWriter.WriteUInt32(tmp, source);
		}
		/// <summary>
		/// Fills teamid from one UInt32 on a new or supplied instance.
		/// </summary>
		static NGAckCampNewBattleDeleteGhost ReadNGAckCampNewBattleDeleteGhost(NGAckCampNewBattleDeleteGhost value, ProtoReader source)
		{			
			if (value == null) { NGAckCampNewBattleDeleteGhost newValue = new NGAckCampNewBattleDeleteGhost(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			if (value == null) { NGAckCampNewBattleDeleteGhost newValue = new NGAckCampNewBattleDeleteGhost(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp3 = source.ReadUInt32();
			value.teamid = tmp3;
			if (value == null) { NGAckCampNewBattleDeleteGhost newValue = new NGAckCampNewBattleDeleteGhost(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			return value;
		}
		/// <summary>
		/// Writes the single UInt32 formid.
		/// </summary>
		static void WriteNGAckCampNewBattleFullHp(NGAckCampNewBattleFullHp value, ProtoWriter source)
		{
			var actualType = value.GetType(); // must be exact
			if(actualType != typeof(NGAckCampNewBattleFullHp)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckCampNewBattleFullHp), actualType);
			var tmp = value.formid;
			ProtoWriter.WriteUInt32(tmp, source);
		}
		/// <summary>
		/// Reads formid back as a UInt32, matching the width used by the writer.
		/// </summary>
		static NGAckCampNewBattleFullHp ReadNGAckCampNewBattleFullHp(NGAckCampNewBattleFullHp value, ProtoReader source)
		{			
			if (value == null) { NGAckCampNewBattleFullHp newValue = new NGAckCampNewBattleFullHp(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			if (value == null) { NGAckCampNewBattleFullHp newValue = new NGAckCampNewBattleFullHp(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp3 = source.ReadUInt32();
			value.formid = tmp3;
			if (value == null) { NGAckCampNewBattleFullHp newValue = new NGAckCampNewBattleFullHp(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			return value;
		}
		/// <summary>
		/// Writes GhostList as a UInt16 count followed by each CampNewBattleGhostData in list
		/// order. A null list writes nothing.
		/// </summary>
		static void WriteNGAckCampNewBattleGhostInfo(NGAckCampNewBattleGhostInfo value, ProtoWriter source)
		{
			var actualType = value.GetType(); // must be exact
			if(actualType != typeof(NGAckCampNewBattleGhostInfo)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckCampNewBattleGhostInfo), actualType);
			var tmpCollection0 = value.GhostList;
			if (tmpCollection0 == null) 
			{
				{
				}
			}
			else
			{	
				var count = tmpCollection0.Count;
				ProtoWriter.WriteUInt16((UInt16) count, source);
				foreach (var tmpElement0 in tmpCollection0)
				{
							WriteCampNewBattleGhostData(tmpElement0, source);
				}
			}
		}
		/// <summary>
		/// Reads a UInt16 count and then that many CampNewBattleGhostData elements, each built
		/// fresh by ReadCampNewBattleGhostData.
		/// </summary>
		static NGAckCampNewBattleGhostInfo ReadNGAckCampNewBattleGhostInfo(NGAckCampNewBattleGhostInfo value, ProtoReader source)
		{			
			if (value == null) { NGAckCampNewBattleGhostInfo newValue = new NGAckCampNewBattleGhostInfo(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			if (value == null) { NGAckCampNewBattleGhostInfo newValue = new NGAckCampNewBattleGhostInfo(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp3 = value.GhostList;
			if (tmp3 == null)
				tmp3 = new List<CampNewBattleGhostData>();			
			var readPackedLength = source.ReadUInt16();
			while (readPackedLength > 0)
			{
				var tmp = ReadCampNewBattleGhostData(null, source);
				tmp3.Add(tmp);
				readPackedLength--;
			}			
			if (value == null) { NGAckCampNewBattleGhostInfo newValue = new NGAckCampNewBattleGhostInfo(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			return value;
		}
		/// <summary>
		/// Writes the report bytes followed by defcampid as one byte.
		/// </summary>
		static void WriteNGAckCampNewBattleHit(NGAckCampNewBattleHit value, ProtoWriter source)
		{
			var actualType = value.GetType(); // must be exact
			if(actualType != typeof(NGAckCampNewBattleHit)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckCampNewBattleHit), actualType);
			var tmp = value.report;
			// Unlike WriteNGAckCampMineRob, a null report here writes nothing, so defcampid
			// becomes the first value in the output.
			if (tmp == null) 
			{
				{
				}
			}
			else
			{				
				ProtoWriter.WriteBytes(tmp, source);
			}
			var tmp1 = value.defcampid;
			ProtoWriter.WriteByte(tmp1, source);
		}
		/// <summary>
		/// Reads report through AppendBytes and then defcampid as a byte, in the same order as the
		/// writer.
		/// </summary>
		static NGAckCampNewBattleHit ReadNGAckCampNewBattleHit(NGAckCampNewBattleHit value, ProtoReader source)
		{			
			if (value == null) { NGAckCampNewBattleHit newValue = new NGAckCampNewBattleHit(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			if (value == null) { NGAckCampNewBattleHit newValue = new NGAckCampNewBattleHit(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			// The existing report is passed in, and only a non-null result replaces it.
			var tmp3 = ProtoReader.AppendBytes(value.report, source);
			if (tmp3 != null)
				value.report = tmp3;			
			if (value == null) { NGAckCampNewBattleHit newValue = new NGAckCampNewBattleHit(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp8 = source.ReadByte();
			value.defcampid = tmp8;
			if (value == null) { NGAckCampNewBattleHit newValue = new NGAckCampNewBattleHit(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			return value;
		}
		/// <summary>
		/// Writes friendcamp (byte), the city list, the team list, killrank (UInt32) and killscore
		/// (UInt32). Each list is framed by its own UInt16 count, so the reader can tell where city
		/// ends and team begins.
		/// </summary>
		static void WriteNGAckCampNewBattleInitData(NGAckCampNewBattleInitData value, ProtoWriter source)
		{
			var actualType = value.GetType(); // must be exact
			if(actualType != typeof(NGAckCampNewBattleInitData)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckCampNewBattleInitData), actualType);
			var tmp = value.friendcamp;
			ProtoWriter.WriteByte(tmp, source);
			var tmpCollection1 = value.city;
			if (tmpCollection1 == null) 
			{
				{
				}
			}
			else
			{	
				// This count covers only the city list. The team list below writes its own
				// separate count.
				var count = tmpCollection1.Count;
				ProtoWriter.WriteUInt16((UInt16) count, source);
				foreach (var tmpElement1 in tmpCollection1)
				{
							WriteCityStatus(tmpElement1, source);
				}
			}
			var tmpCollection2 = value.team;
			if (tmpCollection2 == null) 
			{
				{
				}
			}
			else
			{	
				var count = tmpCollection2.Count;
				ProtoWriter.WriteUInt16((UInt16) count, source);
				foreach (var tmpElement2 in tmpCollection2)
				{
							WriteTeamstatus(tmpElement2, source);
				}
			}
			// The two UInt32 totals come after both lists, so changing either list's framing
			// shifts where they are read.
			var tmp3 = value.killrank;
			ProtoWriter.WriteUInt32(tmp3, source);
			var tmp4 = value.killscore;
			ProtoWriter.WriteUInt32(tmp4, source);
		}
		/// <summary>
		/// Reads friendcamp, then two counted lists (CityStatus, then Teamstatus), then killrank
		/// and killscore. This is the writer's exact order.
		/// </summary>
		static NGAckCampNewBattleInitData ReadNGAckCampNewBattleInitData(NGAckCampNewBattleInitData value, ProtoReader source)
		{			
			if (value == null) { NGAckCampNewBattleInitData newValue = new NGAckCampNewBattleInitData(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			if (value == null) { NGAckCampNewBattleInitData newValue = new NGAckCampNewBattleInitData(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp3 = source.ReadByte();
			value.friendcamp = tmp3;
			if (value == null) { NGAckCampNewBattleInitData newValue = new NGAckCampNewBattleInitData(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp7 = value.city;
			if (tmp7 == null)
				tmp7 = new List<CityStatus>();			
			// With a count of 2, for example, ReadCityStatus runs twice. The next UInt16 read is
			// then the team count.
			var readPackedLength = source.ReadUInt16();
			while (readPackedLength > 0)
			{
				var tmp = ReadCityStatus(null, source);
				tmp7.Add(tmp);
				readPackedLength--;
			}			
			if (value == null) { NGAckCampNewBattleInitData newValue = new NGAckCampNewBattleInitData(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp14 = value.team;
			if (tmp14 == null)
				tmp14 = new List<Teamstatus>();			
			// readPackedLength is reused: the first loop has already brought it to zero, and this
			// read gives it the team list's count.
			readPackedLength = source.ReadUInt16();
			while (readPackedLength > 0)
			{
				var tmp11 = ReadTeamstatus(null, source);
				tmp14.Add(tmp11);
				readPackedLength--;
			}			
			if (value == null) { NGAckCampNewBattleInitData newValue = new NGAckCampNewBattleInitData(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp21 = source.ReadUInt32();
			value.killrank = tmp21;
			if (value == null) { NGAckCampNewBattleInitData newValue = new NGAckCampNewBattleInitData(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp25 = source.ReadUInt32();
			value.killscore = tmp25;
			if (value == null) { NGAckCampNewBattleInitData newValue = new NGAckCampNewBattleInitData(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			return value;
		}
		/// <summary>
		/// Writes five scalars that alternate between byte and UInt32 widths: status, opencd, camp,
		/// id, rewardStatus. The reader must use the same width for each position, or every later
		/// field is misread.
		/// </summary>
		static void WriteNGAckCampNewBattleNationalTask(NGAckCampNewBattleNationalTask value, ProtoWriter source)
		{
			var actualType = value.GetType(); // must be exact
			if(actualType != typeof(NGAckCampNewBattleNationalTask)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckCampNewBattleNationalTask), actualType);
			var tmp = value.status;
			ProtoWriter.WriteByte(tmp, source);
			var tmp1 = value.opencd;
			ProtoWriter.WriteUInt32(tmp1, source);
			var tmp2 = value.camp;
			ProtoWriter.WriteByte(tmp2, source);
			var tmp3 = value.id;
			ProtoWriter.WriteUInt32(tmp3, source);
			var tmp4 = value.rewardStatus;
			ProtoWriter.WriteByte(tmp4, source);
		}
		/// <summary>
		/// Reads status (byte), opencd (UInt32), camp (byte), id (UInt32) and rewardStatus (byte)
		/// in writer order.
		/// </summary>
		static NGAckCampNewBattleNationalTask ReadNGAckCampNewBattleNationalTask(NGAckCampNewBattleNationalTask value, ProtoReader source)
		{			
			if (value == null) { NGAckCampNewBattleNationalTask newValue = new NGAckCampNewBattleNationalTask(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			if (value == null) { NGAckCampNewBattleNationalTask newValue = new NGAckCampNewBattleNationalTask(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp3 = source.ReadByte();
			value.status = tmp3;
			if (value == null) { NGAckCampNewBattleNationalTask newValue = new NGAckCampNewBattleNationalTask(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp7 = source.ReadUInt32();
			value.opencd = tmp7;
			if (value == null) { NGAckCampNewBattleNationalTask newValue = new NGAckCampNewBattleNationalTask(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp11 = source.ReadByte();
			value.camp = tmp11;
			if (value == null) { NGAckCampNewBattleNationalTask newValue = new NGAckCampNewBattleNationalTask(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp15 = source.ReadUInt32();
			value.id = tmp15;
			if (value == null) { NGAckCampNewBattleNationalTask newValue = new NGAckCampNewBattleNationalTask(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp19 = source.ReadByte();
			value.rewardStatus = tmp19;
			if (value == null) { NGAckCampNewBattleNationalTask newValue = new NGAckCampNewBattleNationalTask(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			return value;
		}
		/// <summary>
		/// The body is one nested Teamstatus written by WriteTeamstatus. When team is null, no
		/// bytes are written.
		/// </summary>
		static void WriteNGAckCampNewBattleOneGroupData(NGAckCampNewBattleOneGroupData value, ProtoWriter source)
		{
			var actualType = value.GetType(); // must be exact
			if(actualType != typeof(NGAckCampNewBattleOneGroupData)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckCampNewBattleOneGroupData), actualType);
			var tmp = value.team;
			if (tmp == null) 
			{
				{
				}
			}
			else
			{				
				WriteTeamstatus(tmp, source);
			}
		}
		static NGAckCampNewBattleOneGroupData ReadNGAckCampNewBattleOneGroupData(NGAckCampNewBattleOneGroupData value, ProtoReader source)
		{			
			if (value == null) { NGAckCampNewBattleOneGroupData newValue = new NGAckCampNewBattleOneGroupData(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			if (value == null) { NGAckCampNewBattleOneGroupData newValue = new NGAckCampNewBattleOneGroupData(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			// The existing team object is passed to ReadTeamstatus so it can be filled in place.
			// value.team is replaced only when the call returns non-null.
			var tmp3 = ReadTeamstatus(value.team, source);
			if (tmp3 != null)
				value.team = tmp3;			
			if (value == null) { NGAckCampNewBattleOneGroupData newValue = new NGAckCampNewBattleOneGroupData(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			return value;
		}
		/// <summary>
		/// Writes cityid and fightcd (UInt32 each), the atk and def lists of CityInfoTeamData, and
		/// then atkcount and defcount as UInt32. atkcount and defcount are separate fields, written
		/// independently of the lists' UInt16 counts.
		/// </summary>
		static void WriteNGAckCampNewBattleOnePointData(NGAckCampNewBattleOnePointData value, ProtoWriter source)
		{
			var actualType = value.GetType(); // must be exact
			if(actualType != typeof(NGAckCampNewBattleOnePointData)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckCampNewBattleOnePointData), actualType);
			var tmp1 = value.cityid;
			ProtoWriter.WriteUInt32(tmp1, source);
			var tmp2 = value.fightcd;
			ProtoWriter.WriteUInt32(tmp2, source);
			var tmpCollection3 = value.atk;
			if (tmpCollection3 == null) 
			{
				{
				}
			}
			else
			{	
				// The atk list's UInt16 count precedes its elements. The def list that follows
				// carries its own count.
				var count = tmpCollection3.Count;
				ProtoWriter.WriteUInt16((UInt16) count, source);
				foreach (var tmpElement3 in tmpCollection3)
				{
							WriteCityInfoTeamData(tmpElement3, source);
				}
			}
			var tmpCollection4 = value.def;
			if (tmpCollection4 == null) 
			{
				{
				}
			}
			else
			{	
				var count = tmpCollection4.Count;
				ProtoWriter.WriteUInt16((UInt16) count, source);
				foreach (var tmpElement4 in tmpCollection4)
				{
							WriteCityInfoTeamData(tmpElement4, source);
				}
			}
			var tmp6 = value.atkcount;
			ProtoWriter.WriteUInt32(tmp6, source);
			var tmp7 = value.defcount;
			ProtoWriter.WriteUInt32(tmp7, source);
		}
		/// <summary>
		/// Reads fields in writer order: cityid, fightcd, the atk list, the def list, atkcount and
		/// defcount.
		/// </summary>
		static NGAckCampNewBattleOnePointData ReadNGAckCampNewBattleOnePointData(NGAckCampNewBattleOnePointData value, ProtoReader source)
		{			
			if (value == null) { NGAckCampNewBattleOnePointData newValue = new NGAckCampNewBattleOnePointData(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			if (value == null) { NGAckCampNewBattleOnePointData newValue = new NGAckCampNewBattleOnePointData(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp3 = source.ReadUInt32();
			value.cityid = tmp3;
			if (value == null) { NGAckCampNewBattleOnePointData newValue = new NGAckCampNewBattleOnePointData(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp4 = source.ReadUInt32();
			value.fightcd = tmp4;
			if (value == null) { NGAckCampNewBattleOnePointData newValue = new NGAckCampNewBattleOnePointData(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp8 = value.atk;
			if (tmp8 == null)
				tmp8 = new List<CityInfoTeamData>();			
			// Each element is decoded by ReadCityInfoTeamData into a new instance, and count 0
			// leaves the list unchanged.
			var readPackedLength = source.ReadUInt16();
			while (readPackedLength > 0)
			{
				var tmp = ReadCityInfoTeamData(null, source);
				tmp8.Add(tmp);
				readPackedLength--;
			}			
			if (value == null) { NGAckCampNewBattleOnePointData newValue = new NGAckCampNewBattleOnePointData(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp13 = value.def;
			if (tmp13 == null)
				tmp13 = new List<CityInfoTeamData>();			
			// The second count is read only after every atk element has been consumed, so a wrong
			// atk count throws off the def list and both totals.
			readPackedLength = source.ReadUInt16();
			while (readPackedLength > 0)
			{
				var tmp10 = ReadCityInfoTeamData(null, source);
				tmp13.Add(tmp10);
				readPackedLength--;
			}			
			if (value == null) { NGAckCampNewBattleOnePointData newValue = new NGAckCampNewBattleOnePointData(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			// atkcount comes from the stream, not from the size of the atk list read above.
			var tmp20 = source.ReadUInt32();
			value.atkcount = tmp20;
			if (value == null) { NGAckCampNewBattleOnePointData newValue = new NGAckCampNewBattleOnePointData(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			var tmp24 = source.ReadUInt32();
			value.defcount = tmp24;
			if (value == null) { NGAckCampNewBattleOnePointData newValue = new NGAckCampNewBattleOnePointData(); ProtoReader.NoteObject(newValue, source); value = newValue;}
			return value;
		}
		/// <summary>
		/// The whole body is the report byte array. A null report writes nothing, which leaves the
		/// message empty.
		/// </summary>
		static void WriteNGAckCampNewBattleProvocation(NGAckCampNewBattleProvocation value, ProtoWriter source)
		{
			var actualType = value.GetType(); // must be exact
			if(actualType != typeof(NGAckCampNewBattleProvocation)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckCampNewBattleProvocation), actualType);
			// The array is written through ProtoWriter.WriteBytes as is, without the exact-length
			// framing that the UInt16-counted lists use.
			var tmp = value.report;
			if (tmp == null) 
			{
				{
				}
			}
			else
			{				
				ProtoWriter.WriteBytes(tmp, source);
			}
		}
	}
}
