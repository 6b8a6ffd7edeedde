/*
 * Defines a pooled three-slot message with a double itemId, an int count and a string name, copied
 * into m_field_list slots by Serialize and back out by Deserialize after reset and
 * unserialize_stream.
 */
using System;

namespace msg
{
public class LuckyRecord : ProtoMessage, System.IDisposable, IObjectInPool 
{
	public double itemId;
	public int count;
	public string name = "";
	public LuckyRecord() 
	{
		this.m_field_size = 3;
		this.init_fields();
		this.reset();
	}
	public void reset()
	{
		ProtoField proto_field = this.m_field_list[0];
		proto_field.field_type = (ulong)6;
		proto_field.double_value = 0;
		this.itemId = 0;
		proto_field = this.m_field_list[1];
		proto_field.field_type = (ulong)1;
		proto_field.int32_value = 0;
		this.count = 0;
		proto_field = this.m_field_list[2];
		// Slot 2 is the string slot, paired with field type 7 and string_value, and reset clears
		// both it and name.
		proto_field.field_type = (ulong)7;
		proto_field.string_value = "";
		this.name = "";
	}
	public void Dispose()
	{
ProtoFactory.Instance().recycle_instance<LuckyRecord>("LuckyRecord",this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	this.m_field_list[0].double_value = this.itemId;	
	this.m_field_list[1].int32_value = this.count;	
	this.m_field_list[2].string_value = this.name;	
	this.serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
	this.reset();
	this.unserialize_stream(stream);
	ProtoField proto_field = null;
	proto_field = this.m_field_list[0];
	this.itemId = proto_field.double_value;	
	proto_field = this.m_field_list[1];
	this.count = proto_field.int32_value;	
	proto_field = this.m_field_list[2];
	this.name = proto_field.string_value;	
	}
}

}
