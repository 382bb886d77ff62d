/*
 * Converts a set of game acknowledgement messages to and from a flat byte stream, with one private
 * static Write/Read pair per message type on a partial serializer built on OneBuf's TypeModel.
 * Each writer checks the object's exact runtime type, then emits fields in a fixed order with no
 * tags or names, using single bytes, unsigned 32-bit values, booleans, raw byte arrays and lists
 * prefixed by a 16-bit count. Each reader accepts an existing instance or null, creates and notes
 * a new object when given null, and pulls the same fields back in the same order. Nested records
 * and list items go through the Write/Read helpers for their own types.
 */
namespace SanGuo.Protocol {

	public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel {
		private static void WriteNGAckFightHigherTarget(NGAckFightHigherTarget obj, OneBuf.ProtoWriter dest) {
			// GetType is compared for exact equality, so an instance of a derived class throws
			// through ThrowUnexpectedSubtype instead of being written with only this type's
			// fields; every writer below opens with the same check.
			if (obj.GetType() != typeof(NGAckFightHigherTarget)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckFightHigherTarget), obj.GetType());
			// A null result is written as an empty one and a null report as an empty array, as the
			// reader always reads both.
			WriteNGTArenaResult(obj.result ?? new NGTArenaResult(), dest);
			OneBuf.ProtoWriter.WriteBytes(obj.report ?? new byte[0], dest);
		}

		/// <summary>
		/// Reads the nested arena result and then the report bytes, in the writer's order, into the
		/// instance it was given or into a new one.
		/// </summary>
		private static NGAckFightHigherTarget ReadNGAckFightHigherTarget(NGAckFightHigherTarget instance, OneBuf.ProtoReader source) {
			// A caller with nothing to fill passes null, and the fresh object is handed to
			// NoteObject together with the source before any field is read; each reader in this
			// class starts this way.
			if (instance == null) {
				instance = new NGAckFightHigherTarget();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			if (instance == null) {
				instance = new NGAckFightHigherTarget();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			// The current result is passed in so ReadNGTArenaResult can fill the existing object;
			// a null return leaves instance.result as it was rather than clearing it.
			NGTArenaResult tmp_result = ReadNGTArenaResult(instance.result, source);
			if (tmp_result != null) instance.result = tmp_result;
			if (instance == null) {
				instance = new NGAckFightHigherTarget();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			// AppendBytes receives the report the instance already holds; the array it returns
			// replaces the field only when it is not null, so a null return keeps the earlier
			// report.
			byte[] tmp_report = OneBuf.ProtoReader.AppendBytes(instance.report, source);
			if (tmp_report != null) instance.report = tmp_report;
			if (instance == null) {
				instance = new NGAckFightHigherTarget();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			
			return instance;
		}
		/// <summary>
		/// Writes the history as a 16-bit item count followed by each STFightLog in list order;
		/// when wHistory is null, neither the count nor any item is written.
		/// </summary>
		private static void WriteNGAckFightHistory(NGAckFightHistory obj, OneBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(NGAckFightHistory)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckFightHistory), obj.GetType());
			if (obj.wHistory != null) {
				System.Collections.Generic.List<STFightLog> list = obj.wHistory;
				int count = list.Count;
				// The prefix is an unsigned 16-bit value, so the counts it can express run from 0
				// to 65535.
				OneBuf.ProtoWriter.WriteUInt16((ushort)count, dest);
				for (int i = 0; i < count; i++) {
					STFightLog item = list[i];
					// Each record's bytes follow directly after the previous one's, so record
					// boundaries come only from what WriteSTFightLog writes.
					WriteSTFightLog(item, dest);
				}
			}
		}

		/// <summary>
		/// Reads the 16-bit count and then that many STFightLog records, each through
		/// ReadSTFightLog with null, so every record read is a new object rather than a reused one.
		/// </summary>
		private static NGAckFightHistory ReadNGAckFightHistory(NGAckFightHistory instance, OneBuf.ProtoReader source) {
			if (instance == null) {
				instance = new NGAckFightHistory();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			if (instance == null) {
				instance = new NGAckFightHistory();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			// Items are appended to the list the instance already holds when there is one, after
			// any entries it had; otherwise they go into a list created here.
			System.Collections.Generic.List<STFightLog> tmp_wHistory = instance.wHistory;
			if (tmp_wHistory == null) tmp_wHistory = new System.Collections.Generic.List<STFightLog>();
			
			ushort read_wHistory = source.ReadUInt16();
			// Post-decrement tests the count before lowering it: a count of 3 tests 3, 2 and 1,
			// reading three records, and stops when it sees 0; a count of 0 reads nothing.
			while (read_wHistory-- != 0) {
				 STFightLog obj = ReadSTFightLog(null, source);
				tmp_wHistory.Add(obj);
			}
			if (instance == null) {
				instance = new NGAckFightHistory();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			
			return instance;
		}
		/// <summary>
		/// Writes the one-byte result code first and then the battle report bytes, which are
		/// written only when battleReportBuf is not null.
		/// </summary>
		private static void WriteNGAckFightLeagueBossMonster(NGAckFightLeagueBossMonster obj, OneBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(NGAckFightLeagueBossMonster)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckFightLeagueBossMonster), obj.GetType());
			OneBuf.ProtoWriter.WriteByte(obj.nResult, dest);
			if (obj.battleReportBuf != null)
				OneBuf.ProtoWriter.WriteBytes(obj.battleReportBuf, dest);
		}

		/// <summary>
		/// Reads the result byte and then the report bytes, in the same order the writer emits
		/// them; the result always overwrites the field, while the report follows the AppendBytes
		/// rule used above.
		/// </summary>
		private static NGAckFightLeagueBossMonster ReadNGAckFightLeagueBossMonster(NGAckFightLeagueBossMonster instance, OneBuf.ProtoReader source) {
			if (instance == null) {
				instance = new NGAckFightLeagueBossMonster();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			if (instance == null) {
				instance = new NGAckFightLeagueBossMonster();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			byte read_nResult = source.ReadByte();
			instance.nResult = read_nResult;
			if (instance == null) {
				instance = new NGAckFightLeagueBossMonster();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			byte[] tmp_battleReportBuf = OneBuf.ProtoReader.AppendBytes(instance.battleReportBuf, source);
			if (tmp_battleReportBuf != null) instance.battleReportBuf = tmp_battleReportBuf;
			if (instance == null) {
				instance = new NGAckFightLeagueBossMonster();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			
			return instance;
		}
		/// <summary>
		/// Field order is the PVE id as an unsigned 32-bit value, then the result byte, then the
		/// buff bytes when buff is not null; with no tags in the stream, the reader depends on
		/// exactly this order.
		/// </summary>
		private static void WriteNGAckFightLeaguePve(NGAckFightLeaguePve obj, OneBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(NGAckFightLeaguePve)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckFightLeaguePve), obj.GetType());
			OneBuf.ProtoWriter.WriteUInt32(obj.unPveID, dest);
			OneBuf.ProtoWriter.WriteByte(obj.result, dest);
			if (obj.buff != null)
				OneBuf.ProtoWriter.WriteBytes(obj.buff, dest);
		}

		/// <summary>
		/// Reads unPveID, then result, then buff; reading them in any other order would hand one
		/// field's bytes to another field without any error being raised here.
		/// </summary>
		private static NGAckFightLeaguePve ReadNGAckFightLeaguePve(NGAckFightLeaguePve instance, OneBuf.ProtoReader source) {
			if (instance == null) {
				instance = new NGAckFightLeaguePve();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			if (instance == null) {
				instance = new NGAckFightLeaguePve();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			uint read_unPveID = source.ReadUInt32();
			instance.unPveID = read_unPveID;
			if (instance == null) {
				instance = new NGAckFightLeaguePve();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			byte read_result = source.ReadByte();
			instance.result = read_result;
			if (instance == null) {
				instance = new NGAckFightLeaguePve();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			// A null from AppendBytes leaves buff untouched, so a reused instance keeps its
			// earlier buff in that case.
			byte[] tmp_buff = OneBuf.ProtoReader.AppendBytes(instance.buff, source);
			if (tmp_buff != null) instance.buff = tmp_buff;
			if (instance == null) {
				instance = new NGAckFightLeaguePve();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			
			return instance;
		}
		/// <summary>
		/// The message body is only the boss id, written as an unsigned 32-bit value.
		/// </summary>
		private static void WriteNGAckFightPvebossBattleCommit(NGAckFightPvebossBattleCommit obj, OneBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(NGAckFightPvebossBattleCommit)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckFightPvebossBattleCommit), obj.GetType());
			OneBuf.ProtoWriter.WriteUInt32(obj.bossid, dest);
		}

		/// <summary>
		/// Reads the single boss id, overwriting whatever value a reused instance held.
		/// </summary>
		private static NGAckFightPvebossBattleCommit ReadNGAckFightPvebossBattleCommit(NGAckFightPvebossBattleCommit instance, OneBuf.ProtoReader source) {
			if (instance == null) {
				instance = new NGAckFightPvebossBattleCommit();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			if (instance == null) {
				instance = new NGAckFightPvebossBattleCommit();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			uint read_bossid = source.ReadUInt32();
			instance.bossid = read_bossid;
			if (instance == null) {
				instance = new NGAckFightPvebossBattleCommit();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			
			return instance;
		}
		/// <summary>
		/// Writes the boss id, then the bytes in buf when buf is not null.
		/// </summary>
		private static void WriteNGAckFightPvebossBattleGround(NGAckFightPvebossBattleGround obj, OneBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(NGAckFightPvebossBattleGround)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckFightPvebossBattleGround), obj.GetType());
			OneBuf.ProtoWriter.WriteUInt32(obj.bossid, dest);
			if (obj.buf != null)
				OneBuf.ProtoWriter.WriteBytes(obj.buf, dest);
		}

		/// <summary>
		/// Reads bossid and then buf; bossid is always overwritten, while buf is replaced only by a
		/// non-null AppendBytes result.
		/// </summary>
		private static NGAckFightPvebossBattleGround ReadNGAckFightPvebossBattleGround(NGAckFightPvebossBattleGround instance, OneBuf.ProtoReader source) {
			if (instance == null) {
				instance = new NGAckFightPvebossBattleGround();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			if (instance == null) {
				instance = new NGAckFightPvebossBattleGround();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			uint read_bossid = source.ReadUInt32();
			instance.bossid = read_bossid;
			if (instance == null) {
				instance = new NGAckFightPvebossBattleGround();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			byte[] tmp_buf = OneBuf.ProtoReader.AppendBytes(instance.buf, source);
			if (tmp_buf != null) instance.buf = tmp_buf;
			if (instance == null) {
				instance = new NGAckFightPvebossBattleGround();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			
			return instance;
		}
		/// <summary>
		/// Writes three unsigned 32-bit values in this order: hero id, skill id, then current
		/// level.
		/// </summary>
		private static void WriteNGAckFightSoulLevelUp(NGAckFightSoulLevelUp obj, OneBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(NGAckFightSoulLevelUp)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckFightSoulLevelUp), obj.GetType());
			OneBuf.ProtoWriter.WriteUInt32(obj.dwHeroId, dest);
			OneBuf.ProtoWriter.WriteUInt32(obj.dwSkillId, dest);
			OneBuf.ProtoWriter.WriteUInt32(obj.dwCurrentLevel, dest);
		}

		/// <summary>
		/// Reads the three values back in the writer's order; because all three have the same type,
		/// reordering the reads would not fail but would quietly swap the ids and the level.
		/// </summary>
		private static NGAckFightSoulLevelUp ReadNGAckFightSoulLevelUp(NGAckFightSoulLevelUp instance, OneBuf.ProtoReader source) {
			if (instance == null) {
				instance = new NGAckFightSoulLevelUp();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			if (instance == null) {
				instance = new NGAckFightSoulLevelUp();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			uint read_dwHeroId = source.ReadUInt32();
			instance.dwHeroId = read_dwHeroId;
			if (instance == null) {
				instance = new NGAckFightSoulLevelUp();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			uint read_dwSkillId = source.ReadUInt32();
			instance.dwSkillId = read_dwSkillId;
			if (instance == null) {
				instance = new NGAckFightSoulLevelUp();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			uint read_dwCurrentLevel = source.ReadUInt32();
			instance.dwCurrentLevel = read_dwCurrentLevel;
			if (instance == null) {
				instance = new NGAckFightSoulLevelUp();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			
			return instance;
		}
		/// <summary>
		/// Writes three single bytes (city, city step, strong point), three unsigned 32-bit ids
		/// (target user, target copy, monster), the win flag as a boolean, and last the report
		/// bytes when report is not null.
		/// </summary>
		private static void WriteNGAckFightTarget(NGAckFightTarget obj, OneBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(NGAckFightTarget)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckFightTarget), obj.GetType());
			OneBuf.ProtoWriter.WriteByte(obj.byCityId, dest);
			OneBuf.ProtoWriter.WriteByte(obj.byCityStep, dest);
			OneBuf.ProtoWriter.WriteByte(obj.byStrongPointId, dest);
			OneBuf.ProtoWriter.WriteUInt32(obj.dwTargetUserId, dest);
			OneBuf.ProtoWriter.WriteUInt32(obj.dwTargetCopyId, dest);
			OneBuf.ProtoWriter.WriteUInt32(obj.dwMonsterId, dest);
			OneBuf.ProtoWriter.WriteBoolean(obj.win, dest);
			if (obj.report != null)
				OneBuf.ProtoWriter.WriteBytes(obj.report, dest);
		}

		/// <summary>
		/// Reads the eight fields in the writer's order: three bytes, three unsigned 32-bit ids, a
		/// boolean, then the report array.
		/// </summary>
		private static NGAckFightTarget ReadNGAckFightTarget(NGAckFightTarget instance, OneBuf.ProtoReader source) {
			if (instance == null) {
				instance = new NGAckFightTarget();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			if (instance == null) {
				instance = new NGAckFightTarget();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			// The byte fields hold values from 0 to 255, so a city id or step outside that range
			// cannot travel in this message.
			byte read_byCityId = source.ReadByte();
			instance.byCityId = read_byCityId;
			if (instance == null) {
				instance = new NGAckFightTarget();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			byte read_byCityStep = source.ReadByte();
			instance.byCityStep = read_byCityStep;
			if (instance == null) {
				instance = new NGAckFightTarget();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			byte read_byStrongPointId = source.ReadByte();
			instance.byStrongPointId = read_byStrongPointId;
			if (instance == null) {
				instance = new NGAckFightTarget();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			uint read_dwTargetUserId = source.ReadUInt32();
			instance.dwTargetUserId = read_dwTargetUserId;
			if (instance == null) {
				instance = new NGAckFightTarget();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			uint read_dwTargetCopyId = source.ReadUInt32();
			instance.dwTargetCopyId = read_dwTargetCopyId;
			if (instance == null) {
				instance = new NGAckFightTarget();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			uint read_dwMonsterId = source.ReadUInt32();
			instance.dwMonsterId = read_dwMonsterId;
			if (instance == null) {
				instance = new NGAckFightTarget();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			bool read_win = source.ReadBoolean();
			instance.win = read_win;
			if (instance == null) {
				instance = new NGAckFightTarget();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			// The report is the final field, so AppendBytes reads it after the win flag; a null
			// return keeps any report the instance already had.
			byte[] tmp_report = OneBuf.ProtoReader.AppendBytes(instance.report, source);
			if (tmp_report != null) instance.report = tmp_report;
			if (instance == null) {
				instance = new NGAckFightTarget();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			
			return instance;
		}
		/// <summary>
		/// Writes the paging values pageindex and maxcount ahead of the records, then SpotLogList
		/// as a 16-bit count and each TLPVESPOTRecord; a null list means nothing is written after
		/// maxcount.
		/// </summary>
		private static void WriteNGAckFigthSpotLog(NGAckFigthSpotLog obj, OneBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(NGAckFigthSpotLog)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckFigthSpotLog), obj.GetType());
			OneBuf.ProtoWriter.WriteUInt32(obj.pageindex, dest);
			OneBuf.ProtoWriter.WriteUInt32(obj.maxcount, dest);
			if (obj.SpotLogList != null) {
				System.Collections.Generic.List<TLPVESPOTRecord> list = obj.SpotLogList;
				int count = list.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)count, dest);
				for (int i = 0; i < count; i++) {
					TLPVESPOTRecord item = list[i];
					WriteTLPVESPOTRecord(item, dest);
				}
			}
		}

		/// <summary>
		/// Reads both paging values before the list, then the 16-bit count and that many records,
		/// each read into a new object by ReadTLPVESPOTRecord.
		/// </summary>
		private static NGAckFigthSpotLog ReadNGAckFigthSpotLog(NGAckFigthSpotLog instance, OneBuf.ProtoReader source) {
			if (instance == null) {
				instance = new NGAckFigthSpotLog();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			if (instance == null) {
				instance = new NGAckFigthSpotLog();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			uint read_pageindex = source.ReadUInt32();
			instance.pageindex = read_pageindex;
			if (instance == null) {
				instance = new NGAckFigthSpotLog();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			uint read_maxcount = source.ReadUInt32();
			instance.maxcount = read_maxcount;
			if (instance == null) {
				instance = new NGAckFigthSpotLog();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			// Records are appended to any list the instance already holds, so reading into a
			// reused instance places the new records after the ones it had.
			System.Collections.Generic.List<TLPVESPOTRecord> tmp_SpotLogList = instance.SpotLogList;
			if (tmp_SpotLogList == null) tmp_SpotLogList = new System.Collections.Generic.List<TLPVESPOTRecord>();
			
			ushort read_SpotLogList = source.ReadUInt16();
			while (read_SpotLogList-- != 0) {
				 TLPVESPOTRecord obj = ReadTLPVESPOTRecord(null, source);
				tmp_SpotLogList.Add(obj);
			}
			if (instance == null) {
				instance = new NGAckFigthSpotLog();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			
			return instance;
		}
		/// <summary>
		/// The body is just the league summary list, as a 16-bit count followed by each
		/// NGTLeagueSummary; a null leagueList writes no bytes at all for this message.
		/// </summary>
		private static void WriteNGAckFindLeague(NGAckFindLeague obj, OneBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(NGAckFindLeague)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckFindLeague), obj.GetType());
			if (obj.leagueList != null) {
				System.Collections.Generic.List<NGTLeagueSummary> list = obj.leagueList;
				int count = list.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)count, dest);
				for (int i = 0; i < count; i++) {
					NGTLeagueSummary item = list[i];
					WriteNGTLeagueSummary(item, dest);
				}
			}
		}

		/// <summary>
		/// Reads only the 16-bit count and that many NGTLeagueSummary items; with a count of 0 the
		/// loop body never runs.
		/// </summary>
		private static NGAckFindLeague ReadNGAckFindLeague(NGAckFindLeague instance, OneBuf.ProtoReader source) {
			if (instance == null) {
				instance = new NGAckFindLeague();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			if (instance == null) {
				instance = new NGAckFindLeague();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			System.Collections.Generic.List<NGTLeagueSummary> tmp_leagueList = instance.leagueList;
			if (tmp_leagueList == null) tmp_leagueList = new System.Collections.Generic.List<NGTLeagueSummary>();
			
			ushort read_leagueList = source.ReadUInt16();
			while (read_leagueList-- != 0) {
				 NGTLeagueSummary obj = ReadNGTLeagueSummary(null, source);
				tmp_leagueList.Add(obj);
			}
			if (instance == null) {
				instance = new NGAckFindLeague();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			
			return instance;
		}
		/// <summary>
		/// Writes the status value, then rewards as a 16-bit count followed by each STFundReward in
		/// list order, or nothing after status when rewards is null.
		/// </summary>
		private static void WriteNGAckFundStatus(NGAckFundStatus obj, OneBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(NGAckFundStatus)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckFundStatus), obj.GetType());
			OneBuf.ProtoWriter.WriteUInt32(obj.status, dest);
			if (obj.rewards != null) {
				System.Collections.Generic.List<STFundReward> list = obj.rewards;
				int count = list.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)count, dest);
				for (int i = 0; i < count; i++) {
					STFundReward item = list[i];
					WriteSTFundReward(item, dest);
				}
			}
		}

		/// <summary>
		/// Status is read before the reward count; a count of 2, for example, reads two
		/// STFundReward records back to back through ReadSTFundReward.
		/// </summary>
		private static NGAckFundStatus ReadNGAckFundStatus(NGAckFundStatus instance, OneBuf.ProtoReader source) {
			if (instance == null) {
				instance = new NGAckFundStatus();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			if (instance == null) {
				instance = new NGAckFundStatus();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			uint read_status = source.ReadUInt32();
			instance.status = read_status;
			if (instance == null) {
				instance = new NGAckFundStatus();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			System.Collections.Generic.List<STFundReward> tmp_rewards = instance.rewards;
			if (tmp_rewards == null) tmp_rewards = new System.Collections.Generic.List<STFundReward>();
			
			ushort read_rewards = source.ReadUInt16();
			while (read_rewards-- != 0) {
				 STFundReward obj = ReadSTFundReward(null, source);
				tmp_rewards.Add(obj);
			}
			if (instance == null) {
				instance = new NGAckFundStatus();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			
			return instance;
		}
		/// <summary>
		/// Writes the activity id as an unsigned 32-bit value, then the fightStar list as a 16-bit
		/// count with each item passed to WritetFightStar.
		/// </summary>
		private static void WriteNGAckGetActiveFightStartList(NGAckGetActiveFightStartList obj, OneBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(NGAckGetActiveFightStartList)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetActiveFightStartList), obj.GetType());
			OneBuf.ProtoWriter.WriteUInt32(obj.unActID, dest);
			if (obj.fightStar != null) {
				System.Collections.Generic.List<tFightStar> list = obj.fightStar;
				int count = list.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)count, dest);
				for (int i = 0; i < count; i++) {
					tFightStar item = list[i];
					WritetFightStar(item, dest);
				}
			}
		}

		/// <summary>
		/// Reads unActID, then the count and that many tFightStar items, each read as a new object
		/// and appended to the instance's list or to a new one.
		/// </summary>
		private static NGAckGetActiveFightStartList ReadNGAckGetActiveFightStartList(NGAckGetActiveFightStartList instance, OneBuf.ProtoReader source) {
			if (instance == null) {
				instance = new NGAckGetActiveFightStartList();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			if (instance == null) {
				instance = new NGAckGetActiveFightStartList();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			uint read_unActID = source.ReadUInt32();
			instance.unActID = read_unActID;
			if (instance == null) {
				instance = new NGAckGetActiveFightStartList();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			System.Collections.Generic.List<tFightStar> tmp_fightStar = instance.fightStar;
			if (tmp_fightStar == null) tmp_fightStar = new System.Collections.Generic.List<tFightStar>();
			
			ushort read_fightStar = source.ReadUInt16();
			while (read_fightStar-- != 0) {
				 tFightStar obj = ReadtFightStar(null, source);
				tmp_fightStar.Add(obj);
			}
			if (instance == null) {
				instance = new NGAckGetActiveFightStartList();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			
			return instance;
		}
		/// <summary>
		/// The activity type goes out as a single byte ahead of ActArray, which follows as a 16-bit
		/// count and each tActivity.
		/// </summary>
		private static void WriteNGAckGetActivityList(NGAckGetActivityList obj, OneBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(NGAckGetActivityList)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetActivityList), obj.GetType());
			OneBuf.ProtoWriter.WriteByte(obj.nActType, dest);
			if (obj.ActArray != null) {
				System.Collections.Generic.List<tActivity> list = obj.ActArray;
				int count = list.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)count, dest);
				for (int i = 0; i < count; i++) {
					tActivity item = list[i];
					WritetActivity(item, dest);
				}
			}
		}

		/// <summary>
		/// Reads nActType before the list; the type byte always overwrites the field, while items
		/// are appended after any entries already present.
		/// </summary>
		private static NGAckGetActivityList ReadNGAckGetActivityList(NGAckGetActivityList instance, OneBuf.ProtoReader source) {
			if (instance == null) {
				instance = new NGAckGetActivityList();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			if (instance == null) {
				instance = new NGAckGetActivityList();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			byte read_nActType = source.ReadByte();
			instance.nActType = read_nActType;
			if (instance == null) {
				instance = new NGAckGetActivityList();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			System.Collections.Generic.List<tActivity> tmp_ActArray = instance.ActArray;
			if (tmp_ActArray == null) tmp_ActArray = new System.Collections.Generic.List<tActivity>();
			
			ushort read_ActArray = source.ReadUInt16();
			while (read_ActArray-- != 0) {
				 tActivity obj = ReadtActivity(null, source);
				tmp_ActArray.Add(obj);
			}
			if (instance == null) {
				instance = new NGAckGetActivityList();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			
			return instance;
		}
		/// <summary>
		/// Writes two single bytes, bunStateAM first and bunStatePM second.
		/// </summary>
		private static void WriteNGAckGetBunState(NGAckGetBunState obj, OneBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(NGAckGetBunState)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetBunState), obj.GetType());
			OneBuf.ProtoWriter.WriteByte(obj.bunStateAM, dest);
			OneBuf.ProtoWriter.WriteByte(obj.bunStatePM, dest);
		}

		/// <summary>
		/// Reads bunStateAM and then bunStatePM; as single bytes, each stays within 0 to 255.
		/// </summary>
		private static NGAckGetBunState ReadNGAckGetBunState(NGAckGetBunState instance, OneBuf.ProtoReader source) {
			if (instance == null) {
				instance = new NGAckGetBunState();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			if (instance == null) {
				instance = new NGAckGetBunState();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			byte read_bunStateAM = source.ReadByte();
			instance.bunStateAM = read_bunStateAM;
			if (instance == null) {
				instance = new NGAckGetBunState();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			byte read_bunStatePM = source.ReadByte();
			instance.bunStatePM = read_bunStatePM;
			if (instance == null) {
				instance = new NGAckGetBunState();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			
			return instance;
		}
		/// <summary>
		/// Writes spotid as an unsigned 32-bit value, then the battleground bytes when battleground
		/// is not null.
		/// </summary>
		private static void WriteNGAckGetCommPveBattleGround(NGAckGetCommPveBattleGround obj, OneBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(NGAckGetCommPveBattleGround)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetCommPveBattleGround), obj.GetType());
			OneBuf.ProtoWriter.WriteUInt32(obj.spotid, dest);
			if (obj.battleground != null)
				OneBuf.ProtoWriter.WriteBytes(obj.battleground, dest);
		}

		/// <summary>
		/// Reads spotid and then the battleground bytes; the id is always overwritten, and the
		/// array is replaced only when AppendBytes returns a non-null result.
		/// </summary>
		private static NGAckGetCommPveBattleGround ReadNGAckGetCommPveBattleGround(NGAckGetCommPveBattleGround instance, OneBuf.ProtoReader source) {
			if (instance == null) {
				instance = new NGAckGetCommPveBattleGround();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			if (instance == null) {
				instance = new NGAckGetCommPveBattleGround();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			uint read_spotid = source.ReadUInt32();
			instance.spotid = read_spotid;
			if (instance == null) {
				instance = new NGAckGetCommPveBattleGround();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			byte[] tmp_battleground = OneBuf.ProtoReader.AppendBytes(instance.battleground, source);
			if (tmp_battleground != null) instance.battleground = tmp_battleground;
			if (instance == null) {
				instance = new NGAckGetCommPveBattleGround();
				OneBuf.ProtoReader.NoteObject(instance, source);
			}
			
			return instance;
		}
		/// <summary>
		/// Writes the type byte, the costsum value, then costSumInfo as a 16-bit count and each
		/// NGTCostSumData; a null costSumInfo ends the message after costsum.
		/// </summary>
		private static void WriteNGAckGetCostSum(NGAckGetCostSum obj, OneBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(NGAckGetCostSum)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetCostSum), obj.GetType());
			OneBuf.ProtoWriter.WriteByte(obj.type, dest);
			OneBuf.ProtoWriter.WriteUInt32(obj.costsum, dest);
			if (obj.costSumInfo != null) {
				System.Collections.Generic.List<NGTCostSumData> list = obj.costSumInfo;
				int count = list.Count;
				// Each item is written right after the count with no separator, so the reading
				// side must take exactly the number of items given in this prefix.
				OneBuf.ProtoWriter.WriteUInt16((ushort)count, dest);
				for (int i = 0; i < count; i++) {
					NGTCostSumData item = list[i];
					WriteNGTCostSumData(item, dest);
				}
			}
		}
	}
}
