/*
 * Holds a signed code, six unsigned values and a signed multi as an eight-slot message. Slots 0
 * and 7 are signed; slots 1 through 6 are unsigned. Serialize copies each field into its slot by
 * index and then encodes. Deserialize resets, decodes, and reads the slots back in the same order.
 * GoldStrongList carries these as pooled elements.
 */
using System;using System.Collections.Generic;
namespace msg
{
	public class GoldStrong:ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;//code
		public uint number;//number
		public uint curValue;//curValue
		public uint curLevel;//curLevel
		public uint maxValue;//maxValue
		public uint money;//money
		public uint unitValue;//unitValue
		public int multi;//multi
		public GoldStrong()
		{
			// There are eight slots, indexes 0 to 7, and reset, Serialize and Deserialize each
			// touch every one. Adding a field means raising this count and extending all three
			// methods.
			m_field_size = 8;
			init_fields();
			reset();
		}
		public void reset()
		{
			// Each slot's type code is set together with the value member used later: slots 0 and
			// 7 go with int32_value, the rest with uint32_value.
			ProtoField field=m_field_list[0];
			field.field_type = 1;
			field.int32_value=0;
			this.code=0;
			field=m_field_list[1];
			field.field_type = 3;
			field.uint32_value=0;
			this.number=0;
			field=m_field_list[2];
			field.field_type = 3;
			field.uint32_value=0;
			this.curValue=0;
			field=m_field_list[3];
			field.field_type = 3;
			field.uint32_value=0;
			this.curLevel=0;
			field=m_field_list[4];
			field.field_type = 3;
			field.uint32_value=0;
			this.maxValue=0;
			field=m_field_list[5];
			field.field_type = 3;
			field.uint32_value=0;
			this.money=0;
			field=m_field_list[6];
			field.field_type = 3;
			field.uint32_value=0;
			this.unitValue=0;
			field=m_field_list[7];
			field.field_type = 1;
			field.int32_value=0;
			this.multi=0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<GoldStrong>("GoldStrong",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
		   m_field_list[0].int32_value=code;
		   m_field_list[1].uint32_value=number;
		   m_field_list[2].uint32_value=curValue;
		   m_field_list[3].uint32_value=curLevel;
		   m_field_list[4].uint32_value=maxValue;
		   m_field_list[5].uint32_value=money;
		   m_field_list[6].uint32_value=unitValue;
		   m_field_list[7].int32_value=multi;
		   serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			// Values are read back in the index order Serialize used; for example, money comes
			// from slot 5 and multi from slot 7.
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			field = m_field_list[0];
			code = field.int32_value;
			field = m_field_list[1];
			number = field.uint32_value;
			field = m_field_list[2];
			curValue = field.uint32_value;
			field = m_field_list[3];
			curLevel = field.uint32_value;
			field = m_field_list[4];
			maxValue = field.uint32_value;
			field = m_field_list[5];
			money = field.uint32_value;
			field = m_field_list[6];
			unitValue = field.uint32_value;
			field = m_field_list[7];
			multi = field.int32_value;
		}
	}
}
