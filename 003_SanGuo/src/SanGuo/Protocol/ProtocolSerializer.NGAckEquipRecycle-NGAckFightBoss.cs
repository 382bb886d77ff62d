/*
 * Converts a group of NGAck message objects to and from the stream handled by ProtoWriter and
 * ProtoReader, as part of the partial ProtocolSerializer class. Each message type has a Write
 * method and a Read method. The Write method first rejects any runtime type other than the exact
 * message class, then writes the fields in a fixed order with no per-field markers. The matching
 * Read method takes an existing instance or null; on null it creates one and passes it to
 * ProtoReader.NoteObject, then reads the same fields back in the same order. Lists go out as an
 * unsigned 16-bit count followed by their elements, so the writer and reader for a message must
 * change together.
 */
namespace SanGuo.Protocol {
	using System;
	using System.Collections.Generic;
	using OneBuf;
	using OneBuf.Meta;

	/// <summary>
	/// 序列化器
	/// </summary>
	public sealed partial class ProtocolSerializer: TypeModel {
		/// <summary>
		/// Writes an NGAckEquipRecycle, whose only field is the vecItemRecycle list; obj must be
		/// non-null, because obj.GetType() is evaluated first and throws a NullReferenceException
		/// on null.
		/// </summary>
		private static void WriteNGAckEquipRecycle(NGAckEquipRecycle obj, ProtoWriter writer) {
			// This compares exact runtime types, so an object of any class derived from
			// NGAckEquipRecycle goes to ThrowUnexpectedSubtype instead of being written with this
			// layout.
			if(obj.GetType() != typeof(NGAckEquipRecycle)) {
				ThrowUnexpectedSubtype(typeof(NGAckEquipRecycle), obj.GetType());
			}

			var vecItemRecycle_0_ = obj.vecItemRecycle;
			// When vecItemRecycle is null, neither a count nor any element is written, so nothing
			// is written for this message.
			if(vecItemRecycle_0_ != null) {
				var tempVecItemRecycle_0_ = vecItemRecycle_0_;
				var vecItemRecycle_0_Count = tempVecItemRecycle_0_.Count;
				// The element count is written first as an unsigned 16-bit value so the reader
				// knows how many elements follow; counts from 0 to 65535 pass through the cast
				// unchanged.
				ProtoWriter.WriteUInt16((ushort)vecItemRecycle_0_Count, writer);

				// Elements go out in list order, each through WriteStEquipIdCount, and
				// ReadNGAckEquipRecycle reads them back in that same order.
				foreach(var _vecItemRecycle_0_ in tempVecItemRecycle_0_) {
					WriteStEquipIdCount(_vecItemRecycle_0_, writer);
				}
			}
		}

		/// <summary>
		/// Reads an NGAckEquipRecycle from the reader; a non-null obj is filled and returned as-is,
		/// while a null obj is replaced by a new instance that is returned instead.
		/// </summary>
		private static NGAckEquipRecycle ReadNGAckEquipRecycle(NGAckEquipRecycle obj, ProtoReader reader) {
			// The new instance is handed to ProtoReader.NoteObject before any field of it is read
			// from the stream.
			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipRecycle();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipRecycle();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var vecItemRecycle_0_ = obj.vecItemRecycle;
			if(vecItemRecycle_0_ == null) {
				vecItemRecycle_0_ = new List<StEquipIdCount>();
			}
			// This reads the 16-bit count written by WriteNGAckEquipRecycle; a count of 0 consumes
			// nothing more for this message.
			var vecItemRecycle_0_Count = reader.ReadUInt16();
			// The count is decremented once per element read, so a count of 3 runs
			// ReadStEquipIdCount exactly three times before the loop exits at zero.
			while(vecItemRecycle_0_Count != 0) {
				vecItemRecycle_0_.Add(ReadStEquipIdCount(null, reader));
				vecItemRecycle_0_Count--;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipRecycle();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			// If the caller passed an instance, this is that same instance; otherwise it is the
			// one created at the top.
			return obj;
		}

		/// <summary>
		/// Writes NGAckEquipSaveWashProperty in a fixed order: qwEquipId as UInt64, the
		/// vecPropertyToSave list, then bySaveFlag as a byte. ReadNGAckEquipSaveWashProperty
		/// depends on this order, so moving a field here means moving it there too.
		/// </summary>
		private static void WriteNGAckEquipSaveWashProperty(NGAckEquipSaveWashProperty obj, ProtoWriter writer) {
			if(obj.GetType() != typeof(NGAckEquipSaveWashProperty)) {
				ThrowUnexpectedSubtype(typeof(NGAckEquipSaveWashProperty), obj.GetType());
			}

			var qwEquipId_1_ = obj.qwEquipId;
			ProtoWriter.WriteUInt64(qwEquipId_1_, writer);

			var vecPropertyToSave_0_ = obj.vecPropertyToSave;
			// A null list writes no count and no elements, and bySaveFlag then follows qwEquipId
			// directly in the output.
			if(vecPropertyToSave_0_ != null) {
				var tempVecPropertyToSave_0_ = vecPropertyToSave_0_;
				var vecPropertyToSave_0_Count = tempVecPropertyToSave_0_.Count;
				// The same 16-bit count prefix as the other lists; for example, two entries write
				// count 2, then two StEquipIdCount records.
				ProtoWriter.WriteUInt16((ushort)vecPropertyToSave_0_Count, writer);

				foreach(var _vecPropertyToSave_0_ in tempVecPropertyToSave_0_) {
					WriteStEquipIdCount(_vecPropertyToSave_0_, writer);
				}
			}

			// bySaveFlag comes after the list, so a reader reaches this byte only after it has
			// consumed every list entry.
			var bySaveFlag_1_ = obj.bySaveFlag;
			ProtoWriter.WriteByte(bySaveFlag_1_, writer);
		}

		/// <summary>
		/// Reads NGAckEquipSaveWashProperty by filling qwEquipId, then the property list, then
		/// bySaveFlag, matching the order the writer uses.
		/// </summary>
		private static NGAckEquipSaveWashProperty ReadNGAckEquipSaveWashProperty(NGAckEquipSaveWashProperty obj, ProtoReader reader) {
			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipSaveWashProperty();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipSaveWashProperty();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			// qwEquipId is the first value in the message and is read as an unsigned 64-bit value,
			// matching WriteUInt64 on the write side.
			var qwEquipId_1_ = reader.ReadUInt64();
			obj.qwEquipId = qwEquipId_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipSaveWashProperty();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var vecPropertyToSave_0_ = obj.vecPropertyToSave;
			if(vecPropertyToSave_0_ == null) {
				vecPropertyToSave_0_ = new List<StEquipIdCount>();
			}
			// The count read here decides how many StEquipIdCount entries are consumed before the
			// flag byte, so the count and the entries written must agree.
			var vecPropertyToSave_0_Count = reader.ReadUInt16();
			while(vecPropertyToSave_0_Count != 0) {
				vecPropertyToSave_0_.Add(ReadStEquipIdCount(null, reader));
				vecPropertyToSave_0_Count--;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipSaveWashProperty();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			// The flag is read only after the list loop has finished; if fewer or more entries
			// were consumed, this byte would come from the wrong position.
			var bySaveFlag_1_ = reader.ReadByte();
			obj.bySaveFlag = bySaveFlag_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipSaveWashProperty();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			return obj;
		}

		/// <summary>
		/// Writes NGAckEquipSell as a counted list of equipment ids. Unlike the StEquipIdCount
		/// lists, each id is a plain UInt64 written directly, with no per-element helper.
		/// </summary>
		private static void WriteNGAckEquipSell(NGAckEquipSell obj, ProtoWriter writer) {
			if(obj.GetType() != typeof(NGAckEquipSell)) {
				ThrowUnexpectedSubtype(typeof(NGAckEquipSell), obj.GetType());
			}

			var vecEquipId_0_ = obj.vecEquipId;
			// A null vecEquipId writes nothing at all for this message.
			if(vecEquipId_0_ != null) {
				var tempVecEquipId_0_ = vecEquipId_0_;
				var vecEquipId_0_Count = tempVecEquipId_0_.Count;
				ProtoWriter.WriteUInt16((ushort)vecEquipId_0_Count, writer);

				foreach(var _vecEquipId_0_ in tempVecEquipId_0_) {
					// Each id is written with WriteUInt64, matching ReadUInt64 in
					// ReadNGAckEquipSell.
					ProtoWriter.WriteUInt64(_vecEquipId_0_, writer);
				}
			}
		}

		/// <summary>
		/// Reads NGAckEquipSell as a 16-bit count followed by that many UInt64 ids taken straight
		/// from the reader.
		/// </summary>
		private static NGAckEquipSell ReadNGAckEquipSell(NGAckEquipSell obj, ProtoReader reader) {
			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipSell();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipSell();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var vecEquipId_0_ = obj.vecEquipId;
			if(vecEquipId_0_ == null) {
				vecEquipId_0_ = new List<UInt64>();
			}
			// For example, a count of 2 followed by two ids consumes both ids and then leaves the
			// loop with the count at zero.
			var vecEquipId_0_Count = reader.ReadUInt16();
			while(vecEquipId_0_Count != 0) {
				vecEquipId_0_.Add(reader.ReadUInt64());
				vecEquipId_0_Count--;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipSell();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			return obj;
		}

		/// <summary>
		/// Writes NGAckEquipStar: qwEquipId as UInt64, then dwStarType, dwCurrentStar and
		/// dwStarBenediction as UInt32, byAutoStarFlag as a byte, and finally two counted lists,
		/// vecCurrency before vecCostItem.
		/// </summary>
		private static void WriteNGAckEquipStar(NGAckEquipStar obj, ProtoWriter writer) {
			if(obj.GetType() != typeof(NGAckEquipStar)) {
				ThrowUnexpectedSubtype(typeof(NGAckEquipStar), obj.GetType());
			}

			var qwEquipId_1_ = obj.qwEquipId;
			ProtoWriter.WriteUInt64(qwEquipId_1_, writer);

			var dwStarType_1_ = obj.dwStarType;
			ProtoWriter.WriteUInt32(dwStarType_1_, writer);

			var dwCurrentStar_1_ = obj.dwCurrentStar;
			ProtoWriter.WriteUInt32(dwCurrentStar_1_, writer);

			var dwStarBenediction_1_ = obj.dwStarBenediction;
			ProtoWriter.WriteUInt32(dwStarBenediction_1_, writer);

			var byAutoStarFlag_1_ = obj.byAutoStarFlag;
			ProtoWriter.WriteByte(byAutoStarFlag_1_, writer);

			// Each list has its own count prefix. For example, two currency entries and one cost
			// item write count 2, two entries, count 1, then one entry.
			var vecCurrency_0_ = obj.vecCurrency;
			if(vecCurrency_0_ != null) {
				var tempVecCurrency_0_ = vecCurrency_0_;
				var vecCurrency_0_Count = tempVecCurrency_0_.Count;
				ProtoWriter.WriteUInt16((ushort)vecCurrency_0_Count, writer);

				foreach(var _vecCurrency_0_ in tempVecCurrency_0_) {
					WriteStEquipIdCount(_vecCurrency_0_, writer);
				}
			}

			// vecCostItem is written only after vecCurrency, and the reader expects that order; a
			// null list here simply adds nothing.
			var vecCostItem_0_ = obj.vecCostItem;
			if(vecCostItem_0_ != null) {
				var tempVecCostItem_0_ = vecCostItem_0_;
				var vecCostItem_0_Count = tempVecCostItem_0_.Count;
				ProtoWriter.WriteUInt16((ushort)vecCostItem_0_Count, writer);

				foreach(var _vecCostItem_0_ in tempVecCostItem_0_) {
					WriteStEquipIdCount(_vecCostItem_0_, writer);
				}
			}
		}

		/// <summary>
		/// Reads NGAckEquipStar field by field in the writer's order. The two lists are read
		/// back-to-back, so the first count decides how much is consumed before the second count is
		/// read.
		/// </summary>
		private static NGAckEquipStar ReadNGAckEquipStar(NGAckEquipStar obj, ProtoReader reader) {
			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipStar();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipStar();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var qwEquipId_1_ = reader.ReadUInt64();
			obj.qwEquipId = qwEquipId_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipStar();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var dwStarType_1_ = reader.ReadUInt32();
			obj.dwStarType = dwStarType_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipStar();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var dwCurrentStar_1_ = reader.ReadUInt32();
			obj.dwCurrentStar = dwCurrentStar_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipStar();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var dwStarBenediction_1_ = reader.ReadUInt32();
			obj.dwStarBenediction = dwStarBenediction_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipStar();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			// The single flag byte sits between the UInt32 fields and the first list count, so it
			// is read before either list.
			var byAutoStarFlag_1_ = reader.ReadByte();
			obj.byAutoStarFlag = byAutoStarFlag_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipStar();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var vecCurrency_0_ = obj.vecCurrency;
			if(vecCurrency_0_ == null) {
				vecCurrency_0_ = new List<StEquipIdCount>();
			}
			// The vecCurrency count is read first, and all of its entries are consumed before the
			// vecCostItem count.
			var vecCurrency_0_Count = reader.ReadUInt16();
			while(vecCurrency_0_Count != 0) {
				vecCurrency_0_.Add(ReadStEquipIdCount(null, reader));
				vecCurrency_0_Count--;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipStar();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var vecCostItem_0_ = obj.vecCostItem;
			if(vecCostItem_0_ == null) {
				vecCostItem_0_ = new List<StEquipIdCount>();
			}
			// The vecCostItem count is read only after every vecCurrency entry has been consumed.
			var vecCostItem_0_Count = reader.ReadUInt16();
			while(vecCostItem_0_Count != 0) {
				vecCostItem_0_.Add(ReadStEquipIdCount(null, reader));
				vecCostItem_0_Count--;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipStar();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			return obj;
		}

		/// <summary>
		/// Writes NGAckEquipStrength as four scalar fields and no list: qwEquipId as UInt64,
		/// followed by strength type, current level and benediction as UInt32.
		/// </summary>
		private static void WriteNGAckEquipStrength(NGAckEquipStrength obj, ProtoWriter writer) {
			if(obj.GetType() != typeof(NGAckEquipStrength)) {
				ThrowUnexpectedSubtype(typeof(NGAckEquipStrength), obj.GetType());
			}

			var qwEquipId_1_ = obj.qwEquipId;
			ProtoWriter.WriteUInt64(qwEquipId_1_, writer);

			var dwStrengthType_1_ = obj.dwStrengthType;
			ProtoWriter.WriteUInt32(dwStrengthType_1_, writer);

			var dwCurrentLevel_1_ = obj.dwCurrentLevel;
			ProtoWriter.WriteUInt32(dwCurrentLevel_1_, writer);

			var dwStrengthBenediction_1_ = obj.dwStrengthBenediction;
			ProtoWriter.WriteUInt32(dwStrengthBenediction_1_, writer);
		}

		/// <summary>
		/// Reads NGAckEquipStrength in the same four-field order as WriteNGAckEquipStrength; this
		/// message has no count prefixes.
		/// </summary>
		private static NGAckEquipStrength ReadNGAckEquipStrength(NGAckEquipStrength obj, ProtoReader reader) {
			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipStrength();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipStrength();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var qwEquipId_1_ = reader.ReadUInt64();
			obj.qwEquipId = qwEquipId_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipStrength();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var dwStrengthType_1_ = reader.ReadUInt32();
			obj.dwStrengthType = dwStrengthType_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipStrength();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var dwCurrentLevel_1_ = reader.ReadUInt32();
			obj.dwCurrentLevel = dwCurrentLevel_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipStrength();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var dwStrengthBenediction_1_ = reader.ReadUInt32();
			obj.dwStrengthBenediction = dwStrengthBenediction_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipStrength();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			return obj;
		}

		/// <summary>
		/// Writes NGAckEquipUpgrade: hero as UInt64, part and tid as UInt32, then quenches as a
		/// counted list whose elements go through WriteQuenches.
		/// </summary>
		private static void WriteNGAckEquipUpgrade(NGAckEquipUpgrade obj, ProtoWriter writer) {
			if(obj.GetType() != typeof(NGAckEquipUpgrade)) {
				ThrowUnexpectedSubtype(typeof(NGAckEquipUpgrade), obj.GetType());
			}

			var hero_1_ = obj.hero;
			ProtoWriter.WriteUInt64(hero_1_, writer);

			var part_1_ = obj.part;
			ProtoWriter.WriteUInt32(part_1_, writer);

			var tid_1_ = obj.tid;
			ProtoWriter.WriteUInt32(tid_1_, writer);

			var quenches_0_ = obj.quenches;
			// When quenches is null, the message ends after tid.
			if(quenches_0_ != null) {
				var tempquenches_0_ = quenches_0_;
				var quenches_0_Count = tempquenches_0_.Count;
				ProtoWriter.WriteUInt16((ushort)quenches_0_Count, writer);

				foreach(var _quenches_0_ in tempquenches_0_) {
					WriteQuenches(_quenches_0_, writer);
				}
			}
		}

		/// <summary>
		/// Reads NGAckEquipUpgrade; after the three scalars, ReadQuenches is called once for each
		/// entry announced by the 16-bit count.
		/// </summary>
		private static NGAckEquipUpgrade ReadNGAckEquipUpgrade(NGAckEquipUpgrade obj, ProtoReader reader) {
			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipUpgrade();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipUpgrade();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var hero_1_ = reader.ReadUInt64();
			obj.hero = hero_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipUpgrade();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var part_1_ = reader.ReadUInt32();
			obj.part = part_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipUpgrade();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var tid_1_ = reader.ReadUInt32();
			obj.tid = tid_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipUpgrade();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var quenches_0_ = obj.quenches;
			if(quenches_0_ == null) {
				quenches_0_ = new List<Quenches>();
			}
			// The quenches count is the last item read for this message, so its entries finish the
			// message.
			var quenches_0_Count = reader.ReadUInt16();
			while(quenches_0_Count != 0) {
				quenches_0_.Add(ReadQuenches(null, reader));
				quenches_0_Count--;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipUpgrade();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			return obj;
		}

		/// <summary>
		/// Writes NGAckEquipUpLevel as three scalars: hero as UInt64, then part and times as
		/// UInt32, with no list.
		/// </summary>
		private static void WriteNGAckEquipUpLevel(NGAckEquipUpLevel obj, ProtoWriter writer) {
			if(obj.GetType() != typeof(NGAckEquipUpLevel)) {
				ThrowUnexpectedSubtype(typeof(NGAckEquipUpLevel), obj.GetType());
			}

			var hero_1_ = obj.hero;
			ProtoWriter.WriteUInt64(hero_1_, writer);

			var part_1_ = obj.part;
			ProtoWriter.WriteUInt32(part_1_, writer);

			var times_1_ = obj.times;
			ProtoWriter.WriteUInt32(times_1_, writer);
		}

		/// <summary>
		/// Reads NGAckEquipUpLevel as hero (UInt64), then part and times (UInt32), in the writer's
		/// order.
		/// </summary>
		private static NGAckEquipUpLevel ReadNGAckEquipUpLevel(NGAckEquipUpLevel obj, ProtoReader reader) {
			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipUpLevel();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipUpLevel();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var hero_1_ = reader.ReadUInt64();
			obj.hero = hero_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipUpLevel();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var part_1_ = reader.ReadUInt32();
			obj.part = part_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipUpLevel();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var times_1_ = reader.ReadUInt32();
			obj.times = times_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipUpLevel();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			return obj;
		}

		/// <summary>
		/// Writes NGAckEquipWash: qwEquipId as UInt64, dwWashType as UInt32, then vecProperty as a
		/// counted list of StEquipIdCount, the same element type used by the other equipment
		/// messages here.
		/// </summary>
		private static void WriteNGAckEquipWash(NGAckEquipWash obj, ProtoWriter writer) {
			if(obj.GetType() != typeof(NGAckEquipWash)) {
				ThrowUnexpectedSubtype(typeof(NGAckEquipWash), obj.GetType());
			}

			var qwEquipId_1_ = obj.qwEquipId;
			ProtoWriter.WriteUInt64(qwEquipId_1_, writer);

			var dwWashType_1_ = obj.dwWashType;
			ProtoWriter.WriteUInt32(dwWashType_1_, writer);

			var vecProperty_0_ = obj.vecProperty;
			if(vecProperty_0_ != null) {
				var tempVecProperty_0_ = vecProperty_0_;
				var vecProperty_0_Count = tempVecProperty_0_.Count;
				ProtoWriter.WriteUInt16((ushort)vecProperty_0_Count, writer);

				foreach(var _vecProperty_0_ in tempVecProperty_0_) {
					WriteStEquipIdCount(_vecProperty_0_, writer);
				}
			}
		}

		/// <summary>
		/// Reads NGAckEquipWash as the id, the wash type, then the counted vecProperty entries, in
		/// that order.
		/// </summary>
		private static NGAckEquipWash ReadNGAckEquipWash(NGAckEquipWash obj, ProtoReader reader) {
			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipWash();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipWash();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var qwEquipId_1_ = reader.ReadUInt64();
			obj.qwEquipId = qwEquipId_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipWash();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var dwWashType_1_ = reader.ReadUInt32();
			obj.dwWashType = dwWashType_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipWash();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var vecProperty_0_ = obj.vecProperty;
			if(vecProperty_0_ == null) {
				vecProperty_0_ = new List<StEquipIdCount>();
			}
			// The count read here is the number of StEquipIdCount records that follow dwWashType.
			var vecProperty_0_Count = reader.ReadUInt16();
			while(vecProperty_0_Count != 0) {
				vecProperty_0_.Add(ReadStEquipIdCount(null, reader));
				vecProperty_0_Count--;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckEquipWash();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			return obj;
		}

		/// <summary>
		/// Writes NGAckExpShopInfo: curExp as UInt32, then itemList as a counted list whose
		/// elements go through WriteNGTExpShopItem.
		/// </summary>
		private static void WriteNGAckExpShopInfo(NGAckExpShopInfo obj, ProtoWriter writer) {
			if(obj.GetType() != typeof(NGAckExpShopInfo)) {
				ThrowUnexpectedSubtype(typeof(NGAckExpShopInfo), obj.GetType());
			}

			var curExp_1_ = obj.curExp;
			ProtoWriter.WriteUInt32(curExp_1_, writer);

			var itemList_0_ = obj.itemList;
			if(itemList_0_ != null) {
				var tempItemList_0_ = itemList_0_;
				var itemList_0_Count = tempItemList_0_.Count;
				ProtoWriter.WriteUInt16((ushort)itemList_0_Count, writer);

				foreach(var _itemList_0_ in tempItemList_0_) {
					WriteNGTExpShopItem(_itemList_0_, writer);
				}
			}
		}

		/// <summary>
		/// Reads NGAckExpShopInfo as curExp followed by the counted itemList entries, each read by
		/// ReadNGTExpShopItem.
		/// </summary>
		private static NGAckExpShopInfo ReadNGAckExpShopInfo(NGAckExpShopInfo obj, ProtoReader reader) {
			if(obj == null) {
				var _tmp_obj_0_ = new NGAckExpShopInfo();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckExpShopInfo();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var curExp_1_ = reader.ReadUInt32();
			obj.curExp = curExp_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckExpShopInfo();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var itemList_0_ = obj.itemList;
			if(itemList_0_ == null) {
				itemList_0_ = new List<NGTExpShopItem>();
			}
			var itemList_0_Count = reader.ReadUInt16();
			while(itemList_0_Count != 0) {
				itemList_0_.Add(ReadNGTExpShopItem(null, reader));
				itemList_0_Count--;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckExpShopInfo();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			return obj;
		}

		/// <summary>
		/// Writes NGAckFashionBuyInfo: dwHeroId as UInt32, then two counted lists with different
		/// element writers, WritesHeroFashionInfo for vecHeroFashionInfo and WriteSFashionHas for
		/// vecFashionHas.
		/// </summary>
		private static void WriteNGAckFashionBuyInfo(NGAckFashionBuyInfo obj, ProtoWriter writer) {
			if(obj.GetType() != typeof(NGAckFashionBuyInfo)) {
				ThrowUnexpectedSubtype(typeof(NGAckFashionBuyInfo), obj.GetType());
			}

			var dwHeroId_1_ = obj.dwHeroId;
			ProtoWriter.WriteUInt32(dwHeroId_1_, writer);

			var vecHeroFashionInfo_0_ = obj.vecHeroFashionInfo;
			if(vecHeroFashionInfo_0_ != null) {
				var tempVecHeroFashionInfo_0_ = vecHeroFashionInfo_0_;
				var vecHeroFashionInfo_0_Count = tempVecHeroFashionInfo_0_.Count;
				ProtoWriter.WriteUInt16((ushort)vecHeroFashionInfo_0_Count, writer);

				foreach(var _vecHeroFashionInfo_0_ in tempVecHeroFashionInfo_0_) {
					WritesHeroFashionInfo(_vecHeroFashionInfo_0_, writer);
				}
			}

			// The second list gets its own count prefix, which is written only after every
			// vecHeroFashionInfo element.
			var vecFashionHas_0_ = obj.vecFashionHas;
			if(vecFashionHas_0_ != null) {
				var tempVecFashionHas_0_ = vecFashionHas_0_;
				var vecFashionHas_0_Count = tempVecFashionHas_0_.Count;
				ProtoWriter.WriteUInt16((ushort)vecFashionHas_0_Count, writer);

				foreach(var _vecFashionHas_0_ in tempVecFashionHas_0_) {
					WriteSFashionHas(_vecFashionHas_0_, writer);
				}
			}
		}

		/// <summary>
		/// Reads NGAckFashionBuyInfo as dwHeroId, then the vecHeroFashionInfo entries, then the
		/// vecFashionHas entries, each list preceded by its own 16-bit count.
		/// </summary>
		private static NGAckFashionBuyInfo ReadNGAckFashionBuyInfo(NGAckFashionBuyInfo obj, ProtoReader reader) {
			if(obj == null) {
				var _tmp_obj_0_ = new NGAckFashionBuyInfo();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckFashionBuyInfo();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var dwHeroId_1_ = reader.ReadUInt32();
			obj.dwHeroId = dwHeroId_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckFashionBuyInfo();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var vecHeroFashionInfo_0_ = obj.vecHeroFashionInfo;
			if(vecHeroFashionInfo_0_ == null) {
				vecHeroFashionInfo_0_ = new List<sHeroFashionInfo>();
			}
			var vecHeroFashionInfo_0_Count = reader.ReadUInt16();
			while(vecHeroFashionInfo_0_Count != 0) {
				vecHeroFashionInfo_0_.Add(ReadsHeroFashionInfo(null, reader));
				vecHeroFashionInfo_0_Count--;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckFashionBuyInfo();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var vecFashionHas_0_ = obj.vecFashionHas;
			if(vecFashionHas_0_ == null) {
				vecFashionHas_0_ = new List<SFashionHas>();
			}
			// This count belongs to the second list and is read only after every sHeroFashionInfo
			// entry has been consumed.
			var vecFashionHas_0_Count = reader.ReadUInt16();
			while(vecFashionHas_0_Count != 0) {
				vecFashionHas_0_.Add(ReadSFashionHas(null, reader));
				vecFashionHas_0_Count--;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckFashionBuyInfo();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			return obj;
		}

		/// <summary>
		/// Writes NGAckFashionICon as a single counted list of UInt32 values, each written directly
		/// with WriteUInt32.
		/// </summary>
		private static void WriteNGAckFashionICon(NGAckFashionICon obj, ProtoWriter writer) {
			if(obj.GetType() != typeof(NGAckFashionICon)) {
				ThrowUnexpectedSubtype(typeof(NGAckFashionICon), obj.GetType());
			}

			var heroIcon_0_ = obj.heroIcon;
			if(heroIcon_0_ != null) {
				var tempHeroIcon_0_ = heroIcon_0_;
				var heroIcon_0_Count = tempHeroIcon_0_.Count;
				ProtoWriter.WriteUInt16((ushort)heroIcon_0_Count, writer);

				foreach(var _heroIcon_0_ in tempHeroIcon_0_) {
					ProtoWriter.WriteUInt32(_heroIcon_0_, writer);
				}
			}
		}

		/// <summary>
		/// Reads NGAckFashionICon as a 16-bit count followed by that many UInt32 values.
		/// </summary>
		private static NGAckFashionICon ReadNGAckFashionICon(NGAckFashionICon obj, ProtoReader reader) {
			if(obj == null) {
				var _tmp_obj_0_ = new NGAckFashionICon();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckFashionICon();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var heroIcon_0_ = obj.heroIcon;
			if(heroIcon_0_ == null) {
				heroIcon_0_ = new List<UInt32>();
			}
			var heroIcon_0_Count = reader.ReadUInt16();
			while(heroIcon_0_Count != 0) {
				heroIcon_0_.Add(reader.ReadUInt32());
				heroIcon_0_Count--;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckFashionICon();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			return obj;
		}

		/// <summary>
		/// Writes NGAckFeedLeagueBossMonster, whose only field is nType, written as one byte.
		/// </summary>
		private static void WriteNGAckFeedLeagueBossMonster(NGAckFeedLeagueBossMonster obj, ProtoWriter writer) {
			if(obj.GetType() != typeof(NGAckFeedLeagueBossMonster)) {
				ThrowUnexpectedSubtype(typeof(NGAckFeedLeagueBossMonster), obj.GetType());
			}

			var nType_1_ = obj.nType;
			ProtoWriter.WriteByte(nType_1_, writer);
		}

		/// <summary>
		/// Reads NGAckFeedLeagueBossMonster as a single byte stored into nType.
		/// </summary>
		private static NGAckFeedLeagueBossMonster ReadNGAckFeedLeagueBossMonster(NGAckFeedLeagueBossMonster obj, ProtoReader reader) {
			if(obj == null) {
				var _tmp_obj_0_ = new NGAckFeedLeagueBossMonster();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckFeedLeagueBossMonster();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var nType_1_ = reader.ReadByte();
			obj.nType = nType_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckFeedLeagueBossMonster();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			return obj;
		}

		/// <summary>
		/// Writes NGAckFeedMount as two UInt32 fields, tid and then grow.
		/// </summary>
		private static void WriteNGAckFeedMount(NGAckFeedMount obj, ProtoWriter writer) {
			if(obj.GetType() != typeof(NGAckFeedMount)) {
				ThrowUnexpectedSubtype(typeof(NGAckFeedMount), obj.GetType());
			}

			var tid_1_ = obj.tid;
			ProtoWriter.WriteUInt32(tid_1_, writer);

			var grow_1_ = obj.grow;
			ProtoWriter.WriteUInt32(grow_1_, writer);
		}

		/// <summary>
		/// Reads NGAckFeedMount as tid and then grow, both UInt32, in the writer's order.
		/// </summary>
		private static NGAckFeedMount ReadNGAckFeedMount(NGAckFeedMount obj, ProtoReader reader) {
			if(obj == null) {
				var _tmp_obj_0_ = new NGAckFeedMount();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckFeedMount();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var tid_1_ = reader.ReadUInt32();
			obj.tid = tid_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckFeedMount();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var grow_1_ = reader.ReadUInt32();
			obj.grow = grow_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckFeedMount();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			return obj;
		}

		/// <summary>
		/// Writes NGAckFightBoss: bossid and result as UInt32, then buf as raw bytes through
		/// ProtoWriter.WriteBytes.
		/// </summary>
		private static void WriteNGAckFightBoss(NGAckFightBoss obj, ProtoWriter writer) {
			if(obj.GetType() != typeof(NGAckFightBoss)) {
				ThrowUnexpectedSubtype(typeof(NGAckFightBoss), obj.GetType());
			}

			var bossid_1_ = obj.bossid;
			ProtoWriter.WriteUInt32(bossid_1_, writer);

			var result_1_ = obj.result;
			ProtoWriter.WriteUInt32(result_1_, writer);

			var buf_2_ = obj.buf;
			// When buf is null, nothing is written after result.
			if(buf_2_ != null) {
				ProtoWriter.WriteBytes(buf_2_, writer);
			}
		}

		/// <summary>
		/// Reads NGAckFightBoss as bossid, then result, then the byte payload, which is passed to
		/// ProtoReader.AppendBytes together with the instance's current buf.
		/// </summary>
		private static NGAckFightBoss ReadNGAckFightBoss(NGAckFightBoss obj, ProtoReader reader) {
			if(obj == null) {
				var _tmp_obj_0_ = new NGAckFightBoss();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckFightBoss();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var bossid_1_ = reader.ReadUInt32();
			obj.bossid = bossid_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckFightBoss();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			var result_1_ = reader.ReadUInt32();
			obj.result = result_1_;

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckFightBoss();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}
			// The current obj.buf is passed in along with the reader. The result replaces obj.buf
			// only when it is non-null, so a null result leaves the instance's existing buf as it
			// was.
			var buf_2_ = ProtoReader.AppendBytes(obj.buf, reader);
			if(buf_2_ != null) {
				obj.buf = buf_2_;
			}

			if(obj == null) {
				var _tmp_obj_0_ = new NGAckFightBoss();
				ProtoReader.NoteObject(_tmp_obj_0_, reader);
				obj = _tmp_obj_0_;
			}

			// This returns the instance that was passed in or the one created at the top, with
			// bossid, result and possibly buf updated.
			return obj;
		} 
	} 
}
