/*
 * Converts a group of protocol record types to and from a positional binary stream that carries no
 * field tags. Each Write method emits fields in a fixed order through ProtoWriter, and the
 * matching Read method pulls the same primitives back in the same order from ProtoReader, so the
 * two sides agree only while their field sequences stay identical. A list is framed by a 16-bit
 * element count followed by its elements. A nested record is handled by calling that type's own
 * Write or Read method inline. Read methods take an existing instance to fill in place, or create
 * a new one when given null.
 */
namespace SanGuo.Protocol
{
	using System;
	using System.Collections.Generic;
	using OneBuf;
	using OneBuf.Meta;

	public sealed partial class ProtocolSerializer : TypeModel
	{
		#region Write methods
		/// <summary>
		/// Writes forceEnd as one byte and forceID as a UInt32, then four UInt32 lists in the order
		/// nf_tips, nf_hands, nf_funcs, fightSkills. ReadNGTGuideData consumes them in that same
		/// order, so reordering either side shifts every later value.
		/// </summary>
		private static void WriteNGTGuideData(NGTGuideData obj, ProtoWriter dest)
		{
			// Only an instance whose runtime type is exactly NGTGuideData passes; a derived
			// instance is handed to TypeModel.ThrowUnexpectedSubtype before any field is written.
			if (obj.GetType() != typeof(NGTGuideData))
				TypeModel.ThrowUnexpectedSubtype(typeof(NGTGuideData), obj.GetType());
			ProtoWriter.WriteByte(obj.forceEnd, dest);
			ProtoWriter.WriteUInt32(obj.forceID, dest);
			if (obj.nf_tips != null)
			{
				// Each list goes out as its count followed by one UInt32 per element; for example,
				// the list [5, 9, 12] produces a UInt16 of 3 and then the three UInt32 values.
				List<uint> tmp = obj.nf_tips;
				int count = tmp.Count;
				// The count prefix is 16 bits wide, so a list must hold at most 65535 entries; the
				// cast keeps only the low 16 bits of Count, so 70000 would be written as 4464.
				ProtoWriter.WriteUInt16((UInt16)count, dest);
				for (int i = 0; i < count; i++)
				{
					ProtoWriter.WriteUInt32(tmp[i], dest);
				}
			}
			if (obj.nf_hands != null)
			{
				List<uint> tmp = obj.nf_hands;
				int count = tmp.Count;
				ProtoWriter.WriteUInt16((UInt16)count, dest);
				for (int i = 0; i < count; i++)
				{
					ProtoWriter.WriteUInt32(tmp[i], dest);
				}
			}
			if (obj.nf_funcs != null)
			{
				List<uint> tmp = obj.nf_funcs;
				int count = tmp.Count;
				ProtoWriter.WriteUInt16((UInt16)count, dest);
				for (int i = 0; i < count; i++)
				{
					ProtoWriter.WriteUInt32(tmp[i], dest);
				}
			}
			if (obj.fightSkills != null)
			{
				List<uint> tmp = obj.fightSkills;
				int count = tmp.Count;
				ProtoWriter.WriteUInt16((UInt16)count, dest);
				for (int i = 0; i < count; i++)
				{
					ProtoWriter.WriteUInt32(tmp[i], dest);
				}
			}
		}
		/// <summary>
		/// Writes heroQuenchsData as a 16-bit count and then each element through
		/// WriteHeroQuenchesData, so the element layout is whatever that method emits, and
		/// ReadNGTHeroQuench reads it back per element through ReadHeroQuenchesData.
		/// </summary>
		private static void WriteNGTHeroQuench(NGTHeroQuench obj, ProtoWriter dest)
		{
			if (obj.GetType() != typeof(NGTHeroQuench))
				TypeModel.ThrowUnexpectedSubtype(typeof(NGTHeroQuench), obj.GetType());
			if (obj.heroQuenchsData != null)
			{
				List<HeroQuenchesData> tmp = obj.heroQuenchsData;
				int count = tmp.Count;
				ProtoWriter.WriteUInt16((UInt16)count, dest);
				for (int i = 0; i < count; i++)
				{
					WriteHeroQuenchesData((HeroQuenchesData)tmp[i], dest);
				}
			}
		}
		/// <summary>
		/// Writes four UInt32 values; ReadNGTLeagueFlag reads them back in the same order: shape,
		/// color, badge, badgeColor.
		/// </summary>
		private static void WriteNGTLeagueFlag(NGTLeagueFlag obj, ProtoWriter dest)
		{
			if (obj.GetType() != typeof(NGTLeagueFlag))
				TypeModel.ThrowUnexpectedSubtype(typeof(NGTLeagueFlag), obj.GetType());
			ProtoWriter.WriteUInt32(obj.shape, dest);
			ProtoWriter.WriteUInt32(obj.color, dest);
			ProtoWriter.WriteUInt32(obj.badge, dest);
			ProtoWriter.WriteUInt32(obj.badgeColor, dest);
		}
		/// <summary>
		/// Writes the same first four values as NGTLeagueFlag plus a trailing level, so the two
		/// layouts are not interchangeable: a reader expecting the info form consumes a fifth
		/// UInt32 that a plain flag never wrote.
		/// </summary>
		private static void WriteNGTLeagueFlagInfo(NGTLeagueFlagInfo obj, ProtoWriter dest)
		{
			if (obj.GetType() != typeof(NGTLeagueFlagInfo))
				TypeModel.ThrowUnexpectedSubtype(typeof(NGTLeagueFlagInfo), obj.GetType());
			ProtoWriter.WriteUInt32(obj.shape, dest);
			ProtoWriter.WriteUInt32(obj.color, dest);
			ProtoWriter.WriteUInt32(obj.badge, dest);
			ProtoWriter.WriteUInt32(obj.badgeColor, dest);
			ProtoWriter.WriteUInt32(obj.level, dest);
		}
		/// <summary>
		/// Writes uid, name, type, the four values params1 to params4 and then ctime; the reader
		/// assigns them back strictly by position, so each parameter keeps its meaning only through
		/// its slot order.
		/// </summary>
		private static void WriteNGTLeagueLog(NGTLeagueLog obj, ProtoWriter dest)
		{
			if (obj.GetType() != typeof(NGTLeagueLog))
				TypeModel.ThrowUnexpectedSubtype(typeof(NGTLeagueLog), obj.GetType());
			ProtoWriter.WriteUInt32(obj.uid, dest);
			if (obj.name != null)
			{
				ProtoWriter.WriteString(obj.name, dest);
			}
			ProtoWriter.WriteUInt32(obj.type, dest);
			ProtoWriter.WriteUInt32(obj.params1, dest);
			ProtoWriter.WriteUInt32(obj.params2, dest);
			ProtoWriter.WriteUInt32(obj.params3, dest);
			ProtoWriter.WriteUInt32(obj.params4, dest);
			ProtoWriter.WriteUInt32(obj.ctime, dest);
		} 
		/// <summary>
		/// Writes fourteen UInt32 values and one string, closing with status as a single byte. That
		/// byte width must match the ReadByte in ReadNGTLeagueMember, or every later value read
		/// from the stream is misaligned.
		/// </summary>
		private static void WriteNGTLeagueMember(NGTLeagueMember obj, ProtoWriter dest)
		{
			if (obj.GetType() != typeof(NGTLeagueMember))
				TypeModel.ThrowUnexpectedSubtype(typeof(NGTLeagueMember), obj.GetType());
			ProtoWriter.WriteUInt32(obj.uid, dest);
			if (obj.name != null)
			{
				ProtoWriter.WriteString(obj.name, dest);
			}
			ProtoWriter.WriteUInt32(obj.level, dest);
			ProtoWriter.WriteUInt32(obj.vipLevel, dest);
			ProtoWriter.WriteUInt32(obj.oposition, dest);
			ProtoWriter.WriteUInt32(obj.battlePower, dest);
			ProtoWriter.WriteUInt32(obj.contribCount, dest);
			ProtoWriter.WriteUInt32(obj.contrib, dest);
			ProtoWriter.WriteUInt32(obj.fightCount, dest);
			ProtoWriter.WriteUInt32(obj.iconID, dest);
			ProtoWriter.WriteUInt32(obj.campid, dest);
			ProtoWriter.WriteUInt32(obj.officeID, dest);
			ProtoWriter.WriteUInt32(obj.league_gong, dest);
			ProtoWriter.WriteUInt32(obj.ctime, dest);
			ProtoWriter.WriteUInt32(obj.offline_time, dest);
			ProtoWriter.WriteByte(obj.status, dest);
		}
		/// <summary>
		/// Writes the scalar summary fields, then the optional condition through WriteNGTCondition,
		/// and last the league flag in its five-value NGTLeagueFlagInfo form.
		/// </summary>
		private static void WriteNGTLeagueSummary(NGTLeagueSummary obj, ProtoWriter dest)
		{
			if (obj.GetType() != typeof(NGTLeagueSummary))
				TypeModel.ThrowUnexpectedSubtype(typeof(NGTLeagueSummary), obj.GetType());
			ProtoWriter.WriteUInt32(obj.id, dest);
			ProtoWriter.WriteUInt32(obj.rank, dest);
			if (obj.name != null)
			{
				ProtoWriter.WriteString(obj.name, dest);
			}
			if (obj.leaderName != null)
			{
				ProtoWriter.WriteString(obj.leaderName, dest);
			}
			ProtoWriter.WriteUInt32(obj.level, dest);
			ProtoWriter.WriteUInt32(obj.count, dest);
			ProtoWriter.WriteUInt32(obj.max_count, dest);
			ProtoWriter.WriteByte(obj.autoAgree, dest);
			if (obj.condition != null)
			{
				WriteNGTCondition((NGTCondition)obj.condition, dest);
			}
			// The cast binds before ??, so a null leagueFlag is replaced by a freshly constructed
			// NGTLeagueFlagInfo and five UInt32 values are emitted either way, holding whatever
			// defaults that constructor gives. obj.leagueFlag itself stays null.
			WriteNGTLeagueFlagInfo((NGTLeagueFlagInfo)obj.leagueFlag ?? new NGTLeagueFlagInfo(), dest);
		}
		/// <summary>
		/// Writes two UInt32 values, id and then count, matching ReadNGTMagicalBoxIdCount.
		/// </summary>
		private static void WriteNGTMagicalBoxIdCount(NGTMagicalBoxIdCount obj, ProtoWriter dest)
		{
			if (obj.GetType() != typeof(NGTMagicalBoxIdCount))
				TypeModel.ThrowUnexpectedSubtype(typeof(NGTMagicalBoxIdCount), obj.GetType());
			ProtoWriter.WriteUInt32(obj.id, dest);
			ProtoWriter.WriteUInt32(obj.count, dest);
		}
		/// <summary>
		/// Writes three UInt32 values in the order type, tid, count; WriteNGTMailEntity emits one
		/// such block per attachment.
		/// </summary>
		private static void WriteNGTMailAttach(NGTMailAttach obj, ProtoWriter dest)
		{
			if (obj.GetType() != typeof(NGTMailAttach))
				TypeModel.ThrowUnexpectedSubtype(typeof(NGTMailAttach), obj.GetType());
			ProtoWriter.WriteUInt32(obj.type, dest);
			ProtoWriter.WriteUInt32(obj.tid, dest);
			ProtoWriter.WriteUInt32(obj.count, dest);
		}
		/// <summary>
		/// The layout is id (UInt64), type and tag (UInt32), time (UInt64), the info byte array,
		/// the attachment list, then status (UInt32). With two attachments, the list section is a
		/// count of 2 followed by six UInt32 values.
		/// </summary>
		private static void WriteNGTMailEntity(NGTMailEntity obj, ProtoWriter dest)
		{
			if (obj.GetType() != typeof(NGTMailEntity))
				TypeModel.ThrowUnexpectedSubtype(typeof(NGTMailEntity), obj.GetType());
			ProtoWriter.WriteUInt64(obj.id, dest);
			ProtoWriter.WriteUInt32(obj.type, dest);
			ProtoWriter.WriteUInt32(obj.tag, dest);
			ProtoWriter.WriteUInt64(obj.time, dest);
			if (obj.info != null)
			{
				ProtoWriter.WriteBytes(obj.info, dest);
			}
			if (obj.attachs != null)
			{
				List<NGTMailAttach> tmp = obj.attachs;
				int count = tmp.Count;
				ProtoWriter.WriteUInt16((UInt16)count, dest);
				for (int i = 0; i < count; i++)
				{
					WriteNGTMailAttach((NGTMailAttach)tmp[i], dest);
				}
			}
			ProtoWriter.WriteUInt32(obj.status, dest);
		}
		#endregion

		#region Read methods
		/// <summary>
		/// Reads the byte, the UInt32 and then four count-prefixed UInt32 lists in the writer's
		/// order. The surrounding while (true) runs its body once and leaves through the break
		/// before returning obj.
		/// </summary>
		private static NGTGuideData ReadNGTGuideData(NGTGuideData obj, ProtoReader source)
		{
			// A caller passing null gets a new instance, which is handed to ProtoReader.NoteObject
			// before any field is read; a non-null obj is updated in place and returned.
			if (obj == null)
			{
				obj = new NGTGuideData();
				ProtoReader.NoteObject(obj, source);
			}
			while (true)
			{
				if (obj == null)
				{
					obj = new NGTGuideData();
					ProtoReader.NoteObject(obj, source);
				}
				byte val1 = source.ReadByte();
				obj.forceEnd = val1;
				if (obj == null)
				{
					obj = new NGTGuideData();
					ProtoReader.NoteObject(obj, source);
				}
				uint val2 = source.ReadUInt32();
				obj.forceID = val2;
				if (obj == null)
				{
					obj = new NGTGuideData();
					ProtoReader.NoteObject(obj, source);
				}
				// Entries are appended to the list the object already holds, so reading into a
				// reused instance adds to its earlier entries rather than replacing them.
				List<uint> tmp1 = obj.nf_tips;
				if (tmp1 == null)
				{
					tmp1 = new List<uint>();
				}
				UInt16 count1 = source.ReadUInt16();
				// The post-decrement tests the old value: a count of 3 runs the body for 3, 2 and
				// 1 and stops at 0, and a count of 0 reads no elements.
				while (count1-- > 0)
				{
					tmp1.Add(source.ReadUInt32());
				}
				if (obj == null)
				{
					obj = new NGTGuideData();
					ProtoReader.NoteObject(obj, source);
				}
				// tmp1 and count1 are reused for each later list; each pass reads a fresh 16-bit
				// count before that list's elements.
				tmp1 = obj.nf_hands;
				if (tmp1 == null)
				{
					tmp1 = new List<uint>();
				}
				count1 = source.ReadUInt16();
				while (count1-- > 0)
				{
					tmp1.Add(source.ReadUInt32());
				}
				if (obj == null)
				{
					obj = new NGTGuideData();
					ProtoReader.NoteObject(obj, source);
				}
				tmp1 = obj.nf_funcs;
				if (tmp1 == null)
				{
					tmp1 = new List<uint>();
				}
				count1 = source.ReadUInt16();
				while (count1-- > 0)
				{
					tmp1.Add(source.ReadUInt32());
				}
				if (obj == null)
				{
					obj = new NGTGuideData();
					ProtoReader.NoteObject(obj, source);
				}
				tmp1 = obj.fightSkills;
				if (tmp1 == null)
				{
					tmp1 = new List<uint>();
				}
				count1 = source.ReadUInt16();
				while (count1-- > 0)
				{
					tmp1.Add(source.ReadUInt32());
				}
				if (obj == null)
				{
					obj = new NGTGuideData();
					ProtoReader.NoteObject(obj, source);
				}
				break;
			}
			return obj;
		}
		/// <summary>
		/// Reads a 16-bit count and then that many HeroQuenchesData records, each through
		/// ReadHeroQuenchesData with null as the existing instance.
		/// </summary>
		private static NGTHeroQuench ReadNGTHeroQuench(NGTHeroQuench obj, ProtoReader source)
		{
			if (obj == null)
			{
				obj = new NGTHeroQuench();
				ProtoReader.NoteObject(obj, source);
			}
			while (true)
			{
				if (obj == null)
				{
					obj = new NGTHeroQuench();
					ProtoReader.NoteObject(obj, source);
				}
				// Elements are appended to any list obj already holds.
				List<HeroQuenchesData> tmp1 = obj.heroQuenchsData;
				if (tmp1 == null)
				{
					tmp1 = new List<HeroQuenchesData>();
				}
				UInt16 count1 = source.ReadUInt16();
				while (count1-- > 0)
				{
					tmp1.Add(ReadHeroQuenchesData(null, source));
				}
				if (obj == null)
				{
					obj = new NGTHeroQuench();
					ProtoReader.NoteObject(obj, source);
				}
				break;
			}
			return obj;
		}
		/// <summary>
		/// There is no optional field here, so each call makes exactly four UInt32 reads and
		/// assigns each value straight to obj in the writer's order.
		/// </summary>
		private static NGTLeagueFlag ReadNGTLeagueFlag(NGTLeagueFlag obj, ProtoReader source)
		{
			if (obj == null)
			{
				obj = new NGTLeagueFlag();
				ProtoReader.NoteObject(obj, source);
			}
			while (true)
			{
				if (obj == null)
				{
					obj = new NGTLeagueFlag();
					ProtoReader.NoteObject(obj, source);
				}
				uint val1 = source.ReadUInt32();
				obj.shape = val1;
				if (obj == null)
				{
					obj = new NGTLeagueFlag();
					ProtoReader.NoteObject(obj, source);
				}
				uint val2 = source.ReadUInt32();
				obj.color = val2;
				if (obj == null)
				{
					obj = new NGTLeagueFlag();
					ProtoReader.NoteObject(obj, source);
				}
				uint val3 = source.ReadUInt32();
				obj.badge = val3;
				if (obj == null)
				{
					obj = new NGTLeagueFlag();
					ProtoReader.NoteObject(obj, source);
				}
				uint val4 = source.ReadUInt32();
				obj.badgeColor = val4;
				if (obj == null)
				{
					obj = new NGTLeagueFlag();
					ProtoReader.NoteObject(obj, source);
				}
				break;
			}
			return obj;
		}
		/// <summary>
		/// Differs from ReadNGTLeagueFlag only by the trailing level read, which keeps it in step
		/// with the five values WriteNGTLeagueFlagInfo writes.
		/// </summary>
		private static NGTLeagueFlagInfo ReadNGTLeagueFlagInfo(NGTLeagueFlagInfo obj, ProtoReader source)
		{
			if (obj == null)
			{
				obj = new NGTLeagueFlagInfo();
				ProtoReader.NoteObject(obj, source);
			}
			while (true)
			{
				if (obj == null)
				{
					obj = new NGTLeagueFlagInfo();
					ProtoReader.NoteObject(obj, source);
				}
				uint val1 = source.ReadUInt32();
				obj.shape = val1;
				if (obj == null)
				{
					obj = new NGTLeagueFlagInfo();
					ProtoReader.NoteObject(obj, source);
				}
				uint val2 = source.ReadUInt32();
				obj.color = val2;
				if (obj == null)
				{
					obj = new NGTLeagueFlagInfo();
					ProtoReader.NoteObject(obj, source);
				}
				uint val3 = source.ReadUInt32();
				obj.badge = val3;
				if (obj == null)
				{
					obj = new NGTLeagueFlagInfo();
					ProtoReader.NoteObject(obj, source);
				}
				uint val4 = source.ReadUInt32();
				obj.badgeColor = val4;
				if (obj == null)
				{
					obj = new NGTLeagueFlagInfo();
					ProtoReader.NoteObject(obj, source);
				}
				uint val5 = source.ReadUInt32();
				obj.level = val5;
				if (obj == null)
				{
					obj = new NGTLeagueFlagInfo();
					ProtoReader.NoteObject(obj, source);
				}
				break;
			}
			return obj;
		}
		/// <summary>
		/// Reads the log record field by field, in the same order WriteNGTLeagueLog emits it.
		/// </summary>
		private static NGTLeagueLog ReadNGTLeagueLog(NGTLeagueLog obj, ProtoReader source)
		{
			if (obj == null)
			{
				obj = new NGTLeagueLog();
				ProtoReader.NoteObject(obj, source);
			}
			while (true)
			{
				if (obj == null)
				{
					obj = new NGTLeagueLog();
					ProtoReader.NoteObject(obj, source);
				}
				uint val1 = source.ReadUInt32();
				obj.uid = val1;
				if (obj == null)
				{
					obj = new NGTLeagueLog();
					ProtoReader.NoteObject(obj, source);
				}
				string val2 = source.ReadString();
				// A null string result leaves the existing name untouched instead of overwriting
				// it, which matters when obj was passed in already holding a value.
				if (val2 != null)
				{
					obj.name = val2;
				}
				if (obj == null)
				{
					obj = new NGTLeagueLog();
					ProtoReader.NoteObject(obj, source);
				}
				uint val3 = source.ReadUInt32();
				obj.type = val3;
				if (obj == null)
				{
					obj = new NGTLeagueLog();
					ProtoReader.NoteObject(obj, source);
				}
				uint val4 = source.ReadUInt32();
				obj.params1 = val4;
				if (obj == null)
				{
					obj = new NGTLeagueLog();
					ProtoReader.NoteObject(obj, source);
				}
				uint val5 = source.ReadUInt32();
				obj.params2 = val5;
				if (obj == null)
				{
					obj = new NGTLeagueLog();
					ProtoReader.NoteObject(obj, source);
				}
				uint val6 = source.ReadUInt32();
				obj.params3 = val6;
				if (obj == null)
				{
					obj = new NGTLeagueLog();
					ProtoReader.NoteObject(obj, source);
				}
				uint val7 = source.ReadUInt32();
				obj.params4 = val7;
				if (obj == null)
				{
					obj = new NGTLeagueLog();
					ProtoReader.NoteObject(obj, source);
				}
				uint val8 = source.ReadUInt32();
				obj.ctime = val8;
				if (obj == null)
				{
					obj = new NGTLeagueLog();
					ProtoReader.NoteObject(obj, source);
				}
				break;
			}
			return obj;
		}
		/// <summary>
		/// Reads the member record in the order WriteNGTLeagueMember writes it: uid, name, thirteen
		/// UInt32 values and the one-byte status.
		/// </summary>
		private static NGTLeagueMember ReadNGTLeagueMember(NGTLeagueMember obj, ProtoReader source)
		{
			if (obj == null)
			{
				obj = new NGTLeagueMember();
				ProtoReader.NoteObject(obj, source);
			}
			while (true)
			{
				if (obj == null)
				{
					obj = new NGTLeagueMember();
					ProtoReader.NoteObject(obj, source);
				}
				uint val1 = source.ReadUInt32();
				obj.uid = val1;
				if (obj == null)
				{
					obj = new NGTLeagueMember();
					ProtoReader.NoteObject(obj, source);
				}
				string val2 = source.ReadString();
				if (val2 != null)
				{
					obj.name = val2;
				}
				if (obj == null)
				{
					obj = new NGTLeagueMember();
					ProtoReader.NoteObject(obj, source);
				}
				uint val3 = source.ReadUInt32();
				obj.level = val3;
				if (obj == null)
				{
					obj = new NGTLeagueMember();
					ProtoReader.NoteObject(obj, source);
				}
				uint val4 = source.ReadUInt32();
				obj.vipLevel = val4;
				if (obj == null)
				{
					obj = new NGTLeagueMember();
					ProtoReader.NoteObject(obj, source);
				}
				uint val5 = source.ReadUInt32();
				obj.oposition = val5;
				if (obj == null)
				{
					obj = new NGTLeagueMember();
					ProtoReader.NoteObject(obj, source);
				}
				uint val6 = source.ReadUInt32();
				obj.battlePower = val6;
				if (obj == null)
				{
					obj = new NGTLeagueMember();
					ProtoReader.NoteObject(obj, source);
				}
				uint val7 = source.ReadUInt32();
				obj.contribCount = val7;
				if (obj == null)
				{
					obj = new NGTLeagueMember();
					ProtoReader.NoteObject(obj, source);
				}
				uint val8 = source.ReadUInt32();
				obj.contrib = val8;
				if (obj == null)
				{
					obj = new NGTLeagueMember();
					ProtoReader.NoteObject(obj, source);
				}
				uint val9 = source.ReadUInt32();
				obj.fightCount = val9;
				if (obj == null)
				{
					obj = new NGTLeagueMember();
					ProtoReader.NoteObject(obj, source);
				}
				uint val10 = source.ReadUInt32();
				obj.iconID = val10;
				if (obj == null)
				{
					obj = new NGTLeagueMember();
					ProtoReader.NoteObject(obj, source);
				}
				uint val11 = source.ReadUInt32();
				obj.campid = val11;
				if (obj == null)
				{
					obj = new NGTLeagueMember();
					ProtoReader.NoteObject(obj, source);
				}
				uint val12 = source.ReadUInt32();
				obj.officeID = val12;
				if (obj == null)
				{
					obj = new NGTLeagueMember();
					ProtoReader.NoteObject(obj, source);
				}
				uint val13 = source.ReadUInt32();
				obj.league_gong = val13;
				if (obj == null)
				{
					obj = new NGTLeagueMember();
					ProtoReader.NoteObject(obj, source);
				}
				uint val14 = source.ReadUInt32();
				obj.ctime = val14;
				if (obj == null)
				{
					obj = new NGTLeagueMember();
					ProtoReader.NoteObject(obj, source);
				}
				uint val15 = source.ReadUInt32();
				obj.offline_time = val15;
				if (obj == null)
				{
					obj = new NGTLeagueMember();
					ProtoReader.NoteObject(obj, source);
				}
				// status is read as a byte to match the writer's WriteByte; widening it on only
				// one side would shift every later read.
				byte val16 = source.ReadByte();
				obj.status = val16;
				if (obj == null)
				{
					obj = new NGTLeagueMember();
					ProtoReader.NoteObject(obj, source);
				}
				break;
			}
			return obj;
		}
		/// <summary>
		/// Reads the scalar summary fields, then the nested condition and flag info, passing the
		/// object's current nested instances along so they can be filled in place when present.
		/// </summary>
		private static NGTLeagueSummary ReadNGTLeagueSummary(NGTLeagueSummary obj, ProtoReader source)
		{
			if (obj == null)
			{
				obj = new NGTLeagueSummary();
				ProtoReader.NoteObject(obj, source);
			}
			while (true)
			{
				if (obj == null)
				{
					obj = new NGTLeagueSummary();
					ProtoReader.NoteObject(obj, source);
				}
				uint val1 = source.ReadUInt32();
				obj.id = val1;
				if (obj == null)
				{
					obj = new NGTLeagueSummary();
					ProtoReader.NoteObject(obj, source);
				}
				uint val2 = source.ReadUInt32();
				obj.rank = val2;
				if (obj == null)
				{
					obj = new NGTLeagueSummary();
					ProtoReader.NoteObject(obj, source);
				}
				string val3 = source.ReadString();
				if (val3 != null)
				{
					obj.name = val3;
				}
				if (obj == null)
				{
					obj = new NGTLeagueSummary();
					ProtoReader.NoteObject(obj, source);
				}
				string val4 = source.ReadString();
				if (val4 != null)
				{
					obj.leaderName = val4;
				}
				if (obj == null)
				{
					obj = new NGTLeagueSummary();
					ProtoReader.NoteObject(obj, source);
				}
				uint val5 = source.ReadUInt32();
				obj.level = val5;
				if (obj == null)
				{
					obj = new NGTLeagueSummary();
					ProtoReader.NoteObject(obj, source);
				}
				uint val6 = source.ReadUInt32();
				obj.count = val6;
				if (obj == null)
				{
					obj = new NGTLeagueSummary();
					ProtoReader.NoteObject(obj, source);
				}
				uint val7 = source.ReadUInt32();
				obj.max_count = val7;
				if (obj == null)
				{
					obj = new NGTLeagueSummary();
					ProtoReader.NoteObject(obj, source);
				}
				byte val8 = source.ReadByte();
				obj.autoAgree = val8;
				if (obj == null)
				{
					obj = new NGTLeagueSummary();
					ProtoReader.NoteObject(obj, source);
				}
				// The existing condition is passed to ReadNGTCondition, and obj.condition is
				// replaced only when a non-null result comes back.
				NGTCondition val9= ReadNGTCondition((NGTCondition)obj.condition, source);
				if (val9 != null)
				{
					obj.condition = val9;
				}
				if (obj == null)
				{
					obj = new NGTLeagueSummary();
					ProtoReader.NoteObject(obj, source);
				}
				// ReadNGTLeagueFlagInfo creates a new instance when leagueFlag is null and
				// otherwise updates it in place, and it returns that instance either way, so
				// obj.leagueFlag is set after this step.
				NGTLeagueFlagInfo val10= ReadNGTLeagueFlagInfo((NGTLeagueFlagInfo)obj.leagueFlag, source);
				if (val10 != null)
				{
					obj.leagueFlag = val10;
				}
				if (obj == null)
				{
					obj = new NGTLeagueSummary();
					ProtoReader.NoteObject(obj, source);
				}
				break;
			}
			return obj;
		}
		/// <summary>
		/// Reads id and then count, matching WriteNGTMagicalBoxIdCount.
		/// </summary>
		private static NGTMagicalBoxIdCount ReadNGTMagicalBoxIdCount(NGTMagicalBoxIdCount obj, ProtoReader source)
		{
			if (obj == null)
			{
				obj = new NGTMagicalBoxIdCount();
				ProtoReader.NoteObject(obj, source);
			}
			while (true)
			{
				if (obj == null)
				{
					obj = new NGTMagicalBoxIdCount();
					ProtoReader.NoteObject(obj, source);
				}
				uint val1 = source.ReadUInt32();
				obj.id = val1;
				if (obj == null)
				{
					obj = new NGTMagicalBoxIdCount();
					ProtoReader.NoteObject(obj, source);
				}
				uint val2 = source.ReadUInt32();
				obj.count = val2;
				if (obj == null)
				{
					obj = new NGTMagicalBoxIdCount();
					ProtoReader.NoteObject(obj, source);
				}
				break;
			}
			return obj;
		}
		/// <summary>
		/// Reads type, tid and count. ReadNGTMailEntity calls this once per attachment with a null
		/// target, so each attachment becomes a new NGTMailAttach.
		/// </summary>
		private static NGTMailAttach ReadNGTMailAttach(NGTMailAttach obj, ProtoReader source)
		{
			if (obj == null)
			{
				obj = new NGTMailAttach();
				ProtoReader.NoteObject(obj, source);
			}
			while (true)
			{
				if (obj == null)
				{
					obj = new NGTMailAttach();
					ProtoReader.NoteObject(obj, source);
				}
				uint val1 = source.ReadUInt32();
				obj.type = val1;
				if (obj == null)
				{
					obj = new NGTMailAttach();
					ProtoReader.NoteObject(obj, source);
				}
				uint val2 = source.ReadUInt32();
				obj.tid = val2;
				if (obj == null)
				{
					obj = new NGTMailAttach();
					ProtoReader.NoteObject(obj, source);
				}
				uint val3 = source.ReadUInt32();
				obj.count = val3;
				if (obj == null)
				{
					obj = new NGTMailAttach();
					ProtoReader.NoteObject(obj, source);
				}
				break;
			}
			return obj;
		}
		/// <summary>
		/// Reads the mail record in the writer's order, with 64-bit reads for id and time and
		/// 32-bit reads for type, tag and status.
		/// </summary>
		private static NGTMailEntity ReadNGTMailEntity(NGTMailEntity obj, ProtoReader source)
		{
			if (obj == null)
			{
				obj = new NGTMailEntity();
				ProtoReader.NoteObject(obj, source);
			}
			while (true)
			{
				if (obj == null)
				{
					obj = new NGTMailEntity();
					ProtoReader.NoteObject(obj, source);
				}
				ulong val1 = source.ReadUInt64();
				obj.id = val1;
				if (obj == null)
				{
					obj = new NGTMailEntity();
					ProtoReader.NoteObject(obj, source);
				}
				uint val2 = source.ReadUInt32();
				obj.type = val2;
				if (obj == null)
				{
					obj = new NGTMailEntity();
					ProtoReader.NoteObject(obj, source);
				}
				uint val3 = source.ReadUInt32();
				obj.tag = val3;
				if (obj == null)
				{
					obj = new NGTMailEntity();
					ProtoReader.NoteObject(obj, source);
				}
				ulong val4 = source.ReadUInt64();
				obj.time = val4;
				if (obj == null)
				{
					obj = new NGTMailEntity();
					ProtoReader.NoteObject(obj, source);
				}
				// ProtoReader.AppendBytes receives the current info array, and its result replaces
				// info only when non-null.
				byte[] val5= ProtoReader.AppendBytes(obj.info, source);
				if (val5 != null)
				{
					obj.info = val5;
				}
				if (obj == null)
				{
					obj = new NGTMailEntity();
					ProtoReader.NoteObject(obj, source);
				}
				// Attachments are appended after any already held by the list on obj.
				List<NGTMailAttach> tmp1 = obj.attachs;
				if (tmp1 == null)
				{
					tmp1 = new List<NGTMailAttach>();
				}
				UInt16 count1 = source.ReadUInt16();
				// With a count of 2, this loop makes two ReadNGTMailAttach calls and consumes six
				// UInt32 values.
				while (count1-- > 0)
				{
					tmp1.Add(ReadNGTMailAttach(null, source));
				}
				if (obj == null)
				{
					obj = new NGTMailEntity();
					ProtoReader.NoteObject(obj, source);
				}
				// status is the last field, so reading it completes the record and leaves source
				// positioned at whatever follows.
				uint val6 = source.ReadUInt32();
				obj.status = val6;
				if (obj == null)
				{
					obj = new NGTMailEntity();
					ProtoReader.NoteObject(obj, source);
				}
				break;
			}
			return obj;
		}
		#endregion
	}
}
