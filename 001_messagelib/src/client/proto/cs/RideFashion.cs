/*
 * Carries one ride fashion record through the shared ProtoField slot cycle: id, level and star as
 * unsigned ints under code 3, and exp and maxExp as doubles under code 6.
 */
using System;


namespace msg
{
public class RideFashion : ProtoMessage, IDisposable, IObjectInPool
{
	public uint id;
	public uint level;
	public double exp;
	public double maxExp;
	public uint star;

	public RideFashion()
	{
		m_field_size = 5;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field = m_field_list[0];//id
		field.field_type = 3;
		field.uint32_value = 0;
		id = 0;
		field = m_field_list[1];//level
		field.field_type = 3;
		field.uint32_value = 0;
		level = 0;
		field = m_field_list[2];//exp
		field.field_type = 6;
		field.double_value = 0;
		exp = 0;
		field = m_field_list[3];//maxExp
		field.field_type = 6;
		field.double_value = 0;
		maxExp = 0;
		// star is in the last slot, 4, after the two doubles, so the slots follow declaration
		// order rather than grouping by type.
		field = m_field_list[4];//star
		field.field_type = 3;
		field.uint32_value = 0;
		star = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<RideFashion>("RideFashion", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].uint32_value = id;//m_field_list[0]
		m_field_list[1].uint32_value = level;//m_field_list[1]
		m_field_list[2].double_value = exp;//m_field_list[2]
		m_field_list[3].double_value = maxExp;//m_field_list[3]
		m_field_list[4].uint32_value = star;//m_field_list[4]
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		// reset runs first so that any slot the stream leaves unassigned reads back as 0.
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];//id
		id = field.uint32_value;
		field = m_field_list[1];//level
		level = field.uint32_value;
		field = m_field_list[2];//exp
		exp = field.double_value;
		field = m_field_list[3];//maxExp
		maxExp = field.double_value;
		field = m_field_list[4];//star
		star = field.uint32_value;
	}

}
}
