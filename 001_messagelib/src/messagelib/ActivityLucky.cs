/*
 * Defines a pooled message that bundles an ActivityBase, a PrizeItem and an ActivityScoreExchange
 * with five int values and two lists, LuckyRecord and LuckyGoldPrize, across ten m_field_list
 * slots. reset rebuilds the three nested objects in place and returns list entries to the pool.
 * Serialize copies every field into its slot before serialize_stream runs. Deserialize resets and
 * reads the stream, then swaps in the decoded nested objects and moves the decoded list entries
 * into the public lists.
 */
using System;
using System.Collections.Generic;

namespace msg
{
public class ActivityLucky : ProtoMessage, System.IDisposable, IObjectInPool 
{
	public ActivityBase baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
	public int onceGold;
	public int tenTimesGold;
	public int onceScore;
	public int poolGoldNum;
	public PrizeItem prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
	public ActivityScoreExchange scoreExchange = ProtoFactory.Instance().create_instance("ActivityScoreExchange") as ActivityScoreExchange;
	public List<LuckyRecord> record = new List<LuckyRecord>();
	public int maxRecordCount;
	public List<LuckyGoldPrize> goldPrizeList = new List<LuckyGoldPrize>();
	public ActivityLucky() 
	{
		// Slot indexes do not follow declaration order: maxRecordCount is slot 5, ahead of
		// prizeList in 6 and scoreExchange in 7, then record in 8 and goldPrizeList in 9. Any
		// change must keep reset, Serialize and Deserialize in step.
		this.m_field_size = 10;
		this.init_fields();
		this.reset();
	}
	public void reset()
	{
		ProtoField proto_field = this.m_field_list[0];
		proto_field.field_type = (ulong)8;
		proto_field.field_type_name = "ActivityBase";
		// Nested objects are reset in place rather than replaced, and are created only when a
		// previous Deserialize left them null.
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
		proto_field.field_type = (ulong)1;
		proto_field.int32_value = 0;
		this.onceGold = 0;
		proto_field = this.m_field_list[2];
		proto_field.field_type = (ulong)1;
		proto_field.int32_value = 0;
		this.tenTimesGold = 0;
		proto_field = this.m_field_list[3];
		proto_field.field_type = (ulong)1;
		proto_field.int32_value = 0;
		this.onceScore = 0;
		proto_field = this.m_field_list[4];
		proto_field.field_type = (ulong)1;
		proto_field.int32_value = 0;
		this.poolGoldNum = 0;
		proto_field = this.m_field_list[5];
		proto_field.field_type = (ulong)1;
		proto_field.int32_value = 0;
		this.maxRecordCount = 0;
		proto_field = this.m_field_list[6];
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
		proto_field = this.m_field_list[7];
		proto_field.field_type = (ulong)8;
		proto_field.field_type_name = "ActivityScoreExchange";
		if(this.scoreExchange != null)
		{
		this.scoreExchange.reset();
		}
		else
		{
		this.scoreExchange = ProtoFactory.Instance().create_instance("ActivityScoreExchange") as ActivityScoreExchange;
		}
		proto_field.object_value = this.scoreExchange;
		proto_field = this.m_field_list[8];
		proto_field.field_type = (ulong)108;
		proto_field.field_type_name = "LuckyRecord";
		// Records are disposed back to the pool before the list is cleared, so no caller may hold
		// a LuckyRecord across reset.
		if(this.record != null && this.record.Count > 0)
		{
		for(int i = 0; i < this.record.Count; ++i)
		{
		this.record[i].Dispose();
		}
		this.record.Clear();
		}
		// This is null after a Deserialize, which detaches the slot; the slot is then pointed back
		// at record.
		if(proto_field.object_value == null)
		{
		proto_field.object_value = this.record;
		}
		else
		{
		(proto_field.object_value as System.Collections.IList).Clear();
		}
		proto_field = this.m_field_list[9];
		proto_field.field_type = (ulong)108;
		proto_field.field_type_name = "LuckyGoldPrize";
		if(this.goldPrizeList != null && this.goldPrizeList.Count > 0)
		{
		for(int i = 0; i < this.goldPrizeList.Count; ++i)
		{
		this.goldPrizeList[i].Dispose();
		}
		this.goldPrizeList.Clear();
		}
		if(proto_field.object_value == null)
		{
		proto_field.object_value = this.goldPrizeList;
		}
		else
		{
		(proto_field.object_value as System.Collections.IList).Clear();
		}
	}
	public void Dispose()
	{
ProtoFactory.Instance().recycle_instance<ActivityLucky>("ActivityLucky",this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	this.m_field_list[0].object_value = this.baseInfo;	
	this.m_field_list[1].int32_value = this.onceGold;	
	this.m_field_list[2].int32_value = this.tenTimesGold;	
	this.m_field_list[3].int32_value = this.onceScore;	
	this.m_field_list[4].int32_value = this.poolGoldNum;	
	this.m_field_list[5].int32_value = this.maxRecordCount;	
	this.m_field_list[6].object_value = this.prizeList;	
	this.m_field_list[7].object_value = this.scoreExchange;	
	// Lists are passed by reference, so serialize_stream writes whatever entries the public lists
	// hold at this moment.
	this.m_field_list[8].object_value = this.record;	
	this.m_field_list[9].object_value = this.goldPrizeList;	
	this.serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
	this.reset();
	// Values come out of the slots only after unserialize_stream; reading them earlier would see
	// the zeros that reset just wrote.
	this.unserialize_stream(stream);
	ProtoField proto_field = null;
	System.Collections.IList list_object = null;
	proto_field = this.m_field_list[0];
	if(this.baseInfo!=null)this.baseInfo.Dispose();
	this.baseInfo = proto_field.object_value as ActivityBase;
	proto_field.object_value = null;
	proto_field = this.m_field_list[1];
	this.onceGold = proto_field.int32_value;	
	proto_field = this.m_field_list[2];
	this.tenTimesGold = proto_field.int32_value;	
	proto_field = this.m_field_list[3];
	this.onceScore = proto_field.int32_value;	
	proto_field = this.m_field_list[4];
	this.poolGoldNum = proto_field.int32_value;	
	proto_field = this.m_field_list[5];
	this.maxRecordCount = proto_field.int32_value;	
	proto_field = this.m_field_list[6];
	// Each nested object is disposed before the decoded one replaces it. When the stream supplied
	// none, the cast gives null and the field stays null until the next reset.
	if(this.prizeList!=null)this.prizeList.Dispose();
	this.prizeList = proto_field.object_value as PrizeItem;
	proto_field.object_value = null;
	proto_field = this.m_field_list[7];
	if(this.scoreExchange!=null)this.scoreExchange.Dispose();
	this.scoreExchange = proto_field.object_value as ActivityScoreExchange;
	proto_field.object_value = null;
	proto_field = this.m_field_list[8];
	list_object = proto_field.object_value as System.Collections.IList;
	// The slot is detached before copying, then entries are moved one at a time. For example, two
	// decoded LuckyRecord entries end up in record and the decoded list is left empty.
	proto_field.object_value = null;
	if(list_object != null)
	{
	for(int i = 0; i < list_object.Count; ++i)
	{
	this.record.Add(list_object[i] as LuckyRecord);
	}
	list_object.Clear();
	}
	proto_field = this.m_field_list[9];
	list_object = proto_field.object_value as System.Collections.IList;
	proto_field.object_value = null;
	// goldPrizeList gets the same move; an element that is not a LuckyGoldPrize is added as null
	// by the as cast.
	if(list_object != null)
	{
	for(int i = 0; i < list_object.Count; ++i)
	{
	this.goldPrizeList.Add(list_object[i] as LuckyGoldPrize);
	}
	list_object.Clear();
	}
	}
}

}
