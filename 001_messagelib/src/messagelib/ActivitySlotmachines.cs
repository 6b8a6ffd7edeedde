/*
 * Defines pooled messages. ActivitySlotmachines bundles an ActivityBase, a PrizeItem and three
 * lists, of ActivitySlotTopPrize, ActivitySlotmachinesAccAward and ActivitySoltCost. Each entry
 * type holds an int index plus its own values, and two of them carry a nested PrizeItem. Every
 * type keeps its public fields in step with numbered m_field_list slots: reset clears and rebinds,
 * Serialize copies fields into slots before serialize_stream, and Deserialize resets, reads the
 * stream, then moves the decoded values out. Dispose returns an instance to ProtoFactory under its
 * type name.
 */
using System;
using System.Collections.Generic;

namespace msg
{
public class ActivitySlotmachines : ProtoMessage, System.IDisposable, IObjectInPool 
{
	/// <summary>
	/// Both nested objects come from the factory before the constructor body runs, so its reset
	/// call only resets them.
	/// </summary>
	public ActivityBase baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
	public PrizeItem prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
	public List<ActivitySlotTopPrize> topPrize = new List<ActivitySlotTopPrize>();
	public List<ActivitySlotmachinesAccAward> AccAwards = new List<ActivitySlotmachinesAccAward>();
	public List<ActivitySoltCost> cost = new List<ActivitySoltCost>();
	public ActivitySlotmachines() 
	{
		// Five slots: baseInfo 0, prizeList 1, topPrize 2, AccAwards 3 and cost 4. reset,
		// Serialize and Deserialize must agree on these indexes.
		this.m_field_size = 5;
		this.init_fields();
		this.reset();
	}
	public void reset()
	{
		ProtoField proto_field = this.m_field_list[0];
		proto_field.field_type = (ulong)8;
		proto_field.field_type_name = "ActivityBase";
		if(this.baseInfo != null)
		{
		this.baseInfo.reset();
		}
		else
		{
		this.baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
		}
		proto_field.object_value = this.baseInfo;
		proto_field = this.m_field_list[1];
		proto_field.field_type = (ulong)8;
		proto_field.field_type_name = "PrizeItem";
		if(this.prizeList != null)
		{
		this.prizeList.reset();
		}
		else
		{
		this.prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
		}
		proto_field.object_value = this.prizeList;
		proto_field = this.m_field_list[2];
		proto_field.field_type = (ulong)108;
		proto_field.field_type_name = "ActivitySlotTopPrize";
		// The entries of each list are disposed to the pool and the list is cleared, so a caller
		// holding an ActivitySlotTopPrize across reset holds one already handed back to the pool.
		if(this.topPrize != null && this.topPrize.Count > 0)
		{
		for(int i = 0; i < this.topPrize.Count; ++i)
		{
		this.topPrize[i].Dispose();
		}
		this.topPrize.Clear();
		}
		// The slot is null only after Deserialize detached it, and it is then rebound to topPrize.
		// Otherwise it still references a list, which is emptied.
		if(proto_field.object_value == null)
		{
		proto_field.object_value = this.topPrize;
		}
		else
		{
		(proto_field.object_value as System.Collections.IList).Clear();
		}
		proto_field = this.m_field_list[3];
		proto_field.field_type = (ulong)108;
		proto_field.field_type_name = "ActivitySlotmachinesAccAward";
		if(this.AccAwards != null && this.AccAwards.Count > 0)
		{
		for(int i = 0; i < this.AccAwards.Count; ++i)
		{
		this.AccAwards[i].Dispose();
		}
		this.AccAwards.Clear();
		}
		if(proto_field.object_value == null)
		{
		proto_field.object_value = this.AccAwards;
		}
		else
		{
		(proto_field.object_value as System.Collections.IList).Clear();
		}
		proto_field = this.m_field_list[4];
		proto_field.field_type = (ulong)108;
		proto_field.field_type_name = "ActivitySoltCost";
		if(this.cost != null && this.cost.Count > 0)
		{
		for(int i = 0; i < this.cost.Count; ++i)
		{
		this.cost[i].Dispose();
		}
		this.cost.Clear();
		}
		if(proto_field.object_value == null)
		{
		proto_field.object_value = this.cost;
		}
		else
		{
		(proto_field.object_value as System.Collections.IList).Clear();
		}
	}
	/// <summary>
	/// Hands this instance back to the factory pool; this call does not dispose nested objects or
	/// list entries.
	/// </summary>
	public void Dispose()
	{
ProtoFactory.Instance().recycle_instance<ActivitySlotmachines>("ActivitySlotmachines",this);
	}
	/// <summary>
	/// Slots are refreshed from the fields on every call, since Deserialize leaves them null and
	/// callers may assign new lists or objects to the public fields.
	/// </summary>
	public override void Serialize(ProtoWriterStream stream)
	{
	this.m_field_list[0].object_value = this.baseInfo;	
	this.m_field_list[1].object_value = this.prizeList;	
	this.m_field_list[2].object_value = this.topPrize;	
	this.m_field_list[3].object_value = this.AccAwards;	
	this.m_field_list[4].object_value = this.cost;	
	this.serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
	this.reset();
	this.unserialize_stream(stream);
	ProtoField proto_field = null;
	System.Collections.IList list_object = null;
	proto_field = this.m_field_list[0];
	// Each nested object is returned to the pool and replaced by the decoded one. That may be null
	// if the stream carried none, and reset later recreates it.
	if(this.baseInfo!=null)this.baseInfo.Dispose();
	this.baseInfo = proto_field.object_value as ActivityBase;
	proto_field.object_value = null;
	proto_field = this.m_field_list[1];
	if(this.prizeList!=null)this.prizeList.Dispose();
	this.prizeList = proto_field.object_value as PrizeItem;
	proto_field.object_value = null;
	proto_field = this.m_field_list[2];
	list_object = proto_field.object_value as System.Collections.IList;
	proto_field.object_value = null;
	// Each list slot is detached, its entries are appended in order to the public list, and the
	// decoded list is emptied. With two decoded top prizes, topPrize gains two items and the
	// decoded list keeps none.
	if(list_object != null)
	{
	for(int i = 0; i < list_object.Count; ++i)
	{
	this.topPrize.Add(list_object[i] as ActivitySlotTopPrize);
	}
	list_object.Clear();
	}
	proto_field = this.m_field_list[3];
	list_object = proto_field.object_value as System.Collections.IList;
	proto_field.object_value = null;
	if(list_object != null)
	{
	for(int i = 0; i < list_object.Count; ++i)
	{
	this.AccAwards.Add(list_object[i] as ActivitySlotmachinesAccAward);
	}
	list_object.Clear();
	}
	proto_field = this.m_field_list[4];
	list_object = proto_field.object_value as System.Collections.IList;
	proto_field.object_value = null;
	// The cost list gets the same move; an element that is not an ActivitySoltCost is added as
	// null by the as cast.
	if(list_object != null)
	{
	for(int i = 0; i < list_object.Count; ++i)
	{
	this.cost.Add(list_object[i] as ActivitySoltCost);
	}
	list_object.Clear();
	}
	}
}

/// <summary>
/// Four slots: int index, double itemId, int count and int gold. Slot 1 uses double_value while the
/// others use int32_value.
/// </summary>
public class ActivitySoltCost : ProtoMessage, System.IDisposable, IObjectInPool 
{
	public int index;
	public double itemId;
	public int count;
	public int gold;
	public ActivitySoltCost() 
	{
		this.m_field_size = 4;
		this.init_fields();
		this.reset();
	}
	public void reset()
	{
		ProtoField proto_field = this.m_field_list[0];
		proto_field.field_type = (ulong)1;
		proto_field.int32_value = 0;
		this.index = 0;
		proto_field = this.m_field_list[1];
		proto_field.field_type = (ulong)6;
		proto_field.double_value = 0;
		this.itemId = 0;
		proto_field = this.m_field_list[2];
		proto_field.field_type = (ulong)1;
		proto_field.int32_value = 0;
		this.count = 0;
		proto_field = this.m_field_list[3];
		proto_field.field_type = (ulong)1;
		proto_field.int32_value = 0;
		this.gold = 0;
	}
	public void Dispose()
	{
ProtoFactory.Instance().recycle_instance<ActivitySoltCost>("ActivitySoltCost",this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	this.m_field_list[0].int32_value = this.index;	
	this.m_field_list[1].double_value = this.itemId;	
	this.m_field_list[2].int32_value = this.count;	
	this.m_field_list[3].int32_value = this.gold;	
	this.serialize_stream(stream);
	}
	/// <summary>
	/// The slots are read in the order Serialize wrote them, after reset has zeroed all four.
	/// </summary>
	public override void Deserialize(ProtoReaderStream stream)
	{
	this.reset();
	this.unserialize_stream(stream);
	ProtoField proto_field = null;
	proto_field = this.m_field_list[0];
	this.index = proto_field.int32_value;	
	proto_field = this.m_field_list[1];
	this.itemId = proto_field.double_value;	
	proto_field = this.m_field_list[2];
	this.count = proto_field.int32_value;	
	proto_field = this.m_field_list[3];
	this.gold = proto_field.int32_value;	
	}
}

/// <summary>
/// Two slots: an int index and a nested PrizeItem, which reset resets in place and Deserialize
/// swaps for the decoded one.
/// </summary>
public class ActivitySlotTopPrize : ProtoMessage, System.IDisposable, IObjectInPool 
{
	public int index;
	public PrizeItem topPrize = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
	public ActivitySlotTopPrize() 
	{
		this.m_field_size = 2;
		this.init_fields();
		this.reset();
	}
	public void reset()
	{
		ProtoField proto_field = this.m_field_list[0];
		proto_field.field_type = (ulong)1;
		proto_field.int32_value = 0;
		this.index = 0;
		proto_field = this.m_field_list[1];
		proto_field.field_type = (ulong)8;
		proto_field.field_type_name = "PrizeItem";
		if(this.topPrize != null)
		{
		this.topPrize.reset();
		}
		else
		{
		this.topPrize = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
		}
		proto_field.object_value = this.topPrize;
	}
	public void Dispose()
	{
ProtoFactory.Instance().recycle_instance<ActivitySlotTopPrize>("ActivitySlotTopPrize",this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	this.m_field_list[0].int32_value = this.index;	
	this.m_field_list[1].object_value = this.topPrize;	
	this.serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
	this.reset();
	this.unserialize_stream(stream);
	ProtoField proto_field = null;
	proto_field = this.m_field_list[0];
	this.index = proto_field.int32_value;	
	proto_field = this.m_field_list[1];
	// The old topPrize is disposed before the decoded PrizeItem replaces it, and the slot is
	// nulled so it no longer refers to that object.
	if(this.topPrize!=null)this.topPrize.Dispose();
	this.topPrize = proto_field.object_value as PrizeItem;
	proto_field.object_value = null;
	}
}

/// <summary>
/// Three slots: int index, int totalCount, and a nested PrizeItem in slot 2.
/// </summary>
public class ActivitySlotmachinesAccAward : ProtoMessage, System.IDisposable, IObjectInPool 
{
	public int index;
	public int totalCount;
	public PrizeItem prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
	public ActivitySlotmachinesAccAward() 
	{
		this.m_field_size = 3;
		this.init_fields();
		this.reset();
	}
	public void reset()
	{
		ProtoField proto_field = this.m_field_list[0];
		proto_field.field_type = (ulong)1;
		proto_field.int32_value = 0;
		this.index = 0;
		proto_field = this.m_field_list[1];
		proto_field.field_type = (ulong)1;
		proto_field.int32_value = 0;
		this.totalCount = 0;
		proto_field = this.m_field_list[2];
		proto_field.field_type = (ulong)8;
		proto_field.field_type_name = "PrizeItem";
		if(this.prizeList != null)
		{
		this.prizeList.reset();
		}
		else
		{
		this.prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
		}
		proto_field.object_value = this.prizeList;
	}
	public void Dispose()
	{
ProtoFactory.Instance().recycle_instance<ActivitySlotmachinesAccAward>("ActivitySlotmachinesAccAward",this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	this.m_field_list[0].int32_value = this.index;	
	this.m_field_list[1].int32_value = this.totalCount;	
	this.m_field_list[2].object_value = this.prizeList;	
	this.serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
	this.reset();
	this.unserialize_stream(stream);
	ProtoField proto_field = null;
	proto_field = this.m_field_list[0];
	this.index = proto_field.int32_value;	
	proto_field = this.m_field_list[1];
	this.totalCount = proto_field.int32_value;	
	proto_field = this.m_field_list[2];
	// This is the same swap as in ActivitySlotTopPrize: the previous prizeList goes to the pool,
	// and a missing decoded value leaves the field null until reset.
	if(this.prizeList!=null)this.prizeList.Dispose();
	this.prizeList = proto_field.object_value as PrizeItem;
	proto_field.object_value = null;
	}
}

}
