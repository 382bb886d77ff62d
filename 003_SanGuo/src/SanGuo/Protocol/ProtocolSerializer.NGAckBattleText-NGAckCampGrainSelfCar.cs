/*
 * Serializes and deserializes a group of acknowledgement messages for a TypeModel-based protocol,
 * with a static Write and a static Read method for each message type. Each Write first rejects any
 * instance whose runtime type is not exactly the declared type, then emits its fields in a fixed
 * order with no tags. The matching Read must therefore consume the same fields in the same order
 * and at the same widths. Lists are written as a UInt16 count followed by each element through
 * that element type's own Write or Read method, and nested messages and byte arrays are delegated
 * the same way. Each Read fills the instance it is given, or creates one and registers it with the
 * reader through NoteObject when given null.
 */
namespace SanGuo.Protocol
{
	using System.Collections.Generic;
	using OneBuf;
	using OneBuf.Meta;
	using SanGuo.Protocol;
	public sealed partial class @ProtocolSerializer : TypeModel
	{
		/// <summary>
		/// Reads a message whose only content is the reportBuff byte array, filling the passed
		/// instance or a newly created one.
		/// </summary>
		static NGAckBattleText @ReadNGAckBattleText(NGAckBattleText @instance, ProtoReader @source)
		{
			// The instance is created and noted on the reader before any field is read, so every
			// assignment below runs on a non-null object.
			if ((object)@instance == null)
			{
				NGAckBattleText @__x0 = new NGAckBattleText();
				ProtoReader.NoteObject(@__x0, @source);
				@instance = @__x0;
			}
			if ((object)@instance == null)
			{
				NGAckBattleText @__x1 = new NGAckBattleText();
				ProtoReader.NoteObject(@__x1, @source);
				@instance = @__x1;
			}
			// AppendBytes receives the current reportBuff along with the reader, and the field is
			// replaced only when a non-null array comes back; a null result leaves the earlier
			// value in place.
			byte[] @__x2 = ProtoReader.AppendBytes(@instance.reportBuff, @source);
			if (@__x2 != null)
			{
				@instance.reportBuff = @__x2;
			}
			if ((object)@instance == null)
			{
				NGAckBattleText @__x3 = new NGAckBattleText();
				ProtoReader.NoteObject(@__x3, @source);
				@instance = @__x3;
			}
			return @instance;
		}
		/// <summary>
		/// Writes consumableType and then count, one byte each, with nothing between them to mark
		/// which is which.
		/// </summary>
		static void @WriteNGAckBuyConsumable(NGAckBuyConsumable @instance, ProtoWriter @dest)
		{
			// The runtime type is compared by reference, so an instance of a class derived from
			// NGAckBuyConsumable fails the check and reaches ThrowUnexpectedSubtype. Calling
			// GetType also means instance must not be null.
			if ((object)@instance.GetType() != typeof(NGAckBuyConsumable))
			{
				ThrowUnexpectedSubtype(typeof(NGAckBuyConsumable), @instance.GetType());
			}
			ProtoWriter.WriteByte(@instance.@consumableType, @dest);
			ProtoWriter.WriteByte(@instance.@count, @dest);
		}
		/// <summary>
		/// Reads the two bytes back in the order the writer emitted them. Swapping the two reads
		/// would silently swap consumableType and count, because the stream carries no field
		/// markers.
		/// </summary>
		static NGAckBuyConsumable @ReadNGAckBuyConsumable(NGAckBuyConsumable @instance, ProtoReader @source)
		{
			if ((object)@instance == null)
			{
				NGAckBuyConsumable @__x1 = new NGAckBuyConsumable();
				ProtoReader.NoteObject(@__x1, @source);
				@instance = @__x1;
			}
			if ((object)@instance == null)
			{
				NGAckBuyConsumable @__x0 = new NGAckBuyConsumable();
				ProtoReader.NoteObject(@__x0, @source);
				@instance = @__x0;
			}
			// The first byte on the wire is consumableType.
			byte @__x2 = @source.ReadByte();
			@instance.@consumableType = @__x2;
			if ((object)@instance == null)
			{
				NGAckBuyConsumable @__x3 = new NGAckBuyConsumable();
				ProtoReader.NoteObject(@__x3, @source);
				@instance = @__x3;
			}
			// The same local is reused for the second byte, since the first value has already been
			// stored on the instance.
			@__x2 = @source.ReadByte();
			@instance.@count = @__x2;
			if ((object)@instance == null)
			{
				NGAckBuyConsumable @__x4 = new NGAckBuyConsumable();
				ProtoReader.NoteObject(@__x4, @source);
				@instance = @__x4;
			}
			return @instance;
		}
		/// <summary>
		/// NGAckBuyFund carries no fields, so after the type check nothing at all is written to
		/// dest.
		/// </summary>
		static void @WriteNGAckBuyFund(NGAckBuyFund @instance, ProtoWriter @dest)
		{
			if ((object)@instance.GetType() != typeof(NGAckBuyFund))
			{
				ThrowUnexpectedSubtype(typeof(NGAckBuyFund), @instance.GetType());
			}
		}
		/// <summary>
		/// Consumes no bytes from source and returns either the given instance or a newly created
		/// and noted one.
		/// </summary>
		static NGAckBuyFund @ReadNGAckBuyFund(NGAckBuyFund @instance, ProtoReader @source)
		{
			if ((object)@instance == null)
			{
				NGAckBuyFund @__x0 = new NGAckBuyFund();
				ProtoReader.NoteObject(@__x0, @source);
				@instance = @__x0;
			}
			if ((object)@instance == null)
			{
				NGAckBuyFund @__x1 = new NGAckBuyFund();
				ProtoReader.NoteObject(@__x1, @source);
				@instance = @__x1;
			}
			return @instance;
		}
		/// <summary>
		/// Writes dwHeroId and then dwPaimaryKey, both as UInt32.
		/// </summary>
		static void @WriteNGAckBuyHeroFashion(NGAckBuyHeroFashion @instance, ProtoWriter @dest)
		{
			if ((object)@instance.GetType() != typeof(NGAckBuyHeroFashion))
			{
				ThrowUnexpectedSubtype(typeof(NGAckBuyHeroFashion), @instance.GetType());
			}
			ProtoWriter.WriteUInt32(@instance.@dwHeroId, @dest);
			ProtoWriter.WriteUInt32(@instance.@dwPaimaryKey, @dest);
		}
		static NGAckBuyHeroFashion @ReadNGAckBuyHeroFashion(NGAckBuyHeroFashion @instance, ProtoReader @source)
		{
			if ((object)@instance == null)
			{
				NGAckBuyHeroFashion @__x1 = new NGAckBuyHeroFashion();
				ProtoReader.NoteObject(@__x1, @source);
				@instance = @__x1;
			}
			if ((object)@instance == null)
			{
				NGAckBuyHeroFashion @__x0 = new NGAckBuyHeroFashion();
				ProtoReader.NoteObject(@__x0, @source);
				@instance = @__x0;
			}
			// Each UInt32 read must match the WriteUInt32 calls in width and order: first
			// dwHeroId, then dwPaimaryKey.
			uint @__x2 = @source.ReadUInt32();
			@instance.@dwHeroId = @__x2;
			if ((object)@instance == null)
			{
				NGAckBuyHeroFashion @__x3 = new NGAckBuyHeroFashion();
				ProtoReader.NoteObject(@__x3, @source);
				@instance = @__x3;
			}
			@__x2 = @source.ReadUInt32();
			@instance.@dwPaimaryKey = @__x2;
			if ((object)@instance == null)
			{
				NGAckBuyHeroFashion @__x4 = new NGAckBuyHeroFashion();
				ProtoReader.NoteObject(@__x4, @source);
				@instance = @__x4;
			}
			return @instance;
		}
		/// <summary>
		/// The only field is nBuyCount, written as a UInt16.
		/// </summary>
		static void @WriteNGAckBuyRelive(NGAckBuyRelive @instance, ProtoWriter @dest)
		{
			if ((object)@instance.GetType() != typeof(NGAckBuyRelive))
			{
				ThrowUnexpectedSubtype(typeof(NGAckBuyRelive), @instance.GetType());
			}
			ProtoWriter.WriteUInt16(@instance.@nBuyCount, @dest);
		}
		static NGAckBuyRelive @ReadNGAckBuyRelive(NGAckBuyRelive @instance, ProtoReader @source)
		{
			if ((object)@instance == null)
			{
				NGAckBuyRelive @__x1 = new NGAckBuyRelive();
				ProtoReader.NoteObject(@__x1, @source);
				@instance = @__x1;
			}
			if ((object)@instance == null)
			{
				NGAckBuyRelive @__x0 = new NGAckBuyRelive();
				ProtoReader.NoteObject(@__x0, @source);
				@instance = @__x0;
			}
			// Reads with ReadUInt16 to match the writer's width; reading a wider value here would
			// consume bytes that belong to whatever follows in the stream.
			ushort @__x2 = @source.ReadUInt16();
			@instance.@nBuyCount = @__x2;
			if ((object)@instance == null)
			{
				NGAckBuyRelive @__x3 = new NGAckBuyRelive();
				ProtoReader.NoteObject(@__x3, @source);
				@instance = @__x3;
			}
			return @instance;
		}
		/// <summary>
		/// The only field is taskID, written as a UInt32.
		/// </summary>
		static void @WriteNGAckC2SIntroduce(NGAckC2SIntroduce @instance, ProtoWriter @dest)
		{
			if ((object)@instance.GetType() != typeof(NGAckC2SIntroduce))
			{
				ThrowUnexpectedSubtype(typeof(NGAckC2SIntroduce), @instance.GetType());
			}
			ProtoWriter.WriteUInt32(@instance.@taskID, @dest);
		}
		static NGAckC2SIntroduce @ReadNGAckC2SIntroduce(NGAckC2SIntroduce @instance, ProtoReader @source)
		{
			if ((object)@instance == null)
			{
				NGAckC2SIntroduce @__x1 = new NGAckC2SIntroduce();
				ProtoReader.NoteObject(@__x1, @source);
				@instance = @__x1;
			}
			if ((object)@instance == null)
			{
				NGAckC2SIntroduce @__x0 = new NGAckC2SIntroduce();
				ProtoReader.NoteObject(@__x0, @source);
				@instance = @__x0;
			}
			// Fills taskID from the single UInt32 the writer emitted.
			uint @__x2 = @source.ReadUInt32();
			@instance.@taskID = @__x2;
			if ((object)@instance == null)
			{
				NGAckC2SIntroduce @__x3 = new NGAckC2SIntroduce();
				ProtoReader.NoteObject(@__x3, @source);
				@instance = @__x3;
			}
			return @instance;
		}
		/// <summary>
		/// Writes actId and then the ranks list, as a count followed by each NGCampScore.
		/// </summary>
		static void @WriteNGAckCampActCampRank(NGAckCampActCampRank @instance, ProtoWriter @dest)
		{
			if ((object)@instance.GetType() != typeof(NGAckCampActCampRank))
			{
				ThrowUnexpectedSubtype(typeof(NGAckCampActCampRank), @instance.GetType());
			}
			ProtoWriter.WriteUInt16(@instance.@actId, @dest);
			// When ranks is null the method returns here, so neither a count nor any element
			// follows actId in the output.
			List<NGCampScore> @__x0 = @instance.@ranks;
			if (@__x0 == null)
			{
				return;
			}
			List<NGCampScore> @__x1;
			List<NGCampScore> @__x2 = @__x1 = (@__x0);
			int @__x3 = @__x2.Count;
			// The count is cast to ushort, which keeps only the low 16 bits. A list of 65,536
			// items writes a count of 0 and a list of 65,537 writes 1, while the foreach below
			// still writes every element.
			ProtoWriter.WriteUInt16((ushort)@__x3, @dest);
			foreach (NGCampScore @i in @__x1)
			{
				// Elements are written in list order directly after the count, each one by
				// WriteNGCampScore.
				WriteNGCampScore(@i, @dest);
			}
		}
		/// <summary>
		/// Mirrors the writer: actId first, then a UInt16 count and that many NGCampScore elements.
		/// </summary>
		static NGAckCampActCampRank @ReadNGAckCampActCampRank(NGAckCampActCampRank @instance, ProtoReader @source)
		{
			if ((object)@instance == null)
			{
				NGAckCampActCampRank @__x0 = new NGAckCampActCampRank();
				ProtoReader.NoteObject(@__x0, @source);
				@instance = @__x0;
			}
			if ((object)@instance == null)
			{
				NGAckCampActCampRank @__x3 = new NGAckCampActCampRank();
				ProtoReader.NoteObject(@__x3, @source);
				@instance = @__x3;
			}
			ushort @__x4 = @source.ReadUInt16();
			@instance.@actId = @__x4;
			if ((object)@instance == null)
			{
				NGAckCampActCampRank @__x5 = new NGAckCampActCampRank();
				ProtoReader.NoteObject(@__x5, @source);
				@instance = @__x5;
			}
			// When the instance already holds a ranks list, new elements are appended to it;
			// existing entries are not cleared first.
			List<NGCampScore> @__x1 = @instance.@ranks;
			if (@__x1 == null)
			{
				@__x1 = new List<NGCampScore>();
			}
			List<NGCampScore> @__x6 = @__x1;
			// The ushort local is reused as the element count once actId has been stored.
			@__x4 = @source.ReadUInt16();
			// The post-decrement tests the old value. A count of 3 runs the body with 3, 2 and 1
			// and then stops at 0, and a count of 0 skips the body entirely.
			while (@__x4-- > 0)
			{
				// Passing null makes ReadNGCampScore create each element as a new object.
				@__x6.Add(ReadNGCampScore(null, @source));
			}
			if ((object)@instance == null)
			{
				NGAckCampActCampRank @__x7 = new NGAckCampActCampRank();
				ProtoReader.NoteObject(@__x7, @source);
				@instance = @__x7;
			}
			return @instance;
		}
		/// <summary>
		/// Writes actId and campId as UInt16, version as UInt32, and then the ranks list of
		/// NGRoleScore.
		/// </summary>
		static void @WriteNGAckCampActRoleRank(NGAckCampActRoleRank @instance, ProtoWriter @dest)
		{
			if ((object)@instance.GetType() != typeof(NGAckCampActRoleRank))
			{
				ThrowUnexpectedSubtype(typeof(NGAckCampActRoleRank), @instance.GetType());
			}
			ProtoWriter.WriteUInt16(@instance.@actId, @dest);
			ProtoWriter.WriteUInt16(@instance.@campId, @dest);
			ProtoWriter.WriteUInt32(@instance.@version, @dest);
			// A null ranks list ends the output after version, with no count written.
			List<NGRoleScore> @__x0 = @instance.@ranks;
			if (@__x0 == null)
			{
				return;
			}
			List<NGRoleScore> @__x1;
			List<NGRoleScore> @__x2 = @__x1 = (@__x0);
			int @__x3 = @__x2.Count;
			// As in the camp-rank writer, the count keeps only the low 16 bits of the list's
			// Count.
			ProtoWriter.WriteUInt16((ushort)@__x3, @dest);
			foreach (NGRoleScore @i in @__x1)
			{
				WriteNGRoleScore(@i, @dest);
			}
		}
		/// <summary>
		/// Reads the three scalars in writer order and then appends the counted NGRoleScore
		/// elements.
		/// </summary>
		static NGAckCampActRoleRank @ReadNGAckCampActRoleRank(NGAckCampActRoleRank @instance, ProtoReader @source)
		{
			if ((object)@instance == null)
			{
				NGAckCampActRoleRank @__x0 = new NGAckCampActRoleRank();
				ProtoReader.NoteObject(@__x0, @source);
				@instance = @__x0;
			}
			if ((object)@instance == null)
			{
				NGAckCampActRoleRank @__x3 = new NGAckCampActRoleRank();
				ProtoReader.NoteObject(@__x3, @source);
				@instance = @__x3;
			}
			ushort @__x4 = @source.ReadUInt16();
			@instance.@actId = @__x4;
			if ((object)@instance == null)
			{
				NGAckCampActRoleRank @__x5 = new NGAckCampActRoleRank();
				ProtoReader.NoteObject(@__x5, @source);
				@instance = @__x5;
			}
			// The UInt16 local is reused for campId, because actId was already assigned.
			@__x4 = @source.ReadUInt16();
			@instance.@campId = @__x4;
			if ((object)@instance == null)
			{
				NGAckCampActRoleRank @__x6 = new NGAckCampActRoleRank();
				ProtoReader.NoteObject(@__x6, @source);
				@instance = @__x6;
			}
			// version needs its own uint local, since it is read as 32 bits.
			uint @__x7 = @source.ReadUInt32();
			@instance.@version = @__x7;
			if ((object)@instance == null)
			{
				NGAckCampActRoleRank @__x8 = new NGAckCampActRoleRank();
				ProtoReader.NoteObject(@__x8, @source);
				@instance = @__x8;
			}
			List<NGRoleScore> @__x1 = @instance.@ranks;
			if (@__x1 == null)
			{
				@__x1 = new List<NGRoleScore>();
			}
			List<NGRoleScore> @__x9 = @__x1;
			// The UInt16 local is reused again as the element count for the loop below.
			@__x4 = @source.ReadUInt16();
			while (@__x4-- > 0)
			{
				// Each element comes from ReadNGRoleScore with a null instance, so each one is a
				// new object.
				@__x9.Add(ReadNGRoleScore(null, @source));
			}
			if ((object)@instance == null)
			{
				NGAckCampActRoleRank @__x10 = new NGAckCampActRoleRank();
				ProtoReader.NoteObject(@__x10, @source);
				@instance = @__x10;
			}
			return @instance;
		}
		/// <summary>
		/// Writes actId as UInt16, then rank and score as UInt32.
		/// </summary>
		static void @WriteNGAckCampActSelfRank(NGAckCampActSelfRank @instance, ProtoWriter @dest)
		{
			if ((object)@instance.GetType() != typeof(NGAckCampActSelfRank))
			{
				ThrowUnexpectedSubtype(typeof(NGAckCampActSelfRank), @instance.GetType());
			}
			ProtoWriter.WriteUInt16(@instance.@actId, @dest);
			ProtoWriter.WriteUInt32(@instance.@rank, @dest);
			ProtoWriter.WriteUInt32(@instance.@score, @dest);
		}
		/// <summary>
		/// Reads actId, rank and score in that order; rank and score share one uint local.
		/// </summary>
		static NGAckCampActSelfRank @ReadNGAckCampActSelfRank(NGAckCampActSelfRank @instance, ProtoReader @source)
		{
			if ((object)@instance == null)
			{
				NGAckCampActSelfRank @__x0 = new NGAckCampActSelfRank();
				ProtoReader.NoteObject(@__x0, @source);
				@instance = @__x0;
			}
			if ((object)@instance == null)
			{
				NGAckCampActSelfRank @__x3 = new NGAckCampActSelfRank();
				ProtoReader.NoteObject(@__x3, @source);
				@instance = @__x3;
			}
			ushort @__x4 = @source.ReadUInt16();
			@instance.@actId = @__x4;
			if ((object)@instance == null)
			{
				NGAckCampActSelfRank @__x5 = new NGAckCampActSelfRank();
				ProtoReader.NoteObject(@__x5, @source);
				@instance = @__x5;
			}
			uint @__x6 = @source.ReadUInt32();
			@instance.@rank = @__x6;
			if ((object)@instance == null)
			{
				NGAckCampActSelfRank @__x7 = new NGAckCampActSelfRank();
				ProtoReader.NoteObject(@__x7, @source);
				@instance = @__x7;
			}
			// score is the second UInt32 after rank; the reader cannot tell them apart except by
			// position.
			@__x6 = @source.ReadUInt32();
			@instance.@score = @__x6;
			if ((object)@instance == null)
			{
				NGAckCampActSelfRank @__x8 = new NGAckCampActSelfRank();
				ProtoReader.NoteObject(@__x8, @source);
				@instance = @__x8;
			}
			return @instance;
		}
		/// <summary>
		/// The message's only field is the records list. A null list writes nothing after the type
		/// check, leaving an empty payload.
		/// </summary>
		static void @WriteNGAckCampFightRecord(NGAckCampFightRecord @instance, ProtoWriter @dest)
		{
			if ((object)@instance.GetType() != typeof(NGAckCampFightRecord))
			{
				ThrowUnexpectedSubtype(typeof(NGAckCampFightRecord), @instance.GetType());
			}
			List<FightRecord> @__x0 = @instance.@records;
			if (@__x0 == null)
			{
				return;
			}
			List<FightRecord> @__x1;
			List<FightRecord> @__x2 = @__x1 = (@__x0);
			int @__x3 = @__x2.Count;
			// Writes the UInt16 count, followed by each FightRecord through WriteFightRecord.
			ProtoWriter.WriteUInt16((ushort)@__x3, @dest);
			foreach (FightRecord @i in @__x1)
			{
				WriteFightRecord(@i, @dest);
			}
		}
		/// <summary>
		/// Reads a UInt16 count and appends that many FightRecord elements, each one read into a
		/// new object.
		/// </summary>
		static NGAckCampFightRecord @ReadNGAckCampFightRecord(NGAckCampFightRecord @instance, ProtoReader @source)
		{
			if ((object)@instance == null)
			{
				NGAckCampFightRecord @__x0 = new NGAckCampFightRecord();
				ProtoReader.NoteObject(@__x0, @source);
				@instance = @__x0;
			}
			if ((object)@instance == null)
			{
				NGAckCampFightRecord @__x2 = new NGAckCampFightRecord();
				ProtoReader.NoteObject(@__x2, @source);
				@instance = @__x2;
			}
			List<FightRecord> @__x1 = @instance.@records;
			if (@__x1 == null)
			{
				@__x1 = new List<FightRecord>();
			}
			List<FightRecord> @__x3 = @__x1;
			ushort @__x4 = @source.ReadUInt16();
			// A count of 0 leaves the list untouched. A count of 2 reads exactly two FightRecord
			// entries.
			while (@__x4-- > 0)
			{
				@__x3.Add(ReadFightRecord(null, @source));
			}
			if ((object)@instance == null)
			{
				NGAckCampFightRecord @__x5 = new NGAckCampFightRecord();
				ProtoReader.NoteObject(@__x5, @source);
				@instance = @__x5;
			}
			return @instance;
		}
		/// <summary>
		/// Writes score and winNum as UInt32, then the nested target message when it is present.
		/// </summary>
		static void @WriteNGAckCampFightSelect(NGAckCampFightSelect @instance, ProtoWriter @dest)
		{
			if ((object)@instance.GetType() != typeof(NGAckCampFightSelect))
			{
				ThrowUnexpectedSubtype(typeof(NGAckCampFightSelect), @instance.GetType());
			}
			ProtoWriter.WriteUInt32(@instance.@score, @dest);
			ProtoWriter.WriteUInt32(@instance.@winNum, @dest);
			// A null target ends the method, so the payload stops right after winNum.
			UserBattleInfo @__x0 = @instance.@target;
			if ((object)@__x0 == null)
			{
				return;
			}
			WriteUserBattleInfo(@__x0, @dest);
		}
		/// <summary>
		/// Reads score and winNum, then hands the nested target to ReadUserBattleInfo.
		/// </summary>
		static NGAckCampFightSelect @ReadNGAckCampFightSelect(NGAckCampFightSelect @instance, ProtoReader @source)
		{
			if ((object)@instance == null)
			{
				NGAckCampFightSelect @__x1 = new NGAckCampFightSelect();
				ProtoReader.NoteObject(@__x1, @source);
				@instance = @__x1;
			}
			if ((object)@instance == null)
			{
				NGAckCampFightSelect @__x0 = new NGAckCampFightSelect();
				ProtoReader.NoteObject(@__x0, @source);
				@instance = @__x0;
			}
			uint @__x2 = @source.ReadUInt32();
			@instance.@score = @__x2;
			if ((object)@instance == null)
			{
				NGAckCampFightSelect @__x3 = new NGAckCampFightSelect();
				ProtoReader.NoteObject(@__x3, @source);
				@instance = @__x3;
			}
			@__x2 = @source.ReadUInt32();
			@instance.@winNum = @__x2;
			if ((object)@instance == null)
			{
				NGAckCampFightSelect @__x4 = new NGAckCampFightSelect();
				ProtoReader.NoteObject(@__x4, @source);
				@instance = @__x4;
			}
			// The existing target is passed in, so ReadUserBattleInfo can fill it rather than
			// allocate a new one. The field is replaced only when a non-null result comes back.
			UserBattleInfo @__x5 = ReadUserBattleInfo(@instance.@target, @source);
			if ((object)@__x5 != null)
			{
				@instance.@target = @__x5;
			}
			if ((object)@instance == null)
			{
				NGAckCampFightSelect @__x6 = new NGAckCampFightSelect();
				ProtoReader.NoteObject(@__x6, @source);
				@instance = @__x6;
			}
			return @instance;
		}
		/// <summary>
		/// Writes remainFightCount as UInt16, then score and winNum as UInt32.
		/// </summary>
		static void @WriteNGAckCampFightSelf(NGAckCampFightSelf @instance, ProtoWriter @dest)
		{
			if ((object)@instance.GetType() != typeof(NGAckCampFightSelf))
			{
				ThrowUnexpectedSubtype(typeof(NGAckCampFightSelf), @instance.GetType());
			}
			ProtoWriter.WriteUInt16(@instance.@remainFightCount, @dest);
			ProtoWriter.WriteUInt32(@instance.@score, @dest);
			ProtoWriter.WriteUInt32(@instance.@winNum, @dest);
		}
		static NGAckCampFightSelf @ReadNGAckCampFightSelf(NGAckCampFightSelf @instance, ProtoReader @source)
		{
			if ((object)@instance == null)
			{
				NGAckCampFightSelf @__x1 = new NGAckCampFightSelf();
				ProtoReader.NoteObject(@__x1, @source);
				@instance = @__x1;
			}
			if ((object)@instance == null)
			{
				NGAckCampFightSelf @__x0 = new NGAckCampFightSelf();
				ProtoReader.NoteObject(@__x0, @source);
				@instance = @__x0;
			}
			// The first field is the 16-bit remainFightCount; the next two reads are 32-bit.
			ushort @__x2 = @source.ReadUInt16();
			@instance.@remainFightCount = @__x2;
			if ((object)@instance == null)
			{
				NGAckCampFightSelf @__x3 = new NGAckCampFightSelf();
				ProtoReader.NoteObject(@__x3, @source);
				@instance = @__x3;
			}
			uint @__x4 = @source.ReadUInt32();
			@instance.@score = @__x4;
			if ((object)@instance == null)
			{
				NGAckCampFightSelf @__x5 = new NGAckCampFightSelf();
				ProtoReader.NoteObject(@__x5, @source);
				@instance = @__x5;
			}
			// winNum reuses the uint local after score has been stored.
			@__x4 = @source.ReadUInt32();
			@instance.@winNum = @__x4;
			if ((object)@instance == null)
			{
				NGAckCampFightSelf @__x6 = new NGAckCampFightSelf();
				ProtoReader.NoteObject(@__x6, @source);
				@instance = @__x6;
			}
			return @instance;
		}
		/// <summary>
		/// Writes win as a byte, then report, score and winNum. This is the one writer here where a
		/// byte array is followed by further fields.
		/// </summary>
		static void @WriteNGAckCampFightTarget(NGAckCampFightTarget @instance, ProtoWriter @dest)
		{
			if ((object)@instance.GetType() != typeof(NGAckCampFightTarget))
			{
				ThrowUnexpectedSubtype(typeof(NGAckCampFightTarget), @instance.GetType());
			}
			ProtoWriter.WriteByte(@instance.@win, @dest);
			// When report is null, an empty byte array is written in its place, so score and
			// winNum stay where the reader expects them.
			byte[] @__x0 = @instance.@report;
			if (@__x0 != null)
			{
				ProtoWriter.WriteBytes(@__x0, @dest);
			}
			else
			{
				ProtoWriter.WriteBytes(new byte[0], @dest);
			}
			ProtoWriter.WriteUInt32(@instance.@score, @dest);
			ProtoWriter.WriteUInt32(@instance.@winNum, @dest);
		}
		/// <summary>
		/// Reads win, report, score and winNum in writer order.
		/// </summary>
		static NGAckCampFightTarget @ReadNGAckCampFightTarget(NGAckCampFightTarget @instance, ProtoReader @source)
		{
			if ((object)@instance == null)
			{
				NGAckCampFightTarget @__x0 = new NGAckCampFightTarget();
				ProtoReader.NoteObject(@__x0, @source);
				@instance = @__x0;
			}
			if ((object)@instance == null)
			{
				NGAckCampFightTarget @__x5 = new NGAckCampFightTarget();
				ProtoReader.NoteObject(@__x5, @source);
				@instance = @__x5;
			}
			byte @__x6 = @source.ReadByte();
			@instance.@win = @__x6;
			if ((object)@instance == null)
			{
				NGAckCampFightTarget @__x7 = new NGAckCampFightTarget();
				ProtoReader.NoteObject(@__x7, @source);
				@instance = @__x7;
			}
			byte[] @__x1 = @instance.@report;
			// The current report is given to AppendBytes, and the field is replaced only when the
			// call returns a non-null array.
			byte[] @__x8 = ProtoReader.AppendBytes(@__x1, @source);
			if (@__x8 != null)
			{
				@instance.@report = @__x8;
			}
			if ((object)@instance == null)
			{
				NGAckCampFightTarget @__x9 = new NGAckCampFightTarget();
				ProtoReader.NoteObject(@__x9, @source);
				@instance = @__x9;
			}
			// score is read only after the report bytes, so it depends on AppendBytes consuming
			// exactly what WriteBytes produced.
			uint @__x10 = @source.ReadUInt32();
			@instance.@score = @__x10;
			if ((object)@instance == null)
			{
				NGAckCampFightTarget @__x11 = new NGAckCampFightTarget();
				ProtoReader.NoteObject(@__x11, @source);
				@instance = @__x11;
			}
			@__x10 = @source.ReadUInt32();
			@instance.@winNum = @__x10;
			if ((object)@instance == null)
			{
				NGAckCampFightTarget @__x12 = new NGAckCampFightTarget();
				ProtoReader.NoteObject(@__x12, @source);
				@instance = @__x12;
			}
			return @instance;
		}
		/// <summary>
		/// The only field is carId, written as a UInt16.
		/// </summary>
		static void @WriteNGAckCampGrainGet(NGAckCampGrainGet @instance, ProtoWriter @dest)
		{
			if ((object)@instance.GetType() != typeof(NGAckCampGrainGet))
			{
				ThrowUnexpectedSubtype(typeof(NGAckCampGrainGet), @instance.GetType());
			}
			ProtoWriter.WriteUInt16(@instance.@carId, @dest);
		}
		/// <summary>
		/// Fills carId from the single UInt16 on the wire.
		/// </summary>
		static NGAckCampGrainGet @ReadNGAckCampGrainGet(NGAckCampGrainGet @instance, ProtoReader @source)
		{
			if ((object)@instance == null)
			{
				NGAckCampGrainGet @__x1 = new NGAckCampGrainGet();
				ProtoReader.NoteObject(@__x1, @source);
				@instance = @__x1;
			}
			if ((object)@instance == null)
			{
				NGAckCampGrainGet @__x0 = new NGAckCampGrainGet();
				ProtoReader.NoteObject(@__x0, @source);
				@instance = @__x0;
			}
			ushort @__x2 = @source.ReadUInt16();
			@instance.@carId = @__x2;
			if ((object)@instance == null)
			{
				NGAckCampGrainGet @__x3 = new NGAckCampGrainGet();
				ProtoReader.NoteObject(@__x3, @source);
				@instance = @__x3;
			}
			return @instance;
		}
		/// <summary>
		/// Writes transCount and robCount as UInt16, refleshCount, status and version as UInt32,
		/// refresh as a byte, and then the cars list.
		/// </summary>
		static void @WriteNGAckCampGrainInfo(NGAckCampGrainInfo @instance, ProtoWriter @dest)
		{
			if ((object)@instance.GetType() != typeof(NGAckCampGrainInfo))
			{
				ThrowUnexpectedSubtype(typeof(NGAckCampGrainInfo), @instance.GetType());
			}
			ProtoWriter.WriteUInt16(@instance.@transCount, @dest);
			ProtoWriter.WriteUInt16(@instance.@robCount, @dest);
			ProtoWriter.WriteUInt32(@instance.@refleshCount, @dest);
			ProtoWriter.WriteUInt32(@instance.@status, @dest);
			ProtoWriter.WriteUInt32(@instance.@version, @dest);
			ProtoWriter.WriteByte(@instance.@refresh, @dest);
			// When cars is null the output ends after refresh, with no count.
			List<NGTCampGrainCar> @__x0 = @instance.@cars;
			if (@__x0 == null)
			{
				return;
			}
			List<NGTCampGrainCar> @__x1;
			List<NGTCampGrainCar> @__x2 = @__x1 = (@__x0);
			int @__x3 = @__x2.Count;
			// The count is truncated to 16 bits here as well, and every car is still written by
			// WriteNGTCampGrainCar.
			ProtoWriter.WriteUInt16((ushort)@__x3, @dest);
			foreach (NGTCampGrainCar @i in @__x1)
			{
				WriteNGTCampGrainCar(@i, @dest);
			}
		}
		/// <summary>
		/// Reads the six scalars with widths matching the writer, then the counted NGTCampGrainCar
		/// elements.
		/// </summary>
		static NGAckCampGrainInfo @ReadNGAckCampGrainInfo(NGAckCampGrainInfo @instance, ProtoReader @source)
		{
			if ((object)@instance == null)
			{
				NGAckCampGrainInfo @__x1 = new NGAckCampGrainInfo();
				ProtoReader.NoteObject(@__x1, @source);
				@instance = @__x1;
			}
			if ((object)@instance == null)
			{
				NGAckCampGrainInfo @__x0 = new NGAckCampGrainInfo();
				ProtoReader.NoteObject(@__x0, @source);
				@instance = @__x0;
			}
			ushort @__x2 = @source.ReadUInt16();
			@instance.@transCount = @__x2;
			if ((object)@instance == null)
			{
				NGAckCampGrainInfo @__x3 = new NGAckCampGrainInfo();
				ProtoReader.NoteObject(@__x3, @source);
				@instance = @__x3;
			}
			@__x2 = @source.ReadUInt16();
			@instance.@robCount = @__x2;
			if ((object)@instance == null)
			{
				NGAckCampGrainInfo @__x4 = new NGAckCampGrainInfo();
				ProtoReader.NoteObject(@__x4, @source);
				@instance = @__x4;
			}
			// A separate uint local carries the three 32-bit fields refleshCount, status and
			// version in turn.
			uint @__x5 = @source.ReadUInt32();
			@instance.@refleshCount = @__x5;
			if ((object)@instance == null)
			{
				NGAckCampGrainInfo @__x6 = new NGAckCampGrainInfo();
				ProtoReader.NoteObject(@__x6, @source);
				@instance = @__x6;
			}
			@__x5 = @source.ReadUInt32();
			@instance.@status = @__x5;
			if ((object)@instance == null)
			{
				NGAckCampGrainInfo @__x7 = new NGAckCampGrainInfo();
				ProtoReader.NoteObject(@__x7, @source);
				@instance = @__x7;
			}
			@__x5 = @source.ReadUInt32();
			@instance.@version = @__x5;
			if ((object)@instance == null)
			{
				NGAckCampGrainInfo @__x8 = new NGAckCampGrainInfo();
				ProtoReader.NoteObject(@__x8, @source);
				@instance = @__x8;
			}
			// refresh is the single byte between version and the car count.
			byte @__x9 = @source.ReadByte();
			@instance.@refresh = @__x9;
			if ((object)@instance == null)
			{
				NGAckCampGrainInfo @__x10 = new NGAckCampGrainInfo();
				ProtoReader.NoteObject(@__x10, @source);
				@instance = @__x10;
			}
			// Cars are appended to the list already on the instance when there is one.
			List<NGTCampGrainCar> @__x13 = @instance.@cars;
			if (@__x13 == null)
			{
				@__x13 = new List<NGTCampGrainCar>();
			}
			List<NGTCampGrainCar> @__x11 = @__x13;
			// The UInt16 local first used for transCount is reused as the loop count.
			@__x2 = @source.ReadUInt16();
			while (@__x2-- > 0)
			{
				@__x11.Add(ReadNGTCampGrainCar(null, @source));
			}
			if ((object)@instance == null)
			{
				NGAckCampGrainInfo @__x12 = new NGAckCampGrainInfo();
				ProtoReader.NoteObject(@__x12, @source);
				@instance = @__x12;
			}
			return @instance;
		}
		/// <summary>
		/// Writes roleId as UInt32 and result as a byte, then report as the last field.
		/// </summary>
		static void @WriteNGAckCampGrainRob(NGAckCampGrainRob @instance, ProtoWriter @dest)
		{
			if ((object)@instance.GetType() != typeof(NGAckCampGrainRob))
			{
				ThrowUnexpectedSubtype(typeof(NGAckCampGrainRob), @instance.GetType());
			}
			ProtoWriter.WriteUInt32(@instance.@roleId, @dest);
			ProtoWriter.WriteByte(@instance.@result, @dest);
			byte[] @__x0 = @instance.@report;
			// Here a null report writes nothing at all. Because report is the final field, no
			// later field's position depends on it.
			if (@__x0 == null)
			{
				return;
			}
			ProtoWriter.WriteBytes(@__x0, @dest);
		}
		/// <summary>
		/// Reads roleId and result, then hands the current report to AppendBytes.
		/// </summary>
		static NGAckCampGrainRob @ReadNGAckCampGrainRob(NGAckCampGrainRob @instance, ProtoReader @source)
		{
			if ((object)@instance == null)
			{
				NGAckCampGrainRob @__x0 = new NGAckCampGrainRob();
				ProtoReader.NoteObject(@__x0, @source);
				@instance = @__x0;
			}
			if ((object)@instance == null)
			{
				NGAckCampGrainRob @__x3 = new NGAckCampGrainRob();
				ProtoReader.NoteObject(@__x3, @source);
				@instance = @__x3;
			}
			uint @__x4 = @source.ReadUInt32();
			@instance.@roleId = @__x4;
			if ((object)@instance == null)
			{
				NGAckCampGrainRob @__x5 = new NGAckCampGrainRob();
				ProtoReader.NoteObject(@__x5, @source);
				@instance = @__x5;
			}
			byte @__x6 = @source.ReadByte();
			@instance.@result = @__x6;
			if ((object)@instance == null)
			{
				NGAckCampGrainRob @__x7 = new NGAckCampGrainRob();
				ProtoReader.NoteObject(@__x7, @source);
				@instance = @__x7;
			}
			byte[] @__x1 = @instance.@report;
			// The report field is replaced only when AppendBytes returns a non-null array.
			byte[] @__x8 = ProtoReader.AppendBytes(@__x1, @source);
			if (@__x8 != null)
			{
				@instance.@report = @__x8;
			}
			if ((object)@instance == null)
			{
				NGAckCampGrainRob @__x9 = new NGAckCampGrainRob();
				ProtoReader.NoteObject(@__x9, @source);
				@instance = @__x9;
			}
			return @instance;
		}
		/// <summary>
		/// Writes version as UInt32, robbedCount as UInt16 and remainCount as UInt32, then the
		/// robEvents list.
		/// </summary>
		static void @WriteNGAckCampGrainSelfCar(NGAckCampGrainSelfCar @instance, ProtoWriter @dest)
		{
			if ((object)@instance.GetType() != typeof(NGAckCampGrainSelfCar))
			{
				ThrowUnexpectedSubtype(typeof(NGAckCampGrainSelfCar), @instance.GetType());
			}
			ProtoWriter.WriteUInt32(@instance.@version, @dest);
			ProtoWriter.WriteUInt16(@instance.@robbedCount, @dest);
			ProtoWriter.WriteUInt32(@instance.@remainCount, @dest);
			// A null robEvents list ends the output after remainCount, with no count.
			List<NGTCampRobbedEvent> @__x0 = @instance.@robEvents;
			if (@__x0 == null)
			{
				return;
			}
			List<NGTCampRobbedEvent> @__x1;
			List<NGTCampRobbedEvent> @__x2 = @__x1 = (@__x0);
			int @__x3 = @__x2.Count;
			// The count keeps only the low 16 bits of Count, and the loop still writes every
			// NGTCampRobbedEvent.
			ProtoWriter.WriteUInt16((ushort)@__x3, @dest);
			foreach (NGTCampRobbedEvent @i in @__x1)
			{
				WriteNGTCampRobbedEvent(@i, @dest);
			}
		}
	}
}
