using System;
using System.Collections.Generic;
using OneBuf;
using OneBuf.Meta;

namespace SanGuo.Protocol
{
	public sealed partial class ProtocolSerializer : TypeModel
	{
        #region Read/Write methods
        /// <summary>
        /// Reads six consecutive unsigned 32-bit values into the old/new pairs for level, AP and
        /// stamina, in the order oLevel, nLevel, oAp, nAp, oStamina, nStamina. The result is the
        /// same object passed in when a is non-null, so a caller can refill an existing instance.
        /// </summary>
        private static NGNtyLevelUp ReadNGNtyLevelUp(NGNtyLevelUp a, ProtoReader b)
		{
			// A fresh instance is created and handed to NoteObject before any field is consumed,
			// so the reader sees the object before its contents.
			if(a == null) {NGNtyLevelUp x = new NGNtyLevelUp(); ProtoReader.NoteObject(x, b); a = x;}
			if (a == null) { NGNtyLevelUp x = new NGNtyLevelUp(); ProtoReader.NoteObject(x, b); a = x; }
			// The single local c is reused for every UInt32 field; each value is stored into its
			// field immediately after being read, so reuse carries nothing over between fields.
			uint c = b.ReadUInt32();
			a.oLevel = c;
			if (a == null) { NGNtyLevelUp x = new NGNtyLevelUp(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.nLevel = c;
			if (a == null) { NGNtyLevelUp x = new NGNtyLevelUp(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.oAp = c;
			if (a == null) { NGNtyLevelUp x = new NGNtyLevelUp(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.nAp = c;
			if (a == null) { NGNtyLevelUp x = new NGNtyLevelUp(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.oStamina = c;
			if (a == null) { NGNtyLevelUp x = new NGNtyLevelUp(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.nStamina = c;
			if (a == null) { NGNtyLevelUp x = new NGNtyLevelUp(); ProtoReader.NoteObject(x, b); a = x; }
			return a;
		}
		/// <summary>
		/// Writes the login snapshot as a long positional record whose order and widths must match
		/// ReadNGNtyLoginInitInfo exactly; mixing widths matters, e.g. level, vipLevel and the camp
		/// counts are single bytes, resurrection and heroCount are UInt16, and silver is the one
		/// signed Int32.
		/// </summary>
		private static void WriteNGNtyLoginInitInfo(NGNtyLoginInitInfo a, ProtoWriter b)
		{
			// The exact runtime type is compared with the declared type, so an instance of a
			// derived class takes the ThrowUnexpectedSubtype path instead of being written with
			// only the base fields.
			Type type0 = a.GetType();
			if (type0 != typeof(NGNtyLoginInitInfo))
			{
				ThrowUnexpectedSubtype(typeof(NGNtyLoginInitInfo), type0);
			}
			ProtoWriter.WriteUInt32(a.userID, b);
			// A null name is written as string.Empty, so a string slot is always present in the
			// stream and the fields after it stay aligned for the reader.
			string s0 = a.name;
			if (s0 != null) {
ProtoWriter.WriteString(s0, b); }
			else { ProtoWriter.WriteString(string.Empty, b); }

			ProtoWriter.WriteUInt32(a.mainRoleID, b);
			ProtoWriter.WriteByte(a.level, b);
			ProtoWriter.WriteUInt32(a.exp, b);
			ProtoWriter.WriteUInt32(a.stamina, b);
			ProtoWriter.WriteUInt32(a.staminaMax, b);
			ProtoWriter.WriteInt32(a.silver, b);
			ProtoWriter.WriteUInt32(a.diamond, b);
			ProtoWriter.WriteUInt32(a.power, b);
			ProtoWriter.WriteUInt32(a.powerMax, b);
			ProtoWriter.WriteUInt32(a.battlePower, b);
			ProtoWriter.WriteUInt32(a.vipExp, b);
			ProtoWriter.WriteByte(a.vipLevel, b);
			ProtoWriter.WriteUInt32(a.gong, b);
			ProtoWriter.WriteUInt32(a.honour, b);
			ProtoWriter.WriteUInt32(a.jade, b);
			ProtoWriter.WriteByte(a.campTotalCount, b);
			ProtoWriter.WriteByte(a.campCount, b);
			// The recovery-time object is written inline through WriteTGameAPStaminaTime, between
			// campCount and soul; when it is null nothing is emitted at this position.
			TGameAPStaminaTime s1 = a.stRecoverTime;
			if (s1 != null) {
WriteTGameAPStaminaTime(s1, b); }
			else {}

			ProtoWriter.WriteUInt32(a.soul, b);
			ProtoWriter.WriteUInt16(a.resurrection, b);
			ProtoWriter.WriteUInt32(a.exploit, b);
			ProtoWriter.WriteUInt32(a.fodder, b);
			ProtoWriter.WriteUInt32(a.nationContribute, b);
			ProtoWriter.WriteUInt32(a.leagueID, b);
			ProtoWriter.WriteUInt32(a.campID, b);
			ProtoWriter.WriteUInt32(a.campScore, b);
			ProtoWriter.WriteUInt32(a.campGrainCar, b);
			ProtoWriter.WriteUInt32(a.guildFlagLevel, b);
			ProtoWriter.WriteByte(a.powerBuyCount, b);
			ProtoWriter.WriteByte(a.staminaBuyCount, b);
			ProtoWriter.WriteUInt16(a.heroCount, b);
			ProtoWriter.WriteUInt32(a.playerPicID, b);
			ProtoWriter.WriteByte(a.goldBuyCount, b);
			ProtoWriter.WriteUInt32(a.dwHeroCoin, b);
			ProtoWriter.WriteUInt32(a.dwEquipBenediction, b);
		}
		/// <summary>
		/// Mirrors WriteNGNtyLoginInitInfo field for field; each read is typed to the width the
		/// writer used, so changing one side without the other shifts every later field.
		/// </summary>
		private static NGNtyLoginInitInfo ReadNGNtyLoginInitInfo(NGNtyLoginInitInfo a, ProtoReader b)
		{
			if(a == null) {NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x;}
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			uint c = b.ReadUInt32();
			a.userID = c;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			// The name is only assigned when ReadString returns non-null; otherwise any name
			// already on a reused instance is left in place.
			string st = b.ReadString();
			if (st != null) {
a.name = st; }
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.mainRoleID = c;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			// The byte local bt is shared by all single-byte fields, just as c is shared by the
			// UInt32 fields.
			byte bt = b.ReadByte();
			a.level = bt;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.exp = c;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.stamina = c;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.staminaMax = c;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			// silver is read as a signed Int32, matching WriteInt32 on the write side, unlike the
			// surrounding unsigned fields.
			int i = b.ReadInt32();
			a.silver = i;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.diamond = c;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.power = c;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.powerMax = c;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.battlePower = c;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.vipExp = c;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			bt = b.ReadByte();
			a.vipLevel = bt;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.gong = c;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.honour = c;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.jade = c;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			bt = b.ReadByte();
			a.campTotalCount = bt;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			bt = b.ReadByte();
			a.campCount = bt;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			// The existing stRecoverTime is passed in so the nested reader can fill it in place;
			// the field is replaced only when a non-null object comes back.
			TGameAPStaminaTime a5 = ReadTGameAPStaminaTime(a.stRecoverTime, b);
			if (a5 != null) {
a.stRecoverTime = a5; }
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.soul = c;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			// resurrection and later heroCount use the 16-bit local ug, matching the two
			// WriteUInt16 calls in the writer.
			ushort ug = b.ReadUInt16();
			a.resurrection = ug;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.exploit = c;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.fodder = c;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.nationContribute = c;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.leagueID = c;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.campID = c;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.campScore = c;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.campGrainCar = c;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.guildFlagLevel = c;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			bt = b.ReadByte();
			a.powerBuyCount = bt;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			bt = b.ReadByte();
			a.staminaBuyCount = bt;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			ug = b.ReadUInt16();
			a.heroCount = ug;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.playerPicID = c;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			bt = b.ReadByte();
			a.goldBuyCount = bt;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.dwHeroCoin = c;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			c = b.ReadUInt32();
			a.dwEquipBenediction = c;
			if (a == null) { NGNtyLoginInitInfo x = new NGNtyLoginInitInfo(); ProtoReader.NoteObject(x, b); a = x; }
			return a;
		}
		/// <summary>
		/// Writes only the users list: a UInt16 count followed by one WriteMemberCount call per
		/// element, in list order.
		/// </summary>
		private static void WriteNGNtyOnlinStatus(NGNtyOnlinStatus a, ProtoWriter b)
		{
			Type type0 = a.GetType();
			if (type0 != typeof(NGNtyOnlinStatus))
			{
				ThrowUnexpectedSubtype(typeof(NGNtyOnlinStatus), type0);
			}
			// When users is null, neither a count nor any element is written.
			List<MemberCount> l0 = a.users;
			if (l0 != null) {
List<MemberCount> l = l0;
			int num0 = l.Count;
			// The count is written before the elements so the reader knows how many MemberCount
			// records follow without any end marker.
			ProtoWriter.WriteUInt16((ushort)num0, b);
			foreach(MemberCount mem in l){
WriteMemberCount(mem, b); } }
			else {}

		}
		/// <summary>
		/// Reads a UInt16 count and then that many MemberCount records, appending them to the users
		/// list.
		/// </summary>
		private static NGNtyOnlinStatus ReadNGNtyOnlinStatus(NGNtyOnlinStatus a, ProtoReader b)
		{
			if(a == null) {NGNtyOnlinStatus x = new NGNtyOnlinStatus(); ProtoReader.NoteObject(x, b); a = x;}
			if (a == null) { NGNtyOnlinStatus x = new NGNtyOnlinStatus(); ProtoReader.NoteObject(x, b); a = x; }
			// Elements are appended to the list already on the instance, so a reused object with
			// existing entries keeps them and the new entries follow after.
			List<MemberCount> l = a.users;
			if (l == null) { l = new List<MemberCount>(); }
			// Example: a count of 3 runs the loop with num0 at 3, 2 and 1, reading three records;
			// a count of 0 skips the loop and reads nothing more.
			ushort num0 = b.ReadUInt16();
			while(num0 > 0){
// Passing null makes ReadMemberCount build a new element for each entry rather than overwriting a
// shared one.
l.Add(ReadMemberCount(null, b));
			num0 -= (ushort)(1); }
			if (a == null) { NGNtyOnlinStatus x = new NGNtyOnlinStatus(); ProtoReader.NoteObject(x, b); a = x; }
			return a;
		}
		/// <summary>
		/// Writes three fields in a fixed order: nNameLen as UInt16, sleadername as a single byte,
		/// unPveID as UInt32.
		/// </summary>
		private static void WriteNGNtyOpenLeaguePve(NGNtyOpenLeaguePve a, ProtoWriter b)
		{
			Type type0 = a.GetType();
			if (type0 != typeof(NGNtyOpenLeaguePve))
			{
				ThrowUnexpectedSubtype(typeof(NGNtyOpenLeaguePve), type0);
			}
			ProtoWriter.WriteUInt16(a.nNameLen, b);
			ProtoWriter.WriteByte(a.sleadername, b);
			ProtoWriter.WriteUInt32(a.unPveID, b);
		}
		/// <summary>
		/// Reads the three fields in the same order and widths as WriteNGNtyOpenLeaguePve: UInt16,
		/// then one byte, then UInt32.
		/// </summary>
		private static NGNtyOpenLeaguePve ReadNGNtyOpenLeaguePve(NGNtyOpenLeaguePve a, ProtoReader b)
		{
			if(a == null) {NGNtyOpenLeaguePve x = new NGNtyOpenLeaguePve(); ProtoReader.NoteObject(x, b); a = x;}
			if (a == null) { NGNtyOpenLeaguePve x = new NGNtyOpenLeaguePve(); ProtoReader.NoteObject(x, b); a = x; }
			ushort ug = b.ReadUInt16();
			a.nNameLen = ug;
			if (a == null) { NGNtyOpenLeaguePve x = new NGNtyOpenLeaguePve(); ProtoReader.NoteObject(x, b); a = x; }
			byte bt = b.ReadByte();
			a.sleadername = bt;
			if (a == null) { NGNtyOpenLeaguePve x = new NGNtyOpenLeaguePve(); ProtoReader.NoteObject(x, b); a = x; }
			uint c = b.ReadUInt32();
			a.unPveID = c;
			if (a == null) { NGNtyOpenLeaguePve x = new NGNtyOpenLeaguePve(); ProtoReader.NoteObject(x, b); a = x; }
			return a;
		}
		/// <summary>
		/// The whole payload is titleId as one UInt16.
		/// </summary>
		private static void WriteNGNtySelfTitle(NGNtySelfTitle a, ProtoWriter b)
		{
			Type type0 = a.GetType();
			if (type0 != typeof(NGNtySelfTitle))
			{
				ThrowUnexpectedSubtype(typeof(NGNtySelfTitle), type0);
			}
			ProtoWriter.WriteUInt16(a.titleId, b);
		}
		/// <summary>
		/// Reads the single UInt16 title id that WriteNGNtySelfTitle emits.
		/// </summary>
		private static NGNtySelfTitle ReadNGNtySelfTitle(NGNtySelfTitle a, ProtoReader b)
		{
			if(a == null) {NGNtySelfTitle x = new NGNtySelfTitle(); ProtoReader.NoteObject(x, b); a = x;}
			if (a == null) { NGNtySelfTitle x = new NGNtySelfTitle(); ProtoReader.NoteObject(x, b); a = x; }
			ushort ug = b.ReadUInt16();
			a.titleId = ug;
			if (a == null) { NGNtySelfTitle x = new NGNtySelfTitle(); ProtoReader.NoteObject(x, b); a = x; }
			return a;
		}
		/// <summary>
		/// Writes lucky first, then the drops list as a UInt16 count followed by each element
		/// through WriteNGTPVEDrop.
		/// </summary>
		private static void WriteNGNtyStaminaReward(NGNtyStaminaReward a, ProtoWriter b)
		{
			Type type0 = a.GetType();
			if (type0 != typeof(NGNtyStaminaReward))
			{
				ThrowUnexpectedSubtype(typeof(NGNtyStaminaReward), type0);
			}
			// lucky precedes the list, so the reader must consume this UInt32 before it reads the
			// count.
			ProtoWriter.WriteUInt32(a.lucky, b);
			List<NGTPVEDrop> l0 = a.drops;
			if (l0 != null) {
List<NGTPVEDrop> l = l0;
			int num0 = l.Count;
			ProtoWriter.WriteUInt16((ushort)num0, b);
			foreach(NGTPVEDrop drop in l){
WriteNGTPVEDrop(drop, b); } }
			else {}

		}
		/// <summary>
		/// Reads lucky, then a UInt16 count and that many NGTPVEDrop records appended to drops.
		/// </summary>
		private static NGNtyStaminaReward ReadNGNtyStaminaReward(NGNtyStaminaReward a, ProtoReader b)
		{
			if(a == null) {NGNtyStaminaReward x = new NGNtyStaminaReward(); ProtoReader.NoteObject(x, b); a = x;}
			if (a == null) { NGNtyStaminaReward x = new NGNtyStaminaReward(); ProtoReader.NoteObject(x, b); a = x; }
			uint c = b.ReadUInt32();
			a.lucky = c;
			if (a == null) { NGNtyStaminaReward x = new NGNtyStaminaReward(); ProtoReader.NoteObject(x, b); a = x; }
			// As with the other list readers, new elements are appended after any already present
			// on the instance.
			List<NGTPVEDrop> l = a.drops;
			if (l == null) { l = new List<NGTPVEDrop>(); }
			ushort num0 = b.ReadUInt16();
			while(num0 > 0){
l.Add(ReadNGTPVEDrop(null, b));
			num0 -= (ushort)(1); }
			if (a == null) { NGNtyStaminaReward x = new NGNtyStaminaReward(); ProtoReader.NoteObject(x, b); a = x; }
			return a;
		}
		/// <summary>
		/// Writes curTaskID and then the task list as a UInt16 count plus one WriteNGTTaskItem per
		/// entry.
		/// </summary>
		private static void WriteNGNtyTaskList(NGNtyTaskList a, ProtoWriter b)
		{
			Type type0 = a.GetType();
			if (type0 != typeof(NGNtyTaskList))
			{
				ThrowUnexpectedSubtype(typeof(NGNtyTaskList), type0);
			}
			ProtoWriter.WriteUInt32(a.curTaskID, b);
			List<NGTTaskItem> l0 = a.taskList;
			if (l0 != null) {
List<NGTTaskItem> l = l0;
			int num0 = l.Count;
			ProtoWriter.WriteUInt16((ushort)num0, b);
			foreach(NGTTaskItem item in l){
WriteNGTTaskItem(item, b); } }
			else {}

		}
		/// <summary>
		/// Reads curTaskID, then the counted task items, each built fresh by ReadNGTTaskItem(null,
		/// b) and appended in stream order.
		/// </summary>
		private static NGNtyTaskList ReadNGNtyTaskList(NGNtyTaskList a, ProtoReader b)
		{
			if(a == null) {NGNtyTaskList x = new NGNtyTaskList(); ProtoReader.NoteObject(x, b); a = x;}
			if (a == null) { NGNtyTaskList x = new NGNtyTaskList(); ProtoReader.NoteObject(x, b); a = x; }
			uint c = b.ReadUInt32();
			a.curTaskID = c;
			if (a == null) { NGNtyTaskList x = new NGNtyTaskList(); ProtoReader.NoteObject(x, b); a = x; }
			List<NGTTaskItem> l = a.taskList;
			if (l == null) { l = new List<NGTTaskItem>(); }
			ushort num0 = b.ReadUInt16();
			while(num0 > 0){
l.Add(ReadNGTTaskItem(null, b));
			num0 -= (ushort)(1); }
			if (a == null) { NGNtyTaskList x = new NGNtyTaskList(); ProtoReader.NoteObject(x, b); a = x; }
			return a;
		}
		/// <summary>
		/// Writes curCampInfoList as a UInt16 count followed by each element through
		/// WriteNGTTrialsCurCampInfo; the list is the only field.
		/// </summary>
		private static void WriteNGNtyTrialsCurCampInfo(NGNtyTrialsCurCampInfo a, ProtoWriter b)
		{
			Type type0 = a.GetType();
			if (type0 != typeof(NGNtyTrialsCurCampInfo))
			{
				ThrowUnexpectedSubtype(typeof(NGNtyTrialsCurCampInfo), type0);
			}
			List<NGTTrialsCurCampInfo> l0 = a.curCampInfoList;
			if (l0 != null) {
List<NGTTrialsCurCampInfo> l = l0;
			int num0 = l.Count;
			ProtoWriter.WriteUInt16((ushort)num0, b);
			foreach(NGTTrialsCurCampInfo curCamp in l){
WriteNGTTrialsCurCampInfo(curCamp, b); } }
			else {}

		}
		/// <summary>
		/// Reads the counted list of NGTTrialsCurCampInfo records, appending each to
		/// curCampInfoList.
		/// </summary>
		private static NGNtyTrialsCurCampInfo ReadNGNtyTrialsCurCampInfo(NGNtyTrialsCurCampInfo a, ProtoReader b)
		{
			if(a == null) {NGNtyTrialsCurCampInfo x = new NGNtyTrialsCurCampInfo(); ProtoReader.NoteObject(x, b); a = x;}
			if (a == null) { NGNtyTrialsCurCampInfo x = new NGNtyTrialsCurCampInfo(); ProtoReader.NoteObject(x, b); a = x; }
			List<NGTTrialsCurCampInfo> l = a.curCampInfoList;
			if (l == null) { l = new List<NGTTrialsCurCampInfo>(); }
			ushort num0 = b.ReadUInt16();
			while(num0 > 0){
l.Add(ReadNGTTrialsCurCampInfo(null, b));
			num0 -= (ushort)(1); }
			if (a == null) { NGNtyTrialsCurCampInfo x = new NGNtyTrialsCurCampInfo(); ProtoReader.NoteObject(x, b); a = x; }
			return a;
		}
		/// <summary>
		/// Writes the mail ids as a UInt16 count followed by one signed 64-bit value per id.
		/// </summary>
		private static void WriteNGNtyUpdateMail(NGNtyUpdateMail a, ProtoWriter b)
		{
			Type type0 = a.GetType();
			if (type0 != typeof(NGNtyUpdateMail))
			{
				ThrowUnexpectedSubtype(typeof(NGNtyUpdateMail), type0);
			}
			List<long> l0 = a.mailsID;
			if (l0 != null) {
List<long> l = l0;
			int num0 = l.Count;
			ProtoWriter.WriteUInt16((ushort)num0, b);
			foreach(long i in l){
// Each id is a raw Int64 rather than a nested object, so the matching reader calls ReadInt64
// directly with no helper.
ProtoWriter.WriteInt64(i, b); } }
			else {}

		}
		/// <summary>
		/// Reads a UInt16 count and then that many Int64 ids; e.g. a count of 2 consumes the count
		/// plus two 64-bit values.
		/// </summary>
		private static NGNtyUpdateMail ReadNGNtyUpdateMail(NGNtyUpdateMail a, ProtoReader b)
		{
			if(a == null) {NGNtyUpdateMail x = new NGNtyUpdateMail(); ProtoReader.NoteObject(x, b); a = x;}
			if (a == null) { NGNtyUpdateMail x = new NGNtyUpdateMail(); ProtoReader.NoteObject(x, b); a = x; }
			List<long> l = a.mailsID;
			if (l == null) { l = new List<long>(); }
			ushort num0 = b.ReadUInt16();
			while(num0 > 0){
// Values are appended in stream order, so the list keeps the order the writer enumerated.
l.Add(b.ReadInt64());
			num0 -= (ushort)(1); }
			if (a == null) { NGNtyUpdateMail x = new NGNtyUpdateMail(); ProtoReader.NoteObject(x, b); a = x; }
			return a;
		}
		/// <summary>
		/// Writes usrID (UInt32), type (UInt16) and value (Int64) in that order.
		/// </summary>
		private static void WriteNGNtyUpdateRoleInfo(NGNtyUpdateRoleInfo a, ProtoWriter b)
		{
			Type type0 = a.GetType();
			if (type0 != typeof(NGNtyUpdateRoleInfo))
			{
				ThrowUnexpectedSubtype(typeof(NGNtyUpdateRoleInfo), type0);
			}
			ProtoWriter.WriteUInt32(a.usrID, b);
			ProtoWriter.WriteUInt16(a.type, b);
			// value is a signed 64-bit field, the widest scalar in this group, and is written
			// last.
			ProtoWriter.WriteInt64(a.value, b);
		}
		/// <summary>
		/// Reads usrID, type and value in the writer's order and widths: UInt32, UInt16, Int64.
		/// </summary>
		private static NGNtyUpdateRoleInfo ReadNGNtyUpdateRoleInfo(NGNtyUpdateRoleInfo a, ProtoReader b)
		{
			if(a == null) {NGNtyUpdateRoleInfo x = new NGNtyUpdateRoleInfo(); ProtoReader.NoteObject(x, b); a = x;}
			if (a == null) { NGNtyUpdateRoleInfo x = new NGNtyUpdateRoleInfo(); ProtoReader.NoteObject(x, b); a = x; }
			uint c = b.ReadUInt32();
			a.usrID = c;
			if (a == null) { NGNtyUpdateRoleInfo x = new NGNtyUpdateRoleInfo(); ProtoReader.NoteObject(x, b); a = x; }
			ushort ug = b.ReadUInt16();
			a.type = ug;
			if (a == null) { NGNtyUpdateRoleInfo x = new NGNtyUpdateRoleInfo(); ProtoReader.NoteObject(x, b); a = x; }
			// A separate long local is used because value is 64 bits wide and does not fit the
			// uint or ushort locals used elsewhere.
			long i = b.ReadInt64();
			a.value = i;
			if (a == null) { NGNtyUpdateRoleInfo x = new NGNtyUpdateRoleInfo(); ProtoReader.NoteObject(x, b); a = x; }
			return a;
		}
		/// <summary>
		/// Writes the records list as a UInt16 count followed by each NGPVELineNewRecord through
		/// WriteNGPVELineNewRecord.
		/// </summary>
		private static void WriteNGPVEDiffNewRecord(NGPVEDiffNewRecord a, ProtoWriter b)
		{
			Type type0 = a.GetType();
			if (type0 != typeof(NGPVEDiffNewRecord))
			{
				ThrowUnexpectedSubtype(typeof(NGPVEDiffNewRecord), type0);
			}
			// As in the other list writers, a null records list produces no bytes at all, not even
			// a zero count.
			List<NGPVELineNewRecord> l0 = a.records;
			if (l0 != null) {
List<NGPVELineNewRecord> l = l0;
			int num0 = l.Count;
			ProtoWriter.WriteUInt16((ushort)num0, b);
			foreach(NGPVELineNewRecord nGPVENew in l){
WriteNGPVELineNewRecord(nGPVENew, b); } }
			else {}

		}

        #endregion
    }
}
