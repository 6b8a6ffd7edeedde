/*
 * Defines pooled message classes for sports and activity data. Each class mirrors its public
 * members into an indexed m_field_list of ProtoField slots, which the base class's
 * serialize_stream and unserialize_stream write and read. Every constructor sets m_field_size,
 * calls init_fields and then reset; reset fixes each slot's field_type, zeroes the scalars and
 * binds each list or nested-message slot to its member object. Serialize copies the members into
 * the slots before writing. Deserialize resets, reads, then moves values and objects out of the
 * slots and nulls the object slots so that the members own them. Instances, nested messages and
 * list elements are obtained from ProtoFactory by type-name string and handed back to it through
 * Dispose.
 */
using System;

namespace msg {
/// <summary>
/// Seven slots: indexes 0 to 2 hold startTm, closeTm and day as int32 slots, and indexes 3 to 6
/// hold awardList, stateList, countList and valueList in that order. reset, Serialize and
/// Deserialize must all use the same index for each member.
/// </summary>
public class SportsBase : ProtoMessage, System.IDisposable, IObjectInPool {
	public int	startTm;
	public int	closeTm;
	public int	day;
	/// <summary>
	/// The four lists are created once with the instance and then reused: reset empties them in
	/// place instead of replacing them, so the slot bindings made in reset keep pointing at the
	/// member lists.
	/// </summary>
	public System.Collections.Generic.List<ActivityAward>	awardList = new System.Collections.Generic.List<ActivityAward>();
	public System.Collections.Generic.List<PaiState>	stateList = new System.Collections.Generic.List<PaiState>();
	public System.Collections.Generic.List<PaiCount>	countList = new System.Collections.Generic.List<PaiCount>();
	public System.Collections.Generic.List<SportsValue>	valueList = new System.Collections.Generic.List<SportsValue>();
	
	public SportsBase()
	{
		// m_field_size is set before init_fields, and reset runs last because it indexes
		// m_field_list slots 0 through 6 directly.
		m_field_size = 7;
		init_fields();
		reset();
	}

	/// <summary>
	/// Returns the message to its empty state: every int slot and member becomes 0, and each list
	/// is emptied after its elements are disposed. Any code still holding one of those elements
	/// must stop using it after a reset, because the element has been passed back to the factory.
	/// </summary>
	public void reset()
	{
		ProtoField field;
		field = m_field_list[0];
		field.field_type = 1;
		field.int32_value = 0;
		startTm = 0;
		field = m_field_list[1];
		field.field_type = 1;
		field.int32_value = 0;
		closeTm = 0;
		field = m_field_list[2];
		field.field_type = 1;
		field.int32_value = 0;
		day = 0;
		field = m_field_list[3];
		field.field_type = 108;
		field.field_type_name = "ActivityAward";
		// Each element is disposed before Clear so that the pooled ActivityAward objects go back
		// through recycle_instance instead of just being dropped from the list.
		if (awardList != null && awardList.Count > 0) {
			for (int i = 0; i < awardList.Count; i++) {
				awardList[i].Dispose();
			}
			awardList.Clear();
		}
		// After a Deserialize this slot is null, so reset binds it to awardList again. If the slot
		// still holds some list, only that list is cleared and the binding is left as it is.
		if (field.object_value == null) {
			field.object_value = awardList;
		} else {
			(field.object_value as System.Collections.IList).Clear();
		}
		field = m_field_list[4];
		field.field_type = 108;
		field.field_type_name = "PaiState";
		if (stateList != null && stateList.Count > 0) {
			for (int i = 0; i < stateList.Count; i++) {
				stateList[i].Dispose();
			}
			stateList.Clear();
		}
		if (field.object_value == null) {
			field.object_value = stateList;
		} else {
			(field.object_value as System.Collections.IList).Clear();
		}
		field = m_field_list[5];
		field.field_type = 108;
		field.field_type_name = "PaiCount";
		if (countList != null && countList.Count > 0) {
			for (int i = 0; i < countList.Count; i++) {
				countList[i].Dispose();
			}
			countList.Clear();
		}
		if (field.object_value == null) {
			field.object_value = countList;
		} else {
			(field.object_value as System.Collections.IList).Clear();
		}
		field = m_field_list[6];
		field.field_type = 108;
		field.field_type_name = "SportsValue";
		if (valueList != null && valueList.Count > 0) {
			for (int i = 0; i < valueList.Count; i++) {
				valueList[i].Dispose();
			}
			valueList.Clear();
		}
		if (field.object_value == null) {
			field.object_value = valueList;
		} else {
			(field.object_value as System.Collections.IList).Clear();
		}
	}

	/// <summary>
	/// Nothing is reset or freed here; the instance passes itself to ProtoFactory.recycle_instance
	/// under the type-name string "SportsBase".
	/// </summary>
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<SportsBase>("SportsBase", this);
	}

	/// <summary>
	/// The slots are refilled from the members first because Deserialize leaves the list slots null
	/// and callers may have changed the public fields since. serialize_stream then writes the
	/// slots.
	/// </summary>
	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = startTm;
		m_field_list[1].int32_value = closeTm;
		m_field_list[2].int32_value = day;
		m_field_list[3].object_value = awardList;
		m_field_list[4].object_value = stateList;
		m_field_list[5].object_value = countList;
		m_field_list[6].object_value = valueList;
		serialize_stream(stream);
	}

	/// <summary>
	/// The order of steps matters. reset clears the members and rebinds the slots,
	/// unserialize_stream fills the slots, and then each value is copied out. A slot that
	/// unserialize_stream leaves untouched therefore yields the 0 that reset stored, not a value
	/// from an earlier use of this pooled instance.
	/// </summary>
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		System.Collections.IList container = null;
		field = m_field_list[0];
		startTm = field.int32_value;
		field = m_field_list[1];
		closeTm = field.int32_value;
		field = m_field_list[2];
		day = field.int32_value;
		field = m_field_list[3];
		// The decoded list is taken out of the slot and the slot is set to null, so the next reset
		// binds the slot to the member list instead of clearing the decoded data.
		container = field.object_value as System.Collections.IList;
		field.object_value = null;
		// Elements are moved, not cloned. For a stream with two awards, both objects are added to
		// awardList, which reset has already emptied, and the container is then cleared. This
		// leaves awardList.Count at 2 and the container empty. Because of the as cast, an element
		// of any other type is added as null.
		if (container != null) {
			for (int i = 0; i < container.Count; i++) {
				awardList.Add(container[i] as ActivityAward);
			}
			container.Clear();
		}
		field = m_field_list[4];
		container = field.object_value as System.Collections.IList;
		field.object_value = null;
		if (container != null) {
			for (int i = 0; i < container.Count; i++) {
				stateList.Add(container[i] as PaiState);
			}
			container.Clear();
		}
		field = m_field_list[5];
		container = field.object_value as System.Collections.IList;
		field.object_value = null;
		if (container != null) {
			for (int i = 0; i < container.Count; i++) {
				countList.Add(container[i] as PaiCount);
			}
			container.Clear();
		}
		field = m_field_list[6];
		container = field.object_value as System.Collections.IList;
		field.object_value = null;
		if (container != null) {
			for (int i = 0; i < container.Count; i++) {
				valueList.Add(container[i] as SportsValue);
			}
			container.Clear();
		}
	}
}

/// <summary>
/// Three int32 slots in declaration order: index, value and level. There are no nested objects, so
/// reset and Deserialize only touch int32_value.
/// </summary>
public class SportsValue : ProtoMessage, System.IDisposable, IObjectInPool {
	public int	index;
	public int	value;
	public int	level;
	
	public SportsValue()
	{
		m_field_size = 3;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field;
		field = m_field_list[0];
		field.field_type = 1;
		field.int32_value = 0;
		index = 0;
		field = m_field_list[1];
		field.field_type = 1;
		field.int32_value = 0;
		value = 0;
		field = m_field_list[2];
		field.field_type = 1;
		field.int32_value = 0;
		level = 0;
	}

	public void Dispose()
	{
		// The instance is passed to recycle_instance under the name "SportsValue", which is the
		// type named in SportsBase slot 6.
		ProtoFactory.Instance().recycle_instance<SportsValue>("SportsValue", this);
	}

	/// <summary>
	/// The members are copied into slots 0 to 2 just before writing, so the values written are
	/// whatever the public fields hold at call time.
	/// </summary>
	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = index;
		m_field_list[1].int32_value = value;
		m_field_list[2].int32_value = level;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		// reset runs first, so a slot the reader does not fill gives 0 for that member.
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		index = field.int32_value;
		field = m_field_list[1];
		value = field.int32_value;
		field = m_field_list[2];
		level = field.int32_value;
	}
}

/// <summary>
/// Two int32 slots: 0 holds day and 1 holds key. It follows the same construct, reset, serialize
/// and deserialize pattern as SportsValue.
/// </summary>
public class SportsDayKey : ProtoMessage, System.IDisposable, IObjectInPool {
	public int	day;
	public int	key;
	
	public SportsDayKey()
	{
		m_field_size = 2;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field;
		field = m_field_list[0];
		field.field_type = 1;
		field.int32_value = 0;
		day = 0;
		field = m_field_list[1];
		field.field_type = 1;
		field.int32_value = 0;
		key = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<SportsDayKey>("SportsDayKey", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = day;
		m_field_list[1].int32_value = key;
		serialize_stream(stream);
	}

	/// <summary>
	/// Each member is read back from the same slot index that Serialize wrote it to: day from slot
	/// 0 and key from slot 1.
	/// </summary>
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		day = field.int32_value;
		field = m_field_list[1];
		key = field.int32_value;
	}
}

/// <summary>
/// Slot order differs from declaration order: 0 is baseInfo, 1 is info, 2 is max, 3 is cost and 4
/// is awardList. reset, Serialize and Deserialize all rely on these indexes matching.
/// </summary>
public class ActivityRechargeSelect : ProtoMessage, System.IDisposable, IObjectInPool {
	public int	max;
	public int	cost;
	/// <summary>
	/// Nested messages are taken from the pool by type-name string when the instance is built. If
	/// the factory returns some other type, the as cast leaves the field null, and reset then asks
	/// the factory again.
	/// </summary>
	public ActivityBase	baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
	public ActivityRechargeSelectValue	info = ProtoFactory.Instance().create_instance("ActivityRechargeSelectValue") as ActivityRechargeSelectValue;
	public System.Collections.Generic.List<ActivityAwardList>	awardList = new System.Collections.Generic.List<ActivityAwardList>();
	
	public ActivityRechargeSelect()
	{
		m_field_size = 5;
		init_fields();
		reset();
	}

	/// <summary>
	/// Each nested message is reset in place when present and created from the factory when null,
	/// which is the state Deserialize can leave it in. In both cases the slot is pointed at the
	/// current object.
	/// </summary>
	public void reset()
	{
		ProtoField field;
		field = m_field_list[0];
		field.field_type = 8;
		field.field_type_name = "ActivityBase";
		if (baseInfo != null) {
			baseInfo.reset();
		} else {
			baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
		}
		field.object_value = baseInfo;
		field = m_field_list[1];
		field.field_type = 8;
		field.field_type_name = "ActivityRechargeSelectValue";
		if (info != null) {
			info.reset();
		} else {
			info = ProtoFactory.Instance().create_instance("ActivityRechargeSelectValue") as ActivityRechargeSelectValue;
		}
		field.object_value = info;
		field = m_field_list[2];
		field.field_type = 1;
		field.int32_value = 0;
		max = 0;
		field = m_field_list[3];
		field.field_type = 1;
		field.int32_value = 0;
		cost = 0;
		// The award list follows the same rule as the lists in SportsBase: its elements are
		// disposed to the pool, the list is cleared, and the slot is rebound only when it is null.
		field = m_field_list[4];
		field.field_type = 108;
		field.field_type_name = "ActivityAwardList";
		if (awardList != null && awardList.Count > 0) {
			for (int i = 0; i < awardList.Count; i++) {
				awardList[i].Dispose();
			}
			awardList.Clear();
		}
		if (field.object_value == null) {
			field.object_value = awardList;
		} else {
			(field.object_value as System.Collections.IList).Clear();
		}
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<ActivityRechargeSelect>("ActivityRechargeSelect", this);
	}

	/// <summary>
	/// The nested objects are re-attached to slots 0 and 1 because Deserialize nulls those slots
	/// after moving their contents into the members.
	/// </summary>
	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].object_value = baseInfo;
		m_field_list[1].object_value = info;
		m_field_list[2].int32_value = max;
		m_field_list[3].int32_value = cost;
		m_field_list[4].object_value = awardList;
		serialize_stream(stream);
	}

	/// <summary>
	/// For each nested message, the current object is disposed back to the pool and replaced by the
	/// object the slot holds after reading. The slot is then nulled so that only the member refers
	/// to it. If the slot does not hold an ActivityBase, baseInfo stays null until the next reset
	/// creates one.
	/// </summary>
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		System.Collections.IList container = null;
		field = m_field_list[0];
		if (baseInfo != null) {
			baseInfo.Dispose();
		}
		baseInfo = field.object_value as ActivityBase;
		field.object_value = null;
		field = m_field_list[1];
		if (info != null) {
			info.Dispose();
		}
		info = field.object_value as ActivityRechargeSelectValue;
		field.object_value = null;
		field = m_field_list[2];
		max = field.int32_value;
		field = m_field_list[3];
		cost = field.int32_value;
		field = m_field_list[4];
		// The award list is handled as in SportsBase: its elements are moved into the emptied
		// awardList and the decoded container is cleared.
		container = field.object_value as System.Collections.IList;
		field.object_value = null;
		if (container != null) {
			for (int i = 0; i < container.Count; i++) {
				awardList.Add(container[i] as ActivityAwardList);
			}
			container.Clear();
		}
	}
}

/// <summary>
/// Four int32 slots in declaration order: recharge, coseRecharge, num and state.
/// ActivityRechargeSelect holds one of these in its slot 1.
/// </summary>
public class ActivityRechargeSelectValue : ProtoMessage, System.IDisposable, IObjectInPool {
	public int	recharge;
	public int	coseRecharge;
	public int	num;
	public int	state;
	
	public ActivityRechargeSelectValue()
	{
		m_field_size = 4;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field;
		field = m_field_list[0];
		field.field_type = 1;
		field.int32_value = 0;
		recharge = 0;
		field = m_field_list[1];
		field.field_type = 1;
		field.int32_value = 0;
		coseRecharge = 0;
		field = m_field_list[2];
		field.field_type = 1;
		field.int32_value = 0;
		num = 0;
		field = m_field_list[3];
		field.field_type = 1;
		field.int32_value = 0;
		state = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<ActivityRechargeSelectValue>("ActivityRechargeSelectValue", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = recharge;
		m_field_list[1].int32_value = coseRecharge;
		m_field_list[2].int32_value = num;
		m_field_list[3].int32_value = state;
		serialize_stream(stream);
	}

	/// <summary>
	/// After reset and the stream read, the four ints are copied out of slots 0 to 3 in order.
	/// </summary>
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		recharge = field.int32_value;
		field = m_field_list[1];
		coseRecharge = field.int32_value;
		field = m_field_list[2];
		num = field.int32_value;
		field = m_field_list[3];
		state = field.int32_value;
	}
}

/// <summary>
/// Here awardList is a single nested ActivityAwardList message in slot 3 rather than a list. ce is
/// a double slot at index 4, placed after the awards and not next to cost in slot 2.
/// </summary>
public class ActivityCostGiftBag : ProtoMessage, System.IDisposable, IObjectInPool {
	public int	cost;
	public double	ce;
	public ActivityBase	baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
	public ActivityCostGiftBagValue	info = ProtoFactory.Instance().create_instance("ActivityCostGiftBagValue") as ActivityCostGiftBagValue;
	/// <summary>
	/// Like the other nested members, awardList comes from the pool at construction and is
	/// replaced, not refilled, each time Deserialize runs.
	/// </summary>
	public ActivityAwardList	awardList = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;
	
	public ActivityCostGiftBag()
	{
		m_field_size = 5;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field;
		field = m_field_list[0];
		field.field_type = 8;
		field.field_type_name = "ActivityBase";
		if (baseInfo != null) {
			baseInfo.reset();
		} else {
			baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
		}
		field.object_value = baseInfo;
		field = m_field_list[1];
		field.field_type = 8;
		field.field_type_name = "ActivityCostGiftBagValue";
		if (info != null) {
			info.reset();
		} else {
			info = ProtoFactory.Instance().create_instance("ActivityCostGiftBagValue") as ActivityCostGiftBagValue;
		}
		field.object_value = info;
		field = m_field_list[2];
		field.field_type = 1;
		field.int32_value = 0;
		cost = 0;
		field = m_field_list[3];
		field.field_type = 8;
		field.field_type_name = "ActivityAwardList";
		if (awardList != null) {
			awardList.reset();
		} else {
			awardList = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;
		}
		field.object_value = awardList;
		field = m_field_list[4];
		// ce uses the double slot, so reset clears double_value here rather than int32_value.
		field.field_type = 6;
		field.double_value = 0;
		ce = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<ActivityCostGiftBag>("ActivityCostGiftBag", this);
	}

	/// <summary>
	/// The three nested objects are re-attached to slots 0, 1 and 3 alongside the scalar copies so
	/// that serialize_stream sees the current members.
	/// </summary>
	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].object_value = baseInfo;
		m_field_list[1].object_value = info;
		m_field_list[2].int32_value = cost;
		m_field_list[3].object_value = awardList;
		m_field_list[4].double_value = ce;
		serialize_stream(stream);
	}

	/// <summary>
	/// baseInfo, info and awardList each follow the same sequence: dispose the old object, adopt
	/// the object from the slot, null the slot. cost comes from int32 slot 2, and ce is read last
	/// from double slot 4.
	/// </summary>
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		if (baseInfo != null) {
			baseInfo.Dispose();
		}
		baseInfo = field.object_value as ActivityBase;
		field.object_value = null;
		field = m_field_list[1];
		if (info != null) {
			info.Dispose();
		}
		info = field.object_value as ActivityCostGiftBagValue;
		field.object_value = null;
		field = m_field_list[2];
		cost = field.int32_value;
		field = m_field_list[3];
		if (awardList != null) {
			awardList.Dispose();
		}
		awardList = field.object_value as ActivityAwardList;
		field.object_value = null;
		field = m_field_list[4];
		ce = field.double_value;
	}
}

/// <summary>
/// Three int32 slots in declaration order: cost, costRemain and state. ActivityCostGiftBag holds
/// one of these in its slot 1.
/// </summary>
public class ActivityCostGiftBagValue : ProtoMessage, System.IDisposable, IObjectInPool {
	public int	cost;
	public int	costRemain;
	public int	state;
	
	public ActivityCostGiftBagValue()
	{
		m_field_size = 3;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field;
		field = m_field_list[0];
		field.field_type = 1;
		field.int32_value = 0;
		cost = 0;
		field = m_field_list[1];
		field.field_type = 1;
		field.int32_value = 0;
		costRemain = 0;
		field = m_field_list[2];
		field.field_type = 1;
		field.int32_value = 0;
		state = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<ActivityCostGiftBagValue>("ActivityCostGiftBagValue", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = cost;
		m_field_list[1].int32_value = costRemain;
		m_field_list[2].int32_value = state;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		cost = field.int32_value;
		field = m_field_list[1];
		costRemain = field.int32_value;
		field = m_field_list[2];
		state = field.int32_value;
	}
}

/// <summary>
/// Slot 0 is baseInfo, 1 is the double remainTime, 2 is price, 3 is discountPrice and 4 is the
/// nested awardList, whatever order the members are declared in.
/// </summary>
public class ActivityLimitGiftBag : ProtoMessage, System.IDisposable, IObjectInPool {
	public double	remainTime;
	public int	price;
	public int	discountPrice;
	public ActivityBase	baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
	public ActivityAwardList	awardList = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;
	
	public ActivityLimitGiftBag()
	{
		m_field_size = 5;
		init_fields();
		reset();
	}

	/// <summary>
	/// Slots 0 and 4 are nested messages that are reset or recreated, slot 1 is a double, and slots
	/// 2 and 3 are ints. All of them return to zero or empty.
	/// </summary>
	public void reset()
	{
		ProtoField field;
		field = m_field_list[0];
		field.field_type = 8;
		field.field_type_name = "ActivityBase";
		if (baseInfo != null) {
			baseInfo.reset();
		} else {
			baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
		}
		field.object_value = baseInfo;
		field = m_field_list[1];
		field.field_type = 6;
		field.double_value = 0;
		remainTime = 0;
		field = m_field_list[2];
		field.field_type = 1;
		field.int32_value = 0;
		price = 0;
		field = m_field_list[3];
		field.field_type = 1;
		field.int32_value = 0;
		discountPrice = 0;
		field = m_field_list[4];
		field.field_type = 8;
		field.field_type_name = "ActivityAwardList";
		if (awardList != null) {
			awardList.reset();
		} else {
			awardList = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;
		}
		field.object_value = awardList;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<ActivityLimitGiftBag>("ActivityLimitGiftBag", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].object_value = baseInfo;
		m_field_list[1].double_value = remainTime;
		m_field_list[2].int32_value = price;
		m_field_list[3].int32_value = discountPrice;
		m_field_list[4].object_value = awardList;
		serialize_stream(stream);
	}

	/// <summary>
	/// remainTime is read from double_value, and price and discountPrice from int32 slots 2 and 3.
	/// The two nested messages replace the previous objects, which are first returned to the pool.
	/// </summary>
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		if (baseInfo != null) {
			baseInfo.Dispose();
		}
		baseInfo = field.object_value as ActivityBase;
		field.object_value = null;
		field = m_field_list[1];
		remainTime = field.double_value;
		field = m_field_list[2];
		price = field.int32_value;
		field = m_field_list[3];
		discountPrice = field.int32_value;
		field = m_field_list[4];
		if (awardList != null) {
			awardList.Dispose();
		}
		awardList = field.object_value as ActivityAwardList;
		field.object_value = null;
	}
}

/// <summary>
/// Slots: 0 is the nested baseInfo, 1 is costScore, and 2 is the list of ActivityCostExchangeAward
/// messages.
/// </summary>
public class ActivityCostExchange : ProtoMessage, System.IDisposable, IObjectInPool {
	public int	costScore;
	public ActivityBase	baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
	public System.Collections.Generic.List<ActivityCostExchangeAward>	awardList = new System.Collections.Generic.List<ActivityCostExchangeAward>();
	
	public ActivityCostExchange()
	{
		m_field_size = 3;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field;
		field = m_field_list[0];
		field.field_type = 8;
		field.field_type_name = "ActivityBase";
		if (baseInfo != null) {
			baseInfo.reset();
		} else {
			baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
		}
		field.object_value = baseInfo;
		field = m_field_list[1];
		field.field_type = 1;
		field.int32_value = 0;
		costScore = 0;
		field = m_field_list[2];
		field.field_type = 108;
		field.field_type_name = "ActivityCostExchangeAward";
		// The exchange awards are disposed to the pool before the list is emptied, so references
		// to them taken before reset must not be used afterwards.
		if (awardList != null && awardList.Count > 0) {
			for (int i = 0; i < awardList.Count; i++) {
				awardList[i].Dispose();
			}
			awardList.Clear();
		}
		if (field.object_value == null) {
			field.object_value = awardList;
		} else {
			(field.object_value as System.Collections.IList).Clear();
		}
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<ActivityCostExchange>("ActivityCostExchange", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].object_value = baseInfo;
		m_field_list[1].int32_value = costScore;
		m_field_list[2].object_value = awardList;
		serialize_stream(stream);
	}

	/// <summary>
	/// baseInfo is swapped for the decoded object, costScore is copied from its int slot, and the
	/// decoded awards are moved into awardList in stream order.
	/// </summary>
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		System.Collections.IList container = null;
		field = m_field_list[0];
		if (baseInfo != null) {
			baseInfo.Dispose();
		}
		baseInfo = field.object_value as ActivityBase;
		field.object_value = null;
		field = m_field_list[1];
		costScore = field.int32_value;
		field = m_field_list[2];
		container = field.object_value as System.Collections.IList;
		field.object_value = null;
		if (container != null) {
			for (int i = 0; i < container.Count; i++) {
				awardList.Add(container[i] as ActivityCostExchangeAward);
			}
			container.Clear();
		}
	}
}

/// <summary>
/// itemId is held in a double slot at index 0, while count, score and state are int32 slots 1 to 3.
/// </summary>
public class ActivityCostExchangeAward : ProtoMessage, System.IDisposable, IObjectInPool {
	public double	itemId;
	public int	count;
	public int	score;
	public int	state;
	
	public ActivityCostExchangeAward()
	{
		m_field_size = 4;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field;
		field = m_field_list[0];
		field.field_type = 6;
		field.double_value = 0;
		itemId = 0;
		field = m_field_list[1];
		field.field_type = 1;
		field.int32_value = 0;
		count = 0;
		field = m_field_list[2];
		field.field_type = 1;
		field.int32_value = 0;
		score = 0;
		field = m_field_list[3];
		field.field_type = 1;
		field.int32_value = 0;
		state = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<ActivityCostExchangeAward>("ActivityCostExchangeAward", this);
	}

	/// <summary>
	/// itemId is written through double_value and the other three members through int32_value,
	/// matching the slot types set in reset.
	/// </summary>
	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].double_value = itemId;
		m_field_list[1].int32_value = count;
		m_field_list[2].int32_value = score;
		m_field_list[3].int32_value = state;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		itemId = field.double_value;
		field = m_field_list[1];
		count = field.int32_value;
		field = m_field_list[2];
		score = field.int32_value;
		field = m_field_list[3];
		state = field.int32_value;
	}
}

/// <summary>
/// Seven slots: 0 is baseInfo, 1 is type, 2 is awardList, 3 is the modesres strings, 4 is the
/// modespos ints, 5 is the double modessize and 6 is the modesrot ints. The three modes lists hold
/// plain values and no pooled elements.
/// </summary>
public class ActivityRechargeStore : ProtoMessage, System.IDisposable, IObjectInPool {
	public int	type;
	public double	modessize;
	public ActivityBase	baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
	public System.Collections.Generic.List<ActivityRechargeStoreAward>	awardList = new System.Collections.Generic.List<ActivityRechargeStoreAward>();
	public System.Collections.Generic.List<string>	modesres = new System.Collections.Generic.List<string>();
	public System.Collections.Generic.List<int>	modespos = new System.Collections.Generic.List<int>();
	public System.Collections.Generic.List<int>	modesrot = new System.Collections.Generic.List<int>();
	
	public ActivityRechargeStore()
	{
		m_field_size = 7;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field;
		field = m_field_list[0];
		field.field_type = 8;
		field.field_type_name = "ActivityBase";
		if (baseInfo != null) {
			baseInfo.reset();
		} else {
			baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
		}
		field.object_value = baseInfo;
		field = m_field_list[1];
		field.field_type = 1;
		field.int32_value = 0;
		type = 0;
		field = m_field_list[2];
		field.field_type = 108;
		field.field_type_name = "ActivityRechargeStoreAward";
		if (awardList != null && awardList.Count > 0) {
			for (int i = 0; i < awardList.Count; i++) {
				awardList[i].Dispose();
			}
			awardList.Clear();
		}
		if (field.object_value == null) {
			field.object_value = awardList;
		} else {
			(field.object_value as System.Collections.IList).Clear();
		}
		// String and int lists contain no pooled objects, so they are only cleared, never disposed
		// element by element. The slot binding follows the same null-check rule as the message
		// lists.
		field = m_field_list[3];
		field.field_type = 107;
		modesres.Clear();
		if (field.object_value == null) {
			field.object_value = modesres;
		} else {
			(field.object_value as System.Collections.IList).Clear();
		}
		field = m_field_list[4];
		field.field_type = 101;
		modespos.Clear();
		if (field.object_value == null) {
			field.object_value = modespos;
		} else {
			(field.object_value as System.Collections.IList).Clear();
		}
		field = m_field_list[5];
		field.field_type = 6;
		field.double_value = 0;
		modessize = 0;
		field = m_field_list[6];
		field.field_type = 101;
		modesrot.Clear();
		if (field.object_value == null) {
			field.object_value = modesrot;
		} else {
			(field.object_value as System.Collections.IList).Clear();
		}
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<ActivityRechargeStore>("ActivityRechargeStore", this);
	}

	/// <summary>
	/// Every object slot is re-pointed at its member before writing, because Deserialize leaves
	/// slots 0, 2, 3, 4 and 6 null.
	/// </summary>
	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].object_value = baseInfo;
		m_field_list[1].int32_value = type;
		m_field_list[2].object_value = awardList;
		m_field_list[3].object_value = modesres;
		m_field_list[4].object_value = modespos;
		m_field_list[5].double_value = modessize;
		m_field_list[6].object_value = modesrot;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		System.Collections.IList container = null;
		field = m_field_list[0];
		if (baseInfo != null) {
			baseInfo.Dispose();
		}
		baseInfo = field.object_value as ActivityBase;
		field.object_value = null;
		field = m_field_list[1];
		type = field.int32_value;
		field = m_field_list[2];
		// The award list is moved element by element into the emptied awardList, as in the other
		// classes.
		container = field.object_value as System.Collections.IList;
		field.object_value = null;
		if (container != null) {
			for (int i = 0; i < container.Count; i++) {
				awardList.Add(container[i] as ActivityRechargeStoreAward);
			}
			container.Clear();
		}
		field = m_field_list[3];
		// The modes lists are handled differently from the award list: the member is replaced by
		// the very list object the slot holds, instead of having elements copied into it, and the
		// slot is then nulled.
		modesres = field.object_value as System.Collections.Generic.List<string>;
		field.object_value = null;
		field = m_field_list[4];
		modespos = field.object_value as System.Collections.Generic.List<int>;
		field.object_value = null;
		field = m_field_list[5];
		// modessize comes from the double slot 5, which sits between the two int lists.
		modessize = field.double_value;
		field = m_field_list[6];
		modesrot = field.object_value as System.Collections.Generic.List<int>;
		field.object_value = null;
	}
}

/// <summary>
/// Slot 0 is the list of ActivityAward messages, ahead of the three int32 slots price,
/// discountPrice and state.
/// </summary>
public class ActivityRechargeStoreAward : ProtoMessage, System.IDisposable, IObjectInPool {
	public int	price;
	public int	discountPrice;
	public int	state;
	public System.Collections.Generic.List<ActivityAward>	list = new System.Collections.Generic.List<ActivityAward>();
	
	public ActivityRechargeStoreAward()
	{
		m_field_size = 4;
		init_fields();
		reset();
	}

	/// <summary>
	/// The list in slot 0 is emptied with its elements disposed, and the three ints are then
	/// zeroed. A list slot left null by Deserialize is rebound to the member list here.
	/// </summary>
	public void reset()
	{
		ProtoField field;
		field = m_field_list[0];
		field.field_type = 108;
		field.field_type_name = "ActivityAward";
		if (list != null && list.Count > 0) {
			for (int i = 0; i < list.Count; i++) {
				list[i].Dispose();
			}
			list.Clear();
		}
		if (field.object_value == null) {
			field.object_value = list;
		} else {
			(field.object_value as System.Collections.IList).Clear();
		}
		field = m_field_list[1];
		field.field_type = 1;
		field.int32_value = 0;
		price = 0;
		field = m_field_list[2];
		field.field_type = 1;
		field.int32_value = 0;
		discountPrice = 0;
		field = m_field_list[3];
		field.field_type = 1;
		field.int32_value = 0;
		state = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<ActivityRechargeStoreAward>("ActivityRechargeStoreAward", this);
	}

	/// <summary>
	/// The member list goes back into slot 0 because Deserialize nulls that slot; the three ints
	/// are copied into slots 1 to 3.
	/// </summary>
	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].object_value = list;
		m_field_list[1].int32_value = price;
		m_field_list[2].int32_value = discountPrice;
		m_field_list[3].int32_value = state;
		serialize_stream(stream);
	}

	/// <summary>
	/// The award list is moved out of slot 0 first, so list ends up holding the decoded
	/// ActivityAward objects in stream order. The ints are then read from slots 1 to 3.
	/// </summary>
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		System.Collections.IList container = null;
		field = m_field_list[0];
		container = field.object_value as System.Collections.IList;
		field.object_value = null;
		if (container != null) {
			for (int i = 0; i < container.Count; i++) {
				list.Add(container[i] as ActivityAward);
			}
			container.Clear();
		}
		field = m_field_list[1];
		price = field.int32_value;
		field = m_field_list[2];
		discountPrice = field.int32_value;
		field = m_field_list[3];
		state = field.int32_value;
	}
}

} // end of namespace msg
