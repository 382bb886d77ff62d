/*
 * Hand-written protobuf-net code for guide-step records: it reads GuideStep messages, reads and
 * writes the GuideStep.EnumKeys enum, and writes and reads GuideSubStep messages. Each message
 * reader loops over field headers until ReadFieldHeader returns zero or less, which marks the end
 * of the message. It creates the target object on the first field if the caller passed none,
 * registers it with NoteObject, and assigns each known field. Field numbers it does not recognise
 * go to extension data. The GuideSubStep writer and reader use the same numbering for fields 1 to
 * 11, and the enum reader and writer share one numeric range.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using SanGuo.DB;

namespace SanGuo.DB
{
	public sealed partial class DBSerializer : TypeModel
	{
		/// <summary>
		/// Inclusive lower bound of the numbers accepted for GuideStep.EnumKeys, used by both the
		/// enum reader and the enum writer.
		/// </summary>
		private const int FirstGuideStepKey = 101101;

		/// <summary>
		/// Inclusive upper bound. Together with the lower bound this accepts 40 values, so 101140
		/// passes and 101141 is rejected.
		/// </summary>
		private const int LastGuideStepKey = 101140;

		/// <summary>
		/// Merges into value when one is passed. Otherwise it builds a new GuideStep lazily, so the
		/// object exists only once a field or the end of the message is reached.
		/// </summary>
		private static GuideStep Read(GuideStep value, ProtoReader reader)
		{
			int fieldHeader;
			while ((fieldHeader = reader.ReadFieldHeader()) > 0)
			{
				int num;
				if (fieldHeader == 1)
				{
					// Each branch repeats this null check because any field may arrive first.
					// NoteObject registers the new instance with the reader before any of its
					// fields are set.
					if (value == null)
					{
						GuideStep guideStep = new GuideStep();
						ProtoReader.NoteObject(guideStep, reader);
						value = guideStep;
					}
					num = reader.ReadInt32();
					value.ID = num;
					continue;
				}
				string text;
				if (fieldHeader == 2)
				{
					if (value == null)
					{
						GuideStep guideStep2 = new GuideStep();
						ProtoReader.NoteObject(guideStep2, reader);
						value = guideStep2;
					}
					text = reader.ReadString();
					// A null string leaves the current Key untouched instead of clearing it.
					if (text != null)
					{
						value.Key = text;
					}
					continue;
				}
				if (fieldHeader == 3)
				{
					if (value == null)
					{
						GuideStep guideStep3 = new GuideStep();
						ProtoReader.NoteObject(guideStep3, reader);
						value = guideStep3;
					}
					System.Collections.Generic.List<int> list = value.SubStep;
					if (list == null)
					{
						list = new System.Collections.Generic.List<int>();
					}
					// Field 3 may arrive packed, as one length-delimited block of varints, or
					// unpacked, as repeated varint fields. This branch reads the packed form until
					// the sub-item ends.
					if (reader.WireType == global::ProtoBuf.WireType.String)
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
						{
							list.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					}
					else
					{
						// TryReadFieldHeader consumes the next header only if it has this same
						// field number, so a run of repeated entries is read in one pass. Any
						// other header is left for the outer loop.
						num = reader.FieldNumber;
						do
						{
							list.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(num));
					}
					continue;
				}
				if (fieldHeader == 4)
				{
					if (value == null)
					{
						GuideStep guideStep4 = new GuideStep();
						ProtoReader.NoteObject(guideStep4, reader);
						value = guideStep4;
					}
					num = reader.ReadInt32();
					value.Force = num;
					continue;
				}
				if (fieldHeader == 5)
				{
					if (value == null)
					{
						GuideStep guideStep5 = new GuideStep();
						ProtoReader.NoteObject(guideStep5, reader);
						value = guideStep5;
					}
					num = reader.ReadInt32();
					value.OpenLV = num;
					continue;
				}
				if (fieldHeader == 6)
				{
					if (value == null)
					{
						GuideStep guideStep6 = new GuideStep();
						ProtoReader.NoteObject(guideStep6, reader);
						value = guideStep6;
					}
					text = reader.ReadString();
					if (text != null)
					{
						value.Des = text;
					}
					continue;
				}
				// Every field number not handled above ends up here. AppendExtensionData stores
				// the raw field on the value, cast to IExtensible, so unknown data is kept rather
				// than dropped.
				if (value == null)
				{
					GuideStep guideStep7 = new GuideStep();
					ProtoReader.NoteObject(guideStep7, reader);
					value = guideStep7;
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible)value);
			}
			// An empty message with no fields still produces a fresh GuideStep rather than null.
			if (value == null)
			{
				GuideStep guideStep8 = new GuideStep();
				ProtoReader.NoteObject(guideStep8, reader);
				value = guideStep8;
			}
			return value;
		}

		/// <summary>
		/// Encodes the enum as field 1, a varint. The header is written before the range check, so
		/// an out-of-range value reaches ThrowEnumException after the header has been emitted.
		/// </summary>
		private static void Write(GuideStep.EnumKeys value, global::ProtoBuf.ProtoWriter writer)
		{
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			int number = (int)value;
			if (number >= FirstGuideStepKey && number <= LastGuideStepKey)
			{
				ProtoWriter.WriteInt32(number, writer);
			}
			else
			{
				ProtoWriter.ThrowEnumException(writer, value);
			}
		}

		/// <summary>
		/// The incoming value is not used. The result depends only on the int read from the stream:
		/// inside the range it is cast to the enum, outside it goes to ThrowEnumException.
		/// </summary>
		private static GuideStep.EnumKeys Read(GuideStep.EnumKeys value, ProtoReader reader)
		{
			GuideStep.EnumKeys enumKeys = default(GuideStep.EnumKeys);
			int num = reader.ReadInt32();
			if (num >= FirstGuideStepKey && num <= LastGuideStepKey)
			{
				enumKeys = (GuideStep.EnumKeys)num;
			}
			else
			{
				reader.ThrowEnumException(typeof(GuideStep.EnumKeys), num);
			}
			return enumKeys;
		}

		/// <summary>
		/// Only the exact GuideSubStep type is accepted. A derived instance is passed to
		/// ThrowUnexpectedSubtype, because only this type's fields are written here.
		/// </summary>
		private static void Write(GuideSubStep value, ProtoWriter writer)
		{
			if (((object)value).GetType() != typeof(GuideSubStep))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(GuideSubStep), ((object)value).GetType());
			}
			// Int fields are always written, even when zero. String fields are written only when
			// non-null, so a null Key, HandPosAndSize or TipsPos is left out of the output.
			int iD = value.ID;
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(iD, writer);
			string key = value.Key;
			if (key != null)
			{
				ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoWriter.WriteString(key, writer);
			}
			int force = value.Force;
			ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(force, writer);
			int showBG = value.ShowBG;
			ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(showBG, writer);
			int remember = value.Remember;
			ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(remember, writer);
			int openLV = value.OpenLV;
			ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(openLV, writer);
			int sceneORMenu = value.SceneORMenu;
			ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(sceneORMenu, writer);
			// Tips is written unpacked, with a separate field-8 header before each string. A null
			// or empty list writes nothing.
			System.Collections.Generic.List<string> tips = value.Tips;
			if (tips != null)
			{
				foreach (string current in tips)
				{
					ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
					ProtoWriter.WriteString(current, writer);
				}
			}
			string handPosAndSize = value.HandPosAndSize;
			if (handPosAndSize != null)
			{
				ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
				ProtoWriter.WriteString(handPosAndSize, writer);
			}
			int handAnchor = value.HandAnchor;
			ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(handAnchor, writer);
			string tipsPos = value.TipsPos;
			if (tipsPos != null)
			{
				ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
				ProtoWriter.WriteString(tipsPos, writer);
			}
			// Extension data is appended after all known fields, so unknown fields captured by the
			// reader are written back out.
			ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, writer);
		}

		/// <summary>
		/// Reads the field numbers 1 to 11 that Write emits, using the same lazy-creation and merge
		/// pattern as the GuideStep reader.
		/// </summary>
		private static GuideSubStep Read(GuideSubStep value, ProtoReader reader)
		{
			int fieldHeader;
			while ((fieldHeader = reader.ReadFieldHeader()) > 0)
			{
				if (fieldHeader == 1)
				{
					if (value == null)
					{
						GuideSubStep guideSubStep = new GuideSubStep();
						ProtoReader.NoteObject(guideSubStep, reader);
						value = guideSubStep;
					}
					int num = reader.ReadInt32();
					value.ID = num;
					continue;
				}
				if (fieldHeader == 2)
				{
					if (value == null)
					{
						GuideSubStep guideSubStep2 = new GuideSubStep();
						ProtoReader.NoteObject(guideSubStep2, reader);
						value = guideSubStep2;
					}
					string text = reader.ReadString();
					if (text != null)
					{
						value.Key = text;
					}
					continue;
				}
				if (fieldHeader == 3)
				{
					if (value == null)
					{
						GuideSubStep guideSubStep3 = new GuideSubStep();
						ProtoReader.NoteObject(guideSubStep3, reader);
						value = guideSubStep3;
					}
					int num = reader.ReadInt32();
					value.Force = num;
					continue;
				}
				if (fieldHeader == 4)
				{
					if (value == null)
					{
						GuideSubStep guideSubStep4 = new GuideSubStep();
						ProtoReader.NoteObject(guideSubStep4, reader);
						value = guideSubStep4;
					}
					int num = reader.ReadInt32();
					value.ShowBG = num;
					continue;
				}
				if (fieldHeader == 5)
				{
					if (value == null)
					{
						GuideSubStep guideSubStep5 = new GuideSubStep();
						ProtoReader.NoteObject(guideSubStep5, reader);
						value = guideSubStep5;
					}
					int num = reader.ReadInt32();
					value.Remember = num;
					continue;
				}
				if (fieldHeader == 6)
				{
					if (value == null)
					{
						GuideSubStep guideSubStep6 = new GuideSubStep();
						ProtoReader.NoteObject(guideSubStep6, reader);
						value = guideSubStep6;
					}
					int num = reader.ReadInt32();
					value.OpenLV = num;
					continue;
				}
				if (fieldHeader == 7)
				{
					if (value == null)
					{
						GuideSubStep guideSubStep7 = new GuideSubStep();
						ProtoReader.NoteObject(guideSubStep7, reader);
						value = guideSubStep7;
					}
					int num = reader.ReadInt32();
					value.SceneORMenu = num;
					continue;
				}
				if (fieldHeader == 8)
				{
					if (value == null)
					{
						GuideSubStep guideSubStep8 = new GuideSubStep();
						ProtoReader.NoteObject(guideSubStep8, reader);
						value = guideSubStep8;
					}
					System.Collections.Generic.List<string> list = value.Tips;
					if (list == null)
					{
						list = new System.Collections.Generic.List<string>();
					}
					// Only the unpacked form is handled for field 8, which matches what Write
					// produces. Consecutive field-8 entries are collected in this loop.
					int fieldNumber = reader.FieldNumber;
					do
					{
						list.Add(reader.ReadString());
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					continue;
				}
				if (fieldHeader == 9)
				{
					if (value == null)
					{
						GuideSubStep guideSubStep9 = new GuideSubStep();
						ProtoReader.NoteObject(guideSubStep9, reader);
						value = guideSubStep9;
					}
					string text2 = reader.ReadString();
					if (text2 != null)
					{
						value.HandPosAndSize = text2;
					}
					continue;
				}
				if (fieldHeader == 10)
				{
					if (value == null)
					{
						GuideSubStep guideSubStep10 = new GuideSubStep();
						ProtoReader.NoteObject(guideSubStep10, reader);
						value = guideSubStep10;
					}
					int num = reader.ReadInt32();
					value.HandAnchor = num;
					continue;
				}
				if (fieldHeader == 11)
				{
					if (value == null)
					{
						GuideSubStep guideSubStep11 = new GuideSubStep();
						ProtoReader.NoteObject(guideSubStep11, reader);
						value = guideSubStep11;
					}
					string text3 = reader.ReadString();
					if (text3 != null)
					{
						value.TipsPos = text3;
					}
					continue;
				}
				// Unrecognised field numbers are kept as extension data, which Write later appends
				// back.
				if (value == null)
				{
					GuideSubStep guideSubStep12 = new GuideSubStep();
					ProtoReader.NoteObject(guideSubStep12, reader);
					value = guideSubStep12;
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible)value);
			}
			// When the stream holds no fields and no instance was passed in, a new empty
			// GuideSubStep is returned instead of null.
			if (value == null)
			{
				GuideSubStep guideSubStep13 = new GuideSubStep();
				ProtoReader.NoteObject(guideSubStep13, reader);
				value = guideSubStep13;
			}
			return value;
		}
	}
}
