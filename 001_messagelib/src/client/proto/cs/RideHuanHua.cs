/*
 * Maps id and star onto ProtoField slots using type code 1 and int32_value.
 */
using System;


namespace msg
{
public class RideHuanHua : ProtoMessage, IDisposable, IObjectInPool
{
	public int id;
	public int star;

	public RideHuanHua()
	{
		// Three slots are built, but reset, Serialize and Deserialize only touch slots 0 and 2;
		// slot 1 gets no type or value from this class.
		m_field_size = 3;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field = m_field_list[0];//id
		field.field_type = 1;
		field.int32_value = 0;
		id = 0;
		field = m_field_list[2];//star
		field.field_type = 1;
		field.int32_value = 0;
		star = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<RideHuanHua>("RideHuanHua", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = id;//m_field_list[0]
		m_field_list[2].int32_value = star;//m_field_list[2]
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];//id
		id = field.int32_value;
		field = m_field_list[2];//star
		star = field.int32_value;
	}

}
}
