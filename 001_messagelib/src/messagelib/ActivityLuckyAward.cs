/*
 * Defines a pooled message with an int code and a nested ActivityAwardList in two slots, using the
 * same reset, Serialize and Deserialize slot mirroring as the other messages.
 */
using System;

namespace msg
{
public class ActivityLuckyAward : ProtoMessage, System.IDisposable, IObjectInPool 
{
	public int code;
	public ActivityAwardList itemList = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;
	public ActivityLuckyAward() 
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
		this.code = 0;
		proto_field = this.m_field_list[1];
		proto_field.field_type = (ulong)8;
		proto_field.field_type_name = "ActivityAwardList";
		if(this.itemList != null)
		{
		this.itemList.reset();
		}
		else
		{
		this.itemList = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;
		}
		proto_field.object_value = this.itemList;
	}
	public void Dispose()
	{
ProtoFactory.Instance().recycle_instance<ActivityLuckyAward>("ActivityLuckyAward",this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	this.m_field_list[0].int32_value = this.code;	
	this.m_field_list[1].object_value = this.itemList;	
	this.serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
	this.reset();
	this.unserialize_stream(stream);
	ProtoField proto_field = null;
	proto_field = this.m_field_list[0];
	this.code = proto_field.int32_value;	
	proto_field = this.m_field_list[1];
	// The previous itemList is returned to the pool before the decoded one takes its place, and
	// the slot is nulled so the message no longer shares it. A missing value leaves itemList null
	// until reset.
	if(this.itemList!=null)this.itemList.Dispose();
	this.itemList = proto_field.object_value as ActivityAwardList;
	proto_field.object_value = null;
	}
}

}
