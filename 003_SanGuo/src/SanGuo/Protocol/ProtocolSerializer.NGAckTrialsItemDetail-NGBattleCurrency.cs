

/*
 * Converts a run of game protocol messages to and from a stream through paired static Write and
 * Read methods on the shared serializer model. Each Write method first rejects any object whose
 * runtime type is a subclass of the declared message type, then emits the fields one after another
 * in a fixed order with no tags or lengths. The matching Read method consumes the same fields in
 * the same order, so a change to the order or width of a field on one side needs the same change
 * on the other. Read methods accept an existing instance or null, and build and register a new
 * instance when given null. Lists are framed by a 16-bit element count, followed by each element
 * serialized through the element type's own Write or Read method.
 */
using System.Collections.Generic;
using OneBuf;
using OneBuf.Meta;


namespace SanGuo.Protocol {
				public sealed partial class ProtocolSerializer : TypeModel {
		
		/// <summary>
		/// Reads a trials item detail in this order: the user id as 64 bits, then level and zone as
		/// 16 bits each. Next come zone rank, then the VIP level as one byte. Battle power, picture
		/// id, umMount and camp title follow as 32 bits each, then the name string, and last a
		/// counted list of TTrialsAttr entries.
		/// </summary>
		private static NGAckTrialsItemDetail ReadNGAckTrialsItemDetail(NGAckTrialsItemDetail obj, ProtoReader reader) {
		// A new instance is created and registered with the reader only when the caller passed
		// null. A passed-in instance is filled in place, with each field overwritten as it is
		// read.
		if (obj == null) { NGAckTrialsItemDetail created = new NGAckTrialsItemDetail(); ProtoReader.NoteObject(created, reader); obj = created; }
		if (obj == null) { NGAckTrialsItemDetail created = new NGAckTrialsItemDetail(); ProtoReader.NoteObject(created, reader); obj = created; }
		ulong v10_2;
		v10_2=reader.ReadUInt64();
		// The value is assigned straight to the field, with no range check; every ulong read is
		// accepted.
		obj.unUserID=v10_2;
if (obj == null) { NGAckTrialsItemDetail created = new NGAckTrialsItemDetail(); ProtoReader.NoteObject(created, reader); obj = created; }
		ushort v11_2;
		v11_2=reader.ReadUInt16();
		obj.nLevel=v11_2;
if (obj == null) { NGAckTrialsItemDetail created = new NGAckTrialsItemDetail(); ProtoReader.NoteObject(created, reader); obj = created; }
		ushort v12_2;
		v12_2=reader.ReadUInt16();
		obj.nZone=v12_2;
if (obj == null) { NGAckTrialsItemDetail created = new NGAckTrialsItemDetail(); ProtoReader.NoteObject(created, reader); obj = created; }
		uint v13_2;
		v13_2=reader.ReadUInt32();
		obj.unZoneRank=v13_2;
if (obj == null) { NGAckTrialsItemDetail created = new NGAckTrialsItemDetail(); ProtoReader.NoteObject(created, reader); obj = created; }
		byte v14_2;
		v14_2=reader.ReadByte();
		obj.nVipLevel=v14_2;
if (obj == null) { NGAckTrialsItemDetail created = new NGAckTrialsItemDetail(); ProtoReader.NoteObject(created, reader); obj = created; }
		uint v15_2;
		v15_2=reader.ReadUInt32();
		obj.unBattlePower=v15_2;
if (obj == null) { NGAckTrialsItemDetail created = new NGAckTrialsItemDetail(); ProtoReader.NoteObject(created, reader); obj = created; }
		uint v16_2;
		v16_2=reader.ReadUInt32();
		obj.unPicID=v16_2;
if (obj == null) { NGAckTrialsItemDetail created = new NGAckTrialsItemDetail(); ProtoReader.NoteObject(created, reader); obj = created; }
		uint v17_2;
		v17_2=reader.ReadUInt32();
		obj.umMount=v17_2;
if (obj == null) { NGAckTrialsItemDetail created = new NGAckTrialsItemDetail(); ProtoReader.NoteObject(created, reader); obj = created; }
		uint v18_2;
		v18_2=reader.ReadUInt32();
		obj.unCampTitle=v18_2;
if (obj == null) { NGAckTrialsItemDetail created = new NGAckTrialsItemDetail(); ProtoReader.NoteObject(created, reader); obj = created; }
		// ReadString can yield null, so the assignment below is guarded.
		string v19_2;
		v19_2=reader.ReadString();
		// On a null string, szName keeps whatever value the instance already held. This matters
		// when an existing instance is being refilled rather than a new one built.
		if (v19_2!=null){ obj.szName =v19_2;
}
if (obj == null) { NGAckTrialsItemDetail created = new NGAckTrialsItemDetail(); ProtoReader.NoteObject(created, reader); obj = created; }
{
		// Entries are appended to the list the field already holds, so a reused instance keeps its
		// earlier entries ahead of the newly read ones.
		List<TTrialsAttr> r = obj.CampHeroTIDList;
		if (r == null) r = new List<TTrialsAttr>();
		ushort v20_2;
		// The 16-bit prefix gives the number of entries that follow. For example, a count of 3
		// runs the loop with 3, 2 and 1 and reads three entries, while a count of 0 skips the loop
		// and reads nothing more.
		v20_2=reader.ReadUInt16(); while (v20_2!=0){
		// Null is passed as the target, so ReadTTrialsAttr builds a fresh TTrialsAttr for each
		// entry instead of refilling an existing one.
		r.Add(ReadTTrialsAttr(null,reader));
v20_2=(ushort)(v20_2- 1);
}
}
if (obj == null) { NGAckTrialsItemDetail created = new NGAckTrialsItemDetail(); ProtoReader.NoteObject(created, reader); obj = created; }
// Returns the filled instance, which is the caller's own object when one was passed in.
return obj;
}
/// <summary>
/// This message carries no fields, so nothing reaches the writer. The only work is the subtype
/// check, which throws for a subclass instance; a null obj throws as soon as GetType is called on
/// it.
/// </summary>
private static void WriteNGAckTrialsRest(NGAckTrialsRest obj, ProtoWriter writer) {
		if (obj.GetType()!=typeof(NGAckTrialsRest))TypeModel.ThrowUnexpectedSubtype(typeof(NGAckTrialsRest), obj.GetType());
		
}
/// <summary>
/// Consumes nothing from the stream and only supplies an instance, either the caller's or a new one
/// registered with the reader.
/// </summary>
private static NGAckTrialsRest ReadNGAckTrialsRest(NGAckTrialsRest obj, ProtoReader reader) {
		if (obj == null) { NGAckTrialsRest created = new NGAckTrialsRest(); ProtoReader.NoteObject(created, reader); obj = created; }
if (obj == null) { NGAckTrialsRest created = new NGAckTrialsRest(); ProtoReader.NoteObject(created, reader); obj = created; }
return obj;
}
/// <summary>
/// A fieldless message like NGAckTrialsRest: the subtype check is the only step, and a null obj
/// throws at GetType.
/// </summary>
private static void WriteNGAckTrialsSetCamp(NGAckTrialsSetCamp obj, ProtoWriter writer) {
		if (obj.GetType()!=typeof(NGAckTrialsSetCamp))TypeModel.ThrowUnexpectedSubtype(typeof(NGAckTrialsSetCamp), obj.GetType());
		
}
/// <summary>
/// Reads no bytes; it returns the given instance or a newly created and registered one.
/// </summary>
private static NGAckTrialsSetCamp ReadNGAckTrialsSetCamp(NGAckTrialsSetCamp obj, ProtoReader reader) {
		if (obj == null) { NGAckTrialsSetCamp created = new NGAckTrialsSetCamp(); ProtoReader.NoteObject(created, reader); obj = created; }
if (obj == null) { NGAckTrialsSetCamp created = new NGAckTrialsSetCamp(); ProtoReader.NoteObject(created, reader); obj = created; }
return obj;
}
/// <summary>
/// Writes the user id as 64 bits, then the vecAttr list as a 16-bit count followed by each entry
/// written by WriteTTrialsAttr.
/// </summary>
private static void WriteNGAckTrialsStoreData(NGAckTrialsStoreData obj, ProtoWriter writer) {
		if (obj.GetType()!=typeof(NGAckTrialsStoreData))TypeModel.ThrowUnexpectedSubtype(typeof(NGAckTrialsStoreData), obj.GetType());
		// The user id goes first because ReadNGAckTrialsStoreData reads the 64-bit id before the
		// list count.
		ProtoWriter.WriteUInt64(obj.unUserID,writer);
if(obj.vecAttr!=null){
		List<TTrialsAttr> rep9=obj.vecAttr;
		// The count is cut to 16 bits, and the loop runs to that cut value, so the prefix and the
		// number of entries written always agree. For example, a list of 70000 entries gets a
		// prefix of 4464 (70000 minus 65536), and only its first 4464 entries are written.
		ushort count9=(ushort)rep9.Count;
		ProtoWriter.WriteUInt16(count9, writer);
		for(int i9=0;i9<count9;i9++){
			WriteTTrialsAttr(rep9[i9],writer);
	}
}
}
/// <summary>
/// Mirrors WriteNGAckTrialsStoreData: a 64-bit user id, then a count-prefixed list of TTrialsAttr.
/// </summary>
private static NGAckTrialsStoreData ReadNGAckTrialsStoreData(NGAckTrialsStoreData obj, ProtoReader reader) {
		if (obj == null) { NGAckTrialsStoreData created = new NGAckTrialsStoreData(); ProtoReader.NoteObject(created, reader); obj = created; }
if (obj == null) { NGAckTrialsStoreData created = new NGAckTrialsStoreData(); ProtoReader.NoteObject(created, reader); obj = created; }
		ulong v7_2;
		v7_2=reader.ReadUInt64();
		obj.unUserID=v7_2;
if (obj == null) { NGAckTrialsStoreData created = new NGAckTrialsStoreData(); ProtoReader.NoteObject(created, reader); obj = created; }
{
		List<TTrialsAttr> r = obj.vecAttr;
		// A null field is replaced by a local list here before entries are read into it.
		if (r == null) r = new List<TTrialsAttr>();
		ushort v8_2;
		// The counter counts down from the prefix to zero, reading one TTrialsAttr per pass. A
		// prefix of 0 reads nothing beyond the two count bytes.
		v8_2=reader.ReadUInt16(); while (v8_2!=0){
		r.Add(ReadTTrialsAttr(null,reader));
v8_2=(ushort)(v8_2- 1);
}
}
if (obj == null) { NGAckTrialsStoreData created = new NGAckTrialsStoreData(); ProtoReader.NoteObject(created, reader); obj = created; }
return obj;
}
/// <summary>
/// Writes the single 32-bit tid field.
/// </summary>
private static void WriteNGAckUnMount(NGAckUnMount obj, ProtoWriter writer) {
		if (obj.GetType()!=typeof(NGAckUnMount))TypeModel.ThrowUnexpectedSubtype(typeof(NGAckUnMount), obj.GetType());
		ProtoWriter.WriteUInt32(obj.tid,writer);
}
/// <summary>
/// Reads the one 32-bit tid that WriteNGAckUnMount emits.
/// </summary>
private static NGAckUnMount ReadNGAckUnMount(NGAckUnMount obj, ProtoReader reader) {
		if (obj == null) { NGAckUnMount created = new NGAckUnMount(); ProtoReader.NoteObject(created, reader); obj = created; }
if (obj == null) { NGAckUnMount created = new NGAckUnMount(); ProtoReader.NoteObject(created, reader); obj = created; }
		uint v6_2;
		v6_2=reader.ReadUInt32();
		obj.tid=v6_2;
if (obj == null) { NGAckUnMount created = new NGAckUnMount(); ProtoReader.NoteObject(created, reader); obj = created; }
return obj;
}
/// <summary>
/// Writes the grade as a single byte, so only values 0 through 255 fit.
/// </summary>
private static void WriteNGAckUpgradeGrade(NGAckUpgradeGrade obj, ProtoWriter writer) {
		if (obj.GetType()!=typeof(NGAckUpgradeGrade))TypeModel.ThrowUnexpectedSubtype(typeof(NGAckUpgradeGrade), obj.GetType());
		ProtoWriter.WriteByte(obj.byGrade,writer);
}
/// <summary>
/// Reads the single grade byte into byGrade.
/// </summary>
private static NGAckUpgradeGrade ReadNGAckUpgradeGrade(NGAckUpgradeGrade obj, ProtoReader reader) {
		if (obj == null) { NGAckUpgradeGrade created = new NGAckUpgradeGrade(); ProtoReader.NoteObject(created, reader); obj = created; }
if (obj == null) { NGAckUpgradeGrade created = new NGAckUpgradeGrade(); ProtoReader.NoteObject(created, reader); obj = created; }
		byte v6_2;
		v6_2=reader.ReadByte();
		obj.byGrade=v6_2;
if (obj == null) { NGAckUpgradeGrade created = new NGAckUpgradeGrade(); ProtoReader.NoteObject(created, reader); obj = created; }
return obj;
}
/// <summary>
/// Writes the star value as one byte, in the same layout as the grade message above.
/// </summary>
private static void WriteNGAckUpgradeStar(NGAckUpgradeStar obj, ProtoWriter writer) {
		if (obj.GetType()!=typeof(NGAckUpgradeStar))TypeModel.ThrowUnexpectedSubtype(typeof(NGAckUpgradeStar), obj.GetType());
		ProtoWriter.WriteByte(obj.byStar,writer);
}
/// <summary>
/// Reads the single star byte back into byStar.
/// </summary>
private static NGAckUpgradeStar ReadNGAckUpgradeStar(NGAckUpgradeStar obj, ProtoReader reader) {
		if (obj == null) { NGAckUpgradeStar created = new NGAckUpgradeStar(); ProtoReader.NoteObject(created, reader); obj = created; }
if (obj == null) { NGAckUpgradeStar created = new NGAckUpgradeStar(); ProtoReader.NoteObject(created, reader); obj = created; }
		byte v6_2;
		v6_2=reader.ReadByte();
		obj.byStar=v6_2;
if (obj == null) { NGAckUpgradeStar created = new NGAckUpgradeStar(); ProtoReader.NoteObject(created, reader); obj = created; }
return obj;
}
/// <summary>
/// Writes the operation type as one byte, then the level as 32 bits. ReadNGAckUpLeagueFlag depends
/// on this order.
/// </summary>
private static void WriteNGAckUpLeagueFlag(NGAckUpLeagueFlag obj, ProtoWriter writer) {
		if (obj.GetType()!=typeof(NGAckUpLeagueFlag))TypeModel.ThrowUnexpectedSubtype(typeof(NGAckUpLeagueFlag), obj.GetType());
		ProtoWriter.WriteByte(obj.nOpType,writer);
		ProtoWriter.WriteUInt32(obj.nlevel,writer);
}
/// <summary>
/// Reads nOpType (byte) before nlevel (32 bits). Swapping them would misread both fields, because
/// the widths differ.
/// </summary>
private static NGAckUpLeagueFlag ReadNGAckUpLeagueFlag(NGAckUpLeagueFlag obj, ProtoReader reader) {
		if (obj == null) { NGAckUpLeagueFlag created = new NGAckUpLeagueFlag(); ProtoReader.NoteObject(created, reader); obj = created; }
if (obj == null) { NGAckUpLeagueFlag created = new NGAckUpLeagueFlag(); ProtoReader.NoteObject(created, reader); obj = created; }
		byte v7_2;
		v7_2=reader.ReadByte();
		obj.nOpType=v7_2;
if (obj == null) { NGAckUpLeagueFlag created = new NGAckUpLeagueFlag(); ProtoReader.NoteObject(created, reader); obj = created; }
		uint v8_2;
		v8_2=reader.ReadUInt32();
		obj.nlevel=v8_2;
if (obj == null) { NGAckUpLeagueFlag created = new NGAckUpLeagueFlag(); ProtoReader.NoteObject(created, reader); obj = created; }
return obj;
}
/// <summary>
/// Writes the byPostion byte followed by the 32-bit dwItemId.
/// </summary>
private static void WriteNGAckUpMount(NGAckUpMount obj, ProtoWriter writer) {
		if (obj.GetType()!=typeof(NGAckUpMount))TypeModel.ThrowUnexpectedSubtype(typeof(NGAckUpMount), obj.GetType());
		ProtoWriter.WriteByte(obj.byPostion,writer);
		ProtoWriter.WriteUInt32(obj.dwItemId,writer);
}
/// <summary>
/// Reads byPostion and then dwItemId, matching the write order above.
/// </summary>
private static NGAckUpMount ReadNGAckUpMount(NGAckUpMount obj, ProtoReader reader) {
		if (obj == null) { NGAckUpMount created = new NGAckUpMount(); ProtoReader.NoteObject(created, reader); obj = created; }
if (obj == null) { NGAckUpMount created = new NGAckUpMount(); ProtoReader.NoteObject(created, reader); obj = created; }
		byte v7_2;
		v7_2=reader.ReadByte();
		obj.byPostion=v7_2;
if (obj == null) { NGAckUpMount created = new NGAckUpMount(); ProtoReader.NoteObject(created, reader); obj = created; }
		uint v8_2;
		v8_2=reader.ReadUInt32();
		obj.dwItemId=v8_2;
if (obj == null) { NGAckUpMount created = new NGAckUpMount(); ProtoReader.NoteObject(created, reader); obj = created; }
return obj;
}
/// <summary>
/// Writes the single 32-bit new_tid.
/// </summary>
private static void WriteNGAckUpMountEquip(NGAckUpMountEquip obj, ProtoWriter writer) {
		if (obj.GetType()!=typeof(NGAckUpMountEquip))TypeModel.ThrowUnexpectedSubtype(typeof(NGAckUpMountEquip), obj.GetType());
		ProtoWriter.WriteUInt32(obj.new_tid,writer);
}
/// <summary>
/// Reads the one 32-bit new_tid value.
/// </summary>
private static NGAckUpMountEquip ReadNGAckUpMountEquip(NGAckUpMountEquip obj, ProtoReader reader) {
		if (obj == null) { NGAckUpMountEquip created = new NGAckUpMountEquip(); ProtoReader.NoteObject(created, reader); obj = created; }
if (obj == null) { NGAckUpMountEquip created = new NGAckUpMountEquip(); ProtoReader.NoteObject(created, reader); obj = created; }
		uint v6_2;
		v6_2=reader.ReadUInt32();
		obj.new_tid=v6_2;
if (obj == null) { NGAckUpMountEquip created = new NGAckUpMountEquip(); ProtoReader.NoteObject(created, reader); obj = created; }
return obj;
}
/// <summary>
/// Writes two drop lists in a fixed order, item drops first and coin drops second. Each list has
/// its own 16-bit count and its entries written by WriteNGTDrop.
/// </summary>
private static void WriteNGAckUseItem(NGAckUseItem obj, ProtoWriter writer) {
		if (obj.GetType()!=typeof(NGAckUseItem))TypeModel.ThrowUnexpectedSubtype(typeof(NGAckUseItem), obj.GetType());
		List<NGTDrop> repA;
		ushort countA;
		if(obj.itemDrops!=null){
		repA=obj.itemDrops;
		countA=(ushort)repA.Count;
		ProtoWriter.WriteUInt16(countA, writer);
		for(int iA=0;iA<countA;iA++){
			WriteNGTDrop(repA[iA],writer);
	}
}
// repA and countA are reused for the second list. This is safe because the first list is fully
// written before they are reassigned.
if(obj.coinDrops!=null){
		repA=obj.coinDrops;
		// The 16-bit truncation applies to each list separately, so each prefix always matches the
		// number of entries written after it.
		countA=(ushort)repA.Count;
		ProtoWriter.WriteUInt16(countA, writer);
		for(int iA=0;iA<countA;iA++){
			WriteNGTDrop(repA[iA],writer);
	}
}
}
/// <summary>
/// Reads itemDrops and then coinDrops, each as a 16-bit count followed by that many NGTDrop
/// entries.
/// </summary>
private static NGAckUseItem ReadNGAckUseItem(NGAckUseItem obj, ProtoReader reader) {
		if (obj == null) { NGAckUseItem created = new NGAckUseItem(); ProtoReader.NoteObject(created, reader); obj = created; }
if (obj == null) { NGAckUseItem created = new NGAckUseItem(); ProtoReader.NoteObject(created, reader); obj = created; }
{
		List<NGTDrop> r = obj.itemDrops;
		if (r == null) r = new List<NGTDrop>();
		ushort vA_2;
		// For example, prefixes of 2 and 0 read two item drops and then no coin drops, leaving the
		// reader just past the second count.
		vA_2=reader.ReadUInt16(); while (vA_2!=0){
		r.Add(ReadNGTDrop(null,reader));
vA_2=(ushort)(vA_2- 1);
}
}
if (obj == null) { NGAckUseItem created = new NGAckUseItem(); ProtoReader.NoteObject(created, reader); obj = created; }
{
		// The coin list is read only after the item list loop has fully consumed its entries. The
		// second prefix sits right after the last item drop.
		List<NGTDrop> r = obj.coinDrops;
		if (r == null) r = new List<NGTDrop>();
		ushort vB_2;
		vB_2=reader.ReadUInt16(); while (vB_2!=0){
		r.Add(ReadNGTDrop(null,reader));
vB_2=(ushort)(vB_2- 1);
}
}
if (obj == null) { NGAckUseItem created = new NGAckUseItem(); ProtoReader.NoteObject(created, reader); obj = created; }
return obj;
}
/// <summary>
/// Writes, in order, the 32-bit countdown, the 32-bit buy-alive count, the byBeAttack byte and the
/// attacker name string.
/// </summary>
private static void WriteNGAckUserDead(NGAckUserDead obj, ProtoWriter writer) {
		if (obj.GetType()!=typeof(NGAckUserDead))TypeModel.ThrowUnexpectedSubtype(typeof(NGAckUserDead), obj.GetType());
		ProtoWriter.WriteUInt32(obj.dwCountDown,writer);
		ProtoWriter.WriteUInt32(obj.dwBuyAliveNum,writer);
		ProtoWriter.WriteByte(obj.byBeAttack,writer);
		// The name is emitted only when strAttackName is not null.
		if(obj.strAttackName!=null){
		ProtoWriter.WriteString(obj.strAttackName,writer);
}
}
/// <summary>
/// Reads the countdown, buy-alive count, byBeAttack and attacker name in the same order
/// WriteNGAckUserDead writes them.
/// </summary>
private static NGAckUserDead ReadNGAckUserDead(NGAckUserDead obj, ProtoReader reader) {
		if (obj == null) { NGAckUserDead created = new NGAckUserDead(); ProtoReader.NoteObject(created, reader); obj = created; }
if (obj == null) { NGAckUserDead created = new NGAckUserDead(); ProtoReader.NoteObject(created, reader); obj = created; }
		uint vF_2;
		vF_2=reader.ReadUInt32();
		obj.dwCountDown=vF_2;
if (obj == null) { NGAckUserDead created = new NGAckUserDead(); ProtoReader.NoteObject(created, reader); obj = created; }
		uint v10_2;
		v10_2=reader.ReadUInt32();
		obj.dwBuyAliveNum=v10_2;
if (obj == null) { NGAckUserDead created = new NGAckUserDead(); ProtoReader.NoteObject(created, reader); obj = created; }
		byte v11_2;
		v11_2=reader.ReadByte();
		obj.byBeAttack=v11_2;
if (obj == null) { NGAckUserDead created = new NGAckUserDead(); ProtoReader.NoteObject(created, reader); obj = created; }
		string v12_2;
		v12_2=reader.ReadString();
		// A null string result leaves strAttackName unchanged on the instance.
		if (v12_2!=null){ obj.strAttackName =v12_2;
}
if (obj == null) { NGAckUserDead created = new NGAckUserDead(); ProtoReader.NoteObject(created, reader); obj = created; }
return obj;
}
/// <summary>
/// Writes seven single-byte fields (byCityId, byStrongPoint, byStep, byAttackOrDefend, byMaxPage,
/// byPage, byCanStand), then the 32-bit dwCopyNeedMoeny and last the wUserList list.
/// </summary>
private static void WriteNGAckUserList(NGAckUserList obj, ProtoWriter writer) {
		if (obj.GetType()!=typeof(NGAckUserList))TypeModel.ThrowUnexpectedSubtype(typeof(NGAckUserList), obj.GetType());
		ProtoWriter.WriteByte(obj.byCityId,writer);
		ProtoWriter.WriteByte(obj.byStrongPoint,writer);
		ProtoWriter.WriteByte(obj.byStep,writer);
		ProtoWriter.WriteByte(obj.byAttackOrDefend,writer);
		ProtoWriter.WriteByte(obj.byMaxPage,writer);
		ProtoWriter.WriteByte(obj.byPage,writer);
		ProtoWriter.WriteByte(obj.byCanStand,writer);
		ProtoWriter.WriteUInt32(obj.dwCopyNeedMoeny,writer);
		List<STLFUserInfo> repB;
		ushort countB;
		// The user list is framed the same way as the other lists: a 16-bit count, then each
		// STLFUserInfo entry in list order.
		if(obj.wUserList!=null){
		repB=obj.wUserList;
		countB=(ushort)repB.Count;
		ProtoWriter.WriteUInt16(countB, writer);
		for(int iB=0;iB<countB;iB++){
			WriteSTLFUserInfo(repB[iB],writer);
	}
}
}
/// <summary>
/// Reads the seven bytes, the 32-bit value and the counted STLFUserInfo list in the exact order the
/// writer emits them.
/// </summary>
private static NGAckUserList ReadNGAckUserList(NGAckUserList obj, ProtoReader reader) {
		if (obj == null) { NGAckUserList created = new NGAckUserList(); ProtoReader.NoteObject(created, reader); obj = created; }
if (obj == null) { NGAckUserList created = new NGAckUserList(); ProtoReader.NoteObject(created, reader); obj = created; }
		byte v18_2;
		v18_2=reader.ReadByte();
		obj.byCityId=v18_2;
if (obj == null) { NGAckUserList created = new NGAckUserList(); ProtoReader.NoteObject(created, reader); obj = created; }
		byte v19_2;
		v19_2=reader.ReadByte();
		obj.byStrongPoint=v19_2;
if (obj == null) { NGAckUserList created = new NGAckUserList(); ProtoReader.NoteObject(created, reader); obj = created; }
		byte v1A_2;
		v1A_2=reader.ReadByte();
		obj.byStep=v1A_2;
if (obj == null) { NGAckUserList created = new NGAckUserList(); ProtoReader.NoteObject(created, reader); obj = created; }
		byte v1B_2;
		v1B_2=reader.ReadByte();
		obj.byAttackOrDefend=v1B_2;
if (obj == null) { NGAckUserList created = new NGAckUserList(); ProtoReader.NoteObject(created, reader); obj = created; }
		byte v1C_2;
		v1C_2=reader.ReadByte();
		obj.byMaxPage=v1C_2;
if (obj == null) { NGAckUserList created = new NGAckUserList(); ProtoReader.NoteObject(created, reader); obj = created; }
		byte v1D_2;
		v1D_2=reader.ReadByte();
		obj.byPage=v1D_2;
if (obj == null) { NGAckUserList created = new NGAckUserList(); ProtoReader.NoteObject(created, reader); obj = created; }
		byte v1E_2;
		v1E_2=reader.ReadByte();
		obj.byCanStand=v1E_2;
if (obj == null) { NGAckUserList created = new NGAckUserList(); ProtoReader.NoteObject(created, reader); obj = created; }
		uint v1F_2;
		v1F_2=reader.ReadUInt32();
		obj.dwCopyNeedMoeny=v1F_2;
if (obj == null) { NGAckUserList created = new NGAckUserList(); ProtoReader.NoteObject(created, reader); obj = created; }
{
		List<STLFUserInfo> r = obj.wUserList;
		if (r == null) r = new List<STLFUserInfo>();
		ushort vB_2;
		// The countdown loop reads one STLFUserInfo per pass until the 16-bit prefix reaches zero,
		// appending each entry to the list.
		vB_2=reader.ReadUInt16(); while (vB_2!=0){
		r.Add(ReadSTLFUserInfo(null,reader));
vB_2=(ushort)(vB_2- 1);
}
}
if (obj == null) { NGAckUserList created = new NGAckUserList(); ProtoReader.NoteObject(created, reader); obj = created; }
return obj;
}
/// <summary>
/// Writes three bytes in a fixed order: byCityId, byStrongPointId, then byType.
/// </summary>
private static void WriteNGAckUserStatueInfo(NGAckUserStatueInfo obj, ProtoWriter writer) {
		if (obj.GetType()!=typeof(NGAckUserStatueInfo))TypeModel.ThrowUnexpectedSubtype(typeof(NGAckUserStatueInfo), obj.GetType());
		ProtoWriter.WriteByte(obj.byCityId,writer);
		ProtoWriter.WriteByte(obj.byStrongPointId,writer);
		ProtoWriter.WriteByte(obj.byType,writer);
}
/// <summary>
/// Reads the three bytes back in the same order they are written.
/// </summary>
private static NGAckUserStatueInfo ReadNGAckUserStatueInfo(NGAckUserStatueInfo obj, ProtoReader reader) {
		if (obj == null) { NGAckUserStatueInfo created = new NGAckUserStatueInfo(); ProtoReader.NoteObject(created, reader); obj = created; }
if (obj == null) { NGAckUserStatueInfo created = new NGAckUserStatueInfo(); ProtoReader.NoteObject(created, reader); obj = created; }
		byte v9_2;
		v9_2=reader.ReadByte();
		obj.byCityId=v9_2;
if (obj == null) { NGAckUserStatueInfo created = new NGAckUserStatueInfo(); ProtoReader.NoteObject(created, reader); obj = created; }
		byte vA_2;
		vA_2=reader.ReadByte();
		obj.byStrongPointId=vA_2;
if (obj == null) { NGAckUserStatueInfo created = new NGAckUserStatueInfo(); ProtoReader.NoteObject(created, reader); obj = created; }
		byte vB_2;
		vB_2=reader.ReadByte();
		obj.byType=vB_2;
if (obj == null) { NGAckUserStatueInfo created = new NGAckUserStatueInfo(); ProtoReader.NoteObject(created, reader); obj = created; }
return obj;
}
/// <summary>
/// Writes qwEquipId (64 bits), dwHeroId and dwPostion (32 bits each), byWearFlag (one byte) and
/// qwEquipIdTakeOff (64 bits). The two 64-bit ids are separated by the hero and flag fields.
/// </summary>
private static void WriteNGAckWearEquip(NGAckWearEquip obj, ProtoWriter writer) {
		if (obj.GetType()!=typeof(NGAckWearEquip))TypeModel.ThrowUnexpectedSubtype(typeof(NGAckWearEquip), obj.GetType());
		ProtoWriter.WriteUInt64(obj.qwEquipId,writer);
		ProtoWriter.WriteUInt32(obj.dwHeroId,writer);
		ProtoWriter.WriteUInt32(obj.dwPostion,writer);
		ProtoWriter.WriteByte(obj.byWearFlag,writer);
		ProtoWriter.WriteUInt64(obj.qwEquipIdTakeOff,writer);
}
/// <summary>
/// Mirrors WriteNGAckWearEquip field for field. The last value read is the 64-bit qwEquipIdTakeOff.
/// </summary>
private static NGAckWearEquip ReadNGAckWearEquip(NGAckWearEquip obj, ProtoReader reader) {
		if (obj == null) { NGAckWearEquip created = new NGAckWearEquip(); ProtoReader.NoteObject(created, reader); obj = created; }
if (obj == null) { NGAckWearEquip created = new NGAckWearEquip(); ProtoReader.NoteObject(created, reader); obj = created; }
		ulong v11_2;
		v11_2=reader.ReadUInt64();
		obj.qwEquipId=v11_2;
if (obj == null) { NGAckWearEquip created = new NGAckWearEquip(); ProtoReader.NoteObject(created, reader); obj = created; }
		uint v12_2;
		v12_2=reader.ReadUInt32();
		obj.dwHeroId=v12_2;
if (obj == null) { NGAckWearEquip created = new NGAckWearEquip(); ProtoReader.NoteObject(created, reader); obj = created; }
		uint v13_2;
		v13_2=reader.ReadUInt32();
		obj.dwPostion=v13_2;
if (obj == null) { NGAckWearEquip created = new NGAckWearEquip(); ProtoReader.NoteObject(created, reader); obj = created; }
		byte v14_2;
		v14_2=reader.ReadByte();
		obj.byWearFlag=v14_2;
if (obj == null) { NGAckWearEquip created = new NGAckWearEquip(); ProtoReader.NoteObject(created, reader); obj = created; }
		ulong v15_2;
		v15_2=reader.ReadUInt64();
		obj.qwEquipIdTakeOff=v15_2;
if (obj == null) { NGAckWearEquip created = new NGAckWearEquip(); ProtoReader.NoteObject(created, reader); obj = created; }
return obj;
}
/// <summary>
/// Writes the hero id and then the fashion id, both as 32 bits.
/// </summary>
private static void WriteNGAckWearHeroFashion(NGAckWearHeroFashion obj, ProtoWriter writer) {
		if (obj.GetType()!=typeof(NGAckWearHeroFashion))TypeModel.ThrowUnexpectedSubtype(typeof(NGAckWearHeroFashion), obj.GetType());
		ProtoWriter.WriteUInt32(obj.dwHeroID,writer);
		ProtoWriter.WriteUInt32(obj.dwFashionID,writer);
}
/// <summary>
/// Reads dwHeroID before dwFashionID. Both are 32 bits, so swapping the order would exchange the
/// two values without causing any read error.
/// </summary>
private static NGAckWearHeroFashion ReadNGAckWearHeroFashion(NGAckWearHeroFashion obj, ProtoReader reader) {
		if (obj == null) { NGAckWearHeroFashion created = new NGAckWearHeroFashion(); ProtoReader.NoteObject(created, reader); obj = created; }
if (obj == null) { NGAckWearHeroFashion created = new NGAckWearHeroFashion(); ProtoReader.NoteObject(created, reader); obj = created; }
		uint v9_2;
		v9_2=reader.ReadUInt32();
		obj.dwHeroID=v9_2;
if (obj == null) { NGAckWearHeroFashion created = new NGAckWearHeroFashion(); ProtoReader.NoteObject(created, reader); obj = created; }
		uint vA_2;
		vA_2=reader.ReadUInt32();
		obj.dwFashionID=vA_2;
if (obj == null) { NGAckWearHeroFashion created = new NGAckWearHeroFashion(); ProtoReader.NoteObject(created, reader); obj = created; }
return obj;
}
/// <summary>
/// A fieldless message: only the subtype check runs, and nothing is written.
/// </summary>
private static void WriteNGActChangeLeagueFlag(NGActChangeLeagueFlag obj, ProtoWriter writer) {
		if (obj.GetType()!=typeof(NGActChangeLeagueFlag))TypeModel.ThrowUnexpectedSubtype(typeof(NGActChangeLeagueFlag), obj.GetType());
		
}
/// <summary>
/// Reads no bytes; it returns the caller's instance or a new one registered with the reader.
/// </summary>
private static NGActChangeLeagueFlag ReadNGActChangeLeagueFlag(NGActChangeLeagueFlag obj, ProtoReader reader) {
		if (obj == null) { NGActChangeLeagueFlag created = new NGActChangeLeagueFlag(); ProtoReader.NoteObject(created, reader); obj = created; }
if (obj == null) { NGActChangeLeagueFlag created = new NGActChangeLeagueFlag(); ProtoReader.NoteObject(created, reader); obj = created; }
return obj;
}
/// <summary>
/// Writes the currency type and then its value, both as 32-bit unsigned integers, with no sign or
/// range check.
/// </summary>
private static void WriteNGBattleCurrency(NGBattleCurrency obj, ProtoWriter writer) {
		if (obj.GetType()!=typeof(NGBattleCurrency))TypeModel.ThrowUnexpectedSubtype(typeof(NGBattleCurrency), obj.GetType());
		ProtoWriter.WriteUInt32(obj.type,writer);
		ProtoWriter.WriteUInt32(obj.value,writer);
}
}
}
