/*
 * Defines two pooled messages: ScoreExchange, an int occ with a list of ScoreAward, and
 * ScoreAward, with an int index, a double itemId, and int count and score. Both keep their public
 * fields in step with m_field_list slots. reset clears them, Serialize copies fields into slots,
 * and Deserialize moves the decoded slot values back out.
 */
using System;
using System.Collections.Generic;

namespace msg
{
public class ScoreExchange : ProtoMessage, System.IDisposable, IObjectInPool 
{
	public int occ;
	public List<ScoreAward> award = new List<ScoreAward>();
	public ScoreExchange() 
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
		this.occ = 0;
		proto_field = this.m_field_list[1];
		proto_field.field_type = (ulong)108;
		proto_field.field_type_name = "ScoreAward";
		// Each ScoreAward goes back to the pool before the list is cleared, so entries held
		// elsewhere should not be used after reset.
		if(this.award != null && this.award.Count > 0)
		{
		for(int i = 0; i < this.award.Count; ++i)
		{
		this.award[i].Dispose();
		}
		this.award.Clear();
		}
		if(proto_field.object_value == null)
		{
		proto_field.object_value = this.award;
		}
		else
		{
		(proto_field.object_value as System.Collections.IList).Clear();
		}
	}
	public void Dispose()
	{
ProtoFactory.Instance().recycle_instance<ScoreExchange>("ScoreExchange",this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	this.m_field_list[0].int32_value = this.occ;	
	this.m_field_list[1].object_value = this.award;	
	this.serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
	this.reset();
	this.unserialize_stream(stream);
	ProtoField proto_field = null;
	System.Collections.IList list_object = null;
	proto_field = this.m_field_list[0];
	this.occ = proto_field.int32_value;	
	proto_field = this.m_field_list[1];
	// The decoded list is detached from the slot, its entries are appended to award in order, and
	// it is then emptied. A null slot leaves award empty after the reset above.
	list_object = proto_field.object_value as System.Collections.IList;
	proto_field.object_value = null;
	if(list_object != null)
	{
	for(int i = 0; i < list_object.Count; ++i)
	{
	this.award.Add(list_object[i] as ScoreAward);
	}
	list_object.Clear();
	}
	}
}

public class ScoreAward : ProtoMessage, System.IDisposable, IObjectInPool 
{
	public int index;
	public double itemId;
	public int count;
	public int score;
	public ScoreAward() 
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
		// itemId uses the double-valued slot, paired with field type 6, unlike the int slots
		// around it; Serialize and Deserialize must use double_value for slot 1.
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
		this.score = 0;
	}
	public void Dispose()
	{
ProtoFactory.Instance().recycle_instance<ScoreAward>("ScoreAward",this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	this.m_field_list[0].int32_value = this.index;	
	this.m_field_list[1].double_value = this.itemId;	
	this.m_field_list[2].int32_value = this.count;	
	this.m_field_list[3].int32_value = this.score;	
	this.serialize_stream(stream);
	}
	/// <summary>
	/// reset runs first, then unserialize_stream, and then the four slots are read by index in the
	/// same order Serialize wrote them.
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
	this.score = proto_field.int32_value;	
	}
}

}
