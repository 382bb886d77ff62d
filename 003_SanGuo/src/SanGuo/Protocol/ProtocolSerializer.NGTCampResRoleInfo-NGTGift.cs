/*
 * Encodes and decodes a set of game protocol records as flat sequences of primitive values with no
 * field markers, so each Write method and its matching Read method must visit the same fields in
 * the same order and with the same widths. A writer first rejects any object whose runtime type is
 * not exactly the declared record type. It then emits scalars, strings only when they are
 * non-null, and lists as a UInt16 count followed by their elements. A reader either fills an
 * object the caller passes in or creates a new one. Records that contain lists hand each element
 * to the element type's own Read or Write method, such as IdCount or NGTCampResHeroInfo.
 */
namespace SanGuo.Protocol {
	public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel 
{

		
		
		/// <summary>
		/// Writes a role's fields in a fixed order: roleId, roleName, campId, battlePower, iconId,
		/// level, vipLevel, the heros list, the form list, then duTime. ReadNGTCampResRoleInfo
		/// consumes them in the same order.
		/// </summary>
		private static void WriteNGTCampResRoleInfo(NGTCampResRoleInfo obj, OneBuf.ProtoWriter dest)
		{
			// The check compares exact types, so an instance of a derived class throws here rather
			// than being written as its base. A null obj throws NullReferenceException from
			// GetType before anything is written.
			if(obj.GetType() != typeof(NGTCampResRoleInfo)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGTCampResRoleInfo), obj.GetType());
			OneBuf.ProtoWriter.WriteUInt32(obj.roleId, dest);
			
			// The string is emitted only when roleName is non-null. Nothing else is written in its
			// place, so the next value follows directly.
			if(obj.roleName != null)
			{
				OneBuf.ProtoWriter.WriteString(obj.roleName, dest);
				
			}
			// campId, level and vipLevel go out as 16-bit values, while battlePower and iconId go
			// out as 32-bit values. These widths must stay paired with the ReadUInt16 and
			// ReadUInt32 calls in the reader below.
			OneBuf.ProtoWriter.WriteUInt16(obj.campId, dest);
			OneBuf.ProtoWriter.WriteUInt32(obj.battlePower, dest);
			OneBuf.ProtoWriter.WriteUInt32(obj.iconId, dest);
			OneBuf.ProtoWriter.WriteUInt16(obj.level, dest);
			OneBuf.ProtoWriter.WriteUInt16(obj.vipLevel, dest);
			
			// Each hero is written through WriteNGTCampResHeroInfo, so the hero layout is defined
			// there and nested inside this record's byte stream.
			if(obj.heros != null)
			{
				System.Collections.Generic.List<NGTCampResHeroInfo> l = obj.heros;
				var cnt = l.Count;
				// Casting to ushort keeps only the low 16 bits. A list of 65537 heroes would
				// announce a count of 1 while writing all 65537 elements, so the list must hold at
				// most 65535 entries for the count to match.
				OneBuf.ProtoWriter.WriteUInt16((ushort)cnt, dest);
				for(int i=0; i<cnt; i++)
				{
					WriteNGTCampResHeroInfo(l[i], dest);
				}
			}
			
			// form holds plain UInt32 values, so each element is written directly with no nested
			// record method. The same UInt16 count rule applies.
			if(obj.form != null)
			{
				System.Collections.Generic.List<uint> l = obj.form;
				var cnt = l.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)cnt, dest);
				for(int i=0; i<cnt; i++)
				{
					OneBuf.ProtoWriter.WriteUInt32(l[i], dest);
				}
			}
			// duTime is the final field and is 64 bits wide. The reader also reads it last.
			OneBuf.ProtoWriter.WriteUInt64(obj.duTime, dest);
		}
		/// <summary>
		/// Fills obj in place when the caller supplies one, otherwise builds a new instance. It
		/// then reads every field in the writer's order and returns the populated object.
		/// </summary>
		private static NGTCampResRoleInfo ReadNGTCampResRoleInfo(NGTCampResRoleInfo obj, OneBuf.ProtoReader source){ 
			// Only this first check can create the object. Once obj is assigned, every later
			// identical check sees a non-null reference and does nothing.
			if (obj == null){ NGTCampResRoleInfo tmp = new NGTCampResRoleInfo(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			if (obj == null){ NGTCampResRoleInfo tmp = new NGTCampResRoleInfo(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			// tmp0 is reused for every 32-bit field (roleId, battlePower, iconId). Each value is
			// stored into obj before the next read overwrites tmp0.
			System.UInt32 tmp0;
			tmp0 = source.ReadUInt32();
			obj.roleId = tmp0;
			
			if (obj == null){ NGTCampResRoleInfo tmp = new NGTCampResRoleInfo(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			string tmp1;
			tmp1 = source.ReadString();
			// When ReadString yields null, the assignment is skipped, so a reused obj keeps
			// whatever roleName it already had.
			if(tmp1!=null)
			{
				obj.roleName = tmp1;
			}
			
			if (obj == null){ NGTCampResRoleInfo tmp = new NGTCampResRoleInfo(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			// tmp2 is reused for campId, level, vipLevel and both list counts. Each use stores its
			// value before the next ReadUInt16 replaces it.
			System.UInt16 tmp2;
			tmp2 = source.ReadUInt16();
			obj.campId = tmp2;
			
			if (obj == null){ NGTCampResRoleInfo tmp = new NGTCampResRoleInfo(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			tmp0 = source.ReadUInt32();
			obj.battlePower = tmp0;
			
			if (obj == null){ NGTCampResRoleInfo tmp = new NGTCampResRoleInfo(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			tmp0 = source.ReadUInt32();
			obj.iconId = tmp0;
			
			if (obj == null){ NGTCampResRoleInfo tmp = new NGTCampResRoleInfo(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			tmp2 = source.ReadUInt16();
			obj.level = tmp2;
			
			if (obj == null){ NGTCampResRoleInfo tmp = new NGTCampResRoleInfo(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			tmp2 = source.ReadUInt16();
			obj.vipLevel = tmp2;
			
			if (obj == null){ NGTCampResRoleInfo tmp = new NGTCampResRoleInfo(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			// When obj.heros already holds a list, decoded heroes are appended after its existing
			// entries rather than replacing them.
			System.Collections.Generic.List<NGTCampResHeroInfo> tmp3 = obj.heros;
			if(tmp3 == null) tmp3 = new System.Collections.Generic.List<NGTCampResHeroInfo>();
			tmp2 = source.ReadUInt16();
			// Post-decrement drives the loop. For a count of 3, the test sees 3, 2 and 1 as true
			// and 0 as false, giving exactly three reads. A count of 0 reads nothing. tmp2 wraps
			// to 65535 afterwards, but it is overwritten by the next count read.
			while ((tmp2--)>0)
			tmp3.Add(ReadNGTCampResHeroInfo(null, source));
			
			
			if (obj == null){ NGTCampResRoleInfo tmp = new NGTCampResRoleInfo(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			// Same append-after-existing behaviour as heros, with each element read as a raw
			// UInt32.
			System.Collections.Generic.List<uint> tmp4 = obj.form;
			if(tmp4 == null) tmp4 = new System.Collections.Generic.List<uint>();
			tmp2 = source.ReadUInt16();
			while ((tmp2--)>0)
			tmp4.Add(source.ReadUInt32());
			
			
			if (obj == null){ NGTCampResRoleInfo tmp = new NGTCampResRoleInfo(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			System.UInt64 tmp5;
			// Read as 64 bits to match the writer's WriteUInt64 for duTime.
			tmp5 = source.ReadUInt64();
			obj.duTime = tmp5;
			
			if (obj == null){ NGTCampResRoleInfo tmp = new NGTCampResRoleInfo(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			return obj;
		}
		/// <summary>
		/// Writes roleId as UInt32, roleName only when non-null, then robCount as UInt32, in that
		/// order.
		/// </summary>
		private static void WriteNGTCampRobbedEvent(NGTCampRobbedEvent obj, OneBuf.ProtoWriter dest)
		{
			if(obj.GetType() != typeof(NGTCampRobbedEvent)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGTCampRobbedEvent), obj.GetType());
			OneBuf.ProtoWriter.WriteUInt32(obj.roleId, dest);
			
			if(obj.roleName != null)
			{
				OneBuf.ProtoWriter.WriteString(obj.roleName, dest);
				
			}
			OneBuf.ProtoWriter.WriteUInt32(obj.robCount, dest);
		}
		/// <summary>
		/// Mirrors WriteNGTCampRobbedEvent. A supplied obj is filled in place, and a null one is
		/// replaced by a new instance before the first field is read.
		/// </summary>
		private static NGTCampRobbedEvent ReadNGTCampRobbedEvent(NGTCampRobbedEvent obj, OneBuf.ProtoReader source){ 
			if (obj == null){ NGTCampRobbedEvent tmp = new NGTCampRobbedEvent(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			if (obj == null){ NGTCampRobbedEvent tmp = new NGTCampRobbedEvent(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			System.UInt32 tmp0;
			tmp0 = source.ReadUInt32();
			obj.roleId = tmp0;
			
			if (obj == null){ NGTCampRobbedEvent tmp = new NGTCampRobbedEvent(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			string tmp1;
			tmp1 = source.ReadString();
			// A null result leaves any roleName already on a reused obj untouched.
			if(tmp1!=null)
			{
				obj.roleName = tmp1;
			}
			
			if (obj == null){ NGTCampRobbedEvent tmp = new NGTCampRobbedEvent(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			// tmp0 is reused here for robCount once roleId has already been stored.
			tmp0 = source.ReadUInt32();
			obj.robCount = tmp0;
			
			if (obj == null){ NGTCampRobbedEvent tmp = new NGTCampRobbedEvent(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			return obj;
		}
		/// <summary>
		/// Writes roleId, an optional roleName, then nFeedCount as 16 bits and nDamage as 64 bits.
		/// </summary>
		private static void WriteNGTChallengeBossMonsterRank(NGTChallengeBossMonsterRank obj, OneBuf.ProtoWriter dest)
		{
			if(obj.GetType() != typeof(NGTChallengeBossMonsterRank)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGTChallengeBossMonsterRank), obj.GetType());
			OneBuf.ProtoWriter.WriteUInt32(obj.roleId, dest);
			
			if(obj.roleName != null)
			{
				OneBuf.ProtoWriter.WriteString(obj.roleName, dest);
				
			}
			// nFeedCount is 16 bits wide, while the next field, nDamage, is 64 bits. The reader
			// must keep the same pair of widths.
			OneBuf.ProtoWriter.WriteUInt16(obj.nFeedCount, dest);
			OneBuf.ProtoWriter.WriteUInt64(obj.nDamage, dest);
		}
		/// <summary>
		/// Mirrors WriteNGTChallengeBossMonsterRank field for field and width for width.
		/// </summary>
		private static NGTChallengeBossMonsterRank ReadNGTChallengeBossMonsterRank(NGTChallengeBossMonsterRank obj, OneBuf.ProtoReader source){ 
			if (obj == null){ NGTChallengeBossMonsterRank tmp = new NGTChallengeBossMonsterRank(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			if (obj == null){ NGTChallengeBossMonsterRank tmp = new NGTChallengeBossMonsterRank(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			System.UInt32 tmp0;
			tmp0 = source.ReadUInt32();
			obj.roleId = tmp0;
			
			if (obj == null){ NGTChallengeBossMonsterRank tmp = new NGTChallengeBossMonsterRank(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			string tmp1;
			tmp1 = source.ReadString();
			if(tmp1!=null)
			{
				obj.roleName = tmp1;
			}
			
			if (obj == null){ NGTChallengeBossMonsterRank tmp = new NGTChallengeBossMonsterRank(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			System.UInt16 tmp2;
			tmp2 = source.ReadUInt16();
			obj.nFeedCount = tmp2;
			
			if (obj == null){ NGTChallengeBossMonsterRank tmp = new NGTChallengeBossMonsterRank(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			// A separate UInt64 temporary is used because tmp0 and tmp2 are narrower types.
			System.UInt64 tmp3;
			tmp3 = source.ReadUInt64();
			obj.nDamage = tmp3;
			
			if (obj == null){ NGTChallengeBossMonsterRank tmp = new NGTChallengeBossMonsterRank(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			return obj;
		}
		/// <summary>
		/// Writes two 32-bit identifiers followed by plot as a single byte, which limits plot to
		/// the range 0 to 255.
		/// </summary>
		private static void WriteNGTChapRecord(NGTChapRecord obj, OneBuf.ProtoWriter dest)
		{
			if(obj.GetType() != typeof(NGTChapRecord)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGTChapRecord), obj.GetType());
			OneBuf.ProtoWriter.WriteUInt32(obj.chapterID, dest);
			OneBuf.ProtoWriter.WriteUInt32(obj.sceneID, dest);
			OneBuf.ProtoWriter.WriteByte(obj.plot, dest);
		}
		/// <summary>
		/// Reads chapterID and sceneID through the shared tmp0, then plot as one byte, matching the
		/// writer's order.
		/// </summary>
		private static NGTChapRecord ReadNGTChapRecord(NGTChapRecord obj, OneBuf.ProtoReader source){ 
			if (obj == null){ NGTChapRecord tmp = new NGTChapRecord(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			if (obj == null){ NGTChapRecord tmp = new NGTChapRecord(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			System.UInt32 tmp0;
			tmp0 = source.ReadUInt32();
			obj.chapterID = tmp0;
			
			if (obj == null){ NGTChapRecord tmp = new NGTChapRecord(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			tmp0 = source.ReadUInt32();
			obj.sceneID = tmp0;
			
			if (obj == null){ NGTChapRecord tmp = new NGTChapRecord(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			System.Byte tmp1;
			tmp1 = source.ReadByte();
			obj.plot = tmp1;
			
			if (obj == null){ NGTChapRecord tmp = new NGTChapRecord(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			return obj;
		}
		/// <summary>
		/// Writes tid and count as two consecutive UInt32 values with no other content.
		/// </summary>
		private static void WriteNGTCodeBackItem(NGTCodeBackItem obj, OneBuf.ProtoWriter dest)
		{
			if(obj.GetType() != typeof(NGTCodeBackItem)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGTCodeBackItem), obj.GetType());
			OneBuf.ProtoWriter.WriteUInt32(obj.tid, dest);
			OneBuf.ProtoWriter.WriteUInt32(obj.count, dest);
		}
		/// <summary>
		/// Reads tid then count. Both use tmp0, and each is stored before the next read.
		/// </summary>
		private static NGTCodeBackItem ReadNGTCodeBackItem(NGTCodeBackItem obj, OneBuf.ProtoReader source){ 
			if (obj == null){ NGTCodeBackItem tmp = new NGTCodeBackItem(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			if (obj == null){ NGTCodeBackItem tmp = new NGTCodeBackItem(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			System.UInt32 tmp0;
			tmp0 = source.ReadUInt32();
			obj.tid = tmp0;
			
			if (obj == null){ NGTCodeBackItem tmp = new NGTCodeBackItem(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			tmp0 = source.ReadUInt32();
			obj.count = tmp0;
			
			if (obj == null){ NGTCodeBackItem tmp = new NGTCodeBackItem(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			return obj;
		}
		/// <summary>
		/// Writes uid as 64 bits, tid as 32 bits and type as one byte. The reader below uses these
		/// exact widths in this order.
		/// </summary>
		private static void WriteNGTCombineResult(NGTCombineResult obj, OneBuf.ProtoWriter dest)
		{
			if(obj.GetType() != typeof(NGTCombineResult)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGTCombineResult), obj.GetType());
			OneBuf.ProtoWriter.WriteUInt64(obj.uid, dest);
			OneBuf.ProtoWriter.WriteUInt32(obj.tid, dest);
			OneBuf.ProtoWriter.WriteByte(obj.type, dest);
		}
		/// <summary>
		/// Each field gets its own temporary of matching width (UInt64, UInt32, Byte) before being
		/// stored on obj.
		/// </summary>
		private static NGTCombineResult ReadNGTCombineResult(NGTCombineResult obj, OneBuf.ProtoReader source){ 
			if (obj == null){ NGTCombineResult tmp = new NGTCombineResult(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			if (obj == null){ NGTCombineResult tmp = new NGTCombineResult(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			System.UInt64 tmp0;
			tmp0 = source.ReadUInt64();
			obj.uid = tmp0;
			
			if (obj == null){ NGTCombineResult tmp = new NGTCombineResult(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			System.UInt32 tmp1;
			tmp1 = source.ReadUInt32();
			obj.tid = tmp1;
			
			if (obj == null){ NGTCombineResult tmp = new NGTCombineResult(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			System.Byte tmp2;
			tmp2 = source.ReadByte();
			obj.type = tmp2;
			
			if (obj == null){ NGTCombineResult tmp = new NGTCombineResult(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			return obj;
		}
		/// <summary>
		/// Writes lmin, lmax and battle_power as three consecutive UInt32 values.
		/// </summary>
		private static void WriteNGTCondition(NGTCondition obj, OneBuf.ProtoWriter dest)
		{
			if(obj.GetType() != typeof(NGTCondition)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGTCondition), obj.GetType());
			OneBuf.ProtoWriter.WriteUInt32(obj.lmin, dest);
			OneBuf.ProtoWriter.WriteUInt32(obj.lmax, dest);
			OneBuf.ProtoWriter.WriteUInt32(obj.battle_power, dest);
		}
		/// <summary>
		/// Reads the three UInt32 fields in writer order through the single tmp0 temporary.
		/// </summary>
		private static NGTCondition ReadNGTCondition(NGTCondition obj, OneBuf.ProtoReader source){ 
			if (obj == null){ NGTCondition tmp = new NGTCondition(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			if (obj == null){ NGTCondition tmp = new NGTCondition(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			System.UInt32 tmp0;
			tmp0 = source.ReadUInt32();
			obj.lmin = tmp0;
			
			if (obj == null){ NGTCondition tmp = new NGTCondition(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			tmp0 = source.ReadUInt32();
			obj.lmax = tmp0;
			
			if (obj == null){ NGTCondition tmp = new NGTCondition(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			tmp0 = source.ReadUInt32();
			obj.battle_power = tmp0;
			
			if (obj == null){ NGTCondition tmp = new NGTCondition(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			return obj;
		}
		/// <summary>
		/// Writes costsum as UInt32 and status as one byte, then the itemarray list if it is
		/// non-null.
		/// </summary>
		private static void WriteNGTCostSumData(NGTCostSumData obj, OneBuf.ProtoWriter dest)
		{
			if(obj.GetType() != typeof(NGTCostSumData)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGTCostSumData), obj.GetType());
			OneBuf.ProtoWriter.WriteUInt32(obj.costsum, dest);
			OneBuf.ProtoWriter.WriteByte(obj.status, dest);
			
			if(obj.itemarray != null)
			{
				System.Collections.Generic.List<IdCount> l = obj.itemarray;
				var cnt = l.Count;
				// As with the other lists, the count is cast to ushort, so itemarray must hold at
				// most 65535 entries for the count to match the elements that follow.
				OneBuf.ProtoWriter.WriteUInt16((ushort)cnt, dest);
				for(int i=0; i<cnt; i++)
				{
					// Each entry's layout is defined by WriteIdCount, which the matching reader
					// decodes through ReadIdCount.
					WriteIdCount(l[i], dest);
				}
			}
		}
		/// <summary>
		/// Mirrors WriteNGTCostSumData: costsum, status, then a UInt16 count followed by that many
		/// IdCount records.
		/// </summary>
		private static NGTCostSumData ReadNGTCostSumData(NGTCostSumData obj, OneBuf.ProtoReader source){ 
			if (obj == null){ NGTCostSumData tmp = new NGTCostSumData(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			if (obj == null){ NGTCostSumData tmp = new NGTCostSumData(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			System.UInt32 tmp0;
			tmp0 = source.ReadUInt32();
			obj.costsum = tmp0;
			
			if (obj == null){ NGTCostSumData tmp = new NGTCostSumData(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			System.Byte tmp1;
			tmp1 = source.ReadByte();
			obj.status = tmp1;
			
			if (obj == null){ NGTCostSumData tmp = new NGTCostSumData(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			// When obj.itemarray already exists, decoded items are appended after its current
			// contents.
			System.Collections.Generic.List<IdCount> tmp2 = obj.itemarray;
			if(tmp2 == null) tmp2 = new System.Collections.Generic.List<IdCount>();
			System.UInt16 tmp3;
			tmp3 = source.ReadUInt16();
			// For a count of 2, the test passes on 2 and 1 and stops at 0, giving two ReadIdCount
			// calls, each with null so every item is a new instance.
			while ((tmp3--)>0)
			tmp2.Add(ReadIdCount(null, source));
			
			
			if (obj == null){ NGTCostSumData tmp = new NGTCostSumData(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			return obj;
		}
		/// <summary>
		/// Uses the same two-UInt32 layout as NGTCodeBackItem: tid then count.
		/// </summary>
		private static void WriteNGTDrop(NGTDrop obj, OneBuf.ProtoWriter dest)
		{
			if(obj.GetType() != typeof(NGTDrop)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGTDrop), obj.GetType());
			OneBuf.ProtoWriter.WriteUInt32(obj.tid, dest);
			OneBuf.ProtoWriter.WriteUInt32(obj.count, dest);
		}
		/// <summary>
		/// Reads tid then count through tmp0, in writer order.
		/// </summary>
		private static NGTDrop ReadNGTDrop(NGTDrop obj, OneBuf.ProtoReader source){ 
			if (obj == null){ NGTDrop tmp = new NGTDrop(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			if (obj == null){ NGTDrop tmp = new NGTDrop(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			System.UInt32 tmp0;
			tmp0 = source.ReadUInt32();
			obj.tid = tmp0;
			
			if (obj == null){ NGTDrop tmp = new NGTDrop(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			tmp0 = source.ReadUInt32();
			obj.count = tmp0;
			
			if (obj == null){ NGTDrop tmp = new NGTDrop(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			return obj;
		}
		/// <summary>
		/// Writes indexID and needCounts as UInt32, awardFlag as one byte, then the awardItems list
		/// as a UInt16 count followed by IdCount records.
		/// </summary>
		private static void WriteNGTEquipBuyAwardInfo(NGTEquipBuyAwardInfo obj, OneBuf.ProtoWriter dest)
		{
			if(obj.GetType() != typeof(NGTEquipBuyAwardInfo)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGTEquipBuyAwardInfo), obj.GetType());
			OneBuf.ProtoWriter.WriteUInt32(obj.indexID, dest);
			OneBuf.ProtoWriter.WriteUInt32(obj.needCounts, dest);
			OneBuf.ProtoWriter.WriteByte(obj.awardFlag, dest);
			
			if(obj.awardItems != null)
			{
				System.Collections.Generic.List<IdCount> l = obj.awardItems;
				var cnt = l.Count;
				// A list longer than 65535 entries would announce a truncated count here, so
				// awardItems must stay within that limit.
				OneBuf.ProtoWriter.WriteUInt16((ushort)cnt, dest);
				for(int i=0; i<cnt; i++)
				{
					WriteIdCount(l[i], dest);
				}
			}
		}
		/// <summary>
		/// Mirrors WriteNGTEquipBuyAwardInfo, including reading the list count as UInt16.
		/// </summary>
		private static NGTEquipBuyAwardInfo ReadNGTEquipBuyAwardInfo(NGTEquipBuyAwardInfo obj, OneBuf.ProtoReader source){ 
			if (obj == null){ NGTEquipBuyAwardInfo tmp = new NGTEquipBuyAwardInfo(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			if (obj == null){ NGTEquipBuyAwardInfo tmp = new NGTEquipBuyAwardInfo(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			System.UInt32 tmp0;
			tmp0 = source.ReadUInt32();
			obj.indexID = tmp0;
			
			if (obj == null){ NGTEquipBuyAwardInfo tmp = new NGTEquipBuyAwardInfo(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			tmp0 = source.ReadUInt32();
			obj.needCounts = tmp0;
			
			if (obj == null){ NGTEquipBuyAwardInfo tmp = new NGTEquipBuyAwardInfo(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			System.Byte tmp1;
			tmp1 = source.ReadByte();
			obj.awardFlag = tmp1;
			
			if (obj == null){ NGTEquipBuyAwardInfo tmp = new NGTEquipBuyAwardInfo(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			// Existing awardItems on a reused obj are kept, and decoded items are added after
			// them.
			System.Collections.Generic.List<IdCount> tmp2 = obj.awardItems;
			if(tmp2 == null) tmp2 = new System.Collections.Generic.List<IdCount>();
			System.UInt16 tmp3;
			tmp3 = source.ReadUInt16();
			while ((tmp3--)>0)
			tmp2.Add(ReadIdCount(null, source));
			
			
			if (obj == null){ NGTEquipBuyAwardInfo tmp = new NGTEquipBuyAwardInfo(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			return obj;
		}
		/// <summary>
		/// Writes rank, userID and userCount as UInt32 values, then the awardItems list with the
		/// same count-prefix rule as the other lists.
		/// </summary>
		private static void WriteNGTEquipBuyRankInfo(NGTEquipBuyRankInfo obj, OneBuf.ProtoWriter dest)
		{
			if(obj.GetType() != typeof(NGTEquipBuyRankInfo)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGTEquipBuyRankInfo), obj.GetType());
			OneBuf.ProtoWriter.WriteUInt32(obj.rank, dest);
			OneBuf.ProtoWriter.WriteUInt32(obj.userID, dest);
			OneBuf.ProtoWriter.WriteUInt32(obj.userCount, dest);
			
			if(obj.awardItems != null)
			{
				System.Collections.Generic.List<IdCount> l = obj.awardItems;
				var cnt = l.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)cnt, dest);
				for(int i=0; i<cnt; i++)
				{
					WriteIdCount(l[i], dest);
				}
			}
		}
		/// <summary>
		/// Mirrors WriteNGTEquipBuyRankInfo. After the three UInt32 fields, a UInt16 count decides
		/// how many ReadIdCount calls follow.
		/// </summary>
		private static NGTEquipBuyRankInfo ReadNGTEquipBuyRankInfo(NGTEquipBuyRankInfo obj, OneBuf.ProtoReader source){ 
			if (obj == null){ NGTEquipBuyRankInfo tmp = new NGTEquipBuyRankInfo(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			if (obj == null){ NGTEquipBuyRankInfo tmp = new NGTEquipBuyRankInfo(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			System.UInt32 tmp0;
			tmp0 = source.ReadUInt32();
			obj.rank = tmp0;
			
			if (obj == null){ NGTEquipBuyRankInfo tmp = new NGTEquipBuyRankInfo(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			tmp0 = source.ReadUInt32();
			obj.userID = tmp0;
			
			if (obj == null){ NGTEquipBuyRankInfo tmp = new NGTEquipBuyRankInfo(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			tmp0 = source.ReadUInt32();
			obj.userCount = tmp0;
			
			if (obj == null){ NGTEquipBuyRankInfo tmp = new NGTEquipBuyRankInfo(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			System.Collections.Generic.List<IdCount> tmp1 = obj.awardItems;
			if(tmp1 == null) tmp1 = new System.Collections.Generic.List<IdCount>();
			System.UInt16 tmp2;
			tmp2 = source.ReadUInt16();
			// The loop runs exactly count times, so a count of 0 reads no items and leaves the
			// list unchanged.
			while ((tmp2--)>0)
			tmp1.Add(ReadIdCount(null, source));
			
			
			if (obj == null){ NGTEquipBuyRankInfo tmp = new NGTEquipBuyRankInfo(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			return obj;
		}
		/// <summary>
		/// Writes shopitemid then hadbuycount, both as UInt32.
		/// </summary>
		private static void WriteNGTExpShopItem(NGTExpShopItem obj, OneBuf.ProtoWriter dest)
		{
			if(obj.GetType() != typeof(NGTExpShopItem)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGTExpShopItem), obj.GetType());
			OneBuf.ProtoWriter.WriteUInt32(obj.shopitemid, dest);
			OneBuf.ProtoWriter.WriteUInt32(obj.hadbuycount, dest);
		}
		/// <summary>
		/// Reads shopitemid then hadbuycount through tmp0, storing each before the next read.
		/// </summary>
		private static NGTExpShopItem ReadNGTExpShopItem(NGTExpShopItem obj, OneBuf.ProtoReader source){ 
			if (obj == null){ NGTExpShopItem tmp = new NGTExpShopItem(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			if (obj == null){ NGTExpShopItem tmp = new NGTExpShopItem(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			System.UInt32 tmp0;
			tmp0 = source.ReadUInt32();
			obj.shopitemid = tmp0;
			
			if (obj == null){ NGTExpShopItem tmp = new NGTExpShopItem(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			tmp0 = source.ReadUInt32();
			obj.hadbuycount = tmp0;
			
			if (obj == null){ NGTExpShopItem tmp = new NGTExpShopItem(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			return obj;
		}
		/// <summary>
		/// Writes roleId, an optional roleName, then nEnergy and nFeedCount as two 16-bit values.
		/// </summary>
		private static void WriteNGTFeedBossMonsterRank(NGTFeedBossMonsterRank obj, OneBuf.ProtoWriter dest)
		{
			if(obj.GetType() != typeof(NGTFeedBossMonsterRank)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGTFeedBossMonsterRank), obj.GetType());
			OneBuf.ProtoWriter.WriteUInt32(obj.roleId, dest);
			
			if(obj.roleName != null)
			{
				OneBuf.ProtoWriter.WriteString(obj.roleName, dest);
				
			}
			// nEnergy comes before nFeedCount. Swapping them here without swapping the reader
			// would silently exchange the two values, because both have the same width.
			OneBuf.ProtoWriter.WriteUInt16(obj.nEnergy, dest);
			OneBuf.ProtoWriter.WriteUInt16(obj.nFeedCount, dest);
		}
		/// <summary>
		/// Mirrors WriteNGTFeedBossMonsterRank. tmp2 is reused for nEnergy and then nFeedCount.
		/// </summary>
		private static NGTFeedBossMonsterRank ReadNGTFeedBossMonsterRank(NGTFeedBossMonsterRank obj, OneBuf.ProtoReader source){ 
			if (obj == null){ NGTFeedBossMonsterRank tmp = new NGTFeedBossMonsterRank(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			if (obj == null){ NGTFeedBossMonsterRank tmp = new NGTFeedBossMonsterRank(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			System.UInt32 tmp0;
			tmp0 = source.ReadUInt32();
			obj.roleId = tmp0;
			
			if (obj == null){ NGTFeedBossMonsterRank tmp = new NGTFeedBossMonsterRank(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			string tmp1;
			tmp1 = source.ReadString();
			if(tmp1!=null)
			{
				obj.roleName = tmp1;
			}
			
			if (obj == null){ NGTFeedBossMonsterRank tmp = new NGTFeedBossMonsterRank(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			System.UInt16 tmp2;
			tmp2 = source.ReadUInt16();
			obj.nEnergy = tmp2;
			
			if (obj == null){ NGTFeedBossMonsterRank tmp = new NGTFeedBossMonsterRank(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			tmp2 = source.ReadUInt16();
			obj.nFeedCount = tmp2;
			
			if (obj == null){ NGTFeedBossMonsterRank tmp = new NGTFeedBossMonsterRank(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			return obj;
		}
		/// <summary>
		/// Writes level as UInt32 followed by status as a single byte.
		/// </summary>
		private static void WriteNGTGift(NGTGift obj, OneBuf.ProtoWriter dest)
		{
			if(obj.GetType() != typeof(NGTGift)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGTGift), obj.GetType());
			OneBuf.ProtoWriter.WriteUInt32(obj.level, dest);
			OneBuf.ProtoWriter.WriteByte(obj.status, dest);
		}
		/// <summary>
		/// Reads level then status in writer order. A supplied obj is filled in place, and a null
		/// one is replaced by a new instance first.
		/// </summary>
		private static NGTGift ReadNGTGift(NGTGift obj, OneBuf.ProtoReader source){ 
			if (obj == null){ NGTGift tmp = new NGTGift(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			if (obj == null){ NGTGift tmp = new NGTGift(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			System.UInt32 tmp0;
			tmp0 = source.ReadUInt32();
			obj.level = tmp0;
			
			if (obj == null){ NGTGift tmp = new NGTGift(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			System.Byte tmp1;
			tmp1 = source.ReadByte();
			obj.status = tmp1;
			
			if (obj == null){ NGTGift tmp = new NGTGift(); OneBuf.ProtoReader.NoteObject(tmp, source); obj = tmp;}
			return obj;
		}
	}
}
