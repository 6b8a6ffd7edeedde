/*
 * Defines pooled message classes whose public fields are mirrored into an indexed list of
 * ProtoField slots inherited from ProtoMessage. Each class follows one pattern. The constructor
 * sizes and creates the slots and then calls reset. Serialize copies the public fields into the
 * slots before serialize_stream writes them. Deserialize calls reset, lets unserialize_stream fill
 * the slots, and then moves the slot values back into the fields, taking ownership of nested
 * messages and list elements. Instances come from and return to ProtoFactory by type name, so
 * reset is what makes a reused instance look new.
 */
namespace msg {
	using System.Collections.Generic;
	/// <summary>
	/// Carries a count and one nested PrizeItem, in slots 0 and 1.
	/// </summary>
	public class ActivityFanpaiLuckyPrize:ProtoMessage,System.IDisposable,IObjectInPool
	{
		public int count = 0;
		/// <summary>
		/// The initial PrizeItem comes from the factory pool; if it is ever null, reset creates it
		/// again the same way, so the field is refilled on the next reset.
		/// </summary>
		public PrizeItem prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
		public ActivityFanpaiLuckyPrize():base(){
			// The slot count is set before init_fields, and reset then reads slots 0 and 1, so
			// these three calls must stay in this order and the size must match the highest slot
			// index plus one.
			m_field_size = 2L;
			init_fields();
			reset();
		}
		public void reset()
		{
			// Each slot gets a type code and a zero default, and the public field is zeroed
			// alongside it. In this file, type 1 always pairs with int32_value.
			ProtoField field = m_field_list[0];
			field.field_type = 1L;
			field.int32_value = 0;
			count = 0;
			field = m_field_list[1];
			field.field_type = 8L;
			field.field_type_name = "PrizeItem";
			// The existing nested object is reset and reused rather than replaced, which avoids a
			// new pool request on every reset.
			if (prizeList != null)
			prizeList.reset();
			else
			prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
			// The slot and the field now point at the same PrizeItem until Deserialize detaches
			// it.
			field.object_value = prizeList;
		}
		public void Dispose()
		{
			// Hands this instance back to the factory under its own type name; nothing is cleared
			// here and the nested prizeList is not disposed, so the next reset is what clears the
			// state.
			ProtoFactory.Instance().recycle_instance<ActivityFanpaiLuckyPrize>("ActivityFanpaiLuckyPrize", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			// The public fields are the values callers edit, so they are copied into the slots
			// just before writing. Without this, stale slot values from reset or an earlier read
			// would be sent.
			m_field_list[0].int32_value = count;
			m_field_list[1].object_value = prizeList;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			// reset runs first so that fields absent from the stream read back as zero or empty
			// instead of keeping values from an earlier use of this pooled instance.
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			count = field.int32_value;
			field = m_field_list[1];
			// The current PrizeItem goes back to the pool and the one built by unserialize_stream
			// takes its place. The as cast yields null if the slot holds no PrizeItem, and reset
			// recreates it later.
			if (prizeList != null)
			prizeList.Dispose();
			prizeList = field.object_value as PrizeItem;
			// The slot is cleared so it no longer shares the object now owned by prizeList.
			field.object_value = null;
		}
	}

	/// <summary>
	/// Holds an index, a luckyCount and a list of ActivityPaiValue entries, in slots 0, 1 and 2.
	/// </summary>
	public class ActivityFanpaiValue:ProtoMessage,System.IDisposable,IObjectInPool
	{
		public int index = 0;
		public int luckyCount = 0;
		/// <summary>
		/// This list object is kept for the instance's lifetime; reset and Deserialize empty and
		/// refill it rather than replacing it.
		/// </summary>
		public List<ActivityPaiValue> list = new List<ActivityPaiValue>();
		public ActivityFanpaiValue():base(){
			m_field_size = 3L;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field = m_field_list[0];
			field.field_type = 1L;
			field.int32_value = 0;
			index = 0;
			field = m_field_list[1];
			field.field_type = 1L;
			field.int32_value = 0;
			luckyCount = 0;
			field = m_field_list[2];
			// Type 108 marks a slot holding a list of messages, with field_type_name naming the
			// element type.
			field.field_type = 108L;
			field.field_type_name = "ActivityPaiValue";
			// Each element is returned to the pool before the list is emptied, because the list
			// owns its elements after Deserialize.
			if (list!=null&&list.Count>0) {
				for (int i=0; i<list.Count; i++) {
					list[i].Dispose();
				}
				list.Clear();
			}
			// After construction or a Deserialize the slot is null and is pointed at the own list.
			// After a Serialize it already holds that same list, which was just emptied, so Clear
			// is harmless.
			if (field.object_value == null)
			field.object_value = list;
			else
			(field.object_value as System.Collections.IList).Clear();
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityFanpaiValue>("ActivityFanpaiValue", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = index;
			m_field_list[1].int32_value = luckyCount;
			// The slot is pointed at the live list itself, not a copy, so later changes to list
			// before serialize_stream would be written.
			m_field_list[2].object_value = list;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			System.Collections.IList lst = null;
			field = m_field_list[0];
			index = field.int32_value;
			field = m_field_list[1];
			luckyCount = field.int32_value;
			field = m_field_list[2];
			// The slot's list is taken and the slot nulled, so the elements end up referenced only
			// by this object's list.
			lst = field.object_value as System.Collections.IList;
			field.object_value = null;
			// The elements are appended to list, which reset has emptied. For example, a stream
			// with three entries gives lst.Count 3, list ends with those three objects, and lst is
			// then cleared. An element that is not an ActivityPaiValue is added as null.
			if (lst!=null) {
				for (int i=0; i<lst.Count; i++) {
					list.Add(lst[i] as ActivityPaiValue);
				}
				lst.Clear();
			}
		}
	}

	/// <summary>
	/// Describes one entry with index, state, a lucky flag and an ActivityAwardList, in slots 0 to
	/// 3.
	/// </summary>
	public class ActivityPaiValue:ProtoMessage,System.IDisposable,IObjectInPool
	{
		public int index = 0;
		public int state = 0;
		public bool lucky = false;
		public ActivityAwardList itemList = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;
		public ActivityPaiValue():base(){
			m_field_size = 4L;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field = m_field_list[0];
			field.field_type = 1L;
			field.int32_value = 0;
			index = 0;
			field = m_field_list[1];
			field.field_type = 1L;
			field.int32_value = 0;
			state = 0;
			field = m_field_list[2];
			// Type 10 is a bool kept in int32_value, as 0 for false.
			field.field_type = 10L;
			field.int32_value = 0;
			lucky = false;
			field = m_field_list[3];
			field.field_type = 8L;
			field.field_type_name = "ActivityAwardList";
			if (itemList != null)
			itemList.reset();
			else
			itemList = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;
			field.object_value = itemList;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityPaiValue>("ActivityPaiValue", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = index;
			m_field_list[1].int32_value = state;
			// Encodes the bool as 1 or 0 in the int32 slot.
			m_field_list[2].int32_value = lucky?1:0;
			m_field_list[3].object_value = itemList;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			index = field.int32_value;
			field = m_field_list[1];
			state = field.int32_value;
			field = m_field_list[2];
			// Any nonzero value reads as true, so a stored 2 gives lucky = true, and only 0 gives
			// false.
			lucky = field.int32_value!=0;
			field = m_field_list[3];
			// The same swap as other nested fields: the reset ActivityAwardList is pooled and
			// replaced by the decoded one, or by null if the cast fails.
			if (itemList != null)
			itemList.Dispose();
			itemList = field.object_value as ActivityAwardList;
			field.object_value = null;
		}
	}


	/// <summary>
	/// Pairs a result code with one ActivityAwardList, in slots 0 and 1.
	/// </summary>
	public class ActivityFanpaiTopPrizeValue:ProtoMessage,System.IDisposable,IObjectInPool
	{
		public int code = 0;
		public ActivityAwardList topPrize = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;
		public ActivityFanpaiTopPrizeValue():base(){
			m_field_size = 2L;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field = m_field_list[0];
			field.field_type = 1L;
			field.int32_value = 0;
			code = 0;
			field = m_field_list[1];
			field.field_type = 8L;
			field.field_type_name = "ActivityAwardList";
			if (topPrize != null)
			topPrize.reset();
			else
			topPrize = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;
			// The slot shares topPrize until Deserialize detaches it by nulling the slot.
			field.object_value = topPrize;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityFanpaiTopPrizeValue>("ActivityFanpaiTopPrizeValue", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = code;
			m_field_list[1].object_value = topPrize;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			code = field.int32_value;
			field = m_field_list[1];
			// The old topPrize is returned to the pool before the decoded one is adopted, so the
			// same object is never held twice.
			if (topPrize != null)
			topPrize.Dispose();
			topPrize = field.object_value as ActivityAwardList;
			field.object_value = null;
		}
	}

	/// <summary>
	/// The largest message here, with six slots in this order: baseInfo, gold, totalCount,
	/// prizeList, AccAwards and records. reset, Serialize and Deserialize all use the same indices,
	/// so reordering one without the others would swap values.
	/// </summary>
	public class ActivityNiudan:ProtoMessage,System.IDisposable,IObjectInPool
	{
		public ActivityBase baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
		public int gold = 0;
		public int totalCount = 0;
		public PrizeItem prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
		public List<ActivityNiudanAccAward> AccAwards = new List<ActivityNiudanAccAward>();
		public List<ActivityNiudanRecord> records = new List<ActivityNiudanRecord>();
		public ActivityNiudan():base(){
			// Six slots, matching indices 0 to 5 used below.
			m_field_size = 6L;
			init_fields();
			reset();
		}
		public void reset()
		{
			// Slot 0 is a nested ActivityBase (type 8 with a type name), handled like every other
			// nested field: reset and reuse if present, otherwise get a new one from the factory.
			ProtoField field = m_field_list[0];
			field.field_type = 8L;
			field.field_type_name = "ActivityBase";
			if (baseInfo != null)
			baseInfo.reset();
			else
			baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
			field.object_value = baseInfo;
			field = m_field_list[1];
			field.field_type = 1L;
			field.int32_value = 0;
			gold = 0;
			field = m_field_list[2];
			field.field_type = 1L;
			field.int32_value = 0;
			totalCount = 0;
			field = m_field_list[3];
			field.field_type = 8L;
			field.field_type_name = "PrizeItem";
			if (prizeList != null)
			prizeList.reset();
			else
			prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
			field.object_value = prizeList;
			field = m_field_list[4];
			field.field_type = 108L;
			field.field_type_name = "ActivityNiudanAccAward";
			// Both list fields are handled the same way: elements are disposed back to the pool,
			// the list is emptied, and then the slot is pointed at it or its existing list is
			// cleared.
			if (AccAwards!=null&&AccAwards.Count>0) {
				for (int i=0; i<AccAwards.Count; i++) {
					AccAwards[i].Dispose();
				}
				AccAwards.Clear();
			}
			if (field.object_value == null)
			field.object_value = AccAwards;
			else
			(field.object_value as System.Collections.IList).Clear();
			field = m_field_list[5];
			field.field_type = 108L;
			field.field_type_name = "ActivityNiudanRecord";
			// The records list gets the same dispose-then-clear treatment as AccAwards, in its own
			// slot 5.
			if (records!=null&&records.Count>0) {
				for (int i=0; i<records.Count; i++) {
					records[i].Dispose();
				}
				records.Clear();
			}
			if (field.object_value == null)
			field.object_value = records;
			else
			(field.object_value as System.Collections.IList).Clear();
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityNiudan>("ActivityNiudan", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			// Every slot is refreshed from the public fields, including both lists and both nested
			// objects, before writing.
			m_field_list[0].object_value = baseInfo;
			m_field_list[1].int32_value = gold;
			m_field_list[2].int32_value = totalCount;
			m_field_list[3].object_value = prizeList;
			m_field_list[4].object_value = AccAwards;
			m_field_list[5].object_value = records;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			System.Collections.IList lst = null;
			field = m_field_list[0];
			// Slot 0's decoded ActivityBase replaces the reset one, which goes back to the pool;
			// the slot is nulled right after so ownership moves entirely to baseInfo.
			if (baseInfo != null)
			baseInfo.Dispose();
			baseInfo = field.object_value as ActivityBase;
			field.object_value = null;
			field = m_field_list[1];
			gold = field.int32_value;
			field = m_field_list[2];
			totalCount = field.int32_value;
			field = m_field_list[3];
			if (prizeList != null)
			prizeList.Dispose();
			prizeList = field.object_value as PrizeItem;
			field.object_value = null;
			field = m_field_list[4];
			// The local lst variable is reused for both list slots. Each one is nulled in the
			// slot, copied element by element into the matching list, and then cleared.
			lst = field.object_value as System.Collections.IList;
			field.object_value = null;
			if (lst!=null) {
				for (int i=0; i<lst.Count; i++) {
					AccAwards.Add(lst[i] as ActivityNiudanAccAward);
				}
				lst.Clear();
			}
			field = m_field_list[5];
			// The records slot follows the same path. Elements that are not ActivityNiudanRecord
			// become null entries.
			lst = field.object_value as System.Collections.IList;
			field.object_value = null;
			if (lst!=null) {
				for (int i=0; i<lst.Count; i++) {
					records.Add(lst[i] as ActivityNiudanRecord);
				}
				lst.Clear();
			}
		}
	}

	/// <summary>
	/// 累积奖励
	/// </summary>
	public class ActivityNiudanAccAward:ProtoMessage,System.IDisposable,IObjectInPool
	{
		public int index = 0;
		public int totalCount = 0;
		public int personalCount = 0;
		public int vip = 0;
		public PrizeItem prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
		public ActivityNiudanAccAward():base(){
			// Five slots: four ints at indices 0 to 3 and the nested prizeList at 4.
			m_field_size = 5L;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field = m_field_list[0];
			field.field_type = 1L;
			field.int32_value = 0;
			index = 0;
			field = m_field_list[1];
			field.field_type = 1L;
			field.int32_value = 0;
			totalCount = 0;
			field = m_field_list[2];
			field.field_type = 1L;
			field.int32_value = 0;
			personalCount = 0;
			field = m_field_list[3];
			field.field_type = 1L;
			field.int32_value = 0;
			vip = 0;
			field = m_field_list[4];
			field.field_type = 8L;
			field.field_type_name = "PrizeItem";
			// prizeList is reset in place when present, so a pooled instance keeps its PrizeItem
			// object but not its contents.
			if (prizeList != null)
			prizeList.reset();
			else
			prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
			field.object_value = prizeList;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityNiudanAccAward>("ActivityNiudanAccAward", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = index;
			m_field_list[1].int32_value = totalCount;
			m_field_list[2].int32_value = personalCount;
			m_field_list[3].int32_value = vip;
			m_field_list[4].object_value = prizeList;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			index = field.int32_value;
			field = m_field_list[1];
			totalCount = field.int32_value;
			field = m_field_list[2];
			personalCount = field.int32_value;
			field = m_field_list[3];
			vip = field.int32_value;
			field = m_field_list[4];
			// The reset PrizeItem is pooled and the decoded one adopted; the slot is then nulled.
			if (prizeList != null)
			prizeList.Dispose();
			prizeList = field.object_value as PrizeItem;
			field.object_value = null;
		}
	}

	/// <summary>
	/// A flat record of a name, an itemId and a count, with no nested objects or lists, so
	/// Deserialize only copies values.
	/// </summary>
	public class ActivityNiudanRecord:ProtoMessage,System.IDisposable,IObjectInPool
	{
		public string name = "";
		public double itemId = 0;
		public int count = 0;
		public ActivityNiudanRecord():base(){
			m_field_size = 3L;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field = m_field_list[0];
			// Type 7 pairs with string_value, and the default is the empty string, not null.
			field.field_type = 7L;
			field.string_value = "";
			name = "";
			field = m_field_list[1];
			// Type 6 pairs with double_value, so itemId is carried as a double even though it
			// names an item.
			field.field_type = 6L;
			field.double_value = 0.0;
			itemId = 0;
			field = m_field_list[2];
			field.field_type = 1L;
			field.int32_value = 0;
			count = 0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityNiudanRecord>("ActivityNiudanRecord", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].string_value = name;
			m_field_list[1].double_value = itemId;
			m_field_list[2].int32_value = count;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			// If the stream omits the name, it stays the empty string that reset set.
			name = field.string_value;
			field = m_field_list[1];
			itemId = field.double_value;
			field = m_field_list[2];
			count = field.int32_value;
		}
	}

	/// <summary>
	/// Holds count, personalCount and a list of ActivityNiudanAccAwardState entries, in slots 0 to
	/// 2.
	/// </summary>
	public class ActivityNiudanValue:ProtoMessage,System.IDisposable,IObjectInPool
	{
		public int count = 0;
		public int personalCount = 0;
		public List<ActivityNiudanAccAwardState> states = new List<ActivityNiudanAccAwardState>();
		public ActivityNiudanValue():base(){
			m_field_size = 3L;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field = m_field_list[0];
			field.field_type = 1L;
			field.int32_value = 0;
			count = 0;
			field = m_field_list[1];
			field.field_type = 1L;
			field.int32_value = 0;
			personalCount = 0;
			field = m_field_list[2];
			field.field_type = 108L;
			field.field_type_name = "ActivityNiudanAccAwardState";
			// The state entries are pooled objects and are disposed before the list is cleared, so
			// they are not kept alive by this instance.
			if (states!=null&&states.Count>0) {
				for (int i=0; i<states.Count; i++) {
					states[i].Dispose();
				}
				states.Clear();
			}
			if (field.object_value == null)
			field.object_value = states;
			else
			(field.object_value as System.Collections.IList).Clear();
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityNiudanValue>("ActivityNiudanValue", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = count;
			m_field_list[1].int32_value = personalCount;
			m_field_list[2].object_value = states;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			System.Collections.IList lst = null;
			field = m_field_list[0];
			count = field.int32_value;
			field = m_field_list[1];
			personalCount = field.int32_value;
			field = m_field_list[2];
			// The decoded list is moved into states, which reset has emptied. Two entries in the
			// stream give two entries in states.
			lst = field.object_value as System.Collections.IList;
			field.object_value = null;
			if (lst!=null) {
				for (int i=0; i<lst.Count; i++) {
					states.Add(lst[i] as ActivityNiudanAccAwardState);
				}
				lst.Clear();
			}
		}
	}

	/// <summary>
	/// Holds only two ints, index and state, so reset and Deserialize just zero and copy them.
	/// </summary>
	public class ActivityNiudanAccAwardState:ProtoMessage,System.IDisposable,IObjectInPool
	{
		public int index = 0;
		public int state = 0;
		public ActivityNiudanAccAwardState():base(){
			m_field_size = 2L;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field = m_field_list[0];
			field.field_type = 1L;
			field.int32_value = 0;
			index = 0;
			field = m_field_list[1];
			field.field_type = 1L;
			field.int32_value = 0;
			state = 0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityNiudanAccAwardState>("ActivityNiudanAccAwardState", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = index;
			m_field_list[1].int32_value = state;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			// reset before unserialize_stream makes a missing field read back as 0 rather than an
			// old value.
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			index = field.int32_value;
			field = m_field_list[1];
			state = field.int32_value;
		}
	}

	/// <summary>
	/// Pairs a result code with one ActivityAwardList, with the same layout as
	/// ActivityFanpaiTopPrizeValue but under its own pool name.
	/// </summary>
	public class ActivityNiudanAward:ProtoMessage,System.IDisposable,IObjectInPool
	{
		public int code = 0;
		public ActivityAwardList itemList = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;
		public ActivityNiudanAward():base(){
			m_field_size = 2L;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field = m_field_list[0];
			field.field_type = 1L;
			field.int32_value = 0;
			code = 0;
			field = m_field_list[1];
			field.field_type = 8L;
			field.field_type_name = "ActivityAwardList";
			if (itemList != null)
			itemList.reset();
			else
			itemList = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;
			field.object_value = itemList;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityNiudanAward>("ActivityNiudanAward", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = code;
			m_field_list[1].object_value = itemList;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			code = field.int32_value;
			field = m_field_list[1];
			// The old itemList is pooled and the decoded one adopted, then the slot is nulled.
			if (itemList != null)
			itemList.Dispose();
			itemList = field.object_value as ActivityAwardList;
			field.object_value = null;
		}
	}

	/// <summary>
	/// Combines an ActivityBase, a list of ActivityJhsGiftPack and one separate
	/// ActivityJhsGiftPack, in slots 0 to 2.
	/// </summary>
	public class ActivityJuhuasuan:ProtoMessage,System.IDisposable,IObjectInPool
	{
		public ActivityBase baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
		public List<ActivityJhsGiftPack> smallList = new List<ActivityJhsGiftPack>();
		public ActivityJhsGiftPack bigList = ProtoFactory.Instance().create_instance("ActivityJhsGiftPack") as ActivityJhsGiftPack;
		public ActivityJuhuasuan():base(){
			m_field_size = 3L;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field = m_field_list[0];
			field.field_type = 8L;
			field.field_type_name = "ActivityBase";
			if (baseInfo != null)
			baseInfo.reset();
			else
			baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
			field.object_value = baseInfo;
			field = m_field_list[1];
			// Slot 1 and slot 2 carry the same element type name. Slot 1 is a list (108) and slot
			// 2 a single message (8), so the type code is what tells them apart.
			field.field_type = 108L;
			field.field_type_name = "ActivityJhsGiftPack";
			if (smallList!=null&&smallList.Count>0) {
				for (int i=0; i<smallList.Count; i++) {
					smallList[i].Dispose();
				}
				smallList.Clear();
			}
			if (field.object_value == null)
			field.object_value = smallList;
			else
			(field.object_value as System.Collections.IList).Clear();
			field = m_field_list[2];
			field.field_type = 8L;
			field.field_type_name = "ActivityJhsGiftPack";
			if (bigList != null)
			bigList.reset();
			else
			bigList = ProtoFactory.Instance().create_instance("ActivityJhsGiftPack") as ActivityJhsGiftPack;
			field.object_value = bigList;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityJuhuasuan>("ActivityJuhuasuan", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].object_value = baseInfo;
			m_field_list[1].object_value = smallList;
			m_field_list[2].object_value = bigList;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			System.Collections.IList lst = null;
			field = m_field_list[0];
			// baseInfo is swapped for the decoded object and the slot nulled, as with other nested
			// fields.
			if (baseInfo != null)
			baseInfo.Dispose();
			baseInfo = field.object_value as ActivityBase;
			field.object_value = null;
			field = m_field_list[1];
			// The small gift packs are moved out of slot 1 into smallList, which reset left empty.
			lst = field.object_value as System.Collections.IList;
			field.object_value = null;
			if (lst!=null) {
				for (int i=0; i<lst.Count; i++) {
					smallList.Add(lst[i] as ActivityJhsGiftPack);
				}
				lst.Clear();
			}
			field = m_field_list[2];
			// bigList is a single pack despite its name; the reset instance is pooled and replaced
			// by the decoded one.
			if (bigList != null)
			bigList.Dispose();
			bigList = field.object_value as ActivityJhsGiftPack;
			field.object_value = null;
		}
	}

	/// <summary>
	/// Describes one gift pack: four ints, a name, a nested PrizeItem and a double id, in slots 0
	/// to 6.
	/// </summary>
	public class ActivityJhsGiftPack:ProtoMessage,System.IDisposable,IObjectInPool
	{
		public int index = 0;
		public int priceOld = 0;
		public int priceNew = 0;
		public int limitCount = 0;
		public string name = "";
		public PrizeItem prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
		public double giftPackId = 0;
		public ActivityJhsGiftPack():base(){
			// Seven slots, matching the seven indices reset, Serialize and Deserialize use.
			m_field_size = 7L;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field = m_field_list[0];
			field.field_type = 1L;
			field.int32_value = 0;
			index = 0;
			field = m_field_list[1];
			field.field_type = 1L;
			field.int32_value = 0;
			priceOld = 0;
			field = m_field_list[2];
			field.field_type = 1L;
			field.int32_value = 0;
			priceNew = 0;
			field = m_field_list[3];
			field.field_type = 1L;
			field.int32_value = 0;
			limitCount = 0;
			field = m_field_list[4];
			// The name slot defaults to the empty string, like the name field.
			field.field_type = 7L;
			field.string_value = "";
			name = "";
			field = m_field_list[5];
			field.field_type = 8L;
			field.field_type_name = "PrizeItem";
			if (prizeList != null)
			prizeList.reset();
			else
			prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
			field.object_value = prizeList;
			field = m_field_list[6];
			// giftPackId is stored as a double (type 6), like itemId in ActivityNiudanRecord.
			field.field_type = 6L;
			field.double_value = 0.0;
			giftPackId = 0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityJhsGiftPack>("ActivityJhsGiftPack", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = index;
			m_field_list[1].int32_value = priceOld;
			m_field_list[2].int32_value = priceNew;
			m_field_list[3].int32_value = limitCount;
			m_field_list[4].string_value = name;
			m_field_list[5].object_value = prizeList;
			m_field_list[6].double_value = giftPackId;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			index = field.int32_value;
			field = m_field_list[1];
			priceOld = field.int32_value;
			field = m_field_list[2];
			priceNew = field.int32_value;
			field = m_field_list[3];
			limitCount = field.int32_value;
			field = m_field_list[4];
			name = field.string_value;
			field = m_field_list[5];
			if (prizeList != null)
			prizeList.Dispose();
			// The PrizeItem at slot 5 is swapped for the decoded one before the double in slot 6
			// is read. The order does not matter because each slot is independent.
			prizeList = field.object_value as PrizeItem;
			field.object_value = null;
			field = m_field_list[6];
			giftPackId = field.double_value;
		}
	}

	/// <summary>
	/// Holds a list of ActivityGiftPackkState and one separate state, in slots 0 and 1, mirroring
	/// the small and big packs of ActivityJuhuasuan.
	/// </summary>
	public class ActivityJhsValue:ProtoMessage,System.IDisposable,IObjectInPool
	{
		public List<ActivityGiftPackkState> smallList = new List<ActivityGiftPackkState>();
		public ActivityGiftPackkState bigGiftPack = ProtoFactory.Instance().create_instance("ActivityGiftPackkState") as ActivityGiftPackkState;
		public ActivityJhsValue():base(){
			m_field_size = 2L;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field = m_field_list[0];
			field.field_type = 108L;
			field.field_type_name = "ActivityGiftPackkState";
			// The pooled state entries are disposed and the list emptied, then the slot is pointed
			// at smallList or its existing list is cleared.
			if (smallList!=null&&smallList.Count>0) {
				for (int i=0; i<smallList.Count; i++) {
					smallList[i].Dispose();
				}
				smallList.Clear();
			}
			if (field.object_value == null)
			field.object_value = smallList;
			else
			(field.object_value as System.Collections.IList).Clear();
			field = m_field_list[1];
			field.field_type = 8L;
			field.field_type_name = "ActivityGiftPackkState";
			if (bigGiftPack != null)
			bigGiftPack.reset();
			else
			bigGiftPack = ProtoFactory.Instance().create_instance("ActivityGiftPackkState") as ActivityGiftPackkState;
			field.object_value = bigGiftPack;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityJhsValue>("ActivityJhsValue", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].object_value = smallList;
			m_field_list[1].object_value = bigGiftPack;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			System.Collections.IList lst = null;
			field = m_field_list[0];
			lst = field.object_value as System.Collections.IList;
			field.object_value = null;
			// Decoded states are appended to smallList and the temporary list is cleared so that
			// it keeps no references.
			if (lst!=null) {
				for (int i=0; i<lst.Count; i++) {
					smallList.Add(lst[i] as ActivityGiftPackkState);
				}
				lst.Clear();
			}
			field = m_field_list[1];
			// The reset bigGiftPack is pooled and the decoded one takes its place, or null if the
			// cast fails, which reset later repairs.
			if (bigGiftPack != null)
			bigGiftPack.Dispose();
			bigGiftPack = field.object_value as ActivityGiftPackkState;
			field.object_value = null;
		}
	}

	/// <summary>
	/// Holds an index, a buy count and a canBuy flag; the flag uses the bool-as-int32 type 10.
	/// </summary>
	public class ActivityGiftPackkState:ProtoMessage,System.IDisposable,IObjectInPool
	{
		public int index = 0;
		public int buyCount = 0;
		public bool canBuy = false;
		public ActivityGiftPackkState():base(){
			m_field_size = 3L;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field = m_field_list[0];
			field.field_type = 1L;
			field.int32_value = 0;
			index = 0;
			field = m_field_list[1];
			field.field_type = 1L;
			field.int32_value = 0;
			buyCount = 0;
			field = m_field_list[2];
			// The bool default is stored as int32 0 under type 10.
			field.field_type = 10L;
			field.int32_value = 0;
			canBuy = false;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityGiftPackkState>("ActivityGiftPackkState", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = index;
			m_field_list[1].int32_value = buyCount;
			// true is written as 1 and false as 0.
			m_field_list[2].int32_value = canBuy?1:0;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			index = field.int32_value;
			field = m_field_list[1];
			buyCount = field.int32_value;
			field = m_field_list[2];
			// Any nonzero int decodes as true, so the peer may send any nonzero value to mean
			// canBuy.
			canBuy = field.int32_value!=0;
		}
	}
};
