/*
 * Defines a pooled two-slot message with an int index and a float per, copied into m_field_list by
 * Serialize and read back in Deserialize after reset and unserialize_stream.
 */
using System;

namespace msg
{
public class LuckyGoldPrize : ProtoMessage, System.IDisposable, IObjectInPool 
{
	public int index;
	public float per;
	public LuckyGoldPrize() 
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
		// Slot 1 is the float slot, set with field type 5 and float_value; Serialize and
		// Deserialize must use float_value for it.
		proto_field.field_type = (ulong)5;
		proto_field.float_value = 0.0f;
		this.per = 0.0f;
	}
	public void Dispose()
	{
ProtoFactory.Instance().recycle_instance<LuckyGoldPrize>("LuckyGoldPrize",this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	this.m_field_list[0].int32_value = this.index;	
	this.m_field_list[1].float_value = this.per;	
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
	this.per = proto_field.float_value;	
	}
}

}
