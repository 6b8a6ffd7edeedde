/*
 * Maps six VIP values onto ProtoField slots in declaration order: vip, exp, maxExp and type as
 * ints under code 1, and startTm and endTm as doubles under code 6. Serialize copies them into the
 * slots before serialize_stream, and Deserialize resets, reads and copies them back.
 */
using System;


namespace msg
{
public class VipInfo : ProtoMessage, IDisposable, IObjectInPool
{
	public int vip;
	public double startTm;
	public double endTm;
	public int exp;
	public int maxExp;
	public int type;

	public VipInfo()
	{
		m_field_size = 6;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field = m_field_list[0];//vip
		field.field_type = 1;
		field.int32_value = 0;
		vip = 0;
		field = m_field_list[1];//startTm
		field.field_type = 6;
		field.double_value = 0;
		startTm = 0;
		field = m_field_list[2];//endTm
		field.field_type = 6;
		field.double_value = 0;
		endTm = 0;
		field = m_field_list[3];//exp
		field.field_type = 1;
		field.int32_value = 0;
		exp = 0;
		field = m_field_list[4];//maxExp
		field.field_type = 1;
		field.int32_value = 0;
		maxExp = 0;
		field = m_field_list[5];//type
		field.field_type = 1;
		field.int32_value = 0;
		type = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<VipInfo>("VipInfo", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = vip;//m_field_list[0]
		m_field_list[1].double_value = startTm;//m_field_list[1]
		m_field_list[2].double_value = endTm;//m_field_list[2]
		m_field_list[3].int32_value = exp;//m_field_list[3]
		m_field_list[4].int32_value = maxExp;//m_field_list[4]
		m_field_list[5].int32_value = type;//m_field_list[5]
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		// reset comes first so that a slot the stream does not assign reads back as 0 rather than
		// keeping the previous message's value.
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];//vip
		vip = field.int32_value;
		field = m_field_list[1];//startTm
		startTm = field.double_value;
		field = m_field_list[2];//endTm
		endTm = field.double_value;
		field = m_field_list[3];//exp
		exp = field.int32_value;
		field = m_field_list[4];//maxExp
		maxExp = field.int32_value;
		field = m_field_list[5];//type
		type = field.int32_value;
	}

}
}
