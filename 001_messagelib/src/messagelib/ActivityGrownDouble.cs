/*
 * Defines a pooled message holding an ActivityBase and a list of ActivityGDCommon entries, plus
 * the entry type with six int counters. Each type mirrors its public fields in numbered slots of
 * m_field_list. reset empties the fields and rebinds the slots. Serialize copies the fields into
 * the slots just before serialize_stream runs. Deserialize resets, lets unserialize_stream fill
 * the slots, then moves the values out. Dispose returns the instance to ProtoFactory under its
 * type name.
 */
using System;
using System.Collections.Generic;

namespace msg
{
public class ActivityGrownDouble : ProtoMessage, System.IDisposable, IObjectInPool 
{
	/// <summary>
	/// Built by the factory before the constructor body runs, so the reset call there finds it
	/// non-null and only resets it.
	/// </summary>
	public ActivityBase baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
	public List<ActivityGDCommon> list = new List<ActivityGDCommon>();
	public ActivityGrownDouble() 
	{
		// Two slots: 0 for baseInfo and 1 for list. reset, Serialize and Deserialize must all use
		// these same indexes.
		this.m_field_size = 2;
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
		proto_field.field_type = (ulong)108;
		proto_field.field_type_name = "ActivityGDCommon";
		// Entries are disposed back to the pool before the list is cleared, so callers must not
		// keep entry references across a reset.
		if(this.list != null && this.list.Count > 0)
		{
		for(int i = 0; i < this.list.Count; ++i)
		{
		this.list[i].Dispose();
		}
		this.list.Clear();
		}
		// Deserialize leaves this slot null, so the next reset rebinds it to the public list;
		// otherwise the list in the slot is emptied.
		if(proto_field.object_value == null)
		{
		proto_field.object_value = this.list;
		}
		else
		{
		(proto_field.object_value as System.Collections.IList).Clear();
		}
	}
	public void Dispose()
	{
ProtoFactory.Instance().recycle_instance<ActivityGrownDouble>("ActivityGrownDouble",this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	// Refreshed on every call because a caller may replace the public fields, and Deserialize
	// leaves the slots null.
	this.m_field_list[0].object_value = this.baseInfo;	
	this.m_field_list[1].object_value = this.list;	
	this.serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
	this.reset();
	this.unserialize_stream(stream);
	ProtoField proto_field = null;
	System.Collections.IList list_object = null;
	proto_field = this.m_field_list[0];
	// The old baseInfo goes back to the pool and the decoded object replaces it. If the slot held
	// nothing, the cast yields null until the next reset recreates it.
	if(this.baseInfo!=null)this.baseInfo.Dispose();
	this.baseInfo = proto_field.object_value as ActivityBase;
	proto_field.object_value = null;
	proto_field = this.m_field_list[1];
	list_object = proto_field.object_value as System.Collections.IList;
	// The slot is nulled before the copy, and each entry is added through an as cast, so an
	// element of another type is added as null. Three decoded entries leave list with three items
	// and the decoded list empty.
	proto_field.object_value = null;
	if(list_object != null)
	{
	for(int i = 0; i < list_object.Count; ++i)
	{
	this.list.Add(list_object[i] as ActivityGDCommon);
	}
	list_object.Clear();
	}
	}
}

public class ActivityGDCommon : ProtoMessage, System.IDisposable, IObjectInPool 
{
	public int state;
	public int type;
	public int usedItemCount;
	public int itemCount;
	public int usedEquipCount;
	public int equipCount;
	public ActivityGDCommon() 
	{
		this.m_field_size = 6;
		this.init_fields();
		this.reset();
	}
	public void reset()
	{
		ProtoField proto_field = this.m_field_list[0];
		proto_field.field_type = (ulong)1;
		proto_field.int32_value = 0;
		this.state = 0;
		proto_field = this.m_field_list[1];
		proto_field.field_type = (ulong)1;
		proto_field.int32_value = 0;
		this.type = 0;
		proto_field = this.m_field_list[2];
		proto_field.field_type = (ulong)1;
		proto_field.int32_value = 0;
		this.usedItemCount = 0;
		proto_field = this.m_field_list[3];
		proto_field.field_type = (ulong)1;
		proto_field.int32_value = 0;
		this.itemCount = 0;
		proto_field = this.m_field_list[4];
		proto_field.field_type = (ulong)1;
		proto_field.int32_value = 0;
		this.usedEquipCount = 0;
		proto_field = this.m_field_list[5];
		proto_field.field_type = (ulong)1;
		proto_field.int32_value = 0;
		this.equipCount = 0;
	}
	public void Dispose()
	{
ProtoFactory.Instance().recycle_instance<ActivityGDCommon>("ActivityGDCommon",this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	this.m_field_list[0].int32_value = this.state;	
	this.m_field_list[1].int32_value = this.type;	
	this.m_field_list[2].int32_value = this.usedItemCount;	
	this.m_field_list[3].int32_value = this.itemCount;	
	this.m_field_list[4].int32_value = this.usedEquipCount;	
	this.m_field_list[5].int32_value = this.equipCount;	
	this.serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
	this.reset();
	this.unserialize_stream(stream);
	ProtoField proto_field = null;
	proto_field = this.m_field_list[0];
	this.state = proto_field.int32_value;	
	proto_field = this.m_field_list[1];
	this.type = proto_field.int32_value;	
	proto_field = this.m_field_list[2];
	this.usedItemCount = proto_field.int32_value;	
	proto_field = this.m_field_list[3];
	this.itemCount = proto_field.int32_value;	
	proto_field = this.m_field_list[4];
	this.usedEquipCount = proto_field.int32_value;	
	proto_field = this.m_field_list[5];
	this.equipCount = proto_field.int32_value;	
	}
}

}
