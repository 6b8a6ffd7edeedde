/*
 * Defines pooled message types that carry their values twice: in public members for callers, and
 * in an indexed slot array of the ProtoMessage base for the stream code. Each constructor sets the
 * slot count, calls init_fields, then reset, which tags every slot with a type code and clears
 * both slot and member. Serialize copies members into slots before serialize_stream, and
 * Deserialize resets, calls unserialize_stream, then copies slots back into members. List fields
 * and nested messages, such as FestivalDrop inside FestivalActivity and FestivalDropInfo, are
 * pooled objects that reset recycles or resets in place. Deserialize replaces them with the
 * decoded instances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace msg
{
	/// <summary>
	/// Twelve slots, 0 to 11. Slot order comes from the indices used in reset, Serialize and
	/// Deserialize, not from declaration order. rateInfo is declared first but lives in slot 10,
	/// between choice (9) and beatRate (11). exp is the only double here and sits in slot 1.
	/// </summary>
	public class CrazyAnswerInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		/// <summary>
		/// This message owns the elements. reset calls Dispose on each one, so an answerRate added
		/// here must not also be held by another live list.
		/// </summary>
		public List<answerRate> rateInfo = new List<answerRate>();
		public int point;
		public double exp;
		public int copper;
		public int open;
		public int remainTime;
		public int step;
		public int endTime;
		public int num;
		public int id;
		public int choice;
		public int beatRate;
		/// <summary>
		/// Every class in this file runs these three steps in this order. Keep the number assigned
		/// to m_field_size at one more than the highest slot index reset touches: here 11 + 1 = 12.
		/// A higher slot index with an unchanged size leaves reset and Serialize indexing past the
		/// slots.
		/// </summary>
		public CrazyAnswerInfo()
		{
			this.m_field_size = 12uL;
			this.init_fields();
			this.reset();
		}
		/// <summary>
		/// The tag set on each slot matches the value member that slot uses. 1 goes with
		/// int32_value, 6 with double_value, 7 with string_value, 8 with a nested object named by
		/// field_type_name, and 108 with a list whose element type is named by field_type_name. If
		/// a member changes type, its tag and its Serialize and Deserialize lines must change
		/// together.
		/// </summary>
		public void reset()
		{
			ProtoField oneField = this.m_field_list[0];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.point = 0;
			oneField = this.m_field_list[1];
			oneField.field_type = 6uL;
			oneField.double_value = 0.0;
			this.exp = 0.0;
			oneField = this.m_field_list[2];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.copper = 0;
			oneField = this.m_field_list[3];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.open = 0;
			oneField = this.m_field_list[4];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.remainTime = 0;
			oneField = this.m_field_list[5];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.step = 0;
			oneField = this.m_field_list[6];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.endTime = 0;
			oneField = this.m_field_list[7];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.num = 0;
			oneField = this.m_field_list[8];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.id = 0;
			oneField = this.m_field_list[9];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.choice = 0;
			oneField = this.m_field_list[10];
			// Slot 10 is a list slot whose elements are named "answerRate". The type name is set
			// on every reset, so a recycled instance carries the same tag as a new one.
			oneField.field_type = 108uL;
			oneField.field_type_name = "answerRate";
			// Old elements go back to the pool through Dispose before the list is emptied. An
			// empty list skips both steps. The null check only matters if a caller has assigned
			// null to the public rateInfo field.
			if (this.rateInfo != null)
			{
				if (this.rateInfo.Count > 0)
				{
					for (int i = 0; i < this.rateInfo.Count; i++)
					{
						this.rateInfo[i].Dispose();
					}
					this.rateInfo.Clear();
				}
			}
			// A slot with no list, as on a new instance or after Deserialize has nulled it, is
			// pointed at rateInfo, so slot and member share one list. Otherwise the slot's current
			// list is only cleared and is not re-pointed, and Serialize re-points it later.
			if (oneField.object_value == null)
			{
				oneField.object_value = this.rateInfo;
			}
			else
			{
				(oneField.object_value as IList).Clear();
			}
			// beatRate is the last slot even though its member is declared last among the ints.
			// The slot index, not the member order, decides its place.
			oneField = this.m_field_list[11];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.beatRate = 0;
		}
		/// <summary>
		/// Only hands this instance to recycle_instance under its class name, the same kind of
		/// string create_instance takes elsewhere in this file. Elements in rateInfo are released
		/// by reset, not here.
		/// </summary>
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<CrazyAnswerInfo>("CrazyAnswerInfo", this);
		}
		/// <summary>
		/// Members are public and may change at any time after reset, so each one is copied into
		/// its slot right before serialize_stream reads the slots. Slot 10 is re-pointed at
		/// rateInfo because Deserialize leaves that slot null.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].int32_value = this.point;
			this.m_field_list[1].double_value = this.exp;
			this.m_field_list[2].int32_value = this.copper;
			this.m_field_list[3].int32_value = this.open;
			this.m_field_list[4].int32_value = this.remainTime;
			this.m_field_list[5].int32_value = this.step;
			this.m_field_list[6].int32_value = this.endTime;
			this.m_field_list[7].int32_value = this.num;
			this.m_field_list[8].int32_value = this.id;
			this.m_field_list[9].int32_value = this.choice;
			this.m_field_list[10].object_value = this.rateInfo;
			this.m_field_list[11].int32_value = this.beatRate;
			base.serialize_stream(stream);
		}
		/// <summary>
		/// reset comes first so a pooled instance reused for a second decode starts with zero
		/// values and an empty rateInfo. Any slot that unserialize_stream leaves untouched
		/// therefore yields the zero that reset stored.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField oneField = null;
			IList tmplist = null;
			oneField = this.m_field_list[0];
			this.point = oneField.int32_value;
			oneField = this.m_field_list[1];
			this.exp = oneField.double_value;
			oneField = this.m_field_list[2];
			this.copper = oneField.int32_value;
			oneField = this.m_field_list[3];
			this.open = oneField.int32_value;
			oneField = this.m_field_list[4];
			this.remainTime = oneField.int32_value;
			oneField = this.m_field_list[5];
			this.step = oneField.int32_value;
			oneField = this.m_field_list[6];
			this.endTime = oneField.int32_value;
			oneField = this.m_field_list[7];
			this.num = oneField.int32_value;
			oneField = this.m_field_list[8];
			this.id = oneField.int32_value;
			oneField = this.m_field_list[9];
			this.choice = oneField.int32_value;
			oneField = this.m_field_list[10];
			// The decoded list is taken from the slot and the slot is nulled, so the slot no
			// longer refers to it. The next reset gives the slot rateInfo again.
			tmplist = (oneField.object_value as IList);
			oneField.object_value = null;
			// Items are moved one by one with an as-cast, so an item that is not an answerRate is
			// added as null. Example: a slot list [r1, r2] gives rateInfo [r1, r2], an empty
			// tmplist and a null slot. A null tmplist leaves rateInfo empty, as reset left it.
			if (tmplist != null)
			{
				for (int i = 0; i < tmplist.Count; i++)
				{
					this.rateInfo.Add(tmplist[i] as answerRate);
				}
				tmplist.Clear();
			}
			oneField = this.m_field_list[11];
			this.beatRate = oneField.int32_value;
		}
	}
	/// <summary>
	/// Two int slots: num in slot 0 and choice in slot 1, with no list or nested fields to manage.
	/// </summary>
	public class ChooseInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public int num;
		public int choice;
		public ChooseInfo()
		{
			this.m_field_size = 2uL;
			this.init_fields();
			this.reset();
		}
		public void reset()
		{
			ProtoField oneField = this.m_field_list[0];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.num = 0;
			oneField = this.m_field_list[1];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.choice = 0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ChooseInfo>("ChooseInfo", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].int32_value = this.num;
			this.m_field_list[1].int32_value = this.choice;
			base.serialize_stream(stream);
		}
		/// <summary>
		/// Same order as the other decoders: reset, unserialize_stream, then slot 0 into num and
		/// slot 1 into choice.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField oneField = null;
			oneField = this.m_field_list[0];
			this.num = oneField.int32_value;
			oneField = this.m_field_list[1];
			this.choice = oneField.int32_value;
		}
	}
	/// <summary>
	/// Six slots. name is a string in slot 0, tagged 7 by reset, and choice, step, opt, support and
	/// id are ints in slots 1 to 5.
	/// </summary>
	public class AnswerBoardInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		/// <summary>
		/// Starts as "" and reset restores "", so name is not null after construction or reset.
		/// After Deserialize it holds whatever string_value slot 0 holds.
		/// </summary>
		public string name = "";
		public int choice;
		public int step;
		public int opt;
		public int support;
		public int id;
		public AnswerBoardInfo()
		{
			this.m_field_size = 6uL;
			this.init_fields();
			this.reset();
		}
		public void reset()
		{
			ProtoField oneField = this.m_field_list[0];
			oneField.field_type = 7uL;
			oneField.string_value = "";
			this.name = "";
			oneField = this.m_field_list[1];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.choice = 0;
			oneField = this.m_field_list[2];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.step = 0;
			oneField = this.m_field_list[3];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.opt = 0;
			oneField = this.m_field_list[4];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.support = 0;
			oneField = this.m_field_list[5];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.id = 0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<AnswerBoardInfo>("AnswerBoardInfo", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			// The string reference is copied into slot 0 as it is, so a null name assigned by a
			// caller reaches serialize_stream unchanged.
			this.m_field_list[0].string_value = this.name;
			this.m_field_list[1].int32_value = this.choice;
			this.m_field_list[2].int32_value = this.step;
			this.m_field_list[3].int32_value = this.opt;
			this.m_field_list[4].int32_value = this.support;
			this.m_field_list[5].int32_value = this.id;
			base.serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField oneField = null;
			oneField = this.m_field_list[0];
			this.name = oneField.string_value;
			oneField = this.m_field_list[1];
			this.choice = oneField.int32_value;
			oneField = this.m_field_list[2];
			this.step = oneField.int32_value;
			oneField = this.m_field_list[3];
			this.opt = oneField.int32_value;
			oneField = this.m_field_list[4];
			this.support = oneField.int32_value;
			oneField = this.m_field_list[5];
			this.id = oneField.int32_value;
		}
	}
	/// <summary>
	/// One list slot of AnswerBoardInfo entries. reset recycles every entry through its Dispose, so
	/// entries belong to this list alone.
	/// </summary>
	public class AnswerBoardList : ProtoMessage, IDisposable, IObjectInPool
	{
		public List<AnswerBoardInfo> info = new List<AnswerBoardInfo>();
		public AnswerBoardList()
		{
			this.m_field_size = 1uL;
			this.init_fields();
			this.reset();
		}
		/// <summary>
		/// Same list handling as rateInfo in CrazyAnswerInfo. The early return skips the Clear when
		/// the slot has just been pointed at info, which reset has already emptied.
		/// </summary>
		public void reset()
		{
			ProtoField oneField = this.m_field_list[0];
			oneField.field_type = 108uL;
			oneField.field_type_name = "AnswerBoardInfo";
			if (this.info != null)
			{
				if (this.info.Count > 0)
				{
					for (int i = 0; i < this.info.Count; i++)
					{
						this.info[i].Dispose();
					}
					this.info.Clear();
				}
			}
			if (oneField.object_value == null)
			{
				oneField.object_value = this.info;
				return;
			}
			(oneField.object_value as IList).Clear();
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<AnswerBoardList>("AnswerBoardList", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].object_value = this.info;
			base.serialize_stream(stream);
		}
		/// <summary>
		/// After reset empties info, entries from the decoded slot list are appended in order.
		/// Non-AnswerBoardInfo items become null entries, and the slot is left null until the next
		/// reset or Serialize.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField oneField = null;
			IList tmplist = null;
			oneField = this.m_field_list[0];
			tmplist = (oneField.object_value as IList);
			oneField.object_value = null;
			if (tmplist != null)
			{
				for (int i = 0; i < tmplist.Count; i++)
				{
					this.info.Add(tmplist[i] as AnswerBoardInfo);
				}
				tmplist.Clear();
			}
		}
	}
	/// <summary>
	/// Three int slots: mOcc in 0, grade in 1 and part in 2, cleared to 0 by reset.
	/// </summary>
	public class GoldPointStrcut : ProtoMessage, IDisposable, IObjectInPool
	{
		public int mOcc;
		public int grade;
		public int part;
		public GoldPointStrcut()
		{
			this.m_field_size = 3uL;
			this.init_fields();
			this.reset();
		}
		public void reset()
		{
			ProtoField oneField = this.m_field_list[0];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.mOcc = 0;
			oneField = this.m_field_list[1];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.grade = 0;
			oneField = this.m_field_list[2];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.part = 0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<GoldPointStrcut>("GoldPointStrcut", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].int32_value = this.mOcc;
			this.m_field_list[1].int32_value = this.grade;
			this.m_field_list[2].int32_value = this.part;
			base.serialize_stream(stream);
		}
		/// <summary>
		/// Slots map back to members by the same indices Serialize wrote: 0 to mOcc, 1 to grade, 2
		/// to part.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField oneField = null;
			oneField = this.m_field_list[0];
			this.mOcc = oneField.int32_value;
			oneField = this.m_field_list[1];
			this.grade = oneField.int32_value;
			oneField = this.m_field_list[2];
			this.part = oneField.int32_value;
		}
	}
	/// <summary>
	/// Two int slots, code in 0 and number in 1. Both read 0 after reset, so a decode that leaves a
	/// slot unset reports 0.
	/// </summary>
	public class GoldPointResult : ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;
		public int number;
		public GoldPointResult()
		{
			this.m_field_size = 2uL;
			this.init_fields();
			this.reset();
		}
		public void reset()
		{
			ProtoField oneField = this.m_field_list[0];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.code = 0;
			oneField = this.m_field_list[1];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.number = 0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<GoldPointResult>("GoldPointResult", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].int32_value = this.code;
			this.m_field_list[1].int32_value = this.number;
			base.serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField oneField = null;
			oneField = this.m_field_list[0];
			this.code = oneField.int32_value;
			oneField = this.m_field_list[1];
			this.number = oneField.int32_value;
		}
	}
	/// <summary>
	/// Mixed slot types: uuid and name are strings in slots 0 and 2, and itemId is a double in slot
	/// 1, tagged 6.
	/// </summary>
	public class GoldPointEquip : ProtoMessage, IDisposable, IObjectInPool
	{
		public string uuid = "";
		public double itemId;
		public string name = "";
		public GoldPointEquip()
		{
			this.m_field_size = 3uL;
			this.init_fields();
			this.reset();
		}
		public void reset()
		{
			ProtoField oneField = this.m_field_list[0];
			oneField.field_type = 7uL;
			oneField.string_value = "";
			this.uuid = "";
			oneField = this.m_field_list[1];
			oneField.field_type = 6uL;
			oneField.double_value = 0.0;
			this.itemId = 0.0;
			oneField = this.m_field_list[2];
			oneField.field_type = 7uL;
			oneField.string_value = "";
			this.name = "";
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<GoldPointEquip>("GoldPointEquip", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			// Each member goes to the slot whose tag matches its value member: strings to
			// string_value, and the double to double_value.
			this.m_field_list[0].string_value = this.uuid;
			this.m_field_list[1].double_value = this.itemId;
			this.m_field_list[2].string_value = this.name;
			base.serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField oneField = null;
			oneField = this.m_field_list[0];
			this.uuid = oneField.string_value;
			oneField = this.m_field_list[1];
			this.itemId = oneField.double_value;
			oneField = this.m_field_list[2];
			this.name = oneField.string_value;
		}
	}
	/// <summary>
	/// One list slot holding GoldPointEquip entries, handled like the other list messages here.
	/// reset recycles the entries, and Deserialize refills equipList from the decoded slot list.
	/// </summary>
	public class GoldPointEquipList : ProtoMessage, IDisposable, IObjectInPool
	{
		public List<GoldPointEquip> equipList = new List<GoldPointEquip>();
		public GoldPointEquipList()
		{
			this.m_field_size = 1uL;
			this.init_fields();
			this.reset();
		}
		/// <summary>
		/// Each GoldPointEquip still in equipList is recycled before the Clear, so after reset the
		/// list is empty and the pool holds the old entries.
		/// </summary>
		public void reset()
		{
			ProtoField oneField = this.m_field_list[0];
			oneField.field_type = 108uL;
			oneField.field_type_name = "GoldPointEquip";
			if (this.equipList != null)
			{
				if (this.equipList.Count > 0)
				{
					for (int i = 0; i < this.equipList.Count; i++)
					{
						this.equipList[i].Dispose();
					}
					this.equipList.Clear();
				}
			}
			if (oneField.object_value == null)
			{
				oneField.object_value = this.equipList;
				return;
			}
			(oneField.object_value as IList).Clear();
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<GoldPointEquipList>("GoldPointEquipList", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].object_value = this.equipList;
			base.serialize_stream(stream);
		}
		/// <summary>
		/// Entries are appended to equipList after reset has emptied it, and the temporary list is
		/// cleared so it keeps no references to the moved entries.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField oneField = null;
			IList tmplist = null;
			oneField = this.m_field_list[0];
			tmplist = (oneField.object_value as IList);
			oneField.object_value = null;
			if (tmplist != null)
			{
				for (int i = 0; i < tmplist.Count; i++)
				{
					this.equipList.Add(tmplist[i] as GoldPointEquip);
				}
				tmplist.Clear();
			}
		}
	}
	/// <summary>
	/// Slot 1 holds a nested SingleItem message, tagged 8 with its type name, next to an int code
	/// in slot 0.
	/// </summary>
	public class GoldPointSingleItem : ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;
		/// <summary>
		/// The field initializer runs before the constructor body, so the reset inside the
		/// constructor finds equip non-null and resets it instead of requesting a second instance.
		/// </summary>
		public SingleItem equip = (ProtoFactory.Instance().create_instance("SingleItem") as SingleItem);
		public GoldPointSingleItem()
		{
			this.m_field_size = 2uL;
			this.init_fields();
			this.reset();
		}
		public void reset()
		{
			ProtoField oneField = this.m_field_list[0];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.code = 0;
			oneField = this.m_field_list[1];
			oneField.field_type = 8uL;
			oneField.field_type_name = "SingleItem";
			// An existing SingleItem is reset in place. A null one, as after a Deserialize that
			// found no SingleItem in the slot, is replaced by a new instance from the factory. The
			// slot then points at equip, so a later serialize_stream sees it.
			if (this.equip != null)
			{
				this.equip.reset();
			}
			else
			{
				this.equip = (ProtoFactory.Instance().create_instance("SingleItem") as SingleItem);
			}
			oneField.object_value = this.equip;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<GoldPointSingleItem>("GoldPointSingleItem", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].int32_value = this.code;
			this.m_field_list[1].object_value = this.equip;
			base.serialize_stream(stream);
		}
		/// <summary>
		/// The SingleItem held before the decode is recycled through Dispose, and the decoded
		/// object in slot 1 becomes equip. The slot is then nulled so only this message refers to
		/// it. If the slot held something other than a SingleItem, equip is null until the next
		/// reset, and a Serialize before then puts null in slot 1.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField oneField = null;
			oneField = this.m_field_list[0];
			this.code = oneField.int32_value;
			oneField = this.m_field_list[1];
			if (this.equip != null)
			{
				this.equip.Dispose();
			}
			this.equip = (oneField.object_value as SingleItem);
			oneField.object_value = null;
		}
	}
	/// <summary>
	/// Five slots: needCount, newCount, canExchange and hadExchange are ints in slots 0, 2, 3 and
	/// 4, and newItemId is a double in slot 1.
	/// </summary>
	public class ExchangeInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public int needCount;
		public double newItemId;
		public int newCount;
		public int canExchange;
		public int hadExchange;
		public ExchangeInfo()
		{
			this.m_field_size = 5uL;
			this.init_fields();
			this.reset();
		}
		public void reset()
		{
			ProtoField oneField = this.m_field_list[0];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.needCount = 0;
			oneField = this.m_field_list[1];
			oneField.field_type = 6uL;
			oneField.double_value = 0.0;
			this.newItemId = 0.0;
			oneField = this.m_field_list[2];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.newCount = 0;
			oneField = this.m_field_list[3];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.canExchange = 0;
			oneField = this.m_field_list[4];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.hadExchange = 0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ExchangeInfo>("ExchangeInfo", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].int32_value = this.needCount;
			this.m_field_list[1].double_value = this.newItemId;
			this.m_field_list[2].int32_value = this.newCount;
			this.m_field_list[3].int32_value = this.canExchange;
			this.m_field_list[4].int32_value = this.hadExchange;
			base.serialize_stream(stream);
		}
		/// <summary>
		/// All five slots are scalar, so decoding is a straight copy by index after reset and
		/// unserialize_stream, with no pooled objects to release.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField oneField = null;
			oneField = this.m_field_list[0];
			this.needCount = oneField.int32_value;
			oneField = this.m_field_list[1];
			this.newItemId = oneField.double_value;
			oneField = this.m_field_list[2];
			this.newCount = oneField.int32_value;
			oneField = this.m_field_list[3];
			this.canExchange = oneField.int32_value;
			oneField = this.m_field_list[4];
			this.hadExchange = oneField.int32_value;
		}
	}
	/// <summary>
	/// Three slots: itemId as a double in 0, count as an int in 1, and a list of ExchangeInfo in
	/// slot 2. This type is used as the nested drop inside FestivalActivity and FestivalDropInfo.
	/// </summary>
	public class FestivalDrop : ProtoMessage, IDisposable, IObjectInPool
	{
		public double itemId;
		public int count;
		public List<ExchangeInfo> list = new List<ExchangeInfo>();
		public FestivalDrop()
		{
			this.m_field_size = 3uL;
			this.init_fields();
			this.reset();
		}
		/// <summary>
		/// Besides zeroing itemId and count, reset recycles every ExchangeInfo in list. A parent
		/// that resets its drop therefore empties this list too.
		/// </summary>
		public void reset()
		{
			ProtoField oneField = this.m_field_list[0];
			oneField.field_type = 6uL;
			oneField.double_value = 0.0;
			this.itemId = 0.0;
			oneField = this.m_field_list[1];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.count = 0;
			oneField = this.m_field_list[2];
			oneField.field_type = 108uL;
			oneField.field_type_name = "ExchangeInfo";
			if (this.list != null)
			{
				if (this.list.Count > 0)
				{
					for (int i = 0; i < this.list.Count; i++)
					{
						this.list[i].Dispose();
					}
					this.list.Clear();
				}
			}
			if (oneField.object_value == null)
			{
				oneField.object_value = this.list;
				return;
			}
			(oneField.object_value as IList).Clear();
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<FestivalDrop>("FestivalDrop", this);
		}
		/// <summary>
		/// Slot 2 is re-pointed at list on every Serialize, because Deserialize leaves that slot
		/// null after moving its entries out.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].double_value = this.itemId;
			this.m_field_list[1].int32_value = this.count;
			this.m_field_list[2].object_value = this.list;
			base.serialize_stream(stream);
		}
		/// <summary>
		/// itemId and count are copied first. Then the ExchangeInfo entries from slot 2 are moved
		/// into list and the temporary list is cleared.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField oneField = null;
			IList tmplist = null;
			oneField = this.m_field_list[0];
			this.itemId = oneField.double_value;
			oneField = this.m_field_list[1];
			this.count = oneField.int32_value;
			oneField = this.m_field_list[2];
			tmplist = (oneField.object_value as IList);
			oneField.object_value = null;
			if (tmplist != null)
			{
				for (int i = 0; i < tmplist.Count; i++)
				{
					this.list.Add(tmplist[i] as ExchangeInfo);
				}
				tmplist.Clear();
			}
		}
	}
	/// <summary>
	/// Three slots: buffType and count are ints in 0 and 2, and itemId is a double in 1. It appears
	/// as the nested buff of FestivalActivity.
	/// </summary>
	public class FestivalBuff : ProtoMessage, IDisposable, IObjectInPool
	{
		public int buffType;
		public double itemId;
		public int count;
		public FestivalBuff()
		{
			this.m_field_size = 3uL;
			this.init_fields();
			this.reset();
		}
		public void reset()
		{
			ProtoField oneField = this.m_field_list[0];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.buffType = 0;
			oneField = this.m_field_list[1];
			oneField.field_type = 6uL;
			oneField.double_value = 0.0;
			this.itemId = 0.0;
			oneField = this.m_field_list[2];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.count = 0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<FestivalBuff>("FestivalBuff", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].int32_value = this.buffType;
			this.m_field_list[1].double_value = this.itemId;
			this.m_field_list[2].int32_value = this.count;
			base.serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField oneField = null;
			oneField = this.m_field_list[0];
			this.buffType = oneField.int32_value;
			oneField = this.m_field_list[1];
			this.itemId = oneField.double_value;
			oneField = this.m_field_list[2];
			this.count = oneField.int32_value;
		}
	}
	/// <summary>
	/// Fifteen slots, 0 to 14. Slots 0 to 12 are scalars and strings (name 1, shortDesc 3, desc 11,
	/// iconId as a double in 2). Slot 13 holds the nested drop and slot 14 the nested buff. Adding
	/// a member means raising 15 and adding matching lines in reset, Serialize and Deserialize.
	/// </summary>
	public class FestivalActivity : ProtoMessage, IDisposable, IObjectInPool
	{
		public int id;
		public string name = "";
		public double iconId;
		public string shortDesc = "";
		public int openLevel;
		public int openDate;
		public int closeDate;
		public int openTime;
		public int closeTime;
		public int timeType;
		public int form;
		public string desc = "";
		public int type;
		/// <summary>
		/// Both nested members are fetched from the factory when the object is built, so the
		/// constructor's reset only resets them and does not create them.
		/// </summary>
		public FestivalDrop drop = (ProtoFactory.Instance().create_instance("FestivalDrop") as FestivalDrop);
		public FestivalBuff buff = (ProtoFactory.Instance().create_instance("FestivalBuff") as FestivalBuff);
		public FestivalActivity()
		{
			this.m_field_size = 15uL;
			this.init_fields();
			this.reset();
		}
		public void reset()
		{
			ProtoField oneField = this.m_field_list[0];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.id = 0;
			oneField = this.m_field_list[1];
			oneField.field_type = 7uL;
			oneField.string_value = "";
			this.name = "";
			oneField = this.m_field_list[2];
			oneField.field_type = 6uL;
			oneField.double_value = 0.0;
			this.iconId = 0.0;
			oneField = this.m_field_list[3];
			oneField.field_type = 7uL;
			oneField.string_value = "";
			this.shortDesc = "";
			oneField = this.m_field_list[4];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.openLevel = 0;
			oneField = this.m_field_list[5];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.openDate = 0;
			oneField = this.m_field_list[6];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.closeDate = 0;
			oneField = this.m_field_list[7];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.openTime = 0;
			oneField = this.m_field_list[8];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.closeTime = 0;
			oneField = this.m_field_list[9];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.timeType = 0;
			oneField = this.m_field_list[10];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.form = 0;
			oneField = this.m_field_list[11];
			oneField.field_type = 7uL;
			oneField.string_value = "";
			this.desc = "";
			oneField = this.m_field_list[12];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.type = 0;
			oneField = this.m_field_list[13];
			oneField.field_type = 8uL;
			oneField.field_type_name = "FestivalDrop";
			// Resetting drop in place also recycles its ExchangeInfo list through
			// FestivalDrop.reset. A null drop, as after a decode that found no FestivalDrop, is
			// replaced from the factory.
			if (this.drop != null)
			{
				this.drop.reset();
			}
			else
			{
				this.drop = (ProtoFactory.Instance().create_instance("FestivalDrop") as FestivalDrop);
			}
			// The slot is pointed at the current drop on every reset, because Deserialize nulls
			// slot 13 after adopting the decoded object.
			oneField.object_value = this.drop;
			oneField = this.m_field_list[14];
			oneField.field_type = 8uL;
			oneField.field_type_name = "FestivalBuff";
			// buff follows the same rule as drop: reset in place when present, and fetched from
			// the factory when null.
			if (this.buff != null)
			{
				this.buff.reset();
			}
			else
			{
				this.buff = (ProtoFactory.Instance().create_instance("FestivalBuff") as FestivalBuff);
			}
			oneField.object_value = this.buff;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<FestivalActivity>("FestivalActivity", this);
		}
		/// <summary>
		/// Both nested messages are handed to their slots by reference, not copied.
		/// serialize_stream sees their state as it is at this call.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].int32_value = this.id;
			this.m_field_list[1].string_value = this.name;
			this.m_field_list[2].double_value = this.iconId;
			this.m_field_list[3].string_value = this.shortDesc;
			this.m_field_list[4].int32_value = this.openLevel;
			this.m_field_list[5].int32_value = this.openDate;
			this.m_field_list[6].int32_value = this.closeDate;
			this.m_field_list[7].int32_value = this.openTime;
			this.m_field_list[8].int32_value = this.closeTime;
			this.m_field_list[9].int32_value = this.timeType;
			this.m_field_list[10].int32_value = this.form;
			this.m_field_list[11].string_value = this.desc;
			this.m_field_list[12].int32_value = this.type;
			this.m_field_list[13].object_value = this.drop;
			this.m_field_list[14].object_value = this.buff;
			base.serialize_stream(stream);
		}
		/// <summary>
		/// The thirteen scalar and string slots are copied first, then the two nested slots are
		/// handled. A pooled instance reused for another decode starts from reset's zeros and empty
		/// strings.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField oneField = null;
			oneField = this.m_field_list[0];
			this.id = oneField.int32_value;
			oneField = this.m_field_list[1];
			this.name = oneField.string_value;
			oneField = this.m_field_list[2];
			this.iconId = oneField.double_value;
			oneField = this.m_field_list[3];
			this.shortDesc = oneField.string_value;
			oneField = this.m_field_list[4];
			this.openLevel = oneField.int32_value;
			oneField = this.m_field_list[5];
			this.openDate = oneField.int32_value;
			oneField = this.m_field_list[6];
			this.closeDate = oneField.int32_value;
			oneField = this.m_field_list[7];
			this.openTime = oneField.int32_value;
			oneField = this.m_field_list[8];
			this.closeTime = oneField.int32_value;
			oneField = this.m_field_list[9];
			this.timeType = oneField.int32_value;
			oneField = this.m_field_list[10];
			this.form = oneField.int32_value;
			oneField = this.m_field_list[11];
			this.desc = oneField.string_value;
			oneField = this.m_field_list[12];
			this.type = oneField.int32_value;
			oneField = this.m_field_list[13];
			// The drop held before decoding is returned to the pool before the decoded
			// FestivalDrop takes its place. The slot is then nulled so only this activity refers
			// to it. A slot holding no FestivalDrop leaves drop null until the next reset.
			if (this.drop != null)
			{
				this.drop.Dispose();
			}
			this.drop = (oneField.object_value as FestivalDrop);
			oneField.object_value = null;
			oneField = this.m_field_list[14];
			// Same handover for buff. The old instance is recycled, the decoded one is adopted,
			// and slot 14 is cleared.
			if (this.buff != null)
			{
				this.buff.Dispose();
			}
			this.buff = (oneField.object_value as FestivalBuff);
			oneField.object_value = null;
		}
	}
	/// <summary>
	/// One list slot of FestivalActivity entries. Since each entry owns a drop and a buff, reset
	/// disposing the entries returns every activity to the pool, and with it whatever each still
	/// holds.
	/// </summary>
	public class FestivalInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public List<FestivalActivity> list = new List<FestivalActivity>();
		public FestivalInfo()
		{
			this.m_field_size = 1uL;
			this.init_fields();
			this.reset();
		}
		/// <summary>
		/// The early return leaves the just-assigned slot as is. A slot already holding a list has
		/// that list cleared instead.
		/// </summary>
		public void reset()
		{
			ProtoField oneField = this.m_field_list[0];
			oneField.field_type = 108uL;
			oneField.field_type_name = "FestivalActivity";
			if (this.list != null)
			{
				if (this.list.Count > 0)
				{
					for (int i = 0; i < this.list.Count; i++)
					{
						this.list[i].Dispose();
					}
					this.list.Clear();
				}
			}
			if (oneField.object_value == null)
			{
				oneField.object_value = this.list;
				return;
			}
			(oneField.object_value as IList).Clear();
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<FestivalInfo>("FestivalInfo", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].object_value = this.list;
			base.serialize_stream(stream);
		}
		/// <summary>
		/// Activities from the decoded list are appended to list in order, and a
		/// non-FestivalActivity item becomes a null entry. The temporary list is then emptied.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField oneField = null;
			IList tmplist = null;
			oneField = this.m_field_list[0];
			tmplist = (oneField.object_value as IList);
			oneField.object_value = null;
			if (tmplist != null)
			{
				for (int i = 0; i < tmplist.Count; i++)
				{
					this.list.Add(tmplist[i] as FestivalActivity);
				}
				tmplist.Clear();
			}
		}
	}
	/// <summary>
	/// Pairs an int id in slot 0 with a nested FestivalDrop in slot 1. The drop is managed the same
	/// way as in FestivalActivity.
	/// </summary>
	public class FestivalDropInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public int id;
		public FestivalDrop drop = (ProtoFactory.Instance().create_instance("FestivalDrop") as FestivalDrop);
		public FestivalDropInfo()
		{
			this.m_field_size = 2uL;
			this.init_fields();
			this.reset();
		}
		/// <summary>
		/// Resetting the nested drop also recycles its ExchangeInfo entries. A null drop is
		/// replaced from the factory, and slot 1 is pointed at whichever instance results.
		/// </summary>
		public void reset()
		{
			ProtoField oneField = this.m_field_list[0];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.id = 0;
			oneField = this.m_field_list[1];
			oneField.field_type = 8uL;
			oneField.field_type_name = "FestivalDrop";
			if (this.drop != null)
			{
				this.drop.reset();
			}
			else
			{
				this.drop = (ProtoFactory.Instance().create_instance("FestivalDrop") as FestivalDrop);
			}
			oneField.object_value = this.drop;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<FestivalDropInfo>("FestivalDropInfo", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].int32_value = this.id;
			this.m_field_list[1].object_value = this.drop;
			base.serialize_stream(stream);
		}
		/// <summary>
		/// After the id is copied, the previous drop is recycled and the decoded one from slot 1 is
		/// adopted, and the slot is nulled. If the decode left no FestivalDrop there, drop is null
		/// until reset runs again.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField oneField = null;
			oneField = this.m_field_list[0];
			this.id = oneField.int32_value;
			oneField = this.m_field_list[1];
			if (this.drop != null)
			{
				this.drop.Dispose();
			}
			this.drop = (oneField.object_value as FestivalDrop);
			oneField.object_value = null;
		}
	}
	/// <summary>
	/// Two int slots, type in 0 and id in 1, with no pooled members.
	/// </summary>
	public class FestivalCloseInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public int type;
		public int id;
		public FestivalCloseInfo()
		{
			this.m_field_size = 2uL;
			this.init_fields();
			this.reset();
		}
		public void reset()
		{
			ProtoField oneField = this.m_field_list[0];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.type = 0;
			oneField = this.m_field_list[1];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.id = 0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<FestivalCloseInfo>("FestivalCloseInfo", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].int32_value = this.type;
			this.m_field_list[1].int32_value = this.id;
			base.serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField oneField = null;
			oneField = this.m_field_list[0];
			this.type = oneField.int32_value;
			oneField = this.m_field_list[1];
			this.id = oneField.int32_value;
		}
	}
	/// <summary>
	/// An int id in slot 0 and a double itemId in slot 1. reset tags the slots 1 and 6 to match the
	/// int32_value and double_value members they use.
	/// </summary>
	public class ExchangeItem : ProtoMessage, IDisposable, IObjectInPool
	{
		public int id;
		public double itemId;
		public ExchangeItem()
		{
			this.m_field_size = 2uL;
			this.init_fields();
			this.reset();
		}
		public void reset()
		{
			ProtoField oneField = this.m_field_list[0];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.id = 0;
			oneField = this.m_field_list[1];
			oneField.field_type = 6uL;
			oneField.double_value = 0.0;
			this.itemId = 0.0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ExchangeItem>("ExchangeItem", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].int32_value = this.id;
			this.m_field_list[1].double_value = this.itemId;
			base.serialize_stream(stream);
		}
		/// <summary>
		/// Decoding copies slot 0 into id and slot 1 into itemId. A slot left unset by
		/// unserialize_stream keeps the 0 that reset put there.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField oneField = null;
			oneField = this.m_field_list[0];
			this.id = oneField.int32_value;
			oneField = this.m_field_list[1];
			this.itemId = oneField.double_value;
		}
	}
	/// <summary>
	/// Two int slots, state in 0 and id in 1, cleared to 0 by reset.
	/// </summary>
	public class PartyQuestion : ProtoMessage, IDisposable, IObjectInPool
	{
		public int state;
		public int id;
		public PartyQuestion()
		{
			this.m_field_size = 2uL;
			this.init_fields();
			this.reset();
		}
		public void reset()
		{
			ProtoField oneField = this.m_field_list[0];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.state = 0;
			oneField = this.m_field_list[1];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.id = 0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<PartyQuestion>("PartyQuestion", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].int32_value = this.state;
			this.m_field_list[1].int32_value = this.id;
			base.serialize_stream(stream);
		}
		/// <summary>
		/// Decoding copies slot 0 into state and slot 1 into id after reset and unserialize_stream.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField oneField = null;
			oneField = this.m_field_list[0];
			this.state = oneField.int32_value;
			oneField = this.m_field_list[1];
			this.id = oneField.int32_value;
		}
	}
	/// <summary>
	/// count is an int in slot 0 and uuid is a string in slot 1. reset restores uuid to "", not
	/// null.
	/// </summary>
	public class PartyNormal : ProtoMessage, IDisposable, IObjectInPool
	{
		public int count;
		public string uuid = "";
		public PartyNormal()
		{
			this.m_field_size = 2uL;
			this.init_fields();
			this.reset();
		}
		public void reset()
		{
			ProtoField oneField = this.m_field_list[0];
			oneField.field_type = 1uL;
			oneField.int32_value = 0;
			this.count = 0;
			oneField = this.m_field_list[1];
			oneField.field_type = 7uL;
			oneField.string_value = "";
			this.uuid = "";
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<PartyNormal>("PartyNormal", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].int32_value = this.count;
			this.m_field_list[1].string_value = this.uuid;
			base.serialize_stream(stream);
		}
		/// <summary>
		/// After the decode, uuid holds the slot's string_value as it is. A null there becomes a
		/// null uuid until the next reset.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField oneField = null;
			oneField = this.m_field_list[0];
			this.count = oneField.int32_value;
			oneField = this.m_field_list[1];
			this.uuid = oneField.string_value;
		}
	}
}
