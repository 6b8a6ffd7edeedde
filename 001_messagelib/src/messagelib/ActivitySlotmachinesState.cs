/*
 * Defines a pooled message with an int count and a list of SlotmachinesAccAwardState entries, and
 * that entry type with an int index and an int state. Both mirror their fields into m_field_list
 * slots. reset clears them, Serialize copies fields in before serialize_stream runs, and
 * Deserialize reads the stream into the slots and copies the values back out.
 */
using System;
using System.Collections.Generic;

namespace msg
{
public class ActivitySlotmachinesValue : ProtoMessage, System.IDisposable, IObjectInPool 
{
	public int count;
	public List<SlotmachinesAccAwardState> stateList = new List<SlotmachinesAccAwardState>();
	public ActivitySlotmachinesValue() 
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
		this.count = 0;
		proto_field = this.m_field_list[1];
		proto_field.field_type = (ulong)108;
		proto_field.field_type_name = "SlotmachinesAccAwardState";
		// Old entries are disposed back to the pool before the list is cleared, so references to
		// them must not be used afterwards.
		if(this.stateList != null && this.stateList.Count > 0)
		{
		for(int i = 0; i < this.stateList.Count; ++i)
		{
		this.stateList[i].Dispose();
		}
		this.stateList.Clear();
		}
		// After Deserialize this slot is null and is given stateList again; otherwise its list is
		// emptied.
		if(proto_field.object_value == null)
		{
		proto_field.object_value = this.stateList;
		}
		else
		{
		(proto_field.object_value as System.Collections.IList).Clear();
		}
	}
	public void Dispose()
	{
ProtoFactory.Instance().recycle_instance<ActivitySlotmachinesValue>("ActivitySlotmachinesValue",this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	this.m_field_list[0].int32_value = this.count;	
	this.m_field_list[1].object_value = this.stateList;	
	this.serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
	this.reset();
	this.unserialize_stream(stream);
	ProtoField proto_field = null;
	System.Collections.IList list_object = null;
	proto_field = this.m_field_list[0];
	this.count = proto_field.int32_value;	
	proto_field = this.m_field_list[1];
	// The decoded list is detached, its entries are added to stateList in order, and it is then
	// emptied. For example, three decoded states leave stateList with three items.
	list_object = proto_field.object_value as System.Collections.IList;
	proto_field.object_value = null;
	if(list_object != null)
	{
	for(int i = 0; i < list_object.Count; ++i)
	{
	this.stateList.Add(list_object[i] as SlotmachinesAccAwardState);
	}
	list_object.Clear();
	}
	}
}

public class SlotmachinesAccAwardState : ProtoMessage, System.IDisposable, IObjectInPool 
{
	public int index;
	public int state;
	public SlotmachinesAccAwardState() 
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
		proto_field.field_type = (ulong)1;
		proto_field.int32_value = 0;
		this.state = 0;
	}
	public void Dispose()
	{
ProtoFactory.Instance().recycle_instance<SlotmachinesAccAwardState>("SlotmachinesAccAwardState",this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	this.m_field_list[0].int32_value = this.index;	
	this.m_field_list[1].int32_value = this.state;	
	this.serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
	// reset runs before unserialize_stream, so index and state start at 0 before the slots are
	// read.
	this.reset();
	this.unserialize_stream(stream);
	ProtoField proto_field = null;
	proto_field = this.m_field_list[0];
	this.index = proto_field.int32_value;	
	proto_field = this.m_field_list[1];
	this.state = proto_field.int32_value;	
	}
}

}
