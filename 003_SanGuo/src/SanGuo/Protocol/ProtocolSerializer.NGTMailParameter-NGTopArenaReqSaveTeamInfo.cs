/*
 * Turns mail and top-arena protocol messages into flat sequences of untagged fields, and reads
 * them back, for the ProtocolSerializer type model. Each Write method first rejects any object
 * whose runtime type is not exactly the declared message type, then emits fields in a fixed order.
 * Each Read method consumes fields in that same order, so any field change must be made to both
 * methods of a pair together. Lists are sent as a 16-bit element count followed by the elements.
 * Nested messages and list elements are handled by per-type helpers such as WriteNGTMailParameter,
 * WriteTopArenaType and ReadTopArenaFightLog.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using OneBuf;
using OneBuf.Meta;

namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : TypeModel
    {
        /// <summary>
        /// Emits name and then value as strings. A null string produces no bytes at all for that
        /// field, so what appears on the wire depends on which of the two strings are set.
        /// </summary>
        private static void WriteNGTMailParameter(NGTMailParameter obj, ProtoWriter dest)
        {
            // The comparison is on exact runtime type, so an instance of a subclass is rejected
            // through ThrowUnexpectedSubtype rather than being written as the base type.
            Type type = obj.GetType();
            if (type != typeof(NGTMailParameter))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGTMailParameter), type);
            }
            if (obj.name != null)
            {
                ProtoWriter.WriteString(obj.name, dest);
            }
            if (obj.value != null)
            {
                ProtoWriter.WriteString(obj.value, dest);
            }
        }
        /// <summary>
        /// Reads name and then value in the order WriteNGTMailParameter emits them. A caller can
        /// pass an existing instance to have it filled in place, or pass null to get a new one.
        /// </summary>
        private static NGTMailParameter ReadNGTMailParameter(NGTMailParameter obj, ProtoReader source)
        {
            if (obj == null)
            {
                NGTMailParameter created = new NGTMailParameter();
                // The new instance is registered with the reader through NoteObject before any of
                // its fields is consumed.
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            // A null result from ReadString leaves the current name as it was, so an instance
            // passed in by the caller keeps its earlier value for that field.
            string text = source.ReadString();
            if (text != null)
            {
                obj.name = text;
            }
            // The same local is reused for the second string, and value is overwritten only when
            // that read returns a non-null string.
            text = source.ReadString();
            if (text != null)
            {
                obj.value = text;
            }
            return obj;
        }
        /// <summary>
        /// Writes templateID as an unsigned 32-bit value, then the parameters list as a 16-bit
        /// count followed by one WriteNGTMailParameter record per element.
        /// </summary>
        private static void WriteNGTMailTemplate(NGTMailTemplate obj, ProtoWriter dest)
        {
            Type type = obj.GetType();
            if (type != typeof(NGTMailTemplate))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGTMailTemplate), type);
            }
            ProtoWriter.WriteUInt32(obj.templateID, dest);
            List<NGTMailParameter> parameters = obj.parameters;
            // With a null list, output ends right after templateID: neither a count nor any
            // elements are written.
            if (parameters == null)
            {
                return;
            }
            // The count comes first so the reader knows how many parameter records follow. For
            // example, two parameters give a count of 2 followed by two name/value records.
            ProtoWriter.WriteUInt16((ushort)parameters.Count, dest);
            // The list is enumerated with List's enumerator, so adding or removing parameters
            // while it is being written throws InvalidOperationException.
            using (List<NGTMailParameter>.Enumerator enumerator = parameters.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    NGTMailParameter current = enumerator.Current;
                    WriteNGTMailParameter(current, dest);
                }
            }
        }
        /// <summary>
        /// Reads templateID and then a counted run of parameters, in the order WriteNGTMailTemplate
        /// emits them.
        /// </summary>
        private static NGTMailTemplate ReadNGTMailTemplate(NGTMailTemplate obj, ProtoReader source)
        {
            if (obj == null)
            {
                NGTMailTemplate created = new NGTMailTemplate();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            // templateID is read unconditionally and overwrites any value already held by a
            // caller-supplied instance.
            uint num = source.ReadUInt32();
            obj.templateID = num;
            // Decoded parameters are appended to the instance's existing list if it has one,
            // otherwise to a freshly created empty list.
            List<NGTMailParameter> list = obj.parameters;
            if (list == null)
            {
                list = new List<NGTMailParameter>();
            }
            // The 16-bit count drives a countdown loop. A count of 3 runs the body three times,
            // and a count of 0 reads no parameters.
            ushort num2 = source.ReadUInt16();
            while (num2 != 0)
            {
                // Passing null makes ReadNGTMailParameter build a new parameter object for each
                // element, rather than reusing an existing one.
                list.Add(ProtocolSerializer.ReadNGTMailParameter(null, source));
                num2 -= 1;
            }
            return obj;
        }
        /// <summary>
        /// Writes senderID as an unsigned 64-bit value, always present, followed by three optional
        /// strings in fixed order: senderName, title, body.
        /// </summary>
        private static void WriteNGTMailText(NGTMailText obj, ProtoWriter dest)
        {
            Type type = obj.GetType();
            if (type != typeof(NGTMailText))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGTMailText), type);
            }
            ProtoWriter.WriteUInt64(obj.senderID, dest);
            if (obj.senderName != null)
            {
                ProtoWriter.WriteString(obj.senderName, dest);
            }
            if (obj.title != null)
            {
                ProtoWriter.WriteString(obj.title, dest);
            }
            if (obj.body != null)
            {
                ProtoWriter.WriteString(obj.body, dest);
            }
        }
        /// <summary>
        /// Reads senderID and then the three strings in the same order WriteNGTMailText writes
        /// them.
        /// </summary>
        private static NGTMailText ReadNGTMailText(NGTMailText obj, ProtoReader source)
        {
            if (obj == null)
            {
                NGTMailText created = new NGTMailText();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            // The 64-bit sender id is always read and always overwrites senderID, unlike the
            // strings, which are assigned only when non-null.
            ulong senderId = source.ReadUInt64();
            obj.senderID = senderId;
            string text = source.ReadString();
            if (text != null)
            {
                obj.senderName = text;
            }
            text = source.ReadString();
            if (text != null)
            {
                obj.title = text;
            }
            text = source.ReadString();
            if (text != null)
            {
                obj.body = text;
            }
            return obj;
        }
        /// <summary>
        /// Writes two unsigned 32-bit values, mineId then roleId. There are no optional parts, so
        /// each record has the same fixed layout.
        /// </summary>
        private static void WriteNGTMineRolePair(NGTMineRolePair obj, ProtoWriter dest)
        {
            Type type = obj.GetType();
            if (type != typeof(NGTMineRolePair))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGTMineRolePair), type);
            }
            ProtoWriter.WriteUInt32(obj.mineId, dest);
            ProtoWriter.WriteUInt32(obj.roleId, dest);
        }
        /// <summary>
        /// Reads mineId then roleId, reusing the same local for both, and assigns each
        /// unconditionally.
        /// </summary>
        private static NGTMineRolePair ReadNGTMineRolePair(NGTMineRolePair obj, ProtoReader source)
        {
            if (obj == null)
            {
                NGTMineRolePair created = new NGTMineRolePair();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            uint num = source.ReadUInt32();
            obj.mineId = num;
            num = source.ReadUInt32();
            obj.roleId = num;
            return obj;
        }
        /// <summary>
        /// Carries only a list of fight logs. A null vecFightLog makes this method write nothing at
        /// all for the message.
        /// </summary>
        private static void WriteNGTopArenaAckFightLog(NGTopArenaAckFightLog obj, ProtoWriter dest)
        {
            Type type = obj.GetType();
            if (type != typeof(NGTopArenaAckFightLog))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGTopArenaAckFightLog), type);
            }
            List<TopArenaFightLog> fightLogs = obj.vecFightLog;
            if (fightLogs == null)
            {
                return;
            }
            // The 16-bit count is followed by one WriteTopArenaFightLog record per element, in
            // list order.
            ProtoWriter.WriteUInt16((ushort)fightLogs.Count, dest);
            using (List<TopArenaFightLog>.Enumerator enumerator = fightLogs.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    TopArenaFightLog current = enumerator.Current;
                    ProtocolSerializer.WriteTopArenaFightLog(current, dest);
                }
            }
        }
        /// <summary>
        /// Reads the count and then that many fight logs, each built fresh by ReadTopArenaFightLog.
        /// </summary>
        private static NGTopArenaAckFightLog ReadNGTopArenaAckFightLog(NGTopArenaAckFightLog obj, ProtoReader source)
        {
            if (obj == null)
            {
                NGTopArenaAckFightLog created = new NGTopArenaAckFightLog();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            List<TopArenaFightLog> list = obj.vecFightLog;
            if (list == null)
            {
                list = new List<TopArenaFightLog>();
            }
            // A count of 0 skips the loop entirely. A count of 2 decodes exactly two fight logs
            // and then returns.
            ushort num = source.ReadUInt16();
            while (num != 0)
            {
                list.Add(ProtocolSerializer.ReadTopArenaFightLog(null, source));
                num -= 1;
            }
            return obj;
        }
        /// <summary>
        /// Carries a single byte array, strReort, written with WriteBytes only when it is non-null.
        /// </summary>
        private static void WriteNGTopArenaAckFightReport(NGTopArenaAckFightReport obj, ProtoWriter dest)
        {
            Type type = obj.GetType();
            if (type != typeof(NGTopArenaAckFightReport))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGTopArenaAckFightReport), type);
            }
            if (obj.strReort != null)
            {
                ProtoWriter.WriteBytes(obj.strReort, dest);
            }
        }
        private static NGTopArenaAckFightReport ReadNGTopArenaAckFightReport(NGTopArenaAckFightReport obj, ProtoReader source)
        {
            if (obj == null)
            {
                NGTopArenaAckFightReport created = new NGTopArenaAckFightReport();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            // The current array is passed to AppendBytes, and strReort is replaced only when the
            // call returns a non-null array.
            byte[] bytes = ProtoReader.AppendBytes(obj.strReort, source);
            if (bytes != null)
            {
                obj.strReort = bytes;
            }
            return obj;
        }
        /// <summary>
        /// Writes fields in this order: target rank and target user id as unsigned 32-bit values,
        /// the byUpgradeFight byte, the bWin boolean, and then the optional strReport bytes.
        /// </summary>
        private static void WriteNGTopArenaAckFightTarget(NGTopArenaAckFightTarget obj, ProtoWriter dest)
        {
            Type type = obj.GetType();
            if (type != typeof(NGTopArenaAckFightTarget))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGTopArenaAckFightTarget), type);
            }
            ProtoWriter.WriteUInt32(obj.dwTargetRank, dest);
            ProtoWriter.WriteUInt32(obj.dwTargetUserId, dest);
            ProtoWriter.WriteByte(obj.byUpgradeFight, dest);
            ProtoWriter.WriteBoolean(obj.bWin, dest);
            if (obj.strReport != null)
            {
                ProtoWriter.WriteBytes(obj.strReport, dest);
            }
        }
        /// <summary>
        /// Reads the four scalar fields in write order, assigning each unconditionally, then reads
        /// the report bytes.
        /// </summary>
        private static NGTopArenaAckFightTarget ReadNGTopArenaAckFightTarget(NGTopArenaAckFightTarget obj, ProtoReader source)
        {
            if (obj == null)
            {
                NGTopArenaAckFightTarget created = new NGTopArenaAckFightTarget();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            uint num = source.ReadUInt32();
            obj.dwTargetRank = num;
            num = source.ReadUInt32();
            obj.dwTargetUserId = num;
            byte upgradeFight = source.ReadByte();
            obj.byUpgradeFight = upgradeFight;
            bool win = source.ReadBoolean();
            obj.bWin = win;
            // The report is handled as in ReadNGTopArenaAckFightReport: the existing array goes to
            // AppendBytes, and only a non-null result is stored.
            byte[] report = ProtoReader.AppendBytes(obj.strReport, source);
            if (report != null)
            {
                obj.strReport = report;
            }
            return obj;
        }
        /// <summary>
        /// Writes the paging pair (dwCurrentPage, dwMaxPage), then the byZoneId byte, then the rank
        /// list as a count plus TopArenaTargetInfo records.
        /// </summary>
        private static void WriteNGTopArenaAckRank(NGTopArenaAckRank obj, ProtoWriter dest)
        {
            Type type = obj.GetType();
            if (type != typeof(NGTopArenaAckRank))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGTopArenaAckRank), type);
            }
            ProtoWriter.WriteUInt32(obj.dwCurrentPage, dest);
            ProtoWriter.WriteUInt32(obj.dwMaxPage, dest);
            ProtoWriter.WriteByte(obj.byZoneId, dest);
            List<TopArenaTargetInfo> rankInfo = obj.vecRankInfo;
            // A null vecRankInfo ends the message after the zone byte, with no count written.
            if (rankInfo == null)
            {
                return;
            }
            ProtoWriter.WriteUInt16((ushort)rankInfo.Count, dest);
            using (List<TopArenaTargetInfo>.Enumerator enumerator = rankInfo.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    TopArenaTargetInfo current = enumerator.Current;
                    ProtocolSerializer.WriteTopArenaTargetInfo(current, dest);
                }
            }
        }
        /// <summary>
        /// Reads the two page numbers, the zone byte and then a counted run of TopArenaTargetInfo
        /// records, all in the order WriteNGTopArenaAckRank writes them.
        /// </summary>
        private static NGTopArenaAckRank ReadNGTopArenaAckRank(NGTopArenaAckRank obj, ProtoReader source)
        {
            if (obj == null)
            {
                NGTopArenaAckRank created = new NGTopArenaAckRank();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            uint num = source.ReadUInt32();
            obj.dwCurrentPage = num;
            num = source.ReadUInt32();
            obj.dwMaxPage = num;
            byte zoneId = source.ReadByte();
            obj.byZoneId = zoneId;
            List<TopArenaTargetInfo> list = obj.vecRankInfo;
            if (list == null)
            {
                list = new List<TopArenaTargetInfo>();
            }
            // Each of the num2 iterations reads one target record through ReadTopArenaTargetInfo,
            // with null so that a new record is created each time.
            ushort num2 = source.ReadUInt16();
            while (num2 != 0)
            {
                list.Add(ProtocolSerializer.ReadTopArenaTargetInfo(null, source));
                num2 -= 1;
            }
            return obj;
        }
        /// <summary>
        /// Writes six scalar fields in a fixed order (user id, zone, rank, upgrade-fight count,
        /// award points, fight type), then the optional strSelfNotify string, then the teams list.
        /// </summary>
        private static void WriteNGTopArenaAckSelfInfo(NGTopArenaAckSelfInfo obj, ProtoWriter dest)
        {
            Type type = obj.GetType();
            if (type != typeof(NGTopArenaAckSelfInfo))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGTopArenaAckSelfInfo), type);
            }
            ProtoWriter.WriteUInt32(obj.dwUserId, dest);
            ProtoWriter.WriteByte(obj.byZoneId, dest);
            ProtoWriter.WriteUInt32(obj.dwUserRank, dest);
            ProtoWriter.WriteByte(obj.byUpgradeFightCount, dest);
            ProtoWriter.WriteUInt32(obj.dwPointCanAward, dest);
            ProtoWriter.WriteByte(obj.byFightType, dest);
            // When strSelfNotify is null, nothing is written for it and the next bytes belong to
            // the teams list.
            if (obj.strSelfNotify != null)
            {
                ProtoWriter.WriteString(obj.strSelfNotify, dest);
            }
            // The team list comes last. When it is null, output ends after the notify string, or
            // after byFightType if that string is also null.
            List<TopArenaOneTeam> teams = obj.vecTeams;
            if (teams == null)
            {
                return;
            }
            ProtoWriter.WriteUInt16((ushort)teams.Count, dest);
            using (List<TopArenaOneTeam>.Enumerator enumerator = teams.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    TopArenaOneTeam current = enumerator.Current;
                    ProtocolSerializer.WriteTopArenaOneTeam(current, dest);
                }
            }
        }
        /// <summary>
        /// Reads the six scalars, the notify string and the team list in the same order
        /// WriteNGTopArenaAckSelfInfo writes them.
        /// </summary>
        private static NGTopArenaAckSelfInfo ReadNGTopArenaAckSelfInfo(NGTopArenaAckSelfInfo obj, ProtoReader source)
        {
            if (obj == null)
            {
                NGTopArenaAckSelfInfo created = new NGTopArenaAckSelfInfo();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            uint userId = source.ReadUInt32();
            obj.dwUserId = userId;
            byte zoneId = source.ReadByte();
            obj.byZoneId = zoneId;
            uint userRank = source.ReadUInt32();
            obj.dwUserRank = userRank;
            byte upgradeFightCount = source.ReadByte();
            obj.byUpgradeFightCount = upgradeFightCount;
            uint pointCanAward = source.ReadUInt32();
            obj.dwPointCanAward = pointCanAward;
            byte fightType = source.ReadByte();
            obj.byFightType = fightType;
            // strSelfNotify keeps its previous value when ReadString returns null.
            string selfNotify = source.ReadString();
            if (selfNotify != null)
            {
                obj.strSelfNotify = selfNotify;
            }
            List<TopArenaOneTeam> list = obj.vecTeams;
            if (list == null)
            {
                list = new List<TopArenaOneTeam>();
            }
            // Each counted entry is decoded through ReadTopArenaOneTeam, with null so that a new
            // team object is created each time.
            ushort num = source.ReadUInt16();
            while (num != 0)
            {
                list.Add(ProtocolSerializer.ReadTopArenaOneTeam(null, source));
                num -= 1;
            }
            return obj;
        }
        /// <summary>
        /// Writes two bytes, byFightType and then byUpgradeFight, followed by the candidate list as
        /// a count plus TopArenaTargetInfo records.
        /// </summary>
        private static void WriteNGTopArenaAckTarget(NGTopArenaAckTarget obj, ProtoWriter dest)
        {
            Type type = obj.GetType();
            if (type != typeof(NGTopArenaAckTarget))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGTopArenaAckTarget), type);
            }
            ProtoWriter.WriteByte(obj.byFightType, dest);
            ProtoWriter.WriteByte(obj.byUpgradeFight, dest);
            List<TopArenaTargetInfo> targets = obj.vecTargetList;
            if (targets == null)
            {
                return;
            }
            ProtoWriter.WriteUInt16((ushort)targets.Count, dest);
            using (List<TopArenaTargetInfo>.Enumerator enumerator = targets.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    TopArenaTargetInfo current = enumerator.Current;
                    ProtocolSerializer.WriteTopArenaTargetInfo(current, dest);
                }
            }
        }
        /// <summary>
        /// Reads the two bytes and then the counted target list in the order
        /// WriteNGTopArenaAckTarget writes them.
        /// </summary>
        private static NGTopArenaAckTarget ReadNGTopArenaAckTarget(NGTopArenaAckTarget obj, ProtoReader source)
        {
            if (obj == null)
            {
                NGTopArenaAckTarget created = new NGTopArenaAckTarget();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            byte fightType = source.ReadByte();
            obj.byFightType = fightType;
            byte upgradeFight = source.ReadByte();
            obj.byUpgradeFight = upgradeFight;
            List<TopArenaTargetInfo> list = obj.vecTargetList;
            if (list == null)
            {
                list = new List<TopArenaTargetInfo>();
            }
            // The loop runs once per counted element. For example, a count of 5 reads five
            // TopArenaTargetInfo records and then returns.
            ushort num = source.ReadUInt16();
            while (num != 0)
            {
                list.Add(ProtocolSerializer.ReadTopArenaTargetInfo(null, source));
                num -= 1;
            }
            return obj;
        }
        /// <summary>
        /// The message is only a list of TopArenaType entries. A null vecTeamInfo writes nothing.
        /// </summary>
        private static void WriteNGTopArenaAckTeamInfo(NGTopArenaAckTeamInfo obj, ProtoWriter dest)
        {
            Type type = obj.GetType();
            if (type != typeof(NGTopArenaAckTeamInfo))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGTopArenaAckTeamInfo), type);
            }
            List<TopArenaType> teamInfo = obj.vecTeamInfo;
            if (teamInfo == null)
            {
                return;
            }
            ProtoWriter.WriteUInt16((ushort)teamInfo.Count, dest);
            using (List<TopArenaType>.Enumerator enumerator = teamInfo.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    TopArenaType current = enumerator.Current;
                    ProtocolSerializer.WriteTopArenaType(current, dest);
                }
            }
        }
        /// <summary>
        /// Reads the count and then that many TopArenaType entries through ReadTopArenaType.
        /// </summary>
        private static NGTopArenaAckTeamInfo ReadNGTopArenaAckTeamInfo(NGTopArenaAckTeamInfo obj, ProtoReader source)
        {
            if (obj == null)
            {
                NGTopArenaAckTeamInfo created = new NGTopArenaAckTeamInfo();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            List<TopArenaType> list = obj.vecTeamInfo;
            if (list == null)
            {
                list = new List<TopArenaType>();
            }
            ushort num = source.ReadUInt16();
            while (num != 0)
            {
                list.Add(ProtocolSerializer.ReadTopArenaType(null, source));
                num -= 1;
            }
            return obj;
        }
        /// <summary>
        /// The whole message is one unsigned 64-bit value, dwIndex.
        /// </summary>
        private static void WriteNGTopArenaReqFightReport(NGTopArenaReqFightReport obj, ProtoWriter dest)
        {
            Type type = obj.GetType();
            if (type != typeof(NGTopArenaReqFightReport))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGTopArenaReqFightReport), type);
            }
            ProtoWriter.WriteUInt64(obj.dwIndex, dest);
        }
        /// <summary>
        /// Reads the single 64-bit value and stores it in dwIndex, overwriting any earlier value.
        /// </summary>
        private static NGTopArenaReqFightReport ReadNGTopArenaReqFightReport(NGTopArenaReqFightReport obj, ProtoReader source)
        {
            if (obj == null)
            {
                NGTopArenaReqFightReport created = new NGTopArenaReqFightReport();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            ulong index = source.ReadUInt64();
            obj.dwIndex = index;
            return obj;
        }
        /// <summary>
        /// Writes the target rank, the target user id and the byUpgradeFight byte, then a nested
        /// TopArenaType through WriteTopArenaType when stFightInfo is set.
        /// </summary>
        private static void WriteNGTopArenaReqFightTarget(NGTopArenaReqFightTarget obj, ProtoWriter dest)
        {
            Type type = obj.GetType();
            if (type != typeof(NGTopArenaReqFightTarget))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGTopArenaReqFightTarget), type);
            }
            ProtoWriter.WriteUInt32(obj.dwTargetRank, dest);
            ProtoWriter.WriteUInt32(obj.dwTargetUserId, dest);
            ProtoWriter.WriteByte(obj.byUpgradeFight, dest);
            if (obj.stFightInfo != null)
            {
                ProtocolSerializer.WriteTopArenaType(obj.stFightInfo, dest);
            }
        }
        /// <summary>
        /// Reads the three scalars in write order, then the nested fight info.
        /// </summary>
        private static NGTopArenaReqFightTarget ReadNGTopArenaReqFightTarget(NGTopArenaReqFightTarget obj, ProtoReader source)
        {
            if (obj == null)
            {
                NGTopArenaReqFightTarget created = new NGTopArenaReqFightTarget();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            uint num = source.ReadUInt32();
            obj.dwTargetRank = num;
            num = source.ReadUInt32();
            obj.dwTargetUserId = num;
            byte upgradeFight = source.ReadByte();
            obj.byUpgradeFight = upgradeFight;
            // The existing stFightInfo is passed in, so ReadTopArenaType receives the current
            // object, or null when none is set. stFightInfo is replaced only when the call returns
            // a non-null value.
            TopArenaType fightInfo = ProtocolSerializer.ReadTopArenaType(obj.stFightInfo, source);
            if (fightInfo != null)
            {
                obj.stFightInfo = fightInfo;
            }
            return obj;
        }
        /// <summary>
        /// Writes a request for one page of rankings: dwCurrentPage as an unsigned 32-bit value,
        /// then the byZoneId byte.
        /// </summary>
        private static void WriteNGTopArenaReqRank(NGTopArenaReqRank obj, ProtoWriter dest)
        {
            Type type = obj.GetType();
            if (type != typeof(NGTopArenaReqRank))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGTopArenaReqRank), type);
            }
            ProtoWriter.WriteUInt32(obj.dwCurrentPage, dest);
            ProtoWriter.WriteByte(obj.byZoneId, dest);
        }
        /// <summary>
        /// Reads the page number and then the zone byte, assigning both unconditionally.
        /// </summary>
        private static NGTopArenaReqRank ReadNGTopArenaReqRank(NGTopArenaReqRank obj, ProtoReader source)
        {
            if (obj == null)
            {
                NGTopArenaReqRank created = new NGTopArenaReqRank();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            uint currentPage = source.ReadUInt32();
            obj.dwCurrentPage = currentPage;
            byte zoneId = source.ReadByte();
            obj.byZoneId = zoneId;
            return obj;
        }
        /// <summary>
        /// Writes the team list as a 16-bit count followed by WriteTopArenaType records, the same
        /// layout WriteNGTopArenaAckTeamInfo uses. A null vecTeamInfo writes nothing.
        /// </summary>
        private static void WriteNGTopArenaReqSaveTeamInfo(NGTopArenaReqSaveTeamInfo obj, ProtoWriter dest)
        {
            Type type = obj.GetType();
            if (type != typeof(NGTopArenaReqSaveTeamInfo))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGTopArenaReqSaveTeamInfo), type);
            }
            List<TopArenaType> teamInfo = obj.vecTeamInfo;
            if (teamInfo == null)
            {
                return;
            }
            // The count is written just before the elements, so the count and the records that
            // follow are always adjacent in the output.
            ProtoWriter.WriteUInt16((ushort)teamInfo.Count, dest);
            using (List<TopArenaType>.Enumerator enumerator = teamInfo.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    TopArenaType current = enumerator.Current;
                    ProtocolSerializer.WriteTopArenaType(current, dest);
                }
            }
        }
    }
}
