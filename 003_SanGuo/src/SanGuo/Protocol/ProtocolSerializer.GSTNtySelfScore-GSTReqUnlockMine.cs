/*
 * Converts a set of game protocol message classes to and from a positional binary stream, with one
 * static Write and one Read method per type inside the partial ProtocolSerializer model. Each
 * Write method first requires the object to be exactly its declared type, then emits the fields in
 * a fixed order with no field tags. The matching Read method must therefore consume them in the
 * same order and at the same widths. Lists go out as a 16-bit element count followed by the
 * elements, and nested task-change items are handed to the
 * WriteNGTTaskItemChange/ReadNGTTaskItemChange pair. Read methods fill the instance passed in, or
 * create one and pass it to ProtoReader.NoteObject before reading any field.
 */
using System.Collections.Generic;
using OneBuf;
using OneBuf.Meta;
namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : TypeModel
    {
        /// <summary>
        /// Reads the single score field into the given instance, or into a new one when a is null.
        /// A caller that passes an existing object gets that same object back with score
        /// overwritten.
        /// </summary>
        static GSTNtySelfScore ReadGSTNtySelfScore(GSTNtySelfScore a, ProtoReader b)
        {
            // When no target was supplied, a fresh message is built and passed to
            // ProtoReader.NoteObject before any field is read. A non-null a skips this block and
            // is filled in place.
            if (a == null) { var z = new GSTNtySelfScore(); ProtoReader.NoteObject(z, b); a = z; };
            if (a == null) { var z = new GSTNtySelfScore(); ProtoReader.NoteObject(z, b); a = z; };
            // score is read as an unsigned 16-bit value, range 0 to 65535, and it is the only
            // field this message consumes.
            var _score = b.ReadUInt16();
            a.score = _score;
            if (a == null) { var z = new GSTNtySelfScore(); ProtoReader.NoteObject(z, b); a = z; };
            return a;
        }
        /// <summary>
        /// Writes the two task lists back to back: first finishedList as a count plus UInt32
        /// values, then changeList as a count plus nested items. Passing null for a throws from the
        /// GetType call, so callers must supply an instance.
        /// </summary>
        static void WriteGSTNtyTaskComplete(GSTNtyTaskComplete a, ProtoWriter b){
            // The exact-type comparison rejects any subclass of GSTNtyTaskComplete, not only
            // unrelated types. ThrowUnexpectedSubtype receives both the expected type and the
            // actual type.
            if (a.GetType() != typeof(GSTNtyTaskComplete)) TypeModel.ThrowUnexpectedSubtype(typeof(GSTNtyTaskComplete), a.GetType());
            var s0 = a.finishedList;
            // A null list writes nothing for this field, not even a zero count. An empty list
            // writes a count of 0 and no elements.
            if (s0 != null) {
                var z1 = s0; 
                // The count goes out as a 16-bit prefix. For example, a list {7, 9} produces the
                // prefix 2 followed by the UInt32 values 7 and 9, in list order.
                int z2 = z1.Count; 
                ProtoWriter.WriteUInt16((ushort)z2, b);
                // Elements are written in enumeration order, and the reader reproduces that order
                // by appending each value as it reads it.
                foreach(var z3 in z1) {
                    ProtoWriter.WriteUInt32(z3, b);
                }
                
            }
            // changeList follows finishedList directly. Its elements are serialized by
            // WriteNGTTaskItemChange, so that method's layout decides how much each entry occupies
            // on the wire.
            var s4 = a.changeList;
            if (s4 != null) {
                var z5 = s4; 
                int z6 = z5.Count; 
                ProtoWriter.WriteUInt16((ushort)z6, b);
                foreach(var z7 in z5) {
                    WriteNGTTaskItemChange(z7, b);
                }
                
            }
        }
        /// <summary>
        /// Reads finishedList and then changeList, in the same order WriteGSTNtyTaskComplete writes
        /// them. Each list is a 16-bit count followed by that many entries.
        /// </summary>
        static GSTNtyTaskComplete ReadGSTNtyTaskComplete(GSTNtyTaskComplete a, ProtoReader b)
        {
            if (a == null) { var z = new GSTNtyTaskComplete(); ProtoReader.NoteObject(z, b); a = z; };
            if (a == null) { var z = new GSTNtyTaskComplete(); ProtoReader.NoteObject(z, b); a = z; };
            // Starts from the list already on a, if there is one. Entries read here are appended
            // after any existing entries rather than replacing them.
            var s0 = a.finishedList;
            if (s0 == null) s0 = new List<uint>();
            // The prefix drives a countdown loop. For a prefix of 3, the loop reads three UInt32
            // values while z0 goes 3, 2, 1 and stops at 0. A prefix of 0 skips the loop and reads
            // no elements.
            int z0 = b.ReadUInt16();
            while (z0 != 0) {
                var _item = b.ReadUInt32();
                s0.Add(_item);
                z0--;
            }
            if (a == null) { var z = new GSTNtyTaskComplete(); ProtoReader.NoteObject(z, b); a = z; };
            // The second list works the same way, starting from any existing changeList entries
            // and appending to them.
            var s2 = a.changeList;
            if (s2 == null) s2 = new List<NGTTaskItemChange>();
            // z0 is reused as the counter for the second list. It is already 0 after the first
            // loop and is overwritten here with the new prefix.
            z0 = b.ReadUInt16();
            while (z0 != 0) {
                // Each entry is read into a fresh object, because null is passed as the target to
                // ReadNGTTaskItemChange.
                s2.Add(ReadNGTTaskItemChange(null, b));
                z0--;
            }
            if (a == null) { var z = new GSTNtyTaskComplete(); ProtoReader.NoteObject(z, b); a = z; };
            return a;
        }
        /// <summary>
        /// Writes only uid, as a UInt32. The matching reader below reads exactly one UInt32 back.
        /// </summary>
        static void WriteGSTReqAddBlack(GSTReqAddBlack a, ProtoWriter b){
            if (a.GetType() != typeof(GSTReqAddBlack)) TypeModel.ThrowUnexpectedSubtype(typeof(GSTReqAddBlack), a.GetType());
            ProtoWriter.WriteUInt32(a.uid, b);
        }
        /// <summary>
        /// Fills uid from the next UInt32 in the stream and returns the filled instance.
        /// </summary>
        static GSTReqAddBlack ReadGSTReqAddBlack(GSTReqAddBlack a, ProtoReader b)
        {
            if (a == null) { var z = new GSTReqAddBlack(); ProtoReader.NoteObject(z, b); a = z; };
            if (a == null) { var z = new GSTReqAddBlack(); ProtoReader.NoteObject(z, b); a = z; };
            var _uid = b.ReadUInt32();
            a.uid = _uid;
            if (a == null) { var z = new GSTReqAddBlack(); ProtoReader.NoteObject(z, b); a = z; };
            return a;
        }
        /// <summary>
        /// Writes mid, then the heros list as a 16-bit count followed by UInt64 entries. The same
        /// null-list behaviour as the task lists applies: no count is written when heros is null.
        /// </summary>
        static void WriteGSTReqBattleCampRes(GSTReqBattleCampRes a, ProtoWriter b){
            if (a.GetType() != typeof(GSTReqBattleCampRes)) TypeModel.ThrowUnexpectedSubtype(typeof(GSTReqBattleCampRes), a.GetType());
            ProtoWriter.WriteUInt32(a.mid, b);
            var s1 = a.heros;
            if (s1 != null) {
                var z2 = s1; 
                int z3 = z2.Count; 
                ProtoWriter.WriteUInt16((ushort)z3, b);
                foreach(var z4 in z2) {
                    ProtoWriter.WriteUInt64(z4, b);
                }
                
            }
        }
        /// <summary>
        /// Reads mid before the heros list, matching the write order. Reading them in a different
        /// order would misinterpret every value after mid.
        /// </summary>
        static GSTReqBattleCampRes ReadGSTReqBattleCampRes(GSTReqBattleCampRes a, ProtoReader b)
        {
            if (a == null) { var z = new GSTReqBattleCampRes(); ProtoReader.NoteObject(z, b); a = z; };
            if (a == null) { var z = new GSTReqBattleCampRes(); ProtoReader.NoteObject(z, b); a = z; };
            var _mid = b.ReadUInt32();
            a.mid = _mid;
            if (a == null) { var z = new GSTReqBattleCampRes(); ProtoReader.NoteObject(z, b); a = z; };
            var s1 = a.heros;
            // Existing entries on a.heros are kept, and the new UInt64 values are appended after
            // them.
            if (s1 == null) s1 = new List<ulong>();
            // Example: a count of 2 followed by two UInt64 values adds two entries and leaves z1
            // at 0.
            int z1 = b.ReadUInt16();
            while (z1 != 0) {
                var _item = b.ReadUInt64();
                s1.Add(_item);
                z1--;
            }
            if (a == null) { var z = new GSTReqBattleCampRes(); ProtoReader.NoteObject(z, b); a = z; };
            return a;
        }
        /// <summary>
        /// The message carries no fields, so nothing is written after the type check.
        /// </summary>
        static void WriteGSTReqBlackList(GSTReqBlackList a, ProtoWriter b){
            if (a.GetType() != typeof(GSTReqBlackList)) TypeModel.ThrowUnexpectedSubtype(typeof(GSTReqBlackList), a.GetType());
        }
        /// <summary>
        /// With no fields to read, the method only supplies an instance: either the one passed in
        /// or a new one passed to NoteObject.
        /// </summary>
        static GSTReqBlackList ReadGSTReqBlackList(GSTReqBlackList a, ProtoReader b)
        {
            if (a == null) { var z = new GSTReqBlackList(); ProtoReader.NoteObject(z, b); a = z; };
            if (a == null) { var z = new GSTReqBlackList(); ProtoReader.NoteObject(z, b); a = z; };
            return a;
        }
        /// <summary>
        /// Writes mid and then type, both as UInt32. Changing this order requires the same change
        /// in ReadGSTReqChangeType.
        /// </summary>
        static void WriteGSTReqChangeType(GSTReqChangeType a, ProtoWriter b){
            if (a.GetType() != typeof(GSTReqChangeType)) TypeModel.ThrowUnexpectedSubtype(typeof(GSTReqChangeType), a.GetType());
            ProtoWriter.WriteUInt32(a.mid, b);
            ProtoWriter.WriteUInt32(a.type, b);
        }
        /// <summary>
        /// Reads mid first and type second, mirroring WriteGSTReqChangeType.
        /// </summary>
        static GSTReqChangeType ReadGSTReqChangeType(GSTReqChangeType a, ProtoReader b)
        {
            if (a == null) { var z = new GSTReqChangeType(); ProtoReader.NoteObject(z, b); a = z; };
            if (a == null) { var z = new GSTReqChangeType(); ProtoReader.NoteObject(z, b); a = z; };
            var _mid = b.ReadUInt32();
            a.mid = _mid;
            if (a == null) { var z = new GSTReqChangeType(); ProtoReader.NoteObject(z, b); a = z; };
            var _type = b.ReadUInt32();
            a.type = _type;
            if (a == null) { var z = new GSTReqChangeType(); ProtoReader.NoteObject(z, b); a = z; };
            return a;
        }
        /// <summary>
        /// Writes channel as UInt16 and uid as UInt32, then the text string. Because text comes
        /// last, a null text simply ends the written data after uid.
        /// </summary>
        static void WriteGSTReqChat(GSTReqChat a, ProtoWriter b){
            if (a.GetType() != typeof(GSTReqChat)) TypeModel.ThrowUnexpectedSubtype(typeof(GSTReqChat), a.GetType());
            ProtoWriter.WriteUInt16(a.channel, b);
            ProtoWriter.WriteUInt32(a.uid, b);
            var s2 = a.text;
            if (s2 != null) {
                ProtoWriter.WriteString(s2, b);
            }
        }
        /// <summary>
        /// Reads channel, uid and text in write order. channel uses the 16-bit read, while uid uses
        /// the 32-bit read.
        /// </summary>
        static GSTReqChat ReadGSTReqChat(GSTReqChat a, ProtoReader b)
        {
            if (a == null) { var z = new GSTReqChat(); ProtoReader.NoteObject(z, b); a = z; };
            if (a == null) { var z = new GSTReqChat(); ProtoReader.NoteObject(z, b); a = z; };
            var _channel = b.ReadUInt16();
            a.channel = _channel;
            if (a == null) { var z = new GSTReqChat(); ProtoReader.NoteObject(z, b); a = z; };
            var _uid = b.ReadUInt32();
            a.uid = _uid;
            if (a == null) { var z = new GSTReqChat(); ProtoReader.NoteObject(z, b); a = z; };
            var _text = b.ReadString();
            // text is assigned only when the reader returns a non-null string, so a pre-filled a
            // keeps its previous text in that case.
            if (_text != null) a.text = _text;
            if (a == null) { var z = new GSTReqChat(); ProtoReader.NoteObject(z, b); a = z; };
            return a;
        }
        /// <summary>
        /// Serializes the single uid field as a UInt32.
        /// </summary>
        static void WriteGSTReqChatInfo(GSTReqChatInfo a, ProtoWriter b){
            if (a.GetType() != typeof(GSTReqChatInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(GSTReqChatInfo), a.GetType());
            ProtoWriter.WriteUInt32(a.uid, b);
        }
        /// <summary>
        /// Reads back the one UInt32 written by WriteGSTReqChatInfo.
        /// </summary>
        static GSTReqChatInfo ReadGSTReqChatInfo(GSTReqChatInfo a, ProtoReader b)
        {
            if (a == null) { var z = new GSTReqChatInfo(); ProtoReader.NoteObject(z, b); a = z; };
            if (a == null) { var z = new GSTReqChatInfo(); ProtoReader.NoteObject(z, b); a = z; };
            var _uid = b.ReadUInt32();
            a.uid = _uid;
            if (a == null) { var z = new GSTReqChatInfo(); ProtoReader.NoteObject(z, b); a = z; };
            return a;
        }
        /// <summary>
        /// Writes mid, then buffLen as UInt16, then the buff bytes. buffLen is taken from the field
        /// as stored rather than computed from buff's length.
        /// </summary>
        static void WriteGSTReqCommitCampRes(GSTReqCommitCampRes a, ProtoWriter b){
            if (a.GetType() != typeof(GSTReqCommitCampRes)) TypeModel.ThrowUnexpectedSubtype(typeof(GSTReqCommitCampRes), a.GetType());
            ProtoWriter.WriteUInt32(a.mid, b);
            ProtoWriter.WriteUInt16(a.buffLen, b);
            var s2 = a.buff;
            if (s2 != null) {
                ProtoWriter.WriteBytes(s2, b);
            }
        }
        /// <summary>
        /// Reads mid and buffLen, then the byte payload, in write order. buffLen is stored exactly
        /// as read.
        /// </summary>
        static GSTReqCommitCampRes ReadGSTReqCommitCampRes(GSTReqCommitCampRes a, ProtoReader b)
        {
            if (a == null) { var z = new GSTReqCommitCampRes(); ProtoReader.NoteObject(z, b); a = z; };
            if (a == null) { var z = new GSTReqCommitCampRes(); ProtoReader.NoteObject(z, b); a = z; };
            var _mid = b.ReadUInt32();
            a.mid = _mid;
            if (a == null) { var z = new GSTReqCommitCampRes(); ProtoReader.NoteObject(z, b); a = z; };
            var _buffLen = b.ReadUInt16();
            a.buffLen = _buffLen;
            if (a == null) { var z = new GSTReqCommitCampRes(); ProtoReader.NoteObject(z, b); a = z; };
            // ProtoReader.AppendBytes receives the array already on a along with the reader, and
            // its result becomes the candidate new value.
            var _buff = ProtoReader.AppendBytes(a.buff, b);
            // buff is replaced only when AppendBytes returns non-null, so a null result leaves the
            // prior array on a.
            if (_buff != null) a.buff = _buff;
            if (a == null) { var z = new GSTReqCommitCampRes(); ProtoReader.NoteObject(z, b); a = z; };
            return a;
        }
        /// <summary>
        /// Writes only uid as a UInt32, the same layout GSTReqAddBlack uses.
        /// </summary>
        static void WriteGSTReqDelBlack(GSTReqDelBlack a, ProtoWriter b){
            if (a.GetType() != typeof(GSTReqDelBlack)) TypeModel.ThrowUnexpectedSubtype(typeof(GSTReqDelBlack), a.GetType());
            ProtoWriter.WriteUInt32(a.uid, b);
        }
        /// <summary>
        /// Reads the single uid field back into the instance.
        /// </summary>
        static GSTReqDelBlack ReadGSTReqDelBlack(GSTReqDelBlack a, ProtoReader b)
        {
            if (a == null) { var z = new GSTReqDelBlack(); ProtoReader.NoteObject(z, b); a = z; };
            if (a == null) { var z = new GSTReqDelBlack(); ProtoReader.NoteObject(z, b); a = z; };
            var _uid = b.ReadUInt32();
            a.uid = _uid;
            if (a == null) { var z = new GSTReqDelBlack(); ProtoReader.NoteObject(z, b); a = z; };
            return a;
        }
        /// <summary>
        /// Writes the single type field as a UInt32.
        /// </summary>
        static void WriteGSTReqExtractGift(GSTReqExtractGift a, ProtoWriter b){
            if (a.GetType() != typeof(GSTReqExtractGift)) TypeModel.ThrowUnexpectedSubtype(typeof(GSTReqExtractGift), a.GetType());
            ProtoWriter.WriteUInt32(a.type, b);
        }
        /// <summary>
        /// Reads type back as a UInt32 into the provided or newly created instance.
        /// </summary>
        static GSTReqExtractGift ReadGSTReqExtractGift(GSTReqExtractGift a, ProtoReader b)
        {
            if (a == null) { var z = new GSTReqExtractGift(); ProtoReader.NoteObject(z, b); a = z; };
            if (a == null) { var z = new GSTReqExtractGift(); ProtoReader.NoteObject(z, b); a = z; };
            var _type = b.ReadUInt32();
            a.type = _type;
            if (a == null) { var z = new GSTReqExtractGift(); ProtoReader.NoteObject(z, b); a = z; };
            return a;
        }
        /// <summary>
        /// The message has no fields, so only the exact-type check runs.
        /// </summary>
        static void WriteGSTReqExtractGiftBaseInfo(GSTReqExtractGiftBaseInfo a, ProtoWriter b){
            if (a.GetType() != typeof(GSTReqExtractGiftBaseInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(GSTReqExtractGiftBaseInfo), a.GetType());
        }
        /// <summary>
        /// Returns the given instance, or a new one passed to NoteObject, without consuming any
        /// field data.
        /// </summary>
        static GSTReqExtractGiftBaseInfo ReadGSTReqExtractGiftBaseInfo(GSTReqExtractGiftBaseInfo a, ProtoReader b)
        {
            if (a == null) { var z = new GSTReqExtractGiftBaseInfo(); ProtoReader.NoteObject(z, b); a = z; };
            if (a == null) { var z = new GSTReqExtractGiftBaseInfo(); ProtoReader.NoteObject(z, b); a = z; };
            return a;
        }
        /// <summary>
        /// Another fieldless message: only the exact-type check runs.
        /// </summary>
        static void WriteGSTReqExtractGiftRst(GSTReqExtractGiftRst a, ProtoWriter b){
            if (a.GetType() != typeof(GSTReqExtractGiftRst)) TypeModel.ThrowUnexpectedSubtype(typeof(GSTReqExtractGiftRst), a.GetType());
        }
        /// <summary>
        /// Supplies an instance without reading any field data.
        /// </summary>
        static GSTReqExtractGiftRst ReadGSTReqExtractGiftRst(GSTReqExtractGiftRst a, ProtoReader b)
        {
            if (a == null) { var z = new GSTReqExtractGiftRst(); ProtoReader.NoteObject(z, b); a = z; };
            if (a == null) { var z = new GSTReqExtractGiftRst(); ProtoReader.NoteObject(z, b); a = z; };
            return a;
        }
        /// <summary>
        /// Fieldless message: nothing is written beyond the type check.
        /// </summary>
        static void WriteGSTReqGetChatPrivate(GSTReqGetChatPrivate a, ProtoWriter b){
            if (a.GetType() != typeof(GSTReqGetChatPrivate)) TypeModel.ThrowUnexpectedSubtype(typeof(GSTReqGetChatPrivate), a.GetType());
        }
        /// <summary>
        /// Supplies an instance without reading any field data.
        /// </summary>
        static GSTReqGetChatPrivate ReadGSTReqGetChatPrivate(GSTReqGetChatPrivate a, ProtoReader b)
        {
            if (a == null) { var z = new GSTReqGetChatPrivate(); ProtoReader.NoteObject(z, b); a = z; };
            if (a == null) { var z = new GSTReqGetChatPrivate(); ProtoReader.NoteObject(z, b); a = z; };
            return a;
        }
        /// <summary>
        /// Writes mid as the message's only field.
        /// </summary>
        static void WriteGSTReqGroundCampRes(GSTReqGroundCampRes a, ProtoWriter b){
            if (a.GetType() != typeof(GSTReqGroundCampRes)) TypeModel.ThrowUnexpectedSubtype(typeof(GSTReqGroundCampRes), a.GetType());
            ProtoWriter.WriteUInt32(a.mid, b);
        }
        /// <summary>
        /// Reads mid back as a UInt32.
        /// </summary>
        static GSTReqGroundCampRes ReadGSTReqGroundCampRes(GSTReqGroundCampRes a, ProtoReader b)
        {
            if (a == null) { var z = new GSTReqGroundCampRes(); ProtoReader.NoteObject(z, b); a = z; };
            if (a == null) { var z = new GSTReqGroundCampRes(); ProtoReader.NoteObject(z, b); a = z; };
            var _mid = b.ReadUInt32();
            a.mid = _mid;
            if (a == null) { var z = new GSTReqGroundCampRes(); ProtoReader.NoteObject(z, b); a = z; };
            return a;
        }
        /// <summary>
        /// Writes Roleid and then nid, both as UInt32, in that order.
        /// </summary>
        static void WriteGSTReqMatchMineCampRes(GSTReqMatchMineCampRes a, ProtoWriter b){
            if (a.GetType() != typeof(GSTReqMatchMineCampRes)) TypeModel.ThrowUnexpectedSubtype(typeof(GSTReqMatchMineCampRes), a.GetType());
            ProtoWriter.WriteUInt32(a.Roleid, b);
            ProtoWriter.WriteUInt32(a.nid, b);
        }
        /// <summary>
        /// Reads Roleid before nid, mirroring WriteGSTReqMatchMineCampRes.
        /// </summary>
        static GSTReqMatchMineCampRes ReadGSTReqMatchMineCampRes(GSTReqMatchMineCampRes a, ProtoReader b)
        {
            if (a == null) { var z = new GSTReqMatchMineCampRes(); ProtoReader.NoteObject(z, b); a = z; };
            if (a == null) { var z = new GSTReqMatchMineCampRes(); ProtoReader.NoteObject(z, b); a = z; };
            var _Roleid = b.ReadUInt32();
            a.Roleid = _Roleid;
            if (a == null) { var z = new GSTReqMatchMineCampRes(); ProtoReader.NoteObject(z, b); a = z; };
            var _nid = b.ReadUInt32();
            a.nid = _nid;
            if (a == null) { var z = new GSTReqMatchMineCampRes(); ProtoReader.NoteObject(z, b); a = z; };
            return a;
        }
        /// <summary>
        /// Fieldless message: only the exact-type check runs.
        /// </summary>
        static void WriteGSTReqMineDefRecordCampRes(GSTReqMineDefRecordCampRes a, ProtoWriter b){
            if (a.GetType() != typeof(GSTReqMineDefRecordCampRes)) TypeModel.ThrowUnexpectedSubtype(typeof(GSTReqMineDefRecordCampRes), a.GetType());
        }
        /// <summary>
        /// Supplies an instance without reading any field data.
        /// </summary>
        static GSTReqMineDefRecordCampRes ReadGSTReqMineDefRecordCampRes(GSTReqMineDefRecordCampRes a, ProtoReader b)
        {
            if (a == null) { var z = new GSTReqMineDefRecordCampRes(); ProtoReader.NoteObject(z, b); a = z; };
            if (a == null) { var z = new GSTReqMineDefRecordCampRes(); ProtoReader.NoteObject(z, b); a = z; };
            return a;
        }
        /// <summary>
        /// Fieldless message: nothing is written after the type check.
        /// </summary>
        static void WriteGSTReqMineInfo(GSTReqMineInfo a, ProtoWriter b){
            if (a.GetType() != typeof(GSTReqMineInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(GSTReqMineInfo), a.GetType());
        }
        /// <summary>
        /// Supplies an instance without reading any field data.
        /// </summary>
        static GSTReqMineInfo ReadGSTReqMineInfo(GSTReqMineInfo a, ProtoReader b)
        {
            if (a == null) { var z = new GSTReqMineInfo(); ProtoReader.NoteObject(z, b); a = z; };
            if (a == null) { var z = new GSTReqMineInfo(); ProtoReader.NoteObject(z, b); a = z; };
            return a;
        }
        /// <summary>
        /// Writes mid as the single UInt32 field.
        /// </summary>
        static void WriteGSTReqMineReward(GSTReqMineReward a, ProtoWriter b){
            if (a.GetType() != typeof(GSTReqMineReward)) TypeModel.ThrowUnexpectedSubtype(typeof(GSTReqMineReward), a.GetType());
            ProtoWriter.WriteUInt32(a.mid, b);
        }
        /// <summary>
        /// Reads mid back into the provided or new instance.
        /// </summary>
        static GSTReqMineReward ReadGSTReqMineReward(GSTReqMineReward a, ProtoReader b)
        {
            if (a == null) { var z = new GSTReqMineReward(); ProtoReader.NoteObject(z, b); a = z; };
            if (a == null) { var z = new GSTReqMineReward(); ProtoReader.NoteObject(z, b); a = z; };
            var _mid = b.ReadUInt32();
            a.mid = _mid;
            if (a == null) { var z = new GSTReqMineReward(); ProtoReader.NoteObject(z, b); a = z; };
            return a;
        }
        /// <summary>
        /// Writes type as the single UInt32 field.
        /// </summary>
        static void WriteGSTReqRoulette(GSTReqRoulette a, ProtoWriter b){
            if (a.GetType() != typeof(GSTReqRoulette)) TypeModel.ThrowUnexpectedSubtype(typeof(GSTReqRoulette), a.GetType());
            ProtoWriter.WriteUInt32(a.type, b);
        }
        /// <summary>
        /// Reads type back as a UInt32.
        /// </summary>
        static GSTReqRoulette ReadGSTReqRoulette(GSTReqRoulette a, ProtoReader b)
        {
            if (a == null) { var z = new GSTReqRoulette(); ProtoReader.NoteObject(z, b); a = z; };
            if (a == null) { var z = new GSTReqRoulette(); ProtoReader.NoteObject(z, b); a = z; };
            var _type = b.ReadUInt32();
            a.type = _type;
            if (a == null) { var z = new GSTReqRoulette(); ProtoReader.NoteObject(z, b); a = z; };
            return a;
        }
        /// <summary>
        /// Fieldless message: only the exact-type check runs.
        /// </summary>
        static void WriteGSTReqRouletteBaseInfo(GSTReqRouletteBaseInfo a, ProtoWriter b){
            if (a.GetType() != typeof(GSTReqRouletteBaseInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(GSTReqRouletteBaseInfo), a.GetType());
        }
        /// <summary>
        /// Supplies an instance without reading any field data.
        /// </summary>
        static GSTReqRouletteBaseInfo ReadGSTReqRouletteBaseInfo(GSTReqRouletteBaseInfo a, ProtoReader b)
        {
            if (a == null) { var z = new GSTReqRouletteBaseInfo(); ProtoReader.NoteObject(z, b); a = z; };
            if (a == null) { var z = new GSTReqRouletteBaseInfo(); ProtoReader.NoteObject(z, b); a = z; };
            return a;
        }
        /// <summary>
        /// Fieldless message: nothing is written after the type check.
        /// </summary>
        static void WriteGSTReqRouletteLog(GSTReqRouletteLog a, ProtoWriter b){
            if (a.GetType() != typeof(GSTReqRouletteLog)) TypeModel.ThrowUnexpectedSubtype(typeof(GSTReqRouletteLog), a.GetType());
        }
        /// <summary>
        /// Supplies an instance without reading any field data.
        /// </summary>
        static GSTReqRouletteLog ReadGSTReqRouletteLog(GSTReqRouletteLog a, ProtoReader b)
        {
            if (a == null) { var z = new GSTReqRouletteLog(); ProtoReader.NoteObject(z, b); a = z; };
            if (a == null) { var z = new GSTReqRouletteLog(); ProtoReader.NoteObject(z, b); a = z; };
            return a;
        }
        /// <summary>
        /// Writes mid and then id, both as UInt32.
        /// </summary>
        static void WriteGSTReqSpeedMine(GSTReqSpeedMine a, ProtoWriter b){
            if (a.GetType() != typeof(GSTReqSpeedMine)) TypeModel.ThrowUnexpectedSubtype(typeof(GSTReqSpeedMine), a.GetType());
            ProtoWriter.WriteUInt32(a.mid, b);
            ProtoWriter.WriteUInt32(a.id, b);
        }
        /// <summary>
        /// Reads mid and then id, mirroring WriteGSTReqSpeedMine.
        /// </summary>
        static GSTReqSpeedMine ReadGSTReqSpeedMine(GSTReqSpeedMine a, ProtoReader b)
        {
            if (a == null) { var z = new GSTReqSpeedMine(); ProtoReader.NoteObject(z, b); a = z; };
            if (a == null) { var z = new GSTReqSpeedMine(); ProtoReader.NoteObject(z, b); a = z; };
            var _mid = b.ReadUInt32();
            a.mid = _mid;
            if (a == null) { var z = new GSTReqSpeedMine(); ProtoReader.NoteObject(z, b); a = z; };
            var _id = b.ReadUInt32();
            a.id = _id;
            if (a == null) { var z = new GSTReqSpeedMine(); ProtoReader.NoteObject(z, b); a = z; };
            return a;
        }
        /// <summary>
        /// Writes mid and then type. This is the same two-UInt32 layout as GSTReqChangeType, and
        /// each message is held to its own exact type by its type check.
        /// </summary>
        static void WriteGSTReqUnlockMine(GSTReqUnlockMine a, ProtoWriter b){
            if (a.GetType() != typeof(GSTReqUnlockMine)) TypeModel.ThrowUnexpectedSubtype(typeof(GSTReqUnlockMine), a.GetType());
            ProtoWriter.WriteUInt32(a.mid, b);
            ProtoWriter.WriteUInt32(a.type, b);
        }
        /// <summary>
        /// Reads mid and then type, mirroring WriteGSTReqUnlockMine. Like the other readers here,
        /// it returns the instance it filled, which is the caller's object when one was passed in.
        /// </summary>
        static GSTReqUnlockMine ReadGSTReqUnlockMine(GSTReqUnlockMine a, ProtoReader b)
        {
            if (a == null) { var z = new GSTReqUnlockMine(); ProtoReader.NoteObject(z, b); a = z; };
            if (a == null) { var z = new GSTReqUnlockMine(); ProtoReader.NoteObject(z, b); a = z; };
            var _mid = b.ReadUInt32();
            a.mid = _mid;
            if (a == null) { var z = new GSTReqUnlockMine(); ProtoReader.NoteObject(z, b); a = z; };
            var _type = b.ReadUInt32();
            a.type = _type;
            if (a == null) { var z = new GSTReqUnlockMine(); ProtoReader.NoteObject(z, b); a = z; };
            return a;
        }
    }
}
