/*
 * Defines a pooled message whose only slot holds a list of ScoreExchange entries. reset returns
 * old entries to the pool, Serialize hands the list to serialize_stream, and Deserialize moves the
 * decoded entries into the public list.
 */
using System;
using System.Collections.Generic;

namespace msg
{
public class ActivityScoreExchange : ProtoMessage, System.IDisposable, IObjectInPool 
{
	public List<ScoreExchange> scoreExchange = new List<ScoreExchange>();
	public ActivityScoreExchange() 
	{
		this.m_field_size = 1;
		this.init_fields();
		this.reset();
	}
	public void reset()
	{
		ProtoField proto_field = this.m_field_list[0];
		proto_field.field_type = (ulong)108;
		proto_field.field_type_name = "ScoreExchange";
		if(this.scoreExchange != null && this.scoreExchange.Count > 0)
		{
		for(int i = 0; i < this.scoreExchange.Count; ++i)
		{
		this.scoreExchange[i].Dispose();
		}
		this.scoreExchange.Clear();
		}
		// Deserialize nulls this slot, so a later reset finds it empty and points it back at
		// scoreExchange.
		if(proto_field.object_value == null)
		{
		proto_field.object_value = this.scoreExchange;
		}
		else
		{
		(proto_field.object_value as System.Collections.IList).Clear();
		}
	}
	public void Dispose()
	{
ProtoFactory.Instance().recycle_instance<ActivityScoreExchange>("ActivityScoreExchange",this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	this.m_field_list[0].object_value = this.scoreExchange;	
	this.serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
	this.reset();
	this.unserialize_stream(stream);
	ProtoField proto_field = null;
	System.Collections.IList list_object = null;
	proto_field = this.m_field_list[0];
	// The decoded list is detached before the copy and cleared afterwards, so only scoreExchange
	// keeps the entries.
	list_object = proto_field.object_value as System.Collections.IList;
	proto_field.object_value = null;
	if(list_object != null)
	{
	for(int i = 0; i < list_object.Count; ++i)
	{
	this.scoreExchange.Add(list_object[i] as ScoreExchange);
	}
	list_object.Clear();
	}
	}
}

}
