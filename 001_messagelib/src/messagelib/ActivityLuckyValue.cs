/*
 * Defines a pooled one-slot message carrying an int score, copied into slot 0 by Serialize and
 * read back from it after unserialize_stream in Deserialize.
 */
using System;

namespace msg
{
public class ActivityLuckyValue : ProtoMessage, System.IDisposable, IObjectInPool 
{
	public int score;
	public ActivityLuckyValue() 
	{
		this.m_field_size = 1;
		this.init_fields();
		this.reset();
	}
	public void reset()
	{
		ProtoField proto_field = this.m_field_list[0];
		proto_field.field_type = (ulong)1;
		proto_field.int32_value = 0;
		this.score = 0;
	}
	public void Dispose()
	{
ProtoFactory.Instance().recycle_instance<ActivityLuckyValue>("ActivityLuckyValue",this);
	}
	public override void Serialize(ProtoWriterStream stream)
	{
	this.m_field_list[0].int32_value = this.score;	
	this.serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
	// Resetting first clears the previous score before the slot is read.
	this.reset();
	this.unserialize_stream(stream);
	ProtoField proto_field = null;
	proto_field = this.m_field_list[0];
	this.score = proto_field.int32_value;	
	}
}

}
