/*
 * Converts five record types (HeroSoul, HeroStar, HeroStarRecycle, IDCount and Introduce) to and
 * from the protobuf wire format, with one Write/Read overload pair per type on this partial
 * TypeModel. Each Write emits its fields in ascending field-number order. Int32 fields are written
 * even when zero, strings only when non-null, and list elements as repeated length-delimited
 * sub-messages; any extension data the instance holds is appended last. Each Read loops over field
 * headers until the reader returns 0, creates the instance on the first field if none was passed
 * in, and stores fields with unknown numbers as extension data so they survive a read-then-write
 * round trip. HeroStar nests IDCount messages in two list fields, so its Write and Read call the
 * IDCount overloads between StartSubItem and EndSubItem.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using SanGuo.DB;
using ProtoBuf;

namespace SanGuo.DB {
	#pragma warning disable CS1591, CS0612
	public sealed partial class DBSerializer : TypeModel {
		/// <summary>
		/// Emits HeroSoul fields 1 through 8. SkillID (1), Cost (7) and Type (8) are varint int32s
		/// written unconditionally. The five string fields (2 to 6) are written only when non-null,
		/// so a null string is simply absent on the wire, and Read then leaves whatever value a new
		/// instance starts with.
		/// </summary>
		private static void Write(global::SanGuo.DB.HeroSoul instance, global::ProtoBuf.ProtoWriter dest)
		{
			// The exact-type comparison rejects derived classes: this writer knows only HeroSoul's
			// own fields, so a subclass instance throws here instead of being written as a plain
			// HeroSoul.
			if((object)instance.GetType() != (object)typeof(global::SanGuo.DB.HeroSoul)) ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.HeroSoul), instance.GetType());
				// Because field 1 is always written, a SkillID of 0 still costs two bytes (header
				// 0x08 plus value 0x00). A negative value costs ten bytes for the value, because
				// int32 varints are sign-extended to 64 bits.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(instance.SkillID, dest);

			// A null string is skipped entirely, while an empty string is still written as a
			// header plus a zero length, so the two stay distinguishable after a round trip.
			if (instance.SkillName != null)
			{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(instance.SkillName, dest);

			}

			if (instance.SkillDesc != null)
			{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(instance.SkillDesc, dest);

			}

			if (instance.Desc != null)
			{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(instance.Desc, dest);

			}

			if (instance.SkillIcon != null)
			{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(instance.SkillIcon, dest);

			}

			if (instance.ShowTime != null)
			{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(instance.ShowTime, dest);

			}

				// Cost and Type follow the strings so the output stays in field-number order; like
				// SkillID, they are emitted even at 0.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(instance.Cost, dest);

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(instance.Type, dest);

			// Writes back any fields that Read stored through AppendExtensionData, placing them
			// after all known fields.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
		}
		/// <summary>
		/// Merges into the given instance, or builds a new one when it is null, and returns it. The
		/// result is never null, because the check after the loop creates an instance even for an
		/// empty message. Scalar fields are assigned as read, so if a field number repeats, the
		/// last value wins.
		/// </summary>
		private static global::SanGuo.DB.HeroSoul Read(global::SanGuo.DB.HeroSoul instance, global::ProtoBuf.ProtoReader source)
		{
			int num;
			// ReadFieldHeader returns 0 at the end of the stream or at the end of the current
			// sub-item, which ends the loop. Each case ends in continue so that only unmatched
			// numbers reach the extension-data code below the switch.
			while((num = source.ReadFieldHeader()) > 0)
			{

				switch (num)
				{
					case 1:
						// The instance is created lazily on the first recognised field and
						// registered with the reader through NoteObject straight after
						// construction, before any property is set; every case repeats this guard
						// because any field can arrive first.
						if(instance == null)
						{
							instance = new global::SanGuo.DB.HeroSoul();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							instance.SkillID = source.ReadInt32();

						continue;

					case 2:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.HeroSoul();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							var SkillName = source.ReadString();
							// The property is assigned only for a non-null result, so an existing
							// value on a passed-in instance is never replaced with null.
							if(SkillName != null) instance.SkillName = SkillName;

						continue;

					case 3:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.HeroSoul();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							var SkillDesc = source.ReadString();
							if(SkillDesc != null) instance.SkillDesc = SkillDesc;

						continue;

					case 4:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.HeroSoul();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							var Desc = source.ReadString();
							if(Desc != null) instance.Desc = Desc;

						continue;

					case 5:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.HeroSoul();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							var SkillIcon = source.ReadString();
							if(SkillIcon != null) instance.SkillIcon = SkillIcon;

						continue;

					case 6:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.HeroSoul();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							var ShowTime = source.ReadString();
							if(ShowTime != null) instance.ShowTime = ShowTime;

						continue;

					case 7:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.HeroSoul();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							instance.Cost = source.ReadInt32();

						continue;

					case 8:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.HeroSoul();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							instance.Type = source.ReadInt32();

						continue;

				}
				// Reached only for field numbers outside 1 to 8. Storing the field as extension
				// data also consumes its payload, so the next ReadFieldHeader starts at the
				// following field instead of inside this one.
				if(instance == null)
				{
					instance = new global::SanGuo.DB.HeroSoul();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
			}
			// An empty message (or a sub-item of zero length) still yields a fresh default
			// HeroSoul, not null.
			if(instance == null)
			{
				instance = new global::SanGuo.DB.HeroSoul();
				global::ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			return instance;
		}
		/// <summary>
		/// Emits HeroStar fields 1 to 10. The int32 fields (1 to 3 and 5 to 9) are always written.
		/// GiftItemClient (4) and Cost (10) are repeated IDCount messages, each element written as
		/// its own header plus length-prefixed body, so a null list and an empty list both produce
		/// no bytes for that field.
		/// </summary>
		private static void Write(global::SanGuo.DB.HeroStar instance, global::ProtoBuf.ProtoWriter dest)
		{
			if((object)instance.GetType() != (object)typeof(global::SanGuo.DB.HeroStar)) ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.HeroStar), instance.GetType());
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(instance.ID, dest);

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(instance.HeroID, dest);

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(instance.Star, dest);

			if (instance.GiftItemClient != null)
			{
				var tmp = instance.GiftItemClient;
				if(tmp != null)
				{
					// Each element repeats the field-4 header (byte 0x22, which is field 4 with
					// wire type 2). For example, two elements yield two separate 0x22 entries, and
					// the reader's inner do/while collects them into one list.
					foreach(var obj in tmp)
					{
						{
							global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
							// StartSubItem opens a length-delimited scope. The token it returns
							// must be handed to the matching EndSubItem, which finalises the
							// length of the bytes written in between, here the nested IDCount
							// fields.
							var token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
							Write(obj, dest);
							global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
						}
					}
				}
			}

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(instance.HpGrowth, dest);

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(instance.PatkGrowth, dest);

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(instance.MatkGrowth, dest);

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(instance.PdefGrowth, dest);

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(instance.MdefGrowth, dest);

			// Cost uses the same repeated sub-message layout as GiftItemClient, under field 10
			// (header byte 0x52).
			if (instance.Cost != null)
			{
				var tmp = instance.Cost;
				if(tmp != null)
				{
					foreach(var obj in tmp)
					{
						{
							global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
							var token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
							Write(obj, dest);
							global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
						}
					}
				}
			}

			global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
		}
		/// <summary>
		/// Reads HeroStar with the same lazy-creation and extension-data rules as the other
		/// readers. Fields 4 and 10 are consumed as runs of consecutive IDCount sub-messages by an
		/// inner loop.
		/// </summary>
		private static global::SanGuo.DB.HeroStar Read(global::SanGuo.DB.HeroStar instance, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while((num = source.ReadFieldHeader()) > 0)
			{

				switch (num)
				{
					case 1:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.HeroStar();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							instance.ID = source.ReadInt32();

						continue;

					case 2:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.HeroStar();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							instance.HeroID = source.ReadInt32();

						continue;

					case 3:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.HeroStar();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							instance.Star = source.ReadInt32();

						continue;

					case 4:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.HeroStar();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							var GiftItemClient = instance.GiftItemClient;
							if(GiftItemClient == null)
								GiftItemClient = new List<global::SanGuo.DB.IDCount>();
							// The current field number is remembered so that the do/while can keep
							// taking elements while the next header has the same number.
							int num2 = source.FieldNumber;
							// TryReadFieldHeader consumes the next header only when it matches
							// num2. Otherwise it leaves the header for the outer ReadFieldHeader.
							// For fields arriving as 4, 4, 5, two IDCount objects are added here
							// and the outer loop then sees 5. A later, non-adjacent field 4 enters
							// this case again.
							do
							{
								List<global::SanGuo.DB.IDCount> list = GiftItemClient;
								// StartSubItem limits the reader to this element's length prefix,
								// so the nested Read sees ReadFieldHeader return 0 at the
								// element's end and does not run into the parent's fields.
								var token2 = ProtoReader.StartSubItem(source);
								// Passing null makes the IDCount reader build a new object for
								// each element instead of merging into an existing one.
								var obj = Read((global::SanGuo.DB.IDCount)null, source);
								ProtoReader.EndSubItem(token2, source);
								list.Add(obj);
							} while (source.TryReadFieldHeader(num2));

						continue;

					case 5:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.HeroStar();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							instance.HpGrowth = source.ReadInt32();

						continue;

					case 6:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.HeroStar();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							instance.PatkGrowth = source.ReadInt32();

						continue;

					case 7:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.HeroStar();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							instance.MatkGrowth = source.ReadInt32();

						continue;

					case 8:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.HeroStar();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							instance.PdefGrowth = source.ReadInt32();

						continue;

					case 9:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.HeroStar();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							instance.MdefGrowth = source.ReadInt32();

						continue;

					case 10:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.HeroStar();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							var Cost = instance.Cost;
							if(Cost == null)
								Cost = new List<global::SanGuo.DB.IDCount>();
							// Field 10 follows the same element loop as field 4, appending each
							// IDCount sub-message to the Cost list.
							int num3 = source.FieldNumber;
							do
							{
								List<global::SanGuo.DB.IDCount> list = Cost;
								var token2 = ProtoReader.StartSubItem(source);
								var obj = Read((global::SanGuo.DB.IDCount)null, source);
								ProtoReader.EndSubItem(token2, source);
								list.Add(obj);
							} while (source.TryReadFieldHeader(num3));

						continue;

				}
				if(instance == null)
				{
					instance = new global::SanGuo.DB.HeroStar();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
			}
			if(instance == null)
			{
				instance = new global::SanGuo.DB.HeroStar();
				global::ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			return instance;
		}
		/// <summary>
		/// Emits the four int32 fields of HeroStarRecycle unconditionally. An all-zero record
		/// therefore still takes 8 bytes, four one-byte headers each followed by a one-byte zero,
		/// plus any extension data.
		/// </summary>
		private static void Write(global::SanGuo.DB.HeroStarRecycle instance, global::ProtoBuf.ProtoWriter dest)
		{
			if((object)instance.GetType() != (object)typeof(global::SanGuo.DB.HeroStarRecycle)) ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.HeroStarRecycle), instance.GetType());
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(instance.Id, dest);

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(instance.Star, dest);

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(instance.Quality, dest);

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(instance.Frag, dest);

			global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
		}
		/// <summary>
		/// Reads HeroStarRecycle fields 1 to 4, routes any other number to extension data and
		/// always returns an instance, even for empty input.
		/// </summary>
		private static global::SanGuo.DB.HeroStarRecycle Read(global::SanGuo.DB.HeroStarRecycle instance, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while((num = source.ReadFieldHeader()) > 0)
			{

				switch (num)
				{
					case 1:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.HeroStarRecycle();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							instance.Id = source.ReadInt32();

						continue;

					case 2:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.HeroStarRecycle();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							instance.Star = source.ReadInt32();

						continue;

					case 3:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.HeroStarRecycle();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							instance.Quality = source.ReadInt32();

						continue;

					case 4:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.HeroStarRecycle();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							instance.Frag = source.ReadInt32();

						continue;

				}
				if(instance == null)
				{
					instance = new global::SanGuo.DB.HeroStarRecycle();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
			}
			if(instance == null)
			{
				instance = new global::SanGuo.DB.HeroStarRecycle();
				global::ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			return instance;
		}
		/// <summary>
		/// Emits IDCount as two varint int32s. For example, id 3 and count 5 encode as 08 03 10 05,
		/// four bytes; when the object is nested in a HeroStar list, that body gets the length
		/// prefix 04 after the 0x22 or 0x52 header.
		/// </summary>
		private static void Write(global::SanGuo.DB.IDCount instance, global::ProtoBuf.ProtoWriter dest)
		{
			if((object)instance.GetType() != (object)typeof(global::SanGuo.DB.IDCount)) ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.IDCount), instance.GetType());
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(instance.id, dest);

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(instance.count, dest);

			global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
		}
		/// <summary>
		/// Used by HeroStar's reader once per list element, always with a null instance, inside a
		/// sub-item scope whose end makes ReadFieldHeader return 0.
		/// </summary>
		private static global::SanGuo.DB.IDCount Read(global::SanGuo.DB.IDCount instance, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while((num = source.ReadFieldHeader()) > 0)
			{

				switch (num)
				{
					case 1:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.IDCount();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							instance.id = source.ReadInt32();

						continue;

					case 2:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.IDCount();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							instance.count = source.ReadInt32();

						continue;

				}
				if(instance == null)
				{
					instance = new global::SanGuo.DB.IDCount();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
			}
			if(instance == null)
			{
				instance = new global::SanGuo.DB.IDCount();
				global::ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			return instance;
		}
		/// <summary>
		/// Emits Introduce fields 1 to 13 in order. ID, GuideID, Index, ClipAnchor, ArrowDirection
		/// and CenterCollider are always-written int32s. The seven string fields are written only
		/// when non-null. All numbers here are at most 15, so every header fits in one byte.
		/// </summary>
		private static void Write(global::SanGuo.DB.Introduce instance, global::ProtoBuf.ProtoWriter dest)
		{
			if((object)instance.GetType() != (object)typeof(global::SanGuo.DB.Introduce)) ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.Introduce), instance.GetType());
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(instance.ID, dest);

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(instance.GuideID, dest);

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(instance.Index, dest);

			if (instance.JumpScene != null)
			{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(instance.JumpScene, dest);

			}

			if (instance.JumpUI != null)
			{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(instance.JumpUI, dest);

			}

			if (instance.ClipPosAndSize != null)
			{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(instance.ClipPosAndSize, dest);

			}

				// The int32 fields sit between the string fields at 7, 8 and 12, so writing them
				// here keeps the field numbers ascending.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(instance.ClipAnchor, dest);

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(instance.ArrowDirection, dest);

			if (instance.BlockCoordinate != null)
			{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(instance.BlockCoordinate, dest);

			}

			if (instance.TaskTitle != null)
			{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(instance.TaskTitle, dest);

			}

			if (instance.TaskTips != null)
			{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(instance.TaskTips, dest);

			}

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(instance.CenterCollider, dest);

			// UserData is the last known field; anything after it on the wire comes from extension
			// data.
			if (instance.UserData != null)
			{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(instance.UserData, dest);

			}

			global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
		}
		/// <summary>
		/// Reads Introduce fields 1 to 13. String fields are assigned only when non-null, int
		/// fields always, and unknown numbers are kept as extension data. The method returns a new
		/// default Introduce when the message has no fields.
		/// </summary>
		private static global::SanGuo.DB.Introduce Read(global::SanGuo.DB.Introduce instance, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while((num = source.ReadFieldHeader()) > 0)
			{

				switch (num)
				{
					case 1:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.Introduce();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							instance.ID = source.ReadInt32();

						continue;

					case 2:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.Introduce();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							instance.GuideID = source.ReadInt32();

						continue;

					case 3:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.Introduce();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							instance.Index = source.ReadInt32();

						continue;

					case 4:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.Introduce();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							var JumpScene = source.ReadString();
							if(JumpScene != null) instance.JumpScene = JumpScene;

						continue;

					case 5:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.Introduce();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							var JumpUI = source.ReadString();
							if(JumpUI != null) instance.JumpUI = JumpUI;

						continue;

					case 6:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.Introduce();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							var ClipPosAndSize = source.ReadString();
							if(ClipPosAndSize != null) instance.ClipPosAndSize = ClipPosAndSize;

						continue;

					case 7:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.Introduce();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							instance.ClipAnchor = source.ReadInt32();

						continue;

					case 8:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.Introduce();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							instance.ArrowDirection = source.ReadInt32();

						continue;

					case 9:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.Introduce();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							var BlockCoordinate = source.ReadString();
							if(BlockCoordinate != null) instance.BlockCoordinate = BlockCoordinate;

						continue;

					case 10:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.Introduce();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							var TaskTitle = source.ReadString();
							if(TaskTitle != null) instance.TaskTitle = TaskTitle;

						continue;

					case 11:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.Introduce();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							var TaskTips = source.ReadString();
							if(TaskTips != null) instance.TaskTips = TaskTips;

						continue;

					case 12:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.Introduce();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							instance.CenterCollider = source.ReadInt32();

						continue;

					case 13:
						if(instance == null)
						{
							instance = new global::SanGuo.DB.Introduce();
							global::ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
							var UserData = source.ReadString();
							if(UserData != null) instance.UserData = UserData;

						continue;

				}
				// Only field numbers outside 1 to 13 reach this point, because every matched case
				// continues the loop.
				if(instance == null)
				{
					instance = new global::SanGuo.DB.Introduce();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
			}
			// This guarantees a non-null return for empty input, matching the other readers in
			// this class.
			if(instance == null)
			{
				instance = new global::SanGuo.DB.Introduce();
				global::ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			return instance;
		}
	}
	#pragma warning restore CS1591, CS0612
}
