/*
 * Converts three record types, ActiveRecruitbase, ActiveRecruitTimes and Activity, to and from the
 * protocol buffers wire format using protobuf-net's ProtoWriter and ProtoReader. Each Write checks
 * the exact runtime type and emits fields in ascending field-number order. For list entries it
 * calls the IDCount overload, wrapped in sub-item tokens, and it finishes by replaying any unknown
 * fields kept as extension data. Each Read loops over field headers until the current message
 * ends, creates its target lazily, dispatches on field number and sends unrecognised fields into
 * extension data so a later Write emits them again. The field numbers and wire types in each Write
 * must match the cases in the matching Read, or data written by one side is misread by the other.
 */
using System;
using System.Collections.Generic;
using SanGuo.DB;
namespace SanGuo.DB{
	public sealed partial class DBSerializer : global::ProtoBuf.Meta.TypeModel {
		private static readonly Dictionary<System.Type, int> knownTypes;
		/// <summary>
		/// Serialises one ActiveRecruitbase into four fields: ID as a varint (1) and Key, Value and
		/// Des as length-delimited strings (2 to 4). The argument must be non-null, because the
		/// type check dereferences it before anything is written.
		/// </summary>
		private static void Write(global::SanGuo.DB.ActiveRecruitbase a, global::ProtoBuf.ProtoWriter b) {
			// Compares exact runtime types, so an instance of a derived class is rejected with an
			// exception instead of being written as its base and silently losing the derived data.
			if(((object)a).GetType() != typeof(global::SanGuo.DB.ActiveRecruitbase)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.ActiveRecruitbase), ((object)a).GetType());
			int zManyID=a.ID;
			// ID is written unconditionally, so a zero ID still costs two bytes. For example, ID
			// 150 becomes the key byte 08 ((1 << 3) | 0) followed by the varint 96 01. A negative
			// ID is encoded as a ten-byte varint.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(zManyID, b);
			string zKey=a.Key;
			// A null string is left out entirely, but an empty string is still written. For Key
			// that is the key byte 12 ((2 << 3) | 2) followed by length 00, so a reader can tell
			// empty from absent.
			if(zKey != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(zKey, b);
			}
			string zValue=a.Value;
			if(zValue != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(zValue, b);
			}
			string zDes=a.Des;
			if(zDes != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(zDes, b);
			}
			// Runs after every known field so that fields this code does not recognise, captured
			// earlier by Read, are written back out unchanged rather than lost on a round trip.
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)a, b);
		}
		/// <summary>
		/// Fills the given instance or, when a is null, a new one, from the reader's current
		/// message. Known fields overwrite properties one by one. Fields missing from the stream
		/// keep whatever value the instance already had.
		/// </summary>
		private static global::SanGuo.DB.ActiveRecruitbase Read(global::SanGuo.DB.ActiveRecruitbase a, global::ProtoBuf.ProtoReader b) {
			int num;
			// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
			// the loop. Each matched case ends in continue, so only unmatched field numbers reach
			// the code after the switch.
			while((num = b.ReadFieldHeader()) > 0) {
				switch(num) {
					case 1: {
						// The object is created on the first field rather than up front.
						// NoteObject registers it with the reader before any of its values are
						// read, so the reader's own object tracking sees it as soon as it exists.
						if(a==null)
						{
							ActiveRecruitbase s_0 =new ActiveRecruitbase();
							global::ProtoBuf.ProtoReader.NoteObject(s_0, b);
							a=s_0;
						}
						int num1 = b.ReadInt32();
						a.ID = num1;
						continue;
					}
					case 2: {
						if(a==null)
						{
							ActiveRecruitbase s_1 =new ActiveRecruitbase();
							global::ProtoBuf.ProtoReader.NoteObject(s_1, b);
							a=s_1;
						}
						string str = b.ReadString();
						// When ReadString yields null, the current Key is left as it was instead
						// of being cleared.
						if(str != null) {
							a.Key = str;
						}
						continue;
					}
					case 3: {
						if(a==null)
						{
							ActiveRecruitbase s_2 =new ActiveRecruitbase();
							global::ProtoBuf.ProtoReader.NoteObject(s_2, b);
							a=s_2;
						}
						string str1 = b.ReadString();
						if(str1 != null) {
							a.Value = str1;
						}
						continue;
					}
					case 4: {
						if(a==null)
						{
							ActiveRecruitbase s_3 =new ActiveRecruitbase();
							global::ProtoBuf.ProtoReader.NoteObject(s_3, b);
							a=s_3;
						}
						string str2 = b.ReadString();
						if(str2 != null) {
							a.Des = str2;
						}
						continue;
					}
				}
				// Reached only for a field number with no case above. The object is still created
				// first, because the unknown field has to be stored on an instance.
				if(a==null)
				{
					ActiveRecruitbase s_4 =new ActiveRecruitbase();
					global::ProtoBuf.ProtoReader.NoteObject(s_4, b);
					a=s_4;
				}
				// The cast requires ActiveRecruitbase to implement IExtensible, or it throws
				// InvalidCastException. The raw field is kept on the object so that Write's
				// AppendExtensionData can emit it again.
				b.AppendExtensionData((ProtoBuf.IExtensible) a);
			}
			// An empty message never enters the loop, so this final check still returns a fresh
			// default instance. Read therefore never returns null.
			if(a==null)
			{
				ActiveRecruitbase s_5 =new ActiveRecruitbase();
				global::ProtoBuf.ProtoReader.NoteObject(s_5, b);
				a=s_5;
			}
			return a;
		}
		/// <summary>
		/// Serialises an ActiveRecruitTimes: two counters (fields 1 and 2), ten IDCount lists
		/// (fields 3 to 7 and 9 to 13) and FragTimes (field 8). They are written in field-number
		/// order, which is why FragTimes sits between Job5 and Job1Normal.
		/// </summary>
		private static void Write(global::SanGuo.DB.ActiveRecruitTimes a, global::ProtoBuf.ProtoWriter b) {
			if(((object)a).GetType() != typeof(global::SanGuo.DB.ActiveRecruitTimes)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.ActiveRecruitTimes), ((object)a).GetType());
			int zManyRecruitTimes=a.RecruitTimes;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(zManyRecruitTimes, b);
			int zManyRecruitSchedule=a.RecruitSchedule;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(zManyRecruitSchedule, b);
			// A null list and an empty list both produce no bytes. On reading back the two cases
			// cannot be told apart, and the list property keeps whatever value it held before.
			System.Collections.Generic.List<IDCount> zManyJob1=a.Job1;
			if(zManyJob1 != null) {
				// Each entry is written as its own repeated field 3 with a separate header. A list
				// of three IDCount entries therefore yields three consecutive field-3 records, not
				// one combined record.
				foreach(var vManyJob1 in zManyJob1) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
					// StartSubItem and EndSubItem bracket the nested IDCount message so the writer
					// can supply its length prefix. Each token must be ended in the same order it
					// was started, and before the next field header is written.
					global::ProtoBuf.SubItemToken t0_4=global::ProtoBuf.ProtoWriter.StartSubItem(vManyJob1, b);
					Write(vManyJob1, b);
					global::ProtoBuf.ProtoWriter.EndSubItem(t0_4, b);
				}
			}
			System.Collections.Generic.List<IDCount> zManyJob2=a.Job2;
			if(zManyJob2 != null) {
				foreach(var vManyJob2 in zManyJob2) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
					global::ProtoBuf.SubItemToken t0_5=global::ProtoBuf.ProtoWriter.StartSubItem(vManyJob2, b);
					Write(vManyJob2, b);
					global::ProtoBuf.ProtoWriter.EndSubItem(t0_5, b);
				}
			}
			System.Collections.Generic.List<IDCount> zManyJob3=a.Job3;
			if(zManyJob3 != null) {
				foreach(var vManyJob3 in zManyJob3) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, b);
					global::ProtoBuf.SubItemToken t0_6=global::ProtoBuf.ProtoWriter.StartSubItem(vManyJob3, b);
					Write(vManyJob3, b);
					global::ProtoBuf.ProtoWriter.EndSubItem(t0_6, b);
				}
			}
			System.Collections.Generic.List<IDCount> zManyJob4=a.Job4;
			if(zManyJob4 != null) {
				foreach(var vManyJob4 in zManyJob4) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, b);
					global::ProtoBuf.SubItemToken t0_7=global::ProtoBuf.ProtoWriter.StartSubItem(vManyJob4, b);
					Write(vManyJob4, b);
					global::ProtoBuf.ProtoWriter.EndSubItem(t0_7, b);
				}
			}
			System.Collections.Generic.List<IDCount> zManyJob5=a.Job5;
			if(zManyJob5 != null) {
				foreach(var vManyJob5 in zManyJob5) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, b);
					global::ProtoBuf.SubItemToken t0_8=global::ProtoBuf.ProtoWriter.StartSubItem(vManyJob5, b);
					Write(vManyJob5, b);
					global::ProtoBuf.ProtoWriter.EndSubItem(t0_8, b);
				}
			}
			// Always written, even when zero, like the other int fields in these writers. The key
			// byte is 40 ((8 << 3) | 0).
			int zManyFragTimes=a.FragTimes;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(zManyFragTimes, b);
			System.Collections.Generic.List<IDCount> zManyJob1Normal=a.Job1Normal;
			if(zManyJob1Normal != null) {
				foreach(var vManyJob1Normal in zManyJob1Normal) {
					// Field 9 begins the second group of five lists. Its numbering skips 8, which
					// FragTimes uses, so the Normal lists occupy 9 to 13.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, b);
					global::ProtoBuf.SubItemToken t0_10=global::ProtoBuf.ProtoWriter.StartSubItem(vManyJob1Normal, b);
					Write(vManyJob1Normal, b);
					global::ProtoBuf.ProtoWriter.EndSubItem(t0_10, b);
				}
			}
			System.Collections.Generic.List<IDCount> zManyJob2Normal=a.Job2Normal;
			if(zManyJob2Normal != null) {
				foreach(var vManyJob2Normal in zManyJob2Normal) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, b);
					global::ProtoBuf.SubItemToken t0_11=global::ProtoBuf.ProtoWriter.StartSubItem(vManyJob2Normal, b);
					Write(vManyJob2Normal, b);
					global::ProtoBuf.ProtoWriter.EndSubItem(t0_11, b);
				}
			}
			System.Collections.Generic.List<IDCount> zManyJob3Normal=a.Job3Normal;
			if(zManyJob3Normal != null) {
				foreach(var vManyJob3Normal in zManyJob3Normal) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, b);
					global::ProtoBuf.SubItemToken t0_12=global::ProtoBuf.ProtoWriter.StartSubItem(vManyJob3Normal, b);
					Write(vManyJob3Normal, b);
					global::ProtoBuf.ProtoWriter.EndSubItem(t0_12, b);
				}
			}
			System.Collections.Generic.List<IDCount> zManyJob4Normal=a.Job4Normal;
			if(zManyJob4Normal != null) {
				foreach(var vManyJob4Normal in zManyJob4Normal) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, b);
					global::ProtoBuf.SubItemToken t0_13=global::ProtoBuf.ProtoWriter.StartSubItem(vManyJob4Normal, b);
					Write(vManyJob4Normal, b);
					global::ProtoBuf.ProtoWriter.EndSubItem(t0_13, b);
				}
			}
			System.Collections.Generic.List<IDCount> zManyJob5Normal=a.Job5Normal;
			if(zManyJob5Normal != null) {
				foreach(var vManyJob5Normal in zManyJob5Normal) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, b);
					global::ProtoBuf.SubItemToken t0_14=global::ProtoBuf.ProtoWriter.StartSubItem(vManyJob5Normal, b);
					Write(vManyJob5Normal, b);
					global::ProtoBuf.ProtoWriter.EndSubItem(t0_14, b);
				}
			}
			// Replays unknown fields last, after all thirteen known ones, matching the pattern
			// used by the other writers.
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)a, b);
		}
		/// <summary>
		/// Rebuilds an ActiveRecruitTimes the same way the ActiveRecruitbase reader does. Scalar
		/// fields are assigned directly. List fields decode IDCount sub-messages and append each
		/// one to a list taken from the current property.
		/// </summary>
		private static global::SanGuo.DB.ActiveRecruitTimes Read(global::SanGuo.DB.ActiveRecruitTimes a, global::ProtoBuf.ProtoReader b) {
			int num;
			while((num = b.ReadFieldHeader()) > 0) {
				switch(num) {
					case 1: {
						if(a==null)
						{
							ActiveRecruitTimes s_0 =new ActiveRecruitTimes();
							global::ProtoBuf.ProtoReader.NoteObject(s_0, b);
							a=s_0;
						}
						int num1 = b.ReadInt32();
						a.RecruitTimes = num1;
						continue;
					}
					case 2: {
						if(a==null)
						{
							ActiveRecruitTimes s_1 =new ActiveRecruitTimes();
							global::ProtoBuf.ProtoReader.NoteObject(s_1, b);
							a=s_1;
						}
						int num2 = b.ReadInt32();
						a.RecruitSchedule = num2;
						continue;
					}
					case 3: {
						if(a==null)
						{
							ActiveRecruitTimes s_2 =new ActiveRecruitTimes();
							global::ProtoBuf.ProtoReader.NoteObject(s_2, b);
							a=s_2;
						}
						// If the property already holds a list, decoded items are appended to it,
						// so reading into an existing instance adds to entries that were there
						// before.
						var subVal = a.Job1 ?? new System.Collections.Generic.List<IDCount>();
						// Saves the field number whose header the outer loop has just consumed, so
						// the loop below can recognise more occurrences of the same field.
						int fieldTmp = b.FieldNumber;
						do {
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
							// Passes null so that every entry is decoded into its own item instead
							// of reusing an existing one, and then adds the item to the list.
							IDCount item = Read((IDCount)null, b);
							global::ProtoBuf.ProtoReader.EndSubItem(token, b);
							subVal.Add(item);
						} while (b.TryReadFieldHeader(fieldTmp));
						continue;
					}
					case 4: {
						if(a==null)
						{
							ActiveRecruitTimes s_3 =new ActiveRecruitTimes();
							global::ProtoBuf.ProtoReader.NoteObject(s_3, b);
							a=s_3;
						}
						var subVal1 = a.Job2 ?? new System.Collections.Generic.List<IDCount>();
						int fieldTmp1 = b.FieldNumber;
						do {
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
							IDCount item = Read((IDCount)null, b);
							global::ProtoBuf.ProtoReader.EndSubItem(token, b);
							subVal1.Add(item);
						} while (b.TryReadFieldHeader(fieldTmp1));
						continue;
					}
					case 5: {
						if(a==null)
						{
							ActiveRecruitTimes s_4 =new ActiveRecruitTimes();
							global::ProtoBuf.ProtoReader.NoteObject(s_4, b);
							a=s_4;
						}
						var subVal2 = a.Job3 ?? new System.Collections.Generic.List<IDCount>();
						int fieldTmp2 = b.FieldNumber;
						do {
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
							IDCount item = Read((IDCount)null, b);
							global::ProtoBuf.ProtoReader.EndSubItem(token, b);
							subVal2.Add(item);
						} while (b.TryReadFieldHeader(fieldTmp2));
						continue;
					}
					case 6: {
						if(a==null)
						{
							ActiveRecruitTimes s_5 =new ActiveRecruitTimes();
							global::ProtoBuf.ProtoReader.NoteObject(s_5, b);
							a=s_5;
						}
						var subVal3 = a.Job4 ?? new System.Collections.Generic.List<IDCount>();
						int fieldTmp3 = b.FieldNumber;
						do {
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
							IDCount item = Read((IDCount)null, b);
							global::ProtoBuf.ProtoReader.EndSubItem(token, b);
							subVal3.Add(item);
						} while (b.TryReadFieldHeader(fieldTmp3));
						continue;
					}
					case 7: {
						if(a==null)
						{
							ActiveRecruitTimes s_6 =new ActiveRecruitTimes();
							global::ProtoBuf.ProtoReader.NoteObject(s_6, b);
							a=s_6;
						}
						var subVal4 = a.Job5 ?? new System.Collections.Generic.List<IDCount>();
						int fieldTmp4 = b.FieldNumber;
						do {
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
							IDCount item = Read((IDCount)null, b);
							global::ProtoBuf.ProtoReader.EndSubItem(token, b);
							subVal4.Add(item);
						} while (b.TryReadFieldHeader(fieldTmp4));
						continue;
					}
					case 8: {
						if(a==null)
						{
							ActiveRecruitTimes s_7 =new ActiveRecruitTimes();
							global::ProtoBuf.ProtoReader.NoteObject(s_7, b);
							a=s_7;
						}
						// FragTimes arrives as field 8 between the two groups of list cases.
						// Because each case matches on field number alone, the order in which
						// fields appear in the stream does not matter.
						int num7 = b.ReadInt32();
						a.FragTimes = num7;
						continue;
					}
					case 9: {
						if(a==null)
						{
							ActiveRecruitTimes s_8 =new ActiveRecruitTimes();
							global::ProtoBuf.ProtoReader.NoteObject(s_8, b);
							a=s_8;
						}
						var subVal5 = a.Job1Normal ?? new System.Collections.Generic.List<IDCount>();
						int fieldTmp5 = b.FieldNumber;
						do {
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
							IDCount item = Read((IDCount)null, b);
							global::ProtoBuf.ProtoReader.EndSubItem(token, b);
							subVal5.Add(item);
						} while (b.TryReadFieldHeader(fieldTmp5));
						continue;
					}
					case 10: {
						if(a==null)
						{
							ActiveRecruitTimes s_9 =new ActiveRecruitTimes();
							global::ProtoBuf.ProtoReader.NoteObject(s_9, b);
							a=s_9;
						}
						var subVal6 = a.Job2Normal ?? new System.Collections.Generic.List<IDCount>();
						int fieldTmp6 = b.FieldNumber;
						do {
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
							IDCount item = Read((IDCount)null, b);
							global::ProtoBuf.ProtoReader.EndSubItem(token, b);
							subVal6.Add(item);
						} while (b.TryReadFieldHeader(fieldTmp6));
						continue;
					}
					case 11: {
						if(a==null)
						{
							ActiveRecruitTimes s_10 =new ActiveRecruitTimes();
							global::ProtoBuf.ProtoReader.NoteObject(s_10, b);
							a=s_10;
						}
						var subVal7 = a.Job3Normal ?? new System.Collections.Generic.List<IDCount>();
						int fieldTmp7 = b.FieldNumber;
						do {
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
							IDCount item = Read((IDCount)null, b);
							global::ProtoBuf.ProtoReader.EndSubItem(token, b);
							subVal7.Add(item);
						} while (b.TryReadFieldHeader(fieldTmp7));
						continue;
					}
					case 12: {
						if(a==null)
						{
							ActiveRecruitTimes s_11 =new ActiveRecruitTimes();
							global::ProtoBuf.ProtoReader.NoteObject(s_11, b);
							a=s_11;
						}
						var subVal8 = a.Job4Normal ?? new System.Collections.Generic.List<IDCount>();
						int fieldTmp8 = b.FieldNumber;
						do {
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
							IDCount item = Read((IDCount)null, b);
							global::ProtoBuf.ProtoReader.EndSubItem(token, b);
							subVal8.Add(item);
						} while (b.TryReadFieldHeader(fieldTmp8));
						continue;
					}
					case 13: {
						if(a==null)
						{
							ActiveRecruitTimes s_12 =new ActiveRecruitTimes();
							global::ProtoBuf.ProtoReader.NoteObject(s_12, b);
							a=s_12;
						}
						var subVal9 = a.Job5Normal ?? new System.Collections.Generic.List<IDCount>();
						int fieldTmp9 = b.FieldNumber;
						do {
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
							IDCount item = Read((IDCount)null, b);
							global::ProtoBuf.ProtoReader.EndSubItem(token, b);
							subVal9.Add(item);
						} while (b.TryReadFieldHeader(fieldTmp9));
						continue;
					}
				}
				// Field numbers outside 1 to 13 land here and are kept as extension data instead
				// of being dropped or causing an error.
				if(a==null)
				{
					ActiveRecruitTimes s_13 =new ActiveRecruitTimes();
					global::ProtoBuf.ProtoReader.NoteObject(s_13, b);
					a=s_13;
				}
				b.AppendExtensionData((ProtoBuf.IExtensible) a);
			}
			// A zero-length ActiveRecruitTimes message still produces an instance whose values are
			// the type's defaults.
			if(a==null)
			{
				ActiveRecruitTimes s_14 =new ActiveRecruitTimes();
				global::ProtoBuf.ProtoReader.NoteObject(s_14, b);
				a=s_14;
			}
			return a;
		}
		/// <summary>
		/// Serialises an Activity using three kinds of field: varint ints (1, 3 to 6 and 15), an
		/// IDCount list (2), unpacked int lists (7 and 8) and strings (9 to 14 and 16). Null
		/// strings and lists are omitted.
		/// </summary>
		private static void Write(global::SanGuo.DB.Activity a, global::ProtoBuf.ProtoWriter b) {
			if(((object)a).GetType() != typeof(global::SanGuo.DB.Activity)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.Activity), ((object)a).GetType());
			int zManyID=a.ID;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(zManyID, b);
			System.Collections.Generic.List<IDCount> zManyFightID=a.FightID;
			if(zManyFightID != null) {
				foreach(var vManyFightID in zManyFightID) {
					// Each FightID entry gets its own field-2 header and a length-prefixed
					// sub-message, as the IDCount lists do in ActiveRecruitTimes.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
					global::ProtoBuf.SubItemToken t0_1=global::ProtoBuf.ProtoWriter.StartSubItem(vManyFightID, b);
					Write(vManyFightID, b);
					global::ProtoBuf.ProtoWriter.EndSubItem(t0_1, b);
				}
			}
			int zManySpiritExpend=a.SpiritExpend;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(zManySpiritExpend, b);
			int zManyFightNum=a.FightNum;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(zManyFightNum, b);
			int zManyOpenTime=a.OpenTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(zManyOpenTime, b);
			int zManyContinueTime=a.ContinueTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(zManyContinueTime, b);
			System.Collections.Generic.List<int> zManyLimit=a.Limit;
			if(zManyLimit != null) {
				foreach(var vManyLimit in zManyLimit) {
					// Int lists are written unpacked, one header per value. Limit [3, 5] becomes
					// 38 03 38 05, where 38 is (7 << 3) | 0. The packed form, 3A 02 03 05, would
					// be shorter, and the reader accepts both forms.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, b);
					global::ProtoBuf.ProtoWriter.WriteInt32(vManyLimit, b);
				}
			}
			System.Collections.Generic.List<int> zManyRecommend=a.Recommend;
			if(zManyRecommend != null) {
				foreach(var vManyRecommend in zManyRecommend) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, b);
					global::ProtoBuf.ProtoWriter.WriteInt32(vManyRecommend, b);
				}
			}
			string zManyName=a.Name;
			if(zManyName != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(zManyName, b);
			}
			string zManyIcon=a.Icon;
			if(zManyIcon != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(zManyIcon, b);
			}
			string zManyDesc1ID=a.Desc1ID;
			if(zManyDesc1ID != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(zManyDesc1ID, b);
			}
			string zManyDesc2ID=a.Desc2ID;
			if(zManyDesc2ID != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(zManyDesc2ID, b);
			}
			string zManyDesc3ID=a.Desc3ID;
			if(zManyDesc3ID != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(zManyDesc3ID, b);
			}
			string zManyDesc4ID=a.Desc4ID;
			if(zManyDesc4ID != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(zManyDesc4ID, b);
			}
			// Sequence, field 15, is the last number whose key fits in one byte. Its key is 78
			// ((15 << 3) | 0).
			int zManySequence=a.Sequence;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(zManySequence, b);
			// Field 16 needs a two-byte key: (16 << 3) | 2 = 130, which encodes as the varint 82
			// 01.
			string zManyActicityType=a.ActicityType;
			if(zManyActicityType != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(zManyActicityType, b);
			}
			// Unknown fields are appended after ActicityType, so on a round trip they follow every
			// known field whatever their original position in the stream.
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)a, b);
		}
		/// <summary>
		/// Rebuilds an Activity. Its int-list cases differ from the IDCount cases because they
		/// accept both the unpacked and the packed wire layout.
		/// </summary>
		private static global::SanGuo.DB.Activity Read(global::SanGuo.DB.Activity a, global::ProtoBuf.ProtoReader b) {
			int num;
			while((num = b.ReadFieldHeader()) > 0) {
				switch(num) {
					case 1: {
						if(a==null)
						{
							Activity s_0 =new Activity();
							global::ProtoBuf.ProtoReader.NoteObject(s_0, b);
							a=s_0;
						}
						int num1 = b.ReadInt32();
						a.ID = num1;
						continue;
					}
					case 2: {
						if(a==null)
						{
							Activity s_1 =new Activity();
							global::ProtoBuf.ProtoReader.NoteObject(s_1, b);
							a=s_1;
						}
						// FightID entries accumulate in the same way as the Job lists: repeated
						// headers for field 2 are consumed by the do/while loop below.
						var subVal = a.FightID ?? new System.Collections.Generic.List<IDCount>();
						int fieldTmp = b.FieldNumber;
						do {
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
							IDCount item = Read((IDCount)null, b);
							global::ProtoBuf.ProtoReader.EndSubItem(token, b);
							subVal.Add(item);
						} while (b.TryReadFieldHeader(fieldTmp));
						continue;
					}
					case 3: {
						if(a==null)
						{
							Activity s_2 =new Activity();
							global::ProtoBuf.ProtoReader.NoteObject(s_2, b);
							a=s_2;
						}
						int num2 = b.ReadInt32();
						a.SpiritExpend = num2;
						continue;
					}
					case 4: {
						if(a==null)
						{
							Activity s_3 =new Activity();
							global::ProtoBuf.ProtoReader.NoteObject(s_3, b);
							a=s_3;
						}
						int num3 = b.ReadInt32();
						a.FightNum = num3;
						continue;
					}
					case 5: {
						if(a==null)
						{
							Activity s_4 =new Activity();
							global::ProtoBuf.ProtoReader.NoteObject(s_4, b);
							a=s_4;
						}
						int num4 = b.ReadInt32();
						a.OpenTime = num4;
						continue;
					}
					case 6: {
						if(a==null)
						{
							Activity s_5 =new Activity();
							global::ProtoBuf.ProtoReader.NoteObject(s_5, b);
							a=s_5;
						}
						int num5 = b.ReadInt32();
						a.ContinueTime = num5;
						continue;
					}
					case 7: {
						if(a==null)
						{
							Activity s_6 =new Activity();
							global::ProtoBuf.ProtoReader.NoteObject(s_6, b);
							a=s_6;
						}
						var subVal4 = a.Limit ?? new System.Collections.Generic.List<int>();
						// The wire type of the header just read decides the layout. A varint
						// header means unpacked values, each carrying its own header. A
						// length-delimited header means one packed block containing several
						// varints.
						if(b.WireType != global::ProtoBuf.WireType.String) {
							int fieldTmp5 = b.FieldNumber;
							do {
								// The first value belongs to the header that has already been
								// read. Each further value is read only while the next header is
								// field 7 again.
								subVal4.Add(b.ReadInt32());
							} while (b.TryReadFieldHeader(fieldTmp5));
						} else {
							// In the packed case, StartSubItem limits reading to the block's
							// declared length. For the block 3A 02 03 05, the length 02 covers two
							// varints and yields 3 and 5.
							global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(b);
							// HasSubValue returns false once the block's bytes are used up, so an
							// empty packed block adds nothing.
							while (global::ProtoBuf.ProtoReader.HasSubValue( global::ProtoBuf.WireType.Variant, b)) {
								subVal4.Add(b.ReadInt32());
							}
							// Closes the packed block so the reader continues at the field that
							// follows it. Without this step, any later headers would be read as if
							// they were still inside the block.
							global::ProtoBuf.ProtoReader.EndSubItem(token4, b);
						}
						continue;
					}
					case 8: {
						if(a==null)
						{
							Activity s_7 =new Activity();
							global::ProtoBuf.ProtoReader.NoteObject(s_7, b);
							a=s_7;
						}
						// Recommend is read exactly like Limit, into its own list, and also
						// accepts both packed and unpacked input.
						var subVal5 = a.Recommend ?? new System.Collections.Generic.List<int>();
						if(b.WireType != global::ProtoBuf.WireType.String) {
							int fieldTmp6 = b.FieldNumber;
							do {
								subVal5.Add(b.ReadInt32());
							} while (b.TryReadFieldHeader(fieldTmp6));
						} else {
							global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoReader.StartSubItem(b);
							while (global::ProtoBuf.ProtoReader.HasSubValue( global::ProtoBuf.WireType.Variant, b)) {
								subVal5.Add(b.ReadInt32());
							}
							global::ProtoBuf.ProtoReader.EndSubItem(token5, b);
						}
						continue;
					}
					case 9: {
						if(a==null)
						{
							Activity s_8 =new Activity();
							global::ProtoBuf.ProtoReader.NoteObject(s_8, b);
							a=s_8;
						}
						string str = b.ReadString();
						if(str != null) {
							a.Name = str;
						}
						continue;
					}
					case 10: {
						if(a==null)
						{
							Activity s_9 =new Activity();
							global::ProtoBuf.ProtoReader.NoteObject(s_9, b);
							a=s_9;
						}
						string str1 = b.ReadString();
						if(str1 != null) {
							a.Icon = str1;
						}
						continue;
					}
					case 11: {
						if(a==null)
						{
							Activity s_10 =new Activity();
							global::ProtoBuf.ProtoReader.NoteObject(s_10, b);
							a=s_10;
						}
						string str2 = b.ReadString();
						if(str2 != null) {
							a.Desc1ID = str2;
						}
						continue;
					}
					case 12: {
						if(a==null)
						{
							Activity s_11 =new Activity();
							global::ProtoBuf.ProtoReader.NoteObject(s_11, b);
							a=s_11;
						}
						string str3 = b.ReadString();
						if(str3 != null) {
							a.Desc2ID = str3;
						}
						continue;
					}
					case 13: {
						if(a==null)
						{
							Activity s_12 =new Activity();
							global::ProtoBuf.ProtoReader.NoteObject(s_12, b);
							a=s_12;
						}
						string str4 = b.ReadString();
						if(str4 != null) {
							a.Desc3ID = str4;
						}
						continue;
					}
					case 14: {
						if(a==null)
						{
							Activity s_13 =new Activity();
							global::ProtoBuf.ProtoReader.NoteObject(s_13, b);
							a=s_13;
						}
						string str5 = b.ReadString();
						if(str5 != null) {
							a.Desc4ID = str5;
						}
						continue;
					}
					case 15: {
						if(a==null)
						{
							Activity s_14 =new Activity();
							global::ProtoBuf.ProtoReader.NoteObject(s_14, b);
							a=s_14;
						}
						int num14 = b.ReadInt32();
						a.Sequence = num14;
						continue;
					}
					case 16: {
						if(a==null)
						{
							Activity s_15 =new Activity();
							global::ProtoBuf.ProtoReader.NoteObject(s_15, b);
							a=s_15;
						}
						// ActicityType is matched at field 16. Its two-byte key is handled by
						// ReadFieldHeader, so this case needs nothing beyond the other string
						// cases.
						string str6 = b.ReadString();
						if(str6 != null) {
							a.ActicityType = str6;
						}
						continue;
					}
				}
				// Any field above 16, or any number without a case, is stored as extension data
				// and written out again by the Activity Write.
				if(a==null)
				{
					Activity s_16 =new Activity();
					global::ProtoBuf.ProtoReader.NoteObject(s_16, b);
					a=s_16;
				}
				b.AppendExtensionData((ProtoBuf.IExtensible) a);
			}
			// As in the other readers, an empty message returns a new Activity with default values
			// instead of null.
			if(a==null)
			{
				Activity s_17 =new Activity();
				global::ProtoBuf.ProtoReader.NoteObject(s_17, b);
				a=s_17;
			}
			return a;
		}
	}
}
