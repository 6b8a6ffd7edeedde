/*
 * Carries four int32 values (index, award, rank, diamond) in a four-slot ProtoMessage field list.
 * Serialize copies the public fields into slots 0 to 3 and then encodes. Deserialize zeroes the
 * slots, decodes, and copies them back in the same order.
 */
using System;

namespace msg{
	public class KaifuKHDiamond:ProtoMessage,System.IDisposable,IObjectInPool
	{
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<KaifuKHDiamond>("KaifuKHDiamond",this);
		}
		public int index;
		public int award;
		public int rank;
		public int diamond;
		public KaifuKHDiamond()
		{
			// reset indexes slots 0 to 3, so the slot count is set and init_fields called before
			// it.
			m_field_size = 4;
			init_fields();
			reset();
		}
		public void reset(){
			ProtoField field = m_field_list[0];
			field.field_type = 1;//int32
			field.int32_value=0;
			index = 0;
			field = m_field_list[1];
			field.field_type = 1;//int32
			field.int32_value=0;
			award = 0;
			field = m_field_list[2];
			field.field_type = 1;//int32
			field.int32_value=0;
			rank = 0;
			field = m_field_list[3];
			field.field_type = 1;//int32
			field.int32_value=0;
			diamond = 0;
		}
		public override void Serialize(ProtoWriterStream stream){
			// The slots are refreshed on every call because callers edit the public fields
			// directly; for example, index 3 and diamond 500 land in slots 0 and 3.
			m_field_list[0].int32_value = index;
			m_field_list[1].int32_value = award;
			m_field_list[2].int32_value = rank;
			m_field_list[3].int32_value = diamond;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream){
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			index = field.int32_value;
			field = m_field_list[1];
			award = field.int32_value;
			field = m_field_list[2];
			rank = field.int32_value;
			field = m_field_list[3];
			diamond = field.int32_value;
		}
	}
}
