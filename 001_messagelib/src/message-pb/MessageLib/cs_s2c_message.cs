/*
 * Message types that mirror their public fields into a fixed, indexed list of ProtoField slots
 * inherited from ProtoMessage, so the shared serialize_stream and unserialize_stream routines can
 * write and read them. Each constructor sets the slot count, builds the slots with init_fields,
 * then calls reset, which stamps each slot's type code and zeroes both the slot and its matching
 * field. Serialize copies the fields into the slots before writing, and Deserialize resets, reads,
 * then copies the slots back into the fields. Repeated child messages are owned by their parent
 * and disposed by reset. Dispose hands the message itself to ProtoFactory for reuse.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
	using int8 = System.SByte;
	using int16 = System.Int16;
	using int32 = System.Int32;
	using int64 = System.Int64;

	using uint8 = System.Byte;
	using uint16 = System.UInt16;
	using uint32 = System.UInt32;
	using uint64 = System.UInt64;

	using int64_t = System.Int64;
	using uint32_t = System.UInt32;
/// <summary>
/// Round state with a current round number and a repeated int32 list, held in slots 0 and 1.
/// </summary>
public class CrossPvpRoundInfo : ProtoMessage, System.IDisposable, IObjectInPool
{
	public int curRound;
	public List<int> winStateList = new List<int>();
	public CrossPvpRoundInfo()
	{
		// The slot count must cover every index that reset, Serialize and Deserialize touch (0 and
		// 1 here), and it has to be set before init_fields builds the slots that reset then writes
		// into.
		m_field_size = 2;
		init_fields();
		reset();
	}

	public void reset()
	{
	// Each slot gets its type code and a zero value here, so a slot that a later read does not
	// fill still holds a defined default.
	ProtoField field = m_field_list[0];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.curRound = 0;
	field = m_field_list[1];
	field.field_type = ARRAY_TYPE_INT32;
	this.winStateList.Clear();
		// The slot shares the winStateList object itself, not a copy. If an earlier Deserialize
		// left a different list in the slot, that list is emptied instead.
		if (field.object_value == null) { field.object_value = winStateList; }
		else { ((IList)field.object_value).Clear(); }
	}
	public void Dispose()
	{
		// Only hands this instance to the factory pool under its class-name key, without resetting
		// the fields. The key string has to stay equal to the class name, and the caller must stop
		// using the object after this call.
		ProtoFactory.Instance().recycle_instance<CrossPvpRoundInfo>("CrossPvpRoundInfo", this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	// Field values are pushed into the slots just before writing, so changes made to the public
	// fields at any time are what gets serialized.
	m_field_list[0].int32_value = this.curRound;
	// The list is reattached on every Serialize because Deserialize leaves this slot null.
	m_field_list[1].object_value = this.winStateList;
	serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		// Resetting first clears values from a previous use of a pooled instance, so a field the
		// stream does not set reads back as 0 or empty.
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		this.curRound = (System.Int32)(field.int32_value);
		field = m_field_list[1];
		// The field takes over the list object from the slot rather than copying elements. If the
		// slot holds anything other than a List<int>, the as cast makes winStateList null.
		this.winStateList= field.object_value as List<System.Int32>;
		// Detaching the slot means the next reset or Serialize attaches whatever list winStateList
		// then refers to.
		field.object_value = null;
	}
}

/// <summary>
/// Holds one double value and a repeated double list, using the same slot-sharing scheme as
/// CrossPvpRoundInfo.
/// </summary>
public class MarryCopyPanelInfo : ProtoMessage, System.IDisposable, IObjectInPool
{
	public double hotPoint;
	public List<double> hotList = new List<double>();
	public MarryCopyPanelInfo()
	{
		m_field_size = 2;
		init_fields();
		reset();
	}

	public void reset()
	{
	ProtoField field = m_field_list[0];
	// The literal type code is written directly here instead of a named constant; the slot's
	// double_value carries the number.
	field.field_type = 6;
	field.double_value = 0;
	this.hotPoint = 0;
	field = m_field_list[1];
	field.field_type = 106;
	this.hotList.Clear();
		// As with the int list above, the slot shares hotList, or empties the list a previous read
		// left there.
		if (field.object_value == null) { field.object_value = hotList; }
		else { ((IList)field.object_value).Clear(); }
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<MarryCopyPanelInfo>("MarryCopyPanelInfo", this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	m_field_list[0].double_value = this.hotPoint;
	m_field_list[1].object_value = this.hotList;
	serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		this.hotPoint = (System.Double)(field.double_value);
		field = m_field_list[1];
		// hotList is replaced by the list the read produced; a slot holding any other type leaves
		// hotList null.
		this.hotList= field.object_value as List<System.Double>;
		field.object_value = null;
	}
}

/// <summary>
/// Two plain int32 fields in slots 0 and 1, with no list to share or dispose.
/// </summary>
public class MarryCopyTips : ProtoMessage, System.IDisposable, IObjectInPool
{
	public int type;
	public int value;
	public MarryCopyTips()
	{
		m_field_size = 2;
		init_fields();
		reset();
	}

	public void reset()
	{
	ProtoField field = m_field_list[0];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.type = 0;
	field = m_field_list[1];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.value = 0;
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<MarryCopyTips>("MarryCopyTips", this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	m_field_list[0].int32_value = this.type;
	m_field_list[1].int32_value = this.value;
	serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		// Both fields fall back to 0 when the stream leaves their slots unset, because reset
		// zeroes slot and field first.
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		this.type = (System.Int32)(field.int32_value);
		field = m_field_list[1];
		this.value = (System.Int32)(field.int32_value);
	}
}

/// <summary>
/// One damage ranking entry; its five fields map to slots 0 to 4 in declaration order.
/// </summary>
public class DamageRank : ProtoMessage, System.IDisposable, IObjectInPool
{
	public int rank;
	public string name = "";
	public double objId;
	public double damage;
	//排名UI上开始结算的时间,在单个key值下唯一
	public double time;
	public DamageRank()
	{
		// Five slots, matching the five fields and the indexes 0 to 4 used below.
		m_field_size = 5;
		init_fields();
		reset();
	}

	public void reset()
	{
	ProtoField field = m_field_list[0];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.rank = 0;
	field = m_field_list[1];
	field.field_type = FIELD_TYPE_STRING;
	// String slots and fields reset to an empty string, not null, so readers of name get "" on a
	// fresh or reset instance.
	field.string_value = "";
	this.name = "";
	field = m_field_list[2];
	field.field_type = 6;
	field.double_value = 0;
	this.objId = 0;
	field = m_field_list[3];
	field.field_type = 6;
	field.double_value = 0;
	this.damage = 0;
	field = m_field_list[4];
	field.field_type = 6;
	field.double_value = 0;
	this.time = 0;
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<DamageRank>("DamageRank", this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	// The slot order here must match the order reset assigns types and Deserialize reads back;
	// swapping two indexes would put values into the wrong fields.
	m_field_list[0].int32_value = this.rank;
	m_field_list[1].string_value = this.name;
	m_field_list[2].double_value = this.objId;
	m_field_list[3].double_value = this.damage;
	m_field_list[4].double_value = this.time;
	serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		this.rank = (System.Int32)(field.int32_value);
		field = m_field_list[1];
		this.name = (System.String)(field.string_value);
		field = m_field_list[2];
		this.objId = (System.Double)(field.double_value);
		field = m_field_list[3];
		this.damage = (System.Double)(field.double_value);
		field = m_field_list[4];
		this.time = (System.Double)(field.double_value);
	}
}

/// <summary>
/// Panel data with three counters, a repeated DamageRank list in slot 3, a rank and two damage
/// totals.
/// </summary>
public class CallBossCopyPanelInfo : ProtoMessage, System.IDisposable, IObjectInPool
{
	public int type;
	public int copperTimes;
	public int diamondTimes;
	public List<DamageRank> list = new List<DamageRank>();
	public int rank;
	//不带结算的伤害
	public double damage;
	//带结算的实际伤害
	public double diffDamage;
	public CallBossCopyPanelInfo()
	{
		m_field_size = 7;
		init_fields();
		reset();
	}

	public void reset()
	{
	ProtoField field = m_field_list[0];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.type = 0;
	field = m_field_list[1];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.copperTimes = 0;
	field = m_field_list[2];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.diamondTimes = 0;
	field = m_field_list[3];
	field.field_type = ARRAY_TYPE_MESSAGE;
    // The repeated slot records its element type name next to the array type code.
    field.field_type_name = "DamageRank";
	// The DamageRank children are owned by this message. reset returns each one to the pool
	// through Dispose before clearing, so any caller holding items from list must not use them
	// after a reset or Deserialize.
	if (this.list != null && this.list.Count > 0)
        {
            for (int i = 0; i < this.list.Count; i++)
            {
                this.list[i].Dispose();
            }
            this.list.Clear();
        }
        // After the children are released, the slot is pointed at this.list, or the list an
        // earlier read left in the slot is emptied.
        if (field.object_value == null) { field.object_value = this.list; }
        else { ((IList)field.object_value).Clear(); }
	field = m_field_list[4];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.rank = 0;
	field = m_field_list[5];
	field.field_type = 6;
	field.double_value = 0;
	this.damage = 0;
	field = m_field_list[6];
	field.field_type = 6;
	field.double_value = 0;
	this.diffDamage = 0;
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<CallBossCopyPanelInfo>("CallBossCopyPanelInfo", this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	m_field_list[0].int32_value = this.type;
	m_field_list[1].int32_value = this.copperTimes;
	m_field_list[2].int32_value = this.diamondTimes;
	// The slot references the live list, so the child messages are written from the same objects
	// the caller filled in.
	m_field_list[3].object_value = this.list;
	m_field_list[4].int32_value = this.rank;
	m_field_list[5].double_value = this.damage;
	m_field_list[6].double_value = this.diffDamage;
	serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		this.type = (System.Int32)(field.int32_value);
		field = m_field_list[1];
		this.copperTimes = (System.Int32)(field.int32_value);
		field = m_field_list[2];
		this.diamondTimes = (System.Int32)(field.int32_value);
		field = m_field_list[3];
		// Whatever list the slot holds after reading is taken out and the slot nulled, then its
		// elements are moved into list. For example, a slot holding three DamageRank objects
		// leaves list with three entries and objList1 empty.
		IList objList1 = (IList)field.object_value;
		field.object_value = null;
		// A null slot leaves list empty, as reset left it.
		if (objList1 != null)
		{
			for (int i = 0; i < objList1.Count; i++)
			{
				// The as cast adds null for any element that is not a DamageRank, so list can hold
				// null entries.
				this.list.Add(objList1[i] as msg.DamageRank);
			}
			// Clearing the source list leaves list as the only holder of these children, which
			// reset later disposes.
			objList1.Clear();
		}
		field = m_field_list[4];
		this.rank = (System.Int32)(field.int32_value);
		field = m_field_list[5];
		this.damage = (System.Double)(field.double_value);
		field = m_field_list[6];
		this.diffDamage = (System.Double)(field.double_value);
	}
}

/// <summary>
/// Panel data with counters, experience, a repeated SingleItem list in slot 4, and a bool in slot
/// 7.
/// </summary>
public class QinYunCopyPanelInfo : ProtoMessage, System.IDisposable, IObjectInPool
{
	public int layer;
	public int curKill;
	public int maxKill;
	public double exp;
	public List<SingleItem> itemList = new List<SingleItem>();
	public int restTime;
	public int honor;
	public bool isLast;
	public QinYunCopyPanelInfo()
	{
		m_field_size = 8;
		init_fields();
		reset();
	}

	public void reset()
	{
	ProtoField field = m_field_list[0];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.layer = 0;
	field = m_field_list[1];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.curKill = 0;
	field = m_field_list[2];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.maxKill = 0;
	field = m_field_list[3];
	field.field_type = 6;
	field.double_value = 0;
	this.exp = 0;
	field = m_field_list[4];
	field.field_type = ARRAY_TYPE_MESSAGE;
    field.field_type_name = "SingleItem";
	// SingleItem children are disposed back to the pool here before the list is cleared, so
	// references taken from itemList become invalid after reset.
	if (this.itemList != null && this.itemList.Count > 0)
        {
            for (int i = 0; i < this.itemList.Count; i++)
            {
                this.itemList[i].Dispose();
            }
            this.itemList.Clear();
        }
        if (field.object_value == null) { field.object_value = this.itemList; }
        else { ((IList)field.object_value).Clear(); }
	field = m_field_list[5];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.restTime = 0;
	field = m_field_list[6];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.honor = 0;
	field = m_field_list[7];
	// The bool slot stores its value in int32_value, 0 for false.
	field.field_type = FIELD_TYPE_BOOL;
	field.int32_value = 0;
	this.isLast = false;
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<QinYunCopyPanelInfo>("QinYunCopyPanelInfo", this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	m_field_list[0].int32_value = this.layer;
	m_field_list[1].int32_value = this.curKill;
	m_field_list[2].int32_value = this.maxKill;
	m_field_list[3].double_value = this.exp;
	m_field_list[4].object_value = this.itemList;
	m_field_list[5].int32_value = this.restTime;
	m_field_list[6].int32_value = this.honor;
	// true is written as 1 and false as 0.
	m_field_list[7].int32_value = (this.isLast == true)? 1 : 0;
	serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		this.layer = (System.Int32)(field.int32_value);
		field = m_field_list[1];
		this.curKill = (System.Int32)(field.int32_value);
		field = m_field_list[2];
		this.maxKill = (System.Int32)(field.int32_value);
		field = m_field_list[3];
		this.exp = (System.Double)(field.double_value);
		field = m_field_list[4];
		// Moves the read items into itemList and leaves the slot null; elements of another type
		// become null entries because of the as cast.
		IList objList4 = (IList)field.object_value;
		field.object_value = null;
		if (objList4 != null)
		{
			for (int i = 0; i < objList4.Count; i++)
			{
				this.itemList.Add(objList4[i] as msg.SingleItem);
			}
			objList4.Clear();
		}
		field = m_field_list[5];
		this.restTime = (System.Int32)(field.int32_value);
		field = m_field_list[6];
		this.honor = (System.Int32)(field.int32_value);
		field = m_field_list[7];
		// Any nonzero value reads as true, so 1 and 2 both give true and only 0 gives false.
		this.isLast = (field.int32_value == 0)?false:true;
	}
}

/// <summary>
/// Four int32 fields in slots 0 to 3, with no nested messages.
/// </summary>
public class QingYunTreasureInfo : ProtoMessage, System.IDisposable, IObjectInPool
{
	public int type;
	public int time;
	public int count;
	public int totalCount;
	public QingYunTreasureInfo()
	{
		m_field_size = 4;
		init_fields();
		reset();
	}

	public void reset()
	{
	ProtoField field = m_field_list[0];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.type = 0;
	field = m_field_list[1];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.time = 0;
	field = m_field_list[2];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.count = 0;
	field = m_field_list[3];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.totalCount = 0;
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<QingYunTreasureInfo>("QingYunTreasureInfo", this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	m_field_list[0].int32_value = this.type;
	m_field_list[1].int32_value = this.time;
	m_field_list[2].int32_value = this.count;
	m_field_list[3].int32_value = this.totalCount;
	serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		// Every field restarts at 0 through reset before the stream is read into the slots.
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		this.type = (System.Int32)(field.int32_value);
		field = m_field_list[1];
		this.time = (System.Int32)(field.int32_value);
		field = m_field_list[2];
		this.count = (System.Int32)(field.int32_value);
		field = m_field_list[3];
		this.totalCount = (System.Int32)(field.int32_value);
	}
}

/// <summary>
/// Five scalar fields: four int32 values and one double in slot 3.
/// </summary>
public class FactionGuardInfo : ProtoMessage, System.IDisposable, IObjectInPool
{
	//当前波次
	public int curWave;
	//总波次
	public int totalWave;
	//击杀数量
	public int killCount;
	//最终屯粮
	public double exp;
	//下一波的预警时间
	public int warningTime;
	public FactionGuardInfo()
	{
		// Slot count 5 matches the five fields; the double in slot 3 uses double_value while the
		// others use int32_value.
		m_field_size = 5;
		init_fields();
		reset();
	}

	public void reset()
	{
	ProtoField field = m_field_list[0];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.curWave = 0;
	field = m_field_list[1];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.totalWave = 0;
	field = m_field_list[2];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.killCount = 0;
	field = m_field_list[3];
	field.field_type = 6;
	field.double_value = 0;
	this.exp = 0;
	field = m_field_list[4];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.warningTime = 0;
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<FactionGuardInfo>("FactionGuardInfo", this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	m_field_list[0].int32_value = this.curWave;
	m_field_list[1].int32_value = this.totalWave;
	m_field_list[2].int32_value = this.killCount;
	m_field_list[3].double_value = this.exp;
	m_field_list[4].int32_value = this.warningTime;
	serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		this.curWave = (System.Int32)(field.int32_value);
		field = m_field_list[1];
		this.totalWave = (System.Int32)(field.int32_value);
		field = m_field_list[2];
		this.killCount = (System.Int32)(field.int32_value);
		field = m_field_list[3];
		this.exp = (System.Double)(field.double_value);
		field = m_field_list[4];
		this.warningTime = (System.Int32)(field.int32_value);
	}
}

/// <summary>
/// A repeated DamageRank list in slot 0 plus a rank and a damage value.
/// </summary>
public class FactionGuardDamage : ProtoMessage, System.IDisposable, IObjectInPool
{
	public List<DamageRank> list = new List<DamageRank>();
	public int rank;
	public double damage;
	public FactionGuardDamage()
	{
		m_field_size = 3;
		init_fields();
		reset();
	}

	public void reset()
	{
	ProtoField field = m_field_list[0];
	field.field_type = ARRAY_TYPE_MESSAGE;
    field.field_type_name = "DamageRank";
	// The DamageRank children are returned to the pool before the list is cleared, so this message
	// must be the only owner of them.
	if (this.list != null && this.list.Count > 0)
        {
            for (int i = 0; i < this.list.Count; i++)
            {
                this.list[i].Dispose();
            }
            this.list.Clear();
        }
        if (field.object_value == null) { field.object_value = this.list; }
        else { ((IList)field.object_value).Clear(); }
	field = m_field_list[1];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.rank = 0;
	field = m_field_list[2];
	field.field_type = 6;
	field.double_value = 0;
	this.damage = 0;
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<FactionGuardDamage>("FactionGuardDamage", this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	// The list slot is attached again here since Deserialize detached it.
	m_field_list[0].object_value = this.list;
	m_field_list[1].int32_value = this.rank;
	m_field_list[2].double_value = this.damage;
	serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		// Because the list is in slot 0 here, the read list is objList0; its elements move into
		// list and the slot is nulled.
		IList objList0 = (IList)field.object_value;
		field.object_value = null;
		if (objList0 != null)
		{
			for (int i = 0; i < objList0.Count; i++)
			{
				this.list.Add(objList0[i] as msg.DamageRank);
			}
			objList0.Clear();
		}
		field = m_field_list[1];
		this.rank = (System.Int32)(field.int32_value);
		field = m_field_list[2];
		this.damage = (System.Double)(field.double_value);
	}
}

/// <summary>
/// One guarded object's state: an int32 in slot 0 and three doubles in slots 1 to 3.
/// </summary>
public class FactionGuardObj : ProtoMessage, System.IDisposable, IObjectInPool
{
	public int occ;
	public double objId;
	public double curHp;
	public double totalHp;
	public FactionGuardObj()
	{
		m_field_size = 4;
		init_fields();
		reset();
	}

	public void reset()
	{
	ProtoField field = m_field_list[0];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.occ = 0;
	field = m_field_list[1];
	field.field_type = 6;
	field.double_value = 0;
	this.objId = 0;
	field = m_field_list[2];
	field.field_type = 6;
	field.double_value = 0;
	this.curHp = 0;
	field = m_field_list[3];
	field.field_type = 6;
	field.double_value = 0;
	this.totalHp = 0;
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<FactionGuardObj>("FactionGuardObj", this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	m_field_list[0].int32_value = this.occ;
	m_field_list[1].double_value = this.objId;
	m_field_list[2].double_value = this.curHp;
	m_field_list[3].double_value = this.totalHp;
	serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		// reset zeroes all four slots and fields before the read.
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		this.occ = (System.Int32)(field.int32_value);
		field = m_field_list[1];
		this.objId = (System.Double)(field.double_value);
		field = m_field_list[2];
		this.curHp = (System.Double)(field.double_value);
		field = m_field_list[3];
		this.totalHp = (System.Double)(field.double_value);
	}
}

/// <summary>
/// An int32 type plus a repeated FactionGuardObj list in slot 1.
/// </summary>
public class FactionGuardObjInfo : ProtoMessage, System.IDisposable, IObjectInPool
{
	public int type;
	public List<FactionGuardObj> list = new List<FactionGuardObj>();
	public FactionGuardObjInfo()
	{
		m_field_size = 2;
		init_fields();
		reset();
	}

	public void reset()
	{
	ProtoField field = m_field_list[0];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.type = 0;
	field = m_field_list[1];
	field.field_type = ARRAY_TYPE_MESSAGE;
    field.field_type_name = "FactionGuardObj";
	// Each FactionGuardObj child goes back to the pool through Dispose before the list is emptied.
	if (this.list != null && this.list.Count > 0)
        {
            for (int i = 0; i < this.list.Count; i++)
            {
                this.list[i].Dispose();
            }
            this.list.Clear();
        }
        if (field.object_value == null) { field.object_value = this.list; }
        else { ((IList)field.object_value).Clear(); }
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<FactionGuardObjInfo>("FactionGuardObjInfo", this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	m_field_list[0].int32_value = this.type;
	m_field_list[1].object_value = this.list;
	serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		this.type = (System.Int32)(field.int32_value);
		field = m_field_list[1];
		// Read children are copied into list one by one and the source list cleared; a null slot
		// leaves list empty.
		IList objList1 = (IList)field.object_value;
		field.object_value = null;
		if (objList1 != null)
		{
			for (int i = 0; i < objList1.Count; i++)
			{
				this.list.Add(objList1[i] as msg.FactionGuardObj);
			}
			objList1.Clear();
		}
	}
}

/// <summary>
/// Two int32 fields in slots 0 and 1.
/// </summary>
public class FactionGuardTips : ProtoMessage, System.IDisposable, IObjectInPool
{
	public int type;
	public int time;
	public FactionGuardTips()
	{
		m_field_size = 2;
		init_fields();
		reset();
	}

	public void reset()
	{
	ProtoField field = m_field_list[0];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.type = 0;
	field = m_field_list[1];
	field.field_type = FIELD_TYPE_INT32;
	field.int32_value = 0;
	this.time = 0;
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<FactionGuardTips>("FactionGuardTips", this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	m_field_list[0].int32_value = this.type;
	m_field_list[1].int32_value = this.time;
	serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		// Both values restart at 0 before the stream is read.
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		this.type = (System.Int32)(field.int32_value);
		field = m_field_list[1];
		this.time = (System.Int32)(field.int32_value);
	}
}

/// <summary>
/// A double in slot 0 and a string in slot 1.
/// </summary>
public class KillItem : ProtoMessage, System.IDisposable, IObjectInPool
{
	public double time;
	public string name = "";
	public KillItem()
	{
		m_field_size = 2;
		init_fields();
		reset();
	}

	public void reset()
	{
	ProtoField field = m_field_list[0];
	field.field_type = 6;
	field.double_value = 0;
	this.time = 0;
	field = m_field_list[1];
	field.field_type = FIELD_TYPE_STRING;
	// The string slot and field reset to "" rather than null.
	field.string_value = "";
	this.name = "";
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<KillItem>("KillItem", this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	m_field_list[0].double_value = this.time;
	m_field_list[1].string_value = this.name;
	serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		this.time = (System.Double)(field.double_value);
		field = m_field_list[1];
		this.name = (System.String)(field.string_value);
	}
}

/// <summary>
/// Nine slots mixing doubles, uint32 values and a repeated KillItem list in slot 6.
/// </summary>
public class BossItem : ProtoMessage, System.IDisposable, IObjectInPool
{
	public double occ;
	public uint entry;
	public uint map;
	public double reliveTm;
	public double state;
	public uint focus;
	public List<KillItem> kill = new List<KillItem>();
	public double hp;
	public double maxHp;
	public BossItem()
	{
		m_field_size = 9;
		init_fields();
		reset();
	}

	public void reset()
	{
	ProtoField field = m_field_list[0];
	field.field_type = 6;
	field.double_value = 0;
	this.occ = 0;
	field = m_field_list[1];
	// The uint32 fields use uint32_value rather than int32_value, so the full unsigned range
	// round-trips without a sign change.
	field.field_type = FIELD_TYPE_UINT32;
	field.uint32_value = 0;
	this.entry = 0;
	field = m_field_list[2];
	field.field_type = FIELD_TYPE_UINT32;
	field.uint32_value = 0;
	this.map = 0;
	field = m_field_list[3];
	field.field_type = 6;
	field.double_value = 0;
	this.reliveTm = 0;
	field = m_field_list[4];
	field.field_type = 6;
	field.double_value = 0;
	this.state = 0;
	field = m_field_list[5];
	field.field_type = FIELD_TYPE_UINT32;
	field.uint32_value = 0;
	this.focus = 0;
	field = m_field_list[6];
	field.field_type = ARRAY_TYPE_MESSAGE;
    field.field_type_name = "KillItem";
	// KillItem children are owned by this message and are disposed back to the pool before the
	// list is cleared.
	if (this.kill != null && this.kill.Count > 0)
        {
            for (int i = 0; i < this.kill.Count; i++)
            {
                this.kill[i].Dispose();
            }
            this.kill.Clear();
        }
        if (field.object_value == null) { field.object_value = this.kill; }
        else { ((IList)field.object_value).Clear(); }
	field = m_field_list[7];
	field.field_type = 6;
	field.double_value = 0;
	this.hp = 0;
	field = m_field_list[8];
	field.field_type = 6;
	field.double_value = 0;
	this.maxHp = 0;
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<BossItem>("BossItem", this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	m_field_list[0].double_value = this.occ;
	m_field_list[1].uint32_value = this.entry;
	m_field_list[2].uint32_value = this.map;
	m_field_list[3].double_value = this.reliveTm;
	m_field_list[4].double_value = this.state;
	m_field_list[5].uint32_value = this.focus;
	// The kill slot must hold the live list at write time; Deserialize leaves it null until this
	// point or the next reset.
	m_field_list[6].object_value = this.kill;
	m_field_list[7].double_value = this.hp;
	m_field_list[8].double_value = this.maxHp;
	serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		this.occ = (System.Double)(field.double_value);
		field = m_field_list[1];
		this.entry = (System.UInt32)(field.uint32_value);
		field = m_field_list[2];
		this.map = (System.UInt32)(field.uint32_value);
		field = m_field_list[3];
		this.reliveTm = (System.Double)(field.double_value);
		field = m_field_list[4];
		this.state = (System.Double)(field.double_value);
		field = m_field_list[5];
		this.focus = (System.UInt32)(field.uint32_value);
		field = m_field_list[6];
		// Read KillItem objects move from the slot's list into kill; entries of another type
		// become null through the as cast.
		IList objList6 = (IList)field.object_value;
		field.object_value = null;
		if (objList6 != null)
		{
			for (int i = 0; i < objList6.Count; i++)
			{
				this.kill.Add(objList6[i] as msg.KillItem);
			}
			objList6.Clear();
		}
		field = m_field_list[7];
		this.hp = (System.Double)(field.double_value);
		field = m_field_list[8];
		this.maxHp = (System.Double)(field.double_value);
	}
}

/// <summary>
/// Two doubles in slots 0 and 1.
/// </summary>
public class BossState : ProtoMessage, System.IDisposable, IObjectInPool
{
	//怪物实例id
	public double id;
	//下次刷新怪物时间
	public double reliveTm;
	public BossState()
	{
		m_field_size = 2;
		init_fields();
		reset();
	}

	public void reset()
	{
	ProtoField field = m_field_list[0];
	field.field_type = 6;
	field.double_value = 0;
	this.id = 0;
	field = m_field_list[1];
	field.field_type = 6;
	field.double_value = 0;
	this.reliveTm = 0;
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<BossState>("BossState", this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	m_field_list[0].double_value = this.id;
	m_field_list[1].double_value = this.reliveTm;
	serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		// reset clears values left from an earlier use of a pooled instance.
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		this.id = (System.Double)(field.double_value);
		field = m_field_list[1];
		this.reliveTm = (System.Double)(field.double_value);
	}
}

/// <summary>
/// Only one slot: a repeated BossState list.
/// </summary>
public class BossStateList : ProtoMessage, System.IDisposable, IObjectInPool
{
	public List<BossState> list = new List<BossState>();
	public BossStateList()
	{
		m_field_size = 1;
		init_fields();
		reset();
	}

	public void reset()
	{
	ProtoField field = m_field_list[0];
	field.field_type = ARRAY_TYPE_MESSAGE;
    field.field_type_name = "BossState";
	// Each BossState in the list is returned to the pool here, so entries read by an earlier
	// Deserialize must not be kept past the next reset.
	if (this.list != null && this.list.Count > 0)
        {
            for (int i = 0; i < this.list.Count; i++)
            {
                this.list[i].Dispose();
            }
            this.list.Clear();
        }
        if (field.object_value == null) { field.object_value = this.list; }
        else { ((IList)field.object_value).Clear(); }
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<BossStateList>("BossStateList", this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	m_field_list[0].object_value = this.list;
	serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		// The read list comes from slot 0; its BossState elements are moved into list and the
		// source list emptied.
		IList objList0 = (IList)field.object_value;
		field.object_value = null;
		if (objList0 != null)
		{
			for (int i = 0; i < objList0.Count; i++)
			{
				this.list.Add(objList0[i] as msg.BossState);
			}
			objList0.Clear();
		}
	}
}

/// <summary>
/// Three uint32 fields in slots 0, 2 and 4, alternating with two doubles in slots 1 and 3.
/// </summary>
public class LingShouExtra : ProtoMessage, System.IDisposable, IObjectInPool
{
	public uint entry;
	public double bigTm;
	public uint bigNum;
	public double eliteTm;
	public uint eliteNum;
	public LingShouExtra()
	{
		m_field_size = 5;
		init_fields();
		reset();
	}

	public void reset()
	{
	ProtoField field = m_field_list[0];
	// The type codes alternate with the field order, so a field added or moved here needs the same
	// change in Serialize and Deserialize.
	field.field_type = FIELD_TYPE_UINT32;
	field.uint32_value = 0;
	this.entry = 0;
	field = m_field_list[1];
	field.field_type = 6;
	field.double_value = 0;
	this.bigTm = 0;
	field = m_field_list[2];
	field.field_type = FIELD_TYPE_UINT32;
	field.uint32_value = 0;
	this.bigNum = 0;
	field = m_field_list[3];
	field.field_type = 6;
	field.double_value = 0;
	this.eliteTm = 0;
	field = m_field_list[4];
	field.field_type = FIELD_TYPE_UINT32;
	field.uint32_value = 0;
	this.eliteNum = 0;
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<LingShouExtra>("LingShouExtra", this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	m_field_list[0].uint32_value = this.entry;
	m_field_list[1].double_value = this.bigTm;
	m_field_list[2].uint32_value = this.bigNum;
	m_field_list[3].double_value = this.eliteTm;
	m_field_list[4].uint32_value = this.eliteNum;
	serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		this.entry = (System.UInt32)(field.uint32_value);
		field = m_field_list[1];
		this.bigTm = (System.Double)(field.double_value);
		field = m_field_list[2];
		this.bigNum = (System.UInt32)(field.uint32_value);
		field = m_field_list[3];
		this.eliteTm = (System.Double)(field.double_value);
		field = m_field_list[4];
		this.eliteNum = (System.UInt32)(field.uint32_value);
	}
}

/// <summary>
/// Two uint32 counters plus a repeated LingShouExtra list in slot 2.
/// </summary>
public class BossLingShouExtra : ProtoMessage, System.IDisposable, IObjectInPool
{
	//剩余次数
	public uint bigTimes;
	//全部次数
	public uint bigTotal;
	//各个灵兽次数
	public List<LingShouExtra> lingshou = new List<LingShouExtra>();
	public BossLingShouExtra()
	{
		m_field_size = 3;
		init_fields();
		reset();
	}

	public void reset()
	{
	ProtoField field = m_field_list[0];
	field.field_type = FIELD_TYPE_UINT32;
	field.uint32_value = 0;
	this.bigTimes = 0;
	field = m_field_list[1];
	field.field_type = FIELD_TYPE_UINT32;
	field.uint32_value = 0;
	this.bigTotal = 0;
	field = m_field_list[2];
	field.field_type = ARRAY_TYPE_MESSAGE;
    field.field_type_name = "LingShouExtra";
	// The LingShouExtra children are disposed before clearing, which returns each one to the pool.
	if (this.lingshou != null && this.lingshou.Count > 0)
        {
            for (int i = 0; i < this.lingshou.Count; i++)
            {
                this.lingshou[i].Dispose();
            }
            this.lingshou.Clear();
        }
        if (field.object_value == null) { field.object_value = this.lingshou; }
        else { ((IList)field.object_value).Clear(); }
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<BossLingShouExtra>("BossLingShouExtra", this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	m_field_list[0].uint32_value = this.bigTimes;
	m_field_list[1].uint32_value = this.bigTotal;
	// The list is attached to slot 2 right before writing, matching the index Deserialize reads
	// back from.
	m_field_list[2].object_value = this.lingshou;
	serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		this.bigTimes = (System.UInt32)(field.uint32_value);
		field = m_field_list[1];
		this.bigTotal = (System.UInt32)(field.uint32_value);
		field = m_field_list[2];
		// Items read for slot 2 move into lingshou and the slot is nulled; a null slot leaves
		// lingshou empty after reset.
		IList objList2 = (IList)field.object_value;
		field.object_value = null;
		if (objList2 != null)
		{
			for (int i = 0; i < objList2.Count; i++)
			{
				this.lingshou.Add(objList2[i] as msg.LingShouExtra);
			}
			objList2.Clear();
		}
	}
}
}
