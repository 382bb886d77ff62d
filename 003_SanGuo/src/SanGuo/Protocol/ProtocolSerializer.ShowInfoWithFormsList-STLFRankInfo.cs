/*
 * Converts a group of game protocol records to and from a binary stream, one pair of static
 * methods per record type, using the OneBuf ProtoWriter and ProtoReader. Each writer emits the
 * fields in a fixed order with no field tags, so each reader must consume them in that same order
 * for the stream to stay aligned. Nested records and list elements are handled by calling the
 * matching Write or Read method of another record type on this serializer. Lists go out as a
 * 16-bit element count followed by the elements. Readers accept an existing instance or null, and
 * for null they create the object and register it with the reader through NoteObject.
 */
using OneBuf;
using OneBuf.Meta;
using System.Collections.Generic;
namespace SanGuo.Protocol
{
	public sealed partial class ProtocolSerializer:TypeModel
	{
		/// <summary>
		/// Writes a user id, an optional nested show-info record and an optional list of form
		/// records. Fields are positional, so changing their order here also requires the same
		/// change in ReadShowInfoWithFormsList.
		/// </summary>
		private static void WriteShowInfoWithFormsList(ShowInfoWithFormsList a,ProtoWriter b)
		{
			// Only the exact record type is accepted; an instance of a derived class goes to
			// ThrowUnexpectedSubtype instead of being written.
			if(a.GetType()!=typeof(ShowInfoWithFormsList))
				TypeModel.ThrowUnexpectedSubtype(typeof(ShowInfoWithFormsList),a.GetType());
			ProtoWriter.WriteUInt32(a.dwUserId,b);
			RoleShowInfo showInfo_v=a.showInfo;
			// A null nested record adds no bytes at all, so nothing in the stream marks its
			// absence.
			if(null!=showInfo_v)
			{
				ProtocolSerializer.WriteRoleShowInfo(showInfo_v,b);
			}
			List<RoleFormInfoWithPowerStar> vecFormDetial_v=a.vecFormDetial;
			// The list is skipped entirely when null, count included, whereas an empty list still
			// writes a count of 0.
			if(null!=vecFormDetial_v)
			{
				List<RoleFormInfoWithPowerStar> vecFormDetial_vl=vecFormDetial_v;
				int len=vecFormDetial_vl.Count;
				// The count is cast to ushort, so it holds 0 to 65535; a list of 65536 entries
				// would be written as count 0 and its elements would still follow.
				ProtoWriter.WriteUInt16((ushort)len,b);
				foreach(RoleFormInfoWithPowerStar vecFormDetial_vl_i in vecFormDetial_vl)
				{
					ProtocolSerializer.WriteRoleFormInfoWithPowerStar(vecFormDetial_vl_i,b);
				}
			}
		}
		/// <summary>
		/// Reads the fields in the order WriteShowInfoWithFormsList emits them: a uint32 user id,
		/// then the nested show-info record, then a counted list of form records. When a is null, a
		/// new instance is created and noted with the reader before any field is read.
		/// </summary>
		private static ShowInfoWithFormsList ReadShowInfoWithFormsList(ShowInfoWithFormsList a,ProtoReader b)
		{
			if(a==null)
			{
				ShowInfoWithFormsList t=new ShowInfoWithFormsList();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			if(a==null)
			{
				ShowInfoWithFormsList t=new ShowInfoWithFormsList();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			// The user id is the first four-byte value in the record and is stored straight into
			// the instance.
			uint dwUserId_t=b.ReadUInt32();
			a.dwUserId=dwUserId_t;
			if(a==null)
			{
				ShowInfoWithFormsList t=new ShowInfoWithFormsList();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			// The current showInfo is passed in so the nested reader can fill an existing object;
			// the field is only replaced when the result is non-null.
			RoleShowInfo showInfo_t=ProtocolSerializer.ReadRoleShowInfo(a.showInfo,b);
			if(null!=showInfo_t)
			{
				a.showInfo=showInfo_t;
			}
			if(a==null)
			{
				ShowInfoWithFormsList t=new ShowInfoWithFormsList();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			// Starts from the instance's current list, or a fresh empty list when the field is
			// null, so new elements go after any entries already present.
			List<RoleFormInfoWithPowerStar> vecFormDetial_t=a.vecFormDetial;
			if(vecFormDetial_t==null)
			{
				vecFormDetial_t=new List<RoleFormInfoWithPowerStar>();
			}
			// The 16-bit count says how many elements follow; for example a count of 3 makes the
			// loop below read three form records, and a count of 0 reads none.
			ushort vecFormDetial_l=b.ReadUInt16();
			while(vecFormDetial_l>0)
			{
				// Passing null makes each element reader create and note a new element object
				// rather than reuse one.
				vecFormDetial_t.Add(ProtocolSerializer.ReadRoleFormInfoWithPowerStar(null,b));
				vecFormDetial_l--;
			}
			if(a==null)
			{
				ShowInfoWithFormsList t=new ShowInfoWithFormsList();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			return a;
		}
		/// <summary>
		/// Writes six fixed-size numeric fields, an optional name string, then two uint32 gate
		/// values, in the order ReadSTCityInfo expects.
		/// </summary>
		private static void WriteSTCityInfo(STCityInfo a,ProtoWriter b)
		{
			if(a.GetType()!=typeof(STCityInfo))
				TypeModel.ThrowUnexpectedSubtype(typeof(STCityInfo),a.GetType());
			ProtoWriter.WriteByte(a.byCityId,b);
			ProtoWriter.WriteByte(a.byCityStep,b);
			ProtoWriter.WriteUInt32(a.dwUserNum,b);
			ProtoWriter.WriteUInt32(a.dwDefendLegueId,b);
			ProtoWriter.WriteByte(a.byHasDefendAward,b);
			ProtoWriter.WriteByte(a.byInnerCity,b);
			string wLeagueName_v=a.wLeagueName;
			// A null name writes nothing, so the two gate values follow the preceding byte field
			// directly.
			if(null!=wLeagueName_v)
			{
				ProtoWriter.WriteString(wLeagueName_v,b);
			}
			// The gate maximum is written before the current value, and the reader takes them in
			// that same order.
			ProtoWriter.WriteUInt32(a.dwGateMaxHp,b);
			ProtoWriter.WriteUInt32(a.dwGateCurrenHp,b);
		}
		/// <summary>
		/// Reads a city record field by field in the order WriteSTCityInfo writes them: byte, byte,
		/// uint32, uint32, byte, byte, string, uint32, uint32. It creates and notes a new instance
		/// when a is null.
		/// </summary>
		private static STCityInfo ReadSTCityInfo(STCityInfo a,ProtoReader b)
		{
			if(a==null)
			{
				STCityInfo t=new STCityInfo();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			if(a==null)
			{
				STCityInfo t=new STCityInfo();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			// Byte fields take one byte each, so the two leading bytes together cover the first
			// two bytes of the record.
			byte byCityId_t=b.ReadByte();
			a.byCityId=byCityId_t;
			if(a==null)
			{
				STCityInfo t=new STCityInfo();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			byte byCityStep_t=b.ReadByte();
			a.byCityStep=byCityStep_t;
			if(a==null)
			{
				STCityInfo t=new STCityInfo();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint dwUserNum_t=b.ReadUInt32();
			a.dwUserNum=dwUserNum_t;
			if(a==null)
			{
				STCityInfo t=new STCityInfo();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint dwDefendLegueId_t=b.ReadUInt32();
			a.dwDefendLegueId=dwDefendLegueId_t;
			if(a==null)
			{
				STCityInfo t=new STCityInfo();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			byte byHasDefendAward_t=b.ReadByte();
			a.byHasDefendAward=byHasDefendAward_t;
			if(a==null)
			{
				STCityInfo t=new STCityInfo();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			byte byInnerCity_t=b.ReadByte();
			a.byInnerCity=byInnerCity_t;
			if(a==null)
			{
				STCityInfo t=new STCityInfo();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			// The name is read unconditionally; the field is only overwritten when the reader
			// returns a non-null string, otherwise any existing value stays.
			string wLeagueName_t=b.ReadString();
			if(null!=wLeagueName_t)
			{
				a.wLeagueName=wLeagueName_t;
			}
			if(a==null)
			{
				STCityInfo t=new STCityInfo();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			// The two gate values come last, after the variable-length name.
			uint dwGateMaxHp_t=b.ReadUInt32();
			a.dwGateMaxHp=dwGateMaxHp_t;
			if(a==null)
			{
				STCityInfo t=new STCityInfo();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint dwGateCurrenHp_t=b.ReadUInt32();
			a.dwGateCurrenHp=dwGateCurrenHp_t;
			if(a==null)
			{
				STCityInfo t=new STCityInfo();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			return a;
		}
		/// <summary>
		/// Writes six uint32 values, two optional strings and six optional nested resource records
		/// (three currency and three item fields). Each nested record is written with
		/// WriteIDCCampRes and adds nothing when null.
		/// </summary>
		private static void WriteSTDefendRecordCampRes(STDefendRecordCampRes a,ProtoWriter b)
		{
			if(a.GetType()!=typeof(STDefendRecordCampRes))
				TypeModel.ThrowUnexpectedSubtype(typeof(STDefendRecordCampRes),a.GetType());
			ProtoWriter.WriteUInt32(a.nid,b);
			ProtoWriter.WriteUInt32(a.uid,b);
			ProtoWriter.WriteUInt32(a.mid,b);
			ProtoWriter.WriteUInt32(a.result,b);
			ProtoWriter.WriteUInt32(a.campid,b);
			ProtoWriter.WriteUInt32(a.recordtime,b);
			// The two strings are independent; either may be null and is then simply absent from
			// the output.
			string legionname_v=a.legionname;
			if(null!=legionname_v)
			{
				ProtoWriter.WriteString(legionname_v,b);
			}
			string name_v=a.name;
			if(null!=name_v)
			{
				ProtoWriter.WriteString(name_v,b);
			}
			// Three currency records are written before the three item records, and the reader
			// relies on this order.
			IDCCampRes currency1_v=a.currency1;
			if(null!=currency1_v)
			{
				ProtocolSerializer.WriteIDCCampRes(currency1_v,b);
			}
			IDCCampRes currency2_v=a.currency2;
			if(null!=currency2_v)
			{
				ProtocolSerializer.WriteIDCCampRes(currency2_v,b);
			}
			IDCCampRes currency3_v=a.currency3;
			if(null!=currency3_v)
			{
				ProtocolSerializer.WriteIDCCampRes(currency3_v,b);
			}
			IDCCampRes item1_v=a.item1;
			if(null!=item1_v)
			{
				ProtocolSerializer.WriteIDCCampRes(item1_v,b);
			}
			IDCCampRes item2_v=a.item2;
			if(null!=item2_v)
			{
				ProtocolSerializer.WriteIDCCampRes(item2_v,b);
			}
			IDCCampRes item3_v=a.item3;
			if(null!=item3_v)
			{
				ProtocolSerializer.WriteIDCCampRes(item3_v,b);
			}
		}
		/// <summary>
		/// Reads a defence record in the order WriteSTDefendRecordCampRes writes it: six uint32
		/// values, two strings, then six nested resource records, creating and noting the instance
		/// when a is null.
		/// </summary>
		private static STDefendRecordCampRes ReadSTDefendRecordCampRes(STDefendRecordCampRes a,ProtoReader b)
		{
			if(a==null)
			{
				STDefendRecordCampRes t=new STDefendRecordCampRes();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			if(a==null)
			{
				STDefendRecordCampRes t=new STDefendRecordCampRes();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			// The six uint32 values are read back to back, each stored straight into its field.
			uint nid_t=b.ReadUInt32();
			a.nid=nid_t;
			if(a==null)
			{
				STDefendRecordCampRes t=new STDefendRecordCampRes();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint uid_t=b.ReadUInt32();
			a.uid=uid_t;
			if(a==null)
			{
				STDefendRecordCampRes t=new STDefendRecordCampRes();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint mid_t=b.ReadUInt32();
			a.mid=mid_t;
			if(a==null)
			{
				STDefendRecordCampRes t=new STDefendRecordCampRes();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint result_t=b.ReadUInt32();
			a.result=result_t;
			if(a==null)
			{
				STDefendRecordCampRes t=new STDefendRecordCampRes();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint campid_t=b.ReadUInt32();
			a.campid=campid_t;
			if(a==null)
			{
				STDefendRecordCampRes t=new STDefendRecordCampRes();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint recordtime_t=b.ReadUInt32();
			a.recordtime=recordtime_t;
			if(a==null)
			{
				STDefendRecordCampRes t=new STDefendRecordCampRes();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			// Each string only replaces the field when the reader returns a non-null value.
			string legionname_t=b.ReadString();
			if(null!=legionname_t)
			{
				a.legionname=legionname_t;
			}
			if(a==null)
			{
				STDefendRecordCampRes t=new STDefendRecordCampRes();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			string name_t=b.ReadString();
			if(null!=name_t)
			{
				a.name=name_t;
			}
			if(a==null)
			{
				STDefendRecordCampRes t=new STDefendRecordCampRes();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			// Each nested read receives the current field value so an existing object can be
			// filled in; a null result leaves the field as it was.
			IDCCampRes currency1_t=ProtocolSerializer.ReadIDCCampRes(a.currency1,b);
			if(null!=currency1_t)
			{
				a.currency1=currency1_t;
			}
			if(a==null)
			{
				STDefendRecordCampRes t=new STDefendRecordCampRes();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			IDCCampRes currency2_t=ProtocolSerializer.ReadIDCCampRes(a.currency2,b);
			if(null!=currency2_t)
			{
				a.currency2=currency2_t;
			}
			if(a==null)
			{
				STDefendRecordCampRes t=new STDefendRecordCampRes();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			IDCCampRes currency3_t=ProtocolSerializer.ReadIDCCampRes(a.currency3,b);
			if(null!=currency3_t)
			{
				a.currency3=currency3_t;
			}
			if(a==null)
			{
				STDefendRecordCampRes t=new STDefendRecordCampRes();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			// Item records follow the three currency records in the stream, matching the writer.
			IDCCampRes item1_t=ProtocolSerializer.ReadIDCCampRes(a.item1,b);
			if(null!=item1_t)
			{
				a.item1=item1_t;
			}
			if(a==null)
			{
				STDefendRecordCampRes t=new STDefendRecordCampRes();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			IDCCampRes item2_t=ProtocolSerializer.ReadIDCCampRes(a.item2,b);
			if(null!=item2_t)
			{
				a.item2=item2_t;
			}
			if(a==null)
			{
				STDefendRecordCampRes t=new STDefendRecordCampRes();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			IDCCampRes item3_t=ProtocolSerializer.ReadIDCCampRes(a.item3,b);
			if(null!=item3_t)
			{
				a.item3=item3_t;
			}
			if(a==null)
			{
				STDefendRecordCampRes t=new STDefendRecordCampRes();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			return a;
		}
		/// <summary>
		/// Writes an id and a count as two consecutive uint32 values, eight bytes in all.
		/// </summary>
		private static void WriteStEquipIdCount(StEquipIdCount a,ProtoWriter b)
		{
			if(a.GetType()!=typeof(StEquipIdCount))
				TypeModel.ThrowUnexpectedSubtype(typeof(StEquipIdCount),a.GetType());
			ProtoWriter.WriteUInt32(a.dwId,b);
			ProtoWriter.WriteUInt32(a.dwCount,b);
		}
		/// <summary>
		/// Reads the id then the count, each four bytes, after creating and noting an instance when
		/// a is null.
		/// </summary>
		private static StEquipIdCount ReadStEquipIdCount(StEquipIdCount a,ProtoReader b)
		{
			if(a==null)
			{
				StEquipIdCount t=new StEquipIdCount();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			if(a==null)
			{
				StEquipIdCount t=new StEquipIdCount();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint dwId_t=b.ReadUInt32();
			a.dwId=dwId_t;
			if(a==null)
			{
				StEquipIdCount t=new StEquipIdCount();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint dwCount_t=b.ReadUInt32();
			a.dwCount=dwCount_t;
			if(a==null)
			{
				StEquipIdCount t=new StEquipIdCount();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			return a;
		}
		/// <summary>
		/// Writes an equipment record: a uint64 equipment id, eight uint32 values, then two
		/// optional counted lists of id-count pairs. Each list element goes through
		/// WriteStEquipIdCount, so each takes eight bytes.
		/// </summary>
		private static void WriteStEquipInfo(StEquipInfo a,ProtoWriter b)
		{
			if(a.GetType()!=typeof(StEquipInfo))
				TypeModel.ThrowUnexpectedSubtype(typeof(StEquipInfo),a.GetType());
			ProtoWriter.WriteUInt64(a.qwEquipId,b);
			ProtoWriter.WriteUInt32(a.dwItemId,b);
			ProtoWriter.WriteUInt32(a.dwBagIndex,b);
			ProtoWriter.WriteUInt32(a.dwHeroId,b);
			ProtoWriter.WriteUInt32(a.dwWearPosition,b);
			ProtoWriter.WriteUInt32(a.dwStrength,b);
			ProtoWriter.WriteUInt32(a.dwStar,b);
			ProtoWriter.WriteUInt32(a.dwStrengthBenediction,b);
			ProtoWriter.WriteUInt32(a.dwStarBenediction,b);
			List<StEquipIdCount> vecSteelInfo_v=a.vecSteelInfo;
			// When this list is null neither its count nor its elements are written, and the
			// second list follows immediately.
			if(null!=vecSteelInfo_v)
			{
				List<StEquipIdCount> vecSteelInfo_vl=vecSteelInfo_v;
				int len=vecSteelInfo_vl.Count;
				// For example three pairs produce a two-byte count of 3 followed by 24 bytes of
				// pairs.
				ProtoWriter.WriteUInt16((ushort)len,b);
				foreach(StEquipIdCount vecSteelInfo_vl_i in vecSteelInfo_vl)
				{
					ProtocolSerializer.WriteStEquipIdCount(vecSteelInfo_vl_i,b);
				}
			}
			List<StEquipIdCount> vecSteelInfoTemp_v=a.vecSteelInfoTemp;
			// The second list uses the same count-plus-elements layout and comes after the first.
			if(null!=vecSteelInfoTemp_v)
			{
				List<StEquipIdCount> vecSteelInfoTemp_vl=vecSteelInfoTemp_v;
				int len=vecSteelInfoTemp_vl.Count;
				ProtoWriter.WriteUInt16((ushort)len,b);
				foreach(StEquipIdCount vecSteelInfoTemp_vl_i in vecSteelInfoTemp_vl)
				{
					ProtocolSerializer.WriteStEquipIdCount(vecSteelInfoTemp_vl_i,b);
				}
			}
		}
		/// <summary>
		/// Reads an equipment record in the writer's order: a uint64 id, eight uint32 values, then
		/// two counted lists of id-count pairs. It creates and notes an instance when a is null.
		/// </summary>
		private static StEquipInfo ReadStEquipInfo(StEquipInfo a,ProtoReader b)
		{
			if(a==null)
			{
				StEquipInfo t=new StEquipInfo();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			if(a==null)
			{
				StEquipInfo t=new StEquipInfo();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			// The equipment id is the only eight-byte value in the record and comes first.
			ulong qwEquipId_t=b.ReadUInt64();
			a.qwEquipId=qwEquipId_t;
			if(a==null)
			{
				StEquipInfo t=new StEquipInfo();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint dwItemId_t=b.ReadUInt32();
			a.dwItemId=dwItemId_t;
			if(a==null)
			{
				StEquipInfo t=new StEquipInfo();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint dwBagIndex_t=b.ReadUInt32();
			a.dwBagIndex=dwBagIndex_t;
			if(a==null)
			{
				StEquipInfo t=new StEquipInfo();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint dwHeroId_t=b.ReadUInt32();
			a.dwHeroId=dwHeroId_t;
			if(a==null)
			{
				StEquipInfo t=new StEquipInfo();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint dwWearPosition_t=b.ReadUInt32();
			a.dwWearPosition=dwWearPosition_t;
			if(a==null)
			{
				StEquipInfo t=new StEquipInfo();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint dwStrength_t=b.ReadUInt32();
			a.dwStrength=dwStrength_t;
			if(a==null)
			{
				StEquipInfo t=new StEquipInfo();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint dwStar_t=b.ReadUInt32();
			a.dwStar=dwStar_t;
			if(a==null)
			{
				StEquipInfo t=new StEquipInfo();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint dwStrengthBenediction_t=b.ReadUInt32();
			a.dwStrengthBenediction=dwStrengthBenediction_t;
			if(a==null)
			{
				StEquipInfo t=new StEquipInfo();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint dwStarBenediction_t=b.ReadUInt32();
			a.dwStarBenediction=dwStarBenediction_t;
			if(a==null)
			{
				StEquipInfo t=new StEquipInfo();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			// The first list starts from the instance's current list or a fresh one, and each loop
			// pass reads one new pair.
			List<StEquipIdCount> vecSteelInfo_t=a.vecSteelInfo;
			if(vecSteelInfo_t==null)
			{
				vecSteelInfo_t=new List<StEquipIdCount>();
			}
			// The count is a ushort, so the loop runs at most 65535 times per list.
			ushort vecSteelInfo_l=b.ReadUInt16();
			while(vecSteelInfo_l>0)
			{
				vecSteelInfo_t.Add(ProtocolSerializer.ReadStEquipIdCount(null,b));
				vecSteelInfo_l--;
			}
			if(a==null)
			{
				StEquipInfo t=new StEquipInfo();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			// The same local variables are reused for the second list, which starts from the
			// vecSteelInfoTemp field or a fresh list.
			vecSteelInfo_t=a.vecSteelInfoTemp;
			if(vecSteelInfo_t==null)
			{
				vecSteelInfo_t=new List<StEquipIdCount>();
			}
			// A second two-byte count is read here, directly after the last element of the first
			// list.
			vecSteelInfo_l=b.ReadUInt16();
			while(vecSteelInfo_l>0)
			{
				vecSteelInfo_t.Add(ProtocolSerializer.ReadStEquipIdCount(null,b));
				vecSteelInfo_l--;
			}
			if(a==null)
			{
				StEquipInfo t=new StEquipInfo();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			return a;
		}
		/// <summary>
		/// Writes an exchange record: a uint32 id, two optional counted lists of id-count entries,
		/// then two uint32 values.
		/// </summary>
		private static void WriteSTExchange(STExchange a,ProtoWriter b)
		{
			if(a.GetType()!=typeof(STExchange))
				TypeModel.ThrowUnexpectedSubtype(typeof(STExchange),a.GetType());
			ProtoWriter.WriteUInt32(a.ID,b);
			List<IdCount> CostItem_v=a.CostItem;
			// Each list is preceded by its ushort count; a null list writes neither count nor
			// elements.
			if(null!=CostItem_v)
			{
				List<IdCount> CostItem_vl=CostItem_v;
				int len=CostItem_vl.Count;
				ProtoWriter.WriteUInt16((ushort)len,b);
				foreach(IdCount CostItem_vl_i in CostItem_vl)
				{
					ProtocolSerializer.WriteIdCount(CostItem_vl_i,b);
				}
			}
			List<IdCount> GetItem_v=a.GetItem;
			if(null!=GetItem_v)
			{
				List<IdCount> GetItem_vl=GetItem_v;
				int len=GetItem_vl.Count;
				ProtoWriter.WriteUInt16((ushort)len,b);
				foreach(IdCount GetItem_vl_i in GetItem_vl)
				{
					ProtocolSerializer.WriteIdCount(GetItem_vl_i,b);
				}
			}
			// These two values come after both lists, so their position in the stream depends on
			// the list lengths.
			ProtoWriter.WriteUInt32(a.Gets,b);
			ProtoWriter.WriteUInt32(a.Got,b);
		}
		/// <summary>
		/// Reads an exchange record in the writer's order: id, first counted list, second counted
		/// list, then two uint32 values. A new instance is created and noted when a is null.
		/// </summary>
		private static STExchange ReadSTExchange(STExchange a,ProtoReader b)
		{
			if(a==null)
			{
				STExchange t=new STExchange();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			if(a==null)
			{
				STExchange t=new STExchange();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint ID_t=b.ReadUInt32();
			a.ID=ID_t;
			if(a==null)
			{
				STExchange t=new STExchange();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			// Elements are added to the instance's current list or to a fresh list when that field
			// is null.
			List<IdCount> CostItem_t=a.CostItem;
			if(CostItem_t==null)
			{
				CostItem_t=new List<IdCount>();
			}
			ushort CostItem_l=b.ReadUInt16();
			while(CostItem_l>0)
			{
				CostItem_t.Add(ProtocolSerializer.ReadIdCount(null,b));
				CostItem_l--;
			}
			if(a==null)
			{
				STExchange t=new STExchange();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			// The local list variable and counter are reused for the second list, which starts
			// from the GetItem field.
			CostItem_t=a.GetItem;
			if(CostItem_t==null)
			{
				CostItem_t=new List<IdCount>();
			}
			CostItem_l=b.ReadUInt16();
			while(CostItem_l>0)
			{
				CostItem_t.Add(ProtocolSerializer.ReadIdCount(null,b));
				CostItem_l--;
			}
			if(a==null)
			{
				STExchange t=new STExchange();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			// Both trailing values are read only after every element of both lists has been
			// consumed.
			uint Gets_t=b.ReadUInt32();
			a.Gets=Gets_t;
			if(a==null)
			{
				STExchange t=new STExchange();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint Got_t=b.ReadUInt32();
			a.Got=Got_t;
			if(a==null)
			{
				STExchange t=new STExchange();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			return a;
		}
		/// <summary>
		/// Writes a type byte, an optional name string and a uint32 time value, in that order.
		/// </summary>
		private static void WriteSTFightLog(STFightLog a,ProtoWriter b)
		{
			if(a.GetType()!=typeof(STFightLog))
				TypeModel.ThrowUnexpectedSubtype(typeof(STFightLog),a.GetType());
			ProtoWriter.WriteByte(a.byType,b);
			string strName_v=a.strName;
			if(null!=strName_v)
			{
				ProtoWriter.WriteString(strName_v,b);
			}
			// The time value comes after the name, which has variable length and is absent when
			// null.
			ProtoWriter.WriteUInt32(a.ctime,b);
		}
		/// <summary>
		/// Reads the type byte, the name and the time value in the order WriteSTFightLog writes
		/// them, creating and noting an instance when a is null.
		/// </summary>
		private static STFightLog ReadSTFightLog(STFightLog a,ProtoReader b)
		{
			if(a==null)
			{
				STFightLog t=new STFightLog();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			if(a==null)
			{
				STFightLog t=new STFightLog();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			byte byType_t=b.ReadByte();
			a.byType=byType_t;
			if(a==null)
			{
				STFightLog t=new STFightLog();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			// A null string result leaves any existing name on the instance unchanged.
			string strName_t=b.ReadString();
			if(null!=strName_t)
			{
				a.strName=strName_t;
			}
			if(a==null)
			{
				STFightLog t=new STFightLog();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint ctime_t=b.ReadUInt32();
			a.ctime=ctime_t;
			if(a==null)
			{
				STFightLog t=new STFightLog();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			return a;
		}
		/// <summary>
		/// Writes two uint32 values followed by an optional counted list of reward id-count
		/// entries.
		/// </summary>
		private static void WriteSTFundReward(STFundReward a,ProtoWriter b)
		{
			if(a.GetType()!=typeof(STFundReward))
				TypeModel.ThrowUnexpectedSubtype(typeof(STFundReward),a.GetType());
			ProtoWriter.WriteUInt32(a.level,b);
			ProtoWriter.WriteUInt32(a.status,b);
			List<IdCount> rewards_v=a.rewards;
			if(null!=rewards_v)
			{
				List<IdCount> rewards_vl=rewards_v;
				int len=rewards_vl.Count;
				// The ushort cast keeps only the low 16 bits of the count, so 65536 entries would
				// be counted as 0.
				ProtoWriter.WriteUInt16((ushort)len,b);
				foreach(IdCount rewards_vl_i in rewards_vl)
				{
					ProtocolSerializer.WriteIdCount(rewards_vl_i,b);
				}
			}
		}
		/// <summary>
		/// Reads two uint32 values then a counted list of reward entries, creating and noting an
		/// instance when a is null.
		/// </summary>
		private static STFundReward ReadSTFundReward(STFundReward a,ProtoReader b)
		{
			if(a==null)
			{
				STFundReward t=new STFundReward();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			if(a==null)
			{
				STFundReward t=new STFundReward();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint level_t=b.ReadUInt32();
			a.level=level_t;
			if(a==null)
			{
				STFundReward t=new STFundReward();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint status_t=b.ReadUInt32();
			a.status=status_t;
			if(a==null)
			{
				STFundReward t=new STFundReward();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			// Elements are added to the existing rewards list when there is one, otherwise to a
			// fresh list.
			List<IdCount> rewards_t=a.rewards;
			if(rewards_t==null)
			{
				rewards_t=new List<IdCount>();
			}
			// A count of 2 makes the loop read two entries through ReadIdCount, each a new object.
			ushort rewards_l=b.ReadUInt16();
			while(rewards_l>0)
			{
				rewards_t.Add(ProtocolSerializer.ReadIdCount(null,b));
				rewards_l--;
			}
			if(a==null)
			{
				STFundReward t=new STFundReward();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			return a;
		}
		/// <summary>
		/// Writes a ushort rank, an optional name string, then the score and league id as uint32
		/// values.
		/// </summary>
		private static void WriteSTLeagueRank(STLeagueRank a,ProtoWriter b)
		{
			if(a.GetType()!=typeof(STLeagueRank))
				TypeModel.ThrowUnexpectedSubtype(typeof(STLeagueRank),a.GetType());
			// The rank is a two-byte value, unlike the four-byte rank used by the STLFRankInfo
			// writer.
			ProtoWriter.WriteUInt16(a.wRank,b);
			string wLeagueName_v=a.wLeagueName;
			if(null!=wLeagueName_v)
			{
				ProtoWriter.WriteString(wLeagueName_v,b);
			}
			ProtoWriter.WriteUInt32(a.dwScore,b);
			ProtoWriter.WriteUInt32(a.dwLeagueId,b);
		}
		/// <summary>
		/// Reads the rank, name, score and league id in the order WriteSTLeagueRank writes them,
		/// creating and noting an instance when a is null.
		/// </summary>
		private static STLeagueRank ReadSTLeagueRank(STLeagueRank a,ProtoReader b)
		{
			if(a==null)
			{
				STLeagueRank t=new STLeagueRank();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			if(a==null)
			{
				STLeagueRank t=new STLeagueRank();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			ushort wRank_t=b.ReadUInt16();
			a.wRank=wRank_t;
			if(a==null)
			{
				STLeagueRank t=new STLeagueRank();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			// The name only replaces the field when a non-null string is returned.
			string wLeagueName_t=b.ReadString();
			if(null!=wLeagueName_t)
			{
				a.wLeagueName=wLeagueName_t;
			}
			if(a==null)
			{
				STLeagueRank t=new STLeagueRank();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint dwScore_t=b.ReadUInt32();
			a.dwScore=dwScore_t;
			if(a==null)
			{
				STLeagueRank t=new STLeagueRank();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint dwLeagueId_t=b.ReadUInt32();
			a.dwLeagueId=dwLeagueId_t;
			if(a==null)
			{
				STLeagueRank t=new STLeagueRank();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			return a;
		}
		/// <summary>
		/// Writes an id and a count as two consecutive uint32 values; the layout is the same as
		/// WriteStEquipIdCount.
		/// </summary>
		private static void WriteSTLFIdCount(STLFIdCount a,ProtoWriter b)
		{
			if(a.GetType()!=typeof(STLFIdCount))
				TypeModel.ThrowUnexpectedSubtype(typeof(STLFIdCount),a.GetType());
			ProtoWriter.WriteUInt32(a.dwId,b);
			ProtoWriter.WriteUInt32(a.dwCount,b);
		}
		/// <summary>
		/// Reads the id then the count, four bytes each, after creating and noting an instance when
		/// a is null.
		/// </summary>
		private static STLFIdCount ReadSTLFIdCount(STLFIdCount a,ProtoReader b)
		{
			if(a==null)
			{
				STLFIdCount t=new STLFIdCount();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			if(a==null)
			{
				STLFIdCount t=new STLFIdCount();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint dwId_t=b.ReadUInt32();
			a.dwId=dwId_t;
			if(a==null)
			{
				STLFIdCount t=new STLFIdCount();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			uint dwCount_t=b.ReadUInt32();
			a.dwCount=dwCount_t;
			if(a==null)
			{
				STLFIdCount t=new STLFIdCount();
				ProtoReader.NoteObject(t,b);
				a=t;
			}
			return a;
		}
		/// <summary>
		/// Writes four uint32 values (id, rank, score, league id) followed by an optional name
		/// string.
		/// </summary>
		private static void WriteSTLFRankInfo(STLFRankInfo a,ProtoWriter b)
		{
			if(a.GetType()!=typeof(STLFRankInfo))
				TypeModel.ThrowUnexpectedSubtype(typeof(STLFRankInfo),a.GetType());
			ProtoWriter.WriteUInt32(a.dwId,b);
			ProtoWriter.WriteUInt32(a.dwRank,b);
			ProtoWriter.WriteUInt32(a.dwScore,b);
			ProtoWriter.WriteUInt32(a.dwLeaugeId,b);
			// The name is the last field, so when it is null the record ends after the four
			// numeric values.
			string wName_v=a.wName;
			if(null!=wName_v)
			{
				ProtoWriter.WriteString(wName_v,b);
			}
		}
	}
}
